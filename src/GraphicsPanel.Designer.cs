namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    partial class GraphicsPanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf4 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf5 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf6 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this.fileTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.browseButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.stretchImageCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
            this.imagePictureBox = new BrariVan.Application.Framework.WinForms.BrariVanPictureBox();
            this.clearButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.imageNotFoundLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.imagePanel = new System.Windows.Forms.Panel();
            this.tableLayoutOrganizer1 = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            this.selectGraphicFileDialog = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.imagePictureBox)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.imagePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // fileTextBox
            // 
            this.fileTextBox.Caption = "File Name:";
            this.fileTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fileTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.fileTextBox.FormKey = null;
            this.fileTextBox.HasPaddingForErrorIcon = false;
            this.fileTextBox.Location = new System.Drawing.Point(0, 0);
            this.fileTextBox.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.fileTextBox.Name = "fileTextBox";
            this.fileTextBox.ReadOnly = true;
            this.fileTextBox.Size = new System.Drawing.Size(302, 35);
            this.fileTextBox.TabIndex = 0;
            // 
            // browseButton
            // 
            this.browseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.browseButton.AutoSize = true;
            this.browseButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.browseButton.Location = new System.Drawing.Point(312, 12);
            this.browseButton.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.browseButton.MaximumSize = new System.Drawing.Size(200, 23);
            this.browseButton.MinimumSize = new System.Drawing.Size(75, 23);
            this.browseButton.Name = "browseButton";
            this.browseButton.Size = new System.Drawing.Size(75, 23);
            this.browseButton.TabIndex = 1;
            this.browseButton.Text = "browse";
            this.browseButton.UseVisualStyleBackColor = true;
            this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
            // 
            // stretchImageCheckBox
            // 
            this.stretchImageCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.stretchImageCheckBox.AutoSize = true;
            this.stretchImageCheckBox.InheritReadOnly = false;
            this.stretchImageCheckBox.Location = new System.Drawing.Point(0, 45);
            this.stretchImageCheckBox.Margin = new System.Windows.Forms.Padding(0, 10, 15, 0);
            this.stretchImageCheckBox.Name = "stretchImageCheckBox";
            this.stretchImageCheckBox.Size = new System.Drawing.Size(297, 17);
            this.stretchImageCheckBox.TabIndex = 2;
            this.stretchImageCheckBox.Text = "Fit Image to Window";
            this.stretchImageCheckBox.UseVisualStyleBackColor = true;
            this.stretchImageCheckBox.CheckedChanged += new System.EventHandler(this.stretchImageCheckBox_CheckedChanged);
            // 
            // imagePictureBox
            // 
            this.imagePictureBox.BackColor = System.Drawing.SystemColors.Window;
            this.imagePictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imagePictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imagePictureBox.Location = new System.Drawing.Point(0, 0);
            this.imagePictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.imagePictureBox.Name = "imagePictureBox";
            this.imagePictureBox.Size = new System.Drawing.Size(387, 280);
            this.imagePictureBox.TabIndex = 0;
            this.imagePictureBox.TabStop = false;
            // 
            // clearButton
            // 
            this.clearButton.Location = new System.Drawing.Point(312, 45);
            this.clearButton.Margin = new System.Windows.Forms.Padding(0, 10, 5, 0);
            this.clearButton.MaximumSize = new System.Drawing.Size(200, 23);
            this.clearButton.MinimumSize = new System.Drawing.Size(75, 23);
            this.clearButton.Name = "clearButton";
            this.clearButton.Size = new System.Drawing.Size(75, 23);
            this.clearButton.TabIndex = 4;
            this.clearButton.Text = "clear";
            this.clearButton.UseVisualStyleBackColor = true;
            this.clearButton.Click += new System.EventHandler(this.clearButton_Click);
            // 
            // imageNotFoundLabel
            // 
            this.imageNotFoundLabel.BackColor = System.Drawing.SystemColors.Window;
            this.imageNotFoundLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageNotFoundLabel.IsRequired = false;
            this.imageNotFoundLabel.Location = new System.Drawing.Point(0, 0);
            this.imageNotFoundLabel.Margin = new System.Windows.Forms.Padding(0);
            this.imageNotFoundLabel.Name = "imageNotFoundLabel";
            this.imageNotFoundLabel.Size = new System.Drawing.Size(387, 280);
            this.imageNotFoundLabel.TabIndex = 1;
            this.imageNotFoundLabel.Text = "Image Not Found";
            this.imageNotFoundLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.fileTextBox, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.browseButton, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.stretchImageCheckBox, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.imagePanel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.clearButton, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(392, 358);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // imagePanel
            // 
            this.imagePanel.AutoScroll = true;
            this.tableLayoutPanel1.SetColumnSpan(this.imagePanel, 2);
            this.imagePanel.Controls.Add(this.imagePictureBox);
            this.imagePanel.Controls.Add(this.imageNotFoundLabel);
            this.imagePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imagePanel.Location = new System.Drawing.Point(0, 78);
            this.imagePanel.Margin = new System.Windows.Forms.Padding(0, 10, 5, 0);
            this.imagePanel.Name = "imagePanel";
            this.imagePanel.Size = new System.Drawing.Size(387, 280);
            this.imagePanel.TabIndex = 3;
            // 
            // tableLayoutOrganizer1
            // 
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // selectGraphicFileDialog
            // 
            this.selectGraphicFileDialog.Filter = "Bitmap files (*.bmp)|*.bmp|JPEG ()|*.jpg;*.jpeg|All files|*.*";
            this.selectGraphicFileDialog.RestoreDirectory = true;
            // 
            // GraphicsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this.tableLayoutPanel1);
            metadataLeaf1.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf1.Id = 114;
            metadataLeaf1.ThisComponent = this.fileTextBox;
            metadataLeaf2.ComponentName = "browseButton";
            metadataLeaf2.Id = 115;
            metadataLeaf2.ThisComponent = this.browseButton;
            metadataLeaf3.ComponentName = "stretchImageCheckBox";
            metadataLeaf3.Id = 116;
            metadataLeaf3.ThisComponent = this.stretchImageCheckBox;
            metadataLeaf4.ComponentName = "imagePictureBox";
            metadataLeaf4.Id = 117;
            metadataLeaf4.ThisComponent = this.imagePictureBox;
            metadataLeaf5.ComponentName = "clearButton";
            metadataLeaf5.Id = 810;
            metadataLeaf5.ThisComponent = this.clearButton;
            metadataLeaf6.ComponentName = "imageNotFoundLabel";
            metadataLeaf6.Id = 852;
            metadataLeaf6.ThisComponent = this.imageNotFoundLabel;
            this.MetadataIds.Add(metadataLeaf1);
            this.MetadataIds.Add(metadataLeaf2);
            this.MetadataIds.Add(metadataLeaf3);
            this.MetadataIds.Add(metadataLeaf4);
            this.MetadataIds.Add(metadataLeaf5);
            this.MetadataIds.Add(metadataLeaf6);
            this.Name = "GraphicsPanel";
            this.Size = new System.Drawing.Size(392, 358);
            this.ConsolidateMetadataIds();
            ((System.ComponentModel.ISupportInitialize)(this.imagePictureBox)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.imagePanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox fileTextBox;
        private BrariVan.Application.Framework.WinForms.BrariVanButton browseButton;
        private BrariVan.Application.Framework.WinForms.BrariVanCheckBox stretchImageCheckBox;
        private System.Windows.Forms.Panel imagePanel;
        private BrariVan.Application.Framework.WinForms.BrariVanPictureBox imagePictureBox;
        private BrariVan.Application.Framework.WinForms.TableLayoutOrganizer tableLayoutOrganizer1;
        private System.Windows.Forms.OpenFileDialog selectGraphicFileDialog;
        private BrariVan.Application.Framework.WinForms.BrariVanButton clearButton;
        private BrariVan.Application.Framework.WinForms.BrariVanLabel imageNotFoundLabel;
    }
}
