// Stand-in for the host program's tracked items, products and product types (BrariVan.Core.BOM.Inventory), written from the add-in's calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;

namespace BrariVan.Core.BOM.Inventory
{
    /// A tracked item of an asset (table "ITEM", key "ITEM_ID").
    public class Item : PersistentObject
    {
        private int _assetId;
        private int? _productId;
        private string _serialNumber;
        private string _keyValue;
        private string _note;
        private ItemSource _source;
        private bool _isDeleted;
        private DateTime? _installedDate;
        private int? _installedUserId;
        private DateTime? _warrantyExpirationDate;
        private int? _purchaseVendorId;
        private int? _leaseVendorId;
        private int? _maintenanceVendorId;
        private string _udfText1;
        private string _udfText2;
        private DateTime? _udfDate1;
        private DateTime? _udfDate2;
        private double? _udfNumber1;
        private int? _udfInteger1;
        private ItemProductInfo _productInfo = new ItemProductInfo();
        private readonly ItemPurchaseInfo _purchaseInfo = new ItemPurchaseInfo();
        private readonly ItemLeaseInfo _leaseInfo = new ItemLeaseInfo();
        private readonly ItemMaintenanceContractInfo _maintenanceContractInfo = new ItemMaintenanceContractInfo();
        private UserDefinedFieldsDictionary _userDefinedFields;

        public Asset Asset { get; set; }

        public string SerialNumber { get { return _serialNumber; } set { _serialNumber = value; } }

        public string KeyValue { get { return _keyValue; } set { _keyValue = value; } }

        public string Note { get { return _note; } set { _note = value; } }

        public ItemSource Source { get { return _source; } set { _source = value; } }

        public bool IsDeleted { get { return _isDeleted; } set { _isDeleted = value; } }

        public DateTime? InstalledDate { get { return _installedDate; } set { _installedDate = value; } }

        public UserInfo InstalledUser { get; set; }

        public DateTime? WarrantyExpirationDate { get { return _warrantyExpirationDate; } set { _warrantyExpirationDate = value; } }

        public ItemProductInfo ProductInfo { get { return _productInfo; } set { _productInfo = value ?? new ItemProductInfo(); } }

        public ItemPurchaseInfo PurchaseInfo { get { return _purchaseInfo; } }

        public ItemLeaseInfo LeaseInfo { get { return _leaseInfo; } }

        public ItemMaintenanceContractInfo MaintenanceContractInfo { get { return _maintenanceContractInfo; } }

        public VendorInfo PurchaseVendor { get; set; }

        public VendorInfo LeaseVendor { get; set; }

        public UserDefinedFieldsDictionary UserDefinedFields
        {
            get
            {
                if (_userDefinedFields == null)
                {
                    _userDefinedFields = new UserDefinedFieldsDictionary();
                    _userDefinedFields[UserDefinedFieldType.Text] = new MappedFieldHelperCollection
                    {
                        new MappedFieldHelper("MISCTEXT1") { Value = _udfText1 },
                        new MappedFieldHelper("MISCTEXT2") { Value = _udfText2 }
                    };
                    _userDefinedFields[UserDefinedFieldType.Date] = new MappedFieldHelperCollection
                    {
                        new MappedFieldHelper("UDF_DATE1") { Value = _udfDate1 },
                        new MappedFieldHelper("UDF_DATE2") { Value = _udfDate2 }
                    };
                    _userDefinedFields[UserDefinedFieldType.Number] = new MappedFieldHelperCollection
                    {
                        new MappedFieldHelper("UDF_NUMBER1") { Value = _udfNumber1 }
                    };
                    _userDefinedFields[UserDefinedFieldType.Integer] = new MappedFieldHelperCollection
                    {
                        new MappedFieldHelper("UDF_INTEGER1") { Value = _udfInteger1 }
                    };
                }
                return _userDefinedFields;
            }
        }

        protected override string TableName { get { return "ITEM"; } }

        protected override string KeyColumn { get { return "ITEM_ID"; } }

        protected override void Map(ColumnMap map)
        {
            string productName = _productInfo.Product;
            string partNumber = _productInfo.PartNumber;
            string manufacturer = _productInfo.Manufacturer;
            string productType = _productInfo.LocalizedProductType;
            DateTime? purchaseDate = _purchaseInfo.Date;
            double? purchasePrice = _purchaseInfo.Price;
            string purchaseOrderNumber = _purchaseInfo.PurchaseOrderNumber;
            DateTime? leaseExpiration = _leaseInfo.ExpirationDate;
            double? leasePrice = _leaseInfo.Price;
            string leaseReference = _leaseInfo.ReferenceNumber;
            DateTime? maintenanceExpiration = _maintenanceContractInfo.ExpirationDate;
            double? maintenancePrice = _maintenanceContractInfo.Price;
            string maintenanceReference = _maintenanceContractInfo.ReferenceNumber;
            if (!map.IsReading)
            {
                _assetId = Asset == null ? _assetId : Asset.Id;
                _productId = _productInfo.Id == 0 ? (int?)null : _productInfo.Id;
                _installedUserId = InstalledUser == null ? (int?)null : InstalledUser.Id;
                _purchaseVendorId = PurchaseVendor == null ? (int?)null : PurchaseVendor.Id;
                _leaseVendorId = LeaseVendor == null ? (int?)null : LeaseVendor.Id;
                _maintenanceVendorId = _maintenanceContractInfo.Vendor == null ? (int?)null : _maintenanceContractInfo.Vendor.Id;
                if (_userDefinedFields != null)
                {
                    _udfText1 = _userDefinedFields[UserDefinedFieldType.Text][0].Value as string;
                    _udfText2 = _userDefinedFields[UserDefinedFieldType.Text][1].Value as string;
                    _udfDate1 = _userDefinedFields[UserDefinedFieldType.Date][0].Value as DateTime?;
                    _udfDate2 = _userDefinedFields[UserDefinedFieldType.Date][1].Value as DateTime?;
                    _udfNumber1 = _userDefinedFields[UserDefinedFieldType.Number][0].Value as double?;
                    _udfInteger1 = _userDefinedFields[UserDefinedFieldType.Integer][0].Value as int?;
                }
            }
            map.Map("WS_NUM", ref _assetId);
            map.Map("PRODUCT_ID", ref _productId);
            map.Map("PRODUCT", ref productName);
            map.Map("PART_NUM", ref partNumber);
            map.Map("MANUFACTURER", ref manufacturer);
            map.Map("PRODUCT_TYPE", ref productType);
            map.Map("SER_NUM", ref _serialNumber);
            map.Map("KEYVALUE", ref _keyValue);
            map.Map("NOTE", ref _note);
            map.Map("SOURCE", ref _source);
            map.Map("IS_DELETED", ref _isDeleted);
            map.Map("INSTALLED_DATE", ref _installedDate);
            map.Map("INSTALLED_USER_ID", ref _installedUserId);
            map.Map("WARRANTY_EXP", ref _warrantyExpirationDate);
            map.Map("PURCHASE_DATE", ref purchaseDate);
            map.Map("PURCHASE_PRICE", ref purchasePrice);
            map.Map("PO_NUM", ref purchaseOrderNumber);
            map.Map("PURCHASE_VENDOR_ID", ref _purchaseVendorId);
            map.Map("LEASE_EXP", ref leaseExpiration);
            map.Map("LEASE_PRICE", ref leasePrice);
            map.Map("LEASE_REF", ref leaseReference);
            map.Map("LEASE_VENDOR_ID", ref _leaseVendorId);
            map.Map("MAINT_EXP", ref maintenanceExpiration);
            map.Map("MAINT_PRICE", ref maintenancePrice);
            map.Map("MAINT_REF", ref maintenanceReference);
            map.Map("MAINT_VENDOR_ID", ref _maintenanceVendorId);
            map.Map("MISCTEXT1", ref _udfText1);
            map.Map("MISCTEXT2", ref _udfText2);
            map.Map("UDF_DATE1", ref _udfDate1);
            map.Map("UDF_DATE2", ref _udfDate2);
            map.Map("UDF_NUMBER1", ref _udfNumber1);
            map.Map("UDF_INTEGER1", ref _udfInteger1);
            if (map.IsReading)
            {
                _productInfo = new ItemProductInfo
                {
                    Id = _productId ?? 0,
                    Product = productName,
                    PartNumber = partNumber,
                    Manufacturer = manufacturer,
                    LocalizedProductType = productType
                };
                _purchaseInfo.Date = purchaseDate;
                _purchaseInfo.Price = purchasePrice;
                _purchaseInfo.PurchaseOrderNumber = purchaseOrderNumber;
                _leaseInfo.ExpirationDate = leaseExpiration;
                _leaseInfo.Price = leasePrice;
                _leaseInfo.ReferenceNumber = leaseReference;
                _maintenanceContractInfo.ExpirationDate = maintenanceExpiration;
                _maintenanceContractInfo.Price = maintenancePrice;
                _maintenanceContractInfo.ReferenceNumber = maintenanceReference;
                _userDefinedFields = null;
            }
        }

        protected override void LoadChildren(DBSession session)
        {
            InstalledUser = _installedUserId.HasValue ? UserInfo.Load(session, _installedUserId.Value) : null;
            PurchaseVendor = _purchaseVendorId.HasValue ? VendorInfo.Load(session, _purchaseVendorId.Value) : null;
            LeaseVendor = _leaseVendorId.HasValue ? VendorInfo.Load(session, _leaseVendorId.Value) : null;
            _maintenanceContractInfo.Vendor = _maintenanceVendorId.HasValue ? VendorInfo.Load(session, _maintenanceVendorId.Value) : null;
        }
    }

    public class ItemCollection : List<Item>
    {
    }

    /// The product data copied into a tracked item.
    public class ProductInfo : IBOMInfoObject
    {
        public int Id { get; set; }

        public string Product { get; set; }

        public string PartNumber { get; set; }

        public string Manufacturer { get; set; }

        public string LocalizedProductType { get; set; }

        public static ProductInfo Load(DBSession session, int id)
        {
            Product product = PersistentObject.Load<Product>(session, id);
            if (product == null)
            {
                return null;
            }
            return new ProductInfo
            {
                Id = product.Id,
                Product = product.SummaryInfo.Name,
                PartNumber = product.SummaryInfo.PartNumber,
                Manufacturer = product.SummaryInfo.Manufacturer,
                LocalizedProductType = product.SummaryInfo.Type == null ? null : product.SummaryInfo.Type.Name
            };
        }

        public override string ToString()
        {
            return Product;
        }
    }

    public class ItemProductInfo : ProductInfo
    {
    }

    public class ItemPurchaseInfo
    {
        public DateTime? Date { get; set; }

        public double? Price { get; set; }

        public string PurchaseOrderNumber { get; set; }
    }

    public class ItemLeaseInfo
    {
        public DateTime? ExpirationDate { get; set; }

        public double? Price { get; set; }

        public string ReferenceNumber { get; set; }
    }

    public class ItemMaintenanceContractInfo
    {
        public DateTime? ExpirationDate { get; set; }

        public double? Price { get; set; }

        public string ReferenceNumber { get; set; }

        public VendorInfo Vendor { get; set; }
    }

    /// The name, type, manufacturer and part number of a product.
    public class ProductSummaryInfo
    {
        public string Name { get; set; }

        public ProductTypeInfo Type { get; set; }

        public string Manufacturer { get; set; }

        public string PartNumber { get; set; }
    }

    /// A master item (table "PRODUCT", key "PRODUCT_ID").
    public class Product : PersistentObject
    {
        private string _name;
        private string _manufacturer;
        private string _partNumber;
        private int? _productTypeId;
        private int? _vendorId;
        private int? _maintenanceVendorId;
        private double? _price;
        private string _warranty;
        private string _support;
        private string _contact;
        private string _comments;
        private readonly ProductSummaryInfo _summaryInfo = new ProductSummaryInfo();

        public ProductSummaryInfo SummaryInfo { get { return _summaryInfo; } }

        public VendorInfo Vendor { get; set; }

        public VendorInfo MaintenanceVendor { get; set; }

        public double? Price { get { return _price; } set { _price = value; } }

        public string Warranty { get { return _warranty; } set { _warranty = value; } }

        public string Support { get { return _support; } set { _support = value; } }

        public string Contact { get { return _contact; } set { _contact = value; } }

        public string Comments { get { return _comments; } set { _comments = value; } }

        public static implicit operator string(Product product)
        {
            return product == null ? null : product.SummaryInfo.Name;
        }

        public override string ToString()
        {
            return _summaryInfo.Name;
        }

        protected override string TableName { get { return "PRODUCT"; } }

        protected override string KeyColumn { get { return "PRODUCT_ID"; } }

        protected override void Map(ColumnMap map)
        {
            if (!map.IsReading)
            {
                _name = _summaryInfo.Name;
                _manufacturer = _summaryInfo.Manufacturer;
                _partNumber = _summaryInfo.PartNumber;
                _productTypeId = _summaryInfo.Type == null || _summaryInfo.Type.Id == 0 ? (int?)null : _summaryInfo.Type.Id;
                _vendorId = Vendor == null ? (int?)null : Vendor.Id;
                _maintenanceVendorId = MaintenanceVendor == null ? (int?)null : MaintenanceVendor.Id;
            }
            map.Map("PRODUCT", ref _name);
            map.Map("MANUFACTURER", ref _manufacturer);
            map.Map("PART_NUM", ref _partNumber);
            map.Map("PRODTYPE_ID", ref _productTypeId);
            map.Map("VENDOR_ID", ref _vendorId);
            map.Map("MAINT_VENDOR_ID", ref _maintenanceVendorId);
            map.Map("PRICE", ref _price);
            map.Map("WARRANTY", ref _warranty);
            map.Map("SUPPORT", ref _support);
            map.Map("CONTACT", ref _contact);
            map.Map("COMMENTS", ref _comments);
            if (map.IsReading)
            {
                _summaryInfo.Name = _name;
                _summaryInfo.Manufacturer = _manufacturer;
                _summaryInfo.PartNumber = _partNumber;
            }
        }

        protected override void LoadChildren(DBSession session)
        {
            _summaryInfo.Type = _productTypeId.HasValue ? ProductTypeInfo.Load(session, _productTypeId.Value) : null;
            Vendor = _vendorId.HasValue ? VendorInfo.Load(session, _vendorId.Value) : null;
            MaintenanceVendor = _maintenanceVendorId.HasValue ? VendorInfo.Load(session, _maintenanceVendorId.Value) : null;
        }

        /// A product type made on the fly (no id yet) is created with the product.
        public override void Save(DBSession session)
        {
            ProductTypeInfo type = _summaryInfo.Type;
            if (type != null && type.Id == 0 && !string.IsNullOrEmpty(type.Name))
            {
                object id = session.Scalar("SELECT \"ID\" FROM \"PRODTYPE\" WHERE \"NAME\" = @p0", type.Name);
                type.Id = id != null ? Convert.ToInt32(id) : Convert.ToInt32(session.Scalar("INSERT INTO \"PRODTYPE\" (\"NAME\") VALUES (@p0) RETURNING \"ID\"", type.Name));
            }
            base.Save(session);
        }
    }

    /// A product type (table "PRODTYPE").
    public class ProductType : PersistentObject
    {
        private string _name;
        private bool _isSystemOwned;

        public string Name { get { return _name; } set { _name = value; } }

        public bool IsSystemOwned { get { return _isSystemOwned; } set { _isSystemOwned = value; } }

        public override string ToString()
        {
            return _name;
        }

        protected override string TableName { get { return "PRODTYPE"; } }

        protected override string KeyColumn { get { return "ID"; } }

        protected override void Map(ColumnMap map)
        {
            map.Map("NAME", ref _name);
            map.Map("ISSYSTEMOWNED", ref _isSystemOwned);
        }
    }

    public class ProductTypeInfo : IBOMInfoObject
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public bool IsSystemOwned { get; set; }

        public static ProductTypeInfo Load(DBSession session, int id)
        {
            ProductType type = PersistentObject.Load<ProductType>(session, id);
            return type == null ? null : new ProductTypeInfo { Id = type.Id, Name = type.Name, IsSystemOwned = type.IsSystemOwned };
        }

        public override bool Equals(object obj)
        {
            var other = obj as ProductTypeInfo;
            return other != null && (other.Id == Id && Id != 0 || ReferenceEquals(other, this));
        }

        public override int GetHashCode()
        {
            return Id;
        }

        public override string ToString()
        {
            return Name;
        }
    }

    public class ProductTypeInfoCollection : SortableInfoList<ProductTypeInfo>
    {
        public ProductTypeInfo this[string name]
        {
            get { return this.FirstOrDefault(info => string.Equals(info.Name, name, StringComparison.CurrentCultureIgnoreCase)); }
        }

        public ProductTypeInfo FindProductTypeInfoById(int id)
        {
            return this.FirstOrDefault(info => info.Id == id);
        }

        public static ProductTypeInfoCollection Load(DBSession session)
        {
            var result = new ProductTypeInfoCollection();
            foreach (ProductType type in PersistentObject.LoadAll<ProductType>(session))
            {
                result.Add(new ProductTypeInfo { Id = type.Id, Name = type.Name, IsSystemOwned = type.IsSystemOwned });
            }
            return result;
        }
    }

    /// A binding list that can sort by a property (as the combo boxes ask).
    public class SortableInfoList<T> : BindingList<T>
    {
        private bool _isSorted;
        private ListSortDirection _sortDirection;
        private PropertyDescriptor _sortProperty;

        protected override bool SupportsSortingCore
        {
            get { return true; }
        }

        protected override bool IsSortedCore
        {
            get { return _isSorted; }
        }

        protected override ListSortDirection SortDirectionCore
        {
            get { return _sortDirection; }
        }

        protected override PropertyDescriptor SortPropertyCore
        {
            get { return _sortProperty; }
        }

        public bool SupportsSorting
        {
            get { return true; }
        }

        public void ApplySort(string propertyName, ListSortDirection direction)
        {
            ApplySortCore(TypeDescriptor.GetProperties(typeof(T))[propertyName], direction);
        }

        protected override void ApplySortCore(PropertyDescriptor property, ListSortDirection direction)
        {
            if (property == null)
            {
                return;
            }
            List<T> items = Items.ToList();
            items.Sort((a, b) => Comparer<object>.Default.Compare(property.GetValue(a), property.GetValue(b)) * (direction == ListSortDirection.Ascending ? 1 : -1));
            Items.Clear();
            foreach (T item in items)
            {
                Items.Add(item);
            }
            _isSorted = true;
            _sortDirection = direction;
            _sortProperty = property;
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        protected override void RemoveSortCore()
        {
            _isSorted = false;
        }

        public void AddRange(IEnumerable<T> items)
        {
            foreach (T item in items)
            {
                Add(item);
            }
        }
    }
}
