/*
 * Event data for an asset type change; AssetType casts the base's EditableObject, set from the
 * constructor argument, back to AssetType.
 */
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.BOM.Inventory;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    public class AssetTypeChangeEventArgs : EditableObjectChangeEventArgs
    {
        public AssetType AssetType
        {
            get { return (AssetType) EditableObject; }
        }

        public AssetTypeChangeEventArgs(AssetType assetType, EditableObjectChangeType editableObjectChangeType)
            : base(assetType, editableObjectChangeType)
        {
        }
    }
}
