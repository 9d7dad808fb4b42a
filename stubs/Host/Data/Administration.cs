// Stand-in for the host program's administration business objects (BrariVan.Core.BOM.Administration), written from the add-in's calls.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.DataAccess;

namespace BrariVan.Core.BOM.Administration
{
    /// A light reference to a row of a lookup table (ID, NAME); equal when the ids are equal.
    public abstract class LookupInfo : IBOMInfoObject
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public override bool Equals(object obj)
        {
            var other = obj as LookupInfo;
            return other != null && other.GetType() == GetType() && other.Id == Id;
        }

        public override int GetHashCode()
        {
            return Id;
        }

        public override string ToString()
        {
            return Name;
        }

        protected static T LoadInfo<T>(DBSession session, string sql, int id) where T : LookupInfo, new()
        {
            DataTable table = session.Query(sql, id);
            return table.Rows.Count == 0 ? null : new T { Id = id, Name = table.Rows[0][0] as string };
        }

        protected static List<T> LoadInfos<T>(DBSession session, string sql) where T : LookupInfo, new()
        {
            var result = new List<T>();
            foreach (DataRow row in session.Query(sql).Rows)
            {
                result.Add(new T { Id = Convert.ToInt32(row[0]), Name = row[1] as string });
            }
            return result;
        }
    }

    /// A department (table "DEPT"); Number is its (first) department number ("DEPT_NUM").
    public class DepartmentInfo : LookupInfo
    {
        private const string Select = "SELECT d.\"ID\", d.\"NAME\", (SELECT min(n.\"NUMBER\") FROM \"DEPT_NUM\" n WHERE n.\"DEPT_ID\" = d.\"ID\") AS \"NUMBER\" FROM \"DEPT\" d";

        public string Number { get; set; }

        public static DepartmentInfo Load(DBSession session, int id)
        {
            return LoadRows(session, Select + " WHERE d.\"ID\" = @p0", id).FirstOrDefault();
        }

        internal static List<DepartmentInfo> LoadRows(DBSession session, string sql, params object[] args)
        {
            var result = new List<DepartmentInfo>();
            foreach (DataRow row in session.Query(sql, args).Rows)
            {
                result.Add(new DepartmentInfo { Id = Convert.ToInt32(row["ID"]), Name = row["NAME"] as string, Number = row["NUMBER"] as string });
            }
            return result;
        }

        public static DepartmentInfoCollection LoadAll(DBSession session)
        {
            var result = new DepartmentInfoCollection();
            result.AddRange(LoadRows(session, Select + " ORDER BY d.\"NAME\""));
            return result;
        }
    }

    public class DepartmentInfoCollection : SortableInfoList<DepartmentInfo>
    {
        public static DepartmentInfoCollection Load(DBSession session)
        {
            return DepartmentInfo.LoadAll(session);
        }
    }

    /// A department number (table "DEPT_NUM"; DEPT_ID = its department).
    public class DepartmentNumberInfo : LookupInfo
    {
        public int? DepartmentId { get; set; }

        public string Number
        {
            get { return Name; }
            set { Name = value; }
        }

        public static DepartmentNumberInfo Load(DBSession session, int id)
        {
            DataTable table = session.Query("SELECT \"NUMBER\", \"DEPT_ID\" FROM \"DEPT_NUM\" WHERE \"ID\" = @p0", id);
            if (table.Rows.Count == 0)
            {
                return null;
            }
            return new DepartmentNumberInfo
            {
                Id = id,
                Name = table.Rows[0]["NUMBER"] as string,
                DepartmentId = table.Rows[0]["DEPT_ID"] == DBNull.Value ? (int?)null : Convert.ToInt32(table.Rows[0]["DEPT_ID"])
            };
        }
    }

    public class DepartmentNumberInfoCollection : SortableInfoList<DepartmentNumberInfo>
    {
        public static DepartmentNumberInfoCollection Load(DBSession session)
        {
            var result = new DepartmentNumberInfoCollection();
            foreach (DataRow row in session.Query("SELECT \"ID\", \"NUMBER\", \"DEPT_ID\" FROM \"DEPT_NUM\" ORDER BY \"NUMBER\"").Rows)
            {
                result.Add(new DepartmentNumberInfo
                {
                    Id = Convert.ToInt32(row["ID"]),
                    Name = row["NUMBER"] as string,
                    DepartmentId = row["DEPT_ID"] == DBNull.Value ? (int?)null : Convert.ToInt32(row["DEPT_ID"])
                });
            }
            return result;
        }
    }

    /// A location (table "LOCATION").
    public class LocationInfo : LookupInfo
    {
        public static LocationInfo Load(DBSession session, int id)
        {
            return LoadInfo<LocationInfo>(session, "SELECT \"NAME\" FROM \"LOCATION\" WHERE \"ID\" = @p0", id);
        }
    }

    public class LocationInfoCollection : SortableInfoList<LocationInfo>
    {
        public static LocationInfoCollection Load(DBSession session)
        {
            var result = new LocationInfoCollection();
            result.AddRange(LookupInfoLoader.Load<LocationInfo>(session, "SELECT \"ID\", \"NAME\" FROM \"LOCATION\" ORDER BY \"NAME\""));
            return result;
        }
    }

    /// A network (table "NETWORK").
    public class Network : PersistentObject
    {
        private string _name;
        private string _description;

        public string Name { get { return _name; } set { _name = value; } }

        public string Description { get { return _description; } set { _description = value; } }

        public override string ToString()
        {
            return _name;
        }

        protected override string TableName { get { return "NETWORK"; } }

        protected override string KeyColumn { get { return "ID"; } }

        protected override void Map(ColumnMap map)
        {
            map.Map("NAME", ref _name);
            map.Map("DESCRIPTION", ref _description);
        }
    }

    public class NetworkInfo : LookupInfo
    {
        public static NetworkInfo Load(DBSession session, int id)
        {
            return LoadInfo<NetworkInfo>(session, "SELECT \"NAME\" FROM \"NETWORK\" WHERE \"ID\" = @p0", id);
        }
    }

    public class NetworkInfoCollection : SortableInfoList<NetworkInfo>
    {
        public static NetworkInfoCollection Load(DBSession session)
        {
            var result = new NetworkInfoCollection();
            result.AddRange(LookupInfoLoader.Load<NetworkInfo>(session, "SELECT \"ID\", \"NAME\" FROM \"NETWORK\" ORDER BY \"NAME\""));
            return result;
        }
    }

    /// A vendor (table "VENDOR").
    public class Vendor : PersistentObject
    {
        private string _name;

        public string Name { get { return _name; } set { _name = value; } }

        public override string ToString()
        {
            return _name;
        }

        protected override string TableName { get { return "VENDOR"; } }

        protected override string KeyColumn { get { return "ID"; } }

        protected override void Map(ColumnMap map)
        {
            map.Map("NAME", ref _name);
        }
    }

    public class VendorInfo : LookupInfo
    {
        public static VendorInfo Load(DBSession session, int id)
        {
            return LoadInfo<VendorInfo>(session, "SELECT \"NAME\" FROM \"VENDOR\" WHERE \"ID\" = @p0", id);
        }
    }

    public class VendorInfoCollection : SortableInfoList<VendorInfo>
    {
        public static VendorInfoCollection Load(DBSession session)
        {
            var result = new VendorInfoCollection();
            result.AddRange(LookupInfoLoader.Load<VendorInfo>(session, "SELECT \"ID\", \"NAME\" FROM \"VENDOR\" ORDER BY \"NAME\""));
            return result;
        }
    }

    public static class LookupInfoLoader
    {
        public static List<T> Load<T>(DBSession session, string sql) where T : LookupInfo, new()
        {
            var result = new List<T>();
            foreach (DataRow row in session.Query(sql).Rows)
            {
                result.Add(new T { Id = Convert.ToInt32(row[0]), Name = row[1] as string });
            }
            return result;
        }
    }

    public class EmailAddress
    {
        public EmailAddress(string address)
        {
            Address = address;
        }

        public string Address { get; private set; }

        public override string ToString()
        {
            return Address;
        }
    }

    /// A user (client) of the help desk (table "USERS").
    public class User : PersistentObject
    {
        private string _loginName;
        private string _fullName;
        private string _email;
        private string _phone;
        private bool _isTechnician;
        private int? _departmentId;
        private int? _locationId;

        public string LoginName { get { return _loginName; } set { _loginName = value; } }

        public string FullName { get { return _fullName; } set { _fullName = value; } }

        public bool IsTechnician { get { return _isTechnician; } set { _isTechnician = value; } }

        public string Phone { get { return _phone; } set { _phone = value; } }

        public EmailAddress Email
        {
            get { return new EmailAddress(_email); }
            set { _email = value == null ? null : value.Address; }
        }

        public DepartmentInfo Department { get; set; }

        public LocationInfo Location { get; set; }

        public override string ToString()
        {
            return _fullName;
        }

        protected override string TableName { get { return "USERS"; } }

        protected override string KeyColumn { get { return "ID"; } }

        protected override void Map(ColumnMap map)
        {
            if (!map.IsReading)
            {
                _departmentId = Department == null ? (int?)null : Department.Id;
                _locationId = Location == null ? (int?)null : Location.Id;
            }
            map.Map("LOGIN_NAME", ref _loginName);
            map.Map("FULL_NAME", ref _fullName);
            map.Map("EMAIL", ref _email);
            map.Map("PHONE", ref _phone);
            map.Map("IS_TECHNICIAN", ref _isTechnician);
            map.Map("DEPT_ID", ref _departmentId);
            map.Map("LOCATION_ID", ref _locationId);
        }

        protected override void LoadChildren(DBSession session)
        {
            Department = _departmentId.HasValue ? DepartmentInfo.Load(session, _departmentId.Value) : null;
            Location = _locationId.HasValue ? LocationInfo.Load(session, _locationId.Value) : null;
        }
    }

    /// A light user reference (ID, full name, login, phone).
    public class UserInfo : LookupInfo
    {
        private const string Select = "SELECT \"ID\", \"FULL_NAME\", \"LOGIN_NAME\", \"PHONE\" FROM \"USERS\"";

        public string LoginName { get; set; }

        public string Phone { get; set; }

        public int UserID
        {
            get { return Id; }
        }

        public string NameAndPhone
        {
            get { return string.IsNullOrEmpty(Phone) ? Name : Name + " (" + Phone + ")"; }
        }

        public static UserInfo Load(DBSession session, int id)
        {
            return LoadRows(session, Select + " WHERE \"ID\" = @p0", id).FirstOrDefault();
        }

        internal static List<UserInfo> LoadRows(DBSession session, string sql, params object[] args)
        {
            var result = new List<UserInfo>();
            foreach (DataRow row in session.Query(sql, args).Rows)
            {
                result.Add(new UserInfo { Id = Convert.ToInt32(row["ID"]), Name = row["FULL_NAME"] as string, LoginName = row["LOGIN_NAME"] as string, Phone = row["PHONE"] as string });
            }
            return result;
        }

        /// Users, or only technicians.
        public static UserInfoCollection LoadAll(DBSession session, bool techniciansOnly)
        {
            var result = new UserInfoCollection();
            result.AddRange(LoadRows(session, Select + (techniciansOnly ? " WHERE \"IS_TECHNICIAN\"" : string.Empty) + " ORDER BY \"FULL_NAME\""));
            return result;
        }
    }

    public class UserInfoCollection : SortableInfoList<UserInfo>
    {
        /// Users, or only technicians.
        public static UserInfoCollection Load(DBSession session, bool techniciansOnly)
        {
            return UserInfo.LoadAll(session, techniciansOnly);
        }
    }

    // Tells a grid bound to it of added and removed assets.
    public class AssetCollection : System.ComponentModel.BindingList<Asset>
    {
        public void AddRange(IEnumerable<Asset> assets)
        {
            foreach (Asset asset in assets)
            {
                Add(asset);
            }
        }
    }

    public class ProductCollection : List<Product>
    {
    }

    public class MappedFieldHelperCollection : List<MappedFieldHelper>
    {
    }
}
