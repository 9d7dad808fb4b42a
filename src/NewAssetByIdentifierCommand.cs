/*
 * Creates an asset from an identifier typed into NewAssetByIdentifierDialog. If Data names a user,
 * it first searches that user's associated assets and returns a matching asset instead of creating
 * one. Otherwise it builds an asset of the add-in's configured NewAssetByIdentifierAssetType, sets
 * its identifier and name, attaches the user if present, and saves it in a transaction. The result
 * goes to NewEntity and NewEntityInfo; a cancelled dialog clears both and cancels execution.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Business.Inventory;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// Summary description for NewAssetByIdentifierCommand.
    /// </summary>
    [CommandHandler("NewAssetByIdentifier")]
    public sealed class NewAssetByIdentifierCommand : CreateEntityCommand
    {
        public NewAssetByIdentifierCommand( ApplicationModule module )
            : base( module )
        {
        }

        protected override void AuthorizeCommand()
        {
            ValidateExecutionAuthorization( InventorySecurableOperations.AddAsset );
        }

        [SuppressMessage( "Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "dbSession is disposed when closed" )]
        protected override void ExecuteCore( object sender, CommandExecutionEventArgs args )
        {
            using ( var dialog = new NewAssetByIdentifierDialog() )
            {
                var dialogResult = dialog.ShowDialog();
                if ( dialogResult == DialogResult.OK )
                {
                    // The session opened here is closed in the outer finally. The using below
                    // reassigns dbSession to the connected session, so Close acts on whichever
                    // session the variable last held.
                    DBSession dbSession = DBSession.OpenNew( TDE.Credentials );
                    try
                    {
                        using ( dbSession = dbSession.Connect() )
                        {
                            // Every path through this block, including the early return for an
                            // existing asset, reaches EndAutoLogActivity in the finally.
                            dbSession.BeginAutoLogActivity( (int)InventoryActivityType.AssetCreated );
                            try
                            {
                                // If the user is associated with the specified identifier, try to locate and select it 
                                User user = null;
                                if ( Data != null )
                                {
                                    user = AdministrationAddIn.Instance.AdministrationModule.Service.GetUser( dbSession, Data );

                                    // Get the assets associated with the user
                                    AssetCollection assets = InventoryAddIn.Instance.InventoryModule.Service.GetAssociatedAssets( dbSession, user );
                                    
                                    // Select the asset with the identifier
                                    foreach ( Asset asset in assets )
                                    {
                                        // Matching uses the current culture ignoring case, so a
                                        // typed "pc-01" matches an existing "PC-01". The first
                                        // match wins, and the method returns without saving
                                        // anything.
                                        if ( asset.Identifier.Equals( dialog.AssetName, StringComparison.CurrentCultureIgnoreCase ) )
                                        {
                                            NewEntity = asset;
                                            NewEntityInfo = RefreshInfoObject( asset.Id );
                                            return;
                                        }
                                    }
                                }
        
                                // Get the asset type info for the configured new asset
                                AssetTypeInfo assetTypeInfo = InventoryAddIn.Instance.InventoryModule.Service.GetAssetTypeInfo( dbSession, InventoryAddIn.Instance.NewAssetByIdentifierAssetType );

                                // Build a new asset
                                Asset newAsset = InventoryAddIn.Instance.InventoryModule.Service.BuildAsset( dbSession, assetTypeInfo );
                                newAsset.Identifier = dialog.AssetName;
                                // The name is copied from the identifier, so both carry the dialog
                                // text.
                                newAsset.Name = newAsset.Identifier;
                                if ( user != null )
                                {
                                    newAsset.User = user;
                                    // HandleUserChanged runs after User is assigned, so the
                                    // service sees the asset already linked to that user.
                                    InventoryAddIn.Instance.InventoryModule.Service.HandleUserChanged( dbSession, newAsset, user );
                                }

                                // Save the new asset
                                try
                                {
                                    dbSession.BeginTransaction();
                                    InventoryAddIn.Instance.InventoryModule.Service.PersistAsset( dbSession, newAsset );
                                    // NewEntity and NewEntityInfo are set only after the commit,
                                    // so a failed save leaves them unchanged.
                                    dbSession.CommitTransaction();

                                    NewEntity = newAsset;
                                    NewEntityInfo = RefreshInfoObject( newAsset.Id );

                                }
                                catch ( Exception )
                                {
                                    // Rollback is attempted only while a transaction is still
                                    // open; the original exception is then rethrown unchanged.
                                    if ( dbSession.CurrentTransaction != null )
                                    {
                                        dbSession.RollbackTransaction();
                                    }
                                    throw;
                                }
                            }
                            finally
                            {
                                dbSession.EndAutoLogActivity();
                            }
                        }
                    }
                    finally
                    {
                        dbSession.Close();
                    }
                }
                else
                {
                    NewEntity = null;
                    NewEntityInfo = null;
                    // Setting Cancel on the args signals that the command created nothing.
                    args.Cancel = true;
                }
            }
        }

        protected override object GetInfoObject( DBSession dbSession, int Id )
        {
            // Loads the asset info object for an asset id through the inventory service.
            return InventoryAddIn.Instance.InventoryModule.Service.GetAssetInfo( dbSession, Id );
        }

        public override object Clone()
        {
            var c = new NewAssetByIdentifierCommand( Module );
            CloneProperties( c );
            return c;
        }

        protected override ErrorCode ErrorCode
        {
            get
            {
                return InventoryModuleErrorCode.NewAssetByIdentifier;
            }
        }
    }
}
