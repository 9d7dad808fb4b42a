/*
 * Shows the items attached to the selected assets in a grid, lets the user tick which items to
 * transfer before the assets are deleted, then deletes the assets and transfers the ticked items.
 * Building the grid fills dictionaries keyed by item id and by asset id, and these feed both the
 * unbound checkbox column and the delete step. The select buttons and context menu only change the
 * checkbox dictionary and then refresh the grid so it reads the values again. On accept, assets
 * are processed in groups inside one database transaction: lock, drop those locked by others,
 * transfer ticked items, then batch delete. After the commit, the outcomes are shown and the
 * add-in's asset events are raised.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.WinForms.Dialogs;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Business.Inventory;
using BrariVan.Business.Reporting;
using BrariVan.Core.BOM;
using BrariVan.Core.DataAccess;
using BrariVan.Core.ServiceManagement;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Core.SystemNotification;
using BrariVan.Utility.Threading;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    public partial class DeleteAssetDialog : BrariVanDialog
    {
        #region Member Fields

        /// <summary>
        /// Field names in the vWorkstationItems view that the grid is bound to. TRANSFER is not a
        /// data field: it is added as an unbound checkbox column.
        /// </summary>
        private const string TransferColumnName = "TRANSFER";
        private const string ItemIdColumnName = "ITEM_ID";
        private const string AssetIdColumnName = "WS_NUM";
        private const string AssetNameColumnName = "COMPNAME";
        private const string ProductColumnName = "PRODUCT";
        private const string SourceColumnName = "SOURCE";

        /// <summary>
        /// Label ids passed to the localizer for the no-items text, and to WaitDialog for its title
        /// and message.
        /// </summary>
        private const int AssetHasNoItemsMessageMetadataId = 718;
        private const int WaitDialogTitleMetadataId = 745;
        private const int WaitDialogMessageMetadataId = 746;

        private List<string> _assetsLockedByOtherUsers = new List<string>();
        /// <summary>
        /// Assigned only after the transaction commits, so it stays 0 if the delete fails or is
        /// cancelled.
        /// </summary>
        private int _deletedAssetsCount = 0;
        /// <summary>
        /// Holds the checkbox state for each grid row. The key is the row's ITEM_ID, or the negated
        /// WS_NUM for an asset row with no items. Every loaded row gets a key set to false, so the
        /// grid's unbound lookups never miss. Only positive keys are ever set to true.
        /// </summary>
        private Dictionary<int, bool> _transferableItems = new Dictionary<int, bool>();
        /// <summary>
        /// Maps an asset id to the ids of its items. An asset whose only row has no item gets no
        /// entry, so the transfer step skips it.
        /// </summary>
        private Dictionary<int, ItemIdCollection> _assetItems = new Dictionary<int, ItemIdCollection>();
        private Dictionary<int, string> _assetNames = new Dictionary<int, string>();
        /// <summary>
        /// Points to the caller's collection, not a copy, so the constructor's Remove changes the
        /// caller's set as well.
        /// </summary>
        private IdCollection _selectedAssetIds;
        private string _assetHasNoItemsMessage;
        /// <summary>
        /// Empty until first read. The group size then comes from the add-in once and is reused for
        /// the whole delete loop.
        /// </summary>
        private int? _deleteAssetsGroupingSize;
        private RepositoryItemCheckEdit _repositoryItemCheckEdit;
        private BasicCommand _selectAllCommand;
        private BasicCommand _selectNoneCommand;
        private BasicCommand _selectAllForAssetCommand;
        private BasicCommand _deselectAllForAssetCommand;
        private CommandObserverCollection _commandObservers;
        /// <summary>
        /// Either opened by this dialog or supplied by the caller. _closeDbSession records which,
        /// so FormClosing only closes a session this dialog opened.
        /// </summary>
        protected DBSession _dbSession;
        private bool _closeDbSession;
        /// <summary>
        /// Becomes true once any positive item id is found. No shown code sets it back to false.
        /// </summary>
        private bool _assetsContainTrackedItems;

        #endregion

        #region Constructors

        /// <summary>
        /// Create a new delete asset dialog that opens a new database connection and closes it on the dialog's close.
        /// </summary>
        /// <param name="selectedAssetIds">The ids of the selected assets to be deleted.</param>
        public DeleteAssetDialog(IdCollection selectedAssetIds)
        {
            InitializeComponent();

            _selectedAssetIds = selectedAssetIds;
            // The id 999999 is taken out of the selection before anything else uses it. It is the
            // same id that NotifyAddInOfChanges later passes to AssetUpdated.
            _selectedAssetIds.Remove(999999);

            _dbSession = DBSession.OpenNew(TDE.Credentials);
            _closeDbSession = true;

            // These two columns are switched from auto-size to absolute, so they stop growing to
            // fit their content. Controls that span them then take their extra width from the 100
            // percent column 3.
            this.tableLayoutPanel1.ColumnStyles[1].SizeType = System.Windows.Forms.SizeType.Absolute;
            this.tableLayoutPanel1.ColumnStyles[2].SizeType = System.Windows.Forms.SizeType.Absolute;
        }

        /// <summary>
        /// Create a new delete asset dialog that uses the given database connection and does not close it on the dialog's close.
        /// </summary>
        /// <param name="selectedAssetIds">The ids of the selected assets to be deleted.</param>
        /// <param name="dbSession">The database connection to use.</param>
        public DeleteAssetDialog(IdCollection selectedAssetIds, DBSession dbSession)
        {
            InitializeComponent();

            _selectedAssetIds = selectedAssetIds;
            _selectedAssetIds.Remove(999999);

            // This session is not closed when the dialog closes, because the caller still owns it.
            _dbSession = dbSession;
            _closeDbSession = false;

            this.tableLayoutPanel1.ColumnStyles[1].SizeType = System.Windows.Forms.SizeType.Absolute;
            this.tableLayoutPanel1.ColumnStyles[2].SizeType = System.Windows.Forms.SizeType.Absolute;
        }

        #endregion

        #region Public Properties

        public int DeletedAssetsCount
        {
            get { return _deletedAssetsCount; }
        }

        protected IdCollection SelectedAssetIds
        {
            get { return _selectedAssetIds; }
        }

        private string AssetHasNoItemsMessage
        {
            get
            {
                // The localized text is looked up on the first draw of a no-item row and cached
                // for the rest of the dialog's life.
                if (_assetHasNoItemsMessage == null)
                {
                    _assetHasNoItemsMessage = InventoryAddIn.Instance.Localizer.GetLabelLocalized(AssetHasNoItemsMessageMetadataId);
                }

                return _assetHasNoItemsMessage;
            }
        }

        public int DeleteAssetsGroupingSize
        {
            get
            {
                if (!this._deleteAssetsGroupingSize.HasValue)
                {
                    this._deleteAssetsGroupingSize = InventoryAddIn.Instance.DeleteAssetsGroupingSize;
                }

                return _deleteAssetsGroupingSize.Value;
            }
        }

        #endregion

        #region Event Handlers

        protected override void BindFormToData()
        {
            // These checks protect GetFilterString. With an empty set its trailing-comma removal
            // would run on an empty builder and throw.
            if (SelectedAssetIds == null) { throw new NullReferenceException("SelectedAssetIds cannot be null."); }
            if (SelectedAssetIds.Count == 0) { throw new InvalidOperationException("SelectedAssetIds is empty."); }

            // Fills _transferableItems, which PostBindFormToData later scans to enable or disable
            // the commands.
            SetUpGrid();
        }

        protected override void PostBindFormToData()
        {
            warningPictureBox.Image = System.Drawing.SystemIcons.Warning.ToBitmap();
            // The commands must exist before EnableOrDisableGridButtons sets their Enabled flags,
            // or that call fails on null fields.
            SetUpCommands();
            this.EnableOrDisableGridButtons();
            this.deleteAssetContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(deleteAssetContextMenuStrip_Opening);
        }

        protected override void OnClosed(EventArgs e)
        {
            // The check editor was added to the grid control's repository in
            // AddTransferCheckBoxColumnToGrid. It is taken out before being disposed, so the grid
            // does not hold a disposed editor.
            if ((_repositoryItemCheckEdit != null) && (deleteAssetGrid.ActiveView != null))
            {
                deleteAssetGrid.ActiveView.GridControl.RepositoryItems.Remove(_repositoryItemCheckEdit);
                _repositoryItemCheckEdit.Dispose();
            }

            base.OnClosed(e);
        }

        protected override ErrorCode CloseErrorCode
        {
            get { return InventoryModuleErrorCode.CloseDeleteAssets; }
        }

        #endregion

        #region Private

        private void SetUpGrid()
        {
            // The filter must be set before InitializeGrid so only rows for the selected assets
            // are loaded. PopulateItemAndAssetDictionaries then needs that loaded data source.
            deleteAssetGrid.ActiveViewDefinition.Filter = GetFilterString();
            deleteAssetGrid.InitializeGrid(_dbSession.Credentials);

            RemoveGridColumnFiltering();
            PopulateItemAndAssetDictionaries();
            // The checkbox column has to be added after the dictionaries are filled. Its
            // unbound-data handler indexes _transferableItems directly and would throw for a row
            // with no key.
            AddTransferCheckBoxColumnToGrid();
            SortAndGroupGrid();
        }

        private void RemoveGridColumnFiltering()
        {
            foreach (GridColumn column in deleteAssetGrid.ActiveView.Columns)
            {
                column.OptionsFilter.AllowFilter = false;
            }
        }

        private void PopulateItemAndAssetDictionaries()
        {
            // Applies the same filter to the view's underlying table, giving one row per item or
            // per itemless asset.
            DataView dataView = (DataView)this.deleteAssetGrid.ActiveView.DataSource;
            string filter = this.GetFilterString();
            BrariVanDataRow[] assetItemRows = (BrariVanDataRow[])dataView.Table.Select(filter);

            // Holds the asset id of the previous row for AddToAssetNamesDictionary, so consecutive
            // rows of one asset store the name once.
            int lastAssetId = -1;
            foreach (BrariVanDataRow assetItemRow in assetItemRows)
            {
                int itemId = this.GetItemIdFromRow(assetItemRow);
                int assetId = (int)assetItemRow[AssetIdColumnName];
                string assetName = (string)assetItemRow[AssetNameColumnName];

                AddToTransferrableItemsDictionary(itemId);
                AddToAssetItemsDictionary(itemId, assetId);
                AddToAssetNamesDictionary(assetId, assetName, ref lastAssetId);
            }
        }

        private void AddToAssetNamesDictionary(int assetId, string assetName, ref int lastAssetId)
        {
            // A name is written only when the asset id changes from the previous row. An id that
            // shows up again after a different one just writes its name again.
            if (assetId != lastAssetId)
            {
                _assetNames[assetId] = assetName;
                lastAssetId = assetId;
            }
        }

        private void AddToTransferrableItemsDictionary(int itemId)
        {
            _transferableItems[itemId] = false;
        }

        private void AddToAssetItemsDictionary(int itemId, int assetId)
        {
            // A negative id stands for an asset with no items, so it is not added to the asset's
            // item list.
            if (itemId >= 0)
            {
                ItemIdCollection assetItemIds;
                if (_assetItems.ContainsKey(assetId))
                {
                    assetItemIds = _assetItems[assetId];
                }
                else
                {
                    assetItemIds = new ItemIdCollection();
                    _assetItems[assetId] = assetItemIds;
                }

                assetItemIds.Add(itemId);
            }
        }

        private void AddTransferCheckBoxColumnToGrid()
        {
            BrariVanGridView view = deleteAssetGrid.ActiveView;

            view.BeginUpdate();

            try
            {
                // The editor is kept in a field so OnClosed can remove and dispose it. Its
                // EditValueChanged handler posts each tick straight away instead of waiting for
                // the cell to lose focus.
                this._repositoryItemCheckEdit = view.GridControl.RepositoryItems.Add("CheckEdit") as RepositoryItemCheckEdit;
                _repositoryItemCheckEdit.EditValueChanged += new EventHandler(repositoryItemCheckEdit_EditValueChanged);

                GridColumn transferColumn = view.Columns.AddField(TransferColumnName);
                // Unbound, so values are read from and written to _transferableItems through
                // view_CustomUnboundColumnData, not stored in the data row.
                transferColumn.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
                transferColumn.OptionsColumn.AllowEdit = true;
                transferColumn.OptionsFilter.AllowFilter = false;
                transferColumn.ColumnEdit = _repositoryItemCheckEdit;
                // Index 0 puts the checkbox column first.
                transferColumn.VisibleIndex = 0;

                // These handlers feed the checkbox values, stop editing on rows with no item, and
                // draw a disabled box or the no-items text on those rows.
                view.CustomUnboundColumnData += new CustomColumnDataEventHandler(view_CustomUnboundColumnData);
                view.ShowingEditor += new System.ComponentModel.CancelEventHandler(view_ShowingEditor);
                view.CustomDrawCell += new RowCellCustomDrawEventHandler(view_CustomDrawCell);
            }
            finally
            {
                view.EndUpdate();
            }
        }

        private BrariVanGridView SortAndGroupGrid()
        {
            BrariVanGridView view = deleteAssetGrid.ActiveView;
            view.OptionsCustomization.AllowGroup = false;
            view.BeginSort();
            try
            {
                // Sorts by asset name, then product. The group count of 1 makes the first sort
                // column, COMPNAME, the grouping column. So each asset appears as a group row with
                // its items sorted by product underneath.
                view.SortInfo.ClearAndAddRange(new GridColumnSortInfo[] {
                        new GridColumnSortInfo(view.Columns[AssetNameColumnName], ColumnSortOrder.Ascending),
                        new GridColumnSortInfo(view.Columns[ProductColumnName], ColumnSortOrder.Ascending)
                    }, 1);

                view.ClearGrouping();
                view.Columns[AssetNameColumnName].GroupIndex = 0;
            }
            finally
            {
                view.EndSort();
            }

            // Runs after EndSort so the groups exist by the time they are expanded.
            view.ExpandAllGroups();

            return view;
        }

        private void SetUpCommands()
        {
            _commandObservers = new CommandObserverCollection();
            _selectAllCommand = new BasicCommand("SelectAll");
            _selectNoneCommand = new BasicCommand("SelectNone");
            _selectAllForAssetCommand = new BasicCommand("SelectAllForAsset");
            _deselectAllForAssetCommand = new BasicCommand("DeselectAllForAsset");

            // Each command is bound to its button or menu item, so setting a command's Enabled
            // flag turns the matching control on or off.
            UiUtils.CreateCommandObserver(_selectAllCommand, _commandObservers, selectAllButton);
            UiUtils.CreateCommandObserver(_selectNoneCommand, _commandObservers, selectNoneButton);
            UiUtils.CreateCommandObserver(_selectAllForAssetCommand, _commandObservers, selectAllForAssetToolStripMenuItem);
            UiUtils.CreateCommandObserver(_deselectAllForAssetCommand, _commandObservers, deselectAllForAssetToolStripMenuItem);
        }

        private void EnableOrDisableGridButtons()
        {
            // Looks for any positive key, meaning at least one real item. For example, keys {-42,
            // 17} give true. Keys {-42, -43} give false, and all four commands are disabled.
            foreach (int itemId in _transferableItems.Keys)
            {
                if (!_assetsContainTrackedItems && itemId > 0)
                {
                    _assetsContainTrackedItems = true;
                    break;
                }
            }

            _selectAllCommand.Enabled = _assetsContainTrackedItems;
            _selectNoneCommand.Enabled = _assetsContainTrackedItems;
            _selectAllForAssetCommand.Enabled = _assetsContainTrackedItems;
            _deselectAllForAssetCommand.Enabled = _assetsContainTrackedItems;
        }

        private void deleteAssetContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // When no tracked items exist, the commands stay as EnableOrDisableGridButtons left
            // them. Otherwise they follow the group row being right-clicked.
            if (_assetsContainTrackedItems)
            {
                if (this.GroupRowContainsItems())
                {
                    _selectAllForAssetCommand.Enabled = true;
                    _deselectAllForAssetCommand.Enabled = true;
                }
                else
                {
                    _selectAllForAssetCommand.Enabled = false;
                    _deselectAllForAssetCommand.Enabled = false;
                }
            }
        }

        private void RefreshGrid()
        {
            // Makes the view ask for the unbound values again, so dictionary changes made outside
            // the editor show up in the checkboxes.
            deleteAssetGrid.RefreshData(true);
        }

        private void repositoryItemCheckEdit_EditValueChanged(object sender, EventArgs e)
        {
            BrariVanGridView view = deleteAssetGrid.ActiveView;
            if (view != null)
            {
                view.PostEditor();
            }
        }

        private void view_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (e.Column.FieldName == TransferColumnName)
            {
                // Each row maps to a dictionary key through GetItemIdFromRow, so itemless rows
                // read their negative key and always show false.
                int itemId = GetRowItemIdValue(e.RowHandle);

                if (e.IsGetData)
                {
                    e.Value = _transferableItems[itemId];
                }
                else
                {
                    // Writes for itemless rows are dropped, so their negative keys stay false.
                    if (itemId > 0)
                    {
                        _transferableItems[itemId] = (bool)e.Value;
                    }
                }
            }
        }

        private void view_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            GridView view = sender as GridView;

            if (e.Column.FieldName == TransferColumnName)
            {
                BrariVanDataRow r = (BrariVanDataRow)view.GetDataRow(e.RowHandle);
                object value = r[ItemIdColumnName];

                // A row with no item gets a disabled, unchecked box drawn in place of the editor.
                // Setting Handled stops the grid's default drawing of that cell.
                if ((value == System.DBNull.Value) || (value == null))
                {
                    Point point = e.Bounds.Location;
                    Size glyphSize = CheckBoxRenderer.GetGlyphSize(e.Graphics, System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedDisabled);
                    // Moves the box down one pixel and centres it across the cell. For example,
                    // bounds X=100 and width 40 with a 13-pixel glyph give X = 100 + 20 - 6 = 114.
                    ++point.Y;
                    point.X += e.Bounds.Width / 2;
                    point.X -= glyphSize.Width / 2;

                    CheckBoxRenderer.DrawCheckBox(e.Graphics, point, System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedDisabled);

                    e.Handled = true;
                }
            }
            else if (e.Column.FieldName == ProductColumnName)
            {
                BrariVanDataRow r = (BrariVanDataRow)view.GetDataRow(e.RowHandle);
                object value = r[ItemIdColumnName];

                if ((value == System.DBNull.Value) || (value == null))
                {
                    // Only the displayed text changes. The row's PRODUCT value stays the same.
                    e.DisplayText = AssetHasNoItemsMessage;
                }
            }

        }

        private void view_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            GridView view = sender as GridView;

            object value = view.GetRowCellValue(view.FocusedRowHandle, ItemIdColumnName);

            // Rows with no item cannot be edited, which matches the setter ignoring negative keys.
            if (value == DBNull.Value)
            {
                e.Cancel = true;
            }
        }

        private string GetFilterString()
        {
            StringBuilder filterBuilder = new StringBuilder();
            // For ids {5, 12} the builder holds " 5, 12,". The last comma is then removed, giving
            // "WS_NUM IN ( 5, 12) AND (SOURCE IS NULL OR SOURCE <> 10)".
            foreach (int id in SelectedAssetIds)
            {
                filterBuilder.Append(" ");
                filterBuilder.Append(id);
                filterBuilder.Append(",");
            }

            filterBuilder.Remove(filterBuilder.Length - 1, 1);

            return AssetIdColumnName + " IN (" + filterBuilder.ToString() + ")" + " AND (" + SourceColumnName + " IS NULL OR " + SourceColumnName + " <> " + 10 + ")";
        }

        private int GetRowItemIdValue(int rowHandle)
        {
            BrariVanDataRow row = (BrariVanDataRow)deleteAssetGrid.ActiveView.GetDataRow(rowHandle);
            return GetItemIdFromRow(row);
        }

        private int GetItemIdFromRow(BrariVanDataRow row)
        {
            int itemId;

            // An asset with no items has a null ITEM_ID in its single row.
            DialectIndependentObject itemIdObject = row[ItemIdColumnName];
            if (itemIdObject.Value == System.DBNull.Value)
            {
                // Transfer item id for an asset without items is -1 * WS_Num
                int wsNum = (int)row[AssetIdColumnName];
                // For example, WS_NUM 42 with no items gives key -42. This keeps itemless rows
                // apart from real item ids, which the code tests for with greater than zero.
                itemId = wsNum * -1;
            }
            else
            {
                itemId = (int)itemIdObject;
            }

            return itemId;
        }

        private void selectAllButton_Click(object sender, EventArgs e)
        {
            SelectAllInGrid();
        }

        private void selectNoneButton_Click(object sender, EventArgs e)
        {
            SelectNoneInGrid();
        }

        protected virtual void deleteAssetButtonBar_AcceptButtonClick(object sender, EventArgs e)
        {
            if (IsDeleteConfirmedByUser())
            {
                // The transfer and delete run before the result is set. If they throw, the dialog
                // stays open without an OK result.
                DeleteAssetsAndTransferItems();

                this.DialogResult = DialogResult.OK;
                // For a modal dialog, setting DialogResult already closes it. A modeless one has
                // to be closed explicitly.
                if (!this.Modal)
                {
                    this.Close();
                }
            }
        }

        private bool IsDeleteConfirmedByUser()
        {
            DialogResult result = TDE.ShowDialog(InventoryAddIn.Instance.Localizer.GetLabelLocalized(614),
                                                 InventoryAddIn.Instance.Localizer.GetLabelLocalized(613),
                                                 MessageBoxButtons.YesNo,
                                                 MessageBoxIcon.Exclamation);

            return result == DialogResult.Yes;
        }

        private void deleteAssetButtonBar_CancelButtonClick(object sender, EventArgs e)
        {
            CancelAndCloseDeleteAssets();
        }

        private void CancelAndCloseDeleteAssets()
        {
            DialogResult = DialogResult.Cancel;
            if (!this.Modal)
            {
                this.Close();
            }
        }

        private void deleteAssetButtonBar_HelpButtonClick(object sender, EventArgs e)
        {
            base.Help();
        }

        private void selectAllForAssetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SelectAllForAsset();
        }

        private void deselectAllForAssetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeselectAllForAsset();
        }

        #endregion

        #region Delete and Transfer Asset Methods

        private void DeleteAssetDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_closeDbSession)
            {
                // Runs only for a session this dialog opened in the single-argument constructor.
                _dbSession.Close();
            }
        }

        private void DeleteAssetsAndTransferItems()
        {
            // The work is handed to WaitDialog as a delegate together with its title and message
            // ids. The empty using block only makes sure the wait dialog is disposed.
            using (new WaitDialog(this,
                                  DeleteAssetsAndTransferItemsCore,
                                  WaitDialogTitleMetadataId,
                                  WaitDialogMessageMetadataId))
            {
            }
        }

        private void DeleteAssetsAndTransferItemsCore()
        {
            // Connects a session from _dbSession for this run. The using block disposes it when
            // the run ends.
            using (DBSession dbSession = _dbSession.Connect())
            {
                IdCollection deletedAssetIds = new IdCollection();
                IdCollection selectedAssetsWithDeletePermission;
                IdCollection assetIdsWithTitleLocked = new IdCollection();
                IdCollection allAssetsNotDeleted = new IdCollection();

                // Splits the selection into assets the user may delete and an initial list of
                // assets that will not be deleted. That not-deleted list then grows as each group
                // is processed.
                InventoryAddIn.Instance.InventoryModule.CheckDeleteRights(dbSession, SelectedAssetIds, out selectedAssetsWithDeletePermission, out allAssetsNotDeleted);

                bool transferedAtLeastOneItem = false;
                int numTransfersToDateInThisSession = 0;

                try
                {
                    // Every group's locks, transfers and deletes share this one transaction, so
                    // any exception rolls back all groups, not just the current one.
                    dbSession.BeginTransaction();

                    // Steps through the permitted assets in fixed-size slices. For example, 25
                    // assets with a group size of 10 give groups of 10, 10 and 5, because the last
                    // size is min(25 - 20, 10).
                    for (int i = 0; i < selectedAssetsWithDeletePermission.Count; i += DeleteAssetsGroupingSize)
                    {
                        int assetsLeftToDelete = selectedAssetsWithDeletePermission.Count - i;
                        int currentGroupingSize = Math.Min(assetsLeftToDelete, DeleteAssetsGroupingSize);

                        IdCollection groupOfSelectedAssetsWithDeletePermissionBeingProcessed = new IdCollection();
                        groupOfSelectedAssetsWithDeletePermissionBeingProcessed.AddRange(selectedAssetsWithDeletePermission.GetRange(i, currentGroupingSize));

                        IdCollection groupOfAssetsLockedByOtherUsers = new IdCollection();
                        InventoryAddIn.Instance.InventoryModule.Service.LockAssets(dbSession,
                                                                                   groupOfSelectedAssetsWithDeletePermissionBeingProcessed,
                                                                                   ref groupOfAssetsLockedByOtherUsers);

                        // Assets another user holds are taken out of the group before the transfer
                        // and delete, and are recorded as not deleted a few lines further on.
                        RemoveAssetsLockedByOtherUsers(groupOfAssetsLockedByOtherUsers, groupOfSelectedAssetsWithDeletePermissionBeingProcessed);

                        // do the item transfers
                        ItemIdCollection groupOfItemIdsToBeTransferedAndDeleted = GetItemIdsToBeTransferedForAssetGrouping(groupOfSelectedAssetsWithDeletePermissionBeingProcessed);
                        // Items are moved before their asset is deleted. Only ticked items of
                        // assets still in the group are included.
                        InventoryAddIn.Instance.InventoryModule.Service.TransferItemsToUnassignedInBatch(dbSession, groupOfItemIdsToBeTransferedAndDeleted);
                        numTransfersToDateInThisSession += groupOfItemIdsToBeTransferedAndDeleted.Count;

                        IdCollection successfullyDeletedAssetIds = new IdCollection();
                        IdCollection notDeletedAssetIds = new IdCollection();
                        InventoryAddIn.Instance.InventoryModule.Service.DeleteAssetsInBatch(dbSession,
                                                                                            groupOfSelectedAssetsWithDeletePermissionBeingProcessed,
                                                                                            false,
                                                                                            ref successfullyDeletedAssetIds,
                                                                                            ref notDeletedAssetIds);
                        deletedAssetIds.AddRange(successfullyDeletedAssetIds);
                        allAssetsNotDeleted.AddRange(groupOfAssetsLockedByOtherUsers);
                        // Assets the batch delete refused are reported as not deleted, with the
                        // title-locked reason.
                        assetIdsWithTitleLocked.AddRange(notDeletedAssetIds);
                        allAssetsNotDeleted.AddRange(notDeletedAssetIds);
                    }

                    transferedAtLeastOneItem = numTransfersToDateInThisSession > 0;

                    // Save batch changes to reflect newest updates while in a database transaction
                    dbSession.SaveChanges();

                    dbSession.CommitTransaction();

                    // Set to the size of the whole selection, counting assets that were refused or
                    // locked.
                    this._deletedAssetsCount = this.SelectedAssetIds.Count;
                }
                catch (Exception exception)
                {
                    // Any failure in locking, transferring, deleting or committing undoes all
                    // groups. The exception is rethrown wrapped with the delete error code.
                    dbSession.RollbackTransaction();
                    throw new ApplicationErrorException(exception, InventoryModuleErrorCode.DeleteAssets, null);
                }

                // These steps run only after a successful commit and outside the try block, so a
                // failure here does not roll back the deletion.
                InventoryAddIn.RequestAssetMonitorCycle();
                
                string headerMessage = InventoryAddIn.Instance.Localizer.GetLabelLocalized(526);
                AssetCommand.ShowDeleteOutcomes(headerMessage, this.SelectedAssetIds, allAssetsNotDeleted, assetIdsWithTitleLocked);
                NotifyAddInOfChanges(dbSession, deletedAssetIds, transferedAtLeastOneItem);
            }
        }

        protected static void RemoveAssetsLockedByOtherUsers(IdCollection assetIdsLockedByOtherUsers, IdCollection assetsToBeDeleted)
        {
            // Changes assetsToBeDeleted in place. Ids not present in it are ignored.
            foreach (int assetIdLockedByOtherUser in assetIdsLockedByOtherUsers)
            {
                assetsToBeDeleted.Remove(assetIdLockedByOtherUser);
            }
        }

        /// <summary>
        /// AssetsDeleted receives the ids the batch deleted. The second event is raised
        /// only when at least one item was transferred.
        /// </summary>
        private void NotifyAddInOfChanges(DBSession dbSession, IdCollection deletedAssetIds, bool hasUpdatedUnassignedEquipment)
        {
            InventoryAddIn.Instance.InventoryModule.Events.AssetsDeleted(this, deletedAssetIds);
            if (hasUpdatedUnassignedEquipment)
            {
                // 999999 is the same id the constructors remove from the selection.
                InventoryAddIn.Instance.InventoryModule.Events.AssetUpdated(this, 999999);
            }
        }

        protected ItemIdCollection GetItemIdsToBeTransferedForAssetGrouping(IdCollection groupOfAssetsToBeDeleted)
        {
            ItemIdCollection itemIdsToBeTransfered = new ItemIdCollection();

            foreach (int assetId in groupOfAssetsToBeDeleted)
            {
                ItemIdCollection assetItemIds;
                // Assets missing from _assetItems, such as ones with no items, contribute nothing
                // to the transfer list.
                bool hasItemsAttachedToAsset = _assetItems.TryGetValue(assetId, out assetItemIds);

                if (hasItemsAttachedToAsset)
                {
                    foreach (int itemId in assetItemIds)
                    {
                        if (IsItemBeingTranferred(itemId))
                        {
                            itemIdsToBeTransfered.Add(itemId);
                        }
                    }
                }
            }

            return itemIdsToBeTransfered;
        }

        private bool IsItemBeingTranferred(int itemId)
        {
            // Indexes directly. Every item id in _assetItems was also added to this dictionary
            // during population, so the lookup finds a key.
            return _transferableItems[itemId];
        }

        #endregion

        #region Select Methods

        private void SelectAllInGrid()
        {
            SelectAllItemsInGrid(true);
        }

        private void SelectNoneInGrid()
        {
            SelectAllItemsInGrid(false);
        }

        private void SelectAllItemsInGrid(bool isSelected)
        {
            int[] protectedIds = new int[_transferableItems.Keys.Count];
            _transferableItems.Keys.CopyTo(protectedIds, 0);

            foreach (int itemId in protectedIds)        // copy to protected array to preserve enumeration while modifying dictionary
            {
                // Negative keys belong to itemless assets and stay false.
                if (itemId > 0)
                {
                    _transferableItems[itemId] = isSelected;
                }
            }

            // Needed because the dictionary was changed directly, not through the grid editor.
            RefreshGrid();
        }

        private void SelectAllForAsset()
        {
            SelectAllItemsForAsset(true);
        }

        private void DeselectAllForAsset()
        {
            SelectAllItemsForAsset(false);
        }

        private bool GroupRowContainsItems()
        {
            bool groupRowContainsItems = false;

            // Checks only the selected group row's first child. An asset with no items has a
            // single child row with a null ITEM_ID.
            if (deleteAssetGrid.IsGroupRowSelected)
            {
                int groupRowHandle = deleteAssetGrid.SelectedRowHandle;
                GridView view = deleteAssetGrid.ActiveView;

                int childRowHandle = view.GetChildRowHandle(groupRowHandle, 0);
                // A negative handle is not a data row, so it is treated as having no items.
                if (childRowHandle >= 0)
                {
                    BrariVanDataRow assetItemRow = (BrariVanDataRow)view.GetDataRow(childRowHandle);
                    object itemIdObject = assetItemRow[ItemIdColumnName];

                    if (itemIdObject != System.DBNull.Value)
                    {
                        groupRowContainsItems = true;
                    }
                }
            }

            return groupRowContainsItems;
        }

        private void SelectAllItemsForAsset(bool isSelected)
        {
            // Does nothing unless a group row is selected, so a right-click on an item row changes
            // nothing.
            if (deleteAssetGrid.IsGroupRowSelected)
            {
                int groupRowHandle = deleteAssetGrid.SelectedRowHandle;
                GridView view = deleteAssetGrid.ActiveView;
                int rowCount = view.GetChildRowCount(groupRowHandle);

                for (int rowIndex = 0; rowIndex < rowCount; rowIndex++)
                {
                    int childRowHandle = view.GetChildRowHandle(groupRowHandle, rowIndex);
                    if (childRowHandle >= 0)
                    {
                        BrariVanDataRow assetItemRow = (BrariVanDataRow)view.GetDataRow(childRowHandle);
                        int itemId = GetItemIdFromRow(assetItemRow);
                        // Skips the negative keys of itemless rows, the same rule that
                        // SelectAllItemsInGrid follows.
                        if (itemId > 0)
                        {
                            _transferableItems[itemId] = isSelected;
                        }
                    }
                }

                // Runs once after all the asset's children are updated, not once per row.
                RefreshGrid();
            }
        }

        #endregion
    }
}
