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

    /// <summary>
    /// Changes the department of every selected active asset in one batch, after the user picks a
    /// department in a search dialog.
    /// </summary>
    [CommandHandlerAttribute("ChangeAssetDepartment")]
    public sealed class ChangeAssetDepartmentCommand : AssetCommand
    {
        /// <summary>
        /// Label of the Edit menu item "Change Associated Department", also used as the action
        /// description in the outcome dialog.
        /// </summary>
        private const int ChangeAssociatedDepartmentMetadataId = 562;

        protected override ErrorCode ErrorCode
        {
            get { return InventoryModuleErrorCode.ChangeAssetDepartment; }
        }

        public ChangeAssetDepartmentCommand(ApplicationModule module)
            : base(module)
        {
        }

        protected override void AuthorizeCommand()
        {
            ValidateExecutionAuthorization(InventorySecurableOperations.EditAsset);
        }

        /// <summary>
        /// With several assets selected, enabled as long as at least one is active; with exactly
        /// one, enabled only if that asset can be modified.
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
            var clone = new ChangeAssetDepartmentCommand(Module);
            base.CloneProperties(clone);
            return clone;
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // Nothing to update when no selected asset is active, so no dialog is shown.
            if (SelectedActiveAssetIds.Count == 0)
                return;

            Cursor.Current = Cursors.WaitCursor;
            try
            {
                using (var dialog = new EntitySearchDialog())
                {
                    dialog.EntitySearchItem = AdministrationSearchItems.DepartmentEntitySearchItem;
                    dialog.AddOnTheFlySecurableOperation = AdministrationSecurableOperations.AddOnTheFlyDepartment;
                    dialog.HelpContextId = 3005;
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        var selectedDepartmentInfo = dialog.SelectedEntity as DepartmentInfo;
                        var dbSession = DBSession.OpenNew(TDE.Credentials);
                        var failedAssets = new IdCollection();
                        var editRightNotGrantedAssets = new IdCollection();
                        var editableAssets = new IdCollection();
                        try
                        {
                            // The connected session replaces dbSession, so the finally block
                            // closes the connected one.
                            using (dbSession = dbSession.Connect())
                            {
                                // Only the assets the user may edit reach the batch change; the
                                // denied ones are reported as failures with the batch's own.
                                InventoryAddIn.Instance.InventoryModule.CheckEditRights(dbSession, SelectedActiveAssetIds, out editableAssets, out editRightNotGrantedAssets);
                                InventoryAddIn.Instance.InventoryModule.Service.ChangeAssetDepartmentInBatch(dbSession, editableAssets, selectedDepartmentInfo, false, ref failedAssets);
                                failedAssets.AddRange(editRightNotGrantedAssets);
                                dbSession.SaveChanges();
                            }
                        }
                        finally
                        {
                            dbSession.Close();
                        }

                        var statusMessageFormat = InventoryAddIn.Instance.Localizer.GetLabelLocalized(ChangeAssociatedDepartmentMetadataId);

                        // Outcomes are reported against the whole active selection, so failures
                        // are shown as a subset of it.
                        ShowOutcomes(String.Format("{0}", statusMessageFormat), SelectedActiveAssetIds, failedAssets);

                        // Raised for the full active selection, including failed assets, so views
                        // refresh all of them.
                        InventoryAddIn.Instance.InventoryModule.Events.AssetsUpdated(this, SelectedActiveAssetIds);
                    }
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
    }
}
