using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.WinForms.Common;
using BrariVan.Core.BOM.Inventory;
using DevExpress.XtraTreeList.Columns;
using Xunit;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory.Tests
{
    /// <summary>The asset editor (AssetDetailWindow) and its pages, jobs B1-B11.</summary>
    public class AssetEditorTests
    {
        private static InventoryModule Module
        {
            get { return InventoryAddIn.Instance.InventoryModule; }
        }

        // B1 (with A5): File > New > Asset, pick the type, fill the identifier, File > Save: a new asset row.
        [Fact]
        public void ANewAssetIsSavedFromTheEditor()
        {
            Assert.NotNull(Ui.Explorer);
            string identifier = Db.Unique("tb-new");
            Ui.Answer<AssetTypeSelectionDialog>(d =>
            {
                BrariVanTreeList tree = Ui.Find<BrariVanTreeList>(d);
                tree.FocusedNode = Ui.Nodes(tree).First(n => ((AssetType)n.Tag).Id == SystemAssetTypes.Workstation);
                Ui.Click(d, "OK");
            });
            AssetDetailWindow editor = Guarded(() =>
            {
                Module.Commands["NewAsset"].Execute(null);
                return Editors().Single(w => w.Asset.Id == 0);
            });
            try
            {
                Guarded(() =>
                {
                    Named<Control>(editor, "idTextBox").Text = identifier;
                    Save(editor);
                });
                Assert.Equal(7L, Convert.ToInt64(Db.Scalar("SELECT \"ASSETTYPEID\" FROM \"WORKSTAT\" WHERE \"IDENTIFIER\" = @p0", identifier)));
                int id = Ui.Run(() => editor.Asset.Id);
                Assert.True(id > 0);
                // The explorer's asset grid shows the saved asset (AssetChanged).
                Assert.True(Ui.Run(() =>
                {
                    BrariVanGridView view = ((BrariVanGrid)((InventoryExplorer)Ui.Explorer).BrowseGrid).ActiveView;
                    return Enumerable.Range(0, view.DataRowCount).Select(h => view.GetDataRow(h))
                        .Any(r => r != null && r.Table.Columns.Contains("WS_NUM") && Convert.ToInt32(r["WS_NUM"]) == id);
                }));
            }
            finally
            {
                Close(editor);
            }
        }

        // B1: open an asset, change identifier, description and first user-defined field, File > Save.
        [Fact]
        public void AnOpenedAssetSavesItsHeaderDescriptionAndUserFields()
        {
            int id = Db.NewAsset(Db.Unique("tb-edit"));
            string identifier = Db.Unique("tb-id");
            AssetDetailWindow editor = Open(id);
            try
            {
                Guarded(() =>
                {
                    Named<Control>(editor, "idTextBox").Text = identifier;
                    Named<Control>(Page<DescriptionPanel>(editor), "_brariVanMemo1").Text = "described by tb";
                    Named<Control>(Page<ManagePanel>(editor), "userDefinedField1TextBox").Text = "udf by tb";
                    Save(editor);
                });
                Assert.Equal(identifier, Ui.Run(() => editor.Asset.Identifier));
                System.Data.DataRow row = Db.Query("SELECT * FROM \"WORKSTAT\" WHERE \"WS_NUM\" = @p0", id).Rows[0];
                Assert.Equal(identifier, row["IDENTIFIER"]);
                Assert.Equal("described by tb", row["DESCRIPTION"]);
                Assert.Equal("udf by tb", row["UDF1"]);
            }
            finally
            {
                Close(editor);
            }
        }

        // B2: Hardware tab, correct an audited value in the tree, confirm (title as caption), save: the value is kept (sticky).
        [Fact]
        public void ACorrectedHardwareValueIsConfirmedAndKeptAcrossAudits()
        {
            int id = Db.NewAsset(Db.Unique("tb-hw"));
            int value = AuditedComponent(id, "audited");
            AssetDetailWindow editor = Open(id);
            try
            {
                string caption = null;
                Guarded(() =>
                {
                    BrariVanTreeList tree = Ui.Find<BrariVanTreeList>(Page<HardwarePanel>(editor));
                    TreeListColumn valueColumn = tree.Columns.First(c => c.Name == "descriptionTreeListColumn");
                    DevExpress.XtraTreeList.Nodes.TreeListNode node = HardwareNode(editor, "audited");
                    tree.FocusedNode = node;
                    DataGridView grid = tree;
                    grid.CurrentCell = grid.Rows[grid.CurrentCellAddress.Y].Cells[grid.Columns.Cast<DataGridViewColumn>().First(c => c.Tag == valueColumn).Index];
                    Assert.True(grid.BeginEdit(true));
                    grid.EditingControl.Text = "corrected";
                    grid.EndEdit();
                    tree.FocusedNode = node.ParentNode;
                    Save(editor);
                }, box => { caption = box.Text; Ui.Click(box, "Yes"); });
                Assert.Equal(InventoryAddIn.Instance.Localizer.GetLabelLocalized(594), caption);
                System.Data.DataRow row = Db.Query("SELECT * FROM \"WorkstationComponent\" WHERE \"WorkstationComponentId\" = @p0", value).Rows[0];
                Assert.Equal("corrected", row["ComponentValue"]);
                Assert.Equal(true, row["IsSticky"]);

                // The view menu: a view made under a name of mine is stored and listed, the name is
                // refused for a second one, and Edit view renames the view.
                HardwarePanel hardware = Ui.Run(() => Page<HardwarePanel>(editor));
                string view = Db.Unique("tb-view");
                bool refused = false;
                AnswerView(view, d => { });
                Func<HardwarePanel, List<string>> listed = panel => Guarded(() =>
                {
                    Ui.Find<Button>(Named<Control>(panel, "viewButtonEdit")).PerformClick();
                    ToolStrip menu = PanelMenuItem(panel, "createViewToolStripMenuItem").Owner;
                    menu.Hide();
                    return menu.Items.Cast<ToolStripItem>().Select(i => i.Text).ToList();
                });
                Guarded(() => PanelMenuItem(hardware, "createViewToolStripMenuItem").PerformClick());
                Assert.Contains(view, listed(hardware));
                AnswerView(view, d =>
                {
                    refused = d.Visible;
                    Ui.Click(d, "Cancel");
                });
                Guarded(() => PanelMenuItem(hardware, "createViewToolStripMenuItem").PerformClick());
                AnswerView(view + "-renamed", d => { });
                Guarded(() => PanelMenuItem(hardware, "editViewToolStripMenuItem").PerformClick());
                Assert.True(refused);
                Assert.Equal(view + "-renamed", Db.Scalar("SELECT string_agg(\"NAME\", ',') FROM \"GRIDVIEW\" WHERE \"NAME\" LIKE @p0", view + "%"));
                Assert.Equal(view + "-renamed", Ui.Run(() => Named<Control>(hardware, "viewButtonEdit").Text));

                // Edit view with another type chosen and then Cancel leaves the stored view as it was.
                object type = Db.Scalar("SELECT \"TYPE\" FROM \"GRIDVIEW\" WHERE \"NAME\" = @p0", view + "-renamed");
                Ui.Answer<HardwareViewDialog>(d =>
                {
                    Ui.Find<ComboBox>(Named<Control>(d, "viewTypeComboBox")).SelectedIndex = 0;
                    Ui.Click(d, "Cancel");
                });
                Guarded(() => PanelMenuItem(hardware, "editViewToolStripMenuItem").PerformClick());
                Assert.Equal(type, Db.Scalar("SELECT \"TYPE\" FROM \"GRIDVIEW\" WHERE \"NAME\" = @p0", view + "-renamed"));

                // Opened again, the asset's view menu still lists the view.
                Close(editor);
                editor = Open(id);
                Assert.Contains(view + "-renamed", listed(Ui.Run(() => Page<HardwarePanel>(editor))));
            }
            finally
            {
                Close(editor);
            }
        }

        // B3: Hardware tree, a component's context menu "Transfer to tracked items": Cancel in the item dialog leaves none, OK a tracked item of it.
        [Fact]
        public void AHardwareComponentIsTransferredToATrackedItem()
        {
            int id = Db.NewAsset(Db.Unique("tb-transfer"));
            string component = Db.Unique("tb-card");
            AuditedComponent(id, component);
            AssetDetailWindow editor = Open(id);
            try
            {
                foreach (string button in new[] { "Cancel", "OK" })
                {
                    Ui.Answer<TrackedItemDialog>(d => Ui.Click(d, button));
                    Guarded(() =>
                    {
                        HardwarePanel page = Page<HardwarePanel>(editor);
                        Ui.Find<BrariVanTreeList>(page).FocusedNode = HardwareNode(editor, component).ParentNode;
                        PanelMenuItem(page, "transferToTrackedItemsToolStripMenuItem").PerformClick();
                    });
                    Assert.Equal(button == "OK" ? 1L : 0L, Convert.ToInt64(Db.Scalar("SELECT count(*) FROM \"ITEM\" WHERE \"WS_NUM\" = @p0", id)));
                }
                Assert.Equal(1L, Convert.ToInt64(Db.Scalar(
                    "SELECT count(*) FROM \"ITEM\" i JOIN \"PRODUCT\" p ON p.\"PRODUCT_ID\" = i.\"PRODUCT_ID\" WHERE i.\"WS_NUM\" = @p0 AND p.\"PRODUCT\" = @p1", id, component)));
            }
            finally
            {
                Close(editor);
            }
        }

        // B4: Hardware tree, a component's context menu "Promote to asset", pick the type: a new asset of it, opened.
        [Fact]
        public void AHardwareComponentIsPromotedToANewAsset()
        {
            int id = Db.NewAsset(Db.Unique("tb-promote"));
            string component = Db.Unique("tb-printer");
            AuditedComponent(id, component);
            AssetDetailWindow editor = Open(id);
            try
            {
                Ui.Answer<AssetTypeSelectionDialog>(d =>
                {
                    BrariVanTreeList types = Ui.Find<BrariVanTreeList>(d);
                    types.FocusedNode = Ui.Nodes(types).First(n => ((AssetType)n.Tag).Id == SystemAssetTypes.Printer);
                    Ui.Click(d, "OK");
                });
                Guarded(() =>
                {
                    HardwarePanel page = Page<HardwarePanel>(editor);
                    Ui.Find<BrariVanTreeList>(page).FocusedNode = HardwareNode(editor, component).ParentNode;
                    PanelMenuItem(page, "promoteToAssetToolStripMenuItem").PerformClick();
                });
                System.Data.DataTable promoted = Db.Query("SELECT \"WS_NUM\", \"ASSETTYPEID\" FROM \"WORKSTAT\" WHERE \"COMPNAME\" = @p0", component);
                Assert.Equal(1, promoted.Rows.Count);
                Assert.Equal(SystemAssetTypes.Printer, Convert.ToInt32(promoted.Rows[0]["ASSETTYPEID"]));
                int promotedId = Convert.ToInt32(promoted.Rows[0]["WS_NUM"]);
                Assert.Equal(1L, Convert.ToInt64(Db.Scalar("SELECT count(*) FROM \"ITEM\" WHERE \"WS_NUM\" = @p0", promotedId)));
                AssetDetailWindow opened = Ui.Run(() => Editors().SingleOrDefault(w => w.Asset.Id == promotedId));
                Assert.NotNull(opened);
                Close(opened);
            }
            finally
            {
                Close(editor);
            }
        }

        // B5: Software > Programs, a program's context menu "Associate with Title" (shows its title) and "Managed" (its categorization is stored).
        [Fact]
        public void AnInstalledProgramIsCategorisedFromTheSoftwarePage()
        {
            int id = Db.NewAsset(Db.Unique("tb-soft"));
            int program = Convert.ToInt32(Db.Scalar("INSERT INTO \"PROGRAM\" (\"NAME\", \"SoftwareTypeCodeId\") VALUES (@p0, 0) RETURNING \"InstalledProgramId\"", Db.Unique("tb-editor")));
            Db.Execute("INSERT INTO \"WSPROGRAM\" (\"WS_NUM\", \"InstalledProgramId\") VALUES (@p0, @p1)", id, program);
            int other = Convert.ToInt32(Db.Scalar("INSERT INTO \"PROGRAM\" (\"NAME\", \"SoftwareTypeCodeId\") VALUES (@p0, 0) RETURNING \"InstalledProgramId\"", Db.Unique("tb-other")));
            Db.Execute("INSERT INTO \"WSPROGRAM\" (\"WS_NUM\", \"InstalledProgramId\") VALUES (@p0, @p1)", id, other);
            string titleName = Db.Unique("tb-title");
            int title = Convert.ToInt32(Db.Scalar("INSERT INTO \"SOFTWARETITLE\" (\"NAME\") VALUES (@p0) RETURNING \"TitleID\"", titleName));
            AssetDetailWindow editor = Open(id);
            AnswerTitle(title);
            try
            {
                Guarded(() =>
                {
                    SoftwareProgramsPanel page = Page<SoftwareProgramsPanel>(editor);
                    BrariVanLabeledComboBox filter = Named<BrariVanLabeledComboBox>(page, "viewFilterComboBox");
                    filter.SelectedItem = filter.Items.Cast<object>().First(i => i.GetType().GetProperties()
                        .Any(p => p.PropertyType == typeof(string) && p.GetIndexParameters().Length == 0 && Equals(p.GetValue(i, null), "vWorkStatProgUnidentProgs")));
                    BrariVanGridView view = Ui.Find<BrariVanGrid>(page).ActiveView;
                    view.FocusedRowHandle = Enumerable.Range(0, view.DataRowCount)
                        .First(h => view.GetDataRow(h) != null && Convert.ToInt32(view.GetDataRow(h)["InstalledProgramId"]) == program);
                    // Behind the SoftwareLicenseManagement licence, which shows "Associate with Title": the program joins the picked title.
                    ToolStripItem associate = PanelMenuItem(page, "gridAssociateMenuItem");
                    associate.Visible = true;
                    associate.PerformClick();
                    Assert.Equal(titleName, view.GetDataRow(view.FocusedRowHandle)["SoftwareTitleName"]);
                    PanelMenuItem(page, "gridManagedMenuItem").PerformClick();
                });
                Assert.Equal((int)SoftwareCategorization.Managed, Convert.ToInt32(Db.Scalar("SELECT \"SoftwareTypeCodeId\" FROM \"PROGRAM\" WHERE \"InstalledProgramId\" = @p0", program)));
            }
            finally
            {
                Close(editor);
            }
            // Opened again, the page loads the view last chosen, with the other unidentified program, and reports no error.
            Close(Open(id));
        }

        // B6 (behind the SoftwareLicenseManagement licence): the Titles page lists the asset's software titles
        // and their licence state; Assign and Revoke License change it, Open Title shows the title.
        [Fact]
        public void TheTitlesPageListsTheAssetsSoftwareTitles()
        {
            int id = Db.NewAsset(Db.Unique("tb-titles"));
            string name = Db.Unique("tb-office");
            int title = Convert.ToInt32(Db.Scalar("INSERT INTO \"SOFTWARETITLE\" (\"NAME\") VALUES (@p0) RETURNING \"TitleID\"", name));
            int program = Convert.ToInt32(Db.Scalar("INSERT INTO \"PROGRAM\" (\"NAME\") VALUES (@p0) RETURNING \"InstalledProgramId\"", name));
            Db.Execute("INSERT INTO \"SoftwareTitleProgram\" (\"TitleID\", \"InstalledProgramId\") VALUES (@p0, @p1)", title, program);
            Db.Execute("INSERT INTO \"WSPROGRAM\" (\"WS_NUM\", \"InstalledProgramId\") VALUES (@p0, @p1)", id, program);
            AssetDetailWindow editor = Open(id);
            Form host = null;
            string opened = null;
            Ui.Answer(f => f.Name == "SoftwareTitleDialog", f => { opened = f.Text; Ui.Click(f, "Close"); });
            try
            {
                Guarded(() =>
                {
                    host = new Form();
                    var page = new SoftwareTitlesPanel(editor) { Dock = DockStyle.Fill };
                    host.Controls.Add(page);
                    host.Show();
                    BrariVanGridView view = Ui.Find<BrariVanGrid>(host).ActiveView;
                    System.Data.DataRow row = Assert.Single(Enumerable.Range(0, view.DataRowCount).Select(h => view.GetDataRow(h)), r => r != null);
                    Assert.Equal(name, row["SoftwareTitleName"]);
                    Assert.Equal(false, row["IsLicensed"]);
                    Ui.Click(host, "Assign License");
                    Assert.Equal(true, view.GetDataRow(0)["IsLicensed"]);
                    Assert.NotNull(Db.Scalar("SELECT 1 FROM \"SoftwareTitleLicense\" WHERE \"TitleID\" = @p0 AND \"WS_NUM\" = @p1", title, id));
                    Ui.Click(host, "Revoke License");
                    Assert.Equal(false, view.GetDataRow(0)["IsLicensed"]);
                    PanelMenuItem(page, "openTitleMenuItem").PerformClick();
                });
                Assert.Equal(name, opened);
            }
            finally
            {
                Close(editor);
                if (host != null)
                {
                    Ui.Run(() => host.Dispose());
                }
            }
        }

        // B8 (behind the Attachments licence, which removes the menu item): Actions > Add Attachment, pick a file, save.
        [Fact]
        public void AFileAttachedInTheEditorIsStoredWithTheAsset()
        {
            int id = Db.NewAsset(Db.Unique("tb-attach"));
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Db.Unique("tb-invoice") + ".txt");
            System.IO.File.WriteAllText(file, "invoice");
            AssetDetailWindow editor = Open(id);
            try
            {
                Ui.Answer(f => f.GetType().Name.Contains("DialogForm") && f.Text == "Open", f =>
                {
                    Ui.Find<ComboBox>(f, c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                    Ui.Click(f, "Open");
                });
                Guarded(() =>
                {
                    PanelMenuItem(editor, "addAttachmentMenuItem").PerformClick();
                    Save(editor);
                });
                Assert.Equal("invoice", System.Text.Encoding.UTF8.GetString((byte[])Db.Scalar(
                    "SELECT \"DATA\" FROM \"ATTACHMENT\" WHERE \"WS_NUM\" = @p0 AND \"FILENAME\" = @p1", id, System.IO.Path.GetFileName(file))));
            }
            finally
            {
                Close(editor);
                System.IO.File.Delete(file);
            }
        }

        // B9 (behind the Attachments licence, which hides the tab): Graphics page, Browse, pick a picture, save: the asset's picture.
        [Fact]
        public void APictureChosenOnTheGraphicsPageIsStoredWithTheAsset()
        {
            int id = Db.NewAsset(Db.Unique("tb-picture"));
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Db.Unique("tb-photo") + ".png");
            using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(4, 3))
            {
                bitmap.Save(file, System.Drawing.Imaging.ImageFormat.Png);
            }
            AssetDetailWindow editor = Open(id);
            Form host = null;
            try
            {
                Ui.Answer(f => f.GetType().Name.Contains("DialogForm") && f.Text == "Open", f =>
                {
                    Ui.Find<ComboBox>(f, c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                    Ui.Click(f, "Open");
                });
                Guarded(() =>
                {
                    GraphicsPanel page = (GraphicsPanel)editor.GetType().GetField("_graphicsPanel",
                        System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(editor);
                    host = new Form();
                    page.Dock = DockStyle.Fill;
                    host.Controls.Add(page);
                    host.Show();
                    Named<Button>(page, "browseButton").PerformClick();
                    Save(editor);
                });
                System.Data.DataTable stored = Db.Query("SELECT \"DATA\" FROM \"ATTACHMENT\" WHERE \"WS_NUM\" = @p0 AND \"KIND\" = 'GRAPHIC' AND \"FILENAME\" = @p1", id, System.IO.Path.GetFileName(file));
                Assert.Equal(1, stored.Rows.Count);
                using (System.Drawing.Image picture = System.Drawing.Image.FromStream(new System.IO.MemoryStream((byte[])stored.Rows[0]["DATA"])))
                {
                    Assert.Equal(4, picture.Width);
                }
            }
            finally
            {
                Close(editor);
                if (host != null)
                {
                    Ui.Run(() => host.Dispose());
                }
                System.IO.File.Delete(file);
            }
        }

        // B7: Tracked Items tab, Add, pick a master item, OK in the item dialog: the asset's tracked item.
        [Fact]
        public void AMasterItemIsAddedAsATrackedItem()
        {
            int id = Db.NewAsset(Db.Unique("tb-items"));
            int product = Convert.ToInt32(Db.Scalar("INSERT INTO \"PRODUCT\" (\"PRODUCT\") VALUES (@p0) RETURNING \"PRODUCT_ID\"", Db.Unique("tb-dock")));
            AssetDetailWindow editor = Open(id);
            try
            {
                Ui.Answer<ItemListingDialog>(d =>
                {
                    BrariVanGridView view = Ui.Find<BrariVanGrid>(d).ActiveView;
                    view.FocusedRowHandle = Enumerable.Range(0, view.DataRowCount)
                        .First(h => view.GetDataRow(h) != null && Convert.ToInt32(view.GetDataRow(h)["PRODUCT_ID"]) == product);
                    Ui.Click(d, "OK");
                });
                Ui.Answer<TrackedItemDialog>(d => Ui.Click(d, "OK"));
                Guarded(() =>
                {
                    Button add = Named<Button>(Page<TrackedItemsPanel>(editor), "addButton");
                    // An asset without items shows no row, and the tab's button bar is tall enough to show its buttons.
                    Assert.Equal(0, Ui.Find<BrariVanGrid>(Page<TrackedItemsPanel>(editor)).ActiveView.DataRowCount);
                    Assert.True(add.Parent.Parent.Height >= add.Height);
                    add.PerformClick();
                });
                Assert.Equal(1L, Convert.ToInt64(Db.Scalar("SELECT count(*) FROM \"ITEM\" WHERE \"WS_NUM\" = @p0 AND \"PRODUCT_ID\" = @p1", id, product)));
                // The tab's Delete (Yes) and a save put the item in the deleted list; Restore there and a save bring it back.
                string deleted = "SELECT \"IS_DELETED\" FROM \"ITEM\" WHERE \"WS_NUM\" = @p0";
                Guarded(() => Named<Button>(Page<TrackedItemsPanel>(editor), "deleteButton").PerformClick(), box => Ui.Click(box, "Yes"));
                Guarded(() => Save(editor));
                Assert.Equal(true, Db.Scalar(deleted, id));
                Ui.Answer<DeletedTrackedItemsDialog>(d =>
                {
                    Ui.Find<BrariVanGrid>(d).ActiveView.FocusedRowHandle = 0;
                    PanelMenuItem(Ui.Find<DeletedTrackedItemsPanel>(d), "restoreToolStripMenuItem").PerformClick();
                    Ui.Click(d, "OK");
                });
                Guarded(() => PanelMenuItem(Page<TrackedItemsPanel>(editor), "viewDeletedItemsToolStripMenuItem").PerformClick());
                Guarded(() => Save(editor));
                Assert.Equal(false, Db.Scalar(deleted, id));
            }
            finally
            {
                Close(editor);
            }
        }

        // B10 (behind the WorkOrderAuditTrail licence): a save is logged and the Auto Log page lists it.
        [Fact]
        public void ASavedChangeIsListedInTheAutoLog()
        {
            int id = Db.NewAsset(Db.Unique("tb-log"));
            AssetDetailWindow editor = Open(id);
            try
            {
                Guarded(() =>
                {
                    Named<Control>(editor, "idTextBox").Text = Db.Unique("tb-logged");
                    Save(editor);
                });
                Assert.True(Convert.ToInt64(Db.Scalar("SELECT count(*) FROM \"AUTOLOG\" WHERE \"WS_NUM\" = @p0", id)) > 0);
                int listed = Guarded(() =>
                {
                    using (Form host = new Form())
                    {
                        host.Controls.Add(new AssetAutoLogPanel(editor, id));
                        host.Show();
                        return Named<DataGridView>(host, "autoLogGrid").Rows.Count;
                    }
                });
                Assert.True(listed > 0);
            }
            finally
            {
                Close(editor);
            }
        }

        // B11: the File Information page shows the files the audit captured.
        [Fact]
        public void TheFileInformationPageShowsTheCapturedFiles()
        {
            int id = Db.NewAsset(Db.Unique("tb-files"));
            int audit = Convert.ToInt32(Db.Scalar("INSERT INTO \"AUDIT\" (\"WS_NUM\") VALUES (@p0) RETURNING \"AUDIT_ID\"", id));
            Db.Execute("INSERT INTO \"FILE_CAPTURE\" (\"AUDIT_ID\", \"FILENAME\", \"DATA\") VALUES (@p0, 'autoexec.bat', @p1)", audit, "line1\nline2");
            AssetDetailWindow editor = Open(id);
            try
            {
                string text = Guarded(() =>
                {
                    FileInformationPanel page = Page<FileInformationPanel>(editor);
                    Assert.Contains("autoexec.bat", Named<Control>(page, "capturedFileComboBox").Text);
                    return Named<Control>(page, "fileInformationTextMemo").Text;
                });
                Assert.Equal("line1" + Environment.NewLine + "line2", text);
            }
            finally
            {
                Close(editor);
            }
        }

        // ---- helpers ----

        /// <summary>An audit of the asset that found one component (a new component kind of computers) named so.</summary>
        private static int AuditedComponent(int assetId, string name)
        {
            int component = Convert.ToInt32(Db.Scalar("INSERT INTO \"AssetComponentDefinition\" (\"AssetComponentDefName\", \"SystemAssetTypeId\") VALUES (@p0, 2) RETURNING \"AssetComponentDefinitionId\"", Db.Unique("tbcomp")));
            int property = Convert.ToInt32(Db.Scalar("INSERT INTO \"AssetPropertyDefinition\" (\"AssetComponentDefinitionId\", \"AssetPropertyDefName\", \"IsKey\") VALUES (@p0, 'Name', true) RETURNING \"AssetPropertyDefinitionId\"", component));
            int audit = Convert.ToInt32(Db.Scalar("INSERT INTO \"AUDIT\" (\"WS_NUM\", \"LICENSE\") VALUES (@p0, 1) RETURNING \"AUDIT_ID\"", assetId));
            return Convert.ToInt32(Db.Scalar("INSERT INTO \"WorkstationComponent\" (\"WS_NUM\", \"AUDIT_ID\", \"ComponentId\", \"ComponentValue\") VALUES (@p0, @p1, @p2, @p3) RETURNING \"WorkstationComponentId\"", assetId, audit, property, name));
        }

        /// <summary>The hardware tree's node of that value (the Hardware page must be shown).</summary>
        private static DevExpress.XtraTreeList.Nodes.TreeListNode HardwareNode(AssetDetailWindow editor, string value)
        {
            BrariVanTreeList tree = Ui.Find<BrariVanTreeList>(Ui.Find<HardwarePanel>(editor));
            TreeListColumn valueColumn = tree.Columns.First(c => c.Name == "descriptionTreeListColumn");
            return Ui.Nodes(tree).Single(n => Equals(n.GetValue(valueColumn), value));
        }

        /// <summary>Picks the title in the software-licensing add-in's title lookup that opens next.</summary>
        internal static void AnswerTitle(int title)
        {
            Assert.NotNull(Ui.Explorer); // the program runs before the answer is registered
            Ui.Answer(f => f.Name == "SelectSoftwareTitleDialog", f =>
            {
                Ui.Find<ListBox>(f).SelectedValue = title;
                Ui.Click(f, "OK");
            });
        }

        /// <summary>Answers the next hardware view dialog: types the name, picks Extended, clicks OK, then does the rest.</summary>
        private static void AnswerView(string name, Action<HardwareViewDialog> then)
        {
            Ui.Answer<HardwareViewDialog>(d =>
            {
                Named<BrariVanLabeledTextBox>(d, "viewNameTextBox").TextBox.Text = name;
                Ui.Find<ComboBox>(Named<Control>(d, "viewTypeComboBox")).SelectedIndex = 1;
                Ui.Click(d, "OK");
                then(d);
            });
        }

        /// <summary>An item of a panel's context menu (shown by a right click on the panel).</summary>
        private static ToolStripItem PanelMenuItem(Control panel, string name)
        {
            return (ToolStripItem)panel.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(panel);
        }

        /// <summary>File > Save, as a user picks it (the item must be enabled).</summary>
        private static void Save(AssetDetailWindow editor)
        {
            ToolStripItem save = Item(editor, "saveMenuItem");
            if (!save.Enabled)
            {
                throw new InvalidOperationException("Save is disabled: " + editor.EditableObjectChangeType + (editor.ReadOnly ? " read-only" : ""));
            }
            // A control that refuses its value makes the save stop without a word.
            if (!editor.ValidateChildren(ValidationConstraints.Enabled))
            {
                throw new InvalidOperationException("The editor's values do not validate.");
            }
            save.PerformClick();
        }

        /// <summary>Opens the asset as File > Open does (InventoryModule.OpenAsset) and returns its editor.</summary>
        private static AssetDetailWindow Open(int id)
        {
            return Guarded(() =>
            {
                Module.OpenAsset(id);
                return Editors().Single(w => w.Asset.Id == id);
            });
        }

        /// <summary>Brings the editor's tab page of that panel to the front, as a click on its tab does.</summary>
        private static T Page<T>(AssetDetailWindow editor) where T : Control
        {
            T panel = Ui.Find<T>(editor);
            if (panel == null)
            {
                throw new InvalidOperationException("No tab page " + typeof(T).Name);
            }
            List<TabPage> pages = new List<TabPage>();
            for (Control parent = panel; parent != null; parent = parent.Parent)
            {
                if (parent is TabPage)
                {
                    pages.Insert(0, (TabPage)parent);
                }
            }
            foreach (TabPage page in pages)
            {
                ((TabControl)page.Parent).SelectedTab = page;
            }
            return panel;
        }

        private static IEnumerable<AssetDetailWindow> Editors()
        {
            return System.Windows.Forms.Application.OpenForms.OfType<AssetDetailWindow>().Where(w => !w.IsDisposed).ToArray();
        }

        private static void Close(AssetDetailWindow editor)
        {
            Ui.Run(() =>
            {
                editor.IsDirty = false;
                editor.Close();
                editor.Dispose();
            });
        }

        private static T Named<T>(Control parent, string name) where T : Control
        {
            T found = Ui.Find<T>(parent, c => c.Name == name);
            if (found == null)
            {
                throw new InvalidOperationException("No control " + name + " on " + parent.Name);
            }
            return found;
        }

        /// <summary>The menu or toolbar item of that name, in any tool strip of the form.</summary>
        private static ToolStripItem Item(Control parent, string name)
        {
            foreach (ToolStrip strip in Ui.AllControls(parent).OfType<ToolStrip>())
            {
                ToolStripItem found = Find(strip.Items, name);
                if (found != null)
                {
                    return found;
                }
            }
            throw new InvalidOperationException("No item " + name + " on " + parent.Name);
        }

        private static ToolStripItem Find(ToolStripItemCollection items, string name)
        {
            foreach (ToolStripItem item in items)
            {
                if (item.Name == name)
                {
                    return item;
                }
                ToolStripDropDownItem dropDown = item as ToolStripDropDownItem;
                ToolStripItem deeper = dropDown != null && dropDown.HasDropDownItems ? Find(dropDown.DropDownItems, name) : null;
                if (deeper != null)
                {
                    return deeper;
                }
            }
            return null;
        }

        private static void Guarded(Action step, Action<Form> answer = null)
        {
            Guarded<object>(() => { step(); return null; }, answer);
        }

        /// <summary>
        /// Runs the step on the UI thread; a message box it shows (an error) is closed and makes the step fail.
        /// </summary>
        private static T Guarded<T>(Func<T> step, Action<Form> answer = null)
        {
            List<string> shown = new List<string>();
            return Ui.Run(() =>
            {
                Form[] before = System.Windows.Forms.Application.OpenForms.Cast<Form>().ToArray();
                Timer timer = new Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form box in System.Windows.Forms.Application.OpenForms.Cast<Form>().ToArray())
                    {
                        if (!before.Contains(box) && box.Visible &&
                            (box.GetType().Name.Contains("MessageBox") || box is ThreadExceptionDialog))
                        {
                            if (answer != null && box.GetType().Name.Contains("MessageBox"))
                            {
                                Action<Form> expected = answer;
                                answer = null;
                                expected(box);
                                continue;
                            }
                            shown.Add(box.Text + ": " + MessageText(box) + " " +
                                string.Join(" ", Ui.AllControls(box).OfType<TextBox>().Select(t => t.Text)));
                            box.Close();
                        }
                    }
                };
                timer.Start();
                try
                {
                    T result = step();
                    if (shown.Count > 0)
                    {
                        throw new InvalidOperationException("Message shown: " + string.Join(" | ", shown));
                    }
                    return result;
                }
                finally
                {
                    timer.Stop();
                    timer.Dispose();
                }
            });
        }

        private static string MessageText(Form box)
        {
            System.Reflection.FieldInfo field = box.GetType().GetField("msgbox_text",
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            return field == null ? "" : Convert.ToString(field.GetValue(box));
        }
    }
}
