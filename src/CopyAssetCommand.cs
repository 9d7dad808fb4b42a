/*
 * Duplicates the one selected asset as many times as the user asks. ExecuteCore loads the asset
 * through a connected session and stops if the lock was not obtained or the service refuses the
 * copy. Otherwise CopyAssetDialog supplies the number of copies and the items to copy. The copies
 * are made and saved through a second Connect call on the same session, AssetCopied reports the
 * source id with the new ids, and a single copy is opened at once. The source asset is unlocked in
 * a finally block unless this user already held its lock, and the session is closed last.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    using System.Windows.Forms;
    using BrariVan.Application.Framework.AOM;
    using BrariVan.Application.Framework.WinForms;
    using BrariVan.Core.BOM;
    using BrariVan.Core.BOM.Inventory;
    using BrariVan.Core.DataAccess;
    using BrariVan.Core.Licensing;
    using BrariVan.Core.Search;
    using BrariVan.Framework.ErrorHandling;
    using BrariVan.Utility.Common.Logging;
    using BrariVan.Business.Inventory;

    [CommandHandlerAttribute("CopyAsset")]
    public sealed class CopyAssetCommand : AssetCommand
    {
        /// <summary>
        /// These are the metadata ids that InventoryAddIn.ShowDialog receives for the title and
        /// text of the message shown when the service refuses the copy.
        /// </summary>
        private const int UnableToCopyAssetMessageTitleMetadataId = 795;
        private const int UnableToCopyAssetMessageMetadataId = 796;

        public CopyAssetCommand(ApplicationModule module)
            : base(module)
        {
        }

        protected override void AuthorizeCommand()
        {
            ValidateExecutionAuthorization(InventorySecurableOperations.AddAsset);
        }

        /// <summary>
        /// The command is enabled only for exactly one selected asset that CanModifySelectedAsset
        /// allows, so several assets cannot be copied at once.
        /// </summary>
        protected override bool IsEnablingPrerequisiteMet
        {
            get
            {
                var result = false;
                if (SelectedAssetsCount == 1 && CanModifySelectedAsset)
                    result = true;
                return result;
            }
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // The count is checked again at execution; unless exactly one asset is selected,
            // nothing happens.
            if (SelectedAssetIds.Count == 1)
            {
                var addin = InventoryAddIn.Instance;
                var dbSession = DBSession.OpenNew(TDE.Credentials);
                try
                {
                    Asset asset;
                    using (dbSession = dbSession.Connect())
                    {
                        // WasLocked on the returned asset is checked next. When it is false, the
                        // method returns before the inner try, so no unlock is attempted and only
                        // the outer finally closes the session.
                        asset = addin.InventoryModule.Service.GetAsset(dbSession, SelectedAssetIds[0], true);
                        if (asset.WasLocked == false)
                        {
                            TDE.ShowDialog("Unable to lock asset.  Copy aborted.", TDE.ProductName);
                            return;
                        }

                        try
                        {
                            // A refusal returns through the inner finally, so the source asset is
                            // still unlocked.
                            if (addin.InventoryModule.Service.CanAssetBeCopied(dbSession, asset) == false)
                            {
                                InventoryAddIn.ShowDialog(UnableToCopyAssetMessageMetadataId, UnableToCopyAssetMessageTitleMetadataId, MessageBoxButtons.OK, MessageBoxIcon.None);
                                return;
                            }

                            // Show copy dialog
                            var copyDialog = new CopyAssetDialog(asset, dbSession);
                            var result = copyDialog.ShowDialog();
                            copyDialog.Dispose();
                            // Cancelling returns through both finally blocks, which releases the
                            // lock and closes the session without copying anything.
                            if (result == DialogResult.Cancel)
                                return;

                            var numberOfCopies = copyDialog.NumberOfCopies;
                            var copyItems = copyDialog.CopyItems;

                            IdCollection resultIds;

                            // Copy the asset
                            using (var copyWaitCursor = new WaitCursor())
                            {
                                // Force repaint in the browser before any windows start opening
                                if (TDE.ActiveExplorer != null)
                                {
                                    var control = TDE.ActiveExplorer.BrowseControl;
                                    if (control != null)
                                        control.Refresh();
                                }

                                // Connect is called again and its result stored in dbSession, so
                                // the outer finally closes this latest connection.
                                using (dbSession = dbSession.Connect())
                                {
                                    // CopyAsset returns the ids of the new copies; when one copy
                                    // is requested, resultIds[0] is the copy opened below.
                                    resultIds = addin.InventoryModule.Service.CopyAsset(dbSession, asset, numberOfCopies ,copyItems);
                                    dbSession.SaveChanges();
                                }
                                // Raise an event to indicate that assets were copied
                                var copyEventArgs = new AssetCopyEventArgs(asset.Id, resultIds);
                                // The event is raised only after SaveChanges has returned, so
                                // listeners hear about copies that were saved.
                                addin.InventoryModule.Events.AssetCopied(this, copyEventArgs);
                            }

                            // When several copies are made, none is opened; only the event reports
                            // them.
                            if (numberOfCopies == 1)
                            {
                                // if a single copy is requested, open it
                                using (var openWaitCursor = new WaitCursor())
                                {
                                    try
                                    {
                                        InventoryAddIn.Instance.InventoryModule.OpenAsset(resultIds[0]);
                                    }
                                    catch (System.Exception ex)
                                    {
                                        // Show an appropriate error to the user
                                        throw new BrariVan.Application.Framework.AOM.ApplicationErrorException(ex, InventoryModuleErrorCode.OpenAsset);
                                    }
                                }
                            }
                        }
                        finally
                        {
                            // Unlock the original asset, unless it was already locked by us
                            if (!asset.WasAlreadyLockedBySelf)
                            {
                                // This runs after a successful copy and on every early return or
                                // exception inside the inner try, including a failure while
                                // opening the copy.
                                InventoryAddIn.Instance.InventoryModule.Unlock(asset);
                            }
                        }
                    }
                }
                finally
                {
                    dbSession.Close();
                }
            }
        }

        protected override ErrorCode ErrorCode
        {
            get { return InventoryModuleErrorCode.CopyAsset; }
        }

        public override object Clone()
        {
            var clone = new CopyAssetCommand(Module);
            base.CloneProperties(clone);
            return clone;
        }
    }
}
