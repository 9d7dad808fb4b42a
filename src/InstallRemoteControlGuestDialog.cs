/*
 * Shows a fixed-size dialog that offers to install remote-control guest software. Clicking Install
 * first checks that the logged-on user is an administrator; if not, it shows a localized notice
 * and does nothing else. Otherwise both buttons are disabled and the installer passed to the
 * constructor runs its TryInstallRemoteGuest on a BackgroundWorker. When the worker finishes, the
 * completion handler shows any error and re-enables the buttons, and on success it closes the
 * dialog with DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Inventory.Properties;
using BrariVan.Utility.Common;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
	public class InstallRemoteControlGuestDialog : BrariVanDialog
	{
		/// <summary>
		/// Label IDs resolved through the add-in localizer into the non-admin message text and its
		/// caption.
		/// </summary>
		private const int NotAdminMessageMetadataID = 6906;
		private const int InformationCaptionMetadataID = 6907;
		private RemoteGuestInstaller _remoteControlGuestInstaller;
		private IContainer components;
		private BrariVanPanel titlePanel;
		private BrariVanLabel titleLabel;
		private BrariVanLabel subTitleLabel;
		private BrariVanPictureBox remoteLogoPictureBox;
		private BrariVanButton installButton;
		private BrariVanButton cancelButton;
		private TableLayoutPanel mainTableLayoutPanel;
		private TableLayoutPanel buttonTableLayoutPanel;
		private BrariVanLabel infoLabel;
		private BackgroundWorker backgroundWorker;
		private Label bottomBevel;
		private Label topBevel;

		private RemoteGuestInstaller RemoteControlGuestInstaller
		{
			get { return _remoteControlGuestInstaller; }
			set { _remoteControlGuestInstaller = value; }
		}

		#region Constructors
		public InstallRemoteControlGuestDialog(RemoteGuestInstaller remoteControlGuestInstaller)
		{
			InitializeComponent();
			RemoteControlGuestInstaller = remoteControlGuestInstaller;
		}
		#endregion

		/// <summary>
		/// Both buttons stay disabled until the worker completes, so a second install cannot start
		/// and Cancel cannot close the dialog mid-install.
		/// </summary>
		private void installButton_Click(object sender, EventArgs e)
		{
			if (!UserIsAdmin())
			{
				return;
			}

			Cursor.Current = Cursors.WaitCursor;
			EnableButtons(false);
			backgroundWorker.RunWorkerAsync(RemoteControlGuestInstaller);
		}

		/// <summary>
		/// Runs off the UI thread; an exception thrown by the installer is not raised here but
		/// arrives as e.Error in the completion handler.
		/// </summary>
		private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			RemoteGuestInstaller endpointInstaller = e.Argument as RemoteGuestInstaller;
			endpointInstaller.TryInstallRemoteGuest();
		}

		/// <summary>
		/// On failure the dialog stays open with its buttons enabled again, so the user can retry
		/// or cancel; assigning DialogResult.OK closes a modal dialog.
		/// </summary>
		private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			bool installSuccess = e.Error == null;
			if (!installSuccess)
			{
				TDE.ShowErrorDialog(e.Error);
			}

			EnableButtons(true);
			Cursor.Current = Cursors.Default;
			
			if(installSuccess)
			{
				this.DialogResult = DialogResult.OK;
			}
		}
		
		private void EnableButtons(bool enabled)
		{
			cancelButton.Enabled = enabled;
			installButton.Enabled = enabled;
		}

		/// <summary>
		/// Returns false after showing the localized information box, so the caller can simply
		/// return.
		/// </summary>
		private bool UserIsAdmin()
		{
			bool isAdmin = UserRightsUtility.IsLoggedOnUserAdmin();
			if(!isAdmin)
			{
				string message = InventoryAddIn.Instance.Localizer.GetLabelLocalized(NotAdminMessageMetadataID);
				string caption = InventoryAddIn.Instance.Localizer.GetLabelLocalized(InformationCaptionMetadataID);
				TDE.ShowDialog(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}

			return isAdmin;
		}

		#region Windows Form Designer generated code

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Enter triggers Install and Escape triggers Cancel; with ControlBox off, the dialog has
		/// no close box.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InstallRemoteControlGuestDialog));
			this.installButton = new BrariVanButton();
			this.cancelButton = new BrariVanButton();
			this.infoLabel = new BrariVanLabel();
			this.remoteLogoPictureBox = new BrariVanPictureBox();
			this.subTitleLabel = new BrariVanLabel();
			this.titleLabel = new BrariVanLabel();
			this.titlePanel = new BrariVanPanel();
			this.mainTableLayoutPanel = new TableLayoutPanel();
			this.buttonTableLayoutPanel = new TableLayoutPanel();
			this.bottomBevel = new Label();
			this.backgroundWorker = new BackgroundWorker();
			this.topBevel = new Label();
			((System.ComponentModel.ISupportInitialize)(this.remoteLogoPictureBox)).BeginInit();
			this.mainTableLayoutPanel.SuspendLayout();
			this.buttonTableLayoutPanel.SuspendLayout();
			this.SuspendLayout();

			// installButton
			this.installButton.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
			this.installButton.AutoSize = true;
			this.installButton.Location = new System.Drawing.Point(392, 8);
			this.installButton.Name = "installButton";
			this.installButton.Size = new System.Drawing.Size(75, 23);
			this.installButton.TabIndex = 1;
			this.installButton.Text = "&Install Now";
			this.installButton.UseVisualStyleBackColor = true;
			this.installButton.Click += new EventHandler(installButton_Click);
			// cancelButton
			this.cancelButton.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
			this.cancelButton.AutoSize = true;
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(311, 8);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 0;
			this.cancelButton.Text = "&Cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			// infoLabel
			this.infoLabel.Dock = DockStyle.Fill;
			this.infoLabel.Location = new System.Drawing.Point(3, 0);
			this.infoLabel.Name = "infoLabel";
			this.infoLabel.Padding = new System.Windows.Forms.Padding(10);
			this.infoLabel.Size = new System.Drawing.Size(478, 206);
			this.infoLabel.TabIndex = 0;
			this.infoLabel.Text = resources.GetString("infoLabel.Text");
			// remoteLogoPictureBox
			this.remoteLogoPictureBox.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
			this.remoteLogoPictureBox.BackColor = System.Drawing.Color.White;
			this.remoteLogoPictureBox.Image = Resources.BrariVanRemoteLogo;
			this.remoteLogoPictureBox.Location = new System.Drawing.Point(314, 11);
			this.remoteLogoPictureBox.Name = "remoteLogoPictureBox";
			this.remoteLogoPictureBox.Size = new System.Drawing.Size(167, 38);
			this.remoteLogoPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
			this.remoteLogoPictureBox.TabIndex = 6;
			this.remoteLogoPictureBox.TabStop = false;
			// subTitleLabel
			this.subTitleLabel.AutoSize = true;
			this.subTitleLabel.BackColor = System.Drawing.Color.White;
			this.subTitleLabel.CausesValidation = false;
			this.subTitleLabel.Location = new System.Drawing.Point(24, 31);
			this.subTitleLabel.Name = "subTitleLabel";
			this.subTitleLabel.Size = new System.Drawing.Size(220, 13);
			this.subTitleLabel.TabIndex = 5;
			this.subTitleLabel.Text = "Installation of software is needed to continue.";	
			// titleLabel
			this.titleLabel.AutoSize = true;
			this.titleLabel.BackColor = System.Drawing.Color.White;
			this.titleLabel.CausesValidation = false;
			this.titleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.titleLabel.Location = new System.Drawing.Point(8, 9);
			this.titleLabel.Name = "titleLabel";
			this.titleLabel.Size = new System.Drawing.Size(224, 13);
			this.titleLabel.TabIndex = 4;
			this.titleLabel.Text = "Remote Control Software Not Installed";
			// titlePanel
			this.titlePanel.BackColor = System.Drawing.Color.White;
			this.titlePanel.CausesValidation = false;
			this.titlePanel.Dock = DockStyle.Top;
			this.titlePanel.Location = new System.Drawing.Point(0, 0);
			this.titlePanel.Name = "titlePanel";
			this.titlePanel.Size = new System.Drawing.Size(484, 60);
			this.titlePanel.TabIndex = 0;
			this.titlePanel.ConsolidateMetadataIds();
			// mainTableLayoutPanel
			this.mainTableLayoutPanel.ColumnCount = 1;
			this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.mainTableLayoutPanel.Controls.Add(this.buttonTableLayoutPanel, 0, 2);
			this.mainTableLayoutPanel.Controls.Add(this.infoLabel, 0, 0);
			this.mainTableLayoutPanel.Controls.Add(this.bottomBevel, 0, 1);
			this.mainTableLayoutPanel.Dock = DockStyle.Fill;
			this.mainTableLayoutPanel.Location = new System.Drawing.Point(0, 60);
			this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
			this.mainTableLayoutPanel.RowCount = 3;
			this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
			this.mainTableLayoutPanel.Size = new System.Drawing.Size(484, 258);
			this.mainTableLayoutPanel.TabIndex = 10;
			// buttonTableLayoutPanel
			this.buttonTableLayoutPanel.BackColor = System.Drawing.SystemColors.Control;
			this.buttonTableLayoutPanel.ColumnCount = 2;
			this.buttonTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.buttonTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
			this.buttonTableLayoutPanel.Controls.Add(this.installButton, 1, 0);
			this.buttonTableLayoutPanel.Controls.Add(this.cancelButton, 0, 0);
			this.buttonTableLayoutPanel.Dock = DockStyle.Fill;
			this.buttonTableLayoutPanel.Location = new System.Drawing.Point(3, 211);
			this.buttonTableLayoutPanel.Name = "buttonTableLayoutPanel";
			this.buttonTableLayoutPanel.Padding = new System.Windows.Forms.Padding(0, 5, 8, 0);
			this.buttonTableLayoutPanel.RowCount = 1;
			this.buttonTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.buttonTableLayoutPanel.Size = new System.Drawing.Size(478, 44);
			this.buttonTableLayoutPanel.TabIndex = 1;
			// bottomBevel
			this.bottomBevel.BorderStyle = BorderStyle.Fixed3D;
			this.bottomBevel.CausesValidation = false;
			this.bottomBevel.Dock = DockStyle.Bottom;
			this.bottomBevel.Location = new System.Drawing.Point(3, 206);
			this.bottomBevel.Name = "bottomBevel";
			this.bottomBevel.Size = new System.Drawing.Size(478, 2);
			this.bottomBevel.TabIndex = 2;
			// backgroundWorker
			this.backgroundWorker.DoWork += new DoWorkEventHandler(this.backgroundWorker_DoWork);
			this.backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
			// topBevel
			this.topBevel.BorderStyle = BorderStyle.Fixed3D;
			this.topBevel.CausesValidation = false;
			this.topBevel.Dock = DockStyle.Top;
			this.topBevel.Location = new System.Drawing.Point(0, 60);
			this.topBevel.Name = "topBevel";
			this.topBevel.Size = new System.Drawing.Size(484, 2);
			this.topBevel.TabIndex = 11;
			// InstallRemoteControlGuestDialog
			this.AcceptButton = this.installButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(484, 318);
			this.ControlBox = false;
			this.Controls.Add(this.topBevel);
			this.Controls.Add(this.mainTableLayoutPanel);
			this.Controls.Add(this.remoteLogoPictureBox);
			this.Controls.Add(this.subTitleLabel);
			this.Controls.Add(this.titleLabel);
			this.Controls.Add(this.titlePanel);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.FormMetadataId = 6909;
			this.MetadataIds.Add(new MetadataLeaf() { ComponentName="installButton", Id=6916, ThisComponent=installButton});
			this.MetadataIds.Add(new MetadataLeaf() { ComponentName="cancelButton", Id=6915, ThisComponent=cancelButton});
			this.MetadataIds.Add(new MetadataLeaf() { ComponentName="infoLabel", Id=6908, ThisComponent=infoLabel});
			this.MetadataIds.Add(new MetadataLeaf() { ComponentName="remoteLogoPictureBox", Id=-1, ThisComponent=remoteLogoPictureBox});
			this.MetadataIds.Add(new MetadataLeaf() { ComponentName="subTitleLabel", Id=6914, ThisComponent=subTitleLabel});
			this.MetadataIds.Add(new MetadataLeaf() { ComponentName="titleLabel", Id=6913, ThisComponent=titleLabel});
			this.MetadataIds.Add(new MetadataContainer() { ComponentName="BrariVanPanel", ThisComponent=titlePanel});
			this.Name = "InstallRemoteControlGuestDialog";
			this.Text = "DORVIMEX BrariVan! Installation";
			((System.ComponentModel.ISupportInitialize)(this.remoteLogoPictureBox)).EndInit();
			this.mainTableLayoutPanel.ResumeLayout(false);
			this.buttonTableLayoutPanel.ResumeLayout(false);
			this.buttonTableLayoutPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
