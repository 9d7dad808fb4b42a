using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using Xunit;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory.Tests
{
    /// <summary>
    /// The administration console's Inventory panels (jobs C1-C19): each test opens the console as
    /// Tools › Configure Discovery does, picks the panel in its tree, edits it like a user, saves with
    /// the console's Save button and reads the stored settings back from the database.
    /// </summary>
    public class AdminConsoleTests : IDisposable
    {
        // Each test leaves the console closed, its unsaved changes dropped.
        public void Dispose()
        {
            Ui.Run(() =>
            {
                AdministrationConsole open = DisplayAdministrationConsole.OpenConsole;
                if (open != null)
                {
                    open.CancelCurrentPanel();
                    open.Close();
                }
            });
        }

        [Fact]
        public void C1_NetworkDomainsAreListedAndARemovedDomainIsSavedAway()
        {
            string keep = Db.Unique("dom"), drop = Db.Unique("dom");
            AppendLines("NetworkDomainConfigurationHandler", "Domains", keep + ",tech1,pw1", drop + ",tech2,pw2");
            AdministrationConsole console = Open("NetworkDomainsConfigurationPanel");
            Ui.Run(() => Select(Get<ListView>(console, "_networkDomainsBrariVanListView"), drop, "tech2"));
            Ui.AnswerMessage("Yes");
            Ui.Run(() => Press(console, "_removeBrariVanButton"));
            Save(console);
            string saved = Setting("NetworkDomainConfigurationHandler", "Domains");
            Assert.Contains(keep + ",tech1,pw1", saved);
            Assert.DoesNotContain(drop, saved);
        }

        [Fact]
        public void C2_AnIpRangeInOrderAndAnSnmpCommunityAreAddedAndSaved_AReversedRangeIsRefused()
        {
            string net = "10." + new Random().Next(1, 254) + "." + new Random().Next(1, 254) + ".";
            string community = Db.Unique("snmp");
            AdministrationConsole console = Open("IPAddressesAndSNMPOptionsConfigurationPanel");
            string refusal = null;
            bool stayedOpen = false;
            Ui.Answer(f => f.GetType().Name.Contains("MessageBox"), f => { refusal = f.Text; Ui.Click(f, "OK"); });
            Ui.Answer<IPAddressDialog>(d =>
            {
                Get<LabeledIPAddressControl>(d, "StartingIPAddressLabeledIPAddressControl").Text = net + "90";
                Get<LabeledIPAddressControl>(d, "EndingIPAddressLabeledIPAddressControl").Text = net + "10";
                Ui.Click(d, "OK");
                stayedOpen = d.Visible;
                Get<LabeledIPAddressControl>(d, "StartingIPAddressLabeledIPAddressControl").Text = net + "10";
                Get<LabeledIPAddressControl>(d, "EndingIPAddressLabeledIPAddressControl").Text = net + "90";
                Ui.Click(d, "OK");
            });
            Ui.Run(() => Press(console, "_addIpAddressBrariVanButton"));
            Ui.Answer<SNMPCommunitiesDialog>(d =>
            {
                Get<BrariVanLabeledTextBox>(d, "_communityNameBrariVanLabeledTextBox").Text = community;
                Ui.Click(d, "OK");
            });
            Ui.Run(() => Press(console, "_addSnmpCommunityNamesBrariVanButton"));
            Save(console);
            Assert.True(stayedOpen && refusal != null, "the reversed range was accepted");
            Assert.Contains(net + "10-" + net + "90", Setting("IpAddressConfiguration", "IPAddresses").Split('\n'));
            Assert.Contains(community, Setting("SnmpCommunityNameConfiguration", "Communities").Split('\n'));
        }

        [Fact]
        public void C3_OrganizationalUnitsAreListedAndARemovedUnitIsSavedAway()
        {
            string keep = Db.Unique("ou"), drop = Db.Unique("ou");
            AppendLines("OrganizationUnitsConfiguration", "Units", keep + ",admin1,pw1,OU=" + keep + ",DC=example", drop + ",admin2,pw2,OU=" + drop);
            AdministrationConsole console = Open("OrganizationalUnitsConfigurationPanel");
            Ui.Run(() => Select(Get<ListView>(console, "_organizationUnitBrariVanListView"), drop, "admin2"));
            Ui.AnswerMessage("Yes");
            Ui.Run(() => Press(console, "_removeBrariVanButton"));
            Save(console);
            string saved = Setting("OrganizationUnitsConfiguration", "Units");
            Assert.Contains(keep + ",admin1,pw1,OU=" + keep + ",DC=example", saved);
            Assert.DoesNotContain(drop, saved);
        }

        [Fact]
        public void C4_AutomatedDiscoveryScheduleIsSaved_BehindTheDiscoveryServiceLicence()
        {
            AdministrationConsole console = Open("AutomatedScheduleConfigurationPanel", ScheduleConfigurationPanel.GetDescriptor());
            bool enabled = Ui.Run(() =>
            {
                Get<BrariVanLabeledNumericUpDown>(console, "scanTimeNumericUpDownControl").Value = 37;
                return Toggle(console, "chkEnableSchedule");
            });
            Save(console);
            Assert.Equal(enabled.ToString(), Setting("AutomatedScheduleConfiguration", "ScheduleCheck"));
            Assert.Equal("37", Setting("AutomatedScheduleConfiguration", "ScanTimeInterval"));
        }

        [Fact]
        public void C5_AuditExecutionDaysAreSaved()
        {
            AdministrationConsole console = Open("AuditExecutionConfigurationPanel");
            bool monday = Ui.Run(() => Toggle(console, "_mondayDowBrariVanCheckBox"));
            Save(console);
            Assert.Equal(monday.ToString(), Setting("AuditExecutionConfiguration", "Monday"));
        }

        [Fact]
        public void C6_TheChosenAuditModeIsSaved()
        {
            Db.Execute("INSERT INTO \"AuditMode\" (\"Id\", \"MetadataId\") VALUES (1, 5101), (2, 5102), (3, 5103) ON CONFLICT DO NOTHING");
            AdministrationConsole console = Open("UserInteractionConfigurationPanel");
            object mode = Ui.Run(() =>
            {
                BrariVanLabeledComboBox modes = Get<BrariVanLabeledComboBox>(console, "_auditModeBrariVanLabeledComboBox");
                modes.SelectedIndex = (modes.SelectedIndex + 1) % ((IList)modes.DataSource).Count;
                return modes.SelectedValue;
            });
            Save(console);
            Assert.Equal(Convert.ToString(mode), Setting("UserInteractionConfiguration", "SelectedAuditMode"));
        }

        [Fact]
        public void C7_ScheduledAuditExecutionDatesAreSaved_BehindTheScheduleAuditsLicence()
        {
            AdministrationConsole console = Open("ExecutionDatesConfigurationPanel", ExecutionDatesConfigurationPanel.GetDescriptor());
            bool friday = Ui.Run(() =>
            {
                Get<CheckBox>(console, "enableScheduledAuditsCheckBox").Checked = true;
                return Toggle(console, "_fridayBrariVanCheckBox");
            });
            Save(console);
            Assert.Equal("True", Setting("ExecutionDatesConfiguration", "Enabled"));
            Assert.Equal(friday.ToString(), Setting("ExecutionDatesConfiguration", "Friday"));
        }

        [Fact]
        public void C8_TheAuditQueueShowsAQueuedAudit_SavesItsAutoRefresh_AndShowsAFailedAuditsExtendedInformation()
        {
            int asset = Db.NewAsset(Db.Unique("queued"));
            int queued = Convert.ToInt32(Db.Scalar("INSERT INTO \"AUDITQUEUE\" (\"WS_NUM\", \"STATUS\") VALUES (@p0, 1) RETURNING \"AUDITQUEID\"", asset));
            AdministrationConsole console = Open("AuditQueueConfigurationPanel");
            bool autoRefresh = Ui.Run(() =>
            {
                BrariVanGrid grid = Get<BrariVanGrid>(console, "_currentQueueBrariVanGrid");
                Assert.Contains((int?)queued, Enumerable.Range(0, grid.ActiveView.DataRowCount).Select(i => grid.GetRowCellValue(i, "AUDITQUEID").AsIntNullable));
                return Toggle(console, "_autoRefreshGridBrariVanCheckBox");
            });
            Save(console);
            Assert.Equal(autoRefresh.ToString(), Setting("AuditQueueConfiguration", "AutoRefresh"));

            // A failed audit in the history tab shows its extended information.
            string report = Db.Unique("unreachable");
            int failed = Convert.ToInt32(Db.Scalar("INSERT INTO \"AUDITQUEUE\" (\"WS_NUM\", \"STATUS\", \"EXTENDEDINFO\") VALUES (@p0, 7, @p1) RETURNING \"AUDITQUEID\"", asset, "<p>" + report + "</p>"));
            string shown = null;
            Ui.Answer<AuditQueueHistoryExtendedInfomationDialog>(d => { shown = Get<BrariVanLabeledMemo>(d, null).Text; d.Close(); });
            Ui.Run(() =>
            {
                Get<BrariVanTabControl>(console, null).SelectedTabPageIndex = 1;
                BrariVanGrid history = Get<BrariVanGrid>(console, "_queueHistoryBrariVanGrid");
                history.RefreshData(true);
                int row = Enumerable.Range(0, history.ActiveView.DataRowCount).Single(i => history.GetRowCellValue(i, "AUDITQUEID").AsIntNullable == failed);
                history.ActiveView.ClearSelection();
                history.ActiveView.FocusedRowHandle = row;
                history.ActiveView.SelectRow(row);
                Press(console, "extendedInformationButton");
            });
            Assert.Contains(report, shown);
        }

        [Fact]
        public void C9_WindowsScanCriteriaAreSaved()
        {
            string user = Db.Unique("capture"), root = "C:\\" + Db.Unique("scan");
            AdministrationConsole console = Open("ScanCriteriaConfigurationPanel");
            Ui.Run(() =>
            {
                Get<BrariVanLabeledTextBox>(console, "_fileCaptureUserBrariVanLabeledTextBox").Text = user;
                Get<BrariVanLabeledTextBox>(console, "_scanOnlyBrariVanLabeledTextBox").Text = root;
            });
            Save(console);
            Assert.Equal(user, Setting("AuditScanCriteriaConfiguration", "SelectedFileCaptureUser"));
            Assert.Equal(root, Setting("AuditScanCriteriaConfiguration", "SelectedSoftwareFileSystemRoot"));
            console = Open("ScanCriteriaConfigurationPanel");
            Assert.Equal(user, Ui.Run(() => Get<BrariVanLabeledTextBox>(console, "_fileCaptureUserBrariVanLabeledTextBox").Text));
        }

        [Fact]
        public void C10_MacInstallerCredentialsAreSavedAndThePackageIsWrittenAndMailed_BehindTheMacAuditLicence()
        {
            byte[] package = Guid.NewGuid().ToByteArray();
            Db.Execute("INSERT INTO \"InventoryConfiguration\" (\"Section\", \"Name\", \"Value\") VALUES ('MacAuditInstallerPackageDataHandler', 'MacAuditInstallerPackage', @p0) " +
                       "ON CONFLICT (\"Section\", \"Name\") DO UPDATE SET \"Value\" = EXCLUDED.\"Value\"", Convert.ToBase64String(package));
            string user = Db.Unique("macadmin");
            string file = Path.Combine(Path.GetTempPath(), Db.Unique("pkg") + ".tar");
            AdministrationConsole console = Open("InstallPackagesConfigurationPanel", InstallPackagesMacAuditConfigurationPanel.GetDescriptor());
            Ui.Run(() =>
            {
                Get<BrariVanLabeledTextBox>(console, "adminMacUserNameTextbox").Text = user;
                Get<BrariVanLabeledTextBox>(console, "adminMacPasswordTextbox").Text = "secret";
            });
            Save(console);
            Assert.Equal(user, Setting("AuditPasConfiguration", "InstallUserName"));

            Ui.Answer(f => f.Text == "Save As", f =>
            {
                Ui.Find<ComboBox>(f, c => c.Visible && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                Ui.Click(f, "Save");
            });
            Ui.Run(() => ClickOn(Get<LinkLabel>(console, "emailPackageLabel")));
            Assert.Equal(package, File.ReadAllBytes(file));
            Assert.Equal(file, Db.Scalar("SELECT \"Attachments\" FROM \"SentEmail\" WHERE \"Attachments\" = @p0", file));
            File.Delete(file);
        }

        [Fact]
        public void C11_MacAuditServerAddressAndPortAreSaved_BehindTheMacAuditLicence()
        {
            string server = Db.Unique("audit-server");
            AdministrationConsole console = Open("MacAuditCommunicationSettingsPanel", MacAuditCommunicationSettingsPanel.GetDescriptor());
            Ui.Run(() =>
            {
                Get<BrariVanLabeledTextBox>(console, "serverAddressTextBox").Text = server;
                Get<BrariVanLabeledTextBox>(console, "serverPortTextBox").Text = "8443";
            });
            Save(console);
            Assert.Equal(server, Setting("AuditPasConfiguration", "ServerAddress"));
            Assert.Equal("8443", Setting("AuditPasConfiguration", "ServerPort"));
            console = Open("MacAuditCommunicationSettingsPanel", MacAuditCommunicationSettingsPanel.GetDescriptor());
            Assert.Equal(server, Ui.Run(() => Get<BrariVanLabeledTextBox>(console, "serverAddressTextBox").Text));
        }

        [Fact]
        public void C12_MacScanCriteriaAreSaved_BehindTheMacAuditLicence()
        {
            string types = Db.Unique("types"), extensions = Db.Unique("ext");
            AdministrationConsole console = Open("ScanCriteriaMacAuditConfigurationPanel", AuditScanCriteriaForMACConfigurationPanel.GetDescriptor());
            Ui.Run(() =>
            {
                Get<BrariVanLabeledTextBox>(console, "_fileTypesBrariVanLabeledTextBox").Text = types;
                Get<BrariVanLabeledTextBox>(console, "_fileExtensionsBrariVanLabeledTextBox").Text = extensions;
            });
            Save(console);
            Assert.Equal(types, Setting("AuditScanCriteriaConfiguration", "SelectedFileTypes"));
            Assert.Equal(extensions, Setting("AuditScanCriteriaConfiguration", "SelectedFileExtensions"));
        }

        [Fact]
        public void C13_FileCapturesAreSaved()
        {
            string file = "/etc/" + Db.Unique("capture");
            AdministrationConsole console = Open("FileCapturesConfigurationPanel");
            Ui.Run(() =>
            {
                Get<CheckBox>(console, "_enableFileCapturesBrariVanCheckBox").Checked = true;
                Get<BrariVanLabeledNumericUpDown>(console, "_fileCaptureTimeoutBrariVanLabeledNumericUpDown").Value = 42;
                Get<BrariVanLabeledTextBox>(console, "_fileNumber3BrariVanLabeledTextBox").Text = file;
            });
            Save(console);
            Assert.Equal("True", Setting("FileCapturesConfiguration", "Capture"));
            Assert.Equal("42", Setting("FileCapturesConfiguration", "TimeOut"));
            Assert.Equal(file, Setting("FileCapturesConfiguration", "File3"));
        }

        [Fact]
        public void C14_SetupCredentialsAreSavedAndTheLoginTestAnswers()
        {
            string user = Db.Unique("installer");
            AdministrationConsole console = Open("SetupCredentialsConfigurationPanel");
            Ui.Run(() =>
            {
                Get<BrariVanLabeledTextBox>(console, "_winUsernameBrariVanLabeledTextBox").Text = user;
                Get<BrariVanLabeledTextBox>(console, "_winPasswordBrariVanLabeledTextBox").Text = "pw";
            });
            Save(console);
            Assert.Equal(user, Setting("SetupCredentialsConfiguration", "WinUsername"));
            Assert.Equal("pw", Setting("SetupCredentialsConfiguration", "WinPassword"));
            string answer = null;
            Ui.Answer(f => f.GetType().Name.Contains("MessageBox"), f => { answer = f.Text; Ui.Click(f, "OK"); });
            Ui.Run(() => Press(console, "_testLoginBrariVanButton"));
            Assert.NotNull(answer);
        }

        [Fact]
        public void C15_MergeCpuLimitIsSaved()
        {
            AdministrationConsole console = Open("MergePerformanceConfigurationPanel");
            int percent = Ui.Run(() =>
            {
                BrariVanLabeledNumericUpDown cpu = Get<BrariVanLabeledNumericUpDown>(console, "_cpuUtilizationBrariVanLabeledNumericUpDown");
                cpu.Value = cpu.Value == 35 ? 65 : 35;
                return (int)cpu.Value;
            });
            Save(console);
            Assert.Equal(percent.ToString(), Setting("MergePerformanceConfiguration", "MergeIdleTime"));
        }

        [Fact]
        public void C16_MergeIntervalIsSavedAndMergeNowRequestsAMerge_BehindTheMergeServiceLicence()
        {
            AdministrationConsole console = Open("AuditSchedulingConfigurationPanel", AuditSchedulingConfigurationPanel.GetDescriptor());
            Ui.Run(() =>
            {
                Get<RadioButton>(console, "mergeOnIntervalRadioButton").Checked = true;
                Get<BrariVanLabeledNumericUpDown>(console, "_timeBetweenMergesBrariVanLabeledNumericUpDown").Value = 7;
            });
            Save(console);
            Assert.Equal("True", Setting("AuditSchedulingConfiguration", "AuditEnabled"));
            Assert.Equal("False", Setting("AuditSchedulingConfiguration", "AuditOnceDaily"));
            Assert.Equal("7", Setting("AuditSchedulingConfiguration", "AuditInterval"));

            // No merge server runs here: while the status dialog waits, the test reports the recorded request done as the
            // server would, then closes the dialog with its button once it shows the end.
            long before = LastRequest("Merge"), requested = 0;
            Ui.Answer<MergeStatusDialog>(d =>
            {
                requested = LastRequest("Merge");
                Db.Execute("UPDATE \"ServiceRequest\" SET \"State\" = 'Completed' WHERE \"Id\" = @p0", (int)requested);
                Timer end = new Timer { Interval = 200 };
                end.Tick += delegate
                {
                    Button close = Get<Button>(d, "cancelButton");
                    if (close.Enabled)
                    {
                        end.Stop();
                        close.PerformClick();
                    }
                };
                end.Start();
            });
            Ui.Run(() => Press(console, "_mergeNowBrariVanButton"));
            Assert.True(requested > before, "no merge was requested");
        }

        [Fact]
        public void C17_AssetMonitorScheduleIsSavedAndCheckNowRequestsACycle()
        {
            AdministrationConsole console = Open("AssetMonitorAutomatedSchedulePanel");
            bool enabled = Ui.Run(() =>
            {
                Get<NumericUpDown>(console, "intervalUpDown").Value = 45;
                return Toggle(console, "enabledCheckBox");
            });
            Save(console);
            Assert.Equal(enabled.ToString(), Setting("MonitorSchedule/AssetMonitor", "Enabled"));
            Assert.Equal("45", Setting("MonitorSchedule/AssetMonitor", "IntervalMinutes"));
            long before = LastRequest("MonitorCycle");
            Ui.Run(() => Press(console, "checkNowButton"));
            Assert.True(LastRequest("MonitorCycle") > before, "no monitor cycle was requested");
        }

        [Fact]
        public void C18_TheAssetPrintOutputReportIsSavedAndResetToItsDefault()
        {
            string report = Db.Unique("IN_Custom") + ".rpt";
            const string setting = "BrariVan.Application.TechnicianClient.AddIn.Inventory.InventoryModule/IN_Inv.rpt";
            AdministrationConsole console = Open("AssetPrintOutputConfigurationPanel");
            Ui.Run(() => Get<TextBox>(console, "reportTextBox").Text = report);
            Save(console);
            Assert.Equal(report, Setting("PrintOutput", setting));
            Ui.Run(() => Press(console, "defaultButton"));
            Save(console);
            Assert.Equal("IN_Inv.rpt", Setting("PrintOutput", setting));
        }

        [Fact]
        public void C19_TheAutoLogPanelRefusesWithoutItsLicence_PastTheCheckTheAssetsLogIsShown()
        {
            string name = Db.Unique("logged"), entry = Db.Unique("changed");
            int asset = Db.NewAsset(name);
            Db.Execute("INSERT INTO \"AUTOLOG\" (\"WS_NUM\", \"ACTIVITY_TYPE\", \"DESCRIPTION\", \"TECHNICIAN\") VALUES (@p0, 1, @p1, 'tech')", asset, entry);
            AdministrationConsole console = Open("InventoryAutoLogPanel");
            Assert.False(Ui.Run(() => Get<BrariVanGrid>(console, "autoLogGrid").Visible));
            Assert.Equal(name, Db.Scalar("SELECT \"ASSET_NAME\" FROM \"vDBChangeLog$AssetSummary\" WHERE \"DESCRIPTION\" = @p0", entry));
            string shown = Ui.Run(() =>
            {
                using (AutoLogDetailViewerDialog viewer = new AutoLogDetailViewerDialog())
                {
                    viewer.SetPanel(new AssetAutoLogPanel(viewer, asset));
                    viewer.Show();
                    object entries = Get<AutoLogControl>(viewer, null).DataSource;
                    return string.Join("|", ((IEnumerable)entries).Cast<BrariVan.Core.BOM.Inventory.AutoLogEntry>().Select(e => e.Description));
                }
            });
            Assert.Contains(entry, shown);
        }

        // The console as the explorer's Tools › Configure Discovery opens it, at the panel picked in its tree. A panel
        // whose node the add-in adds only under a licence is given the node the licensed branch would add.
        private static AdministrationConsole Open(string panelName, ConfigurationPanelDescriptor behindLicence = null)
        {
            return Ui.Run(() =>
            {
                ((InventoryExplorer)Ui.Explorer).ExplorerCommands["ConfigureDiscoveryCommand"].Execute(null);
                AdministrationConsole console = DisplayAdministrationConsole.OpenConsole;
                if (behindLicence != null)
                {
                    console.Tree.Nodes.Add(new TreeNode(behindLicence.PanelName) { Name = behindLicence.PanelName, Tag = behindLicence });
                }
                Assert.True(console.OpenPanel(panelName), panelName + " did not open");
                Assert.NotNull(console.CurrentPanel);
                return console;
            });
        }

        private static void Save(AdministrationConsole console)
        {
            Ui.Run(() => Press(console, "saveButton"));
            Assert.False(Ui.Run(() => ((BrariVanConfigurationPanel)console.CurrentPanel).IsDirty), "the panel was not saved");
        }

        private static T Get<T>(Control root, string name) where T : Control
        {
            T found = Ui.Find<T>(root, c => name == null || c.Name == name);
            if (found == null)
            {
                throw new InvalidOperationException("No " + typeof(T).Name + " " + name);
            }
            return found;
        }

        private static void Press(Control root, string name)
        {
            Get<Button>(root, name).PerformClick();
        }

        // A click on a control (a link label, a check box), as the mouse gives it.
        private static void ClickOn(Control control)
        {
            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(control, new object[] { EventArgs.Empty });
        }

        private static bool Toggle(Control root, string name)
        {
            CheckBox box = Get<CheckBox>(root, name);
            ClickOn(box);
            return box.Checked;
        }

        private static void Select(ListView list, string text, string login)
        {
            ListViewItem item = list.Items.Cast<ListViewItem>().Single(i => i.Text == text);
            Assert.Equal(login, item.SubItems[1].Text);
            item.Selected = true;
        }

        private static string Setting(string section, string name)
        {
            return Db.Scalar("SELECT \"Value\" FROM \"InventoryConfiguration\" WHERE \"Section\" = @p0 AND \"Name\" = @p1", section, name) as string;
        }

        private static void AppendLines(string section, string name, params string[] lines)
        {
            string current = Setting(section, name);
            string value = string.Join("\n", new[] { current }.Concat(lines).Where(l => !string.IsNullOrEmpty(l)));
            Db.Execute("INSERT INTO \"InventoryConfiguration\" (\"Section\", \"Name\", \"Value\") VALUES (@p0, @p1, @p2) " +
                       "ON CONFLICT (\"Section\", \"Name\") DO UPDATE SET \"Value\" = EXCLUDED.\"Value\"", section, name, value);
        }

        private static long LastRequest(string kind)
        {
            return Convert.ToInt64(Db.Scalar("SELECT COALESCE(MAX(\"Id\"), 0) FROM \"ServiceRequest\" WHERE \"Kind\" = @p0", kind));
        }
    }
}
