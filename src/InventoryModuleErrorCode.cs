using System;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
	/// <summary>
	/// Inventory module exception error codes.
	/// </summary>
	public sealed class InventoryModuleErrorCode : ErrorCode
	{
		/// <summary>
		/// The constructor is private, so the only codes that exist are the static instances below.
		/// Each one passes its string to the ErrorCode base, and the DefaultErrorMessage attribute
		/// on each field gives its fallback text. Messages that contain placeholders such as {0}
		/// and {1} need that many format arguments when the error is raised.
		/// </summary>
		private InventoryModuleErrorCode(String code): base(code) {}	
	
        #region error codes

        /// <summary>
        /// error code indicating an unexpected problem occured while copying the asset.
        /// </summary>
        [DefaultErrorMessage("An unexpected problem occured while copying an asset.")]
        public static readonly InventoryModuleErrorCode CopyAsset = new InventoryModuleErrorCode("Module.Inventory.001");

        /// <summary>
        /// Error code indicating an error has occured sending an notification message.
        /// </summary>
        [DefaultErrorMessage("Failed to send notification message.")]
        public static readonly InventoryModuleErrorCode EmailAssetUser = new InventoryModuleErrorCode("Module.Inventory.002");

        /// <summary>
        /// error code indicating an unexpected problem occured saving the tracked item.
        /// </summary>
        [DefaultErrorMessage("An unexpected problem occured saving the tracked item.")]
		public static readonly InventoryModuleErrorCode SaveTrackedItem = new InventoryModuleErrorCode("Module.Inventory.003");

        /// <summary>
        /// error code indicating an unexpected problem occured while closing the tracked item dialog.
        /// </summary>
        [DefaultErrorMessage("An unexpected problem occured while closing the tracked item dialog.")]
		public static readonly InventoryModuleErrorCode CloseTrackedItem = new InventoryModuleErrorCode("Module.Inventory.004");

        /// <summary>
        /// error code indicating an unexpected problem occured saving the master item.
        /// </summary>
        [DefaultErrorMessage("An unexpected problem occured saving the master item.")]
		public static readonly InventoryModuleErrorCode SaveMasterItem = new InventoryModuleErrorCode("Module.Inventory.005");

        /// <summary>
        /// error code indicating an unexpected problem occured while closing the master item form.
        /// </summary>
        [DefaultErrorMessage("An unexpected problem occured while closing the master item form.")]
		public static readonly InventoryModuleErrorCode CloseMasterItem = new InventoryModuleErrorCode("Module.Inventory.006");

        /// <summary>
        /// error code indicating a problem occured while opening the master item listing form.
        /// </summary>
        [DefaultErrorMessage("An unexpected problem occured while closing the master item listing form.")]
		public static readonly InventoryModuleErrorCode OpenMasterItemListing = new InventoryModuleErrorCode("Module.Inventory.007");

        /// <summary>
        /// error code indicating an unexpected problem occured while closing the master item listing form.
        /// </summary>
        [DefaultErrorMessage("An unexpected problem occured while closing the master item listing form.")]
		public static readonly InventoryModuleErrorCode CloseMasterItemListing = new InventoryModuleErrorCode("Module.Inventory.008");

        /// <summary>
        /// error code indicating an unexpected problem occured while closing the copy asset dialog.
        /// </summary>
        [DefaultErrorMessage("An unexpected problem occured while closing the copy asset dialog.")]
		public static readonly InventoryModuleErrorCode CloseCopyAsset = new InventoryModuleErrorCode("Module.Inventory.009");

        /// <summary>
        /// error code indicating an unexpected problem occured while showing the Asset Preview pane.
        /// </summary>
        [DefaultErrorMessage("An unexpected problem occured while showing the Asset Preview pane.")]
        public static readonly InventoryModuleErrorCode ShowAssetPreview = new InventoryModuleErrorCode("Module.Inventory.010");

        /// <summary>
        /// error code indicating an unexpected problem occured while editing the asset type.
        /// </summary>
        [DefaultErrorMessage("Error editing the Asset Type.")]
        public static readonly InventoryModuleErrorCode OpenAssetType = new InventoryModuleErrorCode("Module.Inventory.011");

        /// <summary>
        /// error code indicating an unexpected problem occured while executing the search asset command.
        /// </summary>
        [DefaultErrorMessage("Error searching for assets.")]
        public static readonly InventoryModuleErrorCode SearchAssets = new InventoryModuleErrorCode("Module.Inventory.012");

        /// <summary>
        /// error code indicating an unexpected problem occured while executing the print asset command.
        /// </summary>
        [DefaultErrorMessage("Error printing asset.")]
        public static readonly InventoryModuleErrorCode PrintAsset = new InventoryModuleErrorCode("Module.Inventory.013");

        /// <summary>
        /// error code indicating an unexpected problem occured while executing the Change File State command.
        /// </summary>
        [DefaultErrorMessage("Error changing the file state.")]
        public static readonly InventoryModuleErrorCode ChangeFileState = new InventoryModuleErrorCode("Module.Inventory.014");

        /// <summary>
        /// error code indicating an unexpected problem occured while executing the Change Department command.
        /// </summary>
        [DefaultErrorMessage("Error changing associated department")]
        public static readonly InventoryModuleErrorCode ChangeAssetDepartment = new InventoryModuleErrorCode("Module.Inventory.015");

        /// <summary>
        /// error code indicating an unexpected problem occured while merging audit data.
        /// </summary>
        [DefaultErrorMessage("Error merging audit data")]
        public static readonly InventoryModuleErrorCode MergeAuditData = new InventoryModuleErrorCode("Module.Inventory.016");

        /// <summary>
        /// error code indicating an unexpected problem occured while getting an asset from a data row.
        /// </summary>
        [DefaultErrorMessage("Error getting asset from data row")]
        public static readonly InventoryModuleErrorCode GetAssetFromDataRow = new InventoryModuleErrorCode("Module.Inventory.017");

         /// <summary>
        /// error code indicating a problem occured while creating a product type.
        /// </summary>
        [DefaultErrorMessage("Error creating product type")]
		public static readonly InventoryModuleErrorCode NewProductType = new InventoryModuleErrorCode("Module.Inventory.018");

        /// <summary>
        /// Error code indicating a problem occured while creating a new asset.
        /// </summary>
        [DefaultErrorMessage("Error creating asset")]
		public static readonly InventoryModuleErrorCode NewAsset = new InventoryModuleErrorCode("Module.Inventory.019");

        /// <summary>
        /// Error code indicating a problem occured while creating a new asset type.
        /// </summary>
        [DefaultErrorMessage("Error creating asset type")]
		public static readonly InventoryModuleErrorCode NewAssetType = new InventoryModuleErrorCode("Module.Inventory.020");

        /// <summary>
        /// Error code indicating a problem occured while taking remote control.
        /// </summary>
        [DefaultErrorMessage("Error taking remote control")]
        public static readonly InventoryModuleErrorCode TakeRemoteControlCommandError = new InventoryModuleErrorCode("Module.Inventory.021");

        /// <summary>
        /// Error code indicating a problem occured while opening the product.
        /// </summary>
        [DefaultErrorMessage("Error editing product")]
		public static readonly InventoryModuleErrorCode OpenMasterItem = new InventoryModuleErrorCode("Module.Inventory.022");
		
	    /// <summary>
        /// Error code indicating a problem occured while opening the asset.
	    /// </summary>
        [DefaultErrorMessage("Error finding asset")]
        public static readonly InventoryModuleErrorCode OpenSearchAsset = new InventoryModuleErrorCode("Module.Inventory.023");

        /// <summary>
        /// error code indicating a problem occured while saving the asset.
        /// </summary>
        [DefaultErrorMessage("An unexpected error occurred saving the asset.")]
		public static readonly InventoryModuleErrorCode SaveAsset = new InventoryModuleErrorCode("Module.Inventory.024");

        /// <summary>
        /// Error code indicating a problem occured while opening the asset.
        /// </summary>
        [DefaultErrorMessage("error editing asset")]
		public static readonly InventoryModuleErrorCode OpenAsset = new InventoryModuleErrorCode("Module.Inventory.025");
		
        /// <summary>
        /// Error code indicating a problem auditing the workstations.
        /// </summary>
        [DefaultErrorMessage("An auditing workstations")]
        public static readonly InventoryModuleErrorCode AuditWorkstations = new InventoryModuleErrorCode("Module.Inventory.026");

        /// <summary>
        /// error code indicating a problem occured while transfering items.
        /// </summary>
        [DefaultErrorMessage("error transfering asset items.")]
        public static readonly InventoryModuleErrorCode TransferTrackedItem = new InventoryModuleErrorCode("Module.Inventory.027");

        /// <summary>
        /// Error code indiating a problem occured while cancelling the asset edit.
        /// </summary>
        [DefaultErrorMessage("error canceling asset edit.")]
        public static readonly InventoryModuleErrorCode CloseAsset = new InventoryModuleErrorCode("Module.Inventory.028");

        /// <summary>
        /// error code indiciating a problem occured while executing the manage discovered assets command.
        /// </summary>
        [DefaultErrorMessage("error managing discovered assets.")]
        public static readonly InventoryModuleErrorCode ManageDiscoveredAssets = new InventoryModuleErrorCode("Module.Inventory.029");

        /// <summary>
        /// error code indiciating a problem occured while executing the new asset incident command.
        /// </summary>
        [DefaultErrorMessage("error creating incident for asset.")]
        public static readonly InventoryModuleErrorCode NewAssetIncident = new InventoryModuleErrorCode("Module.Inventory.030");

        /// <summary>
        /// error code indiciating a problem occured while executing the check in/out asset command.
        /// </summary>
        [DefaultErrorMessage("error checking in/out")]
        public static readonly InventoryModuleErrorCode CheckInOutAsset = new InventoryModuleErrorCode("Module.Inventory.031");

        /// <summary>
        /// error code indiciating a problem occured while executing the change asset user command.
        /// </summary>
        [DefaultErrorMessage("error changing associated user")]
        public static readonly InventoryModuleErrorCode ChangeAssetUser = new InventoryModuleErrorCode("Module.Inventory.032");

        /// <summary>
        /// error code indiciating a problem occured while executing the associate file with title command.
        /// </summary>
        [DefaultErrorMessage("error Associating File With Title.")]
        public static readonly InventoryModuleErrorCode AssociateFileWithTitle = new InventoryModuleErrorCode("Module.Inventory.033");

        /// <summary>
        /// Error code indicating a problem occured while opening the product type dialog.
        /// </summary>
        [DefaultErrorMessage("error editing product type.")]
        public static readonly InventoryModuleErrorCode OpenProductType = new InventoryModuleErrorCode("Module.Inventory.034");

        /// <summary>
        /// Error code indicating a problem occured while executing the delete asset command.
        /// </summary>
        [DefaultErrorMessage("error deleting asset.")]
        public static readonly InventoryModuleErrorCode DeleteAssets = new InventoryModuleErrorCode("Module.Inventory.035");

        /// <summary>
        /// error code indicating a problem occured while executing the change asset location command.
        /// </summary>
        [DefaultErrorMessage("error changing associated location")]
        public static readonly InventoryModuleErrorCode ChangeAssetLocation = new InventoryModuleErrorCode("Module.Inventory.036");
        
        /// <summary>
        /// error code indicating an unexpected problem occured while closing the delete asset dialog.
        /// </summary>
        [DefaultErrorMessage("An unexpected problem occured while closing the delete assets dialog.")]
        public static readonly InventoryModuleErrorCode CloseDeleteAssets = new InventoryModuleErrorCode("Module.Inventory.037");

        /// <summary>
        /// error code indicating an unexpected problem occured while closing the installed program information dialog.
        /// </summary>
        [DefaultErrorMessage("An unexpected problem occured while closing the installed program information dialog.")]
        public static readonly InventoryModuleErrorCode CloseInstalledProgram = new InventoryModuleErrorCode("Module.Inventory.038");

        /// <summary>
        /// error code indicating an unexpected problem occured while saving the installed program information dialog.
        /// </summary>
        [DefaultErrorMessage("An unexpected problem occured while saving installed program information dialog.")]
        public static readonly InventoryModuleErrorCode SaveInstalledProgram = new InventoryModuleErrorCode("Module.Inventory.039");

        /// <summary>
        /// error code indicating an unexpected problem occured while closing the installed file dialog.
        /// </summary>
        [DefaultErrorMessage("An unexpected problem occured while closing the installed file dialog.")]
        public static readonly InventoryModuleErrorCode CloseInstalledFile = new InventoryModuleErrorCode("Module.Inventory.040");

        /// <summary>
        /// error code indicating an unexpected problem occured while saving the installed file dialog.
        /// </summary>
        [DefaultErrorMessage("An unexpected problem occured while saving installed file dialog.")]
        public static readonly InventoryModuleErrorCode SaveInstalledFile = new InventoryModuleErrorCode("Module.Inventory.041");

        /// <summary>
        /// error code indicating an unexpected problem occured while closing the master item listing form.
        /// </summary>
        [DefaultErrorMessage("An unexpected problem occured while closing the master item listing form.")]
        public static readonly InventoryModuleErrorCode SelectMasterItem = new InventoryModuleErrorCode("Module.Inventory.042");

        /// <summary>
        /// Error code indicating a problem occured while executing the associate program with title command.
        /// </summary>
        [DefaultErrorMessage("error Associating File With Title.")]
        public static readonly InventoryModuleErrorCode AssociateProgramWithTitle = new InventoryModuleErrorCode("Module.Inventory.043");

        /// <summary>
        /// Error code indicating an unexpected problem occured while promoting tracked items.
        /// </summary>
        [DefaultErrorMessage("An unexpected problem occured while promoting tracked items.")]
        public static readonly InventoryModuleErrorCode PromoteTrackedItem = new InventoryModuleErrorCode("Module.Inventory.044");

        /// <summary>
        /// Error code indicating an unexpected problem occured while transferring tracked items to unassigned equipment.
        /// </summary>
        [DefaultErrorMessage("An unexpected problem occured while transferring tracked items to unassigned equipment.")]
        public static readonly InventoryModuleErrorCode TransferTrackedItemToUnassignedEquipment = new InventoryModuleErrorCode("Module.Inventory.045");

        /// <summary>
        /// Error code indicating an unexpected problem occured while creating a new tracked item.
        /// </summary>
        [DefaultErrorMessage("An unexpected problem occured while creating a tracked item.")]
        public static readonly InventoryModuleErrorCode NewTrackedItem = new InventoryModuleErrorCode("Module.Inventory.046");

        /// <summary>
        /// Error code indicating an unexpected problem occured while deleting a tracked item.
        /// </summary>
        [DefaultErrorMessage("An unexpected problem occured while deleting a tracked item.")]
        public static readonly InventoryModuleErrorCode DeleteTrackedItem = new InventoryModuleErrorCode("Module.Inventory.047");

        /// <summary>
        /// Error code indicating an unexpected problem occured while promoting a hardware item to an asset.
        /// </summary>
        [DefaultErrorMessage("An unexpected problem occured while promoting a hardware item to an asset.")]
        public static readonly InventoryModuleErrorCode PromoteHardware = new InventoryModuleErrorCode("Module.Inventory.048");

        /// <summary>
        /// Error code indicating an unexpected problem occured while opening the assets with file dialog.
        /// </summary>
        [DefaultErrorMessage("An unexpected problem occured while opening assets with file dialog.")]
        public static readonly InventoryModuleErrorCode OpenAssetsWithFile = new InventoryModuleErrorCode("Module.Inventory.049");

        /// <summary>
        /// Error code indicating an unexpected problem occured while closing the assets with file dialog.
        /// </summary>
        [DefaultErrorMessage("An unexpected problem occured while closing the assets with file dialog.")]
        public static readonly InventoryModuleErrorCode CloseAssetsWithFile = new InventoryModuleErrorCode("Module.Inventory.050");

        /// <summary>
        /// Error code indicating an unexpected problem occured while opening the assets with program dialog.
        /// </summary>
        [DefaultErrorMessage("An unexpected problem occured while opening the assets with program dialog.")]
        public static readonly InventoryModuleErrorCode OpenAssetsWithProgram = new InventoryModuleErrorCode("Module.Inventory.051");

        /// <summary>
        /// Error code indicating an unexpected problem occured while closing the assets with program dialog.
        /// </summary>
        [DefaultErrorMessage("An unexpected problem occured while opening assets with program dialog.")]
        public static readonly InventoryModuleErrorCode CloseAssetsWithProgram = new InventoryModuleErrorCode("Module.Inventory.052");

        /// <summary>
        /// Error code indicating an unexpected problem occured while transfering hardware to tracked items.
        /// </summary>
        [DefaultErrorMessage("An unexpected problem occured while tranferring hardware to tracked items.")]
        public static readonly InventoryModuleErrorCode TransferHardwareToTrackedItems = new InventoryModuleErrorCode("Module.Inventory.053");

        /// <summary>
        /// Error code indicating an unexpected problem occured while selecting the hardware audit date.
        /// </summary>
        [DefaultErrorMessage("An unexpected problem occured while selecting the hardware audit date.")]
        public static readonly InventoryModuleErrorCode SelectHardwareAuditDate = new InventoryModuleErrorCode("Module.Inventory.054");

        /// <summary>
        /// Error code indicating an unexpected problem occured while selecting the hardware view.
        /// </summary>
        [DefaultErrorMessage("An unexpected problem occured while selecting the hardware view.")]
        public static readonly InventoryModuleErrorCode SelectHardwareView = new InventoryModuleErrorCode("Module.Inventory.055");

        /// <summary>
        /// Error code indicating that the bar-code license count is too low for the licensed bar-code application.
        /// </summary>
        [DefaultErrorMessage("Barcode device licenses exceeded.")]
        public static readonly InventoryModuleErrorCode BarCodeDeviceLicensesExceeded = new InventoryModuleErrorCode("Module.Inventory.056");

        /// <summary>
        /// Error code indicating that the sync automation task failed to launch the barcode device application.
        /// </summary>
        [DefaultErrorMessage("Unable to start bar code application.  {0}.")]
        public static readonly InventoryModuleErrorCode UnableToStartBarCodeApplication = new InventoryModuleErrorCode("Module.Inventory.057");

        /// <summary>
        /// Error code indicating a user attempted to perform edit or delete on a system hardware view.
        /// </summary>
        [DefaultErrorMessage("User attempted to perform and edit or delete on a system hardware view.")]
        public static readonly InventoryModuleErrorCode SystemHardwareViewReadonly = new InventoryModuleErrorCode("Module.Inventory.058");

        /// <summary>
        /// error code indicating an unexpected error occured changing the software program view filter.
        /// </summary>
        [DefaultErrorMessage("An unexpected problem occured while selecting the view on the sofware programs panel.")]
        public static readonly InventoryModuleErrorCode ChangeInstalledProgramsViewFilter = new InventoryModuleErrorCode("Module.Inventory.059");

        /// <summary>
        /// error code indicating an unexpected error occured changing the software file view filter.
        /// </summary>
        [DefaultErrorMessage("An unexpected problem occured while selecting the view on the sofware files panel.")]
        public static readonly InventoryModuleErrorCode ChangeInstalledFilesViewFilter = new InventoryModuleErrorCode("Module.Inventory.060");

        /// <summary>
        /// error code indicating an unexpected error occured changing the state of a program.
        /// </summary>
        [DefaultErrorMessage("An unexpected problem occured while changing the state of a software program.")]
        public static readonly InventoryModuleErrorCode ChangeInstalledProgramState = new InventoryModuleErrorCode("Module.Inventory.061");

        /// <summary>
        /// error code indicating an unexpected error occured changing the state of a file.
        /// </summary>
        [DefaultErrorMessage("An unexpected problem occured while changing the state of a software file.")]
        public static readonly InventoryModuleErrorCode ChangeInstalledFileState = new InventoryModuleErrorCode("Module.Inventory.062");

        /// <summary>
        /// error code indicating an unexpected error occured while opening the tracked item.
        /// </summary>
        [DefaultErrorMessage("An unexpected problem occured while opening the tracked item.")]
        public static readonly InventoryModuleErrorCode OpenTrackedItem = new InventoryModuleErrorCode("Module.Inventory.063");

        /// <summary>
        /// error code indicating an unexpected error occured while opening the installed program dialog.
        /// </summary>
        [DefaultErrorMessage("An unexpected problem occured while opening the installed program dialog.")]
        public static readonly InventoryModuleErrorCode OpenInstalledProgram = new InventoryModuleErrorCode("Module.Inventory.064");

        /// <summary>
        /// error code indicating an unexpected error occured while opening the isntalled file.
        /// </summary>
        [DefaultErrorMessage("An unexpected problem occured while opening the isntalled file.")]
        public static readonly InventoryModuleErrorCode OpenInstalledFile = new InventoryModuleErrorCode("Module.Inventory.065");

        /// <summary>
        /// error code indicating an unexpected error occured while executing the new master item command.
        /// </summary>
        [DefaultErrorMessage("An unexpected problem occured while creating a new master item.")]
        public static readonly InventoryModuleErrorCode NewMasterItem = new InventoryModuleErrorCode("Module.Inventory.066");

        /// <summary>
        /// error code indicating an unexpected error occured changing the asset graphic image.
        /// </summary>
        [DefaultErrorMessage("An unexpected problem occured while changing the asset Graphic image.")]
        public static readonly InventoryModuleErrorCode ChangeAssetGraphic = new InventoryModuleErrorCode("Module.Inventory.067");

        /// <summary>
        /// error code indicating an unexpected error occured while closing the asset type dialog.
        /// </summary>
        [DefaultErrorMessage("An unexpected problem occured while closing the asset type dialog.")]
        public static readonly InventoryModuleErrorCode CloseAssetType = new InventoryModuleErrorCode("Module.Inventory.068");

        /// <summary>
        /// error code indicating the transferring of a hardware didn't find one of the required attributes. 
        /// </summary>
        [DefaultErrorMessage("'{0}' couldn't be transferred because the required attribute '{1}' is empty.")]
        public static readonly InventoryModuleErrorCode RequiredHardwareAttributeForTransferNotFound = new InventoryModuleErrorCode("Module.Inventory.069");

        /// <summary>
        /// error code indicating the promotion of a hardware didn't find one of the required attributes. 
        /// </summary>
        [DefaultErrorMessage("'{0}' couldn't be promoted because the required attribute '{1}' is empty.")]
        public static readonly InventoryModuleErrorCode RequiredHardwareAttributeForPromoteNotFound = new InventoryModuleErrorCode("Module.Inventory.070");

        /// <summary>
        /// error code indicating that an attempt was made to transfer or promote an unsaved asset
        /// </summary>
        [DefaultErrorMessage("Asset must be saved before transfering or promoting.")]
        public static readonly InventoryModuleErrorCode MustSaveBeforeTransferOrPromotion = new InventoryModuleErrorCode("Module.Inventory.071");

        /// <summary>
        /// error code indicating an unexpected error occured while saving product type dialog.
        /// </summary>
        [DefaultErrorMessage("An unexpected problem occured while saving product type dialog.")]
        public static readonly InventoryModuleErrorCode SaveProductType = new InventoryModuleErrorCode("Module.Inventory.072");

        /// <summary>
        /// error code indicating an unexpected error occured while closing the product type dialog.
        /// </summary>
        [DefaultErrorMessage("An unexpected problem occured while closing the product type dialog.")]
        public static readonly InventoryModuleErrorCode CloseProductType = new InventoryModuleErrorCode("Module.Inventory.073");

        /// <summary>
        /// Error code indicating an unexpected problem occured while getting asset info from a data row.
        /// </summary>
        [DefaultErrorMessage("Error getting asset info from data row")]
        public static readonly InventoryModuleErrorCode GetAssetInfoFromDataRow = new InventoryModuleErrorCode("Module.Inventory.074");

        /// <summary>
        /// Error code indicating an error was encountered while changing asset types.
        /// </summary>
        [DefaultErrorMessage("Error changing scanned device asset types")]
        public static readonly InventoryModuleErrorCode ChangeScannedDeviceAssetType = new InventoryModuleErrorCode("Module.Inventory.075");

        /// <summary>
        /// Error code indicating an error was encountered while pulling a device into an asset.
        /// </summary>
        [DefaultErrorMessage("Error creating asset from scanned device.")]
        public static readonly InventoryModuleErrorCode CreateAssetFromScannedDevice = new InventoryModuleErrorCode("Module.Inventory.077");

        /// <summary>
        /// Error code indicating an situation occured while matching a device to an asset requiring an device to be defined.
        /// </summary>
        [DefaultErrorMessage("No scanned device defined.")]
        public static readonly InventoryModuleErrorCode NoScannedDevice = new InventoryModuleErrorCode("Module.Inventory.078");

        /// <summary>
        /// Error code indicating an situation occured while matching a device to an asset requiring an db session to be defined.
        /// </summary>
        [DefaultErrorMessage("No db session provided.")]
        public static readonly InventoryModuleErrorCode NoDbSession = new InventoryModuleErrorCode("Module.Inventory.079");

        /// <summary>
        /// Error code indicating an error was encountered while pulling a device into an existing asset.
        /// </summary>
        [DefaultErrorMessage("Error updating asset from scanned device.")]
        public static readonly InventoryModuleErrorCode UpdateAssetFromScannedDevice = new InventoryModuleErrorCode("Module.Inventory.080");

        /// <summary>
        /// Error code indicating an unexpected problem occured while executing the show asset reconcilation preview command.
        /// </summary>
        [DefaultErrorMessage("Error showing asset reconciliation preview")]
        public static readonly InventoryModuleErrorCode ShowReconciliationAssetPreview = new InventoryModuleErrorCode("Module.Inventory.081");

        /// <summary>
        /// error code indicating an unexpected problem occured while executing the Run Asset Discovery command.
        /// </summary>
        [DefaultErrorMessage("Error running Asset Discovery")]
        public static readonly InventoryModuleErrorCode RunAssetDiscovery = new InventoryModuleErrorCode("Module.Inventory.082");

        /// <summary>
        /// error code indicating an unexpected problem occured while executing the match asset to scanned device command.
        /// </summary>
        [DefaultErrorMessage("Error matching scanned device to asset.")]
        public static readonly InventoryModuleErrorCode MatchAssetToScanneDevice = new InventoryModuleErrorCode("Module.Inventory.083");

        /// <summary>
        /// error code indicating an unexpected problem occured while executing the manage bar code assets command.
        /// </summary>
        [DefaultErrorMessage("Error managing bar code assets.")]
        public static readonly InventoryModuleErrorCode ManageBarcodeAssets = new InventoryModuleErrorCode("Module.Inventory.084");

        /// <summary>
        /// error code indicating an unexpected problem occured while executing the Run Bar Code Synchronization command.
        /// </summary>
        [DefaultErrorMessage("Error creating asset from bar code device.")]
        public static readonly InventoryModuleErrorCode RunBarCodeSynchronization = new InventoryModuleErrorCode("Module.Inventory.085");

        /// <summary>
        /// Error code indicating an unexpected problem with editing AssetType
        /// </summary>
        [DefaultErrorMessage("An unexpected problem occured while saving asset type dialog.")]
        public static readonly InventoryModuleErrorCode SaveAssetType = new InventoryModuleErrorCode("Module.Inventory.086");

        /// <summary>
        /// error code indicating an unexpected problem occured attempting to retrieve the asset id's from the selected rows.
        /// </summary>
        [DefaultErrorMessage("An error occurred while retrieving the asset ids from data rows.")]
        public static readonly InventoryModuleErrorCode GetAssetIdsFromDataRows = new InventoryModuleErrorCode("Module.Inventory.087");

        /// <summary>
        /// error code indicating a problem occured while creating a new master item command.
        /// </summary>
        [DefaultErrorMessage("An error occurred while creating a new Master Item")]
        public static readonly InventoryModuleErrorCode NewMasterItemCommand = new InventoryModuleErrorCode("Module.Inventory.088");

        /// <summary>
        /// error code indicating a problem occured while scheduling audits.
        /// </summary>
        [DefaultErrorMessage("An error occurred scheduling audits")]
        public static readonly InventoryModuleErrorCode ScheduleAudits = new InventoryModuleErrorCode("Module.Inventory.089");

        /// <summary>
        /// error code indicating a problem occured retrieving the current entity.
        /// </summary>
        [DefaultErrorMessage("An error occurred retrieving current entity")]
        public static readonly InventoryModuleErrorCode GetCurrentEntity = new InventoryModuleErrorCode("Module.Inventory.090");
        
        /// <summary>
        /// error code indicating ClientSync barcode automation not installed
        /// </summary>
        [DefaultErrorMessage("Bar code syncronization application is not installed.")]
        public static readonly InventoryModuleErrorCode BarCodeNotInstalled = new InventoryModuleErrorCode("Module.Inventory.091");
        
        /// <summary>
        /// error code indicating RAPI.DLL not installed
        /// </summary>
        [DefaultErrorMessage("Active Sync is not installed (RAPI.DLL not found.)")]
        public static readonly InventoryModuleErrorCode RapiNotInstalled = new InventoryModuleErrorCode("Module.Inventory.092");

        /// <summary>
        /// error code indicating a problem occured attempting to create the BrariVan! dsn.
        /// </summary>
        [DefaultErrorMessage("An error occurred creating the brarivan dsn.")]
        public static readonly InventoryModuleErrorCode FailedToCreateBrariVanDsn = new InventoryModuleErrorCode("Module.Inventory.093");

        /// <summary>
        /// error code occuring when an error occurs searching Master Items
        /// </summary>
        [DefaultErrorMessage("An unexpected error occurred while trying to search for Master Items")]
        public static readonly InventoryModuleErrorCode SearchMasterItems = new InventoryModuleErrorCode("Module.Inventory.094");

        /// <summary>
        /// error code occuring when an error occurs retrieving Master Item from the grid
        /// </summary>
        [DefaultErrorMessage("An unexpected error occurred while trying to retrieve Master Items from the data grid")]
        public static readonly InventoryModuleErrorCode GetMasterItemIdsFromDataRow = new InventoryModuleErrorCode("Module.Inventory.095");

        /// <summary>
        /// error code indicating a problem showing audit queue extended information
        /// </summary>
        [DefaultErrorMessage("An error occurred showing audit queue extended information.")]
        public static readonly InventoryModuleErrorCode ShowAuditQueueExtendedInformation = new InventoryModuleErrorCode("Module.Inventory.096");

        /// <summary>
        /// error code indicating a problem occured while revoking a license to an asset
        /// </summary>
        [DefaultErrorMessage("An error occurred while revoking license from an asset.")]
        public static readonly InventoryModuleErrorCode RevokeLicense = new InventoryModuleErrorCode("Module.SoftwareLicensing.097");   

        /// <summary>
        /// error code indicating no parent type was set when creating a new asset type
        /// </summary>
        [DefaultErrorMessage("No parent type set when creating a new asset type.")]
        public static readonly InventoryModuleErrorCode NoParentAssetType = new InventoryModuleErrorCode("Module.Inventory.098");   

        /// <summary>
        /// error code indicating a problem occuring while executing configure discoveryy command.
        /// </summary>
        [DefaultErrorMessage("Error Configuring Discovery")]
        public static readonly InventoryModuleErrorCode ConfigureDiscoveryCommandError = new InventoryModuleErrorCode("Module.Inventory.099");

        /// <summary>
        /// error code indicating setting an icon for an asset type is not a valid image.
        /// </summary>
        [DefaultErrorMessage("Invalid image for asset type icon.")]
        public static readonly InventoryModuleErrorCode AssetTypeImageError = new InventoryModuleErrorCode("Module.Inventory.100");

        /// <summary>
        /// error code indicating a problem occured during auitting and merging current users workstation
        /// </summary>
        [DefaultErrorMessage("Error auditing and merging current user's workstation.")]
        public static readonly InventoryModuleErrorCode AuditAndMerge = new InventoryModuleErrorCode("Module.Inventory.101");

        /// <summary>
        /// error code indicating failure to find audit32 process to execute
        /// </summary>
        [DefaultErrorMessage("Unable to find Audit32.exe. ({0})")]
        public static readonly InventoryModuleErrorCode UnableToFindAuditExecutable = new InventoryModuleErrorCode("Module.Inventory.102"); 

        /// <summary>
        /// error code indicating a problem occured changing the scheduled audit eligible status
        /// </summary>
        [DefaultErrorMessage("Error changing scheduled audit eligible status")]
        public static readonly InventoryModuleErrorCode ToggleScheduledAuditEligible = new InventoryModuleErrorCode("Module.Inventory.103"); 

        /// <summary>
        /// error code indicating a problem occured printing discovered asset report.
        /// </summary>
        [DefaultErrorMessage("Error printing discovered assets report.")]
        public static readonly InventoryModuleErrorCode PrintDiscoveredAssetsReport = new InventoryModuleErrorCode("Module.Inventory.104"); 

        /// <summary>
        /// error code indicating a problem occured printing barcoded asset report.
        /// </summary>
        [DefaultErrorMessage("Error printing barcoded assets report.")]
        public static readonly InventoryModuleErrorCode PrintBarcodedAssetsReport = new InventoryModuleErrorCode("Module.Inventory.105"); 

        /// <summary>
        /// error code indicating a problem occured while executing the change asset type command.
        /// </summary>
        [DefaultErrorMessage("An error occured while changing type for an asset.")]
        public static readonly InventoryModuleErrorCode ChangeAssetTypeCommandError = new InventoryModuleErrorCode("Module.Inventory.106");

        /// <summary>
        /// error code indicating a problem occured while downloading the remote control guest installer.
        /// </summary>
        [DefaultErrorMessage("An error occured while downloading the Remote Control Guest installer.")]
        public static readonly InventoryModuleErrorCode DownloadRemoteControlGuestError = new InventoryModuleErrorCode("Module.Inventory.107");

        /// <summary>
        /// error code indicating a problem occured while installing the remote control guest software
        /// </summary>
        [DefaultErrorMessage("An error occured while installing the Remote Control Guest software.")]
        public static readonly InventoryModuleErrorCode InstallRemoteControlGuestError = new InventoryModuleErrorCode("Module.Inventory.108");

        /// <summary>
        /// Error code indicating a problem occured while creating a new asset by identifier.
        /// </summary>
        [DefaultErrorMessage("Error creating new asset.")]
		public static readonly InventoryModuleErrorCode NewAssetByIdentifier = new InventoryModuleErrorCode("Module.Inventory.109");

        /// <summary>
        /// error code indicating an unexpected problem occured while restoring a deleted tracked item.
        /// </summary>
        [DefaultErrorMessage("An unexpected problem occured while restoring a deleted tracked item.")]
        public static readonly InventoryModuleErrorCode RestoreDeletedTrackedItem = new InventoryModuleErrorCode("Module.Inventory.110");

        /// <summary>
        /// Error code indicating a problem occured while executing the retire asset command.
        /// </summary>
        [DefaultErrorMessage("Error retiring asset.")]
        public static readonly InventoryModuleErrorCode RetireAssets = new InventoryModuleErrorCode("Module.Inventory.111");

        /// <summary>
        /// error code indicating an unexpected problem occured while closing the retire asset dialog.
        /// </summary>
        [DefaultErrorMessage("An unexpected problem occured while closing the retire assets dialog.")]
        public static readonly InventoryModuleErrorCode CloseRetireAssets = new InventoryModuleErrorCode("Module.Inventory.112");

        /// <summary>
        /// Error code indicating a problem occured while executing the purge asset audit history command.
        /// </summary>
        [DefaultErrorMessage("Error purging asset audit history.")]
        public static readonly InventoryModuleErrorCode PurgeAuditHistory = new InventoryModuleErrorCode("Module.Inventory.113");
        #endregion
	}
}
