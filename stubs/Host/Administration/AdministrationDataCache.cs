// Stand-in for the host program's shared lookup data of the administration add-in, written from the add-in's calls.
// Asset types and product types are kept once read, until a module flags them for refresh (SetRefreshCacheFlag); the
// other lists are read from the database each time they are asked for.
using System;
using System.Linq;
using BrariVan.Application.Framework.AOM;
using BrariVan.Business.Cache;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.DataAccess;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public class AdministrationDataCache : BOMEntityDataCache
    {
        private readonly object _lock = new object();
        private AssetTypeCollection _rootAssetTypes;
        private ProductTypeInfoCollection _productTypeInfos;

        private static T Read<T>(Func<DBSession, T> read)
        {
            DBSession session = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (session.Connect())
                {
                    return read(session);
                }
            }
            finally
            {
                session.Close();
            }
        }

        // Every asset type, parents linked (AssetType.Parent / AssetTypes).
        public AssetTypeCollection AssetTypes
        {
            get
            {
                var all = new AssetTypeCollection();
                AddTree(all, RootAssetTypes);
                return all;
            }
        }

        private static void AddTree(AssetTypeCollection all, AssetTypeCollection level)
        {
            foreach (AssetType type in level)
            {
                all.Add(type);
                AddTree(all, type.AssetTypes);
            }
        }

        // The top level asset types (the built-in ones), their children below them.
        public AssetTypeCollection RootAssetTypes
        {
            get
            {
                lock (_lock)
                {
                    bool refresh = TakeRefreshFlag(CachedEntityType.AssetTypeEntityType);
                    refresh |= TakeRefreshFlag(CachedEntityType.AssetRootTypeEntityType);
                    refresh |= TakeRefreshFlag(CachedEntityType.AssetTypeInfoEntityType);
                    if (refresh || _rootAssetTypes == null)
                    {
                        _rootAssetTypes = Read(session => AssetType.LoadTree(session));
                    }
                    return _rootAssetTypes;
                }
            }
        }

        public ProductTypeInfoCollection ProductTypeInfos
        {
            get
            {
                lock (_lock)
                {
                    if (TakeRefreshFlag(CachedEntityType.ProductTypeInfoEntityType) || _productTypeInfos == null)
                    {
                        _productTypeInfos = Read(session => ProductTypeInfoCollection.Load(session));
                    }
                    return _productTypeInfos;
                }
            }
        }

        public VendorInfoCollection VendorInfos
        {
            get { return Read(session => VendorInfoCollection.Load(session)); }
        }

        public NetworkInfoCollection NetworkInfos
        {
            get { return Read(session => NetworkInfoCollection.Load(session)); }
        }

        public LocationInfoCollection LocationInfos
        {
            get { return Read(session => LocationInfoCollection.Load(session)); }
        }

        public DepartmentInfoCollection DepartmentInfos
        {
            get { return Read(session => DepartmentInfoCollection.Load(session)); }
        }

        public DepartmentNumberInfoCollection DepartmentNumberInfos
        {
            get { return Read(session => DepartmentNumberInfoCollection.Load(session)); }
        }
    }
}
