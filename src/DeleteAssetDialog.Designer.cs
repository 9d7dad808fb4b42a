namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    partial class DeleteAssetDialog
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeleteAssetDialog));
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer1 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer1 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.ViewDefinition viewDefinition2 = new BrariVan.Application.Framework.WinForms.ViewDefinition();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject6 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject7 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject8 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject9 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject10 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject11 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject12 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject13 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject14 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer2 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer3 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf4 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf5 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf6 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer2 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf7 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer3 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            this.selectAllForAssetToolStripMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.deselectAllForAssetToolStripMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.descriptionLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.selectNoneButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.selectAllButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.deleteAssetGrid = new BrariVan.Application.Framework.WinForms.BrariVanGrid();
            this.deleteAssetContextMenuStrip = new BrariVan.Application.Framework.WinForms.BrariVanContextMenuStrip(this.components);
            this.deleteAssetButtonBar = new BrariVan.Application.Framework.WinForms.DialogButtonBar();
            this.warningPictureBox = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.retireDateTimePicker = new BrariVan.Application.Framework.WinForms.BrariVanLabeledDateTimePicker();
            this.tableLayoutOrganizer1 = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            this.deleteAssetContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.warningPictureBox)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // selectAllForAssetToolStripMenuItem
            // 
            this.selectAllForAssetToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.selectAllForAssetToolStripMenuItem.Name = "selectAllForAssetToolStripMenuItem";
            this.selectAllForAssetToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.selectAllForAssetToolStripMenuItem.Text = "Select All Items for Asset";
            this.selectAllForAssetToolStripMenuItem.Click += new System.EventHandler(this.selectAllForAssetToolStripMenuItem_Click);
            // 
            // deselectAllForAssetToolStripMenuItem
            // 
            this.deselectAllForAssetToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.deselectAllForAssetToolStripMenuItem.Name = "deselectAllForAssetToolStripMenuItem";
            this.deselectAllForAssetToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.deselectAllForAssetToolStripMenuItem.Text = "Deselect All Items for Asset";
            this.deselectAllForAssetToolStripMenuItem.Click += new System.EventHandler(this.deselectAllForAssetToolStripMenuItem_Click);
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.descriptionLabel, 3);
            this.descriptionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descriptionLabel.Location = new System.Drawing.Point(63, 10);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(716, 50);
            this.descriptionLabel.TabIndex = 4;
            this.descriptionLabel.Text = resources.GetString("descriptionLabel.Text");
            // 
            // selectNoneButton
            // 
            this.selectNoneButton.AutoSize = true;
            this.selectNoneButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.selectNoneButton.Location = new System.Drawing.Point(85, 0);
            this.selectNoneButton.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.selectNoneButton.MinimumSize = new System.Drawing.Size(75, 23);
            this.selectNoneButton.Name = "selectNoneButton";
            this.selectNoneButton.Size = new System.Drawing.Size(76, 23);
            this.selectNoneButton.TabIndex = 1;
            this.selectNoneButton.Text = "Select None";
            this.selectNoneButton.UseVisualStyleBackColor = true;
            this.selectNoneButton.Click += new System.EventHandler(this.selectNoneButton_Click);
            // 
            // selectAllButton
            // 
            this.selectAllButton.AutoSize = true;
            this.selectAllButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.selectAllButton.Location = new System.Drawing.Point(0, 0);
            this.selectAllButton.Margin = new System.Windows.Forms.Padding(0);
            this.selectAllButton.MinimumSize = new System.Drawing.Size(75, 23);
            this.selectAllButton.Name = "selectAllButton";
            this.selectAllButton.Size = new System.Drawing.Size(75, 23);
            this.selectAllButton.TabIndex = 0;
            this.selectAllButton.Text = "Select All";
            this.selectAllButton.UseVisualStyleBackColor = true;
            this.selectAllButton.Click += new System.EventHandler(this.selectAllButton_Click);
            // 
            // deleteAssetGrid
            // 
            this.deleteAssetGrid.AllowColumnMenu = false;
            this.deleteAssetGrid.AllowCustomizing = false;
            this.deleteAssetGrid.AllowPreviewing = false;
            this.deleteAssetGrid.AllowViewManagement = false;
            this.tableLayoutPanel1.SetColumnSpan(this.deleteAssetGrid, 4);
            this.deleteAssetGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deleteAssetGrid.GroupRowContextMenu = this.deleteAssetContextMenuStrip;
            this.deleteAssetGrid.Location = new System.Drawing.Point(10, 60);
            this.deleteAssetGrid.Margin = new System.Windows.Forms.Padding(0);
            metadataContainer1.ComponentName = "internalMenuStrip";
            metadataLinkableContainer1.ComponentName = null;
            metadataLinkableContainer1.Id = -1;
            metadataContainer1.MetadataIds.Add(metadataLinkableContainer1);
            this.deleteAssetGrid.MetadataIds.Add(metadataContainer1);
            this.deleteAssetGrid.MultiSelect = false;
            this.deleteAssetGrid.Name = "deleteAssetGrid";
            this.deleteAssetGrid.Renderer.Source = null;
            this.deleteAssetGrid.SaveSettings = true;
            this.deleteAssetGrid.ShowAutoFilterRow = false;
            this.deleteAssetGrid.ShowGroupPanel = false;
            this.deleteAssetGrid.ShowIndicator = false;
            this.deleteAssetGrid.Size = new System.Drawing.Size(772, 420);
            this.deleteAssetGrid.StoreFilter = false;
            this.deleteAssetGrid.TabIndex = 6;
            fieldObject6.FieldName = "TRANSFER";
            fieldObject7.FieldName = "COMPNAME";
            fieldObject8.FieldName = "PRODUCT";
            fieldObject9.FieldName = "SER_NUM";
            fieldObject10.FieldName = "PART_NUM";
            viewDefinition2.DefaultFields.Add(fieldObject6);
            viewDefinition2.DefaultFields.Add(fieldObject7);
            viewDefinition2.DefaultFields.Add(fieldObject8);
            viewDefinition2.DefaultFields.Add(fieldObject9);
            viewDefinition2.DefaultFields.Add(fieldObject10);
            fieldObject11.FieldName = "SOURCE";
            viewDefinition2.HiddenFields.Add(fieldObject11);
            fieldObject12.FieldName = "WS_NUM";
            fieldObject13.FieldName = "ITEM_ID";
            fieldObject14.FieldName = "SOURCE";
            viewDefinition2.KeyFields.Add(fieldObject12);
            viewDefinition2.KeyFields.Add(fieldObject13);
            viewDefinition2.KeyFields.Add(fieldObject14);
            viewDefinition2.MaxRows = 5000;
            viewDefinition2.TableName = "vWorkstationItems";
            this.deleteAssetGrid.ViewDefinitions.Add(viewDefinition2);
            this.deleteAssetGrid.ViewKey = "DeleteAsset.AssetGrid";
            ((BrariVan.Application.Framework.WinForms.BrariVanPanel)this.deleteAssetGrid).ConsolidateMetadataIds();
            // 
            // deleteAssetContextMenuStrip
            // 
            this.deleteAssetContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectAllForAssetToolStripMenuItem,
            this.deselectAllForAssetToolStripMenuItem});
            metadataLinkableContainer2.ComponentName = null;
            metadataLinkableContainer2.Id = 161;
            metadataLinkableContainer2.ThisComponent = this.selectAllForAssetToolStripMenuItem;
            metadataLinkableContainer3.ComponentName = null;
            metadataLinkableContainer3.Id = 162;
            metadataLinkableContainer3.ThisComponent = this.deselectAllForAssetToolStripMenuItem;
            this.deleteAssetContextMenuStrip.MetadataIds.Add(metadataLinkableContainer2);
            this.deleteAssetContextMenuStrip.MetadataIds.Add(metadataLinkableContainer3);
            this.deleteAssetContextMenuStrip.Name = "deleteAssetContextMenuStrip";
            this.deleteAssetContextMenuStrip.Size = new System.Drawing.Size(218, 48);
            // 
            // deleteAssetButtonBar
            // 
            this.deleteAssetButtonBar.AutoSize = true;
            this.deleteAssetButtonBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.deleteAssetButtonBar.CancelResult = System.Windows.Forms.DialogResult.Cancel;
            this.deleteAssetButtonBar.CausesValidation = false;
            this.deleteAssetButtonBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.deleteAssetButtonBar.FormDefaultButtons = true;
            this.deleteAssetButtonBar.Location = new System.Drawing.Point(0, 513);
            this.deleteAssetButtonBar.Margin = new System.Windows.Forms.Padding(0);
            metadataLeaf1.ComponentName = "helpButton";
            metadataLeaf1.Id = 158;
            metadataLeaf2.ComponentName = "cancelButton";
            metadataLeaf2.Id = 160;
            metadataLeaf3.ComponentName = "acceptButton";
            metadataLeaf3.Id = 159;
            this.deleteAssetButtonBar.MetadataIds.Add(metadataLeaf1);
            this.deleteAssetButtonBar.MetadataIds.Add(metadataLeaf2);
            this.deleteAssetButtonBar.MetadataIds.Add(metadataLeaf3);
            this.deleteAssetButtonBar.MinimumSize = new System.Drawing.Size(300, 23);
            this.deleteAssetButtonBar.Name = "deleteAssetButtonBar";
            this.deleteAssetButtonBar.Padding = new System.Windows.Forms.Padding(10, 20, 10, 10);
            this.deleteAssetButtonBar.Size = new System.Drawing.Size(792, 53);
            this.deleteAssetButtonBar.TabIndex = 0;
            this.deleteAssetButtonBar.HelpButtonClick += new System.EventHandler(this.deleteAssetButtonBar_HelpButtonClick);
            this.deleteAssetButtonBar.AcceptButtonClick += new System.EventHandler(this.deleteAssetButtonBar_AcceptButtonClick);
            this.deleteAssetButtonBar.CancelButtonClick += new System.EventHandler(this.deleteAssetButtonBar_CancelButtonClick);
            ((BrariVan.Application.Framework.WinForms.BrariVanPanel)this.deleteAssetButtonBar).ConsolidateMetadataIds();
            // 
            // warningPictureBox
            // 
            this.warningPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.warningPictureBox.Location = new System.Drawing.Point(10, 10);
            this.warningPictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.warningPictureBox.Name = "warningPictureBox";
            this.warningPictureBox.Size = new System.Drawing.Size(50, 50);
            this.warningPictureBox.TabIndex = 0;
            this.warningPictureBox.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.warningPictureBox, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.descriptionLabel, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.deleteAssetGrid, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.retireDateTimePicker, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(10, 10, 10, 0);
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(792, 513);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.selectNoneButton);
            this.flowLayoutPanel1.Controls.Add(this.selectAllButton);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(621, 490);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(161, 23);
            this.flowLayoutPanel1.TabIndex = 5;
            // 
            // retireDateTimePicker
            // 
            this.retireDateTimePicker.CausesValidation = false;
            this.retireDateTimePicker.Caption = "Select Retire Date";
            this.retireDateTimePicker.DateTime = new System.DateTime(((long)(0)));
            this.retireDateTimePicker.DisplayFormatString = "g";
            this.retireDateTimePicker.EditFormatString = "g";
            this.retireDateTimePicker.EditMask = "g";
            this.retireDateTimePicker.LabelPosition = BrariVan.Application.Framework.WinForms.LabelPosition.Left;
            this.retireDateTimePicker.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.retireDateTimePicker.FormKey = null;
            this.retireDateTimePicker.HasPaddingForErrorIcon = true;
            this.retireDateTimePicker.Text = "1/1/0001";
            this.retireDateTimePicker.Location = new System.Drawing.Point(112, 490);
            this.retireDateTimePicker.Margin = new System.Windows.Forms.Padding(5, 10, 0, 0);
            this.tableLayoutPanel1.SetColumnSpan(this.retireDateTimePicker, 3);
            this.retireDateTimePicker.Name = "retireDateTimePicker";
            this.retireDateTimePicker.Size = new System.Drawing.Size(230, 20);
            this.retireDateTimePicker.TabIndex = 8;
            this.retireDateTimePicker.Visible = false;
            // 
            // tableLayoutOrganizer1
            // 
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // DeleteAssetDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 566);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.deleteAssetButtonBar);
            this.FormMetadataId = 154;
            this.HelpContextId = 3008;
            metadataLeaf4.ComponentName = "descriptionLabel";
            metadataLeaf4.Id = 155;
            metadataLeaf4.ThisComponent = this.descriptionLabel;
            metadataLeaf5.ComponentName = "selectNoneButton";
            metadataLeaf5.Id = 157;
            metadataLeaf5.ThisComponent = this.selectNoneButton;
            metadataLeaf6.ComponentName = "selectAllButton";
            metadataLeaf6.Id = 156;
            metadataLeaf6.ThisComponent = this.selectAllButton;
            metadataContainer2.ComponentName = "BrariVanGrid";
            metadataContainer2.MetadataIds.Add(metadataContainer1);
            metadataContainer2.ThisComponent = this.deleteAssetGrid;
            metadataLeaf7.ComponentName = "retireDateTimePicker";
            metadataLeaf7.Id = 8512;
            metadataLeaf7.ThisComponent = this.retireDateTimePicker;
            metadataContainer3.ComponentName = "DialogButtonBar";
            metadataContainer3.MetadataIds.Add(metadataLeaf1);
            metadataContainer3.MetadataIds.Add(metadataLeaf2);
            metadataContainer3.MetadataIds.Add(metadataLeaf3);
            metadataContainer3.ThisComponent = this.deleteAssetButtonBar;
            this.MetadataIds.Add(metadataLeaf4);
            this.MetadataIds.Add(metadataLeaf5);
            this.MetadataIds.Add(metadataLeaf6);
            this.MetadataIds.Add(metadataContainer2);
            this.MetadataIds.Add(metadataLeaf7);
            this.MetadataIds.Add(metadataContainer3);
            this.MinimumSize = new System.Drawing.Size(450, 350);
            this.Name = "DeleteAssetDialog";
            this.Text = "DeleteAssetDialog";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DeleteAssetDialog_FormClosing);
            ((System.Configuration.IPersistComponentSettings)(this.deleteAssetGrid)).LoadComponentSettings();
            this.deleteAssetContextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.warningPictureBox)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.PictureBox warningPictureBox;
        private BrariVan.Application.Framework.WinForms.TableLayoutOrganizer tableLayoutOrganizer1;
        protected BrariVan.Application.Framework.WinForms.BrariVanLabel descriptionLabel;
        private BrariVan.Application.Framework.WinForms.DialogButtonBar deleteAssetButtonBar;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private BrariVan.Application.Framework.WinForms.BrariVanButton selectNoneButton;
        private BrariVan.Application.Framework.WinForms.BrariVanButton selectAllButton;
        private BrariVan.Application.Framework.WinForms.BrariVanGrid deleteAssetGrid;
        private BrariVan.Application.Framework.WinForms.BrariVanContextMenuStrip deleteAssetContextMenuStrip;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem selectAllForAssetToolStripMenuItem;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem deselectAllForAssetToolStripMenuItem;
        protected BrariVan.Application.Framework.WinForms.BrariVanLabeledDateTimePicker retireDateTimePicker;
    }
}
