/*
 * Lists ignored scanned devices in a grid and lets the user mark selected rows to stop being
 * ignored, then applies those marks when saving. The constructor builds the grid and context menu
 * and assigns the grid to the base class as ReconciliationGrid. During binding, the grid is
 * initialized, the base class binds data, and the menu items get their metadata; after binding,
 * the panel is flagged as loaded and the menu state is refreshed. Save goes through every data row
 * and hands StopIgnoring rows to ProcessStopIgnoringDeviceRow, but only once the panel has been
 * loaded.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.Inventory {
    using DevExpress.Data;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using System;
    using System.Windows.Forms;
    using BrariVan.Application.Framework.WinForms;
    using BrariVan.Core.BOM.Inventory;
    
    
    public class AssetReconciliationIgnoredDevicesPanel : AssetReconciliationPanel {
        
        private System.ComponentModel.IContainer components;
        
        private BrariVan.Application.Framework.WinForms.BrariVanGrid ignoreGrid;
        
        private BrariVan.Application.Framework.WinForms.BrariVanContextMenuStrip assetGridContextMenu;
        
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem skipMenuItem;
        
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem resumeUpdatesMenuItem;
        
        public AssetReconciliationIgnoredDevicesPanel(BrariVanForm parentBrariVanForm, AssetReconciliationPanelConfiguration panelConfiguration) : 
                base(parentBrariVanForm, panelConfiguration) {
            this.InitializeComponent();
            
            // The base class configures and reads rows through ReconciliationGrid, so this must be
            // assigned before binding runs.
            this.ReconciliationGrid = this.ignoreGrid;
        }
        
        protected override void ConfigureGridColumns(BrariVanGridView gridView) {
            // All columns are locked first, and the columns set up below are the only ones given
            // custom editors.
            foreach (GridColumn column in gridView.Columns) {
                column.OptionsColumn.AllowEdit = false;
            }

            // Configure data and action columns.

            GridColumn dataColumn = gridView.Columns[this._panelConfiguration.DeviceAssetTypeIdColumnFieldName];
            // The device asset type column is shown first, at 100 pixels wide.
            dataColumn.VisibleIndex = 0;
            dataColumn.OptionsColumn.AllowEdit = true;
            dataColumn.Visible = true;
            dataColumn.Width = 100;

            GridColumn actionColumn = gridView.Columns[this._panelConfiguration.ActionColumnFieldName];
            // The action column is fixed on the left so it stays visible while the user scrolls.
            actionColumn.Fixed = FixedStyle.Left;

            //Repository Item

            DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit actionEditor = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.ConfigureActionEditor(actionEditor, actionColumn, gridView, this._panelConfiguration.Actions);
            // The action editor is registered with the grid's repository so that the grid holds
            // it.
            this.ReconciliationGrid.Grid.RepositoryItems.Add(actionEditor);

            DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit assetTypeEditor = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();

            // AllAssetTypes is recomputed here and feeds the asset type lookup editor.
            this.AllAssetTypes = this.BuildIndentedAssetTypeCollection();
            // Because AllowEdit is reset to false here, the asset type column shows its lookup
            // editor but cannot be edited.
            dataColumn.OptionsColumn.AllowEdit = false;
            this.ConfigureAssetTypeEditor(assetTypeEditor, dataColumn, gridView, this.AllAssetTypes);
            this.ignoreGrid.Grid.RepositoryItems.Add(assetTypeEditor);

            // Ignore devices and reconcile panels work differently

            gridView.OptionsBehavior.Editable = true;
            gridView.OptionsCustomization.AllowGroup = false;

            // Cell edits are routed to the base handler ActiveView_CellValueChanging.
            this.ignoreGrid.ActiveView.CellValueChanging += new CellValueChangedEventHandler(this.ActiveView_CellValueChanging);
            this.ignoreGrid.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.ignoreGrid_SelectionChanged);

            // Need additional GridView events because the grid is grouped and some actions need to be taken when the group is selected,
            // not just when rows within the group are selected

            gridView.CustomDrawGroupRow += new RowObjectCustomDrawEventHandler(this.gridView_CustomDrawGroupRow);

        }
        
        /// <summary>
        /// Each selection change re-evaluates whether the menu items are usable.
        /// </summary>
        private void ignoreGrid_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            this.SetControlsEnabledAndDisabled();
        }
        
        protected override void PreBindPanelToData() {
            base.PreBindPanelToData();
        }
        
        protected override void BindPanelToData() {
            // The grid is initialized before base binding, and menu metadata is applied only after
            // data is bound.
            this.InitializeGrid();
            base.BindPanelToData();
            this.ParentBrariVanForm.ApplyMetadata(this.skipMenuItem, 1348);
            this.ParentBrariVanForm.ApplyMetadata(this.resumeUpdatesMenuItem, 1349);
        }
        
        protected override void PostBindPanelToData() {
            // Save relies on this flag, so a panel that was deferred and never bound writes
            // nothing.
            this.PanelIsLoaded = true;

            this.SetControlsEnabledAndDisabled();
            base.PostBindPanelToData();
        }
        
        private void SetControlsEnabledAndDisabled() {
            // Both items share one rule: enabled only when SelectedDataRowCount is above zero.
            this.skipMenuItem.Enabled = this.ReconciliationGrid.SelectedDataRowCount > 0; 
            this.resumeUpdatesMenuItem.Enabled = this.ReconciliationGrid.SelectedDataRowCount > 0; 
        }
        
        public override void Save() {

            // Do not save ignored reads that are deferred
            if (!this.PanelIsLoaded) {
                return;
            }

            // The row count is taken once before the loop, and the rows are processed by handle
            // from 0 upward.
            int rowCount = this.ReconciliationGrid.ActiveView.DataRowCount;
            for (
            int i = 0; (i < rowCount); i = (i + 1)) {
                ((AssetReconciliation)(this.ParentBrariVanForm)).AdvanceProgressBar();
                // A null or non-int action cell would make this unboxing cast throw.
                int actionID = ((int)(this.ReconciliationGrid.GetRowCellValue(i, this._panelConfiguration.ActionColumnFieldName)));
                ScannedDeviceActionType action = ((ScannedDeviceActionType)(actionID));
                // StopIgnoring is the only action handled here, and every other value falls
                // through without work.
                switch (action) {
                    case ScannedDeviceActionType.StopIgnoring:
                        this._panelConfiguration.ProcessStopIgnoringDeviceRow(this.ReconciliationGrid, i, this.ParentBrariVanForm.DBSession);
                        break;
                }
            }
        }
        
        private void skipMenuItem_Click(object sender, EventArgs e) {
            // Skip assigns ResumeProcessing, which Save leaves unprocessed.
            this.UpdateActionOfSelectedGridRows(ScannedDeviceActionType.ResumeProcessing);
        }
        
        private void resumeUpdatesMenuItem_Click(object sender, EventArgs e) {
            // Resume Updates assigns StopIgnoring, which Save passes to
            // ProcessStopIgnoringDeviceRow.
            this.UpdateActionOfSelectedGridRows(ScannedDeviceActionType.StopIgnoring);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if ((disposing && (this.components != null))) {
                // Disposing the container also releases the context menu that was constructed with
                // it.
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        

        
        #region Windows Form Designer generated code
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer1 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer1 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.ViewDefinition viewDefinition1 = new BrariVan.Application.Framework.WinForms.ViewDefinition();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject1 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject2 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject3 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject4 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject5 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer2 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer3 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer2 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            this.skipMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.resumeUpdatesMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.ignoreGrid = new BrariVan.Application.Framework.WinForms.BrariVanGrid();
            this.assetGridContextMenu = new BrariVan.Application.Framework.WinForms.BrariVanContextMenuStrip(this.components);
            this.assetGridContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // skipMenuItem
            // 
            this.skipMenuItem.Name = "skipMenuItem";
            this.skipMenuItem.Size = new System.Drawing.Size(166, 22);
            this.skipMenuItem.Text = "Skip";
            this.skipMenuItem.Click += new System.EventHandler(this.skipMenuItem_Click);
            // 
            // resumeUpdatesMenuItem
            // 
            this.resumeUpdatesMenuItem.Name = "resumeUpdatesMenuItem";
            this.resumeUpdatesMenuItem.Size = new System.Drawing.Size(166, 22);
            this.resumeUpdatesMenuItem.Text = "Resume Updates";
            this.resumeUpdatesMenuItem.Click += new System.EventHandler(this.resumeUpdatesMenuItem_Click);
            // 
            // ignoreGrid
            // 
            this.ignoreGrid.AllowPreviewing = false;
            this.ignoreGrid.AllowViewManagement = false;
            this.ignoreGrid.ContextMenuStrip = this.assetGridContextMenu;
            this.ignoreGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ignoreGrid.Location = new System.Drawing.Point(0, 0);
            metadataContainer1.ComponentName = "internalMenuStrip";
            metadataLinkableContainer1.ComponentName = null;
            metadataLinkableContainer1.Id = -1;
            metadataContainer1.MetadataIds.Add(metadataLinkableContainer1);
            this.ignoreGrid.MetadataIds.Add(metadataContainer1);
            this.ignoreGrid.Name = "ignoreGrid";
            this.ignoreGrid.Renderer.Source = null;
            this.ignoreGrid.SaveSettings = true;
            this.ignoreGrid.ShowAutoFilterRow = false;
            this.ignoreGrid.ShowGroupPanel = false;
            this.ignoreGrid.ShowIndicator = false;
            this.ignoreGrid.ShowStatus = true;
            this.ignoreGrid.Size = new System.Drawing.Size(532, 351);
            this.ignoreGrid.StoreFilter = false;
            this.ignoreGrid.StoreGrouping = false;
            this.ignoreGrid.StoreSorting = false;
            this.ignoreGrid.TabIndex = 0;
            viewDefinition1.HideKeyFields = false;
            fieldObject1.FieldName = "ActionId";
            fieldObject2.FieldName = "SCANNED_DEVICE_ID";
            fieldObject3.FieldName = "DOMAIN";
            fieldObject4.FieldName = "IP_ADDR_ClassCPortion";
            fieldObject5.FieldName = "AssetTypeId";
            viewDefinition1.KeyFields.Add(fieldObject1);
            viewDefinition1.KeyFields.Add(fieldObject2);
            viewDefinition1.KeyFields.Add(fieldObject3);
            viewDefinition1.KeyFields.Add(fieldObject4);
            viewDefinition1.KeyFields.Add(fieldObject5);
            viewDefinition1.MaxRows = 5000;
            viewDefinition1.TableName = "vScannedDevice$IgnoredDevice";
            this.ignoreGrid.ViewDefinitions.Add(viewDefinition1);
            this.ignoreGrid.ViewKey = "AssetReconciliation.IgnoredDevices";
            this.ignoreGrid.ConsolidateMetadataIds();
            // 
            // assetGridContextMenu
            // 
            this.assetGridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.skipMenuItem,
            this.resumeUpdatesMenuItem});
            metadataLinkableContainer2.ComponentName = null;
            metadataLinkableContainer2.Id = -1;
            metadataLinkableContainer2.ThisComponent = this.skipMenuItem;
            metadataLinkableContainer3.ComponentName = null;
            metadataLinkableContainer3.Id = -1;
            metadataLinkableContainer3.ThisComponent = this.resumeUpdatesMenuItem;
            this.assetGridContextMenu.MetadataIds.Add(metadataLinkableContainer2);
            this.assetGridContextMenu.MetadataIds.Add(metadataLinkableContainer3);
            this.assetGridContextMenu.Name = "assetGridContextMenu";
            this.assetGridContextMenu.Size = new System.Drawing.Size(167, 48);
            // 
            // panel1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ignoreGrid);
            metadataContainer2.ComponentName = "BrariVanGrid";
            metadataContainer2.MetadataIds.Add(metadataContainer1);
            metadataContainer2.ThisComponent = this.ignoreGrid;
            this.MetadataIds.Add(metadataContainer2);
            this.Name = "AssetReconciliationIgnoredDevicesPanel";
            this.Size = new System.Drawing.Size(532, 351);
            this.ConsolidateMetadataIds();
            this.ignoreGrid.LoadComponentSettings();
            this.assetGridContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
