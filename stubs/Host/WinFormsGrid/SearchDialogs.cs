// Stand-in for the host program's entity search dialogs and search controls, written from the add-in's calls.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Business.Inventory;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Security;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Utility.Common.Logging;

namespace BrariVan.Application.Framework.WinForms
{
    /// A search box over a search item and the grid of its results. The search runs the item's
    /// search command (Data = the search text, Result = a DataSet); an item without one searches
    /// its grid table: every column whose text contains the search text.
    internal class EntitySearchPanel : UserControl
    {
        private readonly TextBox _searchText = new TextBox();
        private readonly Button _searchButton = new Button();
        private readonly BrariVanGrid _grid = new BrariVanGrid();

        public EntitySearchPanel()
        {
            var top = new Panel { Dock = DockStyle.Top, Height = 30 };
            _searchText.Name = "searchTextBox";
            _searchText.SetBounds(4, 4, 300, 22);
            _searchButton.Name = "searchButton";
            _searchButton.Text = "Search";
            _searchButton.SetBounds(310, 3, 80, 24);
            _searchButton.Click += (sender, e) => Search();
            _searchText.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    e.SuppressKeyPress = true;
                    Search();
                }
            };
            top.Controls.Add(_searchText);
            top.Controls.Add(_searchButton);
            _grid.Name = "resultsGrid";
            _grid.Dock = DockStyle.Fill;
            _grid.AllowPreviewing = false;
            Controls.Add(_grid);
            Controls.Add(top);
        }

        public EntitySearchItem EntitySearchItem { get; set; }

        public BrariVanGrid Grid
        {
            get { return _grid; }
        }

        public string SearchText
        {
            get { return _searchText.Text; }
            set { _searchText.Text = value; }
        }

        public void Search()
        {
            if (EntitySearchItem == null)
            {
                return;
            }
            using (new WaitCursor())
            {
                DataTable results = null;
                ApplicationCommand command = ModuleCommand(EntitySearchItem, EntitySearchItem.SearchCommandName);
                if (command != null)
                {
                    command.Data = SearchText;
                    command.Execute(FindForm());
                    var data = command.Result as DataSet;
                    results = data != null && data.Tables.Count > 0 ? data.Tables[0] : new DataTable();
                }
                else if (!string.IsNullOrEmpty(EntitySearchItem.GridTableName))
                {
                    results = SearchTable(EntitySearchItem.GridTableName, SearchText);
                }
                if (results != null)
                {
                    foreach (string hidden in EntitySearchItem.HiddenFields)
                    {
                        if (results.Columns.Contains(hidden))
                        {
                            _grid.HiddenColumns.Add(hidden);
                        }
                    }
                    _grid.ShowTable(results);
                }
            }
        }

        private static DataTable SearchTable(string tableName, string text)
        {
            using (DBSession session = DBSession.OpenNew(TDE.Credentials))
            {
                session.Connect();
                string table = GridQuery.Quote(tableName);
                DataTable shape = session.Query("SELECT * FROM " + table + " LIMIT 0");
                var conditions = shape.Columns.Cast<DataColumn>()
                    .Select(c => "CAST(" + GridQuery.Quote(c.ColumnName) + " AS text) ILIKE @p0").ToList();
                string sql = "SELECT * FROM " + table;
                if (!string.IsNullOrEmpty(text) && conditions.Count > 0)
                {
                    sql += " WHERE " + string.Join(" OR ", conditions);
                }
                return session.Query(sql + " LIMIT 1000", "%" + (text ?? string.Empty) + "%");
            }
        }

        /// The selected rows turned into entities by the item's data row conversion command; the
        /// rows themselves when the item has none.
        public object ConvertSelection()
        {
            BrariVanDataRow[] rows = _grid.SelectedDataRows;
            if (rows.Length == 0)
            {
                return null;
            }
            ApplicationCommand command = ModuleCommand(EntitySearchItem, EntitySearchItem.DataRowConversionCommandName);
            object data = EntitySearchItem.MultiSelectOnEntitySearchDialog ? (object)rows : rows[0];
            if (command == null)
            {
                return data;
            }
            command.Data = data;
            command.Execute(FindForm());
            return command.Result;
        }

        internal static ApplicationCommand ModuleCommand(EntitySearchItem item, string name)
        {
            if (item == null || item.Module == null || string.IsNullOrEmpty(name))
            {
                return null;
            }
            ApplicationCommand command = item.Module.Commands[name];
            return command == null ? null : command.Clone() as ApplicationCommand ?? command;
        }

        /// The entity whose key field has the value: its row of the item's grid table, turned
        /// into an entity by the item's conversion command; null when there is none.
        internal static object LookUp(EntitySearchItem item, string keyField, object value)
        {
            if (item == null || string.IsNullOrEmpty(item.GridTableName) || string.IsNullOrEmpty(keyField))
            {
                return null;
            }
            DataTable table;
            using (DBSession session = DBSession.OpenNew(TDE.Credentials))
            {
                table = session.Query("SELECT * FROM " + GridQuery.Quote(item.GridTableName)
                    + " WHERE " + GridQuery.Quote(keyField) + " = @p0", value);
            }
            if (table.Rows.Count == 0)
            {
                return null;
            }
            var rows = new BrariVanDataTable(table.TableName);
            rows.Merge(table);
            ApplicationCommand command = ModuleCommand(item, item.DataRowConversionCommandName);
            if (command == null)
            {
                return rows.Rows[0];
            }
            command.Data = rows.Rows[0];
            command.Execute(null);
            return command.Result;
        }
    }

    /// Modal search over a search item; OK answers the selection in SelectedEntity.
    public class EntitySearchDialog : Form
    {
        private readonly EntitySearchPanel _panel = new EntitySearchPanel();
        private readonly Button _newButton = new Button();
        private readonly Button _okButton = new Button();
        private readonly Button _cancelButton = new Button();

        public EntitySearchDialog()
        {
            Text = "Search";
            Size = new Size(700, 500);
            StartPosition = FormStartPosition.CenterParent;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            _cancelButton.Name = "cancelButton";
            _cancelButton.Text = "Cancel";
            _cancelButton.DialogResult = DialogResult.Cancel;
            _okButton.Name = "okButton";
            _okButton.Text = "OK";
            _okButton.Click += OkButton_Click;
            _newButton.Name = "newButton";
            _newButton.Text = "New";
            _newButton.Visible = false;
            _newButton.Click += NewButton_Click;
            buttons.Controls.Add(_cancelButton);
            buttons.Controls.Add(_okButton);
            buttons.Controls.Add(_newButton);
            _panel.Dock = DockStyle.Fill;
            _panel.Grid.DoubleClick += OkButton_Click;
            Controls.Add(_panel);
            Controls.Add(buttons);
            AcceptButton = _okButton;
            CancelButton = _cancelButton;
        }

        public EntitySearchItem EntitySearchItem
        {
            get { return _panel.EntitySearchItem; }
            set
            {
                _panel.EntitySearchItem = value;
                if (value != null)
                {
                    Text = value.DisplayName ?? Text;
                    _newButton.Visible = value.ShowNewButtonOnEntitySearchDialog;
                    _panel.Grid.MultiSelect = value.MultiSelectOnEntitySearchDialog;
                }
            }
        }

        public SecurableOperation AddOnTheFlySecurableOperation { get; set; }

        public int HelpContextId { get; set; }

        public object SelectedEntity { get; private set; }

        public void ShowNewButton(bool show)
        {
            _newButton.Visible = show;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (EntitySearchItem != null && EntitySearchItem.ShowAllResultsOnStartupOnEntitySearchDialog)
            {
                _panel.Search();
            }
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            SelectedEntity = _panel.ConvertSelection();
            if (SelectedEntity != null)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// Runs the item's create command; the created entity is the selection.
        private void NewButton_Click(object sender, EventArgs e)
        {
            ApplicationCommand command = EntitySearchPanel.ModuleCommand(EntitySearchItem, EntitySearchItem == null ? null : EntitySearchItem.CreateCommandName);
            if (command == null)
            {
                return;
            }
            command.Execute(this);
            if (command.Result != null)
            {
                SelectedEntity = command.Result;
                DialogResult = DialogResult.OK;
                Close();
            }
        }
    }

    /// Modeless search window of a module; a double-clicked result opens with the item's edit
    /// command (its ArgumentList holds the converted entity).
    public class ModuleSearchDialog : Form
    {
        private readonly EntitySearchPanel _panel = new EntitySearchPanel();

        public ModuleSearchDialog()
        {
            Text = "Search";
            Size = new Size(800, 550);
            _panel.Dock = DockStyle.Fill;
            _panel.Grid.DoubleClick += Grid_DoubleClick;
            Controls.Add(_panel);
        }

        public EntitySearchItem EntitySearchItem
        {
            get { return _panel.EntitySearchItem; }
            set
            {
                _panel.EntitySearchItem = value;
                if (value != null && value.DisplayName != null)
                {
                    Text = value.DisplayName;
                }
            }
        }

        internal string SearchText
        {
            get { return _panel.SearchText; }
            set { _panel.SearchText = value; }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (!string.IsNullOrEmpty(SearchText))
            {
                _panel.Search();
            }
        }

        private void Grid_DoubleClick(object sender, EventArgs e)
        {
            ApplicationCommand command = EntitySearchPanel.ModuleCommand(EntitySearchItem, EntitySearchItem == null ? null : EntitySearchItem.EditCommandName);
            object entity = _panel.ConvertSelection();
            if (command != null && entity != null)
            {
                command.ArgumentList = entity as System.Collections.IList ?? new System.Collections.ArrayList { entity };
                command.Execute(this);
            }
        }
    }

    /// A labelled combo box whose "..." button picks a value with an entity search dialog.
    public class EntitySearchControl : UserControl
    {
        private readonly Label _caption = new Label();
        private readonly ComboBox _comboBox = new ComboBox();
        private readonly Button _button = new Button();

        public EntitySearchControl()
        {
            _caption.Dock = DockStyle.Top;
            _caption.AutoSize = true;
            _button.Text = "...";
            _button.Width = 26;
            _button.Dock = DockStyle.Right;
            _button.Click += Button_Click;
            _comboBox.Dock = DockStyle.Fill;
            _comboBox.TextChanged += (sender, e) => base.Text = _comboBox.Text;
            var row = new Panel { Dock = DockStyle.Top, Height = 23 };
            row.Controls.Add(_comboBox);
            row.Controls.Add(_button);
            Controls.Add(row);
            Controls.Add(_caption);
        }

        public string Caption
        {
            get { return _caption.Text; }
            set { _caption.Text = value; }
        }

        public override string Text
        {
            get { return _comboBox.Text; }
            set { _comboBox.Text = value; }
        }

        public object DataSource
        {
            get { return _comboBox.DataSource; }
            set { _comboBox.DataSource = value; }
        }

        public string DisplayMember
        {
            get { return _comboBox.DisplayMember; }
            set { _comboBox.DisplayMember = value; }
        }

        public string ValueMember
        {
            get { return _comboBox.ValueMember; }
            set { _comboBox.ValueMember = value; }
        }

        public ComboBoxStyle DropDownStyle
        {
            get { return _comboBox.DropDownStyle; }
            set { _comboBox.DropDownStyle = value; }
        }

        public EntitySearchItem EntitySearchItem { get; set; }

        public object EditEntityCommand { get; set; }

        public bool IsHyperLink { get; set; }

        public bool IsValidationEnabled { get; set; }

        public object FormKey { get; set; }

        public ErrorIconAlignment ErrorIconAlignment { get; set; }

        public bool HasPaddingForErrorIcon { get; set; }

        public string ButtonAccessibleDefaultActionDescription
        {
            get { return _button.AccessibleDefaultActionDescription; }
            set { _button.AccessibleDefaultActionDescription = value; }
        }

        public string ButtonAccessibleDescription
        {
            get { return _button.AccessibleDescription; }
            set { _button.AccessibleDescription = value; }
        }

        public string ButtonAccessibleName
        {
            get { return _button.AccessibleName; }
            set { _button.AccessibleName = value; }
        }

        public AccessibleRole ButtonAccessibleRole
        {
            get { return _button.AccessibleRole; }
            set { _button.AccessibleRole = value; }
        }

        private void Button_Click(object sender, EventArgs e)
        {
            if (EntitySearchItem == null)
            {
                return;
            }
            using (var dialog = new EntitySearchDialog())
            {
                dialog.EntitySearchItem = EntitySearchItem;
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK && dialog.SelectedEntity != null)
                {
                    object entity = dialog.SelectedEntity;
                    var list = _comboBox.DataSource as System.Collections.IList;
                    if (list != null && !list.Contains(entity) && !list.IsFixedSize && !list.IsReadOnly)
                    {
                        list.Add(entity);
                    }
                    if (list != null && list.Contains(entity))
                    {
                        _comboBox.SelectedItem = entity;
                    }
                    else
                    {
                        _comboBox.Text = DisplayText(entity, DisplayMember);
                    }
                }
            }
        }

        internal static string DisplayText(object entity, string member)
        {
            if (entity == null)
            {
                return string.Empty;
            }
            var property = string.IsNullOrEmpty(member) ? null : entity.GetType().GetProperty(member);
            return Convert.ToString(property != null ? property.GetValue(entity, null) : entity);
        }
    }

    /// A user picker: a read-only box with the chosen user and a "..." button that searches users.
    public class UserSearchGridLookUpEdit : UserControl
    {
        private readonly Label _caption = new Label();
        private readonly TextBox _text = new TextBox();
        private readonly Button _button = new Button();
        private object _selectedItem;
        private int? _selectedValue;

        public UserSearchGridLookUpEdit()
        {
            _caption.Dock = DockStyle.Top;
            _caption.AutoSize = true;
            _text.ReadOnly = true;
            _text.Dock = DockStyle.Fill;
            _button.Text = "...";
            _button.Width = 26;
            _button.Dock = DockStyle.Right;
            _button.Click += Button_Click;
            var row = new Panel { Dock = DockStyle.Top, Height = 23 };
            row.Controls.Add(_text);
            row.Controls.Add(_button);
            Controls.Add(row);
            Controls.Add(_caption);
        }

        public event EventHandler EditValueChanged;

        public string Caption
        {
            get { return _caption.Text; }
            set { _caption.Text = value; }
        }

        public string DisplayMember { get; set; }

        public string ValueMember { get; set; }

        private EntitySearchItem _entitySearchItem;

        /// The users' search item unless another one is set.
        public EntitySearchItem EntitySearchItem
        {
            get { return _entitySearchItem ?? AdministrationSearchItems.UserEntitySearchItem; }
            set { _entitySearchItem = value; }
        }

        public object SearchAttributes { get; set; }

        public object FormKey { get; set; }

        public ErrorIconAlignment ErrorIconAlignment { get; set; }

        public bool HasPaddingForErrorIcon { get; set; }

        public string ButtonAccessibleDefaultActionDescription
        {
            get { return _button.AccessibleDefaultActionDescription; }
            set { _button.AccessibleDefaultActionDescription = value; }
        }

        public string ButtonAccessibleDescription
        {
            get { return _button.AccessibleDescription; }
            set { _button.AccessibleDescription = value; }
        }

        public string ButtonAccessibleName
        {
            get { return _button.AccessibleName; }
            set { _button.AccessibleName = value; }
        }

        public AccessibleRole ButtonAccessibleRole
        {
            get { return _button.AccessibleRole; }
            set { _button.AccessibleRole = value; }
        }

        public object SelectedItem
        {
            get { return _selectedItem; }
        }

        /// Shows the user of that id (looked up in the search item's table by ValueMember).
        public int SelectedValue
        {
            set
            {
                _selectedValue = value;
                if (_selectedItem == null || ValueOf(_selectedItem) != value)
                {
                    try
                    {
                        _selectedItem = EntitySearchPanel.LookUp(EntitySearchItem, ValueMember, value);
                    }
                    catch (Exception exception)
                    {
                        Log.Error(exception, "The user {0} could not be looked up.", value);
                        _selectedItem = null;
                    }
                }
                _text.Text = _selectedItem != null ? EntitySearchControl.DisplayText(_selectedItem, DisplayMember) : "#" + value;
            }
        }

        public void Clear()
        {
            bool changed = _selectedItem != null || _selectedValue != null;
            _selectedItem = null;
            _selectedValue = null;
            _text.Text = string.Empty;
            if (changed)
            {
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private int? ValueOf(object item)
        {
            var property = string.IsNullOrEmpty(ValueMember) ? null : item.GetType().GetProperty(ValueMember);
            if (property == null)
            {
                property = item.GetType().GetProperty("Id");
            }
            object value = property == null ? null : property.GetValue(item, null);
            return value == null ? (int?)null : Convert.ToInt32(value);
        }

        private void Button_Click(object sender, EventArgs e)
        {
            if (EntitySearchItem == null)
            {
                return;
            }
            using (var dialog = new EntitySearchDialog())
            {
                dialog.EntitySearchItem = EntitySearchItem;
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK && dialog.SelectedEntity != null)
                {
                    _selectedItem = dialog.SelectedEntity;
                    _selectedValue = ValueOf(_selectedItem);
                    _text.Text = EntitySearchControl.DisplayText(_selectedItem, DisplayMember);
                    EditValueChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }
    }
}
