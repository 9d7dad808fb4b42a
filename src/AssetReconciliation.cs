using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Inventory;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// The reconciliation window: one tab per reconciliation panel (new, matched, missing,
    /// unidentified and ignored devices or assets), all working in the session handed in by the
    /// opening command. The mode decides which panel configuration (scanned devices or bar codes)
    /// and which views the panels use. Saving runs every loaded panel's Save, then its
    /// ProcessChangesToInventory, then writes the session's changes.
    /// </summary>
    public class AssetReconciliation : BrariVanDialog
    {
        #region Constants

        /// <summary>
        /// Panel names as set by each panel's InitializeComponent; AssetReconciliationIgnoredPanel
        /// looks its two sub-panels up by the same names.
        /// </summary>
        private const string NewPanelName = "AssetReconciliationNewPanel";
        private const string MatchedPanelName = "AssetReconciliationMatchedPanel";
        private const string MissingPanelName = "AssetReconciliationMissingPanel";
        private const string UnidentifiedPanelName = "AssetReconciliationUnidentifiedPanel";
        private const string IgnoredPanelName = "AssetReconciliationIgnoredPanel";
        private const string IgnoredAssetsPanelName = "AssetReconciliationIgnoredAssetsPanel";
        private const string IgnoredDevicesPanelName = "AssetReconciliationIgnoredDevicesPanel";

        /// <summary>
        /// Keys of the grouping choices; each configuration maps them to its own column names.
        /// "AssetTypeId" is the key AssetReconciliationPanel reads for the asset type grouping.
        /// </summary>
        private const string NoGrouping = "";
        private const string GroupByDomain = "Domain";
        private const string GroupByIPAddress = "IPAddress";
        private const string GroupByAssetTypeKey = "AssetTypeId";

        /// <summary>
        /// The asset sheet report; row previews filter it on {WORKSTAT.WS_NUM}.
        /// </summary>
        private const string AssetPreviewReportKey = "IN_Inv.rpt";

        private const string ScannedDeviceViewPrefix = "vScannedDevice$";
        private const string BarCodeDeviceViewPrefix = "vBarCodeDevice$";

        /// <summary>
        /// Missing assets are those not scanned since the cut-off date of the chosen time frame;
        /// the missing panel puts that date in place of {0}.
        /// </summary>
        private const string MissingAssetFilterFormat = "LastScanDate IS NULL OR LastScanDate < '{0}'";

        /// <summary>
        /// Only captures that carry an asset tag can be reconciled with the inventory; captures
        /// where the device read no tag are left out of the bar-code grids.
        /// </summary>
        private const string BarCodeValidDeviceFilter = "AssetIdentifier IS NOT NULL AND AssetIdentifier <> ''";

        private const string DiscoveredAssetsReportCommandName = "PrintDiscoveredAssetsReport";
        private const string BarcodedAssetsReportCommandName = "PrintBarcodedAssetsReport";

        #endregion

        #region Fields

        private readonly AssetReconciliationMode _reconciliationMode;
        private readonly AssetReconciliationPanelCollecton _assetReconciliationPanels = new AssetReconciliationPanelCollecton();
        private AssetReconciliationMissingPanel _missingPanel;
        private int _activeTabIndex;
        private int _tabPageCount;
        private int _activeMissingTimeIntervalIndex = -1;
        private AssetMergeProgressDialog _progressDialog;

        private IContainer components;
        private TableLayoutPanel mainTableLayoutPanel;
        private TableLayoutPanel optionsTableLayoutPanel;
        private TableLayoutOrganizer tableLayoutOrganizer1;
        private BrariVanLabel descriptionLabel;
        private BrariVanTabControl reconciliationTabControl;
        private BrariVanLabel groupByLabel;
        private BrariVanComboBox groupByComboBox;
        private BrariVanCheckBox groupByAssetTypeCheckBox;
        private BrariVanButton printReportButton;
        private BrariVanButton applyButton;
        private DialogButtonBar dialogButtonBar;

        #endregion

        #region Constructors

        public AssetReconciliation(AssetReconciliationMode reconciliationMode, DBSession dbSession)
            : base((object)null, dbSession)
        {
            _reconciliationMode = reconciliationMode;
            InitializeComponent();
            Text = _reconciliationMode == AssetReconciliationMode.BarCode ? "Manage Bar Coded Assets" : "Manage Discovered Assets";

            // Bar-code captures are matched to assets before any grid reads them, as the panels
            // do again on every reload.
            if (_reconciliationMode == AssetReconciliationMode.BarCode)
            {
                PrepareBarCodeData();
            }

            CreatePanels();
            BindGroupingChoices();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Index of the tab shown first: 0 new, 1 matched, 2 missing, then unidentified (scanned
        /// devices only) and ignored. An index out of range leaves the first tab selected.
        /// </summary>
        public int ActiveTabIndex
        {
            get { return _activeTabIndex; }
            set
            {
                _activeTabIndex = value;
                if (value >= 0 && value < _tabPageCount)
                {
                    reconciliationTabControl.SelectedTabPageIndex = value;
                }
            }
        }

        /// <summary>
        /// Position of the missing-assets time frame in MissingTimeFrameCollection; -1 keeps the
        /// panel's default (the first).
        /// </summary>
        public int ActiveMissingTimeIntervalIndex
        {
            get { return _activeMissingTimeIntervalIndex; }
            set
            {
                _activeMissingTimeIntervalIndex = value;
                if (_missingPanel != null)
                {
                    _missingPanel.MissingIntervalIndex = value;
                }
            }
        }

        /// <summary>
        /// Every panel of the window by name, including the ignored assets and devices panels
        /// that the ignored panel shows inside its own tabs.
        /// </summary>
        public AssetReconciliationPanelCollecton AssetReconciliationPanels
        {
            get { return _assetReconciliationPanels; }
        }

        protected override ErrorCode CloseErrorCode
        {
            get
            {
                return _reconciliationMode == AssetReconciliationMode.BarCode
                    ? InventoryModuleErrorCode.ManageBarcodeAssets
                    : InventoryModuleErrorCode.ManageDiscoveredAssets;
            }
        }

        protected override ErrorCode SaveErrorCode
        {
            get { return CloseErrorCode; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The filter that limits bar-code grids to the captures that can be reconciled.
        /// </summary>
        public static string BuildBarCodeValidDeviceDataFilter()
        {
            return BarCodeValidDeviceFilter;
        }

        /// <summary>
        /// Steps the save progress bar by one row; does nothing when no save is running.
        /// </summary>
        public void AdvanceProgressBar()
        {
            if (_progressDialog != null)
            {
                _progressDialog.AdvanceProgressBar();
            }
        }

        /// <summary>
        /// Runs inside the form's Save with the session connected. Save handles the rows whose
        /// action is kept in reconciliation data (skip, ignore, unlink, stop ignoring, remove),
        /// ProcessChangesToInventory the rows that create or match assets; the changed objects
        /// are then written together.
        /// </summary>
        public override void Persist()
        {
            int rowCount = 0;
            foreach (AssetReconciliationPanel panel in _assetReconciliationPanels)
            {
                if (panel.PanelIsLoaded)
                {
                    rowCount += panel.GetRowCount();
                }
            }

            _progressDialog = new AssetMergeProgressDialog();
            try
            {
                // Each panel steps the bar once per row, in Save or in ProcessChangesToInventory.
                _progressDialog.ProgressBarMaxValue = Math.Max(1, rowCount);
                _progressDialog.ResetProgressBar();
                _progressDialog.Show(this);
                _progressDialog.Refresh();

                foreach (AssetReconciliationPanel panel in _assetReconciliationPanels)
                {
                    panel.Save();
                }

                foreach (AssetReconciliationPanel panel in _assetReconciliationPanels)
                {
                    panel.ProcessChangesToInventory();
                }

                DBSession.SaveChanges();
                _progressDialog.MaxOutProgressBar();
            }
            finally
            {
                _progressDialog.Close();
                _progressDialog.Dispose();
                _progressDialog = null;
            }
        }

        private void PrepareBarCodeData()
        {
            using (new WaitCursor())
            {
                if (InventoryAddIn.Instance.InventoryModule.Service.BarCodeDeviceLicensesAreExceeded())
                {
                    TDE.ShowErrorDialog(InventoryModuleErrorCode.BarCodeDeviceLicensesExceeded);
                }

                InventoryAddIn.Instance.InventoryModule.Service.MatchBarCodeAssets(TDE.Session.ClientIdentifier);
            }
        }

        /// <summary>
        /// Each panel gets its own configuration, filled in with its view before the panel is
        /// built, because the panel constructor creates its grid's view definition from it.
        /// </summary>
        private void CreatePanels()
        {
            bool isBarCode = _reconciliationMode == AssetReconciliationMode.BarCode;
            string viewPrefix = isBarCode ? BarCodeDeviceViewPrefix : ScannedDeviceViewPrefix;
            string viewKeyPrefix = isBarCode ? "BarCode." : String.Empty;
            string deviceFilter = isBarCode ? BuildBarCodeValidDeviceDataFilter() : String.Empty;

            // New devices
            AssetReconciliationPanelConfiguration newConfiguration = CreatePanelConfiguration();
            newConfiguration.GridTableName = viewPrefix + "NewDevice";
            newConfiguration.GridViewKey = viewKeyPrefix + "AssetReconciliationNewDevices";
            newConfiguration.GridFilterString = deviceFilter;
            newConfiguration.Actions = isBarCode ? (ScannedDeviceActionCollection)new NewBarCodeDeviceActionCollection() : new NewScannedDeviceActionCollection();
            SetKeyFields(newConfiguration,
                newConfiguration.DeviceIdColumnFieldName,
                newConfiguration.DeviceAssetTypeIdColumnFieldName,
                newConfiguration.ActionColumnFieldName,
                newConfiguration.DeviceAssetIdColumnFieldName,
                newConfiguration.AssetIdColumnFieldName,
                newConfiguration.AssetComputerNameColumnFieldName,
                newConfiguration.AssetIdentifierColumnFieldName,
                newConfiguration.DeviceDomainColumnFieldName,
                newConfiguration.DeviceIPAddressClassCPortionColumnFieldName,
                newConfiguration.ConflictGroupColumnFieldName);
            SetGroupingFields(newConfiguration, newConfiguration.DeviceAssetTypeIdColumnFieldName);
            AddPanel(new AssetReconciliationNewPanel(this, newConfiguration), "New", true);

            // Matched devices
            AssetReconciliationPanelConfiguration matchedConfiguration = CreatePanelConfiguration();
            matchedConfiguration.GridTableName = viewPrefix + "MatchedDevice";
            matchedConfiguration.GridViewKey = viewKeyPrefix + "AssetReconciliationMatchedDevices";
            matchedConfiguration.GridFilterString = deviceFilter;
            matchedConfiguration.Actions = isBarCode ? (ScannedDeviceActionCollection)new BarcodeMatchedScannedDeviceActionCollection() : new MatchedScannedDeviceActionCollection();
            SetKeyFields(matchedConfiguration,
                matchedConfiguration.DeviceIdColumnFieldName,
                matchedConfiguration.DeviceAssetTypeIdColumnFieldName,
                matchedConfiguration.AssetAssetTypeIdColumnFieldName,
                matchedConfiguration.ActionColumnFieldName,
                matchedConfiguration.DeviceAssetIdColumnFieldName,
                matchedConfiguration.AssetIdColumnFieldName,
                matchedConfiguration.AssetComputerNameColumnFieldName,
                matchedConfiguration.AssetIdentifierColumnFieldName,
                matchedConfiguration.MatchGroupEnumColumnFieldName,
                matchedConfiguration.DeviceDomainColumnFieldName,
                matchedConfiguration.DeviceIPAddressClassCPortionColumnFieldName);
            SetGroupingFields(matchedConfiguration, matchedConfiguration.AssetAssetTypeIdColumnFieldName);
            AddPanel(new AssetReconciliationMatchedPanel(this, matchedConfiguration), "Matched", true);

            // Missing assets
            AssetReconciliationPanelConfiguration missingConfiguration = CreatePanelConfiguration();
            missingConfiguration.GridTableName = viewPrefix + "MissingAsset";
            missingConfiguration.GridViewKey = viewKeyPrefix + "AssetReconciliationMissingAssets";
            missingConfiguration.GridFilterString = MissingAssetFilterFormat;
            missingConfiguration.Actions = new MissingScannedDeviceActionCollection();
            SetKeyFields(missingConfiguration,
                missingConfiguration.AssetIdColumnFieldName,
                missingConfiguration.AssetAssetTypeIdColumnFieldName,
                missingConfiguration.ActionColumnFieldName,
                missingConfiguration.DeviceAssetIdColumnFieldName,
                missingConfiguration.AssetComputerNameColumnFieldName,
                missingConfiguration.AssetIdentifierColumnFieldName,
                missingConfiguration.PreviouslyScannedColumnFieldName,
                missingConfiguration.DeviceDomainColumnFieldName,
                missingConfiguration.DeviceIPAddressClassCPortionColumnFieldName);
            SetGroupingFields(missingConfiguration, missingConfiguration.AssetAssetTypeIdColumnFieldName);
            _missingPanel = new AssetReconciliationMissingPanel(this, missingConfiguration);
            _missingPanel.MissingIntervalIndex = _activeMissingTimeIntervalIndex;
            AddPanel(_missingPanel, "Missing", true);

            // Unidentified devices are found only by network discovery.
            if (!isBarCode)
            {
                AssetReconciliationPanelConfiguration unidentifiedConfiguration = CreatePanelConfiguration();
                unidentifiedConfiguration.GridTableName = viewPrefix + "Unidentified";
                unidentifiedConfiguration.GridMetaDataKey = "vScannedDevice$UnidentifiedDevice";
                unidentifiedConfiguration.GridViewKey = "vScannedDevice$UnidentifiedDevice";
                SetKeyFields(unidentifiedConfiguration,
                    unidentifiedConfiguration.DeviceAssetTypeIdColumnFieldName,
                    "DeviceName",
                    "DeviceIPAddress",
                    "DeviceMACAddress",
                    "DeviceLastScanDate",
                    unidentifiedConfiguration.DeviceIPAddressClassCPortionColumnFieldName,
                    unidentifiedConfiguration.DeviceDomainColumnFieldName);
                SetGroupingFields(unidentifiedConfiguration, unidentifiedConfiguration.DeviceAssetTypeIdColumnFieldName);
                AddPanel(new AssetReconciliationUnidentifiedPanel(this, unidentifiedConfiguration), "Unidentified", true);
            }

            // Ignored assets (and, for discovery, ignored devices) are shown inside the ignored
            // panel, which finds them in the panel collection by name when it loads.
            AssetReconciliationPanelConfiguration ignoredAssetsConfiguration = CreatePanelConfiguration();
            ignoredAssetsConfiguration.GridTableName = viewPrefix + "IgnoredAsset";
            ignoredAssetsConfiguration.GridViewKey = viewKeyPrefix + "AssetReconciliation.IgnoredAssets";
            ignoredAssetsConfiguration.Actions = new IgnoredScannedDeviceActionCollection();
            SetKeyFields(ignoredAssetsConfiguration,
                ignoredAssetsConfiguration.ActionColumnFieldName,
                ignoredAssetsConfiguration.AssetIdColumnFieldName,
                ignoredAssetsConfiguration.AssetAssetTypeIdColumnFieldName,
                ignoredAssetsConfiguration.AssetComputerNameColumnFieldName,
                ignoredAssetsConfiguration.AssetIdentifierColumnFieldName,
                ignoredAssetsConfiguration.DeviceAssetIdColumnFieldName,
                ignoredAssetsConfiguration.DeviceDomainColumnFieldName,
                ignoredAssetsConfiguration.DeviceIPAddressClassCPortionColumnFieldName);
            SetGroupingFields(ignoredAssetsConfiguration, ignoredAssetsConfiguration.AssetAssetTypeIdColumnFieldName);
            AddPanel(new AssetReconciliationIgnoredAssetsPanel(this, ignoredAssetsConfiguration), "Ignored Assets", false);

            if (!isBarCode)
            {
                AssetReconciliationPanelConfiguration ignoredDevicesConfiguration = CreatePanelConfiguration();
                ignoredDevicesConfiguration.GridTableName = viewPrefix + "IgnoredDevice";
                ignoredDevicesConfiguration.GridViewKey = "AssetReconciliation.IgnoredDevices";
                ignoredDevicesConfiguration.Actions = new IgnoredScannedDeviceActionCollection();
                SetKeyFields(ignoredDevicesConfiguration,
                    ignoredDevicesConfiguration.ActionColumnFieldName,
                    ignoredDevicesConfiguration.DeviceIdColumnFieldName,
                    ignoredDevicesConfiguration.DeviceAssetTypeIdColumnFieldName,
                    ignoredDevicesConfiguration.DeviceAssetIdColumnFieldName,
                    ignoredDevicesConfiguration.DeviceDomainColumnFieldName,
                    ignoredDevicesConfiguration.DeviceIPAddressClassCPortionColumnFieldName);
                SetGroupingFields(ignoredDevicesConfiguration, ignoredDevicesConfiguration.DeviceAssetTypeIdColumnFieldName);
                AddPanel(new AssetReconciliationIgnoredDevicesPanel(this, ignoredDevicesConfiguration), "Ignored Devices", false);
            }

            AddPanel(new AssetReconciliationIgnoredPanel(this, CreatePanelConfiguration()), "Ignored", true);
        }

        private AssetReconciliationPanelConfiguration CreatePanelConfiguration()
        {
            AssetReconciliationPanelConfiguration configuration;
            if (_reconciliationMode == AssetReconciliationMode.BarCode)
            {
                configuration = new BarcodeDevicePanelConfiguration();
            }
            else
            {
                configuration = new ScannedDevicePanelConfiguration();
            }

            configuration.GridPreviewReportKey = AssetPreviewReportKey;

            // The action and the matched asset stay visible on the right while the device columns
            // scroll.
            configuration.FixedRightFields.Add(configuration.ActionColumnFieldName);
            configuration.FixedRightFields.Add(configuration.AssetIdentifierColumnFieldName);
            configuration.FixedRightFields.Add(configuration.AssetComputerNameColumnFieldName);
            return configuration;
        }

        /// <summary>
        /// Empty names (a column the mode does not have) and repeated names (bar-code device and
        /// asset types share one column) are left out.
        /// </summary>
        private static void SetKeyFields(AssetReconciliationPanelConfiguration configuration, params string[] fieldNames)
        {
            List<string> keyFields = new List<string>();
            foreach (string fieldName in fieldNames)
            {
                if (!String.IsNullOrEmpty(fieldName) && !keyFields.Contains(fieldName))
                {
                    keyFields.Add(fieldName);
                }
            }

            configuration.GridKeyFields = keyFields.ToArray();
        }

        private static void SetGroupingFields(AssetReconciliationPanelConfiguration configuration, string assetTypeFieldName)
        {
            configuration.GroupingFields[GroupByDomain] = configuration.DeviceDomainColumnFieldName;
            configuration.GroupingFields[GroupByIPAddress] = configuration.DeviceIPAddressClassCPortionColumnFieldName;
            configuration.GroupingFields[GroupByAssetTypeKey] = assetTypeFieldName;
        }

        /// <summary>
        /// Every panel goes in the collection; only top-level panels get a tab of this window.
        /// </summary>
        private void AddPanel(AssetReconciliationPanel panel, string tabLabel, bool addTabPage)
        {
            _assetReconciliationPanels.Add(panel);
            if (!addTabPage)
            {
                return;
            }

            panel.Dock = DockStyle.Fill;
            BrariVanTabPage tabPage = new BrariVanTabPage(tabLabel, panel.Name + "TabPage", panel);
            reconciliationTabControl.AddPage(tabPage, true);
            _tabPageCount++;
        }

        private void BindGroupingChoices()
        {
            List<KeyValuePair<string, string>> choices = new List<KeyValuePair<string, string>>();
            choices.Add(new KeyValuePair<string, string>(NoGrouping, "None"));
            choices.Add(new KeyValuePair<string, string>(GroupByDomain, "Domain"));
            choices.Add(new KeyValuePair<string, string>(GroupByIPAddress, "IP address"));

            groupByComboBox.DisplayMember = "Value";
            groupByComboBox.ValueMember = "Key";
            groupByComboBox.DataSource = choices;
            groupByComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Panels not loaded yet only store the grouping field and group when they load.
        /// </summary>
        private void groupByComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!(groupByComboBox.SelectedItem is KeyValuePair<string, string>))
            {
                return;
            }

            string groupingKey = ((KeyValuePair<string, string>)groupByComboBox.SelectedItem).Key;
            foreach (AssetReconciliationPanel panel in _assetReconciliationPanels)
            {
                if (panel.ReconciliationGrid != null)
                {
                    panel.GroupingField = groupingKey;
                }
            }
        }

        /// <summary>
        /// GroupByAssetType regroups at once, so it is only set on panels whose grid is loaded.
        /// </summary>
        private void groupByAssetTypeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            foreach (AssetReconciliationPanel panel in _assetReconciliationPanels)
            {
                if (panel.PanelIsLoaded && panel.ReconciliationGrid != null)
                {
                    panel.GroupByAssetType = groupByAssetTypeCheckBox.Checked;
                }
            }
        }

        private void ReloadPanels()
        {
            foreach (AssetReconciliationPanel panel in _assetReconciliationPanels)
            {
                panel.Reload();
            }
        }

        private void printReportButton_Click(object sender, EventArgs e)
        {
            string commandName = _reconciliationMode == AssetReconciliationMode.BarCode
                ? BarcodedAssetsReportCommandName
                : DiscoveredAssetsReportCommandName;
            InventoryAddIn.Instance.InventoryModule.Commands[commandName].Execute(null);
        }

        /// <summary>
        /// Applies the chosen actions and shows the remaining rows again, keeping the window open.
        /// </summary>
        private void applyButton_Click(object sender, EventArgs e)
        {
            if (!IsDirty)
            {
                return;
            }

            if (Save())
            {
                ReloadPanels();
            }
        }

        /// <summary>
        /// Nothing is written when no action was changed: every row would otherwise be processed
        /// with the action its view proposes.
        /// </summary>
        private void dialogButtonBar_AcceptButtonClick(object sender, EventArgs e)
        {
            if (IsDirty)
            {
                SaveAndClose();
            }
            else
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void dialogButtonBar_CancelButtonClick(object sender, EventArgs e)
        {
            CancelAndClose();
        }

        private void dialogButtonBar_HelpButtonClick(object sender, EventArgs e)
        {
            Help();
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Initialize

        private void InitializeComponent()
        {
            this.components = new Container();
            this.descriptionLabel = new BrariVanLabel();
            this.reconciliationTabControl = new BrariVanTabControl();
            this.groupByLabel = new BrariVanLabel();
            this.groupByComboBox = new BrariVanComboBox();
            this.groupByAssetTypeCheckBox = new BrariVanCheckBox();
            this.printReportButton = new BrariVanButton();
            this.applyButton = new BrariVanButton();
            this.dialogButtonBar = new DialogButtonBar();
            this.optionsTableLayoutPanel = new TableLayoutPanel();
            this.mainTableLayoutPanel = new TableLayoutPanel();
            this.tableLayoutOrganizer1 = new TableLayoutOrganizer(this.components);
            this.optionsTableLayoutPanel.SuspendLayout();
            this.mainTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.Location = new Point(0, 0);
            this.descriptionLabel.Margin = new Padding(0, 0, 0, 10);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new Size(760, 13);
            this.descriptionLabel.TabIndex = 0;
            this.descriptionLabel.Text = "Choose what to do with each device or asset, then click OK or Apply to update the inventory.";
            // 
            // reconciliationTabControl
            // 
            this.reconciliationTabControl.AutoSaveSettings = false;
            this.reconciliationTabControl.BackColor = Color.Transparent;
            this.reconciliationTabControl.Dock = DockStyle.Fill;
            this.reconciliationTabControl.Location = new Point(0, 23);
            this.reconciliationTabControl.Margin = new Padding(0);
            this.reconciliationTabControl.Name = "reconciliationTabControl";
            this.reconciliationTabControl.ShowTabHeader = true;
            this.reconciliationTabControl.Size = new Size(760, 470);
            this.reconciliationTabControl.TabIndex = 1;
            this.reconciliationTabControl.TabSelectionMenuVisible = false;
            this.reconciliationTabControl.UserSettingsKey = "";
            this.reconciliationTabControl.UseUserSettings = false;
            // 
            // groupByLabel
            // 
            this.groupByLabel.Anchor = AnchorStyles.Left;
            this.groupByLabel.AutoSize = true;
            this.groupByLabel.Location = new Point(0, 8);
            this.groupByLabel.Margin = new Padding(0, 0, 5, 0);
            this.groupByLabel.Name = "groupByLabel";
            this.groupByLabel.Size = new Size(53, 13);
            this.groupByLabel.TabIndex = 0;
            this.groupByLabel.Text = "Group by:";
            // 
            // groupByComboBox
            // 
            this.groupByComboBox.Anchor = AnchorStyles.Left;
            this.groupByComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.groupByComboBox.FormattingEnabled = true;
            this.groupByComboBox.InheritReadOnly = false;
            this.groupByComboBox.Location = new Point(58, 4);
            this.groupByComboBox.Margin = new Padding(0, 0, 15, 0);
            this.groupByComboBox.Name = "groupByComboBox";
            this.groupByComboBox.Size = new Size(160, 21);
            this.groupByComboBox.TabIndex = 1;
            this.groupByComboBox.SelectedIndexChanged += new EventHandler(this.groupByComboBox_SelectedIndexChanged);
            // 
            // groupByAssetTypeCheckBox
            // 
            this.groupByAssetTypeCheckBox.Anchor = AnchorStyles.Left;
            this.groupByAssetTypeCheckBox.AutoSize = true;
            this.groupByAssetTypeCheckBox.Location = new Point(233, 6);
            this.groupByAssetTypeCheckBox.Margin = new Padding(0);
            this.groupByAssetTypeCheckBox.Name = "groupByAssetTypeCheckBox";
            this.groupByAssetTypeCheckBox.Size = new Size(126, 17);
            this.groupByAssetTypeCheckBox.TabIndex = 2;
            this.groupByAssetTypeCheckBox.Text = "Group by asset type";
            this.groupByAssetTypeCheckBox.CheckedChanged += new EventHandler(this.groupByAssetTypeCheckBox_CheckedChanged);
            // 
            // printReportButton
            // 
            this.printReportButton.Anchor = AnchorStyles.Right;
            this.printReportButton.AutoSize = true;
            this.printReportButton.Location = new Point(585, 3);
            this.printReportButton.Margin = new Padding(0, 0, 5, 0);
            this.printReportButton.Name = "printReportButton";
            this.printReportButton.Size = new Size(85, 23);
            this.printReportButton.TabIndex = 3;
            this.printReportButton.Text = "Print Report...";
            this.printReportButton.UseVisualStyleBackColor = true;
            this.printReportButton.Click += new EventHandler(this.printReportButton_Click);
            // 
            // applyButton
            // 
            this.applyButton.Anchor = AnchorStyles.Right;
            this.applyButton.AutoSize = true;
            this.applyButton.Location = new Point(675, 3);
            this.applyButton.Margin = new Padding(0);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new Size(85, 23);
            this.applyButton.TabIndex = 4;
            this.applyButton.Text = "Apply";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new EventHandler(this.applyButton_Click);
            // 
            // optionsTableLayoutPanel
            // 
            this.optionsTableLayoutPanel.AutoSize = true;
            this.optionsTableLayoutPanel.ColumnCount = 5;
            this.optionsTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.optionsTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.optionsTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.optionsTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.optionsTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.optionsTableLayoutPanel.Controls.Add(this.groupByLabel, 0, 0);
            this.optionsTableLayoutPanel.Controls.Add(this.groupByComboBox, 1, 0);
            this.optionsTableLayoutPanel.Controls.Add(this.groupByAssetTypeCheckBox, 2, 0);
            this.optionsTableLayoutPanel.Controls.Add(this.printReportButton, 3, 0);
            this.optionsTableLayoutPanel.Controls.Add(this.applyButton, 4, 0);
            this.optionsTableLayoutPanel.Dock = DockStyle.Fill;
            this.optionsTableLayoutPanel.Location = new Point(0, 503);
            this.optionsTableLayoutPanel.Margin = new Padding(0, 10, 0, 10);
            this.optionsTableLayoutPanel.Name = "optionsTableLayoutPanel";
            this.optionsTableLayoutPanel.RowCount = 1;
            this.optionsTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.optionsTableLayoutPanel.Size = new Size(760, 29);
            this.optionsTableLayoutPanel.TabIndex = 2;
            // 
            // dialogButtonBar
            // 
            this.dialogButtonBar.Dock = DockStyle.Fill;
            this.dialogButtonBar.FormDefaultButtons = true;
            this.dialogButtonBar.Location = new Point(0, 542);
            this.dialogButtonBar.Margin = new Padding(0);
            this.dialogButtonBar.Name = "dialogButtonBar";
            this.dialogButtonBar.Size = new Size(760, 30);
            this.dialogButtonBar.TabIndex = 3;
            this.dialogButtonBar.AcceptButtonClick += new EventHandler(this.dialogButtonBar_AcceptButtonClick);
            this.dialogButtonBar.CancelButtonClick += new EventHandler(this.dialogButtonBar_CancelButtonClick);
            this.dialogButtonBar.HelpButtonClick += new EventHandler(this.dialogButtonBar_HelpButtonClick);
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.ColumnCount = 1;
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.mainTableLayoutPanel.Controls.Add(this.descriptionLabel, 0, 0);
            this.mainTableLayoutPanel.Controls.Add(this.reconciliationTabControl, 0, 1);
            this.mainTableLayoutPanel.Controls.Add(this.optionsTableLayoutPanel, 0, 2);
            this.mainTableLayoutPanel.Controls.Add(this.dialogButtonBar, 0, 3);
            this.mainTableLayoutPanel.Dock = DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new Point(10, 10);
            this.mainTableLayoutPanel.Margin = new Padding(0);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 4;
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.mainTableLayoutPanel.Size = new Size(760, 572);
            this.mainTableLayoutPanel.TabIndex = 0;
            // 
            // tableLayoutOrganizer1
            // 
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // AssetReconciliation
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.dialogButtonBar.CancelButton;
            this.ClientSize = new Size(780, 592);
            this.Controls.Add(this.mainTableLayoutPanel);
            this.MinimizeBox = false;
            this.Name = "AssetReconciliation";
            this.Padding = new Padding(10);
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Asset Reconciliation";
            this.optionsTableLayoutPanel.ResumeLayout(false);
            this.optionsTableLayoutPanel.PerformLayout();
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.mainTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
