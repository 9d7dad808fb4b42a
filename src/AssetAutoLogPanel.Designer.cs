using System.ComponentModel;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    partial class AssetAutoLogPanel
    {
        #region Private variables

        private IContainer components;
        private BrariVan.Application.Framework.WinForms.AutoLogControl autoLogControl;
        #endregion

        #region Component designer generated code

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.Control"/> and its child controls and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer1 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            this.autoLogControl = new BrariVan.Application.Framework.WinForms.AutoLogControl();
            this.SuspendLayout();
            // 
            // autoLogControl
            // 
            this.autoLogControl.DataSource = null;
            this.autoLogControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.autoLogControl.Location = new System.Drawing.Point(0, 0);
            this.autoLogControl.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.autoLogControl.Name = "autoLogControl";
            this.autoLogControl.Size = new System.Drawing.Size(379, 494);
            this.autoLogControl.TabIndex = 0;
            this.autoLogControl.ConsolidateMetadataIds();
            // 
            // AssetAutoLogPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.autoLogControl);
            metadataContainer1.ComponentName = "AutoLogControl";
            metadataContainer1.ThisComponent = this.autoLogControl;
            this.MetadataIds.Add(metadataContainer1);
            this.Name = "AssetAutoLogPanel";
            this.Size = new System.Drawing.Size(379, 494);
            this.ConsolidateMetadataIds();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
