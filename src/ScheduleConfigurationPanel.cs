/*
 * Provides a settings panel for scheduled asset discovery: a scan interval, an enable flag, a
 * technician to notify and a create-work-order option. PreBindPanelToData loads the schedule
 * configuration and hides licensed-only controls. BindPanelToData then fills the technician list
 * from a database session and attaches the configuration to the binding source, which the designer
 * bindings use to fill every control. PostBindPanelToData then attaches change handlers that
 * report edits through DoPanelChanged. Save commits the configuration only when the panel is
 * dirty, and the configuration is disposed when the control handle is destroyed.
 */
#region using

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraNavBar;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.WinForms.Controls;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Business.Inventory;
using BrariVan.Business.Administration;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Localization;
using BrariVan.Core.ServiceManagement;
using BrariVan.Application.TechnicianClient.AddIn.Inventory.Properties;
#endregion


namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    public class ScheduleConfigurationPanel : BrariVanConfigurationPanel, IConfigurationPanel
    {
        /// <summary>
        /// Loaded in PreBindPanelToData and used as the binding source's data, so control edits
        /// write straight into it; disposed and nulled in OnHandleDestroyed.
        /// </summary>
        AutomatedScheduleConfiguration _scheduleConfiguration;

        #region PANEL METADATA
        /// <summary>
        /// Used for both the localized Title and the descriptor, so both carry the same title id.
        /// </summary>
        const int _panelTitleMetaId = 1496;
        const int _panelHelpContextId = 1015;
        #endregion

        #region CONSTRUCTOR

        public ScheduleConfigurationPanel()
            : base()
        {
            InitializeComponent();

            // This runs after InitializeComponent, so it replaces the designer name
            // "ScheduleConfigurationPanel"; it matches the key passed in GetDescriptor and the
            // value returned by IConfigurationPanel.Name.
            Name = "AutomatedScheduleConfigurationPanel";

            _largeImage = BrariVan.Application.TechnicianClient.AddIn.Inventory.Properties.Resources.automated_schedule;
            _smallIcon = BrariVan.Application.TechnicianClient.AddIn.Inventory.Properties.Resources.automated_schedule_small;

            _helpContextId = _panelHelpContextId;

            Title = InventoryAddIn.Instance.Localizer.GetLocalizedString(_panelTitleMetaId, LocalizerDataType.Default);
        }
        #endregion CONSTRUCTOR

        #region STATIC METHODS

        /// <summary>
        /// Return the panel descriptor object for this panel.
        /// </summary>
        /// <returns>A panel descriptor object for this panel.</returns>
        internal static ConfigurationPanelDescriptor GetDescriptor()
        {
            return new ConfigurationPanelDescriptor(InventoryConfigurationPanelFactory.Instance, "AutomatedScheduleConfigurationPanel", _panelTitleMetaId, Resources.automated_schedule_small);
        }

        #endregion STATIC METHODS

        #region " OVERRIDES"

        protected override void PreBindPanelToData()
        {
            // Must run before BindPanelToData, which hands this object to the binding source.
            this._scheduleConfiguration = BrariVan.Business.Inventory.Inventory.ConfigurationManager.GetAutomatedScheduleConfiguration(TDE.Credentials);

            // Each license item governs one control, so the combo box and the checkbox can be
            // hidden independently while their group box stays visible.
            _technicianInfoBrariVanComboBox.Visible = TDE.Licensing.IsItemLicensed(BrariVan.Core.Licensing.LicenseItemName.NotificationDiscoveryNewAsset);
            createWorkOrderCheck.Visible = TDE.Licensing.IsItemLicensed(BrariVan.Core.Licensing.LicenseItemName.NotificationDiscoveryNewAssetWorkOrder);

            //
            // NOTE:
            // Any panel control data binding should NOT be executed here since this method
            // gets executed before the panel is displayed and may create a negative user 
            // experience.
            //
        }

        protected override void BindPanelToData()
        {
            // Both members are "Name", so SelectedValue is the technician's name, which the
            // designer binding writes to TechnicianName. They are set before DataSource so the
            // items load with these members.
            this._technicianInfoBrariVanComboBox.DisplayMember = "Name";
            this._technicianInfoBrariVanComboBox.ValueMember = "Name";

            DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
            try
            {
                // The variable is reassigned to the session that Connect returns, so the finally
                // block closes that session even if the technician query throws; if Connect itself
                // throws, the session from OpenNew is closed.
                using (dbSession = dbSession.Connect())
                {
                    this._technicianInfoBrariVanComboBox.DataSource = AdministrationAddIn.Instance.AdministrationModule.Service.GetAllTechnicianInfos(dbSession);
                }
            }
            finally
            {
                dbSession.Close();
            }

            // Replaces the designer's type-only source with the loaded instance, which pushes
            // ScanTimeInterval, ScheduleCheck, CreateWorkOrder and TechnicianName into the
            // controls.
            this.scheduleConfigurationBindingSource.DataSource = this._scheduleConfiguration;

        }

        protected override void PostBindPanelToData()
        {
            // This method gets executed AFTER the panel is activated.
            SubscribeToPanelEvents();
        }

        #endregion " OVERRIDES"

        #region " EVENT HANDLERS"

        public void SubscribeToPanelEvents()
        {
            this._technicianInfoBrariVanComboBox.SelectedIndexChanged += new EventHandler(SchedulePanelChanged);
            // Listens to the inner control's TextChanged, so each typed edit marks the panel
            // changed, not just committed values.
            this.scanTimeNumericUpDownControl.Control.TextChanged += new System.EventHandler(this.scanTimeNumericUpDownControl_ValueChanged);
            this.createWorkOrderCheck.CheckStateChanged += new EventHandler(SchedulePanelChanged);
            this.chkEnableSchedule.CheckStateChanged += new EventHandler(SchedulePanelChanged);
        }

        private void scanTimeNumericUpDownControl_ValueChanged(object sender, System.EventArgs e)
        {
            DoPanelChanged(ConfigurationPanelChangeType.ConfigurationValues);
        }
        #endregion 

        #region " PUBLIC METHODS"



        /// <summary>
        /// Saves the changes.
        /// </summary>    
        public void Save()
        {
            // Save Changes if any made
            if (IsDirty)
            {
                // Writes the bound values that the controls have already pushed into the
                // configuration, then reports the commit so the host can reset its changed state.
                _scheduleConfiguration.SaveChanges();
                DoPanelChanged(ConfigurationPanelChangeType.ValuesCommitted);
            }
        }
        #endregion " PUBLIC METHODS"

        #region " PRIVATE METHODS"


        /// <summary>
        /// Flags the panel as changed when one of its values changes.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void SchedulePanelChanged(object sender, EventArgs e)
        {
            DoPanelChanged(ConfigurationPanelChangeType.ConfigurationValues);
        }

        #endregion " PRIVATE METHODS"

        #region " CANCEL"

        public void Cancel()
        {
        }

        #endregion " CANCEL"
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Nulling after Dispose means a later handle destruction finds null and does not
            // dispose the object twice.
            if (this._scheduleConfiguration != null)
            {
                this._scheduleConfiguration.Dispose();
                this._scheduleConfiguration = null;
            }
            base.OnHandleDestroyed(e);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf4 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf5 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf6 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this.scanTimeNumericUpDownControl = new BrariVan.Application.Framework.WinForms.BrariVanLabeledNumericUpDown();
            this.scheduleConfigurationBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.scheduleConfigurationDescLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.chkEnableSchedule = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
            this.NotificationSettingsGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
            this.NotificationTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.createWorkOrderCheck = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
            this._technicianInfoBrariVanComboBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox();
            this.autoScheduleLayoutOrganizer = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            this.baseTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.ScanTimeTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.scheduleConfigurationBindingSource)).BeginInit();
            this.NotificationSettingsGroupBox.SuspendLayout();
            this.NotificationTableLayoutPanel.SuspendLayout();
            this.baseTableLayoutPanel.SuspendLayout();
            this.ScanTimeTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // scanTimeNumericUpDownControl
            // 
            this.scanTimeNumericUpDownControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.scanTimeNumericUpDownControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.scanTimeNumericUpDownControl.Caption = "Scan Time Interval";
            this.scanTimeNumericUpDownControl.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.scheduleConfigurationBindingSource, "ScanTimeInterval", true));
            this.scanTimeNumericUpDownControl.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.scanTimeNumericUpDownControl.FormKey = null;
            this.scanTimeNumericUpDownControl.HasPaddingForErrorIcon = true;
            this.scanTimeNumericUpDownControl.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.scanTimeNumericUpDownControl.Location = new System.Drawing.Point(0, 10);
            this.scanTimeNumericUpDownControl.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.scanTimeNumericUpDownControl.Maximum = new decimal(new int[] {
            50000,
            0,
            0,
            0});
            this.scanTimeNumericUpDownControl.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.scanTimeNumericUpDownControl.MinimumSize = new System.Drawing.Size(0, 35);
            this.scanTimeNumericUpDownControl.Name = "scanTimeNumericUpDownControl";
            this.scanTimeNumericUpDownControl.Size = new System.Drawing.Size(206, 35);
            this.scanTimeNumericUpDownControl.TabIndex = 2;
            this.scanTimeNumericUpDownControl.Text = "5";
            this.scanTimeNumericUpDownControl.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // scheduleConfigurationBindingSource
            // 
            this.scheduleConfigurationBindingSource.DataSource = typeof(BrariVan.Business.Inventory.AutomatedScheduleConfiguration);
            // 
            // scheduleConfigurationDescLabel
            // 
            this.scheduleConfigurationDescLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.scheduleConfigurationDescLabel.AutoSize = true;
            this.baseTableLayoutPanel.SetColumnSpan(this.scheduleConfigurationDescLabel, 2);
            this.scheduleConfigurationDescLabel.Location = new System.Drawing.Point(0, 0);
            this.scheduleConfigurationDescLabel.Margin = new System.Windows.Forms.Padding(0);
            this.scheduleConfigurationDescLabel.Name = "scheduleConfigurationDescLabel";
            this.scheduleConfigurationDescLabel.Size = new System.Drawing.Size(364, 13);
            this.scheduleConfigurationDescLabel.TabIndex = 0;
            this.scheduleConfigurationDescLabel.Text = "You can configure Asset Discovery to occur at scheduled intervals:";
            // 
            // chkEnableSchedule
            // 
            this.chkEnableSchedule.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkEnableSchedule.AutoSize = true;
            this.baseTableLayoutPanel.SetColumnSpan(this.chkEnableSchedule, 2);
            this.chkEnableSchedule.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.scheduleConfigurationBindingSource, "ScheduleCheck", true));
            this.chkEnableSchedule.Location = new System.Drawing.Point(0, 23);
            this.chkEnableSchedule.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.chkEnableSchedule.Name = "chkEnableSchedule";
            this.chkEnableSchedule.Size = new System.Drawing.Size(364, 17);
            this.chkEnableSchedule.TabIndex = 1;
            this.chkEnableSchedule.Text = "Enable scheduled Asset Discovery";
            this.chkEnableSchedule.UseVisualStyleBackColor = true;
            // 
            // NotificationSettingsGroupBox
            // 
            this.NotificationSettingsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.NotificationSettingsGroupBox.AutoSize = true;
            this.NotificationSettingsGroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.NotificationSettingsGroupBox.Controls.Add(this.NotificationTableLayoutPanel);
            this.NotificationSettingsGroupBox.Location = new System.Drawing.Point(0, 103);
            this.NotificationSettingsGroupBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.NotificationSettingsGroupBox.Name = "NotificationSettingsGroupBox";
            this.NotificationSettingsGroupBox.Padding = new System.Windows.Forms.Padding(10);
            this.NotificationSettingsGroupBox.Size = new System.Drawing.Size(327, 96);
            this.NotificationSettingsGroupBox.TabIndex = 4;
            this.NotificationSettingsGroupBox.TabStop = false;
            this.NotificationSettingsGroupBox.Text = "Notification Settings";
            // 
            // NotificationTableLayoutPanel
            // 
            this.NotificationTableLayoutPanel.AutoSize = true;
            this.NotificationTableLayoutPanel.ColumnCount = 1;
            this.NotificationTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.NotificationTableLayoutPanel.Controls.Add(this.createWorkOrderCheck, 0, 1);
            this.NotificationTableLayoutPanel.Controls.Add(this._technicianInfoBrariVanComboBox, 0, 0);
            this.NotificationTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NotificationTableLayoutPanel.Location = new System.Drawing.Point(10, 23);
            this.NotificationTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.NotificationTableLayoutPanel.Name = "NotificationTableLayoutPanel";
            this.NotificationTableLayoutPanel.RowCount = 2;
            this.NotificationTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.NotificationTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.NotificationTableLayoutPanel.Size = new System.Drawing.Size(307, 63);
            this.NotificationTableLayoutPanel.TabIndex = 0;
            // 
            // createWorkOrderCheck
            // 
            this.createWorkOrderCheck.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.createWorkOrderCheck.AutoSize = true;
            this.createWorkOrderCheck.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.scheduleConfigurationBindingSource, "CreateWorkOrder", true));
            this.createWorkOrderCheck.Location = new System.Drawing.Point(0, 46);
            this.createWorkOrderCheck.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.createWorkOrderCheck.Name = "createWorkOrderCheck";
            this.createWorkOrderCheck.Size = new System.Drawing.Size(307, 17);
            this.createWorkOrderCheck.TabIndex = 6;
            this.createWorkOrderCheck.Text = "Create Work Order when new assets are discovered";
            this.createWorkOrderCheck.UseVisualStyleBackColor = true;
            // 
            // _technicianInfoBrariVanComboBox
            // 
            this._technicianInfoBrariVanComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._technicianInfoBrariVanComboBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._technicianInfoBrariVanComboBox.Caption = "Technician to notify when new assets are discovered:";
            this._technicianInfoBrariVanComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.scheduleConfigurationBindingSource, "TechnicianName", true));
            this._technicianInfoBrariVanComboBox.DataSource = null;
            this._technicianInfoBrariVanComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._technicianInfoBrariVanComboBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this._technicianInfoBrariVanComboBox.FormKey = null;
            this._technicianInfoBrariVanComboBox.HasPaddingForErrorIcon = true;
            this._technicianInfoBrariVanComboBox.Location = new System.Drawing.Point(0, 0);
            this._technicianInfoBrariVanComboBox.Margin = new System.Windows.Forms.Padding(0);
            this._technicianInfoBrariVanComboBox.Name = "_technicianInfoBrariVanComboBox";
            this._technicianInfoBrariVanComboBox.Size = new System.Drawing.Size(307, 36);
            this._technicianInfoBrariVanComboBox.TabIndex = 5;
            // 
            // autoScheduleLayoutOrganizer
            // 
            this.autoScheduleLayoutOrganizer.IsSettingTabIndexes = true;
            // 
            // baseTableLayoutPanel
            // 
            this.baseTableLayoutPanel.ColumnCount = 2;
            this.baseTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 90F));
            this.baseTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.baseTableLayoutPanel.Controls.Add(this.ScanTimeTableLayoutPanel, 0, 2);
            this.baseTableLayoutPanel.Controls.Add(this.scheduleConfigurationDescLabel, 0, 0);
            this.baseTableLayoutPanel.Controls.Add(this.chkEnableSchedule, 0, 1);
            this.baseTableLayoutPanel.Controls.Add(this.NotificationSettingsGroupBox, 0, 3);
            this.baseTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baseTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.baseTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.baseTableLayoutPanel.Name = "baseTableLayoutPanel";
            this.baseTableLayoutPanel.RowCount = 4;
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.baseTableLayoutPanel.Size = new System.Drawing.Size(364, 207);
            this.baseTableLayoutPanel.TabIndex = 8;
            // 
            // ScanTimeTableLayoutPanel
            // 
            this.ScanTimeTableLayoutPanel.ColumnCount = 2;
            this.ScanTimeTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 63.30275F));
            this.ScanTimeTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 36.69725F));
            this.ScanTimeTableLayoutPanel.Controls.Add(this.scanTimeNumericUpDownControl, 0, 0);
            this.ScanTimeTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ScanTimeTableLayoutPanel.Location = new System.Drawing.Point(0, 40);
            this.ScanTimeTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.ScanTimeTableLayoutPanel.Name = "ScanTimeTableLayoutPanel";
            this.ScanTimeTableLayoutPanel.RowCount = 1;
            this.ScanTimeTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.ScanTimeTableLayoutPanel.Size = new System.Drawing.Size(327, 53);
            this.ScanTimeTableLayoutPanel.TabIndex = 1;
            // 
            // ScheduleConfigurationPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.baseTableLayoutPanel);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            metadataLeaf1.ComponentName = "BrariVanLabeledNumericUpDown";
            metadataLeaf1.Id = 1499;
            metadataLeaf1.ThisComponent = this.scanTimeNumericUpDownControl;
            metadataLeaf2.ComponentName = "scheduleConfigurationDescLabel";
            metadataLeaf2.Id = 1497;
            metadataLeaf2.ThisComponent = this.scheduleConfigurationDescLabel;
            metadataLeaf3.ComponentName = "chkEnableSchedule";
            metadataLeaf3.Id = 1498;
            metadataLeaf3.ThisComponent = this.chkEnableSchedule;
            metadataLeaf4.ComponentName = "NotificationSettingsGroupBox";
            metadataLeaf4.Id = 1501;
            metadataLeaf4.ThisComponent = this.NotificationSettingsGroupBox;
            metadataLeaf5.ComponentName = "createWorkOrderCheck";
            metadataLeaf5.Id = 1504;
            metadataLeaf5.ThisComponent = this.createWorkOrderCheck;
            metadataLeaf6.ComponentName = "BrariVanLabeledComboBox";
            metadataLeaf6.Id = 2887;
            metadataLeaf6.ThisComponent = this._technicianInfoBrariVanComboBox;
            this.MetadataIds.Add(metadataLeaf1);
            this.MetadataIds.Add(metadataLeaf2);
            this.MetadataIds.Add(metadataLeaf3);
            this.MetadataIds.Add(metadataLeaf4);
            this.MetadataIds.Add(metadataLeaf5);
            this.MetadataIds.Add(metadataLeaf6);
            this.Name = "ScheduleConfigurationPanel";
            this.Size = new System.Drawing.Size(364, 207);
            this.ConsolidateMetadataIds();
            ((System.ComponentModel.ISupportInitialize)(this.scheduleConfigurationBindingSource)).EndInit();
            this.NotificationSettingsGroupBox.ResumeLayout(false);
            this.NotificationSettingsGroupBox.PerformLayout();
            this.NotificationTableLayoutPanel.ResumeLayout(false);
            this.NotificationTableLayoutPanel.PerformLayout();
            this.baseTableLayoutPanel.ResumeLayout(false);
            this.baseTableLayoutPanel.PerformLayout();
            this.ScanTimeTableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private BrariVan.Application.Framework.WinForms.BrariVanLabel scheduleConfigurationDescLabel;
        private BrariVan.Application.Framework.WinForms.BrariVanCheckBox chkEnableSchedule;
        private BrariVan.Application.Framework.WinForms.BrariVanGroupBox NotificationSettingsGroupBox;
        private System.Windows.Forms.TableLayoutPanel NotificationTableLayoutPanel;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox _technicianInfoBrariVanComboBox;
        private BrariVan.Application.Framework.WinForms.BrariVanCheckBox createWorkOrderCheck;
        /// <summary>
        /// Limited to values from 5 to 50000 in steps of 1, starting at 5 until binding sets the
        /// stored interval.
        /// </summary>
        private BrariVanLabeledNumericUpDown scanTimeNumericUpDownControl;
        private TableLayoutOrganizer autoScheduleLayoutOrganizer;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource scheduleConfigurationBindingSource;
        private System.Windows.Forms.TableLayoutPanel baseTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel ScanTimeTableLayoutPanel;
        #endregion

        #region IConfigurationPanel Members

        string IConfigurationPanel.Name
        {
            // Returns the Name set in the constructor, "AutomatedScheduleConfigurationPanel".
            get { return base.Name; }
        }

        #endregion

    }
}
