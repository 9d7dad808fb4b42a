using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Inventory;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// The ApplicationCommandHandler that implements the Delete Asset/Delete Assets command.
    /// </summary>
    [CommandHandler("DeleteAsset")]
    public sealed class DeleteAssetCommand : AssetCommand
    {
        /// <summary>
        /// Name of the row field read by the base class to decide whether a single selected asset
        /// may be deleted.
        /// </summary>
        private const string PermitDeleteFieldName = "PermitDelete";
        /// <summary>
        /// Caps how many open assets are listed in the confirmation message; past the cap one "more
        /// assets" line is appended instead.
        /// </summary>
        private const int MaximumAssetsToShowInList = 5;
        private const string UnorderedListBullet = "  * ";

        #region Metadata Ids

        private const int MoreAssetsIndicatorMetadataId = 726;
        private const int InsufficientRightsDialogTitleMetadataId = 722;
        private const int InsufficientRightsDialogMessageMetadataId = 723;
        private const int AssetsOpenInEditorsDialogTitleMetadataId = 720;
        private const int AssetsOpenInEditorsDialogMessageMetadataId = 721;
        private const int LockedAssetsDialogTitleMetadataId = 724;
        private const int LockedAssetsDialogMessageMetadataId = 725;
        private const int DeletedAssetsStatusMessageMetadataId = 719;

        #endregion

        #region Members

        //The indicator that appears in the message box when there are too many assets to show that a user is trying to
        //delete at once
        private string _moreAssetsIndicator;

        /// <summary>
        /// Cached per execution; cleared in the finally block of ExecuteCore so the next run reads
        /// the active editor again.
        /// </summary>
        private Asset _asset;

        #endregion

        #region Properties

        protected override ErrorCode ErrorCode
        {
            get { return InventoryModuleErrorCode.DeleteAssets; }
        }

        /// <summary>
        /// Gets the asset that appears on the active detail window if there is one, null otherwise.
        /// </summary>
        private Asset Asset
        {
            get
            {
                // The lookup runs only while the cache is empty, so a null result is re-queried on
                // every access.
                if(_asset == null)
                {
                    // The cast below runs only when the active editor is an AssetDetailWindow;
                    // another editor type leaves the asset null.
                    if (TDE.ActiveWindow is IEditor && TDE.ActiveEditor is AssetDetailWindow)
                    {
                        _asset = ((AssetDetailWindow) TDE.ActiveEditor).Asset;
                    }
                }
                return _asset;
            }
        }

        private string MoreAssetsIndicator
        {
            get
            {
                if (_moreAssetsIndicator == null)
                {
                    // Localized once on first use and reused for every later message.
                    _moreAssetsIndicator = InventoryAddIn.Localizer.GetLabelLocalized(MoreAssetsIndicatorMetadataId);
                }
                return _moreAssetsIndicator;
            }
        }

        #endregion

        public DeleteAssetCommand(ApplicationModule module)
            : base(module)
        {
        }

        #region Overrides

        protected override void AuthorizeCommand()
        {
            ValidateExecutionAuthorization(InventorySecurableOperations.DeleteAsset);
        }

        protected override bool IsEnablingPrerequisiteMet
        {
            get
            {
                bool prerequisiteMet = false;

                // Several selected assets always enable the command; a single asset also needs the
                // permit check, and zero never enables it.
                if (SelectedAssetsCount > 1)
                {
                    prerequisiteMet = true;
                }
                else if (SelectedAssetsCount == 1 && CanDeleteSelectedAsset)
                {
                    prerequisiteMet = true;
                }

                return prerequisiteMet;
            }
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            try
            {
                #region InputVerification

                //Verify we have an asset that we're deleting
                if(AssetGrid == null && Asset == null)
                {
                    throw new InvalidOperationException("Asset grid and asset are null");
                }
                
                // This collection is edited below, so the id removed next is taken out of whatever
                // the property returned.
                IdCollection assetIds = SelectedAssetIds;

                if (assetIds == null)
                {
                    throw new NullReferenceException("selectedAssetIds is null");
                }

                // The id 999999 is never offered for deletion; if it was the only selection, the
                // count check below cancels.
                assetIds.Remove(999999);

                //Cancel and return if the user has no selected assets.
                if (assetIds.Count == 0)
                {
                    args.Cancel = true;
                    return;
                }

                #endregion

                DeleteAssetDialog deleteAssetDialog;
                DialogResult result;

                // The wait cursor stays up while the confirmation dialogs are shown.
                using (WaitCursor cursor = new WaitCursor())
                {
                    //If there are selected assets to delete and none of them are opened by the current user, show the delete dialog
                    if (assetIds.Count > 0 && IsOkToDeleteAssetsOpenedByUser(assetIds))
                    {
                        // Cancelling the dialog marks the command cancelled; only an OK result
                        // lets execution finish uncancelled.
                        using (deleteAssetDialog = new DeleteAssetDialog(assetIds))
                        {
                            result = deleteAssetDialog.ShowDialog();

                            if (result != DialogResult.OK)
                                args.Cancel = true;
                        }
                        
                    }
                    else
                    {
                        args.Cancel = true;
                        return;
                    }
                }
            }
            finally
            {
                // Runs on every exit path, including exceptions, so a stale editor asset never
                // carries into the next execution.
                _asset = null;
            }
        }
        #endregion

        #region Member Access Restricted

        /// <summary>
        /// Checks whether or not the user is allowed to delete any of the selected assets that are open in detail windows.
        /// </summary>
        /// <param name="selectedAssetIds">The ids of the assets that the user has selected to delete.</param>
        private bool IsOkToDeleteAssetsOpenedByUser(IdCollection selectedAssetIds)
        {
            // When an asset detail window is active, the open-editor check is skipped and no
            // windows are closed.
            if (TDE.ActiveWindow is AssetDetailWindow)
            {
                return true;
            }

            bool result = true;
            Dictionary<AssetDetailWindow, string> assetsOpenByUser = GetAssetsOpenedByUser(selectedAssetIds);

            // The user is asked only when some selected assets are open; an empty map counts as
            // consent.
            result = IsOkToDeleteAssetsOpenedInEditors(assetsOpenByUser);

            if (result)
            {
                //If they are ok to delete, close the detail windows of the selected assets.
                CloseAssetDetailWindows(assetsOpenByUser);
            }

            return result;
        }

        /// <summary>
        /// Verifies that the user is ok to delete the selected assets.  If any of the selected assets are open in
        /// AD Windows, the user is asked to confirm the deletion.
        /// </summary>
        /// <param name="assetsOpenByUser">The selections that are open in editors.</param>
        private bool IsOkToDeleteAssetsOpenedInEditors(Dictionary<AssetDetailWindow, string> assetsOpenByUser)
        {
            bool result = true;
            if (assetsOpenByUser.Count > 0)
            {
                StringBuilder assetListShortMessageBuilder = new StringBuilder();

                int i = 0;
                foreach (string assetListItem in assetsOpenByUser.Values)
                {
                    // At most MaximumAssetsToShowInList entries are listed before the indicator;
                    // with 8 open assets, 5 names plus one "more" line are shown.
                    if (i >= MaximumAssetsToShowInList)
                    {
                        assetListShortMessageBuilder.Append(UnorderedListBullet).AppendLine(MoreAssetsIndicator);
                        break;
                    }
                    else
                    {
                        assetListShortMessageBuilder.Append(UnorderedListBullet).AppendLine(assetListItem);
                        ++i;
                    }
                }

                
                // The built list is passed as the message argument; only Yes allows the deletion
                // to proceed.
                DialogResult dialogResult = InventoryAddIn.ShowDialog(AssetsOpenInEditorsDialogMessageMetadataId,
                                                                          AssetsOpenInEditorsDialogTitleMetadataId,
                                                                          MessageBoxButtons.YesNo,
                                                                          MessageBoxIcon.Exclamation,
                                                                          assetListShortMessageBuilder.ToString());
                if(dialogResult == DialogResult.Yes)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            return result;
        }

        #endregion

        #region Cloning

        public override object Clone()
        {
            DeleteAssetCommand clone = new DeleteAssetCommand(Module);
            CloneProperties(clone);
            return clone;
        }
        #endregion
    }
}
