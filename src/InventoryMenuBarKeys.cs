namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    #region Namespace Imports
    using System;
    using System.Windows.Forms;
    using BrariVan.Application.TechnicianClient.AddIn.Administration;
    using BrariVan.Core.Localization;
    #endregion

    /// <summary>
    /// Defines names that represent keys that exist in the Inventory command handler's menu.
    /// </summary>
    public static class InventoryMenuBarKeys
    {
        /// <summary>
        /// Represents the ID for the New Asset command on the File bar.
        /// </summary>
        public const String NewAsset = @"File.New.Asset";

        /// <summary>
        /// Represents the ID for the New Asset command
        /// </summary>
        public const int NewAssetId = 521;

        /// <summary>
        /// Represents the ID for the Open Asset command on the File bar.
        /// </summary>
        public const String OpenAsset = @"File.OpenAsset";

        /// <summary>
        /// Represents the ID for the Open Asset command
        /// </summary>
        public const int OpenAssetId = 1882;

        /// <summary>
        /// Represents the ID for the Print default command on the File bar.
        /// </summary>
        public const String PrintDefault = @"File.PrintDefault";

        /// <summary>
        /// Represents the ID for the Print default command
        /// </summary>
        public const int PrintDefaultId = 523;

        /// <summary>
        /// Represents the ID for the Print Report command on the File bar.
        /// </summary>
        public const String PrintReport = @"File.PrintReport";

        /// <summary>
        /// Represents the ID for the Print Report command
        /// </summary>
        public const int PrintReportId = 3852;

        /// <summary>
        /// Represents the ID for the Edit asset command on the Edit bar.
        /// </summary>
        public const String EditAsset = @"Edit.EditAsset";

        /// <summary>
        /// Represents the ID for the Edit asset command
        /// </summary>
        public const int EditAssetId = 514;

        /// <summary>
        /// Represents the ID for the Copy asset command on the Edit bar.
        /// </summary>
        public const String CopyAsset = @"Edit.CopyAsset";

        /// <summary>
        /// Represents the ID for the Copy asset command
        /// </summary>
        public const int CopyAssetId = 525;

        /// <summary>
        /// Represents the ID for the Delete asset command on the Edit bar.
        /// </summary>
        public const String DeleteAsset = @"Edit.DeleteAsset";

        /// <summary>
        /// Represents the ID for the Delete asset command
        /// </summary>
        public const int DeleteAssetId = 526;

        /// <summary>
        /// Represents the ID for the Retire asset command on the Edit bar.
        /// </summary>
        public const String RetireAsset = @"Edit.RetireAsset";

        /// <summary>
        /// Represents the ID for the Retire asset command
        /// </summary>
        public const int RetireAssetId = 8506;

        /// <summary>
        /// Represents the ID for the Purge Audit History command.
        /// </summary>
        public const String PurgeAuditHistory = @"Edit.PurgeAuditHistory";

        /// <summary>
        /// Represents the ID for the Purge Audit History command.
        /// </summary>
        public const int PurgeAuditHistoryId = 9200;

        /// <summary>
        /// Represents the ID for the Take Control command on the Edit bar.
        /// </summary>
        public const String TakeControl = @"Edit.TakeControl";

        /// <summary>
        /// Represents the ID for the Take Control command
        /// </summary>
        public const int TakeControlId = 555;

        /// <summary>
        /// Represents the ID for the Check Out command on the Edit bar.
        /// </summary>
        public const String CheckOut = @"Edit.CheckOut";

        /// <summary>
        /// Represents the ID for the Check Out command
        /// </summary>
        public const int CheckOutId = 558;

        /// <summary>
        /// Represents the ID for the Email User command on the Edit bar.
        /// </summary>
        public const String EmailUser = @"Edit.EmailUser";

        /// <summary>
        /// Represents the ID for the Email User command
        /// </summary>
        public const int EmailUserId = 559;

        /// <summary>
        /// Represents the ID for the Eligible For Scheduled Audit command on the Edit bar.
        /// </summary>
        public const String EligibleForScheduledAudit = @"Edit.EligibleForScheduledAudit";

        /// <summary>
        /// Represents the ID for the Scheduled Audit Eligible command.
        /// </summary>
        public const int EligibleForScheduledAuditId = 6719;

        /// <summary>
        /// Represents the ID for the Scheduled Audit Eligible multiple selection bar item.
        /// </summary>
        public const int EligibleForScheduledAuditMultiSelectId = 6720;

        /// <summary>
        /// Represents the ID for the Scheduled Audit Eligible Enable command.
        /// </summary>
        public const String EnableScheduledAuditEligible = @"Edit.EligibleForScheduledAudit.EnableScheduledAuditEligible";

        /// <summary>
        /// Represents the ID for the Scheduled Audit Eligible Enable command.
        /// </summary>
        public const int EnableScheduledAuditEligibleId = 6721;

        /// <summary>
        /// Represents the ID for the Scheduled Audit Eligible Disable command.
        /// </summary>
        public const String DisableScheduledAuditEligible = @"Edit.EligibleForScheduledAudit.DisableScheduledAuditEligible";

        /// <summary>
        /// Represents the ID for the Scheduled Audit Eligible Disable command.
        /// </summary>
        public const int DisableScheduledAuditEligibleId = 6722;

        /// <summary>
        /// Represents the ID for the Create Incident command on the Edit bar.
        /// </summary>
        public const String CreateIncident = @"Edit.CreateIncident";

        /// <summary>
        /// Represents the ID for the Create Incident command
        /// </summary>
        public const int CreateIncidentId = 560;

        /// <summary>
        /// Represents the ID for the Change Associated User command on the Edit bar.
        /// </summary>
        public const String ChangeAssociatedUser = @"Edit.ChangeAssociatedUser";

        /// <summary>
        /// Represents the ID for the Change Associated User command
        /// </summary>
        public const int ChangeAssociatedUserId = 561;

        /// <summary>
        /// Represents the ID for the Change Associated Department command on the Edit bar.
        /// </summary>
        public const String ChangeAssociatedDepartment = @"Edit.ChangeAssociatedDepartment";

        /// <summary>
        /// Represents the ID for the Change Associated Department command
        /// </summary>
        public const int ChangeAssociatedDepartmentId = 562;

        /// <summary>
        /// Represents the ID for the Change Associated Location command on the Edit bar.
        /// </summary>
        public const String ChangeAssociatedLocation = @"Edit.ChangeAssociatedLocation";

        /// <summary>
        /// Represents the ID for the Change Associated Location command
        /// </summary>
        public const int ChangeAssociatedLocationId = 563;

        /// <summary>
        /// Represents the ID for the Change Asset Type command on the Edit bar.
        /// </summary>
        public const String ChangeAssetType = @"Edit.ChangeAssetType";

        /// <summary>
        /// Represents the ID for the Change Asset Type command
        /// </summary>
        public const int ChangeAssetTypeId = 6446;
        
        /// <summary>
        /// Represents the ID for the Audit and merge command on the Tools bar.
        /// </summary>
        public const String AuditAndMerge = @"Tools.AuditAndMerge";

        /// <summary>
        /// Represents the ID for the Audit and merge command.
        /// </summary>
        public const int AuditAndMergeId = 6701;

        /// <summary>
        /// Represents the ID for the Merge Audit Data command on the Tools bar.
        /// </summary>
        public const String MergeAuditData = @"Tools.MergeAuditData";

        /// <summary>
        /// Represents the ID for the Merge Audit Data command
        /// </summary>
        public const int MergeAuditDataId = 564;

        /// <summary>
        /// Represents the ID for the Audit Workstations command on the Tools bar.
        /// </summary>
        public const String AuditWorkstations = @"Tools.AuditWorkstations";

        /// <summary>
        /// Represents the ID for the Audit Workstations command
        /// </summary>
        public const int AuditWorkstationsId = 565;

        /// <summary>
        /// Represents the ID for the Discover Assets Now command on the Tools bar.
        /// </summary>
        public const String DiscoveredAssetsNow = @"Tools.DiscoverAssetsNow";

        /// <summary>
        /// Represents the ID for the Discover Assets Now command
        /// </summary>
        public const int DiscoveredAssetsNowId = 4883;

        /// <summary>
        /// Represents the ID for the Conigure Discovery command on the Tools bar.
        /// </summary>
        public const String ConfigureDiscovery = @"Tools.ConfigureDiscovery";
        
        /// <summary>
        /// Represents the ID for the Configure Discovery command
        /// </summary>
        public const int ConfigureDiscoveryId = 4882;
        
        /// <summary>
        /// Represents the ID for the Manage Discovered Assets command on the Tools bar.
        /// </summary>
        public const String ManageDiscoveredAssets = @"Tools.ManageDiscoveredAssets";

        /// <summary>
        /// Represents the ID for the Manage Discovered Assets command
        /// </summary>
        public const int ManageDiscoveredAssetsId = 566;

        /// <summary>
        /// Represents the ID for the Manage Barcode Assets command on the Tools bar.
        /// </summary>
        public const String ManageBarcodeAssets = @"Tools.ManageBarcodeAssets";

        /// <summary>
        /// Represents the ID for the Manage Barcode Assets command
        /// </summary>
        public const int ManageBarcodeAssetsId = 4859;

        /// <summary>
        /// Represents the ID for the Search Assets command
        /// </summary>
        public const int SearchAssetsId = 536;

        /// <summary>
        /// Represents the ID for the Asset Search command on the Tools bar.
        /// </summary>
        public const String SearchAssets = @"Tools.Search";

        /// <summary>
        ///  New Asset shortcut keys
        /// </summary>
        public const Keys NewAssetShortcutKeys = Keys.K | Keys.Control;

        /// <summary>
        /// Open Asset shortcut keys
        /// </summary>
        public const Keys OpenAssetShortcutKeys = Keys.O | Keys.Control;

        /// <summary>
        /// Print Asset shortcut keys
        /// </summary>
        public const Keys PrintAssetShortcutKeys = Keys.P | Keys.Control;

        /// <summary>
        /// Copy Asset shortcut keys
        /// </summary>
        public const Keys CopyAssetShortcutKeys = Keys.C | Keys.Control;

        /// <summary>
        /// Delete Asset shortcut keys
        /// </summary>
        public const Keys DeleteAssetShortcutKeys = Keys.Delete;

        /// <summary>
        /// Retire Asset shortcut keys
        /// </summary>
        public const Keys RetireAssetShortcutKeys = Keys.R | Keys.Control;

        /// <summary>
        /// Take Control shortcut keys
        /// </summary>
        public const Keys TakeControlShortcutKeys = Keys.T | Keys.Shift | Keys.Control;

        /// <summary>
        /// Email User shortcut keys
        /// </summary>
        public const Keys EmailUserShortcutKeys = Keys.M | Keys.Shift | Keys.Control;

        /// <summary>
        /// Search Assets shortcut keys
        /// </summary>
        public const Keys SearchAssetsShortcutKeys = Keys.F | Keys.Control;
            
        /// <summary>
        /// Audit Workstations shortcut keys
        /// </summary>
        public const Keys AuditWorkstationsShortcutKeys = Keys.A | Keys.Shift | Keys.Control;
    }
}
