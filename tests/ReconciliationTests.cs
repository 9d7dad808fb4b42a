using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.WinForms.Common;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Core.BOM.Inventory;
using Xunit;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory.Tests
{
    /// <summary>
    /// Asset reconciliation (jobs A22-A25): the AssetReconciliation window opened from the explorer's
    /// Tools commands, its New / Matched / Missing / Ignored panels, its report, discovery and its
    /// console link.
    /// </summary>
    public class ReconciliationTests
    {
        static ReconciliationTests()
        {
            // The program runs before any dialog answer is registered.
            Assert.NotNull(Ui.Explorer);
        }

        private static InventoryExplorer Explorer
        {
            get { return (InventoryExplorer)Ui.Explorer; }
        }

        // A24 New panel: a device whose type is changed to Printer is added to the inventory as a printer,
        // another is ignored; a device without type is listed as unidentified.
        [Fact]
        public void NewDevicesAreAddedToInventoryOrIgnored()
        {
            string added = Db.Unique("tr-add");
            string ignored = Db.Unique("tr-ign");
            int addedId = NewDevice(added, SystemAssetTypes.Workstation, null);
            int ignoredId = NewDevice(ignored, SystemAssetTypes.Workstation, null);
            int unidentifiedId = NewDevice(Db.Unique("tr-uid"), null, null);

            Reconcile("ManageDiscoveredAssets", form =>
            {
                AssetReconciliationPanel panel = Panel(form, "AssetReconciliationNewPanel");
                Ui.Answer<AssetTypeSelectionDialog>(d =>
                {
                    BrariVanTreeList tree = Ui.Find<BrariVanTreeList>(d);
                    tree.FocusedNode = Ui.Nodes(tree).First(n => ((BrariVan.Core.BOM.Inventory.AssetType)n.Tag).Id == SystemAssetTypes.Printer);
                    Ui.Click(d, "OK");
                });
                Choose(panel, "DeviceId", addedId, "Change Asset Type...");
                Choose(panel, "DeviceId", addedId, "Add to Inventory");
                Choose(panel, "DeviceId", ignoredId, "Ignore future scans");
                Assert.True(panel.ReconciliationGrid.ActiveView.GetRowHandleByValue("DeviceId", unidentifiedId) < 0);
                form.ActiveTabIndex = 3;
                Row(Panel(form, "AssetReconciliationUnidentifiedPanel"), "DeviceId", unidentifiedId);
                Ui.Click(form, "OK");
            });

            var row = Db.Query("SELECT d.\"STATE\", w.\"COMPNAME\", w.\"ASSETTYPEID\" FROM \"SCANNED_DEVICE\" d " +
                               "JOIN \"WORKSTAT\" w ON w.\"WS_NUM\" = d.\"WS_NUM\" WHERE d.\"SCANNED_DEVICE_ID\" = @p0", addedId).Rows;
            Assert.Single(row);
            Assert.Equal(added, row[0]["COMPNAME"]);
            Assert.Equal(SystemAssetTypes.Printer, Convert.ToInt32(row[0]["ASSETTYPEID"]));
            Assert.Equal(2, Convert.ToInt32(row[0]["STATE"]));
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("SELECT \"STATE\" FROM \"SCANNED_DEVICE\" WHERE \"SCANNED_DEVICE_ID\" = @p0", ignoredId)));
        }

        // A24 New panel: "Match to existing asset..." picks the asset in the search dialog.
        [Fact]
        public void ANewDeviceIsMatchedToTheAssetChosenInTheSearch()
        {
            string assetName = Db.Unique("tr-asset");
            int assetId = Db.NewAsset(assetName);
            int deviceId = NewDevice(Db.Unique("tr-dev"), SystemAssetTypes.Workstation, null);

            Reconcile("ManageDiscoveredAssets", form =>
            {
                AssetReconciliationPanel panel = Panel(form, "AssetReconciliationNewPanel");
                AnswerAssetSearch(assetName);
                Choose(panel, "DeviceId", deviceId, "Match to existing asset...");
                Assert.Equal(assetId, Convert.ToInt32(Cell(panel, "DeviceId", deviceId, "AssetId")));
                Ui.Click(form, "OK");
            });

            AssertDevice(deviceId, 2, assetId);
        }

        // A24 Matched panel: accept a changed match, match another device to a different asset, unlink a third.
        [Fact]
        public void MatchedDevicesAreAcceptedMovedOrUnlinked()
        {
            int first = Db.NewAsset(Db.Unique("tr-m1"));
            int second = Db.NewAsset(Db.Unique("tr-m2"));
            int third = Db.NewAsset(Db.Unique("tr-m3"));
            string otherName = Db.Unique("tr-m4");
            int other = Db.NewAsset(otherName);
            int accepted = NewDevice(Db.Unique("tr-acc"), SystemAssetTypes.Workstation, first);
            int moved = NewDevice(Db.Unique("tr-mov"), SystemAssetTypes.Workstation, second);
            int unlinked = NewDevice(Db.Unique("tr-unl"), SystemAssetTypes.Workstation, third);

            Reconcile("ManageDiscoveredAssets", form =>
            {
                form.ActiveTabIndex = 1;
                AssetReconciliationPanel panel = Panel(form, "AssetReconciliationMatchedPanel");
                Choose(panel, "DeviceId", accepted, "Accept");
                AnswerAssetSearch(otherName);
                Choose(panel, "DeviceId", moved, "Match to another asset...");
                Choose(panel, "DeviceId", unlinked, "Unlink scan and asset");
                Ui.Click(form, "OK");
            });

            AssertDevice(accepted, 2, first);
            AssertDevice(moved, 2, other);
            AssertDevice(unlinked, 0, null);
        }

        // A24 Missing panel (time frame filter) and Ignored panel: ignore a missing asset, remove another
        // (delete dialog), then resume the ignored asset; an ignored device is resumed too.
        [Fact]
        public void MissingAssetsAreIgnoredOrRemovedAndIgnoredAssetsAndDevicesResumed()
        {
            int asset = Db.NewAsset(Db.Unique("tr-miss"));
            int removed = Db.NewAsset(Db.Unique("tr-rem"));
            int device = NewDevice(Db.Unique("tr-igd"), SystemAssetTypes.Workstation, null);
            Db.Execute("UPDATE \"SCANNED_DEVICE\" SET \"STATE\" = 1 WHERE \"SCANNED_DEVICE_ID\" = @p0", device);
            int seen = Db.NewAsset(Db.Unique("tr-seen"));
            int lastWeek = Db.NewAsset(Db.Unique("tr-week"));
            Db.Execute("UPDATE \"SCANNED_DEVICE\" SET \"STATE\" = 2 WHERE \"SCANNED_DEVICE_ID\" IN (@p0, @p1)", NewDevice(Db.Unique("tr-s"), 7, seen), NewDevice(Db.Unique("tr-w"), 7, lastWeek));
            Db.Execute("UPDATE \"SCANNED_DEVICE\" SET \"LAST_SCAN_DATE\" = now() - interval '8 days' WHERE \"WS_NUM\" = @p0", lastWeek);

            Reconcile("ManageDiscoveredAssets", form =>
            {
                form.ActiveTabIndex = 2;
                AssetReconciliationPanel panel = Panel(form, "AssetReconciliationMissingPanel");
                // Not scanned in the last day: the asset scanned a week ago, not the one scanned now.
                Row(panel, "AssetId", lastWeek);
                Assert.True(panel.ReconciliationGrid.ActiveView.GetRowHandleByValue("AssetId", seen) < 0);
                Ui.Find<ComboBox>(panel).SelectedIndex = 3;
                Assert.True(panel.ReconciliationGrid.ActiveView.GetRowHandleByValue("AssetId", lastWeek) < 0, "scanned within the month");
                Choose(panel, "AssetId", asset, "Always ignore asset");
                Choose(panel, "AssetId", removed, "Remove from Inventory");
                Ui.Answer<DeleteAssetDialog>(d =>
                {
                    Ui.AnswerMessage("Yes");
                    Ui.Click(d, "OK");
                });
                Ui.Click(form, "OK");
            });
            Assert.Equal(3, Convert.ToInt32(Db.Scalar("SELECT \"ASSETSCANPROCESSINGTYPE\" FROM \"WORKSTAT\" WHERE \"WS_NUM\" = @p0", asset)));
            Assert.Equal(0L, Convert.ToInt64(Db.Scalar("SELECT count(*) FROM \"WORKSTAT\" WHERE \"WS_NUM\" = @p0", removed)));

            Reconcile("ManageDiscoveredAssets", form =>
            {
                form.ActiveTabIndex = 4;
                AssetReconciliationPanel assets = Panel(form, "AssetReconciliationIgnoredAssetsPanel");
                Choose(assets, "AssetId", asset, "Resume Updates");
                BrariVanTabControl tabs = Ui.Find<BrariVanTabControl>(Panel(form, "AssetReconciliationIgnoredPanel"));
                tabs.SelectedIndex = 1;
                AssetReconciliationPanel devices = Panel(form, "AssetReconciliationIgnoredDevicesPanel");
                Choose(devices, "DeviceId", device, "Resume Updates");
                Ui.Click(form, "OK");
            });
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("SELECT \"ASSETSCANPROCESSINGTYPE\" FROM \"WORKSTAT\" WHERE \"WS_NUM\" = @p0", asset)));
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("SELECT \"STATE\" FROM \"SCANNED_DEVICE\" WHERE \"SCANNED_DEVICE_ID\" = @p0", device)));
        }

        // A24 report: "Print Report..." asks the reporting module for the discovered assets report.
        [Fact]
        public void ThePrintReportButtonRequestsTheDiscoveredAssetsReport()
        {
            long before = ReportRequests("AD_DiscoveredAssets.rpt");
            Reconcile("ManageDiscoveredAssets", form =>
            {
                Ui.Click(form, "Print Report...");
                Ui.Click(form, "Cancel");
            });
            Assert.True(ReportRequests("AD_DiscoveredAssets.rpt") > before);
        }

        // A25: bar-code captures; a new tag is marked for creation, a tag equal to an asset's identifier is matched.
        [Fact]
        public void BarCodeCapturesAreAddedOrMatchedToTheAssetWithTheirTag()
        {
            string tag = Db.Unique("tr-tag");
            string identifier = Db.Unique("tr-bcid");
            int asset = Db.NewAsset(identifier);
            int newCapture = NewCapture(tag, SystemAssetTypes.Workstation);
            // A second new one: the New tab's rows (group row first) are more than its grid shows while it loads.
            NewCapture(Db.Unique("tr-tag"), SystemAssetTypes.Workstation);
            int knownCapture = NewCapture(identifier, null);

            // More captures than licensed devices: the window warns first.
            Ui.AnswerMessage("OK");
            Reconcile("ManageBarcodeAssets", form =>
            {
                AssetReconciliationPanel panel = Panel(form, "AssetReconciliationNewPanel");
                // The tab groups the captures by their match group, whose group row is drawn from its value (1: a new asset).
                Assert.True(panel.ReconciliationGrid.ActiveView.IsGroupRow(-1));
                Assert.Equal(1, Convert.ToInt32(panel.ReconciliationGrid.ActiveView.GetRowCellValue(-1, "MatchGroupId")));
                Choose(panel, "BarCodeDeviceId", newCapture, "Add to Inventory");
                Assert.Equal(asset, Convert.ToInt32(Db.Scalar("SELECT \"WS_NUM\" FROM \"ASSET_TAG_CAPTURE_LOG\" WHERE \"ID\" = @p0", knownCapture)));
                form.ActiveTabIndex = 1;
                Choose(Panel(form, "AssetReconciliationMatchedPanel"), "BarCodeDeviceId", knownCapture, "Accept");
                Ui.Click(form, "OK");
            });

            var created = Db.Query("SELECT \"ACTION\", \"AssetTypeId\" FROM \"ASSET_TAG_CAPTURE_LOG\" WHERE \"ID\" = @p0", newCapture).Rows[0];
            Assert.Equal(1, Convert.ToInt32(created["ACTION"]));
            Assert.Equal(SystemAssetTypes.Workstation, Convert.ToInt32(created["AssetTypeId"]));
            var matched = Db.Query("SELECT \"ACTION\", \"WS_NUM\" FROM \"ASSET_TAG_CAPTURE_LOG\" WHERE \"ID\" = @p0", knownCapture).Rows[0];
            Assert.Equal(1, Convert.ToInt32(matched["ACTION"]));
            Assert.Equal(asset, Convert.ToInt32(matched["WS_NUM"]));
        }

        // A23: Discover Assets Now records a discovery request; when the service reports it finished, the
        // reconciliation window opens with the device it found.
        [Fact]
        public void DiscoverAssetsNowRequestsADiscoveryThenShowsTheFoundDevices()
        {
            string name = Db.Unique("tr-found");
            long before = Convert.ToInt64(Db.Scalar("SELECT coalesce(max(\"Id\"), 0) FROM \"ServiceRequest\""));
            bool shown = false;
            Ui.Answer<AssetDiscoveryProgressDialog>(d =>
            {
                // The discovery service's part: it finds a device and finishes the request.
                NewDevice(name, SystemAssetTypes.Workstation, null);
                Db.Execute("UPDATE \"ServiceRequest\" SET \"State\" = 'Finished' WHERE \"Kind\" = 'AssetDiscovery' AND \"Id\" > @p0", before);
            });
            Ui.Answer(f => f is AssetDiscoveryProgressDialog && Ui.Find<Button>(f, b => b.Text == "Cancel").Enabled, f => f.Close());
            Ui.Answer<AssetReconciliation>(form =>
            {
                shown = Cell(Panel(form, "AssetReconciliationNewPanel"), "DeviceName", name, "DeviceName") != null;
                Ui.Click(form, "Cancel");
            });
            Ui.Run(() => Explorer.ExplorerCommands["DiscoverAssetsNowCommand"].Execute(null));

            Assert.Equal(1L, Convert.ToInt64(Db.Scalar("SELECT count(*) FROM \"ServiceRequest\" WHERE \"Kind\" = 'AssetDiscovery' AND \"Id\" > @p0", before)));
            Assert.True(shown);
        }

        // A22: Configure Discovery opens the administration console at the network discovery page.
        [Fact]
        public void ConfigureDiscoveryOpensTheConsoleAtNetworkDiscovery()
        {
            Ui.Run(() => Explorer.ExplorerCommands["ConfigureDiscoveryCommand"].Execute(null));
            string panel = Ui.Run(() =>
            {
                AdministrationConsole console = DisplayAdministrationConsole.OpenConsole;
                string name = console == null || console.CurrentPanel == null ? null : ((Control)console.CurrentPanel).Name;
                if (console != null)
                {
                    console.Close();
                }
                return name;
            });
            Assert.Equal("NetworkDiscoveryLandingConfigurationPanel", panel);
        }

        // ---- helpers ----

        private static int NewDevice(string name, int? assetTypeId, int? assetId)
        {
            return Convert.ToInt32(Db.Scalar(
                "INSERT INTO \"SCANNED_DEVICE\" (\"NAME\", \"DOMAIN\", \"IP_ADDR\", \"AssetTypeId\", \"WS_NUM\", \"MatchGroupEnum\", \"LAST_SCAN_DATE\") " +
                "VALUES (@p0, 'TRDOMAIN', '10.1.2.3', @p1, @p2, 2, now()) RETURNING \"SCANNED_DEVICE_ID\"", name, assetTypeId, assetId));
        }

        private static int NewCapture(string tag, int? assetTypeId)
        {
            return Convert.ToInt32(Db.Scalar(
                "INSERT INTO \"ASSET_TAG_CAPTURE_LOG\" (\"ASSET_TAG\", \"AssetTypeId\", \"DOMAIN\", \"IP_ADDR\") VALUES (@p0, @p1, 'TRDOMAIN', '10.1.2.4') RETURNING \"ID\"",
                tag, assetTypeId));
        }

        private static void AssertDevice(int deviceId, int state, int? assetId)
        {
            var row = Db.Query("SELECT \"STATE\", \"WS_NUM\" FROM \"SCANNED_DEVICE\" WHERE \"SCANNED_DEVICE_ID\" = @p0", deviceId).Rows[0];
            Assert.Equal(assetId, row["WS_NUM"] is DBNull ? (int?)null : Convert.ToInt32(row["WS_NUM"]));
            Assert.Equal(state, Convert.ToInt32(row["STATE"]));
        }

        private static long ReportRequests(string key)
        {
            return Convert.ToInt64(Db.Scalar("SELECT count(*) FROM \"ReportRequest\" WHERE \"ReportKey\" LIKE @p0", "%" + key + "%"));
        }

        /// Runs the explorer command that opens the reconciliation window and works in it; a failure
        /// inside the window closes it and is rethrown here.
        private static void Reconcile(string command, Action<AssetReconciliation> inWindow)
        {
            Exception failure = null;
            Ui.Answer<AssetReconciliation>(form =>
            {
                try
                {
                    inWindow(form);
                }
                catch (Exception e)
                {
                    failure = e;
                    form.Close();
                }
            });
            Ui.Run(() => Explorer.ExplorerCommands[command].Execute(null));
            if (failure != null)
            {
                throw new Exception("In the reconciliation window: " + failure.Message, failure);
            }
        }

        private static AssetReconciliationPanel Panel(AssetReconciliation form, string name)
        {
            AssetReconciliationPanel panel = form.AssetReconciliationPanels[name];
            Assert.True(panel != null && panel.PanelIsLoaded, name + " is not loaded");
            return panel;
        }

        private static int Row(AssetReconciliationPanel panel, string keyField, object key)
        {
            int handle = panel.ReconciliationGrid.ActiveView.GetRowHandleByValue(keyField, key);
            Assert.True(handle >= 0, "No row " + keyField + " = " + key + " in " + panel.Name);
            return handle;
        }

        private static object Cell(AssetReconciliationPanel panel, string keyField, object key, string field)
        {
            return panel.ReconciliationGrid.ActiveView.GetRowCellValue(Row(panel, keyField, key), field);
        }

        /// Selects the row alone and clicks the item of the grid's context menu, as a user would.
        private static void Choose(AssetReconciliationPanel panel, string keyField, object key, string menuItem)
        {
            int handle = Row(panel, keyField, key);
            var view = panel.ReconciliationGrid.ActiveView;
            view.FocusedRowHandle = handle;
            view.ClearSelection();
            view.SelectRow(handle);
            ToolStripItem item = panel.ReconciliationGrid.ContextMenuStrip.Items.Cast<ToolStripItem>()
                .First(i => i.Text == menuItem);
            Assert.True(item.Enabled, menuItem + " is disabled");
            item.PerformClick();
        }

        /// Answers the asset search dialog: searches the name and takes the single result.
        private static void AnswerAssetSearch(string assetName)
        {
            Ui.Answer<EntitySearchDialog>(d =>
            {
                Ui.Find<TextBox>(d, t => t.Name == "searchTextBox").Text = assetName;
                Ui.Click(d, "Search");
                BrariVanGrid results = Ui.Find<BrariVanGrid>(d);
                results.ActiveView.FocusedRowHandle = 0;
                results.ActiveView.ClearSelection();
                results.ActiveView.SelectRow(0);
                Ui.Click(d, "OK");
            });
        }
    }
}
