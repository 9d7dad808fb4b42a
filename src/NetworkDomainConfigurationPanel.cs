/*
 * Shows the network domains to scan, each with a login name and password, in a list view and
 * writes them back through a NetworkDomainConfigurationHandler. PreBindPanelToData fetches the
 * handler, then BindPanelToData fills the list from its collection, so binding has to run before
 * Save or a redraw. Add and Remove change only the list view rows and raise Changed. Save rebuilds
 * the handler's collection from those rows as comma-joined strings. StartProcess saves first, then
 * runs asset discovery and, if that is not cancelled, opens the discovered-asset manager.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using BrariVan.Business.Inventory;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Application.TechnicianClient.AddIn.Inventory.Properties;
using BrariVan.Utility.Common;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    public partial class NetworkDomainConfigurationPanel : BrariVanConfigurationPanel, IConfigurationPanel
    {
        /// <summary>
        /// The metadata IDs below are keys passed to the localizers; the title ID is also handed to
        /// the panel descriptor.
        /// </summary>
        private const    int    _panelTitleMetaDataId  = 1479;
        private const    int    _panelHelpContextId    = 1015;
        private const    int    _metaDataIDForRemovalTitle = 3110;
        private const    int    _metaDataIDRemovalText = 3111;
        private const    int    DomainNamesMetadataId = 5024;
        private const    int    LoginCredentialsMetadataId = 5025;

        /// <summary>
        /// Separator between a row's fields in GetDomains; a field that itself contains it is
        /// quoted first.
        /// </summary>
        private const    string commaStr = ",";
       
        /// <summary>
        /// Set in PreBindPanelToData and read by DisplayUIData and Save, so both rely on binding
        /// having run first.
        /// </summary>
        private NetworkDomainConfigurationHandler _domainConfigurator;

        #region Local Methods
        #region Construction and Initialization
        public NetworkDomainConfigurationPanel()
        {
            InitializeComponent();
            // Replaces the designer's name with the same string that GetDescriptor registers, and
            // IConfigurationPanel.Name returns it, so the two must stay identical.
            this.Name           = "NetworkDomainsConfigurationPanel";
            this._largeImage    = Resources._27___network_domains.ToBitmap();  // For details 
            this._smallIcon     = Resources._27___network_domains_16x16;  // For list
            this._helpContextId = NetworkDomainConfigurationPanel._panelHelpContextId;

            _title                                  = InventoryAddIn.Instance.Localizer.GetLocalizedString(NetworkDomainConfigurationPanel._panelTitleMetaDataId);
            
            // Localizations
            domainNamesColumnHeader.Text            = InventoryAddIn.Instance.Localizer.GetLabelLocalized(NetworkDomainConfigurationPanel.DomainNamesMetadataId);
            loginCredentialsColumnHeader.Text       = InventoryAddIn.Instance.Localizer.GetLabelLocalized(NetworkDomainConfigurationPanel.LoginCredentialsMetadataId);
        }

        internal static ConfigurationPanelDescriptor GetDescriptor()
        {
            // Static, so the factory can list this panel with its title and icon without
            // constructing it.
            return new ConfigurationPanelDescriptor(InventoryConfigurationPanelFactory.Instance, "NetworkDomainsConfigurationPanel",
                                                    NetworkDomainConfigurationPanel._panelTitleMetaDataId, Resources._27___network_domains_16x16);

        }
        protected override void PreBindPanelToData()
        {
            // The handler is fetched with the current credentials each time the panel binds.
            _domainConfigurator = BrariVan.Business.Inventory.Inventory.ConfigurationManager.GetNetworkDomainConfiguration(TDE.Credentials);
        }

        protected override void BindPanelToData()
        {
            DisplayUIData();
        }
        #endregion

        #region UI Handling
        private void DisplayUIData()
        {
            // Cleared first so that binding again does not duplicate the rows.
            _networkDomainsBrariVanListView.Items.Clear();

            ListViewItem newItem = null;
            foreach (NetworkDomain nd in _domainConfigurator.NetworkDomainCollection)
            {
                newItem = new ListViewItem(nd.DomainName);                              // Add Domain
                // Sub-item 1 sits under the Login Credentials column; the password at sub-item 2
                // has no column header, so it is not displayed, yet GetDomains still writes it
                // back.
                newItem.SubItems.Add(nd.LoginName);                                     // Add Domain Login
                newItem.SubItems.Add(nd.Password);                                      // Add Domain Password

                if (newItem != null)
                {
                    _networkDomainsBrariVanListView.Items.Add(newItem);          // Update list view
                }
            }
        }
        
        #region IConfigurationPanel Interface Implementation Functions
        public void Save()
        {
            // With no pending change nothing is rebuilt or saved.
            if (IsDirty)
            {
                NetworkDomainCollection domainCollectionTemp = new NetworkDomainCollection();
                string domains;

                // The list view rows are the only source: domains removed from the list are absent
                // from the new collection.
                foreach (ListViewItem lvi in _networkDomainsBrariVanListView.Items)
                {
                    domains = GetDomains(lvi);

                    domainCollectionTemp.Add(new NetworkDomain(domains));
                }

                _domainConfigurator.NetworkDomainCollection = domainCollectionTemp;
                _domainConfigurator.SaveChanges();

                DoPanelChanged(ConfigurationPanelChangeType.Saved);
            }
        }

        /// <summary>
        /// Joins the trimmed row text and every sub-item, e.g. " corp ", "admin", "secret" gives
        /// "corp,admin,secret"; a row with empty text returns null.
        /// </summary>
        private string GetDomains(ListViewItem listViewItem)
        {
            string domainEntry = null;
            if (listViewItem.Text.Length > 0)
            {
                domainEntry = listViewItem.Text.Trim();
                // Starts at 1 because SubItems[0] is the item's own text, already taken above.
                for (int i = 1; i < listViewItem.SubItems.Count; ++i)
                {
                    string fieldText = listViewItem.SubItems[i].Text.Trim();
                    if (fieldText.Contains(commaStr))
                    {
                        // A field containing a comma goes through StringUtility.ToAnsiQuotedString
                        // so the comma does not read as a separator.
                        fieldText = StringUtility.ToAnsiQuotedString(fieldText);
                    }
                    domainEntry += "," + fieldText;
                }
            }
            return domainEntry;
        }

        /// <summary>
        /// Does nothing, so list edits made since the last Save remain in the list view.
        /// </summary>
        public void Cancel()
        {
        }

        string IConfigurationPanel.Name
        {
            get { return base.Name; }
        }
        #endregion
        #endregion
        #endregion

        #region Internal Methods (Event Handlers and Such)
        private void addBrariVanButton_Click(object sender, EventArgs e)
        {
            NetworkDomainDialog domainDlg = new NetworkDomainDialog();
            // Rows are added only when the dialog closes with OK.
            if (domainDlg.ShowDialog() == DialogResult.OK)
            {
                if (domainDlg.DomainCollection != null)
                {
                    foreach (string str in domainDlg.DomainCollection)
                    {
                        // Every name from the dialog gets the same login and password; names
                        // already listed are skipped without notice.
                        if (!CheckForDuplicateNetworkDomainNames(str))
                        {
                            ListViewItem newItem = new ListViewItem(str);
                            newItem.SubItems.Add(domainDlg.LoginName);
                            newItem.SubItems.Add(domainDlg.Password);
                            _networkDomainsBrariVanListView.Items.Add(newItem);
                            // Raised once for each row actually added; if all are duplicates, no
                            // change is reported.
                            this.DoPanelChanged(ConfigurationPanelChangeType.Changed);
                        }
                    }
                }
                
            }
        }
        // Checks for Network Domain Duplicate by matching strings (since no 2 Strings can be the same in the collection)
        private bool CheckForDuplicateNetworkDomainNames(string networkDomainName)
        {
            Boolean duplicateFound = false;

            foreach (ListViewItem eachItem in _networkDomainsBrariVanListView.Items)
            {
                // Compares trimmed and ignoring case, so "CORP " matches "corp".
                if (eachItem.Text.Trim().Equals(networkDomainName.Trim(), StringComparison.InvariantCultureIgnoreCase))
                {
                    duplicateFound = true;
                    break;
                }
            }
            
            return duplicateFound;
        }

        private void removeBrariVanButton_Click(object sender, EventArgs e)
        {
            if (_networkDomainsBrariVanListView.SelectedItems.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                foreach (ListViewItem item in _networkDomainsBrariVanListView.SelectedItems)
                {
                    // Each selected name goes on its own line in quotes followed by a comma, e.g.
                    // "a" and "b" give newline "a", newline "b",.
                    sb.Append(Environment.NewLine + "\"" + item.Text + "\",");
                }

                // Drops the final comma; the Count check above guarantees at least one character
                // to remove.
                sb.Remove(sb.Length - 1, 1);
                
                // The quoted name list fills the placeholder of the localized confirmation text,
                // which comes from the Administration add-in's localizer.
                if (TDE.ShowDialog(string.Format(AdministrationAddIn.Instance.Localizer.GetLocalizedString(_metaDataIDRemovalText), sb), 
                                    AdministrationAddIn.Instance.Localizer.GetLocalizedString(_metaDataIDForRemovalTitle), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Rows are removed only after the user answers Yes.
                    foreach (ListViewItem item in _networkDomainsBrariVanListView.SelectedItems)
                    {
                        _networkDomainsBrariVanListView.Items.Remove(item);
                        this.DoPanelChanged(ConfigurationPanelChangeType.Changed);
                    }
                }
            }
        }
		
		public override void StartProcess(object sender, System.ComponentModel.CancelEventArgs e)
        {
            base.StartProcess(sender, e);

            // Save only writes if IsDirty, so an unchanged list is not written again.
            this.Save();

            // Overrode following steps as well to ensure Network Domains are saved before Asset Discovery
            using (WaitCursor wc = new WaitCursor())
            {
                CommandExecutionEventArgs commandArgs = new CommandExecutionEventArgs("AssetDiscovery");

                RunAssetDiscoveryCommand runDiscoveryCommand = new RunAssetDiscoveryCommand();
                runDiscoveryCommand.Execute(null, commandArgs);

                // Opening the discovered-asset manager is skipped when the discovery command set
                // Cancel.
                if (commandArgs.Cancel == false)
                {
                    this.ParentForm.Refresh();

                    ManageDiscoveredAssetsCommand manageAssetsCommand = new ManageDiscoveredAssetsCommand(null);
                    manageAssetsCommand.Execute(null);
                }

                // Fired whether or not discovery was cancelled, and inside the using block, so the
                // wait cursor is still showing.
                FireProcessStoppedEvent(true);
            }
        }
        #endregion
    }
}
