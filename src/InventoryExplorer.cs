/*
 * Plugs inventory asset commands into the host application's shared main menu, toolbars and
 * navigation bar while this explorer is active, and takes them out again when it is deactivated.
 * SetUpCommands registers the command names, and the File, Edit and Tools items are tied to those
 * same names, so the two lists must agree. Activation adds the menu items and creates the asset
 * browse panel once, then rebuilds the View menu and toolbars and revalidates command state.
 * Deactivation reverses each step but keeps the panels, which are only released in DisposeCore.
 * Most menu handlers just run the named command, while the Edit menu's scheduled-audit item
 * changes its form each time the menu opens, based on how many grid rows are selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Application.TechnicianClient.AddIn.Inventory.Properties;
using BrariVan.Business.Administration;
using BrariVan.Business.Inventory;
using BrariVan.Core.BOM;
using BrariVan.Core.Configuration;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Licensing;
using BrariVan.Core.ServiceManagement;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    public sealed class InventoryExplorer : BrariVanApplicationExplorer
    {
        /// <summary>
        /// Key handed to the search tool strip panel's constructor when SetupToolbarItems first
        /// creates that panel.
        /// </summary>
        private const string SearchToolStripSettingsKey = "InventoryExplorerSearchToolStrip";

        /// <summary>
        /// Created on the first activation and kept across later deactivations, so the grid and its
        /// selection survive. It stays null until ActivateCore runs, and BrowseGrid reads it
        /// without a null check, so BrowseGrid needs a prior activation.
        /// </summary>
        private AssetsBrowsePanel _assetBrowser;
        /// <summary>
        /// Standard and search toolbar panels are built once in SetupToolbarItems, reused on each
        /// activation and disposed only in DisposeCore.
        /// </summary>
        private InventoryExplorerStandardToolStripPanel _standardToolStripPanel;
        private BrariVanSearchToolStripPanel _searchToolStripPanel;

        /// <summary>
        /// Reassigned every time the View menu is rebuilt, so it always refers to the Toolbars
        /// entry of the latest build.
        /// </summary>
        private MenuBarItem _toolbarsMenuItem;
        /// <summary>
        /// These scheduled-audit fields are set only by SetupEditMenuItems(true).
        /// Explorer_EditDropDownOpened, the click handler and the remove branch read them, so they
        /// stay null until the Edit menu has been set up at least once.
        /// </summary>
        private MenuBarItem _enableScheduledAuditEligibleMenuItem;
        private MenuBarItem _disableScheduledAuditEligibleMenuItem;
        private MenuBarItem _scheduledAuditEligibleMenuItem;
        private MenuBarItem _scheduledAuditEligibleToolStripSeparator;

        #region NavigationBarPanel field and property

        /// <summary>
        /// Created lazily by the NavigationBarPanel getter and disposed in DisposeCore.
        /// </summary>
        private UserControl _navigationBarPanel;
        
        public override UserControl NavigationBarPanel
        {
            get
            {
                // The first read creates the panel and later reads return the same instance.
                // InitializeCore makes that first read when it hosts the panel in the navigation
                // bar.
                if (_navigationBarPanel == null)
                {
                    _navigationBarPanel = new InventoryNavigationBar(this);
                }
                return _navigationBarPanel;
            }
        }
        #endregion

        
        /// <summary>
        /// Can only be built from inside this assembly.
        /// </summary>
        internal InventoryExplorer(ApplicationModule module, CommandBarCollection commandBars)
            : base(module, commandBars)
        {
            HelpContextId = 3001;
        }

        /// <summary>
        /// Registers every command name first, then finds the main navigation bar entry whose key
        /// is the module's name and hosts this explorer's panel inside it. Reading
        /// NavigationBarPanel here is what creates the panel.
        /// </summary>
        protected override void InitializeCore()
        {
            SetUpCommands();
           
            // Add modules navigation bar button and panel
            MainNavigationBar mainNavigationBar = (MainNavigationBar)CommandBars[CommandBarName.NavigationBar];
            // The indexer looks the button up by Module.Name, so the navigation bar must already
            // contain an entry under that name.
            NavigationBarItem = mainNavigationBar[Module.Name];
            mainNavigationBar.AddContainerControl(NavigationBarItem, NavigationBarPanel);
        }
        
        /// <summary>
        /// Setup the commands used by the explorer
        /// </summary>
        private void SetUpCommands()
        {
            // File menu items
            RegisterMenuCommand("NewAsset");
            // Unlike the other registrations, this one passes the administration add-in's
            // reporting module as a second argument.
            RegisterCommand("SelectReport", AdministrationAddIn.Instance.ReportingModule);
            RegisterCommand("OpenAsset");
            RegisterCommand("DeleteAsset");
            RegisterCommand("RetireAsset");

            // Edit menu
            RegisterCommand("CopyAsset");
            RegisterCommand("PrintAsset");
            RegisterCommand("ChangeAssetUser");
            RegisterCommand("ChangeAssetLocation");
            RegisterCommand("ChangeAssetType");
            RegisterCommand("ChangeAssetDepartment");
            RegisterCommand("EmailAssetUser");
            RegisterCommand("TakeRemoteControl");

            // Tools
            RegisterCommand("MergeAuditData");
            RegisterCommand("AuditWorkstations");
            // A single command name serves three menu items: the single-row toggle and the Enable
            // and Disable sub-items. Each of them passes a
            // ToggleScheduledAuditEligibleCommandEventArgs carrying true or false.
            RegisterCommand("ToggleScheduledAuditEligible");
            RegisterCommand("ManageDiscoveredAssets");
            RegisterCommand("ConfigureDiscoveryCommand");
            RegisterCommand("DiscoverAssetsNowCommand");
            RegisterCommand("ManageBarcodeAssets");
            RegisterCommand("SearchAssets");

            // Context sensitive
            RegisterCommand("NewAssetIncident");
            // AuditAndMergeCommand is always registered, but SetupToolsMenuItems only adds its
            // menu item when the license is a demo.
            RegisterCommand("AuditAndMergeCommand");
            RegisterCommand("PurgeAuditHistory");
        }

        /// <summary>
        /// The browse panel is created before SetupViewMenuItems because the View menu copies the
        /// grid's view items only when _assetBrowser is not null. ValidateCommandsState runs last,
        /// after every menu and toolbar item for this activation exists.
        /// </summary>
        protected override void ActivateCore()
        {
            SetupFileMenuItems(true);
            SetupEditMenuItems(true);
            SetupToolsMenuItems(true);

            // The selection handler is hooked only here, when the panel is first created, so
            // repeated activations never subscribe it twice.
            if (_assetBrowser == null)
            {
                _assetBrowser = new AssetsBrowsePanel(this);
                _assetBrowser.AssetSelectionChange += _assetsBrowser_AssetSelectionChange;
            }

            SetupViewMenuItems(true);
            SetupToolbarItems(true);

            ExplorerCommands.ValidateCommandsState();
        }
        /// <summary>
        /// Removes everything ActivateCore added. For the View menu, SetupViewMenuItems(false)
        /// clears the items and adds nothing back. The browse panel is not touched.
        /// </summary>
        protected override void DeactivateCore()
        {
            SetupFileMenuItems(false);
            SetupEditMenuItems(false);
            SetupViewMenuItems(false);
            SetupToolsMenuItems(false);
            SetupToolbarItems(false);
        }
        /// <summary>
        /// With doAdd true it registers the Open, Print and Report entries plus a separator. With
        /// doAdd false it unregisters them using the same key, command name and handler. Those
        /// three values must match between the branches for the remove to pair up with the add.
        /// </summary>
        private void SetupFileMenuItems(bool doAdd)
        {
            MainMenuBar fileMenuCommands = (MainMenuBar)CommandBars[CommandBarName.MainMenu];

            MenuBarItem fileMenu = fileMenuCommands["File"];

            if (doAdd)
            {
                // Argument order is: menu key, metadata id, icon, command name, click handler,
                // shortcut, then a trailing number. The command name must be one registered in
                // SetUpCommands.
                RegisterMenuItem(fileMenu, "File.OpenAsset",
                                 InventoryMenuBarKeys.OpenAssetId, Resources.Open_16x16, "OpenAsset",
                                 openAssetMenuItem_Click, Keys.Control | Keys.O, 1);
                fileMenu.AddSeparator("PrintAssetSeparator", 2);
                RegisterMenuItem(fileMenu, "File.PrintDefault",
                                 InventoryMenuBarKeys.PrintDefaultId, Resources.asset_detail_print, "PrintAsset",
                                 printAssetMenuItem_Click, Keys.Control | Keys.P, 3);
                // Keys.None gives the report entry no keyboard shortcut, unlike Open (Ctrl+O) and
                // Print (Ctrl+P).
                RegisterMenuItem(fileMenu, "File.PrintReport",
                                 InventoryMenuBarKeys.PrintReportId, Resources.printerreport_16, "SelectReport",
                                 selectReportMenuItem_Click, Keys.None, 4);
            }
            else
            {
                UnRegisterMenuItem(fileMenu, "File.OpenAsset",
                                   "OpenAsset", openAssetMenuItem_Click);
                // Separators are added under fixed names so this branch can remove them by name.
                fileMenu.Remove("PrintAssetSeparator");
                UnRegisterMenuItem(fileMenu, "File.PrintDefault",
                                   "PrintAsset", printAssetMenuItem_Click);
                UnRegisterMenuItem(fileMenu, "File.PrintReport",
                                   "SelectReport", selectReportMenuItem_Click);
            }
        }

        /// <summary>
        /// Adds the Edit entries, stores the scheduled-audit parent, sub-items and separator in
        /// fields, and hooks DropDownOpened so that group can be refreshed each time the menu
        /// opens. The remove branch unregisters the same entries and unhooks the handler, so
        /// activation and deactivation must alternate for the subscription to stay single.
        /// </summary>
        private void SetupEditMenuItems(bool doAdd)
        {
            MainMenuBar editMenuCommands = (MainMenuBar)CommandBars[CommandBarName.MainMenu];

            MenuBarItem toolEditMenu = editMenuCommands["Edit"];

            if (doAdd)
            {
                RegisterMenuItem(toolEditMenu, "Edit.CopyAsset",
                                 InventoryMenuBarKeys.CopyAssetId, Resources.asset_copy, "CopyAsset",
                                 copyAssetMenuItem_Click, Keys.Control | Keys.C);
                toolEditMenu.AddSeparator("DeleteAssetSeparator");
                RegisterMenuItem(toolEditMenu, "Edit.DeleteAsset",
                                 InventoryMenuBarKeys.DeleteAssetId, Resources.asset_detail_delete, "DeleteAsset",
                                 InventoryEditMenu_DeleteAssetClicked, Keys.Delete);
                RegisterMenuItem(toolEditMenu, "Edit.RetireAsset",
                                 InventoryMenuBarKeys.RetireAssetId, Resources.Recycle_16x16, "RetireAsset",
                                 InventoryEditMenu_RetireAssetClicked, Keys.Control | Keys.R);
                toolEditMenu.AddSeparator("TakeControlSeparator");
                RegisterMenuItem(toolEditMenu, "Edit.TakeControl",
                                 InventoryMenuBarKeys.TakeControlId, Resources.asset_detail_takecontrol, "TakeRemoteControl",
                                 takeControlMenuItem_Click, Keys.Control | Keys.Shift | Keys.T);
                RegisterMenuItem(toolEditMenu, "Edit.EmailUser",
                                 InventoryMenuBarKeys.EmailUserId, Resources.asset_detail_emailuser, "EmailAssetUser",
                                 emailUserMenuItem_Click, Keys.Control | Keys.Shift | Keys.M);

                // The separator is kept so its visibility can follow the scheduled-audit item,
                // both here and again in Explorer_EditDropDownOpened.
                _scheduledAuditEligibleToolStripSeparator = toolEditMenu.AddSeparator("EligibleForScheduledAuditSeparator");
                _scheduledAuditEligibleMenuItem = RegisterMenuItem(toolEditMenu, "Edit.EligibleForScheduledAudit",
                          InventoryMenuBarKeys.EligibleForScheduledAuditId, null, "ToggleScheduledAuditEligible",
                          eligibleForScheduledAuditMenuItem_Click);

                _scheduledAuditEligibleToolStripSeparator.Visible = _scheduledAuditEligibleMenuItem.Visible;
                
                // Enable and Disable are registered as children of the scheduled-audit item, not
                // of the Edit menu. All three items share the ToggleScheduledAuditEligible
                // command.
                _enableScheduledAuditEligibleMenuItem = RegisterMenuItem(_scheduledAuditEligibleMenuItem, "Edit.EligibleForScheduledAudit.EnableScheduledAuditEligible",
                                 InventoryMenuBarKeys.EnableScheduledAuditEligibleId, null, "ToggleScheduledAuditEligible",
                                 enableScheduledAuditEligibleMenuItem_Click);

                _disableScheduledAuditEligibleMenuItem = RegisterMenuItem(_scheduledAuditEligibleMenuItem, "Edit.EligibleForScheduledAudit.DisableScheduledAuditEligible",
                                InventoryMenuBarKeys.DisableScheduledAuditEligibleId, null, "ToggleScheduledAuditEligible",
                                disableScheduledAuditEligibleMenuItem_Click);
                
                toolEditMenu.AddSeparator("ChangeAssociatedUserSeparator");
                RegisterMenuItem(toolEditMenu, "Edit.ChangeAssociatedUser",
                                 InventoryMenuBarKeys.ChangeAssociatedUserId, Resources.changeuser_16_16x16,
                                 "ChangeAssetUser", changeAssociatedUserMenuItem_Click);
                RegisterMenuItem(toolEditMenu, "Edit.ChangeAssociatedDepartment",
                                 InventoryMenuBarKeys.ChangeAssociatedDepartmentId, Resources.changedepartment_16_16x16,
                                 "ChangeAssetDepartment", changeAssociatedDepartmentMenuItem_Click);
                RegisterMenuItem(toolEditMenu, "Edit.ChangeAssociatedLocation",
                                 InventoryMenuBarKeys.ChangeAssociatedLocationId, Resources.changelocation_16_16x16,
                                 "ChangeAssetLocation", changeAssociatedLocationMenuItem_Click);             
                RegisterMenuItem(toolEditMenu, "Edit.ChangeAssetType",
                                 InventoryMenuBarKeys.ChangeAssetTypeId, Resources.ChangeAssetType,
                                 "ChangeAssetType", changeAssetTypeMenuItem_Click);
                
                ((BrariVanToolStripMenuItem)toolEditMenu.WindowsTag).DropDownOpened += Explorer_EditDropDownOpened;
            }
            else
            {
                // Unregisters in roughly the order used when adding, passing the same key, command
                // name and handler for each entry.
                UnRegisterMenuItem(toolEditMenu, "Edit.CopyAsset",
                        "CopyAsset", copyAssetMenuItem_Click);
                toolEditMenu.Remove("DeleteAssetSeparator");
                UnRegisterMenuItem(toolEditMenu, "Edit.DeleteAsset",
                        "DeleteAsset", InventoryEditMenu_DeleteAssetClicked);
                UnRegisterMenuItem(toolEditMenu, "Edit.RetireAsset",
                        "RetireAsset", InventoryEditMenu_RetireAssetClicked);
                toolEditMenu.Remove("TakeControlSeparator");
                UnRegisterMenuItem(toolEditMenu, "Edit.TakeControl",
                        "TakeRemoteControl", takeControlMenuItem_Click);
                UnRegisterMenuItem(toolEditMenu, "Edit.EmailUser",
                        "EmailAssetUser", emailUserMenuItem_Click);

                toolEditMenu.Remove("EligibleForScheduledAuditSeparator");
                UnRegisterMenuItem(toolEditMenu, "Edit.EligibleForScheduledAudit",
                        "ToggleScheduledAuditEligible", eligibleForScheduledAuditMenuItem_Click);
                // The child items are removed through the stored parent field, so this branch
                // depends on a prior call with doAdd true having set
                // _scheduledAuditEligibleMenuItem.
                UnRegisterMenuItem(_scheduledAuditEligibleMenuItem, "Edit.EligibleForScheduledAudit.EnableScheduledAuditEligible",
                        "ToggleScheduledAuditEligible", enableScheduledAuditEligibleMenuItem_Click);
                UnRegisterMenuItem(_scheduledAuditEligibleMenuItem, "Edit.EligibleForScheduledAudit.DisableScheduledAuditEligible",
                      "ToggleScheduledAuditEligible", disableScheduledAuditEligibleMenuItem_Click);

                toolEditMenu.Remove("ChangeAssociatedUserSeparator");
                UnRegisterMenuItem(toolEditMenu, "Edit.ChangeAssociatedUser",
                        "ChangeAssetUser", changeAssociatedUserMenuItem_Click);
                UnRegisterMenuItem(toolEditMenu, "Edit.ChangeAssociatedDepartment",
                        "ChangeAssetDepartment", changeAssociatedDepartmentMenuItem_Click);
                UnRegisterMenuItem(toolEditMenu, "Edit.ChangeAssociatedLocation",
                        "ChangeAssetLocation", changeAssociatedLocationMenuItem_Click);   
                UnRegisterMenuItem(toolEditMenu, "Edit.ChangeAssetType",
                        "ChangeAssetType", changeAssetTypeMenuItem_Click);
                ((BrariVanToolStripMenuItem)toolEditMenu.WindowsTag).DropDownOpened -= Explorer_EditDropDownOpened;
            }           
        }

        /// <summary>
        /// Runs every time the Edit menu opens. It re-syncs the separator with the scheduled-audit
        /// item and switches that item between multi-row mode and single-row mode based on the grid
        /// selection.
        /// </summary>
        private void Explorer_EditDropDownOpened(object sender, EventArgs e)
        {
            // Ensure a visible separator for the Scheduled Audit menu item.
            _scheduledAuditEligibleToolStripSeparator.Visible =
                _scheduledAuditEligibleMenuItem.Visible;
            
            // Set the checkbox state of the scheduled audit menu item.
            if (_assetBrowser != null)
            {
                // This assumes BrowseGrid is a BrariVanGrid and that the parent form is a
                // BrariVanForm. Both casts use as, so any other type yields null and the member
                // access below fails.
                BrariVanGrid grid = BrowseGrid as BrariVanGrid;
                // Only used by ApplyMetadata below, to relabel the parent item for the current
                // mode.
                BrariVanForm parentForm = CommandBars.ParentForm as BrariVanForm;

                // If more than one row is selected, both sub-items are shown and the parent is
                // left unchecked, whatever the rows' flags are. If no rows are selected, neither
                // branch runs, and the item keeps the state it had the last time the menu opened.
                if (grid.SelectedDataRowCount > 1)
                {
                    _enableScheduledAuditEligibleMenuItem.Visible = true;
                    _disableScheduledAuditEligibleMenuItem.Visible = true;
                    ((BrariVanToolStripMenuItem) _scheduledAuditEligibleMenuItem.WindowsTag).Checked = false;
                    // The parent item takes the text and metadata of the multi-select id when
                    // several rows are selected and of the single-row id when exactly one is, so
                    // its caption matches the mode it is in.
                    parentForm.ApplyMetadata((ToolStripMenuItem) _scheduledAuditEligibleMenuItem.WindowsTag, InventoryMenuBarKeys.EligibleForScheduledAuditMultiSelectId);
                }
                else if (grid.SelectedDataRowCount == 1)
                {
                    // A null flag shows as unchecked. Otherwise the check mark copies the selected
                    // row's ScheduledAuditEligibleFlag, and the click handler later reads that
                    // check mark to pick the new value.
                    if (grid.GetRowCellValue(grid.SelectedRowHandle, "ScheduledAuditEligibleFlag").Value != null)
                    {
                        ((BrariVanToolStripMenuItem) _scheduledAuditEligibleMenuItem.WindowsTag).Checked =
                            (bool) grid.GetRowCellValue(grid.SelectedRowHandle, "ScheduledAuditEligibleFlag");
                    }
                    else
                    {
                         ((BrariVanToolStripMenuItem) _scheduledAuditEligibleMenuItem.WindowsTag).Checked = false;
                    }
                    // With exactly one row selected, the sub-items are hidden and the parent
                    // itself acts as a checkbox through eligibleForScheduledAuditMenuItem_Click.
                    _enableScheduledAuditEligibleMenuItem.Visible = false;
                    _disableScheduledAuditEligibleMenuItem.Visible = false;
                    parentForm.ApplyMetadata((ToolStripMenuItem) _scheduledAuditEligibleMenuItem.WindowsTag, InventoryMenuBarKeys.EligibleForScheduledAuditId);
                }
            }
        }

        /// <summary>
        /// Rebuilds the View menu from scratch on every call. It first clears the items and
        /// detaches DropDownOpening, so repeated calls never stack duplicate items or handlers.
        /// ActivateCore calls it, and so does every View menu opening through
        /// ViewMenu_DropDownOpening, which recopies the grid's current view items each time.
        /// </summary>
        private void SetupViewMenuItems(bool doAdd)
        {
            MainMenuBar viewMenuCommands = (MainMenuBar)CommandBars[CommandBarName.MainMenu];

            MenuBarItem viewMenu = viewMenuCommands["View"];

            // Both lists are cleared because the grid's view items go straight into the tool
            // strip's DropDownItems, bypassing viewMenu.Items.
            viewMenu.Items.Clear();
            ((BrariVanToolStripMenuItem) viewMenu.WindowsTag).DropDownItems.Clear();
            ((BrariVanToolStripMenuItem) viewMenu.WindowsTag).DropDownOpening -= ViewMenu_DropDownOpening;


            if (doAdd)
            {
                // Without a browse panel, the menu holds only the separator and the Toolbars
                // entry.
                if (_assetBrowser != null)
                {
                    ((BrariVanToolStripMenuItem)viewMenu.WindowsTag).DropDownItems.AddRange(
                        _assetBrowser.AssetGrid.ViewMenuItems);  

                }                   

                viewMenu.AddSeparator("ViewToolbarsSeparator");
                _toolbarsMenuItem = viewMenu.Add("View.Toolbars", 534);
                // The toolbar manager fills the Toolbars submenu from its own toolbar list.
                _toolbarManager.BuildViewToolbarsMenu((BrariVanToolStripMenuItem)_toolbarsMenuItem.WindowsTag);
                ((BrariVanToolStripMenuItem) viewMenu.WindowsTag).DropDownOpening += ViewMenu_DropDownOpening;
                // If the parent form is not a BrariVanForm, both the metadata and the mnemonic
                // assignment are skipped. Mnemonics are reassigned on each rebuild because the
                // item set may have changed.
                var form = CommandBars.ParentForm as BrariVanForm;
                if (form != null)
                {
                    form.ApplyMetadata((ToolStripMenuItem) _toolbarsMenuItem.WindowsTag,
                                       _toolbarsMenuItem.MetadataId);
                    ((BrariVanToolStripMenuItem) viewMenu.WindowsTag).AutomaticallyAssignReusableMnemonics(form.AutomaticMnemonics);
                }
            }
        }

        /// <summary>
        /// Adds the Tools entries after a separator, and adds Audit and Merge only when the license
        /// is a demo. The remove branch mirrors this and checks for the Audit and Merge item before
        /// unregistering it.
        /// </summary>
        private void SetupToolsMenuItems(bool doAdd)
        {
            var toolMenuCommands = (MainMenuBar)CommandBars[CommandBarName.MainMenu];

            MenuBarItem toolMenu = toolMenuCommands["Tools"];

            if (doAdd)
            {
                toolMenu.AddSeparator("ToolsSeparator");
                // The licensing instance is disposed by the using block as soon as the demo check
                // is done.
                using (var licensing = LicensingFactory.GetInstance(null))
                {
                    var license = licensing.GetLicense();
                    if (license.IsDemo)
                    {
                        RegisterMenuItem(toolMenu, "Tools.AuditAndMerge", InventoryMenuBarKeys.AuditAndMergeId,
                            Resources.AuditAndMerge, "AuditAndMergeCommand", AuditAndMergeMenuItem_Click);
                    }
                }
                RegisterMenuItem(toolMenu, "Tools.MergeAuditData",
                                 InventoryMenuBarKeys.MergeAuditDataId, Resources.audit_mergeauditdata, "MergeAuditData",
                                 mergeAuditDataMenuItem_Click);
                RegisterMenuItem(toolMenu, "Tools.AuditWorkstations",
                                 InventoryMenuBarKeys.AuditWorkstationsId, Resources.AuditWorkstations_16x16, "AuditWorkstations",
                                 auditWorkstationsMenuItem_Click, Keys.Control | Keys.Shift | Keys.A);
                // This item sits in the Tools menu but uses an "Edit." key name. Both branches
                // must use the same name so the remove finds it.
                RegisterMenuItem(toolMenu, "Edit.PurgeAuditHistory",
                                 InventoryMenuBarKeys.PurgeAuditHistoryId, Resources.PurgeHistory_16x16, "PurgeAuditHistory",
                                 InventoryEditMenu_PurgeAuditHistoryClicked);
                RegisterMenuItem(toolMenu, "Tools.ConfigureDiscovery",
                                 InventoryMenuBarKeys.ConfigureDiscoveryId, Resources.configurediscovery_16, "ConfigureDiscoveryCommand",
                                 configureDiscoveryMenuItem_Click);
                RegisterMenuItem(toolMenu, "Tools.DiscoverAssetsNow",
                                 InventoryMenuBarKeys.DiscoveredAssetsNowId, Resources.discoverassests_16, "DiscoverAssetsNowCommand",
                                 discoverAssetsNowMenuItem_Click);
                RegisterMenuItem(toolMenu, "Tools.ManageDiscoveredAssets",
                                 InventoryMenuBarKeys.ManageDiscoveredAssetsId, Resources.inventory_managediscoveredassets, "ManageDiscoveredAssets",
                                 manageDiscoveredAssetsMenuItem_Click);
                RegisterMenuItem(toolMenu, "Tools.ManageBarcodeAssets",
                                 InventoryMenuBarKeys.ManageBarcodeAssetsId, Resources.inventory_managebarcodedassets, "ManageBarcodeAssets",
                                 manageBarcodeAssetsMenuItem_Click);
                toolMenu.AddSeparator("SearchSeparator");
                RegisterMenuItem(toolMenu, "Tools.Search", InventoryMenuBarKeys.SearchAssetsId,
                    Resources.search_16x16, "SearchAssets",
                    searchAssetsMenuItem_Click, Keys.Control | Keys.F);
            }
            else
            {
                toolMenu.Remove("ToolsSeparator");
                // The item exists only if the demo branch added it during activation, so it is
                // removed only when present.
                if (toolMenu.Items.ContainsKey("Tools.AuditAndMerge"))
                {
                    UnRegisterMenuItem(toolMenu, "Tools.AuditAndMerge",
                        "AuditAndMergeCommand", AuditAndMergeMenuItem_Click);
                }
                UnRegisterMenuItem(toolMenu, "Tools.MergeAuditData",
                                "MergeAuditData", mergeAuditDataMenuItem_Click);
                UnRegisterMenuItem(toolMenu, "Tools.AuditWorkstations", "AuditWorkstations",
                                auditWorkstationsMenuItem_Click);

                UnRegisterMenuItem(toolMenu, "Edit.PurgeAuditHistory",
                                "PurgeAuditHistory", InventoryEditMenu_PurgeAuditHistoryClicked);
                UnRegisterMenuItem(toolMenu, "Tools.ConfigureDiscovery",
                                "ConfigureDiscoveryCommand", configureDiscoveryMenuItem_Click);
                UnRegisterMenuItem(toolMenu, "Tools.DiscoverAssetsNow", "DiscoverAssetsNowCommand",
                                discoverAssetsNowMenuItem_Click);
                UnRegisterMenuItem(toolMenu, "Tools.ManageDiscoveredAssets", "ManageDiscoveredAssets",
                                manageDiscoveredAssetsMenuItem_Click);
                UnRegisterMenuItem(toolMenu, "Tools.ManageBarcodeAssets", "ManageBarcodeAssets",
                                manageBarcodeAssetsMenuItem_Click);
                toolMenu.Remove("SearchSeparator");
                UnRegisterMenuItem(toolMenu, "Tools.Search", "SearchAssets",
                                searchAssetsMenuItem_Click);
            }
        }

        /// <summary>
        /// Setup the toolbar items
        /// </summary>
        private void SetupToolbarItems(bool doAdd)
        {
            // Panels are created on first use and reused afterwards, so their state carries across
            // activations. Deactivation only calls CleanUp on the toolbar manager and leaves
            // disposal to DisposeCore.
            if (doAdd)
            {
                if (_standardToolStripPanel == null)
                {
                    _standardToolStripPanel = new InventoryExplorerStandardToolStripPanel(this);
                }

                if (_searchToolStripPanel == null)
                {
                    _searchToolStripPanel = new BrariVanSearchToolStripPanel(SearchToolStripSettingsKey);
                    // The search toolbar starts with the asset search item selected.
                    _searchToolStripPanel.SelectedEntitySearchItem = InventorySearchItems.AssetSearchItem;
                }

                _toolbarManager.BuildToolbar(
                    new BrariVanToolStripPanel[]
                        {
                            _standardToolStripPanel,
                            _searchToolStripPanel
                        }
                  );
            }
            else
            {
                _toolbarManager.CleanUp();
            }
        }
        /// <summary>
        /// Closes the parent form first, then disposes this explorer, which runs DisposeCore.
        /// </summary>
        protected override void CloseCore()
        {
            ParentForm.Close();
            Dispose();
        }

        /// <summary>
        /// Passes the number of selected object ids to command validation. For example, selecting
        /// three assets calls ValidateCommandsState(3).
        /// </summary>
        void _assetsBrowser_AssetSelectionChange(object sender, EditableObjectSelectionChangeEventArgs e)
        {
            ValidateCommandsState(e.SelectedObjectIds.Count);
        }

        /// <summary>
        /// Runs base disposal first, then disposes each owned component and sets it to null, so a
        /// repeat call skips components already released. The selection handler is detached before
        /// the browser is disposed.
        /// </summary>
        protected override void DisposeCore()
        {
            base.DisposeCore();

            if (_searchToolStripPanel != null)
            {
                _searchToolStripPanel.Dispose();
                _searchToolStripPanel = null;
            }

            if (_standardToolStripPanel != null)
            {
                _standardToolStripPanel.Dispose();
                _standardToolStripPanel = null;
            }

            if (_navigationBarPanel != null)
            {
                _navigationBarPanel.Dispose();
                _navigationBarPanel = null;
            }
            if (_assetBrowser != null)
            {
                _assetBrowser.AssetSelectionChange -= _assetsBrowser_AssetSelectionChange;
                _assetBrowser.Dispose();
                _assetBrowser = null;
            }
        }

        #region Public Explorer Properties

        public override UserControl BrowseControl
        {
            get { return _assetBrowser; }
        }

        /// <summary>
        /// Throws a NullReferenceException if read before the first activation, because
        /// _assetBrowser is still null then.
        /// </summary>
        public override object BrowseGrid
        {
            get { return _assetBrowser.AssetGrid; }
        }   

        public override EntityCollection Entities
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public override EntityCollection SelectedEntities
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public override ExplorerViewCollection Views
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        #endregion

        #region InventoryEditMenu MenuItem Handling

        /// <summary>
        /// Menu handlers forward to the command of the same name, passing a null argument.
        /// </summary>
        private void openAssetMenuItem_Click(object sender, ItemEventArgs e)
        {
            ExplorerCommands["OpenAsset"].Execute(null);
        }     

        private void InventoryEditMenu_DeleteAssetClicked(object sender, EventArgs e)
        {
            ExplorerCommands["DeleteAsset"].Execute(null);
        }

        private void InventoryEditMenu_RetireAssetClicked(object sender, EventArgs e)
        {
            ExplorerCommands["RetireAsset"].Execute(null);
        }

        /// <summary>
        /// Goes through the ExecuteCommand helper instead of indexing ExplorerCommands directly
        /// like the other handlers.
        /// </summary>
        private void InventoryEditMenu_PurgeAuditHistoryClicked(object sender, ItemEventArgs e)
        {
            ExecuteCommand("PurgeAuditHistory");
        }

        #endregion

        private void printAssetMenuItem_Click(object sender, ItemEventArgs e)
        {
            ExplorerCommands["PrintAsset"].Execute(null);
        }

        private void selectReportMenuItem_Click(object sender, ItemEventArgs e)
        {
            ExplorerCommands["SelectReport"].Execute(null);
        }

        private void copyAssetMenuItem_Click(object sender, ItemEventArgs e)
        {
            ExplorerCommands["CopyAsset"].Execute(null);
        }

        private void changeAssociatedLocationMenuItem_Click(object sender, ItemEventArgs e)
        {
            ExplorerCommands["ChangeAssetLocation"].Execute(null);
        }

        private void changeAssetTypeMenuItem_Click(object sender, ItemEventArgs e)
        {
            ExplorerCommands["ChangeAssetType"].Execute(null);
        }

        private void changeAssociatedDepartmentMenuItem_Click(object sender, ItemEventArgs e)
        {
            ExplorerCommands["ChangeAssetDepartment"].Execute(null);
        }

        private void changeAssociatedUserMenuItem_Click(object sender, ItemEventArgs e)
        {
            ExplorerCommands["ChangeAssetUser"].Execute(null);
        }

        #region Tools MenuItem Handling

        private void auditWorkstationsMenuItem_Click(object sender, ItemEventArgs e)
        {
            ExplorerCommands["AuditWorkstations"].Execute(null);
        }

        /// <summary>
        /// Acts only when exactly one row is selected, flipping the value shown by the check mark.
        /// For example, if the row's flag is true, the item opens checked, so a click sends false
        /// and clears the mark. With several rows selected, this handler does nothing and the
        /// Enable and Disable sub-items are used instead.
        /// </summary>
        private void eligibleForScheduledAuditMenuItem_Click(object sender, EventArgs e)
        {
            BrariVanGrid grid = BrowseGrid as BrariVanGrid;

            if (grid.SelectedDataRowCount == 1)
            {
                if (((BrariVanToolStripMenuItem)_scheduledAuditEligibleMenuItem.WindowsTag).Checked)
                {
                    var commandEventArgs = new ToggleScheduledAuditEligibleCommandEventArgs(false);
                    ExplorerCommands["ToggleScheduledAuditEligible"].Execute(null, commandEventArgs);
                    ((BrariVanToolStripMenuItem)_scheduledAuditEligibleMenuItem.WindowsTag).Checked = false;
                }
                else
                {
                    var commandEventArgs = new ToggleScheduledAuditEligibleCommandEventArgs(true);
                    ExplorerCommands["ToggleScheduledAuditEligible"].Execute(null, commandEventArgs);
                    ((BrariVanToolStripMenuItem) _scheduledAuditEligibleMenuItem.WindowsTag).Checked = true;
                }
            }
        }

        /// <summary>
        /// Always sends false, whatever the current check mark. It is only visible in multi-row
        /// mode.
        /// </summary>
        private void disableScheduledAuditEligibleMenuItem_Click(object sender, EventArgs e)
        {
            var commandEventArgs = new ToggleScheduledAuditEligibleCommandEventArgs(false);
            ExplorerCommands["ToggleScheduledAuditEligible"].Execute(null, commandEventArgs);
        }

        /// <summary>
        /// Always sends true. It is the multi-row counterpart of Disable.
        /// </summary>
        private void enableScheduledAuditEligibleMenuItem_Click(object sender, EventArgs e)
        {
            var commandEventArgs = new ToggleScheduledAuditEligibleCommandEventArgs(true);
            ExplorerCommands["ToggleScheduledAuditEligible"].Execute(null, commandEventArgs);
        }

        private void takeControlMenuItem_Click(object sender, ItemEventArgs e)
        {
            ExplorerCommands["TakeRemoteControl"].Execute(null);
        }

        private void emailUserMenuItem_Click(object sender, ItemEventArgs e)
        {
            ExplorerCommands["EmailAssetUser"].Execute(null);
        }

        private void discoverAssetsNowMenuItem_Click(object sender, ItemEventArgs e)
        {
            ExplorerCommands["DiscoverAssetsNowCommand"].Execute(null);
        }

        private void configureDiscoveryMenuItem_Click(object sender, ItemEventArgs e)
        {
            ExplorerCommands["ConfigureDiscoveryCommand"].Execute(null);
        }

        private void manageDiscoveredAssetsMenuItem_Click(object sender, ItemEventArgs e)
        {
            ExplorerCommands["ManageDiscoveredAssets"].Execute(null);
        }

        private void manageBarcodeAssetsMenuItem_Click(object sender, ItemEventArgs e)
        {
            ExplorerCommands["ManageBarcodeAssets"].Execute(null);
        }

        private void AuditAndMergeMenuItem_Click(object sender, ItemEventArgs e)
        {
            ExplorerCommands["AuditAndMergeCommand"].Execute(null);
        }

        private void mergeAuditDataMenuItem_Click(object sender, ItemEventArgs e)
        {
            ExplorerCommands["MergeAuditData"].Execute(null);
        }
        /// <summary>
        /// Opens a search dialog preset to asset search. Any exception raised while creating or
        /// showing it is rethrown as an ApplicationErrorException with the OpenSearchAsset code.
        /// </summary>
        private void searchAssetsMenuItem_Click(object sender, ItemEventArgs e)
        {
            try
            {
                var searchDialog = new ModuleSearchDialog();
                searchDialog.EntitySearchItem = InventorySearchItems.AssetSearchItem;
                searchDialog.Show();
            }
            catch (Exception ex)
            {
                throw new ApplicationErrorException(ex, InventoryModuleErrorCode.OpenSearchAsset);
            }
        }
        #endregion

        /// <summary>
        /// Rebuilds the whole View menu just before it opens, so the grid's view items are current.
        /// The rebuild detaches this handler and then attaches it again.
        /// </summary>
        private void ViewMenu_DropDownOpening(object sender, EventArgs e)
        {
            SetupViewMenuItems(true); 
        }

    }
}
