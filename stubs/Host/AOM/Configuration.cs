// Stand-in for the host program's configuration store (add-in settings sections, server files), written from the add-in's calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace BrariVan.Core.Configuration
{
    // One attribute of a configuration parameter.
    public class ParameterAttribute
    {
        public ParameterAttribute(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }

        public string Value { get; private set; }

        public override string ToString()
        {
            return Value;
        }
    }

    // <parameter name="..." value="..." otherAttribute="..."/>
    public class ConfigurationParameter
    {
        private readonly Dictionary<string, ParameterAttribute> _attributes = new Dictionary<string, ParameterAttribute>();

        public ConfigurationParameter(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public string Value
        {
            get { return GetAttributeValue("value"); }
        }

        internal void SetAttribute(string name, string value)
        {
            _attributes[name] = new ParameterAttribute(name, value);
        }

        public ParameterAttribute GetAttribute(string name)
        {
            ParameterAttribute attribute;
            return _attributes.TryGetValue(name, out attribute) ? attribute : null;
        }

        public string GetAttributeValue(string name)
        {
            ParameterAttribute attribute = GetAttribute(name);
            return attribute == null ? null : attribute.Value;
        }
    }

    public class ConfigurationParametersDictionary : Dictionary<string, ConfigurationParameter>
    {
    }

    public class ConfigurationData
    {
        public ConfigurationData(byte[] content)
        {
            Content = content;
        }

        public byte[] Content { get; private set; }
    }

    // A named section: parameters and subsections, read from a plain XML settings file.
    public class ConfigurationSection
    {
        private readonly ConfigurationParametersDictionary _parameters = new ConfigurationParametersDictionary();
        private readonly Dictionary<string, ConfigurationSection> _subsections = new Dictionary<string, ConfigurationSection>();

        public ConfigurationSection(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public ConfigurationData ConfigurationData { get; internal set; }

        public ConfigurationParametersDictionary GetParameters()
        {
            return _parameters;
        }

        // null when the subsection is absent.
        public ConfigurationSection GetSubsection(string name)
        {
            ConfigurationSection section;
            return _subsections.TryGetValue(name, out section) ? section : null;
        }

        // null when the parameter is absent.
        public string GetStringParameterValue(string name)
        {
            ConfigurationParameter parameter;
            return _parameters.TryGetValue(name, out parameter) ? parameter.Value : null;
        }

        // File format:
        // <section name="X"><parameter name="P" value="V" attr="A"/><section name="Sub">...</section></section>
        public static ConfigurationSection Load(string path, string defaultName)
        {
            if (!File.Exists(path))
            {
                return new ConfigurationSection(defaultName);
            }
            XmlDocument document = new XmlDocument();
            document.Load(path);
            return Read(document.DocumentElement, defaultName);
        }

        private static ConfigurationSection Read(XmlElement element, string defaultName)
        {
            string name = element.GetAttribute("name");
            ConfigurationSection section = new ConfigurationSection(string.IsNullOrEmpty(name) ? defaultName : name);
            foreach (XmlNode node in element.ChildNodes)
            {
                XmlElement child = node as XmlElement;
                if (child == null)
                {
                    continue;
                }
                if (child.Name == "section")
                {
                    ConfigurationSection subsection = Read(child, child.GetAttribute("name"));
                    section._subsections[subsection.Name] = subsection;
                }
                else if (child.Name == "parameter")
                {
                    ConfigurationParameter parameter = new ConfigurationParameter(child.GetAttribute("name"));
                    foreach (XmlAttribute attribute in child.Attributes)
                    {
                        if (attribute.Name != "name")
                        {
                            parameter.SetAttribute(attribute.Name, attribute.Value);
                        }
                    }
                    if (child.GetAttributeNode("value") == null && child.InnerText.Length > 0)
                    {
                        parameter.SetAttribute("value", child.InnerText);
                    }
                    section._parameters[parameter.Name] = parameter;
                }
            }
            return section;
        }
    }

    // Locates a file of the product's share folder.
    public class ConfigurationLocator
    {
        public ConfigurationLocator(string relativePath)
        {
            RelativePath = relativePath;
        }

        public string RelativePath { get; private set; }
    }

    public static class ConfigurationLocatorFactory
    {
        public static ConfigurationLocator GetServerFileLocator(string relativePath)
        {
            return new ConfigurationLocator(relativePath);
        }
    }

    public class Configuration : IDisposable
    {
        // The section's ConfigurationData holds the file's bytes (empty when the file or the share is absent).
        public ConfigurationSection GetRootSection(ConfigurationLocator locator)
        {
            ConfigurationSection section = new ConfigurationSection(locator.RelativePath);
            byte[] content = new byte[0];
            DirectoryInfo share = BrariVan.Application.Framework.AOM.HostSettings.ShareDirectory;
            if (share != null)
            {
                string path = Path.Combine(share.FullName,
                    locator.RelativePath.Replace('\\', Path.DirectorySeparatorChar));
                if (File.Exists(path))
                {
                    content = File.ReadAllBytes(path);
                }
            }
            section.ConfigurationData = new ConfigurationData(content);
            return section;
        }

        public void Dispose()
        {
        }
    }

    public static class ConfigurationFactory
    {
        public static Configuration GetInstance()
        {
            return new Configuration();
        }
    }

    public static class ConfigurationConstants
    {
        public const string BrariVanRootHKLMRegistryKey = @"HKEY_LOCAL_MACHINE\SOFTWARE\BrariVan";
        public const string BrariVanPathRegistryValueName = "Path";
    }
}
