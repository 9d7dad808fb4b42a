// Stand-in for the host program's localization: the designer's text stays, a label asked by id without text is a plain marker "[id]", written from the add-in's calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace BrariVan.Core.Localization
{
    public enum LocalizerDataType
    {
        Default,
        DataDictionary,
        FixedValue,
        General,
        LabelText,
        MetaData,
        MetaDataItem,
        Resource,
        Text,
        Tooltip
    }

    public interface ILocalizer
    {
        string this[int id] { get; }

        string GetLabelLocalized(int id);

        string GetLabelLocalized(int id, string defaultText);

        string GetLocalizedString(int id);

        string GetLocalizedString(int id, LocalizerDataType dataType);

        string GetLocalizedString(int id, LocalizerDataType dataType, string defaultText);

        string GetResourceString(string name);
    }

    // The label store is absent: a given default text is kept, otherwise the marker "[id]".
    public class Localizer : ILocalizer
    {
        public static string Marker(int id)
        {
            return "[" + id + "]";
        }

        public string this[int id]
        {
            get { return Marker(id); }
        }

        public string GetLabelLocalized(int id)
        {
            return Marker(id);
        }

        public string GetLabelLocalized(int id, string defaultText)
        {
            return defaultText ?? Marker(id);
        }

        public string GetLocalizedString(int id)
        {
            return Marker(id);
        }

        public string GetLocalizedString(int id, LocalizerDataType dataType)
        {
            return Marker(id);
        }

        public string GetLocalizedString(int id, LocalizerDataType dataType, string defaultText)
        {
            return defaultText ?? Marker(id);
        }

        public string GetResourceString(string name)
        {
            return "[" + name + "]";
        }
    }

    // Localization.X as the add-in writes it: languages of the remote installer and the technicians' language settings.
    public static class Localization
    {
        // "en" and every language xx that has Installers/Remote/RemoteInstallerPackage-xx.zip on the share.
        public static List<string> InstallerSupportedLanguages
        {
            get
            {
                List<string> languages = new List<string> { "en" };
                DirectoryInfo share = BrariVan.Application.Framework.AOM.HostSettings.ShareDirectory;
                string folder = share == null ? null : Path.Combine(Path.Combine(share.FullName, "Installers"), "Remote");
                if (folder != null && Directory.Exists(folder))
                {
                    foreach (string file in Directory.GetFiles(folder, "RemoteInstallerPackage-*.zip"))
                    {
                        string language = Path.GetFileNameWithoutExtension(file).Substring("RemoteInstallerPackage-".Length).ToLowerInvariant();
                        if (!languages.Contains(language))
                        {
                            languages.Add(language);
                        }
                    }
                }
                return languages;
            }
        }

        public static LanguageConfigurationManager ConfigurationManager
        {
            get { return new LanguageConfigurationManager(); }
        }
    }

    public class LanguagePreference
    {
        public LanguagePreference(string cultureName)
        {
            CultureName = cultureName;
        }

        public string CultureName { get; private set; }
    }

    public class TechnicianLanguageConfiguration
    {
        public TechnicianLanguageConfiguration(LanguagePreference languagePreference)
        {
            LanguagePreference = languagePreference;
        }

        public LanguagePreference LanguagePreference { get; private set; }
    }

    public class LanguageConfigurationManager
    {
        // BRARIVAN_TECHNICIAN_CULTURE / "TechnicianCulture"; default: the program's UI culture.
        public TechnicianLanguageConfiguration GetTechnicianLanguageConfiguration(string principalName)
        {
            string culture = BrariVan.Application.Framework.AOM.HostSettings.Get("BRARIVAN_TECHNICIAN_CULTURE", "TechnicianCulture")
                ?? CultureInfo.CurrentUICulture.Name;
            return new TechnicianLanguageConfiguration(new LanguagePreference(culture));
        }
    }
}

namespace BrariVan.Application.Framework.AOM
{
    // Metadata ids of the framework's own labels.
    public static class BrariVanLocalizedString
    {
        public const int AssetReconciliationPanel_Grid_Column_Caption_IP_Address = 90001;
        public const int AssetReconciliationPanel_Group_Caption_Changed = 90002;
        public const int AssetReconciliationPanel_Group_Caption_Never_Scanned = 90003;
        public const int AssetReconciliationPanel_Group_Caption_Previously_Scanned = 90004;
        public const int AssetReconciliationPanel_Group_Caption_Probable_Matches = 90005;
        public const int AssetReconciliationPanel_Group_Caption_Unchanged = 90006;
    }
}
