/*
 * Event argument types that carry asset identities between inventory components. They hold a set
 * of asset ids, a copy source together with the ids of its copies, or one created asset given
 * either as an object or as a bare id.
 */
using System;

using BrariVan.Application.Framework.AOM;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Inventory;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// Carries a collection of asset ids. The getter never hands out null: a missing collection is
    /// replaced by a new empty one.
    /// </summary>
    public class MultiAssetEventArgs : EventArgs
    {
        #region Properties ///////////////////////////////////////////////////////

        private IdCollection _assetIds;
        /// <summary>
        /// Asset ids collection
        /// </summary>
        public IdCollection AssetIds
        {
            // Lazy creation. After AssetIds is set to null, the next read stores and returns a
            // fresh empty IdCollection.
            get { return _assetIds ?? (_assetIds = new IdCollection()); }
            set
            {
                _assetIds = value;
            }
        }

        #endregion Properties ////////////////////////////////////////////////////

        #region Constructors /////////////////////////////////////////////////////

        public MultiAssetEventArgs()
        {
        }
        /// <summary>
        /// Assigns through the property, so passing null here still yields an empty collection on
        /// first read.
        /// </summary>
        public MultiAssetEventArgs(IdCollection assetIds)
        {            
            AssetIds = assetIds;
        }

        #endregion Constructors ////////////////////////////////////////////////////
    }

    /// <summary>
    /// Adds the id of the asset that was copied. The inherited AssetIds holds the ids of the new
    /// copies.
    /// </summary>
    public class AssetCopyEventArgs : MultiAssetEventArgs
    {        
        #region Properties ///////////////////////////////////////////////////////

        private int _sourceAssetId;
        /// <summary>
        /// Gets or sets id
        /// </summary>
        public int SourceAssetId
        {
            get { return _sourceAssetId; }
            set
            {
                _sourceAssetId = value;
            }
        }

        #endregion Properties ////////////////////////////////////////////////////

        #region Constructors /////////////////////////////////////////////////////

        public AssetCopyEventArgs( int sourceAssetId, IdCollection newAssetIds )
            : base( newAssetIds )
        {            
            SourceAssetId = sourceAssetId;
        }

        #endregion Constructors ////////////////////////////////////////////////////
    }

    /// <summary>
    /// Describes one created asset. Each constructor fills exactly one field, so the other stays
    /// null or 0.
    /// </summary>
    public class AssetCreateEventArgs : EventArgs
    {
        private Asset _asset;
        /// <summary>
        /// Gets the asset
        /// </summary>
        public Asset Asset
        {
            get { return _asset; }
        }

        private int _assetId;
        public int AssetId
        {
            get { return _assetId; }
        }

        /// <summary>
        /// With this constructor AssetId reads 0.
        /// </summary>
        public AssetCreateEventArgs(Asset asset)
        {
            _asset = asset;
        }
        /// <summary>
        /// With this constructor Asset reads null.
        /// </summary>
        public AssetCreateEventArgs(int assetId)
        {
            _assetId = assetId;
        }
    }
}
