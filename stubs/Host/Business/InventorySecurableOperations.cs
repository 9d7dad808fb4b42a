// Stand-in for the host program's inventory rights (securable operations), written from the add-in's calls.
using System.Collections.Generic;
using BrariVan.Core.Security;

namespace BrariVan.Business.Inventory
{
    public class InventorySecurableOperations
    {
        public static readonly string SecurityDomain = "Inventory";

        public static readonly SecurableOperation ViewAsset = Create("View Asset", SecurableOperationPermission.Read);
        public static readonly SecurableOperation AddAsset = Create("Add Asset", SecurableOperationPermission.Modify);
        public static readonly SecurableOperation EditAsset = Create("Edit Asset", SecurableOperationPermission.Modify);
        public static readonly SecurableOperation DeleteAsset = Create("Delete Asset", SecurableOperationPermission.Modify);
        public static readonly SecurableOperation Audit = Create("Audit", SecurableOperationPermission.Execute);
        public static readonly SecurableOperation AddOnTheFlyAssetType = Create("Add On The Fly Asset Type", SecurableOperationPermission.Modify);
        public static readonly SecurableOperation AddOnTheFlyProductType = Create("Add On The Fly Product Type", SecurableOperationPermission.Modify);
        public static readonly SecurableOperation AddOnTheFlyMasterItem = Create("Add On The Fly Master Item", SecurableOperationPermission.Modify);

        private readonly List<SecurableOperation> _operations = new List<SecurableOperation>
        {
            ViewAsset, AddAsset, EditAsset, DeleteAsset, Audit, AddOnTheFlyAssetType, AddOnTheFlyProductType, AddOnTheFlyMasterItem
        };

        protected InventorySecurableOperations()
        {
        }

        public List<SecurableOperation> Operations
        {
            get { return _operations; }
        }

        protected void AddOperation(SecurableOperation operation)
        {
            if (!_operations.Contains(operation))
            {
                _operations.Add(operation);
            }
        }

        private static SecurableOperation Create(string name, SecurableOperationPermission permission)
        {
            return ComponentSecurableOperations.CreateOperation(SecurityDomain, name, name, permission);
        }
    }
}
