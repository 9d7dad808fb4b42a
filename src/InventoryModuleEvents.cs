/*
 * Central hub for inventory notifications: other code calls the invoker methods, which raise the
 * matching event to its subscribers. The asset type and product type invokers first flag cached
 * entity lists for refresh in the data cache owned by the administration add-in. The single-id
 * delete and update calls wrap the id in an IdCollection and forward to the multi-id versions, so
 * subscribers of AssetsDelete and AssetsUpdate always receive MultiAssetEventArgs. Dispose drops
 * every subscriber.
 */
using System;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Business.Cache;
using BrariVan.Core.BOM;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// Events fired from the Inventory module.  Event model follows the standard .NET event conventions.
    /// </summary>
    public sealed class InventoryModuleEvents
    {
        #region Events

        public event EventHandler<AssetTypeChangeEventArgs> AssetTypeChange;
        public event EventHandler<AssetChangeEventArgs> AssetChange;
        public event EventHandler<AssetCopyEventArgs> AssetCopy;
        public event EventHandler<AssetCreateEventArgs> AssetCreate;
        public event EventHandler<MultiAssetEventArgs> AssetsDelete;
        public event EventHandler<MultiAssetEventArgs> AssetsUpdate;
        public event EventHandler<ProductChangeEventArgs> ProductChange;
        public event EventHandler<ProductTypeChangeEventArgs> ProductTypeChange;

        #endregion

        #region Cache access properties

        /// <summary>
        /// Read through AdministrationAddIn.Instance on every access rather than stored, so the
        /// refresh flags go to whatever cache that instance currently holds.
        /// </summary>
        internal BOMEntityDataCache DataCache
        {
            get { return AdministrationAddIn.Instance.DataCache; }
        }

        #endregion

        public InventoryModuleEvents()
        {
        }


        /// <summary>
        /// Setting each event field to null removes all subscribers at once; later invoker calls
        /// then find null and raise nothing.
        /// </summary>
        public void Dispose()
        {
            //Clear out the delegate lists.
            AssetTypeChange = null;
            AssetChange = null;
            AssetCopy = null;
            AssetCreate = null;
            AssetsDelete = null;
            AssetsUpdate = null;
            ProductChange = null;
            ProductTypeChange = null;
        }

        #region Event Invokers

        public void AssetTypeChanged(object sender, AssetTypeChangeEventArgs args)
        {
            // The flags are set before the null check, so three cached entity kinds are marked for
            // refresh even when nobody subscribes to AssetTypeChange.
            DataCache.SetRefreshCacheFlag(CachedEntityType.AssetTypeEntityType);
            DataCache.SetRefreshCacheFlag(CachedEntityType.AssetTypeInfoEntityType);
            DataCache.SetRefreshCacheFlag(CachedEntityType.AssetRootTypeEntityType);

            if (AssetTypeChange != null)
            {
                AssetTypeChange(sender, args);
            }
        }

        public void AssetChanged(object sender, AssetChangeEventArgs args)
        {
            if (AssetChange != null)
            {
                AssetChange(sender, args);
            }
        }

        public void AssetCreated(object sender, AssetCreateEventArgs args)
        {
            if (AssetCreate != null)
            {
                AssetCreate(sender, args);
            }
        }

        /// <summary>
        /// Skips building the collection when nobody listens to AssetsDelete; for id 42,
        /// subscribers get a MultiAssetEventArgs wrapping a one-item collection holding 42.
        /// </summary>
        public void AssetDeleted(object sender, int deletedAssetId)
        {
            if (AssetsDelete != null)
            {
                IdCollection assetIds = new IdCollection();
                assetIds.Add(deletedAssetId);

                AssetsDeleted(sender, assetIds);
            }
        }

        public void AssetsDeleted(object sender, IdCollection deletedAssetIds)
        {
            if (AssetsDelete != null)
            {
                MultiAssetEventArgs args = new MultiAssetEventArgs(deletedAssetIds);
                AssetsDelete(sender, args);
            }
        }

        /// <summary>
        /// Same wrapping as AssetDeleted, forwarding a single-id collection to AssetsUpdated.
        /// </summary>
        public void AssetUpdated(object sender, int updatedAssetId)
        {
            if (AssetsUpdate != null)
            {
                IdCollection assetIds = new IdCollection();
                assetIds.Add(updatedAssetId);
                AssetsUpdated(sender, assetIds);
            }
        }

        public void AssetsUpdated(object sender, IdCollection updatedAssetIds)
        {
            if (AssetsUpdate != null)
            {
                MultiAssetEventArgs args = new MultiAssetEventArgs(updatedAssetIds);
                AssetsUpdate(sender, args);
            }
        }

        public void ProductChanged(object sender, ProductChangeEventArgs args)
        {
            if (ProductChange != null)
            {
                ProductChange(sender, args);
            }
        }

        public void ProductTypeChanged(object sender, ProductTypeChangeEventArgs args)
        {
            // Only the product type info cache is flagged; ProductChanged sets no refresh flag at
            // all.
            DataCache.SetRefreshCacheFlag(CachedEntityType.ProductTypeInfoEntityType);

            if (ProductTypeChange != null)
            {
                ProductTypeChange(sender, args);
            }
        }

        public void AssetCopied(object sender, AssetCopyEventArgs args)
        {
            if (AssetCopy != null)
            {
                AssetCopy(sender, args);
            }
        }
        #endregion
    }
}
