using BrariVan.Application.Framework.AOM;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Application.TechnicianClient.AddIn.Inventory.Properties;
using BrariVan.Core.Localization;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// Configuration panel for the software audit scan criteria of Windows audits: the file
    /// capture user, the folder to scan, and the file types and extensions to look for. It edits
    /// the same scan criteria as the Macintosh panel, under its own name, title and icons.
    /// </summary>
    public class ScanCriteriaConfigurationPanel : AuditScanCriteriaForMACConfigurationPanel
    {
        #region Fields

        /// <summary>
        /// Serves as the localized title ID here and in GetDescriptor, so both show the same title.
        /// </summary>
        private const int PanelTitleMetaDataID = 1640;

        // The context ID for the help topic associated with this panel.
        private const int PanelHelpContextId = 1018;

        #endregion

        #region Construction

        /// <summary>
        /// Initializes a new instance of the ScanCriteriaConfigurationPanel class.
        /// </summary>
        public ScanCriteriaConfigurationPanel()
        {
            // This name must match the one passed in GetDescriptor, and IConfigurationPanel.Name
            // returns it.
            Name = "ScanCriteriaConfigurationPanel";
            _smallIcon = Resources._40___config_audit_software_small_icon;
            _largeImage = Resources._40___config_audit_software.ToBitmap();
            _helpContextId = PanelHelpContextId;

            _title = ((ApplicationAddIn)AdministrationAddIn.Instance)
                .Localizer.GetLocalizedString(PanelTitleMetaDataID, LocalizerDataType.General);
        }

        #endregion

        #region Methods

        internal static new ConfigurationPanelDescriptor GetDescriptor()
        {
            return new ConfigurationPanelDescriptor(
                InventoryConfigurationPanelFactory.Instance,
               "ScanCriteriaConfigurationPanel",
                PanelTitleMetaDataID,
                Resources._40___config_audit_software_small_icon);
        }

        #endregion
    }
}
