/*
 * Shows the live audit progress of one batch of workstations and keeps it current until every
 * audit reaches a final state or the window closes. The constructor stores the batch id and asset
 * ids and enables the start timer; its first tick launches the background worker, which polls
 * Service Management for the batch's progress, and also starts the grid refresh timer. Each
 * refresh re-queries only rows that are still pending or running and then restores the user's row
 * selection. _stopWaiting and _auditProgress are shared between the worker thread and the UI
 * thread. OnFormClosing sets _stopWaiting so the polling loop ends, and asks Service Management to
 * stop tracking the batch.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM;
using BrariVan.Core.DataAccess;
using BrariVan.Core.ServiceManagement;
using BrariVan.Utility.Common;
using BrariVan.Utility.Common.Logging;
using BrariVan.Application.TechnicianClient.AddIn.Inventory.Properties;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    public partial class AuditWorkstationsNowStatusWindow : BrariVanDialog
    {
        #region Constant Fields

        /// <summary>
        /// These names are used to find grid columns and to read data-row values; AuditNowBatchId
        /// appears only in the grid filter.
        /// </summary>
        public const string StatusColumnName = "STATUS";
        public const string AuditQueueStatusNameColumnName = "AuditQueueStatusName";
        public const string AuditQueIdColumnName = "AUDITQUEID";
        public const string AssetNameColumnName = "AssetName";
        public const string ExtendedInfoColumnName = "EXTENDEDINFO";
        public const string ExecutionDateTimeColumnName = "EXECUTIONDATETIME";
        public const string AssetIdColumnName = "WS_NUM";
        public const string AuditNowBatchIdColumnName = "AuditNowBatchId";
        
        /// <summary>
        /// Pause between RequestAuditProgress calls in the polling loop of MonitorAuditJob.
        /// </summary>
        private const int _waitIntervalMillSeconds = 100;

        private const string AuditStatusName_Requested = "Requested";
        private const string AuditStatusName_Scheduled = "Scheduled";
        private const string AuditStatusName_Attempted = "Attempted";
        private const string AuditStatusName_Started = "Started";
        private const string AuditStatusName_Waiting = "Waiting";
        private const string AuditStatusName_Released = "Released";
        private const string AuditStatusName_Succeeded = "Succeeded";
        private const string AuditStatusName_ConnectionFailed = "Connection Failed";
        private const string AuditStatusName_NoIpAddress = "No IP Address";
        private const string AuditStatusName_ValidationFailed = "Validation Failed";
        private const string AuditStatusName_UpdateFailed = "Update Failed";
        private const string AuditStatusName_MergeFailed = "Merge Failed";
        private const string AuditStatusName_AuditFailed = "Audit Failed";
        private const string AuditStatusName_AuditTimedOut = "Audit Timed Out";
        private const string AuditStatusName_SoftwarePushFailed = "Software Push Failed";

        #endregion

        #region Enums
        /// <summary>
        /// The integer values are the ones stored in the STATUS column and are cast from int with
        /// Enum.ToObject. A value outside 0–14 still casts, but the later dictionary lookups then
        /// throw KeyNotFoundException.
        /// </summary>
        private enum AuditStatus
        {
            Requested = 0,
            Scheduled = 1,
            Attempted = 2,
            Started = 3,
            Waiting = 4,
            Released = 5,
            Succeeded = 6,
            ConnectionFailed = 7,
            NoIPAddress = 8,
            ValidationFailed = 9,
            UpdateFailed = 10,
            MergeFailed = 11,
            AuditFailed = 12,
            AuditTimedOut = 13,
            SoftwarePushFailed = 14
        }

        /// <summary>
        /// Each member's ordinal is used as an index into auditStatusImageList, so this order must
        /// match the order of the Images.Add calls in InitializeAuditStatusImageList (Pending is 0,
        /// Stopped is 4).
        /// </summary>
        private enum AuditStatusImage
        {
            Pending,
            InProgress,
            Completed,
            Failed,
            Stopped
        }

        #endregion

        #region Fields
        /// <summary>
        /// Static and built lazily, so every window instance shares one map from status to icon
        /// category.
        /// </summary>
        private static Dictionary<AuditStatus, AuditStatusImage> _auditStatusImageDictionary;
        /// <summary>
        /// Used in three places: the grid filter, every progress request, and the stop-tracking
        /// request sent on close.
        /// </summary>
        private int _auditNowBatchId;
        /// <summary>
        /// Written by the worker thread in MonitorAuditJob and read on the UI thread in the
        /// RunWorkerCompleted handler, after the worker has finished.
        /// </summary>
        private AuditRequestProgress _auditProgress;
        /// <summary>
        /// Set to true on the UI thread by OnFormClosing and read by the worker's loop;
        /// MonitorAuditJob resets it to false when it starts.
        /// </summary>
        private bool _stopWaiting;
        private static Dictionary<AuditStatus, int> _auditStatusMetadataIdDictionary;
        /// <summary>
        /// Cache for AuditStatusGridFilter; it is built only once, because the asset ids and the
        /// batch id do not change after construction.
        /// </summary>
        private string _auditStatusGridFilter;
        private IdCollection _selectedAssetIds;
        /// <summary>
        /// True between a mouse press and release on the grid; RefreshAuditStatusGrid does nothing
        /// while it is set.
        /// </summary>
        private bool _isMouseDown;
        private ShowAuditQueueExtendedInformationCommand auditQueueExtendedInformationCommand;

        #endregion

        /// <summary>
        /// Builds the AssetId portion of the filter for the grid.
        /// Expected output format: " 1,3,4,6,7"
        /// </summary>
        /// <returns></returns>
        private string GetAssetIdsAsDelimitedString()
        {
            // Each id is written as a space, the id, and a comma. For ids 1 and 3 the builder
            // holds " 1, 3,", and removing the last character gives " 1, 3".
            StringBuilder idBuilder = new StringBuilder();

            foreach (int id in _selectedAssetIds)
            {
                idBuilder.Append(" ");
                idBuilder.Append(id);
                idBuilder.Append(",");
            }
            // Drops the trailing comma. This needs at least one id: with an empty collection
            // Length is 0, and Remove(-1, 1) throws ArgumentOutOfRangeException.
            idBuilder.Remove(idBuilder.Length - 1, 1);

            return idBuilder.ToString();
        }

        /// <summary>
        /// Groups the 15 statuses into icon categories. Requested, Scheduled and Attempted are
        /// pending; Started and Waiting are in progress; Released and Succeeded are completed; the
        /// other eight are failed.
        /// </summary>
        private static Dictionary<AuditStatus, AuditStatusImage> AuditStatusImageDictionary
        {
            get
            {
                if (_auditStatusImageDictionary == null)
                {
                    _auditStatusImageDictionary = new Dictionary<AuditStatus, AuditStatusImage>(15);
                    _auditStatusImageDictionary[AuditStatus.Requested] = AuditStatusImage.Pending;
                    _auditStatusImageDictionary[AuditStatus.Scheduled] = AuditStatusImage.Pending;
                    _auditStatusImageDictionary[AuditStatus.Attempted] = AuditStatusImage.Pending;
                    _auditStatusImageDictionary[AuditStatus.Started] = AuditStatusImage.InProgress;
                    _auditStatusImageDictionary[AuditStatus.Waiting] = AuditStatusImage.InProgress;
                    _auditStatusImageDictionary[AuditStatus.Released] = AuditStatusImage.Completed;
                    _auditStatusImageDictionary[AuditStatus.Succeeded] = AuditStatusImage.Completed;
                    _auditStatusImageDictionary[AuditStatus.ConnectionFailed] = AuditStatusImage.Failed;
                    _auditStatusImageDictionary[AuditStatus.NoIPAddress] = AuditStatusImage.Failed;
                    _auditStatusImageDictionary[AuditStatus.ValidationFailed] = AuditStatusImage.Failed;
                    _auditStatusImageDictionary[AuditStatus.UpdateFailed] = AuditStatusImage.Failed;
                    _auditStatusImageDictionary[AuditStatus.MergeFailed] = AuditStatusImage.Failed;
                    _auditStatusImageDictionary[AuditStatus.AuditFailed] = AuditStatusImage.Failed;
                    _auditStatusImageDictionary[AuditStatus.AuditTimedOut] = AuditStatusImage.Failed;
                    _auditStatusImageDictionary[AuditStatus.SoftwarePushFailed] = AuditStatusImage.Failed;
                }

                return _auditStatusImageDictionary;
            }
        }

        /// <summary>
        /// Contains a map of AuditQueueStatus ids to the metadata ids used to retrieve the audit status description
        /// </summary>
        private static Dictionary<AuditStatus, int> AuditStatusMetadataIdDictionary
        {
            // Every AuditStatus has an entry here, so GetAuditStatusDescription can find a
            // metadata id for any defined status.
            get
            {
                if (_auditStatusMetadataIdDictionary == null)
                {
                    _auditStatusMetadataIdDictionary = new Dictionary<AuditStatus, int>(15);
                    _auditStatusMetadataIdDictionary[AuditStatus.Requested] = 1107;
                    _auditStatusMetadataIdDictionary[AuditStatus.Scheduled] = 1108;
                    _auditStatusMetadataIdDictionary[AuditStatus.Attempted] = 1109;
                    _auditStatusMetadataIdDictionary[AuditStatus.Started] = 1110;
                    _auditStatusMetadataIdDictionary[AuditStatus.Waiting] = 1111;
                    _auditStatusMetadataIdDictionary[AuditStatus.Released] = 1112;
                    _auditStatusMetadataIdDictionary[AuditStatus.Succeeded] = 1113;
                    _auditStatusMetadataIdDictionary[AuditStatus.ConnectionFailed] = 1114;
                    _auditStatusMetadataIdDictionary[AuditStatus.NoIPAddress] = 1115;
                    _auditStatusMetadataIdDictionary[AuditStatus.ValidationFailed] = 1116;
                    _auditStatusMetadataIdDictionary[AuditStatus.UpdateFailed] = 1117;
                    _auditStatusMetadataIdDictionary[AuditStatus.MergeFailed] = 1118;
                    _auditStatusMetadataIdDictionary[AuditStatus.AuditFailed] = 1119;
                    _auditStatusMetadataIdDictionary[AuditStatus.AuditTimedOut] = 1120;
                    _auditStatusMetadataIdDictionary[AuditStatus.SoftwarePushFailed] = 1121;
                }

                return _auditStatusMetadataIdDictionary;
            }
        }

        /// <summary>
        /// The start timer fires on its own interval after construction, so monitoring begins only
        /// once the window is running. Escape is mapped to Minimize until the RunWorkerCompleted
        /// handler switches it to Close. The extended-information command receives the grid as its
        /// data, and the button is added to an observer of that command.
        /// </summary>
        public AuditWorkstationsNowStatusWindow(int auditTrackingId, IdCollection selectedAssetIds)
        {
            InitializeComponent();
            Text = TDE.ProductName;
            _auditNowBatchId = auditTrackingId;
            _selectedAssetIds = selectedAssetIds;
            startMonitoringTimer.Enabled = true;
            ShowInTaskbar = true;
            this.CancelButton = minimizeFormButton;

            auditQueueExtendedInformationCommand = new ShowAuditQueueExtendedInformationCommand();
            auditQueueExtendedInformationCommand.Data = this.auditStatusGrid;

            CommandObserver observer = new CommandObserver(auditQueueExtendedInformationCommand);
            observer.Add(extendedInformationButton);
        }

        /// <summary>
        /// For asset ids 5 and 9 and batch 42 the filter is "WS_NUM IN ( 5, 9) AND AuditNowBatchId
        /// = 42".
        /// </summary>
        private string AuditStatusGridFilter
        {
            get
            {
                if (_auditStatusGridFilter == null)
                {
                    string assetIdsFilter = GetAssetIdsAsDelimitedString();

                    _auditStatusGridFilter = AssetIdColumnName + " IN (" + assetIdsFilter + ") AND " + AuditNowBatchIdColumnName + " = " + _auditNowBatchId;
                }

                return _auditStatusGridFilter;
            }
        }

        protected override void BindFormToData()
        {
            // All grid setup is done here rather than in the constructor.
            SetUpGrid();
        }

        private void SetUpGrid()
        {
            // The filter is assigned before InitializeGrid. The column configuration below reads
            // columns from ActiveView, so it has to come after InitializeGrid.
            auditStatusGrid.ActiveViewDefinition.Filter = AuditStatusGridFilter;
            
            auditStatusGrid.InitializeGrid(TDE.Credentials);

            ConfigureStatusColumnToShowImages();
            ConfigureStatusNameColumnToBeMultiline();
            
            ((GridView)auditStatusGrid.ActiveView).CustomDrawCell += new RowCellCustomDrawEventHandler(ActiveView_CustomDrawCell);

            // ColumnByFieldName returns null when the column is missing, hence the check.
            // Filtering is turned off for this column because it shows icons instead of values.
            GridColumn statusColumn = ((ColumnView)auditStatusGrid.ActiveView).Columns.ColumnByFieldName(StatusColumnName);

            if (statusColumn != null)
            {
                statusColumn.OptionsFilter.AllowFilter = false;
                statusColumn.OptionsFilter.AllowAutoFilter = false;
            }

        }


        /// <summary>
        /// Each AuditStatus integer becomes a combo item whose image index is its category ordinal.
        /// For example, value 4 (Waiting) maps to InProgress, which is image index 1.
        /// </summary>
        private void ConfigureStatusColumnToShowImages()
        {
            RepositoryItemImageComboBox statusIcons = ((RepositoryItemImageComboBox)auditStatusGrid.Grid.RepositoryItems.Add("ImageComboBoxEdit"));

            // The five images are added to the list on every call, so an index from 0 to 4 always
            // refers to the first set that was added.
            InitializeAuditStatusImageList();
            statusIcons.SmallImages = auditStatusImageList;

            foreach (AuditStatus val in Enum.GetValues(typeof(AuditStatus)))
            {
                int auditStatusImageIndex = (int)AuditStatusImageDictionary[val];
                statusIcons.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem((int)val, auditStatusImageIndex));
            }
            statusIcons.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;

            ((ColumnView)auditStatusGrid.ActiveView).Columns[StatusColumnName].ColumnEdit = statusIcons;
            ((ColumnView)auditStatusGrid.ActiveView).Columns[StatusColumnName].ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowOnlyInEditor;
        }

        public void InitializeAuditStatusImageList()
        {
            auditStatusImageList.Images.Add(Resources.audit_status_pending);
            auditStatusImageList.Images.Add(Resources.audit_status_in_progress);
            auditStatusImageList.Images.Add(Resources.audit_status_completed);
            auditStatusImageList.Images.Add(Resources.audit_status_failed);
            auditStatusImageList.Images.Add(Resources.audit_status_stopped);
        }

        /// <summary>
        /// The description can hold a second line of extended information, and a memo editor can
        /// show multi-line text in the cell.
        /// </summary>
        private void ConfigureStatusNameColumnToBeMultiline()
        {
            RepositoryItemMemoExEdit multiLineTextColumn = new RepositoryItemMemoExEdit();
            multiLineTextColumn.ShowIcon = false;
            GridColumn statusNameColumn = ((ColumnView)auditStatusGrid.ActiveView).Columns[AuditQueueStatusNameColumnName];
            statusNameColumn.ColumnEdit = multiLineTextColumn;
        }

        /// <summary>
        /// Only the displayed text of the status-name cell changes: it becomes the localized
        /// description for the row's STATUS plus its EXTENDEDINFO. The stored value stays as it is.
        /// </summary>
        private void ActiveView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.Column.FieldName == AuditQueueStatusNameColumnName)
            {
                // Get the view.
                BrariVanGridView view = sender as BrariVanGridView;
                // Get the data source row.
                BrariVanDataRow row = (BrariVanDataRow)view.GetDataRow(e.RowHandle);
                
                // Need to retrieve the audit queue status id so that it can be mapped to the status description
                int auditQueueStatusId = (int)row[StatusColumnName];

                // Passed on so that non-empty extended information can be appended to the
                // description.
                string extendedInfo = row[ExtendedInfoColumnName].AsString;

                string auditStatusDescription = GetAuditStatusDescription(auditQueueStatusId, extendedInfo);

                e.DisplayText = auditStatusDescription;
            }
        }

        /// <summary>
        /// The status id is turned into an AuditStatus, then into a metadata id, then into a
        /// localized label through the inventory add-in's Localizer. If extendedInfo is non-empty
        /// it is added after a line break, giving a two-line cell.
        /// </summary>
        private string GetAuditStatusDescription(int statusId, string extendedInfo)
        {
            StringBuilder auditStatusDescription = new StringBuilder();

            AuditStatus auditStatus = (AuditStatus)System.Enum.ToObject(typeof(AuditStatus), statusId);
            int auditDescritionMetadataId = AuditStatusMetadataIdDictionary[auditStatus];
            
            InventoryAddIn inventoryAddIn = (InventoryAddIn)TDE.AddIns[InventoryAddIn.Key];

            string description = inventoryAddIn.Localizer.GetLabelLocalized(auditDescritionMetadataId);

            auditStatusDescription.Append(description);

            if (!string.IsNullOrEmpty(extendedInfo))
            {
                auditStatusDescription.AppendLine();
                auditStatusDescription.Append(extendedInfo);
            }

            return auditStatusDescription.ToString();
        }

        /// <summary>
        /// Does nothing while a mouse button is held over the grid, because a refresh moves the
        /// selection back to the first row. The command state is checked again on every tick, even
        /// when there are no rows to refresh.
        /// </summary>
        private void RefreshAuditStatusGrid()
        {
            if (_isMouseDown)
            {
                return;
            }

            // When every row has reached a final status this array is empty, and the grid data is
            // no longer refreshed.
            int[] primaryKeysOfDataRowsToRefresh = GetRefreshablePrimaryKeys();
          
            if (primaryKeysOfDataRowsToRefresh.Length > 0)
            {
                // store the selected rows since the refresh will return the selection to the first row
                List<int> originallySelectedDataRows = new List<int>(auditStatusGrid.ActiveView.GetSelectedRows());

                auditStatusGrid.RefreshData(primaryKeysOfDataRowsToRefresh);
                // reselect the originally selected rows
                ReselectOriginallySelectedRows(originallySelectedDataRows);
            }

            auditQueueExtendedInformationCommand.ValidateCommandState();
        }

        /// <summary>
        /// Walks the row indices 0 to DataRowCount-1 and collects the AUDITQUEID of each row whose
        /// status is one of the five non-final ones. For rows with statuses Started, Succeeded and
        /// Waiting, this returns two keys.
        /// </summary>
        private int[] GetRefreshablePrimaryKeys()
        {
            List<int> refreshablePrimaryKeyList = new List<int>();

            GridView view = auditStatusGrid.ActiveView;
            GridColumn statusColumn = ((ColumnView)view).Columns.ColumnByFieldName(StatusColumnName);

            if (statusColumn == null)
            {
                // Without a status column no row can be classified, so nothing is refreshed.
                return new int[0];
            }

            int rowCount = view.DataRowCount;
            for (int visibleIndex = 0; visibleIndex < rowCount; visibleIndex++)
            {
                int statusId = (int)auditStatusGrid.GetRowCellValue(visibleIndex, statusColumn);
                BrariVanDataRow dataRow = (BrariVanDataRow)view.GetDataRow(visibleIndex);
                AuditStatus status = (AuditStatus)System.Enum.ToObject(typeof(AuditStatus), statusId);

                if (status == AuditStatus.Requested ||
                    status == AuditStatus.Attempted ||
                    status == AuditStatus.Scheduled ||
                    status == AuditStatus.Started ||
                    status == AuditStatus.Waiting)
                {
                    int primaryKeyValue = (int)dataRow[AuditQueIdColumnName];
                    refreshablePrimaryKeyList.Add(primaryKeyValue);
                }
            }

            int[] refreshablePrimaryKeys = new int[refreshablePrimaryKeyList.Count];
            refreshablePrimaryKeyList.CopyTo(refreshablePrimaryKeys);
            return refreshablePrimaryKeys;
        }


        /// <summary>
        /// Compares the selection before and after the refresh in two passes. If rows {2, 5} were
        /// selected before and row {0} after, row 0 is unselected and rows 2 and 5 are selected.
        /// </summary>
        private void ReselectOriginallySelectedRows(List<int> selectedDataRowsBeforeRefresh)
        {
            List<int> selectedDataRowsAfterRefresh = new List<int>(auditStatusGrid.ActiveView.GetSelectedRows());

            foreach (int rowHandle in selectedDataRowsAfterRefresh)
            {
                if (!selectedDataRowsBeforeRefresh.Contains(rowHandle))
                {
                    // unselect row
                    auditStatusGrid.ActiveView.UnselectRow(rowHandle);
                }
            }

            foreach (int rowHandle in selectedDataRowsBeforeRefresh)
            {
                if (!selectedDataRowsAfterRefresh.Contains(rowHandle))
                {
                    // select row
                    auditStatusGrid.ActiveView.SelectRow(rowHandle);
                }
            }
        }


        /// <summary>
        /// Setting _stopWaiting makes the worker loop exit at its next condition check. The stop
        /// request applies to the whole batch. If it fails, the error is only logged, so closing
        /// still goes ahead.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            using (new WaitCursor())
            {
                base.OnFormClosing(e);
                _stopWaiting = true;

                try
                {
                    using (ServiceManagement serviceManagement = ServiceManagementFactory.GetInstance(TDE.Credentials))
                    {
                        // the called WS method will apply to all the QUEUED items in the queue with a matching auditnowbatchid
                        serviceManagement.RequestStopProgressTracking(_auditNowBatchId);
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "Failed to stop progress tracking through Service Management");
                }
            }
        }

        #region Form Event Handlers

        private void minimizeFormButton_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void closeFormButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Disables itself so the worker starts only once; RunWorkerAsync throws if the worker is
        /// already busy. It then starts the periodic grid refresh.
        /// </summary>
        private void startMonitoringTimer_Tick(object sender, EventArgs e)
        {
            startMonitoringTimer.Enabled = false;
            monitorAuditJobBackgroundWorker.RunWorkerAsync();
            auditStatusGridRefreshTimer.Enabled = true;
        }

        private void gridRefreshTimer_Tick(object sender, EventArgs e)
        {
            RefreshAuditStatusGrid();
        }
        private void helpButton_Click(object sender, EventArgs e)
        {
            Help();
        }       

        #endregion

        #region  Background Worker routines

        private void monitorAuditJobBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            MonitorAuditJob(worker, e);
        }

        /// <summary>
        /// Runs on the UI thread once MonitorAuditJob has returned or thrown.
        /// </summary>
        private void monitorAuditJobBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Cancelled reflects the e.Cancel that MonitorAuditJob sets when _stopWaiting is true.
            if (e.Cancelled)
            {
                return;
            }

            // A worker exception, such as a rethrown ServiceManagementException, is raised again
            // here on the UI thread.
            if (e.Error != null)
                throw e.Error;

            // All Items have either succeeded or failed
            if (_auditProgress.RequestState == RequestState.Succeeded || _auditProgress.RequestState == RequestState.Failed)
            {
                // Enable the close Form Button
                closeFormButton.Enabled = true;
                // Once every item has reached a final state, Escape closes the window instead of
                // minimizing it.
                this.CancelButton = this.closeFormButton;
            }
            // Reached only if _stopWaiting was set after MonitorAuditJob's last check of the flag;
            // if it had been set earlier, e.Cancelled would be true and the handler would have
            // returned above.
            if (_stopWaiting)
            {
                Close();
            }
        }

        // Run this method on its own thread to avoid locking up the client
        private object MonitorAuditJob(BackgroundWorker bw, DoWorkEventArgs e)
        {
            // Resets the flag before polling starts.
            _stopWaiting = false;

            using (ServiceManagement serviceManagement = ServiceManagementFactory.GetInstance(TDE.Credentials))
            {
                // The first request is made outside the try block, so any exception it throws ends
                // the worker and comes back as e.Error.
                _auditProgress = serviceManagement.RequestAuditProgress(_auditNowBatchId);

                // The loop exits only when the request has succeeded or failed, or the window has set
                // _stopWaiting. Any other state keeps polling every
                // _waitIntervalMillSeconds.
                while (!_stopWaiting && _auditProgress.RequestState != RequestState.Succeeded && _auditProgress.RequestState != RequestState.Failed)
                {
                    // Send another request to get the AuditProgress
                    SystemUtility.Sleep(_waitIntervalMillSeconds);

                    // Only ServiceManagementException is caught; any other exception ends the
                    // worker and comes back as e.Error.
                    try
                    {
                        _auditProgress = serviceManagement.RequestAuditProgress(_auditNowBatchId);
                    }
                    catch (ServiceManagementException ex)
                    {
                        // Marks the last progress object as Succeeded, so the continue reaches the
                        // loop condition and the loop exits.
                        if (ex.ErrorCode.Equals(ServiceManagementErrorCode.ActionIdNotFound))
                        {
                            // The audit request didn't find anything for this action id - this is treated the same as success
                            _auditProgress.RequestState = RequestState.Succeeded;
                            continue;
                        }

                        // Any other error code ends the worker, and the completed handler rethrows
                        // it.
                        throw;
                    }
                }
            }

            // If the service was cancelled, report it as such
            if (_stopWaiting)
            {
                // Reported as a cancellation, so the completed handler returns early without
                // changing the buttons.
                e.Cancel = true;
            }

            return null;
        }

        #endregion

        #region Mouse Event Watchers

        /// <summary>
        /// Together with MouseUp, this pauses grid refreshes while a button is held over the grid.
        /// </summary>
        private void auditStatusGrid_MouseDown(object sender, MouseEventArgs e)
        {
            _isMouseDown = true;
        }

        private void auditStatusGrid_MouseUp(object sender, MouseEventArgs e)
        {
            _isMouseDown = false;
        }
        #endregion

        private void auditStatusGrid_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking a row and clicking the button both run the command through the same
            // check.
            RunAuditQueueExtendedInformationCommand();
        }

        private void extendedInformationButton_Click(object sender, EventArgs e)
        {
            RunAuditQueueExtendedInformationCommand();
        }

        private void auditStatusGrid_SelectedRowChanged(object sender, RowChangedEventArgs e)
        {
            // The command's state depends on the grid selection, so it is checked again whenever
            // the selected row changes.
            auditQueueExtendedInformationCommand.ValidateCommandState();
        }

        private void RunAuditQueueExtendedInformationCommand()
        {
            // The command runs only when exactly one row is selected; with none or several
            // selected, nothing happens.
            if (auditStatusGrid.SelectedRowCount == 1)
            {
                auditQueueExtendedInformationCommand.Execute(null);
            }
        }
    }
}
