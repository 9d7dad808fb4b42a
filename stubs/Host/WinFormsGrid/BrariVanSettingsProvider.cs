// Stand-in for the host program's settings provider (user settings kept in a plain XML file), written from the add-in's calls.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace BrariVan.Application.Framework.WinForms
{
    public class BrariVanSettingsProvider : SettingsProvider, IApplicationSettingsProvider
    {
        private static readonly object _lock = new object();
        private static Dictionary<string, string> _values;

        public override string ApplicationName
        {
            get { return "BrariVan"; }
            set { }
        }

        public override void Initialize(string name, NameValueCollection config)
        {
            base.Initialize(string.IsNullOrEmpty(name) ? "BrariVanSettingsProvider" : name, config);
        }

        /// The file that holds the settings: BRARIVAN_SETTINGS, else brarivan-settings.xml in the
        /// user's application data folder.
        private static string FilePath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("BRARIVAN_SETTINGS");
                if (string.IsNullOrEmpty(path))
                {
                    path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "BrariVan", "brarivan-settings.xml");
                }
                return path;
            }
        }

        private static Dictionary<string, string> Values
        {
            get
            {
                if (_values == null)
                {
                    _values = new Dictionary<string, string>();
                    if (File.Exists(FilePath))
                    {
                        foreach (XElement element in XDocument.Load(FilePath).Root.Elements("setting"))
                        {
                            _values[(string)element.Attribute("name")] = element.Value;
                        }
                    }
                }
                return _values;
            }
        }

        internal static string Load(string key)
        {
            lock (_lock)
            {
                string value;
                return Values.TryGetValue(key, out value) ? value : null;
            }
        }

        internal static void Store(string key, string value)
        {
            lock (_lock)
            {
                if (value == null)
                {
                    Values.Remove(key);
                }
                else
                {
                    Values[key] = value;
                }
                Save();
            }
        }

        private static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            new XDocument(new XElement("settings",
                Values.Select(v => new XElement("setting", new XAttribute("name", v.Key), v.Value)))).Save(FilePath);
        }

        private static string Key(SettingsContext context, SettingsProperty property)
        {
            object group = context == null ? null : context["GroupName"];
            return (group ?? "") + "." + property.Name;
        }

        public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection properties)
        {
            var result = new SettingsPropertyValueCollection();
            foreach (SettingsProperty property in properties)
            {
                var value = new SettingsPropertyValue(property);
                string stored = Load(Key(context, property));
                if (stored != null)
                {
                    value.SerializedValue = stored;
                }
                value.IsDirty = false;
                result.Add(value);
            }
            return result;
        }

        public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection values)
        {
            foreach (SettingsPropertyValue value in values)
            {
                if (value.IsDirty)
                {
                    Store(Key(context, value.Property), value.SerializedValue as string);
                }
            }
        }

        public SettingsPropertyValue GetPreviousVersion(SettingsContext context, SettingsProperty property)
        {
            return new SettingsPropertyValue(property);
        }

        /// Forgets the stored settings: those of the context's group, or all of them when the
        /// context is null.
        public void Reset(SettingsContext context)
        {
            lock (_lock)
            {
                object group = context == null ? null : context["GroupName"];
                foreach (string key in Values.Keys.ToList())
                {
                    if (group == null || key.StartsWith(group + ".", StringComparison.Ordinal))
                    {
                        Values.Remove(key);
                    }
                }
                Save();
            }
        }

        public void Upgrade(SettingsContext context, SettingsPropertyCollection properties)
        {
        }
    }
}
