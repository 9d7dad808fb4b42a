namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    partial class AssetTypeDialog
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
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf4 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf5 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf6 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf7 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf8 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf9 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf10 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf11 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf12 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer1 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            this.instructionLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.hierarchyTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.nameTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.iconGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.iconLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.iconPictureBox = new BrariVan.Application.Framework.WinForms.BrariVanPictureBox();
            this.selectButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.loadDefaultButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.clearButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.dialogButtonBar = new BrariVan.Application.Framework.WinForms.DialogButtonBar();
            this.assetTypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutOrganizer1 = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.iconGroupBox.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.assetTypeBindingSource)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // instructionLabel
            // 
            this.instructionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.instructionLabel.AutoSize = true;
            this.instructionLabel.Location = new System.Drawing.Point(0, 0);
            this.instructionLabel.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.instructionLabel.Name = "instructionLabel";
            this.instructionLabel.Size = new System.Drawing.Size(304, 39);
            this.instructionLabel.TabIndex = 0;
            this.instructionLabel.Text = "Each asset in your inventory will be assigned an asset type.  Asset types describe" +
                " the kind of item in the inventory for example: Printer, Asset, Router, etc.";
            // 
            // hierarchyTextBox
            // 
            this.hierarchyTextBox.Caption = "You are creating this Asset Type under:";
            this.hierarchyTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hierarchyTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.hierarchyTextBox.FormKey = null;
            this.hierarchyTextBox.HasPaddingForErrorIcon = true;
            this.hierarchyTextBox.Location = new System.Drawing.Point(0, 49);
            this.hierarchyTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.hierarchyTextBox.Name = "hierarchyTextBox";
            this.hierarchyTextBox.ReadOnly = true;
            this.hierarchyTextBox.Size = new System.Drawing.Size(309, 42);
            this.hierarchyTextBox.TabIndex = 4;
            // 
            // nameTextBox
            // 
            this.nameTextBox.Caption = "Asset Type Name:";
            this.nameTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nameTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.nameTextBox.FormKey = null;
            this.nameTextBox.HasPaddingForErrorIcon = true;
            this.nameTextBox.Location = new System.Drawing.Point(0, 94);
            this.nameTextBox.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new System.Drawing.Size(309, 43);
            this.nameTextBox.TabIndex = 1;
            // 
            // iconGroupBox
            // 
            this.iconGroupBox.Controls.Add(this.tableLayoutPanel2);
            this.iconGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.iconGroupBox.Location = new System.Drawing.Point(0, 137);
            this.iconGroupBox.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.iconGroupBox.Name = "iconGroupBox";
            this.iconGroupBox.Padding = new System.Windows.Forms.Padding(3, 3, 3, 5);
            this.iconGroupBox.Size = new System.Drawing.Size(306, 145);
            this.iconGroupBox.TabIndex = 2;
            this.iconGroupBox.TabStop = false;
            this.iconGroupBox.Text = "Display Icon";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 37.87879F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 62.12121F));
            this.tableLayoutPanel2.Controls.Add(this.iconLabel, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.iconPictureBox, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.selectButton, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.loadDefaultButton, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.clearButton, 1, 3);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(10);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.Padding = new System.Windows.Forms.Padding(7, 7, 7, 7);
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(300, 124);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // iconLabel
            // 
            this.iconLabel.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.iconLabel, 2);
            this.iconLabel.Location = new System.Drawing.Point(7, 7);
            this.iconLabel.Margin = new System.Windows.Forms.Padding(0);
            this.iconLabel.Name = "iconLabel";
            this.iconLabel.Size = new System.Drawing.Size(80, 13);
            this.iconLabel.TabIndex = 0;
            this.iconLabel.Text = "Icon to Display:";
            // 
            // iconPictureBox
            // 
            this.iconPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.iconPictureBox.Location = new System.Drawing.Point(10, 20);
            this.iconPictureBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.iconPictureBox.Name = "iconPictureBox";
            this.tableLayoutPanel2.SetRowSpan(this.iconPictureBox, 3);
            this.iconPictureBox.Size = new System.Drawing.Size(89, 89);
            this.iconPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.iconPictureBox.TabIndex = 1;
            this.iconPictureBox.TabStop = false;
            // 
            // selectButton
            // 
            this.selectButton.AutoSize = true;
            this.selectButton.Location = new System.Drawing.Point(118, 20);
            this.selectButton.Margin = new System.Windows.Forms.Padding(3, 0, 3, 5);
            this.selectButton.MinimumSize = new System.Drawing.Size(80, 0);
            this.selectButton.Name = "selectButton";
            this.selectButton.Size = new System.Drawing.Size(80, 23);
            this.selectButton.TabIndex = 2;
            this.selectButton.Text = "&Select...";
            this.selectButton.UseVisualStyleBackColor = true;
            this.selectButton.Click += new System.EventHandler(this.selectButton_Click);
            // 
            // loadDefaultButton
            // 
            this.loadDefaultButton.AutoSize = true;
            this.loadDefaultButton.Location = new System.Drawing.Point(118, 53);
            this.loadDefaultButton.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.loadDefaultButton.MinimumSize = new System.Drawing.Size(80, 0);
            this.loadDefaultButton.Name = "loadDefaultButton";
            this.loadDefaultButton.Size = new System.Drawing.Size(80, 23);
            this.loadDefaultButton.TabIndex = 3;
            this.loadDefaultButton.Text = "&Load Default";
            this.loadDefaultButton.UseVisualStyleBackColor = true;
            this.loadDefaultButton.Click += new System.EventHandler(this.loadDefaultButton_Click);
            // 
            // clearButton
            // 
            this.clearButton.AutoSize = true;
            this.clearButton.Location = new System.Drawing.Point(118, 86);
            this.clearButton.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.clearButton.MinimumSize = new System.Drawing.Size(80, 0);
            this.clearButton.Name = "clearButton";
            this.clearButton.Size = new System.Drawing.Size(80, 23);
            this.clearButton.TabIndex = 4;
            this.clearButton.Text = "&Clear";
            this.clearButton.UseVisualStyleBackColor = true;
            this.clearButton.Click += new System.EventHandler(this.clearButton_Click);
            // 
            // dialogButtonBar
            // 
            this.dialogButtonBar.AcceptResult = System.Windows.Forms.DialogResult.OK;
            this.dialogButtonBar.AutoSize = true;
            this.dialogButtonBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dialogButtonBar.CancelResult = System.Windows.Forms.DialogResult.Cancel;
            this.dialogButtonBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dialogButtonBar.FormDefaultButtons = true;
            this.dialogButtonBar.Location = new System.Drawing.Point(10, 295);
            this.dialogButtonBar.Margin = new System.Windows.Forms.Padding(0);
            metadataLeaf1.ComponentName = "helpButton";
            metadataLeaf1.Id = 903;
            metadataLeaf2.ComponentName = "cancelButton";
            metadataLeaf2.Id = 905;
            metadataLeaf3.ComponentName = "acceptButton";
            metadataLeaf3.Id = 904;
            this.dialogButtonBar.MetadataIds.Add(metadataLeaf1);
            this.dialogButtonBar.MetadataIds.Add(metadataLeaf2);
            this.dialogButtonBar.MetadataIds.Add(metadataLeaf3);
            this.dialogButtonBar.MinimumSize = new System.Drawing.Size(300, 23);
            this.dialogButtonBar.Name = "dialogButtonBar";
            this.dialogButtonBar.Padding = new System.Windows.Forms.Padding(0, 10, 5, 0);
            this.dialogButtonBar.Size = new System.Drawing.Size(309, 34);
            this.dialogButtonBar.TabIndex = 3;
            this.dialogButtonBar.CancelButtonClick += new System.EventHandler(this.dialogButtonBar_CancelButtonClick);
            this.dialogButtonBar.AcceptButtonClick += new System.EventHandler(this.dialogButtonBar_AcceptButtonClick);
            this.dialogButtonBar.HelpButtonClick += new System.EventHandler(this.dialogButtonBar_HelpButtonClick);
            this.dialogButtonBar.ConsolidateMetadataIds();
            // 
            // assetTypeBindingSource
            // 
            this.assetTypeBindingSource.DataSource = typeof(BrariVan.Core.BOM.Inventory.AssetType);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.instructionLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.hierarchyTextBox, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.nameTextBox, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.iconGroupBox, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 15);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(309, 285);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutOrganizer1
            // 
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "*.ico";
            this.openFileDialog.InitialDirectory = "c:\\";
            this.openFileDialog.RestoreDirectory = true;
            // 
            // AssetTypeDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 339);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.dialogButtonBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.FormMetadataId = 894;
            this.HelpContextId = 1076;
            metadataLeaf4.ComponentName = "instructionLabel";
            metadataLeaf4.Id = 895;
            metadataLeaf4.ThisComponent = this.instructionLabel;
            metadataLeaf5.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf5.Id = 896;
            metadataLeaf5.ThisComponent = this.hierarchyTextBox;
            metadataLeaf6.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf6.Id = 897;
            metadataLeaf6.ThisComponent = this.nameTextBox;
            metadataLeaf7.ComponentName = "iconGroupBox";
            metadataLeaf7.Id = 898;
            metadataLeaf7.ThisComponent = this.iconGroupBox;
            metadataLeaf8.ComponentName = "iconLabel";
            metadataLeaf8.Id = 899;
            metadataLeaf8.ThisComponent = this.iconLabel;
            metadataLeaf9.ComponentName = "iconPictureBox";
            metadataLeaf9.Id = -1;
            metadataLeaf9.ThisComponent = this.iconPictureBox;
            metadataLeaf10.ComponentName = "selectButton";
            metadataLeaf10.Id = 900;
            metadataLeaf10.ThisComponent = this.selectButton;
            metadataLeaf11.ComponentName = "loadDefaultButton";
            metadataLeaf11.Id = 901;
            metadataLeaf11.ThisComponent = this.loadDefaultButton;
            metadataLeaf12.ComponentName = "clearButton";
            metadataLeaf12.Id = 902;
            metadataLeaf12.ThisComponent = this.clearButton;
            metadataContainer1.ComponentName = "DialogButtonBar";
            metadataContainer1.MetadataIds.Add(metadataLeaf1);
            metadataContainer1.MetadataIds.Add(metadataLeaf2);
            metadataContainer1.MetadataIds.Add(metadataLeaf3);
            metadataContainer1.ThisComponent = this.dialogButtonBar;
            this.MetadataIds.Add(metadataLeaf4);
            this.MetadataIds.Add(metadataLeaf5);
            this.MetadataIds.Add(metadataLeaf6);
            this.MetadataIds.Add(metadataLeaf7);
            this.MetadataIds.Add(metadataLeaf8);
            this.MetadataIds.Add(metadataLeaf9);
            this.MetadataIds.Add(metadataLeaf10);
            this.MetadataIds.Add(metadataLeaf11);
            this.MetadataIds.Add(metadataLeaf12);
            this.MetadataIds.Add(metadataContainer1);
            this.Name = "AssetTypeDialog";
            this.Padding = new System.Windows.Forms.Padding(10, 10, 5, 10);
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "AssetTypeDialog";
            this.iconGroupBox.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.assetTypeBindingSource)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private BrariVan.Application.Framework.WinForms.DialogButtonBar dialogButtonBar;
        private BrariVan.Application.Framework.WinForms.TableLayoutOrganizer tableLayoutOrganizer1;
        private BrariVan.Application.Framework.WinForms.BrariVanLabel instructionLabel;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox hierarchyTextBox;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox nameTextBox;
        private BrariVan.Application.Framework.WinForms.BrariVanGroupBox iconGroupBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private BrariVan.Application.Framework.WinForms.BrariVanLabel iconLabel;
        private BrariVan.Application.Framework.WinForms.BrariVanPictureBox iconPictureBox;
        private BrariVan.Application.Framework.WinForms.BrariVanButton selectButton;
        private BrariVan.Application.Framework.WinForms.BrariVanButton loadDefaultButton;
        private BrariVan.Application.Framework.WinForms.BrariVanButton clearButton;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.BindingSource assetTypeBindingSource;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
    }
}
