namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    #region Namespace Imports
    using System;
    using BrariVan.Core.Configuration;
    #endregion

    /// <summary>
    /// Provides identifiers for the control panels that are provided in the Inventory ConfigurationHandler.
    /// </summary>
    public static class InventoryConfigurationPanelNames
    {
        #region Landing Pages

        /// <summary>
        /// Represents the Inventory landing page.
        /// </summary>
        public const String InventoryLandingConfigurationPanel = "InventoryLandingConfigurationPanel";

        /// <summary>
        /// Represents the Network Discovery landing page.
        /// </summary>
        public const String NetworkDiscoveryLandingConfigurationPanel = "NetworkDiscoveryLandingConfigurationPanel";

        /// <summary>
        /// Represents the Auditing landing page.
        /// </summary>
        public const String AuditingLandingConfigurationPanel = "AuditingLandingConfigurationPanel";

        /// <summary>
        /// Represents the Scan Settings landing page.
        /// </summary>
        public const String ScanSettingsLandingConfigurationPanel = "ScanSettingsLandingConfigurationPanel";

        /// <summary>
        /// Represents the Macintosh Settings landing page.
        /// </summary>
        public const String MacintoshSettingsLandingConfigurationPanel = "MacintoshSettingsLandingConfigurationPanel";

        /// <summary>
        /// Represents the Merging landing page.
        /// </summary>
        public const String MergingLandingConfigurationPanel = "MergingLandingConfigurationPanel";


        #endregion
        #region Sub Panels

        #region Audit

        /// <summary>
        /// Represents the audit execution sub-panel.
        /// </summary>
        public const String AuditExecutionConfigurationPanel = "AuditExecutionConfigurationPanel";

        /// <summary>
        /// Represents the audit queue sub-panel.
        /// </summary>
        public const String AuditQueueConfigurationPanel = "AuditQueueConfigurationPanel";

        /// <summary>
        /// Configures the auditing of current queue
        /// </summary>
        public const String AuditCurrentQueueConfigurationPanel = "AuditCurrentQueueConfigurationPanel";

        /// <summary>
        /// Configures the auditing of queue History
        /// </summary>
        public const String AuditQueueHistoryConfigurationPanel = "AuditQueueHistoryConfigurationPanel";

        /// <summary>
        /// Represents the scan critera Mac sub-panel.
        /// </summary>
        public const String ScanCriteriaMacAuditConfigurationPanel = "ScanCriteriaMacAuditConfigurationPanel";

        /// <summary>
        /// Represents the communications sub-panel.
        /// </summary>
        public const String MacAuditCommunicationSettingsPanel = "MacAuditCommunicationSettingsPanel";

        /// <summary>
        /// Represents the audit scheduling sub-panel.
        /// </summary>
        public const String AuditSchedulingConfigurationPanel = "AuditSchedulingConfigurationPanel";

        #endregion

        #region Audit are removed from Landing page and placed on thesr individual subpanels

        /// <summary>
        /// Represents the execution sub-panel.
        /// </summary>
        public const String ExecutionDatesConfigurationPanel = "ExecutionDatesConfigurationPanel";

        /// <summary>
        /// Represents the file capture sub-panel.
        /// </summary>
        public const String FileCapturesConfigurationPanel = "FileCapturesConfigurationPanel";

        /// <summary>
        /// Represents the install package sub-panel.
        /// </summary>
        public const String InstallPackagesConfigurationPanel = "InstallPackagesConfigurationPanel";

        /// <summary>
        /// Represents the ip addresses and SNMP sub-panel.
        /// </summary>
        public const String IPAddressesAndSNMPOptionsConfigurationPanel = "IPAddressesAndSNMPOptionsConfigurationPanel";

        /// <summary>
        /// Represents the merge performance sub-panel.
        /// </summary>
        public const String MergePerformanceConfigurationPanel = "MergePerformanceConfigurationPanel";

        #endregion Audit are removed from Landing page and placed on thesr individual subpanels

        #region NetworkDiscovery

        /// <summary>
        /// Represents the network domains sub-panel.
        /// </summary>
        public const String AssetDiscoveryNetworkDomainsPanel = "AssetDiscoveryNetworkDomainsPanel";

        /// <summary>
        /// Represents the network domains sub-panel.
        /// </summary>
        public const String NetworkDomainsConfigurationPanel = "NetworkDomainsConfigurationPanel";

        /// <summary>
        /// Represents the organizational units sub-panel.
        /// </summary>
        public const String OrganizationalUnitsConfigurationPanel = "OrganizationalUnitsConfigurationPanel";

        #endregion

        #region ScanSettings

        /// <summary>
        /// Represents the remote control user interaction sub-panel.
        /// </summary>
        public const String RemoteControlUserInteractionConfigurationPanel = "RemoteControlUserInteractionConfigurationPanel";
        
        /// <summary>
        /// Represents the scan criteria sub-panel.
        /// </summary>
        public const String ScanCriteriaConfigurationPanel = "ScanCriteriaConfigurationPanel";

        #endregion ScanSettings

        #region MacSettings

        /// <summary>
        /// Represents the automated schedule sub-panel.
        /// </summary>
        public const String AutomatedScheduleConfigurationPanel = "AutomatedScheduleConfigurationPanel";

        /// <summary>
        /// Represents the setup credentials sub-panel.
        /// </summary>
        public const String SetupCredentialsConfigurationPanel = "SetupCredentialsConfigurationPanel";

        /// <summary>
        /// Represents the user interaction sub-panel.
        /// </summary>
        public const String UserInteractionConfigurationPanel = "UserInteractionConfigurationPanel";

        #endregion MacSettings

        #region Hardware

        /// <summary>
        /// Represents the asset types sub-panel.
        /// </summary>
        public const String AssetTypesPanel = "AssetTypesPanel";

        /// <summary>
        /// Represents the asset types sub-panel.
        /// </summary>
        public const String ProductTypeBaseDataPanel = "ProductTypeBaseDataPanel";

        #endregion Hardware

        #region Inventory

        /// <summary>
        /// Represents the Inventory base data sub-panel.
        /// </summary>
        public const String InventoryBaseDataPanel = "InventoryBaseDataPanel";

        /// <summary>
        /// Represents the Master Item base data sub-panel.
        /// </summary>
        public const String MasterItemBaseDataPanel = "MasterItemBaseDataPanel";

        /// <summary>
        /// Represents the manage discovered assets sub-panel.
        /// </summary>
        public const String ManageDiscoveredAssetsPanel = "ManageDiscoveredAssetsPanel";

        /// <summary>
        /// Represents the audit selected computers panel.
        /// </summary>
        public const String AuditSelectedComputersConfigurationPanel = "AuditSelectedComputersConfigurationPanel";

        /// <summary>
        /// Represents the installed programs base data panel.
        /// </summary>
        public const String InstalledProgramsBaseDataPanel = "InstalledProgramsBaseDataPanel";

        /// <summary>
        /// Represents the installed files base data panel.
        /// </summary>
        public const String InstalledFilesBaseDataPanel = "InstalledFilesBaseDataPanel";


        /// <summary>
        /// Represents the auto log panel
        /// </summary>
        public const String InventoryAutoLogPanel = "InventoryAutoLogPanel";

        /// <summary>
        /// Represents the panel that prints the assed and user
        /// </summary>
        public const String AssetPrintOutputConfigurationPanel = "AssetPrintOutputConfigurationPanel";

        /// <summary>
        /// Represents the panel that checks how many assets are being monitored
        /// </summary>
        public const String AssetMonitorPanel = "AssetMonitorPanel";

        /// <summary>
        /// Represents the panel that checks how many assets are being monitored on the automated schedule
        /// </summary>
        public const String AssetMonitorAutomatedSchedulePanel = "AssetMonitorAutomatedSchedulePanel";

        #endregion Inventory

        #endregion Sub Panels
    }
}
