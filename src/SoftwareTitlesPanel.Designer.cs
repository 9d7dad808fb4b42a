namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    partial class SoftwareTitlesPanel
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
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer4 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer2 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this.openTitleMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.assignLicenseMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.revokeLicenseMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.titlesGrid = new BrariVan.Application.Framework.WinForms.BrariVanGrid();
            this.gridContextMenuStrip = new BrariVan.Application.Framework.WinForms.BrariVanContextMenuStrip(this.components);
            this.revokeButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.assignButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.gridContextMenuStrip.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // openTitleMenuItem
            // 
            this.openTitleMenuItem.Name = "openTitleMenuItem";
            this.openTitleMenuItem.Size = new System.Drawing.Size(159, 22);
            this.openTitleMenuItem.Text = "Open Title";
            this.openTitleMenuItem.Click += new System.EventHandler(this.titlesGrid_DoubleClick);
            // 
            // assignLicenseMenuItem
            // 
            this.assignLicenseMenuItem.Name = "assignLicenseMenuItem";
            this.assignLicenseMenuItem.Size = new System.Drawing.Size(159, 22);
            this.assignLicenseMenuItem.Text = "Assign License";
            this.assignLicenseMenuItem.Click += new System.EventHandler(this.assignButton_Click);
            // 
            // revokeLicenseMenuItem
            // 
            this.revokeLicenseMenuItem.Name = "revokeLicenseMenuItem";
            this.revokeLicenseMenuItem.Size = new System.Drawing.Size(159, 22);
            this.revokeLicenseMenuItem.Text = "Revoke License";
            this.revokeLicenseMenuItem.Click += new System.EventHandler(this.revokeButton_Click);
            // 
            // titlesGrid
            // 
            this.titlesGrid.AllowPreviewing = false;
            this.titlesGrid.AllowViewManagement = false;
            this.titlesGrid.ContextMenuStrip = this.gridContextMenuStrip;
            this.titlesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.titlesGrid.Location = new System.Drawing.Point(0, 0);
            this.titlesGrid.Margin = new System.Windows.Forms.Padding(0);
            metadataContainer1.ComponentName = "internalMenuStrip";
            metadataLinkableContainer1.ComponentName = null;
            metadataLinkableContainer1.Id = -1;
            metadataContainer1.MetadataIds.Add(metadataLinkableContainer1);
            this.titlesGrid.MetadataIds.Add(metadataContainer1);
            this.titlesGrid.MultiSelect = false;
            this.titlesGrid.Name = "titlesGrid";
            this.titlesGrid.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.titlesGrid.Renderer.Source = null;
            this.titlesGrid.SaveSettings = true;
            this.titlesGrid.ShowAutoFilterRow = false;
            this.titlesGrid.ShowGroupPanel = false;
            this.titlesGrid.ShowIndicator = false;
            this.titlesGrid.ShowStatus = true;
            this.titlesGrid.Size = new System.Drawing.Size(366, 324);
            this.titlesGrid.TabIndex = 1;
            fieldObject1.FieldName = "TitleID";
            fieldObject2.FieldName = "WS_NUM";
            viewDefinition1.HiddenFields.Add(fieldObject1);
            viewDefinition1.HiddenFields.Add(fieldObject2);
            viewDefinition1.HideKeyFields = false;
            fieldObject3.FieldName = "WS_NUM";
            fieldObject4.FieldName = "TitleID";
            fieldObject4.IsPrimaryKey = true;
            fieldObject5.FieldName = "IsLicensed";
            viewDefinition1.KeyFields.Add(fieldObject3);
            viewDefinition1.KeyFields.Add(fieldObject4);
            viewDefinition1.KeyFields.Add(fieldObject5);
            viewDefinition1.MaxRows = 5000;
            viewDefinition1.TableName = "vAsset$SoftwareTitle";
            this.titlesGrid.ViewDefinitions.Add(viewDefinition1);
            this.titlesGrid.ViewKey = "SoftwareTitles.SoftwareGrid";
            this.titlesGrid.DoubleClick += new System.EventHandler(this.titlesGrid_DoubleClick);
            this.titlesGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.titlesGrid_KeyDown);
            this.titlesGrid.SelectedRowChanged += new System.EventHandler<BrariVan.Application.Framework.WinForms.RowChangedEventArgs>(this.titlesGrid_SelectedRowChanged);
            this.titlesGrid.ConsolidateMetadataIds();
            // 
            // gridContextMenuStrip
            // 
            this.gridContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openTitleMenuItem,
            this.assignLicenseMenuItem,
            this.revokeLicenseMenuItem});
            metadataLinkableContainer2.ComponentName = null;
            metadataLinkableContainer2.Id = -1;
            metadataLinkableContainer2.ThisComponent = this.openTitleMenuItem;
            metadataLinkableContainer3.ComponentName = null;
            metadataLinkableContainer3.Id = -1;
            metadataLinkableContainer3.ThisComponent = this.assignLicenseMenuItem;
            metadataLinkableContainer4.ComponentName = null;
            metadataLinkableContainer4.Id = -1;
            metadataLinkableContainer4.ThisComponent = this.revokeLicenseMenuItem;
            this.gridContextMenuStrip.MetadataIds.Add(metadataLinkableContainer2);
            this.gridContextMenuStrip.MetadataIds.Add(metadataLinkableContainer3);
            this.gridContextMenuStrip.MetadataIds.Add(metadataLinkableContainer4);
            this.gridContextMenuStrip.Name = "gridContextMenuStrip";
            this.gridContextMenuStrip.Size = new System.Drawing.Size(160, 70);
            // 
            // revokeButton
            // 
            this.revokeButton.AutoSize = true;
            this.revokeButton.Location = new System.Drawing.Point(266, 10);
            this.revokeButton.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.revokeButton.MaximumSize = new System.Drawing.Size(200, 23);
            this.revokeButton.MinimumSize = new System.Drawing.Size(75, 23);
            this.revokeButton.Name = "revokeButton";
            this.revokeButton.Size = new System.Drawing.Size(95, 23);
            this.revokeButton.TabIndex = 0;
            this.revokeButton.Text = "Revoke License";
            this.revokeButton.UseVisualStyleBackColor = true;
            this.revokeButton.Click += new System.EventHandler(this.revokeButton_Click);
            // 
            // assignButton
            // 
            this.assignButton.AutoSize = true;
            this.assignButton.Location = new System.Drawing.Point(168, 10);
            this.assignButton.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.assignButton.MaximumSize = new System.Drawing.Size(200, 23);
            this.assignButton.MinimumSize = new System.Drawing.Size(75, 23);
            this.assignButton.Name = "assignButton";
            this.assignButton.Size = new System.Drawing.Size(88, 23);
            this.assignButton.TabIndex = 1;
            this.assignButton.Text = "Assign License";
            this.assignButton.UseVisualStyleBackColor = true;
            this.assignButton.Click += new System.EventHandler(this.assignButton_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.revokeButton);
            this.flowLayoutPanel1.Controls.Add(this.assignButton);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 324);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(366, 33);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // SoftwareTitlesPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.titlesGrid);
            this.Controls.Add(this.flowLayoutPanel1);
            metadataContainer2.ComponentName = "BrariVanGrid";
            metadataContainer2.MetadataIds.Add(metadataContainer1);
            metadataContainer2.ThisComponent = this.titlesGrid;
            metadataLeaf1.ComponentName = "revokeButton";
            metadataLeaf1.Id = 3219;
            metadataLeaf1.ThisComponent = this.revokeButton;
            metadataLeaf2.ComponentName = "assignButton";
            metadataLeaf2.Id = 3218;
            metadataLeaf2.ThisComponent = this.assignButton;
            this.MetadataIds.Add(metadataContainer2);
            this.MetadataIds.Add(metadataLeaf1);
            this.MetadataIds.Add(metadataLeaf2);
            this.Name = "SoftwareTitlesPanel";
            this.Size = new System.Drawing.Size(366, 357);
            this.ConsolidateMetadataIds();
            this.titlesGrid.LoadComponentSettings();
            this.gridContextMenuStrip.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private BrariVan.Application.Framework.WinForms.BrariVanButton revokeButton;
        private BrariVan.Application.Framework.WinForms.BrariVanButton assignButton;
        private BrariVan.Application.Framework.WinForms.BrariVanGrid titlesGrid;
        private BrariVan.Application.Framework.WinForms.BrariVanContextMenuStrip gridContextMenuStrip;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem openTitleMenuItem;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem assignLicenseMenuItem;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem revokeLicenseMenuItem;
    }
}
