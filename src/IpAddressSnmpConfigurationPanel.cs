using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Business.Inventory;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.Configuration;
using BrariVan.Core.Localization;
using Resources = BrariVan.Application.TechnicianClient.AddIn.Inventory.Properties.Resources;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    public partial class IpAddressSnmpConfigurationPanel : BrariVanConfigurationPanel, IConfigurationPanel
    {
        #region Ids
        /// <summary>
        /// Identifier for the title of this dialog
        /// </summary>
        private const int _panelTitleMetaId = 1483;

        /// <summary>
        /// Help Context identifier
        /// </summary>
        private const int _panelHelpContextId = 1015;

        /// <summary>
        /// Meta Data ID for the title of the removal confirmation message
        /// </summary>
        private const int _metaDataIDForRemovalTitle = 3110;

        /// <summary>
        /// Meta Data ID for the removal confirmation message
        /// </summary>
        private const int _metaDataIDRemovalText = 3111;

        /// <summary>
        /// Meta Data ID for the column header From IP Address
        /// </summary>
        private const int FromIpAddressMetadataId = 5018;

        /// <summary>
        /// Meta Data ID for the column header To IP Address
        /// </summary>
        private const int ToIpAddressMetadataId = 5019;

        /// <summary>
        /// Meta Data ID for the column header Community Names
        /// </summary>
        private const int CommunityNamesMetadataId = 5020;
        #endregion

        #region private fields
        /// <summary>
        /// ip address configrator instance
        /// </summary>
        private IpAddressConfiguration _ipAddressConfigurator = null;

        /// <summary>
        /// snmp community configrator instance
        /// </summary>
        private SnmpCommunityNameConfiguration _snmpCommunityNameConfigurator = null;

        #endregion

        /// <summary>
        /// Default Panel Constructor
        /// </summary>
        public IpAddressSnmpConfigurationPanel()
        {
            InitializeComponent();

            // This name must match the identifier passed in GetDescriptor, since
            // IConfigurationPanel.Name returns it.
            Name = "IPAddressesAndSNMPOptionsConfigurationPanel";

            _largeImage = Resources._28___network_ip.ToBitmap();

            _smallIcon = Resources._28___network_ip_small_icon;

            _helpContextId = _panelHelpContextId;
            // Column headers and the title are localized at construction, replacing the designer's
            // default texts.
            ILocalizer localizer = ((ApplicationAddIn)AdministrationAddIn.Instance).Localizer;
            this.Title = localizer.GetLocalizedString(_panelTitleMetaId, LocalizerDataType.Text);

            this.FromIPColumnHeader.Text = localizer.GetLabelLocalized(FromIpAddressMetadataId);
            this.ToIPAddressColumnHeader.Text = localizer.GetLabelLocalized(ToIpAddressMetadataId);
            this.CommunityNameColumnHeader.Text = localizer.GetLabelLocalized(CommunityNamesMetadataId);
        }

        /// <summary>
        /// Gets the configuration panel descriptor for the assembly containing
        /// the implementation of this class
        /// </summary>
        /// <returns>The descriptor for this panel's configuration data</returns>
        new internal static ConfigurationPanelDescriptor GetDescriptor()
        {
            // The identifier string here must stay the same as the Name set in the constructor.
            return new ConfigurationPanelDescriptor(InventoryConfigurationPanelFactory.Instance,
                    "IPAddressesAndSNMPOptionsConfigurationPanel", _panelTitleMetaId, Resources._28___network_ip_small_icon);
        }

        /// <summary>
        /// This will initialize the configurators
        /// </summary>
        protected override void PreBindPanelToData()
        {
            // The configurators are loaded with the current credentials before binding. Both
            // display methods read from them, so this must run first.
            _ipAddressConfigurator = BrariVan.Business.Inventory.Inventory.ConfigurationManager.GetIpAddressConfiguration(TDE.Credentials);
            _snmpCommunityNameConfigurator = BrariVan.Business.Inventory.Inventory.ConfigurationManager.GetSnmpCommunityNameConfiguration(TDE.Credentials);
        }

        /// <summary>
        /// This will bind data on the panel
        /// </summary>
        protected override void BindPanelToData()
        {
            this.DisplayIpAddresses();
            DisplaySnmpCommunityNames();
        }

        /// <summary>
        /// Display existing ip ranges
        /// </summary>
        private void DisplayIpAddresses()
        {
            // The list is cleared first so that rebinding does not add the stored entries a second
            // time.
            _ipAddressBrariVanListView.Items.Clear();

            ListViewItem listViewItem = null;

            foreach (var ipAddress in _ipAddressConfigurator.IPAddressCollection)
            {
                listViewItem = null;

                //determine if the address is a single ip adress or an IP range
                if (ipAddress.SingleIP != null)
                {
                    // A single address uses its own text as the key, the same key AddIpAddress
                    // uses for new rows.
                    listViewItem = new ListViewItem(ipAddress.SingleIP, ipAddress.SingleIP);
                }
                else if (ipAddress.SingleIP == null && ipAddress.FromRange != null && ipAddress.ToRange != null)
                {
                    // A range puts the start address in the first column, keyed by that start, and
                    // the end address in the second column.
                    listViewItem = new ListViewItem(ipAddress.FromRange, ipAddress.FromRange);
                    listViewItem.SubItems.Add(ipAddress.ToRange);
                }

                //add it to the list if the created list view item is not null
                if (listViewItem != null)
                {
                    _ipAddressBrariVanListView.Items.Add(listViewItem);
                }
            }
        }

        /// <summary>
        /// Display existing snmp coomunity names
        /// </summary>
        private void DisplaySnmpCommunityNames()
        {
            // Cleared first for the same reason, so a repeated bind does not duplicate names.
            _snmpCommunityNamesBrariVanListView.Items.Clear();

            foreach (var snmpCommunityName in _snmpCommunityNameConfigurator.SNMPCommunityCollection)
            {
                // Each name serves as the key, the text and the image key, matching how
                // AddSnmpCommunityName adds rows.
                _snmpCommunityNamesBrariVanListView.Items.Add(snmpCommunityName.Name, snmpCommunityName.Name,
                                                             snmpCommunityName.Name);
            }
        }

        /// <summary>
        /// This will save all the changes made in the panel
        /// </summary>
        public void Save()
        {
            // Nothing is written when the panel is unchanged. When it has changed, both stored
            // lists are replaced wholesale by the current list view contents, not merged, so a row
            // removed here is removed from the configuration.
            if (IsDirty)
            {
                // New collections are built from the rows so the configurators receive exactly
                // what the user sees. The IP list is saved before the SNMP list.
                var ipAddresses = new IpAddressCollection();
                var snmpCommunities = new SnmpCommunityCollection();

                //get ip address configuration
                string singleIpRange;
                foreach (ListViewItem listViewItem in _ipAddressBrariVanListView.Items)
                {
                    //get an ip address and save it in the configurator
                    singleIpRange = GetIpAddress(listViewItem);
                    // Each row becomes one string. A single address stays as it is and a range
                    // becomes "from-to", as built by GetIpAddress.
                    ipAddresses.Add(new IpAddress(singleIpRange));
                }
                //save in the configurator
                _ipAddressConfigurator.IPAddressCollection = ipAddresses;
                (_ipAddressConfigurator as ConfigurationDataHandler).SaveChanges();

                //get snmp community configuration
                foreach (ListViewItem row in _snmpCommunityNamesBrariVanListView.Items)
                {
                    //save in the snmp community name list
                    snmpCommunities.Add(new SnmpCommunity(row.Text));
                }
                //save in the configurator
                _snmpCommunityNameConfigurator.SNMPCommunityCollection = snmpCommunities;
                (_snmpCommunityNameConfigurator as ConfigurationDataHandler).SaveChanges();

                // fire the event signifying this panel has changed
                DoPanelChanged(ConfigurationPanelChangeType.General);
            }
        }

        /// <summary>
        /// Get an ip address: single ip,or range
        /// </summary>
        /// <param name="ipItem"></param>
        /// <returns></returns>
        private string GetIpAddress(ListViewItem ipItem)
        {
            string ipAddress = null;
            // Empty text leaves ipAddress null rather than an empty string.
            if (ipItem.Text.Length > 0)
            {
                ipAddress = ipItem.Text.Trim();
            }

            // Subitem 0 is the item's own text, so the loop starts at 1 and adds only the "to"
            // column.
            for (int cntr = 1; cntr < ipItem.SubItems.Count; cntr++)
            {
                ipAddress = ipAddress + "-" + ipItem.SubItems[cntr].Text.Trim();
            }

            //return the ip address string
            return ipAddress;
        }

        /// <summary>
        /// This is executed when panel canceled
        /// </summary>
        public new void Cancel()
        {
            //nothing to clear
        }

        /// <summary>
        /// To open IP Address dialog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddIPAddressBrariVanButton_Click(object sender, EventArgs e)
        {
            var ipAddressDialog = new IPAddressDialog();

            if (ipAddressDialog.ShowDialog() == DialogResult.OK)
            {
                AddIpAddress(ipAddressDialog.IPAddressValues);
            }
        }

        /// <summary>
        /// Add ipaddress to the list
        /// </summary>
        /// <param name="ipAddressValues"></param>
        private void AddIpAddress(string ipAddressValues)
        {
            //if ipaddress values are not empty
            if (!string.IsNullOrEmpty(ipAddressValues))
            {
                //if ip address does not exists
                if (!DuplicateIPAddressExists(ipAddressValues))
                {
                    //add a singe ip
                    ListViewItem listViewItem;
                    // Only a dash after the first character marks a range. A value starting with
                    // '-' is kept whole as a single address.
                    if (ipAddressValues.IndexOf('-') > 0)
                    {
                        //split the address to from ip and to ip
                        var ipRange = ipAddressValues.Split(new[] {'-'});

                        // The start address is used as both the text and the key. Only the first
                        // two split parts are used; anything after a second dash is dropped.
                        listViewItem = new ListViewItem(ipRange[0], ipRange[0]);
                        listViewItem.SubItems.Add(ipRange[1]);
                    }
                    else
                    {
                        // A single address gets no subitem, so GetIpAddress later returns it
                        // without a dash.
                        listViewItem = new ListViewItem(ipAddressValues, ipAddressValues);
                    }
                    _ipAddressBrariVanListView.Items.Add(listViewItem);

                    //fire that panel is changed
                    DoPanelChanged(ConfigurationPanelChangeType.Add);
                }
                else
                {
                    //show duplicate message dailog
                    TDE.ShowDialog("Duplicate IP Address Exists", "Information", MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Determine if an ip address exists in the list view
        /// </summary>
        /// <param name="ipAddressValues"></param>
        /// <returns></returns>
        private bool DuplicateIPAddressExists(string ipAddressValues)
        {
            var duplicateIPAddressExists = false;

            //determine if its a single ip or ip range
            if (ipAddressValues.IndexOf('-') > 0)
            {
                //split the ip addres using '-'
                var ipRange = ipAddressValues.Split(new[] { '-' });

                foreach (ListViewItem item in _ipAddressBrariVanListView.Items)
                {
                    //find the ip range witin the list view
                    if (item.Text.Trim().Equals(ipRange[0].Trim(), StringComparison.InvariantCultureIgnoreCase))
                    {
                        //select the found item
                        item.Selected = true;

                        duplicateIPAddressExists = true;
                        break;
                    }
                }
            }
            else
            {
                foreach (ListViewItem item in _ipAddressBrariVanListView.Items)
                {
                    //find the ip range witin the list view
                    if (item.Text.Trim().Equals(ipAddressValues.Trim(), StringComparison.InvariantCultureIgnoreCase))
                    {
                        //select the found item
                        item.Selected = true;

                        duplicateIPAddressExists = true;
                        break;
                    }
                }
            }

            //return the value
            return duplicateIPAddressExists;
        }

        /// <summary>
        /// Open snmp community dialog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddSNMPCommunityNamesBrariVanButton_Click(object sender, EventArgs e)
        {
            var snmpCommunitiesDialog = new SNMPCommunitiesDialog();

            if (snmpCommunitiesDialog.ShowDialog() == DialogResult.OK)
            {
                // The dialog value is turned into text with ToString before the empty and
                // duplicate checks.
                AddSnmpCommunityName(snmpCommunitiesDialog.SNMPControlValue.ToString());
            }
        }

        /// <summary>
        /// Add a snmp name
        /// </summary>
        /// <param name="snmpName"></param>
        private void AddSnmpCommunityName(string snmpName)
        {
            //if snmp string is not empty
            if (!string.IsNullOrEmpty(snmpName))
            {
                //if does not exists
                if (_snmpCommunityNamesBrariVanListView.Items.Find(snmpName, true).Length <= 0)
                {
                    //add in the list view
                    _snmpCommunityNamesBrariVanListView.Items.Add(snmpName, snmpName, snmpName);
                    
                    // fire the event signifying this panel has changed
                    DoPanelChanged(ConfigurationPanelChangeType.Add);
                }
            }
        }

        /// <summary>
        /// Remove an existing ipaddress selected in the list view
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RemoveIPAddressBrariVanButton_Click(object sender, EventArgs e)
        {
            if (_ipAddressBrariVanListView.SelectedItems.Count > 0)
            {
                var message = new StringBuilder();
                
                //concoct a message from the selected item to be deleted
                foreach (ListViewItem selectedItem in _ipAddressBrariVanListView.SelectedItems)
                {
                    if (selectedItem.SubItems.Count > 1)
                    {
                        // Range rows are shown as "from - to" in the confirmation text, and single
                        // rows as the address alone.
                        message.Append(Environment.NewLine + "\"" + selectedItem.SubItems[0].Text + " - " + selectedItem.SubItems[1].Text + "\",");    
                    }
                    else
                    {
                        message.Append(Environment.NewLine + "\"" + selectedItem.SubItems[0].Text + "\",");
                    }
                }
                // Every selected row adds an entry ending in a comma, so this drops only the last
                // comma. At least one row is selected here, so the builder is never empty.
                message.Remove(message.Length - 1, 1);

                //check if use can be deleted
                if (TDE.ShowDialog(String.Format(((ApplicationAddIn)AdministrationAddIn.Instance).Localizer.GetLocalizedString(_metaDataIDRemovalText, LocalizerDataType.Text), message), ((ApplicationAddIn)AdministrationAddIn.Instance).Localizer.GetLocalizedString(_metaDataIDForRemovalTitle, LocalizerDataType.Text), MessageBoxButtons.YesNo
                        , MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Each removed row raises a panel change, so the panel becomes dirty and Save
                    // writes the shorter list.
                    foreach (ListViewItem selectedItem in _ipAddressBrariVanListView.SelectedItems)
                    {
                        _ipAddressBrariVanListView.Items.Remove(selectedItem);

                        DoPanelChanged(ConfigurationPanelChangeType.Add);
                    }
                }
            }
        }

        /// <summary>
        /// Remove the existing snmp community name
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RemoveSNMPCommunityNamesBrariVanButton_Click(object sender, EventArgs e)
        {
            if (_snmpCommunityNamesBrariVanListView.SelectedItems.Count > 0)
            {
                var message = new StringBuilder();

                //concoct a message from the selected item to be deleted
                foreach (ListViewItem selectedItem in _snmpCommunityNamesBrariVanListView.SelectedItems)
                {
                    message.Append(Environment.NewLine + "\"" + selectedItem.SubItems[0].Text + "\",");
                }
                message.Remove(message.Length - 1, 1);

                //check if use can be deleted
                if (TDE.ShowDialog(String.Format(((ApplicationAddIn)AdministrationAddIn.Instance).Localizer.GetLocalizedString(_metaDataIDRemovalText, LocalizerDataType.Text), message), ((ApplicationAddIn)AdministrationAddIn.Instance).Localizer.GetLocalizedString(_metaDataIDForRemovalTitle, LocalizerDataType.Text), MessageBoxButtons.YesNo
                            , MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    foreach (ListViewItem selectedItem in _snmpCommunityNamesBrariVanListView.SelectedItems)
                    {
                        _snmpCommunityNamesBrariVanListView.Items.Remove(selectedItem);

                        DoPanelChanged(ConfigurationPanelChangeType.Add);
                    }
                }
            }
        }

        /// <summary>
        /// Handles the Resize event of the baseTableLayoutPanel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void baseTableLayoutPanel_Resize(object sender, EventArgs e)
        {
            // The first IP column is kept 10 pixels narrower than half the width. At 388 pixels
            // wide, this gives 184 for "from" and 194 for "to".
            _ipAddressBrariVanListView.Columns[0].Width = (_ipAddressBrariVanListView.Width / 2) - 10;

            _ipAddressBrariVanListView.Columns[1].Width = (_ipAddressBrariVanListView.Width / 2);

            // The single SNMP column fills the view minus 10 pixels. At 388 pixels wide, it is
            // 378.
            _snmpCommunityNamesBrariVanListView.Columns[0].Width = (_snmpCommunityNamesBrariVanListView.Width) - 10;
        }

        /// <summary>
        /// Initiate the process using passed arguments
        /// </summary>
        /// <param name="sender">Sender of this event</param>
        /// <param name="e">Event arguments</param>
        public override void StartProcess(Object sender, CancelEventArgs e)
        {
            // The base step runs first, before anything is saved or scanned.
            base.StartProcess(sender, e);

            // Settings are saved before discovery runs, so the scan uses the addresses and
            // community names now shown in the lists.
            Save();

            //perform asset dicovery
            using (var waitCursor = new WaitCursor())
            {
                var commandEventArgs = new CommandExecutionEventArgs("AssetDiscovery");
                var assetDiscoveryCommand = new RunAssetDiscoveryCommand();
                // The command reports cancellation through commandEventArgs.Cancel. The results
                // list opens only when that flag stays false.
                assetDiscoveryCommand.Execute(null, commandEventArgs);

                //if command is not cancelled show discovery results
                if (!commandEventArgs.Cancel)
                {
                    //refresh form
                    ParentForm.Refresh();

                    //Show discovery results
                    var manageAssetDisoveryCommand = new ManageDiscoveredAssetsCommand(null);
                    // The discovered assets list opens only after a discovery run that was not
                    // cancelled. The process-stopped event then fires in both cases.
                    manageAssetDisoveryCommand.Execute(null);
                }

                //fire the variables passing that the panel process has stopped
                FireProcessStoppedEvent(true);
            }
        }

        /// <summary>
        /// Releases the configurators before the <see cref="T:System.Windows.Forms.Control"/> handle is destroyed.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"/> object that contains the event data.</param>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            //release the ip address configurator
            if (_ipAddressConfigurator != null)
            {
                // Each configurator is disposed and set to null, so a second handle destruction
                // does not dispose it again.
                _ipAddressConfigurator.Dispose();
                _ipAddressConfigurator = null;
            }

            //release the snmp community name configurator
            if (_snmpCommunityNameConfigurator != null)
            {
                _snmpCommunityNameConfigurator.Dispose();
                _snmpCommunityNameConfigurator = null;
            }
            // The base handler runs only after both configurators have been released.
            base.OnHandleDestroyed(e);
        }
    }
}
