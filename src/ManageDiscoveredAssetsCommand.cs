using BrariVan.Application.Framework.AOM;
using BrariVan.Business.Inventory;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// Opens the reconciliation window for the devices found by network discovery. Callers that
    /// have no module at hand (the discovery panels, RunAssetDiscoveryCommand) pass null.
    /// </summary>
    [CommandHandler("ManageDiscoveredAssets")]
    public class ManageDiscoveredAssetsCommand : ApplicationCommand
    {
        /// ActiveMissingIntervalIndex
        private int _activeMissingIntervalIndex = -1;
        public int ActiveMissingIntervalIndex
        {
            get { return _activeMissingIntervalIndex; }
            set { _activeMissingIntervalIndex = value; }
        }

        private int _activeTabIndex = 0;
        public int ActiveTabIndex
        {
            get { return _activeTabIndex; }
            set { _activeTabIndex = value; }
        }

        protected override ErrorCode ErrorCode
        {
            get { return InventoryModuleErrorCode.ManageDiscoveredAssets; }
        }

        public ManageDiscoveredAssetsCommand(ApplicationModule module) : base(module)
        {
        }

        protected override void AuthorizeCommand()
        {
            base.ValidateExecutionAuthorization(InventorySecurableOperations.AddAsset);
            if (this.IsAuthorized) base.ValidateExecutionAuthorization(InventorySecurableOperations.EditAsset);
        }

        /// <summary>
        /// Unlike the bar-code twin, discovered devices are reconciled under the technician's own
        /// session; the window works in it and it is closed when the window is gone.
        /// </summary>
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            DBSession session = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (AssetReconciliation reconciliation = new AssetReconciliation(AssetReconciliationMode.ScannedDevice, session))
                {
                    reconciliation.ActiveTabIndex = ActiveTabIndex;
                    reconciliation.ActiveMissingTimeIntervalIndex = ActiveMissingIntervalIndex;
                    reconciliation.ShowDialog();
                }
            }
            finally
            {
                session.Close();
            }
        }

        public override object Clone()
        {
            ManageDiscoveredAssetsCommand c = new ManageDiscoveredAssetsCommand(this.Module);
            CloneProperties(c);
            return c;
        }
    }
}
