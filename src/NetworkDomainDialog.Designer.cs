namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    public partial class NetworkDomainDialog
    {
        #region Private Members
        
        private global::BrariVan.Application.Framework.WinForms.BrariVanLabel _networkDomainsInfoBrariVanLabel;
        private global::BrariVan.Application.Framework.WinForms.BrariVanLabel _multipleSelectionBrariVanLabel;
        private global::BrariVan.Application.Framework.WinForms.BrariVanLabel _logonCredentialsBrariVanLabel;
        private System.Windows.Forms.TableLayoutPanel baseNetworkDomainsTableLayoutPanel;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox _userNameBrariVanLabeledTextBox;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox _passwordBrariVanLabeledTextBox;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox _confirmPasswordBrariVanLabeledTextBox;
        private BrariVan.Application.Framework.WinForms.BrariVanButton _okBrariVanButton;
        private BrariVan.Application.Framework.WinForms.BrariVanButton _refreshBrariVanButton;
        private BrariVan.Application.Framework.WinForms.BrariVanListView _domainListBrariVanListView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ImageList domainImageList;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private BrariVan.Application.Framework.WinForms.BrariVanButton _cancelBrariVanButton;

        #endregion

        #region Methods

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            global::BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new global::BrariVan.Application.Framework.WinForms.MetadataLeaf();
            global::BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new global::BrariVan.Application.Framework.WinForms.MetadataLeaf();
            global::BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new global::BrariVan.Application.Framework.WinForms.MetadataLeaf();
            global::BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf4 = new global::BrariVan.Application.Framework.WinForms.MetadataLeaf();
            global::BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf5 = new global::BrariVan.Application.Framework.WinForms.MetadataLeaf();
            global::BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf6 = new global::BrariVan.Application.Framework.WinForms.MetadataLeaf();
            global::BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf7 = new global::BrariVan.Application.Framework.WinForms.MetadataLeaf();
            global::BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf8 = new global::BrariVan.Application.Framework.WinForms.MetadataLeaf();
            global::BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf9 = new global::BrariVan.Application.Framework.WinForms.MetadataLeaf();
            global::BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf10 = new global::BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this._networkDomainsInfoBrariVanLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this._multipleSelectionBrariVanLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this._logonCredentialsBrariVanLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this._userNameBrariVanLabeledTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this._passwordBrariVanLabeledTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this._confirmPasswordBrariVanLabeledTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this._okBrariVanButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this._cancelBrariVanButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this._refreshBrariVanButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this._domainListBrariVanListView = new BrariVan.Application.Framework.WinForms.BrariVanListView(this.components);
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.domainImageList = new System.Windows.Forms.ImageList(this.components);
            this.baseNetworkDomainsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.baseNetworkDomainsTableLayoutPanel.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _networkDomainsInfoBrariVanLabel
            // 
            this._networkDomainsInfoBrariVanLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this._networkDomainsInfoBrariVanLabel.AutoSize = true;
            this.baseNetworkDomainsTableLayoutPanel.SetColumnSpan(this._networkDomainsInfoBrariVanLabel, 2);
            this._networkDomainsInfoBrariVanLabel.Location = new System.Drawing.Point(0, 0);
            this._networkDomainsInfoBrariVanLabel.Margin = new System.Windows.Forms.Padding(0);
            this._networkDomainsInfoBrariVanLabel.Name = "_networkDomainsInfoBrariVanLabel";
            this._networkDomainsInfoBrariVanLabel.Size = new System.Drawing.Size(448, 26);
            this._networkDomainsInfoBrariVanLabel.TabIndex = 0;
            this._networkDomainsInfoBrariVanLabel.Text = "Select the Windows network domains to add to the list of domains used during netwo" +
                "rk scans for new assets.";
            // 
            // _multipleSelectionBrariVanLabel
            // 
            this._multipleSelectionBrariVanLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this._multipleSelectionBrariVanLabel.AutoSize = true;
            this.baseNetworkDomainsTableLayoutPanel.SetColumnSpan(this._multipleSelectionBrariVanLabel, 2);
            this._multipleSelectionBrariVanLabel.Location = new System.Drawing.Point(0, 36);
            this._multipleSelectionBrariVanLabel.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this._multipleSelectionBrariVanLabel.Name = "_multipleSelectionBrariVanLabel";
            this._multipleSelectionBrariVanLabel.Size = new System.Drawing.Size(448, 13);
            this._multipleSelectionBrariVanLabel.TabIndex = 1;
            this._multipleSelectionBrariVanLabel.Text = "Press and hold the Control or Shift key while selecting multiple domains.";
            // 
            // _logonCredentialsBrariVanLabel
            // 
            this._logonCredentialsBrariVanLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this._logonCredentialsBrariVanLabel.AutoSize = true;
            this._logonCredentialsBrariVanLabel.Location = new System.Drawing.Point(0, 59);
            this._logonCredentialsBrariVanLabel.Margin = new System.Windows.Forms.Padding(0, 10, 15, 0);
            this._logonCredentialsBrariVanLabel.Name = "_logonCredentialsBrariVanLabel";
            this._logonCredentialsBrariVanLabel.Size = new System.Drawing.Size(209, 26);
            this._logonCredentialsBrariVanLabel.TabIndex = 2;
            this._logonCredentialsBrariVanLabel.Text = "Specify the Logon credentials to use when scanning the selected domains.";
            // 
            // _userNameBrariVanLabeledTextBox
            // 
            this._userNameBrariVanLabeledTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this._userNameBrariVanLabeledTextBox.Caption = "User Name";
            this._userNameBrariVanLabeledTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this._userNameBrariVanLabeledTextBox.FormKey = null;
            this._userNameBrariVanLabeledTextBox.HasPaddingForErrorIcon = true;
            this._userNameBrariVanLabeledTextBox.Location = new System.Drawing.Point(0, 95);
            this._userNameBrariVanLabeledTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 15, 0);
            this._userNameBrariVanLabeledTextBox.Name = "_userNameBrariVanLabeledTextBox";
            this._userNameBrariVanLabeledTextBox.Size = new System.Drawing.Size(209, 35);
            this._userNameBrariVanLabeledTextBox.TabIndex = 3;
            // 
            // _passwordBrariVanLabeledTextBox
            // 
            this._passwordBrariVanLabeledTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this._passwordBrariVanLabeledTextBox.Caption = "Password";
            this._passwordBrariVanLabeledTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this._passwordBrariVanLabeledTextBox.FormKey = null;
            this._passwordBrariVanLabeledTextBox.HasPaddingForErrorIcon = true;
            this._passwordBrariVanLabeledTextBox.Location = new System.Drawing.Point(0, 140);
            this._passwordBrariVanLabeledTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 15, 0);
            this._passwordBrariVanLabeledTextBox.Name = "_passwordBrariVanLabeledTextBox";
            this._passwordBrariVanLabeledTextBox.PasswordChar = '*';
            this._passwordBrariVanLabeledTextBox.Size = new System.Drawing.Size(209, 35);
            this._passwordBrariVanLabeledTextBox.TabIndex = 4;
            // 
            // _confirmPasswordBrariVanLabeledTextBox
            // 
            this._confirmPasswordBrariVanLabeledTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this._confirmPasswordBrariVanLabeledTextBox.Caption = "Confirm Password";
            this._confirmPasswordBrariVanLabeledTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this._confirmPasswordBrariVanLabeledTextBox.FormKey = null;
            this._confirmPasswordBrariVanLabeledTextBox.HasPaddingForErrorIcon = true;
            this._confirmPasswordBrariVanLabeledTextBox.Location = new System.Drawing.Point(0, 185);
            this._confirmPasswordBrariVanLabeledTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 15, 0);
            this._confirmPasswordBrariVanLabeledTextBox.Name = "_confirmPasswordBrariVanLabeledTextBox";
            this._confirmPasswordBrariVanLabeledTextBox.PasswordChar = '*';
            this._confirmPasswordBrariVanLabeledTextBox.Size = new System.Drawing.Size(209, 35);
            this._confirmPasswordBrariVanLabeledTextBox.TabIndex = 5;
            // 
            // _okBrariVanButton
            // 
            this._okBrariVanButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._okBrariVanButton.Location = new System.Drawing.Point(0, 20);
            this._okBrariVanButton.Margin = new System.Windows.Forms.Padding(0, 20, 10, 0);
            this._okBrariVanButton.Name = "_okBrariVanButton";
            this._okBrariVanButton.Size = new System.Drawing.Size(75, 23);
            this._okBrariVanButton.TabIndex = 8;
            this._okBrariVanButton.Text = "OK";
            this._okBrariVanButton.UseVisualStyleBackColor = true;
            this._okBrariVanButton.Click += new System.EventHandler(this.okBrariVanButton_Click);
            // 
            // _cancelBrariVanButton
            // 
            this._cancelBrariVanButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._cancelBrariVanButton.Location = new System.Drawing.Point(85, 20);
            this._cancelBrariVanButton.Margin = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this._cancelBrariVanButton.Name = "_cancelBrariVanButton";
            this._cancelBrariVanButton.Size = new System.Drawing.Size(75, 23);
            this._cancelBrariVanButton.TabIndex = 9;
            this._cancelBrariVanButton.Text = "Cancel";
            this._cancelBrariVanButton.UseVisualStyleBackColor = true;
            this._cancelBrariVanButton.Click += new System.EventHandler(this.cancelBrariVanButton_Click_1);
            // 
            // _refreshBrariVanButton
            // 
            this._refreshBrariVanButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._refreshBrariVanButton.Location = new System.Drawing.Point(373, 313);
            this._refreshBrariVanButton.Margin = new System.Windows.Forms.Padding(15, 10, 0, 0);
            this._refreshBrariVanButton.Name = "_refreshBrariVanButton";
            this._refreshBrariVanButton.Size = new System.Drawing.Size(75, 23);
            this._refreshBrariVanButton.TabIndex = 7;
            this._refreshBrariVanButton.Text = "Refresh";
            this._refreshBrariVanButton.UseVisualStyleBackColor = true;
            // 
            // _domainListBrariVanListView
            // 
            this._domainListBrariVanListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._domainListBrariVanListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this._domainListBrariVanListView.FullRowSelect = true;
            this._domainListBrariVanListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this._domainListBrariVanListView.LargeImageList = this.domainImageList;
            this._domainListBrariVanListView.Location = new System.Drawing.Point(239, 59);
            this._domainListBrariVanListView.Margin = new System.Windows.Forms.Padding(15, 10, 0, 0);
            this._domainListBrariVanListView.Name = "_domainListBrariVanListView";
            this.baseNetworkDomainsTableLayoutPanel.SetRowSpan(this._domainListBrariVanListView, 4);
            this._domainListBrariVanListView.Size = new System.Drawing.Size(209, 244);
            this._domainListBrariVanListView.SmallImageList = this.domainImageList;
            this._domainListBrariVanListView.StateImageList = this.domainImageList;
            this._domainListBrariVanListView.TabIndex = 6;
            this._domainListBrariVanListView.UseCompatibleStateImageBehavior = false;
            this._domainListBrariVanListView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "";
            this.columnHeader1.Width = 193;
            // 
            // domainImageList
            // 
            this.domainImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.domainImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.domainImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // baseNetworkDomainsTableLayoutPanel
            // 
            this.baseNetworkDomainsTableLayoutPanel.ColumnCount = 2;
            this.baseNetworkDomainsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.baseNetworkDomainsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.baseNetworkDomainsTableLayoutPanel.Controls.Add(this._networkDomainsInfoBrariVanLabel, 0, 0);
            this.baseNetworkDomainsTableLayoutPanel.Controls.Add(this._multipleSelectionBrariVanLabel, 0, 1);
            this.baseNetworkDomainsTableLayoutPanel.Controls.Add(this._logonCredentialsBrariVanLabel, 0, 2);
            this.baseNetworkDomainsTableLayoutPanel.Controls.Add(this._userNameBrariVanLabeledTextBox, 0, 3);
            this.baseNetworkDomainsTableLayoutPanel.Controls.Add(this._passwordBrariVanLabeledTextBox, 0, 4);
            this.baseNetworkDomainsTableLayoutPanel.Controls.Add(this._confirmPasswordBrariVanLabeledTextBox, 0, 5);
            this.baseNetworkDomainsTableLayoutPanel.Controls.Add(this.flowLayoutPanel1, 1, 7);
            this.baseNetworkDomainsTableLayoutPanel.Controls.Add(this._refreshBrariVanButton, 1, 6);
            this.baseNetworkDomainsTableLayoutPanel.Controls.Add(this._domainListBrariVanListView, 1, 2);
            this.baseNetworkDomainsTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baseNetworkDomainsTableLayoutPanel.Location = new System.Drawing.Point(10, 10);
            this.baseNetworkDomainsTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.baseNetworkDomainsTableLayoutPanel.Name = "baseNetworkDomainsTableLayoutPanel";
            this.baseNetworkDomainsTableLayoutPanel.RowCount = 8;
            this.baseNetworkDomainsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseNetworkDomainsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseNetworkDomainsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseNetworkDomainsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseNetworkDomainsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseNetworkDomainsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.baseNetworkDomainsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseNetworkDomainsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseNetworkDomainsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.baseNetworkDomainsTableLayoutPanel.Size = new System.Drawing.Size(448, 379);
            this.baseNetworkDomainsTableLayoutPanel.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.Controls.Add(this._okBrariVanButton);
            this.flowLayoutPanel1.Controls.Add(this._cancelBrariVanButton);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(286, 336);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(162, 43);
            this.flowLayoutPanel1.TabIndex = 8;
            // 
            // NetworkDomainDialog
            // 
            this.AcceptButton = this._okBrariVanButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._cancelBrariVanButton;
            this.ClientSize = new System.Drawing.Size(468, 399);
            this.Controls.Add(this.baseNetworkDomainsTableLayoutPanel);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormMetadataId = 3115;
            metadataLeaf1.ComponentName = "_networkDomainsInfoBrariVanLabel";
            metadataLeaf1.Id = 3116;
            metadataLeaf1.ThisComponent = this._networkDomainsInfoBrariVanLabel;
            metadataLeaf2.ComponentName = "_multipleSelectionBrariVanLabel";
            metadataLeaf2.Id = 6340;
            metadataLeaf2.ThisComponent = this._multipleSelectionBrariVanLabel;
            metadataLeaf3.ComponentName = "_logonCredentialsBrariVanLabel";
            metadataLeaf3.Id = 6341;
            metadataLeaf3.ThisComponent = this._logonCredentialsBrariVanLabel;
            metadataLeaf4.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf4.Id = 3117;
            metadataLeaf4.ThisComponent = this._userNameBrariVanLabeledTextBox;
            metadataLeaf5.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf5.Id = 3118;
            metadataLeaf5.ThisComponent = this._passwordBrariVanLabeledTextBox;
            metadataLeaf6.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf6.Id = 3119;
            metadataLeaf6.ThisComponent = this._confirmPasswordBrariVanLabeledTextBox;
            metadataLeaf7.ComponentName = "_okBrariVanButton";
            metadataLeaf7.Id = 3121;
            metadataLeaf7.ThisComponent = this._okBrariVanButton;
            metadataLeaf8.ComponentName = "_cancelBrariVanButton";
            metadataLeaf8.Id = 3122;
            metadataLeaf8.ThisComponent = this._cancelBrariVanButton;
            metadataLeaf9.ComponentName = "_refreshBrariVanButton";
            metadataLeaf9.Id = 3123;
            metadataLeaf9.ThisComponent = this._refreshBrariVanButton;
            metadataLeaf10.ComponentName = "_domainListBrariVanListView";
            metadataLeaf10.Id = -1;
            metadataLeaf10.ThisComponent = this._domainListBrariVanListView;
            this.MetadataIds.Add(metadataLeaf1);
            this.MetadataIds.Add(metadataLeaf2);
            this.MetadataIds.Add(metadataLeaf3);
            this.MetadataIds.Add(metadataLeaf4);
            this.MetadataIds.Add(metadataLeaf5);
            this.MetadataIds.Add(metadataLeaf6);
            this.MetadataIds.Add(metadataLeaf7);
            this.MetadataIds.Add(metadataLeaf8);
            this.MetadataIds.Add(metadataLeaf9);
            this.MetadataIds.Add(metadataLeaf10);
            this.MinimumSize = new System.Drawing.Size(476, 426);
            this.Name = "NetworkDomainDialog";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Text = "Select Network Domains";
            this.baseNetworkDomainsTableLayoutPanel.ResumeLayout(false);
            this.baseNetworkDomainsTableLayoutPanel.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
