/*
 * Moves the active selected assets to a location the user picks in a location search dialog.
 * ExecuteCore connects a new database session and splits the selection into assets the user may
 * edit and those they may not. It changes the location of the editable assets in one batch call
 * and then saves. Batch failures and assets without edit rights are merged into one failure list.
 * ShowOutcomes reports that list against the whole active selection, and then the module's
 * AssetsUpdated event is raised for every active selected asset.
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

    [CommandHandlerAttribute("ChangeAssetLocation")]
    public sealed class ChangeAssetLocationCommand : AssetCommand
    {
        protected override ErrorCode ErrorCode
        {
            get { return InventoryModuleErrorCode.ChangeAssetLocation; }
        }

        public ChangeAssetLocationCommand(ApplicationModule module)
            : base(module)
        {
        }

        protected override void AuthorizeCommand()
        {
            ValidateExecutionAuthorization(InventorySecurableOperations.EditAsset);
        }

        /// <summary>
        /// With several assets selected, the command is enabled as soon as one of them is active,
        /// and CanModifySelectedAsset is consulted only for a single selection. For example, two
        /// selected assets with one active gives true. One selected asset that cannot be modified
        /// gives false, and so does an empty selection.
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
            var clone = new ChangeAssetLocationCommand(Module);
            base.CloneProperties(clone);
            return clone;
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // With no active asset there is nothing to move, so neither the dialog nor a session
            // is opened.
            if (SelectedActiveAssetIds.Count == 0)
                return;

            // The outer finally resets the cursor, so the default cursor comes back even if the
            // dialog or the database work throws.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                using (var dialog = new EntitySearchDialog())
                {
                    dialog.EntitySearchItem = AdministrationSearchItems.LocationEntitySearchItem;
                    dialog.AddOnTheFlySecurableOperation = AdministrationSecurableOperations.AddOnTheFlyLocation;
                    dialog.HelpContextId = 3006;
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        // The as cast yields null, rather than throwing, when the selected entity
                        // is not a LocationInfo.
                        var selectedLocationInfo = dialog.SelectedEntity as LocationInfo;
                        // The session starts unconnected; Connect returns the connected session,
                        // and storing it back in dbSession makes the finally block close that one.
                        var dbSession = DBSession.OpenNew(TDE.Credentials);
                        var failedAssets = new IdCollection();
                        var editRightNotGrantedAssets = new IdCollection();
                        var editableAssets = new IdCollection();
                        try
                        {
                            using (dbSession = dbSession.Connect())
                            {
                                // CheckEditRights fills both out collections, replacing the empty
                                // ones created above; only editableAssets goes to the batch
                                // change.
                                InventoryAddIn.Instance.InventoryModule.CheckEditRights(dbSession, SelectedActiveAssetIds, out editableAssets, out editRightNotGrantedAssets);
                                // failedAssets is passed by ref so the service can hand back the
                                // ids it could not change.
                                InventoryAddIn.Instance.InventoryModule.Service.ChangeAssetLocationInBatch(dbSession, editableAssets, selectedLocationInfo, false, ref failedAssets);
                                // Assets without edit rights are counted as failures too, so the
                                // outcome report covers every active selected asset.
                                failedAssets.AddRange(editRightNotGrantedAssets);
                                dbSession.SaveChanges();
                            }
                        }
                        finally
                        {
                            dbSession.Close();
                        }

                        var statusMessageFormat = InventoryAddIn.Instance.Localizer.GetLabelLocalized(InventoryMenuBarKeys.ChangeAssociatedLocationId);

                        // Formatting with "{0}" just yields the localized label as a string;
                        // ShowOutcomes receives both the full active selection and the failed ids.
                        ShowOutcomes(String.Format("{0}", statusMessageFormat), SelectedActiveAssetIds, failedAssets);

                        // The event is raised with all active selected ids, including those that
                        // failed or lacked edit rights.
                        InventoryAddIn.Instance.InventoryModule.Events.AssetsUpdated(this, SelectedActiveAssetIds);
                    }
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void ChangeAssociatedLocation(DBSession dbSession, Asset asset, LocationInfo locationInfo)
        {
            asset.Location = locationInfo;
            InventoryAddIn.Instance.InventoryModule.Service.PersistAsset(dbSession, asset);
        }
    }
}
