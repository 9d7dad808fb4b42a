/*
 * Indents an asset type's localized name by its depth in the asset type hierarchy. GetFormat
 * returns this object only for ICustomFormatter requests, so string.Format with this provider
 * sends each argument to Format, which looks the name up in the collection given to the
 * constructor.
 */
using System;
using BrariVan.Core.BOM.Inventory;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    public class AssetTypeFormatProvider : ICustomFormatter, IFormatProvider
    {
        /// <summary>
        /// Creates a new instance of AssetTypeFormatProvider.
        /// </summary>
        public AssetTypeFormatProvider(AssetTypeCollection assetTypes)
        {
            AssetTypes = assetTypes;
        }

        private AssetTypeCollection AssetTypes { get; set; }

        public object GetFormat(Type formatType)
        {
            if (formatType == typeof(ICustomFormatter))
            {
                return this;
            }
            return null;
        }

        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            if (arg != null)
            {
                AssetType assetType = null;
                // A name not found in the collection formats as an empty string, not as the raw
                // value.
                if (!AssetTypes.TryGetAssetTypeByLocalizedName(arg.ToString(), out assetType))
                {
                    return string.Empty; ;
                }

                AssetType parent = assetType.Parent;
                int depth = 0;
                while (parent != null)
                {
                    depth++;
                    parent = parent.Parent;
                }

                // Four spaces per ancestor: a type with a parent and a grandparent gets eight
                // leading spaces, and a top-level type gets none.
                return new string(' ', depth * 4) + arg.ToString();
            }
            return string.Empty;
        }
    }
}
