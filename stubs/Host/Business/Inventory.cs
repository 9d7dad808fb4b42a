// Stand-in for the host program's inventory business service, written from the add-in's calls.
// Every call works on the database through the DBSession it is given (or one opened with the service's credentials).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.BOM.Network;
using BrariVan.Core.BOM.SoftwareLicensing;
using BrariVan.Core.Credential;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Search;
using BomImage = BrariVan.Core.BOM.Common.Image;

namespace BrariVan.Business.Inventory
{
    public static class InventoryFactory
    {
        public static Inventory GetInstance(object credentials)
        {
            return new Inventory(credentials);
        }
    }

    public class Inventory : IDisposable
    {
        /// The asset that holds the tracked items no asset owns.
        private const int UnassignedAssetId = 999999;

        private static readonly InventoryConfigurationManager _configurationManager = new InventoryConfigurationManager();

        private readonly object _credentials;

        public Inventory(object credentials)
        {
            _credentials = credentials;
        }

        public static InventoryConfigurationManager ConfigurationManager
        {
            get { return _configurationManager; }
        }

        public void Dispose()
        {
        }

        #region Assets

        public Asset BuildAsset(DBSession dbSession, AssetTypeInfo assetTypeInfo)
        {
            var asset = new Asset();
            asset.Type = assetTypeInfo;
            asset.StateDate = DateTime.UtcNow;
            asset.IsScheduledAuditEligible = assetTypeInfo != null && assetTypeInfo.IsComputer;
            return asset;
        }

        public Asset GetAsset(DBSession dbSession, int assetId)
        {
            return PersistentObject.Load<Asset>(dbSession, assetId);
        }

        public Asset GetAsset(DBSession dbSession, int? assetId)
        {
            return assetId.HasValue ? GetAsset(dbSession, assetId.Value) : null;
        }

        /// Loads the asset; with lockAsset it also takes the technician's lock (asset.WasLocked tells whether it got it).
        public Asset GetAsset(DBSession dbSession, int assetId, bool lockAsset)
        {
            Asset asset = GetAsset(dbSession, assetId);
            if (asset != null && lockAsset)
            {
                asset.Lock(dbSession, Technician(dbSession));
            }
            return asset;
        }

        public AssetInfo GetAssetInfo(DBSession dbSession, int assetId)
        {
            return AssetInfo.Load(dbSession, assetId);
        }

        public AssetInfoCollection GetAssetInfos(DBSession dbSession, AssetInfoIdCollection assetIds)
        {
            var infos = new AssetInfoCollection();
            foreach (int id in assetIds)
            {
                AssetInfo info = AssetInfo.Load(dbSession, id);
                if (info != null)
                {
                    infos.Add(info);
                }
            }
            return infos;
        }

        public IList GetAllComputerAssetIds(DBSession dbSession)
        {
            var ids = new List<int>();
            foreach (DataRow row in dbSession.Query(
                "SELECT w.\"WS_NUM\" FROM \"WORKSTAT\" w JOIN \"IN_AssetType\" t ON t.\"AssetTypeId\" = w.\"ASSETTYPEID\" " +
                "WHERE t.\"IsComputer\" AND w.\"WORKSTATIONSTATEID\" = @p0 AND w.\"WS_NUM\" <> @p1 ORDER BY w.\"WS_NUM\"",
                Asset.ActiveState, UnassignedAssetId).Rows)
            {
                ids.Add(System.Convert.ToInt32(row[0]));
            }
            return ids;
        }

        public AssetCollection GetAssociatedAssets(DBSession dbSession, User user)
        {
            var assets = new AssetCollection();
            if (user != null)
            {
                assets.AddRange(PersistentObject.LoadWhere<Asset>(dbSession, "\"USER_ID\" = @p0", user.Id));
            }
            return assets;
        }

        public AssetPermission GetAssetPermission(DBSession dbSession, int assetId)
        {
            return new AssetPermission
            {
                Id = assetId,
                CanBeViewed = IsAuthorized(InventorySecurableOperations.ViewAsset),
                CanBeModified = IsAuthorized(InventorySecurableOperations.EditAsset),
                CanBeDeleted = IsAuthorized(InventorySecurableOperations.DeleteAsset)
            };
        }

        public AssetPermissionCollection GetAssetPermissions(DBSession dbSession, IdCollection assetIds)
        {
            var permissions = new AssetPermissionCollection();
            foreach (int id in assetIds)
            {
                permissions.Add(GetAssetPermission(dbSession, id));
            }
            return permissions;
        }

        /// Saves the asset (with the audits made for it while it was new).
        public void PersistAsset(DBSession dbSession, Asset asset)
        {
            bool isNew = asset.IsNew;
            List<Audit> pendingAudits = isNew ? asset.Audits.Where(audit => audit.IsNew).ToList() : new List<Audit>();
            Save(dbSession, asset, isNew ? InventoryActivityType.AssetCreated : InventoryActivityType.AssetModified);
            foreach (Audit audit in pendingAudits)
            {
                audit.AssetId = asset.Id;
                audit.Save(dbSession);
            }
            // Hardware values the technician corrected (or resumed) in this session are kept with the asset.
            foreach (PropertyValue value in dbSession.AttachedOf<PropertyValue>().Where(value => value.AssetId == asset.Id))
            {
                value.Save(dbSession);
                dbSession.Detach(value);
            }
        }

        public bool LockAsset(DBSession dbSession, Asset asset)
        {
            return asset.Lock(dbSession, Technician(dbSession));
        }

        /// Releases the technician's own lock; false when another technician holds it.
        public bool UnlockAsset(DBSession dbSession, Asset asset)
        {
            string holder = LockableLazyPersistentObject.GetLockHolder(dbSession, "WORKSTAT", asset.Id);
            if (holder != null && !IsMe(dbSession, holder))
            {
                return false;
            }
            asset.Unlock(dbSession);
            return true;
        }

        /// Locks the assets for the technician; those held by another technician are added to lockedByOthers.
        public void LockAssets(DBSession dbSession, IdCollection assetIds, ref IdCollection lockedByOthers)
        {
            foreach (int id in assetIds)
            {
                var asset = new Asset { Id = id };
                if (!asset.Lock(dbSession, Technician(dbSession)))
                {
                    lockedByOthers.Add(id);
                }
            }
        }

        public bool CanAssetBeCopied(DBSession dbSession, Asset asset)
        {
            return asset != null && !asset.IsNew && !asset.IsRetired;
        }

        /// Copies the asset (and its tracked items when asked) numberOfCopies times; returns the new ids.
        public IdCollection CopyAsset(DBSession dbSession, Asset asset, int numberOfCopies, bool copyItems)
        {
            var ids = new IdCollection();
            for (int i = 0; i < numberOfCopies; i++)
            {
                Asset copy = GetAsset(dbSession, asset.Id);
                copy.Id = 0;
                copy.Identifier = null;
                copy.SerialNumber = null;
                copy.CompanyAssetUniqueId = null;
                copy.CompanyAssetUniqueIdScanDate = null;
                copy.StateId = Asset.ActiveState;
                copy.StateDate = DateTime.UtcNow;
                List<Item> items = copy.Items.ToList();
                // The loaded items are the source's rows: the session must not write them under the copy.
                items.ForEach(dbSession.Detach);
                copy.Items.Clear();
                if (copyItems)
                {
                    foreach (Item item in items.Where(candidate => !candidate.IsDeleted))
                    {
                        item.Id = 0;
                        item.SerialNumber = null;
                        copy.Items.Add(item);
                    }
                }
                Save(dbSession, copy, InventoryActivityType.AssetCreated);
                ids.Add(copy.Id);
            }
            return ids;
        }

        public void DeleteAssetsInBatch(DBSession dbSession, IdCollection assetIds, bool ignoreLocks, ref IdCollection deletedAssetIds, ref IdCollection notDeletedAssetIds)
        {
            IdCollection deleted = deletedAssetIds;
            InBatch(dbSession, assetIds, ignoreLocks, notDeletedAssetIds, asset =>
            {
                WriteAutoLog(dbSession, asset.Id, InventoryActivityType.AssetDeleted, asset.Name);
                DeleteAssetData(dbSession, asset.Id);
                asset.Delete(dbSession);
                deleted.Add(asset.Id);
                return false;
            });
        }

        public void RetireAssetsInBatch(DBSession dbSession, IdCollection assetIds, DateTime retireDate, bool ignoreLocks, ref IdCollection retiredAssetIds, ref IdCollection notRetiredAssetIds)
        {
            IdCollection retired = retiredAssetIds;
            InBatch(dbSession, assetIds, ignoreLocks, notRetiredAssetIds, asset =>
            {
                asset.StateId = Asset.RetiredState;
                asset.StateDate = retireDate;
                retired.Add(asset.Id);
                return true;
            }, true);
        }

        public void ChangeAssetLocationInBatch(DBSession dbSession, IdCollection assetIds, LocationInfo location, bool ignoreLocks, ref IdCollection notChangedAssetIds)
        {
            InBatch(dbSession, assetIds, ignoreLocks, notChangedAssetIds, asset =>
            {
                asset.Location = location;
                return true;
            });
        }

        public void ChangeAssetDepartmentInBatch(DBSession dbSession, IdCollection assetIds, DepartmentInfo department, bool ignoreLocks, ref IdCollection notChangedAssetIds)
        {
            InBatch(dbSession, assetIds, ignoreLocks, notChangedAssetIds, asset =>
            {
                asset.Department = department;
                if (asset.DepartmentNumber != null && department != null && asset.DepartmentNumber.DepartmentId != department.Id)
                {
                    asset.DepartmentNumber = null;
                }
                return true;
            });
        }

        public void ChangeAssetUserInBatch(DBSession dbSession, IdCollection assetIds, User user, bool ignoreLocks, ref IdCollection notChangedAssetIds)
        {
            InBatch(dbSession, assetIds, ignoreLocks, notChangedAssetIds, asset =>
            {
                asset.User = user;
                HandleUserChanged(dbSession, asset, user);
                return true;
            });
        }

        /// Only computers take part in scheduled audits; other assets are not changed.
        public void ChangeAssetScheduledAuditEligibleInBatch(DBSession dbSession, IdCollection assetIds, bool eligible, bool ignoreLocks, ref IdCollection notChangedAssetIds)
        {
            InBatch(dbSession, assetIds, ignoreLocks, notChangedAssetIds, asset =>
            {
                if (!asset.IsComputer)
                {
                    return false;
                }
                asset.IsScheduledAuditEligible = eligible;
                return true;
            });
        }

        public void ChangeAssetTypeInBatch(DBSession dbSession, IdCollection assetIds, AssetType newType, out IdCollection notUpdatedAssetIds, out IdCollection notChangeableAssetIds)
        {
            notUpdatedAssetIds = new IdCollection();
            var notChangeable = new IdCollection();
            AssetTypeCollection tree = AssetType.LoadTree(dbSession);
            AssetType target = tree.FindAssetTypeById(newType.Id) ?? newType;
            InBatch(dbSession, assetIds, false, notUpdatedAssetIds, asset =>
            {
                AssetType current = asset.Type == null ? null : tree.FindAssetTypeById(asset.Type.Id);
                if (SystemTypeId(current) != SystemTypeId(target) && !CanChangeSystemAssetType(dbSession, asset))
                {
                    notChangeable.Add(asset.Id);
                    return false;
                }
                ChangeAssetType(dbSession, asset, current, target);
                return true;
            });
            notChangeableAssetIds = notChangeable;
        }

        public void ChangeAssetType(DBSession dbSession, Asset asset, AssetType oldType, AssetType newType)
        {
            asset.Type = AssetTypeInfo.FromAssetType(newType);
            if (!asset.IsComputer)
            {
                asset.IsScheduledAuditEligible = false;
            }
        }

        /// An asset that holds audit data keeps its system type (the audit data belongs to it).
        public bool CanChangeSystemAssetType(DBSession dbSession, Asset asset)
        {
            return asset.IsNew || GetAuditCount(dbSession, asset) == 0;
        }

        /// The assets of the list whose system type differs from the system type of the given type.
        public IdCollection FindAssetsWithSystemTypeToChangeForAssetList(DBSession dbSession, IdCollection assetIds, int newAssetTypeId)
        {
            var result = new IdCollection();
            AssetTypeCollection tree = AssetType.LoadTree(dbSession);
            int newSystemType = SystemTypeId(tree.FindAssetTypeById(newAssetTypeId));
            foreach (int id in assetIds)
            {
                object typeId = dbSession.Scalar("SELECT \"ASSETTYPEID\" FROM \"WORKSTAT\" WHERE \"WS_NUM\" = @p0", id);
                if (typeId != null && SystemTypeId(tree.FindAssetTypeById(System.Convert.ToInt32(typeId))) != newSystemType)
                {
                    result.Add(id);
                }
            }
            return result;
        }

        /// Takes the user's department and location onto the asset (where the user has them).
        public void HandleUserChanged(DBSession dbSession, Asset asset, User user)
        {
            if (user == null)
            {
                return;
            }
            if (user.Department != null)
            {
                asset.Department = user.Department;
                if (asset.DepartmentNumber != null && asset.DepartmentNumber.DepartmentId != user.Department.Id)
                {
                    asset.DepartmentNumber = null;
                }
            }
            if (user.Location != null)
            {
                asset.Location = user.Location;
            }
        }

        public void UpdateAssetAssociatedUser(DBSession dbSession, Asset asset, UserInfo userInfo, dynamic locationInfos, dynamic departmentInfos, dynamic departmentNumberInfos)
        {
            User user = userInfo == null ? null : PersistentObject.Load<User>(dbSession, userInfo.Id);
            asset.User = user;
            HandleUserChanged(dbSession, asset, user);
        }

        public void RemovedAssociatedCompanyUniqueAssetId(Asset asset)
        {
            asset.CompanyAssetUniqueId = null;
            asset.CompanyAssetUniqueIdScanDate = null;
        }

        #endregion

        #region Asset types

        public AssetTypeCollection GetRootAssetTypes(DBSession dbSession)
        {
            return AssetType.LoadTree(dbSession);
        }

        public AssetType GetAssetType(DBSession dbSession, int assetTypeId)
        {
            return AssetType.LoadTree(dbSession).FindAssetTypeById(assetTypeId);
        }

        public AssetTypeInfo GetAssetTypeInfo(DBSession dbSession, int assetTypeId)
        {
            return AssetTypeInfo.Load(dbSession, assetTypeId);
        }

        public AssetType Convert(DBSession dbSession, AssetTypeInfo assetTypeInfo)
        {
            return assetTypeInfo == null ? null : GetAssetType(dbSession, assetTypeInfo.Id);
        }

        public ProductType Convert(DBSession dbSession, ProductTypeInfo productTypeInfo)
        {
            return productTypeInfo == null ? null : PersistentObject.Load<ProductType>(dbSession, productTypeInfo.Id);
        }

        /// The asset types in tree order, named by their path, without deleted ones (the asset's own type is always kept).
        public AssetTypeInfoCollection GetHierarchicalAssetTypeInfos(DBSession dbSession, Asset asset)
        {
            var infos = new AssetTypeInfoCollection();
            AddTypeInfos(AssetType.LoadTree(dbSession), infos, asset == null || asset.Type == null ? 0 : asset.Type.Id, null);
            return infos;
        }

        public void PersistAssetType(DBSession dbSession, AssetType assetType)
        {
            if (assetType.Parent != null)
            {
                int? systemId = assetType.Parent.SystemAssetTypeId;
                AssetType system = systemId.HasValue && systemId.Value != assetType.Parent.Id
                    ? PersistentObject.Load<AssetType>(dbSession, systemId.Value) ?? assetType.Parent
                    : assetType.Parent;
                assetType.SystemAssetType = system;
                assetType.IsComputer = system.IsComputer;
            }
            assetType.Save(dbSession);
            if (!assetType.IsSystemType && assetType.SystemAssetTypeId.HasValue)
            {
                // A moved type takes its sub-types along to its new system type.
                dbSession.Execute(
                    "WITH RECURSIVE d AS (SELECT \"AssetTypeId\" FROM \"IN_AssetType\" WHERE \"ParentAssetTypeId\" = @p0 " +
                    "UNION ALL SELECT t.\"AssetTypeId\" FROM \"IN_AssetType\" t JOIN d ON t.\"ParentAssetTypeId\" = d.\"AssetTypeId\") " +
                    "UPDATE \"IN_AssetType\" SET \"SystemAssetTypeId\" = @p1, \"IsComputer\" = @p2 WHERE \"AssetTypeId\" IN (SELECT \"AssetTypeId\" FROM d)",
                    assetType.Id, assetType.SystemAssetTypeId.Value, assetType.IsComputer);
            }
        }

        /// A type still used by assets (or with sub-types) is marked deleted; an unused one is removed.
        public void DeleteAssetType(DBSession dbSession, AssetType assetType)
        {
            long used = System.Convert.ToInt64(dbSession.Scalar(
                "SELECT (SELECT count(*) FROM \"WORKSTAT\" WHERE \"ASSETTYPEID\" = @p0) + (SELECT count(*) FROM \"IN_AssetType\" WHERE \"ParentAssetTypeId\" = @p0)",
                assetType.Id));
            if (used > 0)
            {
                assetType.IsDeleted = true;
                assetType.Save(dbSession);
            }
            else
            {
                assetType.Delete(dbSession);
            }
        }

        public void PersistImage(DBSession dbSession, BomImage image)
        {
            image.Save(dbSession);
        }

        public AssetComponentDefinitionCollection GetComponentsBySystemAssetTypeId(DBSession dbSession, int systemAssetTypeId)
        {
            return AssetComponentDefinition.LoadTree(dbSession, systemAssetTypeId);
        }

        #endregion

        #region Products, product types and tracked items

        public Product GetProduct(DBSession dbSession, int productId)
        {
            return PersistentObject.Load<Product>(dbSession, productId);
        }

        /// The product of that name whose product type has that name.
        public Product GetProduct(DBSession dbSession, string productName, string productTypeName)
        {
            return PersistentObject.LoadWhere<Product>(dbSession,
                    "\"PRODUCT\" = @p0 AND \"PRODTYPE_ID\" IN (SELECT \"ID\" FROM \"PRODTYPE\" WHERE \"NAME\" = @p1)", productName, productTypeName)
                .FirstOrDefault();
        }

        public ProductInfo GetProductInfo(DBSession dbSession, int productId)
        {
            Product product = GetProduct(dbSession, productId);
            return product == null ? null : ToProductInfo(product, new ProductInfo());
        }

        public ProductCollection FindProductsByName(DBSession dbSession, string name)
        {
            var products = new ProductCollection();
            products.AddRange(PersistentObject.LoadWhere<Product>(dbSession, "lower(\"PRODUCT\") = lower(@p0)", name));
            return products;
        }

        public void PersistProduct(DBSession dbSession, Product product)
        {
            PersistProduct(dbSession, product, false);
        }

        /// Saves the product; with updateItems the tracked items made from it take its new description.
        public void PersistProduct(DBSession dbSession, Product product, bool updateItems)
        {
            product.Save(dbSession);
            if (updateItems)
            {
                dbSession.Execute("UPDATE \"ITEM\" SET \"PRODUCT\" = @p0, \"PART_NUM\" = @p1, \"MANUFACTURER\" = @p2, \"PRODUCT_TYPE\" = @p3 WHERE \"PRODUCT_ID\" = @p4",
                    product.SummaryInfo.Name, product.SummaryInfo.PartNumber, product.SummaryInfo.Manufacturer,
                    product.SummaryInfo.Type == null ? null : product.SummaryInfo.Type.Name, product.Id);
            }
        }

        public void DeleteProduct(DBSession dbSession, Product product)
        {
            dbSession.Execute("UPDATE \"ITEM\" SET \"PRODUCT_ID\" = NULL WHERE \"PRODUCT_ID\" = @p0", product.Id);
            product.Delete(dbSession);
        }

        public ProductType GetProductType(DBSession dbSession, int productTypeId)
        {
            return PersistentObject.Load<ProductType>(dbSession, productTypeId);
        }

        public ProductTypeInfo GetProductTypeInfo(DBSession dbSession, int productTypeId)
        {
            return ProductTypeInfo.Load(dbSession, productTypeId);
        }

        public void PersistProductType(DBSession dbSession, ProductType productType)
        {
            productType.Save(dbSession);
        }

        /// System-owned product types are kept; products of a deleted type lose their type.
        public void DeleteProductType(DBSession dbSession, ProductType productType)
        {
            if (productType.IsSystemOwned)
            {
                throw new InvalidOperationException("The product type '" + productType.Name + "' belongs to the system and cannot be deleted.");
            }
            dbSession.Execute("UPDATE \"PRODUCT\" SET \"PRODTYPE_ID\" = NULL WHERE \"PRODTYPE_ID\" = @p0", productType.Id);
            productType.Delete(dbSession);
        }

        public Item CreateItemFromProduct(DBSession dbSession, Asset asset, Product product)
        {
            var item = new Item();
            item.Asset = asset;
            CopyProductInformation(dbSession, product, item);
            asset.Items.Add(item);
            return item;
        }

        public void CopyProductInformation(DBSession dbSession, Product product, Item item)
        {
            item.ProductInfo = (ItemProductInfo)ToProductInfo(product, new ItemProductInfo());
            item.PurchaseVendor = product.Vendor;
            item.MaintenanceContractInfo.Vendor = product.MaintenanceVendor;
        }

        public void PersistItem(DBSession dbSession, Item item)
        {
            item.Save(dbSession);
        }

        public ItemCollection FindItemsBySerialNumber(DBSession dbSession, string serialNumber)
        {
            var items = new ItemCollection();
            items.AddRange(PersistentObject.LoadWhere<Item>(dbSession, "\"SER_NUM\" = @p0 AND NOT \"IS_DELETED\"", serialNumber));
            return items;
        }

        /// Marks the item deleted; it is written with its asset.
        public void SoftDeleteItem(Item item)
        {
            item.IsDeleted = true;
        }

        public void RestoreDeletedItem(Item item)
        {
            item.IsDeleted = false;
        }

        public void TransferItemToAsset(DBSession dbSession, Item item, Asset asset)
        {
            if (item.Asset != null && !ReferenceEquals(item.Asset, asset))
            {
                item.Asset.Items.Remove(item);
            }
            item.Asset = asset;
            if (!asset.Items.Contains(item))
            {
                asset.Items.Add(item);
            }
            item.Save(dbSession);
        }

        public void TransferItemToUnassigned(DBSession dbSession, Item item)
        {
            if (item.Asset != null)
            {
                item.Asset.Items.Remove(item);
            }
            item.Asset = new Asset { Id = UnassignedAssetId };
            item.Save(dbSession);
        }

        public void TransferItemsToUnassignedInBatch(DBSession dbSession, ItemIdCollection itemIds)
        {
            if (itemIds.Count > 0)
            {
                dbSession.Execute("UPDATE \"ITEM\" SET \"WS_NUM\" = @p0 WHERE \"ITEM_ID\" = ANY(@p1)", UnassignedAssetId, itemIds.ToArray());
            }
        }

        /// Makes a new asset of the type from the tracked item, which leaves its asset.
        public Asset PromoteItemToAsset(DBSession dbSession, Item item, AssetType assetType)
        {
            Asset owner = item.Asset;
            Asset asset = BuildAsset(dbSession, AssetTypeInfo.FromAssetType(assetType));
            asset.Name = item.ProductInfo == null ? null : item.ProductInfo.Product;
            asset.SerialNumber = item.SerialNumber;
            if (owner != null)
            {
                asset.Location = owner.Location;
                asset.Department = owner.Department;
                asset.DepartmentNumber = owner.DepartmentNumber;
                asset.User = owner.User;
                owner.Items.Remove(item);
            }
            Save(dbSession, asset, InventoryActivityType.AssetCreated);
            item.Delete(dbSession);
            return asset;
        }

        #endregion

        #region Hardware (audit property values)

        public int GetAuditCount(DBSession dbSession, Asset asset)
        {
            return System.Convert.ToInt32(dbSession.Scalar("SELECT count(*) FROM \"AUDIT\" WHERE \"WS_NUM\" = @p0", asset.Id));
        }

        /// A saved asset gets its empty audit at once; a new asset keeps it in its audits until it is persisted.
        public void CreateEmptyAudit(DBSession dbSession, Asset asset)
        {
            var audit = new Audit { AssetId = asset.Id, AuditDate = DateTime.UtcNow };
            if (asset.IsNew)
            {
                asset.Audits.Add(audit);
                return;
            }
            audit.Save(dbSession);
            asset.ResetPropertySnapShots();
        }

        public PropertySnapShot GetPropertySnapShot(DBSession dbSession, Audit audit)
        {
            return PropertySnapShot.Load(dbSession, audit);
        }

        /// The stored value, attached to the session: the editor's next save writes its change.
        public PropertyValue GetPropertyValueForEdit(DBSession dbSession, Audit audit, int propertyValueId)
        {
            PropertyValue value = PersistentObject.Load<PropertyValue>(dbSession, propertyValueId);
            dbSession.Attach(value);
            return value;
        }

        /// A component can become a tracked item when its key value (its name) is known.
        public bool CanHardwareBeTransferedToItem(Asset asset, AssetPropertyDefinition propertyDefinition, string value)
        {
            return asset != null && propertyDefinition != null && !string.IsNullOrEmpty(value);
        }

        public string GetProductNameForComponent(PropertyValue propertyValue)
        {
            return propertyValue == null ? null : propertyValue.Value;
        }

        /// Makes a tracked item of the destination asset from a hardware component of the asset; it is written
        /// by the session's SaveChanges or by PersistItem (the item dialog's OK), not at once.
        public Item TransferHardwareToItem(DBSession dbSession, Asset asset, Asset destinationAsset, AssetPropertyDefinition propertyDefinition, string value)
        {
            string componentName = propertyDefinition.ComponentDefinition == null ? null : propertyDefinition.ComponentDefinition.LocalizedName;
            Product product = GetProduct(dbSession, value, componentName);
            Asset target = destinationAsset ?? asset;
            var item = new Item();
            item.Asset = target;
            item.Source = ItemSource.Designated;
            if (product != null)
            {
                CopyProductInformation(dbSession, product, item);
            }
            else
            {
                item.ProductInfo = new ItemProductInfo { Product = value, LocalizedProductType = componentName };
            }
            item.Note = asset == null || ReferenceEquals(asset, target) ? null : "Transferred from " + asset.Name;
            dbSession.Attach(item);
            target.Items.Add(item);
            return item;
        }

        /// Makes a new asset of the type from a hardware component of the asset.
        public Asset PromoteHardwareToAsset(DBSession dbSession, Asset asset, AssetPropertyDefinition propertyDefinition, string value, AssetType assetType)
        {
            Asset promoted = BuildAsset(dbSession, AssetTypeInfo.FromAssetType(assetType));
            promoted.Name = value;
            promoted.Location = asset.Location;
            promoted.Department = asset.Department;
            promoted.DepartmentNumber = asset.DepartmentNumber;
            promoted.User = asset.User;
            Save(dbSession, promoted, InventoryActivityType.AssetCreated);
            return promoted;
        }

        #endregion

        #region Software

        public File GetFile(DBSession dbSession, int fileId)
        {
            return PersistentObject.Load<File>(dbSession, fileId);
        }

        public FileCollection GetFiles(DBSession dbSession, IdCollection fileIds)
        {
            var files = new FileCollection();
            files.AddRange(fileIds.Select(id => GetFile(dbSession, id)).Where(file => file != null));
            return files;
        }

        public void PersistFile(DBSession dbSession, File file)
        {
            file.Save(dbSession);
        }

        public InstalledSoftware GetInstalledSoftware(DBSession dbSession, int installedSoftwareId)
        {
            return PersistentObject.Load<InstalledSoftware>(dbSession, installedSoftwareId);
        }

        public InstalledSoftwareCollection GetInstalledSoftwares(DBSession dbSession, IdCollection installedSoftwareIds)
        {
            var programs = new InstalledSoftwareCollection();
            programs.AddRange(installedSoftwareIds.Select(id => GetInstalledSoftware(dbSession, id)).Where(program => program != null));
            return programs;
        }

        public void PersistInstalledSoftware(DBSession dbSession, InstalledSoftware installedSoftware)
        {
            installedSoftware.Save(dbSession);
        }

        public InstallationCount GetInstalledFileCount(DBSession dbSession, int fileId)
        {
            return new InstallationCount(Count(dbSession, "SELECT count(DISTINCT \"WS_NUM\") FROM \"WSSOFTWARE\" WHERE \"SoftwareId\" = @p0", fileId));
        }

        public InstallationCount GetInstalledSoftwareCount(DBSession dbSession, int installedSoftwareId)
        {
            return new InstallationCount(Count(dbSession, "SELECT count(DISTINCT \"WS_NUM\") FROM \"WSPROGRAM\" WHERE \"InstalledProgramId\" = @p0", installedSoftwareId));
        }

        public int GetLicensedFileInstallationsCount(DBSession dbSession, int fileId)
        {
            return Count(dbSession, "SELECT count(*) FROM \"WSSOFTWARE\" WHERE \"SoftwareId\" = @p0 AND \"Authorized\"", fileId);
        }

        public int GetUnLicensedFileInstallationsCount(DBSession dbSession, int fileId)
        {
            return Count(dbSession, "SELECT count(*) FROM \"WSSOFTWARE\" WHERE \"SoftwareId\" = @p0 AND NOT \"Authorized\"", fileId);
        }

        public int GetLicensedProgramInstallationsCount(DBSession dbSession, int installedSoftwareId)
        {
            return Count(dbSession, "SELECT count(*) FROM \"WSPROGRAM\" WHERE \"InstalledProgramId\" = @p0 AND \"Authorized\"", installedSoftwareId);
        }

        public int GetUnLicensedProgramInstallationsCount(DBSession dbSession, int installedSoftwareId)
        {
            return Count(dbSession, "SELECT count(*) FROM \"WSPROGRAM\" WHERE \"InstalledProgramId\" = @p0 AND NOT \"Authorized\"", installedSoftwareId);
        }

        /// Marks the installations of the file on the assets licensed (authorized) or not.
        public void LicenseAssetsForFile(DBSession dbSession, IdCollection assetIds, int fileId, bool license)
        {
            dbSession.Execute("UPDATE \"WSSOFTWARE\" SET \"Authorized\" = @p0 WHERE \"SoftwareId\" = @p1 AND \"WS_NUM\" = ANY(@p2)", license, fileId, assetIds.ToArray());
        }

        public void LicenseAssetsForProgram(DBSession dbSession, IdCollection assetIds, int installedSoftwareId, bool license)
        {
            dbSession.Execute("UPDATE \"WSPROGRAM\" SET \"Authorized\" = @p0 WHERE \"InstalledProgramId\" = @p1 AND \"WS_NUM\" = ANY(@p2)", license, installedSoftwareId, assetIds.ToArray());
        }

        public void LicenseFilesForAsset(DBSession dbSession, IdCollection fileIds, int assetId, bool license)
        {
            dbSession.Execute("UPDATE \"WSSOFTWARE\" SET \"Authorized\" = @p0 WHERE \"WS_NUM\" = @p1 AND \"SoftwareId\" = ANY(@p2)", license, assetId, fileIds.ToArray());
        }

        public void LicenseProgramsForAsset(DBSession dbSession, IdCollection installedSoftwareIds, int assetId, bool license)
        {
            dbSession.Execute("UPDATE \"WSPROGRAM\" SET \"Authorized\" = @p0 WHERE \"WS_NUM\" = @p1 AND \"InstalledProgramId\" = ANY(@p2)", license, assetId, installedSoftwareIds.ToArray());
        }

        public SoftwareTitleCollection FindTitlesForFile(DBSession dbSession, int fileId)
        {
            var titles = new SoftwareTitleCollection();
            titles.AddRange(PersistentObject.LoadWhere<SoftwareTitle>(dbSession,
                "\"TitleID\" IN (SELECT \"TitleID\" FROM \"SoftwareTitleFile\" WHERE \"SoftwareId\" = @p0)", fileId));
            return titles;
        }

        public SoftwareTitleCollection FindTitlesForProgram(DBSession dbSession, int installedSoftwareId)
        {
            var titles = new SoftwareTitleCollection();
            titles.AddRange(PersistentObject.LoadWhere<SoftwareTitle>(dbSession,
                "\"TitleID\" IN (SELECT \"TitleID\" FROM \"SoftwareTitleProgram\" WHERE \"InstalledProgramId\" = @p0)", installedSoftwareId));
            return titles;
        }

        public ApplicationServiceVersionCollection GetAllApplicationServiceVersions(DBSession dbSession)
        {
            var versions = new ApplicationServiceVersionCollection();
            versions.AddRange(PersistentObject.LoadAll<ApplicationServiceVersion>(dbSession));
            return versions;
        }

        public ApplicationServiceInstallationCollection GetAllApplicationServiceInstallations(DBSession dbSession, int assetId)
        {
            var installations = new ApplicationServiceInstallationCollection();
            installations.AddRange(PersistentObject.LoadWhere<ApplicationServiceInstallation>(dbSession, "\"WS_NUM\" = @p0", assetId));
            return installations;
        }

        public void PersistApplicationServiceVersion(DBSession dbSession, ApplicationServiceVersion version)
        {
            version.Save(dbSession);
        }

        public void PersistApplicationServiceInstallation(DBSession dbSession, ApplicationServiceInstallation installation)
        {
            installation.Save(dbSession);
        }

        #endregion

        #region Audits, audit queue, auto log

        public AuditQueue GetAuditQueue(DBSession dbSession, int auditQueueId)
        {
            return PersistentObject.Load<AuditQueue>(dbSession, auditQueueId);
        }

        /// Removes the requests of the current queue (status 0 to 4: requested to waiting).
        public void ClearAuditQueue(DBSession dbSession)
        {
            dbSession.Execute("DELETE FROM \"AUDITQUEUE\" WHERE \"STATUS\" BETWEEN 0 AND 4");
        }

        /// Removes the queue's history (status 5 and above: released, succeeded or failed).
        public void PurgeAuditQueue(DBSession dbSession)
        {
            dbSession.Execute("DELETE FROM \"AUDITQUEUE\" WHERE \"STATUS\" >= 5");
        }

        public int AddAssetsToAuditHistoryPurgeQueue(DBSession dbSession, IdCollection assetIds)
        {
            return dbSession.Execute("INSERT INTO \"AuditHistoryPurgeQueue\" (\"AssetId\") SELECT \"WS_NUM\" FROM \"WORKSTAT\" WHERE \"WS_NUM\" = ANY(@p0) ON CONFLICT (\"AssetId\") DO NOTHING",
                assetIds.ToArray());
        }

        public int AddAllAssetsToAuditHistoryPurgeQueue(DBSession dbSession)
        {
            return dbSession.Execute("INSERT INTO \"AuditHistoryPurgeQueue\" (\"AssetId\") SELECT \"WS_NUM\" FROM \"WORKSTAT\" WHERE \"WS_NUM\" <> @p0 ON CONFLICT (\"AssetId\") DO NOTHING",
                UnassignedAssetId);
        }

        public AutoLogEntryCollection GetAllAssetAutoLogEntries(DBSession dbSession, int assetId)
        {
            var entries = new AutoLogEntryCollection();
            entries.AddRange(PersistentObject.LoadWhere<AutoLogEntry>(dbSession, "\"WS_NUM\" = @p0", assetId).OrderByDescending(entry => entry.LogDate));
            return entries;
        }

        #endregion

        #region Scanned devices and bar-code tags

        public ScannedDevice GetScannedDevice(DBSession dbSession, int scannedDeviceId)
        {
            return PersistentObject.Load<ScannedDevice>(dbSession, scannedDeviceId);
        }

        /// Merges the scanned device into the asset (asset id 0: into a new asset made from the device) with the
        /// asset type chosen for it; the device is then processed.
        public void MergeScannedDevice(DBSession dbSession, int scannedDeviceId, int assetId, int assetTypeId)
        {
            ScannedDevice device = GetScannedDevice(dbSession, scannedDeviceId);
            if (device == null)
            {
                throw new InvalidOperationException("No scanned device with id " + scannedDeviceId + ".");
            }
            AssetType assetType = PersistentObject.Load<AssetType>(dbSession, assetTypeId);
            Asset asset;
            if (assetId == 0)
            {
                asset = BuildAsset(dbSession, assetType == null ? null : AssetTypeInfo.FromAssetType(assetType));
                asset.Name = device.Name;
                Save(dbSession, asset, InventoryActivityType.AssetCreated);
            }
            else
            {
                asset = GetAsset(dbSession, assetId);
                if (asset == null)
                {
                    throw new InvalidOperationException("No asset with id " + assetId + ".");
                }
            }
            device.Asset = asset;
            device.AssetType = assetType;
            device.State = ScannedDeviceState.Processed;
            device.ModifiedDate = DateTime.UtcNow;
            device.Save(dbSession);
        }

        /// Empties the scan log and the unprocessed devices no asset is linked to (before a new discovery); ignored ones stay.
        public void PurgeScannedDeviceLog(DBSession dbSession)
        {
            dbSession.Execute("DELETE FROM \"ASSET_SCAN_EVENTS\"");
            dbSession.Execute("DELETE FROM \"SCANNED_DEVICE\" WHERE \"WS_NUM\" IS NULL AND \"STATE\" = @p0", ScannedDeviceState.None);
        }

        public AssetTagLink GetByCaptureLogId(DBSession dbSession, int captureLogId)
        {
            return PersistentObject.Load<AssetTagLink>(dbSession, captureLogId);
        }

        /// Links the captured bar-code tags to the assets whose identifier is the tag, and gives every capture
        /// its match group (ConflictMatchState): a conflict when another pending capture has the same tag.
        public void MatchBarCodeAssets(int? technicianId)
        {
            using (DBSession dbSession = OpenSession())
            {
                dbSession.Execute("UPDATE \"ASSET_TAG_CAPTURE_LOG\" l SET \"WS_NUM\" = w.\"WS_NUM\", \"AssetTypeId\" = w.\"ASSETTYPEID\" " +
                                  "FROM \"WORKSTAT\" w WHERE l.\"WS_NUM\" IS NULL AND w.\"IDENTIFIER\" = l.\"ASSET_TAG\"");
                dbSession.Execute("UPDATE \"ASSET_TAG_CAPTURE_LOG\" l SET \"MatchGroupId\" = CASE WHEN EXISTS (SELECT 1 FROM \"ASSET_TAG_CAPTURE_LOG\" o " +
                                  "WHERE o.\"ASSET_TAG\" = l.\"ASSET_TAG\" AND o.\"ID\" <> l.\"ID\" AND o.\"ACTION\" = 0) THEN @p0 ELSE @p1 END", 2, 1);
            }
        }

        /// No bar-code connector is licensed by the stand-in, so any captured tag exceeds the licences.
        public bool BarCodeDeviceLicensesAreExceeded()
        {
            using (DBSession dbSession = OpenSession())
            {
                return System.Convert.ToInt64(dbSession.Scalar("SELECT count(*) FROM \"ASSET_TAG_CAPTURE_LOG\"")) > 0;
            }
        }

        #endregion

        #region File attachments

        /// Adds the attachment to the asset; a saved asset gets it written at once, a new one when it is saved.
        /// The asset's file attachment of that name (listed on it already, e.g. by the editor, or
        /// new) gets the content.
        public void CreateFileAttachment(byte[] data, Asset asset, string name)
        {
            var attachment = asset.FileAttachments.FirstOrDefault(candidate => candidate.Name == name && candidate.Data == null);
            if (attachment == null)
            {
                attachment = new FileAttachment(name);
                asset.FileAttachments.Add(attachment);
            }
            attachment.Data = data;
            if (!asset.IsNew)
            {
                using (DBSession dbSession = OpenSession())
                {
                    if (attachment.Id != 0)
                    {
                        dbSession.Execute("UPDATE \"ATTACHMENT\" SET \"DATA\" = @p1 WHERE \"ID\" = @p0", attachment.Id, data);
                    }
                    else
                    {
                        attachment.Id = System.Convert.ToInt32(dbSession.Scalar(
                            "INSERT INTO \"ATTACHMENT\" (\"WS_NUM\", \"KIND\", \"FILENAME\", \"DATA\") VALUES (@p0, 'GRAPHIC', @p1, @p2) RETURNING \"ID\"",
                            asset.Id, name, data));
                    }
                }
            }
        }

        public void DeleteFileAttachment(Asset asset, string name)
        {
            asset.FileAttachments.RemoveAll(attachment => attachment.Name == name);
            if (!asset.IsNew)
            {
                using (DBSession dbSession = OpenSession())
                {
                    dbSession.Execute("DELETE FROM \"ATTACHMENT\" WHERE \"WS_NUM\" = @p0 AND \"KIND\" = 'GRAPHIC' AND \"FILENAME\" = @p1", asset.Id, name);
                }
            }
        }

        public byte[] GetFileAttachment(Asset asset, string name)
        {
            FileAttachment attachment = asset.FileAttachments.FirstOrDefault(candidate => candidate.Name == name && candidate.Data != null);
            if (attachment != null || asset.IsNew)
            {
                return attachment == null ? null : attachment.Data;
            }
            using (DBSession dbSession = OpenSession())
            {
                return dbSession.Scalar("SELECT \"DATA\" FROM \"ATTACHMENT\" WHERE \"WS_NUM\" = @p0 AND \"KIND\" = 'GRAPHIC' AND \"FILENAME\" = @p1 ORDER BY \"ID\" LIMIT 1",
                    asset.Id, name) as byte[];
            }
        }

        #endregion

        #region Searches

        private const string AssetSearchTable = "vWorkstatWithUser";
        private const string MasterItemSearchTable = "PRODUCT";

        public SearchHandler SearchInventory(DBSession dbSession, string query)
        {
            return TextSearch(AssetSearchTable, query);
        }

        public SearchHandler SearchMasterItems(DBSession dbSession, string query)
        {
            return TextSearch(MasterItemSearchTable, query);
        }

        public DataSet GetInventorySearchResults(DBSession dbSession, SearchHandler searchHandler)
        {
            return searchHandler.GetResults();
        }

        public DataSet GetMasterItemSearchResults(DBSession dbSession, SearchHandler searchHandler)
        {
            return searchHandler.GetResults();
        }

        /// Rows of the table whose text holds the query (* and ? as wildcards), case-insensitive.
        private static SearchHandler TextSearch(string table, string query)
        {
            string pattern = (query ?? string.Empty).Trim().Replace("\\", "\\\\").Replace("%", "\\%").Replace("_", "\\_").Replace('*', '%').Replace('?', '_');
            return new SearchHandler("SELECT * FROM " + PersistentObject.Quote(table) + " t WHERE t::text ILIKE @p0", "%" + pattern + "%");
        }

        #endregion

        public string GetEncryptedAndEncodedPassword(string password, string key)
        {
            using (var aes = Aes.Create())
            using (var derive = new Rfc2898DeriveBytes(key ?? string.Empty, Encoding.UTF8.GetBytes("BrariVan.Inventory"), 1000))
            {
                aes.Key = derive.GetBytes(32);
                aes.IV = derive.GetBytes(16);
                using (ICryptoTransform encryptor = aes.CreateEncryptor())
                {
                    byte[] plain = Encoding.UTF8.GetBytes(password ?? string.Empty);
                    return System.Convert.ToBase64String(encryptor.TransformFinalBlock(plain, 0, plain.Length));
                }
            }
        }

        #region Helpers

        private DBSession OpenSession()
        {
            return DBSession.OpenNew(_credentials).Connect();
        }

        internal static string Technician(DBSession dbSession)
        {
            ClientCredentials credentials = (dbSession == null ? null : (object)dbSession.Credentials) as ClientCredentials;
            if (credentials != null && !string.IsNullOrEmpty(credentials.LoginName))
            {
                return credentials.LoginName;
            }
            TechnicianSession session = TDE.Session;
            return session != null ? session.ClientLoginName : Environment.UserName;
        }

        private static bool IsMe(DBSession dbSession, string holder)
        {
            return string.Equals(holder, Technician(dbSession), StringComparison.OrdinalIgnoreCase);
        }

        private static bool IsAuthorized(BrariVan.Core.Security.SecurableOperation operation)
        {
            return TDE.Security == null || TDE.Security.IsAuthorizedForExecution(operation);
        }

        private static int SystemTypeId(AssetType type)
        {
            return type == null ? 0 : (type.SystemAssetTypeId ?? type.Id);
        }

        /// Each info is named by its path in the tree ("Computer > Workstation > Laptop").
        private static void AddTypeInfos(IEnumerable<AssetType> types, AssetTypeInfoCollection infos, int keepId, string parentPath)
        {
            foreach (AssetType type in types)
            {
                if (type.IsDeleted && type.Id != keepId)
                {
                    continue;
                }
                AssetTypeInfo info = AssetTypeInfo.FromAssetType(type);
                info.LocalizedName = parentPath == null ? type.LocalizedName : parentPath + " > " + type.LocalizedName;
                infos.Add(info);
                AddTypeInfos(type.AssetTypes, infos, keepId, info.LocalizedName);
            }
        }

        private static ProductInfo ToProductInfo(Product product, ProductInfo info)
        {
            info.Id = product.Id;
            info.Product = product.SummaryInfo.Name;
            info.PartNumber = product.SummaryInfo.PartNumber;
            info.Manufacturer = product.SummaryInfo.Manufacturer;
            info.LocalizedProductType = product.SummaryInfo.Type == null ? null : product.SummaryInfo.Type.Name;
            return info;
        }

        private static int Count(DBSession dbSession, string sql, params object[] args)
        {
            return System.Convert.ToInt32(dbSession.Scalar(sql, args));
        }

        /// Saves the asset, with an auto-log entry of the activity when no activity is running.
        private static void Save(DBSession dbSession, Asset asset, int activity)
        {
            bool own = !dbSession.AutoLogActivity.HasValue;
            if (own)
            {
                dbSession.BeginAutoLogActivity(activity);
            }
            try
            {
                asset.Save(dbSession);
            }
            finally
            {
                if (own)
                {
                    dbSession.EndAutoLogActivity();
                }
            }
        }

        /// Removes the rows that belong to the asset (audit data, software, queue entries) before the asset row goes.
        private static void DeleteAssetData(DBSession dbSession, int assetId)
        {
            dbSession.Execute("DELETE FROM \"FILE_CAPTURE\" WHERE \"AUDIT_ID\" IN (SELECT \"AUDIT_ID\" FROM \"AUDIT\" WHERE \"WS_NUM\" = @p0)", assetId);
            dbSession.Execute("DELETE FROM \"WorkstationComponent\" WHERE \"WS_NUM\" = @p0", assetId);
            dbSession.Execute("DELETE FROM \"AUDIT\" WHERE \"WS_NUM\" = @p0", assetId);
            dbSession.Execute("DELETE FROM \"AUDITQUEUE\" WHERE \"WS_NUM\" = @p0", assetId);
            dbSession.Execute("DELETE FROM \"WSSOFTWARE\" WHERE \"WS_NUM\" = @p0", assetId);
            dbSession.Execute("DELETE FROM \"WSPROGRAM\" WHERE \"WS_NUM\" = @p0", assetId);
            dbSession.Execute("DELETE FROM \"APPSERVICE_INSTALL\" WHERE \"WS_NUM\" = @p0", assetId);
            dbSession.Execute("UPDATE \"ASSET_TAG_CAPTURE_LOG\" SET \"WS_NUM\" = NULL WHERE \"WS_NUM\" = @p0", assetId);
            dbSession.Execute("DELETE FROM \"AuditHistoryPurgeQueue\" WHERE \"AssetId\" = @p0", assetId);
        }

        private static void WriteAutoLog(DBSession dbSession, int assetId, int activity, string description)
        {
            dbSession.Execute("INSERT INTO \"AUTOLOG\" (\"WS_NUM\", \"ACTIVITY_TYPE\", \"DESCRIPTION\", \"TECHNICIAN\", \"LOG_DATE\") VALUES (@p0, @p1, @p2, @p3, now())",
                assetId, activity, description, Technician(dbSession));
        }

        /// Runs a change on each asset under the technician's lock: an asset locked by another technician
        /// (unless ignoreLocks), missing, or refused by the change goes to notChanged. The lock taken here is released.
        private static void InBatch(DBSession dbSession, IdCollection assetIds, bool ignoreLocks, IdCollection notChanged, Func<Asset, bool> change)
        {
            InBatch(dbSession, assetIds, ignoreLocks, notChanged, change, false);
        }

        /// releaseOwnLock: also release a lock the technician held before (the batch's own LockAssets call took it).
        private static void InBatch(DBSession dbSession, IdCollection assetIds, bool ignoreLocks, IdCollection notChanged, Func<Asset, bool> change, bool releaseOwnLock)
        {
            string me = Technician(dbSession);
            foreach (int id in assetIds.ToList())
            {
                Asset asset = PersistentObject.Load<Asset>(dbSession, id);
                if (asset == null)
                {
                    notChanged.Add(id);
                    continue;
                }
                bool locked = asset.Lock(dbSession, me);
                if (!locked && !ignoreLocks)
                {
                    notChanged.Add(id);
                    continue;
                }
                bool release = locked && (releaseOwnLock || !asset.WasAlreadyLockedBySelf);
                bool exists = true;
                if (change(asset))
                {
                    Save(dbSession, asset, InventoryActivityType.AssetModified);
                }
                else
                {
                    exists = System.Convert.ToInt64(dbSession.Scalar("SELECT count(*) FROM \"WORKSTAT\" WHERE \"WS_NUM\" = @p0", id)) > 0;
                    if (exists && !notChanged.Contains(id))
                    {
                        notChanged.Add(id);
                    }
                }
                if (release && exists)
                {
                    asset.Unlock(dbSession);
                }
            }
        }

        #endregion
    }

    /// How many assets have a file or program installed.
    public class InstallationCount
    {
        public InstallationCount(int usedCount)
        {
            UsedCount = usedCount;
        }

        public int UsedCount { get; private set; }
    }
}
