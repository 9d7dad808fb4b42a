namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    partial class InstallPackagesMacAuditConfigurationPanel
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Framework.WinForms.MetadataLeaf createInstallPackagePictureMetadata = new Framework.WinForms.MetadataLeaf();
            Framework.WinForms.MetadataLeaf createInstallPackageLinkLabelMetadata = new Framework.WinForms.MetadataLeaf();
            Framework.WinForms.MetadataLeaf emailInstallPackagePictureMetadata = new Framework.WinForms.MetadataLeaf();
            Framework.WinForms.MetadataLeaf emailPackageLabelMetadata = new Framework.WinForms.MetadataLeaf();
            Framework.WinForms.MetadataLeaf installPackageDescLabelMetadata = new Framework.WinForms.MetadataLeaf();
            Framework.WinForms.MetadataLeaf installPackageAdminGroupBoxMetadata = new Framework.WinForms.MetadataLeaf();
            Framework.WinForms.MetadataLeaf adminMacPasswordTextboxMetadata = new Framework.WinForms.MetadataLeaf();
            Framework.WinForms.MetadataLeaf adminMacUserNameTextboxMetadata = new Framework.WinForms.MetadataLeaf();
            this.createInstallPackageLinkLabel = new BrariVan.Application.Framework.WinForms.BrariVanLinkLabel();
            this.emailPackageLabel = new BrariVan.Application.Framework.WinForms.BrariVanLinkLabel();
            this.installPackageDescLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.installPackageAdminGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
            this.adminMacPasswordTextbox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.adminMacUserNameTextbox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.installPackageTableOrganizer = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.createInstallPackagePicture = new BrariVan.Application.Framework.WinForms.BrariVanPictureBox();
            this.emailInstallPackagePicture = new BrariVan.Application.Framework.WinForms.BrariVanPictureBox();
            this.auditPasConfigurationBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.installPackageAdminGroupBox.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.createInstallPackagePicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emailInstallPackagePicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.auditPasConfigurationBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // createInstallPackageLinkLabel
            // 
            this.createInstallPackageLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.createInstallPackageLinkLabel.AutoSize = true;
            this.createInstallPackageLinkLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.createInstallPackageLinkLabel.Location = new System.Drawing.Point(62, 20);
            this.createInstallPackageLinkLabel.Margin = new System.Windows.Forms.Padding(10, 10, 10, 0);
            this.createInstallPackageLinkLabel.Name = "createInstallPackageLinkLabel";
            this.createInstallPackageLinkLabel.Size = new System.Drawing.Size(282, 13);
            this.createInstallPackageLinkLabel.TabIndex = 1;
            this.createInstallPackageLinkLabel.TabStop = true;
            this.createInstallPackageLinkLabel.Text = "Create Installation Package";
            this.createInstallPackageLinkLabel.Click += new System.EventHandler(this.createInstallPackageLinkLabel_Click);
            // 
            // emailPackageLabel
            // 
            this.emailPackageLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.emailPackageLabel.AutoSize = true;
            this.emailPackageLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.emailPackageLabel.Location = new System.Drawing.Point(62, 63);
            this.emailPackageLabel.Margin = new System.Windows.Forms.Padding(10);
            this.emailPackageLabel.Name = "emailPackageLabel";
            this.emailPackageLabel.Size = new System.Drawing.Size(282, 13);
            this.emailPackageLabel.TabIndex = 3;
            this.emailPackageLabel.TabStop = true;
            this.emailPackageLabel.Text = "Email Installation Package";
            this.emailPackageLabel.Click += new System.EventHandler(this.emailPackageLabel_Click);
            // 
            // installPackageDescLabel
            // 
            this.installPackageDescLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.installPackageDescLabel.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.installPackageDescLabel, 2);
            this.installPackageDescLabel.Location = new System.Drawing.Point(20, 112);
            this.installPackageDescLabel.Margin = new System.Windows.Forms.Padding(10);
            this.installPackageDescLabel.Name = "installPackageDescLabel";
            this.installPackageDescLabel.Size = new System.Drawing.Size(324, 48);
            this.installPackageDescLabel.TabIndex = 4;
            this.installPackageDescLabel.Text = "The installation package is intended for versioned 10.2 or greater Macintosh Opera" +
                "ting systems. Installation package for Macintosh Operating Systems versioned 10." +
                "1 and earlier, are available for";
            this.installPackageDescLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // installPackageAdminGroupBox
            // 
            this.installPackageAdminGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.installPackageAdminGroupBox, 2);
            this.installPackageAdminGroupBox.Controls.Add(this.adminMacPasswordTextbox);
            this.installPackageAdminGroupBox.Controls.Add(this.adminMacUserNameTextbox);
            this.installPackageAdminGroupBox.Location = new System.Drawing.Point(13, 173);
            this.installPackageAdminGroupBox.Name = "installPackageAdminGroupBox";
            this.installPackageAdminGroupBox.Size = new System.Drawing.Size(338, 107);
            this.installPackageAdminGroupBox.TabIndex = 5;
            this.installPackageAdminGroupBox.TabStop = false;
            this.installPackageAdminGroupBox.Text = "Administrative Credentials for Macintosh Installs";
            // 
            // adminMacPasswordTextbox
            // 
            this.adminMacPasswordTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.adminMacPasswordTextbox.AutoSize = true;
            this.adminMacPasswordTextbox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.adminMacPasswordTextbox.Caption = "Password:";
            this.adminMacPasswordTextbox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.auditPasConfigurationBindingSource, "InstallPassword", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.adminMacPasswordTextbox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.adminMacPasswordTextbox.FormKey = null;
            this.adminMacPasswordTextbox.HasPaddingForErrorIcon = true;
            this.adminMacPasswordTextbox.Location = new System.Drawing.Point(12, 60);
            this.adminMacPasswordTextbox.Margin = new System.Windows.Forms.Padding(10, 0, 10, 10);
            this.adminMacPasswordTextbox.Name = "adminMacPasswordTextbox";
            this.adminMacPasswordTextbox.PasswordChar = '*';
            this.adminMacPasswordTextbox.Size = new System.Drawing.Size(204, 35);
            this.adminMacPasswordTextbox.TabIndex = 1;
            // 
            // adminMacUserNameTextbox
            // 
            this.adminMacUserNameTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.adminMacUserNameTextbox.AutoSize = true;
            this.adminMacUserNameTextbox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.adminMacUserNameTextbox.Caption = "User Name:";
            this.adminMacUserNameTextbox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.auditPasConfigurationBindingSource, "InstallUserName", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.adminMacUserNameTextbox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.adminMacUserNameTextbox.FormKey = null;
            this.adminMacUserNameTextbox.HasPaddingForErrorIcon = true;
            this.adminMacUserNameTextbox.Location = new System.Drawing.Point(12, 18);
            this.adminMacUserNameTextbox.Margin = new System.Windows.Forms.Padding(10, 0, 10, 2);
            this.adminMacUserNameTextbox.Name = "adminMacUserNameTextbox";
            this.adminMacUserNameTextbox.Size = new System.Drawing.Size(204, 35);
            this.adminMacUserNameTextbox.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.createInstallPackagePicture, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.createInstallPackageLinkLabel, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.emailInstallPackagePicture, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.emailPackageLabel, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.installPackageDescLabel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.installPackageAdminGroupBox, 0, 3);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(10);
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 46.84685F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 53.15315F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 68F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 112F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(364, 293);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // installPackageTableOrganizer
            // 
            this.installPackageTableOrganizer.IsSettingTabIndexes = true;
            // 
            // createInstallPackagePicture
            // 
            this.createInstallPackagePicture.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.createInstallPackagePicture.Cursor = System.Windows.Forms.Cursors.Hand;
            this.createInstallPackagePicture.Image = global::BrariVan.Application.TechnicianClient.AddIn.Inventory.Properties.Resources.zip1;
            this.createInstallPackagePicture.Location = new System.Drawing.Point(10, 10);
            this.createInstallPackagePicture.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.createInstallPackagePicture.Name = "createInstallPackagePicture";
            this.createInstallPackagePicture.Size = new System.Drawing.Size(32, 32);
            this.createInstallPackagePicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.createInstallPackagePicture.TabIndex = 0;
            this.createInstallPackagePicture.TabStop = false;
            this.createInstallPackagePicture.Click += new System.EventHandler(this.createInstallPackageLinkLabel_Click);
            // 
            // emailInstallPackagePicture
            // 
            this.emailInstallPackagePicture.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.emailInstallPackagePicture.Cursor = System.Windows.Forms.Cursors.Hand;
            this.emailInstallPackagePicture.Image = global::BrariVan.Application.TechnicianClient.AddIn.Inventory.Properties.Resources.email1;
            this.emailInstallPackagePicture.Location = new System.Drawing.Point(10, 63);
            this.emailInstallPackagePicture.Margin = new System.Windows.Forms.Padding(0, 10, 10, 0);
            this.emailInstallPackagePicture.Name = "emailInstallPackagePicture";
            this.emailInstallPackagePicture.Size = new System.Drawing.Size(32, 32);
            this.emailInstallPackagePicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.emailInstallPackagePicture.TabIndex = 2;
            this.emailInstallPackagePicture.TabStop = false;
            this.emailInstallPackagePicture.Click += new System.EventHandler(this.emailPackageLabel_Click);
            // 
            // auditPasConfigurationBindingSource
            // 
            this.auditPasConfigurationBindingSource.DataSource = typeof(BrariVan.Business.Inventory.AuditPasConfiguration);
            // 
            // InstallPackagesMacAuditConfigurationPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            createInstallPackagePictureMetadata.ComponentName = "createInstallPackagePicture";
            createInstallPackagePictureMetadata.Id = -1;
            createInstallPackagePictureMetadata.ThisComponent = this.createInstallPackagePicture;
            createInstallPackageLinkLabelMetadata.ComponentName = "createInstallPackageLinkLabel";
            createInstallPackageLinkLabelMetadata.Id = 1630; //Create Installation Package
            createInstallPackageLinkLabelMetadata.ThisComponent = this.createInstallPackageLinkLabel;
            emailInstallPackagePictureMetadata.ComponentName = "emailInstallPackagePicture";
            emailInstallPackagePictureMetadata.Id = -1;
            emailInstallPackagePictureMetadata.ThisComponent = this.emailInstallPackagePicture;
            emailPackageLabelMetadata.ComponentName = "emailPackageLabel";
            emailPackageLabelMetadata.Id = 1631;
            emailPackageLabelMetadata.ThisComponent = this.emailPackageLabel;
            installPackageDescLabelMetadata.ComponentName = "installPackageDescLabel";
            installPackageDescLabelMetadata.Id = 1632; //The installation package is intended for versioned 10.2 or greater 
            installPackageDescLabelMetadata.ThisComponent = this.installPackageDescLabel;
            installPackageAdminGroupBoxMetadata.ComponentName = "installPackageAdminGroupBox";
            installPackageAdminGroupBoxMetadata.Id = 1633;
            installPackageAdminGroupBoxMetadata.ThisComponent = this.installPackageAdminGroupBox;
            adminMacPasswordTextboxMetadata.ComponentName = "BrariVanLabeledTextBox";
            adminMacPasswordTextboxMetadata.Id = 1635;
            adminMacPasswordTextboxMetadata.ThisComponent = this.adminMacPasswordTextbox;
            adminMacUserNameTextboxMetadata.ComponentName = "BrariVanLabeledTextBox";
            adminMacUserNameTextboxMetadata.Id = 1634;
            adminMacUserNameTextboxMetadata.ThisComponent = this.adminMacUserNameTextbox;
            this.MetadataIds.Add(createInstallPackagePictureMetadata);
            this.MetadataIds.Add(createInstallPackageLinkLabelMetadata);
            this.MetadataIds.Add(emailInstallPackagePictureMetadata);
            this.MetadataIds.Add(emailPackageLabelMetadata);
            this.MetadataIds.Add(installPackageDescLabelMetadata);
            this.MetadataIds.Add(installPackageAdminGroupBoxMetadata);
            this.MetadataIds.Add(adminMacPasswordTextboxMetadata);
            this.MetadataIds.Add(adminMacUserNameTextboxMetadata);
            this.MinimumSize = new System.Drawing.Size(367, 296);
            this.Name = "InstallPackagesMacAuditConfigurationPanel";
            this.Size = new System.Drawing.Size(367, 296);
            this.ConsolidateMetadataIds();
            this.installPackageAdminGroupBox.ResumeLayout(false);
            this.installPackageAdminGroupBox.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.createInstallPackagePicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emailInstallPackagePicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.auditPasConfigurationBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private BrariVan.Application.Framework.WinForms.BrariVanPictureBox createInstallPackagePicture;
        private BrariVan.Application.Framework.WinForms.BrariVanLinkLabel createInstallPackageLinkLabel;
        private BrariVan.Application.Framework.WinForms.BrariVanPictureBox emailInstallPackagePicture;
        private BrariVan.Application.Framework.WinForms.BrariVanLinkLabel emailPackageLabel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private BrariVan.Application.Framework.WinForms.BrariVanLabel installPackageDescLabel;
        private Framework.WinForms.BrariVanGroupBox installPackageAdminGroupBox;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox adminMacPasswordTextbox;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox adminMacUserNameTextbox;
        private Framework.WinForms.TableLayoutOrganizer installPackageTableOrganizer;
        private System.Windows.Forms.BindingSource auditPasConfigurationBindingSource;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;

    }
}
