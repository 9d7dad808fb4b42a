/*
 * Sets or clears the scheduled audit eligible flag on the selected active assets, acting only on
 * computers. The command is enabled only when at least one selected active asset is a computer.
 * When run, it splits the active assets into computers and non-computers, checks edit rights on
 * the computers, and changes the flag in one batch inside a session. It then reports the outcome
 * and raises an assets updated event. The requested state comes from
 * ToggleScheduledAuditEligibleCommandEventArgs and defaults to true for any other argument type.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.WinForms.Controls;
using BrariVan.Business.Inventory;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Licensing;
using BrariVan.Core.Security;
using BrariVan.Core.ServiceManagement;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// Command handler for toggling an asset's scheduled audit eligible flag
    /// </summary>
    [CommandHandler("ToggleScheduledAuditEligible")]
    public sealed class ToggleScheduledAuditEligibleCommand : AssetCommand
    {
        /// <summary>
        /// Localizer label ids for the outcome display: the action text, and the label for
        /// non-computer assets.
        /// </summary>
        private const Int32 OutcomeActionMetadataId = 6700;
        private const Int32 NonComputerAssetsMetadataId = 6699;

        /// <summary>
        /// See <see cref="AssetCommand.ErrorCode"/>
        /// </summary>
        protected override ErrorCode ErrorCode
        {
            get { return InventoryModuleErrorCode.ToggleScheduledAuditEligible; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="module">The parent module</param>
        public ToggleScheduledAuditEligibleCommand(ApplicationModule module)
            : base(module)
        {
        }

        /// <summary>
        /// See <see cref="AssetCommand.AuthorizeCommand"/>
        /// </summary>
        protected override void AuthorizeCommand()
        {
            // Both checks run: the user needs the audit operation right and the schedule audits
            // license item.
            ValidateExecutionAuthorization(InventorySecurableOperations.Audit);
            ValidateLicense(LicenseItemName.ScheduleAudits);
        }

        /// <summary>
        /// See <see cref="ApplicationCommand.IsEnablingPrerequisiteMet"/>
        /// </summary>
        protected override bool IsEnablingPrerequisiteMet
        {
            get
            {
                IdCollection activeAssetIds = SelectedActiveAssetIds;
                bool assetsAreSelected = false;
                bool computersWerePresent = false;
                // An empty selection, or a selection with no active assets, disables the command
                // before the type scan.
                if (SelectedAssetsCount > 0)
                {
                    if (activeAssetIds.Count == 0)
                    {
                        return (false);
                    }
                    else
                    {
                        assetsAreSelected = true;
                    }
                }
                else
                {
                    return (false);
                }

                //See if any of the selected assets are computers
                for (Int32 index = 0; index < SelectedAssetIds.Count; index++)
                {
                    // SelectedAssetTypes and SelectedAssetIds are read at the same index, so entry
                    // i of each must describe the same asset.
                    AssetTypeInfo tempAssetType = SelectedAssetTypes[index];
                    Int32 tempAssetId = SelectedAssetIds[index];
                    if (activeAssetIds.Contains(tempAssetId) &&
                        tempAssetType.IsComputer)
                    {
                        computersWerePresent = true;
                    }
                }

                // The earlier true is overwritten here, so the result depends only on the computer
                // scan. For example, three selected assets, two of them active and one of those a
                // computer, give true; if both active assets are non-computers, the result is
                // false.
                assetsAreSelected = computersWerePresent;
                return assetsAreSelected;
            }
        }

        /// <summary>
        /// See <see cref="ApplicationCommand.ExecuteCore"/>
        /// </summary>
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            using (WaitCursor waitCursor = new WaitCursor())
            {
                IdCollection activeAssetIds = SelectedActiveAssetIds;
                if (activeAssetIds.Count == 0)
                {
                    return;
                }

                Boolean scheduledAuditEligible = true;
                if (args is ToggleScheduledAuditEligibleCommandEventArgs)
                {
                    scheduledAuditEligible = (args as ToggleScheduledAuditEligibleCommandEventArgs).ScheduledAuditEligibleFlagState;
                }

                InventoryAddIn addIn = InventoryAddIn.Instance;

                // Also sets the cursor directly; the outer finally resets it to the default even
                // if the session work throws.
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    DBSession session = DBSession.OpenNew(this.Module.Application.Credentials);

                    IdCollection successfullyProcessedIds = new IdCollection();
                    IdCollection nonComputerAssetIds = new IdCollection();

                    IdCollection assetIdsToProcess = new IdCollection();
                    IdCollection accessDeniedAssetIds = new IdCollection();
                    IdCollection computerAssetIds = new IdCollection();

                    // Inactive selected assets are skipped. Only computers go on to the rights
                    // check, and non-computers are kept for the not-supported part of the outcome.
                    for (Int32 index = 0; index < SelectedAssetTypes.Count; index++)
                    {
                        if (activeAssetIds.Contains(SelectedAssetIds[index]))
                        {
                            AssetTypeInfo tempAssetType = SelectedAssetTypes[index];
                            if (tempAssetType.IsComputer)
                            {
                                computerAssetIds.Add(SelectedAssetIds[index]);
                            }
                            else
                            {
                                nonComputerAssetIds.Add(SelectedAssetIds[index]);
                            }
                        }
                    }

                    try
                    {
                        // Connect's result replaces session, so the finally below closes the
                        // connected session even when the rights check, batch change or save
                        // throws.
                        using (session = session.Connect())
                        {
                            // Splits the computer ids into those the user may edit and those
                            // denied. Only the editable ones go to the batch change, which adds to
                            // successfullyProcessedIds through ref.
                            InventoryAddIn.Instance.InventoryModule.CheckEditRights(session, computerAssetIds, out assetIdsToProcess, out accessDeniedAssetIds);
                            
                            addIn.InventoryModule.Service.ChangeAssetScheduledAuditEligibleInBatch(session, assetIdsToProcess, scheduledAuditEligible, false, ref successfullyProcessedIds);
                            // Denied ids are appended to the same list, so ShowOutcomes receives
                            // them among the processed ids.
                            successfullyProcessedIds.AddRange(accessDeniedAssetIds);
                            session.SaveChanges();
                        }
                    }
                    finally
                    {
                        session.Close();
                    }

                    String outcomeActionLabel = InventoryAddIn.Instance.Localizer.GetLabelLocalized(OutcomeActionMetadataId);
                    String nonComputerAssetsLabel = InventoryAddIn.Instance.Localizer.GetLabelLocalized(NonComputerAssetsMetadataId);
                    String[] operationNotSupportedMessages = new String[] { nonComputerAssetsLabel };
                    IdCollection[] operationNotSupportedIds = new IdCollection[] { nonComputerAssetIds };
                    // ShowOutcomes receives all active ids and the processed list, plus the
                    // non-computer ids paired with their label as not supported.
                    ShowOutcomes(String.Format("{0}",outcomeActionLabel), activeAssetIds, successfullyProcessedIds,operationNotSupportedMessages, operationNotSupportedIds);

                    // The event carries every active id, including non-computers and assets whose
                    // flag was not changed.
                    addIn.InventoryModule.Events.AssetsUpdated(this, activeAssetIds);
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Refreshes the asset grid with a true argument when the handled window closes, and does
        /// nothing if no grid is attached.
        /// </summary>
        private void statusWindow_FormClosed(Object sender, FormClosedEventArgs e)
        {
            if (AssetGrid != null)
            {
                AssetGrid.RefreshData(true);
            }
        }

        /// <summary>
        /// See <see cref="ApplicationCommand.Clone"/>
        /// </summary>
        public override object Clone()
        {
            // The clone shares this command's module, and CloneProperties copies this command's
            // properties onto it.
            ToggleScheduledAuditEligibleCommand clonedCommand = new ToggleScheduledAuditEligibleCommand(this.Module);
            CloneProperties(clonedCommand);
            return clonedCommand;
        }
    }
}
