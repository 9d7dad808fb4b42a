namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    partial class MasterItemDialog
    {
        #region Private Fields

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private BrariVan.Application.Framework.WinForms.BrariVanTabControl mainTabControl;
        private BrariVan.Application.Framework.WinForms.DialogButtonBar dialogButtonBar;

        #endregion

        #region Protected Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dialogButtonBar = new BrariVan.Application.Framework.WinForms.DialogButtonBar();
            this.mainTabControl = new BrariVan.Application.Framework.WinForms.BrariVanTabControl();
            this.SuspendLayout();
            // 
            // dialogButtonBar
            // 
            this.dialogButtonBar.AcceptResult = System.Windows.Forms.DialogResult.OK;
            this.dialogButtonBar.AutoSize = true;
            this.dialogButtonBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dialogButtonBar.CancelResult = System.Windows.Forms.DialogResult.Cancel;
            this.dialogButtonBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dialogButtonBar.FormDefaultButtons = true;
            this.dialogButtonBar.Location = new System.Drawing.Point(10, 366);
            this.dialogButtonBar.Margin = new System.Windows.Forms.Padding(0);
            this.dialogButtonBar.MaximumSize = new System.Drawing.Size(99999, 43);
            BrariVan.Application.Framework.WinForms.MetadataLeaf helpButtonMetadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            helpButtonMetadataLeaf3.ComponentName = "helpButton";
            helpButtonMetadataLeaf3.Id = ((int)(189));
            BrariVan.Application.Framework.WinForms.MetadataLeaf cancelButtonMetadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            cancelButtonMetadataLeaf3.ComponentName = "cancelButton";
            cancelButtonMetadataLeaf3.Id = ((int)(191));
            BrariVan.Application.Framework.WinForms.MetadataLeaf acceptButtonMetadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            acceptButtonMetadataLeaf3.ComponentName = "acceptButton";
            acceptButtonMetadataLeaf3.Id = ((int)(190));
            this.dialogButtonBar.MetadataIds.Add(helpButtonMetadataLeaf3);
            this.dialogButtonBar.MetadataIds.Add(cancelButtonMetadataLeaf3);
            this.dialogButtonBar.MetadataIds.Add(acceptButtonMetadataLeaf3);
            this.dialogButtonBar.MinimumSize = new System.Drawing.Size(300, 23);
            this.dialogButtonBar.Name = "dialogButtonBar";
            this.dialogButtonBar.Padding = new System.Windows.Forms.Padding(10, 20, 10, 10);
            this.dialogButtonBar.Size = new System.Drawing.Size(630, 43);
            this.dialogButtonBar.TabIndex = 3;
            this.dialogButtonBar.CancelButtonClick += new System.EventHandler(this.dialogButtonBar_CancelButtonClick);
            this.dialogButtonBar.AcceptButtonClick += new System.EventHandler(this.dialogButtonBar_AcceptButtonClick);
            this.dialogButtonBar.HelpButtonClick += new System.EventHandler(this.dialogButtonBar_HelpButtonClick);
            this.dialogButtonBar.ConsolidateMetadataIds();
            // 
            // mainTabControl
            // 
            this.mainTabControl.AutoSaveSettings = false;
            this.mainTabControl.BackColor = System.Drawing.Color.Transparent;
            this.mainTabControl.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.mainTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTabControl.Location = new System.Drawing.Point(10, 10);
            this.mainTabControl.Margin = new System.Windows.Forms.Padding(0);
            this.mainTabControl.Name = "mainTabControl";
            this.mainTabControl.PageImagePosition = DevExpress.XtraTab.TabPageImagePosition.Near;
            this.mainTabControl.ShowTabHeader = false;
            this.mainTabControl.Size = new System.Drawing.Size(630, 356);
            this.mainTabControl.TabControlBorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.mainTabControl.TabIndex = 2;
            this.mainTabControl.TabSelectionMenuVisible = false;
            this.mainTabControl.UserSettingsKey = "";
            this.mainTabControl.UseUserSettings = false;

            // 
            // MasterItemDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 419);
            this.Controls.Add(this.mainTabControl);
            this.Controls.Add(this.dialogButtonBar);
            this.FormMetadataId = 177;
            this.HelpContextId = 1080;
            this.IsUpdateCascadable = true;
            this.Margin = new System.Windows.Forms.Padding(5);
            BrariVan.Application.Framework.WinForms.MetadataContainer DialogButtonBarMetadataContainer1 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            DialogButtonBarMetadataContainer1.ComponentName = "DialogButtonBar";
            DialogButtonBarMetadataContainer1.MetadataIds.Add(helpButtonMetadataLeaf3);
            DialogButtonBarMetadataContainer1.MetadataIds.Add(cancelButtonMetadataLeaf3);
            DialogButtonBarMetadataContainer1.MetadataIds.Add(acceptButtonMetadataLeaf3);
            DialogButtonBarMetadataContainer1.ThisComponent = this.dialogButtonBar;
            this.MetadataIds.Add(DialogButtonBarMetadataContainer1);
            this.MinimumSize = new System.Drawing.Size(600, 380);
            this.Name = "MasterItemDialog";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Text = "MasterItemDialog";
            ((System.Configuration.IPersistComponentSettings)(this.mainTabControl)).LoadComponentSettings();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
