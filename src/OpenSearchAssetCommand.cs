/*
 * Command that opens the module search dialog preset to the asset search item; it needs the
 * view-asset permission and sets no result.
 */
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Inventory;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// The ApplicationCommandHandler that implements the Asset Search command.
    /// </summary>
	[CommandHandler("OpenSearchAsset")]
    public sealed class OpenSearchAssetCommand : ApplicationCommand
    {
        protected override ErrorCode ErrorCode
        {
            get { return InventoryModuleErrorCode.OpenSearchAsset; }
        }

        public OpenSearchAssetCommand(ApplicationModule module)
            : base(module)
        {
        }

        #region Overrides

        protected override void AuthorizeCommand()
        {
            ValidateExecutionAuthorization(InventorySecurableOperations.ViewAsset);
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // A new dialog is created on each run and shown with Show rather than ShowDialog, so
            // ExecuteCore returns without waiting for it to close.
            ModuleSearchDialog msd = new ModuleSearchDialog();
            msd.EntitySearchItem = InventorySearchItems.AssetSearchItem;
            msd.Show();
        }

        /// <summary>
        /// The clone gets the same module, and CloneProperties copies this command's settings onto
        /// it.
        /// </summary>
        public override object Clone()
        {
            OpenSearchAssetCommand clone = new OpenSearchAssetCommand(Module);
            CloneProperties(clone);
            return clone;
        }

        #endregion
    }
}
