// Stand-in for the host program's software, scanned device and hardware business objects (BrariVan.Core.BOM.Inventory), written from the add-in's calls.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Barcode;
using BrariVan.Core.BOM.Network;
using BrariVan.Core.DataAccess;

namespace BrariVan.Core.BOM.Inventory
{
    /// A file known to the software catalog (table "SOFTWARE", key "SoftwareId").
    public class File : PersistentObject
    {
        private string _name;
        private string _version;
        private long? _size;
        private string _vendor;
        private string _productName;
        private string _productVersion;
        private string _description;
        private int? _licensedCount;
        private SoftwareCategorization _softwareCategorization;

        public string Name { get { return _name; } set { _name = value; } }

        public string Version { get { return _version; } set { _version = value; } }

        public long? Size { get { return _size; } set { _size = value; } }

        public string Vendor { get { return _vendor; } set { _vendor = value; } }

        public string ProductName { get { return _productName; } set { _productName = value; } }

        public string ProductVersion { get { return _productVersion; } set { _productVersion = value; } }

        public string Description { get { return _description; } set { _description = value; } }

        public int? LicensedCount { get { return _licensedCount; } set { _licensedCount = value; } }

        public SoftwareCategorization SoftwareCategorization { get { return _softwareCategorization; } set { _softwareCategorization = value; } }

        public override string ToString()
        {
            return _name;
        }

        protected override string TableName { get { return "SOFTWARE"; } }

        protected override string KeyColumn { get { return "SoftwareId"; } }

        protected override void Map(ColumnMap map)
        {
            map.Map("NAME", ref _name);
            map.Map("VERSION", ref _version);
            map.Map("SIZE", ref _size);
            map.Map("VENDOR", ref _vendor);
            map.Map("PRODUCTNAME", ref _productName);
            map.Map("PRODUCTVERSION", ref _productVersion);
            map.Map("DESCRIPTION", ref _description);
            map.Map("LICENSEDCOUNT", ref _licensedCount);
            map.Map("SoftwareTypeCodeId", ref _softwareCategorization);
        }
    }

    public class FileCollection : List<File>
    {
    }

    /// A file found on an asset by an audit (table "WSSOFTWARE", key "WSSOFTWARE_ID").
    public class AuditedFile : PersistentObject
    {
        private int _assetId;
        private int _fileId;
        private int _statusCode;
        private bool _authorized;
        private File _file;

        public int AssetId { get { return _assetId; } set { _assetId = value; } }

        public File File
        {
            get { return _file; }
            set
            {
                _file = value;
                _fileId = value == null ? 0 : value.Id;
            }
        }

        public int StatusCode { get { return _statusCode; } set { _statusCode = value; } }

        public bool Authorized { get { return _authorized; } set { _authorized = value; } }

        protected override string TableName { get { return "WSSOFTWARE"; } }

        protected override string KeyColumn { get { return "WSSOFTWARE_ID"; } }

        protected override void Map(ColumnMap map)
        {
            map.Map("WS_NUM", ref _assetId);
            map.Map("SoftwareId", ref _fileId);
            map.Map("WorkstationSoftwareStatCodeId", ref _statusCode);
            map.Map("Authorized", ref _authorized);
        }

        protected override void LoadChildren(DBSession session)
        {
            _file = Load<File>(session, _fileId);
        }
    }

    /// An installed program known to the catalog (table "PROGRAM", key "InstalledProgramId").
    public class InstalledSoftware : PersistentObject
    {
        private string _softwareTitle;
        private string _version;
        private string _publisher;
        private int? _licensedCount;
        private SoftwareCategorization _softwareCategorization;

        public string SoftwareTitle { get { return _softwareTitle; } set { _softwareTitle = value; } }

        public string Version { get { return _version; } set { _version = value; } }

        public string Publisher { get { return _publisher; } set { _publisher = value; } }

        public int? LicensedCount { get { return _licensedCount; } set { _licensedCount = value; } }

        public SoftwareCategorization SoftwareCategorization { get { return _softwareCategorization; } set { _softwareCategorization = value; } }

        public override string ToString()
        {
            return _softwareTitle;
        }

        protected override string TableName { get { return "PROGRAM"; } }

        protected override string KeyColumn { get { return "InstalledProgramId"; } }

        protected override void Map(ColumnMap map)
        {
            map.Map("NAME", ref _softwareTitle);
            map.Map("VERSION", ref _version);
            map.Map("PUBLISHER", ref _publisher);
            map.Map("LICENSEDCOUNT", ref _licensedCount);
            map.Map("SoftwareTypeCodeId", ref _softwareCategorization);
        }
    }

    public class InstalledSoftwareCollection : List<InstalledSoftware>
    {
    }

    /// A program found on an asset by an audit (table "WSPROGRAM", key "WSPROGRAM_ID").
    public class AuditedSoftware : PersistentObject
    {
        private int _assetId;
        private int _installedSoftwareId;
        private int _statusCode;
        private bool _authorized;
        private InstalledSoftware _installedSoftware;

        public int AssetId { get { return _assetId; } set { _assetId = value; } }

        public InstalledSoftware InstalledSoftware
        {
            get { return _installedSoftware; }
            set
            {
                _installedSoftware = value;
                _installedSoftwareId = value == null ? 0 : value.Id;
            }
        }

        public int StatusCode { get { return _statusCode; } set { _statusCode = value; } }

        public bool Authorized { get { return _authorized; } set { _authorized = value; } }

        protected override string TableName { get { return "WSPROGRAM"; } }

        protected override string KeyColumn { get { return "WSPROGRAM_ID"; } }

        protected override void Map(ColumnMap map)
        {
            map.Map("WS_NUM", ref _assetId);
            map.Map("InstalledProgramId", ref _installedSoftwareId);
            map.Map("WorkstationSoftwareStatCodeId", ref _statusCode);
            map.Map("Authorized", ref _authorized);
        }

        protected override void LoadChildren(DBSession session)
        {
            _installedSoftware = Load<InstalledSoftware>(session, _installedSoftwareId);
        }
    }

    /// A device found by a network scan (table "SCANNED_DEVICE", key "SCANNED_DEVICE_ID").
    public class ScannedDevice : PersistentObject
    {
        private string _name;
        private string _domain;
        private string _ipAddress;
        private string _macAddress;
        private int? _assetTypeId;
        private int? _assetId;
        private ScannedDeviceState _state;
        private int _actionId;
        private DateTime? _modifiedDate;
        private AssetType _assetType;
        private Asset _asset;
        private DBSession _session;

        public string Name { get { return _name; } set { _name = value; } }

        public string Domain { get { return _domain; } set { _domain = value; } }

        public string IPAddress { get { return _ipAddress; } set { _ipAddress = value; } }

        public string MACAddress { get { return _macAddress; } set { _macAddress = value; } }

        public ScannedDeviceState State { get { return _state; } set { _state = value; } }

        public int ActionId { get { return _actionId; } set { _actionId = value; } }

        public DateTime ModifiedDate { get { return _modifiedDate ?? DateTime.MinValue; } set { _modifiedDate = value; } }

        public AssetType AssetType
        {
            get { return _assetType; }
            set
            {
                _assetType = value;
                _assetTypeId = value == null ? (int?)null : value.Id;
            }
        }

        public Asset Asset
        {
            get
            {
                if (_asset == null && _assetId.HasValue && _session != null)
                {
                    _asset = Load<Asset>(_session, _assetId.Value);
                }
                return _asset;
            }
            set
            {
                _asset = value;
                _assetId = value == null ? (int?)null : value.Id;
            }
        }

        protected override string TableName { get { return "SCANNED_DEVICE"; } }

        protected override string KeyColumn { get { return "SCANNED_DEVICE_ID"; } }

        protected override void Map(ColumnMap map)
        {
            if (!map.IsReading && _asset != null)
            {
                _assetId = _asset.Id;
            }
            map.Map("NAME", ref _name);
            map.Map("DOMAIN", ref _domain);
            map.Map("IP_ADDR", ref _ipAddress);
            map.Map("MAC_ADDR", ref _macAddress);
            map.Map("AssetTypeId", ref _assetTypeId);
            map.Map("WS_NUM", ref _assetId);
            map.Map("STATE", ref _state);
            map.Map("ActionId", ref _actionId);
            map.Map("MODIFIED_DATE", ref _modifiedDate);
        }

        protected override void LoadChildren(DBSession session)
        {
            _session = session;
            _asset = null;
            _assetType = _assetTypeId.HasValue ? Load<AssetType>(session, _assetTypeId.Value) : null;
        }
    }

    /// A version of a service the host installs on assets, e.g. the remote guest (table "APPSERVICE_VERSION").
    public class ApplicationServiceVersion : PersistentObject
    {
        private string _service;
        private string _version;

        public string Service { get { return _service; } set { _service = value; } }

        public string Version { get { return _version; } set { _version = value; } }

        protected override string TableName { get { return "APPSERVICE_VERSION"; } }

        protected override string KeyColumn { get { return "ID"; } }

        protected override void Map(ColumnMap map)
        {
            map.Map("SERVICE", ref _service);
            map.Map("VERSION", ref _version);
        }
    }

    public class ApplicationServiceVersionCollection : List<ApplicationServiceVersion>
    {
    }

    /// A service version installed on an asset (table "APPSERVICE_INSTALL").
    public class ApplicationServiceInstallation : PersistentObject
    {
        private int _assetId;
        private int _versionId;
        private DateTime _installationDate;
        private Asset _asset;
        private ApplicationServiceVersion _version;

        public Asset Asset
        {
            get { return _asset; }
            set
            {
                _asset = value;
                _assetId = value == null ? 0 : value.Id;
            }
        }

        public ApplicationServiceVersion Version
        {
            get { return _version; }
            set
            {
                _version = value;
                _versionId = value == null ? 0 : value.Id;
            }
        }

        public DateTime InstallationDate { get { return _installationDate; } set { _installationDate = value; } }

        protected override string TableName { get { return "APPSERVICE_INSTALL"; } }

        protected override string KeyColumn { get { return "ID"; } }

        protected override void Map(ColumnMap map)
        {
            if (!map.IsReading)
            {
                _assetId = _asset == null ? _assetId : _asset.Id;
                _versionId = _version == null ? _versionId : _version.Id;
            }
            map.Map("WS_NUM", ref _assetId);
            map.Map("VERSION_ID", ref _versionId);
            map.Map("INSTALLDATE", ref _installationDate);
        }

        protected override void LoadChildren(DBSession session)
        {
            _version = Load<ApplicationServiceVersion>(session, _versionId);
        }
    }

    public class ApplicationServiceInstallationCollection : List<ApplicationServiceInstallation>
    {
    }

    public static class ShowTechniciansConfiguration
    {
        public enum TechniciansArea
        {
            All = 0,
            ItemsInstalled = 1
        }
    }

    public class UserDefinedFieldsDictionary : Dictionary<UserDefinedFieldType, MappedFieldHelperCollection>
    {
    }

    /// A hardware component of the asset model (table "AssetComponentDefinition").
    public class AssetComponentDefinition : PersistentObject
    {
        private string _name;
        private string _localizedName;
        private int? _parentId;
        private int _systemAssetTypeId;
        private int _displayOrder;
        private readonly List<AssetComponentDefinition> _componentDefinitions = new List<AssetComponentDefinition>();
        private readonly List<AssetPropertyDefinition> _assetPropertyDefinitions = new List<AssetPropertyDefinition>();

        public string Name { get { return _name; } set { _name = value; } }

        public string LocalizedName { get { return _localizedName ?? _name; } set { _localizedName = value; } }

        public int SystemAssetTypeId { get { return _systemAssetTypeId; } set { _systemAssetTypeId = value; } }

        public int? ParentId { get { return _parentId; } }

        public AssetComponentDefinition Parent { get; set; }

        public List<AssetComponentDefinition> ComponentDefinitions { get { return _componentDefinitions; } }

        public List<AssetPropertyDefinition> AssetPropertyDefinitions { get { return _assetPropertyDefinitions; } }

        /// The component tree of a system asset type, with the properties of each component.
        public static AssetComponentDefinitionCollection LoadTree(DBSession session, int systemAssetTypeId)
        {
            List<AssetComponentDefinition> all = LoadWhere<AssetComponentDefinition>(session, "\"SystemAssetTypeId\" = @p0", systemAssetTypeId)
                .OrderBy(component => component._displayOrder).ToList();
            var byId = all.ToDictionary(component => component.Id);
            foreach (AssetPropertyDefinition property in LoadWhere<AssetPropertyDefinition>(session,
                "\"AssetComponentDefinitionId\" IN (SELECT \"AssetComponentDefinitionId\" FROM \"AssetComponentDefinition\" WHERE \"SystemAssetTypeId\" = @p0)", systemAssetTypeId)
                .OrderBy(property => property.DisplayOrder))
            {
                AssetComponentDefinition component = byId[property.ComponentDefinitionId];
                property.ComponentDefinition = component;
                component._assetPropertyDefinitions.Add(property);
            }
            var roots = new AssetComponentDefinitionCollection();
            foreach (AssetComponentDefinition component in all)
            {
                if (component._parentId.HasValue && byId.ContainsKey(component._parentId.Value))
                {
                    component.Parent = byId[component._parentId.Value];
                    component.Parent._componentDefinitions.Add(component);
                }
                else
                {
                    roots.Add(component);
                }
            }
            return roots;
        }

        protected override string TableName { get { return "AssetComponentDefinition"; } }

        protected override string KeyColumn { get { return "AssetComponentDefinitionId"; } }

        protected override void Map(ColumnMap map)
        {
            map.Map("AssetComponentDefName", ref _name);
            map.Map("AssetComponentDefName_LOCAL", ref _localizedName);
            map.Map("ParentAssetComponentDefId", ref _parentId);
            map.Map("SystemAssetTypeId", ref _systemAssetTypeId);
            map.Map("DisplayOrderSequence", ref _displayOrder);
        }
    }

    public class AssetComponentDefinitionCollection : List<AssetComponentDefinition>
    {
    }

    /// A property of a hardware component (table "AssetPropertyDefinition").
    public class AssetPropertyDefinition : PersistentObject
    {
        private int _componentDefinitionId;
        private string _description;
        private string _localizedDescription;
        private AssetPropertyDataType _propertyDataType;
        private bool _isKey;
        private int _displayOrder;

        public int ComponentDefinitionId { get { return _componentDefinitionId; } set { _componentDefinitionId = value; } }

        public AssetComponentDefinition ComponentDefinition { get; set; }

        public string Description { get { return _description; } set { _description = value; } }

        public string LocalizedDescription { get { return _localizedDescription ?? _description; } set { _localizedDescription = value; } }

        public AssetPropertyDataType PropertyDataType { get { return _propertyDataType; } set { _propertyDataType = value; } }

        public bool IsPropertyComponentDefinitionKey { get { return _isKey; } set { _isKey = value; } }

        public int DisplayOrder { get { return _displayOrder; } }

        protected override string TableName { get { return "AssetPropertyDefinition"; } }

        protected override string KeyColumn { get { return "AssetPropertyDefinitionId"; } }

        protected override void Map(ColumnMap map)
        {
            map.Map("AssetComponentDefinitionId", ref _componentDefinitionId);
            map.Map("AssetPropertyDefName", ref _description);
            map.Map("AssetPropertyDefName_LOCAL", ref _localizedDescription);
            map.Map("PropertyDataType", ref _propertyDataType);
            map.Map("IsKey", ref _isKey);
            map.Map("DisplayOrderSequence", ref _displayOrder);
        }
    }

    /// One audited hardware value of an asset (table "WorkstationComponent").
    public class PropertyValue : PersistentObject
    {
        private int _assetId;
        private int _auditId;
        private int _propertyDefinitionId;
        private int _groupId;
        private string _value;
        private ChangeStatus _changeStatus;
        private bool _isSticky;

        public int AssetId { get { return _assetId; } set { _assetId = value; } }

        public int AuditId { get { return _auditId; } set { _auditId = value; } }

        public int PropertyDefinitionId { get { return _propertyDefinitionId; } set { _propertyDefinitionId = value; } }

        public int GroupId { get { return _groupId; } set { _groupId = value; } }

        public string Value { get { return _value; } set { _value = value; } }

        public ChangeStatus ChangeStatus { get { return _changeStatus; } set { _changeStatus = value; } }

        public bool IsSticky { get { return _isSticky; } }

        public AssetPropertyDefinition AssetPropertyDefinition { get; set; }

        public int SystemAssetTypeId
        {
            get { return AssetPropertyDefinition == null || AssetPropertyDefinition.ComponentDefinition == null ? 0 : AssetPropertyDefinition.ComponentDefinition.SystemAssetTypeId; }
        }

        /// Keeps a value the technician entered: later audits do not overwrite it.
        public void StickyValue(string value, PropertyValue parentPropertyValue)
        {
            _value = value;
            _isSticky = true;
            _changeStatus |= ChangeStatus.UserModified;
            if (parentPropertyValue != null)
            {
                _groupId = parentPropertyValue._groupId;
            }
        }

        public void UnStickyValue()
        {
            _isSticky = false;
            _changeStatus &= ~ChangeStatus.UserModified;
        }

        protected override string TableName { get { return "WorkstationComponent"; } }

        protected override string KeyColumn { get { return "WorkstationComponentId"; } }

        protected override void Map(ColumnMap map)
        {
            map.Map("WS_NUM", ref _assetId);
            map.Map("AUDIT_ID", ref _auditId);
            map.Map("ComponentId", ref _propertyDefinitionId);
            map.Map("GroupId", ref _groupId);
            map.Map("ComponentValue", ref _value);
            map.Map("StatusCode", ref _changeStatus);
            map.Map("IsSticky", ref _isSticky);
        }

        protected override void LoadChildren(DBSession session)
        {
            AssetPropertyDefinition = Load<AssetPropertyDefinition>(session, _propertyDefinitionId);
            if (AssetPropertyDefinition != null)
            {
                AssetPropertyDefinition.ComponentDefinition = Load<AssetComponentDefinition>(session, AssetPropertyDefinition.ComponentDefinitionId);
            }
        }
    }

    /// The values of one component instance (one group), by property name.
    public class PropertyCategoryItem : List<PropertyValue>
    {
        public int GroupId { get; set; }

        public ChangeStatus ChangeStatus
        {
            get { return this.Aggregate(ChangeStatus.None, (status, value) => status | value.ChangeStatus); }
        }

        public bool ContainsProperty(string propertyName)
        {
            return this.Any(value => value.AssetPropertyDefinition != null && value.AssetPropertyDefinition.Description == propertyName);
        }

        public PropertyValue this[string propertyName]
        {
            get { return this.FirstOrDefault(value => value.AssetPropertyDefinition != null && value.AssetPropertyDefinition.Description == propertyName); }
        }
    }

    public class PropertyCategoryItemCollection : List<PropertyCategoryItem>
    {
        public int ItemCount
        {
            get { return Count; }
        }
    }

    /// The instances of one component (category) in an audit's snapshot.
    public class PropertyCategory : PropertyCategoryItemCollection
    {
        public string Name { get; set; }

        /// A property of the category's first instance that has it.
        public PropertyValue this[string propertyName]
        {
            get
            {
                PropertyCategoryItem item = this.FirstOrDefault(candidate => candidate.ContainsProperty(propertyName));
                return item == null ? null : item[propertyName];
            }
        }

        public ChangeStatus ChangeStatus
        {
            get { return this.Aggregate(ChangeStatus.None, (status, item) => status | item.ChangeStatus); }
        }
    }

    /// The hardware values of one audit of an asset, by component name.
    public class PropertySnapShot
    {
        private readonly Dictionary<string, PropertyCategory> _categories = new Dictionary<string, PropertyCategory>(StringComparer.OrdinalIgnoreCase);

        public bool ContainsCategory(object category)
        {
            return category != null && _categories.ContainsKey(category.ToString());
        }

        public PropertyCategory this[object category]
        {
            get
            {
                PropertyCategory result;
                return category != null && _categories.TryGetValue(category.ToString(), out result) ? result : new PropertyCategory { Name = Convert.ToString(category) };
            }
        }

        /// Reads the values of an audit ("WorkstationComponent" rows of the audit) into categories.
        public static PropertySnapShot Load(DBSession session, Audit audit)
        {
            var snapShot = new PropertySnapShot();
            foreach (PropertyValue value in PersistentObject.LoadWhere<PropertyValue>(session, "\"AUDIT_ID\" = @p0", audit.Id))
            {
                if (value.AssetPropertyDefinition == null || value.AssetPropertyDefinition.ComponentDefinition == null)
                {
                    continue;
                }
                string name = value.AssetPropertyDefinition.ComponentDefinition.Name;
                PropertyCategory category;
                if (!snapShot._categories.TryGetValue(name, out category))
                {
                    category = new PropertyCategory { Name = name };
                    snapShot._categories.Add(name, category);
                }
                PropertyCategoryItem item = category.FirstOrDefault(candidate => candidate.GroupId == value.GroupId);
                if (item == null)
                {
                    item = new PropertyCategoryItem { GroupId = value.GroupId };
                    category.Add(item);
                }
                item.Add(value);
            }
            return snapShot;
        }
    }
    /// A bar-code tag capture and what to do with it (table "ASSET_TAG_CAPTURE_LOG").
    public class AssetTagLink : PersistentObject
    {
        private string _assetTag;
        private int? _assetId;
        private int? _assetTypeId;
        private AssetTagLinkActionType _assetTagLinkAction;

        public string AssetTag { get { return _assetTag; } set { _assetTag = value; } }

        public int AssetId { get { return _assetId ?? 0; } set { _assetId = value; } }

        public int AssetTypeId { get { return _assetTypeId ?? 0; } set { _assetTypeId = value; } }

        public AssetTagLinkActionType AssetTagLinkAction { get { return _assetTagLinkAction; } set { _assetTagLinkAction = value; } }

        protected override string TableName { get { return "ASSET_TAG_CAPTURE_LOG"; } }

        protected override string KeyColumn { get { return "ID"; } }

        protected override void Map(ColumnMap map)
        {
            map.Map("ASSET_TAG", ref _assetTag);
            map.Map("WS_NUM", ref _assetId);
            map.Map("AssetTypeId", ref _assetTypeId);
            map.Map("ACTION", ref _assetTagLinkAction);
        }
    }
}


namespace BrariVan.Core.BOM.Barcode
{
    public enum AssetTagLinkActionType
    {
        None = 0,
        Create = 1,
        Delete = 2,
        Ignore = 3,
        UnLink = 4
    }
}

namespace BrariVan.Business.Inventory
{
    /// A prompt offered to users for asset information (configuration data).
    public class AssetInfoPrompt
    {
        public AssetInfoPrompt()
        {
        }

        public AssetInfoPrompt(int id, int metadataId)
        {
            AssetInfoPromptID = id;
            AssetInfoPromptMetadataId = metadataId;
        }

        public int AssetInfoPromptID { get; set; }

        public int AssetInfoPromptMetadataId { get; set; }

        public string AssetInfoPromptLocalizedName { get; set; }
    }

    public class AssetInfoPromptCollection : List<AssetInfoPrompt>
    {
    }
}
