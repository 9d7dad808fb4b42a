#region Using Directives

using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using DevExpress.XtraEditors.Controls;

using Icon = System.Drawing.Icon;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.BOM.Common;
using BrariVan.Core.BOM.Purchasing;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Threading;

#endregion

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// This class is a dialog box to edit the attributes of an asset type.
    /// </summary>
    public partial class AssetTypeDialog : BrariVanDialog
    {

        #region Constants And Enumerated Data Types

        private const string IconFilterText = "ICO (*.ico)|*.ico";
        private const string LocalizedNameField = "LocalizedName";
        private const string NameField = "Name";
        private const string TextAttribute = "Text";
        private const string IconKeySuffix = "Icon";

        private const int DefaultImageType = 37;
        private const int AssetTypeNameNotUniqueErrorMessageId = 3195;

        #endregion

        #region Private Instance Fields

        private AssetType _assetType;
        private AssetType _parentAssetType;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates a new instance of the AssetTypeDialog form class.
        /// </summary>
        /// <param name="assetType">The BOM object that represents the AssetType.</param>
        /// <param name="parentAssetType">The BOM object that represents the parent AssetType for the new AssetType.</param>
        /// <param name="editableObjectChangeType">The change type supported by the form. One of <see cref="EditableObjectChangeType.Add"/>, 
        /// <see cref="EditableObjectChangeType.Edit"/></param>
        public AssetTypeDialog(AssetType assetType, AssetType parentAssetType, EditableObjectChangeType editableObjectChangeType) : base(assetType, editableObjectChangeType)
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();

            _assetType = assetType;
            _parentAssetType = parentAssetType;

            bool canEdit = (TDE.Security.IsAdministrator() || (editableObjectChangeType == EditableObjectChangeType.Edit));
            // The dialog is editable only for an administrator or in Edit mode, and a deleted
            // asset type is always read-only.
            ReadOnly = (!canEdit || _assetType.IsDeleted);
        }

        #endregion

        #region Overridden Methods

        /// <summary>
        /// Binds the asset type to the dialog controls.
        /// </summary>
        protected override void BindFormToData()
        {
            base.BindFormToData();

            // bind asset type to the binding source data source
            assetTypeBindingSource.DataSource = _assetType;

            // force data binding
            SetFieldBinding();

            // show the asset type hierarchy from the root down to the parent
            hierarchyTextBox.Text = GetAssetTypeHierarchyText(_assetType);

            // System-level types keep their name, so the field is locked for them.
            nameTextBox.ReadOnly = IsAssetTypeSystemLevel();

            // Drop the cached icon before redisplaying, otherwise a stale cached icon could be
            // shown in place of changed image data.
            ClearImageCache(_assetType);
            // display whatever image was loaded, or the default icon; need to do this immediately because image may have been changed
            UpdateImageDisplayForAssetType(_assetType);

            // In read-only mode the accept button is disabled, so nothing can be saved.
            dialogButtonBar.AcceptButton.Enabled = !ReadOnly;
        }

        /// <summary>
        /// Registers a custom validator after the dialog user interface has been initialized and the 
        /// data bound to it.
        /// </summary>
        protected override void PostBindFormToData()
        {
            base.PostBindFormToData();

            // register validators
            ValidatorManager.RegisterCustomValidator(this, nameTextBox, AssetTypeNameNotUniqueErrorMessageId,
                                                     new CustomValidator.ValidatingEventHandler(nameValidator_Validating));
        }

        #endregion

        private void nameValidator_Validating(object sender, ValidatingCancelEventArgs e)
        {
            // The name must differ from the names of the other asset types under the same parent.
            AssetType parent = _assetType.Parent ?? _parentAssetType;
            AssetTypeCollection siblings = parent != null
                ? parent.AssetTypes
                : InventoryAddIn.Instance.InventoryModule.Service.GetRootAssetTypes(DBSession);
            foreach (AssetType sibling in siblings)
            {
                if (sibling.Id != _assetType.Id && string.Equals(sibling.Name, nameTextBox.Text.Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    e.ValidationStatus = ControlValidationStatus.Error;
                    return;
                }
            }
        }

        private void SetFieldBinding()
        {
            string fieldName = string.Empty;
            // System types bind to the localized name, which the user cannot edit.
            if (IsAssetTypeSystemLevel())
            {
                fieldName = LocalizedNameField;
            }
            else
            {
                fieldName = NameField;
            }

            // OnValidation writes the text back to the asset type only when the control validates,
            // which lets the name validator run first.
            nameTextBox.DataBindings.Add(new Binding(TextAttribute, assetTypeBindingSource, fieldName, true,
                                                     DataSourceUpdateMode.OnValidation, string.Empty));
        }

        #region Event Handling

        private void dialogButtonBar_HelpButtonClick(object sender, EventArgs e)
        {
            Help();
        }

        private void dialogButtonBar_AcceptButtonClick(object sender, EventArgs e)
        {
            SaveAndClose();
        }

        private void dialogButtonBar_CancelButtonClick(object sender, EventArgs e)
        {
            CancelAndClose();
        }

        #region Image Loading Methods

        private void ClearImageCache(AssetType assetType)
        {
            // The cache key is the Id plus "Icon", e.g. Id 42 gives "42Icon".
            string cacheKey = assetType.Id + IconKeySuffix;
            if (TDE.Cache.ContainsKey(cacheKey))
            {
                // The cached icon is disposed here because it is removed from the cache and
                // nothing else here holds it.
                Icon cachedIcon = (Icon) TDE.Cache[cacheKey];
                if (cachedIcon != null) cachedIcon.Dispose();
                TDE.Cache.Remove(cacheKey);
            }
        }

        private void LoadImageFromFile(string fileName, AssetType assetType)
        {
            // A blank or whitespace file name is ignored.
            if (fileName.Trim().Length != 0)
            {
                // Try the file as a plain image first, and fall back to extracting an icon only
                // when that yields nothing.
                byte[] byteArray = LoadImage(fileName, assetType);
                if (byteArray == null)
                {
                    byteArray = LoadIcon(fileName, assetType);
                }

                if (byteArray == null)
                {
                    // Neither loader produced data, so the existing image data is left untouched.
                    TDE.ShowErrorDialog((ErrorCode) InventoryModuleErrorCode.AssetTypeImageError);
                    return;
                }

                // An asset type without an image gets a new Image on first load, so later code can
                // assume Image is set.
                if (assetType.Image == null)
                {
                    assetType.Image = new Image();
                }

                assetType.Image.ImageData = byteArray;

                ClearImageCache(assetType);
                UpdateImageDisplayForAssetType(assetType);
            }
        }

        private byte[] LoadImage(string fileName, AssetType assetType)
        {
            // try to load the image file

            try
            {
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    // Decoding the stream confirms the file is a readable image. Any failure lands
                    // in the catch and returns null.
                    System.Drawing.Image sysImage = System.Drawing.Image.FromStream(fs);

                    byte[] byteImage = new Byte[fs.Length];
                    int byteCount = (int) fs.Length;

                    // Decoding moved the stream position, so rewind before copying the raw file
                    // bytes that get stored.
                    fs.Position = 0;
                    int bytesRead = fs.Read(byteImage, 0, byteCount);
                    // A short read returns null, so partial data is never stored.
                    if (bytesRead == byteCount)
                    {
                        return byteImage;
                    }
                }
            }
            catch
            {
                return null;
            }

            return null;
        }

        private byte[] LoadIcon(string fileName, AssetType assetType)
        {
            // try to load the Icon

            try
            {
                // The icon is saved into memory so its bytes can be stored the same way as a plain
                // image file.
                using (Icon icon = Icon.ExtractAssociatedIcon(fileName))
                {
                    MemoryStream ms = new MemoryStream();
                    icon.Save(ms);

                    byte[] byteImage = new Byte[ms.Length];
                    int byteCount = (int) ms.Length;

                    ms.Position = 0;
                    int bytesRead = ms.Read(byteImage, 0, byteCount);
                    if (bytesRead == byteCount)
                    {
                        return byteImage;
                    }
                }
            }
            catch
            {
                return null;
            }

            return null;
        }

        #endregion

        private void loadDefaultButton_Click(object sender, EventArgs e)
        {
            if (_assetType.Image != null)
            {
                // Without an Image object there is no default to restore, so the button does
                // nothing.
                _assetType.Image.ImageData = _assetType.Image.DefaultImageData;

                ClearImageCache(_assetType);
                UpdateImageDisplayForAssetType(_assetType);
            }
        }

        private void clearButton_Click(object sender, EventArgs e)
        {
            if (_assetType.Image != null)
            {
                //reset the image
                _assetType.Image.ImageData = null;
            }

            // The display refreshes even when there is no Image, so the picture box always
            // reflects the current state.
            ClearImageCache(_assetType);
            UpdateImageDisplayForAssetType(_assetType);
        }

        private void selectButton_Click(object sender, EventArgs e)
        {
            openFileDialog.Filter = IconFilterText;

            // Any result other than Cancel is treated as a chosen file.
            if (openFileDialog.ShowDialog() != DialogResult.Cancel)
            {
                string fileName = openFileDialog.FileName;

                LoadImageFromFile(fileName, _assetType);
            }
        }

        #endregion

        protected override ErrorCode SaveErrorCode
        {
            get { return InventoryModuleErrorCode.SaveAssetType; }
        }

        protected override ErrorCode CloseErrorCode
        {
            get { return InventoryModuleErrorCode.CloseAssetType; }
        }

        #region Utility Methods

        /// <summary>
        /// Builds the text for the Asset Type hierarchy.
        /// </summary>
        /// <param name="assetType">The Asset Type that will be at the bottom of the hierarchy.</param>
        private string GetAssetTypeHierarchyText(AssetType assetType)
        {
            AssetType tempAssetType;
            string hierarchyText = "";
            string seperator = " > ";

            // Start at the type's own parent. A new type may not be linked yet, so fall back to
            // the parent passed in.
            for (tempAssetType = assetType.Parent ?? _parentAssetType;
                 tempAssetType != null;
                 tempAssetType = tempAssetType.Parent)
            {
                // Each ancestor is prepended, so the walk upward builds the text root first. For
                // Root > Hardware the result is "Root > Hardware >": Trim removes only the final
                // space.
                hierarchyText = string.Concat(tempAssetType.LocalizedName ?? tempAssetType.Name, seperator, hierarchyText);
            }

            return hierarchyText.Trim();
        }

        /// <summary>
        /// Updates the image displayed for the specified Asset Type.
        /// </summary>
        /// <param name="assetType">The Asset Type for which to update the image.</param>
        private void UpdateImageDisplayForAssetType(AssetType assetType)
        {
            Icon icon = AssetDetailWindow.GetIconFromAssetType(assetType);
            // A null icon clears the picture box.
            iconPictureBox.Image = (icon != null) ? icon.ToBitmap() : null;
        }

        /// <summary>
        /// Determines if an asset type is system level.
        /// </summary>
        /// <returns>True if the asset type is at system level, false if not.</returns>
        private bool IsAssetTypeSystemLevel()
        {
            return _assetType.IsSystemType;
        }
        #endregion

        /// <summary>
        /// Publish an event to subscribers letting them know that we changed this object
        /// </summary>
        /// <param name="editableObjectChangeType"> describes the type of change we did </param>
        public override void NotifyEditableObjectChanged(EditableObjectChangeType editableObjectChangeType)
        {
            base.NotifyEditableObjectChanged(editableObjectChangeType);

            // Module subscribers hear of the change after the base notification has run.
            AssetTypeChangeEventArgs args = new AssetTypeChangeEventArgs(_assetType, editableObjectChangeType);
            InventoryAddIn.Instance.InventoryModule.Events.AssetTypeChanged(this, args);
        }

        public override void Persist()
        {
            base.Persist();

            if (_parentAssetType != null)
            {
                // The parent's child list is only added to once, so saving twice does not create
                // duplicates.
                if (!_parentAssetType.AssetTypes.Contains(_assetType))
                {
                    _parentAssetType.AssetTypes.Add(_assetType);
                }
                
                // A child always takes on its parent's SystemAssetType.
                if (_parentAssetType.SystemAssetType != _assetType.SystemAssetType)
                {
                    _assetType.SystemAssetType = _parentAssetType.SystemAssetType;
                }
            }

            if (_assetType.Image != null)
            {
                // The image is persisted before the asset type that references it.
                InventoryAddIn.Instance.InventoryModule.Service.PersistImage(DBSession, _assetType.Image);
            }
            InventoryAddIn.Instance.InventoryModule.Service.PersistAssetType(DBSession, _assetType);
            if (_parentAssetType != null)
            {
                // The parent is saved too, because its child collection may have changed above.
                InventoryAddIn.Instance.InventoryModule.Service.PersistAssetType(DBSession, _parentAssetType);
            }
        }
    }
}
