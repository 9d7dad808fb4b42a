/*
 * Lists devices found by discovery that do not meet the minimum criteria for asset management, in
 * a grid whose columns accept no edits, with a description label and a help link above it. The
 * constructor builds the controls and then hands the grid to the base class as ReconciliationGrid.
 * When the panel binds, it initializes the grid before the base binding runs. After binding, it
 * marks itself loaded and locks the asset type column, and it locks that column again on every
 * selection change.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.WinForms.ViewManagement;
using BrariVan.Business.Inventory;
using BrariVan.Core.BOM;

#endregion

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
  public class AssetReconciliationUnidentifiedPanel : AssetReconciliationPanel
  {
    #region Constructors

    /// <summary>
    /// AssetReconciliationUnidentifiedPanel constructor
    /// </summary>
    /// <param name="parentBrariVanForm"></param>
    /// <param name="panelConfiguration"></param>
    public AssetReconciliationUnidentifiedPanel(BrariVanForm parentBrariVanForm, AssetReconciliationPanelConfiguration panelConfiguration)
      : base(parentBrariVanForm, panelConfiguration)
    {
      InitializeComponent();
      // This must follow InitializeComponent, because unidentifiedGrid is only created there.
      ReconciliationGrid = unidentifiedGrid;
    }

    #endregion

    #region Constants

    /// <summary>
    /// Support article id
    /// </summary>
    private const int SupportArticleId = 3813;

    #endregion

    #region Fields

    private System.ComponentModel.IContainer components;
    private BrariVanLabel unidentifiedDescription;
    private TableLayoutOrganizer tableLayoutOrganizer1;
    private BrariVanContextMenuStrip assetGridContextMenu;
    private TableLayoutPanel tableLayoutPanel2;
    private BrariVanGrid unidentifiedGrid;
    private BrariVanLinkLabel helpLinkLabel;

    #endregion

    #region Methods and Event Handlers

    /// <summary>
    /// ConfigureGridColumns
    /// </summary>
    /// <param name="gridView"></param>
    protected override void ConfigureGridColumns(BrariVanGridView gridView)
    {
      // Every column present at this point is locked. The view is still set editable further down,
      // but no column accepts edits.
      foreach (GridColumn column in gridView.Columns)
      {
        column.OptionsColumn.AllowEdit = false;
      }

      GridColumn deviceTypeColumn = gridView.Columns[_panelConfiguration.DeviceAssetTypeIdColumnFieldName];
      // A VisibleIndex of 0 moves the asset type column to the leftmost position.
      deviceTypeColumn.VisibleIndex = 0;

      RepositoryItemGridLookUpEdit assetTypeLookup = new RepositoryItemGridLookUpEdit();

      // The list is stored in AllAssetTypes so that the lookup editor configured next works from
      // the same collection.
      AllAssetTypes = BuildIndentedAssetTypeCollection();

      ConfigureAssetTypeEditor(assetTypeLookup, deviceTypeColumn, gridView, AllAssetTypes);
      // The lookup editor is registered with the grid control's repository so the asset type
      // column can use it.
      unidentifiedGrid.Grid.RepositoryItems.Add(assetTypeLookup);

      gridView.OptionsBehavior.Editable = true;
      gridView.OptionsCustomization.AllowGroup = false;
      
      unidentifiedGrid.SelectionChanged += unidentifiedGrid_SelectionChanged;
      unidentifiedGrid.ActiveView.CustomDrawGroupRow += gridView_CustomDrawGroupRow;
    }

    private void unidentifiedGrid_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
    {
      SetControlsEnabledAndDisabled();
    }

    protected override void BindPanelToData()
    {
      // The grid is initialized first so it is ready before the base class binds data to it.
      InitializeGrid();
      base.BindPanelToData();
    }

    /// <summary>
    /// Post bind
    /// </summary>
    protected override void PostBindPanelToData()
    {
      PanelIsLoaded = true;
      // PanelIsLoaded is set before the column is locked and before the base post-bind runs.
      SetControlsEnabledAndDisabled();
      base.PostBindPanelToData();
    }

    private void SetControlsEnabledAndDisabled()
    {
      GridView gridView = unidentifiedGrid.ActiveView;
      GridColumn deviceTypeColumn = gridView.Columns[_panelConfiguration.DeviceAssetTypeIdColumnFieldName];
      // This runs after binding and on every selection change, and it re-locks the asset type
      // column whatever row is selected.
      deviceTypeColumn.OptionsColumn.AllowEdit = false;
    }

    private void helpLinkLabel_Click(object sender, EventArgs e)
    {
      // The support article URL is opened through the shell, so the system's default handler
      // decides how it is shown.
      System.Diagnostics.Process.Start(Administration.HelpConfiguration.GetSupportArticleURL(SupportArticleId));
    }

    #endregion

    #region Component Designer generated code

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// The layout stacks the description, the help link and the grid in three rows, and the grid
    /// row takes the remaining height.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      MetadataContainer menuStripMetadata = new MetadataContainer();
      MetadataLinkableContainer menuStripLinkableMetadata = new MetadataLinkableContainer();
      ViewDefinition viewDefinition = new ViewDefinition();
      FieldObject hiddenField1 = new FieldObject();
      FieldObject hiddenField2 = new FieldObject();
      FieldObject hiddenField3 = new FieldObject();
      FieldObject hiddenField4 = new FieldObject();
      FieldObject hiddenField5 = new FieldObject();
      FieldObject hiddenField6 = new FieldObject();
      FieldObject hiddenField7 = new FieldObject();
      FieldObject hiddenField8 = new FieldObject();
      FieldObject keyField1 = new FieldObject();
      FieldObject keyField2 = new FieldObject();
      FieldObject keyField3 = new FieldObject();
      FieldObject keyField4 = new FieldObject();
      FieldObject keyField5 = new FieldObject();
      FieldObject keyField6 = new FieldObject();
      FieldObject keyField7 = new FieldObject();
      MetadataContainer gridMetadata = new MetadataContainer();
      MetadataLeaf descriptionMetadata = new MetadataLeaf();
      MetadataLeaf helpLinkMetadata = new MetadataLeaf();
      this.unidentifiedGrid = new BrariVanGrid();
      this.assetGridContextMenu = new BrariVanContextMenuStrip(this.components);
      this.unidentifiedDescription = new BrariVanLabel();
      this.helpLinkLabel = new BrariVanLinkLabel();
      this.tableLayoutOrganizer1 = new TableLayoutOrganizer(this.components);
      this.tableLayoutPanel2 = new TableLayoutPanel();
      this.tableLayoutPanel2.SuspendLayout();
      this.SuspendLayout();
      // 
      // unidentifiedGrid
      // 
      this.unidentifiedGrid.AllowPreviewing = false;
      this.unidentifiedGrid.AllowViewManagement = false;
      this.unidentifiedGrid.AutoSaveViews = false;
      this.unidentifiedGrid.ContextMenuStrip = this.assetGridContextMenu;
      this.unidentifiedGrid.Dock = DockStyle.Fill;
      this.unidentifiedGrid.Location = new System.Drawing.Point(0, 59);
      this.unidentifiedGrid.Margin = new Padding(0, 10, 0, 0);
      menuStripMetadata.ComponentName = "internalMenuStrip";
      menuStripLinkableMetadata.ComponentName = null;
      menuStripLinkableMetadata.Id = -1;
      menuStripMetadata.MetadataIds.Add(menuStripLinkableMetadata);
      ((BrariVanPanel)this.unidentifiedGrid).MetadataIds.Add(menuStripMetadata);
      this.unidentifiedGrid.Name = "unidentifiedGrid";
      this.unidentifiedGrid.Renderer.Source = null;
      this.unidentifiedGrid.SaveSettings = true;
      this.unidentifiedGrid.ShowAutoFilterRow = false;
      this.unidentifiedGrid.ShowGroupPanel = false;
      this.unidentifiedGrid.ShowIndicator = false;
      this.unidentifiedGrid.ShowStatus = true;
      this.unidentifiedGrid.Size = new System.Drawing.Size(629, 150);
      this.unidentifiedGrid.StoreFilter = false;
      this.unidentifiedGrid.StoreGrouping = false;
      this.unidentifiedGrid.StoreSorting = false;
      this.unidentifiedGrid.TabIndex = 3;
      hiddenField1.FieldName = "DeviceIPAddressClassCPortion";
      hiddenField2.FieldName = "DeviceDomain";
      hiddenField3.FieldName = "DeviceId";
      hiddenField4.FieldName = "DeviceCreationDate";
      hiddenField5.FieldName = "DeviceSMNPObjectId";
      hiddenField6.FieldName = "DeviceSMNPLocation";
      hiddenField7.FieldName = "DeviceSMNPContact";
      hiddenField8.FieldName = "DeviceSMNPDescription";
      viewDefinition.HiddenFields.Add(hiddenField1);
      viewDefinition.HiddenFields.Add(hiddenField2);
      viewDefinition.HiddenFields.Add(hiddenField3);
      viewDefinition.HiddenFields.Add(hiddenField4);
      viewDefinition.HiddenFields.Add(hiddenField5);
      viewDefinition.HiddenFields.Add(hiddenField6);
      viewDefinition.HiddenFields.Add(hiddenField7);
      viewDefinition.HiddenFields.Add(hiddenField8);
      viewDefinition.HideKeyFields = false;
      keyField1.FieldName = "DeviceAssetTypeId";
      keyField2.FieldName = "DeviceName";
      keyField3.FieldName = "DeviceIPAddress";
      keyField4.FieldName = "DeviceMACAddress";
      keyField5.FieldName = "DeviceLastScanDate";
      keyField6.FieldName = "DeviceIPAddressClassCPortion";
      keyField7.FieldName = "DeviceDomain";
      viewDefinition.KeyFields.Add(keyField1);
      viewDefinition.KeyFields.Add(keyField2);
      viewDefinition.KeyFields.Add(keyField3);
      viewDefinition.KeyFields.Add(keyField4);
      viewDefinition.KeyFields.Add(keyField5);
      viewDefinition.KeyFields.Add(keyField6);
      viewDefinition.KeyFields.Add(keyField7);
      viewDefinition.MetaDataKey = "vScannedDevice$UnidentifiedDevice";
      viewDefinition.TableName = "vScannedDevice$Unidentified";
      this.unidentifiedGrid.ViewDefinitions.Add(viewDefinition);
      this.unidentifiedGrid.ViewKey = "vScannedDevice$UnidentifiedDevice";
      ((BrariVanPanel)this.unidentifiedGrid).ConsolidateMetadataIds();
      // 
      // assetGridContextMenu
      // 
      this.assetGridContextMenu.Name = "assetGridContextMenu";
      this.assetGridContextMenu.Size = new System.Drawing.Size(61, 4);
      // 
      // unidentifiedDescription
      // 
      this.unidentifiedDescription.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.unidentifiedDescription.AutoSize = true;
      this.unidentifiedDescription.IsRequired = false;
      this.unidentifiedDescription.Location = new System.Drawing.Point(0, 0);
      this.unidentifiedDescription.Margin = new Padding(0, 0, 5, 0);
      this.unidentifiedDescription.Name = "unidentifiedDescription";
      this.unidentifiedDescription.Size = new System.Drawing.Size(624, 26);
      this.unidentifiedDescription.TabIndex = 0;
      this.unidentifiedDescription.Text = "The following devices were detected during the discovery process. These discovered devices do not meet the minimum criteria required for proper asset management.(no metadata)";
      // 
      // helpLinkLabel
      // 
      this.helpLinkLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.helpLinkLabel.AutoSize = true;
      this.helpLinkLabel.Location = new System.Drawing.Point(0, 36);
      this.helpLinkLabel.Margin = new Padding(0, 10, 20, 0);
      this.helpLinkLabel.Name = "helpLinkLabel";
      this.helpLinkLabel.Size = new System.Drawing.Size(609, 13);
      this.helpLinkLabel.TabIndex = 4;
      this.helpLinkLabel.TabStop = true;
      this.helpLinkLabel.Text = "Learn more about unidentified assets (no metadata)";
      this.helpLinkLabel.Click += new EventHandler(this.helpLinkLabel_Click);
      // 
      // tableLayoutOrganizer1
      // 
      this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
      // 
      // tableLayoutPanel2
      // 
      this.tableLayoutPanel2.ColumnCount = 1;
      this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
      this.tableLayoutPanel2.Controls.Add(this.unidentifiedGrid, 0, 2);
      this.tableLayoutPanel2.Controls.Add(this.unidentifiedDescription, 0, 0);
      this.tableLayoutPanel2.Controls.Add(this.helpLinkLabel, 0, 1);
      this.tableLayoutPanel2.Dock = DockStyle.Fill;
      this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
      this.tableLayoutPanel2.Margin = new Padding(0);
      this.tableLayoutPanel2.Name = "tableLayoutPanel2";
      this.tableLayoutPanel2.RowCount = 3;
      this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
      this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
      this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      this.tableLayoutPanel2.Size = new System.Drawing.Size(629, 209);
      this.tableLayoutPanel2.TabIndex = 0;
      // 
      // AssetReconciliationUnidentifiedPanel
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.tableLayoutPanel2);
      gridMetadata.ComponentName = "BrariVanGrid";
      gridMetadata.MetadataIds.Add(menuStripMetadata);
      gridMetadata.ThisComponent = this.unidentifiedGrid;
      descriptionMetadata.ComponentName = "unidentifiedDescription";
      descriptionMetadata.Id = 6903;
      descriptionMetadata.ThisComponent = this.unidentifiedDescription;
      helpLinkMetadata.ComponentName = "helpLinkLabel";
      helpLinkMetadata.Id = 6904;
      helpLinkMetadata.ThisComponent = this.helpLinkLabel;
      this.MetadataIds.Add(gridMetadata);
      this.MetadataIds.Add(descriptionMetadata);
      this.MetadataIds.Add(helpLinkMetadata);
      this.Name = "AssetReconciliationUnidentifiedPanel";
      this.Size = new System.Drawing.Size(629, 209);
      this.ConsolidateMetadataIds();
      ((System.Configuration.IPersistComponentSettings)this.unidentifiedGrid).LoadComponentSettings();
      this.tableLayoutPanel2.ResumeLayout(false);
      this.tableLayoutPanel2.PerformLayout();
      this.ResumeLayout(false);
    }

    #endregion
  }
}
