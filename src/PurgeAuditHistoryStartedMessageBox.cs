/*
 * Defines the fixed, non-resizable notice shown once a purge of audit history has been started. OK
 * just closes the dialog. View Log opens the administration console at a named panel and then
 * closes the dialog. The designer method builds the controls and registers metadata ids for the
 * form, both buttons and the message label.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Application.TechnicianClient.AddIn.Inventory;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    public class PurgeAuditHistoryStartedMessageBox : BrariVanForm
    {
        #region Controls

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox icon;
        private System.Windows.Forms.Panel panel1;
        private BrariVanButton viewLogButton;
        private BrariVanButton okButton;
        private BrariVanLabel message;

        #endregion

        #region Dispose

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( components != null )
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #endregion
        #region Constructor
        public PurgeAuditHistoryStartedMessageBox()
        {
            InitializeComponent();
            // Set after InitializeComponent so the system message-box font replaces the designer
            // font.
            this.Font = SystemFonts.MessageBoxFont;
            icon.Image = SystemIcons.Information.ToBitmap();
        }
        
        /// <summary>
        /// okButton also has DialogResult Cancel, so a modal caller gets Cancel back whichever way
        /// OK closes the form.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The command is looked up by its string key and cast; PanelToOpenName must be set before
        /// Execute so the console opens on that panel.
        /// </summary>
        private void ViewLogButton_Click(object sender, EventArgs e)
        {
            DisplayAdministrationConsole displayAdministrationCommand = (DisplayAdministrationConsole)AdministrationAddIn.Instance.AdministrationModule.Commands["DisplayAdministrationConsole"];
            displayAdministrationCommand.PanelToOpenName = "AssetMonitorAutomatedSchedulePanel";
            displayAdministrationCommand.Execute(null);
            this.Close();
        }
        #endregion

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PurgeAuditHistoryStartedMessageBox));
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this.viewLogButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.okButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.message = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.icon = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.icon)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // viewLogButton
            // 
            this.viewLogButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.viewLogButton.Location = new System.Drawing.Point(12, 10);
            this.viewLogButton.Name = "viewLogButton";
            this.viewLogButton.Size = new System.Drawing.Size(75, 23);
            this.viewLogButton.TabIndex = 4;
            this.viewLogButton.Text = "View Log...";
            this.viewLogButton.UseVisualStyleBackColor = true;
            this.viewLogButton.Click += new System.EventHandler(this.ViewLogButton_Click);
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.okButton.Location = new System.Drawing.Point(406, 10);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 3;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // message
            // 
            this.message.Location = new System.Drawing.Point(56, 9);
            this.message.Name = "message";
            this.message.Size = new System.Drawing.Size(425, 98);
            this.message.TabIndex = 3;
            this.message.Text = resources.GetString("message.Text");
            // 
            // icon
            // 
            this.icon.Location = new System.Drawing.Point(12, 12);
            this.icon.Name = "icon";
            this.icon.Size = new System.Drawing.Size(32, 32);
            this.icon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.icon.TabIndex = 4;
            this.icon.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.viewLogButton);
            this.panel1.Controls.Add(this.okButton);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 107);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(493, 45);
            this.panel1.TabIndex = 5;
            // 
            // PurgeAuditHistoryStartedMessageBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(493, 152);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.icon);
            this.Controls.Add(this.message);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.FormMetadataId = 9243;
            this.MaximizeBox = false;
            metadataLeaf1.ComponentName = "viewLogButton";
            metadataLeaf1.Id = 9248;
            metadataLeaf1.ThisComponent = this.viewLogButton;
            metadataLeaf2.ComponentName = "okButton";
            metadataLeaf2.Id = 9251;
            metadataLeaf2.ThisComponent = this.okButton;
            metadataLeaf3.ComponentName = "message";
            metadataLeaf3.Id = 9235;
            metadataLeaf3.ThisComponent = this.message;
            this.MetadataIds.Add(metadataLeaf1);
            this.MetadataIds.Add(metadataLeaf2);
            this.MetadataIds.Add(metadataLeaf3);
            this.MinimizeBox = false;
            this.Name = "PurgeAuditHistoryStartedMessageBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Purge Audit History";
            ((System.ComponentModel.ISupportInitialize)(this.icon)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
