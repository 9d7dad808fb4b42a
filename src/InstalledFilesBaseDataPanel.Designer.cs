using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory {
	partial class InstalledFilesBaseDataPanel {
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private BrariVanGrid installedFilesGrid;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
		private BrariVanLabeledViewComboBox viewFilterComboBox;
		private BrariVanContextMenuStrip gridContextMenu;
		private BrariVanToolStripMenuItem gridOpenFileMenuItem;
		private BrariVanToolStripMenuItem gridAlertMenuItem;
		private BrariVanToolStripMenuItem gridExcludedMenuItem;
		private BrariVanToolStripMenuItem gridManagedMenuItem;
		private BrariVanToolStripMenuItem gridUnidentifiedMenuItem;
		private BrariVanToolStripMenuItem gridAssociateMenuItem;
		private TableLayoutOrganizer tableLayoutOrganizer;
		private BrariVanContextMenuStrip changeButtonContextMenu;
		private BrariVanToolStripMenuItem changeButtonAlertMenuItem;
		private BrariVanToolStripMenuItem changeButtonExcludedMenuItem;
		private BrariVanToolStripMenuItem changeButtonManagedMenuItem;
		private BrariVanToolStripMenuItem changeButtonUnidentifiedMenuItem;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
		private BrariVanButton associateButton;
		private BrariVanButton changeButton;
		private BrariVanLabel descriptionLabel;

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			MetadataContainer metadataContainer1 = new MetadataContainer();
			MetadataLinkableContainer metadataLinkableContainer1 = new MetadataLinkableContainer();
			ViewDefinition viewDefinition1 = new ViewDefinition();
			FieldObject fieldObject1 = new FieldObject();
			FieldObject fieldObject2 = new FieldObject();
			FieldObject fieldObject3 = new FieldObject();
			FieldObject fieldObject4 = new FieldObject();
			ViewDefinition viewDefinition2 = new ViewDefinition();
			ViewDefinition viewDefinition3 = new ViewDefinition();
			ViewDefinition viewDefinition4 = new ViewDefinition();
			ViewDefinition viewDefinition5 = new ViewDefinition();
			MetadataLinkableContainer metadataLinkableContainer2 = new MetadataLinkableContainer();
			MetadataLinkableContainer metadataLinkableContainer3 = new MetadataLinkableContainer();
			MetadataLinkableContainer metadataLinkableContainer4 = new MetadataLinkableContainer();
			MetadataLinkableContainer metadataLinkableContainer5 = new MetadataLinkableContainer();
			MetadataLinkableContainer metadataLinkableContainer6 = new MetadataLinkableContainer();
			MetadataLinkableContainer metadataLinkableContainer7 = new MetadataLinkableContainer();
			MetadataLinkableContainer metadataLinkableContainer8 = new MetadataLinkableContainer();
			MetadataLinkableContainer metadataLinkableContainer9 = new MetadataLinkableContainer();
			MetadataLinkableContainer metadataLinkableContainer10 = new MetadataLinkableContainer();
			MetadataLinkableContainer metadataLinkableContainer11 = new MetadataLinkableContainer();
			MetadataLeaf metadataLeaf1 = new MetadataLeaf();
			MetadataContainer metadataContainer2 = new MetadataContainer();
			MetadataContainer metadataContainer3 = new MetadataContainer();
			MetadataLinkableContainer metadataLinkableContainer12 = new MetadataLinkableContainer();
			MetadataLeaf metadataLeaf2 = new MetadataLeaf();
			MetadataLeaf metadataLeaf3 = new MetadataLeaf();
			MetadataLeaf metadataLeaf4 = new MetadataLeaf();
			this.gridOpenFileMenuItem = new BrariVanToolStripMenuItem();
			this.gridAlertMenuItem = new BrariVanToolStripMenuItem();
			this.gridExcludedMenuItem = new BrariVanToolStripMenuItem();
			this.gridManagedMenuItem = new BrariVanToolStripMenuItem();
			this.gridUnidentifiedMenuItem = new BrariVanToolStripMenuItem();
			this.gridAssociateMenuItem = new BrariVanToolStripMenuItem();
			this.changeButtonAlertMenuItem = new BrariVanToolStripMenuItem();
			this.changeButtonExcludedMenuItem = new BrariVanToolStripMenuItem();
			this.changeButtonManagedMenuItem = new BrariVanToolStripMenuItem();
			this.changeButtonUnidentifiedMenuItem = new BrariVanToolStripMenuItem();
			this.descriptionLabel = new BrariVanLabel();
			this.installedFilesGrid = new BrariVanGrid();
			this.gridContextMenu = new BrariVanContextMenuStrip(this.components);
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.viewFilterComboBox = new BrariVanLabeledViewComboBox();
			this.associateButton = new BrariVanButton();
			this.changeButton = new BrariVanButton();
			this.tableLayoutOrganizer = new TableLayoutOrganizer(this.components);
			this.changeButtonContextMenu = new BrariVanContextMenuStrip(this.components);
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.gridContextMenu.SuspendLayout();
			this.changeButtonContextMenu.SuspendLayout();
			this.tableLayoutPanel.SuspendLayout();
			this.flowLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// gridOpenFileMenuItem
			// 
			this.gridOpenFileMenuItem.Name = "gridOpenFileMenuItem";
			this.gridOpenFileMenuItem.Size = new System.Drawing.Size(142, 22);
			this.gridOpenFileMenuItem.Text = "Open file";
			this.gridOpenFileMenuItem.Click += new System.EventHandler(this.gridEditSoftwareItemMenuItem_Click);
			// 
			// gridAlertMenuItem
			// 
			this.gridAlertMenuItem.Name = "gridAlertMenuItem";
			this.gridAlertMenuItem.Size = new System.Drawing.Size(142, 22);
			this.gridAlertMenuItem.Text = "Alert";
			this.gridAlertMenuItem.Click += new System.EventHandler(this.gridAlertMenuItem_Click);
			// 
			// gridExcludedMenuItem
			// 
			this.gridExcludedMenuItem.Name = "gridExcludedMenuItem";
			this.gridExcludedMenuItem.Size = new System.Drawing.Size(142, 22);
			this.gridExcludedMenuItem.Text = "Excluded";
			this.gridExcludedMenuItem.Click += new System.EventHandler(this.gridExcludedMenuItem_Click);
			// 
			// gridManagedMenuItem
			// 
			this.gridManagedMenuItem.Name = "gridManagedMenuItem";
			this.gridManagedMenuItem.Size = new System.Drawing.Size(142, 22);
			this.gridManagedMenuItem.Text = "Managed";
			this.gridManagedMenuItem.Click += new System.EventHandler(this.gridManagedMenuItem_Click);
			// 
			// gridUnidentifiedMenuItem
			// 
			this.gridUnidentifiedMenuItem.Name = "gridUnidentifiedMenuItem";
			this.gridUnidentifiedMenuItem.Size = new System.Drawing.Size(142, 22);
			this.gridUnidentifiedMenuItem.Text = "Unidentified";
			this.gridUnidentifiedMenuItem.Click += new System.EventHandler(this.gridUnidentifiedMenuItem_Click);
			// 
			// gridAssociateMenuItem
			// 
			this.gridAssociateMenuItem.Name = "gridAssociateMenuItem";
			this.gridAssociateMenuItem.Size = new System.Drawing.Size(142, 22);
			this.gridAssociateMenuItem.Text = "Associate";
			this.gridAssociateMenuItem.Click += new System.EventHandler(this.gridAssociateMenuItem_Click);
			// 
			// changeButtonAlertMenuItem
			// 
			this.changeButtonAlertMenuItem.Name = "changeButtonAlertMenuItem";
			this.changeButtonAlertMenuItem.Size = new System.Drawing.Size(142, 22);
			this.changeButtonAlertMenuItem.Text = "Alert";
			this.changeButtonAlertMenuItem.Click += new System.EventHandler(this.gridAlertMenuItem_Click);
			// 
			// changeButtonExcludedMenuItem
			// 
			this.changeButtonExcludedMenuItem.Name = "changeButtonExcludedMenuItem";
			this.changeButtonExcludedMenuItem.Size = new System.Drawing.Size(142, 22);
			this.changeButtonExcludedMenuItem.Text = "Excluded";
			this.changeButtonExcludedMenuItem.Click += new System.EventHandler(this.gridExcludedMenuItem_Click);
			// 
			// changeButtonManagedMenuItem
			// 
			this.changeButtonManagedMenuItem.Name = "changeButtonManagedMenuItem";
			this.changeButtonManagedMenuItem.Size = new System.Drawing.Size(142, 22);
			this.changeButtonManagedMenuItem.Text = "Managed";
			this.changeButtonManagedMenuItem.Click += new System.EventHandler(this.gridManagedMenuItem_Click);
			// 
			// changeButtonUnidentifiedMenuItem
			// 
			this.changeButtonUnidentifiedMenuItem.Name = "changeButtonUnidentifiedMenuItem";
			this.changeButtonUnidentifiedMenuItem.Size = new System.Drawing.Size(142, 22);
			this.changeButtonUnidentifiedMenuItem.Text = "Unidentified";
			this.changeButtonUnidentifiedMenuItem.Click += new System.EventHandler(this.gridUnidentifiedMenuItem_Click);
			// 
			// descriptionLabel
			// 
			this.descriptionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.descriptionLabel.AutoSize = true;
			this.tableLayoutPanel.SetColumnSpan(this.descriptionLabel, 2);
			this.descriptionLabel.Location = new System.Drawing.Point(0, 7);
			this.descriptionLabel.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
			this.descriptionLabel.Name = "descriptionLabel";
			this.descriptionLabel.Size = new System.Drawing.Size(474, 13);
			this.descriptionLabel.TabIndex = 3;
			this.descriptionLabel.Text = "Select a user to associate with the selected asset(s).";
			// 
			// installedFilesGrid
			// 
			this.installedFilesGrid.AllowPreviewing = false;
			this.installedFilesGrid.AllowViewManagement = false;
			this.tableLayoutPanel.SetColumnSpan(this.installedFilesGrid, 2);
			this.installedFilesGrid.ContextMenuStrip = this.gridContextMenu;
			this.installedFilesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.installedFilesGrid.Location = new System.Drawing.Point(0, 76);
			this.installedFilesGrid.Margin = new System.Windows.Forms.Padding(0, 10, 5, 0);
			metadataContainer1.ComponentName = "internalMenuStrip";
			metadataLinkableContainer1.ComponentName = null;
			metadataLinkableContainer1.Id = -1;
			metadataContainer1.MetadataIds.Add(metadataLinkableContainer1);
			this.installedFilesGrid.MetadataIds.Add(metadataContainer1);
			this.installedFilesGrid.Name = "installedFilesGrid";
			this.installedFilesGrid.Renderer.Source = null;
			this.installedFilesGrid.SaveSettings = true;
			this.installedFilesGrid.ShowGroupPanel = false;
			this.installedFilesGrid.ShowIndicator = false;
			this.installedFilesGrid.ShowStatus = true;
			this.installedFilesGrid.Size = new System.Drawing.Size(474, 251);
			this.installedFilesGrid.TabIndex = 1;
			fieldObject1.FieldName = "SoftwareId";
			fieldObject2.FieldName = "SoftwareType";
			viewDefinition1.HiddenFields.Add(fieldObject1);
			viewDefinition1.HiddenFields.Add(fieldObject2);
			viewDefinition1.HideKeyFields = false;
			fieldObject3.FieldName = "SoftwareId";
			fieldObject3.IsPrimaryKey = true;
			fieldObject4.FieldName = "SoftwareType";
			viewDefinition1.KeyFields.Add(fieldObject3);
			viewDefinition1.KeyFields.Add(fieldObject4);
			viewDefinition1.MaxRows = 5000;
			viewDefinition1.MetaDataKey = "vSOFTWARE_TITLE";
			viewDefinition1.TableName = "vSoftwareAlertFiles";
			viewDefinition2.MaxRows = 5000;
			viewDefinition2.MetaDataKey = "vSOFTWARE_TITLE";
			viewDefinition2.TableName = "vSoftwareAnomalies";
			viewDefinition3.MaxRows = 5000;
			viewDefinition3.MetaDataKey = "vSOFTWARE_TITLE";
			viewDefinition3.TableName = "vSoftwareExcludedFiles";
			viewDefinition4.MaxRows = 5000;
			viewDefinition4.MetaDataKey = "vSOFTWARE_TITLE";
			viewDefinition4.TableName = "vSoftwareManagedFiles";
			viewDefinition5.MaxRows = 5000;
			viewDefinition5.MetaDataKey = "vSOFTWARE_TITLE";
			viewDefinition5.TableName = "vSoftwareUnidentifiedFiles";
			this.installedFilesGrid.ViewDefinitions.Add(viewDefinition1);
			this.installedFilesGrid.ViewDefinitions.Add(viewDefinition2);
			this.installedFilesGrid.ViewDefinitions.Add(viewDefinition3);
			this.installedFilesGrid.ViewDefinitions.Add(viewDefinition4);
			this.installedFilesGrid.ViewDefinitions.Add(viewDefinition5);
			this.installedFilesGrid.ViewKey = "InstalledFiles.FilesGrid1";
			this.installedFilesGrid.ViewManagementType = default(ViewManagementType);
			this.installedFilesGrid.DoubleClick += new System.EventHandler(this.installedFilesGrid_ViewDoubleClick);
			this.installedFilesGrid.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.installedFilesGrid_SelectionChanged);
			this.installedFilesGrid.ConsolidateMetadataIds();
			// 
			// gridContextMenu
			// 
			this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.gridOpenFileMenuItem,
			this.toolStripMenuItem1,
			this.gridAlertMenuItem,
			this.gridExcludedMenuItem,
			this.gridManagedMenuItem,
			this.gridUnidentifiedMenuItem,
			this.toolStripMenuItem2,
			this.gridAssociateMenuItem});
			metadataLinkableContainer2.ComponentName = null;
			metadataLinkableContainer2.Id = 271;
			metadataLinkableContainer2.ThisComponent = this.gridOpenFileMenuItem;
			metadataLinkableContainer3.ComponentName = null;
			metadataLinkableContainer3.Id = 273;
			metadataLinkableContainer3.ThisComponent = this.gridAlertMenuItem;
			metadataLinkableContainer4.ComponentName = null;
			metadataLinkableContainer4.Id = 274;
			metadataLinkableContainer4.ThisComponent = this.gridExcludedMenuItem;
			metadataLinkableContainer5.ComponentName = null;
			metadataLinkableContainer5.Id = 275;
			metadataLinkableContainer5.ThisComponent = this.gridManagedMenuItem;
			metadataLinkableContainer6.ComponentName = null;
			metadataLinkableContainer6.Id = 276;
			metadataLinkableContainer6.ThisComponent = this.gridUnidentifiedMenuItem;
			metadataLinkableContainer7.ComponentName = null;
			metadataLinkableContainer7.Id = 277;
			metadataLinkableContainer7.ThisComponent = this.gridAssociateMenuItem;
			this.gridContextMenu.MetadataIds.Add(metadataLinkableContainer2);
			this.gridContextMenu.MetadataIds.Add(metadataLinkableContainer3);
			this.gridContextMenu.MetadataIds.Add(metadataLinkableContainer4);
			this.gridContextMenu.MetadataIds.Add(metadataLinkableContainer5);
			this.gridContextMenu.MetadataIds.Add(metadataLinkableContainer6);
			this.gridContextMenu.MetadataIds.Add(metadataLinkableContainer7);
			this.gridContextMenu.Name = "gridContextMenu";
			this.gridContextMenu.Size = new System.Drawing.Size(143, 148);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(139, 6);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(139, 6);
			// 
			// viewFilterComboBox
			// 
			this.viewFilterComboBox.Caption = "View:";
			this.viewFilterComboBox.CausesDirty = false;
			this.viewFilterComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.viewFilterComboBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.viewFilterComboBox.FormKey = null;
			this.viewFilterComboBox.Grid = this.installedFilesGrid;
			this.viewFilterComboBox.HasPaddingForErrorIcon = false;
			this.viewFilterComboBox.Location = new System.Drawing.Point(0, 30);
			this.viewFilterComboBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
			this.viewFilterComboBox.Name = "viewFilterComboBox";
			this.viewFilterComboBox.Size = new System.Drawing.Size(239, 36);
			this.viewFilterComboBox.TabIndex = 0;
			// 
			// associateButton
			// 
			this.associateButton.AutoSize = true;
			this.associateButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.associateButton.Location = new System.Drawing.Point(384, 0);
			this.associateButton.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
			this.associateButton.MaximumSize = new System.Drawing.Size(200, 23);
			this.associateButton.MinimumSize = new System.Drawing.Size(75, 23);
			this.associateButton.Name = "associateButton";
			this.associateButton.Size = new System.Drawing.Size(75, 23);
			this.associateButton.TabIndex = 4;
			this.associateButton.Text = "Associate";
			this.associateButton.UseVisualStyleBackColor = true;
			this.associateButton.Click += new System.EventHandler(this.associateButton_Click);
			// 
			// changeButton
			// 
			this.changeButton.AutoSize = true;
			this.changeButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.changeButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.changeButton.Location = new System.Drawing.Point(299, 0);
			this.changeButton.Margin = new System.Windows.Forms.Padding(0);
			this.changeButton.MaximumSize = new System.Drawing.Size(200, 23);
			this.changeButton.MinimumSize = new System.Drawing.Size(75, 23);
			this.changeButton.Name = "changeButton";
			this.changeButton.Size = new System.Drawing.Size(75, 23);
			this.changeButton.TabIndex = 2;
			this.changeButton.Text = "Change";
			this.changeButton.UseVisualStyleBackColor = true;
			this.changeButton.Click += new System.EventHandler(this.changeButton_Click);
			// 
			// tableLayoutOrganizer
			// 
			this.tableLayoutOrganizer.IsSettingTabIndexes = true;
			// 
			// changeButtonContextMenu
			// 
			this.changeButtonContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.changeButtonAlertMenuItem,
			this.changeButtonExcludedMenuItem,
			this.changeButtonManagedMenuItem,
			this.changeButtonUnidentifiedMenuItem});
			metadataLinkableContainer8.ComponentName = null;
			metadataLinkableContainer8.Id = 273;
			metadataLinkableContainer8.ThisComponent = this.changeButtonAlertMenuItem;
			metadataLinkableContainer9.ComponentName = null;
			metadataLinkableContainer9.Id = 274;
			metadataLinkableContainer9.ThisComponent = this.changeButtonExcludedMenuItem;
			metadataLinkableContainer10.ComponentName = null;
			metadataLinkableContainer10.Id = 275;
			metadataLinkableContainer10.ThisComponent = this.changeButtonManagedMenuItem;
			metadataLinkableContainer11.ComponentName = null;
			metadataLinkableContainer11.Id = 276;
			metadataLinkableContainer11.ThisComponent = this.changeButtonUnidentifiedMenuItem;
			this.changeButtonContextMenu.MetadataIds.Add(metadataLinkableContainer8);
			this.changeButtonContextMenu.MetadataIds.Add(metadataLinkableContainer9);
			this.changeButtonContextMenu.MetadataIds.Add(metadataLinkableContainer10);
			this.changeButtonContextMenu.MetadataIds.Add(metadataLinkableContainer11);
			this.changeButtonContextMenu.Name = "changeButtonContextMenu";
			this.changeButtonContextMenu.Size = new System.Drawing.Size(143, 92);
			// 
			// tableLayoutPanel
			// 
			this.tableLayoutPanel.ColumnCount = 2;
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel.Controls.Add(this.descriptionLabel, 0, 0);
			this.tableLayoutPanel.Controls.Add(this.installedFilesGrid, 0, 2);
			this.tableLayoutPanel.Controls.Add(this.viewFilterComboBox, 0, 1);
			this.tableLayoutPanel.Controls.Add(this.flowLayoutPanel, 0, 3);
			this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 15);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.tableLayoutPanel.RowCount = 4;
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.Size = new System.Drawing.Size(479, 360);
			this.tableLayoutPanel.TabIndex = 2;
			// 
			// flowLayoutPanel
			// 
			this.flowLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.flowLayoutPanel.AutoSize = true;
			this.flowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.flowLayoutPanel.CausesValidation = false;
			this.tableLayoutPanel.SetColumnSpan(this.flowLayoutPanel, 2);
			this.flowLayoutPanel.Controls.Add(this.associateButton);
			this.flowLayoutPanel.Controls.Add(this.changeButton);
			this.flowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.flowLayoutPanel.Location = new System.Drawing.Point(15, 337);
			this.flowLayoutPanel.Margin = new System.Windows.Forms.Padding(15, 10, 5, 0);
			this.flowLayoutPanel.Name = "flowLayoutPanel";
			this.flowLayoutPanel.Size = new System.Drawing.Size(459, 23);
			this.flowLayoutPanel.TabIndex = 2;
			this.flowLayoutPanel.WrapContents = false;
			// 
			// InstalledFilesBaseDataPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.tableLayoutPanel);
			metadataLeaf1.ComponentName = "descriptionLabel";
			metadataLeaf1.Id = 2590;
			metadataLeaf1.ThisComponent = this.descriptionLabel;
			metadataContainer2.ComponentName = "BrariVanGrid";
			metadataContainer3.ComponentName = "internalMenuStrip";
			metadataLinkableContainer12.ComponentName = null;
			metadataLinkableContainer12.Id = -1;
			metadataLinkableContainer12.ThisComponent = null;
			metadataContainer3.MetadataIds.Add(metadataLinkableContainer12);
			metadataContainer3.ThisComponent = null;
			metadataContainer2.MetadataIds.Add(metadataContainer3);
			metadataContainer2.ThisComponent = this.installedFilesGrid;
			metadataLeaf2.ComponentName = "BrariVanLabeledViewComboBox";
			metadataLeaf2.Id = 2585;
			metadataLeaf2.ThisComponent = this.viewFilterComboBox;
			metadataLeaf3.ComponentName = "associateButton";
			metadataLeaf3.Id = 123;
			metadataLeaf3.ThisComponent = this.associateButton;
			metadataLeaf4.ComponentName = "changeButton";
			metadataLeaf4.Id = 122;
			metadataLeaf4.ThisComponent = this.changeButton;
			this.MetadataIds.Add(metadataLeaf1);
			this.MetadataIds.Add(metadataContainer2);
			this.MetadataIds.Add(metadataLeaf2);
			this.MetadataIds.Add(metadataLeaf3);
			this.MetadataIds.Add(metadataLeaf4);
			this.MinimumSize = new System.Drawing.Size(450, 350);
			this.Name = "InstalledFilesBaseDataPanel";
			this.Size = new System.Drawing.Size(479, 360);
			this.ConsolidateMetadataIds();
			((System.Configuration.IPersistComponentSettings)(this.installedFilesGrid)).LoadComponentSettings();
			this.gridContextMenu.ResumeLayout(false);
			this.changeButtonContextMenu.ResumeLayout(false);
			this.tableLayoutPanel.ResumeLayout(false);
			this.tableLayoutPanel.PerformLayout();
			this.flowLayoutPanel.ResumeLayout(false);
			this.flowLayoutPanel.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
