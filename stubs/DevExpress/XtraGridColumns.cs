// Replacement for DevExpress XtraGrid columns (GridColumn, its collection, options and sort info), written from the add-in's calls.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    public enum FixedStyle
    {
        None,
        Left,
        Right
    }

    public class OptionsColumn
    {
        private bool _allowEdit = true;
        private bool _readOnly;

        internal event Action Changed;

        public bool AllowEdit
        {
            get { return _allowEdit; }
            set { _allowEdit = value; Changed?.Invoke(); }
        }

        public bool ReadOnly
        {
            get { return _readOnly; }
            set { _readOnly = value; Changed?.Invoke(); }
        }

        public DefaultBoolean AllowGroup { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowMerge { get; set; } = DefaultBoolean.Default;
        public bool AllowIncrementalSearch { get; set; } = true;
        public bool AllowMove { get; set; } = true;
    }

    public class OptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowAutoFilter { get; set; } = true;
    }

    // A column of a grid view: which field it shows, where, how wide, and how it sorts and groups.
    public class GridColumn : Component
    {
        private string _fieldName = string.Empty;
        private string _caption;
        private int _width = 75;
        private bool _visible;
        private int _pendingVisibleIndex = -1;
        private FixedStyle _fixed;
        private RepositoryItem _columnEdit;
        private UnboundColumnType _unboundType;

        public GridColumn()
        {
            AppearanceCell = new AppearanceObject();
            DisplayFormat = new FormatInfo();
            OptionsColumn = new OptionsColumn();
            OptionsColumn.Changed += OnEditabilityChanged;
            OptionsFilter = new OptionsColumnFilter();
        }

        internal ColumnView View { get; private set; }
        public string Name { get; set; }
        public AppearanceObject AppearanceCell { get; private set; }
        public FormatInfo DisplayFormat { get; private set; }
        public OptionsColumn OptionsColumn { get; private set; }
        public OptionsColumnFilter OptionsFilter { get; private set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }

        public string FieldName
        {
            get { return _fieldName; }
            set { _fieldName = value ?? string.Empty; OnLayoutChanged(); }
        }

        public string Caption
        {
            get { return string.IsNullOrEmpty(_caption) ? _fieldName : _caption; }
            set { _caption = value; OnLayoutChanged(); }
        }

        public int Width
        {
            get { return _width; }
            set { _width = value; OnLayoutChanged(); }
        }

        public FixedStyle Fixed
        {
            get { return _fixed; }
            set { _fixed = value; OnLayoutChanged(); }
        }

        public RepositoryItem ColumnEdit
        {
            get { return _columnEdit; }
            set { _columnEdit = value; OnLayoutChanged(); }
        }

        public UnboundColumnType UnboundType
        {
            get { return _unboundType; }
            set { _unboundType = value; OnLayoutChanged(); }
        }

        public Type ColumnType
        {
            get { return View == null ? typeof(object) : View.GetColumnType(this); }
        }

        public bool Visible
        {
            get { return View == null ? _visible : View.GetColumnVisibleIndex(this) >= 0; }
            set
            {
                if (View == null)
                {
                    _visible = value;
                }
                else if (value != Visible)
                {
                    View.SetColumnVisibleIndex(this, value ? int.MaxValue : -1);
                }
            }
        }

        public int VisibleIndex
        {
            get { return View == null ? (_visible ? _pendingVisibleIndex : -1) : View.GetColumnVisibleIndex(this); }
            set
            {
                if (View == null)
                {
                    _pendingVisibleIndex = value;
                    _visible = value >= 0;
                }
                else
                {
                    View.SetColumnVisibleIndex(this, value);
                }
            }
        }

        public int GroupIndex
        {
            get { return View == null ? -1 : View.GetColumnGroupIndex(this); }
            set { View?.SetColumnGroupIndex(this, value); }
        }

        public ColumnSortOrder SortOrder
        {
            get { return View == null ? ColumnSortOrder.None : View.GetColumnSortOrder(this); }
            set { View?.SetColumnSortOrder(this, value); }
        }

        public void BestFit()
        {
            View?.BestFitColumn(this);
        }

        internal void Attach(ColumnView view)
        {
            View = view;
            if (_visible)
            {
                view.SetColumnVisibleIndex(this, _pendingVisibleIndex < 0 ? int.MaxValue : _pendingVisibleIndex);
            }
        }

        // The user resized the shown column: remember the width without laying the view out again.
        internal void KeepShownWidth(int width)
        {
            _width = width;
        }

        internal void Detach()
        {
            _visible = false;
            View = null;
        }

        private void OnLayoutChanged()
        {
            View?.OnColumnLayoutChanged();
        }

        // Editability only makes the shown column read-only or not: rows, focus and selection stay.
        private void OnEditabilityChanged()
        {
            View?.OnColumnEditabilityChanged(this);
        }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly ColumnView _view;

        public GridColumnCollection(ColumnView view)
        {
            _view = view;
        }

        // The column showing the field, or null.
        public GridColumn this[string fieldName]
        {
            get { return ColumnByFieldName(fieldName); }
        }

        public GridColumn ColumnByFieldName(string fieldName)
        {
            return this.FirstOrDefault(c => string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase));
        }

        // Adds a hidden column for the field and returns it.
        public GridColumn AddField(string fieldName)
        {
            GridColumn column = _view.CreateColumn();
            column.FieldName = fieldName;
            Add(column);
            return column;
        }

        public void AddRange(GridColumn[] columns)
        {
            foreach (GridColumn column in columns)
            {
                Add(column);
            }
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            base.InsertItem(index, item);
            item.Attach(_view);
            _view.OnColumnLayoutChanged();
        }

        protected override void RemoveItem(int index)
        {
            GridColumn item = this[index];
            _view.ForgetColumn(item);
            base.RemoveItem(index);
            item.Detach();
            _view.OnColumnLayoutChanged();
        }

        protected override void ClearItems()
        {
            foreach (GridColumn item in this.ToList())
            {
                _view.ForgetColumn(item);
                item.Detach();
            }
            base.ClearItems();
            _view.OnColumnLayoutChanged();
        }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
        {
            Column = column;
            SortOrder = sortOrder;
        }

        public GridColumn Column { get; private set; }
        public ColumnSortOrder SortOrder { get; private set; }
    }

    public class GridColumnSortInfoCollection
    {
        private readonly ColumnView _view;

        public GridColumnSortInfoCollection(ColumnView view)
        {
            _view = view;
        }

        // Replaces the sorting with these columns; the first groupCount of them also group the rows.
        public void ClearAndAddRange(GridColumnSortInfo[] sortInfos, int groupCount)
        {
            _view.BeginSort();
            try
            {
                _view.ClearSorting();
                _view.ClearGrouping();
                for (int i = 0; i < sortInfos.Length; i++)
                {
                    GridColumn column = sortInfos[i].Column;
                    if (column == null)
                    {
                        continue;
                    }
                    column.SortOrder = sortInfos[i].SortOrder;
                    if (i < groupCount)
                    {
                        column.GroupIndex = i;
                    }
                }
            }
            finally
            {
                _view.EndSort();
            }
        }
    }
}
