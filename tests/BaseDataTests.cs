using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.DataAccess;
using Xunit;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory.Tests
{
    /// <summary>Base data panels, the configuration wizard, the user page and the entry points other modules call.</summary>
    public class BaseDataTests
    {
        // D1: Add under "Computer" in the asset-type tree, then delete the new type again.
        [Fact]
        public void AssetTypesPanelAddsAndDeletesAType()
        {
            string name = Db.Unique("td-type");
            bool answered = false;
            ConsolePanel("AssetTypesPanel", panel =>
            {
                FocusType(panel, SystemAssetTypes.Computer);
                Answer<AssetTypeDialog>(d =>
                {
                    answered = true;
                    Ui.Find<BrariVanLabeledTextBox>(d, c => c.Name == "nameTextBox").Text = name;
                    Ui.Click(d, "OK");
                });
                Ui.Click(panel, "Add");
            });
            Assert.True(answered, "no asset type dialog");
            object id = Db.Scalar("SELECT \"AssetTypeId\" FROM \"IN_AssetType\" WHERE \"AssetType\" = @p0 AND \"ParentAssetTypeId\" = 2 AND NOT \"IsDeleted\"", name);
            Assert.NotNull(id);

            ConsolePanel("AssetTypesPanel", panel =>
            {
                FocusType(panel, Convert.ToInt32(id));
                AnswerMessage("Yes");
                Ui.Click(panel, "Delete");
            });
            Assert.Equal(0L, Convert.ToInt64(Db.Scalar("SELECT count(*) FROM \"IN_AssetType\" WHERE \"AssetTypeId\" = @p0 AND NOT \"IsDeleted\"", id)));
        }

        // D2: New network from the networks panel, then delete it.
        [Fact]
        public void NetworksPanelCreatesAndDeletesANetwork()
        {
            string name = Db.Unique("td-net");
            ConsolePanel("NetworkBaseDataConfigurationPanel", panel =>
            {
                Answer<Form>(d =>
                {
                    Ui.Find<TextBox>(d, c => c.Name == "nameTextBox").Text = name;
                    Ui.Click(d, "OK");
                }, f => f.Name == "NetworkDialog");
                ClickTool(panel, "newButton");
            });
            object id = Db.Scalar("SELECT \"ID\" FROM \"NETWORK\" WHERE \"NAME\" = @p0", name);
            Assert.NotNull(id);
            DeleteRow("NetworkBaseDataConfigurationPanel", "ID", id);
            Assert.Null(Db.Scalar("SELECT \"ID\" FROM \"NETWORK\" WHERE \"NAME\" = @p0", name));
        }

        // D3: New product type, Open it, then delete it; a system-owned type does not open.
        [Fact]
        public void ProductTypesPanelCreatesAndDeletesAType()
        {
            string name = Db.Unique("td-ptype");
            object system = Db.Scalar("INSERT INTO \"PRODTYPE\" (\"NAME\", \"ISSYSTEMOWNED\") VALUES (@p0, true) RETURNING \"ID\"", Db.Unique("td-system"));
            ConsolePanel("ProductTypeBaseDataPanel", panel =>
            {
                Answer<ProductTypeDialog>(d =>
                {
                    Ui.Find<BrariVanLabeledTextBox>(d, c => c.Name == "productTypeTextBox").Text = name;
                    Ui.Click(d, "OK");
                });
                ClickTool(panel, "newButton");
            });
            object id = Db.Scalar("SELECT \"ID\" FROM \"PRODTYPE\" WHERE \"NAME\" = @p0", name);
            Assert.NotNull(id);
            var opened = new System.Collections.Generic.List<string>();
            ConsolePanel("ProductTypeBaseDataPanel", panel =>
            {
                foreach (object type in new[] { id, system })
                {
                    Answer<ProductTypeDialog>(d =>
                    {
                        opened.Add(Ui.Find<BrariVanLabeledTextBox>(d, c => c.Name == "productTypeTextBox").Text);
                        Ui.Click(d, "Cancel");
                    });
                    Select(Ui.Find<BrariVanGrid>(panel), "ID", type);
                    ClickTool(panel, "openButton");
                }
            });
            Assert.Equal(new[] { name }, opened);
            DeleteRow("ProductTypeBaseDataPanel", "ID", id);
            Assert.Null(Db.Scalar("SELECT \"ID\" FROM \"PRODTYPE\" WHERE \"NAME\" = @p0", name));
        }

        // D4: New master item of a product type, then delete it.
        [Fact]
        public void MasterItemsPanelCreatesAndDeletesAnItem()
        {
            string name = Db.Unique("td-item");
            string typeName = Db.Unique("td-itemtype");
            // The type is made as the master item dialog's combo makes one on the fly.
            Answer<ProductTypeDialog>(d =>
            {
                Ui.Find<BrariVanLabeledTextBox>(d, c => c.Name == "productTypeTextBox").Text = typeName;
                Ui.Click(d, "OK");
            });
            Run(() => InventoryAddIn.Instance.InventoryModule.Commands["NewProductType"].Execute(null));
            ConsolePanel("MasterItemBaseDataPanel", panel =>
            {
                Answer<MasterItemDialog>(d =>
                {
                    Ui.Find<BrariVanLabeledTextBox>(d, c => c.Name == "productDescriptionTextBox").Text = name;
                    Ui.Find<BrariVanLabeledTextBox>(d, c => c.Name == "manufacturerTextBox").Text = "TD Works";
                    ComboBox types = Ui.Find<ComboBox>(Ui.Find<BrariVanLabeledComboBox>(d, c => c.Name == "productTypeComboBox"));
                    types.SelectedItem = types.Items.Cast<object>().First(i => types.GetItemText(i) == typeName);
                    Ui.Click(d, "OK");
                });
                ClickTool(panel, "newButton");
            });
            var row = Db.Query("SELECT p.\"PRODUCT_ID\", p.\"MANUFACTURER\", t.\"NAME\" FROM \"PRODUCT\" p LEFT JOIN \"PRODTYPE\" t ON t.\"ID\" = p.\"PRODTYPE_ID\" WHERE p.\"PRODUCT\" = @p0", name);
            Assert.Equal(1, row.Rows.Count);
            Assert.Equal("TD Works", row.Rows[0][1]);
            Assert.Equal(typeName, row.Rows[0][2]);
            DeleteRow("MasterItemBaseDataPanel", "PRODUCT_ID", row.Rows[0][0]);
            Assert.Null(Db.Scalar("SELECT \"PRODUCT_ID\" FROM \"PRODUCT\" WHERE \"PRODUCT\" = @p0", name));
        }

        // D5 (and G3 AssociateFileWithTitle): an Alert file is associated with a title and changed to Managed from the grid's context menu.
        [Fact]
        public void InstalledFilesPanelChangesTheStateOfAFile()
        {
            string name = Db.Unique("td-file") + ".exe";
            object id = Db.Scalar("INSERT INTO \"SOFTWARE\" (\"NAME\", \"SoftwareTypeCodeId\") VALUES (@p0, 3) RETURNING \"SoftwareId\"", name);
            object title = Db.Scalar("INSERT INTO \"SOFTWARETITLE\" (\"NAME\") VALUES (@p0) RETURNING \"TitleID\"", name);
            AssetEditorTests.AnswerTitle((int)title);
            ConsolePanel("InstalledFilesBaseDataPanel", panel =>
            {
                BrariVanGrid grid = Ui.Find<BrariVanGrid>(panel);
                ShowView(grid, "vSoftwareAlertFiles");
                Select(grid, "SoftwareId", id);
                AssociateWithTitle(panel, "AssociateFileWithTitle");
                Select(grid, "SoftwareId", id);
                ClickMenu(panel, "gridManagedMenuItem");
            });
            Assert.Equal((int)SoftwareCategorization.Managed, Convert.ToInt32(Db.Scalar("SELECT \"SoftwareTypeCodeId\" FROM \"SOFTWARE\" WHERE \"SoftwareId\" = @p0", id)));
            Assert.NotNull(Db.Scalar("SELECT 1 FROM \"SoftwareTitleFile\" WHERE \"TitleID\" = @p0 AND \"SoftwareId\" = @p1", title, id));
        }

        // D6 (and G3 AssociateProgramWithTitle): an Alert program is associated with a title and changed to Excluded from the grid's context menu.
        [Fact]
        public void InstalledProgramsPanelChangesTheStateOfAProgram()
        {
            string name = Db.Unique("td-program");
            object id = Db.Scalar("INSERT INTO \"PROGRAM\" (\"NAME\", \"SoftwareTypeCodeId\") VALUES (@p0, 3) RETURNING \"InstalledProgramId\"", name);
            object title = Db.Scalar("INSERT INTO \"SOFTWARETITLE\" (\"NAME\") VALUES (@p0) RETURNING \"TitleID\"", name);
            AssetEditorTests.AnswerTitle((int)title);
            ConsolePanel("InstalledProgramsBaseDataPanel", panel =>
            {
                BrariVanGrid grid = Ui.Find<BrariVanGrid>(panel);
                ShowView(grid, "vProgramAlertPrograms");
                Select(grid, "Id", id);
                AssociateWithTitle(panel, "AssociateProgramWithTitle");
                Select(grid, "Id", id);
                ClickMenu(panel, "gridExcludedMenuItem");
            });
            Assert.Equal((int)SoftwareCategorization.Excluded, Convert.ToInt32(Db.Scalar("SELECT \"SoftwareTypeCodeId\" FROM \"PROGRAM\" WHERE \"InstalledProgramId\" = @p0", id)));
            Assert.NotNull(Db.Scalar("SELECT 1 FROM \"SoftwareTitleProgram\" WHERE \"TitleID\" = @p0 AND \"InstalledProgramId\" = @p1", title, id));
        }

        /// "Associate with Title" from the grid's context menu, behind the SoftwareLicenseManagement licence that shows the module's command.
        private static void AssociateWithTitle(Control panel, string command)
        {
            ApplicationCommand associate = InventoryAddIn.Instance.InventoryModule.Commands[command];
            associate.Visible = true;
            try
            {
                ClickMenu(panel, "gridAssociateMenuItem");
            }
            finally
            {
                associate.Visible = false;
            }
        }

        // E1: the wizard's audit page schedules an audit of the picked computer (a recorded request).
        [Fact]
        public void WizardSchedulesAuditsForThePickedComputers()
        {
            string name = Db.Unique("td-pc");
            int asset = Db.NewAsset(name);
            Answer<ConfigurationWizard>(w =>
            {
                for (int i = 0; i < 20 && !(w.CurrentPanel is AuditSelectedComputersConfigurationPanel); i++)
                {
                    Ui.Click(w, "Next >");
                }
                var page = (Control)w.CurrentPanel;
                ListBox source = Ui.Find<ListBox>(page, c => c.Name == "sourceListBox");
                source.SelectedItem = source.Items.Cast<object>().First(o => ((AssetInfo)o).Id == asset);
                Ui.Click(page, ">");
                AnswerMessage("OK");
                Ui.Click(w, "Start");
                Ui.Click(w, "Cancel");
            });
            Run(() => AdministrationAddIn.Instance.AdministrationModule.Commands["DisplayConfigurationWizard"].Execute(null));
            Assert.Equal(1L, Convert.ToInt64(Db.Scalar("SELECT count(*) FROM \"ServiceRequest\" WHERE \"Kind\" = 'Audit' AND \"Payload\" ~ ('assets=([0-9]+,)*' || @p0 || '(,|$)')", asset.ToString())));
        }

        // F1 (and G3 GetAssetFromDataRow through the asset search): the user page adds an asset to the user and removes it.
        [Fact]
        public void UserPageAddsAndRemovesAnAsset()
        {
            string assetName = Db.Unique("td-uasset");
            int asset = Db.NewAsset(assetName);
            int user = Convert.ToInt32(Db.Scalar("INSERT INTO \"USERS\" (\"LOGIN_NAME\", \"FULL_NAME\") VALUES (@p0, @p0) RETURNING \"ID\"", Db.Unique("td-user")));
            ApplicationCommand open = AdministrationAddIn.Instance.AdministrationModule.Commands["OpenUser"];
            bool searched = false;

            UserPage(open, user, page =>
            {
                // A double click on the user's still empty list opens nothing.
                DataGridView list = Ui.Find<BrariVanGrid>(page).Grid;
                Ui.DoubleClick(list, new System.Drawing.Point(list.Width / 2, list.Height / 2));
                Assert.Empty(System.Windows.Forms.Application.OpenForms.OfType<AssetDetailWindow>());
                Answer<EntitySearchDialog>(s =>
                {
                    searched = true;
                    Ui.Find<TextBox>(s, c => c.Name == "searchTextBox").Text = assetName;
                    Ui.Click(s, "Search");
                    BrariVanGrid results = Ui.Find<BrariVanGrid>(s);
                    string key = results.ActiveView.Columns.Cast<DevExpress.XtraGrid.Columns.GridColumn>().Select(c => c.FieldName)
                        .First(f => Equals(Convert.ToString(results.ActiveView.GetRowCellValue(0, f)), assetName));
                    Select(results, key, assetName);
                    Ui.Click(s, "OK");
                });
                Button add = Ui.Find<Button>(page, b => b.Name == "addButton");
                Assert.True(add.Enabled, "Add is disabled");
                add.PerformClick();
                Assert.True(Ui.Find<BrariVanGrid>(page).ActiveView.GetRowHandleByValue("Id", asset) >= 0, "the added asset is not listed");
            });
            Assert.True(searched, "no search dialog");
            Assert.Equal(user, Convert.ToInt32(Db.Scalar("SELECT \"USER_ID\" FROM \"WORKSTAT\" WHERE \"WS_NUM\" = @p0", asset)));

            UserPage(open, user, page =>
            {
                Select(Ui.Find<BrariVanGrid>(page), "Id", asset);
                Button remove = Ui.Find<Button>(page, b => b.Name == "removeButton");
                Assert.True(remove.Enabled, "Remove is disabled");
                remove.PerformClick();
                Assert.True(Ui.Find<BrariVanGrid>(page).ActiveView.GetRowHandleByValue("Id", asset) < 0, "the removed asset is still listed");
            });
            Assert.Null(Db.Scalar("SELECT \"USER_ID\" FROM \"WORKSTAT\" WHERE \"WS_NUM\" = @p0", asset));
        }

        // G1: the asset monitor cycle request is recorded for the Asset Monitor.
        [Fact]
        public void RequestAssetMonitorCycleRecordsTheRequest()
        {
            long before = Convert.ToInt64(Db.Scalar("SELECT count(*) FROM \"ServiceRequest\" WHERE \"Kind\" ILIKE '%Monitor%'"));
            Run(() => InventoryAddIn.RequestAssetMonitorCycle());
            Assert.Equal(before + 1, Convert.ToInt64(Db.Scalar("SELECT count(*) FROM \"ServiceRequest\" WHERE \"Kind\" ILIKE '%Monitor%'")));
        }

        // G2: the module's public API: an asset's image is stored, read back and deleted; edit and delete rights are checked.
        [Fact]
        public void ModuleApiStoresAssetImagesAndChecksRights()
        {
            Assert.NotNull(Ui.Explorer);
            InventoryModule module = InventoryAddIn.Instance.InventoryModule;
            int id = Db.NewAsset(Db.Unique("td-img"));
            Run(() =>
            {
                using (DBSession session = DBSession.OpenNew(TDE.Credentials).Connect())
                {
                    Asset asset = module.Service.GetAsset(session, id, false);
                    using (var bitmap = new System.Drawing.Bitmap(4, 3))
                    {
                        module.PersistAssetImage(null, "td.png", bitmap, asset);
                    }
                    asset = module.Service.GetAsset(session, id, false);
                    using (System.Drawing.Image image = module.GetAssetImage(asset))
                    {
                        Assert.Equal(4, image.Width);
                    }
                    module.DeleteAssetImage(asset, "td.png");
                    Assert.Null(module.GetAssetImage(module.Service.GetAsset(session, id, false)));

                    IdCollection allowed, refused;
                    module.CheckEditRights(session, new IdCollection { id }, out allowed, out refused);
                    Assert.Equal(new[] { id }, allowed.ToArray());
                    Assert.Empty(refused);
                    module.CheckDeleteRights(session, new IdCollection { id }, out allowed, out refused);
                    Assert.Equal(new[] { id }, allowed.ToArray());

                    // The preview's report of a Workstation, which has no entry of its own: the Default entry's.
                    Assert.Equal("IN_Inv.rpt", InventoryModule.GetReportKeyFromAssetType(module.Service.GetAssetTypeInfo(session, SystemAssetTypes.Workstation)));
                }
            });
        }

        // G3: NewAssetByIdentifier builds and saves an asset of the configured type (default 7, also for an unparsable setting).
        [Fact]
        public void NewAssetByIdentifierSavesAnAssetOfTheConfiguredType()
        {
            string identifier = Db.Unique("td-ident");
            int user = Convert.ToInt32(Db.Scalar("INSERT INTO \"USERS\" (\"LOGIN_NAME\", \"FULL_NAME\") VALUES (@p0, @p0) RETURNING \"ID\"", Db.Unique("td-iuser")));
            ApplicationCommand command = InventoryAddIn.Instance.InventoryModule.Commands["NewAssetByIdentifier"];
            for (int i = 0; i < 2; i++)
            {
                Answer<NewAssetByIdentifierDialog>(d =>
                {
                    d.AssetName = i == 0 ? identifier : identifier.ToUpperInvariant();
                    Ui.Click(d, "OK");
                });
                Run(() =>
                {
                    command.Data = user;
                    command.Execute(null);
                });
            }
            var rows = Db.Query("SELECT \"ASSETTYPEID\", \"USER_ID\" FROM \"WORKSTAT\" WHERE lower(\"IDENTIFIER\") = lower(@p0)", identifier);
            Assert.Equal(1, rows.Rows.Count);
            Assert.Equal(SystemAssetTypes.Workstation, Convert.ToInt32(rows.Rows[0][0]));
            Assert.Equal(user, Convert.ToInt32(rows.Rows[0][1]));

            // An unparsable setting keeps the default type.
            var addIn = new InventoryAddIn();
            string shipped = System.IO.File.ReadAllText(addIn.SettingsFile);
            System.IO.File.WriteAllText(addIn.SettingsFile, "<section name=\"InventoryAddIn\"><parameter name=\"NewAssetByIdentifierAssetType\" value=\"abc\"/></section>");
            try
            {
                typeof(InventoryAddIn).GetMethod("InitializeCore", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(addIn, null);
            }
            finally
            {
                System.IO.File.WriteAllText(addIn.SettingsFile, shipped);
            }
            Assert.Equal(SystemAssetTypes.Workstation, addIn.NewAssetByIdentifierAssetType);
        }

        // ---- helpers ----

        private static readonly System.Collections.Generic.List<string> Problems = new System.Collections.Generic.List<string>();

        /// <summary>Answers the next form of type T; a failing answer closes the form and fails the step.</summary>
        private static void Answer<T>(Action<T> answer, Func<T, bool> which = null) where T : Form
        {
            Ui.Answer(f => f is T && (which == null || which((T)f)), f =>
            {
                try
                {
                    answer((T)f);
                    if (!f.IsDisposed && f.Visible && f.DialogResult == DialogResult.None)
                    {
                        throw new InvalidOperationException("the form stayed open" + Errors(f));
                    }
                }
                catch (Exception e)
                {
                    lock (Problems)
                    {
                        Problems.Add(f.GetType().Name + ": " + e);
                    }
                    f.AutoValidate = AutoValidate.Disable;
                    f.Close();
                }
            });
        }

        private static void AnswerMessage(string button)
        {
            Ui.Answer(f => f.GetType().Name.Contains("MessageBox"), f =>
            {
                try
                {
                    Ui.Click(f, button);
                }
                catch (Exception e)
                {
                    lock (Problems)
                    {
                        Problems.Add(MessageText(f) + ": " + e.Message);
                    }
                    f.Close();
                }
            });
        }

        /// <summary>The validation errors shown on the form.</summary>
        private static string Errors(Form f)
        {
            var providers = (System.Collections.IDictionary)typeof(ValidatorManager).GetField("_providers", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            var provider = providers.Contains(f) ? (ErrorProvider)providers[f] : null;
            var errors = new System.Collections.Generic.List<string>();
            Action<Control> walk = null;
            walk = c =>
            {
                string error = provider == null || !(c is BrariVanLabeledControl) ? null : provider.GetError(c);
                if (!string.IsNullOrEmpty(error))
                {
                    errors.Add(c.Name + ": " + error);
                }
                foreach (Control child in c.Controls)
                {
                    walk(child);
                }
            };
            walk(f);
            return ": " + string.Join("; ", errors);
        }

        private static string MessageText(Form f)
        {
            return f.Text + ": " + string.Join(" ", f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                .Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(f)));
        }

        /// <summary>Runs a step; a message box left open (an error) is closed and fails the step with its text.</summary>
        private static void Run(Action step)
        {
            var timer = new Timer { Interval = 500 };
            var seen = new System.Collections.Generic.Dictionary<Form, DateTime>();
            timer.Tick += (s, e) =>
            {
                foreach (Form f in System.Windows.Forms.Application.OpenForms.Cast<Form>()
                    .Where(f => f.GetType().Name.Contains("MessageBox") || f.GetType().Name.Contains("Exception") || (f.Modal && !f.Visible)).ToArray())
                {
                    if (!seen.ContainsKey(f))
                    {
                        seen[f] = DateTime.Now;
                    }
                    else if ((DateTime.Now - seen[f]).TotalSeconds > 4)
                    {
                        lock (Problems)
                        {
                            Problems.Add("shown: " + MessageText(f));
                        }
                        f.Close();
                    }
                }
            };
            Ui.Run(() => timer.Start());
            try
            {
                Ui.Run(step);
            }
            finally
            {
                Ui.Run(() => { timer.Stop(); timer.Dispose(); });
            }
            lock (Problems)
            {
                if (Problems.Count > 0)
                {
                    string all = string.Join(" | ", Problems);
                    Problems.Clear();
                    throw new Exception(all);
                }
            }
        }

        private static void ConsolePanel(string panelName, Action<Control> act)
        {
            Run(() =>
            {
                var command = (DisplayAdministrationConsole)AdministrationAddIn.Instance.AdministrationModule.Commands["DisplayAdministrationConsole"];
                command.PanelToOpenName = panelName;
                command.Execute(null);
                AdministrationConsole console = DisplayAdministrationConsole.OpenConsole;
                try
                {
                    Control panel = console.CurrentPanel as Control;
                    Assert.True(panel != null && panel.Name == panelName, "Panel not open: " + panelName);
                    act(panel);
                }
                finally
                {
                    console.Close();
                }
            });
        }

        private static void FocusType(Control panel, int id)
        {
            var tree = Ui.Find<DevExpress.XtraTreeList.TreeList>(panel);
            DevExpress.XtraTreeList.Nodes.TreeListNode node = Ui.Nodes(tree).FirstOrDefault(n => id.Equals(n.Tag));
            Assert.True(node != null, "No node of type " + id + " among " + tree.Nodes.Count + ": " + string.Join(",", tree.Nodes.Select(n => n.Tag + "/" + n.GetValue(0))));
            tree.ClearSelection();
            tree.SetFocusedNode(node);
            if (tree.Selection[0] != node)
            {
                tree.ClearSelection();
                tree.Selection.Add(node);
            }
        }

        private static void DeleteRow(string panelName, string keyField, object id)
        {
            ConsolePanel(panelName, panel =>
            {
                Select(Ui.Find<BrariVanGrid>(panel), keyField, id);
                AnswerMessage("Yes");
                ClickTool(panel, "deleteButton");
            });
        }

        private static void ClickTool(Control panel, string name)
        {
            ToolStripItem item = Ui.Find<ToolStrip>(panel).Items.Cast<ToolStripItem>().First(i => i.Name == name);
            Assert.True(item.Enabled, name + " is disabled");
            item.PerformClick();
        }

        private static void ClickMenu(Control panel, string name)
        {
            ToolStripItem item = panel.ContextMenuStripsOf().SelectMany(m => m.Items.Cast<ToolStripItem>()).First(i => i.Name == name);
            Assert.True(item.Enabled, name + " is disabled");
            item.PerformClick();
        }

        private static void ShowView(BrariVanGrid grid, string tableName)
        {
            ViewDefinition view = grid.ViewDefinitions.Cast<ViewDefinition>().First(v => v.TableName == tableName);
            grid.ActiveViewDefinition = view;
        }

        /// <summary>Focuses and selects the one row whose field has the value.</summary>
        private static void Select(BrariVanGrid grid, string field, object value)
        {
            int handle = grid.ActiveView.GetRowHandleByValue(field, value);
            Assert.True(handle >= 0, "No row " + field + "=" + value + " in " + grid.Name + " (" + grid.ActiveViewDefinition?.TableName
                + ", " + grid.ActiveView.DataRowCount + " rows, " + string.Join("/", grid.ActiveView.Columns.Cast<DevExpress.XtraGrid.Columns.GridColumn>().Select(c => c.FieldName)) + ")");
            grid.ActiveView.ClearSelection();
            grid.ActiveView.FocusedRowHandle = handle;
            Assert.True(grid.ActiveView.FocusedRowHandle == handle, "Focus stays at " + grid.ActiveView.FocusedRowHandle + " in " + grid.Name + " (visible " + grid.Visible + ")");
            if (!grid.ActiveView.IsRowSelected(handle))
            {
                grid.ActiveView.SelectRow(handle);
            }
        }

        private static void UserPage(ApplicationCommand open, int user, Action<Control> act)
        {
            Answer<UserDialog>(d =>
            {
                Control page = Ui.Find<UserAssetsPanel>(d);
                TabPage tab = (TabPage)page.Parent;
                ((TabControl)tab.Parent).SelectedTab = tab;
                try
                {
                    act(page);
                }
                finally
                {
                    Ui.Click(d, "OK");
                }
            });
            Run(() =>
            {
                open.Data = user;
                open.Execute(null);
            });
        }
    }

    internal static class TdControls
    {
        public static System.Collections.Generic.IEnumerable<ContextMenuStrip> ContextMenuStripsOf(this Control root)
        {
            var found = new System.Collections.Generic.List<ContextMenuStrip>();
            Action<Control> walk = null;
            walk = c =>
            {
                if (c.ContextMenuStrip != null && !found.Contains(c.ContextMenuStrip))
                {
                    found.Add(c.ContextMenuStrip);
                }
                foreach (Control child in c.Controls)
                {
                    walk(child);
                }
            };
            walk(root);
            return found;
        }
    }
}
