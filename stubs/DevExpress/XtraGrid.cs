// Replacement for DevExpress XtraGrid (GridControl, ColumnView, GridView) on a DataGridView, written from the add-in's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    // The grid control: a DataGridView whose rows, columns and events are driven by its MainView.
    public class GridControl : DataGridView
    {
        public const int InvalidRowHandle = int.MinValue;

        private GridView _mainView;

        public GridControl()
        {
            RepositoryItems = new RepositoryItemCollection();
            VirtualMode = true;
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            BackgroundColor = SystemColors.Window;
            RowTemplate.Height = 20;
        }

        public RepositoryItemCollection RepositoryItems { get; private set; }

        public GridView MainView
        {
            get
            {
                if (_mainView == null)
                {
                    MainView = new GridView();
                }
                return _mainView;
            }
            set
            {
                if (_mainView == value)
                {
                    return;
                }
                _mainView?.Detach();
                _mainView = value;
                _mainView?.Attach(this);
            }
        }

        public new object DataSource
        {
            get { return MainView.DataSource; }
            set { MainView.DataSource = value; }
        }

        public void ForceInitialize()
        {
            MainView.RefreshData();
        }

        // Focuses the cell as the CurrentCell setter does. While no whole row shows (not laid out yet)
        // it does not scroll to it: Mono's grid would scroll by rows it does not show, failing below
        // the second row and scrolling the first out of view.
        internal void FocusCell(DataGridViewCell cell)
        {
            if (DisplayedRowCount(false) > 0)
            {
                CurrentCell = cell;
            }
            else if (SetCurrentCellAddressCore(cell.ColumnIndex, cell.RowIndex, true, false, false))
            {
                ClearSelection();
                SetSelectedRowCore(cell.RowIndex, true);
                Invalidate();
            }
        }

        // Mono's grid binds itself anew when it gets its handle or a binding context, and so drops its
        // current cell but keeps its selection; the view holds the rows, so the focus stays.
        protected override void OnHandleCreated(EventArgs e)
        {
            MainView.KeepFocus(() => base.OnHandleCreated(e));
        }

        protected override void OnBindingContextChanged(EventArgs e)
        {
            MainView.KeepFocus(() => base.OnBindingContextChanged(e));
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowButtonModeEnum
    {
        Default,
        ShowAlways,
        ShowForFocusedRow,
        ShowForFocusedCell,
        ShowOnlyInEditor
    }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int focusedRowHandle)
        {
            FocusedRowHandle = focusedRowHandle;
        }
        public int FocusedRowHandle { get; private set; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(Graphics graphics, Rectangle bounds, int rowHandle, GridColumn column, object cellValue, string displayText)
        {
            Graphics = graphics;
            Bounds = bounds;
            RowHandle = rowHandle;
            Column = column;
            CellValue = cellValue;
            DisplayText = displayText;
        }

        public Graphics Graphics { get; private set; }
        public Rectangle Bounds { get; private set; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object CellValue { get; private set; }
        public string DisplayText { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    public class CustomColumnDataEventArgs : EventArgs
    {
        public CustomColumnDataEventArgs(GridColumn column, int rowHandle, bool isGetData, object value)
        {
            Column = column;
            RowHandle = rowHandle;
            IsGetData = isGetData;
            Value = value;
        }

        public GridColumn Column { get; private set; }
        public int RowHandle { get; private set; }
        public bool IsGetData { get; private set; }
        public object Value { get; set; }
    }

    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

    // Option groups of a view; a change re-applies the view's layout.
    public class ViewOptions
    {
        internal event Action Changed;

        protected void Set<T>(ref T field, T value)
        {
            field = value;
            Changed?.Invoke();
        }
    }

    public class OptionsBehavior : ViewOptions
    {
        private bool _editable = true;

        public bool Editable
        {
            get { return _editable; }
            set { Set(ref _editable, value); }
        }
    }

    public class OptionsView : ViewOptions
    {
        private bool _showIndicator = true;
        private bool _showHorzLines = true;
        private bool _showVertLines = true;
        private bool _showColumnHeaders = true;

        public bool ShowIndicator
        {
            get { return _showIndicator; }
            set { Set(ref _showIndicator, value); }
        }

        public bool ShowHorzLines
        {
            get { return _showHorzLines; }
            set { Set(ref _showHorzLines, value); }
        }

        public bool ShowVertLines
        {
            get { return _showVertLines; }
            set { Set(ref _showVertLines, value); }
        }

        public bool ShowColumnHeaders
        {
            get { return _showColumnHeaders; }
            set { Set(ref _showColumnHeaders, value); }
        }

        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowAutoFilterRow { get; set; }
    }

    public class OptionsSelection : ViewOptions
    {
        private bool _multiSelect;

        public bool MultiSelect
        {
            get { return _multiSelect; }
            set { Set(ref _multiSelect, value); }
        }
    }

    public class OptionsCustomization
    {
        public bool AllowGroup { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
    }

    public class OptionsFilter
    {
        public bool AllowColumnMRUFilterList { get; set; } = true;
    }

    public class OptionsDetail
    {
        public bool EnableMasterViewMode { get; set; } = true;
    }

    public class OptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
    }

    // Rows, columns, focus, selection, sorting and grouping of a data source shown in a GridControl.
    // Row handles: data rows are 0..DataRowCount-1 in sorted order; group rows are -1, -2, ...
    public class ColumnView : Component
    {
        private readonly List<object> _records = new List<object>();
        private List<int> _order = new List<int>();
        private readonly List<GroupRowData> _groups = new List<GroupRowData>();
        private List<int> _rootRows = new List<int>();
        private readonly List<int> _displayed = new List<int>();
        private readonly List<GridColumn> _visibleColumns = new List<GridColumn>();
        private readonly List<GridColumn> _groupedColumns = new List<GridColumn>();
        private readonly Dictionary<GridColumn, ColumnSortOrder> _sortOrders = new Dictionary<GridColumn, ColumnSortOrder>();
        private readonly List<GridColumn> _sortedColumns = new List<GridColumn>();
        private readonly Dictionary<object, Dictionary<GridColumn, object>> _unboundValues = new Dictionary<object, Dictionary<GridColumn, object>>();
        private readonly HashSet<string> _collapsedGroups = new HashSet<string>();
        private PropertyDescriptorCollection _properties;
        private object _dataSource;
        private IBindingList _boundList;
        private int _updateCount;
        private bool _rowsPending;
        private bool _reloadPending;
        private bool _layoutPending;
        private bool _pushingValue;
        private bool _pushCancelled;
        private Font _groupFont;
        private int _lastFocusedRowHandle = GridControl.InvalidRowHandle;

        public ColumnView()
        {
            Columns = new GridColumnCollection(this);
            SortInfo = new GridColumnSortInfoCollection(this);
            OptionsBehavior = new OptionsBehavior();
            OptionsView = new OptionsView();
            OptionsSelection = new OptionsSelection();
            OptionsCustomization = new OptionsCustomization();
            OptionsMenu = new OptionsMenu();
            OptionsFilter = new OptionsFilter();
            OptionsDetail = new OptionsDetail();
            OptionsBehavior.Changed += OnColumnLayoutChanged;
            OptionsView.Changed += OnColumnLayoutChanged;
            OptionsSelection.Changed += OnColumnLayoutChanged;
            BestFitMaxRowCount = -1;
        }

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event SelectionChangedEventHandler SelectionChanged;
        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event CancelEventHandler ShowingEditor;
        public event RowCellCustomDrawEventHandler CustomDrawCell;

        public GridControl GridControl { get; private set; }
        public GridColumnCollection Columns { get; private set; }
        public GridColumnSortInfoCollection SortInfo { get; private set; }
        public OptionsBehavior OptionsBehavior { get; private set; }
        public OptionsView OptionsView { get; private set; }
        public OptionsSelection OptionsSelection { get; private set; }
        public OptionsCustomization OptionsCustomization { get; private set; }
        public OptionsMenu OptionsMenu { get; private set; }
        public OptionsFilter OptionsFilter { get; private set; }
        public OptionsDetail OptionsDetail { get; private set; }
        public int BestFitMaxRowCount { get; set; }

        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                if (_boundList != null)
                {
                    _boundList.ListChanged -= OnListChanged;
                }
                _dataSource = value;
                _unboundValues.Clear();
                _properties = value == null ? null : ListBindingHelper.GetListItemProperties(value);
                _boundList = ((value as IListSource)?.GetList() ?? value) as IBindingList;
                if (_boundList != null)
                {
                    _boundList.ListChanged += OnListChanged;
                }
                if (Columns.Count == 0)
                {
                    PopulateColumns();
                }
                RefreshData();
                OnColumnLayoutChanged();
            }
        }

        public int DataRowCount
        {
            get { return _order.Count; }
        }

        public int GroupCount
        {
            get { return _groupedColumns.Count; }
        }

        internal int RowCount
        {
            get { return _displayed.Count; }
        }

        public int FocusedRowHandle
        {
            get
            {
                int index = GridControl == null || GridControl.CurrentCellAddress.Y < 0 ? -1 : GridControl.CurrentCellAddress.Y;
                return index >= 0 && index < _displayed.Count ? _displayed[index] : GridControl.InvalidRowHandle;
            }
            set
            {
                int index = ShowRow(value);
                if (index < 0 || GridControl == null || GridControl.ColumnCount == 0)
                {
                    return;
                }
                DataGridViewColumn first = GridControl.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).FirstOrDefault();
                if (first != null)
                {
                    // The selection follows the focus only once the focus has moved: listeners see both together.
                    _movingFocus = true;
                    _selectionChangedWhileMoving = false;
                    try
                    {
                        GridControl.FocusCell(GridControl.Rows[index].Cells[first.Index]);
                    }
                    catch (InvalidOperationException)
                    {
                        // The grid refuses to move while it cannot leave the current cell.
                    }
                    finally
                    {
                        _movingFocus = false;
                    }
                    if (_selectionChangedWhileMoving)
                    {
                        SelectionChanged?.Invoke(this, new SelectionChangedEventArgs());
                    }
                }
                RaiseFocusedRowChanged();
            }
        }

        public int TopRowIndex
        {
            get { return GridControl == null ? 0 : Math.Max(0, GridControl.FirstDisplayedScrollingRowIndex); }
            set
            {
                if (GridControl != null && value >= 0 && value < GridControl.RowCount)
                {
                    try
                    {
                        GridControl.FirstDisplayedScrollingRowIndex = value;
                    }
                    catch (InvalidOperationException)
                    {
                        // Not displayed yet: nothing to scroll.
                    }
                }
            }
        }

        public virtual GridColumn CreateColumn()
        {
            return new GridColumn();
        }

        // Without columns of its own, a view shows one column a field of its data source.
        private void PopulateColumns()
        {
            PropertyDescriptorCollection properties = _properties ?? new PropertyDescriptorCollection(null);
            BeginUpdate();
            try
            {
                Columns.Clear();
                foreach (PropertyDescriptor property in properties)
                {
                    GridColumn column = CreateColumn();
                    column.FieldName = property.Name;
                    column.Caption = property.DisplayName;
                    Columns.Add(column);
                    column.Visible = true;
                }
            }
            finally
            {
                EndUpdate();
            }
        }

        public void BeginUpdate()
        {
            _updateCount++;
        }

        public void EndUpdate()
        {
            if (_updateCount > 0)
            {
                _updateCount--;
            }
            if (_updateCount == 0)
            {
                if (_reloadPending)
                {
                    RefreshData();
                }
                else if (_rowsPending)
                {
                    RebuildRows();
                }
                if (_layoutPending)
                {
                    OnColumnLayoutChanged();
                }
            }
        }

        public void BeginSort()
        {
            BeginUpdate();
        }

        public void EndSort()
        {
            EndUpdate();
        }

        // Reloads the rows from the data source, keeping the focused row where it can.
        public void RefreshData()
        {
            if (_updateCount > 0)
            {
                _reloadPending = true;
                return;
            }
            _reloadPending = false;
            object focusedRecord = FocusedRecord;
            LoadRecords();
            SortAndGroup(focusedRecord);
        }

        public bool IsGroupRow(int rowHandle)
        {
            return rowHandle < 0 && rowHandle != GridControl.InvalidRowHandle && -rowHandle - 1 < _groups.Count;
        }

        public bool IsDataRow(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < _order.Count;
        }

        public virtual DataRow GetDataRow(int rowHandle)
        {
            return IsDataRow(rowHandle) ? _records[_order[rowHandle]] as DataRow : null;
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            GridColumn column = Columns.ColumnByFieldName(fieldName);
            if (column != null)
            {
                return GetRowCellValue(rowHandle, column);
            }
            if (IsGroupRow(rowHandle))
            {
                return null;
            }
            return IsDataRow(rowHandle) ? GetRecordValue(_records[_order[rowHandle]], fieldName) : null;
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            if (column == null)
            {
                return null;
            }
            if (IsGroupRow(rowHandle))
            {
                GroupRowData group = _groups[-rowHandle - 1];
                return group.Column == column ? group.Value : null;
            }
            if (!IsDataRow(rowHandle))
            {
                return null;
            }
            object record = _records[_order[rowHandle]];
            if (column.UnboundType == UnboundColumnType.Bound)
            {
                return GetRecordValue(record, column.FieldName);
            }
            Dictionary<GridColumn, object> values;
            object stored = _unboundValues.TryGetValue(record, out values) && values.ContainsKey(column) ? values[column] : null;
            if (CustomUnboundColumnData == null)
            {
                return stored;
            }
            var e = new CustomColumnDataEventArgs(column, rowHandle, true, stored);
            CustomUnboundColumnData(this, e);
            return e.Value;
        }

        public object GetFocusedRowCellValue(string fieldName)
        {
            return GetRowCellValue(FocusedRowHandle, fieldName);
        }

        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            GridColumn column = Columns.ColumnByFieldName(fieldName);
            if (column != null)
            {
                SetRowCellValue(rowHandle, column, value);
            }
            else if (IsDataRow(rowHandle))
            {
                SetRecordValue(_records[_order[rowHandle]], fieldName, value);
                GridControl?.Invalidate();
            }
        }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            if (!IsDataRow(rowHandle))
            {
                return;
            }
            object record = _records[_order[rowHandle]];
            if (column.UnboundType == UnboundColumnType.Bound)
            {
                SetRecordValue(record, column.FieldName, value);
            }
            else
            {
                Dictionary<GridColumn, object> values;
                if (!_unboundValues.TryGetValue(record, out values))
                {
                    values = new Dictionary<GridColumn, object>();
                    _unboundValues[record] = values;
                }
                values[column] = value;
                CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(column, rowHandle, false, value));
            }
            RaiseCellValueChanged(rowHandle, column, value);
            GridControl?.Invalidate();
        }

        // The first data row whose field holds the value, or GridControl.InvalidRowHandle.
        public int GetRowHandleByValue(string fieldName, object value)
        {
            for (int handle = 0; handle < _order.Count; handle++)
            {
                object cell = GetRowCellValue(handle, fieldName);
                if (Equals(cell, value) || (cell != null && value != null && string.Equals(Convert.ToString(cell), Convert.ToString(value), StringComparison.OrdinalIgnoreCase)))
                {
                    return handle;
                }
            }
            return GridControl.InvalidRowHandle;
        }

        public int[] GetSelectedRows()
        {
            if (GridControl == null)
            {
                return new int[0];
            }
            return GridControl.SelectedRows.Cast<DataGridViewRow>()
                .Select(r => r.Index).OrderBy(i => i)
                .Where(i => i < _displayed.Count).Select(i => _displayed[i]).ToArray();
        }

        public bool IsRowSelected(int rowHandle)
        {
            int index = _displayed.IndexOf(rowHandle);
            return index >= 0 && GridControl != null && GridControl.Rows[index].Selected;
        }

        public void SelectRow(int rowHandle)
        {
            int index = ShowRow(rowHandle);
            if (index >= 0 && GridControl != null)
            {
                GridControl.Rows[index].Selected = true;
            }
        }

        public void UnselectRow(int rowHandle)
        {
            int index = _displayed.IndexOf(rowHandle);
            if (index >= 0 && GridControl != null)
            {
                GridControl.Rows[index].Selected = false;
            }
        }

        // Removes the data rows of the selected rows from the data source.
        public void DeleteSelectedRows()
        {
            DeleteRows(GetSelectedRows());
        }

        public void DeleteRow(int rowHandle)
        {
            DeleteRows(new[] { rowHandle });
        }

        private void DeleteRows(IEnumerable<int> rowHandles)
        {
            List<object> records = rowHandles.Where(IsDataRow).Select(h => _records[_order[h]]).ToList();
            IList list = (_dataSource as IListSource)?.GetList() ?? _dataSource as IList;
            BeginUpdate();
            try
            {
                foreach (object record in records)
                {
                    var row = record as DataRow;
                    if (row != null)
                    {
                        row.Delete();
                    }
                    else if (list != null && !list.IsReadOnly)
                    {
                        list.Remove(record);
                    }
                }
            }
            finally
            {
                EndUpdate();
            }
            RefreshData();
        }

        public void ClearSelection()
        {
            GridControl?.ClearSelection();
        }

        public void ClearSorting()
        {
            foreach (GridColumn column in _sortedColumns.Where(c => !_groupedColumns.Contains(c)).ToList())
            {
                _sortOrders.Remove(column);
                _sortedColumns.Remove(column);
            }
            RebuildRows();
        }

        public void ClearGrouping()
        {
            _groupedColumns.Clear();
            RebuildRows();
            OnColumnLayoutChanged();
        }

        public void ExpandAllGroups()
        {
            _collapsedGroups.Clear();
            BuildDisplay();
        }

        // Number of rows (sub-groups or data rows) directly inside the group row.
        public int GetChildRowCount(int rowHandle)
        {
            return IsGroupRow(rowHandle) ? _groups[-rowHandle - 1].Children.Count : 0;
        }

        public int GetChildRowHandle(int rowHandle, int childIndex)
        {
            if (!IsGroupRow(rowHandle))
            {
                return GridControl.InvalidRowHandle;
            }
            List<int> children = _groups[-rowHandle - 1].Children;
            return childIndex >= 0 && childIndex < children.Count ? children[childIndex] : GridControl.InvalidRowHandle;
        }

        private int GetParentRowHandle(int rowHandle)
        {
            if (IsGroupRow(rowHandle))
            {
                GroupRowData parent = _groups[-rowHandle - 1].Parent;
                return parent == null ? GridControl.InvalidRowHandle : parent.Handle;
            }
            GroupRowData owner = _groups.LastOrDefault(g => g.Children.Contains(rowHandle));
            return owner == null ? GridControl.InvalidRowHandle : owner.Handle;
        }

        // The group's row count, the way a count summary shows it.
        public string GetGroupSummaryText(int rowHandle)
        {
            return IsGroupRow(rowHandle) ? "(Count=" + _groups[-rowHandle - 1].DataCount + ")" : string.Empty;
        }

        public void HideEditor()
        {
            if (_pushingValue)
            {
                _pushCancelled = true;
            }
            else if (GridControl != null && GridControl.IsCurrentCellInEditMode)
            {
                GridControl.CancelEdit();
                GridControl.EndEdit();
            }
        }

        public void PostEditor()
        {
            if (GridControl != null && GridControl.IsCurrentCellInEditMode && !_pushingValue)
            {
                GridControl.CommitEdit(DataGridViewDataErrorContexts.Commit);
                GridControl.EndEdit();
            }
        }

        public void BestFitColumns()
        {
            foreach (GridColumn column in _visibleColumns.ToList())
            {
                BestFitColumn(column);
            }
        }

        public GridViewInfo GetViewInfo()
        {
            return new GridViewInfo(this);
        }

        // Hooks for the events whose argument types the host defines (CellValueChanging, CellValueChanged,
        // RowCellStyle, CustomDrawGroupRow): a derived view overrides them and raises its events.
        protected virtual void RaiseCellValueChanging(int rowHandle, GridColumn column, object value)
        {
        }

        protected virtual void RaiseCellValueChanged(int rowHandle, GridColumn column, object value)
        {
        }

        protected virtual void RaiseRowCellStyle(int rowHandle, GridColumn column, AppearanceObject appearance)
        {
        }

        protected virtual void RaiseCustomDrawGroupRow(GridGroupRowInfo info)
        {
        }

        internal Type GetColumnType(GridColumn column)
        {
            switch (column.UnboundType)
            {
                case UnboundColumnType.Boolean:
                    return typeof(bool);
                case UnboundColumnType.Integer:
                    return typeof(int);
                case UnboundColumnType.Decimal:
                    return typeof(decimal);
                case UnboundColumnType.DateTime:
                    return typeof(DateTime);
                case UnboundColumnType.String:
                    return typeof(string);
                case UnboundColumnType.Object:
                    return typeof(object);
            }
            PropertyDescriptor property = _properties?.Find(column.FieldName, true);
            return property == null ? typeof(object) : Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
        }

        internal int GetColumnVisibleIndex(GridColumn column)
        {
            return _visibleColumns.IndexOf(column);
        }

        internal void SetColumnVisibleIndex(GridColumn column, int index)
        {
            _visibleColumns.Remove(column);
            if (index >= 0)
            {
                _visibleColumns.Insert(Math.Min(index, _visibleColumns.Count), column);
            }
            OnColumnLayoutChanged();
        }

        internal int GetColumnGroupIndex(GridColumn column)
        {
            return _groupedColumns.IndexOf(column);
        }

        internal void SetColumnGroupIndex(GridColumn column, int index)
        {
            _groupedColumns.Remove(column);
            if (index >= 0)
            {
                _groupedColumns.Insert(Math.Min(index, _groupedColumns.Count), column);
            }
            RebuildRows();
            OnColumnLayoutChanged();
        }

        internal ColumnSortOrder GetColumnSortOrder(GridColumn column)
        {
            ColumnSortOrder order;
            return _sortOrders.TryGetValue(column, out order) ? order : ColumnSortOrder.None;
        }

        internal void SetColumnSortOrder(GridColumn column, ColumnSortOrder order)
        {
            _sortedColumns.Remove(column);
            _sortOrders.Remove(column);
            if (order != ColumnSortOrder.None)
            {
                _sortOrders[column] = order;
                _sortedColumns.Add(column);
            }
            RebuildRows();
            OnColumnLayoutChanged();
        }

        internal void ForgetColumn(GridColumn column)
        {
            _visibleColumns.Remove(column);
            _groupedColumns.Remove(column);
            _sortedColumns.Remove(column);
            _sortOrders.Remove(column);
        }

        internal void BestFitColumn(GridColumn column)
        {
            Font font = GridControl?.Font ?? Control.DefaultFont;
            int width = TextRenderer.MeasureText(column.Caption ?? string.Empty, font).Width + 20;
            int rows = BestFitMaxRowCount < 0 ? _order.Count : Math.Min(BestFitMaxRowCount, _order.Count);
            for (int handle = 0; handle < rows; handle++)
            {
                width = Math.Max(width, TextRenderer.MeasureText(column.DisplayFormat.GetDisplayText(GetRowCellValue(handle, column)), font).Width + 10);
            }
            column.Width = width;
        }

        internal void Attach(GridControl gridControl)
        {
            GridControl = gridControl;
            gridControl.CellValueNeeded += OnCellValueNeeded;
            gridControl.CellValuePushed += OnCellValuePushed;
            gridControl.CellFormatting += OnCellFormatting;
            gridControl.CellPainting += OnCellPainting;
            gridControl.RowPostPaint += OnRowPostPaint;
            gridControl.CellBeginEdit += OnCellBeginEdit;
            gridControl.CellClick += OnCellClick;
            gridControl.CurrentCellChanged += OnCurrentCellChanged;
            gridControl.SelectionChanged += OnGridSelectionChanged;
            gridControl.ColumnHeaderMouseClick += OnColumnHeaderMouseClick;
            gridControl.CellMouseClick += OnCellMouseClick;
            gridControl.ColumnWidthChanged += OnColumnWidthChanged;
            gridControl.EditingControlShowing += OnEditingControlShowing;
            gridControl.DataError += OnDataError;
            OnColumnLayoutChanged();
            BuildDisplay();
        }

        internal void Detach()
        {
            if (GridControl == null)
            {
                return;
            }
            GridControl.CellValueNeeded -= OnCellValueNeeded;
            GridControl.CellValuePushed -= OnCellValuePushed;
            GridControl.CellFormatting -= OnCellFormatting;
            GridControl.CellPainting -= OnCellPainting;
            GridControl.RowPostPaint -= OnRowPostPaint;
            GridControl.CellBeginEdit -= OnCellBeginEdit;
            GridControl.CellClick -= OnCellClick;
            GridControl.CurrentCellChanged -= OnCurrentCellChanged;
            GridControl.SelectionChanged -= OnGridSelectionChanged;
            GridControl.ColumnHeaderMouseClick -= OnColumnHeaderMouseClick;
            GridControl.CellMouseClick -= OnCellMouseClick;
            GridControl.ColumnWidthChanged -= OnColumnWidthChanged;
            GridControl.EditingControlShowing -= OnEditingControlShowing;
            GridControl.DataError -= OnDataError;
            GridControl = null;
        }

        // Rebuilds the DataGridView columns from the visible columns: left-fixed, others, right-fixed.
        internal void OnColumnLayoutChanged()
        {
            if (_updateCount > 0 || GridControl == null)
            {
                _layoutPending = _updateCount > 0;
                return;
            }
            _layoutPending = false;
            GridControl grid = GridControl;
            int focused = FocusedRowHandle;
            grid.RowHeadersVisible = OptionsView.ShowIndicator;
            grid.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
            grid.MultiSelect = OptionsSelection.MultiSelect;
            grid.CellBorderStyle = OptionsView.ShowHorzLines
                ? (OptionsView.ShowVertLines ? DataGridViewCellBorderStyle.Single : DataGridViewCellBorderStyle.SingleHorizontal)
                : (OptionsView.ShowVertLines ? DataGridViewCellBorderStyle.SingleVertical : DataGridViewCellBorderStyle.None);
            ClearGridRows();
            grid.Columns.Clear();
            IEnumerable<GridColumn> shown = _visibleColumns.Where(c => !_groupedColumns.Contains(c));
            foreach (GridColumn column in shown.Where(c => c.Fixed == FixedStyle.Left)
                .Concat(shown.Where(c => c.Fixed == FixedStyle.None))
                .Concat(shown.Where(c => c.Fixed == FixedStyle.Right)))
            {
                grid.Columns.Add(CreateGridColumn(column));
            }
            SetGridRowCount();
            if (focused != GridControl.InvalidRowHandle)
            {
                FocusedRowHandle = focused;
            }
            grid.Invalidate();
        }

        internal void OnColumnEditabilityChanged(GridColumn column)
        {
            DataGridViewColumn shown = GridControl?.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Tag == column);
            if (shown != null)
            {
                shown.ReadOnly = !CanEdit(column) || !(shown.CellTemplate is DataGridViewTextBoxCell) || column.ColumnEdit is RepositoryItemGridLookUpEdit;
            }
        }

        private DataGridViewColumn CreateGridColumn(GridColumn column)
        {
            DataGridViewCell template = column.ColumnEdit != null
                ? column.ColumnEdit.CreateCell()
                : GetColumnType(column) == typeof(bool) ? (DataGridViewCell)new DataGridViewCheckBoxCell() : new DataGridViewTextBoxCell();
            var gridColumn = new DataGridViewColumn(template)
            {
                Name = column.FieldName,
                HeaderText = column.Caption,
                Width = Math.Max(column.Width, 5),
                SortMode = DataGridViewColumnSortMode.Programmatic,
                Frozen = column.Fixed == FixedStyle.Left,
                Tag = column,
                ReadOnly = !CanEdit(column) || !(template is DataGridViewTextBoxCell) || column.ColumnEdit is RepositoryItemGridLookUpEdit,
                ValueType = GetColumnType(column) == typeof(object) ? null : GetColumnType(column)
            };
            ColumnSortOrder order = GetColumnSortOrder(column);
            gridColumn.HeaderCell.SortGlyphDirection = order == ColumnSortOrder.Ascending ? SortOrder.Ascending
                : order == ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.None;
            AppearanceObject appearance = column.AppearanceCell;
            if (appearance.Options.UseBackColor)
            {
                gridColumn.DefaultCellStyle.BackColor = appearance.BackColor;
            }
            if (appearance.Options.UseForeColor)
            {
                gridColumn.DefaultCellStyle.ForeColor = appearance.ForeColor;
            }
            if (appearance.Options.UseTextOptions)
            {
                gridColumn.DefaultCellStyle.Alignment = ToAlignment(appearance.TextOptions.HAlignment, appearance.TextOptions.VAlignment);
            }
            return gridColumn;
        }

        private static DataGridViewContentAlignment ToAlignment(HorzAlignment horizontal, VertAlignment vertical)
        {
            int column = horizontal == HorzAlignment.Center ? 1 : horizontal == HorzAlignment.Far ? 2 : 0;
            int row = vertical == VertAlignment.Top ? 0 : vertical == VertAlignment.Bottom ? 2 : 1;
            DataGridViewContentAlignment[] all =
            {
                DataGridViewContentAlignment.TopLeft, DataGridViewContentAlignment.TopCenter, DataGridViewContentAlignment.TopRight,
                DataGridViewContentAlignment.MiddleLeft, DataGridViewContentAlignment.MiddleCenter, DataGridViewContentAlignment.MiddleRight,
                DataGridViewContentAlignment.BottomLeft, DataGridViewContentAlignment.BottomCenter, DataGridViewContentAlignment.BottomRight
            };
            return all[row * 3 + column];
        }

        private object FocusedRecord
        {
            get { return IsDataRow(FocusedRowHandle) ? _records[_order[FocusedRowHandle]] : null; }
        }

        private void LoadRecords()
        {
            _records.Clear();
            object source = (_dataSource as IListSource)?.GetList() ?? _dataSource;
            if (source == null)
            {
                return;
            }
            var list = source as IEnumerable;
            if (list == null)
            {
                _records.Add(source);
                return;
            }
            foreach (object item in list)
            {
                var rowView = item as DataRowView;
                _records.Add(rowView != null ? rowView.Row : item);
            }
        }

        private static object GetRecordValue(object record, string fieldName)
        {
            var row = record as DataRow;
            if (row != null)
            {
                if (row.RowState == DataRowState.Deleted || row.RowState == DataRowState.Detached || !row.Table.Columns.Contains(fieldName))
                {
                    return null;
                }
                return row[fieldName];
            }
            PropertyDescriptor property = record == null ? null : TypeDescriptor.GetProperties(record).Find(fieldName, true);
            return property?.GetValue(record);
        }

        private static void SetRecordValue(object record, string fieldName, object value)
        {
            var row = record as DataRow;
            if (row != null)
            {
                if (row.Table.Columns.Contains(fieldName))
                {
                    row[fieldName] = value ?? DBNull.Value;
                }
                return;
            }
            PropertyDescriptor property = record == null ? null : TypeDescriptor.GetProperties(record).Find(fieldName, true);
            if (property != null && !property.IsReadOnly)
            {
                property.SetValue(record, value);
            }
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (_pushingValue)
            {
                return;
            }
            if (e.ListChangedType == ListChangedType.ItemChanged)
            {
                GridControl?.Invalidate();
                return;
            }
            if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted
                || e.ListChangedType == ListChangedType.PropertyDescriptorChanged)
            {
                _properties = ListBindingHelper.GetListItemProperties(_dataSource);
                return;
            }
            RefreshData();
        }

        private static int CompareValues(object x, object y)
        {
            bool xNull = x == null || x == DBNull.Value;
            bool yNull = y == null || y == DBNull.Value;
            if (xNull || yNull)
            {
                return xNull == yNull ? 0 : xNull ? -1 : 1;
            }
            var comparable = x as IComparable;
            if (comparable != null && x.GetType() == y.GetType())
            {
                return comparable.CompareTo(y);
            }
            return string.Compare(Convert.ToString(x), Convert.ToString(y), StringComparison.CurrentCultureIgnoreCase);
        }

        private void RebuildRows()
        {
            if (_updateCount > 0)
            {
                _rowsPending = true;
                return;
            }
            SortAndGroup(FocusedRecord);
        }

        // Sorts the records by the grouped then sorted columns, builds the group rows and focuses the record again.
        private void SortAndGroup(object focusedRecord)
        {
            _rowsPending = false;
            List<GridColumn> sortColumns = _groupedColumns.Concat(_sortedColumns.Where(c => !_groupedColumns.Contains(c)))
                .Where(c => c.UnboundType == UnboundColumnType.Bound).ToList();
            List<int> order = Enumerable.Range(0, _records.Count).ToList();
            if (sortColumns.Count > 0)
            {
                order.Sort((a, b) =>
                {
                    foreach (GridColumn column in sortColumns)
                    {
                        int result = CompareValues(GetRecordValue(_records[a], column.FieldName), GetRecordValue(_records[b], column.FieldName));
                        if (GetColumnSortOrder(column) == ColumnSortOrder.Descending)
                        {
                            result = -result;
                        }
                        if (result != 0)
                        {
                            return result;
                        }
                    }
                    return a.CompareTo(b);
                });
            }
            _order = order;
            _groups.Clear();
            _rootRows = BuildGroupLevel(0, _order.Count, 0, null, string.Empty);
            BuildDisplay();
            if (focusedRecord != null)
            {
                int index = _order.FindIndex(i => _records[i] == focusedRecord);
                if (index >= 0)
                {
                    FocusedRowHandle = index;
                }
            }
        }

        private List<int> BuildGroupLevel(int start, int end, int level, GroupRowData parent, string parentKey)
        {
            var rows = new List<int>();
            if (level >= _groupedColumns.Count)
            {
                for (int handle = start; handle < end; handle++)
                {
                    rows.Add(handle);
                }
                return rows;
            }
            GridColumn column = _groupedColumns[level];
            int first = start;
            while (first < end)
            {
                object value = GetRecordValue(_records[_order[first]], column.FieldName);
                int next = first + 1;
                while (next < end && CompareValues(GetRecordValue(_records[_order[next]], column.FieldName), value) == 0)
                {
                    next++;
                }
                var group = new GroupRowData
                {
                    Handle = -(_groups.Count + 1),
                    Column = column,
                    Value = value,
                    Level = level,
                    Parent = parent,
                    DataCount = next - first,
                    Key = parentKey + "/" + column.FieldName + "=" + Convert.ToString(value)
                };
                _groups.Add(group);
                rows.Add(group.Handle);
                group.Children = BuildGroupLevel(first, next, level + 1, group, group.Key);
                first = next;
            }
            return rows;
        }

        private void BuildDisplay()
        {
            _displayed.Clear();
            AddDisplayed(_rootRows);
            if (GridControl == null)
            {
                return;
            }
            SetGridRowCount();
        }

        private void ClearGridRows()
        {
            if (GridControl.IsCurrentCellInEditMode)
            {
                GridControl.CancelEdit();
            }
            // The selection goes before the focus, so no listener sees selected rows without a focused one.
            GridControl.ClearSelection();
            GridControl.CurrentCell = null;
            GridControl.RowCount = 0;
        }

        // A grid without columns would invent one for its rows, so rows wait for the columns.
        // Like a new view, the grid then focuses its first row.
        private void SetGridRowCount()
        {
            ClearGridRows();
            if (GridControl.ColumnCount > 0 && _displayed.Count > 0)
            {
                GridControl.RowCount = _displayed.Count;
                FocusedRowHandle = _displayed[0];
            }
            GridControl.Invalidate();
        }

        private void AddDisplayed(List<int> rows)
        {
            foreach (int handle in rows)
            {
                _displayed.Add(handle);
                if (handle < 0)
                {
                    GroupRowData group = _groups[-handle - 1];
                    if (!_collapsedGroups.Contains(group.Key))
                    {
                        AddDisplayed(group.Children);
                    }
                }
            }
        }

        // Expands the groups above the row and returns its grid row index, or -1.
        private int ShowRow(int rowHandle)
        {
            int index = _displayed.IndexOf(rowHandle);
            if (index >= 0 || !(IsDataRow(rowHandle) || IsGroupRow(rowHandle)))
            {
                return index;
            }
            bool changed = false;
            for (int parent = GetParentRowHandle(rowHandle); parent != GridControl.InvalidRowHandle; parent = GetParentRowHandle(parent))
            {
                changed |= _collapsedGroups.Remove(_groups[-parent - 1].Key);
            }
            if (changed)
            {
                BuildDisplay();
            }
            return _displayed.IndexOf(rowHandle);
        }

        private int HandleAt(int rowIndex)
        {
            return rowIndex >= 0 && rowIndex < _displayed.Count ? _displayed[rowIndex] : GridControl.InvalidRowHandle;
        }

        private GridColumn ColumnAt(int columnIndex)
        {
            return columnIndex >= 0 && GridControl != null && columnIndex < GridControl.ColumnCount
                ? GridControl.Columns[columnIndex].Tag as GridColumn : null;
        }

        private string GetGroupText(GroupRowData group)
        {
            var info = new GridGroupRowInfo(group.Handle, group.Column, group.Value,
                group.Column.Caption + ": " + group.Column.DisplayFormat.GetDisplayText(group.Value) + " " + GetGroupSummaryText(group.Handle));
            RaiseCustomDrawGroupRow(info);
            return info.GroupText;
        }

        private void RaiseFocusedRowChanged()
        {
            int focused = FocusedRowHandle;
            if (focused == _lastFocusedRowHandle)
            {
                return;
            }
            _lastFocusedRowHandle = focused;
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(focused));
        }

        private void OnCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            int handle = HandleAt(e.RowIndex);
            GridColumn column = ColumnAt(e.ColumnIndex);
            e.Value = column != null && IsDataRow(handle) ? GetRowCellValue(handle, column) : null;
        }

        private void OnCellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            GridColumn column = ColumnAt(e.ColumnIndex);
            if (column != null)
            {
                ApplyEditorValue(HandleAt(e.RowIndex), column, e.Value);
            }
        }

        // Posts a value the user entered: CellValueChanging first (which may close the editor and so
        // cancel the post), then the value and CellValueChanged. Re-posting the same value does nothing.
        private void ApplyEditorValue(int rowHandle, GridColumn column, object value)
        {
            if (!IsDataRow(rowHandle) || CellValues.Same(GetRowCellValue(rowHandle, column), value))
            {
                return;
            }
            _pushingValue = true;
            _pushCancelled = false;
            try
            {
                RaiseCellValueChanging(rowHandle, column, value);
                if (_pushCancelled)
                {
                    GridControl?.Invalidate();
                    return;
                }
                SetRowCellValue(rowHandle, column, value);
                var checkEdit = column.ColumnEdit as RepositoryItemCheckEdit;
                if (checkEdit != null)
                {
                    checkEdit.RaiseCheckStateChanged(value is bool && (bool)value);
                }
                else
                {
                    column.ColumnEdit?.RaiseEditValueChanged(this);
                }
            }
            finally
            {
                _pushingValue = false;
            }
        }

        private bool CanEdit(GridColumn column)
        {
            return OptionsBehavior.Editable && column.OptionsColumn.AllowEdit && !column.OptionsColumn.ReadOnly;
        }

        // A click on an editable cell edits it: check boxes toggle, look-ups drop their list, text opens its editor.
        private void OnCellClick(object sender, DataGridViewCellEventArgs e)
        {
            int handle = HandleAt(e.RowIndex);
            GridColumn column = ColumnAt(e.ColumnIndex);
            if (column == null || !IsDataRow(handle) || !CanEdit(column))
            {
                return;
            }
            var lookUp = column.ColumnEdit as RepositoryItemGridLookUpEdit;
            bool check = GridControl.Columns[e.ColumnIndex].CellTemplate is DataGridViewCheckBoxCell;
            if (!check && lookUp == null)
            {
                GridControl.BeginEdit(true);
                return;
            }
            var args = new CancelEventArgs();
            ShowingEditor?.Invoke(this, args);
            if (args.Cancel)
            {
                return;
            }
            object value = GetRowCellValue(handle, column);
            if (check)
            {
                ApplyEditorValue(handle, column, !(value is bool && (bool)value));
            }
            else
            {
                lookUp.ShowPopup(GridControl, GridControl.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false), value,
                    picked => ApplyEditorValue(handle, column, picked));
            }
        }

        private void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            int handle = HandleAt(e.RowIndex);
            GridColumn column = ColumnAt(e.ColumnIndex);
            if (column == null || !IsDataRow(handle))
            {
                return;
            }
            var lookUp = column.ColumnEdit as RepositoryItemGridLookUpEdit;
            FormatInfo format = column.DisplayFormat;
            if (lookUp != null)
            {
                e.Value = lookUp.GetDisplayText(e.Value);
                e.FormattingApplied = true;
            }
            else if ((format.Format != null || !string.IsNullOrEmpty(format.FormatString)) && typeof(DataGridViewTextBoxCell).IsAssignableFrom(GridControl.Columns[e.ColumnIndex].CellType))
            {
                e.Value = format.GetDisplayText(e.Value);
                e.FormattingApplied = true;
            }
            var appearance = new AppearanceObject();
            RaiseRowCellStyle(handle, column, appearance);
            if (appearance.Options.UseBackColor)
            {
                e.CellStyle.BackColor = appearance.BackColor;
                e.CellStyle.SelectionBackColor = appearance.BackColor;
            }
            if (appearance.Options.UseForeColor)
            {
                e.CellStyle.ForeColor = appearance.ForeColor;
                e.CellStyle.SelectionForeColor = appearance.ForeColor;
            }
            if (appearance.HasFont)
            {
                e.CellStyle.Font = appearance.Font;
            }
        }

        private void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            int handle = HandleAt(e.RowIndex);
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }
            if (IsGroupRow(handle))
            {
                bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
                using (var brush = new SolidBrush(selected ? e.CellStyle.SelectionBackColor : SystemColors.Control))
                {
                    e.Graphics.FillRectangle(brush, e.CellBounds);
                }
                e.Handled = true;
                return;
            }
            GridColumn column = ColumnAt(e.ColumnIndex);
            if (CustomDrawCell == null || column == null || !IsDataRow(handle))
            {
                return;
            }
            string text = e.FormattedValue as string ?? Convert.ToString(e.FormattedValue);
            var args = new RowCellCustomDrawEventArgs(e.Graphics, e.CellBounds, handle, column, GetRowCellValue(handle, column), text);
            CustomDrawCell(this, args);
            if (args.Handled)
            {
                e.Handled = true;
            }
            else if (args.DisplayText != text)
            {
                e.Paint(e.ClipBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.ContentForeground);
                bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
                TextRenderer.DrawText(e.Graphics, args.DisplayText, e.CellStyle.Font, e.CellBounds,
                    selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
                e.Handled = true;
            }
        }

        private void OnRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            int handle = HandleAt(e.RowIndex);
            if (!IsGroupRow(handle))
            {
                return;
            }
            GroupRowData group = _groups[-handle - 1];
            int left = (GridControl.RowHeadersVisible ? GridControl.RowHeadersWidth : 0) + group.Level * 16 + 4;
            var bounds = new Rectangle(left, e.RowBounds.Y, Math.Max(0, e.RowBounds.Right - left), e.RowBounds.Height);
            string glyph = _collapsedGroups.Contains(group.Key) ? "[+] " : "[-] ";
            bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
            if (_groupFont == null || !_groupFont.FontFamily.Equals(GridControl.Font.FontFamily) || _groupFont.Size != GridControl.Font.Size)
            {
                _groupFont = new Font(GridControl.Font, FontStyle.Bold);
            }
            // Mono's row style here has no colours (an empty one draws nothing): the grid's selection text colour.
            TextRenderer.DrawText(e.Graphics, glyph + GetGroupText(group), _groupFont, bounds,
                selected ? GridControl.DefaultCellStyle.SelectionForeColor : SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
        }

        private void OnCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int handle = HandleAt(e.RowIndex);
            if (!IsDataRow(handle))
            {
                e.Cancel = true;
                return;
            }
            var args = new CancelEventArgs();
            ShowingEditor?.Invoke(this, args);
            e.Cancel = args.Cancel;
        }

        private void OnEditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control == null)
            {
                return;
            }
            e.Control.KeyUp -= OnEditorKeyUp;
            e.Control.KeyUp += OnEditorKeyUp;
        }

        private void OnEditorKeyUp(object sender, KeyEventArgs e)
        {
            var textEdit = ColumnAt(GridControl?.CurrentCellAddress.X ?? -1)?.ColumnEdit as RepositoryItemTextEdit;
            textEdit?.RaiseKeyUp(sender, e);
        }

        private void OnCurrentCellChanged(object sender, EventArgs e)
        {
            if (!_movingFocus)
            {
                RaiseFocusedRowChanged();
            }
        }

        // Runs the grid's own rebinding with no listener told of what it drops on the way, then
        // focuses the row that was focused: listeners see the selection and the focus agree.
        internal void KeepFocus(Action rebind)
        {
            if (_movingFocus)
            {
                rebind();
                return;
            }
            int focused = FocusedRowHandle;
            _movingFocus = true;
            _selectionChangedWhileMoving = false;
            try
            {
                rebind();
            }
            finally
            {
                _movingFocus = false;
            }
            if (focused != GridControl.InvalidRowHandle)
            {
                FocusedRowHandle = focused;
                return;
            }
            if (_selectionChangedWhileMoving)
            {
                SelectionChanged?.Invoke(this, new SelectionChangedEventArgs());
            }
            RaiseFocusedRowChanged();
        }

        private bool _movingFocus;
        private bool _selectionChangedWhileMoving;

        private void OnGridSelectionChanged(object sender, EventArgs e)
        {
            if (_movingFocus)
            {
                _selectionChangedWhileMoving = true;
                return;
            }
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs());
        }

        private void OnColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            GridColumn column = ColumnAt(e.ColumnIndex);
            if (column == null || e.Button != MouseButtons.Left || !OptionsCustomization.AllowSort || column.OptionsColumn.AllowSort == DefaultBoolean.False)
            {
                return;
            }
            ColumnSortOrder order = GetColumnSortOrder(column) == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            BeginSort();
            try
            {
                ClearSorting();
                column.SortOrder = order;
            }
            finally
            {
                EndSort();
            }
        }

        // A click on a group row's glyph, or a double click on the row, opens or closes the group.
        private void OnCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            int handle = HandleAt(e.RowIndex);
            if (!IsGroupRow(handle) || e.Button != MouseButtons.Left)
            {
                return;
            }
            GroupRowData group = _groups[-handle - 1];
            Rectangle cell = GridControl.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            int x = cell.X + e.X - (GridControl.RowHeadersVisible ? GridControl.RowHeadersWidth : 0);
            if (e.Clicks > 1 || x < group.Level * 16 + 24)
            {
                if (!_collapsedGroups.Remove(group.Key))
                {
                    _collapsedGroups.Add(group.Key);
                }
                BuildDisplay();
                FocusedRowHandle = handle;
            }
        }

        private void OnColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            var column = e.Column.Tag as GridColumn;
            column?.KeepShownWidth(e.Column.Width);
        }

        private void OnDataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }

        private class GroupRowData
        {
            public int Handle;
            public GridColumn Column;
            public object Value;
            public int Level;
            public int DataCount;
            public string Key;
            public GroupRowData Parent;
            public List<int> Children = new List<int>();
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : ColumnView
    {
    }

    public class GridDataChangingEventArgs : EventArgs
    {
        public GridDataChangingEventArgs(DataTable dataSource)
        {
            DataSource = dataSource;
        }

        public DataTable DataSource { get; private set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    // What a group row shows; a custom-draw handler may replace GroupText.
    public class GridGroupRowInfo
    {
        public GridGroupRowInfo(int rowHandle, GridColumn column, object editValue, string groupText)
        {
            RowHandle = rowHandle;
            Column = column;
            EditValue = editValue;
            GroupText = groupText;
        }

        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object EditValue { get; private set; }
        public string GroupText { get; set; }
    }

    public class GridViewInfo
    {
        private readonly ColumnView _view;

        public GridViewInfo(ColumnView view)
        {
            _view = view;
        }

        // Height the view needs to show all its rows, capped by the bounds.
        public int CalcRealViewHeight(Rectangle bounds)
        {
            GridControl grid = _view.GridControl;
            int rowHeight = grid?.RowTemplate.Height ?? 20;
            int header = _view.OptionsView.ShowColumnHeaders ? (grid?.ColumnHeadersHeight ?? 23) : 0;
            long height = header + (long)rowHeight * _view.RowCount;
            return (int)Math.Min(bounds.Height, height);
        }
    }
}
