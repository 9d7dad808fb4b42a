using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.ServiceManagement;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// Asks the merge service to merge the audit files waiting on the server into the inventory,
    /// then follows the merge in MergeStatusDialog until it completes or the user stops it.
    /// </summary>
    [CommandHandler("MergeAuditData")]
    public sealed class MergeAuditDataCommand : ApplicationCommand
    {
        protected override ErrorCode ErrorCode
        {
            get { return InventoryModuleErrorCode.MergeAuditData; }
        }

        public MergeAuditDataCommand(ApplicationModule module)
            : base(module)
        {
        }

        protected override void AuthorizeCommand()
        {
            ValidateExecutionAuthorization(InventorySecurableOperations.Audit);
        }

        public override object Clone()
        {
            MergeAuditDataCommand clone = new MergeAuditDataCommand(Module);
            CloneProperties(clone);
            return clone;
        }

        /// <summary>
        /// MergeAuditDataCommandEventArgs decides whether the status dialog closes by itself after
        /// a merge without failures; any other arguments leave it open for the user to close.
        /// </summary>
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            bool closeAfterSuccessfulMerge = false;
            MergeAuditDataCommandEventArgs mergeArgs = args as MergeAuditDataCommandEventArgs;
            if (mergeArgs != null)
            {
                closeAfterSuccessfulMerge = mergeArgs.CloseMergeFormAfterSucessfulMerge;
            }

            // The service management instance stays open while the dialog polls it for progress
            // and, if the user asks, cancels the merge through it.
            using (ServiceManagement serviceManagement = ServiceManagementFactory.GetInstance(TDE.Credentials))
            {
                int trackingId;
                using (new WaitCursor())
                {
                    trackingId = serviceManagement.RequestMergeAuditData();
                }

                bool hasMergedAuditFiles;
                using (MergeStatusDialog mergeStatusDialog = new MergeStatusDialog(serviceManagement, trackingId, closeAfterSuccessfulMerge))
                {
                    mergeStatusDialog.ShowDialog();
                    hasMergedAuditFiles = mergeStatusDialog.HasMergedAuditFiles;
                }

                // Merged files change hardware and software data of assets, so the browse grid
                // is reloaded to show them.
                if (hasMergedAuditFiles && TDE.ActiveExplorer != null && TDE.ActiveExplorer.BrowseGrid != null)
                {
                    ((BrariVanGrid)(TDE.ActiveExplorer.BrowseGrid)).RefreshData(true);
                }
            }
        }
    }
}
