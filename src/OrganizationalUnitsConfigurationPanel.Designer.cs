namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    partial class OrganizationalUnitsConfigurationPanel
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel baseTableLayoutPanel;
        private BrariVan.Application.Framework.WinForms.BrariVanLabel _organizationalUnitsBrariVanLabel;
        private BrariVan.Application.Framework.WinForms.TableLayoutOrganizer organizationUnitDialogTableLayoutOrganizer;
        private BrariVan.Application.Framework.WinForms.BrariVanListView _organizationUnitBrariVanListView;
        private System.Windows.Forms.ColumnHeader organizationalUnitsColumnHeader;
        private BrariVan.Application.Framework.WinForms.BrariVanButton _addOrganizationUnitBrariVanButton;
        private BrariVan.Application.Framework.WinForms.BrariVanButton _removeBrariVanButton;
        private System.Windows.Forms.FlowLayoutPanel buttonsFlowLayoutPanel;
        private System.Windows.Forms.ColumnHeader loginCredentialsColumnHeader;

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
            this._organizationalUnitsBrariVanLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this._organizationUnitBrariVanListView = new BrariVan.Application.Framework.WinForms.BrariVanListView(this.components);
            this.organizationalUnitsColumnHeader = new System.Windows.Forms.ColumnHeader();
            this._removeBrariVanButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this._addOrganizationUnitBrariVanButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.baseTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.buttonsFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.organizationUnitDialogTableLayoutOrganizer = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            this.loginCredentialsColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.baseTableLayoutPanel.SuspendLayout();
            this.buttonsFlowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _organizationalUnitsBrariVanLabel
            // 
            this._organizationalUnitsBrariVanLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._organizationalUnitsBrariVanLabel.AutoSize = true;
            this._organizationalUnitsBrariVanLabel.Location = new System.Drawing.Point(0, 0);
            this._organizationalUnitsBrariVanLabel.Margin = new System.Windows.Forms.Padding(0);
            this._organizationalUnitsBrariVanLabel.Name = "_organizationalUnitsBrariVanLabel";
            this._organizationalUnitsBrariVanLabel.Size = new System.Drawing.Size(464, 26);
            this._organizationalUnitsBrariVanLabel.TabIndex = 0;
            this._organizationalUnitsBrariVanLabel.Text = "You can specify the Organizational Units within your Windows Active Directory that" +
                " you want to scan for new assets.  Enter the units to be scanned.";
            // 
            // _organizationUnitBrariVanListView
            // 
            this._organizationUnitBrariVanListView.AllowColumnReorder = true;
            this._organizationUnitBrariVanListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._organizationUnitBrariVanListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.organizationalUnitsColumnHeader,
            this.loginCredentialsColumnHeader});
            this._organizationUnitBrariVanListView.FullRowSelect = true;
            this._organizationUnitBrariVanListView.Location = new System.Drawing.Point(0, 28);
            this._organizationUnitBrariVanListView.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this._organizationUnitBrariVanListView.Name = "_organizationUnitBrariVanListView";
            this._organizationUnitBrariVanListView.Size = new System.Drawing.Size(464, 222);
            this._organizationUnitBrariVanListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this._organizationUnitBrariVanListView.TabIndex = 1;
            this._organizationUnitBrariVanListView.UseCompatibleStateImageBehavior = false;
            this._organizationUnitBrariVanListView.View = System.Windows.Forms.View.Details;
            // 
            // organizationalUnitsColumnHeader
            // 
            this.organizationalUnitsColumnHeader.Text = "Organizational Units";
            this.organizationalUnitsColumnHeader.Width = 258;
            // 
            // _removeBrariVanButton
            // 
            this._removeBrariVanButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._removeBrariVanButton.Location = new System.Drawing.Point(389, 10);
            this._removeBrariVanButton.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this._removeBrariVanButton.Name = "_removeBrariVanButton";
            this._removeBrariVanButton.Size = new System.Drawing.Size(75, 23);
            this._removeBrariVanButton.TabIndex = 3;
            this._removeBrariVanButton.Text = "Remove";
            this._removeBrariVanButton.UseVisualStyleBackColor = true;
            this._removeBrariVanButton.Click += new System.EventHandler(this.removeBrariVanButton_Click);
            // 
            // _addOrganizationUnitBrariVanButton
            // 
            this._addOrganizationUnitBrariVanButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._addOrganizationUnitBrariVanButton.Location = new System.Drawing.Point(304, 10);
            this._addOrganizationUnitBrariVanButton.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this._addOrganizationUnitBrariVanButton.Name = "_addOrganizationUnitBrariVanButton";
            this._addOrganizationUnitBrariVanButton.Size = new System.Drawing.Size(75, 23);
            this._addOrganizationUnitBrariVanButton.TabIndex = 2;
            this._addOrganizationUnitBrariVanButton.Text = "Add";
            this._addOrganizationUnitBrariVanButton.UseVisualStyleBackColor = true;
            this._addOrganizationUnitBrariVanButton.Click += new System.EventHandler(this.AddOrganizationUnitBrariVanButton_Click);
            // 
            // baseTableLayoutPanel
            // 
            this.baseTableLayoutPanel.ColumnCount = 1;
            this.baseTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.baseTableLayoutPanel.Controls.Add(this._organizationalUnitsBrariVanLabel, 0, 0);
            this.baseTableLayoutPanel.Controls.Add(this._organizationUnitBrariVanListView, 0, 1);
            this.baseTableLayoutPanel.Controls.Add(this.buttonsFlowLayoutPanel, 0, 2);
            this.baseTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baseTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.baseTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.baseTableLayoutPanel.Name = "baseTableLayoutPanel";
            this.baseTableLayoutPanel.RowCount = 3;
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseTableLayoutPanel.Size = new System.Drawing.Size(464, 283);
            this.baseTableLayoutPanel.TabIndex = 0;
            // 
            // buttonsFlowLayoutPanel
            // 
            this.buttonsFlowLayoutPanel.AutoSize = true;
            this.buttonsFlowLayoutPanel.Controls.Add(this._removeBrariVanButton);
            this.buttonsFlowLayoutPanel.Controls.Add(this._addOrganizationUnitBrariVanButton);
            this.buttonsFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonsFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.buttonsFlowLayoutPanel.Location = new System.Drawing.Point(0, 250);
            this.buttonsFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.buttonsFlowLayoutPanel.Name = "buttonsFlowLayoutPanel";
            this.buttonsFlowLayoutPanel.Size = new System.Drawing.Size(464, 33);
            this.buttonsFlowLayoutPanel.TabIndex = 4;
            // 
            // organizationUnitDialogTableLayoutOrganizer
            // 
            this.organizationUnitDialogTableLayoutOrganizer.IsSettingTabIndexes = true;
            // 
            // loginCredentialsColumnHeader
            // 
            this.loginCredentialsColumnHeader.Text = "Login Credentials";
            this.loginCredentialsColumnHeader.Width = 268;
            // 
            // OrganizationalUnitsConfigurationPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.baseTableLayoutPanel);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            metadataLeaf1.ComponentName = "_organizationalUnitsBrariVanLabel";
            metadataLeaf1.Id = 1493;
            metadataLeaf1.ThisComponent = this._organizationalUnitsBrariVanLabel;
            metadataLeaf2.ComponentName = "_organizationUnitBrariVanListView";
            metadataLeaf2.Id = 2885;
            metadataLeaf2.ThisComponent = this._organizationUnitBrariVanListView;
            metadataLeaf3.ComponentName = "_removeBrariVanButton";
            metadataLeaf3.Id = 1495;
            metadataLeaf3.ThisComponent = this._removeBrariVanButton;
            metadataLeaf4.ComponentName = "_addOrganizationUnitBrariVanButton";
            metadataLeaf4.Id = 1494;
            metadataLeaf4.ThisComponent = this._addOrganizationUnitBrariVanButton;

            this.MetadataIds.Add(metadataLeaf1);
            this.MetadataIds.Add(metadataLeaf2);
            this.MetadataIds.Add(metadataLeaf3);
            this.MetadataIds.Add(metadataLeaf4);
            this.Name = "OrganizationalUnitsConfigurationPanel";
            this.Size = new System.Drawing.Size(464, 283);
            this.ConsolidateMetadataIds();
            this.baseTableLayoutPanel.ResumeLayout(false);
            this.baseTableLayoutPanel.PerformLayout();
            this.buttonsFlowLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
