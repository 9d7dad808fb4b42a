namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
  partial class AssetDiscoveryProgressDialog
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;

    private BrariVan.Application.Framework.WinForms.DialogButtonBar dialogButtonBar;
    private System.Windows.Forms.Timer assetDiscoveryProgressTimer;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private BrariVan.Application.Framework.WinForms.BrariVanLabel scanStatusLabel;
    private BrariVan.Application.Framework.WinForms.BrariVanGrid assetScanResultsGrid;
    private BrariVan.Application.Framework.WinForms.TableLayoutOrganizer tableLayoutOrganizer1;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }

      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      BrariVan.Application.Framework.WinForms.MetadataContainer internalMenuStripMetadata = new BrariVan.Application.Framework.WinForms.MetadataContainer();
      BrariVan.Application.Framework.WinForms.MetadataLinkableContainer internalMenuStripLinkableMetadata = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
      BrariVan.Application.Framework.WinForms.ViewDefinition scanEventsViewDefinition = new BrariVan.Application.Framework.WinForms.ViewDefinition();
      BrariVan.Application.Framework.WinForms.FieldObject idField = new BrariVan.Application.Framework.WinForms.FieldObject();
      BrariVan.Application.Framework.WinForms.MetadataLeaf helpButtonMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
      BrariVan.Application.Framework.WinForms.MetadataLeaf cancelButtonMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
      BrariVan.Application.Framework.WinForms.MetadataLeaf acceptButtonMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
      BrariVan.Application.Framework.WinForms.MetadataLeaf scanStatusLabelMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
      BrariVan.Application.Framework.WinForms.MetadataContainer gridMetadata = new BrariVan.Application.Framework.WinForms.MetadataContainer();
      BrariVan.Application.Framework.WinForms.MetadataContainer buttonBarMetadata = new BrariVan.Application.Framework.WinForms.MetadataContainer();
      this.scanStatusLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
      this.assetScanResultsGrid = new BrariVan.Application.Framework.WinForms.BrariVanGrid();
      this.dialogButtonBar = new BrariVan.Application.Framework.WinForms.DialogButtonBar();
      this.assetDiscoveryProgressTimer = new System.Windows.Forms.Timer(this.components);
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.tableLayoutOrganizer1 = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
      this.tableLayoutPanel1.SuspendLayout();
      this.SuspendLayout();
      //
      // scanStatusLabel
      //
      this.scanStatusLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.scanStatusLabel.AutoSize = true;
      this.scanStatusLabel.Location = new System.Drawing.Point(0, 0);
      this.scanStatusLabel.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
      this.scanStatusLabel.Name = "scanStatusLabel";
      this.scanStatusLabel.Size = new System.Drawing.Size(365, 13);
      this.scanStatusLabel.TabIndex = 0;
      this.scanStatusLabel.Text = "Scan in progress...";
      //
      // assetScanResultsGrid
      //
      this.assetScanResultsGrid.AllowColumnMenu = false;
      this.assetScanResultsGrid.AllowFiltering = false;
      this.assetScanResultsGrid.AllowPreviewing = false;
      this.assetScanResultsGrid.AllowViewManagement = false;
      this.assetScanResultsGrid.AutoSaveViews = false;
      this.assetScanResultsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
      this.assetScanResultsGrid.Location = new System.Drawing.Point(0, 23);
      this.assetScanResultsGrid.Margin = new System.Windows.Forms.Padding(0, 10, 5, 0);
      internalMenuStripMetadata.ComponentName = "internalMenuStrip";
      internalMenuStripLinkableMetadata.ComponentName = null;
      internalMenuStripLinkableMetadata.Id = -1;
      internalMenuStripMetadata.MetadataIds.Add(internalMenuStripLinkableMetadata);
      this.assetScanResultsGrid.MetadataIds.Add(internalMenuStripMetadata);
      this.assetScanResultsGrid.Name = "assetScanResultsGrid";
      this.assetScanResultsGrid.Renderer.Source = null;
      this.assetScanResultsGrid.SaveSettings = true;
      this.assetScanResultsGrid.ShowAutoFilterRow = false;
      this.assetScanResultsGrid.ShowGroupPanel = false;
      this.assetScanResultsGrid.ShowIndicator = false;
      this.assetScanResultsGrid.Size = new System.Drawing.Size(365, 220);
      this.assetScanResultsGrid.StoreFilter = false;
      this.assetScanResultsGrid.StoreGrouping = false;
      this.assetScanResultsGrid.StoreSorting = false;
      this.assetScanResultsGrid.TabIndex = 1;
      idField.FieldName = "ID";
      idField.IsPrimaryKey = true;
      scanEventsViewDefinition.HiddenFields.Add(idField);
      scanEventsViewDefinition.TableName = "ASSET_SCAN_EVENTS";
      this.assetScanResultsGrid.ViewDefinitions.Add(scanEventsViewDefinition);
      this.assetScanResultsGrid.ViewKey = "AssetDiscoveryProgress";
      this.assetScanResultsGrid.ConsolidateMetadataIds();
      //
      // dialogButtonBar
      //
      this.dialogButtonBar.AutoSize = true;
      this.dialogButtonBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.dialogButtonBar.CausesValidation = false;
      this.dialogButtonBar.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.dialogButtonBar.FormDefaultButtons = true;
      this.dialogButtonBar.Location = new System.Drawing.Point(10, 253);
      this.dialogButtonBar.Margin = new System.Windows.Forms.Padding(0);
      helpButtonMetadata.ComponentName = "helpButton";
      helpButtonMetadata.Id = 3229;
      cancelButtonMetadata.ComponentName = "cancelButton";
      cancelButtonMetadata.Id = 3230;
      acceptButtonMetadata.ComponentName = "acceptButton";
      acceptButtonMetadata.Id = 3231;
      this.dialogButtonBar.MetadataIds.Add(helpButtonMetadata);
      this.dialogButtonBar.MetadataIds.Add(cancelButtonMetadata);
      this.dialogButtonBar.MetadataIds.Add(acceptButtonMetadata);
      this.dialogButtonBar.MinimumSize = new System.Drawing.Size(300, 23);
      this.dialogButtonBar.Name = "dialogButtonBar";
      this.dialogButtonBar.Padding = new System.Windows.Forms.Padding(0, 20, 5, 0);
      this.dialogButtonBar.Size = new System.Drawing.Size(370, 43);
      this.dialogButtonBar.TabIndex = 1;
      this.dialogButtonBar.CancelButtonClick += new System.EventHandler(this.dialogButtonBar_CancelButtonClick);
      this.dialogButtonBar.AcceptButtonClick += new System.EventHandler(this.dialogButtonBar_AcceptButtonClick);
      this.dialogButtonBar.HelpButtonClick += new System.EventHandler(this.dialogButtonBar_HelpButtonClick);
      this.dialogButtonBar.ConsolidateMetadataIds();
      //
      // assetDiscoveryProgressTimer
      //
      this.assetDiscoveryProgressTimer.Interval = 2500;
      this.assetDiscoveryProgressTimer.Tick += new System.EventHandler(this.assetDiscoveryProgressTimer_Tick);
      //
      // tableLayoutPanel1
      //
      this.tableLayoutPanel1.ColumnCount = 1;
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel1.Controls.Add(this.scanStatusLabel, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this.assetScanResultsGrid, 0, 1);
      this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
      this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 15);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 2;
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel1.Size = new System.Drawing.Size(370, 243);
      this.tableLayoutPanel1.TabIndex = 0;
      //
      // tableLayoutOrganizer1
      //
      this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
      //
      // AssetDiscoveryProgressDialog
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(385, 306);
      this.Controls.Add(this.tableLayoutPanel1);
      this.Controls.Add(this.dialogButtonBar);
      this.FormMetadataId = 3223;
      this.HelpContextId = 3014;
      scanStatusLabelMetadata.ComponentName = "scanStatusLabel";
      scanStatusLabelMetadata.Id = 3224;
      scanStatusLabelMetadata.ThisComponent = this.scanStatusLabel;
      gridMetadata.ComponentName = "BrariVanGrid";
      gridMetadata.MetadataIds.Add(internalMenuStripMetadata);
      gridMetadata.ThisComponent = this.assetScanResultsGrid;
      buttonBarMetadata.ComponentName = "DialogButtonBar";
      buttonBarMetadata.MetadataIds.Add(helpButtonMetadata);
      buttonBarMetadata.MetadataIds.Add(cancelButtonMetadata);
      buttonBarMetadata.MetadataIds.Add(acceptButtonMetadata);
      buttonBarMetadata.ThisComponent = this.dialogButtonBar;
      this.MetadataIds.Add(scanStatusLabelMetadata);
      this.MetadataIds.Add(gridMetadata);
      this.MetadataIds.Add(buttonBarMetadata);
      this.MinimumSize = new System.Drawing.Size(393, 340);
      this.Name = "AssetDiscoveryProgressDialog";
      this.Padding = new System.Windows.Forms.Padding(10, 10, 5, 10);
      this.Text = "AssetDiscoveryProgressDialog";
      ((System.Configuration.IPersistComponentSettings)this.assetScanResultsGrid).LoadComponentSettings();
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
