// Stand-in for the host program's software licensing, purchasing and notification business objects and grid field type, written from the add-in's calls.
using System;
using System.Collections.Generic;
using System.Data;
using BrariVan.Core.DataAccess;

namespace BrariVan.Core.BOM
{
    /// A light reference to a business object by id.
    public interface IBOMInfoObject
    {
        int Id { get; }
    }
}

namespace BrariVan.Core.BOM.SoftwareLicensing
{
    /// A software title that groups licensed files and programs (table "SOFTWARETITLE", key "TitleID").
    public class SoftwareTitle : LockableLazyPersistentObject
    {
        private string _name;
        private int? _licenseCount;

        public string Name { get { return _name; } set { _name = value; } }

        public int? LicenseCount { get { return _licenseCount; } set { _licenseCount = value; } }

        public override string ToString()
        {
            return _name;
        }

        protected override string TableName { get { return "SOFTWARETITLE"; } }

        protected override string KeyColumn { get { return "TitleID"; } }

        protected override void Map(ColumnMap map)
        {
            map.Map("NAME", ref _name);
            map.Map("LICENSECOUNT", ref _licenseCount);
        }
    }

    public class SoftwareTitleCollection : List<SoftwareTitle>
    {
    }
}

namespace BrariVan.Core.BOM.Purchasing
{
    /// A purchase order number (table "PURCHASE_ORDER").
    public class PurchaseOrderInfo : IBOMInfoObject
    {
        public PurchaseOrderInfo(string number)
        {
            Number = number;
        }

        public int Id { get; set; }

        public string Number { get; set; }

        public override bool Equals(object obj)
        {
            var other = obj as PurchaseOrderInfo;
            return other != null && string.Equals(other.Number, Number);
        }

        public override int GetHashCode()
        {
            return Number == null ? 0 : Number.GetHashCode();
        }

        public override string ToString()
        {
            return Number;
        }
    }

    public class PurchaseOrderInfoCollection : List<PurchaseOrderInfo>
    {
    }

    public class Purchasing : IDisposable
    {
        public PurchaseOrderInfoCollection GetAllPurchaseOrderInfos(DBSession session)
        {
            var result = new PurchaseOrderInfoCollection();
            foreach (DataRow row in session.Query("SELECT \"ID\", \"PO_NUM\" FROM \"PURCHASE_ORDER\" ORDER BY \"PO_NUM\"").Rows)
            {
                result.Add(new PurchaseOrderInfo(row["PO_NUM"] as string) { Id = Convert.ToInt32(row["ID"]) });
            }
            return result;
        }

        public void Dispose()
        {
        }
    }
}

namespace BrariVan.Core.BOM.Notification
{
    public class FromAddress
    {
        public FromAddress(string address, string displayName)
        {
            Address = address;
            DisplayName = displayName;
        }

        public string Address { get; private set; }

        public string DisplayName { get; private set; }

        public override string ToString()
        {
            return string.IsNullOrEmpty(DisplayName) ? Address : DisplayName + " <" + Address + ">";
        }
    }

    /// A file attached to an e-mail message.
    public class Attachment
    {
        public Attachment(string fileName)
        {
            FileName = fileName;
        }

        public string FileName { get; private set; }
    }
}

namespace BrariVan.Application.Framework.WinForms
{
    /// A field (column) of a grid view definition.
    public class FieldObject
    {
        public FieldObject()
        {
        }

        public FieldObject(string fieldName)
        {
            FieldName = fieldName;
        }

        public string FieldName { get; set; }

        public bool IsPrimaryKey { get; set; }

        public override string ToString()
        {
            return FieldName;
        }
    }
}
