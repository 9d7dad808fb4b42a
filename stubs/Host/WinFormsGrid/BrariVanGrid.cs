// Stand-in for the host program's data grid (a view definition run as a SELECT into a DevExpress grid), written from the add-in's calls.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BrariVan.Core.DataAccess;
using BrariVan.Utility.Common.Logging;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace BrariVan.Application.Framework.WinForms
{
    public enum RenderType
    {
        Background,
        Html
    }

    public class BrariVanGrid : BrariVanPanel, IPersistComponentSettings
    {
        private readonly GridControl _grid;
        private readonly BrariVanGridView _view;
        private readonly HtmlRenderer _htmlRenderer;
        private readonly Splitter _previewSplitter;
        private readonly Label _status = new Label();
        private bool _rebuildColumns;
        private string _lastSelection;
        private readonly ViewDefinitionCollection _viewDefinitions = new ViewDefinitionCollection();
        private readonly ViewBar _viewBar;
        private readonly Timer _previewTimer = new Timer();
        private ViewDefinition _activeViewDefinition;
        private object _credentials;
        private object _objectSource;
        private DataTable _table;
        private bool _initialized;
        private bool _allowPreviewing = true;

        public BrariVanGrid()
        {
            _grid = new GridControl();
            _grid.Dock = DockStyle.Fill;
            _view = new BrariVanGridView();
            _grid.MainView = _view;
            _htmlRenderer = new HtmlRenderer();
            _htmlRenderer.Dock = DockStyle.Bottom;
            _htmlRenderer.Height = 160;
            _previewSplitter = new Splitter();
            _previewSplitter.Dock = DockStyle.Bottom;
            _status.Dock = DockStyle.Bottom;
            _status.Height = 18;
            _status.Visible = false;
            Controls.Add(_grid);
            Controls.Add(_previewSplitter);
            Controls.Add(_htmlRenderer);
            Controls.Add(_status);
            _viewBar = new ViewBar(this);
            _viewDefinitions.Cleared += () =>
            {
                _activeViewDefinition = null;
                _rebuildColumns = true;
            };
            Renderer = new GridRenderer();
            MultiSelect = true;
            PreviewDelay = 250;
            _previewTimer.Tick += PreviewTimer_Tick;
            _view.SelectionChanged += View_SelectionChanged;
            _view.FocusedRowChanged += View_FocusedRowChanged;
            _grid.DoubleClick += (sender, e) => OnDoubleClick(e);
            _grid.KeyDown += (sender, e) => OnKeyDown(e);
        }

        public event SelectionChangedEventHandler SelectionChanged;

        public event EventHandler<RowChangedEventArgs> SelectedRowChanged;

        public event EventHandler<PreviewEventArgs> Previewing;

        public event EventHandler<GridDataChangingEventArgs> GridDataChanging;

        public GridControl Grid
        {
            get { return _grid; }
        }

        public BrariVanGridView ActiveView
        {
            get { return _view; }
        }

        public ViewDefinitionCollection ViewDefinitions
        {
            get { return _viewDefinitions; }
        }

        public ViewDefinition ActiveViewDefinition
        {
            get
            {
                if (_activeViewDefinition == null && _viewDefinitions.Count > 0)
                {
                    _activeViewDefinition = _viewDefinitions[0];
                }
                return _activeViewDefinition;
            }
            set
            {
                _activeViewDefinition = value;
                _rebuildColumns = true;
                if (_initialized)
                {
                    RefreshData(true);
                }
            }
        }

        public ViewBar ViewBar
        {
            get { return _viewBar; }
        }

        public HtmlRenderer HtmlRenderer
        {
            get { return _allowPreviewing ? _htmlRenderer : null; }
        }

        public GridRenderer Renderer { get; private set; }

        public RenderType ActiveRenderType { get; set; }

        public string ViewKey { get; set; }

        public string SettingsKey { get; set; }

        public ViewManagementType ViewManagementType { get; set; }

        public BrariVanContextMenuStrip GroupRowContextMenu { get; set; }

        public int PreviewDelay
        {
            get { return _previewTimer.Interval; }
            set { _previewTimer.Interval = Math.Max(1, value); }
        }

        public bool AllowPreviewing
        {
            get { return _allowPreviewing; }
            set
            {
                _allowPreviewing = value;
                _htmlRenderer.Visible = value;
                _previewSplitter.Visible = value;
            }
        }

        public bool MultiSelect
        {
            get { return _view.OptionsSelection.MultiSelect; }
            set { _view.OptionsSelection.MultiSelect = value; }
        }

        public bool ShowGroupPanel
        {
            get { return _view.OptionsView.ShowGroupPanel; }
            set { _view.OptionsView.ShowGroupPanel = value; }
        }

        public bool ShowIndicator
        {
            get { return _view.OptionsView.ShowIndicator; }
            set { _view.OptionsView.ShowIndicator = value; }
        }

        public bool ShowAutoFilterRow
        {
            get { return _view.OptionsView.ShowAutoFilterRow; }
            set { _view.OptionsView.ShowAutoFilterRow = value; }
        }

        public bool AllowColumnMenu
        {
            get { return _view.OptionsMenu.EnableColumnMenu; }
            set { _view.OptionsMenu.EnableColumnMenu = value; }
        }

        public bool AllowCustomizing
        {
            get { return _view.OptionsCustomization.AllowGroup; }
            set
            {
                _view.OptionsCustomization.AllowGroup = value;
                _view.OptionsCustomization.AllowSort = value;
            }
        }

        public bool AllowFiltering
        {
            get { return _view.OptionsCustomization.AllowFilter; }
            set { _view.OptionsCustomization.AllowFilter = value; }
        }

        public bool AllowViewManagement { get; set; }

        public bool AutoSaveViews { get; set; }

        public bool SaveSettings { get; set; }

        /// Shows a status line under the grid: the row count, or why the rows could not be read.
        public new bool ShowStatus
        {
            get { return _status.Visible; }
            set { _status.Visible = value; }
        }

        public bool ShowBestFitAllColumns { get; set; }

        public bool StoreFilter { get; set; }

        public bool StoreGrouping { get; set; }

        public bool StoreSorting { get; set; }

        /// The View menu's items: one checkable item a view definition, the active one checked.
        public ToolStripItem[] ViewMenuItems
        {
            get
            {
                var items = new List<ToolStripItem>();
                foreach (ViewDefinition definition in _viewDefinitions)
                {
                    var item = new ToolStripMenuItem(definition.ViewName.Substring("System".Length));
                    item.Checked = definition == ActiveViewDefinition;
                    item.Click += (sender, e) => ActiveViewDefinition = definition;
                    items.Add(item);
                }
                return items.ToArray();
            }
        }

        // ---- data ----

        public void InitializeGrid(object credentials)
        {
            _credentials = credentials;
            _objectSource = null;
            FollowList(null);
            _initialized = true;
            _rebuildColumns = true;
            LoadComponentSettings();
            RefreshData(true);
        }

        public void InitializeGrid(object credentials, object objectSource)
        {
            _credentials = credentials;
            _initialized = true;
            _rebuildColumns = true;
            RefreshData(objectSource);
        }

        /// Forgets the built columns and data, so that the next InitializeGrid builds them anew.
        public void FinalizeGrid()
        {
            _initialized = false;
            _table = null;
            _view.DataSource = null;
            _view.Columns.Clear();
        }

        /// Runs the active view definition again and shows all its rows.
        public void RefreshData(bool resetLayout)
        {
            if (_objectSource != null)
            {
                RefreshData(_objectSource);
                return;
            }
            ViewDefinition definition = ActiveViewDefinition;
            if (definition == null || string.IsNullOrEmpty(definition.TableName))
            {
                return;
            }
            DataTable table;
            try
            {
                table = GridQuery.Select(_credentials, definition, null, null);
            }
            catch (Exception exception)
            {
                ReportError(exception);
                return;
            }
            SetTable(table);
        }

        private void ReportError(Exception exception)
        {
            Log.Error(exception, "The grid {0} could not read {1}.", Name, ActiveViewDefinition == null ? null : ActiveViewDefinition.TableName);
            _status.Text = exception.Message;
        }

        /// Runs the active view definition for the rows whose primary key is one of the ids, and
        /// replaces, adds or removes those rows in the grid.
        public void RefreshData(params int[] ids)
        {
            ViewDefinition definition = ActiveViewDefinition;
            string key = definition == null ? null : definition.PrimaryKeyField;
            if (_table == null || key == null || !_table.Columns.Contains(key))
            {
                RefreshData(true);
                return;
            }
            DataTable fresh;
            try
            {
                fresh = GridQuery.Select(_credentials, definition, key, ids);
            }
            catch (Exception exception)
            {
                ReportError(exception);
                return;
            }
            _table.BeginLoadData();
            var returned = new HashSet<long>();
            foreach (DataRow row in fresh.Rows)
            {
                long id = Convert.ToInt64(row[key]);
                returned.Add(id);
                DataRow existing = FindRows(key, id).FirstOrDefault();
                if (existing == null)
                {
                    _table.ImportRow(row);
                }
                else
                {
                    foreach (DataColumn column in fresh.Columns)
                    {
                        if (_table.Columns.Contains(column.ColumnName))
                        {
                            existing[column.ColumnName] = row[column];
                        }
                    }
                }
            }
            foreach (int id in ids.Where(i => !returned.Contains(i)))
            {
                foreach (DataRow old in FindRows(key, id))
                {
                    _table.Rows.Remove(old);
                }
            }
            _table.EndLoadData();
            _view.RefreshData();
            _status.Text = _table.Rows.Count + " rows";
            OnSelectionChanged();
        }

        /// Shows the objects of a collection (one row an object, one column a public property);
        /// null shows the current collection again (none: an empty grid). A collection that tells
        /// of its changes (IBindingList) is shown again when it changes, and a row deleted from
        /// the grid takes its object out of the collection.
        /// A property that cannot be read for an object (a placeholder row without its parts) shows as an empty cell.
        private static object CellValue(System.Reflection.PropertyInfo property, object item)
        {
            try
            {
                return property.GetValue(item, null) ?? DBNull.Value;
            }
            catch (System.Reflection.TargetInvocationException)
            {
                return DBNull.Value;
            }
        }

        public void RefreshData(object objectSource)
        {
            // One id of a row (the panels give it as an int?, whatever their key) reads the view again.
            if (objectSource is int && _objectSource == null)
            {
                RefreshData(true);
                return;
            }
            var ids = objectSource as IEnumerable<int>;
            if (ids != null && _objectSource == null)
            {
                RefreshData(ids.ToArray());
                return;
            }
            // No source is an empty list: the grid keeps its columns and shows no row.
            objectSource = objectSource ?? new object[0];
            _objectSource = objectSource;
            FollowList(objectSource);
            DataTable table = _table == null || !_table.Columns.Contains(RowObjectColumn) ? new BrariVanDataTable() : _table.Clone();
            table.RowDeleting += RowObjectDeleting;
            var items = objectSource as System.Collections.IEnumerable;
            if (items != null)
            {
                foreach (object item in items)
                {
                    var properties = item.GetType().GetProperties().Where(p => p.CanRead && p.GetIndexParameters().Length == 0).ToArray();
                    foreach (var property in properties)
                    {
                        if (!table.Columns.Contains(property.Name))
                        {
                            Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                            table.Columns.Add(property.Name, type.IsPrimitive || type == typeof(string) || type == typeof(DateTime) || type == typeof(decimal) ? type : typeof(object));
                        }
                    }
                    if (!table.Columns.Contains(RowObjectColumn))
                    {
                        table.Columns.Add(RowObjectColumn, typeof(object));
                    }
                    DataRow row = table.NewRow();
                    foreach (var property in properties)
                    {
                        row[property.Name] = CellValue(property, item);
                    }
                    row[RowObjectColumn] = item;
                    table.Rows.Add(row);
                }
            }
            else
            {
                table.Rows.Clear();
            }
            SetTable(table);
        }

        private const string RowObjectColumn = "__RowObject";

        private System.ComponentModel.IBindingList _followedList;
        private bool _syncingList;

        private void FollowList(object source)
        {
            if (_followedList != null)
            {
                _followedList.ListChanged -= FollowedList_ListChanged;
            }
            _followedList = source as System.ComponentModel.IBindingList;
            if (_followedList != null)
            {
                _followedList.ListChanged += FollowedList_ListChanged;
            }
        }

        private void FollowedList_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            if (!_syncingList && ReferenceEquals(sender, _objectSource))
            {
                RefreshData(_objectSource);
            }
        }

        private void RowObjectDeleting(object sender, DataRowChangeEventArgs e)
        {
            var list = _objectSource as System.Collections.IList;
            if (list == null || list.IsReadOnly || list.IsFixedSize || !e.Row.Table.Columns.Contains(RowObjectColumn))
            {
                return;
            }
            _syncingList = true;
            try
            {
                list.Remove(e.Row[RowObjectColumn]);
            }
            finally
            {
                _syncingList = false;
            }
        }

        /// Columns that are never shown, whatever the view definition says.
        internal List<string> HiddenColumns { get; } = new List<string>();

        /// Shows a table that was read elsewhere (a search result).
        internal void ShowTable(DataTable table)
        {
            _objectSource = null;
            FollowList(null);
            _initialized = true;
            SetTable(table);
        }

        public void DeleteRows(int[] ids)
        {
            ViewDefinition definition = ActiveViewDefinition;
            string key = definition == null ? null : definition.PrimaryKeyField;
            if (_table == null || key == null || !_table.Columns.Contains(key))
            {
                return;
            }
            foreach (int id in ids)
            {
                foreach (DataRow row in FindRows(key, id))
                {
                    _table.Rows.Remove(row);
                }
            }
            _view.RefreshData();
            _status.Text = _table.Rows.Count + " rows";
            OnSelectionChanged();
        }

        private IEnumerable<DataRow> FindRows(string key, long id)
        {
            return _table.Rows.Cast<DataRow>()
                .Where(r => r[key] != DBNull.Value && Convert.ToInt64(r[key]) == id)
                .ToList();
        }

        private void SetTable(DataTable table)
        {
            if (!(table is BrariVanDataTable))
            {
                var rows = new BrariVanDataTable(table.TableName);
                rows.Merge(table);
                table = rows;
            }
            GridDataChanging?.Invoke(this, new GridDataChangingEventArgs(table));
            bool newColumns = _rebuildColumns || _table == null || !SameColumns(_table, table);
            _rebuildColumns = false;
            _table = table;
            _status.Text = table.Rows.Count + " rows";
            _view.BeginUpdate();
            try
            {
                if (newColumns)
                {
                    BuildColumns(table);
                }
                _view.DataSource = table.DefaultView;
            }
            finally
            {
                _view.EndUpdate();
            }
            OnSelectionChanged();
        }

        private static bool SameColumns(DataTable a, DataTable b)
        {
            if (a.Columns.Count != b.Columns.Count)
            {
                return false;
            }
            for (int i = 0; i < a.Columns.Count; i++)
            {
                if (!string.Equals(a.Columns[i].ColumnName, b.Columns[i].ColumnName, StringComparison.OrdinalIgnoreCase))
                {
                    return false;
                }
            }
            return true;
        }

        private void BuildColumns(DataTable table)
        {
            ViewDefinition definition = ActiveViewDefinition;
            _view.Columns.Clear();
            foreach (DataColumn dataColumn in table.Columns)
            {
                var column = new BrariVanGridColumn();
                column.FieldName = dataColumn.ColumnName;
                column.Caption = dataColumn.ColumnName;
                // A browse grid's cells are not edited in place: a double click or Enter is the add-in's.
                column.OptionsColumn.AllowEdit = false;
                _view.Columns.Add(column);
                column.Visible = dataColumn.ColumnName != RowObjectColumn && !HiddenColumns.Contains(dataColumn.ColumnName)
                    && IsVisibleField(definition, dataColumn.ColumnName);
                ImageComboBoxRepositoryEditor editor;
                if (definition != null && definition.TableName != null
                    && ViewDefinition.RepositoryEditors.TryGetValue(definition.TableName + dataColumn.ColumnName, out editor))
                {
                    column.ColumnEdit = editor.CreateRepositoryItem();
                }
            }
        }

        private static bool IsVisibleField(ViewDefinition definition, string name)
        {
            if (definition == null)
            {
                return true;
            }
            if (definition.HiddenFields.Contains(name))
            {
                return false;
            }
            if (definition.HideKeyFields && definition.KeyFields.Contains(name))
            {
                return false;
            }
            return definition.DefaultFields.Count == 0 || definition.DefaultFields.Contains(name)
                || definition.KeyFields.Contains(name);
        }

        // ---- selection and values ----

        public int SelectedRowHandle
        {
            get { return _view.FocusedRowHandle; }
        }

        public int[] SelectedRowHandles
        {
            get { return _view.GetSelectedRows(); }
        }

        public int SelectedRowCount
        {
            get { return SelectedRowHandles.Length; }
        }

        public int SelectedDataRowCount
        {
            get { return SelectedRowHandles.Count(h => _view.GetDataRow(h) != null); }
        }

        public bool IsRowSelected
        {
            get { return SelectedRowCount > 0; }
        }

        public bool IsDataRowActive
        {
            get { return _view.GetDataRow(_view.FocusedRowHandle) != null; }
        }

        public bool IsGroupRowSelected
        {
            get { return _view.IsGroupRow(_view.FocusedRowHandle); }
        }

        public BrariVanDataRow SelectedDataRow
        {
            get { return ToBrariVanDataRow(_view.GetDataRow(_view.FocusedRowHandle)); }
        }

        public BrariVanDataRow[] SelectedDataRows
        {
            get
            {
                return SelectedRowHandles.Select(h => _view.GetDataRow(h)).Where(r => r != null)
                    .Select(ToBrariVanDataRow).ToArray();
            }
        }

        public object SelectedRow
        {
            get { return RowObject(_view.FocusedRowHandle); }
        }

        public object[] SelectedRows
        {
            get { return SelectedRowHandles.Select(RowObject).Where(o => o != null).ToArray(); }
        }

        private object RowObject(int rowHandle)
        {
            DataRow row = _view.GetDataRow(rowHandle);
            if (row == null)
            {
                return null;
            }
            return row.Table.Columns.Contains(RowObjectColumn) ? row[RowObjectColumn] : ToBrariVanDataRow(row);
        }

        private static BrariVanDataRow ToBrariVanDataRow(DataRow row)
        {
            return row as BrariVanDataRow;
        }

        public DialectIndependentObject GetRowCellValue(int rowHandle, string fieldName)
        {
            DataRow row = _view.GetDataRow(rowHandle);
            object value = row != null && row.Table.Columns.Contains(fieldName) ? row[fieldName] : null;
            return new DialectIndependentObject(value == DBNull.Value ? null : value);
        }

        public DialectIndependentObject GetRowCellValue(int rowHandle, GridColumn column)
        {
            return GetRowCellValue(rowHandle, column.FieldName);
        }

        public DialectIndependentObject SelectedValue(string fieldName)
        {
            return GetRowCellValue(_view.FocusedRowHandle, fieldName);
        }

        private void View_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            OnSelectionChanged();
        }

        private void View_FocusedRowChanged(object sender, EventArgs e)
        {
            OnSelectionChanged();
        }

        private void OnSelectionChanged()
        {
            // While the rows are rebound the grid can point at rows that are gone: no selection to report.
            if (SelectedRowHandles.Any(h => h >= 0 && _view.GetDataRow(h) == null))
            {
                return;
            }
            string selection = _view.FocusedRowHandle + ":" + string.Join(",", _view.GetSelectedRows()) + ":" + (_table == null ? 0 : _table.Rows.Count);
            if (selection == _lastSelection)
            {
                return;
            }
            _lastSelection = selection;
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs());
            SelectedRowChanged?.Invoke(this, new RowChangedEventArgs());
            if (_allowPreviewing && Previewing != null)
            {
                _previewTimer.Stop();
                _previewTimer.Start();
            }
        }

        private void PreviewTimer_Tick(object sender, EventArgs e)
        {
            _previewTimer.Stop();
            var args = new PreviewEventArgs();
            Previewing?.Invoke(this, args);
            // Handled: the handler suppressed the preview (nothing to show); otherwise it rendered one.
            if (Previewing == null || args.Handled)
            {
                _htmlRenderer.RenderBlankPreview();
            }
        }

        // ---- saved settings ----

        private string SettingsName
        {
            get { return SettingsKey ?? ViewKey ?? Name; }
        }

        string IPersistComponentSettings.SettingsKey
        {
            get { return SettingsName; }
            set { SettingsKey = value; }
        }

        bool IPersistComponentSettings.SaveSettings
        {
            get { return SaveSettings; }
            set { SaveSettings = value; }
        }

        /// Restores the view definition that was active when the settings were last saved.
        public void LoadComponentSettings()
        {
            if (!SaveSettings || string.IsNullOrEmpty(SettingsName))
            {
                return;
            }
            string value = BrariVanSettingsProvider.Load(SettingsName + ".ActiveView");
            int index;
            if (int.TryParse(value, out index) && index >= 0 && index < _viewDefinitions.Count)
            {
                _activeViewDefinition = _viewDefinitions[index];
            }
        }

        public void SaveComponentSettings()
        {
            if (SaveSettings && !string.IsNullOrEmpty(SettingsName) && _activeViewDefinition != null)
            {
                BrariVanSettingsProvider.Store(SettingsName + ".ActiveView", _viewDefinitions.IndexOf(_activeViewDefinition).ToString());
            }
        }

        public void ResetComponentSettings()
        {
            BrariVanSettingsProvider.Store(SettingsName + ".ActiveView", null);
        }

        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            base.OnContextMenuStripChanged(e);
            _grid.ContextMenuStrip = ContextMenuStrip;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                SaveComponentSettings();
                _previewTimer.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// The grid's preview source holder.
    public class GridRenderer
    {
        public object Source { get; set; }
    }

    /// The grid's view bar: one managed view a view definition.
    public class ViewBar
    {
        public ViewBar(BrariVanGrid grid)
        {
            ViewManager = new ViewManager(grid);
        }

        public ViewManager ViewManager { get; private set; }
    }

    public class ViewManager
    {
        private readonly BrariVanGrid _grid;

        public ViewManager(BrariVanGrid grid)
        {
            _grid = grid;
        }

        public List<IManagedView> Views
        {
            get { return _grid.ViewDefinitions.Select(d => (IManagedView)new ManagedView(d)).ToList(); }
        }

        public IManagedView ActiveView
        {
            get { return _grid.ActiveViewDefinition == null ? null : new ManagedView(_grid.ActiveViewDefinition); }
            set
            {
                var managed = value as ManagedView;
                if (managed != null)
                {
                    _grid.ActiveViewDefinition = managed.Definition;
                }
            }
        }

        private class ManagedView : IManagedView
        {
            public ManagedView(ViewDefinition definition)
            {
                Definition = definition;
            }

            public ViewDefinition Definition { get; private set; }

            public string Name
            {
                get { return Definition.ViewName; }
            }
        }
    }

    /// Runs a view definition as a SELECT on PostgreSQL through DBSession. Identifiers are always
    /// double-quoted with their exact case (the schema creates them so); the definition's filter
    /// names columns bare, so every bare word that is a column of the table is quoted.
    internal static class GridQuery
    {
        public static DataTable Select(object credentials, ViewDefinition definition, string keyField, int[] ids)
        {
            using (DBSession session = DBSession.OpenNew(credentials))
            {
                session.Connect();
                string table = Quote(definition.TableName);
                DataTable shape = session.Query("SELECT * FROM " + table + " LIMIT 0");
                var columns = shape.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToList();

                var sql = new StringBuilder("SELECT * FROM ").Append(table);
                var conditions = new List<string>();
                var args = new List<object>();
                if (!string.IsNullOrWhiteSpace(definition.Filter))
                {
                    conditions.Add("(" + QuoteColumns(definition.Filter, columns) + ")");
                }
                if (keyField != null)
                {
                    conditions.Add(Quote(ExactName(keyField, columns)) + " = ANY(@p0)");
                    args.Add(ids);
                }
                if (conditions.Count > 0)
                {
                    sql.Append(" WHERE ").Append(string.Join(" AND ", conditions));
                }
                if (definition.MaxRows > 0)
                {
                    sql.Append(" LIMIT ").Append(definition.MaxRows);
                }
                return session.Query(sql.ToString(), args.ToArray());
            }
        }

        public static string Quote(string identifier)
        {
            return "\"" + identifier.Replace("\"", "\"\"") + "\"";
        }

        private static string ExactName(string name, List<string> columns)
        {
            return columns.FirstOrDefault(c => string.Equals(c, name, StringComparison.OrdinalIgnoreCase)) ?? name;
        }

        /// Quotes the bare words of a filter that name columns; string literals are left alone.
        public static string QuoteColumns(string filter, List<string> columns)
        {
            return Regex.Replace(filter, "'(?:[^']|'')*'|\"[^\"]*\"|\\b[A-Za-z_][A-Za-z0-9_$]*\\b", match =>
            {
                string token = match.Value;
                if (token[0] == '\'' || token[0] == '"')
                {
                    return token;
                }
                string column = columns.FirstOrDefault(c => string.Equals(c, token, StringComparison.OrdinalIgnoreCase));
                return column == null ? token : Quote(column);
            });
        }
    }
}
