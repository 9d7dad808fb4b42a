/*
 * Extends the business-layer Inventory securable operations with a Remote Control operation that
 * needs Modify permission, and exposes one shared instance.
 */
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.Security;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// Contains defitions of all securable operations in Inventory module.
    /// </summary>
    public class InventorySecurableOperations
        : BrariVan.Business.Inventory.InventorySecurableOperations
    {
        protected InventorySecurableOperations()
        {
            // RemoteControlAsset is declared before _instance, so static initialization has
            // already set it when this constructor runs for _instance. Moving _instance above it
            // would pass null here.
            AddOperation(RemoteControlAsset);
        }

        private static readonly int SecurableOperationMetadataIDRemoteControl = 1310;

        public static InventorySecurableOperations Instance
        {
            get
            {
                return _instance;
            }
        }

        /// <summary>
        /// Its display name comes from the Inventory add-in's localizer in TDE.AddIns, read during
        /// type initialization.
        /// </summary>
        public static readonly SecurableOperation RemoteControlAsset =
            ComponentSecurableOperations.CreateOperation(
                SecurityDomain,
                "Remote Control",
                TDE.AddIns[InventoryAddIn.Key].Localizer[SecurableOperationMetadataIDRemoteControl],
                SecurableOperationPermission.Modify);

        private static InventorySecurableOperations _instance = new InventorySecurableOperations();
    }
}
