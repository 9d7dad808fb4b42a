/*
 * Registers the ChangeFileState command handler for the inventory module. It requires the
 * EditAsset operation before execution and maps its errors to the ChangeFileState error code.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    using BrariVan.Application.Framework.AOM;
    using BrariVan.Framework.ErrorHandling;
    using BrariVan.Utility.Common.Logging;
    using BrariVan.Business.Inventory;

    [CommandHandlerAttribute("ChangeFileState")]
    public sealed class ChangeFileStateCommand : ApplicationCommand
    {
        protected override ErrorCode ErrorCode
        {
            get { return InventoryModuleErrorCode.ChangeFileState; }
        }

        public ChangeFileStateCommand(ApplicationModule module)
            : base(module)
        {
        }

        protected override void AuthorizeCommand()
        {
            ValidateExecutionAuthorization(InventorySecurableOperations.EditAsset);
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
        }

        /// <summary>
        /// Clone builds a new command for the same module and lets CloneProperties copy the base
        /// state onto it.
        /// </summary>
        public override object Clone()
        {
            var clone = new ChangeFileStateCommand(Module);
            base.CloneProperties(clone);
            return clone;
        }
    }
}
