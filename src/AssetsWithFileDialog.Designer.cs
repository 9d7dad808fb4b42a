namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    partial class AssetsWithFileDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer1 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer1 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.ViewDefinition viewDefinition1 = new BrariVan.Application.Framework.WinForms.ViewDefinition();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject1 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject2 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject3 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject4 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer2 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer2 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this.editAssetToolStripMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.descriptionLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.assetsWithFileGrid = new BrariVan.Application.Framework.WinForms.BrariVanGrid();
            this.assetsWithFileGridContextMenu = new BrariVan.Application.Framework.WinForms.BrariVanContextMenuStrip(this.components);
            this.helpButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.closeButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutOrganizer1 = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            this.assetsWithFileGridContextMenu.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // editAssetToolStripMenuItem
            // 
            this.editAssetToolStripMenuItem.Name = "editAssetToolStripMenuItem";
            this.editAssetToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
            this.editAssetToolStripMenuItem.Text = "Edit";
            this.editAssetToolStripMenuItem.Click += new System.EventHandler(this.editAssetToolStripMenuItem_Click);
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.descriptionLabel.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.descriptionLabel, 2);
            this.descriptionLabel.Location = new System.Drawing.Point(0, 0);
            this.descriptionLabel.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(772, 13);
            this.descriptionLabel.TabIndex = 0;
            this.descriptionLabel.Text = "Description label:";
            // 
            // assetsWithFileGrid
            // 
            this.assetsWithFileGrid.AllowPreviewing = false;
            this.assetsWithFileGrid.AllowViewManagement = false;
            this.assetsWithFileGrid.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.assetsWithFileGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tableLayoutPanel1.SetColumnSpan(this.assetsWithFileGrid, 2);
            this.assetsWithFileGrid.ContextMenuStrip = this.assetsWithFileGridContextMenu;
            this.assetsWithFileGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.assetsWithFileGrid.Location = new System.Drawing.Point(0, 23);
            this.assetsWithFileGrid.Margin = new System.Windows.Forms.Padding(0, 10, 10, 0);
            metadataContainer1.ComponentName = "internalMenuStrip";
            metadataLinkableContainer1.ComponentName = null;
            metadataLinkableContainer1.Id = -1;
            metadataContainer1.MetadataIds.Add(metadataLinkableContainer1);
            this.assetsWithFileGrid.MetadataIds.Add(metadataContainer1);
            this.assetsWithFileGrid.Name = "assetsWithFileGrid";
            this.assetsWithFileGrid.Renderer.Source = null;
            this.assetsWithFileGrid.SaveSettings = true;
            this.assetsWithFileGrid.ShowIndicator = false;
            this.assetsWithFileGrid.ShowStatus = true;
            this.assetsWithFileGrid.Size = new System.Drawing.Size(767, 486);
            this.assetsWithFileGrid.StoreFilter = false;
            this.assetsWithFileGrid.StoreGrouping = false;
            this.assetsWithFileGrid.TabIndex = 1;
            fieldObject1.FieldName = "SoftwareId";
            fieldObject2.FieldName = "WorkStationStateId";
            viewDefinition1.HiddenFields.Add(fieldObject1);
            viewDefinition1.HiddenFields.Add(fieldObject2);
            viewDefinition1.HideKeyFields = false;
            fieldObject3.FieldName = "ws_num";
            fieldObject4.FieldName = "WorkStationStateId";
            viewDefinition1.KeyFields.Add(fieldObject3);
            viewDefinition1.KeyFields.Add(fieldObject4);
            viewDefinition1.TableName = "vAssetsWithFile";
            this.assetsWithFileGrid.ViewDefinitions.Add(viewDefinition1);
            this.assetsWithFileGrid.ViewKey = "AssetsWithFileDialog.vAssetsWithFile";
            this.assetsWithFileGrid.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.assetsWithFileGrid_SelectionChanged);
            this.assetsWithFileGrid.DoubleClick += new System.EventHandler(this.assetsWithFileGrid_DoubleClick);
            this.assetsWithFileGrid.ConsolidateMetadataIds();
            // 
            // assetsWithFileGridContextMenu
            // 
            this.assetsWithFileGridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editAssetToolStripMenuItem});
            metadataLinkableContainer2.ComponentName = null;
            metadataLinkableContainer2.Id = -1;
            metadataLinkableContainer2.ThisComponent = this.editAssetToolStripMenuItem;
            this.assetsWithFileGridContextMenu.MetadataIds.Add(metadataLinkableContainer2);
            this.assetsWithFileGridContextMenu.Name = "installedProgramGridContextMenu";
            this.assetsWithFileGridContextMenu.Size = new System.Drawing.Size(104, 26);
            // 
            // helpButton
            // 
            this.helpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.helpButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.helpButton.Location = new System.Drawing.Point(0, 529);
            this.helpButton.Margin = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.helpButton.MaximumSize = new System.Drawing.Size(200, 23);
            this.helpButton.MinimumSize = new System.Drawing.Size(75, 23);
            this.helpButton.Name = "helpButton";
            this.helpButton.Size = new System.Drawing.Size(75, 23);
            this.helpButton.TabIndex = 3;
            this.helpButton.Text = "Help";
            this.helpButton.UseVisualStyleBackColor = true;
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Location = new System.Drawing.Point(692, 529);
            this.closeButton.Margin = new System.Windows.Forms.Padding(15, 20, 10, 0);
            this.closeButton.MaximumSize = new System.Drawing.Size(200, 23);
            this.closeButton.MinimumSize = new System.Drawing.Size(75, 23);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 2;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.descriptionLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.assetsWithFileGrid, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.helpButton, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.closeButton, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(777, 552);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutOrganizer1
            // 
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // AssetsWithFileDialog
            // 
            this.AcceptButton = this.closeButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(792, 572);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormMetadataId = 130;
            this.HelpContextId = 3003;
            metadataLeaf1.ComponentName = "descriptionLabel";
            metadataLeaf1.Id = 133;
            metadataLeaf1.ThisComponent = this.descriptionLabel;
            metadataContainer2.ComponentName = "BrariVanGrid";
            metadataContainer2.MetadataIds.Add(metadataContainer1);
            metadataContainer2.ThisComponent = this.assetsWithFileGrid;
            metadataLeaf2.ComponentName = "helpButton";
            metadataLeaf2.Id = 131;
            metadataLeaf2.ThisComponent = this.helpButton;
            metadataLeaf3.ComponentName = "closeButton";
            metadataLeaf3.Id = 132;
            metadataLeaf3.ThisComponent = this.closeButton;
            this.MetadataIds.Add(metadataLeaf1);
            this.MetadataIds.Add(metadataContainer2);
            this.MetadataIds.Add(metadataLeaf2);
            this.MetadataIds.Add(metadataLeaf3);
            this.MinimumSize = new System.Drawing.Size(450, 350);
            this.Name = "AssetsWithFileDialog";
            this.Padding = new System.Windows.Forms.Padding(10, 10, 5, 10);
            this.Text = "AssetsWithFile";
            ((System.Configuration.IPersistComponentSettings)(this.assetsWithFileGrid)).LoadComponentSettings();
            this.assetsWithFileGridContextMenu.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private BrariVan.Application.Framework.WinForms.BrariVanLabel descriptionLabel;
        private BrariVan.Application.Framework.WinForms.BrariVanButton helpButton;
        private BrariVan.Application.Framework.WinForms.BrariVanButton closeButton;
        private BrariVan.Application.Framework.WinForms.TableLayoutOrganizer tableLayoutOrganizer1;
        private BrariVan.Application.Framework.WinForms.BrariVanGrid assetsWithFileGrid;
        private BrariVan.Application.Framework.WinForms.BrariVanContextMenuStrip assetsWithFileGridContextMenu;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem editAssetToolStripMenuItem;
    }
}
