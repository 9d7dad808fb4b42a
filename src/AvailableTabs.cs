using System.Collections.Generic;
using BrariVan.Core.Configuration;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    public class AvailableTabs
    {
        /// <summary>
        /// Parameter containing the tabs to display for the corresponding asset type.
        /// </summary>
        private const string AvailableTabsAttribute = "availableTabs";
        /// <summary>
        /// List of tabs to display if the asset type of the selected Asset is not listed in the AvailableTabs addIn configuration file.
        /// </summary>
        private const string DefaultTabs = "Default";
        /// <summary>
        /// Section containing the tabs to display for a given asset type.
        /// </summary>
        private const string AvailableTabsPerAssetTypeSection = "AvailableTabsPerAssetType";
        /// <summary>
        /// Key: asset type name.
        /// Value: array of tabs to display.
        /// </summary>
        private Dictionary<string, string[]> _tabsPerAssetType = new Dictionary<string, string[]>();

        /// <summary>
        /// Whether or not to display the specified tab for the supplied assetTypeName.
        /// </summary>
        /// <param name="tabName">Name of the tab to check.</param>
        /// <param name="assetTypeName">The name of the asset type of the selected asset.</param>
        /// <returns></returns>
        public bool DisplayTab(string tabName, string assetTypeName)
        {
            // A tab is shown unless a matching list exists and omits it; an asset type with no
            // entry falls back to the "Default" list, and with neither every tab is shown.
            bool displayTab = true;
            if (_tabsPerAssetType.ContainsKey(assetTypeName))
            {
                // A null list for a listed type means every tab is shown; the "Default" list is
                // not consulted in that case.
                if (_tabsPerAssetType[assetTypeName] != null && !StringArrayContains(_tabsPerAssetType[assetTypeName], tabName))
                {
                    displayTab = false;
                }
            }
            else if (_tabsPerAssetType.ContainsKey(DefaultTabs) && _tabsPerAssetType[DefaultTabs] != null
                        && !StringArrayContains(_tabsPerAssetType[DefaultTabs], tabName))
            {
                displayTab = false;
            }
            return displayTab;
        }

        /// <summary>
        /// Builds the tab lists from the add-in configuration; if the subsection is absent the
        /// result shows every tab for every asset type.
        /// </summary>
        public static AvailableTabs LoadFromConfiguration(ConfigurationSection inventoryAddInConfiguration)
        {
            AvailableTabs result = new AvailableTabs();
            ConfigurationSection configuration = inventoryAddInConfiguration.GetSubsection(AvailableTabsPerAssetTypeSection);
            if (configuration != null)
            {
                foreach (ConfigurationParameter subSection in configuration.GetParameters().Values)
                {
                    ParameterAttribute tabAttribute = subSection.GetAttribute(AvailableTabsAttribute);
                    string value = tabAttribute.Value;
                    // The value is split on commas with no trimming, so "General, Notes" yields "
                    // Notes", which will not match "Notes". A parameter name that appears twice
                    // makes Dictionary.Add throw.
                    result._tabsPerAssetType.Add(subSection.Name, value.Split(','));
                }
            }
            return result;
        }

        /// <summary>
        /// Matching is ordinal-style and case-sensitive through string.Compare with the current
        /// culture; a null value only matches a null entry.
        /// </summary>
        private static bool StringArrayContains(string[] stringArray, string value)
        {
            foreach (string listValue in stringArray)
            {
                if (string.Compare(value, listValue) == 0)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
