/*
 * Event data for an asset change that names the asset either as an object or, when only its id is
 * known, as a bare id.
 */
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.BOM.Inventory;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    public class AssetChangeEventArgs : EditableObjectChangeEventArgs
    {
        private int _assetId;

        public Asset Asset
        {
            get { return (Asset)EditableObject; }
        }

        public int AssetId
        {
            get
            {
                // The id-only constructor passes null to the base, so the stored id is used here;
                // the object constructor leaves _assetId at 0.
                if(Asset == null)
                {
                    return _assetId;
                }
                else
                {
                    return Asset.Id;
                }
            }
        }

        public AssetChangeEventArgs(Asset asset, EditableObjectChangeType editableObjectChangeType)
            : base(asset, editableObjectChangeType)
        {
        }

        public AssetChangeEventArgs(int assetId, EditableObjectChangeType editableObjectChangeType)
            : base(null, editableObjectChangeType)
        {
            _assetId = assetId;
        }
    }
}
