using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Core.BOM.Inventory;
using Xunit;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory.Tests
{
    /// <summary>Jobs A11-A29: the explorer's actions on the selected assets and its tools.</summary>
    public class ExplorerActionTests
    {
        public ExplorerActionTests()
        {
            // The program runs before any dialog of a step is awaited.
            Ui.Run(() => { });
        }

        private static InventoryExplorer Explorer
        {
            get { return (InventoryExplorer)Ui.Explorer; }
        }

        private static BrariVanGrid Grid
        {
            get { return (BrariVanGrid)Explorer.BrowseGrid; }
        }

        /// <summary>Shows the assets in the browse grid and selects them, as a user clicking them.</summary>
        private static void Select(params int[] ids)
        {
            Ui.Run(() =>
            {
                Grid.RefreshData(ids);
                var view = Grid.ActiveView;
                view.ClearSelection();
                view.FocusedRowHandle = view.GetRowHandleByValue("WS_NUM", ids[0]);
                foreach (int id in ids)
                {
                    int handle = view.GetRowHandleByValue("WS_NUM", id);
                    Assert.True(handle >= 0, "asset " + id + " not in the grid");
                    view.SelectRow(handle);
                }
                Explorer.ExplorerCommands.ValidateCommandsState();
            });
        }

        /// <summary>Runs an explorer command by name, as its menu item does.</summary>
        private static List<string> RunCommand(string name, CommandExecutionEventArgs args = null)
        {
            return Guarded(() =>
            {
                if (args == null)
                {
                    Explorer.ExplorerCommands[name].Execute(null);
                }
                else
                {
                    Explorer.ExplorerCommands[name].Execute(null, args);
                }
            });
        }

        /// <summary>Presses a shortcut key in the browse grid, as a user does.</summary>
        private static List<string> Press(Keys key)
        {
            return Guarded(() => Assert.True(Ui.Press(Ui.Find<DevExpress.XtraGrid.GridControl>(Grid), key), key + " was not taken"));
        }

        /// <summary>
        /// Runs a step and answers (OK/Yes) any message box not otherwise answered; returns their
        /// texts, and the names of the forms of the refused types, which it closes.
        /// </summary>
        private static List<string> Guarded(Action step, params Type[] refused)
        {
            const int graceMs = 1500;
            var messages = new List<string>();
            Form[] before = null;
            Timer timer = null;
            Ui.Run(() =>
            {
                before = System.Windows.Forms.Application.OpenForms.Cast<Form>().ToArray();
                timer = new Timer { Interval = graceMs };
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in System.Windows.Forms.Application.OpenForms.Cast<Form>().ToArray())
                    {
                        if (!before.Contains(form) && form.Visible && refused.Contains(form.GetType()))
                        {
                            messages.Add(form.GetType().Name);
                            form.Close();
                        }
                        else if (!before.Contains(form) && form.Visible && form.GetType().Name.Contains("MessageBox"))
                        {
                            messages.Add(MessageText(form));
                            Button button = Ui.Find<Button>(form, b => new[] { "OK", "Yes" }.Contains(b.Text.Replace("&", "")));
                            if (button != null)
                            {
                                button.PerformClick();
                            }
                            else
                            {
                                form.Close();
                            }
                        }
                    }
                };
                timer.Start();
            });
            try
            {
                Ui.Run(step);
            }
            finally
            {
                Ui.Run(() => { timer.Stop(); timer.Dispose(); });
            }
            return messages;
        }

        internal static string MessageText(Form form)
        {
            foreach (FieldInfo field in form.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
            {
                if (field.FieldType == typeof(string) && field.Name.ToLowerInvariant().Contains("text") && field.GetValue(form) != null)
                {
                    return form.Text + ": " + field.GetValue(form);
                }
            }
            return form.Text;
        }

        /// <summary>Runs code on the UI thread again and again from a timer until ready says so, then acts once.</summary>
        private static void When(Func<bool> ready, Action act)
        {
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                if (ready())
                {
                    timer.Stop();
                    timer.Dispose();
                    act();
                }
            };
            timer.Start();
        }

        private static int MaxId(string table, string key)
        {
            return Convert.ToInt32(Db.Scalar("SELECT coalesce(max(\"" + key + "\"), 0) FROM \"" + table + "\""));
        }

        private static Control Named(Control parent, string name)
        {
            return Ui.Find<Control>(parent, c => c.Name == name);
        }

        [Fact]
        public void A11_ChangeDepartmentSetsTheDepartmentOfTheSelectedAssets()
        {
            string deptName = Db.Unique("ta2-dept");
            int deptId = Convert.ToInt32(Db.Scalar("INSERT INTO \"DEPT\" (\"NAME\") VALUES (@p0) RETURNING \"ID\"", deptName));
            int a = Db.NewAsset(Db.Unique("ta2-a11a"));
            int b = Db.NewAsset(Db.Unique("ta2-a11b"));
            Select(a, b);

            Ui.Answer<EntitySearchDialog>(d =>
            {
                ((TextBox)Named(d, "searchTextBox")).Text = deptName;
                Ui.Click(d, "Search");
                BrariVanGrid results = (BrariVanGrid)Named(d, "resultsGrid");
                results.ActiveView.FocusedRowHandle = 0;
                results.ActiveView.SelectRow(0);
                Ui.Click(d, "OK");
            });
            List<string> messages = RunCommand("ChangeAssetDepartment");

            Assert.Empty(messages);
            Assert.Equal(2L, Db.Scalar("SELECT count(*) FROM \"WORKSTAT\" WHERE \"WS_NUM\" IN (@p0, @p1) AND \"DEPT_ID\" = @p2", a, b, deptId));
        }

        [Fact]
        public void A12_ChangeAssetTypeMovesTheSelectedAssetToThePickedTypeAfterConfirming()
        {
            int a = Db.NewAsset(Db.Unique("ta2-a12"));
            Select(a);

            Ui.Answer<AssetTypeSelectionDialog>(d =>
            {
                var tree = Ui.Find<DevExpress.XtraTreeList.TreeList>(d);
                tree.FocusedNode = Ui.Nodes(tree).First(n => (n.Tag as BrariVan.Core.BOM.Inventory.AssetType)?.Id == SystemAssetTypes.Printer);
                Ui.Click(d, "OK");
            });
            List<string> messages = RunCommand("ChangeAssetType");

            Assert.Single(messages);
            Assert.Equal(SystemAssetTypes.Printer, Db.Scalar("SELECT \"ASSETTYPEID\" FROM \"WORKSTAT\" WHERE \"WS_NUM\" = @p0", a));
        }

        [Fact]
        public void A13_PrintAssetRecordsThePrintRequestOfTheAssetSheet()
        {
            int a = Db.NewAsset(Db.Unique("ta2-a13"));
            Select(a);

            Assert.Empty(RunCommand("PrintAsset"));

            Assert.Equal(1L, Db.Scalar("SELECT count(*) FROM \"ReportRequest\" WHERE \"ReportKey\" = 'IN_Inv.rpt' AND \"Payload\" = @p0",
                "print WORKSTAT.WS_NUM in (" + a + ")"));
        }

        [Fact]
        public void A14_SelectReportRecordsTheRequestForTheChosenReport()
        {
            string report = Db.Unique("ta2-report") + ".rpt";
            Db.Execute("INSERT INTO \"ReportRequest\" (\"ReportKey\", \"Payload\") VALUES (@p0, 'initialize')", report);
            int last = MaxId("ReportRequest", "Id");

            Ui.Answer(f => f.Name == "SelectReportDialog", d =>
            {
                ListBox list = (ListBox)Named(d, "reportListBox");
                list.SelectedItem = report;
                Ui.Click(d, "Print");
            });
            Assert.Empty(RunCommand("SelectReport"));

            Assert.Equal(1L, Db.Scalar("SELECT count(*) FROM \"ReportRequest\" WHERE \"ReportKey\" = @p0 AND \"Id\" > @p1", report, last));
        }

        [Fact]
        public void A15_EmailAssetUserSendsAMessageToTheAssetsUser()
        {
            string email = Db.Unique("ta2") + "@example.org";
            int user = Convert.ToInt32(Db.Scalar("INSERT INTO \"USERS\" (\"LOGIN_NAME\", \"FULL_NAME\", \"EMAIL\") VALUES (@p0, @p0, @p1) RETURNING \"ID\"", Db.Unique("ta2-user"), email));
            int a = Db.NewAsset(Db.Unique("ta2-a15"));
            Db.Execute("UPDATE \"WORKSTAT\" SET \"USER_ID\" = @p0 WHERE \"WS_NUM\" = @p1", user, a);
            Select(a);

            Assert.Empty(Press(Keys.Control | Keys.Shift | Keys.M));

            Assert.Equal(1L, Db.Scalar("SELECT count(*) FROM \"SentEmail\" WHERE \"ToAddresses\" LIKE @p0", "%" + email + "%"));
        }

        [Fact]
        public void A16_TakeRemoteControlAsksForAnAddressWhenTheAssetHasNone()
        {
            // An asset never audited: the add-in knows no host name or address of it.
            int a = Db.NewAsset(Db.Unique("ta2-a16"));
            Select(a);
            string typed = null;

            Ui.Answer<TakeControlIPAddressDialog>(d => ((Button)Named(d, "cancelButton")).PerformClick());
            List<string> cancelled = RunCommand("TakeRemoteControl");

            Ui.Answer<TakeControlIPAddressDialog>(d =>
            {
                Named(d, "ipAddressTextBox").Text = "ta2-host";
                typed = d.IPAddress;
                ((Button)Named(d, "acceptButton")).PerformClick();
            });
            List<string> started = RunCommand("TakeRemoteControl");

            // Told there is no address, then asked; a cancelled question ends the command.
            Assert.Single(cancelled);
            Assert.Equal("ta2-host", typed);
            // The remote control program is not installed on this machine: starting it is refused.
            Assert.Equal(2, started.Count);
            Assert.Equal(cancelled[0], started[0]);
            Assert.Contains("Error taking remote control", started[1]);
        }

        [Fact]
        public void A16_TakeRemoteControlPushesTheGuestToTheHostNamedByTheAudit()
        {
            // An audited computer whose audit names its host.
            string host = Db.Unique("ta2-host");
            int a = Db.NewAsset(Db.Unique("ta2-a16b"));
            int audit = Convert.ToInt32(Db.Scalar("INSERT INTO \"AUDIT\" (\"WS_NUM\") VALUES (@p0) RETURNING \"AUDIT_ID\"", a));
            object component = Db.Scalar("SELECT min(\"AssetComponentDefinitionId\") FROM \"AssetComponentDefinition\" WHERE \"AssetComponentDefName\" = 'HostInformationComputerSystem'");
            if (component == null || component == DBNull.Value)
            {
                component = Db.Scalar("INSERT INTO \"AssetComponentDefinition\" (\"AssetComponentDefName\", \"SystemAssetTypeId\") VALUES ('HostInformationComputerSystem', 2) RETURNING \"AssetComponentDefinitionId\"");
            }
            object property = Db.Scalar("SELECT min(\"AssetPropertyDefinitionId\") FROM \"AssetPropertyDefinition\" WHERE \"AssetComponentDefinitionId\" = @p0 AND \"AssetPropertyDefName\" = 'HostInformationDNSName'", component);
            if (property == null || property == DBNull.Value)
            {
                property = Db.Scalar("INSERT INTO \"AssetPropertyDefinition\" (\"AssetComponentDefinitionId\", \"AssetPropertyDefName\") VALUES (@p0, 'HostInformationDNSName') RETURNING \"AssetPropertyDefinitionId\"", component);
            }
            Db.Execute("INSERT INTO \"WorkstationComponent\" (\"WS_NUM\", \"AUDIT_ID\", \"ComponentId\", \"ComponentValue\") VALUES (@p0, @p1, @p2, @p3)", a, audit, property, host);
            Select(a);

            List<string> messages = Guarded(() => Explorer.ExplorerCommands["TakeRemoteControl"].Execute(null), typeof(TakeControlIPAddressDialog));

            // No address is asked for. The state of the remote control service on that host cannot
            // be known here, so the guest is pushed to it; the push package is not on this server's share.
            Assert.Contains("can't retrieve push package", Assert.Single(messages));
        }

        [Fact]
        public void A17_ScheduledAuditEligibilityIsSetForTheSelectedComputersOnly()
        {
            int computer = Db.NewAsset(Db.Unique("ta2-a17c"));
            int printer = Db.NewAsset(Db.Unique("ta2-a17p"), SystemAssetTypes.Printer);
            Select(computer, printer);

            // Behind the ScheduleAudits licence check (refused by the stand-in): the command's work itself.
            ApplicationCommand command = Explorer.ExplorerCommands["ToggleScheduledAuditEligible"];
            MethodInfo executeCore = command.GetType().GetMethod("ExecuteCore", BindingFlags.Instance | BindingFlags.NonPublic);
            string outcome = null;
            Ui.Answer<ActionOutcomeDialog>(d =>
            {
                outcome = d.Text;
                Ui.Click(d, "OK");
            });
            List<string> messages = Guarded(() => executeCore.Invoke(command, new object[] { null, new ToggleScheduledAuditEligibleCommandEventArgs(true) }));

            Assert.Empty(messages);
            Assert.NotNull(outcome);
            Assert.Equal(true, Db.Scalar("SELECT \"SCHEDULEDAUDITELIGIBLE\" FROM \"WORKSTAT\" WHERE \"WS_NUM\" = @p0", computer));
            Assert.Equal(false, Db.Scalar("SELECT \"SCHEDULEDAUDITELIGIBLE\" FROM \"WORKSTAT\" WHERE \"WS_NUM\" = @p0", printer));
            // The browse grid shows the change without any refresh by the user.
            Assert.Equal(true, Ui.Run(() => Grid.ActiveView.GetRowCellValue(Grid.ActiveView.GetRowHandleByValue("WS_NUM", computer), "ScheduledAuditEligibleFlag")));
        }

        [Fact]
        public void A18_PurgeAuditHistoryQueuesTheSelectedAssetsAndWakesTheAssetMonitor()
        {
            int a = Db.NewAsset(Db.Unique("ta2-a18"));
            Select(a);
            int last = MaxId("ServiceRequest", "Id");

            Ui.Answer<PurgeAuditHistoryDialog>(d =>
            {
                ((RadioButton)Named(d, "selectedAssetsRadioButton")).Checked = true;
                Ui.Click(d, "OK");
            });
            Ui.AnswerMessage("Yes");
            Ui.Answer<PurgeAuditHistoryStartedMessageBox>(d => ((Button)Named(d, "okButton")).PerformClick());
            Assert.Empty(RunCommand("PurgeAuditHistory"));

            Assert.Equal(1L, Db.Scalar("SELECT count(*) FROM \"AuditHistoryPurgeQueue\" WHERE \"AssetId\" = @p0", a));
            Assert.True(Convert.ToInt64(Db.Scalar("SELECT count(*) FROM \"ServiceRequest\" WHERE \"Kind\" = 'MonitorCycle' AND \"Id\" > @p0", last)) >= 1);
        }

        [Fact]
        public void A19_AuditWorkstationsQueuesAnAuditOfTheSelectedComputerAndFollowsIt()
        {
            int a = Db.NewAsset(Db.Unique("ta2-a19"));
            Select(a);

            Assert.Empty(Press(Keys.Control | Keys.Shift | Keys.A));

            object batch = Db.Scalar("SELECT \"AUDITNOWBATCHID\" FROM \"AUDITQUEUE\" WHERE \"WS_NUM\" = @p0", a);
            Assert.Equal("Audit", Db.Scalar("SELECT \"Kind\" FROM \"ServiceRequest\" WHERE \"Id\" = @p0", batch));
            AuditWorkstationsNowStatusWindow window = Ui.Run(() => System.Windows.Forms.Application.OpenForms.OfType<AuditWorkstationsNowStatusWindow>().Single());

            // The audit server is not rebuilt: its outcome, a failed audit, is written here. A failed
            // batch ends the follow-up, and from then on Escape closes the window.
            Db.Execute("UPDATE \"AUDITQUEUE\" SET \"STATUS\" = 12 WHERE \"WS_NUM\" = @p0", a);
            Control close = Ui.Run(() => Named(window, "closeFormButton"));
            Assert.True(System.Threading.SpinWait.SpinUntil(() => Ui.Run(() => window.CancelButton == close), TimeSpan.FromSeconds(20)));
            Ui.Run(() => window.Close());
        }

        [Fact]
        public void A20_MergeAuditDataRequestsAMergeAndFollowsItToTheEnd()
        {
            int last = MaxId("ServiceRequest", "Id");
            bool followed = false;
            Ui.Answer<MergeStatusDialog>(d =>
            {
                // The merge server is not rebuilt: its part (the request's outcome) is written here.
                Db.Execute("UPDATE \"ServiceRequest\" SET \"State\" = 'Completed', \"FilesMerged\" = 2 WHERE \"Kind\" = 'Merge' AND \"Id\" > @p0", last);
                When(() => d.HasMergedAuditFiles, () =>
                {
                    followed = true;
                    d.Close();
                });
            });
            Assert.Empty(RunCommand("MergeAuditData"));

            Assert.True(followed);
            Assert.Equal(1L, Db.Scalar("SELECT count(*) FROM \"ServiceRequest\" WHERE \"Kind\" = 'Merge' AND \"Id\" > @p0", last));

            // Asked to close after a merge without failures (as "Audit this computer" asks), the
            // status dialog closes by itself.
            last = MaxId("ServiceRequest", "Id");
            Ui.Answer<MergeStatusDialog>(d => Db.Execute("UPDATE \"ServiceRequest\" SET \"State\" = 'Completed', \"FilesMerged\" = 1 WHERE \"Kind\" = 'Merge' AND \"Id\" > @p0", last));
            Assert.Empty(RunCommand("MergeAuditData", new MergeAuditDataCommandEventArgs(true)));
            Assert.Equal(1L, Db.Scalar("SELECT count(*) FROM \"ServiceRequest\" WHERE \"Kind\" = 'Merge' AND \"State\" = 'Completed' AND \"Id\" > @p0", last));

            // Stop while a file merges: the merge is cancelled, the dialog stays open with the final
            // counts, and a second click on the same button closes it.
            last = MaxId("ServiceRequest", "Id");
            string counts = null;
            Ui.Answer<MergeStatusDialog>(d =>
            {
                Db.Execute("UPDATE \"ServiceRequest\" SET \"State\" = 'Running', \"CurrentFile\" = 'ta2.xml', \"FilesLeft\" = 2, \"FilesMerged\" = 1 WHERE \"Kind\" = 'Merge' AND \"Id\" > @p0", last);
                Button button = (Button)Named(d, "cancelButton");
                Control label = Named(d, "filesMergedCountLabel");
                When(() => button.Enabled, () =>
                {
                    button.PerformClick();
                    When(() => label.Text.StartsWith("Merged:"), () =>
                    {
                        counts = d.Visible ? label.Text : "closed";
                        button.PerformClick();
                    });
                });
            });
            Assert.Empty(RunCommand("MergeAuditData"));
            Assert.Equal("Merged: 1  Skipped: 0  Failed: 0", counts);
            Assert.Equal("Cancelled", Db.Scalar("SELECT \"State\" FROM \"ServiceRequest\" WHERE \"Kind\" = 'Merge' AND \"Id\" > @p0", last));

            // Closed while the stopped merge still winds down, the dialog stops following it.
            last = MaxId("ServiceRequest", "Id");
            Ui.Answer<MergeStatusDialog>(d =>
            {
                Db.Execute("UPDATE \"ServiceRequest\" SET \"State\" = 'Running', \"CurrentFile\" = 'ta2.xml', \"FilesLeft\" = 1 WHERE \"Kind\" = 'Merge' AND \"Id\" > @p0", last);
                Button button = (Button)Named(d, "cancelButton");
                When(() => button.Enabled, () =>
                {
                    button.PerformClick();
                    Db.Execute("UPDATE \"ServiceRequest\" SET \"State\" = 'Running' WHERE \"Kind\" = 'Merge' AND \"Id\" > @p0", last);
                    When(() => true, button.PerformClick);
                });
            });
            Assert.Empty(RunCommand("MergeAuditData"));
        }

        [Fact]
        public void A21_AuditThisComputerLooksForTheAuditProgramAndMergesNothingWithoutIt()
        {
            int last = MaxId("ServiceRequest", "Id");

            List<string> messages = RunCommand("AuditAndMergeCommand");

            // Audit.exe is not installed here (neither in the install folder nor on the share).
            Assert.Contains("Unable to find Audit32.exe", Assert.Single(messages));
            Assert.Equal(0L, Db.Scalar("SELECT count(*) FROM \"ServiceRequest\" WHERE \"Kind\" = 'Merge' AND \"Id\" > @p0", last));
        }

        [Fact]
        public void A26_BarCodeSynchronisationRefusesWithoutActiveSync()
        {
            var command = new RunBarCodeSyncronizationCommand();

            List<string> messages = Guarded(() => command.Execute(null));

            // No ActiveSync (RAPI) on this machine, whose system has no kernel32 to look for it with:
            // the command stops before writing the handheld's settings or starting the link program.
            Assert.Contains("Error creating asset from bar code device", Assert.Single(messages));
            Assert.False(System.IO.File.Exists("NU_TIBarCode.ini"));
        }

        [Fact]
        public void A27_A28_DeferredIncidentAndCheckInOutSayTheyAreDeferred()
        {
            int a = Db.NewAsset(Db.Unique("ta2-a27"));
            Select(a);

            List<string> incident = RunCommand("NewAssetIncident");
            var checkInOut = new CheckInOutAssetCommand(InventoryAddIn.Instance.InventoryModule) { ApplicationWindow = Explorer };
            List<string> inOut = Guarded(() => checkInOut.Execute(null));

            Assert.Contains("deferred", Assert.Single(incident));
            Assert.Contains("deferred", Assert.Single(inOut));
        }

        [Fact]
        public void A29_CtrlAlt7InTheGridResetsTheUserPreferences()
        {
            // A stored preference, kept by the host's settings provider (its file).
            Type provider = typeof(BrariVanGrid).Assembly.GetType("BrariVan.Application.Framework.WinForms.BrariVanSettingsProvider");
            MethodInfo store = provider.GetMethod("Store", BindingFlags.Static | BindingFlags.NonPublic);
            MethodInfo load = provider.GetMethod("Load", BindingFlags.Static | BindingFlags.NonPublic);
            string key = Db.Unique("ta2") + ".Width";
            store.Invoke(null, new object[] { key, "42" });
            Assert.Equal("42", load.Invoke(null, new object[] { key }));

            List<string> messages = Guarded(() =>
            {
                MethodInfo onKeyDown = typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic);
                onKeyDown.Invoke(Grid.Grid, new object[] { new KeyEventArgs(Keys.Control | Keys.Alt | Keys.D7) });
            });

            Assert.Contains("reset", Assert.Single(messages));
            Assert.Null(load.Invoke(null, new object[] { key }));
        }
    }
}
