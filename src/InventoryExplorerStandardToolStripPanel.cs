/*
 * Builds the inventory explorer's standard toolbar and connects each of its buttons and menu items
 * to the InventoryExplorer passed in. The constructor creates the items and attaches their Click
 * handlers. It then registers most of them as observers under string command keys. Each handler
 * looks up the same key in the explorer's command table and executes it with a null argument. Help
 * and the Change split button do not go through the command table: Help calls the explorer's help
 * routine, and the Change button opens its drop-down. Dispose removes the observer registrations
 * and detaches handlers before dropping the explorer reference, and ApplyMetadata passes ids for
 * the five drop-down menu items to the explorer's form at most once.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Inventory.Properties;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// IDisposable is listed again so that the public Dispose() below re-implements the interface:
    /// calls made through IDisposable or through this type reach it, while a call through a
    /// reference typed as the base panel runs the base class's Dispose instead.
    /// </summary>
    internal class InventoryExplorerStandardToolStripPanel : BrariVanToolStripPanel, IDisposable
    {
        /// <summary>
        /// Supplies the command table, the observer lists, the hosting form and help; every handler
        /// and both SetUp methods dereference it, so it must stay set until Dispose clears it at
        /// the end.
        /// </summary>
        private InventoryExplorer _inventoryExplorer;

        /// <summary>
        /// Designer component container; Dispose(bool) disposes it only when it is non-null.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Split button whose drop-down holds only the New Asset menu item, which is also its
        /// DefaultItem; both are registered under the "NewAsset" key.
        /// </summary>
        private BrariVanToolStripSplitButton newToolStripSplitButton;
        private BrariVanToolStripButton openToolStripButton;
        private ToolStripSeparator toolStripSeparator1;
        private BrariVanToolStripButton printToolStripButton;
        private BrariVanToolStripButton copyToolStripButton;
        private BrariVanToolStripButton deleteToolStripButton;
        private ToolStripSeparator toolStripSeparator2;
        /// <summary>
        /// Split button whose main part opens its drop-down of four change items rather than
        /// running a command; it is registered as an observer under "ChangeAssetDepartment", beside
        /// the department menu item.
        /// </summary>
        private BrariVanToolStripSplitButton changeToolStripSplitButton;
        private BrariVanToolStripButton takeControlToolStripButton;
        private BrariVanToolStripButton emailUserToolStripButton;
        private BrariVanToolStripButton mergeAuditDataToolStripButton;
        private BrariVanToolStripButton auditWorkstationsToolStripButton;
        private BrariVanToolStripButton manageDiscoveredAssetsToolStripButton;
        private ToolStripSeparator toolStripSeparator5;
        private BrariVanToolStripButton helpToolStripButton;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator3;
        private BrariVanToolStripMenuItem assetToolStripMenuItem;
        private BrariVanToolStripMenuItem changeAssociatedUserToolStripMenuItem;
        private BrariVanToolStripMenuItem changeAssociatedDepartmentToolStripMenuItem;
        private BrariVanToolStripMenuItem changeAssociatedLocationToolStripMenuItem;
        /// <summary>
        /// The strip returned by ToolStrip; every button, separator and split button sits on it,
        /// and it is the only control added to the panel.
        /// </summary>
        private BrariVanToolStrip inventoryToolStrip;
        private BrariVanToolStripButton printReportToolStripButton;
        private BrariVanToolStripButton configureDiscoveryToolStripButton;
        private BrariVanToolStripButton discoverAssetsNowToolStripButton;
        private BrariVanToolStripButton managedBarCodedToolStripButton;
        private BrariVanToolStripMenuItem changeAssetTypeToolStripMenuItem;
        private BrariVanToolStripButton retireToolStripButton;
        private BrariVanToolStripButton purgeAuditHistoryToolStripButton;

        /// <summary>
        /// InitializeComponent must run first because it creates the items that SetUpCommands
        /// registers, and it is also where the Click and ButtonClick handlers are attached.
        /// </summary>
        internal InventoryExplorerStandardToolStripPanel(InventoryExplorer inventoryExplorer)
        {
            _inventoryExplorer = inventoryExplorer;

            InitializeComponent();
            SetUpCommands(true);
            // With true, SetUpEventHandlers attaches nothing, since only its removal branch has
            // code; the subscriptions made in InitializeComponent are what the later removal
            // undoes.
            SetUpEventHandlers(true);
        }

        /// <summary>
        /// Guarded by IsMetadataApplied, so repeated calls pass the ids only once; each call hands
        /// one drop-down menu item and the integer value of its Metadata.Inventory member to the
        /// form's ApplyMetadata. Toolbar buttons get their ids from the MetadataLeaf entries built
        /// in InitializeComponent instead.
        /// </summary>
        protected override void ApplyMetadata()
        {
            if (!IsMetadataApplied)
            {
                _inventoryExplorer.Form.ApplyMetadata(assetToolStripMenuItem, (int)Metadata.Inventory.NewAsset);
                _inventoryExplorer.Form.ApplyMetadata(changeAssociatedUserToolStripMenuItem, (int)Metadata.Inventory.ChangeAssociatedUser);
                _inventoryExplorer.Form.ApplyMetadata(changeAssociatedDepartmentToolStripMenuItem, (int)Metadata.Inventory.ChangeAssociatedDepartment);
                _inventoryExplorer.Form.ApplyMetadata(changeAssociatedLocationToolStripMenuItem, (int)Metadata.Inventory.ChangeAssociatedLocation);
                _inventoryExplorer.Form.ApplyMetadata(changeAssetTypeToolStripMenuItem, (int)Metadata.Inventory.ChangeAssociatedAssetType);

                // Set only after all five calls, so if one of them throws, the flag stays false
                // and the next call repeats the whole set.
                IsMetadataApplied = true;
            }
        }

        /// <summary>
        /// Adds (true) or removes (false) items in the explorer's observer lists, keyed by the same
        /// command names the click handlers execute. Both branches must list the same key and item
        /// pairs, or an item added here stays in an explorer list after the panel is disposed.
        /// "NewAsset" and "ChangeAssetDepartment" each receive two items.
        /// </summary>
        private void SetUpCommands(bool doAdd)
        {
            if (doAdd)
            {
                _inventoryExplorer.ExplorerCommandObservers["NewAsset"].Add(assetToolStripMenuItem);
                _inventoryExplorer.ExplorerCommandObservers["NewAsset"].Add(newToolStripSplitButton);
                _inventoryExplorer.ExplorerCommandObservers["OpenAsset"].Add(openToolStripButton);
                _inventoryExplorer.ExplorerCommandObservers["DeleteAsset"].Add(deleteToolStripButton);
                _inventoryExplorer.ExplorerCommandObservers["RetireAsset"].Add(retireToolStripButton);
                _inventoryExplorer.ExplorerCommandObservers["PurgeAuditHistory"].Add(purgeAuditHistoryToolStripButton);
                _inventoryExplorer.ExplorerCommandObservers["PrintAsset"].Add(printToolStripButton);
                _inventoryExplorer.ExplorerCommandObservers["SelectReport"].Add(printReportToolStripButton);
                _inventoryExplorer.ExplorerCommandObservers["CopyAsset"].Add(copyToolStripButton);
                _inventoryExplorer.ExplorerCommandObservers["TakeRemoteControl"].Add(takeControlToolStripButton);
                _inventoryExplorer.ExplorerCommandObservers["AuditWorkstations"].Add(auditWorkstationsToolStripButton);
                _inventoryExplorer.ExplorerCommandObservers["ChangeAssetUser"].Add(changeAssociatedUserToolStripMenuItem);
                _inventoryExplorer.ExplorerCommandObservers["ChangeAssetDepartment"].Add(changeAssociatedDepartmentToolStripMenuItem);
                // The Change split button shares the department key with the department menu item;
                // it has no entry under "ChangeAssetUser".
                _inventoryExplorer.ExplorerCommandObservers["ChangeAssetDepartment"].Add(changeToolStripSplitButton);
                _inventoryExplorer.ExplorerCommandObservers["ChangeAssetLocation"].Add(changeAssociatedLocationToolStripMenuItem);
                _inventoryExplorer.ExplorerCommandObservers["EmailAssetUser"].Add(emailUserToolStripButton);
                _inventoryExplorer.ExplorerCommandObservers["MergeAuditData"].Add(mergeAuditDataToolStripButton);
                _inventoryExplorer.ExplorerCommandObservers["ConfigureDiscoveryCommand"].Add(configureDiscoveryToolStripButton);
                _inventoryExplorer.ExplorerCommandObservers["DiscoverAssetsNowCommand"].Add(discoverAssetsNowToolStripButton);
                _inventoryExplorer.ExplorerCommandObservers["ManageDiscoveredAssets"].Add(manageDiscoveredAssetsToolStripButton);
                _inventoryExplorer.ExplorerCommandObservers["ManageBarcodeAssets"].Add(managedBarCodedToolStripButton);
            }
            else
            {
                _inventoryExplorer.ExplorerCommandObservers["NewAsset"].Remove(assetToolStripMenuItem);
                _inventoryExplorer.ExplorerCommandObservers["NewAsset"].Remove(newToolStripSplitButton);
                _inventoryExplorer.ExplorerCommandObservers["OpenAsset"].Remove(openToolStripButton);
                _inventoryExplorer.ExplorerCommandObservers["DeleteAsset"].Remove(deleteToolStripButton);
                _inventoryExplorer.ExplorerCommandObservers["RetireAsset"].Remove(retireToolStripButton);
                _inventoryExplorer.ExplorerCommandObservers["PurgeAuditHistory"].Remove(purgeAuditHistoryToolStripButton);
                _inventoryExplorer.ExplorerCommandObservers["PrintAsset"].Remove(printToolStripButton);
                _inventoryExplorer.ExplorerCommandObservers["SelectReport"].Remove(printReportToolStripButton);
                _inventoryExplorer.ExplorerCommandObservers["CopyAsset"].Remove(copyToolStripButton);
                _inventoryExplorer.ExplorerCommandObservers["TakeRemoteControl"].Remove(takeControlToolStripButton);
                _inventoryExplorer.ExplorerCommandObservers["AuditWorkstations"].Remove(auditWorkstationsToolStripButton);
                _inventoryExplorer.ExplorerCommandObservers["ChangeAssetUser"].Remove(changeAssociatedUserToolStripMenuItem);
                _inventoryExplorer.ExplorerCommandObservers["ChangeAssetDepartment"].Remove(changeAssociatedDepartmentToolStripMenuItem);
                _inventoryExplorer.ExplorerCommandObservers["ChangeAssetDepartment"].Remove(changeToolStripSplitButton);
                _inventoryExplorer.ExplorerCommandObservers["ChangeAssetLocation"].Remove(changeAssociatedLocationToolStripMenuItem);
                _inventoryExplorer.ExplorerCommandObservers["EmailAssetUser"].Remove(emailUserToolStripButton);
                _inventoryExplorer.ExplorerCommandObservers["MergeAuditData"].Remove(mergeAuditDataToolStripButton);
                _inventoryExplorer.ExplorerCommandObservers["ConfigureDiscoveryCommand"].Remove(configureDiscoveryToolStripButton);
                _inventoryExplorer.ExplorerCommandObservers["DiscoverAssetsNowCommand"].Remove(discoverAssetsNowToolStripButton);
                _inventoryExplorer.ExplorerCommandObservers["ManageDiscoveredAssets"].Remove(manageDiscoveredAssetsToolStripButton);
                _inventoryExplorer.ExplorerCommandObservers["ManageBarcodeAssets"].Remove(managedBarCodedToolStripButton);
            }
        }

        /// <summary>
        /// Only detaches: with false it removes handlers attached in InitializeComponent, and with
        /// true it does nothing. Each -= builds a new delegate for the same method on this
        /// instance, which equals the subscribed one, so the removal matches.
        /// </summary>
        private void SetUpEventHandlers(bool doAdd)
        {
            if (!doAdd)
            {
                assetToolStripMenuItem.Click -= new EventHandler(assetToolStripMenuItem_Click);
                openToolStripButton.Click -= new EventHandler(openToolStripButton_Click);
                printToolStripButton.Click -= new EventHandler(printToolStripButton_Click);
                copyToolStripButton.Click -= new EventHandler(copyToolStripButton_Click);
                deleteToolStripButton.Click -= new EventHandler(deleteToolStripButton_Click);
                retireToolStripButton.Click -= new EventHandler(retireToolStripButton_Click);
                purgeAuditHistoryToolStripButton.Click -= new EventHandler(purgeAuditHistoryToolStripButton_Click);
                changeToolStripSplitButton.ButtonClick -= new EventHandler(changeToolStripSplitButton_ButtonClick);
                changeAssociatedUserToolStripMenuItem.Click -= new EventHandler(changeAssociatedUserToolStripMenuItem_Click);
                changeAssociatedDepartmentToolStripMenuItem.Click -= new EventHandler(changeAssociatedDepartmentToolStripMenuItem_Click);
                changeAssociatedLocationToolStripMenuItem.Click -= new EventHandler(changeAssociatedLocationToolStripMenuItem_Click);
                takeControlToolStripButton.Click -= new EventHandler(takeControlToolStripButton_Click);
                emailUserToolStripButton.Click -= new EventHandler(emailUserToolStripButton_Click);
                mergeAuditDataToolStripButton.Click -= new EventHandler(mergeAuditDataToolStripButton_Click);
                auditWorkstationsToolStripButton.Click -= new EventHandler(auditWorkstationsToolStripButton_Click);
                manageDiscoveredAssetsToolStripButton.Click -= new EventHandler(manageDiscoveredAssetsToolStripButton_Click);
                helpToolStripButton.Click -= new EventHandler(helpToolStripButton_Click);
                printReportToolStripButton.Click -= new EventHandler(printReportToolStripButton_Click);
            }
        }

        /// <summary>
        /// Exposes the panel's single strip; the getter returns the same instance on every call.
        /// </summary>
        public override BrariVanToolStrip ToolStrip
        {
            get { return inventoryToolStrip; }
        }

        #region Event Handlers

        /// <summary>
        /// Each handler below looks up its key in ExplorerCommands and calls Execute with null, so
        /// any target must come from the command's own state; the keys must match those used in
        /// SetUpCommands.
        /// </summary>
        private void assetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _inventoryExplorer.ExplorerCommands["NewAsset"].Execute(null);
        }

        private void openToolStripButton_Click(object sender, EventArgs e)
        {
            _inventoryExplorer.ExplorerCommands["OpenAsset"].Execute(null);
        }

        private void printToolStripButton_Click(object sender, EventArgs e)
        {
            _inventoryExplorer.ExplorerCommands["PrintAsset"].Execute(null);
        }

        private void printReportToolStripButton_Click(object sender, EventArgs e)
        {
            _inventoryExplorer.ExplorerCommands["SelectReport"].Execute(null);
        }

        private void copyToolStripButton_Click(object sender, EventArgs e)
        {
            _inventoryExplorer.ExplorerCommands["CopyAsset"].Execute(null);
        }

        private void deleteToolStripButton_Click(object sender, EventArgs e)
        {
            _inventoryExplorer.ExplorerCommands["DeleteAsset"].Execute(null);
        }

        private void retireToolStripButton_Click(object sender, EventArgs e)
        {
            _inventoryExplorer.ExplorerCommands["RetireAsset"].Execute(null);
        }

        /// <summary>
        /// Unlike the other handlers, this one passes the key to the explorer's ExecuteCommand
        /// rather than indexing ExplorerCommands directly.
        /// </summary>
        private void purgeAuditHistoryToolStripButton_Click(object sender, EventArgs e)
        {
            _inventoryExplorer.ExecuteCommand("PurgeAuditHistory");
        }

        private void takeControlToolStripButton_Click(object sender, EventArgs e)
        {
            _inventoryExplorer.ExplorerCommands["TakeRemoteControl"].Execute(null);
        }

        private void emailUserToolStripButton_Click(object sender, EventArgs e)
        {
            _inventoryExplorer.ExplorerCommands["EmailAssetUser"].Execute(null);
        }

        private void mergeAuditDataToolStripButton_Click(object sender, EventArgs e)
        {
            _inventoryExplorer.ExplorerCommands["MergeAuditData"].Execute(null);
        }

        private void auditWorkstationsToolStripButton_Click(object sender, EventArgs e)
        {
            _inventoryExplorer.ExplorerCommands["AuditWorkstations"].Execute(null);
        }

        private void configureDiscoveryToolStripButton_Click(object sender, EventArgs e)
        {
            _inventoryExplorer.ExplorerCommands["ConfigureDiscoveryCommand"].Execute(null);
        }

        private void discoverAssetsNowToolStripButton_Click(object sender, EventArgs e)
        {
            _inventoryExplorer.ExplorerCommands["DiscoverAssetsNowCommand"].Execute(null);
        }

        private void manageDiscoveredAssetsToolStripButton_Click(object sender, EventArgs e)
        {
            _inventoryExplorer.ExplorerCommands["ManageDiscoveredAssets"].Execute(null);
        }

        private void managedBarCodedToolStripButton_Click(object sender, EventArgs e)
        {
            _inventoryExplorer.ExplorerCommands["ManageBarcodeAssets"].Execute(null);
        }

        private void changeAssociatedUserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _inventoryExplorer.ExplorerCommands["ChangeAssetUser"].Execute(null);
        }

        private void changeAssociatedDepartmentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _inventoryExplorer.ExplorerCommands["ChangeAssetDepartment"].Execute(null);
        }

        private void changeAssociatedLocationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _inventoryExplorer.ExplorerCommands["ChangeAssetLocation"].Execute(null);
        }

        /// <summary>
        /// The "ChangeAssetType" key has no observer registration in SetUpCommands, so this click
        /// is the panel's only link to that command.
        /// </summary>
        private void changeAssetTypeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _inventoryExplorer.ExplorerCommands["ChangeAssetType"].Execute(null);
        }

        /// <summary>
        /// Goes straight to the explorer rather than through a named command, and the help button
        /// has no observer entry.
        /// </summary>
        private void helpToolStripButton_Click(object sender, EventArgs e)
        {
            _inventoryExplorer.OnHelp();
        }

        /// <summary>
        /// Clicking the main part of the Change split button only opens its list, so the user must
        /// then pick one of the four items; the null check skips this when no drop-down exists.
        /// </summary>
        private void changeToolStripSplitButton_ButtonClick(object sender, EventArgs e)
        {
            if (changeToolStripSplitButton.DropDown != null)
            {
                changeToolStripSplitButton.DropDown.Show();
            }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// The order matters: CleanupPanelResources runs first. Observers are then removed and
        /// handlers detached while _inventoryExplorer is still set, because SetUpCommands
        /// dereferences it. The reference is cleared only after that, and base.Dispose() runs last.
        /// </summary>
        public void Dispose()
        {
            CleanupPanelResources();

            SetUpCommands(false);
            SetUpEventHandlers(false);

            _inventoryExplorer = null;

            base.Dispose();
        }

        #endregion

        /// <summary>
        /// Releases the designer container only when disposing is true, then always calls the base
        /// implementation, even when components is null.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every item and sets its icon, text and size, plus the SettingsKey of the two
        /// split buttons and the strip, then attaches the Click handlers. It creates 18
        /// MetadataLeaf entries, each tying one strip item to an integer id. These are added to the
        /// strip and to a MetadataContainer for the strip; that container goes into the panel's
        /// MetadataIds before ConsolidateMetadataIds runs. Saved settings for the two split buttons
        /// and the strip are loaded before EndInit and before layout resumes, so the final layout
        /// pass sees them.
        /// </summary>
        private void InitializeComponent()
        {
            MetadataLeaf metadataLeaf1 = new MetadataLeaf();
            MetadataLeaf metadataLeaf2 = new MetadataLeaf();
            MetadataLeaf metadataLeaf3 = new MetadataLeaf();
            MetadataLeaf metadataLeaf4 = new MetadataLeaf();
            MetadataLeaf metadataLeaf5 = new MetadataLeaf();
            MetadataLeaf metadataLeaf6 = new MetadataLeaf();
            MetadataLeaf metadataLeaf7 = new MetadataLeaf();
            MetadataLeaf metadataLeaf8 = new MetadataLeaf();
            MetadataLeaf metadataLeaf9 = new MetadataLeaf();
            MetadataLeaf metadataLeaf10 = new MetadataLeaf();
            MetadataLeaf metadataLeaf11 = new MetadataLeaf();
            MetadataLeaf metadataLeaf12 = new MetadataLeaf();
            MetadataLeaf metadataLeaf13 = new MetadataLeaf();
            MetadataLeaf metadataLeaf14 = new MetadataLeaf();
            MetadataLeaf metadataLeaf15 = new MetadataLeaf();
            MetadataLeaf metadataLeaf16 = new MetadataLeaf();
            MetadataLeaf metadataLeaf17 = new MetadataLeaf();
            MetadataLeaf metadataLeaf18 = new MetadataLeaf();
            MetadataContainer metadataContainer1 = new MetadataContainer();
            newToolStripSplitButton = new BrariVanToolStripSplitButton();
            assetToolStripMenuItem = new BrariVanToolStripMenuItem();
            openToolStripButton = new BrariVanToolStripButton();
            deleteToolStripButton = new BrariVanToolStripButton();
            printToolStripButton = new BrariVanToolStripButton();
            printReportToolStripButton = new BrariVanToolStripButton();
            copyToolStripButton = new BrariVanToolStripButton();
            takeControlToolStripButton = new BrariVanToolStripButton();
            changeToolStripSplitButton = new BrariVanToolStripSplitButton();
            changeAssociatedUserToolStripMenuItem = new BrariVanToolStripMenuItem();
            changeAssociatedDepartmentToolStripMenuItem = new BrariVanToolStripMenuItem();
            changeAssociatedLocationToolStripMenuItem = new BrariVanToolStripMenuItem();
            changeAssetTypeToolStripMenuItem = new BrariVanToolStripMenuItem();
            emailUserToolStripButton = new BrariVanToolStripButton();
            mergeAuditDataToolStripButton = new BrariVanToolStripButton();
            auditWorkstationsToolStripButton = new BrariVanToolStripButton();
            configureDiscoveryToolStripButton = new BrariVanToolStripButton();
            discoverAssetsNowToolStripButton = new BrariVanToolStripButton();
            manageDiscoveredAssetsToolStripButton = new BrariVanToolStripButton();
            managedBarCodedToolStripButton = new BrariVanToolStripButton();
            helpToolStripButton = new BrariVanToolStripButton();
            retireToolStripButton = new BrariVanToolStripButton();
            purgeAuditHistoryToolStripButton = new BrariVanToolStripButton();
            inventoryToolStrip = new BrariVanToolStrip();
            toolStripSeparator1 = new ToolStripSeparator();
            toolStripSeparator2 = new ToolStripSeparator();
            toolStripSeparator3 = new ToolStripSeparator();
            toolStripSeparator4 = new ToolStripSeparator();
            toolStripSeparator5 = new ToolStripSeparator();
            ((ISupportInitialize)inventoryToolStrip).BeginInit();
            inventoryToolStrip.SuspendLayout();
            SuspendLayout();
            //
            // newToolStripSplitButton
            //
            newToolStripSplitButton.DefaultItem = assetToolStripMenuItem;
            newToolStripSplitButton.DropDownItems.AddRange(new ToolStripItem[] { assetToolStripMenuItem });
            newToolStripSplitButton.Image = Resources.asset_new;
            newToolStripSplitButton.ImageTransparentColor = Color.Magenta;
            newToolStripSplitButton.Name = "newToolStripSplitButton";
            newToolStripSplitButton.SettingsKey = "InventoryExplorerStandardToolStripPanel.newToolStripSplitButton";
            newToolStripSplitButton.Size = new Size(90, 22);
            newToolStripSplitButton.Text = "New Asset";
            //
            // assetToolStripMenuItem
            //
            assetToolStripMenuItem.Image = Resources.asset_new;
            assetToolStripMenuItem.Name = "assetToolStripMenuItem";
            assetToolStripMenuItem.Size = new Size(136, 22);
            assetToolStripMenuItem.Text = "New Asset";
            assetToolStripMenuItem.Click += new EventHandler(assetToolStripMenuItem_Click);
            //
            // openToolStripButton
            //
            openToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            openToolStripButton.Image = Resources.Open_16x16;
            openToolStripButton.ImageTransparentColor = Color.Magenta;
            openToolStripButton.Name = "openToolStripButton";
            openToolStripButton.Size = new Size(23, 22);
            openToolStripButton.Text = "Edit Asset";
            openToolStripButton.Click += new EventHandler(openToolStripButton_Click);
            //
            // deleteToolStripButton
            //
            deleteToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            deleteToolStripButton.Image = Resources.asset_detail_delete;
            deleteToolStripButton.ImageTransparentColor = Color.Magenta;
            deleteToolStripButton.Name = "deleteToolStripButton";
            deleteToolStripButton.Size = new Size(23, 22);
            deleteToolStripButton.Text = "Delete Asset";
            deleteToolStripButton.Click += new EventHandler(deleteToolStripButton_Click);
            //
            // printToolStripButton
            //
            printToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            printToolStripButton.Image = Resources.asset_detail_print;
            printToolStripButton.ImageTransparentColor = Color.Magenta;
            printToolStripButton.Name = "printToolStripButton";
            printToolStripButton.Size = new Size(23, 22);
            printToolStripButton.Text = "Print Asset";
            printToolStripButton.Click += new EventHandler(printToolStripButton_Click);
            //
            // printReportToolStripButton
            //
            printReportToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            printReportToolStripButton.Image = Resources.printerreport_16;
            printReportToolStripButton.ImageTransparentColor = Color.Magenta;
            printReportToolStripButton.Name = "printReportToolStripButton";
            printReportToolStripButton.Size = new Size(23, 22);
            printReportToolStripButton.Text = "Print Report...";
            printReportToolStripButton.Click += new EventHandler(printReportToolStripButton_Click);
            //
            // copyToolStripButton
            //
            copyToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            copyToolStripButton.Image = Resources.asset_copy;
            copyToolStripButton.ImageTransparentColor = Color.Magenta;
            copyToolStripButton.Name = "copyToolStripButton";
            copyToolStripButton.Size = new Size(23, 22);
            copyToolStripButton.Text = "Copy Asset";
            copyToolStripButton.Click += new EventHandler(copyToolStripButton_Click);
            //
            // takeControlToolStripButton
            //
            takeControlToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            takeControlToolStripButton.Image = Resources.asset_detail_takecontrol;
            takeControlToolStripButton.ImageTransparentColor = Color.Magenta;
            takeControlToolStripButton.Name = "takeControlToolStripButton";
            takeControlToolStripButton.Size = new Size(23, 22);
            takeControlToolStripButton.Text = "Take Control";
            takeControlToolStripButton.Click += new EventHandler(takeControlToolStripButton_Click);
            //
            // changeToolStripSplitButton
            //
            changeToolStripSplitButton.DefaultItem = changeAssociatedUserToolStripMenuItem;
            changeToolStripSplitButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            changeToolStripSplitButton.DropDownItems.AddRange(new ToolStripItem[] {
                changeAssociatedUserToolStripMenuItem,
                changeAssociatedDepartmentToolStripMenuItem,
                changeAssociatedLocationToolStripMenuItem,
                changeAssetTypeToolStripMenuItem });
            changeToolStripSplitButton.Image = Resources.changeuser_16_16x16;
            changeToolStripSplitButton.ImageTransparentColor = Color.Magenta;
            changeToolStripSplitButton.Name = "changeToolStripSplitButton";
            changeToolStripSplitButton.SettingsKey = "InventoryExplorerStandardToolStripPanel.changeToolStripSplitButton";
            changeToolStripSplitButton.Size = new Size(140, 22);
            changeToolStripSplitButton.Text = "Change Associated User";
            changeToolStripSplitButton.ButtonClick += new EventHandler(changeToolStripSplitButton_ButtonClick);
            //
            // changeAssociatedUserToolStripMenuItem
            //
            changeAssociatedUserToolStripMenuItem.Image = Resources.changeuser_16_16x16;
            changeAssociatedUserToolStripMenuItem.Name = "changeAssociatedUserToolStripMenuItem";
            changeAssociatedUserToolStripMenuItem.Size = new Size(237, 22);
            changeAssociatedUserToolStripMenuItem.Text = "Change Associated User";
            changeAssociatedUserToolStripMenuItem.Click += new EventHandler(changeAssociatedUserToolStripMenuItem_Click);
            //
            // changeAssociatedDepartmentToolStripMenuItem
            //
            changeAssociatedDepartmentToolStripMenuItem.Image = Resources.changedepartment_16_16x16;
            changeAssociatedDepartmentToolStripMenuItem.Name = "changeAssociatedDepartmentToolStripMenuItem";
            changeAssociatedDepartmentToolStripMenuItem.Size = new Size(237, 22);
            changeAssociatedDepartmentToolStripMenuItem.Text = "Change Associated Department";
            changeAssociatedDepartmentToolStripMenuItem.Click += new EventHandler(changeAssociatedDepartmentToolStripMenuItem_Click);
            //
            // changeAssociatedLocationToolStripMenuItem
            //
            changeAssociatedLocationToolStripMenuItem.Image = Resources.changelocation_16_16x16;
            changeAssociatedLocationToolStripMenuItem.Name = "changeAssociatedLocationToolStripMenuItem";
            changeAssociatedLocationToolStripMenuItem.Size = new Size(237, 22);
            changeAssociatedLocationToolStripMenuItem.Text = "Change Associated Location";
            changeAssociatedLocationToolStripMenuItem.Click += new EventHandler(changeAssociatedLocationToolStripMenuItem_Click);
            //
            // changeAssetTypeToolStripMenuItem
            //
            changeAssetTypeToolStripMenuItem.Image = Resources.ChangeAssetType;
            changeAssetTypeToolStripMenuItem.Name = "changeAssetTypeToolStripMenuItem";
            changeAssetTypeToolStripMenuItem.Size = new Size(237, 22);
            changeAssetTypeToolStripMenuItem.Text = "Change Asset Type";
            changeAssetTypeToolStripMenuItem.Click += new EventHandler(changeAssetTypeToolStripMenuItem_Click);
            //
            // emailUserToolStripButton
            //
            emailUserToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            emailUserToolStripButton.Image = Resources.asset_detail_emailuser;
            emailUserToolStripButton.ImageTransparentColor = Color.Magenta;
            emailUserToolStripButton.Name = "emailUserToolStripButton";
            emailUserToolStripButton.Size = new Size(23, 22);
            emailUserToolStripButton.Text = "Email Asset User";
            emailUserToolStripButton.Click += new EventHandler(emailUserToolStripButton_Click);
            //
            // mergeAuditDataToolStripButton
            //
            mergeAuditDataToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            mergeAuditDataToolStripButton.Image = Resources.audit_mergeauditdata;
            mergeAuditDataToolStripButton.ImageTransparentColor = Color.Magenta;
            mergeAuditDataToolStripButton.Name = "mergeAuditDataToolStripButton";
            mergeAuditDataToolStripButton.Size = new Size(23, 22);
            mergeAuditDataToolStripButton.Text = "Merge Audit Data";
            mergeAuditDataToolStripButton.Click += new EventHandler(mergeAuditDataToolStripButton_Click);
            //
            // auditWorkstationsToolStripButton
            //
            auditWorkstationsToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            auditWorkstationsToolStripButton.Image = Resources.AuditWorkstations_16x16;
            auditWorkstationsToolStripButton.ImageTransparentColor = Color.Magenta;
            auditWorkstationsToolStripButton.Name = "auditWorkstationsToolStripButton";
            auditWorkstationsToolStripButton.Size = new Size(23, 22);
            auditWorkstationsToolStripButton.Text = "Audit Workstations";
            auditWorkstationsToolStripButton.Click += new EventHandler(auditWorkstationsToolStripButton_Click);
            //
            // configureDiscoveryToolStripButton
            //
            configureDiscoveryToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            configureDiscoveryToolStripButton.Image = Resources.configurediscovery_16;
            configureDiscoveryToolStripButton.ImageTransparentColor = Color.Magenta;
            configureDiscoveryToolStripButton.Name = "configureDiscoveryToolStripButton";
            configureDiscoveryToolStripButton.Size = new Size(23, 22);
            configureDiscoveryToolStripButton.Text = "Configure Discovery";
            configureDiscoveryToolStripButton.Click += new EventHandler(configureDiscoveryToolStripButton_Click);
            //
            // discoverAssetsNowToolStripButton
            //
            discoverAssetsNowToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            discoverAssetsNowToolStripButton.Image = Resources.discoverassests_16;
            discoverAssetsNowToolStripButton.ImageTransparentColor = Color.Magenta;
            discoverAssetsNowToolStripButton.Name = "discoverAssetsNowToolStripButton";
            discoverAssetsNowToolStripButton.Size = new Size(23, 22);
            discoverAssetsNowToolStripButton.Text = "Discover Assets Now";
            discoverAssetsNowToolStripButton.Click += new EventHandler(discoverAssetsNowToolStripButton_Click);
            //
            // manageDiscoveredAssetsToolStripButton
            //
            manageDiscoveredAssetsToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            manageDiscoveredAssetsToolStripButton.Image = Resources.inventory_managediscoveredassets;
            manageDiscoveredAssetsToolStripButton.ImageTransparentColor = Color.Magenta;
            manageDiscoveredAssetsToolStripButton.Name = "manageDiscoveredAssetsToolStripButton";
            manageDiscoveredAssetsToolStripButton.Size = new Size(23, 22);
            manageDiscoveredAssetsToolStripButton.Text = "Manage Discovered Assets";
            manageDiscoveredAssetsToolStripButton.Click += new EventHandler(manageDiscoveredAssetsToolStripButton_Click);
            //
            // managedBarCodedToolStripButton
            //
            managedBarCodedToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            managedBarCodedToolStripButton.Image = Resources.inventory_managebarcodedassets;
            managedBarCodedToolStripButton.ImageTransparentColor = Color.Magenta;
            managedBarCodedToolStripButton.Name = "managedBarCodedToolStripButton";
            managedBarCodedToolStripButton.Size = new Size(23, 22);
            managedBarCodedToolStripButton.Text = "Managed Bar Coded Assets";
            managedBarCodedToolStripButton.Click += new EventHandler(managedBarCodedToolStripButton_Click);
            //
            // helpToolStripButton
            //
            helpToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            helpToolStripButton.Image = Resources.asset_detail_help;
            helpToolStripButton.ImageTransparentColor = Color.Magenta;
            helpToolStripButton.Name = "helpToolStripButton";
            helpToolStripButton.Size = new Size(23, 22);
            helpToolStripButton.Text = "Help";
            helpToolStripButton.Click += new EventHandler(helpToolStripButton_Click);
            //
            // retireToolStripButton
            //
            retireToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            retireToolStripButton.Image = Resources.Recycle_16x16;
            retireToolStripButton.ImageTransparentColor = Color.Magenta;
            retireToolStripButton.Name = "retireToolStripButton";
            retireToolStripButton.Size = new Size(23, 22);
            retireToolStripButton.Text = "Retire Asset";
            retireToolStripButton.Click += new EventHandler(retireToolStripButton_Click);
            //
            // purgeAuditHistoryToolStripButton
            //
            purgeAuditHistoryToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            purgeAuditHistoryToolStripButton.Image = Resources.PurgeHistory_16x16;
            purgeAuditHistoryToolStripButton.ImageTransparentColor = Color.Magenta;
            purgeAuditHistoryToolStripButton.Name = "purgeAuditHistoryToolStripButton";
            purgeAuditHistoryToolStripButton.Size = new Size(23, 22);
            purgeAuditHistoryToolStripButton.Text = "Purge Audit History";
            purgeAuditHistoryToolStripButton.Click += new EventHandler(purgeAuditHistoryToolStripButton_Click);
            //
            // inventoryToolStrip
            //
            inventoryToolStrip.Dock = DockStyle.None;
            inventoryToolStrip.Items.AddRange(new ToolStripItem[] {
                newToolStripSplitButton,
                openToolStripButton,
                deleteToolStripButton,
                retireToolStripButton,
                toolStripSeparator1,
                printToolStripButton,
                printReportToolStripButton,
                copyToolStripButton,
                takeControlToolStripButton,
                toolStripSeparator2,
                changeToolStripSplitButton,
                toolStripSeparator3,
                emailUserToolStripButton,
                toolStripSeparator4,
                mergeAuditDataToolStripButton,
                auditWorkstationsToolStripButton,
                purgeAuditHistoryToolStripButton,
                configureDiscoveryToolStripButton,
                discoverAssetsNowToolStripButton,
                manageDiscoveredAssetsToolStripButton,
                managedBarCodedToolStripButton,
                toolStripSeparator5,
                helpToolStripButton });
            inventoryToolStrip.Location = new Point(0, 0);
            metadataLeaf1.ComponentName = null;
            metadataLeaf1.Id = -1;
            metadataLeaf1.ThisComponent = newToolStripSplitButton;
            metadataLeaf2.ComponentName = null;
            metadataLeaf2.Id = 568;
            metadataLeaf2.ThisComponent = openToolStripButton;
            metadataLeaf3.ComponentName = null;
            metadataLeaf3.Id = 571;
            metadataLeaf3.ThisComponent = deleteToolStripButton;
            metadataLeaf4.ComponentName = null;
            metadataLeaf4.Id = 569;
            metadataLeaf4.ThisComponent = printToolStripButton;
            metadataLeaf5.ComponentName = null;
            metadataLeaf5.Id = 5026;
            metadataLeaf5.ThisComponent = printReportToolStripButton;
            metadataLeaf6.ComponentName = null;
            metadataLeaf6.Id = 570;
            metadataLeaf6.ThisComponent = copyToolStripButton;
            metadataLeaf7.ComponentName = null;
            metadataLeaf7.Id = 576;
            metadataLeaf7.ThisComponent = takeControlToolStripButton;
            metadataLeaf8.ComponentName = null;
            metadataLeaf8.Id = 572;
            metadataLeaf8.ThisComponent = changeToolStripSplitButton;
            metadataLeaf9.ComponentName = null;
            metadataLeaf9.Id = 579;
            metadataLeaf9.ThisComponent = emailUserToolStripButton;
            metadataLeaf10.ComponentName = null;
            metadataLeaf10.Id = 581;
            metadataLeaf10.ThisComponent = mergeAuditDataToolStripButton;
            metadataLeaf11.ComponentName = null;
            metadataLeaf11.Id = 582;
            metadataLeaf11.ThisComponent = auditWorkstationsToolStripButton;
            metadataLeaf12.ComponentName = null;
            metadataLeaf12.Id = 4884;
            metadataLeaf12.ThisComponent = configureDiscoveryToolStripButton;
            metadataLeaf13.ComponentName = null;
            metadataLeaf13.Id = 4885;
            metadataLeaf13.ThisComponent = discoverAssetsNowToolStripButton;
            metadataLeaf14.ComponentName = null;
            metadataLeaf14.Id = 583;
            metadataLeaf14.ThisComponent = manageDiscoveredAssetsToolStripButton;
            metadataLeaf15.ComponentName = null;
            metadataLeaf15.Id = 4826;
            metadataLeaf15.ThisComponent = managedBarCodedToolStripButton;
            metadataLeaf16.ComponentName = null;
            metadataLeaf16.Id = 584;
            metadataLeaf16.ThisComponent = helpToolStripButton;
            metadataLeaf17.ComponentName = null;
            metadataLeaf17.Id = 8519;
            metadataLeaf17.ThisComponent = retireToolStripButton;
            metadataLeaf18.ComponentName = null;
            metadataLeaf18.Id = 9201;
            metadataLeaf18.ThisComponent = purgeAuditHistoryToolStripButton;
            inventoryToolStrip.MetadataIds.Add(metadataLeaf1);
            inventoryToolStrip.MetadataIds.Add(metadataLeaf2);
            inventoryToolStrip.MetadataIds.Add(metadataLeaf3);
            inventoryToolStrip.MetadataIds.Add(metadataLeaf4);
            inventoryToolStrip.MetadataIds.Add(metadataLeaf5);
            inventoryToolStrip.MetadataIds.Add(metadataLeaf6);
            inventoryToolStrip.MetadataIds.Add(metadataLeaf7);
            inventoryToolStrip.MetadataIds.Add(metadataLeaf8);
            inventoryToolStrip.MetadataIds.Add(metadataLeaf9);
            inventoryToolStrip.MetadataIds.Add(metadataLeaf10);
            inventoryToolStrip.MetadataIds.Add(metadataLeaf11);
            inventoryToolStrip.MetadataIds.Add(metadataLeaf12);
            inventoryToolStrip.MetadataIds.Add(metadataLeaf13);
            inventoryToolStrip.MetadataIds.Add(metadataLeaf14);
            inventoryToolStrip.MetadataIds.Add(metadataLeaf15);
            inventoryToolStrip.MetadataIds.Add(metadataLeaf16);
            inventoryToolStrip.MetadataIds.Add(metadataLeaf17);
            inventoryToolStrip.MetadataIds.Add(metadataLeaf18);
            inventoryToolStrip.Name = "inventoryToolStrip";
            inventoryToolStrip.SettingsKey = "InventoryToolbar.toolStripContainer.inventoryToolStrip";
            inventoryToolStrip.Size = new Size(617, 25);
            inventoryToolStrip.TabIndex = 0;
            inventoryToolStrip.Text = "Standard Toolbar";
            inventoryToolStrip.ToolStripMetadataId = 535;
            //
            // toolStripSeparator1
            //
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(6, 25);
            //
            // toolStripSeparator2
            //
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(6, 25);
            //
            // toolStripSeparator3
            //
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new Size(6, 25);
            //
            // toolStripSeparator4
            //
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new Size(6, 25);
            //
            // toolStripSeparator5
            //
            toolStripSeparator5.Name = "toolStripSeparator5";
            toolStripSeparator5.Size = new Size(6, 25);
            //
            // InventoryExplorerStandardToolStripPanel
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(inventoryToolStrip);
            metadataContainer1.ComponentName = "inventoryToolStrip";
            metadataContainer1.MetadataIds.Add(metadataLeaf1);
            metadataContainer1.MetadataIds.Add(metadataLeaf2);
            metadataContainer1.MetadataIds.Add(metadataLeaf3);
            metadataContainer1.MetadataIds.Add(metadataLeaf4);
            metadataContainer1.MetadataIds.Add(metadataLeaf5);
            metadataContainer1.MetadataIds.Add(metadataLeaf6);
            metadataContainer1.MetadataIds.Add(metadataLeaf7);
            metadataContainer1.MetadataIds.Add(metadataLeaf8);
            metadataContainer1.MetadataIds.Add(metadataLeaf9);
            metadataContainer1.MetadataIds.Add(metadataLeaf10);
            metadataContainer1.MetadataIds.Add(metadataLeaf11);
            metadataContainer1.MetadataIds.Add(metadataLeaf12);
            metadataContainer1.MetadataIds.Add(metadataLeaf13);
            metadataContainer1.MetadataIds.Add(metadataLeaf14);
            metadataContainer1.MetadataIds.Add(metadataLeaf15);
            metadataContainer1.MetadataIds.Add(metadataLeaf16);
            metadataContainer1.MetadataIds.Add(metadataLeaf17);
            metadataContainer1.MetadataIds.Add(metadataLeaf18);
            metadataContainer1.ThisComponent = inventoryToolStrip;
            MetadataIds.Add(metadataContainer1);
            Name = "InventoryExplorerStandardToolStripPanel";
            Size = new Size(639, 41);
            this.ConsolidateMetadataIds();
            ((IPersistComponentSettings)newToolStripSplitButton).LoadComponentSettings();
            ((IPersistComponentSettings)changeToolStripSplitButton).LoadComponentSettings();
            ((IPersistComponentSettings)inventoryToolStrip).LoadComponentSettings();
            ((ISupportInitialize)inventoryToolStrip).EndInit();
            inventoryToolStrip.ResumeLayout(false);
            inventoryToolStrip.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
