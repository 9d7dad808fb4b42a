using System;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// Presents a form, with a grid that is a list of all the assets which
    /// have the specified file installed.
    /// </summary>
    public partial class AssetsWithFileDialog : Framework.WinForms.BrariVanDialog
    {
        /// <summary>
        /// Filter template for the grid view; the file's id is substituted so only assets with this
        /// file installed are listed.
        /// </summary>
        private const string AssetsWithFileFilter = "SoftwareId = {0}";
        private const string AssetIdColumnName = "WS_NUM";

        #region Contructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AssetsWithFileDialog"/> class.
        /// </summary>
        public AssetsWithFileDialog(File file, Core.DataAccess.DBSession dbSession)
            : base(file, dbSession)
        {
            InitializeComponent();
        }
        #endregion


        #region Events Handling
        protected override void PreApplyMetadata()
        {
            // Metadata id for the edit menu item is assigned before metadata is applied so its
            // text and settings are picked up.
            this.SetMetadataId(this.editAssetToolStripMenuItem, 418);
        }

        protected override void PostApplyMetadata()
        {
            // The label's text, once applied from metadata, holds a format placeholder filled with
            // the file name; this must run after metadata or the placeholder would be overwritten.
            this.descriptionLabel.Text = string.Format(this.descriptionLabel.Text, File.Name);
        }

        protected override void BindFormToData()
        {
            // bind the asset grid
            this.assetsWithFileGrid.ActiveViewDefinition.Filter = string.Format(AssetsWithFileFilter, File.Id.ToString());
            // The filter is set before the grid is initialized so the first load is already
            // restricted to this file.
            this.assetsWithFileGrid.InitializeGrid(TDE.Credentials);
        }

        /// <summary>
        /// Handles the Double click event of the assetsWithFileGrid control.  Open the device dialog box for the selected device.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void assetsWithFileGrid_DoubleClick(object sender, EventArgs e)
        {
            EditSelectedAssets();
        }

        /// <summary>
        /// Edits the selected assets.  If more than one device is selected with the grid, 
        /// the multi-device dialog box is opened, otherwise the single device edit dialog box is displayed.
        /// </summary>
        private void EditSelectedAssets()
        {
            // The open command is looked up by key from the inventory module, so the add-in,
            // module and "OpenAsset" command must be registered.
            ApplicationModule inventoryModule = TDE.AddIns[InventoryAddIn.Key].Modules[InventoryModule.Key];
            OpenAssetCommand openWorkStationCommand = (OpenAssetCommand)inventoryModule.Commands["OpenAsset"];
            // The command reads the selection from the grid itself, which lets it handle one or
            // several selected assets.
            openWorkStationCommand.Data = this.assetsWithFileGrid;
            openWorkStationCommand.Execute(null);
        }

        /// <summary>
        /// Handles the Click event of the editAssetToolStripMenuItem control.  Will open the device dialog box for the selected device.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void editAssetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EditSelectedAssets();
        }

        /// <summary>
        /// Handles the SelectionChanged event of the assetsWithFileGrid control.  Enable/Disable form buttons to be consistent with device grid.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.Data.SelectionChangedEventArgs"/> instance containing the event data.</param>
        private void assetsWithFileGrid_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            SetControlsEnabledAndDisabled();
        }

        private void SetControlsEnabledAndDisabled()
        {
            // Editing is only offered while a data row is active, keeping the menu item in step
            // with the grid selection.
            this.editAssetToolStripMenuItem.Enabled = this.assetsWithFileGrid.IsDataRowActive;
        }
        #endregion

        #region Private Properties

        private File File
        {
            // The dialog's editable object is always the file passed to the constructor.
            get { return (File)base.EditableObject; }
        }

        protected override ErrorCode CloseErrorCode
        {
            get { return InventoryModuleErrorCode.CloseAssetsWithFile; }
        }

        #endregion
    }
}
