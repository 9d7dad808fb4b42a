using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Business.Administration;
using BrariVan.Business.Inventory;
using BrariVan.Core.Configuration;
using BrariVan.Core.Credential;
using BrariVan.Core.Security;
using BrariVan.Utility.Common;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// Represents a page for configuring the organizational units scanned during asset discovery
    /// </summary>
    public partial class OrganizationalUnitsConfigurationPanel : BrariVanConfigurationPanel, IConfigurationPanel
    {

        #region Constants

        // Meta Data Ids
        const Int32 _panelTitleMetaDataId = 1492;

        // Help Context Ids
        const Int32 _panelHelpContextId = 1015;

        // Meta data ids for the Organization Unit removal dialog
        const Int32 _metaDataIDForOrgUnitRemovalTitle = 3110;
        const Int32 _metaDataIDForOrgUnitRemovalText = 3111;

        // Tree list view indexes
        const Int32 UserNameIndex = 1;
        /// <summary>
        /// These indexes count sub-items, and index 0 is the item text, which holds the unit name.
        /// Only the first two columns have headers, so the password and full path are stored but
        /// never shown in the list.
        /// </summary>
        const Int32 PasswordIndex = 2;
        const Int32 OrganizationalUnitFullPathIndex = 3;

        // Meta data for Column Headers
        const Int32 OrganizationalUnitsMetadataId = 5021;
        const Int32 LoginCredentialsMetadataId = 5025;

        // Constants
        private const String commaStr = ",";

        #endregion

        private OrganizationUnitsConfiguration _organizationUnitsConfigurator;

        /// <summary>
        /// Initializes a new instance of the <see cref="OrganizationalUnitsConfigurationPanel"/> class.
        /// </summary>
        public OrganizationalUnitsConfigurationPanel()
        {
            InitializeComponent();

            // Set up information about the panel that will be used later.
            Name = "OrganizationalUnitsConfigurationPanel";
            _largeImage = Properties.Resources._29___organizational_units.ToBitmap();
            _smallIcon = Properties.Resources._29___organizational_units_small_icon;
            _helpContextId = _panelHelpContextId;
            _title = InventoryAddIn.Instance.Localizer.GetLocalizedString(_panelTitleMetaDataId);

            // Set the Column headers Text
            this.organizationalUnitsColumnHeader.Text = InventoryAddIn.Instance.Localizer.GetLabelLocalized(OrganizationalUnitsMetadataId);
            this.loginCredentialsColumnHeader.Text = InventoryAddIn.Instance.Localizer.GetLabelLocalized(LoginCredentialsMetadataId);
        }

        /// <summary>
        /// Gets the descriptor used for this configuration panel type.
        /// </summary>
        /// <returns>The panel's descriptor.</returns>
        internal static ConfigurationPanelDescriptor GetDescriptor()
        {
            return new ConfigurationPanelDescriptor(InventoryConfigurationPanelFactory.Instance, // How we instantiate the panel
                                                      "OrganizationalUnitsConfigurationPanel", // The key used to identify the panel
                                                                      _panelTitleMetaDataId, // The metadata id that is the panel title
                                     Properties.Resources._29___organizational_units_small_icon); // The image used in the wizard
        }

        protected override void PreBindPanelToData()
        {
            // Initialize our Organization Unit Collection Data
            // Use the Credentials from the AOM for the Configuration 
            _organizationUnitsConfigurator = BrariVan.Business.Inventory.Inventory.ConfigurationManager.GetOrganizationUnitsConfiguration(TDE.Credentials);
        }

        /// <summary>
        /// Populates the Panel's Data
        /// </summary>
        protected override void BindPanelToData()
        {
            DisplayUIData();
        }

        private void DisplayUIData()
        {
            // The list is cleared first so that binding again does not duplicate rows.
            this._organizationUnitBrariVanListView.Items.Clear();

            // Use the config settings
            ListViewItem lvw = null;

            // Populate the tree with the collection data
            foreach (OrganizationUnit item in this._organizationUnitsConfigurator.OrganizationUnitsCollection)
            {
                lvw = new ListViewItem(item.OrganizationalUnitName);

                lvw.SubItems.Add(item.UserName);
                lvw.SubItems.Add(item.Password);
                lvw.SubItems.Add(item.OrganizationalUnitFullPath);

                if (lvw != null)
                {
                    this._organizationUnitBrariVanListView.Items.Add(lvw);
                }
            }
        }

        public void Save()
        {
            // When nothing has changed, the stored configuration is left untouched and no change
            // event is raised.
            if (IsDirty)
            {        
                // Update the collection in the config object
                OrganizationUnitsCollection newOrgUnits = new OrganizationUnitsCollection();

                String organizationalUnits;

                // Update our Collection Data before we save it
                foreach (ListViewItem item in this._organizationUnitBrariVanListView.Items)
                {
                    organizationalUnits = GetOrganizationalUnits(item); // String of our 4 Columns

                    newOrgUnits.Add(new OrganizationUnit(organizationalUnits));
                }

                // The whole collection is replaced by the rows currently in the list. This is what
                // makes removals persist.
                this._organizationUnitsConfigurator.OrganizationUnitsCollection = newOrgUnits;

                // save this configuration to the database
                this._organizationUnitsConfigurator.SaveChanges();

                // After a save the panel reports itself as freshly loaded rather than as holding
                // changed data.
                DoPanelChanged(ConfigurationPanelChangeType.Loaded);
            }
        }

        /// <summary>
        /// Wizard Settings are saved from a string with Comma delimitters.
        /// This method build that Settings's string.
        /// </summary>
        /// <param name="listViewItem"></param>
        private String GetOrganizationalUnits(ListViewItem listViewItem)
        {
            String organizationalUnits = null;

            if (listViewItem.Text.Length > 0)
            {
                // Only rows with a non-empty name produce a setting string. For a row with an
                // empty name this method returns null, and that null goes straight into the
                // OrganizationUnit constructor.
                String ouValue = listViewItem.Text.Trim();
                // Encode any ','s in the first item
                ouValue = ouValue.Contains(commaStr) ? "\"\"" + ouValue + "\"\"" : ouValue;

                // The sub-item positions 1, 2 and 3 must match the order in which DisplayUIData
                // and the Add handler append user name, password and full path. This also holds
                // for the UserNameIndex, PasswordIndex and OrganizationalUnitFullPathIndex
                // constants. Reordering those SubItems.Add calls would write the fields into the
                // wrong slots.
                String passwordValue = listViewItem.SubItems[PasswordIndex].Text.Trim();
                // Encode any ','s in the 3rd item, may happen due to the complexity of the passwords
                passwordValue = passwordValue.Contains(commaStr) ? StringUtility.ToAnsiQuotedString(passwordValue) : passwordValue;

                // This is the data layout, all items must be in this order for data to be returned correctly
                organizationalUnits = String.Format("{0},{1},{2},\"\"{3}\"\"", ouValue, listViewItem.SubItems[UserNameIndex].Text.Trim(),
                    passwordValue, listViewItem.SubItems[OrganizationalUnitFullPathIndex].Text.Trim().Replace("\"\"", ""));
            }
            return organizationalUnits;
        }

        public void Cancel()
        {
            // Do nothing
        }

        /// <summary>
        /// Handles the button click for adding a new organization unit
        /// -displays the Organization Unit browser dialog OrganizationUnitDialog
        /// -updates the list with an item for each selected Unit returned
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddOrganizationUnitBrariVanButton_Click(object sender, EventArgs e)
        {
            // Launch the new OrgUnit Dialog
            OrganizationUnitsDialog ouDialog = new OrganizationUnitsDialog();
            if (ouDialog.ShowDialog() == DialogResult.OK)
            {
                OrganizationUnitsDialog.OrgUnit[] ous = ouDialog.OrgUnits;

                if (ous.Length > 0)
                {
                    foreach (OrganizationUnitsDialog.OrgUnit ou in ous)
                    {
                        // If this tree item does not already exist then add it
                        if (this._organizationUnitBrariVanListView.FindItemWithText(ou.NodePath, false, 0, false) == null)
                        {
                            ListViewItem lvw = new ListViewItem(ou.NodePath);

                            lvw.SubItems.Add(ouDialog.LoginName);
                            lvw.SubItems.Add(ouDialog.Password);
                            lvw.SubItems.Add(ou.UnitFullPath);

                            // Add this item it does not already exist
                            this._organizationUnitBrariVanListView.Items.Add(lvw);

                            // Notify AddIn that this panel has changed
                            DoPanelChanged(ConfigurationPanelChangeType.Data);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Remove the selected OuItems from the list after confirming and that they are actually selected
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void removeBrariVanButton_Click(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            foreach (ListViewItem lvw in this._organizationUnitBrariVanListView.SelectedItems)
            {
                // Each selected name is quoted on its own line and passed as argument {0} to the
                // localized confirmation text. That text must therefore contain exactly that one
                // placeholder.
                sb.Append(Environment.NewLine + "\"" + lvw.Text + "\"");
            }
            if (this._organizationUnitBrariVanListView.SelectedItems.Count > 0 &&

                TDE.ShowDialog(String.Format(AdministrationAddIn.Instance.Localizer.GetLocalizedString(_metaDataIDForOrgUnitRemovalText), sb),
                       AdministrationAddIn.Instance.Localizer.GetLocalizedString(_metaDataIDForOrgUnitRemovalTitle),
                                              MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                foreach (ListViewItem lvw in this._organizationUnitBrariVanListView.SelectedItems)
                {
                    this._organizationUnitBrariVanListView.Items.Remove(lvw);

                    // Notify AddIn that this panel has changed
                    DoPanelChanged(ConfigurationPanelChangeType.Data);
                }
            }
        }

        public override void StartProcess(Object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The settings are saved before discovery runs, so the discovery command works from
            // the units in the list rather than the previously stored set.
            base.StartProcess(sender, e);

            // Save any changes made to these panels
            Save();

            Boolean cancel = false;

            using (WaitCursor wait = new WaitCursor())
            {
                // Fire the command to perform an Asset Discovery - we need credentials for LDAP queries
                CommandExecutionEventArgs cmdArgs = new CommandExecutionEventArgs("AssetDiscovery");

                RunAssetDiscoveryCommand runAssetDiscoveryCmd = new RunAssetDiscoveryCommand();

                // Execute the initial asset discovery
                runAssetDiscoveryCmd.Execute(null, cmdArgs);

                // Discovery signals a cancel through the event args. When it cancels, the
                // discovered-assets dialog is not opened.
                cancel = cmdArgs.Cancel;

                if (!cancel)
                {
                    // Update the dialog to show how many results were returned.
                    base.ParentForm.Refresh();

                    // Fire the command to show the "Manage Discovered Assets" dialog
                    ManageDiscoveredAssetsCommand manageAssetsCmd = new ManageDiscoveredAssetsCommand(null);
                    manageAssetsCmd.Execute((Object)null);
                }

                // The stopped event fires whether or not discovery was cancelled, so the wizard
                // always leaves its running state.
                FireProcessStoppedEvent(true);
            }
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Clean up the Organization Units Configurator
            if (this._organizationUnitsConfigurator != null)
            {
                // The configurator is released together with the window handle and set to null. If
                // the handle is destroyed again, it is not disposed twice.
                this._organizationUnitsConfigurator.Dispose();
                this._organizationUnitsConfigurator = null;
            }

            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// This returns the Name set in the constructor. That name must equal the key given in
        /// GetDescriptor for the panel to be found by that key.
        /// </summary>
        String IConfigurationPanel.Name
        {
            get { return base.Name; }
        }
    }
}
