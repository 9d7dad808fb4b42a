/*
 * Creates a new asset of a type the user picks and opens it, without saving anything in this
 * command. After AssetTypeSelectionDialog returns OK, a short-lived session loads the type's
 * AssetTypeInfo. The service then builds an asset from that info, and the session is closed before
 * any UI work. The asset is wrapped in an AssetEntity marked as a creation and activated. When
 * timing logging is on, the elapsed time is logged and shown in the status bar.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    using System;
    using System.Windows.Forms;
    using BrariVan.Application.Framework.AOM;
    using BrariVan.Application.Framework.WinForms;
    using BrariVan.Core.BOM;
    using BrariVan.Core.BOM.Inventory;
    using BrariVan.Core.DataAccess;
    using BrariVan.Framework.ErrorHandling;
    using BrariVan.Utility.Common;
    using BrariVan.Utility.Common.Logging;
    using BrariVan.Business.Inventory;

    [CommandHandlerAttribute("NewAsset")]
    public sealed class NewAssetCommand : CreateEntityCommand
    {
        protected override ErrorCode ErrorCode
        {
            get { return InventoryModuleErrorCode.NewAsset; }
        }

        public NewAssetCommand(ApplicationModule module)
            : base(module)
        {
        }

        protected override void AuthorizeCommand()
        {
            ValidateExecutionAuthorization(InventorySecurableOperations.AddAsset);
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            var typeDialog = new AssetTypeSelectionDialog(AssetTypeSelectionMode.CreatingNewAsset);
            var typeResult = typeDialog.ShowDialog();
            typeDialog.Dispose();
            // Any result but OK ends the command without opening a database session.
            if (typeResult == DialogResult.OK)
            {
                var stopwatch = new Stopwatch();

                var assetType = typeDialog.AssetType;
                var dbSession = DBSession.OpenNew(TDE.Credentials);
                AssetTypeInfo assetTypeInfo;
                Asset asset;
                try
                {
                    // Both variables refer to the connected session, so the finally block closes
                    // the connected one.
                    using (var connectedDBSession = dbSession = dbSession.Connect())
                    {
                        assetTypeInfo = InventoryAddIn.Instance.InventoryModule.Service.GetAssetTypeInfo(dbSession, assetType.Id);

                        asset = InventoryAddIn.Instance.InventoryModule.Service.BuildAsset(dbSession, assetTypeInfo);
                    }
                }
                finally
                {
                    // The null check keeps the finally block from throwing if dbSession ends up
                    // null.
                    if (dbSession != null)
                        dbSession.Close();
                }

                using (var cursor = new WaitCursor())
                {
                    // EditableObjectChangeType.Creation marks the entity as a new object rather
                    // than an edit of a stored one.
                    var entity = new AssetEntity(asset, EditableObjectChangeType.Creation);
                    entity.Activate();

                    // The stopwatch is stopped only after activation, so the timing includes
                    // opening the entity.
                    stopwatch.Stop();
                    if (Log.IsTimingLoggingEnabled)
                    {
                        var message = String.Format("New asset created");
                        Log.Timing(stopwatch, message);
                        TDE.ShowStatus(message + " in " + stopwatch.ElapsedSeconds() + " secs.");
                    }
                }
            }
        }

        public override object Clone()
        {
            var clone = new NewAssetCommand(Module);
            base.CloneProperties(clone);
            return clone;
        }
    }
}
