/*
 * Creates a new asset type under a parent type and saves it. The parent comes from Parent if a
 * caller set it, and otherwise from SelectParentType. SelectParentType shows a plain type picker,
 * or, when invoked from an asset detail window, a picker given that asset's system type. The
 * proposed name is cut to its last " > " segment, AssetTypeDialog edits the new type, and on OK
 * the type is persisted, saved, announced through AssetTypeChanged and exposed as NewEntity and
 * NewEntityInfo. Cancelling clears those results and cancels the command args. _parent is reset at
 * the end, so the next run asks again.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    using System;
    using System.Windows.Forms;
    using BrariVan.Application.Framework.AOM;
    using BrariVan.Application.Framework.WinForms;
    using BrariVan.Application.TechnicianClient.AddIn.Administration;
    using BrariVan.Core.BOM.Inventory;
    using BrariVan.Core.DataAccess;
    using BrariVan.Framework.ErrorHandling;
    using BrariVan.Business.Inventory;

    [CommandHandlerAttribute("NewAssetType")]
    public sealed class NewAssetTypeCommand : CreateEntityCommand
    {
        /// <summary>
        /// This is set through Parent or by SelectParentType, and cleared at the end of
        /// ExecuteCore.
        /// </summary>
        private AssetType _parent;

        protected override ErrorCode ErrorCode
        {
            get { return InventoryModuleErrorCode.NewAssetType; }
        }

        public AssetType Parent
        {
            get { return _parent; }
            set { _parent = value; }
        }

        public NewAssetTypeCommand(ApplicationModule module)
            : base(module)
        {
        }

        protected override void AuthorizeCommand()
        {
            ValidateAdministratorAuthorizationOrOperation(InventorySecurableOperations.AddOnTheFlyAssetType);
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // Select the parent Asset if one is not already known
            if (_parent == null)
            {
                // sender is cast with as, so a sender that is not a UserControl arrives as null
                // and SelectParentType falls back to the plain picker.
                if (!SelectParentType(sender as UserControl))
                {
                    // Setting Cancel tells the caller that no type was created.
                    args.Cancel = true;
                    return;
                }
            }

            // Reached when the parent prompt returned true without choosing one, e.g. when the
            // asset's type is missing from the cache.
            if (_parent == null)
            {
                throw new BrariVan.Application.Framework.AOM.CommandException(InventoryModuleErrorCode.NoParentAssetType);
            }

            if (!string.IsNullOrEmpty(EntityName))
            {
                // Only the text after the last " > " is kept; for example, "Hardware > Printers"
                // becomes "Printers". Because the check is > 0, a name that starts with the
                // separator is left unchanged.
                var lastSeparatorIndex = EntityName.LastIndexOf(" > ");
                if (lastSeparatorIndex > 0)
                    EntityName = EntityName.Substring(lastSeparatorIndex + 3);
            }
            var newType = new AssetType();
            newType.Name = EntityName;

            // newType is the object persisted when the dialog returns OK.
            var dialog = new AssetTypeDialog(newType, _parent, EditableObjectChangeType.Creation);

            var result = dialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                var dbSession = DBSession.OpenNew(TDE.Credentials);
                try
                {
                    using (var connectedDBSession = dbSession = dbSession.Connect())
                    {
                        // The type is persisted and saved before the event is raised, and
                        // GetAssetTypeInfo then reads its info in the same session using
                        // newType.Id.
                        InventoryAddIn.Instance.InventoryModule.Service.PersistAssetType(dbSession, newType);
                        dbSession.SaveChanges();

                        InventoryAddIn.Instance.InventoryModule.Events.AssetTypeChanged(sender, new AssetTypeChangeEventArgs(newType, EditableObjectChangeType.Creation));

                        // Update objects for the base Create New (sets this.NewEntity and this.NewEntityInfo, so that editors can mutate the name fields after executing the command)
                        this.NewEntity = newType;
                        this.NewEntityInfo = InventoryAddIn.Instance.InventoryModule.Service.GetAssetTypeInfo(dbSession, newType.Id);
                    }
                }
                finally
                {
                    dbSession.Close();
                }
            }
            else
            {
                // User canceled
                this.NewEntity = null;
                this.NewEntityInfo = null;
                args.Cancel = true;
            }

            // This reset keeps a Parent set for this run from carrying over into the next
            // execution of this instance.
            _parent = null;
        }

        private bool SelectParentType(UserControl sender)
        {
            // Only a sender whose parent form is an AssetDetailWindow gets the picker based on
            // that window's asset.
            AssetDetailWindow detailWindow = null;
            if (sender != null)
            {
                detailWindow = sender.ParentForm as AssetDetailWindow;
            }

            if (detailWindow == null)
            {
                // Just return whatever the dialog returns if this is not coming from 
                // the asset details window.
                AssetTypeSelectionDialog selectionDialog = new AssetTypeSelectionDialog(null);
                DialogResult selectionResult = selectionDialog.ShowDialog();
                selectionDialog.Dispose();
                if (selectionResult != DialogResult.OK)
                    return false;
                _parent = selectionDialog.AssetType;
                return true;
            }

            AssetTypeInfo assetTypeInfo = detailWindow.Asset.Type;
            AssetType parentAssetType = AdministrationAddIn.Instance.DataCache.AssetTypes.FindAssetTypeById(assetTypeInfo.Id);
            // A null result from FindAssetTypeById ends the selection here, before any database
            // session is opened.
            if (parentAssetType == null)
                return true;

            bool canChangeSystemAssetType = false;
            var dbSession = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (var connectedDBSession = dbSession = dbSession.Connect())
                {
                    // The session is used only for this check and is closed before the picker is
                    // shown.
                    canChangeSystemAssetType = InventoryAddIn.Instance.InventoryModule.Service.CanChangeSystemAssetType(dbSession, detailWindow.Asset);
                }
            }
            finally
            {
                dbSession.Close();
            }
            // If the service allows changing the system asset type, the picker gets null, just as
            // when the command is not called from a detail window; otherwise it gets the cached
            // type's SystemAssetType.
            AssetType systemAssetType = canChangeSystemAssetType == true ? null : parentAssetType.SystemAssetType;

            AssetTypeSelectionDialog dialog = new AssetTypeSelectionDialog(systemAssetType);
            DialogResult result = dialog.ShowDialog();
            dialog.Dispose();
            if (result == DialogResult.OK)
            {
                _parent = dialog.AssetType;
            }
            else
            {
                return false;
            }

            return true;
        }

        public override object Clone()
        {
            var clone = new NewAssetTypeCommand(Module);
            this.CloneProperties(clone);
            return clone;
        }
    }
}
