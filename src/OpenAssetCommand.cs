/*
 * Command that opens one or more assets in editors. ExecuteCore prefers Asset objects passed in
 * ArgumentList and otherwise falls back to the ids in SelectedAssetIds; above a threshold it asks
 * the user to confirm, then opens each item through the inventory module, locking Asset objects
 * first. Any exception during opening is rethrown wrapped in an ApplicationErrorException. The
 * command is enabled when at least one asset is selected and needs the view-asset permission.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Inventory;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// The ApplicationCommandHandler that implements the Open Asset command.
    /// </summary>
	[CommandHandler("OpenAsset")]
    public sealed class OpenAssetCommand : AssetCommand
	{
        #region Metadata Ids
        private const int _WarnOnEditingManyRowsMessageMetadataId = 798;
        private const int _WarnOnEditingManyRowsMessageTitleMetadataId = 797;
        #endregion Metadata Ids

        #region constants
        /// <summary>
        /// Counts strictly above this ask for confirmation: 5 selected items open without a prompt,
        /// 6 show the warning.
        /// </summary>
        private const int _WarnOnEditingManyRowsThreshold = 5;
        #endregion constants

        #region Properties

        /// <summary>
        /// Returns null, not an empty list, when there are no arguments or they are an
        /// IdCollection, which makes ExecuteCore use ids instead; non-Asset arguments are skipped,
        /// so arguments holding no Asset give an empty list. A new list is built on every read.
        /// </summary>
        private List<Asset> SelectedAssets
        {
            get
            {
                if (ArgumentList != null && ArgumentList.Count > 0 && !(ArgumentList is IdCollection))
                {
                    List<Asset> assets = new List<Asset>();
                    foreach (object argument in ArgumentList)
                    {
                        if(argument != null && argument is Asset)
                            assets.Add((Asset)argument);
                    }

                    return assets;
                }
                return null;
            }
        }

        protected override ErrorCode ErrorCode
        {
            get { return InventoryModuleErrorCode.OpenAsset; }
        }

        #endregion

        public OpenAssetCommand(ApplicationModule module)
            : base(module)
		{
		}

        #region Overrides

        protected override void AuthorizeCommand()
        {
            ValidateExecutionAuthorization(InventorySecurableOperations.ViewAsset);
        }

        protected override bool IsEnablingPrerequisiteMet
        {
            get
            {
                bool prerequisiteMet = false;

                if (SelectedAssetsCount >= 1)
                {
                    prerequisiteMet = true;
                }

                return prerequisiteMet;
            }
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // Processes pending window messages before the dialog or wait cursor appears.
            System.Windows.Forms.Application.DoEvents();
            IList selectedItems;

            //decide whether to use the assets themselves
            if(SelectedAssets != null)
            {
                selectedItems = SelectedAssets;
            }
            else
            {
                selectedItems = SelectedAssetIds;
            }


            if (selectedItems.Count > _WarnOnEditingManyRowsThreshold)
            {
                DialogResult warnWithManyRowsResult = InventoryAddIn.ShowDialog(
                    _WarnOnEditingManyRowsMessageMetadataId, 
                    _WarnOnEditingManyRowsMessageTitleMetadataId,
                    MessageBoxButtons.YesNo, 
                    MessageBoxIcon.Warning, 
                    SelectedAssetIds.Count);
                
                // Only No returns early; any other result continues to the opening loop.
                if (warnWithManyRowsResult == DialogResult.No)
                {
                    return;
                }
            }

            using (new WaitCursor())
            {
                try
                {
                    foreach (object selected in selectedItems)
                    {
                        // Asset objects are locked before opening; bare ids are opened by id with
                        // no lock call here, and the int cast throws for any other item type.
                        if (selected is Asset)
                        {
                            InventoryAddIn.Instance.InventoryModule.Lock(selected as Asset);
                            InventoryAddIn.Instance.InventoryModule.OpenAsset(selected as Asset);
                        }
                        else
                        {
                            InventoryAddIn.Instance.InventoryModule.OpenAsset((int) selected);
                        }
                    }
                }
                catch (Exception exception)
                {
                    // The caught exception is passed to the wrapper together with Data; an
                    // exception partway through leaves the assets already opened still open.
                    throw new ApplicationErrorException(exception, CommandErrorCode.InvalidPropertyValue, Data);
                }
            }
        }
        #endregion

        #region Cloning

        public override object Clone()
        {
            OpenAssetCommand clone = new OpenAssetCommand(Module);
            CloneProperties(clone);
            return clone;
        }
        #endregion
    }
}
