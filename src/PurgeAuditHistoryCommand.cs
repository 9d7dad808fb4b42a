/*
 * Purges asset audit history after the user picks a scope and confirms it. Authorization first
 * requires administrator rights and then the EditAsset operation. Execution shows a scope dialog,
 * then a localized Yes/No confirmation, then queues assets for purge inside a database session:
 * either every asset, or the ids taken from the asset grid's selected rows or from the rows in its
 * active view. A zero count shows a notice. Any other count requests an asset monitor cycle and
 * shows a started message. The private helpers map a scope to its message key and to its ids, and
 * throw NotSupportedException for any scope they do not know.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Inventory;
using BrariVan.Core.BOM;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Localization;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// Purges audit history for one or more assets
    /// </summary>
    [CommandHandler("PurgeAuditHistory")]
    public sealed class PurgeAuditHistoryCommand : AssetCommand
    {
        #region CommandConstants

        /// <summary>
        /// These are localizer keys for the dialogs below. One of the three scope messages is
        /// chosen by GetConfirmationMessageMetadataId, and the additional message is appended to
        /// whichever one is chosen.
        /// </summary>
        private const int ConfirmationTitleMetadataId = 9211;
        private const int SelectedAssetsConfirmationMessageMetadataId = 9212;
        private const int AllAssetsInGridConfirmationMessageMetadataId = 9231;
        private const int AllAssetsConfirmationMessageMetadataId = 9232;
        private const int ConfirmationAdditionalMessageMetadataId = 9233;
        private const int NoAssetsAddedTitleMetadataId = 9244;
        private const int NoAssetsAddedMessageMetadataId = 9236;

        #endregion

        /// <summary>
        /// Gets <c>ErrorCode</c> to handle Exceptions from the different operations of the Command.
        /// </summary>
        protected override ErrorCode ErrorCode
        {
            get
            {
                return InventoryModuleErrorCode.PurgeAuditHistory;
            }
        }

        /// <summary>
		/// <see cref="PurgeAuditHistoryCommand"/> constructor
		/// </summary>
		/// <param name="module">ApplicationModule which created the command</param>
        public PurgeAuditHistoryCommand(ApplicationModule module)
            : base(module)
        { }

        /// <summary>
        /// Verify that the user has the appropriated level of authorization and privileges 
        /// to execute the command
        /// </summary>
        protected override void AuthorizeCommand()
        {
            base.ValidateAdministratorAuthorization();
            // Execution permission is checked only when the administrator check left the command
            // authorized, so a non-administrator never reaches the EditAsset check.
            if (base.IsAuthorized)
            {
                base.ValidateExecutionAuthorization(InventorySecurableOperations.EditAsset);
            }
        }

        /// <summary>
        /// Executes the <c>PurgeAuditHistoryCommand</c> command.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="args">The arguments for the command</param>
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            using (PurgeAuditHistoryDialog dialog = new PurgeAuditHistoryDialog())
            {
                // Any result other than OK ends the command without a confirmation prompt or any
                // queueing.
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    PurgeAuditHistoryScope scope = dialog.SelectedScope;
                    ILocalizer localizer = InventoryAddIn.Instance.Localizer;

                    // The result is the scope message, then two newlines that leave one blank
                    // line, then the shared additional message.
                    string confirmation = string.Format(
                        "{0}{1}{1}{2}",
                        localizer[GetConfirmationMessageMetadataId(scope)],
                        Environment.NewLine,
                        localizer[ConfirmationAdditionalMessageMetadataId]);

                    // Only Yes goes on to queueing; No leaves the audit history untouched.
                    if (TDE.ShowDialog(confirmation, localizer[ConfirmationTitleMetadataId], MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        int count;
                        DBSession session = DBSession.OpenNew(TDE.Credentials);
                        try
                        {
                            // The using assigns the connected session back to session, so the
                            // finally block closes that connected session.
                            using (session = session.Connect())
                            using (var inventory = InventoryFactory.GetInstance(TDE.Credentials))
                            {
                               // AllAssets skips id gathering and calls the all-assets queueing
                               // method. The other scopes pass ids read from the grid. The
                               // returned count decides which message follows.
                               count = scope == PurgeAuditHistoryScope.AllAssets ?
                                   inventory.AddAllAssetsToAuditHistoryPurgeQueue(session) :
                                   inventory.AddAssetsToAuditHistoryPurgeQueue(session, GetAssetIds(scope));
                            }
                        }
                        finally
                        {
                            if (session != null)
                            {
                                session.Close();
                            }
                        }

                        // A zero count shows the no-assets notice and requests no monitor cycle.
                        if (count == 0)
                        {
                            TDE.ShowDialog(localizer[NoAssetsAddedMessageMetadataId], localizer[NoAssetsAddedTitleMetadataId]);
                        }
                        else
                        {
                            InventoryAddIn.RequestAssetMonitorCycle();
                            using (PurgeAuditHistoryStartedMessageBox messageBox = new PurgeAuditHistoryStartedMessageBox())
                            {
                                messageBox.ShowDialog();
                            }
                        }
                    }
                }
            }
        }

        #region Clone
        /// <summary>
        /// Clones the initial properties of this command to a new command.
        /// </summary>        
        public override Object Clone()
        {

            PurgeAuditHistoryCommand command = new PurgeAuditHistoryCommand(this.Module);
            CloneProperties(command);
            return command;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Maps each scope to the key of its confirmation message. VisibleAssets uses the
        /// all-in-grid message, and any other value throws.
        /// </summary>
        private int GetConfirmationMessageMetadataId(PurgeAuditHistoryScope scope)
        {
            switch (scope)
            {
                case PurgeAuditHistoryScope.SelectedAssets:
                    return SelectedAssetsConfirmationMessageMetadataId;
                case PurgeAuditHistoryScope.VisibleAssets:
                    return AllAssetsInGridConfirmationMessageMetadataId;
                case PurgeAuditHistoryScope.AllAssets:
                    return AllAssetsConfirmationMessageMetadataId;
                default:
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// AllAssets returns the empty collection created here. ExecuteCore never passes it on,
        /// because it uses the all-assets queueing method for that scope.
        /// </summary>
        private IdCollection GetAssetIds(PurgeAuditHistoryScope scope)
        {
            IdCollection assetIds = new IdCollection();
            switch (scope)
            {
                case PurgeAuditHistoryScope.SelectedAssets:
                    assetIds = this.GetAssetIds(AssetGrid.SelectedDataRows);
                    break;
                case PurgeAuditHistoryScope.VisibleAssets:
                    // Takes only the rows the active view's DataView filters in, not every row
                    // of the table behind it.
                    DataView dataView = (DataView)AssetGrid.ActiveView.DataSource;
                    assetIds = this.GetAssetIds(dataView.Cast<DataRowView>().Select(rowView => rowView.Row));
                    break;
                case PurgeAuditHistoryScope.AllAssets:
                    break;
                default:
                    throw new NotSupportedException();

            }

            return assetIds;
        }

        private IdCollection GetAssetIds(IEnumerable<DataRow> source)
        {
            // Reads the int in the WS_NUMFieldName column of each row. A DBNull value there makes
            // Field<int> throw InvalidCastException.
            return new IdCollection(source.Select(row => row.Field<int>(WS_NUMFieldName)));
        }
        #endregion
    }
}
