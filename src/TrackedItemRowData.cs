/*
 * Presents one inventory item as flat values for a tracked-item row. Each property reads through
 * the wrapped item on every access, so nothing is cached and values follow later changes to that
 * item. Optional sub-records such as maintenance contract, product, purchase, lease, vendors and
 * installing user are tested for null, so a missing record gives a null cell instead of an
 * exception. User-defined fields are picked by type and position and cast with as, so a value of
 * another type shows as null. Assigning a new item through Item changes every value at once.
 */
using System;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Inventory;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// This class represents the data displayed on a row for tracked items.
    /// </summary>
    class TrackedItemRowData
    {
        #region Fields (1)

        /// <summary>
        /// Sole source of every value the row shows; set by the constructor and replaceable through
        /// Item.
        /// </summary>
        private Item _item;

        #endregion Fields

        #region Constructors (1)

        public TrackedItemRowData(Item item)
        {
            this._item = item;
        }

        #endregion Constructors

        #region Properties (32)

        public int AssetId
        {
            get { return this.Item.Asset.Id; }
        }

        public int ItemId
        {
            get { return this.Item.Id; }
        }

        public DateTime? InstalledDate
        {
            get { return this.Item.InstalledDate; }
        }

        public string InstalledUser
        {
            // A missing installing user gives null rather than a name.
            get { return this.Item.InstalledUser == null ? null : this.Item.InstalledUser.Name; }
        }

        public string ProgramKey
        {
            get { return this.Item.KeyValue; }
        }

        public string LeaseVendor
        {
            get { return this.Item.LeaseVendor == null ? null : this.Item.LeaseVendor.Name; }
        }

        /// <summary>
        /// Virtual, as is WarrantyExpirationDate, so a derived row can supply a different value in
        /// place of the item's own.
        /// </summary>
        public virtual string Note
        {
            get { return this.Item.Note; }
        }

        public string Vendor
        {
            get { return this.Item.PurchaseVendor == null ? null : this.Item.PurchaseVendor.Name; }
        }

        public string SerialNumber
        {
            get { return this.Item.SerialNumber; }
        }

        public ItemSource Source
        {
            get { return this.Item.Source; }
        }

        public string MiscText1
        {
            // Position 0 is the first user-defined text field and position 1 the second; the as
            // cast turns a non-string value into null.
            get { return this.Item.UserDefinedFields[UserDefinedFieldType.Text][0].Value as string; }
        }

        public string MiscText2
        {
            get { return this.Item.UserDefinedFields[UserDefinedFieldType.Text][1].Value as string; }
        }

        public DateTime? MiscDate1
        {
            // The as cast to DateTime? yields null both for a missing value and for a value that
            // is not a date, so the column cannot tell them apart.
            get { return this.Item.UserDefinedFields[UserDefinedFieldType.Date][0].Value as DateTime?; }
        }

        public DateTime? MiscDate2
        {
            get { return this.Item.UserDefinedFields[UserDefinedFieldType.Date][1].Value as DateTime?; }
        }

        public double? MiscNumber
        {
            get { return this.Item.UserDefinedFields[UserDefinedFieldType.Number][0].Value as double?; }
        }

        public int? MiscInteger
        {
            get { return this.Item.UserDefinedFields[UserDefinedFieldType.Integer][0].Value as int?; }
        }

        public virtual DateTime? WarrantyExpirationDate
        {
            get { return this.Item.WarrantyExpirationDate; }
        }

        public DateTime? MaintenanceExpirationDate
        {
            // Without a maintenance contract all four maintenance columns are null.
            get { return this.Item.MaintenanceContractInfo == null ? null : this.Item.MaintenanceContractInfo.ExpirationDate; }
        }

        public double? MaintenanceCost
        {
            get { return this.Item.MaintenanceContractInfo == null ? null : this.Item.MaintenanceContractInfo.Price; }
        }

        public string MaintenanceReferenceNumber
        {
            get { return this.Item.MaintenanceContractInfo == null ? null : this.Item.MaintenanceContractInfo.ReferenceNumber; }
        }

        public string MaintenanceVendor
        {
            // Null at either level, either no contract or a contract with no vendor, gives null.
            // Only when both exist is the vendor's name returned.
            get { return this.Item.MaintenanceContractInfo == null ? null : this.Item.MaintenanceContractInfo.Vendor == null ? null : this.Item.MaintenanceContractInfo.Vendor.Name; }
        }

        public string Manufacturer
        {
            get { return this.Item.ProductInfo == null ? null : this.Item.ProductInfo.Manufacturer == null ? null : this.Item.ProductInfo.Manufacturer; }
        }

        public string PartNumber
        {
            get { return this.Item.ProductInfo == null ? null : this.Item.ProductInfo.PartNumber; }
        }

        public string Product
        {
            get { return this.Item.ProductInfo == null ? null : this.Item.ProductInfo.Product; }
        }

        public string ProductType
        {
            // Uses the localized product type, so the text shown depends on the item's
            // localization.
            get { return this.Item.ProductInfo == null ? null : this.Item.ProductInfo.LocalizedProductType; }
        }

        /// <summary>
        /// Purchase date, order number and price all come from PurchaseInfo and are null together
        /// when it is absent.
        /// </summary>
        public DateTime? PurchaseDate
        {
            get { return this.Item.PurchaseInfo == null ? null : this.Item.PurchaseInfo.Date; }
        }

        public string PurchaseOrderNumber
        {
            get { return this.Item.PurchaseInfo == null ? null : this.Item.PurchaseInfo.PurchaseOrderNumber; }
        }

        public double? Price
        {
            get { return this.Item.PurchaseInfo == null ? null : this.Item.PurchaseInfo.Price; }
        }

        /// <summary>
        /// Lease expiration, price and reference number likewise are all null when LeaseInfo is
        /// absent.
        /// </summary>
        public DateTime? LeaseExpirationDate
        {
            get { return this.Item.LeaseInfo == null ? null : this.Item.LeaseInfo.ExpirationDate; }
        }

        public double? LeasePrice
        {
            get { return this.Item.LeaseInfo == null ? null : this.Item.LeaseInfo.Price; }
        }

        public string LeaseNumber
        {
            get { return this.Item.LeaseInfo == null ? null : this.Item.LeaseInfo.ReferenceNumber; }
        }

        /// <summary>
        /// Every other property reads through this one, not the field, so a new item set here is
        /// seen by all of them.
        /// </summary>
        public Item Item
        {
            get { return this._item; }
            set { this._item = value; }
        }

        #endregion Properties
    }
}
