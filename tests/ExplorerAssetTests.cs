using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.WinForms.Common;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Inventory;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Nodes;
using Xunit;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory.Tests
{
    /// Jobs A1-A10: the Inventory explorer's asset grid, preview, search and asset commands.
    public class ExplorerAssetTests
    {
        private static InventoryExplorer Explorer
        {
            get { return (InventoryExplorer)Ui.Explorer; }
        }

        /// Reloads the grid (as the View menu does) and selects the rows of the assets, the first focused.
        private static void Select(params int[] ids)
        {
            Ui.Run(() =>
            {
                BrariVanGrid grid = (BrariVanGrid)Explorer.BrowseGrid;
                grid.RefreshData(true);
                grid.ActiveView.ClearSelection();
                foreach (int id in ids)
                {
                    int handle = grid.ActiveView.GetRowHandleByValue("WS_NUM", id);
                    Assert.True(handle >= 0, "asset " + id + " is not in the grid");
                    if (id == ids[0])
                    {
                        grid.ActiveView.FocusedRowHandle = handle;
                    }
                    grid.ActiveView.SelectRow(handle);
                }
                Explorer.ExplorerCommands.ValidateCommandsState();
            });
        }

        public ExplorerAssetTests()
        {
            Assert.NotNull(Ui.Explorer);
        }

        /// Runs the explorer's command as its menu item does, or by its shortcut key pressed in the
        /// grid; an error it shows (an unanswered message box or an exception dialog) is closed and fails the step.
        private static void Command(string name, Keys shortcut = Keys.None)
        {
            var shown = new List<string>();
            var seen = new Dictionary<Form, DateTime>();
            Ui.Run(() =>
            {
                Form[] before = System.Windows.Forms.Application.OpenForms.Cast<Form>().ToArray();
                var timer = new System.Windows.Forms.Timer { Interval = 300 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form box in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f) && f.Visible).ToArray())
                    {
                        bool error = box is ThreadExceptionDialog || box.GetType().Name.Contains("MessageBox");
                        if (error && !seen.ContainsKey(box))
                        {
                            seen[box] = DateTime.Now;
                        }
                        if (error && (box is ThreadExceptionDialog || DateTime.Now - seen[box] > TimeSpan.FromSeconds(2)))
                        {
                            shown.Add(box.Text + ": " + string.Join(" ", Texts(box)));
                            box.Close();
                        }
                    }
                };
                timer.Start();
                try
                {
                    if (shortcut == Keys.None)
                    {
                        Explorer.ExplorerCommands[name].Execute(null);
                    }
                    else
                    {
                        Assert.True(Ui.Press(Ui.Find<DevExpress.XtraGrid.GridControl>((Control)Explorer.BrowseGrid), shortcut), shortcut + " ran no " + name);
                    }
                }
                finally
                {
                    timer.Dispose();
                }
            });
            Assert.True(shown.Count == 0, name + " showed: " + string.Join(" | ", shown));
        }

        private static IEnumerable<string> Texts(Form form)
        {
            return form.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                .Where(field => field.FieldType == typeof(string)).Select(field => (string)field.GetValue(form))
                .Concat(Ui.AllControls(form).OfType<TextBox>().Select(t => t.Text)).Where(t => !string.IsNullOrEmpty(t));
        }

        private static bool InGrid(int id)
        {
            return Ui.Run(() => ((BrariVanGrid)Explorer.BrowseGrid).ActiveView.GetRowHandleByValue("WS_NUM", id) >= 0);
        }

        private static object GridValue(int id, string field)
        {
            return Ui.Run(() =>
            {
                BrariVanGrid grid = (BrariVanGrid)Explorer.BrowseGrid;
                return grid.GetRowCellValue(grid.ActiveView.GetRowHandleByValue("WS_NUM", id), field).Value;
            });
        }

        private static List<AssetDetailWindow> Editors(params int[] ids)
        {
            return Ui.Run(() => TDE.Editors.OfType<AssetDetailWindow>().Where(w => ids.Contains(w.Asset.Id)).ToList());
        }

        private static string LockHolder(int id)
        {
            return Db.Scalar("SELECT \"LOCKED_BY\" FROM \"OBJECT_LOCK\" WHERE \"TABLE_NAME\" = 'WORKSTAT' AND \"OBJECT_ID\" = @p0", id) as string;
        }

        /// The rows of the next outcome dialog, which it closes.
        private static List<OutcomeSummary> AnswerOutcomes()
        {
            var rows = new List<OutcomeSummary>();
            Ui.Answer<ActionOutcomeDialog>(d =>
            {
                rows.AddRange(((IEnumerable)Ui.Find<DataGridView>(d).DataSource).Cast<OutcomeSummary>());
                Ui.Click(d, "OK");
            });
            return rows;
        }

        /// Answers the next message box with the button, keeping its text.
        private static List<string> AnswerMessage(string button)
        {
            var text = new List<string>();
            Ui.Answer(f => f.GetType().Name.Contains("MessageBox"), f =>
            {
                text.AddRange(Texts(f));
                Ui.Click(f, button);
            });
            return text;
        }

        private static void Wait(Func<bool> done)
        {
            for (int i = 0; i < 50 && !done(); i++)
            {
                Thread.Sleep(200);
            }
        }

        [Fact]
        public void A1_TheGridListsAnAddedAssetWithItsTypeIcon()
        {
            string name = Db.Unique("ta1-grid");
            int id = Db.NewAsset(name);
            Select(id);

            Assert.Equal(name, GridValue(id, "ASSET_NAME"));
            Ui.Run(() =>
            {
                BrariVanGrid grid = (BrariVanGrid)Explorer.BrowseGrid;
                var column = grid.ActiveView.Columns.Cast<DevExpress.XtraGrid.Columns.GridColumn>().Single(c => c.FieldName == "AssetTypeIcon");
                Assert.True(column.Visible);
                var icons = Assert.IsType<RepositoryItemImageComboBox>(column.ColumnEdit);
                var icon = icons.Items.Single(i => Convert.ToString(i.Value) == "7");
                Assert.InRange(icon.ImageIndex, 0, icons.SmallImages.Images.Count - 1);
            });
        }

        [Fact]
        public void A2_ThePreviewPaneShowsTheFocusedComputerAndOtherAsset()
        {
            string computer = Db.Unique("ta1-preview-pc");
            string printer = Db.Unique("ta1-preview-printer");
            int computerId = Db.NewAsset(computer);
            int printerId = Db.NewAsset(printer, SystemAssetTypes.Printer);
            Func<string> preview = () => Ui.Run(() => Ui.Find<TextBox>(((BrariVanGrid)Explorer.BrowseGrid).HtmlRenderer).Text);

            Select(computerId);
            Wait(() => preview().Contains(computer));
            Assert.Contains(computer, preview());

            Select(printerId);
            Wait(() => preview().Contains(printer));
            Assert.Contains(printer, preview());
        }

        [Fact]
        public void A3_SearchFindsAnAssetByPartOfItsName()
        {
            string name = Db.Unique("ta1-search");
            int id = Db.NewAsset(name);
            Ui.Run(() =>
            {
                var tools = ((MainMenuBar)Explorer.CommandBars[CommandBarName.MainMenu])["Tools"];
                tools.Items["Tools.Search"].WindowsTag.PerformClick();
            });
            Form dialog = Ui.Run(() => System.Windows.Forms.Application.OpenForms.OfType<ModuleSearchDialog>().Last());
            try
            {
                Ui.Run(() =>
                {
                    Ui.Find<TextBox>(dialog, t => t.Name == "searchTextBox").Text = name.Substring(5);
                    Ui.Click(dialog, "Search");
                });
                var results = Ui.Run(() => Ui.Find<BrariVanGrid>(dialog));
                Assert.True(Ui.Run(() => results.ActiveView.GetRowHandleByValue("WS_NUM", id) >= 0));
                Assert.Equal(1, Ui.Run(() => results.ActiveView.DataRowCount));
            }
            finally
            {
                Ui.Run(() => dialog.Close());
            }
        }

        [Fact]
        public void A4_OpenAssetOpensItsLockedEditor()
        {
            string name = Db.Unique("ta1-open");
            int id = Db.NewAsset(name);
            Select(id);

            // The user double-clicks the asset's row.
            Ui.Run(() =>
            {
                DataGridView grid = ((BrariVanGrid)Explorer.BrowseGrid).Grid;
                System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(grid.CurrentCellAddress.X, grid.CurrentCellAddress.Y, true);
                Ui.DoubleClick(grid, new System.Drawing.Point(cell.X + cell.Width / 2, cell.Y + cell.Height / 2));
            });

            AssetDetailWindow editor = Assert.Single(Editors(id));
            Assert.Equal(name, Ui.Run(() => editor.Asset.Name));
            Assert.NotNull(LockHolder(id));
            Ui.Run(() => editor.CancelAndClose());
            Assert.Empty(Editors(id));
            Assert.Null(LockHolder(id));
        }

        [Fact]
        public void A5_NewAssetOpensAnEditorOfTheChosenTypeThatSavesTheAsset()
        {
            string identifier = Db.Unique("ta1-new");
            Ui.Answer<AssetTypeSelectionDialog>(d =>
            {
                var tree = Ui.Find<BrariVanTreeList>(d);
                tree.FocusedNode = Ui.Nodes(tree).First(n => ((BrariVan.Core.BOM.Inventory.AssetType)n.Tag).Id == SystemAssetTypes.Workstation);
                Ui.Click(d, "OK");
            });

            Command("NewAsset", Keys.Control | Keys.K);

            AssetDetailWindow editor = Ui.Run(() => TDE.Editors.OfType<AssetDetailWindow>().Single(w => w.Asset.IsNew));
            Assert.Equal(SystemAssetTypes.Workstation, Ui.Run(() => editor.Asset.Type.Id));
            Ui.Run(() =>
            {
                Ui.Find<BrariVanLabeledTextBox>(editor, t => t.Name == "idTextBox").TextBox.Text = identifier;
                Assert.True(editor.Save());
            });
            int id = Convert.ToInt32(Db.Scalar("SELECT \"WS_NUM\" FROM \"WORKSTAT\" WHERE \"IDENTIFIER\" = @p0 AND \"ASSETTYPEID\" = 7", identifier));
            Assert.Equal(id, Ui.Run(() => editor.Asset.Id));
            Assert.True(InGrid(id));
            Ui.Run(() => editor.CancelAndClose());
        }

        [Fact]
        public void A6_CopyAssetMakesTheAskedNumberOfCopiesAndUnlocksTheSource()
        {
            string name = Db.Unique("ta1-copy");
            int id = Db.NewAsset(name);
            int item = Convert.ToInt32(Db.Scalar("INSERT INTO \"ITEM\" (\"WS_NUM\", \"PRODUCT\") VALUES (@p0, 'ta1-toner') RETURNING \"ITEM_ID\"", id));
            // Two copies without the tracked items, then two with them.
            foreach (bool copyItems in new[] { false, true })
            {
                Select(id);
                Ui.Answer<CopyAssetDialog>(d =>
                {
                    Ui.Find<NumericUpDown>(d).Value = 2;
                    Ui.Find<CheckBox>(d).Checked = copyItems;
                    Ui.Click(d, "OK");
                });

                Command("CopyAsset");
            }

            var ids = Db.Query("SELECT \"WS_NUM\" FROM \"WORKSTAT\" WHERE \"COMPNAME\" = @p0 AND \"WS_NUM\" <> @p1 ORDER BY \"WS_NUM\"", name, id)
                .Rows.Cast<System.Data.DataRow>().Select(r => Convert.ToInt32(r[0])).ToList();
            Assert.Equal(4, ids.Count);
            Assert.All(ids, copy => Assert.True(InGrid(copy)));
            Assert.Null(LockHolder(id));
            Assert.Equal(id, Convert.ToInt32(Db.Scalar("SELECT \"WS_NUM\" FROM \"ITEM\" WHERE \"ITEM_ID\" = @p0", item)));
            Assert.Equal(new long[] { 1, 0, 0, 1, 1 }, new[] { id }.Concat(ids).Select(asset =>
                Convert.ToInt64(Db.Scalar("SELECT count(*) FROM \"ITEM\" WHERE \"WS_NUM\" = @p0", asset))));
        }

        [Fact]
        public void A7_DeleteRemovesTheAssetsAndReportsOneLockedByAnotherUserAsNotDeleted()
        {
            int free = Db.NewAsset(Db.Unique("ta1-delete"));
            int locked = Db.NewAsset(Db.Unique("ta1-delete-locked"));
            int item = Convert.ToInt32(Db.Scalar("INSERT INTO \"ITEM\" (\"WS_NUM\", \"PRODUCT\") VALUES (@p0, 'ta1-disk') RETURNING \"ITEM_ID\"", free));
            Db.Execute("INSERT INTO \"OBJECT_LOCK\" (\"TABLE_NAME\", \"OBJECT_ID\", \"LOCKED_BY\", \"LOCKED_AT\") VALUES ('WORKSTAT', @p0, 'ta1-other', now())", locked);
            Select(free, locked);
            List<OutcomeSummary> outcomes = null;
            var listed = new List<int>();
            var ticked = new List<object>();
            int transferColumns = 0;
            bool headerText = false;
            Ui.Answer<DeleteAssetDialog>(d =>
            {
                // The first row, the selected group row of an asset, shows its text in the selection's colour.
                DataGridView grid = Ui.Find<BrariVanGrid>(d).ActiveView.GridControl;
                System.Drawing.Rectangle row = grid.GetRowDisplayRectangle(0, false);
                using (var picture = new System.Drawing.Bitmap(grid.Width, grid.Height))
                {
                    grid.DrawToBitmap(picture, new System.Drawing.Rectangle(0, 0, grid.Width, grid.Height));
                    headerText = Enumerable.Range(row.Left, grid.Columns.Cast<DataGridViewColumn>().Sum(c => c.Width)).Any(x => Enumerable.Range(row.Top, row.Height)
                        .Any(y => picture.GetPixel(x, y).ToArgb() == grid.DefaultCellStyle.SelectionForeColor.ToArgb()));
                }
                // Each asset is listed once, the one without items too; Select All ticks only the real item.
                Ui.Click(d, "Select All");
                var view = Ui.Find<BrariVanGrid>(d).ActiveView;
                transferColumns = view.Columns.Count(c => c.FieldName == "TRANSFER");
                for (int h = 0; h < view.DataRowCount; h++)
                {
                    listed.Add(Convert.ToInt32(view.GetRowCellValue(h, "WS_NUM")));
                    ticked.Add(view.GetRowCellValue(h, "TRANSFER"));
                }
                AnswerMessage("Yes");
                outcomes = AnswerOutcomes();
                Ui.Click(d, "OK");
            });

            Command("DeleteAsset", Keys.Delete);

            Assert.Equal(0L, Db.Scalar("SELECT count(*) FROM \"WORKSTAT\" WHERE \"WS_NUM\" = @p0", free));
            Assert.Equal(1L, Db.Scalar("SELECT count(*) FROM \"WORKSTAT\" WHERE \"WS_NUM\" = @p0", locked));
            Assert.False(InGrid(free));
            Assert.True(InGrid(locked));
            OutcomeSummary refused = outcomes.Single(o => o.Name.EndsWith(" - " + locked));
            Assert.Equal(Outcome.Failed, refused.Outcome);
            Assert.Equal(Reason.Busy, refused.Reason);
            Assert.True(headerText, "the first group row is blank");
            Assert.Equal(1, transferColumns);
            Assert.Equal(new[] { free, locked }.OrderBy(a => a), listed.OrderBy(a => a));
            Assert.Equal(true, ticked[listed.IndexOf(free)]);
            Assert.Equal(false, ticked[listed.IndexOf(locked)]);
            Assert.Equal(999999, Convert.ToInt32(Db.Scalar("SELECT \"WS_NUM\" FROM \"ITEM\" WHERE \"ITEM_ID\" = @p0", item)));
            Db.Execute("DELETE FROM \"OBJECT_LOCK\" WHERE \"TABLE_NAME\" = 'WORKSTAT' AND \"OBJECT_ID\" = @p0", locked);
        }

        [Fact]
        public void A7_A8_DeleteAndRetireOfAssetsOpenInEditorsListFiveOfThemBeforeAsking()
        {
            int[] ids = Enumerable.Range(0, 7).Select(i => Db.NewAsset(Db.Unique("ta1-opened"))).ToArray();
            Select(ids);
            AnswerMessage("Yes");
            Command("OpenAsset");
            Assert.Equal(7, Editors(ids).Count);
            try
            {
                // The user turns back to the explorer to run its commands.
                Ui.Run(() => TDE.ActiveWindow = Explorer);
                foreach (string command in new[] { "DeleteAsset", "RetireAsset" })
                {
                    Select(ids);
                    List<string> message = AnswerMessage("No");
                    Command(command);
                    string list = message.Single(t => t.Contains("  * "));
                    Assert.Equal(6, list.Split('\n').Count(line => line.StartsWith("  * ")));
                    Assert.Equal(7, Editors(ids).Count);
                    Assert.Equal(7L, Db.Scalar("SELECT count(*) FROM \"WORKSTAT\" WHERE \"WS_NUM\" = ANY(@p0) AND \"WORKSTATIONSTATEID\" = 0", ids));
                }
            }
            finally
            {
                Ui.Run(() => TDE.ActiveWindow = null);
                List<AssetDetailWindow> editors = Editors(ids);
                Ui.Run(() => editors.ForEach(e => e.CancelAndClose()));
            }
        }

        [Fact]
        public void A8_RetireMarksTheAssetRetiredOnTheChosenDate()
        {
            int id = Db.NewAsset(Db.Unique("ta1-retire"));
            Select(id);
            Ui.Answer<RetireAssetDialog>(d =>
            {
                AnswerMessage("Yes");
                Ui.Click(d, "OK");
            });

            Command("RetireAsset", Keys.Control | Keys.R);

            Assert.Equal(Asset.RetiredState, Db.Scalar("SELECT \"WORKSTATIONSTATEID\" FROM \"WORKSTAT\" WHERE \"WS_NUM\" = @p0", id));
            Assert.NotNull(Db.Scalar("SELECT \"STATEDATE\" FROM \"WORKSTAT\" WHERE \"WS_NUM\" = @p0", id));
            Assert.Equal(1L, Db.Scalar("SELECT count(*) FROM \"z$vAsset$AllRetiredAssets\" WHERE \"WS_NUM\" = @p0", id));
            Assert.Equal(Asset.RetiredState, GridValue(id, "WorkStationStateId"));
            Assert.Null(LockHolder(id));
        }

        /// Picks the row of the search dialog's results that has the value, after searching for it.
        private static void AnswerSearch(string text)
        {
            Ui.Answer<EntitySearchDialog>(d =>
            {
                Ui.Find<TextBox>(d, t => t.Name == "searchTextBox").Text = text;
                Ui.Click(d, "Search");
                BrariVanGrid results = Ui.Find<BrariVanGrid>(d);
                results.ActiveView.FocusedRowHandle = 0;
                results.ActiveView.SelectRow(0);
                Ui.Click(d, "OK");
            });
        }

        [Fact]
        public void A9_ChangeAssociatedUserSetsTheUserOfTheSelectedAssets()
        {
            string login = Db.Unique("ta1-user");
            int user = Convert.ToInt32(Db.Scalar("INSERT INTO \"USERS\" (\"LOGIN_NAME\", \"FULL_NAME\") VALUES (@p0, @p0) RETURNING \"ID\"", login));
            int[] ids = { Db.NewAsset(Db.Unique("ta1-user-a")), Db.NewAsset(Db.Unique("ta1-user-b")) };
            Select(ids);
            AnswerSearch(login);

            Command("ChangeAssetUser");

            Assert.Equal(2L, Db.Scalar("SELECT count(*) FROM \"WORKSTAT\" WHERE \"WS_NUM\" = ANY(@p0) AND \"USER_ID\" = @p1", ids, user));
            Assert.All(ids, id => Assert.Equal(login, GridValue(id, "UserLoginName")));
        }

        [Fact]
        public void A10_ChangeLocationSetsTheLocationOfTheSelectedAssets()
        {
            string name = Db.Unique("ta1-location");
            int location = Convert.ToInt32(Db.Scalar("INSERT INTO \"LOCATION\" (\"NAME\") VALUES (@p0) RETURNING \"ID\"", name));
            int[] ids = { Db.NewAsset(Db.Unique("ta1-location-a")), Db.NewAsset(Db.Unique("ta1-location-b")) };
            Select(ids);
            AnswerSearch(name);

            Command("ChangeAssetLocation");

            Assert.Equal(2L, Db.Scalar("SELECT count(*) FROM \"WORKSTAT\" WHERE \"WS_NUM\" = ANY(@p0) AND \"LOCATION_ID\" = @p1 AND \"LOCATION\" = @p2", ids, location, name));
            Assert.All(ids, id => Assert.Equal(name, GridValue(id, "WORKSTAT_LOCATION")));
        }
    }
}
