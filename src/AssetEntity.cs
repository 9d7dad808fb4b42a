using BrariVan.Framework.ErrorHandling;
using BrariVan.Application.Framework.AOM;
using BrariVan.Utility.Common;
using BrariVan.Core.BOM.Inventory;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory {
    /// <summary>
    /// class representing an asset application entity.
    /// </summary>
    internal class AssetEntity : ApplicationEntity
    {
        /// <summary>
        /// abstract method required to be implemented by derived classes which is called 
        /// in order to create the entity editor.
        /// </summary>
        /// <returns>an application entity editor instance.</returns>
        override protected IEditor CreateEditorCore() {
            // Get the opened window's asset
            Asset asset = (Asset)this.BomObject;

            // Create and return the new window
            return new AssetDetailWindow(asset, this.ChangeType);
        }

        /// <summary>
        /// ctor.
        /// </summary>
        /// <param name="bomObject">BOM object (must be an instance of Asset: throws exception otherwise).</param>
        /// <param name="changeType">change type for the application entity.</param>
        public AssetEntity(object bomObject, EditableObjectChangeType changeType)
            : base(bomObject, changeType) {

            // The types are compared exactly, so a subclass of Asset is rejected as well. A null
            // bomObject throws NullReferenceException here, after the base constructor has already
            // run.
            if (bomObject.GetType() != typeof(Asset)) {
                // The expected type name comes first and the actual type name second, matching the
                // argument order of InvalidArgumentType.
                throw new ApplicationErrorException(ErrorCode.InvalidArgumentType, typeof(Asset).Name, bomObject.GetType().Name);
            }
        }
    }
}
