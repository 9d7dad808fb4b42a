/*
 * Shows the progress of a merge job tracked by id, by polling the service and updating labels and
 * the progress bar. The constructor enables startMergeTimer, whose first tick runs MonitorMergeJob
 * on the UI thread. That method loops with Sleep and DoEvents, and during DoEvents
 * monitorProgressTimer refreshes the shared _progress snapshot. The loop ends when the request is
 * Completed or the user cancels. The Cancel button then becomes Close, and the Accept button opens
 * the log viewer. Closing the form stops tracking and sets _trackingId to -1, which ends all
 * further polling.
 */
using System;
using System.IO;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.Credential;
using BrariVan.Core.ServiceManagement;
using BrariVan.Utility.Common;
using BrariVan.Utility.Common.Logging;
using Stopwatch = BrariVan.Utility.Common.Stopwatch;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    public partial class MergeStatusDialog : BrariVanDialog
    {
        /// <summary>
        /// Localized format for the final summary; _mergeResult is the fallback passed with it.
        /// </summary>
        private const int MergeResultFormatMetadataId = 5017;
        private int _waitIntervalMilliSeconds = 250;
        private ServiceManagement _serviceManagementRef;
        /// <summary>
        /// A value of -1 means tracking has stopped: no progress is requested, and the second wait
        /// loop exits.
        /// </summary>
        private int _trackingId;
        /// <summary>
        /// Null until the first fetch; once it reports Completed it is never replaced.
        /// </summary>
        private MergeRequestProgress _progress;
        private bool _mergeCompleted;
        private bool _userStoppedMerging;
        private InventoryAddIn _inventoryAddIn;
        /// <summary>
        /// The placeholder order (merged, skipped, failed) must match the arguments used at the end
        /// of MonitorMergeJob.
        /// </summary>
        private string _mergeResult = "Merged: {0}  Skipped: {1}  Failed: {2}";
        private bool _closeFormAfterMergesComplete = false;

        public bool HasMergedAuditFiles
        {
            get
            {
                // Reports false until some progress has been fetched.
                if (_progress == null) return false;

                return _progress.FilesMerged > 0;
            }
        }

        public MergeStatusDialog(ServiceManagement serviceManagementReference, int trackingId, bool closeFormAfterMergesComplete)
        {
            InitializeForm(serviceManagementReference, trackingId, closeFormAfterMergesComplete);
        }

        public MergeStatusDialog(ServiceManagement serviceManagementReference, int trackingId)
        {
            InitializeForm(serviceManagementReference, trackingId, false);
        }

        /// <summary>
        /// Both buttons start disabled. Cancel is enabled once a file name is reported, and Accept
        /// after the merge ends if any files were found. The timer delays the monitoring loop until
        /// the message loop processes its tick.
        /// </summary>
        private void InitializeForm(ServiceManagement serviceManagementReference, int trackingId, bool closeFormAfterMergesComplete)
        {
            InitializeComponent();

            _closeFormAfterMergesComplete = closeFormAfterMergesComplete;
            _serviceManagementRef = serviceManagementReference;
            _trackingId = trackingId;
            _inventoryAddIn = (InventoryAddIn)TDE.AddIns[InventoryAddIn.Key];
            dialogButtonBar.AcceptButton.Enabled = false;
            dialogButtonBar.CancelButton.Enabled = false;
            ApplyMetadata(dialogButtonBar.CancelButton, 761);
            currentFileLabel.Text = String.Empty;
            UpdateMergeProgress();
            startMergeTimer.Enabled = true;
        }

        private void MonitorMergeJob()
        {
            _userStoppedMerging = false;
            _mergeCompleted = false;
            UpdateMergeProgress();
            // The total is taken once, at the start, as the files left to merge. Later counts are
            // total minus files left, so 10 total with 4 left shows 6 merged.
            int totalNumberOfFiles = _progress.NumberOfFilesLeftToMerge;
            mergeProgressBar.Maximum = totalNumberOfFiles;
            UpdateUIWithStatus(totalNumberOfFiles, _progress);

            monitorProgressTimer.Enabled = true;

            // While this loop pumps messages, monitorProgressTimer ticks refresh _progress. This
            // loop never calls UpdateMergeProgress itself.
            while (!_userStoppedMerging && _progress.RequestState != RequestState.Completed)
            {
                Log.Debug(String.Format("Waiting for user to cancel or merge to finish...current status: {0}", _progress.RequestState.ToString()));
                UpdateUIWithStatus(totalNumberOfFiles, _progress);
                SystemUtility.Sleep(_waitIntervalMilliSeconds);
                System.Windows.Forms.Application.DoEvents();
            }

            _mergeCompleted = true;
            monitorProgressTimer.Enabled = false;
            Log.Debug(String.Format("Exited wait loop:  _mergeCompleted={0}, _userStoppedMerging={1}", _mergeCompleted.ToString(), _userStoppedMerging));

            UpdateMergeProgress();

            // After a user cancel, keeps polling until the service reports Completed or Cancelled,
            // or until closing sets _trackingId to -1.
            while (_trackingId != -1 && _progress.RequestState != RequestState.Completed && _progress.RequestState != RequestState.Cancelled)
            {
                SystemUtility.Sleep(_waitIntervalMilliSeconds);
                System.Windows.Forms.Application.DoEvents();
                UpdateMergeProgress();
            }

            UpdateUIWithStatus(totalNumberOfFiles, _progress);

            if (totalNumberOfFiles > 0)
            {
                dialogButtonBar.AcceptButton.Enabled = true;
            }

            // Replaces the merged-count line with the localized summary only when at least one
            // file had an outcome.
            if (_progress.FilesFailed > 0 || _progress.FilesMerged > 0 || _progress.FilesSkipped > 0)
            {
                string mergeResult = _inventoryAddIn.Localizer.GetLabelLocalized(MergeResultFormatMetadataId, _mergeResult);
                filesMergedCountLabel.Text = String.Format(mergeResult, _progress.FilesMerged, _progress.FilesSkipped, _progress.FilesFailed);
            }

            // Relabels the button by metadata. Because _mergeCompleted is now true, a click on it
            // closes the form instead of cancelling.
            ApplyMetadata(dialogButtonBar.CancelButton, 762);
            dialogButtonBar.CancelButton.Enabled = true;
            mergeProgressBar.Value = mergeProgressBar.Maximum;

            // See if we should close the form
            if (_closeFormAfterMergesComplete)
            {
                // Auto-close happens only when nothing failed, so failures leave the dialog open
                // for the log.
                if (_progress.FilesFailed == 0)
                {
                    Close();
                }
            }
        }

        /// <summary>
        /// Labels the current file as finished (763) or as in progress. When no file name is
        /// reported yet, it shows a placeholder text (809) instead.
        /// </summary>
        private void UpdateUIWithStatus(int totalNumberOfFiles, MergeRequestProgress progress)
        {
            if (progress.RequestState == RequestState.Completed || _userStoppedMerging)
            {
                currentFileLabel.Text = _inventoryAddIn.Localizer.GetLabelLocalized(763);
            }
            else
            {
                string filename = "";
                if (string.IsNullOrEmpty(progress.FileBeingMerged))
                {
                    filename = _inventoryAddIn.Localizer.GetLabelLocalized(809);
                }
                else
                {
                    filename = progress.FileBeingMerged;
                    dialogButtonBar.CancelButton.Enabled = true; //We have an item beginning to merge...enable the cancel button
                }
                currentFileLabel.Text = String.Format(_inventoryAddIn.Localizer.GetLabelLocalized(765), filename);
            }

            filesFoundCountLabel.Text = String.Format(_inventoryAddIn.Localizer.GetLabelLocalized(757), totalNumberOfFiles);
            filesMergedCountLabel.Text = String.Format(_inventoryAddIn.Localizer.GetLabelLocalized(758), (totalNumberOfFiles - progress.NumberOfFilesLeftToMerge));
            // Clamped at 0. PostApplyMetadata passes a total of 0, so 3 files left gives -3, which
            // becomes 0.
            int progressValue = (totalNumberOfFiles - progress.NumberOfFilesLeftToMerge);
            mergeProgressBar.Value = progressValue < 0 ? 0 : progressValue;

            // The loop runs on the UI thread, so an explicit repaint is needed for changes to
            // appear.
            if (Visible)
            {
                Refresh();
            }
        }

        protected override void PostApplyMetadata()
        {
            // Re-renders the labels with localized texts once metadata is applied; the file counts
            // show as 0.
            UpdateUIWithStatus(0, _progress);
        }

        /// <summary>
        /// The timer stops first so no poll follows the stop-tracking request. A
        /// ServiceManagementException is logged and swallowed, and _trackingId is still reset to
        /// -1.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            using (new WaitCursor())
            {
                monitorProgressTimer.Enabled = false;
                var sw = new Stopwatch();
                base.OnFormClosing(e);
                Log.Debug(String.Format("Base form closing: {0}", sw.Stop().Elapsed()));
                sw.Start();
                if (_trackingId != -1)
                {
                    try
                    {
                        _serviceManagementRef.RequestStopProgressTracking(_trackingId);
                    }
                    catch (ServiceManagementException ex)
                    {
                        Log.Error(String.Format("Exception {0} occured when closing MergeStatusDialog", ex.Message));
                    }

                    _trackingId = -1;
                }

                Log.Debug(String.Format("Stopped tracking: {0}", sw.Stop().Elapsed()));
            }
        }

        /// <summary>
        /// Keeps the last snapshot when it is already Completed or tracking has stopped. The
        /// elapsed time is logged even if the request throws.
        /// </summary>
        private void UpdateMergeProgress()
        {
            var sw = new Stopwatch();

            try
            {
                if (_progress != null && _progress.RequestState == RequestState.Completed)   //There is nothing to update ... we are ending.
                {
                    return;
                }

                if (_trackingId != -1)
                {
                    _progress = _serviceManagementRef.RequestMergeProgress(_trackingId);
                }
            }
            finally
            {
                sw.Stop();
                Log.Debug(String.Format("GetMergeProcess completed: {0}", sw.ElapsedMillis().ToString()));
            }
        }

        private void startMergeTimer_Tick(object sender, EventArgs e)
        {
            Log.Debug(String.Format("startMergeTimer fired"));
            // The timer is disabled before the long-running loop. Otherwise a tick processed by
            // DoEvents would enter MonitorMergeJob again.
            startMergeTimer.Enabled = false;
            MonitorMergeJob();
        }

        private void monitorProgressTimer_Tick(object sender, EventArgs e)
        {
            Log.Debug(String.Format("montiorProgressTimer fired"));
            // Disabled while polling and re-enabled only while the merge is still running, so
            // ticks never overlap.
            monitorProgressTimer.Enabled = false;
            UpdateMergeProgress();

            if (_mergeCompleted || _userStoppedMerging || _progress.RequestState == RequestState.Completed)
            {
                monitorProgressTimer.Enabled = false;
            }
            else
            {
                monitorProgressTimer.Enabled = true;
            }
        }

        /// <summary>
        /// The same button cancels while the merge runs and closes the form afterwards. Cancelling
        /// uses its own short-lived ServiceManagement instance and sets the flag that ends the
        /// first wait loop.
        /// </summary>
        private void cancelCloseButton_Click(object sender, EventArgs e)
        {
            if (_userStoppedMerging || _mergeCompleted)
            {
                Log.Debug(String.Format("Close button clicked...Closing form"));
                Close();
            }
            else
            {
                Log.Debug(String.Format("Close button clicked...stopping merge"));
                using (ServiceManagement sm = ServiceManagementFactory.GetInstance(TDE.Credentials))
                {
                    sm.CancelMergeRequest();
                }
                _userStoppedMerging = true;
            }
        }

        private void viewLogButton_Click(object sender, EventArgs e)
        {
            // Opens the viewer only if the log path from the last progress snapshot exists. The
            // viewer is owned by this dialog's owner.
            if (File.Exists(_progress.LogFile))
            {
                string logData = File.ReadAllText(_progress.LogFile);
                MergeLogViewer logViewer = new MergeLogViewer(logData);
                logViewer.ShowDialog(Owner);
            }
        }

        private void dialogButtonBar_HelpButtonClick(object sender, EventArgs e)
        {
            Help();
        }
    }
}
