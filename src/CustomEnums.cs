using BrariVan.Core.Localization;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    // Used to determine mode of asset type dialog
    public enum AssetTypeSelectionMode
    {
        /// <summary>
        /// Chooses how the asset type dialog behaves.
        /// </summary>
        CreatingNewAsset,
        PromotingItem,
        PromotingHardware,
        AssetDiscovery,
        CreatingNewAssetType
    }

    //Used to determine how Att To Asset button will behave.
    //If ScannedDevice is pressed, asset will be associated with a scanned device.
    //If BarCode is pressed, asset will be associated with a barcode.
    public enum AssetReconciliationMode
    {
        /// <summary>
        /// Chooses what the Add To Asset button links the asset to.
        /// </summary>
        ScannedDevice,
        BarCode
    }

    public enum IgnoreViewItemType
    {
        ScannedDevices,
        Assets
    }

    public enum ConflictMatchState
    {
        /// <summary>
        /// Values are distinct single bits.
        /// </summary>
        NoConflict = 0x01,
        Conflict = 0x02
    }
}
