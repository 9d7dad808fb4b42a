using System;
using System.Collections.Generic;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Inventory;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.ServiceManagement;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// Asks the audit service to audit the selected computers now, then opens the status window
    /// that follows the audit batch.
    /// </summary>
    [CommandHandler("AuditWorkstations")]
    public sealed class AuditWorkstationsCommand : AssetCommand
    {
        protected override ErrorCode ErrorCode
        {
            get { return InventoryModuleErrorCode.AuditWorkstations; }
        }

        public AuditWorkstationsCommand(ApplicationModule module)
            : base(module)
        {
        }

        protected override void AuthorizeCommand()
        {
            ValidateExecutionAuthorization(InventorySecurableOperations.Audit);
        }

        /// <summary>
        /// Enabled only when at least one selected asset is both active and a computer; other
        /// assets cannot be audited.
        /// </summary>
        protected override bool IsEnablingPrerequisiteMet
        {
            get
            {
                if (SelectedAssetsCount == 0)
                {
                    return false;
                }

                return SelectedActiveComputerIds.Count > 0;
            }
        }

        public override object Clone()
        {
            AuditWorkstationsCommand clone = new AuditWorkstationsCommand(Module);
            CloneProperties(clone);
            return clone;
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            IdCollection computerIds = SelectedActiveComputerIds;

            // Nothing is requested when no active computer is selected, for instance when they
            // were retired after the command was enabled.
            if (computerIds.Count == 0)
            {
                return;
            }

            int auditTrackingId;
            using (ServiceManagement serviceManagement = ServiceManagementFactory.GetInstance(TDE.Credentials))
            {
                using (new WaitCursor())
                {
                    // An audit started by hand is merged into the inventory as soon as it is
                    // done; the returned id tracks the whole batch.
                    auditTrackingId = serviceManagement.RequestAuditMergeAssets(new List<Int32>(computerIds), true);
                }
            }

            // The status window is not modal: it polls the audit batch on its own and stays open
            // (or minimized) while the technician goes on working.
            AuditWorkstationsNowStatusWindow statusWindow = new AuditWorkstationsNowStatusWindow(auditTrackingId, computerIds);
            statusWindow.Show();
        }

        /// <summary>
        /// The selected active assets whose type is a computer. SelectedAssetIds and
        /// SelectedAssetTypes are read by the same index, as in ToggleScheduledAuditEligibleCommand.
        /// </summary>
        private IdCollection SelectedActiveComputerIds
        {
            get
            {
                IdCollection computerIds = new IdCollection();
                IdCollection activeAssetIds = SelectedActiveAssetIds;
                IdCollection selectedAssetIds = SelectedAssetIds;
                AssetTypeInfoCollection selectedAssetTypes = SelectedAssetTypes;

                for (Int32 index = 0; index < selectedAssetIds.Count && index < selectedAssetTypes.Count; index++)
                {
                    Int32 assetId = selectedAssetIds[index];
                    if (activeAssetIds.Contains(assetId) && selectedAssetTypes[index].IsComputer)
                    {
                        computerIds.Add(assetId);
                    }
                }

                return computerIds;
            }
        }
    }
}
