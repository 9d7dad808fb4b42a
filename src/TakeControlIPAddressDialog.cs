/*
 * Collects an IP address for an asset through a dialog whose button bar, wired in the designer,
 * routes accept, cancel and help clicks to the handlers below. Only the accept handler changes
 * UserDecision, to OK, before closing, so callers read UserDecision and IPAddress after the dialog
 * closes.
 */
using System;
using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
	#region TakeControlIPAddressDialog

	public partial class TakeControlIPAddressDialog : BrariVanDialog
	{
		#region Private Variables

		/// <summary>
		/// Starts as Cancel, so any close that does not pass through acceptButton_Click reports
		/// Cancel.
		/// </summary>
		private System.Windows.Forms.DialogResult _userDecision = System.Windows.Forms.DialogResult.Cancel;

		#endregion Private Variables

		#region Public Properties

		public System.Windows.Forms.DialogResult UserDecision
		{
			get { return _userDecision; }
			private set { _userDecision = value; }
		}

		public string IPAddress
		{
			// Returns the text as typed; no format check happens here.
			get { return this.ipAddressTextBox.Text; }
		}
		
		#endregion Public Properties

		#region Constructors

		public TakeControlIPAddressDialog()
		{
			InitializeComponent();
		}

		public TakeControlIPAddressDialog(string ipAddress)
			: this()
		{
			// Prefills the box, for example with an address already on record.
			this.ipAddressTextBox.Text = ipAddress;
		}

		#endregion Constructors

		#region Control Event Handlers

		private void acceptButton_Click(object sender, EventArgs e)
		{
			this.UserDecision = System.Windows.Forms.DialogResult.OK;
			this.Close();
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void dialogButtonBar_HelpButtonClick(object sender, EventArgs e)
		{
			Help();
		}

		#endregion Control Event Handlers
	}

	#endregion TakeControlIPAddressDialog
}
