/*
 * Lets the user pick Windows network domains from a list and enter logon credentials, then hands
 * the choices back through properties. The constructor builds the controls, then fills the list
 * from DomainCollection, which queries NetworkServices once and caches the result. On OK, the same
 * cached field is replaced with only the selected domain names, and LoginName and an encrypted
 * Password are set. Callers should read these properties after the dialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using System.ComponentModel;
using BrariVan.Utility.Common;
using BrariVan.Utility.Encryption;
using BrariVan.Application.TechnicianClient.AddIn.Administration;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    public partial class NetworkDomainDialog : BrariVanDialog
    {
        #region Private Members

        /// <summary>
        /// Created in InitializeComponent and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Localizer keys for the password-mismatch message and its title.
        /// </summary>
        private const int _passwordMismatchMetaDataID = 3099;
        private const int _passwordMismatchTitleMetaDataID = -1;

        private string _loginName;
        private string _password;

        private List<string> _domainCollection;
        #endregion

        #region Public Properties

        public string LoginName
        {
            get { return _loginName; }
            set { _loginName = value; }
        }

        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }

        /// <summary>
        /// Before OK this holds every domain found by NetworkServices; after OK it holds only the
        /// selected names. A null result is queried again on the next get.
        /// </summary>
        public List<string> DomainCollection
        {
            get
            {
                if (_domainCollection == null)
                {
                    NetworkServices networkServices = new NetworkServices();
                    _domainCollection = networkServices.NetworkDomains;
                }

                return _domainCollection;
            }
        }

        #endregion

        #region Constructor

        public NetworkDomainDialog()
            : base()
        {
            // Must run first: DisplayNetworkDomains uses the list view and image list created
            // here.
            InitializeComponent();
            DisplayNetworkDomains();
        }

        #endregion

        #region Private Methods

        private void DisplayNetworkDomains()
        {
            using (new WaitCursor())
            {
                // Leaves exactly one image at index 0, which every item below refers to.
                this.BuildImageList();

                // If no domains come back, the list is left as it was.
                if (DomainCollection != null)
                {
                    _domainListBrariVanListView.Items.Clear();
                    System.Windows.Forms.ListViewItem listViewItem = null;

                    foreach (string domain in DomainCollection)
                    {
                        listViewItem = new System.Windows.Forms.ListViewItem(domain, 1);
                        listViewItem.ImageIndex = 0;

                        if (listViewItem != null)
                        {
                            _domainListBrariVanListView.Items.Add(listViewItem);
                        }
                    }
                }
            }
        }

        private void BuildImageList()
        {
            domainImageList.Images.Clear();
            domainImageList.Images.Add(BrariVan.Application.TechnicianClient.AddIn.Inventory.Properties.Resources.audit_network);
        }

        #endregion

        #region Event Handlers

        private void okBrariVanButton_Click(object sender, EventArgs e)
        {
            // Only the confirmation box is trimmed, and the match is case-sensitive: "abc" matches
            // "abc ", but "abc " does not match "abc".
            if (_passwordBrariVanLabeledTextBox.Text.Equals(_confirmPasswordBrariVanLabeledTextBox.Text.Trim(), StringComparison.InvariantCulture))
            {
                _domainCollection = new List<string>();
                foreach (ListViewItem item in _domainListBrariVanListView.SelectedItems)
                {
                    _domainCollection.Add(item.Text);
                }
                LoginName = _userNameBrariVanLabeledTextBox.Text;
                Password = ComponentEncryption.EncryptData(_passwordBrariVanLabeledTextBox.Text);
                // Setting OK closes a modal dialog; on a mismatch it stays open.
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                TDE.ShowDialog(InventoryAddIn.Instance.Localizer.GetLocalizedString(_passwordMismatchMetaDataID), InventoryAddIn.Instance.Localizer.GetLocalizedString(_passwordMismatchTitleMetaDataID), MessageBoxButtons.OK, MessageBoxIcon.Error);
                _passwordBrariVanLabeledTextBox.Focus();
            }
        }

        private void cancelBrariVanButton_Click_1(object sender, EventArgs e)
        {
            // Clears the credentials but keeps DomainCollection.
            this._loginName = null;
            this._password = null;
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion
    }
}
