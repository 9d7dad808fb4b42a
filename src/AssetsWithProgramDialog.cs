/*
 * Shows, in a modal dialog, a grid of the assets on which one installed program is found, read
 * from the vAssetsWithProgram view. The grid is filtered to the program's Id, and the description
 * label is filled with its title once metadata has been applied. Double-clicking a row or choosing
 * Edit from the context menu runs the Inventory module's OpenAsset command on the grid. Edit is
 * enabled only while a data row is active.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;
using DevExpress.Data;
using BrariVan.Application.Framework.WinForms.Controls;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    public class AssetsWithProgramDialog : BrariVanDialog
    {
        /// <summary>
        /// The placeholder takes the program Id in BindFormToData, so an Id of 42 gives
        /// "InstalledProgramId = 42".
        /// </summary>
        const string AssetsWithProgramFilter = "InstalledProgramId = {0}";
        const string AssetIdColumnName = "WS_NUM";

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private BrariVanLabel descriptionLabel;
        private BrariVanButton helpButton;
        private BrariVanButton closeButton;
        private TableLayoutOrganizer tableLayoutOrganizer1;
        private BrariVanGrid assetsWithProgramGrid;
        private BrariVanContextMenuStrip assetsWithProgramGridContextMenu;
        private BrariVanToolStripMenuItem editAssetToolStripMenuItem;

        public AssetsWithProgramDialog(InstalledSoftware installedSoftware, DBSession dbSession)
            : base(installedSoftware, dbSession)
        {
            InitializeComponent();
        }

        private InstalledSoftware InstalledSoftware
        {
            get
            {
                // The cast expects EditableObject to hold the InstalledSoftware that was passed to
                // the constructor.
                return (InstalledSoftware) EditableObject;
            }
        }

        protected override ErrorCode CloseErrorCode
        {
            get { return InventoryModuleErrorCode.CloseAssetsWithProgram; }
        }

        protected override void PreApplyMetadata()
        {
           SetMetadataId(this.editAssetToolStripMenuItem, 418);
        }

        protected override void PostApplyMetadata()
        {
            // This runs after metadata, so any {0} in the label text that metadata supplies gets
            // the title. Text without a placeholder is left unchanged.
            descriptionLabel.Text = string.Format(descriptionLabel.Text, InstalledSoftware.SoftwareTitle);
        }

        protected override void BindFormToData()
        {
            // The filter is set ahead of InitializeGrid, so that the view only covers rows for
            // this program.
            this.assetsWithProgramGrid.ActiveViewDefinition.Filter = string.Format(AssetsWithProgramFilter, InstalledSoftware.Id.ToString());
            this.assetsWithProgramGrid.InitializeGrid(TDE.Credentials);          
        }

        private void assetsWithProgramGrid_DoubleClick(object sender, EventArgs e)
        {
            EditSelectedAssets();
        }

        private void EditSelectedAssets()
        {
            ApplicationModule parentModule = TDE.AddIns[InventoryAddIn.Key].Modules[InventoryModule.Key];
            OpenAssetCommand openAsset = (OpenAssetCommand)parentModule.Commands["OpenAsset"];
            // The command gets the grid itself rather than a row, so it works from the grid's
            // current selection.
            openAsset.Data = assetsWithProgramGrid;
            openAsset.Execute(null);
        }

        private void editAssetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EditSelectedAssets();
        }

        private void assetsWithProgramGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            SetControlsEnabledAndDisabled();
        }

        private void SetControlsEnabledAndDisabled()
        {
            editAssetToolStripMenuItem.Enabled = assetsWithProgramGrid.IsDataRowActive;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The view hides InstalledProgramId and keys rows on ws_num together with
        /// WorkStationStateId.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            MetadataContainer metadataContainer1 = new MetadataContainer();
            MetadataLinkableContainer metadataLinkableContainer1 = new MetadataLinkableContainer();
            ViewDefinition viewDefinition1 = new ViewDefinition();
            FieldObject fieldObject1 = new FieldObject();
            FieldObject fieldObject2 = new FieldObject();
            FieldObject fieldObject3 = new FieldObject();
            FieldObject fieldObject4 = new FieldObject();
            MetadataLinkableContainer metadataLinkableContainer2 = new MetadataLinkableContainer();
            MetadataLeaf metadataLeaf1 = new MetadataLeaf();
            MetadataContainer metadataContainer2 = new MetadataContainer();
            MetadataLeaf metadataLeaf2 = new MetadataLeaf();
            MetadataLeaf metadataLeaf3 = new MetadataLeaf();
            this.editAssetToolStripMenuItem = new BrariVanToolStripMenuItem();
            this.descriptionLabel = new BrariVanLabel();
            this.assetsWithProgramGrid = new BrariVanGrid();
            this.assetsWithProgramGridContextMenu = new BrariVanContextMenuStrip(this.components);
            this.helpButton = new BrariVanButton();
            this.closeButton = new BrariVanButton();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tableLayoutOrganizer1 = new TableLayoutOrganizer(this.components);
            this.assetsWithProgramGridContextMenu.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // editAssetToolStripMenuItem
            // 
            this.editAssetToolStripMenuItem.Name = "editAssetToolStripMenuItem";
            this.editAssetToolStripMenuItem.Size = new Size(103, 22);
            this.editAssetToolStripMenuItem.Text = "Edit";
            this.editAssetToolStripMenuItem.Click += new EventHandler(this.editAssetToolStripMenuItem_Click);
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.descriptionLabel.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.descriptionLabel, 2);
            this.descriptionLabel.Location = new Point(0, 0);
            this.descriptionLabel.Margin = new Padding(0, 0, 5, 0);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new Size(772, 13);
            this.descriptionLabel.TabIndex = 0;
            this.descriptionLabel.Text = "Description label:";
            // 
            // assetsWithProgramGrid
            // 
            this.assetsWithProgramGrid.AllowPreviewing = false;
            this.assetsWithProgramGrid.AllowViewManagement = false;
            this.assetsWithProgramGrid.BackColor = SystemColors.GradientInactiveCaption;
            this.assetsWithProgramGrid.BorderStyle = BorderStyle.FixedSingle;
            this.tableLayoutPanel1.SetColumnSpan(this.assetsWithProgramGrid, 2);
            this.assetsWithProgramGrid.ContextMenuStrip = this.assetsWithProgramGridContextMenu;
            this.assetsWithProgramGrid.Dock = DockStyle.Fill;
            this.assetsWithProgramGrid.Location = new Point(0, 23);
            this.assetsWithProgramGrid.Margin = new Padding(0, 10, 10, 0);
            metadataContainer1.ComponentName = "internalMenuStrip";
            metadataLinkableContainer1.ComponentName = null;
            metadataLinkableContainer1.Id = -1;
            metadataContainer1.MetadataIds.Add(metadataLinkableContainer1);
            this.assetsWithProgramGrid.MetadataIds.Add(metadataContainer1);
            this.assetsWithProgramGrid.Name = "assetsWithProgramGrid";
            this.assetsWithProgramGrid.Renderer.Source = null;
            this.assetsWithProgramGrid.SaveSettings = true;
            this.assetsWithProgramGrid.ShowIndicator = false;
            this.assetsWithProgramGrid.ShowStatus = true;
            this.assetsWithProgramGrid.Size = new Size(767, 486);
            this.assetsWithProgramGrid.StoreGrouping = false;
            this.assetsWithProgramGrid.StoreSorting = false;
            this.assetsWithProgramGrid.TabIndex = 1;
            fieldObject1.FieldName = "InstalledProgramId";
            fieldObject2.FieldName = "WorkStationStateId";
            viewDefinition1.HiddenFields.Add(fieldObject1);
            viewDefinition1.HiddenFields.Add(fieldObject2);
            viewDefinition1.HideKeyFields = false;
            fieldObject3.FieldName = "ws_num";
            fieldObject4.FieldName = "WorkStationStateId";
            viewDefinition1.KeyFields.Add(fieldObject3);
            viewDefinition1.KeyFields.Add(fieldObject4);
            viewDefinition1.TableName = "vAssetsWithProgram";
            this.assetsWithProgramGrid.ViewDefinitions.Add(viewDefinition1);
            this.assetsWithProgramGrid.ViewKey = "AssetsWithProgramDialog.vAssetsWithProgram";
            this.assetsWithProgramGrid.SelectionChanged += new SelectionChangedEventHandler(this.assetsWithProgramGrid_SelectionChanged);
            this.assetsWithProgramGrid.DoubleClick += new EventHandler(this.assetsWithProgramGrid_DoubleClick);
            this.assetsWithProgramGrid.ConsolidateMetadataIds();
            // 
            // assetsWithProgramGridContextMenu
            // 
            this.assetsWithProgramGridContextMenu.Items.AddRange(new ToolStripItem[] {
            this.editAssetToolStripMenuItem});
            metadataLinkableContainer2.ComponentName = null;
            metadataLinkableContainer2.Id = -1;
            metadataLinkableContainer2.ThisComponent = this.editAssetToolStripMenuItem;
            this.assetsWithProgramGridContextMenu.MetadataIds.Add(metadataLinkableContainer2);
            this.assetsWithProgramGridContextMenu.Name = "installedProgramGridContextMenu";
            this.assetsWithProgramGridContextMenu.Size = new Size(104, 26);
            // 
            // helpButton
            // 
            this.helpButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.helpButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.helpButton.Location = new Point(0, 529);
            this.helpButton.Margin = new Padding(0, 20, 0, 0);
            this.helpButton.MaximumSize = new Size(200, 23);
            this.helpButton.MinimumSize = new Size(75, 23);
            this.helpButton.Name = "helpButton";
            this.helpButton.Size = new Size(75, 23);
            this.helpButton.TabIndex = 3;
            this.helpButton.Text = "Help";
            this.helpButton.UseVisualStyleBackColor = true;
            // 
            // closeButton
            // 
            this.closeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.closeButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.closeButton.DialogResult = DialogResult.Cancel;
            this.closeButton.Location = new Point(692, 529);
            this.closeButton.Margin = new Padding(15, 20, 10, 0);
            this.closeButton.MaximumSize = new Size(200, 23);
            this.closeButton.MinimumSize = new Size(75, 23);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new Size(75, 23);
            this.closeButton.TabIndex = 2;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.descriptionLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.assetsWithProgramGrid, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.helpButton, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.closeButton, 1, 2);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(10, 10);
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new Size(777, 552);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutOrganizer1
            // 
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // AssetsWithProgramDialog
            // 
            this.AcceptButton = this.closeButton;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.closeButton;
            this.ClientSize = new Size(792, 572);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormMetadataId = 307;
            this.HelpContextId = 3003;
            metadataLeaf1.ComponentName = "descriptionLabel";
            metadataLeaf1.Id = 308;
            metadataLeaf1.ThisComponent = this.descriptionLabel;
            metadataContainer2.ComponentName = "BrariVanGrid";
            metadataContainer2.MetadataIds.Add(metadataContainer1);
            metadataContainer2.ThisComponent = this.assetsWithProgramGrid;
            metadataLeaf2.ComponentName = "helpButton";
            metadataLeaf2.Id = 309;
            metadataLeaf2.ThisComponent = this.helpButton;
            metadataLeaf3.ComponentName = "closeButton";
            metadataLeaf3.Id = 310;
            metadataLeaf3.ThisComponent = this.closeButton;
            this.MetadataIds.Add(metadataLeaf1);
            this.MetadataIds.Add(metadataContainer2);
            this.MetadataIds.Add(metadataLeaf2);
            this.MetadataIds.Add(metadataLeaf3);
            this.MinimumSize = new Size(450, 350);
            this.Name = "AssetsWithProgramDialog";
            this.Padding = new Padding(10, 10, 5, 10);
            this.Text = "AssetsWithProgramDialog";
            ((IPersistComponentSettings)this.assetsWithProgramGrid).LoadComponentSettings();
            this.assetsWithProgramGridContextMenu.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
