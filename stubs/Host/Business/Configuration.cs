// Stand-in for the host program's inventory configuration objects (the admin panels' settings), written from the add-in's calls.
// Each object reads its settings from "InventoryConfiguration" (section = class name) when made and writes them back in SaveChanges.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.DataAccess;

namespace BrariVan.Business.Inventory
{
    /// Base of the configuration objects: its public read/write properties of simple types are its settings.
    public abstract class ConfigurationDataHandler : IDisposable
    {
        private readonly object _credentials;

        protected ConfigurationDataHandler(object credentials)
        {
            _credentials = credentials;
            using (DBSession session = OpenSession())
            {
                Dictionary<string, string> values = new Dictionary<string, string>();
                foreach (DataRow row in session.Query("SELECT \"Name\", \"Value\" FROM \"InventoryConfiguration\" WHERE \"Section\" = @p0", Section).Rows)
                {
                    values[(string)row["Name"]] = row["Value"] as string;
                }
                foreach (PropertyInfo property in Settings())
                {
                    string text;
                    object value = values.TryGetValue(property.Name, out text) ? Parse(text, property.PropertyType) : DefaultOf(property);
                    property.SetValue(this, value, null);
                }
                Load(values);
            }
            IsDirty = false;
        }

        [Browsable(false)]
        public bool IsDirty { get; set; }

        protected string Section
        {
            get { return GetType().Name; }
        }

        public virtual void SaveChanges()
        {
            var values = new Dictionary<string, string>();
            foreach (PropertyInfo property in Settings())
            {
                values[property.Name] = Format(property.GetValue(this, null));
            }
            Save(values);
            using (DBSession session = OpenSession())
            {
                session.BeginTransaction();
                try
                {
                    foreach (KeyValuePair<string, string> pair in values)
                    {
                        session.Execute("INSERT INTO \"InventoryConfiguration\" (\"Section\", \"Name\", \"Value\") VALUES (@p0, @p1, @p2) " +
                                        "ON CONFLICT (\"Section\", \"Name\") DO UPDATE SET \"Value\" = EXCLUDED.\"Value\"",
                            Section, pair.Key, pair.Value);
                    }
                    session.CommitTransaction();
                }
                catch
                {
                    session.RollbackTransaction();
                    throw;
                }
            }
            IsDirty = false;
        }

        public void Dispose()
        {
        }

        /// Reads settings that are not simple properties (lists).
        protected virtual void Load(Dictionary<string, string> values)
        {
        }

        /// Adds settings that are not simple properties (lists).
        protected virtual void Save(Dictionary<string, string> values)
        {
        }

        protected DBSession OpenSession()
        {
            return DBSession.OpenNew(_credentials).Connect();
        }

        private IEnumerable<PropertyInfo> Settings()
        {
            return GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.CanWrite && p.Name != "IsDirty" && p.GetIndexParameters().Length == 0 && IsSimple(p.PropertyType));
        }

        private static bool IsSimple(Type type)
        {
            return type == typeof(string) || type == typeof(bool) || type == typeof(int) || type == typeof(DateTime) || type == typeof(decimal);
        }

        private static object DefaultOf(PropertyInfo property)
        {
            var attribute = (DefaultValueAttribute)Attribute.GetCustomAttribute(property, typeof(DefaultValueAttribute));
            if (attribute != null)
            {
                return attribute.Value;
            }
            if (property.PropertyType == typeof(DateTime))
            {
                return DateTime.Today;
            }
            return property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null;
        }

        private static object Parse(string text, Type type)
        {
            if (type == typeof(string))
            {
                return text;
            }
            if (string.IsNullOrEmpty(text))
            {
                return type == typeof(DateTime) ? DateTime.Today : Activator.CreateInstance(type);
            }
            if (type == typeof(DateTime))
            {
                return DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            }
            return System.Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }

        private static string Format(object value)
        {
            if (value == null)
            {
                return null;
            }
            if (value is DateTime)
            {
                return ((DateTime)value).ToString("o", CultureInfo.InvariantCulture);
            }
            return System.Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// Lines of a list setting (one item a line).
        protected static IEnumerable<string> Lines(Dictionary<string, string> values, string name)
        {
            string text;
            if (!values.TryGetValue(name, out text) || string.IsNullOrEmpty(text))
            {
                return new string[0];
            }
            return text.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }

        protected static string Join(IEnumerable<string> lines)
        {
            return string.Join("\n", lines.Where(line => !string.IsNullOrEmpty(line)).Select(line => line.Replace("\n", " ")));
        }

        /// Splits "a,b,c" where a field may be quoted ("x,y", with "" for a quote).
        internal static List<string> SplitFields(string text, int maxFields)
        {
            var fields = new List<string>();
            if (text == null)
            {
                return fields;
            }
            var current = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (fields.Count == maxFields - 1)
                {
                    current.Append(text.Substring(i));
                    break;
                }
                if (c == '"' && !quoted && current.Length == 0 && i + 1 < text.Length && text[i + 1] == '"')
                {
                    // ""text"" (the panels' way to keep commas in a field)
                    int end = text.IndexOf("\"\"", i + 2, StringComparison.Ordinal);
                    if (end > i + 1)
                    {
                        current.Append(text, i + 2, end - i - 2);
                        i = end + 1;
                        continue;
                    }
                }
                if (c == '"')
                {
                    if (quoted && i + 1 < text.Length && text[i + 1] == '"')
                    {
                        current.Append('"');
                        i++;
                    }
                    else
                    {
                        quoted = !quoted;
                    }
                }
                else if (c == ',' && !quoted)
                {
                    fields.Add(current.ToString());
                    current.Clear();
                }
                else
                {
                    current.Append(c);
                }
            }
            fields.Add(current.ToString());
            return fields.Select(field => field.Trim().Trim('"')).ToList();
        }

        internal static string Field(List<string> fields, int index)
        {
            return index < fields.Count ? fields[index] : string.Empty;
        }

        internal static string Quote(string field)
        {
            field = field ?? string.Empty;
            return field.IndexOf(',') >= 0 || field.IndexOf('"') >= 0 ? "\"" + field.Replace("\"", "\"\"") + "\"" : field;
        }
    }

    public class AuditExecutionConfiguration : ConfigurationDataHandler
    {
        public AuditExecutionConfiguration(object credentials) : base(credentials) { }

        public bool Sunday { get; set; }
        public bool Monday { get; set; }
        public bool Tuesday { get; set; }
        public bool Wednesday { get; set; }
        public bool Thursday { get; set; }
        public bool Friday { get; set; }
        public bool Saturday { get; set; }
        public bool RunOnce { get; set; }
        public DateTime SelectedDate { get; set; }
        public int SelectedDay { get; set; }
    }

    public class ExecutionDatesConfiguration : ConfigurationDataHandler
    {
        public ExecutionDatesConfiguration(object credentials) : base(credentials) { }

        public bool Enabled { get; set; }
        public bool Sunday { get; set; }
        public bool Monday { get; set; }
        public bool Tuesday { get; set; }
        public bool Wednesday { get; set; }
        public bool Thursday { get; set; }
        public bool Friday { get; set; }
        public bool Saturday { get; set; }
        public DateTime ScheduleTime { get; set; }
        public DateTime SelectedDate { get; set; }
        public int SelectedDay { get; set; }
    }

    public class AuditPasConfiguration : ConfigurationDataHandler
    {
        public AuditPasConfiguration(object credentials) : base(credentials) { }

        public string InstallUserName { get; set; }
        public string InstallPassword { get; set; }
        public string ServerAddress { get; set; }
        public int ServerPort { get; set; }
    }

    public class AuditQueueConfiguration : ConfigurationDataHandler
    {
        public AuditQueueConfiguration(object credentials) : base(credentials) { }

        public bool AutoRefresh { get; set; }
        public bool AutoRefreshHistory { get; set; }
    }

    public class AuditScanCriteriaConfiguration : ConfigurationDataHandler
    {
        public AuditScanCriteriaConfiguration(object credentials) : base(credentials) { }

        public string SelectedFileCaptureUser { get; set; }
        public string SelectedFileExtensions { get; set; }
        public string SelectedFileTypes { get; set; }
        public string SelectedSoftwareFileSystemRoot { get; set; }
    }

    public class AuditSchedulingConfiguration : ConfigurationDataHandler
    {
        public AuditSchedulingConfiguration(object credentials) : base(credentials) { }

        public bool AuditEnabled { get; set; }
        public bool AuditOnceDaily { get; set; }
        public DateTime AuditScheduledTime { get; set; }
        [DefaultValue(1)]
        public int AuditInterval { get; set; }
    }

    public class FileCapturesConfiguration : ConfigurationDataHandler
    {
        public FileCapturesConfiguration(object credentials) : base(credentials) { }

        public bool Capture { get; set; }
        public int TimeOut { get; set; }
        public string File1 { get; set; }
        public string File2 { get; set; }
        public string File3 { get; set; }
        public string File4 { get; set; }
        public string File5 { get; set; }
        public string File6 { get; set; }
        public string File7 { get; set; }
        public string File8 { get; set; }
        public string File9 { get; set; }
        public string File10 { get; set; }
    }

    public class MergePerformanceConfiguration : ConfigurationDataHandler
    {
        public MergePerformanceConfiguration(object credentials) : base(credentials) { }

        public int MergeIdleTime { get; set; }
    }

    public class AutomatedScheduleConfiguration : ConfigurationDataHandler
    {
        public AutomatedScheduleConfiguration(object credentials) : base(credentials) { }

        public bool ScheduleCheck { get; set; }
        [DefaultValue(5)]
        public int ScanTimeInterval { get; set; }
        public bool CreateWorkOrder { get; set; }
        public string TechnicianName { get; set; }
    }

    public class SetupCredentialsConfiguration : ConfigurationDataHandler
    {
        public SetupCredentialsConfiguration(object credentials) : base(credentials) { }

        public string WinUsername { get; set; }
        public string WinPassword { get; set; }
    }

    public class GeneralConfiguration : ConfigurationDataHandler
    {
        public GeneralConfiguration(object credentials) : base(credentials) { }

        public bool AllowExternalPONumbers { get; set; }
    }

    public class RemoteControlUserInteractionConfiguration : ConfigurationDataHandler
    {
        public RemoteControlUserInteractionConfiguration(object credentials) : base(credentials) { }

        public bool BypassValidation { get; set; }
        public string RemoteControlServiceName { get; set; }
        public string RemoteControlVersion { get; set; }
        public string RemotePushExecutable { get; set; }
    }

    /// The Mac audit installer package the server holds (stored base64 in the configuration table).
    public class MacAuditInstallerPackageDataHandler : ConfigurationDataHandler
    {
        public MacAuditInstallerPackageDataHandler(object credentials) : base(credentials) { }

        public byte[] MacAuditInstallerPackage { get; private set; }

        protected override void Load(Dictionary<string, string> values)
        {
            string text;
            MacAuditInstallerPackage = values.TryGetValue("MacAuditInstallerPackage", out text) && !string.IsNullOrEmpty(text)
                ? System.Convert.FromBase64String(text)
                : null;
        }
    }

    public class AuditMode
    {
        public AuditMode(int id, int metadataId)
        {
            AuditModeID = id;
            AuditModeMetadataId = metadataId;
        }

        public int AuditModeID { get; private set; }
        public int AuditModeMetadataId { get; private set; }
        public string AuditModeLocalizedName { get; set; }
    }

    public class AuditModeCollection : List<AuditMode>
    {
    }

    public class UserInteractionConfiguration : ConfigurationDataHandler
    {
        public UserInteractionConfiguration(object credentials) : base(credentials) { }

        public int SelectedAuditMode { get; set; }
        public int SelectedAssetInfoPrompt { get; set; }

        /// The audit modes the audit agent supports (table "AuditMode").
        public AuditModeCollection SupportedAuditModes
        {
            get
            {
                var modes = new AuditModeCollection();
                using (DBSession session = OpenSession())
                {
                    foreach (DataRow row in session.Query("SELECT \"Id\", \"MetadataId\" FROM \"AuditMode\" ORDER BY \"Id\"").Rows)
                    {
                        modes.Add(new AuditMode(System.Convert.ToInt32(row["Id"]), System.Convert.ToInt32(row["MetadataId"])));
                    }
                }
                return modes;
            }
        }

        public AssetInfoPromptCollection SupportedAssetInfoPrompts
        {
            get
            {
                var prompts = new AssetInfoPromptCollection();
                using (DBSession session = OpenSession())
                {
                    foreach (DataRow row in session.Query("SELECT \"Id\", \"MetadataId\" FROM \"AssetInfoPrompt\" ORDER BY \"Id\"").Rows)
                    {
                        prompts.Add(new AssetInfoPrompt(System.Convert.ToInt32(row["Id"]), System.Convert.ToInt32(row["MetadataId"])));
                    }
                }
                return prompts;
            }
        }
    }

    public class IpAddress
    {
        public IpAddress(string value)
        {
            Value = (value ?? string.Empty).Trim();
            int dash = Value.IndexOf('-');
            if (dash < 0)
            {
                SingleIP = Value;
            }
            else
            {
                FromRange = Value.Substring(0, dash).Trim();
                ToRange = Value.Substring(dash + 1).Trim();
            }
        }

        public string Value { get; private set; }
        public string SingleIP { get; private set; }
        public string FromRange { get; private set; }
        public string ToRange { get; private set; }
    }

    public class IpAddressCollection : List<IpAddress>
    {
    }

    public class SnmpCommunity
    {
        public SnmpCommunity(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public class SnmpCommunityCollection : List<SnmpCommunity>
    {
    }

    public class IpAddressConfiguration : ConfigurationDataHandler
    {
        public IpAddressConfiguration(object credentials) : base(credentials) { }

        public IpAddressCollection IPAddressCollection { get; set; }

        protected override void Load(Dictionary<string, string> values)
        {
            IPAddressCollection = new IpAddressCollection();
            IPAddressCollection.AddRange(Lines(values, "IPAddresses").Select(line => new IpAddress(line)));
        }

        protected override void Save(Dictionary<string, string> values)
        {
            values["IPAddresses"] = Join((IPAddressCollection ?? new IpAddressCollection()).Select(ip => ip.Value));
        }
    }

    public class SnmpCommunityNameConfiguration : ConfigurationDataHandler
    {
        public SnmpCommunityNameConfiguration(object credentials) : base(credentials) { }

        public SnmpCommunityCollection SNMPCommunityCollection { get; set; }

        [DefaultValue("public")]
        public string SnmpDefaultValue { get; set; }

        protected override void Load(Dictionary<string, string> values)
        {
            SNMPCommunityCollection = new SnmpCommunityCollection();
            SNMPCommunityCollection.AddRange(Lines(values, "Communities").Select(line => new SnmpCommunity(line)));
        }

        protected override void Save(Dictionary<string, string> values)
        {
            values["Communities"] = Join((SNMPCommunityCollection ?? new SnmpCommunityCollection()).Select(c => c.Name));
        }
    }

    public class NetworkDomain
    {
        /// "domain,login,password" (fields with commas quoted).
        public NetworkDomain(string value)
        {
            List<string> fields = SplitFields(value, 3);
            DomainName = Field(fields, 0);
            LoginName = Field(fields, 1);
            Password = Field(fields, 2);
        }

        public string DomainName { get; private set; }
        public string LoginName { get; private set; }
        public string Password { get; private set; }

        internal string ToLine()
        {
            return Quote(DomainName) + "," + Quote(LoginName) + "," + Quote(Password);
        }

        private static List<string> SplitFields(string value, int max)
        {
            return ConfigurationDataHandler.SplitFields(value, max);
        }

        private static string Field(List<string> fields, int index)
        {
            return ConfigurationDataHandler.Field(fields, index);
        }

        private static string Quote(string field)
        {
            return ConfigurationDataHandler.Quote(field);
        }
    }

    public class NetworkDomainCollection : List<NetworkDomain>
    {
    }

    public class NetworkDomainConfigurationHandler : ConfigurationDataHandler
    {
        public NetworkDomainConfigurationHandler(object credentials) : base(credentials) { }

        public NetworkDomainCollection NetworkDomainCollection { get; set; }

        protected override void Load(Dictionary<string, string> values)
        {
            NetworkDomainCollection = new NetworkDomainCollection();
            NetworkDomainCollection.AddRange(Lines(values, "Domains").Select(line => new NetworkDomain(line)));
        }

        protected override void Save(Dictionary<string, string> values)
        {
            values["Domains"] = Join((NetworkDomainCollection ?? new NetworkDomainCollection()).Select(d => d.ToLine()));
        }
    }

    public class OrganizationUnit
    {
        /// "unit,user,password,path" (the path last, it may hold commas).
        public OrganizationUnit(string value)
        {
            List<string> fields = ConfigurationDataHandler.SplitFields(value, 4);
            OrganizationalUnitName = ConfigurationDataHandler.Field(fields, 0);
            UserName = ConfigurationDataHandler.Field(fields, 1);
            Password = ConfigurationDataHandler.Field(fields, 2);
            OrganizationalUnitFullPath = ConfigurationDataHandler.Field(fields, 3).Trim('"');
        }

        public string OrganizationalUnitName { get; private set; }
        public string UserName { get; private set; }
        public string Password { get; private set; }
        public string OrganizationalUnitFullPath { get; private set; }

        internal string ToLine()
        {
            return ConfigurationDataHandler.Quote(OrganizationalUnitName) + "," + ConfigurationDataHandler.Quote(UserName) + ","
                + ConfigurationDataHandler.Quote(Password) + "," + OrganizationalUnitFullPath;
        }
    }

    public class OrganizationUnitsCollection : List<OrganizationUnit>
    {
    }

    public class OrganizationUnitsConfiguration : ConfigurationDataHandler
    {
        public OrganizationUnitsConfiguration(object credentials) : base(credentials) { }

        public OrganizationUnitsCollection OrganizationUnitsCollection { get; set; }

        protected override void Load(Dictionary<string, string> values)
        {
            OrganizationUnitsCollection = new OrganizationUnitsCollection();
            OrganizationUnitsCollection.AddRange(Lines(values, "Units").Select(line => new OrganizationUnit(line)));
        }

        protected override void Save(Dictionary<string, string> values)
        {
            values["Units"] = Join((OrganizationUnitsCollection ?? new OrganizationUnitsCollection()).Select(u => u.ToLine()));
        }
    }

    /// Inventory.ConfigurationManager: each member reads the current settings from the database.
    public class InventoryConfigurationManager
    {
        private static object Credentials
        {
            get { return null; }
        }

        public AuditExecutionConfiguration AuditExecutionConfiguration { get { return new AuditExecutionConfiguration(Credentials); } }
        public AuditPasConfiguration AuditPasConfiguration { get { return new AuditPasConfiguration(Credentials); } }
        public AuditScanCriteriaConfiguration AuditScanCriteriaConfiguration { get { return new AuditScanCriteriaConfiguration(Credentials); } }
        public AuditSchedulingConfiguration AuditSchedulingConfiguration { get { return new AuditSchedulingConfiguration(Credentials); } }
        public ExecutionDatesConfiguration ExecutionDatesConfiguration { get { return new ExecutionDatesConfiguration(Credentials); } }
        public FileCapturesConfiguration FileCapturesConfiguration { get { return new FileCapturesConfiguration(Credentials); } }
        public MergePerformanceConfiguration MergePerformanceConfiguration { get { return new MergePerformanceConfiguration(Credentials); } }
        public SetupCredentialsConfiguration SetupCredentialsConfiguration { get { return new SetupCredentialsConfiguration(Credentials); } }
        public UserInteractionConfiguration UserInteractionConfiguration { get { return new UserInteractionConfiguration(Credentials); } }
        public GeneralConfiguration General { get { return new GeneralConfiguration(Credentials); } }
        public RemoteControlUserInteractionConfiguration RemoteControlUserInteractionConfiguration { get { return new RemoteControlUserInteractionConfiguration(Credentials); } }
        public MacAuditInstallerPackageDataHandler MacAuditInstallerPackageDataHandler { get { return new MacAuditInstallerPackageDataHandler(Credentials); } }

        public AuditQueueConfiguration GetAuditQueueConfiguration()
        {
            return new AuditQueueConfiguration(Credentials);
        }

        public AutomatedScheduleConfiguration GetAutomatedScheduleConfiguration(object credentials)
        {
            return new AutomatedScheduleConfiguration(credentials);
        }

        public IpAddressConfiguration GetIpAddressConfiguration(object credentials)
        {
            return new IpAddressConfiguration(credentials);
        }

        public SnmpCommunityNameConfiguration GetSnmpCommunityNameConfiguration(object credentials)
        {
            return new SnmpCommunityNameConfiguration(credentials);
        }

        public NetworkDomainConfigurationHandler GetNetworkDomainConfiguration(object credentials)
        {
            return new NetworkDomainConfigurationHandler(credentials);
        }

        public OrganizationUnitsConfiguration GetOrganizationUnitsConfiguration(object credentials)
        {
            return new OrganizationUnitsConfiguration(credentials);
        }
    }
}
