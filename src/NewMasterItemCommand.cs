/*
 * Lets the user create a master item on the fly. An empty Product is edited in MasterItemDialog in
 * New mode. On OK, that same product becomes NewEntity and NewEntityInfo comes from
 * RefreshInfoObject on its id. Any other dialog result clears both and cancels execution.
 */
using System.Diagnostics.CodeAnalysis;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Inventory;
using BrariVan.Business.Reporting;
using BrariVan.Business.SoftwareLicensing;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;
using System.Windows.Forms;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// Summary description for NewMasterItemCommand.
    /// </summary>
    [CommandHandler( "NewMasterItemCommand" )]
    public sealed class NewMasterItemCommand : CreateEntityCommand
    {
        public NewMasterItemCommand( ApplicationModule module )
            : base( module )
        {
        }

        public override object Clone()
        {
            var c = new NewMasterItemCommand( Module );
            CloneProperties( c );
            return c;
        }

        protected override ErrorCode ErrorCode
        {
            get
            {
                return InventoryModuleErrorCode.NewMasterItemCommand;
            }
        }

        protected override void AuthorizeCommand()
        {
            // Execution is allowed for administrators or for users granted AddOnTheFlyMasterItem.
            ValidateAdministratorAuthorizationOrOperation( InventorySecurableOperations.AddOnTheFlyMasterItem );
        }

        protected override bool IsEnablingPrerequisiteMet
        {
            get
            {
                // Enabling checks only the AddOnTheFlyMasterItem permission, without the
                // administrator alternative that AuthorizeCommand accepts.
                return TDE.Security.IsAuthorizedForExecution( InventorySecurableOperations.AddOnTheFlyMasterItem );
            }
        }

        protected override void ExecuteCore( object sender, CommandExecutionEventArgs args )
        {
            using ( new WaitCursor() )
            {
                Product product = new Product();

                using ( MasterItemDialog dialog = new MasterItemDialog( product, EditableObjectChangeType.New ) )
                {
                    if ( dialog.ShowDialog() == DialogResult.OK )
                    {
                        NewEntity = product;
                        // The product object handed to the dialog is the one kept, so whatever the
                        // dialog set on it, its Id included, carries into NewEntity.
                        NewEntityInfo = RefreshInfoObject( product.Id );
                    }
                    else
                    {
                        NewEntity = null;
                        NewEntityInfo = null;
                        args.Cancel = true;
                    }
                }
            }
        }

        protected override object GetInfoObject( DBSession dbSession, int Id )
        {
            // Loads the product by id through the inventory service.
            return InventoryAddIn.Instance.InventoryModule.Service.GetProduct( dbSession, Id );
        }
    }
}
