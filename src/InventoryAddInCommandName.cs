namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    using System;

    /// <summary>
    /// Defines names of the commands in inventory add-in
    /// </summary>
    public static class InventoryAddInCommandName
    {
        /// <summary>
        /// Audit selected workstations
        /// </summary>
        public const String AuditWorkstations = "AuditWorkstations";

        /// <summary>
        /// Toggles the Scheduled Audit Eligible flag value on multiple assets.
        /// </summary>
        public const String ToggleScheduledAuditEligible = "ToggleScheduledAuditEligible";

        /// <summary>
        /// Change associated department for the asset
        /// </summary>
        public const String ChangeAssetDepartment = "ChangeAssetDepartment";

        /// <summary>
        /// Change location for the asset
        /// </summary>
        public const String ChangeAssetLocation = "ChangeAssetLocation";

        /// <summary>
        /// Change asset user
        /// </summary>
        public const String ChangeAssetUser = "ChangeAssetUser";

        /// <summary>
        /// Change software file state between approved and banned
        /// </summary>
        public const String ChangeFileState = "ChangeFileState";

        /// <summary>
        /// Changes an asset's primary and consumable asset types.
        /// </summary>
        public const String ChangeAssetType = "ChangeAssetType";

        /// <summary>
        /// Check in/out asset
        /// </summary>
        public const String CheckInOutAsset = "CheckInOutAsset";
        
        /// <summary>
        /// Copy asset
        /// </summary>
        public const String CopyAsset = "CopyAsset";

        /// <summary>
        /// Delete asset
        /// </summary>
        public const String DeleteAsset = "DeleteAsset";

        /// <summary>
        /// Retire asset
        /// </summary>
        public const String RetireAsset = "RetireAsset";

        /// <summary>
        /// Email asset user
        /// </summary>
        public const String EmailAssetUser = "EmailAssetUser";
        
        /// <summary>
        /// Get asset entity from DataRow
        /// </summary>
        public const String GetAssetFromDataRow = "GetAssetFromDataRow";
        
        /// <summary>
        /// Get asset info entity from DataRow
        /// </summary>
        public const String GetAssetInfoFromDataRow = "GetAssetInfoFromDataRow";
        
        /// <summary>
        /// Manage discovered assets
        /// </summary>
        public const String ManageDiscoveredAssets = "ManageDiscoveredAssets";

        /// <summary>
        /// Merge audit data
        /// </summary>
        public const String MergeAuditData = "MergeAuditData";

        /// <summary>
        /// Create new asset
        /// </summary>
        public const String NewAsset = "NewAsset";

        /// <summary>
        /// Create new asset by identifier
        /// </summary>
        public const String NewAssetByIdentifier = "NewAssetByIdentifier";
        
        /// <summary>
        /// Create a new incident for an asset
        /// </summary>
        public const String NewAssetIncident = "NewAssetIncident";

        /// <summary>
        /// Add new asset type
        /// </summary>
        public const String NewAssetType = "NewAssetType";

        /// <summary>
        /// Creates a new Product Type
        /// </summary>
        public const String NewProductType = "NewProductType";

        /// <summary>
        /// Open existing asset
        /// </summary>
        public const String OpenAsset = "OpenAsset";

        /// <summary>
        /// Open assets with selected file
        /// </summary>
        public const String OpenAssetsWithFile = "OpenAssetsWithFile";

        /// <summary>
        /// Open assets with selected program
        /// </summary>
        public const String OpenAssetsWithProgram = "OpenAssetsWithProgram";

        /// <summary>
        /// Open lookup asset form
        /// </summary>
        public const String OpenLookupAsset = "OpenLookupAsset";

        /// <summary>
        /// Opens an asset type entity
        /// </summary>
        public const String OpenAssetType = "OpenAssetType";

        /// <summary>
        /// Opens an product type entity
        /// </summary>
        public const String OpenProductType = "OpenProductType";

        /// <summary>
        /// Open installed program entity
        /// </summary>
        public const String OpenInstalledProgram = "OpenInstalledProgram";

        /// <summary>
        /// Open installed file entity
        /// </summary>
        public const String OpenInstalledFile = "OpenInstalledFile";

        /// <summary>
        /// Opens selected asset in search client
        /// </summary>
        public const String OpenSearchAsset = "OpenSearchAsset";

        /// <summary>
        /// Print asset
        /// </summary>
        public const String PrintAsset = "PrintAsset";

        /// <summary>
        /// Save asset
        /// </summary>
        public const String SaveAsset = "SaveAsset";
        
        /// <summary>
        /// Search Asset
        /// </summary>
        public const String SearchAssets = "SearchAssets";

        /// <summary>
        /// Show Asset Preview
        /// </summary>
        public const String ShowAssetPreview = "ShowAssetPreview";

        /// <summary>
        /// Take Remote Control
        /// </summary>
        public const String TakeRemoteControl = "TakeRemoteControl";

        /// <summary>
        /// Manage Barcode assets
        /// </summary>
        public const String ManageBarcodeAssets = "ManageBarcodeAssets";
        
        /// <summary>
        /// Creates a list of IDs from a collection of DataRow objects retrieved from a
        /// collection of <see cref="IDataRowBaseCollection"/>
        /// </summary>
        public const String GetAssetIdsFromDataRows = "GetAssetIdsFromDataRows";

        /// <summary>
        /// Command that is used to make multiple calls to a server method that will submit Audit Queue
        /// requests on behalf of the user.
        /// </summary>
        public const String ScheduleAuditsCommand = "ScheduleAuditsCommand";

        /// <summary>
        /// Command that is used to get the current entity.
        /// </summary>
        public const String GetCurrentEntity = "GetCurrentEntity";

        /// <summary>
        /// Opens a master item
        /// </summary>
        public const String OpenMasterItem = "OpenMasterItem";

        /// <summary>
        /// Creates a new master item
        /// </summary>
        public const String NewMasterItem = "NewMasterItemCommand";

        /// <summary>
        /// Makes a server call to search for master items
        /// </summary>
        public const String SearchMasterItems = "SearchMasterItemsCommand";

        /// <summary>
        /// Creates a list of IDs from a collection of DataRow objects retrieved from a
        /// collection of <see cref="IDataRowBaseCollection"/>
        /// </summary>
        public const String GetMasterItemIdsFromDataRows = "GetMasterItemIdsFromDataRows";

        /// <summary>
        /// The command name for showing audit queue extended information.
        /// </summary>
        public const String ShowAuditQueueExtendedInformation = "ShowAuditQueueExtendedInformation";

        /// <summary>
        /// Configures asset discovery settings.
        /// </summary>
        public const String ConfigureDiscovery = "ConfigureDiscoveryCommand";

        /// <summary>
        /// Discovers assets now.
        /// </summary>
        public const String DiscoverAssetsNow = "DiscoverAssetsNowCommand";

        /// <summary>
        /// Prints a list of discovered assets.
        /// </summary>
        public const String PrintDiscoveredAssetsReport = "PrintDiscoveredAssetsReport";

        /// <summary>
        /// Prints a list of selected barcoded assets.
        /// </summary>
        public const String PrintBarcodedAssetsReport = "PrintBarcodedAssetsReport";

        /// <summary>
        /// Prints an asset reconciliation report.
        /// </summary>
        public const String PrintAssetReconciliationReport = "PrintAssetReconciliationReport";

        /// <summary>
        /// Represents the audit and merge command name.
        /// </summary>
        public const String AuditAndMerge = "AuditAndMergeCommand";

        /// <summary>
        /// Represents the purge audit history command name.
        /// </summary>
        public const String PurgeAuditHistory = "PurgeAuditHistory";

        /// <summary>
        /// Represents the associate file with title name.
        /// </summary>
        public const String AssociateFileWithTitle = "AssociateFileWithTitle";

        /// <summary>
        /// Represents the associate program with title name.
        /// </summary>
        public const String AssociateProgramWithTitle = "AssociateProgramWithTitle";
    }
}
