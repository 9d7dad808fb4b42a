namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
  using System.Windows.Forms;

  using BrariVan.Application.Framework.WinForms;
  using BrariVan.Application.TechnicianClient.AddIn.Administration;

  /// <summary>
  /// Represents asset merge progress dialog window.
  /// </summary>
  public partial class AssetMergeProgressDialog : BrariVanForm
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="AssetMergeProgressDialog"/> class.
    /// </summary>
    public AssetMergeProgressDialog()
    {
      this.InitializeComponent();
    }

    /// <summary>
    /// Gets or sets the progress bar max value.
    /// </summary>
    /// <value>The progress bar max value.</value>
    public int ProgressBarMaxValue
    {
      get { return progressBar.Maximum; }
      set { progressBar.Maximum = value; }
    }

    /// <summary>
    /// Handles the Load event of the AssetMergeProgressDialog control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    void AssetMergeProgressDialog_Load(object sender, System.EventArgs e)
    {
      // The second argument repeats the designer text for this label.
      this._brariVanLabelWait.Text = Administration.AdministrationAddIn.Instance.Localizer.GetLabelLocalized(6028, "Updating Inventory, please wait...");
      this.Text = Administration.AdministrationAddIn.Instance.Localizer.GetLabelLocalized(6029, "Save Progress");
    }

    /// <summary>
    /// Resets the progress bar.
    /// </summary>
    public void ResetProgressBar()
    {
      progressBar.Value = 0;
    }

    /// <summary>
    /// Advances the progress bar.
    /// </summary>
    public void AdvanceProgressBar()
    {
      // With Step at 1 and Maximum at 50, the bar fills after 50 calls. Any later calls do
      // nothing.
      if (progressBar.Value < progressBar.Maximum)
      {
        progressBar.PerformStep();
        // Lets the bar repaint while the caller works on the UI thread. Other queued input is
        // processed here too.
        System.Windows.Forms.Application.DoEvents();
      }
    }

    /// <summary>
    /// Sets the progress bar to its maximum value.
    /// </summary>
    public void MaxOutProgressBar()
    {
      // Fills the bar no matter how many steps were taken.
      progressBar.Value = progressBar.Maximum;
    }
  }
}
