/*
 * Builds and runs the side navigation panel of an inventory explorer. The constructor creates a
 * DevExpress NavBarControl and fills a Tasks group, a See Also group and a Search group with
 * items. It then registers each task item as an observer of an explorer command. A click on a task
 * item runs the matching explorer command, and a click on a See Also item opens a named
 * administration console panel. Which items exist depends on the license and on administrator
 * rights. As a guided-step host it handles two audit steps: registering a step subscribes handlers
 * that complete or cancel it and that place the balloon under a link, and unregistering detaches
 * the same handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraNavBar;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Core.Licensing;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// Represents the navigation bar for the inventory add-in.
    /// </summary>
    public class InventoryNavigationBar : BrariVanPanel, IGuidedStepHost
    {
        /// <summary>
        /// Field names of columns looked up in the active grid view by ConfigureGridAppearance. The
        /// asset name column is also used to find the local machine's row by value.
        /// </summary>
        private const string AssetTypeColumnName = "ASSETTYPE";
        private const string AuditDateColumnName = "AUDIT_DATE";
        private const string AssetNameColumnName = "ASSET_NAME";
        /// <summary>
        /// Name of the managed view that ConfigureGridAppearance selects. It must match exactly; if
        /// no view has this name, the first view in the collection is used instead.
        /// </summary>
        private const string AllAssetsSystemViewName = "SystemAll Assets";
        /// <summary>
        /// Metadata ids that BuildSeeAlsoItems passes to SetMetadataId for the five See Also items.
        /// </summary>
        private const int MasterItemsMetadataId = 4816;
        private const int UsersMetadataId = 4817;
        private const int AssetTypesMetadataId = 4818;
        private const int InstalledProgramsMetadataId = 4820;
        private const int InstalledFilesMetadataId = 4819;

        /// <summary>
        /// Explorer that owns this panel. Its ExplorerCommands run the clicks, and its
        /// ExplorerCommandObservers receive the items in SetUpCommands.
        /// </summary>
        private readonly InventoryExplorer _inventoryExplorer;

        /// <summary>
        /// Task items of the Tasks group. BuildNavBarItem creates each one disabled, and nothing in
        /// this class enables them afterwards.
        /// </summary>
        private BrariVanNavBarItem _createAssetNavBarItem;
        private BrariVanNavBarItem _editAssetNavBarItem;
        private BrariVanNavBarItem _deleteAssetNavBarItem;
        private BrariVanNavBarItem _retireAssetNavBarItem;
        /// <summary>
        /// Created only for administrators in BuildNavBarItems; otherwise this field stays null.
        /// </summary>
        private BrariVanNavBarItem _purgeAuditHistoryNavBarItem;
        private BrariVanNavBarItem _printAssetNavBarItem;
        private BrariVanNavBarItem _printReportNavBarItem;
        private BrariVanNavBarItem _copyAssetNavBarItem;
        private BrariVanNavBarItem _takeControlNavBarItem;
        private BrariVanNavBarItem _changeUserNavBarItem;
        private BrariVanNavBarItem _changeDepartmentNavBarItem;
        private BrariVanNavBarItem _changeLocationNavBarItem;
        private BrariVanNavBarItem _changeAssetTypeNavBarItem;
        private BrariVanNavBarItem _emailUserNavBarItem;

        /// <summary>
        /// Audit and discovery items. _auditAndMergeNavBarItem is created only under a demo license
        /// and otherwise stays null.
        /// </summary>
        private BrariVanNavBarItem _auditWorkstationsNavBarItem;
        private BrariVanNavBarItem _auditAndMergeNavBarItem;
        private BrariVanNavBarItem _mergeAuditDataNavBarItem;
        private BrariVanNavBarItem _configureDiscoveryItem;
        private BrariVanNavBarItem _discoverAssetsNowItem;
        private BrariVanNavBarItem _manageDiscoveredAssetsNavBarItem;
        private BrariVanNavBarItem _manageBarcodeAssetsNavBarItem;

        /// <summary>
        /// See Also items. BuildSeeAlsoItems assigns them only when the user is an administrator;
        /// otherwise all five stay null.
        /// </summary>
        private BrariVanNavBarItem _masterItemsNavBarItem;
        private BrariVanNavBarItem _usersNavBarItem;
        private BrariVanNavBarItem _assetTypesNavBarItem;
        private BrariVanNavBarItem _installedProgramsNavBarItem;
        private BrariVanNavBarItem _installedFilesNavBarItem;

        #region Implementation of IGuidedStepHost

        /// <summary>
        /// Does nothing for any step. The steps advance through the click and activation handlers
        /// that RegisterStepHandlers subscribes.
        /// </summary>
        void IGuidedStepHost.PerformStep(GuidedStep guidedStep)
        {
        }

        BalloonDescriptor IGuidedStepHost.RegisterStepHandlers(GuidedStep guidedStep)
        {
            // Defaults returned for any step that is not named below: no anchor control,
            // bottom-right position, zero offset and no beak.
            Control balloonAnchor = null;
            AnchorPosition balloonPosition = AnchorPosition.BottomRight;
            Point balloonOffset = Point.Empty;
            BeakPosition balloonBeakPosition = BeakPosition.None;

            // Only two step names are handled. Any other name subscribes nothing and gets the
            // default descriptor.
            switch (guidedStep.FullName)
            {
                case "AuditLocalMachine.SelectAudit":
                    balloonAnchor = this;
                    // Brings the Audit This Computer link into view so the balloon can point at
                    // it. Clicking that link then completes the step through
                    // AuditAndMergeNavBarItemLinkClicked.
                    BrariVanNavigationBar.MakeLinkVisible(_auditAndMergeNavBarItem.Links[0]);
                    _auditAndMergeNavBarItem.LinkClicked += AuditAndMergeNavBarItemLinkClicked;

                    // OnCustomBalloonLocation takes over balloon placement so the balloon sits
                    // under the link. TDE_ActiveExplorerChanged cancels the task if the user
                    // switches explorers in this form.
                    GuidedTaskManager.Instance.CustomBalloonLocation += OnCustomBalloonLocation;
                    TDE.ActiveExplorerChanged += TDE_ActiveExplorerChanged;

                    break;

                case "AuditLocalMachine.ViewAuditResults":
                    balloonAnchor = this;
                    BrariVanNavigationBar.MakeLinkVisible(_editAssetNavBarItem.Links[0]);

                    // Expands the grid groups so the audited machine's row can be seen when the
                    // user is asked to open it.
                    ExpandAllGridViewGroups();

                    // The step completes when an asset detail window for a saved asset is
                    // activated; see BrariVanForm_FormActivated.
                    BrariVanForm.FormActivated += BrariVanForm_FormActivated;
                    TDE.ActiveExplorerChanged += TDE_ActiveExplorerChanged;
                    GuidedTaskManager.Instance.CustomBalloonLocation += OnCustomBalloonLocation;

                    break;
            }

            return new BalloonDescriptor(balloonAnchor, balloonPosition, balloonOffset, balloonBeakPosition);
        }

        /// <summary>
        /// Detaches exactly the handlers that RegisterStepHandlers attached for the same step name,
        /// so no subscription outlives the step. Only the SelectAudit step returns a host, which is
        /// the containing form when that form implements IGuidedStepHost. Every other case returns
        /// null.
        /// </summary>
        IGuidedStepHost IGuidedStepHost.UnregisterStepHandlers(GuidedStep guidedStep)
        {
            IGuidedStepHost currentGuidedStepHost = null;
            switch (guidedStep.FullName)
            {
                case "AuditLocalMachine.SelectAudit":
                    _auditAndMergeNavBarItem.LinkClicked -= AuditAndMergeNavBarItemLinkClicked;
                    GuidedTaskManager.Instance.CustomBalloonLocation -= OnCustomBalloonLocation;
                    TDE.ActiveExplorerChanged -= TDE_ActiveExplorerChanged;
                    // The result is null when there is no containing form or when the form is not
                    // an IGuidedStepHost.
                    currentGuidedStepHost = FindForm() as IGuidedStepHost;
                    break;
                case "AuditLocalMachine.ViewAuditResults":
                    BrariVanForm.FormActivated -= BrariVanForm_FormActivated;
                    TDE.ActiveExplorerChanged -= TDE_ActiveExplorerChanged;
                    GuidedTaskManager.Instance.CustomBalloonLocation -= OnCustomBalloonLocation;
                    break;
            }

            return currentGuidedStepHost;
        }

        /// <summary>
        /// Any click on the link completes the current step. The item's regular click handler is
        /// subscribed as well, so the audit command also runs.
        /// </summary>
        private void AuditAndMergeNavBarItemLinkClicked(object sender, NavBarLinkEventArgs e)
        {
            GuidedTaskManager.Instance.CompleteCurrentStep();
        }

        /// <summary>
        /// Cancels the whole task, not just the step, when the newly active explorer belongs to the
        /// same form as this panel. Explorers in other forms are ignored.
        /// </summary>
        private void TDE_ActiveExplorerChanged(object sender, ExplorerEventArgs e)
        {
            if (((IWindow)e.Explorer).ParentForm == FindForm())
            {
                GuidedTaskManager.Instance.CancelCurrentTask();
            }
        }

        /// <summary>
        /// Called by the task manager when it places the balloon. The link is chosen from the
        /// current step name, and with no current step or an unknown name the event is left
        /// unhandled. The anchor sits 40 pixels right of the link's left edge, on its bottom edge,
        /// mapped through Parent.PointToScreen. For example, a link rect of (10, 100) with size
        /// 150x20 gives the point (50, 120) before mapping. An empty rect leaves Handled false.
        /// </summary>
        private void OnCustomBalloonLocation(object sender, CustomBalloonLocationEventArgs e)
        {
            NavBarItemLink link = null;

            if (GuidedTaskManager.Instance.CurrentStep != null)
            {
                switch (GuidedTaskManager.Instance.CurrentStep.FullName)
                {
                    case "AuditLocalMachine.SelectAudit":
                        link = _auditAndMergeNavBarItem.Links[0];
                        // Runs on every placement request for these steps, so the grid is reset to
                        // its default layout each time the balloon is positioned.
                        ConfigureGridAppearance();
                        break;
                    case "AuditLocalMachine.ViewAuditResults":
                        link = _editAssetNavBarItem.Links[0];
                        ConfigureGridAppearance();
                        break;
                }
            }

            if (link != null)
            {
                var linkRect = BrariVanNavigationBar.GetLinkRect(link);
                if (linkRect != Rectangle.Empty)
                {
                    e.AnchorPoint = Parent.PointToScreen(new Point(linkRect.X + 40, linkRect.Y + linkRect.Height));
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Subscribed to activation of any BrariVanForm during the ViewAuditResults step. Only an
        /// AssetDetailWindow whose asset is non-null with a nonzero Id completes the step, and the
        /// window is passed along to CompleteCurrentStep. Other forms and unsaved assets are
        /// ignored.
        /// </summary>
        private void BrariVanForm_FormActivated(object sender, EventArgs e)
        {
            var assetDetailWindow = sender as AssetDetailWindow;
            if (assetDetailWindow != null)
            {
                var asset = assetDetailWindow.Asset;
                if (asset != null && asset.Id != 0)
                {
                    GuidedTaskManager.Instance.CompleteCurrentStep(assetDetailWindow);
                }
            }
        }

        /// <summary>
        /// Configures the grid in its default state by selecting the All Assets system view, 
        /// grouping by asset type and then focusing the row of the local machine
        /// </summary>
        private void ConfigureGridAppearance()
        {
            // Returns without changes when the active explorer is not an inventory explorer or
            // when its grid is not a BrariVanGrid.
            var explorer = TDE.ActiveExplorer as InventoryExplorer;
            if (explorer == null)
            {
                return;
            }

            var brariVanGrid = explorer.BrowseGrid as BrariVanGrid;
            if (brariVanGrid == null)
            {
                return;
            }

            // set up the view
            IManagedView view = null;
            // The match is an exact, case-sensitive string comparison, and the first view with
            // that name wins.
            foreach (var managedView in brariVanGrid.ViewBar.ViewManager.Views)
            {
                if (managedView.Name == AllAssetsSystemViewName)
                {
                    view = managedView;
                    break;
                }
            }

            // fallback to the first one in the collection
            if (view == null)
            {
                // Indexing the first element requires the view collection to be non-empty.
                view = brariVanGrid.ViewBar.ViewManager.Views[0];
            }

            // The column changes below act on brariVanGrid.ActiveView after this view switch.
            brariVanGrid.ViewBar.ViewManager.ActiveView = view;

            // Clear the grid grouping and sorting
            brariVanGrid.ActiveView.ClearGrouping();
            // Clearing first leaves only the asset type grouping and the audit date sort set below
            // in effect.
            brariVanGrid.ActiveView.ClearSorting();

            // A column missing from the view yields null, so its block is skipped.
            var assetTypeColumn = (BrariVanGridColumn)brariVanGrid.ActiveView.Columns[AssetTypeColumnName];
            if (assetTypeColumn != null)
            {
                if (!assetTypeColumn.Visible)
                {
                    assetTypeColumn.Visible = true;
                }

                // Group index 0 puts asset type at the outermost grouping level.
                assetTypeColumn.GroupIndex = 0;
            }

            var auditDateColumn = (BrariVanGridColumn)brariVanGrid.ActiveView.Columns[AuditDateColumnName];
            if (auditDateColumn != null)
            {
                if (!auditDateColumn.Visible)
                {
                    auditDateColumn.Visible = true;
                }

                auditDateColumn.Width = 125;
                // Sorts the newest audit first within each asset type group.
                auditDateColumn.SortOrder = ColumnSortOrder.Descending;
            }

            var assetNameColumn = (BrariVanGridColumn)brariVanGrid.ActiveView.Columns[AssetNameColumnName];
            if (assetNameColumn != null && !assetNameColumn.Visible)
            {
                assetNameColumn.Visible = true;
            }

            // The refresh happens after the layout changes and before the group expansion and row
            // lookup, so those steps work on the regrouped data.
            brariVanGrid.RefreshData(true);

            brariVanGrid.ActiveView.ExpandAllGroups();

            var machineName = Environment.MachineName;
            // Looks for the row whose asset name equals this computer's name. A negative handle
            // means no match and falls back to handle 0; for example, a machine missing from the
            // grid leaves handle 0 selected.
            var rowHandle = brariVanGrid.ActiveView.GetRowHandleByValue(AssetNameColumnName, machineName);
            if (rowHandle < 0)
            {
                rowHandle = 0;
            }

            // Clears the selection first so that only the target row ends up selected, and then
            // moves focus to it.
            brariVanGrid.ActiveView.ClearSelection();
            brariVanGrid.ActiveView.SelectRow(rowHandle);
            brariVanGrid.ActiveView.FocusedRowHandle = rowHandle;
        }

        /// <summary>
        /// Only expands groups and leaves the view, grouping and sorting as they are. It does
        /// nothing when there is no inventory explorer, no BrariVanGrid or no active view.
        /// </summary>
        private static void ExpandAllGridViewGroups()
        {
            var inventoryExplorer = TDE.ActiveExplorer as InventoryExplorer;
            if (inventoryExplorer != null)
            {
                var brariVanGrid = inventoryExplorer.BrowseGrid as BrariVanGrid;
                if (brariVanGrid != null && brariVanGrid.ActiveView != null)
                {
                    brariVanGrid.ActiveView.ExpandAllGroups();
                }
            }
        }

        #endregion Implementation of IGuidedStepHost

        #region Properties

        private const int NewFeatureLabelMetadataId = 8489;
        private static string _newFeatureLabel;

        /// <summary>
        /// Fetches the localized label on first use and caches it in a static field shared by all
        /// instances. If the localizer returns null, the ?? makes the next call look it up again.
        /// </summary>
        private static string NewFeatureLabel
        {
            get
            {
                return _newFeatureLabel ?? (_newFeatureLabel = InventoryAddIn.Instance.Localizer[NewFeatureLabelMetadataId]);
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the InventoryNavigationBar class.
        /// </summary>
        public InventoryNavigationBar(InventoryExplorer inventoryExplorer)
        {
            // The order matters. InitializeComponent creates inventoryBrowseNavBar,
            // BuildNavBarItems fills it and assigns the item fields, and SetUpCommands then
            // registers those fields.
            _inventoryExplorer = inventoryExplorer;

            InitializeComponent();

            BuildNavBarItems();

            SetUpCommands();
        }

        /// <summary>
        /// Registers the navigation bar items as observers of the explorer commands
        /// </summary>
        private void SetUpCommands()
        {
            // Each key is the same command name that the item's click handler executes, so every
            // item observes the command it runs.
            _inventoryExplorer.ExplorerCommandObservers["NewAsset"].Add(_createAssetNavBarItem);
            _inventoryExplorer.ExplorerCommandObservers["OpenAsset"].Add(_editAssetNavBarItem);
            _inventoryExplorer.ExplorerCommandObservers["DeleteAsset"].Add(_deleteAssetNavBarItem);
            _inventoryExplorer.ExplorerCommandObservers["RetireAsset"].Add(_retireAssetNavBarItem);
            _inventoryExplorer.ExplorerCommandObservers["PurgeAuditHistory"].Add(_purgeAuditHistoryNavBarItem);
            _inventoryExplorer.ExplorerCommandObservers["PrintAsset"].Add(_printAssetNavBarItem);
            _inventoryExplorer.ExplorerCommandObservers["SelectReport"].Add(_printReportNavBarItem);
            _inventoryExplorer.ExplorerCommandObservers["CopyAsset"].Add(_copyAssetNavBarItem);
            _inventoryExplorer.ExplorerCommandObservers["TakeRemoteControl"].Add(_takeControlNavBarItem);
            _inventoryExplorer.ExplorerCommandObservers["AuditWorkstations"].Add(_auditWorkstationsNavBarItem);
            _inventoryExplorer.ExplorerCommandObservers["AuditAndMergeCommand"].Add(_auditAndMergeNavBarItem);
            _inventoryExplorer.ExplorerCommandObservers["MergeAuditData"].Add(_mergeAuditDataNavBarItem);
            _inventoryExplorer.ExplorerCommandObservers["ConfigureDiscoveryCommand"].Add(_configureDiscoveryItem);
            _inventoryExplorer.ExplorerCommandObservers["DiscoverAssetsNowCommand"].Add(_discoverAssetsNowItem);
            _inventoryExplorer.ExplorerCommandObservers["ManageDiscoveredAssets"].Add(_manageDiscoveredAssetsNavBarItem);
            _inventoryExplorer.ExplorerCommandObservers["ManageBarcodeAssets"].Add(_manageBarcodeAssetsNavBarItem);
            _inventoryExplorer.ExplorerCommandObservers["ChangeAssetUser"].Add(_changeUserNavBarItem);
            _inventoryExplorer.ExplorerCommandObservers["ChangeAssetDepartment"].Add(_changeDepartmentNavBarItem);
            _inventoryExplorer.ExplorerCommandObservers["ChangeAssetLocation"].Add(_changeLocationNavBarItem);
            _inventoryExplorer.ExplorerCommandObservers["ChangeAssetType"].Add(_changeAssetTypeNavBarItem);
            _inventoryExplorer.ExplorerCommandObservers["EmailAssetUser"].Add(_emailUserNavBarItem);
        }

        /// <summary>
        /// Draws the localized new-feature label in red after the Purge Audit History caption, 3
        /// pixels past the caption's right end and 3 pixels below the link's top. For example, a
        /// caption at X 20 with width 110 gives x = 133. Handled is not set, so the default drawing
        /// of each link still happens.
        /// </summary>
        private void inventoryBrowseNavBar_CustomDrawLink(object sender, DevExpress.XtraNavBar.ViewInfo.CustomDrawNavBarElementEventArgs e)
        {
            var navInfoArg = e.ObjectInfo as DevExpress.XtraNavBar.ViewInfo.NavLinkInfoArgs;
            if (navInfoArg != null && navInfoArg.Link.Item == _purgeAuditHistoryNavBarItem)
            {
                var g = e.Graphics;
                var text = NewFeatureLabel;
                var font = new Font(e.Appearance.Font, FontStyle.Regular);
                var brush = new SolidBrush(Color.Red);
                // Printing right at the end of the caption rectangle
                var x = navInfoArg.CaptionRectangle.X + navInfoArg.CaptionRectangle.Width + 3;
                g.DrawString(text, font, brush, x, e.RealBounds.Y + 3);
            }
        }

        #endregion

        #region Control Methods

        private void BuildNavBarItems()
        {
            // Clears the control first so it holds only the groups and items built here.
            inventoryBrowseNavBar.Groups.Clear();
            inventoryBrowseNavBar.Items.Clear();

            // ManageTasks nav bar groups
            var taskNavGroup = BuildNavBarGroup("tasksNavBarGroup", "Tasks", 427, inventoryBrowseNavBar);
            taskNavGroup.Expanded = true;

            _createAssetNavBarItem = BuildNavBarItem("newAssetNavBarItem", "New Asset", Properties.Resources.asset_new, 428, inventoryBrowseNavBar, taskNavGroup);
            _createAssetNavBarItem.LinkClicked += createAssetNavBarItem_LinkClicked;

            _editAssetNavBarItem = BuildNavBarItem("editAssetNavBarItem", "Edit Asset", Properties.Resources.Open_16x16, 429, inventoryBrowseNavBar, taskNavGroup);
            _editAssetNavBarItem.LinkClicked += editAssetNavBarItem_LinkClicked;

            _deleteAssetNavBarItem = BuildNavBarItem("deleteAssetNavBarItem", "Delete Asset", Properties.Resources.asset_detail_delete, 430, inventoryBrowseNavBar, taskNavGroup);
            _deleteAssetNavBarItem.LinkClicked += deleteAssetNavBarItem_LinkClicked;

            _retireAssetNavBarItem = BuildNavBarItem("retireAssetNavBarItem", "Retire Asset", Properties.Resources.Recycle_16x16, 8505, inventoryBrowseNavBar, taskNavGroup);
            _retireAssetNavBarItem.LinkClicked += retireAssetNavBarItem_LinkClicked;


            _printAssetNavBarItem = BuildNavBarItem("printAssetNavBarItem", "Print Asset", Properties.Resources.asset_detail_print, 431, inventoryBrowseNavBar, taskNavGroup);
            _printAssetNavBarItem.LinkClicked += printAssetNavBarItem_LinkClicked;

            _printReportNavBarItem = BuildNavBarItem("printReportNavBarItem", "Print Report", Properties.Resources.printerreport_16, 3883, inventoryBrowseNavBar, taskNavGroup);
            _printReportNavBarItem.LinkClicked += printReportNavBarItem_LinkClicked;

            _copyAssetNavBarItem = BuildNavBarItem("copyAssetNavBarItem", "Copy Asset", Properties.Resources.asset_copy, 432, inventoryBrowseNavBar, taskNavGroup);
            _copyAssetNavBarItem.LinkClicked += copyAssetNavBarItem_LinkClicked;

            _takeControlNavBarItem = BuildNavBarItem("takeControlAssetNavBarItem", "Take Control", Properties.Resources.asset_detail_takecontrol, 433, inventoryBrowseNavBar, taskNavGroup);
            _takeControlNavBarItem.LinkClicked += takeControlNavBarItem_LinkClicked;

            _changeUserNavBarItem = BuildNavBarItem("changeUserNavBarItem", "Change User", Properties.Resources.changeuser_16_16x16, 437, inventoryBrowseNavBar, taskNavGroup);
            _changeUserNavBarItem.LinkClicked += changeUserNavBarItem_LinkClicked;

            _changeDepartmentNavBarItem = BuildNavBarItem("changeDepartmentNavBarItem", "Change Department", Properties.Resources.changedepartment_16_16x16, 438, inventoryBrowseNavBar, taskNavGroup);
            _changeDepartmentNavBarItem.LinkClicked += changeDepartmentNavBarItem_LinkClicked;

            _changeLocationNavBarItem = BuildNavBarItem("changeLocationNavBarItem", "Change Location", Properties.Resources.changelocation_16_16x16, 439, inventoryBrowseNavBar, taskNavGroup);
            _changeLocationNavBarItem.LinkClicked += changeLocationNavBarItem_LinkClicked;

            _changeAssetTypeNavBarItem = BuildNavBarItem("_changeAssetTypeNavBarItem", "Change Type", Properties.Resources.ChangeAssetType, 6447, inventoryBrowseNavBar, taskNavGroup);
            _changeAssetTypeNavBarItem.LinkClicked += changeAssetTypeNavBarItem_LinkClicked;

            _emailUserNavBarItem = BuildNavBarItem("emailAssetUserNavBarItem", "E-mail User", Properties.Resources.asset_detail_emailuser, 4888, inventoryBrowseNavBar, taskNavGroup);
            _emailUserNavBarItem.LinkClicked += _emailUserNavBarItem_LinkClicked;


            // Audit nav bar items
            // Audit this computer is only available with the demo license
            var licenseManager = LicensingFactory.GetInstance(null);
            try
            {
                var license = licenseManager.GetLicense();
                if (license.IsDemo)
                {
                    _auditAndMergeNavBarItem = BuildNavBarItem("auditAndMergeNavBarItem", "Audit This Computer", Properties.Resources.AuditAndMerge, 6701, inventoryBrowseNavBar, taskNavGroup);
                    _auditAndMergeNavBarItem.LinkClicked += auditAndMergeNavBarItem_LinkClicked;
                }
            }
            finally
            {
                if (licenseManager != null)
                {
                    licenseManager.Dispose();
                }
            }
            // The remaining audit and discovery items join the same Tasks group regardless of
            // license.
            _mergeAuditDataNavBarItem = BuildNavBarItem("mergeAuditDataNavBarItem", "Merge Audit Data", Properties.Resources.audit_mergeauditdata, 434, inventoryBrowseNavBar, taskNavGroup);
            _mergeAuditDataNavBarItem.LinkClicked += mergeAuditDataNavBarItem_LinkClicked;

            _auditWorkstationsNavBarItem = BuildNavBarItem("auditWorkstationsNavBarItem", "Audit Workstations...", Properties.Resources.AuditWorkstations_16x16, 435, inventoryBrowseNavBar, taskNavGroup);
            _auditWorkstationsNavBarItem.LinkClicked += auditWorkstationsNavBarItem_LinkClicked;


            // Only administrators get the purge item. Its click goes through ExecuteCommand rather
            // than the ExplorerCommands indexer.
            if (TDE.Security.IsAdministrator())
            {
                _purgeAuditHistoryNavBarItem = BuildNavBarItem("_purgeAuditHistoryNavBarItem", "Purge Audit History", Properties.Resources.PurgeHistory_16x16, -1, inventoryBrowseNavBar, taskNavGroup);
                _purgeAuditHistoryNavBarItem.LinkClicked += (sender, args) =>
                    ExecuteCommand("PurgeAuditHistory");

            }

            _configureDiscoveryItem = BuildNavBarItem("configureDiscoveryItem", "Configure Discovery", Properties.Resources.configurediscovery_16, 4880, inventoryBrowseNavBar, taskNavGroup);
            _configureDiscoveryItem.LinkClicked += _configureDiscoveryItem_LinkClicked;

            _discoverAssetsNowItem = BuildNavBarItem("discoverAssetsNowItem", "Discover Assets Now", Properties.Resources.discoverassests_16, 4881, inventoryBrowseNavBar, taskNavGroup);
            _discoverAssetsNowItem.LinkClicked += _discoverAssetsNowItem_LinkClicked;

            _manageDiscoveredAssetsNavBarItem = BuildNavBarItem("manageDiscoveredAssetsNavBarItem", "Manage Discovered Assets", Properties.Resources.inventory_managediscoveredassets, 436, inventoryBrowseNavBar, taskNavGroup);
            _manageDiscoveredAssetsNavBarItem.LinkClicked += manageDiscoveredAssetsNavBarItem_LinkClicked;

            _manageBarcodeAssetsNavBarItem = BuildNavBarItem("manageBarcodeAssetsNavBarItem", "Manage Bar Coded Assets", Properties.Resources.inventory_managebarcodedassets, 4826, inventoryBrowseNavBar, taskNavGroup);
            _manageBarcodeAssetsNavBarItem.LinkClicked += manageBarcodeAssetsNavBarItem_LinkClicked;

            // See Also nav bar group
            var seeAlsoGroup = BuildNavBarGroup("seeAlsoNavBarGroup", "See Also", 3754, inventoryBrowseNavBar);
            seeAlsoGroup.Expanded = true;

            // BuildSeeAlsoItems adds nothing for non-administrators, and the count check below
            // then hides the empty group.
            BuildSeeAlsoItems(seeAlsoGroup);

            if (seeAlsoGroup.ItemLinks.Count == 0)
            {
                seeAlsoGroup.Visible = false;
            }

            // Search nav bar group
            var searchNavGroup = BuildNavBarGroup("searchNavBarGroup", "Search", -1, inventoryBrowseNavBar);
            if (searchNavGroup.ItemLinks.Count == 0)
            {
                searchNavGroup.Visible = false;
            }

            // The Tasks group is made the active group once all groups exist.
            inventoryBrowseNavBar.ActiveGroup = taskNavGroup;
        }

        private void BuildSeeAlsoItems(BrariVanNavBarGroup seeAlsoNavBarGroup)
        {
            // Non-administrators get no See Also items. Administrators get five, and the Enabled
            // assignments at the end set them to true, overriding the disabled default from
            // BuildNavBarItem.
            bool isAdmin = TDE.Security.IsAdministrator();

            // if the user isn't an admin, no need to build the nav items
            if (!isAdmin)
            {
                return;
            }

            _masterItemsNavBarItem = BuildNavBarItem("masterItemsNavBarItem", "Master Items", Properties.Resources.MasterItems_16x16, MasterItemsMetadataId, inventoryBrowseNavBar, seeAlsoNavBarGroup);
            _masterItemsNavBarItem.LinkClicked += masterItemsNavBarItem_LinkClicked;

            _usersNavBarItem = BuildNavBarItem("usersNavBarItem", "Users", Properties.Resources.user_16, UsersMetadataId, inventoryBrowseNavBar, seeAlsoNavBarGroup);
            _usersNavBarItem.LinkClicked += usersNavBarItem_LinkClicked;

            _assetTypesNavBarItem = BuildNavBarItem("assetTypesNavBarItem", "Asset Types", Properties.Resources.AssetTypes_16x16, AssetTypesMetadataId, inventoryBrowseNavBar, seeAlsoNavBarGroup);
            _assetTypesNavBarItem.LinkClicked += assetTypesNavBarItem_LinkClicked;

            _installedFilesNavBarItem = BuildNavBarItem("installedFilesNavBarItem", "Installed Files", Properties.Resources.installedfiles, InstalledFilesMetadataId, inventoryBrowseNavBar, seeAlsoNavBarGroup);
            _installedFilesNavBarItem.LinkClicked += installedFilesNavBarItem_LinkClicked;

            _installedProgramsNavBarItem = BuildNavBarItem("installedProgramsNavBarItem", "Installed Programs", Properties.Resources.installedprograms, InstalledProgramsMetadataId, inventoryBrowseNavBar, seeAlsoNavBarGroup);
            _installedProgramsNavBarItem.LinkClicked += installedProgramsNavBarItem_LinkClicked;

            _masterItemsNavBarItem.Enabled = isAdmin;
            _usersNavBarItem.Enabled = isAdmin;
            _assetTypesNavBarItem.Enabled = isAdmin;
            _installedProgramsNavBarItem.Enabled = isAdmin;
            _installedFilesNavBarItem.Enabled = isAdmin;
        }

        /// <summary>
        /// Creates a collapsed group with large icons and text, adds it to the control and then
        /// applies the metadata id. Callers set Expanded afterwards when they want the group open.
        /// </summary>
        private BrariVanNavBarGroup BuildNavBarGroup(string name, string caption, int metadataId, NavBarControl navBarControl)
        {
            var newNavBarGroup = new BrariVanNavBarGroup();
            newNavBarGroup.Caption = caption;
            newNavBarGroup.Expanded = false;
            newNavBarGroup.GroupStyle = NavBarGroupStyle.LargeIconsText;
            newNavBarGroup.Name = name;
            navBarControl.Groups.Add(newNavBarGroup);

            SetMetadataId(newNavBarGroup, metadataId);
            return newNavBarGroup;
        }

        /// <summary>
        /// Converts the icon to a bitmap and delegates to the Image overload.
        /// </summary>
        private BrariVanNavBarItem BuildNavBarItem(string name, string caption, System.Drawing.Icon icon, int metadataId, NavBarControl navBarControl, BrariVanNavBarGroup navBarGroup)
        {
            return BuildNavBarItem(name, caption, icon.ToBitmap(), metadataId, navBarControl, navBarGroup);
        }

        /// <summary>
        /// Each item starts disabled with a near-aligned caption. It is added to the control's
        /// Items and linked into the given group. That link is the item's Links[0], which the
        /// guided-step code uses to locate it.
        /// </summary>
        private BrariVanNavBarItem BuildNavBarItem(string name, string caption, System.Drawing.Image image, int metadataId, NavBarControl navBarControl, BrariVanNavBarGroup navBarGroup)
        {
            var newNavBarItem = new BrariVanNavBarItem();
            newNavBarItem.Appearance.Options.UseTextOptions = true;
            newNavBarItem.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            newNavBarItem.Caption = caption;
            newNavBarItem.Name = name;
            newNavBarItem.SmallImage = image;
            newNavBarItem.Enabled = false;

            navBarControl.Items.Add(newNavBarItem);
            navBarGroup.ItemLinks.Add(new NavBarItemLink(newNavBarItem));

            SetMetadataId(newNavBarItem, metadataId);

            return newNavBarItem;
        }

        /// <summary>
        /// Opens the administration console at the named panel. PanelToOpenName is set before
        /// Execute so the command knows which panel to show. If the looked-up command is not a
        /// DisplayAdministrationConsole, the click does nothing.
        /// </summary>
        private void OpenConfigPanel(string panelName)
        {
            var administrationConsoleCommand = AdministrationAddIn.Instance.AdministrationModule.Commands["DisplayAdministrationConsole"] as BrariVan.Application.TechnicianClient.AddIn.Administration.DisplayAdministrationConsole;
            if (administrationConsoleCommand != null)
            {
                administrationConsoleCommand.PanelToOpenName = panelName;
                administrationConsoleCommand.Execute(null);
            }
        }

        /// <summary>
        /// Used only by the purge item; it delegates to the explorer's ExecuteCommand by name.
        /// </summary>
        private void ExecuteCommand(string commandName)
        {
            _inventoryExplorer.ExecuteCommand(commandName);
        }

        /// <summary>
        /// Navigation bar item link clicked event handler for create asset task link.
        /// </summary>
        public void createAssetNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            // Runs the command registered under the same key the item observes, passing null as
            // the parameter. The other task handlers below follow the same pattern.
            _inventoryExplorer.ExplorerCommands["NewAsset"].Execute(null);
        }

        private void editAssetNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            _inventoryExplorer.ExplorerCommands["OpenAsset"].Execute(null);
        }

        private void deleteAssetNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            _inventoryExplorer.ExplorerCommands["DeleteAsset"].Execute(null);
        }

        private void retireAssetNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            _inventoryExplorer.ExplorerCommands["RetireAsset"].Execute(null);
        }

        private void copyAssetNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            _inventoryExplorer.ExplorerCommands["CopyAsset"].Execute(null);
        }

        private void manageDiscoveredAssetsNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            _inventoryExplorer.ExplorerCommands["ManageDiscoveredAssets"].Execute(null);
        }

        private void manageBarcodeAssetsNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            _inventoryExplorer.ExplorerCommands["ManageBarcodeAssets"].Execute(null);
        }

        private void _emailUserNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
             _inventoryExplorer.ExplorerCommands["EmailAssetUser"].Execute(null);
            
        }

        private void _configureDiscoveryItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            _inventoryExplorer.ExplorerCommands["ConfigureDiscoveryCommand"].Execute(null);
        }

        private void _discoverAssetsNowItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            _inventoryExplorer.ExplorerCommands["DiscoverAssetsNowCommand"].Execute(null);
        }

        private void auditWorkstationsNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            _inventoryExplorer.ExplorerCommands["AuditWorkstations"].Execute(null);
        }

        private void auditAndMergeNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
           // During the SelectAudit guided step this handler runs together with
           // AuditAndMergeNavBarItemLinkClicked, which completes the step.
           _inventoryExplorer.ExplorerCommands["AuditAndMergeCommand"].Execute(null);
        }

        private void mergeAuditDataNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
           _inventoryExplorer.ExplorerCommands["MergeAuditData"].Execute(null);
        }

        private void changeLocationNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            _inventoryExplorer.ExplorerCommands["ChangeAssetLocation"].Execute(null);
        }

        private void changeAssetTypeNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            _inventoryExplorer.ExplorerCommands["ChangeAssetType"].Execute(null);
        }

        private void changeDepartmentNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            _inventoryExplorer.ExplorerCommands["ChangeAssetDepartment"].Execute(null);
        }

        private void changeUserNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            _inventoryExplorer.ExplorerCommands["ChangeAssetUser"].Execute(null);
        }

        private void takeControlNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            _inventoryExplorer.ExplorerCommands["TakeRemoteControl"].Execute(null);
        }

        private void printAssetNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            _inventoryExplorer.ExplorerCommands["PrintAsset"].Execute(null);
        }

        private void printReportNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            _inventoryExplorer.ExplorerCommands["SelectReport"].Execute(null);
        }

        private void masterItemsNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            // The See Also handlers open administration console panels by name, and each name must
            // match a panel the console can open.
            OpenConfigPanel("MasterItemBaseDataPanel");
        }

        private void usersNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            OpenConfigPanel("UserBaseDataConfigurationPanel");
        }

        private void assetTypesNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            OpenConfigPanel("AssetTypesPanel");
        }

        private void installedProgramsNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            OpenConfigPanel("InstalledProgramsBaseDataPanel");
        }

        private void installedFilesNavBarItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            OpenConfigPanel("InstalledFilesBaseDataPanel");
        }

        #endregion Control Methods

        #region ApplyMetadata

        protected override void BeginApplyMetadata()
        {
            // Suspends redrawing of the nav bar while metadata is applied; EndApplyMetadata
            // resumes it so the bar repaints once.
            inventoryBrowseNavBar.BeginUpdate();
        }

        protected override void EndApplyMetadata()
        {
            inventoryBrowseNavBar.EndUpdate();
        }

        #endregion ApplyMetadata

        /// <summary>
        /// Disposes the designer container when it exists and then lets the base class dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Builds one NavBarControl that fills the panel with the XP explorer bar view and wires
        /// CustomDrawLink for the new-feature label. ConsolidateMetadataIds runs before EndInit and
        /// ResumeLayout.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.inventoryBrowseNavBar = new DevExpress.XtraNavBar.NavBarControl();
            ((System.ComponentModel.ISupportInitialize)(this.inventoryBrowseNavBar)).BeginInit();
            this.SuspendLayout();
            // 
            // inventoryBrowseNavBar
            // 
            this.inventoryBrowseNavBar.ActiveGroup = null;
            this.inventoryBrowseNavBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inventoryBrowseNavBar.Location = new System.Drawing.Point(0, 0);
            this.inventoryBrowseNavBar.Name = "inventoryBrowseNavBar";
            this.inventoryBrowseNavBar.Size = new System.Drawing.Size(181, 439);
            this.inventoryBrowseNavBar.TabIndex = 0;
            this.inventoryBrowseNavBar.Text = "navBarControl1";
            this.inventoryBrowseNavBar.View = new DevExpress.XtraNavBar.ViewInfo.XPExplorerBarViewInfoRegistrator();
            this.inventoryBrowseNavBar.CustomDrawLink += new DevExpress.XtraNavBar.ViewInfo.CustomDrawNavBarElementEventHandler(inventoryBrowseNavBar_CustomDrawLink);
            // 
            // NavigationBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.inventoryBrowseNavBar);
            this.Name = "NavigationBar";
            this.Size = new System.Drawing.Size(181, 439);
            this.ConsolidateMetadataIds();
            ((System.ComponentModel.ISupportInitialize)(this.inventoryBrowseNavBar)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Designer container that Dispose releases. inventoryBrowseNavBar is the single hosted
        /// control that BuildNavBarItems fills.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraNavBar.NavBarControl inventoryBrowseNavBar;
    }
}
