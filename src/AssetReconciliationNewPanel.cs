using System;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.WinForms.EditorPanels;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    public class AssetReconciliationNewPanel : AssetReconciliationPanel
    {
        #region Fields

        private IContainer components;
        private TableLayoutOrganizer tableLayoutOrganizer1;
        private BrariVanContextMenuStrip assetGridContextMenu;
        private BrariVanToolStripMenuItem changeAssetTypeMenuItem;
        private ToolStripSeparator changeTypePerformActionSeparator;
        private BrariVanToolStripMenuItem addToInventoryMenuItem;
        private BrariVanToolStripMenuItem skipMenuItem;
        private BrariVanToolStripMenuItem ignoreFutureScansMenuItem;
        private BrariVanToolStripMenuItem matchToExistingMenuItem;
        private TableLayoutPanel tableLayoutPanel2;
        private BrariVanGrid scannedDeviceGrid;
        private BrariVanLabel inventoryLabel;
        private BrariVanLabel discoveredAssetsLabel;

        #endregion

        #region Constructors

        public AssetReconciliationNewPanel(BrariVanForm parentBrariVanForm, AssetReconciliationPanelConfiguration panelConfiguration)
            : base(parentBrariVanForm, panelConfiguration)
        {
            InitializeComponent();
            // scannedDeviceGrid exists only after InitializeComponent, so this assignment has to
            // come after that call.
            ReconciliationGrid = scannedDeviceGrid;
        }
        #endregion

        #region Methods

        protected override void ConfigureGridColumns(BrariVanGridView gridView)
        {
            // Every column starts read-only. The asset type column is then reopened, so any column
            // added later stays locked unless it is enabled explicitly.
            foreach (GridColumn column in gridView.Columns)
            {
                column.OptionsColumn.AllowEdit = false;
            }

            GridColumn assetTypeColumn = gridView.Columns[_panelConfiguration.DeviceAssetTypeIdColumnFieldName];
            assetTypeColumn.VisibleIndex = 0;
            assetTypeColumn.OptionsColumn.AllowEdit = true; //Can always edit the Asset Type Column.

            GridColumn actionColumn = gridView.Columns[_panelConfiguration.ActionColumnFieldName];
            GridColumn assetColumn = gridView.Columns[_panelConfiguration.AssetIdentifierColumnFieldName];
            GridColumn computerNameColumn = gridView.Columns[_panelConfiguration.AssetComputerNameColumnFieldName];

            // These three columns are pinned to the right edge so they stay visible while the
            // other columns scroll.
            computerNameColumn.Fixed = FixedStyle.Right;
            assetColumn.Fixed = FixedStyle.Right;
            actionColumn.Fixed = FixedStyle.Right;

            RepositoryItemGridLookUpEdit actionEditor = new RepositoryItemGridLookUpEdit();
            ConfigureActionEditor(actionEditor, actionColumn, gridView, _panelConfiguration.Actions);
            scannedDeviceGrid.Grid.RepositoryItems.Add(actionEditor);

            RepositoryItemGridLookUpEdit assetTypeEditor = new RepositoryItemGridLookUpEdit();
            // AllAssetTypes is rebuilt every time columns are configured, and the editor is bound
            // to that fresh collection.
            AllAssetTypes = BuildIndentedAssetTypeCollection();
            ConfigureAssetTypeEditor(assetTypeEditor, assetTypeColumn, gridView, AllAssetTypes);
            scannedDeviceGrid.Grid.RepositoryItems.Add(assetTypeEditor);


            //Set the View to Editable
            gridView.OptionsBehavior.Editable = true;
            gridView.OptionsCustomization.AllowGroup = false;

            // These handlers are added each time columns are configured. Repeated configuration
            // adds them again.
            scannedDeviceGrid.ActiveView.CellValueChanging += ActiveView_CellValueChanging;
            //Gui Logic for selecting rows and enabling buttons.
            scannedDeviceGrid.SelectionChanged += scannedDeviceGrid_SelectionChanged;
            scannedDeviceGrid.ActiveView.CustomDrawGroupRow += gridView_CustomDrawGroupRow;
        }


        private void scannedDeviceGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            SetControlsEnabledAndDisabled();
        }

        private void scannedDeviceGrid_Previewing(object sender, PreviewEventArgs e)
        {
            // Previewing is handled (suppressed) unless exactly one data row is selected. Only
            // then is the new-device report shown for that row.
            if (ReconciliationGrid.SelectedDataRowCount == 1)
            {
                _panelConfiguration.ShowNewDevicePreviewReport(ReconciliationGrid, ReconciliationGrid.SelectedRowHandle);
                e.Handled = false;
            }
            else
                e.Handled = true;
        }

        protected override void BindPanelToData()
        {
            // The grid is initialised before the base binding runs, so the base class works on a
            // configured grid.
            InitializeGrid();
            base.BindPanelToData();

            ParentBrariVanForm.ApplyMetadata(changeAssetTypeMenuItem, 1130);
            ParentBrariVanForm.ApplyMetadata(addToInventoryMenuItem, 1131);
            ParentBrariVanForm.ApplyMetadata(skipMenuItem, 1132);

            // Bar-code mode uses a different metadata entry for the ignore item than network mode.
            if (_panelConfiguration.ReconciliationMode == AssetReconciliationMode.BarCode)
                ParentBrariVanForm.ApplyMetadata(ignoreFutureScansMenuItem, 2722);
            else
                ParentBrariVanForm.ApplyMetadata(ignoreFutureScansMenuItem, 1133);

            ParentBrariVanForm.ApplyMetadata(matchToExistingMenuItem, 1134);
        }

        protected override void PostBindPanelToData()
        {
            // PanelIsLoaded is set before the controls are refreshed. Save and
            // ProcessChangesToInventory do nothing until it is true.
            PanelIsLoaded = true;
            SetControlsEnabledAndDisabled();
            base.PostBindPanelToData();
        }

        public override void Save()
        {
            if (!PanelIsLoaded)
                return;

            // The "New Devices" are scanned devices which do not have a corresponding asset generated.  To add the device to the inventory apply the changes.
            int rowCount = ReconciliationGrid.ActiveView.DataRowCount;
            for (int rowHandle = 0; rowHandle < rowCount; ++rowHandle)
            {
                // Unboxing straight to int means every row's action cell must hold a boxed int. A
                // null or differently typed value throws here and stops the whole save.
                int actionType = (int)ReconciliationGrid.GetRowCellValue(rowHandle, _panelConfiguration.ActionColumnFieldName);
                ScannedDeviceActionType action = (ScannedDeviceActionType)actionType;
                // Only IgnoreDevice rows get their own handling here. Every other row goes through
                // ProcessSkipRow, including rows marked AddToInventory or MatchToExistingAsset.
                // Those two actions are acted on only in ProcessChangesToInventory.
                switch (action)
                {
                    case ScannedDeviceActionType.IgnoreDevice:
                        _panelConfiguration.ProcessIgnoreDeviceRow(ReconciliationGrid, rowHandle, ParentBrariVanForm.DBSession);
                        break;
                    default:
                        _panelConfiguration.ProcessSkipRow(ReconciliationGrid, rowHandle, ParentBrariVanForm.DBSession);
                        break;
                }
            }
        }

        public override void ProcessChangesToInventory()
        {
            if (!PanelIsLoaded)
                return;

            // The "New Devices" are scanned devices which do not have a corresponding asset generated.  To add the device to the inventory apply the changes.
            int rowCount = ReconciliationGrid.ActiveView.DataRowCount;
            for (int rowHandle = 0; rowHandle < rowCount; ++rowHandle)
            {
                var parentForm = ParentBrariVanForm as AssetReconciliation;

                // The progress bar advances once for every row, whatever its action, so its range
                // should match DataRowCount.
                if (parentForm != null)
                    parentForm.AdvanceProgressBar();

                // Same unboxing rule as in Save: the action cell must hold an int.
                ScannedDeviceActionType action = (ScannedDeviceActionType)(int)ReconciliationGrid.GetRowCellValue(rowHandle, _panelConfiguration.ActionColumnFieldName);
                // Rows with any other action, such as Skip or IgnoreDevice, are left alone here.
                // They were already handled in Save.
                switch (action)
                {
                    case ScannedDeviceActionType.AddToInventory:
                        _panelConfiguration.ProcessAddToInventoryRow(ReconciliationGrid, rowHandle, ParentBrariVanForm.DBSession);
                        break;
                    case ScannedDeviceActionType.MatchToExistingAsset:
                        _panelConfiguration.ProcessMatchToExistingAssetRow(ReconciliationGrid, rowHandle, ParentBrariVanForm.DBSession);
                        break;
                }
            }
        }

        public override void Reload()
        {
            // The bar-code branch runs only after the panel has loaded and the grid is assigned.
            // Otherwise, and in every other mode, the reload goes straight to the base class.
            if ((_panelConfiguration.ReconciliationMode == AssetReconciliationMode.BarCode) &&
                PanelIsLoaded && (ReconciliationGrid != null))
            {
                using (new WaitCursor())
                {
                    // Exceeding the licence count only shows an error. The reload still goes ahead
                    // afterwards.
                    if (InventoryAddIn.Instance.InventoryModule.Service.BarCodeDeviceLicensesAreExceeded())
                    {
                        TDE.ShowErrorDialog((ErrorCode)InventoryModuleErrorCode.BarCodeDeviceLicensesExceeded, null);
                    }

                    // The filter is built and the bar-code assets are matched before the view
                    // filter is set. base.Reload then reads the data with both already in place.
                    string customRowFilter = AssetReconciliation.BuildBarCodeValidDeviceDataFilter();
                    InventoryAddIn.Instance.InventoryModule.Service.MatchBarCodeAssets(TDE.Session.ClientIdentifier);
                    ReconciliationGrid.ActiveViewDefinition.Filter = customRowFilter;
                    base.Reload();
                }
            }
            else
            {
                base.Reload();
            }
        }

        protected override void AddCustomGrouping()
        {
            GridView gridView = ReconciliationGrid.ActiveView;
            GridColumn groupColumn = gridView.Columns[_panelConfiguration.ConflictGroupColumnFieldName];
            // If the view has no conflict group column, the view is left ungrouped by this method.
            if (groupColumn != null)
            {
                groupColumn.Visible = true;
                // Using the current GroupCount as the index appends the conflict column after any
                // existing grouping, so it becomes the innermost level.
                groupColumn.GroupIndex = gridView.GroupCount;
            }
        }

        private void changeAssetTypeMenuItem_Click(object sender, EventArgs e)
        {
            ChangeScannedDeviceAssetTypeCommand command = new ChangeScannedDeviceAssetTypeCommand();
            command.Execute(null);

            // A null AssetType means no type was chosen, so no row changes and the form is not
            // marked dirty.
            if (command.AssetType != null)
            {
                AssetType assetType = command.AssetType;

                int[] rows = ReconciliationGrid.ActiveView.GetSelectedRows();
                foreach (int rowIndex in rows)
                {
                    // Only rows with a non-negative handle are changed. Negative handles are
                    // XtraGrid group rows, which have no data cell to set.
                    if (rowIndex >= 0)
                        ReconciliationGrid.ActiveView.SetRowCellValue(rowIndex, _panelConfiguration.DeviceAssetTypeIdColumnFieldName, assetType.Id);
                }

                DirtyForm();
            }
        }

        private void addToInventoryMenuItem_Click(object sender, EventArgs e)
        {
            UpdateActionOfSelectedGridRows(ScannedDeviceActionType.AddToInventory);
        }

        private void ignoreFutureScansMenuItem_Click(object sender, EventArgs e)
        {
            UpdateActionOfSelectedGridRows(ScannedDeviceActionType.IgnoreDevice);
        }

        private void skipMenuItem_Click(object sender, EventArgs e)
        {
            UpdateActionOfSelectedGridRows(ScannedDeviceActionType.Skip);
        }

        private void matchToExistingMenuItem_Click(object sender, EventArgs e)
        {
            // When the match does not happen, the open editor is closed instead of marking the
            // form dirty.
            if (MatchDeviceToAsset(ReconciliationGrid.SelectedRowHandle))
                DirtyForm();
            else
                scannedDeviceGrid.ActiveView.HideEditor();
        }

        private void SetControlsEnabledAndDisabled()
        {
            GridView gridView = scannedDeviceGrid.ActiveView;
            GridColumn assetTypeColumn = gridView.Columns[_panelConfiguration.DeviceAssetTypeIdColumnFieldName];
            assetTypeColumn.OptionsColumn.AllowEdit = false;

            changeAssetTypeMenuItem.Enabled = false;
            addToInventoryMenuItem.Enabled = false;
            skipMenuItem.Enabled = false;
            matchToExistingMenuItem.Enabled = false;
            ignoreFutureScansMenuItem.Enabled = false;

            // Every control was switched off above, so with no rows selected the menu stays fully
            // disabled.
            if (scannedDeviceGrid.SelectedDataRowCount == 0)
                return;

            if (scannedDeviceGrid.SelectedDataRowCount > 1)
            {
                assetTypeColumn.OptionsColumn.AllowEdit = true;
                changeAssetTypeMenuItem.Enabled = true;
                addToInventoryMenuItem.Enabled = true;
                skipMenuItem.Enabled = true;
                // Matching works on a single row handle, so it stays off while more than one row
                // is selected.
                matchToExistingMenuItem.Enabled = false;
                ignoreFutureScansMenuItem.Enabled = true;
                return;
            }

            // A single row that already carries an Asset keeps its asset type locked. Any other
            // single row allows every action.
            Asset asset = gridView.GetFocusedRowCellValue("Asset") as Asset;
            if (asset == null)
            {
                assetTypeColumn.OptionsColumn.AllowEdit = true;
                changeAssetTypeMenuItem.Enabled = true;
                addToInventoryMenuItem.Enabled = true;
                skipMenuItem.Enabled = true;
                matchToExistingMenuItem.Enabled = true;
                ignoreFutureScansMenuItem.Enabled = true;
            }
            else
            {
                assetTypeColumn.OptionsColumn.AllowEdit = false;
                changeAssetTypeMenuItem.Enabled = false;
                addToInventoryMenuItem.Enabled = true;
                skipMenuItem.Enabled = true;
                matchToExistingMenuItem.Enabled = true;
                ignoreFutureScansMenuItem.Enabled = true;
            }
        }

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
            components = new Container();
            MetadataContainer menuStripMetadata = new MetadataContainer();
            MetadataLinkableContainer menuStripLinkableMetadata = new MetadataLinkableContainer();
            ViewDefinition newDeviceViewDefinition = new ViewDefinition();
            FieldObject scannedDeviceIdField = new FieldObject();
            FieldObject assetTypeIdField = new FieldObject();
            FieldObject actionIdField = new FieldObject();
            FieldObject scannedDeviceAssetIdField = new FieldObject();
            FieldObject assetComputerNameField = new FieldObject();
            FieldObject assetIdentifierField = new FieldObject();
            FieldObject domainField = new FieldObject();
            FieldObject ipAddressClassCPortionField = new FieldObject();
            MetadataLinkableContainer changeAssetTypeMetadata = new MetadataLinkableContainer();
            MetadataLinkableContainer addToInventoryMetadata = new MetadataLinkableContainer();
            MetadataLinkableContainer skipMetadata = new MetadataLinkableContainer();
            MetadataLinkableContainer ignoreFutureScansMetadata = new MetadataLinkableContainer();
            MetadataLinkableContainer matchToExistingMetadata = new MetadataLinkableContainer();
            MetadataContainer gridMetadata = new MetadataContainer();
            MetadataLeaf inventoryLabelMetadata = new MetadataLeaf();
            MetadataLeaf discoveredAssetsLabelMetadata = new MetadataLeaf();
            changeAssetTypeMenuItem = new BrariVanToolStripMenuItem();
            addToInventoryMenuItem = new BrariVanToolStripMenuItem();
            skipMenuItem = new BrariVanToolStripMenuItem();
            ignoreFutureScansMenuItem = new BrariVanToolStripMenuItem();
            matchToExistingMenuItem = new BrariVanToolStripMenuItem();
            scannedDeviceGrid = new BrariVanGrid();
            assetGridContextMenu = new BrariVanContextMenuStrip(components);
            changeTypePerformActionSeparator = new ToolStripSeparator();
            inventoryLabel = new BrariVanLabel();
            discoveredAssetsLabel = new BrariVanLabel();
            tableLayoutOrganizer1 = new TableLayoutOrganizer(components);
            tableLayoutPanel2 = new TableLayoutPanel();
            assetGridContextMenu.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            SuspendLayout();
            // 
            // changeAssetTypeMenuItem
            // 
            changeAssetTypeMenuItem.Name = "changeAssetTypeMenuItem";
            changeAssetTypeMenuItem.Size = new Size(208, 22);
            changeAssetTypeMenuItem.Text = "Change Asset Type...";
            changeAssetTypeMenuItem.Click += changeAssetTypeMenuItem_Click;
            // 
            // addToInventoryMenuItem
            // 
            addToInventoryMenuItem.Name = "addToInventoryMenuItem";
            addToInventoryMenuItem.Size = new Size(208, 22);
            addToInventoryMenuItem.Text = "Add to Inventory";
            addToInventoryMenuItem.Click += addToInventoryMenuItem_Click;
            // 
            // skipMenuItem
            // 
            skipMenuItem.Name = "skipMenuItem";
            skipMenuItem.Size = new Size(208, 22);
            skipMenuItem.Text = "Skip";
            skipMenuItem.Click += skipMenuItem_Click;
            // 
            // ignoreFutureScansMenuItem
            // 
            ignoreFutureScansMenuItem.Name = "ignoreFutureScansMenuItem";
            ignoreFutureScansMenuItem.Size = new Size(208, 22);
            ignoreFutureScansMenuItem.Text = "Ignore future scans";
            ignoreFutureScansMenuItem.Click += ignoreFutureScansMenuItem_Click;
            // 
            // matchToExistingMenuItem
            // 
            matchToExistingMenuItem.Name = "matchToExistingMenuItem";
            matchToExistingMenuItem.Size = new Size(208, 22);
            matchToExistingMenuItem.Text = "Match to existing asset...";
            matchToExistingMenuItem.Click += matchToExistingMenuItem_Click;
            // 
            // scannedDeviceGrid
            // 
            scannedDeviceGrid.AllowPreviewing = false;
            scannedDeviceGrid.AllowViewManagement = false;
            tableLayoutPanel2.SetColumnSpan(scannedDeviceGrid, 2);
            scannedDeviceGrid.ContextMenuStrip = assetGridContextMenu;
            scannedDeviceGrid.Dock = DockStyle.Fill;
            scannedDeviceGrid.Location = new Point(3, 16);
            menuStripMetadata.ComponentName = "internalMenuStrip";
            menuStripLinkableMetadata.ComponentName = null;
            menuStripLinkableMetadata.Id = -1;
            menuStripMetadata.MetadataIds.Add(menuStripLinkableMetadata);
            scannedDeviceGrid.MetadataIds.Add(menuStripMetadata);
            scannedDeviceGrid.Name = "scannedDeviceGrid";
            scannedDeviceGrid.Renderer.Source = null;
            scannedDeviceGrid.SaveSettings = true;
            scannedDeviceGrid.ShowAutoFilterRow = false;
            scannedDeviceGrid.ShowGroupPanel = false;
            scannedDeviceGrid.ShowIndicator = false;
            scannedDeviceGrid.ShowStatus = true;
            scannedDeviceGrid.Size = new Size(564, 513);
            scannedDeviceGrid.StoreFilter = false;
            scannedDeviceGrid.StoreGrouping = false;
            scannedDeviceGrid.StoreSorting = false;
            scannedDeviceGrid.TabIndex = 2;
            newDeviceViewDefinition.HideKeyFields = false;
            scannedDeviceIdField.FieldName = "SCANNED_DEVICE_ID";
            assetTypeIdField.FieldName = "AssetTypeId";
            actionIdField.FieldName = "ActionId";
            scannedDeviceAssetIdField.FieldName = "ScannedDeviceAssetId";
            assetComputerNameField.FieldName = "Asset_CompName";
            assetIdentifierField.FieldName = "AssetIdentifier";
            domainField.FieldName = "DOMAIN";
            ipAddressClassCPortionField.FieldName = "IP_ADDR_ClassCPortion";
            newDeviceViewDefinition.KeyFields.Add(scannedDeviceIdField);
            newDeviceViewDefinition.KeyFields.Add(assetTypeIdField);
            newDeviceViewDefinition.KeyFields.Add(actionIdField);
            newDeviceViewDefinition.KeyFields.Add(scannedDeviceAssetIdField);
            newDeviceViewDefinition.KeyFields.Add(assetComputerNameField);
            newDeviceViewDefinition.KeyFields.Add(assetIdentifierField);
            newDeviceViewDefinition.KeyFields.Add(domainField);
            newDeviceViewDefinition.KeyFields.Add(ipAddressClassCPortionField);
            newDeviceViewDefinition.TableName = "vScannedDevice$NewDevice";
            scannedDeviceGrid.ViewDefinitions.Add(newDeviceViewDefinition);
            scannedDeviceGrid.ViewKey = "AssetReconciliationNewDevices";
            scannedDeviceGrid.Previewing += scannedDeviceGrid_Previewing;
            scannedDeviceGrid.ConsolidateMetadataIds();
            // 
            // assetGridContextMenu
            // 
            assetGridContextMenu.Items.AddRange(new ToolStripItem[] {
                changeAssetTypeMenuItem,
                changeTypePerformActionSeparator,
                addToInventoryMenuItem,
                skipMenuItem,
                ignoreFutureScansMenuItem,
                matchToExistingMenuItem});
            changeAssetTypeMetadata.ComponentName = null;
            changeAssetTypeMetadata.Id = -1;
            changeAssetTypeMetadata.ThisComponent = changeAssetTypeMenuItem;
            addToInventoryMetadata.ComponentName = null;
            addToInventoryMetadata.Id = -1;
            addToInventoryMetadata.ThisComponent = addToInventoryMenuItem;
            skipMetadata.ComponentName = null;
            skipMetadata.Id = -1;
            skipMetadata.ThisComponent = skipMenuItem;
            ignoreFutureScansMetadata.ComponentName = null;
            ignoreFutureScansMetadata.Id = -1;
            ignoreFutureScansMetadata.ThisComponent = ignoreFutureScansMenuItem;
            matchToExistingMetadata.ComponentName = null;
            matchToExistingMetadata.Id = -1;
            matchToExistingMetadata.ThisComponent = matchToExistingMenuItem;
            assetGridContextMenu.MetadataIds.Add(changeAssetTypeMetadata);
            assetGridContextMenu.MetadataIds.Add(addToInventoryMetadata);
            assetGridContextMenu.MetadataIds.Add(skipMetadata);
            assetGridContextMenu.MetadataIds.Add(ignoreFutureScansMetadata);
            assetGridContextMenu.MetadataIds.Add(matchToExistingMetadata);
            assetGridContextMenu.Name = "assetGridContextMenu";
            assetGridContextMenu.Size = new Size(209, 120);
            // 
            // changeTypePerformActionSeparator
            // 
            changeTypePerformActionSeparator.Name = "changeTypePerformActionSeparator";
            changeTypePerformActionSeparator.Size = new Size(205, 6);
            // 
            // inventoryLabel
            // 
            inventoryLabel.AutoSize = true;
            inventoryLabel.Dock = DockStyle.Fill;
            inventoryLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            inventoryLabel.Location = new Point(285, 0);
            inventoryLabel.Margin = new Padding(0);
            inventoryLabel.Name = "inventoryLabel";
            inventoryLabel.Size = new Size(285, 13);
            inventoryLabel.TabIndex = 1;
            inventoryLabel.Text = "Inventory";
            inventoryLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // discoveredAssetsLabel
            // 
            discoveredAssetsLabel.AutoSize = true;
            discoveredAssetsLabel.Dock = DockStyle.Fill;
            discoveredAssetsLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            discoveredAssetsLabel.Location = new Point(0, 0);
            discoveredAssetsLabel.Margin = new Padding(0);
            discoveredAssetsLabel.Name = "discoveredAssetsLabel";
            discoveredAssetsLabel.Size = new Size(285, 13);
            discoveredAssetsLabel.TabIndex = 0;
            discoveredAssetsLabel.Text = "Discovered Assets No Metadata";
            discoveredAssetsLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tableLayoutOrganizer1
            // 
            tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 2;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel2.Controls.Add(scannedDeviceGrid, 0, 1);
            tableLayoutPanel2.Controls.Add(inventoryLabel, 1, 0);
            tableLayoutPanel2.Controls.Add(discoveredAssetsLabel, 0, 0);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new Point(0, 0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 2;
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.Size = new Size(570, 532);
            tableLayoutPanel2.TabIndex = 1;
            // 
            // AssetReconciliationNewPanel
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel2);
            gridMetadata.ComponentName = "BrariVanGrid";
            gridMetadata.MetadataIds.Add(menuStripMetadata);
            gridMetadata.ThisComponent = scannedDeviceGrid;
            inventoryLabelMetadata.ComponentName = "inventoryLabel";
            inventoryLabelMetadata.Id = 1129;
            inventoryLabelMetadata.ThisComponent = inventoryLabel;
            discoveredAssetsLabelMetadata.ComponentName = "discoveredAssetsLabel";
            discoveredAssetsLabelMetadata.Id = 1128;
            discoveredAssetsLabelMetadata.ThisComponent = discoveredAssetsLabel;
            MetadataIds.Add(gridMetadata);
            MetadataIds.Add(inventoryLabelMetadata);
            MetadataIds.Add(discoveredAssetsLabelMetadata);
            Name = "AssetReconciliationNewPanel";
            Size = new Size(570, 532);
            ConsolidateMetadataIds();
            ((IPersistComponentSettings)scannedDeviceGrid).LoadComponentSettings();
            assetGridContextMenu.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            ResumeLayout(false);
        }

        #endregion Methods
    }
}
