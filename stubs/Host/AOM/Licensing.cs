// Stand-in for the host program's licensing: it always refuses (no item is licensed, no key, setting or date passes it), written from the add-in's calls.
using System;
using BrariVan.Application.TechnicianClient;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Core.Licensing
{
    public class LicenseItemName
    {
        private LicenseItemName(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public override string ToString()
        {
            return Name;
        }

        public static readonly LicenseItemName Attachments = new LicenseItemName(LicenseItemNameKey.Attachments);
        public static readonly LicenseItemName BarCodeConnectorLicenses = new LicenseItemName("BarCodeConnectorLicenses");
        public static readonly LicenseItemName BarCodeDeviceCount = new LicenseItemName("BarCodeDeviceCount");
        public static readonly LicenseItemName DiscoveryService = new LicenseItemName("DiscoveryService");
        public static readonly LicenseItemName MacAudit = new LicenseItemName("MacAudit");
        public static readonly LicenseItemName MergeService = new LicenseItemName("MergeService");
        public static readonly LicenseItemName NotificationDiscoveryNewAsset = new LicenseItemName("NotificationDiscoveryNewAsset");
        public static readonly LicenseItemName NotificationDiscoveryNewAssetWorkOrder = new LicenseItemName("NotificationDiscoveryNewAssetWorkOrder");
        public static readonly LicenseItemName RemoteControl = new LicenseItemName("RemoteControl");
        public static readonly LicenseItemName ScheduleAudits = new LicenseItemName("ScheduleAudits");
        public static readonly LicenseItemName SoftwareLicenseManagement = new LicenseItemName("SoftwareLicenseManagement");
        public static readonly LicenseItemName WorkOrderAuditTrail = new LicenseItemName("WorkOrderAuditTrail");
    }

    public static class LicenseItemNameKey
    {
        public const string Attachments = "Attachments";
    }

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public sealed class LicensableToolbarItemAttribute : Attribute
    {
        public LicensableToolbarItemAttribute(string licenseItemName)
        {
            LicenseItemName = licenseItemName;
        }

        public string LicenseItemName { get; private set; }
    }

    // An item the licence does not hold: no value.
    public class LicenseItem
    {
        public LicenseItem(LicenseItemName name)
        {
            Name = name;
            Value = string.Empty;
        }

        public LicenseItemName Name { get; private set; }

        public string Value { get; private set; }
    }

    public static class LicenseErrorCode
    {
        [DefaultErrorMessage("The feature {0} is not licensed.")]
        public static readonly ErrorCode ItemNotLicensed = new ErrorCode("Licensing.001");
    }

    // TDE.Licensing and LicensingFactory.GetInstance(...).
    public class LicenseManager : IDisposable
    {
        public License GetLicense()
        {
            return new License();
        }

        public bool IsItemLicensed(LicenseItemName name)
        {
            return false;
        }

        public void ValidateLicense(LicenseItemName name)
        {
            throw new BaseException(LicenseErrorCode.ItemNotLicensed, name);
        }

        public void Dispose()
        {
        }
    }

    public static class LicensingFactory
    {
        public static LicenseManager GetInstance(object credentials)
        {
            return new LicenseManager();
        }
    }
}

namespace BrariVan.Application.TechnicianClient
{
    using BrariVan.Core.Licensing;

    // In the enclosing namespace of the add-in's files: some also import System.ComponentModel, whose License would be ambiguous.
    // A licence that holds no item.
    public class License
    {
        public bool IsDemo
        {
            get { return false; }
        }

        public bool IsItemLicensed(LicenseItemName name)
        {
            return false;
        }

        public LicenseItem GetLicenseItem(LicenseItemName name)
        {
            return new LicenseItem(name);
        }
    }
}

namespace BrariVan.Core.DataAccess
{
    // Thrown when an entity asked for by id does not exist.
    public class ObjectNotFoundException : Exception
    {
        public ObjectNotFoundException()
        {
        }

        public ObjectNotFoundException(string message)
            : base(message)
        {
        }
    }
}
