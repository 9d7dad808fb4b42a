// Stand-in for the host program's inventory business objects (BrariVan.Core.BOM.Inventory), written from the add-in's calls.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Common;
using BrariVan.Core.DataAccess;

namespace BrariVan.Core.BOM.Inventory
{
    public enum AssetScanProcessingType
    {
        None = 0,
        Reconcile = 1,
        Ignore = 2,
        Ignored = 3
    }

    public enum BaseOSType
    {
        Unknown = 0,
        Windows = 1,
        MAC = 2,
        Linux = 3
    }

    [Flags]
    public enum ChangeStatus
    {
        None = 0,
        New = 1,
        Deleted = 2,
        Modified = 4,
        UserModified = 8
    }

    public enum ItemSource
    {
        Manual = 0,
        Designated = 1,
        Audited = 2
    }

    public enum SoftwareCategorization
    {
        Unidentified = 0,
        Managed = 1,
        Excluded = 2,
        Alert = 3
    }

    public enum UserDefinedFieldType
    {
        Asset = 0,
        String = 1,
        Text = 1,
        Date = 2,
        Double = 3,
        Number = 3,
        Integer = 4
    }

    public enum ViewDisplayType
    {
        List = 0,
        Catalog = 1
    }

    public enum ScannedDeviceActionType
    {
        NoAction = 0,
        AcceptMatch = 1,
        Activate = 2,
        AddToInventory = 3,
        Comment = 4,
        CreateAsset = 5,
        Delete = 6,
        History = 7,
        Ignore = 8,
        IgnoreDevice = 9,
        MatchToAsset = 10,
        // One value, three names: the add-in's match step (AssetReconciliationPanel.MatchDeviceToAsset) sets
        // MatchToAsset, which the New panel processes as MatchToExistingAsset and the Matched panel as
        // MatchToDifferentAsset.
        MatchToDifferentAsset = MatchToAsset,
        MatchToExistingAsset = MatchToAsset,
        MoveDevice = 13,
        RemoveFromInventory = 14,
        RestoreToSource = 15,
        ResumeProcessing = 16,
        SaveAsNewAsset = 17,
        Skip = 18,
        StopIgnoring = 19,
        UnlinkMatch = 20,
        Update = 21
    }

    public static class InventoryActivityType
    {
        public const int AssetModified = 1;
        public const int AssetCreated = 2;
        public const int AssetDeleted = 3;
    }

    /// The built-in (host shipped) asset types of the seed data.
    public static class SystemAssetTypes
    {
        public const int Other = 1;
        public const int Computer = 2;
        public const int Hub = 3;
        public const int Printer = 4;
        public const int Router = 5;
        public const int Switch = 6;
        public const int Workstation = 7;
    }

    /// An asset (table "WORKSTAT", key "WS_NUM") with its items, audits, software and attachments.
    public class Asset : LockableLazyPersistentObject
    {
        public const int ActiveState = 0;
        public const int RetiredState = 1;

        private string _name;
        private string _identifier;
        private string _description;
        private int _assetTypeId;
        private int? _departmentId;
        private string _departmentName;
        private int? _departmentNumberId;
        private string _departmentNumberName;
        private int? _locationId;
        private string _locationName;
        private int? _userId;
        private int? _networkId;
        private string _serialNumber;
        private string _companyAssetUniqueId;
        private DateTime? _companyAssetUniqueIdScanDate;
        private string _modemNumber;
        private string _modemExtension;
        private BaseOSType _baseOSType;
        private int _stateId = ActiveState;
        private DateTime? _stateDate;
        private bool _isScheduledAuditEligible;
        private AssetScanProcessingType _assetScanProcessingType;
        private AssetScanProcessingType _barCodeScanProcessingType;
        private string[] _udf = new string[6];
        private AssetTypeInfo _type;
        private DepartmentInfo _department;
        private DepartmentNumberInfo _departmentNumber;
        private LocationInfo _location;
        private User _user;
        private NetworkInfo _network;
        private DBSession _session;
        private ItemCollection _items;
        private AuditCollection _audits;
        private List<AuditedFile> _files;
        private List<AuditedSoftware> _software;
        private List<ScannedDevice> _scannedDevices;
        private List<FileAttachment> _fileAttachments;
        private UserDefinedFieldsDictionary _userDefinedFields;

        public Asset()
        {
            _items = new ItemCollection();
        }

        public string Name { get { return _name; } set { _name = value; } }

        public string Identifier { get { return _identifier; } set { _identifier = value; } }

        public string Description { get { return _description; } set { _description = value; } }

        public string SerialNumber { get { return _serialNumber; } set { _serialNumber = value; } }

        public string CompanyAssetUniqueId { get { return _companyAssetUniqueId; } set { _companyAssetUniqueId = value; } }

        public DateTime? CompanyAssetUniqueIdScanDate { get { return _companyAssetUniqueIdScanDate; } set { _companyAssetUniqueIdScanDate = value; } }

        public string ModemNumber { get { return _modemNumber; } set { _modemNumber = value; } }

        public string ModemExtension { get { return _modemExtension; } set { _modemExtension = value; } }

        public BaseOSType BaseOSType { get { return _baseOSType; } set { _baseOSType = value; } }

        public bool IsScheduledAuditEligible { get { return _isScheduledAuditEligible; } set { _isScheduledAuditEligible = value; } }

        public AssetScanProcessingType AssetScanProcessingType { get { return _assetScanProcessingType; } set { _assetScanProcessingType = value; } }

        public AssetScanProcessingType BarCodeScanProcessingType { get { return _barCodeScanProcessingType; } set { _barCodeScanProcessingType = value; } }

        public int StateId { get { return _stateId; } set { _stateId = value; } }

        public DateTime? StateDate { get { return _stateDate; } set { _stateDate = value; } }

        public bool IsRetired
        {
            get { return _stateId == RetiredState; }
        }

        public AssetTypeInfo Type
        {
            get { return _type; }
            set
            {
                _type = value;
                _assetTypeId = value == null ? 0 : value.Id;
            }
        }

        public bool IsComputer
        {
            get { return _type != null && _type.IsComputer; }
        }

        public DepartmentInfo Department { get { return _department; } set { _department = value; } }

        public DepartmentNumberInfo DepartmentNumber { get { return _departmentNumber; } set { _departmentNumber = value; } }

        public LocationInfo Location { get { return _location; } set { _location = value; } }

        public User User { get { return _user; } set { _user = value; } }

        public NetworkInfo Network { get { return _network; } set { _network = value; } }

        public ItemCollection Items
        {
            get { return _items; }
        }

        public AuditCollection Audits
        {
            get
            {
                if (_audits == null)
                {
                    _audits = new AuditCollection();
                    if (Id != 0 && _session != null)
                    {
                        _audits.AddRange(LoadWhere<Audit>(_session, "\"WS_NUM\" = @p0", Id).OrderByDescending(audit => audit.AuditDate));
                    }
                }
                return _audits;
            }
        }

        public List<AuditedFile> Files
        {
            get
            {
                if (_files == null)
                {
                    _files = Id != 0 && _session != null ? LoadWhere<AuditedFile>(_session, "\"WS_NUM\" = @p0", Id) : new List<AuditedFile>();
                }
                return _files;
            }
        }

        public List<AuditedSoftware> Software
        {
            get
            {
                if (_software == null)
                {
                    _software = Id != 0 && _session != null ? LoadWhere<AuditedSoftware>(_session, "\"WS_NUM\" = @p0", Id) : new List<AuditedSoftware>();
                }
                return _software;
            }
        }

        public List<ScannedDevice> ScannedDevices
        {
            get
            {
                if (_scannedDevices == null)
                {
                    _scannedDevices = Id != 0 && _session != null ? LoadWhere<ScannedDevice>(_session, "\"WS_NUM\" = @p0", Id) : new List<ScannedDevice>();
                }
                return _scannedDevices;
            }
        }

        /// The asset's graphic (attachments of type "GRAPHIC").
        public List<FileAttachment> FileAttachments
        {
            get
            {
                if (_fileAttachments == null)
                {
                    _fileAttachments = new List<FileAttachment>();
                    if (Id != 0 && _session != null)
                    {
                        foreach (DataRow row in _session.Query("SELECT \"ID\", \"FILENAME\" FROM \"ATTACHMENT\" WHERE \"WS_NUM\" = @p0 AND \"KIND\" = 'GRAPHIC' ORDER BY \"ID\"", Id).Rows)
                        {
                            _fileAttachments.Add(new FileAttachment((string)row["FILENAME"]) { Id = (int)row["ID"] });
                        }
                    }
                }
                return _fileAttachments;
            }
        }

        /// The asset's attachments (table "ATTACHMENT", kind "ATTACHMENT").
        public List<FileAttachment> Attachments
        {
            get
            {
                var attachments = new List<FileAttachment>();
                if (Id != 0 && _session != null)
                {
                    foreach (DataRow row in _session.Query("SELECT \"ID\", \"FILENAME\" FROM \"ATTACHMENT\" WHERE \"WS_NUM\" = @p0 AND \"KIND\" = 'ATTACHMENT' ORDER BY \"ID\"", Id).Rows)
                    {
                        attachments.Add(new FileAttachment((string)row["FILENAME"]) { Id = (int)row["ID"] });
                    }
                }
                return attachments;
            }
        }

        public UserDefinedFieldsDictionary UserDefinedFields
        {
            get
            {
                if (_userDefinedFields == null)
                {
                    _userDefinedFields = new UserDefinedFieldsDictionary();
                    var fields = new MappedFieldHelperCollection();
                    for (int i = 0; i < _udf.Length; i++)
                    {
                        fields.Add(new MappedFieldHelper("UDF" + (i + 1)) { Value = _udf[i] });
                    }
                    _userDefinedFields[UserDefinedFieldType.Asset] = fields;
                }
                return _userDefinedFields;
            }
        }

        public ItemCollection GetViewableItems()
        {
            var items = new ItemCollection();
            items.AddRange(_items.Where(item => !item.IsDeleted));
            return items;
        }

        public ItemCollection GetDeletedItems()
        {
            var items = new ItemCollection();
            items.AddRange(_items.Where(item => item.IsDeleted));
            return items;
        }

        /// Drops the cached audit data so that it is read again.
        public void ResetPropertySnapShots()
        {
            _audits = null;
        }

        public static explicit operator int(Asset asset)
        {
            return asset.Id;
        }

        protected override string TableName { get { return "WORKSTAT"; } }

        protected override string KeyColumn { get { return "WS_NUM"; } }

        protected override void Map(ColumnMap map)
        {
            if (!map.IsReading)
            {
                _assetTypeId = _type == null ? _assetTypeId : _type.Id;
                _departmentId = _department == null ? (int?)null : _department.Id;
                _departmentName = _department == null ? null : _department.Name;
                _departmentNumberId = _departmentNumber == null ? (int?)null : _departmentNumber.Id;
                _departmentNumberName = _departmentNumber == null ? null : _departmentNumber.Name;
                _locationId = _location == null ? (int?)null : _location.Id;
                _locationName = _location == null ? null : _location.Name;
                _userId = _user == null ? (int?)null : _user.Id;
                _networkId = _network == null ? (int?)null : _network.Id;
                if (_userDefinedFields != null)
                {
                    MappedFieldHelperCollection fields = _userDefinedFields[UserDefinedFieldType.Asset];
                    for (int i = 0; i < _udf.Length && i < fields.Count; i++)
                    {
                        _udf[i] = fields[i].Value == null ? null : Convert.ToString(fields[i].Value);
                    }
                }
            }
            map.Map("COMPNAME", ref _name);
            map.Map("IDENTIFIER", ref _identifier);
            map.Map("DESCRIPTION", ref _description);
            map.Map("ASSETTYPEID", ref _assetTypeId);
            map.Map("DEPT_ID", ref _departmentId);
            map.Map("DEPT", ref _departmentName);
            map.Map("DEPT_NUM_ID", ref _departmentNumberId);
            map.Map("DEPT_NUM", ref _departmentNumberName);
            map.Map("LOCATION_ID", ref _locationId);
            map.Map("LOCATION", ref _locationName);
            map.Map("USER_ID", ref _userId);
            map.Map("NETWORK_ID", ref _networkId);
            map.Map("SERIALNUMBER", ref _serialNumber);
            map.Map("COMPANYASSETUNIQUEID", ref _companyAssetUniqueId);
            map.Map("COMPANYASSETUNIQUEIDSCANDATE", ref _companyAssetUniqueIdScanDate);
            map.Map("MODEMNUMBER", ref _modemNumber);
            map.Map("MODEMEXTENSION", ref _modemExtension);
            map.Map("BASEOSTYPE", ref _baseOSType);
            map.Map("WORKSTATIONSTATEID", ref _stateId);
            map.Map("STATEDATE", ref _stateDate);
            map.Map("SCHEDULEDAUDITELIGIBLE", ref _isScheduledAuditEligible);
            map.Map("ASSETSCANPROCESSINGTYPE", ref _assetScanProcessingType);
            map.Map("BARCODESCANPROCESSINGTYPE", ref _barCodeScanProcessingType);
            for (int i = 0; i < _udf.Length; i++)
            {
                // The editor changes the fields through UserDefinedFields: those values are the ones written.
                if (!map.IsReading && _userDefinedFields != null)
                {
                    object value = _userDefinedFields[UserDefinedFieldType.Asset][i].Value;
                    _udf[i] = value == null ? null : System.Convert.ToString(value);
                }
                map.Map("UDF" + (i + 1), ref _udf[i]);
                if (map.IsReading)
                {
                    _userDefinedFields = null;
                }
            }
        }

        protected override void LoadChildren(DBSession session)
        {
            base.LoadChildren(session);
            _session = session;
            _type = _assetTypeId == 0 ? null : AssetTypeInfo.Load(session, _assetTypeId);
            _department = _departmentId.HasValue ? DepartmentInfo.Load(session, _departmentId.Value) : null;
            _departmentNumber = _departmentNumberId.HasValue ? DepartmentNumberInfo.Load(session, _departmentNumberId.Value) : null;
            _location = _locationId.HasValue ? LocationInfo.Load(session, _locationId.Value) : null;
            _user = _userId.HasValue ? Load<User>(session, _userId.Value) : null;
            _network = _networkId.HasValue ? NetworkInfo.Load(session, _networkId.Value) : null;
            _items = new ItemCollection();
            foreach (Item item in LoadWhere<Item>(session, "\"WS_NUM\" = @p0", Id))
            {
                item.Asset = this;
                _items.Add(item);
            }
            _audits = null;
            _files = null;
            _software = null;
            _scannedDevices = null;
            _fileAttachments = null;
            _userDefinedFields = null;
        }

        protected override void SaveChildren(DBSession session)
        {
            _session = session;
            foreach (Item item in _items)
            {
                item.Asset = this;
                item.Save(session);
            }
            if (_scannedDevices != null)
            {
                session.Execute("UPDATE \"SCANNED_DEVICE\" SET \"WS_NUM\" = NULL WHERE \"WS_NUM\" = @p0", Id);
                foreach (ScannedDevice device in _scannedDevices)
                {
                    device.Asset = this;
                    device.Save(session);
                }
            }
            if (_fileAttachments != null)
            {
                var kept = _fileAttachments.Where(attachment => attachment.Id != 0).Select(attachment => attachment.Id).ToArray();
                session.Execute("DELETE FROM \"ATTACHMENT\" WHERE \"WS_NUM\" = @p0 AND \"KIND\" = 'GRAPHIC' AND NOT (\"ID\" = ANY(@p1))", Id, kept);
                foreach (FileAttachment attachment in _fileAttachments.Where(attachment => attachment.Id == 0))
                {
                    attachment.Id = Convert.ToInt32(session.Scalar(
                        "INSERT INTO \"ATTACHMENT\" (\"WS_NUM\", \"KIND\", \"FILENAME\", \"DATA\") VALUES (@p0, 'GRAPHIC', @p1, @p2) RETURNING \"ID\"",
                        Id, attachment.Name, attachment.Data));
                }
            }
            session.WriteAutoLog(Id, _name);
        }

    }

    /// A light asset reference (WS_NUM, name, identifier, lock holder).
    public class AssetInfo : IBOMInfoObject
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string Identifier { get; set; }

        public string LockedBy { get; set; }

        public static AssetInfo Load(DBSession session, int id)
        {
            DataTable table = session.Query("SELECT \"WS_NUM\", \"COMPNAME\", \"IDENTIFIER\" FROM \"WORKSTAT\" WHERE \"WS_NUM\" = @p0", id);
            if (table.Rows.Count == 0)
            {
                return null;
            }
            DataRow row = table.Rows[0];
            return new AssetInfo
            {
                Id = id,
                Name = row["COMPNAME"] as string,
                Identifier = row["IDENTIFIER"] as string,
                LockedBy = LockableLazyPersistentObject.GetLockHolder(session, "WORKSTAT", id)
            };
        }

        public override bool Equals(object obj)
        {
            var other = obj as AssetInfo;
            return other != null && other.Id == Id;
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

    public class AssetInfoCollection : List<AssetInfo>
    {
    }

    public class AssetInfoIdCollection : List<int>
    {
    }

    /// What the signed-in technician may do with an asset.
    public class AssetPermission
    {
        public int Id { get; set; }

        public bool CanBeViewed { get; set; }

        public bool CanBeModified { get; set; }

        public bool CanBeDeleted { get; set; }
    }

    public class AssetPermissionCollection : List<AssetPermission>
    {
    }

    /// An asset type (table "IN_AssetType"): a tree below the built-in (system) types.
    public class AssetType : PersistentObject
    {
        private string _name;
        private int? _parentId;
        private int? _systemAssetTypeId;
        private bool _isSystemType;
        private bool _isDeleted;
        private bool _isComputer;
        private int? _imageId;
        private AssetType _parent;
        private AssetType _systemAssetType;
        private Image _image;
        private readonly AssetTypeCollection _assetTypes = new AssetTypeCollection();

        public string Name { get { return _name; } set { _name = value; } }

        public string LocalizedName
        {
            get { return _name; }
        }

        public bool IsSystemType { get { return _isSystemType; } set { _isSystemType = value; } }

        public bool IsDeleted { get { return _isDeleted; } set { _isDeleted = value; } }

        /// A type is a computer type when its system type is.
        public bool IsComputer
        {
            get { return _systemAssetType != null && !ReferenceEquals(_systemAssetType, this) ? _systemAssetType.IsComputer : _isComputer; }
            set { _isComputer = value; }
        }

        public AssetType Parent
        {
            get { return _parent; }
            set
            {
                _parent = value;
                _parentId = value == null ? (int?)null : value.Id;
            }
        }

        public AssetType SystemAssetType
        {
            get { return _systemAssetType ?? (_isSystemType ? this : null); }
            set
            {
                _systemAssetType = value;
                _systemAssetTypeId = value == null ? (int?)null : value.Id;
            }
        }

        public int? ParentId
        {
            get { return _parentId; }
        }

        public int? SystemAssetTypeId
        {
            get { return _isSystemType ? Id : _systemAssetTypeId; }
        }

        public Image Image { get { return _image; } set { _image = value; } }

        public AssetTypeCollection AssetTypes
        {
            get { return _assetTypes; }
        }

        public static explicit operator int(AssetType assetType)
        {
            return assetType.Id;
        }

        public override string ToString()
        {
            return _name;
        }

        /// Loads every asset type as a tree (roots = types without parent).
        public static AssetTypeCollection LoadTree(DBSession session)
        {
            List<AssetType> all = LoadAll<AssetType>(session);
            var byId = all.ToDictionary(type => type.Id);
            var roots = new AssetTypeCollection();
            foreach (AssetType type in all)
            {
                if (type._parentId.HasValue && byId.ContainsKey(type._parentId.Value))
                {
                    type._parent = byId[type._parentId.Value];
                    type._parent._assetTypes.Add(type);
                }
                else
                {
                    roots.Add(type);
                }
                if (type._systemAssetTypeId.HasValue && byId.ContainsKey(type._systemAssetTypeId.Value))
                {
                    type._systemAssetType = byId[type._systemAssetTypeId.Value];
                }
            }
            return roots;
        }

        protected override string TableName { get { return "IN_AssetType"; } }

        protected override string KeyColumn { get { return "AssetTypeId"; } }

        protected override void Map(ColumnMap map)
        {
            if (!map.IsReading)
            {
                _parentId = _parent == null ? _parentId : _parent.Id;
                _systemAssetTypeId = _systemAssetType == null ? _systemAssetTypeId : _systemAssetType.Id;
                _isComputer = IsComputer;
                if (_image != null && _image.Id != 0)
                {
                    _imageId = _image.Id;
                }
            }
            map.Map("AssetType", ref _name);
            map.Map("ParentAssetTypeId", ref _parentId);
            map.Map("SystemAssetTypeId", ref _systemAssetTypeId);
            map.Map("IsSystemType", ref _isSystemType);
            map.Map("IsDeleted", ref _isDeleted);
            map.Map("IsComputer", ref _isComputer);
            map.Map("ImageId", ref _imageId);
        }

        protected override void LoadChildren(DBSession session)
        {
            _image = _imageId.HasValue ? Load<Image>(session, _imageId.Value) : null;
            _parent = _parentId.HasValue && _parentId.Value != Id ? Load<AssetType>(session, _parentId.Value) : null;
            _systemAssetType = _systemAssetTypeId.HasValue && _systemAssetTypeId.Value != Id ? Load<AssetType>(session, _systemAssetTypeId.Value) : null;
        }

        public override void Save(DBSession session)
        {
            if (_image != null)
            {
                _image.Save(session);
                _imageId = _image.Id;
            }
            base.Save(session);
        }

        // A type added to (or moved into) this type's AssetTypes gets this type as its parent when this one is saved.
        protected override void SaveChildren(DBSession session)
        {
            foreach (AssetType child in _assetTypes)
            {
                if (child._parentId != Id)
                {
                    child.Parent = this;
                    child.Save(session);
                }
            }
        }
    }

    public class AssetTypeCollection : List<AssetType>
    {
        public AssetType FindAssetTypeById(int id)
        {
            foreach (AssetType type in this)
            {
                if (type.Id == id)
                {
                    return type;
                }
                AssetType found = type.AssetTypes.FindAssetTypeById(id);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        public bool TryGetAssetTypeByLocalizedName(string localizedName, out AssetType assetType)
        {
            foreach (AssetType type in this)
            {
                if (string.Equals(type.LocalizedName, localizedName, StringComparison.CurrentCultureIgnoreCase))
                {
                    assetType = type;
                    return true;
                }
                if (type.AssetTypes.TryGetAssetTypeByLocalizedName(localizedName, out assetType))
                {
                    return true;
                }
            }
            assetType = null;
            return false;
        }
    }

    /// A light asset type reference (id, name, system type, computer flag).
    public class AssetTypeInfo : IBOMInfoObject
    {
        public AssetTypeInfo()
        {
        }

        public AssetTypeInfo(string localizedName, int systemAssetTypeId)
        {
            LocalizedName = localizedName;
            SystemAssetTypeId = systemAssetTypeId;
            IsComputer = systemAssetTypeId == SystemAssetTypes.Computer || systemAssetTypeId == SystemAssetTypes.Workstation;
        }

        public int Id { get; set; }

        public string Name { get; set; }

        public string LocalizedName { get; set; }

        public int SystemAssetTypeId { get; set; }

        public bool IsComputer { get; set; }

        public Image Image { get; set; }

        public static AssetTypeInfo Load(DBSession session, int id)
        {
            var type = PersistentObject.Load<AssetType>(session, id);
            return type == null ? null : FromAssetType(type);
        }

        public static AssetTypeInfo FromAssetType(AssetType type)
        {
            return new AssetTypeInfo
            {
                Id = type.Id,
                Name = type.Name,
                LocalizedName = type.LocalizedName,
                SystemAssetTypeId = type.SystemAssetTypeId ?? type.Id,
                IsComputer = type.IsComputer,
                Image = type.Image
            };
        }

        public override bool Equals(object obj)
        {
            var other = obj as AssetTypeInfo;
            return other != null && other.Id == Id;
        }

        public override int GetHashCode()
        {
            return Id;
        }

        public override string ToString()
        {
            return LocalizedName;
        }
    }

    public class AssetTypeInfoCollection : List<AssetTypeInfo>
    {
    }

    /// An audit of an asset (table "AUDIT").
    public class Audit : PersistentObject
    {
        private int _assetId;
        private DateTime _auditDate;
        private int _license;
        private DBSession _session;
        private CapturedFileCollection _fileCaptures;

        public int AssetId { get { return _assetId; } set { _assetId = value; } }

        public DateTime AuditDate { get { return _auditDate; } set { _auditDate = value; } }

        public int License { get { return _license; } set { _license = value; } }

        public CapturedFileCollection FileCaptures
        {
            get
            {
                if (_fileCaptures == null)
                {
                    _fileCaptures = new CapturedFileCollection();
                    if (Id != 0 && _session != null)
                    {
                        _fileCaptures.AddRange(LoadWhere<CapturedFile>(_session, "\"AUDIT_ID\" = @p0", Id));
                    }
                }
                return _fileCaptures;
            }
        }

        public override string ToString()
        {
            return _auditDate.ToString();
        }

        protected override string TableName { get { return "AUDIT"; } }

        protected override string KeyColumn { get { return "AUDIT_ID"; } }

        protected override void Map(ColumnMap map)
        {
            map.Map("WS_NUM", ref _assetId);
            map.Map("AUDITDATE", ref _auditDate);
            map.Map("LICENSE", ref _license);
        }

        protected override void LoadChildren(DBSession session)
        {
            _session = session;
            _fileCaptures = null;
        }
    }

    public class AuditCollection : List<Audit>
    {
    }

    /// A file captured by an audit (table "FILE_CAPTURE").
    public class CapturedFile : PersistentObject
    {
        private int _auditId;
        private string _fileName;
        private string _data;

        public int AuditId { get { return _auditId; } set { _auditId = value; } }

        public string FileName { get { return _fileName; } set { _fileName = value; } }

        public string Data { get { return _data; } set { _data = value; } }

        public override string ToString()
        {
            return _fileName;
        }

        protected override string TableName { get { return "FILE_CAPTURE"; } }

        protected override string KeyColumn { get { return "ID"; } }

        protected override void Map(ColumnMap map)
        {
            map.Map("AUDIT_ID", ref _auditId);
            map.Map("FILENAME", ref _fileName);
            map.Map("DATA", ref _data);
        }
    }

    public class CapturedFileCollection : List<CapturedFile>
    {
    }

    /// An audit request of the audit queue (table "AUDITQUEUE").
    public class AuditQueue : PersistentObject
    {
        private int _assetId;
        private int _status;
        private DateTime? _executionDateTime;
        private DateTime? _completedDateTime;
        private string _extendedInfo;

        public int AssetId { get { return _assetId; } set { _assetId = value; } }

        public int Status { get { return _status; } set { _status = value; } }

        public DateTime? ExecutionDateTime { get { return _executionDateTime; } set { _executionDateTime = value; } }

        public DateTime? CompletedDateTime { get { return _completedDateTime; } set { _completedDateTime = value; } }

        public string ExtendedInfo { get { return _extendedInfo; } set { _extendedInfo = value; } }

        protected override string TableName { get { return "AUDITQUEUE"; } }

        protected override string KeyColumn { get { return "AUDITQUEID"; } }

        protected override void Map(ColumnMap map)
        {
            map.Map("WS_NUM", ref _assetId);
            map.Map("STATUS", ref _status);
            map.Map("EXECUTIONDATETIME", ref _executionDateTime);
            map.Map("COMPLETEDDATETIME", ref _completedDateTime);
            map.Map("EXTENDEDINFO", ref _extendedInfo);
        }
    }

    /// One entry of an asset's change log (table "AUTOLOG").
    public class AutoLogEntry : PersistentObject
    {
        private int _assetId;
        private int _activityType;
        private string _description;
        private string _technician;
        private DateTime _logDate;

        public int AssetId { get { return _assetId; } set { _assetId = value; } }

        public int ActivityType { get { return _activityType; } set { _activityType = value; } }

        public string Description { get { return _description; } set { _description = value; } }

        public string Technician { get { return _technician; } set { _technician = value; } }

        public DateTime LogDate { get { return _logDate; } set { _logDate = value; } }

        protected override string TableName { get { return "AUTOLOG"; } }

        protected override string KeyColumn { get { return "ID"; } }

        protected override void Map(ColumnMap map)
        {
            map.Map("WS_NUM", ref _assetId);
            map.Map("ACTIVITY_TYPE", ref _activityType);
            map.Map("DESCRIPTION", ref _description);
            map.Map("TECHNICIAN", ref _technician);
            map.Map("LOG_DATE", ref _logDate);
        }
    }

    public class AutoLogEntryCollection : List<AutoLogEntry>
    {
    }
}

namespace BrariVan.Core.BOM.Network
{
    public enum ScannedDeviceState
    {
        None = 0,
        Ignored = 1,
        Processed = 2
    }
}
