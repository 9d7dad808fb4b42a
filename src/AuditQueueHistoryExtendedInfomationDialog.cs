/*
 * Shows a caller-supplied text in a read-only memo in a modal-style box with only an OK button.
 * That button is both AcceptButton and CancelButton and has DialogResult Cancel, so Enter, Esc or
 * a click all dismiss the dialog.
 */
using System;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;


namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
	/// <summary>
	/// Dialog that shows the extended information of an audit queue history entry.
	/// </summary>
	public class AuditQueueHistoryExtendedInfomationDialog : BrariVanForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledMemo memoTextBox;
		private BrariVan.Application.Framework.WinForms.BrariVanButton okButton;

		#region Constructor
		/// <summary>
		/// Initialize the instance of AuditQueueHistoryExtendedInfomationDialog.
		/// </summary>
		/// <param name="extendedInformation"></param> 
		public AuditQueueHistoryExtendedInfomationDialog(string extendedInformation)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// Set after InitializeComponent so the memo control exists; the user cannot edit the
			// text because the memo is read-only.
			this.memoTextBox.Text = extendedInformation;
		}
		#endregion

		#region Button Event
		/// <summary>
		/// Handles when the button is clicked.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs">event args</see> of the event.</param>
		private void okButton_Click(object sender, System.EventArgs e)
		{
			// Under ShowDialog the Cancel DialogResult already closes the form; Close also closes
			// it when it is shown modelessly.
			this.Close();
		}
		#endregion

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// InitializeComponent never assigns components, so this stays null and only the
				// base disposal runs.
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		    BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf13 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
		    BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf14 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
		    this.okButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
		    this.memoTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledMemo();
		    this.SuspendLayout();
		    // 
		    // okButton
		    // 
		    this.okButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
		    this.okButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		    this.okButton.Location = new System.Drawing.Point(410, 438);
		    this.okButton.Name = "okButton";
		    this.okButton.Size = new System.Drawing.Size(75, 23);
		    this.okButton.TabIndex = 1;
		    this.okButton.Text = "OK";
		    this.okButton.UseVisualStyleBackColor = true;
		    // 
		    // memoTextBox
		    // 
		    this.memoTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
		                | System.Windows.Forms.AnchorStyles.Left)
		                | System.Windows.Forms.AnchorStyles.Right)));
		    this.memoTextBox.AutoScroll = true;
		    this.memoTextBox.BackColor = System.Drawing.Color.Transparent;
		    this.memoTextBox.Caption = "Extended Information:";
		    this.memoTextBox.CausesValidation = false;
		    this.memoTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.TopRight;
		    this.memoTextBox.FormKey = null;
		    this.memoTextBox.HasPaddingForErrorIcon = true;
		    this.memoTextBox.Location = new System.Drawing.Point(13, 13);
		    this.memoTextBox.Margin = new System.Windows.Forms.Padding(0);
		    this.memoTextBox.Name = "memoTextBox";
		    this.memoTextBox.ReadOnly = true;
		    this.memoTextBox.Size = new System.Drawing.Size(491, 414);
		    this.memoTextBox.TabIndex = 3;
		    // 
		    // AuditQueueHistoryExtendedInfomationDialog
		    // 
		    this.AcceptButton = this.okButton;
		    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		    this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
		    this.CancelButton = this.okButton;
		    this.ClientSize = new System.Drawing.Size(502, 492);
		    this.ControlBox = false;
		    this.Controls.Add(this.okButton);
		    this.Controls.Add(this.memoTextBox);
		    this.FormMetadataId = 4693;
		    metadataLeaf13.ComponentName = "okButton";
		    metadataLeaf13.Id = 4695;
		    metadataLeaf13.ThisComponent = this.okButton;
		    metadataLeaf14.ComponentName = "BrariVanLabeledMemo";
		    metadataLeaf14.Id = 4694;
		    metadataLeaf14.ThisComponent = this.memoTextBox;
		    this.MetadataIds.Add(metadataLeaf13);
		    this.MetadataIds.Add(metadataLeaf14);
		    this.MinimumSize = new System.Drawing.Size(510, 500);
		    this.Name = "AuditQueueHistoryExtendedInfomationDialog";
		    this.ShowInTaskbar = false;
		    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		    this.Text = "Extended Information";
		    this.ResumeLayout(false);
		}
		#endregion
	}
}
