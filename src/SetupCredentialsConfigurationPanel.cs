/*
 * Edits the administrative Windows credentials held in a shared SetupCredentialsConfiguration
 * object. PreBindPanelToData must run before BindPanelToData, because binding hands the designer's
 * binding source the object that the first step fetches. PostBindPanelToData then hooks
 * text-change events, so any text the binding loads before that raises no edit notice. Edits mark
 * the panel changed, Save writes only when dirty, and the two buttons either pick a user or test
 * the typed credentials.
 */
using System;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Business.Inventory;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
	/// <summary>
	/// Inventory configuration panel for managing the login credentials 
	/// needed to setup software
	/// </summary>
	public partial class SetupCredentialsConfigurationPanel : BrariVanConfigurationPanel, IConfigurationPanel
	{
		private const int _panelTitleMetaId = 2279;
		private const int _panelHelpContextId = 1025;
		private const int _accountSelectorDialogTitle = 1411;
		private SetupCredentialsConfiguration _setupCredentialsConfiguration;
		/// <summary>
		/// These IDs go to the administration add-in's localizer to get the test-login dialog title
		/// and its success and failure messages.
		/// </summary>
		private int _metaDataIDForTestLoginTitle = 4781;
		private int _metaDataIDForValidTestLogin = 4782;
		private int _metaDataIDForInvalidTestLogin = 4783;
		private string _domainSeparatorStringkey = @"\";

		
		public SetupCredentialsConfigurationPanel()
		{
			InitializeComponent();

			Name = "SetupCredentialsConfigurationPanel";
			_largeImage = Properties.Resources._67___setup_credentials.ToBitmap();
			_smallIcon = Properties.Resources._67___setup_credentials_small_icon;

			_helpContextId = _panelHelpContextId;
			_title = InventoryAddIn.Instance.Localizer.GetLabelLocalized (_panelTitleMetaId);
		}

		/// <summary>
		/// The explicit interface member returns the control's Name, which the constructor sets to
		/// the panel's key string.
		/// </summary>
		string IConfigurationPanel.Name
		{
			get { return base.Name; }
		}

		internal static ConfigurationPanelDescriptor GetDescriptor()
		{
			return new ConfigurationPanelDescriptor((ConfigurationPanelFactory)InventoryConfigurationPanelFactory.Instance,
													"SetupCredentialsConfigurationPanel",
													_panelTitleMetaId,
													Properties.Resources._67___setup_credentials_small_icon);
		}

		protected override void PreBindPanelToData()
		{
			_setupCredentialsConfiguration = Business.Inventory.Inventory.ConfigurationManager.SetupCredentialsConfiguration;
		}

		protected override void BindPanelToData()
		{
			windowsInstallsBindingSource.DataSource = _setupCredentialsConfiguration;
		}

		protected override void PostBindPanelToData()
		{
			SubscribeToPanelEvents();
		}

		public void Save()
		{
			// When nothing is dirty, nothing is saved and no change is raised; after a save, an
			// ObjectAction change is raised instead of an edit.
			if (IsDirty)
			{
				_setupCredentialsConfiguration.SaveChanges();
				DoPanelChanged (ConfigurationPanelChangeType.ObjectAction);
			}
		}

		public void Cancel()
		{
		}

		/// <summary>
		/// Each call adds the handlers again, so a second call makes every keystroke raise two edit
		/// notices.
		/// </summary>
		public void SubscribeToPanelEvents()
		{
			_winUsernameBrariVanLabeledTextBox.TextBox.TextChanged += SetupCredentialsPanelChanged;
			_winPasswordBrariVanLabeledTextBox.TextBox.TextChanged += SetupCredentialsPanelChanged;
		}

		private void SetupCredentialsPanelChanged( object sender, EventArgs e )
		{
			DoPanelChanged (ConfigurationPanelChangeType.ObjectEdit);
		}

		private void browseBrariVanButton_Click(object sender, EventArgs e)
		{
			string selectedUser;
			bool userSelected = IDsObjectPickerDialog.SelectUser(out selectedUser);
			if (userSelected)
			{
				// Both the box and the object are written because the bindings update only on
				// validation, so text alone would not reach the object until the control
				// validates.
				_winUsernameBrariVanLabeledTextBox.Text = selectedUser;
				_setupCredentialsConfiguration.WinUsername = selectedUser;
			}
		}

		private void testLoginBrariVanButton_Click(object sender, EventArgs e)
		{
			bool UserAuthenticationResult;
			UserAuthentication objUserAuthentication = new UserAuthentication();

			//to check whether the username contains domain details.
			if (_winUsernameBrariVanLabeledTextBox.Text.Contains(_domainSeparatorStringkey))
			{
				// Both values are trimmed before testing, but the separator check above runs on
				// the untrimmed text.
				UserAuthenticationResult = objUserAuthentication.TestUserLoginInAD(_winUsernameBrariVanLabeledTextBox.Text.Trim(), _winPasswordBrariVanLabeledTextBox.Text.Trim());
			}
			else
			{
				UserAuthenticationResult = objUserAuthentication.TestUserLoginInComputer(_winUsernameBrariVanLabeledTextBox.Text.Trim(), _winPasswordBrariVanLabeledTextBox.Text.Trim());

			}

			if (UserAuthenticationResult)
			{
				TDE.ShowDialog(AdministrationAddIn.Instance.Localizer.GetLabelLocalized(_metaDataIDForValidTestLogin),
								AdministrationAddIn.Instance.Localizer.GetLabelLocalized(_metaDataIDForTestLoginTitle),
								MessageBoxButtons.OK,
								MessageBoxIcon.Information
							  );
			}
			else
			{
				TDE.ShowDialog(AdministrationAddIn.Instance.Localizer.GetLabelLocalized(_metaDataIDForInvalidTestLogin),
								AdministrationAddIn.Instance.Localizer.GetLabelLocalized(_metaDataIDForTestLoginTitle),
								MessageBoxButtons.OK, 
								MessageBoxIcon.Exclamation
							  );
				// After a failed test, focus returns to the user name box so it can be corrected.
				_winUsernameBrariVanLabeledTextBox.Focus();

			}


		}
	}
}
