/*
 * Assigns a user, picked in a user search dialog, to the active selected assets. ExecuteCore
 * connects a new database session, splits the selection by edit rights, and changes only the
 * editable assets in one batch call before saving. Before the batch, the chosen UserInfo is
 * converted into a User through the administration module's service within the same connected
 * session. Batch failures and assets without edit rights are reported together by ShowOutcomes.
 * AssetsUpdated is then raised for the whole active selection.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using BrariVan.Application.Framework.AOM;
    using BrariVan.Application.Framework.WinForms;
    using BrariVan.Application.TechnicianClient.AddIn.Administration;
    using BrariVan.Core.BOM;
    using BrariVan.Core.BOM.Administration;
    using BrariVan.Core.BOM.Inventory;
    using BrariVan.Core.DataAccess;
    using BrariVan.Framework.ErrorHandling;
    using BrariVan.Utility.Common.Logging;
    using BrariVan.Business.Inventory;

    [CommandHandlerAttribute("ChangeAssetUser")]
    public sealed class ChangeAssetUserCommand : AssetCommand
    {
        protected override ErrorCode ErrorCode
        {
            get { return InventoryModuleErrorCode.ChangeAssetUser; }
        }

        public ChangeAssetUserCommand(ApplicationModule module)
            : base(module)
        {
        }

        protected override void AuthorizeCommand()
        {
            ValidateExecutionAuthorization(InventorySecurableOperations.EditAsset);
        }

        /// <summary>
        /// The command is enabled for a multiple selection when any selected asset is active. For a
        /// single selection it is enabled only when CanModifySelectedAsset holds. No selection
        /// gives false.
        /// </summary>
        protected override bool IsEnablingPrerequisiteMet
        {
            get
            {
                var result = false;
                if (SelectedAssetsCount > 1)
                    return SelectedActiveAssetIds.Count > 0;
                if (SelectedAssetsCount == 1 && CanModifySelectedAsset)
                    result = true;
                return result;
            }
        }

        public override object Clone()
        {
            var clone = new ChangeAssetUserCommand(Module);
            base.CloneProperties(clone);
            return clone;
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // The early return skips both the dialog and the database session when no selected
            // asset is active.
            if (SelectedActiveAssetIds.Count == 0)
                return;

            // The wait cursor is reset in the outer finally, so it is restored even when the
            // search or the batch throws.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                using (var dialog = new EntitySearchDialog())
                {
                    dialog.EntitySearchItem = AdministrationSearchItems.UserEntitySearchItem;
                    dialog.AddOnTheFlySecurableOperation = AdministrationSecurableOperations.AddOnTheFlyUser;
                    dialog.HelpContextId = 3007;
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        // The as cast gives null, without throwing, if the dialog's selected
                        // entity is not a UserInfo.
                        var selectedUserInfo = dialog.SelectedEntity as UserInfo;
                        var dbSession = DBSession.OpenNew(TDE.Credentials);
                        var failedAssets = new IdCollection();
                        var editRightNotGrantedAssets = new IdCollection();
                        var editableAssets = new IdCollection();
                        User selectedUser;
                        try
                        {
                            // Assigning to dbSession lets the finally block close the connected
                            // session.
                            using (dbSession = dbSession.Connect())
                            {
                                // Edit rights are checked against the database before anything
                                // changes; the out parameters replace the empty collections
                                // created above.
                                InventoryAddIn.Instance.InventoryModule.CheckEditRights(dbSession, SelectedActiveAssetIds, out editableAssets, out editRightNotGrantedAssets);
                                
                                // The conversion runs inside the same connected session, because
                                // the batch call takes a User object rather than the UserInfo the
                                // dialog returned.
                                selectedUser = AdministrationAddIn.Instance.AdministrationModule.Service.Convert(dbSession, selectedUserInfo );

                                // failedAssets is passed by ref so the service can report the ids
                                // it could not change.
                                InventoryAddIn.Instance.InventoryModule.Service.ChangeAssetUserInBatch(dbSession, editableAssets, selectedUser, false, ref failedAssets);
                                // Merging in the assets without edit rights makes the report count
                                // them as failed instead of dropping them.
                                failedAssets.AddRange(editRightNotGrantedAssets);                                

                                // Changes are saved in one call after the batch; if anything above
                                // throws, SaveChanges is not reached, but the finally still closes
                                // the session.
                                dbSession.SaveChanges();
                            }
                        }
                        finally
                        {
                            dbSession.Close();
                        }

                        var statusMessageFormat = InventoryAddIn.Instance.Localizer.GetLabelLocalized(InventoryMenuBarKeys.ChangeAssociatedUserId);

                        // ShowOutcomes gets the whole active selection together with the combined
                        // failure list.
                        ShowOutcomes(String.Format("{0}", statusMessageFormat), SelectedActiveAssetIds, failedAssets);

                        // Every active selected id is announced, including the ones that failed or
                        // lacked edit rights.
                        InventoryAddIn.Instance.InventoryModule.Events.AssetsUpdated(this, SelectedActiveAssetIds);
                    }
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void ChangeAssociatedUser(DBSession dbSession, Asset asset, UserInfo userInfo)
        {
            InventoryAddIn.Instance.InventoryModule.Service.UpdateAssetAssociatedUser(dbSession, asset, userInfo, AdministrationAddIn.Instance.DataCache.LocationInfos, AdministrationAddIn.Instance.DataCache.DepartmentInfos, AdministrationAddIn.Instance.DataCache.DepartmentNumberInfos);
            InventoryAddIn.Instance.InventoryModule.Service.PersistAsset(dbSession, asset);
        }
    }
}
