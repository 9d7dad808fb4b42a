using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
	partial class InstalledProgramInformationDialog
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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			MetadataContainer gridMenuStripMetadataContainer = new MetadataContainer();
			MetadataLinkableContainer gridMenuStripMetadata = new MetadataLinkableContainer();
			ViewDefinition assetsWithProgramView = new ViewDefinition();
			FieldObject installedProgramIdHiddenField = new FieldObject();
			FieldObject workStationStateIdHiddenField = new FieldObject();
			FieldObject assetIdKeyField = new FieldObject();
			FieldObject authorizedKeyField = new FieldObject();
			FieldObject workStationStateIdKeyField = new FieldObject();
			MetadataLinkableContainer editAssetMetadata = new MetadataLinkableContainer();
			MetadataLinkableContainer licenseAssetMetadata = new MetadataLinkableContainer();
			MetadataLinkableContainer unlicenseAssetMetadata = new MetadataLinkableContainer();
			MetadataLeaf helpButtonMetadata = new MetadataLeaf();
			MetadataLeaf cancelButtonMetadata = new MetadataLeaf();
			MetadataLeaf acceptButtonMetadata = new MetadataLeaf();
			MetadataLeaf publisherMetadata = new MetadataLeaf();
			MetadataLeaf programNameMetadata = new MetadataLeaf();
			MetadataLeaf versionMetadata = new MetadataLeaf();
			MetadataLeaf softwareTitleMetadata = new MetadataLeaf();
			MetadataLeaf numberOfInstallationsMetadata = new MetadataLeaf();
			MetadataLeaf gridLabelMetadata = new MetadataLeaf();
			MetadataContainer gridMetadata = new MetadataContainer();
			MetadataLeaf numberOfOwnedInstallationsMetadata = new MetadataLeaf();
			MetadataLeaf numberOfLicensedInstallationsMetadata = new MetadataLeaf();
			MetadataLeaf numberOfUnlicensedInstallationsMetadata = new MetadataLeaf();
			MetadataContainer dialogButtonBarMetadata = new MetadataContainer();
			this.editAssetToolStripMenuItem = new BrariVanToolStripMenuItem();
			this.licenseAssetToolStripMenuItem = new BrariVanToolStripMenuItem();
			this.unlicenseAssetToolStripMenuItem = new BrariVanToolStripMenuItem();
			this.publisherTextBox = new BrariVanLabeledTextBox();
			this.installedSoftwareBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.programNameTextBox = new BrariVanLabeledTextBox();
			this.versionTextBox = new BrariVanLabeledTextBox();
			this.softwareTitleTextBox = new BrariVanLabeledTextBox();
			this.numberOfInstallationsTextBox = new BrariVanLabeledTextBox();
			this.gridLabel = new BrariVanLabel();
			this.assetsWithSoftwareGrid = new BrariVanGrid();
			this.installedProgramGridContextMenu = new BrariVanContextMenuStrip(this.components);
			this.numberOfOwnedInstallationsTextBox = new BrariVanLabeledTextBox();
			this.numberOfLicensedInstallationsTextBox = new BrariVanLabeledTextBox();
			this.numberOfUnlicensedInstallationsTextBox = new BrariVanLabeledTextBox();
			this.dialogButtonBar = new DialogButtonBar();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutOrganizer1 = new TableLayoutOrganizer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.installedSoftwareBindingSource)).BeginInit();
			this.installedProgramGridContextMenu.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// editAssetToolStripMenuItem
			// 
			this.editAssetToolStripMenuItem.Name = "editAssetToolStripMenuItem";
			this.editAssetToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
			this.editAssetToolStripMenuItem.Text = "Edit";
			this.editAssetToolStripMenuItem.Click += new System.EventHandler(this.editAssetToolStripMenuItem_Click);
			// 
			// licenseAssetToolStripMenuItem
			// 
			this.licenseAssetToolStripMenuItem.Name = "licenseAssetToolStripMenuItem";
			this.licenseAssetToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
			this.licenseAssetToolStripMenuItem.Text = "License";
			this.licenseAssetToolStripMenuItem.Click += new System.EventHandler(this.licenseAssetToolStripMenuItem_Click);
			// 
			// unlicenseAssetToolStripMenuItem
			// 
			this.unlicenseAssetToolStripMenuItem.Name = "unlicenseAssetToolStripMenuItem";
			this.unlicenseAssetToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
			this.unlicenseAssetToolStripMenuItem.Text = "UnLicense";
			this.unlicenseAssetToolStripMenuItem.Click += new System.EventHandler(this.unlicenseAssetToolStripMenuItem_Click);
			// 
			// publisherTextBox
			// 
			this.publisherTextBox.Caption = "";
			this.tableLayoutPanel1.SetColumnSpan(this.publisherTextBox, 3);
			this.publisherTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.installedSoftwareBindingSource, "Publisher", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
			this.publisherTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.publisherTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.publisherTextBox.FormKey = null;
			this.publisherTextBox.HasPaddingForErrorIcon = true;
			this.publisherTextBox.Location = new System.Drawing.Point(0, 0);
			this.publisherTextBox.Margin = new System.Windows.Forms.Padding(0);
			this.publisherTextBox.Name = "publisherTextBox";
			this.publisherTextBox.ReadOnly = true;
			this.publisherTextBox.Size = new System.Drawing.Size(627, 35);
			this.publisherTextBox.TabIndex = 0;
			// 
			// installedSoftwareBindingSource
			// 
			this.installedSoftwareBindingSource.DataSource = typeof(BrariVan.Core.BOM.Inventory.InstalledSoftware);
			// 
			// programNameTextBox
			// 
			this.programNameTextBox.Caption = "";
			this.tableLayoutPanel1.SetColumnSpan(this.programNameTextBox, 2);
			this.programNameTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.installedSoftwareBindingSource, "SoftwareTitle", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
			this.programNameTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.programNameTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.programNameTextBox.FormKey = null;
			this.programNameTextBox.HasPaddingForErrorIcon = true;
			this.programNameTextBox.Location = new System.Drawing.Point(0, 45);
			this.programNameTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
			this.programNameTextBox.Name = "programNameTextBox";
			this.programNameTextBox.ReadOnly = true;
			this.programNameTextBox.Size = new System.Drawing.Size(417, 35);
			this.programNameTextBox.TabIndex = 1;
			// 
			// versionTextBox
			// 
			this.versionTextBox.Caption = "";
			this.versionTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.installedSoftwareBindingSource, "Version", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
			this.versionTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.versionTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.versionTextBox.FormKey = null;
			this.versionTextBox.HasPaddingForErrorIcon = true;
			this.versionTextBox.Location = new System.Drawing.Point(427, 45);
			this.versionTextBox.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
			this.versionTextBox.Name = "versionTextBox";
			this.versionTextBox.ReadOnly = true;
			this.versionTextBox.Size = new System.Drawing.Size(200, 35);
			this.versionTextBox.TabIndex = 2;
			// 
			// softwareTitleTextBox
			// 
			this.softwareTitleTextBox.Caption = "";
			this.tableLayoutPanel1.SetColumnSpan(this.softwareTitleTextBox, 2);
			this.softwareTitleTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.softwareTitleTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.softwareTitleTextBox.FormKey = null;
			this.softwareTitleTextBox.HasPaddingForErrorIcon = true;
			this.softwareTitleTextBox.IsHyperLink = true;
			this.softwareTitleTextBox.Location = new System.Drawing.Point(0, 90);
			this.softwareTitleTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
			this.softwareTitleTextBox.Name = "softwareTitleTextBox";
			this.softwareTitleTextBox.ReadOnly = true;
			this.softwareTitleTextBox.Size = new System.Drawing.Size(417, 35);
			this.softwareTitleTextBox.TabIndex = 3;
			this.softwareTitleTextBox.HyperLinkDoubleClick += new System.EventHandler(this.softwareTitleTextBox_HyperLinkDoubleClick);
			// 
			// numberOfInstallationsTextBox
			// 
			this.numberOfInstallationsTextBox.Caption = "";
			this.numberOfInstallationsTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.numberOfInstallationsTextBox.FormKey = null;
			this.numberOfInstallationsTextBox.HasPaddingForErrorIcon = true;
			this.numberOfInstallationsTextBox.Location = new System.Drawing.Point(427, 90);
			this.numberOfInstallationsTextBox.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
			this.numberOfInstallationsTextBox.Name = "numberOfInstallationsTextBox";
			this.numberOfInstallationsTextBox.ReadOnly = true;
			this.numberOfInstallationsTextBox.Size = new System.Drawing.Size(199, 35);
			this.numberOfInstallationsTextBox.TabIndex = 4;
			// 
			// gridLabel
			// 
			this.gridLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.gridLabel.AutoSize = true;
			this.tableLayoutPanel1.SetColumnSpan(this.gridLabel, 3);
			this.gridLabel.Location = new System.Drawing.Point(0, 180);
			this.gridLabel.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
			this.gridLabel.Name = "gridLabel";
			this.gridLabel.Size = new System.Drawing.Size(627, 13);
			this.gridLabel.TabIndex = 5;
			this.gridLabel.Text = "Assets with Program:";
			// 
			// assetsWithSoftwareGrid
			// 
			this.assetsWithSoftwareGrid.AllowPreviewing = false;
			this.assetsWithSoftwareGrid.AllowViewManagement = false;
			this.tableLayoutPanel1.SetColumnSpan(this.assetsWithSoftwareGrid, 3);
			this.assetsWithSoftwareGrid.ContextMenuStrip = this.installedProgramGridContextMenu;
			this.assetsWithSoftwareGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.assetsWithSoftwareGrid.Location = new System.Drawing.Point(0, 193);
			this.assetsWithSoftwareGrid.Margin = new System.Windows.Forms.Padding(0);
			gridMenuStripMetadataContainer.ComponentName = "internalMenuStrip";
			gridMenuStripMetadata.ComponentName = null;
			gridMenuStripMetadata.Id = -1;
			gridMenuStripMetadataContainer.MetadataIds.Add(gridMenuStripMetadata);
			this.assetsWithSoftwareGrid.MetadataIds.Add(gridMenuStripMetadataContainer);
			this.assetsWithSoftwareGrid.MultiSelect = false;
			this.assetsWithSoftwareGrid.Name = "assetsWithSoftwareGrid";
			this.assetsWithSoftwareGrid.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
			this.assetsWithSoftwareGrid.Renderer.Source = null;
			this.assetsWithSoftwareGrid.SaveSettings = true;
			this.assetsWithSoftwareGrid.ShowAutoFilterRow = false;
			this.assetsWithSoftwareGrid.ShowGroupPanel = false;
			this.assetsWithSoftwareGrid.ShowIndicator = false;
			this.assetsWithSoftwareGrid.ShowStatus = true;
			this.assetsWithSoftwareGrid.Size = new System.Drawing.Size(627, 260);
			this.assetsWithSoftwareGrid.StoreFilter = false;
			this.assetsWithSoftwareGrid.StoreGrouping = false;
			this.assetsWithSoftwareGrid.TabIndex = 6;
			installedProgramIdHiddenField.FieldName = InstalledProgramIdFieldName;
			workStationStateIdHiddenField.FieldName = "WorkStationStateId";
			assetsWithProgramView.HiddenFields.Add(installedProgramIdHiddenField);
			assetsWithProgramView.HiddenFields.Add(workStationStateIdHiddenField);
			assetsWithProgramView.HideKeyFields = false;
			assetIdKeyField.FieldName = "ws_num";
			assetIdKeyField.IsPrimaryKey = true;
			authorizedKeyField.FieldName = "Authorized";
			workStationStateIdKeyField.FieldName = "WorkStationStateId";
			assetsWithProgramView.KeyFields.Add(assetIdKeyField);
			assetsWithProgramView.KeyFields.Add(authorizedKeyField);
			assetsWithProgramView.KeyFields.Add(workStationStateIdKeyField);
			assetsWithProgramView.MaxRows = 25;
			assetsWithProgramView.TableName = "vAssetsWithProgram";
			this.assetsWithSoftwareGrid.ViewDefinitions.Add(assetsWithProgramView);
			this.assetsWithSoftwareGrid.ViewKey = "InstalledProgramInformationDialog.vAssetsWithProgram";
			this.assetsWithSoftwareGrid.SelectedRowChanged += new System.EventHandler<RowChangedEventArgs>(this.assetsWithSoftwareGrid_SelectedRowChanged);
			this.assetsWithSoftwareGrid.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.assetsWithSoftwareGrid_SelectionChanged);
			this.assetsWithSoftwareGrid.DoubleClick += new System.EventHandler(this.assetsWithSoftwareGrid_DoubleClick);
			this.assetsWithSoftwareGrid.ConsolidateMetadataIds();
			// 
			// installedProgramGridContextMenu
			// 
			this.installedProgramGridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.editAssetToolStripMenuItem,
				this.licenseAssetToolStripMenuItem,
				this.unlicenseAssetToolStripMenuItem});
			editAssetMetadata.ComponentName = null;
			editAssetMetadata.Id = -1;
			editAssetMetadata.ThisComponent = this.editAssetToolStripMenuItem;
			licenseAssetMetadata.ComponentName = null;
			licenseAssetMetadata.Id = -1;
			licenseAssetMetadata.ThisComponent = this.licenseAssetToolStripMenuItem;
			unlicenseAssetMetadata.ComponentName = null;
			unlicenseAssetMetadata.Id = -1;
			unlicenseAssetMetadata.ThisComponent = this.unlicenseAssetToolStripMenuItem;
			this.installedProgramGridContextMenu.MetadataIds.Add(editAssetMetadata);
			this.installedProgramGridContextMenu.MetadataIds.Add(licenseAssetMetadata);
			this.installedProgramGridContextMenu.MetadataIds.Add(unlicenseAssetMetadata);
			this.installedProgramGridContextMenu.Name = "installedProgramGridContextMenu";
			this.installedProgramGridContextMenu.Size = new System.Drawing.Size(134, 70);
			// 
			// numberOfOwnedInstallationsTextBox
			// 
			this.numberOfOwnedInstallationsTextBox.Caption = "Owned:";
			this.numberOfOwnedInstallationsTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.installedSoftwareBindingSource, "LicensedCount", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
			this.numberOfOwnedInstallationsTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.numberOfOwnedInstallationsTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.numberOfOwnedInstallationsTextBox.FormKey = null;
			this.numberOfOwnedInstallationsTextBox.HasPaddingForErrorIcon = true;
			this.numberOfOwnedInstallationsTextBox.Location = new System.Drawing.Point(0, 135);
			this.numberOfOwnedInstallationsTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
			this.numberOfOwnedInstallationsTextBox.Name = "numberOfOwnedInstallationsTextBox";
			this.numberOfOwnedInstallationsTextBox.Size = new System.Drawing.Size(209, 35);
			this.numberOfOwnedInstallationsTextBox.TabIndex = 4;
			// 
			// numberOfLicensedInstallationsTextBox
			// 
			this.numberOfLicensedInstallationsTextBox.Caption = "Licensed Installations:";
			this.numberOfLicensedInstallationsTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.numberOfLicensedInstallationsTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.numberOfLicensedInstallationsTextBox.FormKey = null;
			this.numberOfLicensedInstallationsTextBox.HasPaddingForErrorIcon = true;
			this.numberOfLicensedInstallationsTextBox.Location = new System.Drawing.Point(219, 135);
			this.numberOfLicensedInstallationsTextBox.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
			this.numberOfLicensedInstallationsTextBox.Name = "numberOfLicensedInstallationsTextBox";
			this.numberOfLicensedInstallationsTextBox.ReadOnly = true;
			this.numberOfLicensedInstallationsTextBox.Size = new System.Drawing.Size(198, 35);
			this.numberOfLicensedInstallationsTextBox.TabIndex = 4;
			// 
			// numberOfUnlicensedInstallationsTextBox
			// 
			this.numberOfUnlicensedInstallationsTextBox.Caption = "UnLicensed Installations:";
			this.numberOfUnlicensedInstallationsTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.numberOfUnlicensedInstallationsTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.numberOfUnlicensedInstallationsTextBox.FormKey = null;
			this.numberOfUnlicensedInstallationsTextBox.HasPaddingForErrorIcon = true;
			this.numberOfUnlicensedInstallationsTextBox.Location = new System.Drawing.Point(427, 135);
			this.numberOfUnlicensedInstallationsTextBox.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
			this.numberOfUnlicensedInstallationsTextBox.Name = "numberOfUnlicensedInstallationsTextBox";
			this.numberOfUnlicensedInstallationsTextBox.ReadOnly = true;
			this.numberOfUnlicensedInstallationsTextBox.Size = new System.Drawing.Size(200, 35);
			this.numberOfUnlicensedInstallationsTextBox.TabIndex = 4;
			// 
			// dialogButtonBar
			// 
			this.dialogButtonBar.AutoSize = true;
			this.dialogButtonBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.dialogButtonBar.CancelResult = System.Windows.Forms.DialogResult.Cancel;
			this.dialogButtonBar.CausesValidation = false;
			this.dialogButtonBar.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.dialogButtonBar.FormDefaultButtons = true;
			this.dialogButtonBar.Location = new System.Drawing.Point(10, 463);
			this.dialogButtonBar.Margin = new System.Windows.Forms.Padding(0);
			helpButtonMetadata.ComponentName = "helpButton";
			helpButtonMetadata.Id = 268;
			cancelButtonMetadata.ComponentName = "cancelButton";
			cancelButtonMetadata.Id = 270;
			acceptButtonMetadata.ComponentName = "acceptButton";
			acceptButtonMetadata.Id = 4915;
			this.dialogButtonBar.MetadataIds.Add(helpButtonMetadata);
			this.dialogButtonBar.MetadataIds.Add(cancelButtonMetadata);
			this.dialogButtonBar.MetadataIds.Add(acceptButtonMetadata);
			this.dialogButtonBar.MinimumSize = new System.Drawing.Size(300, 23);
			this.dialogButtonBar.Name = "dialogButtonBar";
			this.dialogButtonBar.Padding = new System.Windows.Forms.Padding(0, 20, 5, 0);
			this.dialogButtonBar.Size = new System.Drawing.Size(627, 43);
			this.dialogButtonBar.TabIndex = 1;
			this.dialogButtonBar.HelpButtonClick += new System.EventHandler(this.dialogButtonBar_HelpButtonClick);
			this.dialogButtonBar.AcceptButtonClick += new System.EventHandler(this.dialogButtonBar_AcceptButtonClick);
			this.dialogButtonBar.CancelButtonClick += new System.EventHandler(this.dialogButtonBar_CancelButtonClick);
			this.dialogButtonBar.ConsolidateMetadataIds();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 3;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.34F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
			this.tableLayoutPanel1.Controls.Add(this.publisherTextBox, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.programNameTextBox, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.versionTextBox, 2, 1);
			this.tableLayoutPanel1.Controls.Add(this.softwareTitleTextBox, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.numberOfInstallationsTextBox, 2, 2);
			this.tableLayoutPanel1.Controls.Add(this.gridLabel, 0, 4);
			this.tableLayoutPanel1.Controls.Add(this.assetsWithSoftwareGrid, 0, 5);
			this.tableLayoutPanel1.Controls.Add(this.numberOfOwnedInstallationsTextBox, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.numberOfLicensedInstallationsTextBox, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.numberOfUnlicensedInstallationsTextBox, 2, 3);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
			this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 15);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 6;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(627, 453);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// tableLayoutOrganizer1
			// 
			this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
			// 
			// InstalledProgramInformationDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(642, 516);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.dialogButtonBar);
			this.FormMetadataId = 198;
			publisherMetadata.ComponentName = "BrariVanLabeledTextBox";
			publisherMetadata.Id = 199;
			publisherMetadata.ThisComponent = this.publisherTextBox;
			programNameMetadata.ComponentName = "BrariVanLabeledTextBox";
			programNameMetadata.Id = 200;
			programNameMetadata.ThisComponent = this.programNameTextBox;
			versionMetadata.ComponentName = "BrariVanLabeledTextBox";
			versionMetadata.Id = 201;
			versionMetadata.ThisComponent = this.versionTextBox;
			softwareTitleMetadata.ComponentName = "BrariVanLabeledTextBox";
			softwareTitleMetadata.Id = 202;
			softwareTitleMetadata.ThisComponent = this.softwareTitleTextBox;
			numberOfInstallationsMetadata.ComponentName = "BrariVanLabeledTextBox";
			numberOfInstallationsMetadata.Id = 203;
			numberOfInstallationsMetadata.ThisComponent = this.numberOfInstallationsTextBox;
			gridLabelMetadata.ComponentName = "gridLabel";
			gridLabelMetadata.Id = 204;
			gridLabelMetadata.ThisComponent = this.gridLabel;
			gridMetadata.ComponentName = "BrariVanGrid";
			gridMetadata.MetadataIds.Add(gridMenuStripMetadataContainer);
			gridMetadata.ThisComponent = this.assetsWithSoftwareGrid;
			numberOfOwnedInstallationsMetadata.ComponentName = "BrariVanLabeledTextBox";
			numberOfOwnedInstallationsMetadata.Id = 4648;
			numberOfOwnedInstallationsMetadata.ThisComponent = this.numberOfOwnedInstallationsTextBox;
			numberOfLicensedInstallationsMetadata.ComponentName = "BrariVanLabeledTextBox";
			numberOfLicensedInstallationsMetadata.Id = 4649;
			numberOfLicensedInstallationsMetadata.ThisComponent = this.numberOfLicensedInstallationsTextBox;
			numberOfUnlicensedInstallationsMetadata.ComponentName = "BrariVanLabeledTextBox";
			numberOfUnlicensedInstallationsMetadata.Id = 4650;
			numberOfUnlicensedInstallationsMetadata.ThisComponent = this.numberOfUnlicensedInstallationsTextBox;
			dialogButtonBarMetadata.ComponentName = "DialogButtonBar";
			dialogButtonBarMetadata.MetadataIds.Add(helpButtonMetadata);
			dialogButtonBarMetadata.MetadataIds.Add(cancelButtonMetadata);
			dialogButtonBarMetadata.MetadataIds.Add(acceptButtonMetadata);
			dialogButtonBarMetadata.ThisComponent = this.dialogButtonBar;
			this.MetadataIds.Add(publisherMetadata);
			this.MetadataIds.Add(programNameMetadata);
			this.MetadataIds.Add(versionMetadata);
			this.MetadataIds.Add(softwareTitleMetadata);
			this.MetadataIds.Add(numberOfInstallationsMetadata);
			this.MetadataIds.Add(gridLabelMetadata);
			this.MetadataIds.Add(gridMetadata);
			this.MetadataIds.Add(numberOfOwnedInstallationsMetadata);
			this.MetadataIds.Add(numberOfLicensedInstallationsMetadata);
			this.MetadataIds.Add(numberOfUnlicensedInstallationsMetadata);
			this.MetadataIds.Add(dialogButtonBarMetadata);
			this.MinimumSize = new System.Drawing.Size(500, 350);
			this.Name = "InstalledProgramInformationDialog";
			this.Padding = new System.Windows.Forms.Padding(10, 10, 5, 10);
			this.Text = "InstalledProgramInformationDialog";
			((System.ComponentModel.ISupportInitialize)(this.installedSoftwareBindingSource)).EndInit();
			((System.Configuration.IPersistComponentSettings)(this.assetsWithSoftwareGrid)).LoadComponentSettings();
			this.installedProgramGridContextMenu.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private BrariVanLabeledTextBox publisherTextBox;
		private BrariVanLabeledTextBox programNameTextBox;
		private BrariVanLabeledTextBox versionTextBox;
		private BrariVanLabeledTextBox softwareTitleTextBox;
		private BrariVanLabeledTextBox numberOfInstallationsTextBox;
		private BrariVanLabel gridLabel;
		private TableLayoutOrganizer tableLayoutOrganizer1;
		private DialogButtonBar dialogButtonBar;
		private System.Windows.Forms.BindingSource installedSoftwareBindingSource;
		private BrariVanGrid assetsWithSoftwareGrid;
		private BrariVanContextMenuStrip installedProgramGridContextMenu;
		private BrariVanToolStripMenuItem editAssetToolStripMenuItem;
		private BrariVanLabeledTextBox numberOfOwnedInstallationsTextBox;
		private BrariVanLabeledTextBox numberOfLicensedInstallationsTextBox;
		private BrariVanLabeledTextBox numberOfUnlicensedInstallationsTextBox;
		private BrariVanToolStripMenuItem licenseAssetToolStripMenuItem;
		private BrariVanToolStripMenuItem unlicenseAssetToolStripMenuItem;
	}
}
