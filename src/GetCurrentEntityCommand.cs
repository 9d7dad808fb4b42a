/*
 * Returns the asset currently in focus: after ViewAsset authorization it stores the base class's
 * GetCurrentAsset result in Result, which callers read once the command has executed.
 */
using BrariVan.Application.Framework.AOM;
using BrariVan.Business.Inventory;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// Summary description for GetCurrentEntityCommand.
    /// </summary>
    [CommandHandler( "GetCurrentEntity" )]
    public sealed class GetCurrentEntityCommand : AssetCommand
    {
        public GetCurrentEntityCommand( ApplicationModule module ) : base( module )
        {
        }

        protected override void AuthorizeCommand()
        {
            ValidateExecutionAuthorization( InventorySecurableOperations.ViewAsset );
        }

        protected override ErrorCode ErrorCode
        {
            get
            {
                return InventoryModuleErrorCode.GetCurrentEntity;
            }
        }

        /// <summary>
        /// Backed by the inherited _result field; the getter casts it to Asset, so whatever was
        /// stored, including null, is exposed as is.
        /// </summary>
        public Asset Result
        {
            get
            {
                return ( Asset )_result;
            }
            set
            {
                _result = value;
            }
        }

        protected override void ExecuteCore( object sender, CommandExecutionEventArgs args )
        {
            Result = GetCurrentAsset();
        }

        public override object Clone()
        {
            // Clone builds a fresh command on the same module and lets CloneProperties copy the
            // inherited state onto it.
            var c = new GetCurrentEntityCommand( Module );
            this.CloneProperties( c );
            return c;
        }
    }
}
