/*
 * Shows scanned devices that already have a matched inventory asset in an editable DevExpress
 * grid, where each row carries an action the user picks from a context menu or from the action
 * column editor. The base panel drives the lifecycle: grid columns are configured, data is bound,
 * and after binding PanelIsLoaded is set, which Save and ProcessChangesToInventory check before
 * doing anything. Save walks every data row and records accept, unlink or skip choices.
 * ProcessChangesToInventory walks the rows again and applies accepted matches and re-matches to
 * the inventory, advancing the parent form's progress bar once per row. Field names for the
 * action, asset and grouping columns come from the shared panel configuration.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Inventory;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Utility.Common;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    public class AssetReconciliationMatchedPanel : AssetReconciliationPanel
    {
        #region Fields

        /// <summary>
        /// Owns the context menu and layout organizer created with it, and is disposed in
        /// Dispose(bool).
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        /// <summary>
        /// Attached to scannedDeviceGrid; its four items set the action of the selected rows.
        /// </summary>
        private BrariVan.Application.Framework.WinForms.BrariVanContextMenuStrip assetGridContextMenu;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem acceptMatchMenuItem;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem skipMenuItem;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem matchToDifferentAssetMenuItem;
        private BrariVanToolStripMenuItem unlinkMatchMenuItem;
        private BrariVan.Application.Framework.WinForms.TableLayoutOrganizer tableLayoutOrganizer1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private BrariVan.Application.Framework.WinForms.BrariVanGrid scannedDeviceGrid;
        private BrariVan.Application.Framework.WinForms.BrariVanLabel inventoryLabel;
        private BrariVan.Application.Framework.WinForms.BrariVanLabel discoveredAssetsLabel;
        #endregion Fields

        #region Constructors
        public AssetReconciliationMatchedPanel(BrariVanForm parentBrariVanForm, AssetReconciliationPanelConfiguration panelConfiguration)
            : base(parentBrariVanForm, panelConfiguration)
        {
            // InitializeComponent must run first so scannedDeviceGrid exists before it is handed
            // to the base class as ReconciliationGrid, which every other method here reads the
            // grid through.
            InitializeComponent();
            this.ReconciliationGrid = this.scannedDeviceGrid;
        }
        #endregion Constructors

        #region Methods

        /// <summary>
        /// Every column is first made non-editable; the asset type and action columns then get
        /// lookup editors. The column lookups expect each configured field name to exist in the
        /// view, since an absent column comes back null and the property assignments after it would
        /// throw.
        /// </summary>
        protected override void ConfigureGridColumns(BrariVanGridView gridView)
        {
            foreach (GridColumn column in gridView.Columns)
            {
                column.OptionsColumn.AllowEdit = false;
            }
            GridColumn actionColumn = gridView.Columns[_panelConfiguration.ActionColumnFieldName];
            GridColumn assetIdentifierColumn = gridView.Columns[_panelConfiguration.AssetIdentifierColumnFieldName];
            GridColumn assetComputerNameColumn = gridView.Columns[_panelConfiguration.AssetComputerNameColumnFieldName];

            // Pins the computer name, identifier and action columns to the right edge so they stay
            // visible while the other columns scroll horizontally.
            assetComputerNameColumn.Fixed = FixedStyle.Right;
            assetIdentifierColumn.Fixed = FixedStyle.Right;
            actionColumn.Fixed = FixedStyle.Right;

            GridColumn assetTypeColumn = gridView.Columns[_panelConfiguration.AssetAssetTypeIdColumnFieldName];
            assetTypeColumn.OptionsColumn.AllowEdit = false;

            // Each editor is added to the grid's RepositoryItems so the grid holds it;
            // AllAssetTypes is kept on the panel as well as passed to the editor setup.
            RepositoryItemGridLookUpEdit assetTypeEditor = new RepositoryItemGridLookUpEdit();
            AllAssetTypes = BuildIndentedAssetTypeCollection();
            ConfigureAssetTypeEditor(assetTypeEditor, assetTypeColumn, gridView, AllAssetTypes);
            this.scannedDeviceGrid.Grid.RepositoryItems.Add(assetTypeEditor);

            RepositoryItemGridLookUpEdit assetActionEditor = new RepositoryItemGridLookUpEdit();
            ConfigureActionEditor(assetActionEditor, actionColumn, gridView, _panelConfiguration.Actions);
            this.scannedDeviceGrid.Grid.RepositoryItems.Add(assetActionEditor);

            // The view becomes editable, while each column keeps the AllowEdit value it has after
            // the calls above.
            gridView.OptionsBehavior.Editable = true;
            // Cell value changes, selection changes (which refresh the menu state) and custom
            // group row drawing are hooked here.
            scannedDeviceGrid.ActiveView.CellValueChanging += ActiveView_CellValueChanging;

            this.scannedDeviceGrid.SelectionChanged += scannedDeviceGrid_SelectionChanged;

            scannedDeviceGrid.ActiveView.CustomDrawGroupRow += gridView_CustomDrawGroupRow;

        }

        protected override void BindPanelToData()
        {
            // InitializeGrid runs before the base binding; afterwards the four menu items get
            // metadata applied through the parent form by numeric id.
            InitializeGrid();
            base.BindPanelToData();
            this.ParentBrariVanForm.ApplyMetadata(acceptMatchMenuItem, 1332);
            this.ParentBrariVanForm.ApplyMetadata(skipMenuItem, 1333);
            this.ParentBrariVanForm.ApplyMetadata(matchToDifferentAssetMenuItem, 1334);
            this.ParentBrariVanForm.ApplyMetadata(unlinkMatchMenuItem, 1335);
        }

        protected override void PostBindPanelToData()
        {
            // Set before the menu state is refreshed and before the base post-bind step, so Save
            // and ProcessChangesToInventory work from here on.
            PanelIsLoaded = true;
            SetControlsEnabledAndDisabled();
            base.PostBindPanelToData();
        }

        public override void Save()
        {
            // Returns without touching the database until the panel has been bound.
            if (!PanelIsLoaded)
            {
                return;
            }

            // Handles 0 to DataRowCount-1 are data rows, so group rows are not visited; three data
            // rows under two groups give handles 0, 1 and 2.
            for (int rowHandle = 0; rowHandle < this.ReconciliationGrid.ActiveView.DataRowCount; rowHandle++)
            {
                // The cell is unboxed as int before the enum cast, so a null or non-int cell value
                // throws here.
                ScannedDeviceActionType action = (ScannedDeviceActionType)(int)this.ReconciliationGrid.GetRowCellValue(rowHandle, _panelConfiguration.ActionColumnFieldName);

                switch (action)
                {
                    case ScannedDeviceActionType.AcceptMatch:
                        {
                            // The same row goes through ProcessAcceptMatchRow again in
                            // ProcessChangesToInventory, there with true instead of false.
                            _panelConfiguration.ProcessAcceptMatchRow(this.ReconciliationGrid, rowHandle, ParentBrariVanForm.DBSession, false);
                            break;
                        }

                    case ScannedDeviceActionType.UnlinkMatch:
                        {
                            _panelConfiguration.ProcessUnlinkRow(this.ReconciliationGrid, rowHandle, ParentBrariVanForm.DBSession);
                            break;
                        }

                    // Skip, MatchToDifferentAsset and any other value all land here and are
                    // recorded through ProcessSkipRow.
                    default:
                        {
                            _panelConfiguration.ProcessSkipRow(this.ReconciliationGrid, rowHandle, ParentBrariVanForm.DBSession);
                            break;
                        }

                }
            }
        }

        public override void ProcessChangesToInventory()
        {
            if (!PanelIsLoaded)
            {
                return;
            }

            // The parent form must be an AssetReconciliation or the cast below throws. Every row
            // advances the bar, so it moves DataRowCount steps, but only AcceptMatch and
            // MatchToDifferentAsset rows change anything; Skip and UnlinkMatch rows are passed
            // over.
            for (int rowHandle = 0; rowHandle < ReconciliationGrid.ActiveView.DataRowCount; rowHandle++)
            {
                ((AssetReconciliation)ParentBrariVanForm).AdvanceProgressBar();

                ScannedDeviceActionType action = (ScannedDeviceActionType)(int)this.ReconciliationGrid.GetRowCellValue(rowHandle, _panelConfiguration.ActionColumnFieldName);
                switch (action)
                {
                    case ScannedDeviceActionType.AcceptMatch:
                        {
                            _panelConfiguration.ProcessAcceptMatchRow(this.ReconciliationGrid, rowHandle, ParentBrariVanForm.DBSession, true);
                            break;
                        }

                    case ScannedDeviceActionType.MatchToDifferentAsset:
                        {
                            _panelConfiguration.ProcessMatchToDifferentAssetRow(this.ReconciliationGrid, rowHandle, ParentBrariVanForm.DBSession);
                            break;
                        }
                }
            }
        }

        public override void Reload()
        {
            // Only in BarCode mode, once loaded and with a grid, the reload checks barcode device
            // licences, runs barcode matching for this client session and sets the valid-device
            // filter before base.Reload. The licence error is shown as a dialog but does not stop
            // the matching or the reload; the wait cursor lasts until the using block ends.
            if (_panelConfiguration.ReconciliationMode == AssetReconciliationMode.BarCode && PanelIsLoaded && ReconciliationGrid != null)
            {
                using (new WaitCursor())
                {
                    bool barCodeDeviceLicensesExceeded = InventoryAddIn.Instance.InventoryModule.Service.BarCodeDeviceLicensesAreExceeded();
                    if (barCodeDeviceLicensesExceeded)
                    {
                        TDE.ShowErrorDialog(InventoryModuleErrorCode.BarCodeDeviceLicensesExceeded);
                    }
                    string filter = AssetReconciliation.BuildBarCodeValidDeviceDataFilter();
                    InventoryAddIn.Instance.InventoryModule.Service.MatchBarCodeAssets(TDE.Session.ClientIdentifier);
                    this.ReconciliationGrid.ActiveViewDefinition.Filter = filter;
                    base.Reload();
                }
            }
            else
            {
                // Other modes, or a panel not yet loaded, reload without changing the filter.
                base.Reload();    
            }
        }
                
        private void acceptMatchMenuItem_Click(object sender, EventArgs e)
        {
            // Applies the action to every selected row through the base helper.
            UpdateActionOfSelectedGridRows(ScannedDeviceActionType.AcceptMatch);
        }

        private void skipMenuItem_Click(object sender, EventArgs e)
        {
            UpdateActionOfSelectedGridRows(ScannedDeviceActionType.Skip);
        }

        private void matchToDifferentAssetMenuItem_Click(object sender, EventArgs e)
        {
            // Works on the single selected row handle, which is why the menu item is disabled for
            // multiple selections. The form is marked dirty only when MatchDeviceToAsset returns
            // true; otherwise the open cell editor is closed.
            if (MatchDeviceToAsset(this.ReconciliationGrid.SelectedRowHandle))
            {
                DirtyForm();
            }
            else
            {
                this.scannedDeviceGrid.ActiveView.HideEditor();
            }

        }

        private void unlinkMatchMenuItem_Click(object sender, EventArgs e)
        {
            // Each selected row gets UnlinkMatch and loses its asset id, computer name and
            // identifier, so it no longer shows a matched asset. Negative handles, such as group
            // rows, are skipped.
            int[] selectedRowHandles = ReconciliationGrid.SelectedRowHandles;
            foreach (int rowHandle in selectedRowHandles)
            {
                if (rowHandle > -1)
                {
                    ReconciliationGrid.ActiveView.SetRowCellValue(rowHandle, _panelConfiguration.ActionColumnFieldName, (int)ScannedDeviceActionType.UnlinkMatch);
                    ReconciliationGrid.ActiveView.SetRowCellValue(rowHandle, _panelConfiguration.DeviceAssetIdColumnFieldName, null);
                    ReconciliationGrid.ActiveView.SetRowCellValue(rowHandle, _panelConfiguration.AssetComputerNameColumnFieldName, string.Empty);
                    ReconciliationGrid.ActiveView.SetRowCellValue(rowHandle, _panelConfiguration.AssetIdentifierColumnFieldName, string.Empty);
                }
            }
        }

        private void scannedDeviceGrid_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            SetControlsEnabledAndDisabled();
        }

        private void SetControlsEnabledAndDisabled()
        {
            // All four items are turned off first, so with no selection they stay off. With
            // several rows every item except match-to-another-asset is on; with exactly one, all
            // four are.
            acceptMatchMenuItem.Enabled = false;
            skipMenuItem.Enabled = false;
            matchToDifferentAssetMenuItem.Enabled = false;
            this.unlinkMatchMenuItem.Enabled = false;
            if (ReconciliationGrid.SelectedDataRowCount == 0)
            {
                return;
            }

            if (ReconciliationGrid.SelectedDataRowCount > 1)
            {                
                acceptMatchMenuItem.Enabled = true;
                skipMenuItem.Enabled = true;
                matchToDifferentAssetMenuItem.Enabled = false;
                unlinkMatchMenuItem.Enabled = true;
            }
            else
            {
                acceptMatchMenuItem.Enabled = true;
                skipMenuItem.Enabled = true;
                matchToDifferentAssetMenuItem.Enabled = true;
                unlinkMatchMenuItem.Enabled = true;
            }
        }

        #endregion Methods

        protected override void AddCustomGrouping()
        {
            // Shows the match group column and appends it as the innermost grouping level: with
            // one existing group, GroupCount is 1, so the column gets GroupIndex 1.
            GridView gridView = ReconciliationGrid.ActiveView;
            GridColumn colMatchGroup = gridView.Columns[_panelConfiguration.MatchGroupEnumColumnFieldName];
            colMatchGroup.Visible = true;
            if (colMatchGroup != null) colMatchGroup.GroupIndex = gridView.GroupCount;
        }

        private void scannedDeviceGrid_Previewing(object sender, PreviewEventArgs e)
        {
            // The report is shown only for exactly one selected row, and Handled is left false;
            // for zero or several rows Handled is set true and nothing is shown.
            if(ReconciliationGrid.SelectedDataRowCount == 1)
            {
                _panelConfiguration.ShowMatchedDevicePreviewReport(ReconciliationGrid, ReconciliationGrid.SelectedRowHandle);
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the container, and with it the context menu and layout organizer, before
            // the base disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a two-column table with the two header labels on the first row and the grid
        /// spanning both columns below. The grid reads the vScannedDevice$MatchedDevice view with
        /// the listed key fields and uses the context menu. Its saved settings are loaded after
        /// layout is suspended and before layout resumes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer2 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer1 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.ViewDefinition viewDefinition2 = new BrariVan.Application.Framework.WinForms.ViewDefinition();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject13 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject14 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject15 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject16 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject17 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject18 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject19 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject20 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject21 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer2 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer3 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer4 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer5 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer3 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf290 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf291 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this.acceptMatchMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.skipMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.matchToDifferentAssetMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.unlinkMatchMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.scannedDeviceGrid = new BrariVan.Application.Framework.WinForms.BrariVanGrid();
            this.assetGridContextMenu = new BrariVan.Application.Framework.WinForms.BrariVanContextMenuStrip(this.components);
            this.inventoryLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.discoveredAssetsLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tableLayoutOrganizer1 = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.assetGridContextMenu.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // acceptMatchMenuItem
            // 
            this.acceptMatchMenuItem.Name = "acceptMatchMenuItem";
            this.acceptMatchMenuItem.Size = new System.Drawing.Size(209, 22);
            this.acceptMatchMenuItem.Text = "Accept";
            this.acceptMatchMenuItem.Click += new System.EventHandler(this.acceptMatchMenuItem_Click);
            // 
            // skipMenuItem
            // 
            this.skipMenuItem.Name = "skipMenuItem";
            this.skipMenuItem.Size = new System.Drawing.Size(209, 22);
            this.skipMenuItem.Text = "Skip";
            this.skipMenuItem.Click += new System.EventHandler(this.skipMenuItem_Click);
            // 
            // matchToDifferentAssetMenuItem
            // 
            this.matchToDifferentAssetMenuItem.Name = "matchToDifferentAssetMenuItem";
            this.matchToDifferentAssetMenuItem.Size = new System.Drawing.Size(209, 22);
            this.matchToDifferentAssetMenuItem.Text = "Match to another asset...";
            this.matchToDifferentAssetMenuItem.Click += new System.EventHandler(this.matchToDifferentAssetMenuItem_Click);
            // 
            // unlinkMatchMenuItem
            // 
            this.unlinkMatchMenuItem.Name = "unlinkMatchMenuItem";
            this.unlinkMatchMenuItem.Size = new System.Drawing.Size(209, 22);
            this.unlinkMatchMenuItem.Text = "Unlink scan and asset";
            this.unlinkMatchMenuItem.Click += new System.EventHandler(this.unlinkMatchMenuItem_Click);
            // 
            // scannedDeviceGrid
            // 
            this.scannedDeviceGrid.AllowPreviewing = false;
            this.scannedDeviceGrid.AllowViewManagement = false;
            this.scannedDeviceGrid.AutoSaveViews = false;
            this.tableLayoutPanel2.SetColumnSpan(this.scannedDeviceGrid, 2);
            this.scannedDeviceGrid.ContextMenuStrip = this.assetGridContextMenu;
            this.scannedDeviceGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scannedDeviceGrid.Location = new System.Drawing.Point(3, 16);
            metadataContainer2.ComponentName = "internalMenuStrip";
            metadataLinkableContainer1.ComponentName = null;
            metadataLinkableContainer1.Id = -1;
            metadataContainer2.MetadataIds.Add(metadataLinkableContainer1);
            this.scannedDeviceGrid.MetadataIds.Add(metadataContainer2);
            this.scannedDeviceGrid.Name = "scannedDeviceGrid";
            this.scannedDeviceGrid.Renderer.Source = null;
            this.scannedDeviceGrid.SaveSettings = true;
            this.scannedDeviceGrid.ShowAutoFilterRow = false;
            this.scannedDeviceGrid.ShowGroupPanel = false;
            this.scannedDeviceGrid.ShowIndicator = false;
            this.scannedDeviceGrid.ShowStatus = true;
            this.scannedDeviceGrid.Size = new System.Drawing.Size(639, 517);
            this.scannedDeviceGrid.StoreFilter = false;
            this.scannedDeviceGrid.StoreGrouping = false;
            this.scannedDeviceGrid.StoreSorting = false;
            this.scannedDeviceGrid.TabIndex = 2;
            viewDefinition2.HideKeyFields = false;
            fieldObject13.FieldName = "ActionId";
            fieldObject14.FieldName = "Asset_AssetTypeId";
            fieldObject15.FieldName = "MatchGroupEnum";
            fieldObject16.FieldName = "ScannedDeviceAssetId";
            fieldObject17.FieldName = "Asset_CompName";
            fieldObject18.FieldName = "AssetIdentifier";
            fieldObject19.FieldName = "SCANNED_DEVICE_ID";
            fieldObject20.FieldName = "IP_ADDR_ClassCPortion";
            fieldObject21.FieldName = "DOMAIN";
            viewDefinition2.KeyFields.Add(fieldObject13);
            viewDefinition2.KeyFields.Add(fieldObject14);
            viewDefinition2.KeyFields.Add(fieldObject15);
            viewDefinition2.KeyFields.Add(fieldObject16);
            viewDefinition2.KeyFields.Add(fieldObject17);
            viewDefinition2.KeyFields.Add(fieldObject18);
            viewDefinition2.KeyFields.Add(fieldObject19);
            viewDefinition2.KeyFields.Add(fieldObject20);
            viewDefinition2.KeyFields.Add(fieldObject21);
            viewDefinition2.TableName = "vScannedDevice$MatchedDevice";
            this.scannedDeviceGrid.ViewDefinitions.Add(viewDefinition2);
            this.scannedDeviceGrid.ViewKey = "AssetReconciliationMatchedDevices";
            this.scannedDeviceGrid.Previewing += new System.EventHandler<BrariVan.Application.Framework.WinForms.PreviewEventArgs>(this.scannedDeviceGrid_Previewing);
            this.scannedDeviceGrid.ConsolidateMetadataIds();
            // 
            // assetGridContextMenu
            // 
            this.assetGridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.acceptMatchMenuItem,
            this.skipMenuItem,
            this.matchToDifferentAssetMenuItem,
            this.unlinkMatchMenuItem});
            metadataLinkableContainer2.ComponentName = null;
            metadataLinkableContainer2.Id = -1;
            metadataLinkableContainer2.ThisComponent = this.acceptMatchMenuItem;
            metadataLinkableContainer3.ComponentName = null;
            metadataLinkableContainer3.Id = -1;
            metadataLinkableContainer3.ThisComponent = this.skipMenuItem;
            metadataLinkableContainer4.ComponentName = null;
            metadataLinkableContainer4.Id = -1;
            metadataLinkableContainer4.ThisComponent = this.matchToDifferentAssetMenuItem;
            metadataLinkableContainer5.ComponentName = null;
            metadataLinkableContainer5.Id = -1;
            metadataLinkableContainer5.ThisComponent = this.unlinkMatchMenuItem;
            this.assetGridContextMenu.MetadataIds.Add(metadataLinkableContainer2);
            this.assetGridContextMenu.MetadataIds.Add(metadataLinkableContainer3);
            this.assetGridContextMenu.MetadataIds.Add(metadataLinkableContainer4);
            this.assetGridContextMenu.MetadataIds.Add(metadataLinkableContainer5);
            this.assetGridContextMenu.Name = "assetGridContextMenu";
            this.assetGridContextMenu.Size = new System.Drawing.Size(210, 92);
            // 
            // inventoryLabel
            // 
            this.inventoryLabel.AutoSize = true;
            this.inventoryLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inventoryLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.inventoryLabel.Location = new System.Drawing.Point(322, 0);
            this.inventoryLabel.Margin = new System.Windows.Forms.Padding(0);
            this.inventoryLabel.Name = "inventoryLabel";
            this.inventoryLabel.Size = new System.Drawing.Size(323, 13);
            this.inventoryLabel.TabIndex = 1;
            this.inventoryLabel.Text = "Inventory";
            this.inventoryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // discoveredAssetsLabel
            // 
            this.discoveredAssetsLabel.AutoSize = true;
            this.discoveredAssetsLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.discoveredAssetsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.discoveredAssetsLabel.Location = new System.Drawing.Point(0, 0);
            this.discoveredAssetsLabel.Margin = new System.Windows.Forms.Padding(0);
            this.discoveredAssetsLabel.Name = "discoveredAssetsLabel";
            this.discoveredAssetsLabel.Size = new System.Drawing.Size(322, 13);
            this.discoveredAssetsLabel.TabIndex = 0;
            this.discoveredAssetsLabel.Text = "Discovered Assets";
            this.discoveredAssetsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gridColumn1.Caption = "Scan Value";
            this.gridColumn1.FieldName = "ScanValue";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn1.OptionsColumn.AllowIncrementalSearch = false;
            this.gridColumn1.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn1.OptionsColumn.AllowMove = false;
            this.gridColumn1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn1.OptionsColumn.ReadOnly = true;
            this.gridColumn1.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn1.OptionsFilter.AllowFilter = false;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 21;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceCell.BackColor = System.Drawing.SystemColors.MenuBar;
            this.gridColumn2.AppearanceCell.Options.UseBackColor = true;
            this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gridColumn2.Caption = "Attribute";
            this.gridColumn2.FieldName = "AttributeName";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn2.OptionsColumn.AllowIncrementalSearch = false;
            this.gridColumn2.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn2.OptionsColumn.AllowMove = false;
            this.gridColumn2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn2.OptionsColumn.ReadOnly = true;
            this.gridColumn2.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn2.OptionsFilter.AllowFilter = false;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 20;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gridColumn3.Caption = "Asset Value";
            this.gridColumn3.FieldName = "AssetValue";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn3.OptionsColumn.AllowIncrementalSearch = false;
            this.gridColumn3.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn3.OptionsColumn.AllowMove = false;
            this.gridColumn3.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn3.OptionsColumn.ReadOnly = true;
            this.gridColumn3.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn3.OptionsFilter.AllowFilter = false;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 448;
            // 
            // tableLayoutOrganizer1
            // 
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.scannedDeviceGrid, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.inventoryLabel, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.discoveredAssetsLabel, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(645, 536);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // AssetReconciliationMatchedPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel2);
            metadataContainer3.ComponentName = "BrariVanGrid";
            metadataContainer3.MetadataIds.Add(metadataContainer2);
            metadataContainer3.ThisComponent = this.scannedDeviceGrid;
            metadataLeaf290.ComponentName = "inventoryLabel";
            metadataLeaf290.Id = 1129;
            metadataLeaf290.ThisComponent = this.inventoryLabel;
            metadataLeaf291.ComponentName = "discoveredAssetsLabel";
            metadataLeaf291.Id = 1128;
            metadataLeaf291.ThisComponent = this.discoveredAssetsLabel;
            this.MetadataIds.Add(metadataContainer3);
            this.MetadataIds.Add(metadataLeaf290);
            this.MetadataIds.Add(metadataLeaf291);
            this.Name = "AssetReconciliationMatchedPanel";
            this.Size = new System.Drawing.Size(645, 536);
            this.ConsolidateMetadataIds();
            ((System.Configuration.IPersistComponentSettings)(this.scannedDeviceGrid)).LoadComponentSettings();
            this.assetGridContextMenu.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
