/*
 * Shows one asset's tracked items in a grid and lets the user add, edit, delete, restore, transfer
 * and promote them. Binding runs in three steps that depend on their order: PreBindPanelToData
 * creates the commands, BindPanelToData fills the grid from GetItems, and PostBindPanelToData sets
 * the command states and marks the panel initialized. Buttons, context menu items, double-click
 * and keys all lead to the same private operations. Each operation calls the inventory module's
 * service inside a database session, then reloads the grid through RefreshTrackedItemsGrid and
 * shows a localized status message. SetControlsEnabledAndDisabled recomputes each command's
 * Enabled flag on every selection change, and the command observers pass that state on to the
 * linked buttons and menu items.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.Licensing;
using BrariVan.Core.Security;

using DevExpress.XtraGrid.Columns;
using BrariVan.Business.Inventory;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;


namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// Displays tracked items assigned the respective asset.
    /// </summary>
    public class TrackedItemsPanel : BrariVanPanel, ITabPanel
    {
        /// <summary>
        /// Holds the context menu strip, the table layout organizer and the binding source created
        /// in InitializeComponent, so Dispose(bool) releases them with it.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// This panel's top level TableLayoutPanel container.
        /// </summary>
        TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// This panel's left button bar container.
        /// </summary>
        FlowLayoutPanel flowLayoutPanel1;
        /// <summary>
        /// Transfers the selected tracked item to another equipment.
        /// </summary>
        BrariVanButton transferButton;
        /// <summary>
        /// Promotes the tracked item to an equipment.
        /// </summary>
        BrariVanButton promoteButton;
        /// <summary>
        /// This panel's right button bar container.
        /// </summary>
        FlowLayoutPanel flowLayoutPanel2;
        /// <summary>
        /// Deletes the selected tracked items.
        /// </summary>
        BrariVanButton deleteButton;
        /// <summary>
        /// Adds a new tracked item.
        /// </summary>
        BrariVanButton addButton;
        /// <summary>
        /// Table layout organizer for this user control.
        /// </summary>
        TableLayoutOrganizer tableLayoutOrganizer1;
        /// <summary>
        /// The asset we're showing tracked items for.
        /// </summary>
        protected Asset _asset;
        /// <summary>
        /// Binding source for the asset.
        /// </summary>
        BindingSource assetBindingSource;
        /// <summary>
        /// The right click menu on the tracked items grid.
        /// </summary>
        protected BrariVanContextMenuStrip trackedItemContextMenuStrip;
        /// <summary>
        /// Menu item for editing an item row.
        /// </summary>
        protected BrariVanToolStripMenuItem editToolStripMenuItem;
        /// <summary>
        /// Menu item for deleting an item row.
        /// </summary>
        protected BrariVanToolStripMenuItem deleteToolStripMenuItem;
        /// <summary>
        /// Menu item for transferring an item.
        /// </summary>
        protected BrariVanToolStripMenuItem transferToolStripMenuItem;
        /// <summary>
        /// Menu item for transferring an item to Unassigned Equipment.
        /// </summary>
        protected BrariVanToolStripMenuItem transferUnassignedToolStripMenuItem;
        /// <summary>
        /// Menu item for promoting an item.
        /// </summary>
        protected BrariVanToolStripMenuItem promoteToolStripMenuItem;
        /// <summary>
        /// Menu item for viewing deleted items.
        /// </summary>
        protected BrariVanToolStripMenuItem viewDeletedItemsToolStripMenuItem;


        /// <summary>
        /// Panel used to hold buttons to prevent toolbar from showing up.
        /// </summary>
        protected Panel panelButtons;


        /// <summary>
        /// Panel for showing the tracked items assigned to the asset predecessor.
        /// </summary>
        protected internal BrariVanGrid trackedItemsGrid;
        /// <summary>
        /// SetUpGrid appends the hidden, default and key field name lists to the grid's active view
        /// definition. The lists are added to, never cleared.
        /// </summary>
        private static readonly string[] TrackedItemsGridHiddenFieldNames = { "Item", "AssetId", "InstalledDate" };
        private static readonly string[] TrackedItemsGridDefaultFieldNames = { "Product", "SerialNumber", "PartNumber" };
        private static readonly string[] TrackedItemsGridKeyFieldNames = { "ItemId", "Product" };

        /// <summary>
        /// InitializeComponent adds this item to the context menu, but SetUpContextMenu removes it
        /// from this panel's menu; its click handler calls RestoreItems.
        /// </summary>
        protected BrariVanToolStripMenuItem restoreToolStripMenuItem;

        /// <summary>
        /// Returned by MetadataId; TabName below is returned by TabPanelName.
        /// </summary>
        private const int TabMetadataId = 91;
        private const string TabName = "trackedItemsTab";
        private const string PriceField = "Price";
        private const string LeasePriceField = "LeasePrice";
        private const string MaintenanceCostField = "MaintenanceCost";


        // Localized label IDs for dialogs and status messages
        private const int DeleteMultipleItemsDialogCaptionId = 683;
        private const int DeleteMultipleItemsDialogMessageId = 684;
        private const int DeleteMultipleItemsStatusbarId = 686;
        private const int DeleteSingleItemDialogCaptionId = 687;
        private const int DeleteSingleItemDialogMessageId = 688;
        private const int DeleteSingleItemStatusbarId = 690;
        private const int TranferredItemsStatusbarId = 821;
        private const int TranferredItemsToUnassignedStatusbarId = 822;
        private const int PromotedItemStatusbarId = 823;
        private const int AddedItemStatusbarId = 824;



        // The commands represent operations that the user can perform
        private BrariVan.Application.Framework.AOM.BasicCommand _transferCommand;
        private BrariVan.Application.Framework.AOM.BasicCommand _transferToUnassignedCommand;
        private BrariVan.Application.Framework.AOM.BasicCommand _promoteCommand;
        private BrariVan.Application.Framework.AOM.BasicCommand _addCommand;
        private BrariVan.Application.Framework.AOM.BasicCommand _deleteCommand;
        private BrariVan.Application.Framework.AOM.BasicCommand _editCommand;

        private CommandObserverCollection _commandObservers;        // observers enable/disable associated user interface object when the state of a command changes

        private bool? _isAuthorizedToTransferItems;                 // authorization flag for transferring items to alternate equipment.
        /// <summary>
        /// Computed on first read and cached. A read-only parent form gives false without asking
        /// security; otherwise the user needs EditAsset permission. The setter overwrites the
        /// cached value directly.
        /// </summary>
        private bool IsAuthorizedToTransferItems
        {
            get
            {
                // The check runs only once, so later changes to ReadOnly or to permissions are not
                // seen unless the setter assigns a new value.
                if (!_isAuthorizedToTransferItems.HasValue)
                    _isAuthorizedToTransferItems = !ParentBrariVanForm.ReadOnly && IsAuthorized(InventorySecurableOperations.EditAsset);

                return _isAuthorizedToTransferItems.Value;
            }
            set { _isAuthorizedToTransferItems = value; }
        }
        private bool? _isAuthorizedToPromoteItems;                 // authorization flag for promoting tracked items to new equipment.
        /// <summary>
        /// Same lazy caching as IsAuthorizedToTransferItems, but promotion needs AddAsset
        /// permission instead of EditAsset, because it creates a new asset.
        /// </summary>
        private bool IsAuthorizedToPromoteItems
        {
            get
            {
                if (!_isAuthorizedToPromoteItems.HasValue)
                    _isAuthorizedToPromoteItems = !ParentBrariVanForm.ReadOnly && IsAuthorized(InventorySecurableOperations.AddAsset);

                return _isAuthorizedToPromoteItems.Value;
            }
            set { _isAuthorizedToPromoteItems = value; }
        }


        private bool _panelIsInitialized;                           // indicates if this panel has been initialized.

        /// <summary>
        /// Keeps the grid view that received the CustomDrawCell handler, so Dispose can unhook it
        /// from that same view.
        /// </summary>
        private BrariVanGridView _activeView = null;
        /// <summary>
        /// Backing field for the TabPage property.
        /// </summary>
        private BrariVanTabPage _tabPage;

        /// <summary>
        /// Perform tasks that need to occur before this panel's controls are bound to data.
        /// </summary>
        protected override void PreBindPanelToData()
        {
            // The commands must exist before PostBindPanelToData sets their Enabled flags in
            // SetControlsEnabledAndDisabled.
            SetUpCommands();
        }

        /// <summary>
        /// Perform tasks that need to occur while this panel's controls are bound to data.
        /// </summary>
        protected override void BindPanelToData()
        {
            // The grid is configured and filled before the binding source receives the asset.
            SetUpGrid();
            assetBindingSource.DataSource = _asset;
        }

        /// <summary>
        /// Perform tasks that need to occur after this panel's controls are bound to data.
        /// </summary>
        protected override void PostBindPanelToData()
        {
            // _panelIsInitialized is set last. Until then RefreshTrackedItemsGrid builds its row
            // collection but does not push it to the grid.
            SetControlsEnabledAndDisabled();
            _panelIsInitialized = true;
        }

        /// <summary>
        /// This method sets up the commands and their associated controls.
        /// </summary>
        private void SetUpCommands()
        {
            // create the command observer collection
            _commandObservers = new CommandObserverCollection();

            // it is necessary to create all these controls because once they are enabled, they remain enabled until the command observer disables them
            // they are reenabled by calling SetControlsEnabledAndDisabled(); when those commands are disabled
            _transferCommand = new BasicCommand("TransferTrackedItem");
            _promoteCommand = new BasicCommand("PromoteTrackedItem");
            _addCommand = new BasicCommand("AddTrackedItem");
            _deleteCommand = new BasicCommand("DeleteTrackedItem");
            _editCommand = new BasicCommand("EditTrackedItem");
            _transferToUnassignedCommand = new BasicCommand("TransferToUnassignedTrackedItem");

            // Here is where we associate all our controls with the their commands via the UiUtils CreateCommandObserver static method.
            UiUtils.CreateCommandObserver(_transferCommand, _commandObservers, transferButton, transferToolStripMenuItem);
            // Each observer ties a command to one or more controls, so setting the command's
            // Enabled flag updates all of them together. Transfer, promote and delete each have a
            // button and a menu item, add has only a button, and edit and transfer-to-unassigned
            // have only a menu item.
            UiUtils.CreateCommandObserver(_promoteCommand, _commandObservers, promoteButton, promoteToolStripMenuItem);
            UiUtils.CreateCommandObserver(_addCommand, _commandObservers, addButton);
            UiUtils.CreateCommandObserver(_deleteCommand, _commandObservers, deleteButton, deleteToolStripMenuItem);
            UiUtils.CreateCommandObserver(_editCommand, _commandObservers, editToolStripMenuItem);
            UiUtils.CreateCommandObserver(_transferToUnassignedCommand, _commandObservers, transferUnassignedToolStripMenuItem);
        }

        /// <summary>
        /// This method returns whether the user has access to a particular operation.
        /// </summary>
        /// <param name="operation"></param>
        /// <returns></returns>
        private static bool IsAuthorized(SecurableOperation operation)
        {
            // Asks the TDE security service; each authorization property calls this at most once
            // per cached value.
            return TDE.Security.IsAuthorizedForExecution(operation);
        }

        /// <summary>
        /// This method configures the context menu items and their metadata identifiers.
        /// </summary>
        protected virtual void SetUpContextMenu()
        {
            // When the asset's Id equals 999999, the transfer-to-unassigned entry is taken out of
            // the menu; for any other Id it stays.
            if (_asset.Id == 999999)
                trackedItemContextMenuStrip.Items.Remove(transferUnassignedToolStripMenuItem);

            // Restore is always removed here. Because this method is virtual, an override decides
            // whether a derived panel keeps it.
            trackedItemContextMenuStrip.Items.Remove(restoreToolStripMenuItem);
            // Metadata ids are assigned to every menu item, including any that were just removed
            // from the strip.
            SetMetadataId(editToolStripMenuItem, 93);
            SetMetadataId(deleteToolStripMenuItem, 94);
            SetMetadataId(transferToolStripMenuItem, 95);
            SetMetadataId(transferUnassignedToolStripMenuItem, 96);
            SetMetadataId(promoteToolStripMenuItem, 97);
            SetMetadataId(viewDeletedItemsToolStripMenuItem, 7461);
            SetMetadataId(restoreToolStripMenuItem, 7468);
        }

        /// <summary>
        /// This method is overridden in the DeletedTrackedItemsPanel to allow deleted items to be gotten
        /// </summary>
        /// <returns></returns>
        protected virtual ItemCollection GetItems()
        {
            // The base panel lists the asset's viewable items. SetUpGrid and
            // RefreshTrackedItemsGrid both read items through this method, so an override changes
            // both.
            return _asset.GetViewableItems();
        }

        /// <summary>
        /// This method sets up the tracked items grid.
        /// </summary>
        private void SetUpGrid()
        {
            // Key, hidden and default fields must be in the view definition before InitializeGrid,
            // which runs further down.
            foreach (string keyFieldName in TrackedItemsGridKeyFieldNames)
                trackedItemsGrid.ActiveViewDefinition.KeyFields.Add(new FieldObject(keyFieldName));

            foreach (string name in TrackedItemsGridHiddenFieldNames)
                trackedItemsGrid.ActiveViewDefinition.HiddenFields.Add(new FieldObject(name));

            foreach (string name in TrackedItemsGridDefaultFieldNames)
                trackedItemsGrid.ActiveViewDefinition.DefaultFields.Add(new FieldObject(name));

            ItemCollection items = GetItems();
            // Both branches initialize the grid with the same credentials; only the row source
            // differs.
            if (items.Count > 0)
            {
                TrackedItemRowDataCollection trackedItemRowDataCollection = new TrackedItemRowDataCollection(items);
                trackedItemsGrid.InitializeGrid(TDE.Credentials, trackedItemRowDataCollection);
            }
            else
            {
                // add a fake item so column data is shown
                ItemCollection itemsPlaceHolder = new ItemCollection();
                itemsPlaceHolder.Add(new Item());
                TrackedItemRowDataCollection trackedItemRowDataCollection = new TrackedItemRowDataCollection(itemsPlaceHolder);
                trackedItemsGrid.InitializeGrid(TDE.Credentials, trackedItemRowDataCollection);

                // Right after the placeholder row is used for initialization, the grid data is
                // refreshed with null in place of a row collection.
                object arrivalDate = null;
                trackedItemsGrid.RefreshData(arrivalDate);
            }

            // Every DateTime column uses the standard "d" pattern, the current culture's short
            // date, so a value with a time part shows only its date.
            foreach (DevExpress.XtraGrid.Columns.GridColumn gridColumn in trackedItemsGrid.ActiveView.Columns)
            {
                if (gridColumn.ColumnType.Equals(typeof(DateTime)))
                {
                    gridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                    gridColumn.DisplayFormat.FormatString = "d";
                }
            }

            // Only the view that is active at this point gets the draw handler.
            _activeView = trackedItemsGrid.ActiveView;
            _activeView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(trackedItemsGrid_CustomDrawCell);
        }

        /// <summary>
        /// Blanks cells that hold empty markers: null, DateTime.MinValue, Double.NaN and
        /// int.MinValue. Any other value keeps the text the grid has already formatted.
        /// </summary>
        private void trackedItemsGrid_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // Null must be handled first, because unboxing null to DateTime, Double or int below
            // would throw.
            if (e.CellValue == null)
            {
                e.DisplayText = "";
                return;
            }

            // Columns of other types, such as string, are left as drawn.
            if (e.Column.ColumnType.Equals(typeof(DateTime)))
            {
                if (((DateTime)e.CellValue).Equals(DateTime.MinValue))
                {
                    e.DisplayText = "";
                    return;
                }
            }
            else if (e.Column.ColumnType.Equals(typeof(Double)))
            {
                // Double.Equals, unlike ==, returns true for NaN compared with NaN, so this test
                // does match NaN cells.
                if (((Double)e.CellValue).Equals(Double.NaN))
                {
                    e.DisplayText = "";
                    return;
                }
            }
            else if (e.Column.ColumnType.Equals(typeof(Int32)))
            {
                // For example, a cell holding -2147483648 is shown blank, while 0 or any other
                // integer is shown as usual.
                if (((int)e.CellValue).Equals(int.MinValue))
                {
                    e.DisplayText = "";
                    return;
                }
            }
        }

        /// <summary>
        /// Must use constructor with asset parameter. Marked as protected will not show up in VS designer.
        /// DO NOT MODIFY.
        /// </summary>
        protected TrackedItemsPanel()
        {
            // _asset is not set and SetUpContextMenu is not run here; only the public constructor
            // does both.
            InitializeComponent();
        }

        /// <summary>
        /// The standard constructor to be used.
        /// </summary>
        /// <param name="brariVanForm">Parent form.</param>
        /// <param name="asset">Associated asset.</param>
        public TrackedItemsPanel(BrariVanForm brariVanForm, Asset asset)
            : base(brariVanForm)
        {
            // this call is required for the Windows.Forms designer
            InitializeComponent();

            // _asset must be assigned before SetUpContextMenu, which reads _asset.Id.
            _asset = asset;
            SetUpContextMenu();
        }

        // Implemented interfaces ///////////////////////////////
        /// <summary>
        /// Tab name converted to a string.  All panels must implement.
        /// </summary>
        public string TabPanelName { get { return TabName; } }
        /// <summary>
        /// Corresponding metadata identifier.  All panels must implement.
        /// </summary>
        public int MetadataId { get { return TabMetadataId; } }
        /// <summary>
        /// Version. Required by ITabPanel but not used offically.
        /// </summary>
        public int Version { get { return 0; } }
        /// <summary>
        /// LicenseItemName.
        /// </summary>
        public LicenseItemName LicenseItemName { get { return null; } }
        /// <summary>
        /// Implement a getter and setter for the tab page that the panel is currently being shown on.
        /// Required when using DevExpress's TabPanel using the TabControl.
        /// </summary>
        public BrariVanTabPage TabPage { get { return _tabPage; } set { _tabPage = value; } }
        // End of implemented interfaces ////////////////////////
        
        /// <summary>
        /// Shuts down this panel.
        /// </summary>
        public void Dispose()
        {
            // The base panel is disposed first; this panel's own references and commands are
            // released afterwards.
            base.Dispose();

            // dispose of any commands
            _asset = null;
            // SetUpCommands creates _commandObservers together with all six commands, so a
            // non-null collection means every command exists. If binding never ran, none of them
            // is disposed.
            if (_commandObservers != null)
            {
                _commandObservers.Dispose();
                _transferCommand.Dispose();
                _promoteCommand.Dispose();
                _addCommand.Dispose();
                _deleteCommand.Dispose();
                _editCommand.Dispose();
                _transferToUnassignedCommand.Dispose();

            }

            // A new delegate instance still removes the earlier subscription, because delegates
            // compare equal by target and method.
            if (_activeView != null)
            {
                _activeView.CustomDrawCell -= new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(trackedItemsGrid_CustomDrawCell);
            }
            _activeView = null;
            // The grid is disposed explicitly after its view handler is removed.
            trackedItemsGrid.Dispose();
        }

        /// <summary>
        /// Promotes the selected tracked item to a new asset.
        /// </summary>
        private void PromoteItem()
        {
            try
            {
                // Promotion is refused while the parent form has unsaved changes. The user is told
                // to save first and nothing else happens.
                if (ParentBrariVanForm.ShouldPromptToSave(true))
                {
                    ShowMustSaveAssetBeforePromotingOrTransferringDialog();
                    return;
                }

                DialogResult result;
                AssetTypeSelectionDialog dialog;
                Item selectedItem;

                // GetSelectedItemFromGrid needs exactly one selected row, which is also the
                // promote command's enable rule.
                using (new WaitCursor())
                {
                    selectedItem = GetSelectedItemFromGrid();
                    dialog = new AssetTypeSelectionDialog(AssetTypeSelectionMode.PromotingItem, selectedItem.ProductInfo.Product);
                    result = dialog.ShowDialog(ParentBrariVanForm);
                }
                // Refreshes the form after the dialog so that the hourglass gets properly removed
                ParentBrariVanForm.Refresh();

                // If the asset type dialog is cancelled, the method ends here without changes.
                if (result == DialogResult.OK)
                {
                    // show a wait cursor
                    using (WaitCursor waitCursor = new WaitCursor())
                    {
                        AssetType promotedAssetType = dialog.AssetType;

                        // invokes the promote item service method from the inventory module.
                        Asset asset;
                        // Promotion uses its own new session instead of the parent form's, saves
                        // it explicitly and closes it in the finally block.
                        DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
                        try
                        {
                            // dbSession is reassigned to the object Connect returns, so the
                            // SaveChanges and Close calls below act on that object.
                            using (dbSession = dbSession.Connect())
                            {
                                asset = InventoryAddIn.Instance.InventoryModule.Service.PromoteItemToAsset(dbSession, selectedItem,
                                                                                         promotedAssetType);
                            }
                            dbSession.SaveChanges();
                        }
                        finally
                        {
                            dbSession.Close();
                        }

                        // notify the other panels that a new asset has been created.
                        InventoryAddIn.Instance.InventoryModule.Events.AssetChanged(
                            this, new AssetChangeEventArgs(asset, EditableObjectChangeType.New));

                        // The grid is reloaded from GetItems before the new asset is opened by its
                        // id.
                        RefreshTrackedItemsGrid();

                        InventoryAddIn.Instance.InventoryModule.OpenAsset(asset.Id);

                        string labelText = InventoryAddIn.Instance.Localizer.GetLabelLocalized(PromotedItemStatusbarId);
                        ShowStatus(labelText);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including one from the dialogs, is wrapped with the promote error
                // code. The unsaved-changes return path throws nothing.
                throw new ApplicationErrorException(ex, InventoryModuleErrorCode.PromoteTrackedItem);
            }
        }

        /// <summary>
        /// Transfers selected tracked item from the asset that is the 
        /// predecessor to the asset selected in an entity search dialog.
        /// </summary>
        private void TransferItems()
        {
            try
            {
                // Same save-first rule as promotion; with unsaved changes no dialog opens and
                // nothing moves.
                if (ParentBrariVanForm.ShouldPromptToSave(true))
                {
                    ShowMustSaveAssetBeforePromotingOrTransferringDialog();
                    return;
                }

                DialogResult result;
                ItemCollection itemsToTransfer;
                EntitySearchDialog dialog;
                Asset transferToAsset;
                string statusText;
                using (WaitCursor waitCursor = new WaitCursor())
                {
                    // All selected rows are collected, so several items can be transferred at
                    // once; their count is shown in the status message.
                    itemsToTransfer = GetSelectedItemsFromGrid();

                    // Create a search dialog to select an asset to transfer this tracked item to.
                    dialog = new EntitySearchDialog();
                    // The finally block disposes the search dialog whether the search is
                    // confirmed, cancelled or fails.
                    try
                    {
                        // The search is limited to transfer targets and its New button is hidden.
                        // AddAsset is the permission set for adding on the fly.
                        dialog.EntitySearchItem = InventorySearchItems.TransferItemSearchItem;
                        dialog.AddOnTheFlySecurableOperation = InventorySecurableOperations.AddAsset;
                        dialog.ShowNewButton(false);
                        dialog.HelpContextId = 3004; // Inventory - Transfer Tracked Item
                        result = dialog.ShowDialog();
                   
                        // transfer the tracked item to the selected asset.
                        // also, clean up any services for this dialog before disposing of it.
                    
                        if (result == DialogResult.OK)
                        {
                            transferToAsset = (Asset)dialog.SelectedEntity;

                            // Unlike promotion, transfers use a connection from the parent form's
                            // session, and no SaveChanges call is made here.
                            using (DBSession dbSession = ParentDBSession.Connect())
                            {
                                // The target asset is attached to the session before any item is
                                // moved to it.
                                dbSession.Attach(transferToAsset);
                                foreach (Item item in itemsToTransfer)
                                {
                                    InventoryAddIn.Instance.InventoryModule.Service.TransferItemToAsset(dbSession, item, transferToAsset);
                                }
                            }

                            RefreshTrackedItemsGrid();

                            // build and show the status message
                            statusText = InventoryAddIn.Instance.Localizer.GetLabelLocalized(TranferredItemsStatusbarId);
                            // For example, three selected rows give a count of 3, which is passed
                            // along with the label text.
                            ShowStatus(statusText, itemsToTransfer.Count);
                        }
                    }
                    finally
                    {
                        if (dialog != null)
                        {
                            dialog.Dispose();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new ApplicationErrorException(ex, InventoryModuleErrorCode.TransferTrackedItem);
            }
        }

        /// <summary>
        /// Transfers selected tracked item from the asset that is the predecessor to the unasssigned asset.
        /// </summary>
        private void TransferItemsToUnassigned()
        {
            try
            {
                // Same save-first rule as the other transfer; no target dialog is needed because
                // every item goes to unassigned.
                if (ParentBrariVanForm.ShouldPromptToSave(true))
                {
                    ShowMustSaveAssetBeforePromotingOrTransferringDialog();
                    return;
                }

                using (WaitCursor waitCursor = new WaitCursor())
                {
                    // Each selected item is handed to the service one by one inside a single
                    // session connection.
                    ItemCollection itemsToTransfer = GetSelectedItemsFromGrid();

                    using (DBSession dbSession = ParentDBSession.Connect())
                    {
                        foreach (Item item in itemsToTransfer)
                        {
                            InventoryAddIn.Instance.InventoryModule.Service.TransferItemToUnassigned(dbSession, item);
                        }
                    }

                    RefreshTrackedItemsGrid();

                    // build and show the status message
                    string statusText = InventoryAddIn.Instance.Localizer.GetLabelLocalized(TranferredItemsToUnassignedStatusbarId);
                    ShowStatus(statusText, itemsToTransfer.Count);
                }                
            }
            catch (Exception ex)
            {
                throw new ApplicationErrorException(ex, InventoryModuleErrorCode.TransferTrackedItemToUnassignedEquipment);
            }
        }
        /// <summary>
        /// Removes the item only if the asset's Items collection contains it, so an item not held
        /// there is ignored. No service call is made.
        /// </summary>
        private void RemoveItemFromAsset(Item item)
        {
            if (_asset.Items.Contains(item))
                _asset.Items.Remove(item);
        }

        /// <summary>
        /// This method adds an item to an asset.
        /// </summary>
        private void AddItem()
        {
            try
            {
                DialogResult dialogResult = DialogResult.None;
                ItemListingDialog itemListingDialog = null;
                using (WaitCursor waitCursor = new WaitCursor())
                {
                    // A failure opening the product listing gets its own error code. The outer
                    // catch then wraps that exception again with the NewTrackedItem code.
                    try
                    {
                        itemListingDialog = new ItemListingDialog();
                        dialogResult = itemListingDialog.ShowDialog(this);
                    }
                    catch (Exception ex)
                    {
                        throw new ApplicationErrorException(ex, InventoryModuleErrorCode.OpenMasterItemListing);
                    }
                    if (dialogResult == DialogResult.OK)
                    {
                        Item newItem = null;
                        Product selectedProduct = itemListingDialog.Product;

                        // create a new item for the asset
                        using (DBSession dbSession = ParentDBSession.Connect())
                        {
                            // The service creates the item for _asset from the chosen product,
                            // inside a connection from the parent form's session.
                            newItem = InventoryAddIn.Instance.InventoryModule.Service.CreateItemFromProduct(dbSession, _asset, selectedProduct);
                        }

                        // Pending window messages are processed before the edit dialog opens.
                        System.Windows.Forms.Application.DoEvents();

                        // bring up the item edit dialog for more details
                        bool okEditing = EditItem(newItem);
                        // The new item stays on the asset only if its edit dialog ends with OK;
                        // otherwise it is removed from _asset.Items. On OK the grid is reloaded
                        // twice, once inside EditItem and once here.
                        if (!okEditing)
                        {
                            _asset.Items.Remove(newItem);
                        }
                        else
                        {
                            string statusText = InventoryAddIn.Instance.Localizer.GetLabelLocalized(AddedItemStatusbarId);
                            ShowStatus(statusText);
                            RefreshTrackedItemsGrid();
                        }

                    }
                }

            }
            catch (Exception ex)
            {
                throw new ApplicationErrorException(ex, InventoryModuleErrorCode.NewTrackedItem);
            }
        }

        /// <summary>
        /// Deletes the selected item.
        /// </summary>
        public void DeleteItems()
        {
            // Get the selected items to delete
            ItemCollection selectedItems = GetSelectedItemsFromGrid();

            // With nothing selected, no confirmation is shown and nothing changes.
            if (selectedItems.Count == 0)
                return;

            // Get confirmation from the user
            bool okToDelete = GetDeleteConfirmationFromUser(selectedItems);
            // Answering No leaves every item untouched.
            if (!okToDelete)
                return;

            try
            {
                // show a wait cursor
                using (WaitCursor waitCursor = new WaitCursor())
                {
                    // open a new database session.
                    DBSession session = DBSession.OpenNew(TDE.Credentials);
                    try
                    {
                        // The removals run inside a connection from a newly opened session, not
                        // the parent form's session.
                        using (session = session.Connect())
                        {
                            foreach (Item item in selectedItems)
                            {
                                // Items with source Designated are only taken off the asset's
                                // Items; items from any other source are soft-deleted through the
                                // service.
                                if (item.Source == ItemSource.Designated)
                                {
                                    RemoveItemFromAsset(item);
                                }
                                else
                                {
                                    // pass each item to the SoftDeleteItem service method of the inventory module.
                                    InventoryAddIn.Instance.InventoryModule.Service.SoftDeleteItem(item);
                                }
                            }
                        }
                    }
                    finally
                    {
                        // Close runs even if a removal throws; in that case the refresh and status
                        // message below are skipped.
                        session.Close();
                    }

                    RefreshTrackedItemsGrid();
                    ShowItemsDeletedStatus(selectedItems);
                }
            }
            catch (Exception ex)
            {
                throw new ApplicationErrorException(ex, InventoryModuleErrorCode.DeleteTrackedItem);
            }
        }

        /// <summary>
        /// Restores the selected deleted items.
        /// </summary>
        public void RestoreItems()
        {
            try
            {
                // No confirmation and no empty check here: with nothing selected, the loop does
                // nothing and the grid is still reloaded.
                ItemCollection selectedItems = GetSelectedItemsFromGrid();

                foreach (Item item in selectedItems)
                {
                    // Designated items are never soft-deleted (DeleteItems), so only the others
                    // are restored.
                    if (item.Source != ItemSource.Designated)
                    {
                        InventoryAddIn.Instance.InventoryModule.Service.RestoreDeletedItem(item);
                    }
                }

                RefreshTrackedItemsGrid();
            }
            catch (Exception ex)
            {
                throw new ApplicationErrorException(ex, InventoryModuleErrorCode.RestoreDeletedTrackedItem);
            }
        }
        /// <summary>
        /// Both labels are fetched before any check, and nothing is shown if either is null or the
        /// selection is empty. One item shows the single label unchanged. More items fill the
        /// multiple label's first placeholder with the count, so 4 items put 4 into it.
        /// </summary>
        protected virtual void ShowItemsDeletedStatus(ItemCollection selectedItems)
        {
            string singleItemLabel = InventoryAddIn.Instance.Localizer.GetLabelLocalized(DeleteSingleItemStatusbarId);
            string multipleItemsLabel = InventoryAddIn.Instance.Localizer.GetLabelLocalized(DeleteMultipleItemsStatusbarId);
            if (selectedItems == null || selectedItems.Count == 0 || singleItemLabel == null || multipleItemsLabel == null)
                return;
            string localizedString;
            if (selectedItems.Count == 1)
            {
                localizedString = singleItemLabel;
            }
            else
            {
                localizedString = string.Format(multipleItemsLabel, selectedItems.Count);
            }
            ShowStatus(localizedString);
        }

        /// <summary>
        /// Only a Yes answer returns true.
        /// </summary>
        private bool GetDeleteConfirmationFromUser(ItemCollection selectedItems)
        {
            // ... Prepare a dialog 
            string message = "";
            string caption = "";

            // A single item's message is formatted with that item's product in its first
            // placeholder; the multiple-items message is used unformatted.
            if (selectedItems.Count == 1)
            {
                // ... Confirmation for deleting a single tracked item.
                message = InventoryAddIn.Instance.Localizer.GetLabelLocalized(DeleteSingleItemDialogMessageId);
                message = string.Format(message, selectedItems[0].ProductInfo.Product);
                caption = InventoryAddIn.Instance.Localizer.GetLabelLocalized(DeleteSingleItemDialogCaptionId);
            }
            else
            {
                // ... Confirmation for deleting multiple tracked items.
                message = InventoryAddIn.Instance.Localizer.GetLabelLocalized(DeleteMultipleItemsDialogMessageId);
                caption = InventoryAddIn.Instance.Localizer.GetLabelLocalized(DeleteMultipleItemsDialogCaptionId);
            }

            // ... show the dialog.
            DialogResult result = TDE.ShowDialog(message, caption, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);

            return result == DialogResult.Yes;
        }

        /// <summary>
        /// This method edits an Item that is selected in the tracked items grid.
        /// </summary>
        private void EditItem()
        {
            // Editing runs only when a data row is active and exactly one row is selected, so
            // GetSelectedItemFromGrid has a row to cast.
            if (trackedItemsGrid.IsDataRowActive && trackedItemsGrid.SelectedRowCount == 1)
            {
                Item item = GetSelectedItemFromGrid();
                EditItem(item);
            }
        }

        /// <summary>
        /// This method edits the passed-in Item.
       /// </summary>
        /// <returns></returns>
       private bool EditItem(Item item)
       {
           // Stays false unless the dialog returns OK; AddItem uses this result to decide whether
           // to keep a newly created item.
           bool dialogWasOk = false;
           try
           {
               using (WaitCursor waitCursor = new WaitCursor())
               {
                   // The dialog gets the parent form's session and its ReadOnly flag.
                   TrackedItemDialog trackedItemDialog = new TrackedItemDialog(ParentDBSession, item, ParentBrariVanForm.ReadOnly);
                   DialogResult result = trackedItemDialog.ShowDialog(this);

                   dialogWasOk = result == DialogResult.OK;
                   if (dialogWasOk)
                   {
                       RefreshTrackedItemsGrid();
                   }
               }
           }
           catch (Exception ex)
           {
               throw new ApplicationErrorException(ex, InventoryModuleErrorCode.OpenTrackedItem);
           }
           return dialogWasOk;
       }

        /// <summary>
        /// This method displays a dialog telling the user that they must save the
        /// associated asset before trying to promote/transfer a tracked item.
        /// </summary>
        private void ShowMustSaveAssetBeforePromotingOrTransferringDialog()
        {
            // Shared by promotion and both transfer paths when the parent form has unsaved
            // changes; it shows an OK-only warning built from two label ids.
            InventoryAddIn.Instance.ShowDialog(1240,
                                               1239,
                                               MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// This method gets the selected item from the tracked items grid.
        /// </summary>
        /// <returns></returns>
        private Item GetSelectedItemFromGrid()
        {
            // Callers must make sure a row is selected: with no selected row the cast yields null
            // and reading Item throws.
            TrackedItemRowData trackedItemRowData = (TrackedItemRowData)trackedItemsGrid.SelectedRow;

            return trackedItemRowData.Item;
        }

        /// <summary>
        /// This method gets the selected items from the tracked items grid.
        /// </summary>
        /// <returns></returns>
        private ItemCollection GetSelectedItemsFromGrid()
        {
            // Always returns a collection, empty when SelectedRows is null, so callers test Count
            // rather than null.
            ItemCollection selectedItems = new ItemCollection();
            object[] selectedRows = trackedItemsGrid.SelectedRows;
            if (selectedRows != null)
            {


                // foreach casts each selected row to TrackedItemRowData, so every row in the grid
                // must be of that type.
                foreach (TrackedItemRowData trackedItemRowData in selectedRows)
                {
                    selectedItems.Add(trackedItemRowData.Item);
                }
            }
            return selectedItems;
        }

        /// <summary>
        /// This method refreshes the tracked items grid.
        /// </summary>
        internal void RefreshTrackedItemsGrid()
        {
            // The row collection is rebuilt from GetItems on every call but only reaches the grid
            // after PostBindPanelToData; before that, a call has no visible effect.
            ItemCollection items = GetItems();
            TrackedItemRowDataCollection trackedItemRowDataCollection = new TrackedItemRowDataCollection(items);
            if (_panelIsInitialized)
                trackedItemsGrid.RefreshData(trackedItemRowDataCollection);
        }

        /// <summary>
        /// User clicked a new item.
        /// </summary>
        protected void trackedItemsGrid_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // Every selection change recomputes the command states, which the observers pass on to
            // the buttons and menu items.
            SetControlsEnabledAndDisabled();
        }

        /// <summary>
        /// Enables and disables controls.
        /// </summary>
        protected virtual void SetControlsEnabledAndDisabled()
        {
            // Delete needs a writable form and an active data row. Edit needs exactly one selected
            // row, even on a read-only form. Promote needs authorization and exactly one row. Both
            // transfers need authorization and an active data row, and add needs a writable form.
            // For example, on a read-only form with one row selected only edit is enabled, because
            // both authorization flags are false there.
            bool isDataRowActive = trackedItemsGrid.IsDataRowActive;
            _deleteCommand.Enabled = ParentBrariVanForm.ReadOnly ? false : isDataRowActive;
            _editCommand.Enabled = trackedItemsGrid.SelectedRowCount == 1;
            _promoteCommand.Enabled = IsAuthorizedToPromoteItems && trackedItemsGrid.SelectedRowCount == 1;
            _transferCommand.Enabled = IsAuthorizedToTransferItems ? isDataRowActive : false;
            // Must follow the transfer line, because it copies that line's freshly computed value.
            _transferToUnassignedCommand.Enabled = _transferCommand.Enabled;
            _addCommand.Enabled = !ParentBrariVanForm.ReadOnly;
        }

        #region Control Event Handlers ////////////////////////////////////
        /// <summary>
        /// These click handlers call their operations directly; they rely on the command observers
        /// having disabled controls whose command is off.
        /// </summary>
        private void transferButton_Click(object sender, EventArgs e)
        {
            TransferItems();
        }

        private void promoteButton_Click(object sender, EventArgs e)
        {
            PromoteItem();
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            AddItem();
        }

        private void deleteButton_Click(object sender, EventArgs e)
        {
            DeleteItems();
        }

        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EditItem();
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeleteItems();
        }

        private void transferToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TransferItems();
        }

        private void transferUnassignedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TransferItemsToUnassigned();
        }

        private void promoteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PromoteItem();
        }

        /// <summary>
        /// Double-click goes through EditSelectedItem, which checks the edit command first.
        /// </summary>
        protected void trackedItemsGrid_DoubleClick(object sender, EventArgs e)
        {
            EditSelectedItem();
        }

        /// <summary>
        /// Precess key down. Allow deleting the selected item.
        /// </summary>
        private void trackedItemsGrid_KeyDown(object sender, KeyEventArgs e)
        {
            // The Delete key bypasses the disabled button, so the delete command's state is
            // checked here before deleting.
            if (e.KeyCode == Keys.Delete)
            {
                if (_deleteCommand.Enabled)
                {
                    DeleteItems();
                }
            }
            else if (e.KeyCode == Keys.Return)
            {
                // Return edits the selection through the same command check as double-click.
                EditSelectedItem();
            }
        }

        /// <summary>
        /// Because this is virtual, a derived panel can change what double-click and Return do;
        /// here editing runs only while the edit command is enabled.
        /// </summary>
        protected virtual void EditSelectedItem()
        {
            if (_editCommand.Enabled)
                EditItem();
        }

        private void viewDeletedItemsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog gets the form's editable object cast to Asset, not _asset, plus the
            // ReadOnly flag. The grid is reloaded after the dialog closes so it reflects any
            // changes made there.
            Asset asset = (Asset)ParentBrariVanForm.EditableObject;
            using (DeletedTrackedItemsDialog deletedTrackedItemsDialog = new DeletedTrackedItemsDialog(asset, ParentBrariVanForm.ReadOnly))
            {
                deletedTrackedItemsDialog.ShowDialog();
                RefreshTrackedItemsGrid();
            }
             
        }
        /// <summary>
        /// Restores the selected items through RestoreItems.
        /// </summary>
        private void restoreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RestoreItems();
        }


        #endregion
        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is null if InitializeComponent never ran. When it exists, disposing it
            // releases the menu strip, organizer and binding source it holds.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer1 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer1 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.ViewDefinition viewDefinition1 = new BrariVan.Application.Framework.WinForms.ViewDefinition();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer2 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer3 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer4 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer5 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer6 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer7 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer8 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer2 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf4 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this.editToolStripMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.deleteToolStripMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.transferToolStripMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.transferUnassignedToolStripMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.promoteToolStripMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.viewDeletedItemsToolStripMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.trackedItemsGrid = new BrariVan.Application.Framework.WinForms.BrariVanGrid();
            this.trackedItemContextMenuStrip = new BrariVan.Application.Framework.WinForms.BrariVanContextMenuStrip(this.components);
            this.restoreToolStripMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.deleteButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.addButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.transferButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.promoteButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutOrganizer1 = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            this.assetBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.panelButtons = new System.Windows.Forms.Panel();
            this.trackedItemContextMenuStrip.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.assetBindingSource)).BeginInit();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.editToolStripMenuItem.Text = "Edit";
            this.editToolStripMenuItem.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // transferToolStripMenuItem
            // 
            this.transferToolStripMenuItem.Name = "transferToolStripMenuItem";
            this.transferToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.transferToolStripMenuItem.Text = "Transfer";
            this.transferToolStripMenuItem.Click += new System.EventHandler(this.transferToolStripMenuItem_Click);
            // 
            // transferUnassignedToolStripMenuItem
            // 
            this.transferUnassignedToolStripMenuItem.Name = "transferUnassignedToolStripMenuItem";
            this.transferUnassignedToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.transferUnassignedToolStripMenuItem.Text = "Transfer to Unassigned";
            this.transferUnassignedToolStripMenuItem.Click += new System.EventHandler(this.transferUnassignedToolStripMenuItem_Click);
            // 
            // promoteToolStripMenuItem
            // 
            this.promoteToolStripMenuItem.Name = "promoteToolStripMenuItem";
            this.promoteToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.promoteToolStripMenuItem.Text = "Promote";
            this.promoteToolStripMenuItem.Click += new System.EventHandler(this.promoteToolStripMenuItem_Click);
            // 
            // viewDeletedItemsToolStripMenuItem
            // 
            this.viewDeletedItemsToolStripMenuItem.Name = "viewDeletedItemsToolStripMenuItem";
            this.viewDeletedItemsToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.viewDeletedItemsToolStripMenuItem.Text = "View Deleted Items...";
            this.viewDeletedItemsToolStripMenuItem.Click += new System.EventHandler(this.viewDeletedItemsToolStripMenuItem_Click);
            // 
            // trackedItemsGrid
            // 
            this.trackedItemsGrid.AllowPreviewing = false;
            this.trackedItemsGrid.AllowViewManagement = false;
            this.trackedItemsGrid.ContextMenuStrip = this.trackedItemContextMenuStrip;
            this.trackedItemsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trackedItemsGrid.Location = new System.Drawing.Point(0, 0);
            this.trackedItemsGrid.Margin = new System.Windows.Forms.Padding(0, 0, 0, 20);
            metadataContainer1.ComponentName = "internalMenuStrip";
            metadataLinkableContainer1.ComponentName = null;
            metadataLinkableContainer1.Id = -1;
            metadataContainer1.MetadataIds.Add(metadataLinkableContainer1);
            this.trackedItemsGrid.MetadataIds.Add(metadataContainer1);
            this.trackedItemsGrid.Name = "trackedItemsGrid";
            this.trackedItemsGrid.Renderer.Source = null;
            this.trackedItemsGrid.SaveSettings = true;
            this.trackedItemsGrid.ShowAutoFilterRow = false;
            this.trackedItemsGrid.ShowBestFitAllColumns = true;
            this.trackedItemsGrid.ShowGroupPanel = false;
            this.trackedItemsGrid.ShowIndicator = false;
            this.trackedItemsGrid.ShowStatus = true;
            this.trackedItemsGrid.Size = new System.Drawing.Size(360, 314);
            this.trackedItemsGrid.StoreFilter = false;
            this.trackedItemsGrid.TabIndex = 0;
            viewDefinition1.HideKeyFields = false;
            viewDefinition1.MaxRows = 5000;
            viewDefinition1.TableName = "TrackedItemRowDataCollection";
            this.trackedItemsGrid.ViewDefinitions.Add(viewDefinition1);
            this.trackedItemsGrid.ViewKey = "TrackedItemsPanel.TrackedItemsGrid";
            this.trackedItemsGrid.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.trackedItemsGrid_SelectionChanged);
            this.trackedItemsGrid.DoubleClick += new System.EventHandler(this.trackedItemsGrid_DoubleClick);
            this.trackedItemsGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.trackedItemsGrid_KeyDown);
            this.trackedItemsGrid.ConsolidateMetadataIds();
            // 
            // trackedItemContextMenuStrip
            // 
            this.trackedItemContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.transferToolStripMenuItem,
            this.transferUnassignedToolStripMenuItem,
            this.promoteToolStripMenuItem,
            this.restoreToolStripMenuItem,
            this.viewDeletedItemsToolStripMenuItem});
            metadataLinkableContainer2.ComponentName = null;
            metadataLinkableContainer2.Id = -1;
            metadataLinkableContainer2.ThisComponent = this.editToolStripMenuItem;
            metadataLinkableContainer3.ComponentName = null;
            metadataLinkableContainer3.Id = -1;
            metadataLinkableContainer3.ThisComponent = this.deleteToolStripMenuItem;
            metadataLinkableContainer4.ComponentName = null;
            metadataLinkableContainer4.Id = -1;
            metadataLinkableContainer4.ThisComponent = this.transferToolStripMenuItem;
            metadataLinkableContainer5.ComponentName = null;
            metadataLinkableContainer5.Id = -1;
            metadataLinkableContainer5.ThisComponent = this.transferUnassignedToolStripMenuItem;
            metadataLinkableContainer6.ComponentName = null;
            metadataLinkableContainer6.Id = -1;
            metadataLinkableContainer6.ThisComponent = this.promoteToolStripMenuItem;
            metadataLinkableContainer7.ComponentName = null;
            metadataLinkableContainer7.Id = -1;
            metadataLinkableContainer7.ThisComponent = this.restoreToolStripMenuItem;
            metadataLinkableContainer8.ComponentName = null;
            metadataLinkableContainer8.Id = -1;
            metadataLinkableContainer8.ThisComponent = this.viewDeletedItemsToolStripMenuItem;
            this.trackedItemContextMenuStrip.MetadataIds.Add(metadataLinkableContainer2);
            this.trackedItemContextMenuStrip.MetadataIds.Add(metadataLinkableContainer3);
            this.trackedItemContextMenuStrip.MetadataIds.Add(metadataLinkableContainer4);
            this.trackedItemContextMenuStrip.MetadataIds.Add(metadataLinkableContainer5);
            this.trackedItemContextMenuStrip.MetadataIds.Add(metadataLinkableContainer6);
            this.trackedItemContextMenuStrip.MetadataIds.Add(metadataLinkableContainer7);
            this.trackedItemContextMenuStrip.MetadataIds.Add(metadataLinkableContainer8);
            this.trackedItemContextMenuStrip.Name = "trackedItemContextMenuStrip1";
            this.trackedItemContextMenuStrip.Size = new System.Drawing.Size(198, 180);
            // 
            // restoreToolStripMenuItem
            // 
            this.restoreToolStripMenuItem.Name = "restoreToolStripMenuItem";
            this.restoreToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.restoreToolStripMenuItem.Text = "Restore";
            this.restoreToolStripMenuItem.Click += new System.EventHandler(this.restoreToolStripMenuItem_Click);
            // 
            // deleteButton
            // 
            this.deleteButton.AutoSize = true;
            this.deleteButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.deleteButton.Location = new System.Drawing.Point(85, 0);
            this.deleteButton.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.deleteButton.MaximumSize = new System.Drawing.Size(200, 23);
            this.deleteButton.MinimumSize = new System.Drawing.Size(75, 23);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(75, 23);
            this.deleteButton.TabIndex = 1;
            this.deleteButton.Text = "Delete";
            this.deleteButton.UseVisualStyleBackColor = true;
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // addButton
            // 
            this.addButton.AutoSize = true;
            this.addButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.addButton.Location = new System.Drawing.Point(0, 0);
            this.addButton.Margin = new System.Windows.Forms.Padding(0);
            this.addButton.MaximumSize = new System.Drawing.Size(200, 23);
            this.addButton.MinimumSize = new System.Drawing.Size(75, 23);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(75, 23);
            this.addButton.TabIndex = 0;
            this.addButton.Text = "Add";
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // transferButton
            // 
            this.transferButton.AutoSize = true;
            this.transferButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.transferButton.Location = new System.Drawing.Point(0, 0);
            this.transferButton.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.transferButton.MaximumSize = new System.Drawing.Size(200, 23);
            this.transferButton.MinimumSize = new System.Drawing.Size(75, 23);
            this.transferButton.Name = "transferButton";
            this.transferButton.Size = new System.Drawing.Size(75, 23);
            this.transferButton.TabIndex = 0;
            this.transferButton.Text = "Transfer";
            this.transferButton.UseVisualStyleBackColor = true;
            this.transferButton.Click += new System.EventHandler(this.transferButton_Click);
            // 
            // promoteButton
            // 
            this.promoteButton.AutoSize = true;
            this.promoteButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.promoteButton.Location = new System.Drawing.Point(85, 0);
            this.promoteButton.Margin = new System.Windows.Forms.Padding(0);
            this.promoteButton.MaximumSize = new System.Drawing.Size(200, 23);
            this.promoteButton.MinimumSize = new System.Drawing.Size(75, 23);
            this.promoteButton.Name = "promoteButton";
            this.promoteButton.Size = new System.Drawing.Size(75, 23);
            this.promoteButton.TabIndex = 1;
            this.promoteButton.Text = "Promote";
            this.promoteButton.UseVisualStyleBackColor = true;
            this.promoteButton.Click += new System.EventHandler(this.promoteButton_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.trackedItemsGrid, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(360, 334);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.transferButton);
            this.flowLayoutPanel1.Controls.Add(this.promoteButton);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(160, 23);
            this.flowLayoutPanel1.TabIndex = 1;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel2.Controls.Add(this.deleteButton);
            this.flowLayoutPanel2.Controls.Add(this.addButton);
            this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(200, 0);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(160, 23);
            this.flowLayoutPanel2.TabIndex = 2;
            this.flowLayoutPanel2.WrapContents = false;
            // 
            // tableLayoutOrganizer1
            // 
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // assetBindingSource
            // 
            this.assetBindingSource.DataSource = typeof(BrariVan.Core.BOM.Inventory.Asset);
            // 
            // panelButtons
            // 
            this.panelButtons.AutoSize = false;
            this.panelButtons.Controls.Add(this.flowLayoutPanel2);
            this.panelButtons.Controls.Add(this.flowLayoutPanel1);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(0, 334);
            this.panelButtons.Margin = new System.Windows.Forms.Padding(0);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(360, 23);
            this.panelButtons.TabIndex = 1;
            // 
            // TrackedItemsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.panelButtons);
            this.Margin = new System.Windows.Forms.Padding(0);
            metadataContainer2.ComponentName = "BrariVanGrid";
            metadataContainer2.MetadataIds.Add(metadataContainer1);
            metadataContainer2.ThisComponent = this.trackedItemsGrid;
            metadataLeaf1.ComponentName = "deleteButton";
            metadataLeaf1.Id = 41;
            metadataLeaf1.ThisComponent = this.deleteButton;
            metadataLeaf2.ComponentName = "addButton";
            metadataLeaf2.Id = 40;
            metadataLeaf2.ThisComponent = this.addButton;
            metadataLeaf3.ComponentName = "transferButton";
            metadataLeaf3.Id = 92;
            metadataLeaf3.ThisComponent = this.transferButton;
            metadataLeaf4.ComponentName = "promoteButton";
            metadataLeaf4.Id = 42;
            metadataLeaf4.ThisComponent = this.promoteButton;
            this.MetadataIds.Add(metadataContainer2);
            this.MetadataIds.Add(metadataLeaf1);
            this.MetadataIds.Add(metadataLeaf2);
            this.MetadataIds.Add(metadataLeaf3);
            this.MetadataIds.Add(metadataLeaf4);
            this.MinimumSize = new System.Drawing.Size(360, 0);
            this.Name = "TrackedItemsPanel";
            this.Size = new System.Drawing.Size(360, 357);
            this.ConsolidateMetadataIds();
            ((System.Configuration.IPersistComponentSettings)(this.trackedItemsGrid)).LoadComponentSettings();
            this.trackedItemContextMenuStrip.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.assetBindingSource)).EndInit();
            this.panelButtons.ResumeLayout(false);
            this.panelButtons.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
