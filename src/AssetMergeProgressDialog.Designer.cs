namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
  partial class AssetMergeProgressDialog
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;

    private BrariVan.Application.Framework.WinForms.BrariVanLabel _brariVanLabelWait;
    private System.Windows.Forms.ProgressBar progressBar;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }

      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support.
    /// </summary>
    private void InitializeComponent()
    {
      BrariVan.Application.Framework.WinForms.MetadataLeaf waitLabelMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
      this._brariVanLabelWait = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
      this.progressBar = new System.Windows.Forms.ProgressBar();
      this.SuspendLayout();
      //
      // _brariVanLabelWait
      //
      this._brariVanLabelWait.Location = new System.Drawing.Point(12, 9);
      this._brariVanLabelWait.Name = "_brariVanLabelWait";
      this._brariVanLabelWait.Size = new System.Drawing.Size(390, 34);
      this._brariVanLabelWait.TabIndex = 0;
      this._brariVanLabelWait.Text = "Updating Inventory, please wait...";
      //
      // progressBar
      //
      this.progressBar.Location = new System.Drawing.Point(12, 46);
      this.progressBar.Name = "progressBar";
      this.progressBar.Size = new System.Drawing.Size(390, 23);
      this.progressBar.Step = 1;
      this.progressBar.TabIndex = 1;
      //
      // AssetMergeProgressDialog
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(414, 83);
      this.ControlBox = false;
      this.Controls.Add(this.progressBar);
      this.Controls.Add(this._brariVanLabelWait);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      waitLabelMetadata.ComponentName = "_brariVanLabelWait";
      waitLabelMetadata.Id = -1;
      waitLabelMetadata.ThisComponent = this._brariVanLabelWait;
      this.MetadataIds.Add(waitLabelMetadata);
      this.MinimizeBox = false;
      this.Name = "AssetMergeProgressDialog";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Save Progress";
      this.TopMost = true;
      this.Load += new System.EventHandler(this.AssetMergeProgressDialog_Load);
      this.ResumeLayout(false);
    }
  }
}
