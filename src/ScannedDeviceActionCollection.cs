/*
 * Defines fixed lists of scanned-device actions, one for each kind of reconciliation record. Each
 * action pairs an action type with a localized label. Every list fills itself in its constructor,
 * so the order of its Add calls is the order in which the actions appear. The matched list derives
 * from the barcode-matched list, so its own constructor runs after the inherited one and appends
 * to that list.
 */
using System.Collections.ObjectModel;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{

    /// <summary>
    /// Represents a collection of ScannedDeviceActions.
    /// </summary>
    public abstract class ScannedDeviceActionCollection :Collection<ScannedDeviceAction>
    {
        /// <summary>
        /// Protected in an abstract class, so only the derived lists create instances, and each
        /// starts empty before its own constructor adds items.
        /// </summary>
        protected ScannedDeviceActionCollection():base()
        {

        }
    }

    /// <summary>
    /// Represents a collection of ScannedDeviceActions to be used for new device records.
    /// </summary>
    public class NewScannedDeviceActionCollection : ScannedDeviceActionCollection
    {
        public NewScannedDeviceActionCollection()
            : base()
        {
            // Labels are fetched from InventoryAddIn.Instance.Localizer each time a list is built,
            // so the add-in instance must exist by then.
            Add(new ScannedDeviceAction(BrariVan.Core.BOM.Inventory.ScannedDeviceActionType.Activate, InventoryAddIn.Instance.Localizer.GetLabelLocalized(1135)));
            Add(new ScannedDeviceAction(BrariVan.Core.BOM.Inventory.ScannedDeviceActionType.Ignore, InventoryAddIn.Instance.Localizer.GetLabelLocalized(1136)));
            Add(new ScannedDeviceAction(BrariVan.Core.BOM.Inventory.ScannedDeviceActionType.CreateAsset, InventoryAddIn.Instance.Localizer.GetLabelLocalized(1137)));
            Add(new ScannedDeviceAction(BrariVan.Core.BOM.Inventory.ScannedDeviceActionType.Comment, InventoryAddIn.Instance.Localizer.GetLabelLocalized(1138)));
        }
    }

    /// <summary>
    /// Represents a collection of ScannedDeviceActions to be used for new barcode device records.
    /// </summary>
    public class NewBarCodeDeviceActionCollection : ScannedDeviceActionCollection
    {
        public NewBarCodeDeviceActionCollection()
            : base()
        {
            // Same four action types in the same order as NewScannedDeviceActionCollection; only
            // the CreateAsset label id differs.
            Add(new ScannedDeviceAction(BrariVan.Core.BOM.Inventory.ScannedDeviceActionType.Activate, InventoryAddIn.Instance.Localizer.GetLabelLocalized(1135)));
            Add(new ScannedDeviceAction(BrariVan.Core.BOM.Inventory.ScannedDeviceActionType.Ignore, InventoryAddIn.Instance.Localizer.GetLabelLocalized(1136)));
            Add(new ScannedDeviceAction(BrariVan.Core.BOM.Inventory.ScannedDeviceActionType.CreateAsset, InventoryAddIn.Instance.Localizer.GetLabelLocalized(2722)));
            Add(new ScannedDeviceAction(BrariVan.Core.BOM.Inventory.ScannedDeviceActionType.Comment, InventoryAddIn.Instance.Localizer.GetLabelLocalized(1138)));
        }
    }

    /// <summary>
    /// Represents a collection of ScannedDeviceActions to be used for Barcode matched records.
    /// </summary>
    public class BarcodeMatchedScannedDeviceActionCollection : ScannedDeviceActionCollection
    {
        public BarcodeMatchedScannedDeviceActionCollection()
        {
            // These three entries also begin MatchedScannedDeviceActionCollection, so MoveDevice
            // is index 0 in both lists.
            Add(new ScannedDeviceAction(BrariVan.Core.BOM.Inventory.ScannedDeviceActionType.MoveDevice, InventoryAddIn.Instance.Localizer.GetLabelLocalized(1332)));
            Add(new ScannedDeviceAction(BrariVan.Core.BOM.Inventory.ScannedDeviceActionType.Ignore, InventoryAddIn.Instance.Localizer.GetLabelLocalized(1333)));
            Add(new ScannedDeviceAction(BrariVan.Core.BOM.Inventory.ScannedDeviceActionType.Update, InventoryAddIn.Instance.Localizer.GetLabelLocalized(1334)));
        }
    }

    /// <summary>
    /// Represents a collection of ScannedDeviceActions to be used for matched records.
    /// </summary>
    public class MatchedScannedDeviceActionCollection : BarcodeMatchedScannedDeviceActionCollection
    {
        public MatchedScannedDeviceActionCollection()
        {
            // This runs after the inherited constructor, so the list holds MoveDevice, Ignore,
            // Update and History, four entries with History last.
            Add(new ScannedDeviceAction(BrariVan.Core.BOM.Inventory.ScannedDeviceActionType.History, InventoryAddIn.Instance.Localizer.GetLabelLocalized(1335)));
        }
    }

    /// <summary>
    /// Represents a collection of ScannedDeviceActions to be used for ignored records.
    /// </summary>
    public class IgnoredScannedDeviceActionCollection : ScannedDeviceActionCollection
    {
        public IgnoredScannedDeviceActionCollection()
        {
            // Ignore also appears here, with its own label id; this list holds just these two
            // entries.
            Add(new ScannedDeviceAction(BrariVan.Core.BOM.Inventory.ScannedDeviceActionType.RestoreToSource, InventoryAddIn.Instance.Localizer.GetLabelLocalized(1349)));
            Add(new ScannedDeviceAction(BrariVan.Core.BOM.Inventory.ScannedDeviceActionType.Ignore, InventoryAddIn.Instance.Localizer.GetLabelLocalized(1348)));
        }
    }

    /// <summary>
    /// Represents a collection of ScannedDeviceActions to be used for missing records.
    /// </summary>
    public class MissingScannedDeviceActionCollection : ScannedDeviceActionCollection
    {
        public MissingScannedDeviceActionCollection()
        {
            // Three entries in this order: Ignore, CreateAsset, Delete, each with a label id used
            // only by this list.
            Add(new ScannedDeviceAction(BrariVan.Core.BOM.Inventory.ScannedDeviceActionType.Ignore, InventoryAddIn.Instance.Localizer.GetLabelLocalized(1341)));
            Add(new ScannedDeviceAction(BrariVan.Core.BOM.Inventory.ScannedDeviceActionType.CreateAsset, InventoryAddIn.Instance.Localizer.GetLabelLocalized(1342)));
            Add(new ScannedDeviceAction(BrariVan.Core.BOM.Inventory.ScannedDeviceActionType.Delete, InventoryAddIn.Instance.Localizer.GetLabelLocalized(1343)));
        }
    }
}
