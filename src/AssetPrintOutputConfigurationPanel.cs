/*
 * Defines the inventory print output panel by handing its panel name, module type name, report
 * file and description id to the shared print output base, and supplies a descriptor that
 * registers it with the inventory panel factory.
 */
using System;
using BrariVan.Application.TechnicianClient.AddIn.Administration;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    public class AssetPrintOutputConfigurationPanel : PrintOutputBaseConfigurationPanel
    {
        private const Int32 PanelDescriptionMetadataId = 6870;

        #region Constructor and Methods

        /// <summary>
        /// Calls the base constructor
        /// </summary>
        public AssetPrintOutputConfigurationPanel()
            : base("AssetPrintOutputConfigurationPanel", "BrariVan.Application.TechnicianClient.AddIn.Inventory.InventoryModule", "IN_Inv.rpt", PanelDescriptionMetadataId)
        {
        }

        public static ConfigurationPanelDescriptor GetDescriptor()
        {
            // The descriptor key is the type name, and 6866 is passed directly as the title id.
            return new ConfigurationPanelDescriptor(InventoryConfigurationPanelFactory.Instance, typeof(AssetPrintOutputConfigurationPanel).Name, 6866, PrintOutputIcon);
        }
        #endregion
    }
}
