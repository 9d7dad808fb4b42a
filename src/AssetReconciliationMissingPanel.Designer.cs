using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    partial class AssetReconciliationMissingPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private BrariVanLabel missingDescription;
        private BrariVanComboBox missingTimeComboBox;
        private TableLayoutOrganizer tableLayoutOrganizer1;
        private BrariVanGrid missingAssetGrid;
        private BrariVanContextMenuStrip assetGridContextMenu;
        private BrariVanToolStripMenuItem skipMenuItem;
        private BrariVanToolStripMenuItem ignoreMenuItem;
        private BrariVanToolStripMenuItem removeFromInventoryMenuItem;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            MetadataContainer internalComponentMetadata = new MetadataContainer();
            MetadataLinkableContainer missingAssetGridLinkableMetadata = new MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.ViewDefinition gridViewDefinition = new ViewDefinition();
            FieldObject actionIdField = new FieldObject();
            FieldObject scannedDeviceAssetIdField = new FieldObject();
            FieldObject assetIdField = new FieldObject();
            FieldObject previouslyScannedField = new FieldObject();
            FieldObject domainField = new FieldObject();
            FieldObject assetTypeIdField = new FieldObject();
            FieldObject iPAddrClassCPortionField = new FieldObject();
            MetadataLinkableContainer skipMenuItemLinkable = new MetadataLinkableContainer();
            MetadataLinkableContainer ignoreMenuItemLinkable = new MetadataLinkableContainer();
            MetadataLinkableContainer removeFromInventoryMenuItemLinkable = new MetadataLinkableContainer();
            MetadataContainer missingAssetGridMetadata = new MetadataContainer();
            MetadataLeaf missingDescriptionMetadata = new MetadataLeaf();
            MetadataLeaf missingTimeComboBoxMetadata = new MetadataLeaf();
            this.skipMenuItem = new BrariVanToolStripMenuItem();
            this.ignoreMenuItem = new BrariVanToolStripMenuItem();
            this.removeFromInventoryMenuItem = new BrariVanToolStripMenuItem();
            this.missingAssetGrid = new BrariVanGrid();
            this.assetGridContextMenu = new BrariVanContextMenuStrip(this.components);
            this.missingDescription = new BrariVanLabel();
            this.missingTimeComboBox = new BrariVanComboBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutOrganizer1 = new TableLayoutOrganizer(this.components);
            this.assetGridContextMenu.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            //
            // skipMenuItem
            //
            this.skipMenuItem.Name = "skipMenuItem";
            this.skipMenuItem.Size = new System.Drawing.Size(200, 22);
            this.skipMenuItem.Text = "Skip";
            this.skipMenuItem.Click += new System.EventHandler(this.skipMenuItem_Click);
            //
            // ignoreMenuItem
            //
            this.ignoreMenuItem.Name = "ignoreMenuItem";
            this.ignoreMenuItem.Size = new System.Drawing.Size(200, 22);
            this.ignoreMenuItem.Text = "Always ignore asset";
            this.ignoreMenuItem.Click += new System.EventHandler(this.ignoreMenuItem_Click);
            //
            // removeFromInventoryMenuItem
            //
            this.removeFromInventoryMenuItem.Name = "removeFromInventoryMenuItem";
            this.removeFromInventoryMenuItem.Size = new System.Drawing.Size(200, 22);
            this.removeFromInventoryMenuItem.Text = "Remove from Inventory";
            this.removeFromInventoryMenuItem.Click += new System.EventHandler(this.removeFromInventoryMenuItem_Click);
            //
            // missingAssetGrid
            //
            this.missingAssetGrid.AllowPreviewing = false;
            this.missingAssetGrid.AllowViewManagement = false;
            this.missingAssetGrid.AutoSaveViews = false;
            this.missingAssetGrid.ContextMenuStrip = this.assetGridContextMenu;
            this.missingAssetGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.missingAssetGrid.Location = new System.Drawing.Point(0, 54);
            this.missingAssetGrid.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            internalComponentMetadata.ComponentName = "internalMenuStrip";
            missingAssetGridLinkableMetadata.ComponentName = null;
            missingAssetGridLinkableMetadata.Id = -1;
            internalComponentMetadata.MetadataIds.Add(missingAssetGridLinkableMetadata);
            this.missingAssetGrid.MetadataIds.Add(internalComponentMetadata);
            this.missingAssetGrid.Name = "missingAssetGrid";
            this.missingAssetGrid.Renderer.Source = null;
            this.missingAssetGrid.SaveSettings = true;
            this.missingAssetGrid.ShowAutoFilterRow = false;
            this.missingAssetGrid.ShowGroupPanel = false;
            this.missingAssetGrid.ShowIndicator = false;
            this.missingAssetGrid.ShowStatus = true;
            this.missingAssetGrid.Size = new System.Drawing.Size(629, 155);
            this.missingAssetGrid.StoreFilter = false;
            this.missingAssetGrid.StoreGrouping = false;
            this.missingAssetGrid.StoreSorting = false;
            this.missingAssetGrid.TabIndex = 3;
            gridViewDefinition.HideKeyFields = false;
            actionIdField.FieldName = "ActionId";
            scannedDeviceAssetIdField.FieldName = "ScannedDeviceAssetId";
            assetIdField.FieldName = "AssetId";
            previouslyScannedField.FieldName = "PreviouslyScanned";
            domainField.FieldName = "DOMAIN";
            assetTypeIdField.FieldName = "AssetTypeId";
            iPAddrClassCPortionField.FieldName = "IP_ADDR_ClassCPortion";
            gridViewDefinition.KeyFields.Add(actionIdField);
            gridViewDefinition.KeyFields.Add(scannedDeviceAssetIdField);
            gridViewDefinition.KeyFields.Add(assetIdField);
            gridViewDefinition.KeyFields.Add(previouslyScannedField);
            gridViewDefinition.KeyFields.Add(domainField);
            gridViewDefinition.KeyFields.Add(assetTypeIdField);
            gridViewDefinition.KeyFields.Add(iPAddrClassCPortionField);
            gridViewDefinition.TableName = "vScannedDevice$MissingAsset";
            this.missingAssetGrid.ViewDefinitions.Add(gridViewDefinition);
            this.missingAssetGrid.ViewKey = "AssetReconciliationMissingAssets";
            this.missingAssetGrid.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.missingAssetGrid_SelectionChanged);
            this.missingAssetGrid.Previewing += new System.EventHandler<BrariVan.Application.Framework.WinForms.PreviewEventArgs>(this.missingAssetGrid_Previewing);
            this.missingAssetGrid.ConsolidateMetadataIds();
            //
            // assetGridContextMenu
            //
            this.assetGridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.skipMenuItem,
            this.ignoreMenuItem,
            this.removeFromInventoryMenuItem});
            skipMenuItemLinkable.ComponentName = null;
            skipMenuItemLinkable.Id = -1;
            skipMenuItemLinkable.ThisComponent = this.skipMenuItem;
            ignoreMenuItemLinkable.ComponentName = null;
            ignoreMenuItemLinkable.Id = -1;
            ignoreMenuItemLinkable.ThisComponent = this.ignoreMenuItem;
            removeFromInventoryMenuItemLinkable.ComponentName = null;
            removeFromInventoryMenuItemLinkable.Id = -1;
            removeFromInventoryMenuItemLinkable.ThisComponent = this.removeFromInventoryMenuItem;
            this.assetGridContextMenu.MetadataIds.Add(skipMenuItemLinkable);
            this.assetGridContextMenu.MetadataIds.Add(ignoreMenuItemLinkable);
            this.assetGridContextMenu.MetadataIds.Add(removeFromInventoryMenuItemLinkable);
            this.assetGridContextMenu.Name = "assetGridContextMenu";
            this.assetGridContextMenu.Size = new System.Drawing.Size(201, 70);
            //
            // missingDescription
            //
            this.missingDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.missingDescription.AutoSize = true;
            this.missingDescription.Location = new System.Drawing.Point(0, 0);
            this.missingDescription.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.missingDescription.Name = "missingDescription";
            this.missingDescription.Size = new System.Drawing.Size(624, 13);
            this.missingDescription.TabIndex = 0;
            this.missingDescription.Text = "Missing assets are those which have not been found in a scan during the following" +
                " period: (no metadata)";
            //
            // missingTimeComboBox
            //
            this.missingTimeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.missingTimeComboBox.FormattingEnabled = true;
            this.missingTimeComboBox.InheritReadOnly = false;
            this.missingTimeComboBox.Location = new System.Drawing.Point(0, 23);
            this.missingTimeComboBox.Margin = new System.Windows.Forms.Padding(0, 10, 20, 0);
            this.missingTimeComboBox.Name = "missingTimeComboBox";
            this.missingTimeComboBox.Size = new System.Drawing.Size(243, 21);
            this.missingTimeComboBox.TabIndex = 1;
            this.missingTimeComboBox.SelectedIndexChanged += new System.EventHandler(this.missingTimeComboBox_SelectedIndexChanged);
            //
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.missingAssetGrid, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.missingDescription, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.missingTimeComboBox, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(629, 209);
            this.tableLayoutPanel1.TabIndex = 0;
            //
            // tableLayoutOrganizer1
            //
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            //
            // AssetReconciliationMissingPanel
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            missingAssetGridMetadata.ComponentName = "BrariVanGrid";
            missingAssetGridMetadata.MetadataIds.Add(internalComponentMetadata);
            missingAssetGridMetadata.ThisComponent = this.missingAssetGrid;
            missingDescriptionMetadata.ComponentName = "missingDescription";
            missingDescriptionMetadata.Id = 1336;
            missingDescriptionMetadata.ThisComponent = this.missingDescription;
            missingTimeComboBoxMetadata.ComponentName = "missingTimeComboBox";
            missingTimeComboBoxMetadata.Id = 1337;
            missingTimeComboBoxMetadata.ThisComponent = this.missingTimeComboBox;
            this.MetadataIds.Add(missingAssetGridMetadata);
            this.MetadataIds.Add(missingDescriptionMetadata);
            this.MetadataIds.Add(missingTimeComboBoxMetadata);
            this.Name = "AssetReconciliationMissingPanel";
            this.Size = new System.Drawing.Size(629, 209);
            this.ConsolidateMetadataIds();
            ((System.Configuration.IPersistComponentSettings)(this.missingAssetGrid)).LoadComponentSettings();
            this.assetGridContextMenu.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
