using System;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Inventory;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// Shows the extended information of the selected audit queue entry.
    /// </summary>
    [CommandHandler("ShowAuditQueueExtendedInformation")]
    public class ShowAuditQueueExtendedInformationCommand : ApplicationCommand
    {
        #region Public instance Properties
        
        /// <summary>
        /// Gets <c>ErrorCode</c> to handle Exceptions from the different operations of the Command.
        /// </summary>
        protected override ErrorCode ErrorCode
        {
            get
            {
                return InventoryModuleErrorCode.ShowAuditQueueExtendedInformation;
            }
        }

        /// <summary>
        /// Returns the active BrariVanGrid
        /// </summary>
        protected BrariVanGrid Grid
        {
            get
            {
                if (this._data != null)
                {
                    // A non-grid value in _data yields null, which disables the command and makes
                    // ExecuteCore do nothing.
                    return this._data as BrariVanGrid ;
                }                
                return null;
            }
        }

        /// <summary>
        /// Determines whether this command is enabled or not.  Overrides
        /// the base class implementation.
        /// </summary>
        protected override bool IsEnablingPrerequisiteMet
        {
            get
            {
                if( this.Grid != null )
                {
                    DialectIndependentObject status
                        = this.Grid.SelectedValue( StatusColumnName ) ;

                    // A grid without a selected row gives a null status, and the command stays
                    // disabled.
                    if( status != null )
                    {
                        // the actual report will be available only for the 
                        // last 3 statuses of the audit process
                        return ( Int32 )status > 6 ;
                    }
                }

                return false ;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public ShowAuditQueueExtendedInformationCommand()
        { }

        #endregion

        #region Private constants
        /// <summary>Audit queue entry id</summary>
        private const String IdColumnName = "AuditQueId";
        /// <summary>Audit queue entry status</summary>
        private const String StatusColumnName = "Status";
        #endregion

        /// <summary>
        /// Verify that the user has the appropriated level of authorization and privileges 
        /// to execute the command
        /// </summary>
        protected override void AuthorizeCommand()
        {
            this.ValidateExecutionAuthorization(InventorySecurableOperations.Audit);
        }

        /// <summary>
        /// Gets the string data (in HTML) for display
        /// </summary> 
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {           
            if(Grid != null)
            {
                string html = String.Empty;

                // The selected row's id must be a non-null int, or this unboxing throws.
                int id = (int) Grid.SelectedValue( IdColumnName ) ;

                // The session is released before the dialog opens, so no connection stays held
                // while the dialog is modal.
                using (DBSession session = DBSession.OpenNew(TDE.Credentials).Connect())
                {
                    AuditQueue auditQueue = InventoryAddIn.Instance.InventoryModule.Service.GetAuditQueue(session, id);
                    html = auditQueue.ExtendedInfo ;
                }

                using (AuditQueueHistoryExtendedInfomationDialog dialog = new AuditQueueHistoryExtendedInfomationDialog(html))
                {
                    dialog.ShowDialog() ;
                }
            }
        }

        #region Clone

        /// <summary>
        /// Clones the initial properties ot this command to a new command.
        /// </summary>        
        public override Object Clone()
        {
            ShowAuditQueueExtendedInformationCommand command = new ShowAuditQueueExtendedInformationCommand( );
            CloneProperties(command);
            return command;
        }
        #endregion
    }
}
