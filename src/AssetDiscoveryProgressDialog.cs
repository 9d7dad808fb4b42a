namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
  using System;
  using System.Drawing.Printing;
  using System.Windows.Forms;

  using DevExpress.XtraGrid.Views.Base;

  using BrariVan.Application.Framework.AOM;
  using BrariVan.Application.Framework.WinForms;
  using BrariVan.Application.TechnicianClient.AddIn.Administration;
  using BrariVan.Core.DataAccess;
  using BrariVan.Core.Localization;
  using BrariVan.Core.ServiceManagement;
  using BrariVan.Framework.ErrorHandling;

  using BrariVan.Utility.Common.Logging;

  /// <summary>
  /// Represents asset discovery progress dialog window.
  /// </summary>
  public partial class AssetDiscoveryProgressDialog : BrariVanDialog
  {
    /// <summary>
    /// Asset discovery request ID.
    /// </summary>
    private int _assetDiscoveryMonitoringId;

    /// <summary>
    /// Service management reference.
    /// </summary>
    private ServiceManagement _serviceManagementRef;

    /// <summary>
    /// Indicator that discovery progress is finished.
    /// </summary>
    private bool _finished;

    /// <summary>
    /// Discovery progress object.
    /// </summary>
    private AssetDiscoveryRequestProgress _progress;

    /// <summary>
    /// Asset grid's focused row.
    /// </summary>
    private int _focusedRow;

    /// <summary>
    /// Flag that indicates currently stopping.
    /// </summary>
    private bool _stopping;

    /// <summary>
    /// Flag that indicates if discovery was cancelled.
    /// </summary>
    private bool _discoveryCancelled;

    /// <summary>
    /// Initializes a new instance of the <see cref="AssetDiscoveryProgressDialog"/> class.
    /// </summary>
    public AssetDiscoveryProgressDialog()
    {
      this.InitializeComponent();
      this._serviceManagementRef = ServiceManagementFactory.GetInstance(TDE.Credentials);

      this.Shown += new EventHandler(this.AssetDiscoveryProgressDialog_Shown);
      this.FormClosing += new FormClosingEventHandler(this.AssetDiscoveryProgressDialog_FormClosing);
    }

    /// <summary>
    /// Gets a value indicating whether [discovery cancelled].
    /// </summary>
    /// <value><c>true</c> if [discovery cancelled]; otherwise, <c>false</c>.</value>
    public bool DiscoveryCancelled
    {
      get
      {
        return _discoveryCancelled;
      }
    }

    /// <summary>
    /// Indicates whether grid was previously empty.
    /// </summary>
    private bool _gridWasPreviouslyEmpty = true;

    /// <summary>
    /// Gets or sets a value indicating whether this <see cref="AssetDiscoveryProgressDialog"/> is finished.
    /// </summary>
    private bool Finished
    {
      get
      {
        return this._finished;
      }

      set
      {
        this._finished = value;
        // Stop stays usable only while discovery runs, and Close only after it finishes, so the
        // user cannot dismiss a running scan with Close.
        this.dialogButtonBar.AcceptButton.Enabled = !this._finished;
        this.dialogButtonBar.CancelButton.Enabled = this._finished;
      }
    }

    /// <summary>
    /// Handles the FormClosing event of the AssetDiscoveryProgressDialog control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.Windows.Forms.FormClosingEventArgs"/> instance containing the event data.</param>
    private void AssetDiscoveryProgressDialog_FormClosing(object sender, FormClosingEventArgs e)
    {
      // When the discovery was cancelled, don't use this File > Close menu. Only buttons managed by this component(Stop,Close).
      if (_discoveryCancelled)
      {
        // Once cancelled, closing goes ahead with no prompt and DialogResult is left as it is.
        return;
      }

      if (this._stopping)
      {
        // A stop request is still in progress, so closing is refused until a later tick clears
        // _stopping.
        e.Cancel = true;
      }
      else
      {
        if (!this._finished)
        {
          // While discovery runs, closing requires confirming the stop. Answering No keeps the
          // dialog open.
          e.Cancel = !this.StopDiscovery();
        }

        if (!e.Cancel)
        {
          // True after a confirmed stop, since StopDiscovery sets it before returning.
          if (this._discoveryCancelled)
          {
            this.DialogResult = DialogResult.Cancel;
          }
          else
            this.DialogResult = DialogResult.OK;
        }
      }
    }

    /// <summary>
    /// Handles the FocusedRowChanged event of the ActiveView control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs"/> instance containing the event data.</param>
    private void ActiveView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
    {
      // Remembered so the next refresh can tell whether the user was on the last row.
      this._focusedRow = e.FocusedRowHandle;
    }

    /// <summary>
    /// Handles the Shown event of the AssetDiscoveryProgressDialog control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void AssetDiscoveryProgressDialog_Shown(object sender, EventArgs e)
    {
      // Paints the dialog before RunAssetDiscovery does its blocking purge and request.
      this.Refresh();

      this.RunAssetDiscovery();
    }

    /// <summary>
    /// Handles the Tick event of the assetDiscoveryProgressTimer control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void assetDiscoveryProgressTimer_Tick(object sender, EventArgs e)
    {
      try
      {
        this.UpdateDiscoveryProgress();
      }
      catch
      {
        // Puts the dialog into a finished, cancelled state before rethrowing, so Close works and
        // FormClosing does not prompt again.
        this.Finished = true;
        this.assetDiscoveryProgressTimer.Enabled = false;
        this._stopping = false;
        _discoveryCancelled = true;
        this.ApplyMetadata(this.scanStatusLabel, 3225);
        try
        {
          // A failure here is only logged, so the exception that ended polling is still the one
          // rethrown.
          this._serviceManagementRef.RequestStopRequest(this._assetDiscoveryMonitoringId);
        }
        catch (Exception ex)
        {
          Log.Error("Exception {0} occured when updating discovery progress", ex.Message);
        }

        // Rethrows with the original stack.
        throw;
      }
    }

    /// <summary>
    /// Runs the asset discovery.
    /// </summary>
    private void RunAssetDiscovery()
    {
      Finished = false;
      _discoveryCancelled = false;
      // Get rid of old data
      DBSession dbSession =
        DBSession.OpenNew(TDE.Credentials);
      using (dbSession = dbSession.Connect())
      {
        // This runs before RequestDiscoverAssets, so a failure here throws before any request is
        // made.
        InventoryAddIn.Instance.InventoryModule.Service.PurgeScannedDeviceLog(dbSession);
      }
      dbSession.Close();

      try
      {
        // This ID is used by every progress poll and stop request.
        this._assetDiscoveryMonitoringId = this._serviceManagementRef.RequestDiscoverAssets(true);
      }
      catch
      {
        // The timer is never enabled on this path, so the dialog is marked finished and cancelled
        // to let it close without a prompt.
        Finished = true;
        _discoveryCancelled = true;
        throw;
      }

      this.assetScanResultsGrid.InitializeGrid(TDE.Credentials);
      // Rows stay in load order, which follow mode relies on when it treats the last row as the
      // newest.
      this.assetScanResultsGrid.ActiveView.OptionsCustomization.AllowSort = false;
      this.assetScanResultsGrid.ActiveView.FocusedRowChanged += new FocusedRowChangedEventHandler(this.ActiveView_FocusedRowChanged);

      // Polling starts only after the request and grid are ready, and then runs every 2500 ms.
      this.assetDiscoveryProgressTimer.Enabled = true;
    }

    /// <summary>
    /// Stops the discovery after the user confirms.
    /// </summary>
    private bool StopDiscovery()
    {
      // A repeated call during a stop reports success without asking again.
      if (this._stopping)
      {
        return true;
      }

      string heading = Administration.AdministrationAddIn.Instance.Localizer.GetLabelLocalized(3227);
      string message = Administration.AdministrationAddIn.Instance.Localizer.GetLabelLocalized(3228);

      DialogResult result = TDE.ShowDialog(message, heading, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

      if (result == DialogResult.Yes)
      {
        try
        {
          // This path returns true even if the stop request fails. That failure only enables
          // Close, and other exception types propagate.
          this._serviceManagementRef.RequestStopRequest(this._assetDiscoveryMonitoringId);
        }
        catch (ServiceManagementException ex)
        {
          Log.Error("Exception {0} occured when closing MergeStatusDialog", ex.Message);
          this.Finished = true;
        }
        this.ApplyMetadata(this.scanStatusLabel, 3226);
        // This stays set until UpdateDiscoveryProgress sees Finished and clears it.
        this._stopping = true;
        this._discoveryCancelled = true;

        return true;
      }
      else
      {
        return false;
      }
    }

    /// <summary>
    /// Updates the discovery progress.
    /// </summary>
    private void UpdateDiscoveryProgress()
    {
      this._progress = this._serviceManagementRef.RequestAssetDiscoveryProgress(this._assetDiscoveryMonitoringId);

      if (this._progress.RequestState == RequestState.Finished || this._progress.RequestState == RequestState.Failure)
      {
        this.Finished = true;
      }

      // Runs before the timer stops, so the final rows are still shown.
      this.UpdateDiscoveredAssetsDisplay();

      if (this.Finished)
      {
        this.assetDiscoveryProgressTimer.Enabled = false;
        // Closing is allowed again once the final state is reached.
        this._stopping = false;

        this.ApplyMetadata(this.scanStatusLabel, 3225);
      }
    }

    /// <summary>
    /// Updates the discovered assets display.
    /// </summary>
    private void UpdateDiscoveredAssetsDisplay()
    {
      this.Refresh();
      bool followMode = false;
      int topRowIndex = 0;

      // Check to see if currently at bottom of grid. If so, we'll follow new rows as added. Else, we'll leave user in place.
      if ((this.assetScanResultsGrid.ActiveView.DataRowCount - 1) == this._focusedRow)
      {
        followMode = true;
      }
      else
      {
        // Saves the scroll position so the refresh does not move the user's view.
        topRowIndex = this.assetScanResultsGrid.ActiveView.TopRowIndex;
      }

      // Update the displayed data
      this.assetScanResultsGrid.RefreshData(true);

      // Put us in follow mode automatically if this grid was empty.
      if (this._gridWasPreviouslyEmpty && this.assetScanResultsGrid.ActiveView.DataRowCount > 0)
      {
        // The jump to the bottom happens only once, on the first refresh that returns rows.
        this._gridWasPreviouslyEmpty = false;
        followMode = true;
      }

      if (followMode)
      {
        this.assetScanResultsGrid.ActiveView.TopRowIndex = this.assetScanResultsGrid.ActiveView.DataRowCount - 1;
        this.assetScanResultsGrid.ActiveView.ClearSelection();
        // Setting the focused row raises FocusedRowChanged, which updates _focusedRow, so the next
        // tick keeps following.
        this.assetScanResultsGrid.ActiveView.FocusedRowHandle = this.assetScanResultsGrid.ActiveView.DataRowCount - 1;
        this.assetScanResultsGrid.ActiveView.SelectRow(this.assetScanResultsGrid.ActiveView.FocusedRowHandle);
      }
      else
      {
        this.assetScanResultsGrid.ActiveView.TopRowIndex = topRowIndex;
      }
    }

    /// <summary>
    /// Handles the AcceptButtonClick event of the dialogButtonBar control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void dialogButtonBar_AcceptButtonClick(object sender, EventArgs e)
    {
      // The return value is ignored, so the dialog stays open after a stop.
      this.StopDiscovery();
    }

    /// <summary>
    /// Handles the CancelButtonClick event of the dialogButtonBar control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void dialogButtonBar_CancelButtonClick(object sender, EventArgs e)
    {
      // Goes through FormClosing. This button is only enabled once Finished is true.
      this.Close();
    }

    /// <summary>
    /// Handles the HelpButtonClick event of the dialogButtonBar control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void dialogButtonBar_HelpButtonClick(object sender, EventArgs e)
    {
      this.Help();
    }
  }
}
