using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Inventory;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.BOM;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// A command to retire the current asset.
    /// </summary>
    /// <remarks>
    /// <para><b>Input:</b> null </para>
    /// <para><b>Output:</b> null </para>
    /// <para><b>Dependencies:</b> Active document is a Assets or a grid in Asset Manager or Computer Monitoring.</para>
    /// </remarks>
    [CommandHandler("RetireAsset")]
    public sealed class RetireAssetCommand : AssetCommand
    {
        #region Constants
        /// <summary>
        /// The list stops after this many names.
        /// </summary>
        private const Int32 MaximumAssetsToShowInList = 5;
        private const string UnorderedListBullet = "  * ";
        private const Int32 AssetsOpenInEditorsDialogTitleMetadataId = 8522;
        private const Int32 AssetsOpenInEditorsDialogMessageMetadataId = 8523;
        private const Int32 MoreAssetsIndicatorMetadataId = 726;
        #endregion

        private Asset _asset;
        private String _moreAssetsIndicator;

        #region ApplicationCommand Overrides

        /// <summary>
        /// Gets <c>ErrorCode</c> to handle Exceptions from the different operations of the Command.
        /// </summary>
        protected override ErrorCode ErrorCode
        {
            get { return InventoryModuleErrorCode.RetireAssets; }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets the asset related to the command.
        /// </summary>
        private Asset Asset
        {
            get
            {
                // The asset is cached until ExecuteCore clears it, and it stays null when the
                // active window is not an editor.
                if (_asset == null)
                {
                    // Only an active AssetDetailWindow gives an asset; another editor type
                    // leaves it null.
                    if (TDE.ActiveWindow is IEditor && TDE.ActiveEditor is AssetDetailWindow)
                    {
                        _asset = ((AssetDetailWindow)TDE.ActiveEditor).Asset;
                    }
                }
                return _asset;
            }
        }

        /// <summary>
        /// Gets the string used when more items need to be included in the list
        /// than the maximum since performance is effected when the list is makes
        /// large.
        /// </summary>
        private String MoreAssetsIndicator
        {
            get
            {
                // Localized once on first use and then reused for the life of the command.
                if (_moreAssetsIndicator == null)
                {
                    _moreAssetsIndicator = InventoryAddIn.Localizer.GetLabelLocalized(RetireAssetCommand.MoreAssetsIndicatorMetadataId);
                }
                return _moreAssetsIndicator;
            }
        }

        #endregion

        /// <summary>
        /// Main constructor for <c>RetireAssetCommand</c> class.
        /// </summary>
        /// <param name="module">The module for which the command should be built.</param>
        public RetireAssetCommand(ApplicationModule module)
            : base (module)
        { }
        
        /// <summary>
        /// Validates user's authorization level for executing the command
        /// </summary>
        protected override void AuthorizeCommand()
        {
            base.ValidateExecutionAuthorization(InventorySecurableOperations.DeleteAsset);
        }

        /// <summary>
        /// Gets a value indicating whether all the prerequisites to enable the command 
        /// are met.
        /// </summary>
        protected override bool IsEnablingPrerequisiteMet
        {
            get
            {
                return CanRetireSelectedAsset;
            }
        }

        /// <summary>
        /// Handles the execution of the command
        /// </summary>
        /// <param name="sender">Object executing the command</param>
        /// <param name="args">Execution object arguments</param>
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            try
            {
                if (AssetGrid == null && this.Asset == null)
                {
                    throw new InvalidOperationException("Asset grid and asset are null");
                }

                IdCollection selectedAssetIds = this.SelectedActiveAssetIds;
                if (selectedAssetIds == null)
                {
                    throw new NullReferenceException("selectedAssetIds is null");
                }

                // An empty selection cancels the command without showing a dialog, so the MRU list
                // is not updated.
                if (selectedAssetIds.Count == 0)
                {
                    args.Cancel = true;
                    return;
                }

                using (WaitCursor wc = new WaitCursor())
                {
                    // When the user refuses to close open editors, the command is cancelled and
                    // the retire dialog never opens.
                    if (selectedAssetIds.Count > 0 && this.IsOkToRetireAssetsOpenedByUser(selectedAssetIds))
                    {
                        RetireAssetDialog retireAssetDialog = new RetireAssetDialog(selectedAssetIds);

                        try
                        {                            
                            DialogResult dialogResult = retireAssetDialog.ShowDialog();

                            if (dialogResult != DialogResult.OK)
                            {
                                args.Cancel = true;
                            }
                        }
                        finally
                        {
                            retireAssetDialog.Dispose();
                        }
                    }
                    else
                    {
                        args.Cancel = true;
                    }
                }
            }
            finally
            {
                // The cached asset is cleared after every run, even a failed one, so the next run
                // reads the editor that is active then.
                _asset = null;
            }
        }

        /// <summary>
        /// Closes all open asset editors if the user wants to close them.
        /// </summary>
        /// <param name="selectedAssetIds">The ids of the selected tracked assets.</param>
        /// <returns>true if none of the assets is opened by the user or
        /// if the assets are opened by the user and the user decides
        /// to close them.</returns>
        private Boolean IsOkToRetireAssetsOpenedByUser(IdCollection selectedAssetIds)
        {
            // When the command runs from an asset detail window, no other editors are checked or
            // closed.
            if (TDE.ActiveWindow is AssetDetailWindow)
            {
                return true;
            }

            Boolean retVal = true;
            Dictionary<AssetDetailWindow, String> assetsOpenByUser = 
                GetAssetsOpenedByUser( selectedAssetIds );

            retVal = this.IsOkToRetireAssetsOpenedInEditors(assetsOpenByUser);

            if (retVal)
            {
                // Editors holding the selected assets are closed only after the user agrees, so
                // unsaved changes are not lost without asking.
                AssetCommand.CloseAssetDetailWindows(assetsOpenByUser);
            }

            return retVal;
        }

        /// <summary>
        /// Verify if user wants to open asset editor for the assets that are currently open.
        /// </summary>
        /// <param name="assetsOpenByUser">Assets that are open by the user</param>
        /// <returns>true if ok to retire these assets; otherwise false</returns>
        private Boolean IsOkToRetireAssetsOpenedInEditors(Dictionary<AssetDetailWindow, String> assetsOpenByUser)
        {
            Boolean retVal = true;
            if (assetsOpenByUser.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                Int32 counter = 0;
                foreach (String assetName in assetsOpenByUser.Values)
                {
                    // At most MaximumAssetsToShowInList names are listed (counter 0 to 4) before
                    // the indicator line is added.
                    if (counter >= RetireAssetCommand.MaximumAssetsToShowInList)
                    {
                        sb.Append(RetireAssetCommand.UnorderedListBullet).AppendLine(
                            this.MoreAssetsIndicator);
                        break;
                    }
                    sb.Append(RetireAssetCommand.UnorderedListBullet).AppendLine(assetName);
                    counter++;
                }

                DialogResult answer =
                    this.InventoryAddIn.ShowDialog(RetireAssetCommand.AssetsOpenInEditorsDialogMessageMetadataId,
                        RetireAssetCommand.AssetsOpenInEditorsDialogTitleMetadataId, MessageBoxButtons.YesNo,
                        MessageBoxIcon.Warning, sb.ToString());
                // Any answer other than Yes blocks the retire, and an empty dictionary skips the
                // prompt and allows it.
                retVal = answer == DialogResult.Yes;
            }
            return retVal;
        }

        #region Clone

        /// <summary>
        /// Clones the initial properties of this command to a new command.
        /// </summary>        
        public override Object Clone()
        {
            RetireAssetCommand command = new RetireAssetCommand(this.Module);
            CloneProperties(command);
            return command;
        }
        #endregion
    }

}
