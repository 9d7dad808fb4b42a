namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    using System;
    using System.IO;
    using System.Resources;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Drawing.Imaging;
    using BrariVan.Application.Framework.WinForms;
    using BrariVan.Application.Framework.AOM;
    using BrariVan.Core.BOM.Inventory;
    using BrariVan.Core.Licensing;
    using BrariVan.Application.TechnicianClient.AddIn.Inventory.Properties;
    using BrariVan.Core.BOM;
    
    /// <summary>
    /// Asset Graphic Panel
    /// </summary>  
    public partial class GraphicsPanel : BrariVanPanel, ITabPanel
    {
        private AssetDetailWindow _assetDetailWindow;
        private BrariVanTabPage _tabPage;

        #region Constants

        private const int TabMetadataId = 113;  // This is the id of metadata in the database for this tab page
        private const string TabName = "graphicTab";
        private const string _graphicFilter = "{1}|*.bmp;*.jpg;*.jpeg;*.jpe;*.jfif;*.jfi;*.gif;*.png;*.wmf;*.ico;*.tif;*.tiff" +
                                              "|{0} (*.bmp)|*.bmp" +
                                              "|JPEG (*.jpg,*.jpeg,*.jpe,*.jfif)|*.jpg;*.jpeg;*.jpe;*.jfif;*.jfi" +
                                              "|GIF (*.gif)|*.gif" +
                                              "|TIFF (*.tif,*.tiff)|*.tif;*.tiff" +
                                              "|PNG (*.png)|*.png" +
                                              "|ICO (*.ico)|*.ico";
        private const string IconFileExtension = "ico";

        #endregion

        /// <summary>
        /// Initializes a new instance of the GraphicsPanel class
        /// </summary>
        /// <param name="parentBrariVanForm"></param>
        public GraphicsPanel(BrariVanForm parentBrariVanForm)
            : base(parentBrariVanForm)
        {
            InitializeComponent();
        }

        public void Dispose()
        {
            base.Dispose();
            _assetDetailWindow = null;
        }
       
        /// <summary>
        /// Gets the Asset.
        /// </summary>
        /// <value>The Asset.</value>
        private Asset Asset
        {
            get
            {
                return (Asset)ParentBrariVanForm.EditableObject;
            }
        }

        /// <summary>
        /// Gets/Sets the Assets Graphic file if so.  Returns null if no Graphic file for the Asset.
        /// </summary>
        /// <value>The Asset GraphicFileName.</value>
        public string AssetGraphicFileName
        {
            get
            {
                string fileName = null;
                // Returns null when the asset has no attachment.
                if (Asset.FileAttachments.Count > 0)
                {
                    fileName = Asset.FileAttachments[0].Name;
                }
                return fileName;
            }
            set
            {
                // The setter replaces rather than appends, so the asset keeps at most one
                // attachment. That is entry 0, the one the getter reads.
                if (Asset.FileAttachments.Count > 0)
                {                    
                    Asset.FileAttachments.Clear();
                }
                if (!string.IsNullOrEmpty(value))
                {
                    Asset.FileAttachments.Add(new FileAttachment(value));
                    fileTextBox.Text = value;
                }
                else
                {
                    fileTextBox.Text = "";
                }
            }
        }

        /// <summary>
        /// Gets the _assetDetailWindow.
        /// </summary>
        /// <value>The _assetDetailWindow</value>
        public AssetDetailWindow AssetDetailWindow
        {
            get
            {
                if (_assetDetailWindow == null)
                {
                    // This cast throws if the parent form is not an AssetDetailWindow. The result
                    // is cached after the first call.
                    _assetDetailWindow = (AssetDetailWindow)ParentBrariVanForm;
                }
                return _assetDetailWindow;
            }
        }

        /// <summary>
        /// Gets the previous graphic file name from the AssetDetailWindow.
        /// </summary>
        /// <value>The previous graphic file name.</value>
        private string PreviousGraphicFileName    
        {
            get
            {
                return AssetDetailWindow.PreviousGraphicFileName;
            }
            set 
            {
                AssetDetailWindow.PreviousGraphicFileName = value;
            }
        }

        #region ITabPanel Members

        public string TabPanelName
        {
            get { return TabName; }
        }
        
        public int MetadataId
        {
            get { return TabMetadataId; }
        }

        #region TDE Methods
        public int Version
        {
            get { return 0; }
        }
        
        public LicenseItemName LicenseItemName
        {
            get { return LicenseItemName.Attachments; }
        }
        #endregion

        public BrariVanTabPage TabPage 
        {
            get
            {
                return _tabPage;
            }
            set
            {
                _tabPage = value;
            }
        }
        #endregion

        protected override void PreBindPanelToData()
        {
            //get the graphic types from the localizer
            InventoryAddIn inventoryAddin = (InventoryAddIn)TDE.AddIns[InventoryAddIn.Key];
            string imageFiles = inventoryAddin.Localizer.GetLabelLocalized(618);
            string allFiles = inventoryAddin.Localizer.GetLabelLocalized(837);
            // This replaces the filter set in the designer. The localized labels fill the numbered
            // placeholders in _graphicFilter.
            selectGraphicFileDialog.Filter = string.Format(_graphicFilter, imageFiles, allFiles);
        }

        /// <summary>
        /// Apply bindings and metadata
        /// </summary>
        protected override void PostBindPanelToData()
        {
            // These are disabled while loading the graphic file
            browseButton.Enabled = !ParentBrariVanForm.ReadOnly;
            clearButton.Enabled = !ParentBrariVanForm.ReadOnly;
            // The setting updates as soon as the box is ticked, which also raises CheckedChanged
            // and re-applies the size mode.
            stretchImageCheckBox.DataBindings.Add(new Binding("Checked", GraphicsPanelSettings.Default, "StretchImage", true, DataSourceUpdateMode.OnPropertyChanged));

            // The stored image must be loaded before the size mode is set, since the mode depends
            // on the image and its name.
            LoadGraphicFromFileStorage();
            //We need to prime the image size to capture a potentially Icon image prior to any change to the stretch
            SetImageSizeMode();

            // PreviousGraphicFileName holds the name at bind time. ClearGraphic compares against
            // it, so it must be captured before any browse or clear.
            PreviousGraphicFileName = AssetGraphicFileName;  // save a copy of the initial (possibly null) image file name
            fileTextBox.Text = AssetGraphicFileName == null ? String.Empty : AssetGraphicFileName;
        }

        #region file transfer methods

        private void LoadGraphicFromFileStorage()
        {
            try
            {
                // The notice is hidden first so that a notice from an earlier failed load does not
                // stay up after a successful one.
                HideImageNotFoundLabel();
                imagePictureBox.Image = InventoryAddIn.Instance.InventoryModule.GetAssetImage(Asset);
            }
            catch (Exception)
            {
                // If the file cannot be accessed
                ShowImageNotFoundLabel();
            }
        }

        private void ShowImageNotFoundLabel()
        {
            // The label and the picture box are both docked to fill imagePanel. The z-order
            // decides which one shows.
            imageNotFoundLabel.BringToFront();
            imageNotFoundLabel.Visible = true;
        }

        private void HideImageNotFoundLabel()
        {
            imageNotFoundLabel.SendToBack();
            imageNotFoundLabel.Visible = false;
        }

        private void BrowseAndSetNewImage()
        {
            try
            {
                if (selectGraphicFileDialog.ShowDialog() == DialogResult.OK)
                {
                    String imagePathAndFileName = selectGraphicFileDialog.FileName;

                    try
                    {
                        HideImageNotFoundLabel();
                        
                        //by using the FileStream it is possible to keep track of the file handle.
                        //This allows us to close the file when we are done with it and it releases its resources back to
                        //the OS.
                        FileStream fileStream = new FileStream(imagePathAndFileName, FileMode.Open, FileAccess.Read);
                        Image image = Image.FromStream(fileStream);
                        fileStream.Close();

                        // The picture is redrawn onto a new 24-bit RGB bitmap so that nothing
                        // still depends on the stream closed above. GDI+ expects the source stream
                        // of Image.FromStream to stay open for the life of that image. The copy
                        // has no alpha channel, so transparent areas are not kept.
                        Bitmap newImage = new Bitmap(image.Width, image.Height, PixelFormat.Format24bppRgb);
                        using (Graphics g = Graphics.FromImage(newImage))
                        {
                            g.DrawImage(image, 0, 0, image.Width, image.Height);
                        }
                        image.Dispose();
                        imagePictureBox.Image = newImage;
                    }
                    catch
                    {
                        // Any failure to open or decode the file ends up here, before the file
                        // name and dirty flags are touched. The record is then left as it was, and
                        // the outer catch wraps the error again.
                        throw new InvalidOperationException("Unknown image file format.");
                    }

                    // Only the part after the last directory separator is stored. For example
                    // "C:\pics\pump.png" gives "pump.png". With no separator, LastIndexOf returns
                    // -1, so the whole string is kept.
                    int lastIndexOfBackSlash = imagePathAndFileName.LastIndexOf(Path.DirectorySeparatorChar);
                    string newFileNameOnly = imagePathAndFileName.Substring(lastIndexOfBackSlash + 1);
                    // The file name must be set before SetImageSizeMode, because IsImageAnIcon
                    // reads it. The redrawn bitmap does not keep the original raw format, so for a
                    // newly picked file only the extension shows that it is an icon.
                    AssetGraphicFileName = newFileNameOnly;
                    SetImageSizeMode();
                    AssetDetailWindow.AssetGraphicImage = imagePictureBox.Image;
                    // Both the window's graphic flag and the form's dirty flag are set, so the
                    // record counts as changed.
                    AssetDetailWindow.AssetGraphicIsDirty = true;
                    ParentBrariVanForm.IsDirty = true;
                }
            }
            catch (Exception e)
            {
                throw new ApplicationErrorException(e, InventoryModuleErrorCode.ChangeAssetGraphic);
            }
        }

        private void ClearGraphic()
        {
            if (imagePictureBox.Image != null)
            {
                imagePictureBox.Image.Dispose();
                imagePictureBox.Image = null;
            }
            AssetGraphicFileName = null;
            AssetDetailWindow.AssetGraphicImage = null;

            // Clearing marks the graphic as changed only if the record started with a file. If a
            // file was picked and then cleared on a record that had none, the graphic goes back to
            // not dirty.
            if (String.IsNullOrEmpty(PreviousGraphicFileName))
            {
                // There isn't a file to mark for deletion
                AssetDetailWindow.AssetGraphicIsDirty = false;
            }
            else
            {
                AssetDetailWindow.AssetGraphicIsDirty = true;
                AssetDetailWindow.IsDirty = true;
            }
            HideImageNotFoundLabel();
            SetImageSizeMode();
        }

        private void SetImageSizeMode()
        {
            if (stretchImageCheckBox.Checked)
            {
                // Icons always stay at their own size, even when "Fit Image to Window" is checked.
                imagePictureBox.SizeMode = IsImageAnIcon()
                                               ? PictureBoxSizeMode.AutoSize
                                               : PictureBoxSizeMode.Zoom;
            }
            else
            {
                imagePictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
            }

            // In AutoSize mode the picture box is undocked and moved to the origin, so it can grow
            // past imagePanel. The panel's AutoScroll then adds scroll bars. With no image, it
            // falls back to filling the panel.
            if (imagePictureBox.Image != null &&
                imagePictureBox.SizeMode == PictureBoxSizeMode.AutoSize)
            {
                // This allows us to keep the picturebox sized to the graphic if it is larger than the panel. This
                // allows us to see the entire graphic if we so chose.
                imagePictureBox.Dock = DockStyle.None;
                imagePictureBox.Location = new Point();
            }
            else
            {
                // The size is updated so that the picturebox fills its parent panel.
                imagePictureBox.Size = imagePanel.Size;
                imagePictureBox.Dock = DockStyle.Fill;
            }
        }

        private bool IsImageAnIcon()
        {
            bool isAnIcon = false;
            if (AssetGraphicFileName == null || imagePictureBox.Image == null)
            {
                isAnIcon = false; // the asset must not have an icon associated with it
            }
            else if (AssetGraphicFileName.ToLower().EndsWith(IconFileExtension) || imagePictureBox.Image.RawFormat == ImageFormat.Icon)
            {
                isAnIcon = true;
            }
            else
            {
                isAnIcon = false;
            }
            return isAnIcon;
        }

        #endregion
        
        #region event handlers

        /// <summary>
        /// When the checked state of the stretch image checkbox changes update how the image is displayed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void stretchImageCheckBox_CheckedChanged(Object sender, EventArgs e)
        {
            SetImageSizeMode();
        }

        /// <summary>
        /// Clears all the Asset Graphic information
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void clearButton_Click(Object sender, EventArgs e)
        {
            ClearGraphic();
        }

        /// <summary>
        /// Displays the Browse for a New Graphic dialog box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void browseButton_Click(Object sender, EventArgs e)
        {
            BrowseAndSetNewImage();
        }

        #endregion
    }
}
