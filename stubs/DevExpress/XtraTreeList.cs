// Replacement for DevExpress XtraTreeList (TreeList, nodes, columns, node operations) on an indented DataGridView, written from the add-in's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;

namespace DevExpress.XtraTreeList.Data
{
    public enum UnboundColumnType
    {
        Bound,
        Integer,
        Decimal,
        DateTime,
        String,
        Boolean,
        Object
    }
}

namespace DevExpress.XtraTreeList
{
    public enum ShowButtonModeEnum
    {
        Default,
        ShowAlways,
        ShowForFocusedRow,
        ShowForFocusedCell,
        ShowOnlyInEditor
    }

    public enum TreeListState
    {
        Regular,
        Editing
    }

    // What lies under a point of the tree list. It compares equal (==) to a hit-type enum value of the
    // same name (Cell, Button, SelectImage, Column, Empty, None), whichever enum type the caller uses.
    public sealed class TreeListHitInfoType
    {
        public static readonly TreeListHitInfoType None = new TreeListHitInfoType("None");
        public static readonly TreeListHitInfoType Empty = new TreeListHitInfoType("Empty");
        public static readonly TreeListHitInfoType Column = new TreeListHitInfoType("Column");
        public static readonly TreeListHitInfoType Cell = new TreeListHitInfoType("Cell");
        public static readonly TreeListHitInfoType Button = new TreeListHitInfoType("Button");
        public static readonly TreeListHitInfoType SelectImage = new TreeListHitInfoType("SelectImage");

        private readonly string _name;

        private TreeListHitInfoType(string name)
        {
            _name = name;
        }

        public static bool operator ==(TreeListHitInfoType hitType, Enum value)
        {
            return !ReferenceEquals(hitType, null) && value != null && hitType._name == value.ToString();
        }

        public static bool operator !=(TreeListHitInfoType hitType, Enum value)
        {
            return !(hitType == value);
        }

        public override bool Equals(object obj)
        {
            return ReferenceEquals(this, obj) || (obj is Enum && this == (Enum)obj);
        }

        public override int GetHashCode()
        {
            return _name.GetHashCode();
        }

        public override string ToString()
        {
            return _name;
        }
    }

    public class TreeListHitInfo
    {
        public TreeListHitInfo(TreeListHitInfoType hitInfoType, TreeListNode node, TreeListColumn column)
        {
            HitInfoType = hitInfoType;
            Node = node;
            Column = column;
        }

        public TreeListHitInfoType HitInfoType { get; private set; }
        public TreeListNode Node { get; private set; }
        public TreeListColumn Column { get; private set; }
    }

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node)
        {
            Node = node;
        }

        public TreeListNode Node { get; private set; }
    }

    public class BeforeExpandEventArgs : NodeEventArgs
    {
        public BeforeExpandEventArgs(TreeListNode node) : base(node)
        {
        }
    }

    public delegate void BeforeExpandEventHandler(object sender, BeforeExpandEventArgs e);

    public class FocusedNodeChangedEventArgs : NodeEventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) : base(node)
        {
            OldNode = oldNode;
        }

        public TreeListNode OldNode { get; private set; }
    }

    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    public class BeforeFocusNodeEventArgs : NodeEventArgs
    {
        public BeforeFocusNodeEventArgs(TreeListNode oldNode, TreeListNode node) : base(node)
        {
            OldNode = oldNode;
            CanFocus = true;
        }

        public TreeListNode OldNode { get; private set; }
        public bool CanFocus { get; set; }
    }

    public delegate void BeforeFocusNodeEventHandler(object sender, BeforeFocusNodeEventArgs e);

    public class ValidateNodeEventArgs : NodeEventArgs
    {
        public ValidateNodeEventArgs(TreeListNode node) : base(node)
        {
            Valid = true;
        }

        public bool Valid { get; set; }
    }

    public delegate void ValidateNodeEventHandler(object sender, ValidateNodeEventArgs e);

    public class InvalidNodeExceptionEventArgs : NodeEventArgs
    {
        public InvalidNodeExceptionEventArgs(TreeListNode node) : base(node)
        {
        }

        // How the tree reacts (a value of the host's exception-mode enum); the node keeps the focus either way.
        public object ExceptionMode { get; set; }
    }

    public delegate void InvalidNodeExceptionEventHandler(object sender, InvalidNodeExceptionEventArgs e);

    // Raised before the tree would show its own column menu; the tree has no menu of its own to show.
    public class TreeListMenuEventArgs : EventArgs
    {
        public TreeListMenuEventArgs()
        {
            Allow = true;
        }

        public bool Allow { get; set; }
    }

    public delegate void TreeListMenuEventHandler(object sender, TreeListMenuEventArgs e);

    public class GetCustomNodeCellStyleEventArgs : NodeEventArgs
    {
        public GetCustomNodeCellStyleEventArgs(TreeListNode node, AppearanceObject appearance) : base(node)
        {
            Appearance = appearance;
        }

        public AppearanceObject Appearance { get; private set; }
    }

    public delegate void GetCustomNodeCellStyleEventHandler(object sender, GetCustomNodeCellStyleEventArgs e);

    public class GetNodeDisplayValueEventArgs : NodeEventArgs
    {
        public GetNodeDisplayValueEventArgs(TreeListNode node, TreeListColumn column, object value) : base(node)
        {
            Column = column;
            Value = value;
        }

        public TreeListColumn Column { get; private set; }
        public object Value { get; set; }
    }

    public delegate void GetNodeDisplayValueEventHandler(object sender, GetNodeDisplayValueEventArgs e);

    public class TreeListOptionsBehavior
    {
        public bool AllowExpandOnDblClick { get; set; } = true;
        public bool AllowIncrementalSearch { get; set; }
        public bool DragNodes { get; set; }
        public bool Editable { get; set; } = true;
        public bool MoveOnEdit { get; set; } = true;
    }

    public class TreeListOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
    }

    public class TreeListOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool InvertSelection { get; set; }
        public bool MultiSelect { get; set; }
    }

    public class TreeListOptionsView
    {
        public bool ShowColumns { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
    }

    public class TreeListAppearanceCollection
    {
        public TreeListAppearanceCollection()
        {
            Empty = new AppearanceObject();
            HorzLine = new AppearanceObject();
            VertLine = new AppearanceObject();
        }

        public AppearanceObject Empty { get; private set; }
        public AppearanceObject HorzLine { get; private set; }
        public AppearanceObject VertLine { get; private set; }
    }

    public class TreeListMultiSelection : IEnumerable<TreeListNode>
    {
        private readonly TreeList _treeList;

        public TreeListMultiSelection(TreeList treeList)
        {
            _treeList = treeList;
        }

        public int Count
        {
            get { return _treeList.GetSelectedNodes().Count; }
        }

        // The selected node at the index, or null when there is none.
        public TreeListNode this[int index]
        {
            get
            {
                List<TreeListNode> nodes = _treeList.GetSelectedNodes();
                return index >= 0 && index < nodes.Count ? nodes[index] : null;
            }
        }

        public void Add(TreeListNode node)
        {
            _treeList.SelectNode(node);
        }

        public IEnumerator<TreeListNode> GetEnumerator()
        {
            return _treeList.GetSelectedNodes().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class TreeListNodesIterator
    {
        private readonly TreeList _treeList;

        public TreeListNodesIterator(TreeList treeList)
        {
            _treeList = treeList;
        }

        // Runs the operation on every node, depth first.
        public void DoOperation(TreeListOperation operation)
        {
            _treeList.BeginUpdate();
            try
            {
                Visit(_treeList.Nodes, operation);
            }
            finally
            {
                _treeList.EndUpdate();
            }
        }

        private static void Visit(TreeListNodes nodes, TreeListOperation operation)
        {
            foreach (TreeListNode node in nodes.ToList())
            {
                operation.Execute(node);
                Visit(node.Nodes, operation);
            }
        }
    }

    // An unbound tree list: nodes with one value a column, shown as indented rows of a DataGridView.
    public class TreeList : DataGridView
    {
        private const int LevelIndent = 16;

        private readonly List<TreeListNode> _shown = new List<TreeListNode>();
        private readonly Dictionary<TreeListColumn, string> _columnErrors = new Dictionary<TreeListColumn, string>();
        private int _updateCount;
        private bool _refreshPending;
        private bool _nodeModified;
        private bool _focusingInCode;
        private TreeListNode _lastFocusedNode;
        private TreeListNode _dragNode;
        private Point _dragStart;
        private ImageList _selectImageList;

        public TreeList()
        {
            Nodes = new TreeListNodes(this, null);
            Columns = new TreeListColumnCollection(this);
            Selection = new TreeListMultiSelection(this);
            NodesIterator = new TreeListNodesIterator(this);
            RepositoryItems = new RepositoryItemCollection();
            OptionsBehavior = new TreeListOptionsBehavior();
            OptionsMenu = new TreeListOptionsMenu();
            OptionsSelection = new TreeListOptionsSelection();
            OptionsView = new TreeListOptionsView();
            Appearance = new TreeListAppearanceCollection();
            LookAndFeel = new UserLookAndFeel();
            VirtualMode = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            BackgroundColor = SystemColors.Window;
            RowTemplate.Height = 20;
            MultiSelect = false;
        }

        public event BeforeExpandEventHandler BeforeExpand;
        public event BeforeFocusNodeEventHandler BeforeFocusNode;
        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event GetNodeDisplayValueEventHandler GetNodeDisplayValue;
        public event InvalidNodeExceptionEventHandler InvalidNodeException;
        public event GetCustomNodeCellStyleEventHandler NodeCellStyle;
        public event CancelEventHandler ShowingEditor;
        public event TreeListMenuEventHandler ShowTreeListMenu;
        public event ValidateNodeEventHandler ValidateNode;

        public TreeListNodes Nodes { get; private set; }
        public new TreeListColumnCollection Columns { get; private set; }
        public TreeListMultiSelection Selection { get; private set; }
        public TreeListNodesIterator NodesIterator { get; private set; }
        public RepositoryItemCollection RepositoryItems { get; private set; }
        public TreeListOptionsBehavior OptionsBehavior { get; private set; }
        public TreeListOptionsMenu OptionsMenu { get; private set; }
        public TreeListOptionsSelection OptionsSelection { get; private set; }
        public TreeListOptionsView OptionsView { get; private set; }
        public TreeListAppearanceCollection Appearance { get; private set; }
        public UserLookAndFeel LookAndFeel { get; private set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public string KeyFieldName { get; set; }
        public string ParentFieldName { get; set; }

        // Only unbound loading is supported: a data source is kept but not read.
        public new object DataSource { get; set; }

        public ImageList SelectImageList
        {
            get { return _selectImageList; }
            set { _selectImageList = value; Invalidate(); }
        }

        public TreeListState State
        {
            get { return IsCurrentCellInEditMode ? TreeListState.Editing : TreeListState.Regular; }
        }

        public TreeListNode FocusedNode
        {
            get
            {
                int index = CurrentCellAddress.Y;
                return index >= 0 && index < _shown.Count ? _shown[index] : null;
            }
            set { SetFocusedNode(value); }
        }

        public int TopVisibleNodeIndex
        {
            get { return Math.Max(0, FirstDisplayedScrollingRowIndex); }
            set
            {
                if (value >= 0 && value < RowCount)
                {
                    try
                    {
                        FirstDisplayedScrollingRowIndex = value;
                    }
                    catch (InvalidOperationException)
                    {
                        // Not displayed yet: nothing to scroll.
                    }
                }
            }
        }

        public TreeListNode AppendNode(object[] nodeData, TreeListNode parentNode)
        {
            var node = new TreeListNode(this, nodeData);
            (parentNode == null ? Nodes : parentNode.Nodes).Add(node);
            return node;
        }

        public void DeleteNode(TreeListNode node)
        {
            if (node != null)
            {
                (node.ParentNode == null ? Nodes : node.ParentNode.Nodes).Remove(node);
            }
        }

        public void MoveNode(TreeListNode sourceNode, TreeListNode destinationNode)
        {
            if (sourceNode == null || sourceNode == destinationNode)
            {
                return;
            }
            BeginUpdate();
            try
            {
                DeleteNode(sourceNode);
                (destinationNode == null ? Nodes : destinationNode.Nodes).Add(sourceNode);
            }
            finally
            {
                EndUpdate();
            }
        }

        public void ClearNodes()
        {
            Nodes.Clear();
        }

        public void BeginUnboundLoad()
        {
            BeginUpdate();
        }

        public void EndUnboundLoad()
        {
            EndUpdate();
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
            if (_updateCount == 0 && _refreshPending)
            {
                RefreshRows();
            }
        }

        public void ExpandAll()
        {
            SetAllExpanded(Nodes, true);
            RefreshRows();
        }

        public void CollapseAll()
        {
            SetAllExpanded(Nodes, false);
            RefreshRows();
        }

        public void SetFocusedNode(TreeListNode node)
        {
            TreeListNode old = FocusedNode;
            if (node == old)
            {
                return;
            }
            if (node != null)
            {
                for (TreeListNode parent = node.ParentNode; parent != null; parent = parent.ParentNode)
                {
                    parent.SetExpandedSilently(true);
                }
                RefreshRows();
            }
            var before = new BeforeFocusNodeEventArgs(old, node);
            BeforeFocusNode?.Invoke(this, before);
            if (!before.CanFocus)
            {
                return;
            }
            int index = node == null ? -1 : _shown.IndexOf(node);
            _focusingInCode = true;
            try
            {
                if (index < 0)
                {
                    CurrentCell = null;
                }
                else
                {
                    DataGridViewColumn column = CurrentCell != null && base.Columns[CurrentCell.ColumnIndex].Visible
                        ? base.Columns[CurrentCell.ColumnIndex] : FirstShownColumn;
                    if (column != null)
                    {
                        CurrentCell = Rows[index].Cells[column.Index];
                    }
                }
            }
            catch (InvalidOperationException)
            {
                // The grid refuses to leave the current cell.
            }
            finally
            {
                _focusingInCode = false;
            }
            RaiseFocusedNodeChanged();
        }

        public TreeListHitInfo CalcHitInfo(Point point)
        {
            HitTestInfo hit = HitTest(point.X, point.Y);
            TreeListColumn column = hit.ColumnIndex >= 0 ? base.Columns[hit.ColumnIndex].Tag as TreeListColumn : null;
            if (hit.Type == DataGridViewHitTestType.ColumnHeader)
            {
                return new TreeListHitInfo(TreeListHitInfoType.Column, null, column);
            }
            if (hit.Type != DataGridViewHitTestType.Cell || hit.RowIndex < 0 || hit.RowIndex >= _shown.Count)
            {
                return new TreeListHitInfo(hit.Type == DataGridViewHitTestType.None ? TreeListHitInfoType.Empty : TreeListHitInfoType.None, null, column);
            }
            TreeListNode node = _shown[hit.RowIndex];
            if (hit.ColumnIndex == FirstShownColumnIndex)
            {
                int x = point.X - GetCellDisplayRectangle(hit.ColumnIndex, hit.RowIndex, false).X - node.Level * LevelIndent;
                if (x < LevelIndent)
                {
                    return new TreeListHitInfo(node.HasChildren ? TreeListHitInfoType.Button : TreeListHitInfoType.Cell, node, column);
                }
                if (_selectImageList != null && x < LevelIndent * 2)
                {
                    return new TreeListHitInfo(TreeListHitInfoType.SelectImage, node, column);
                }
            }
            return new TreeListHitInfo(TreeListHitInfoType.Cell, node, column);
        }

        // Shows an error icon on the column's cell of the focused node; null or empty clears it.
        public void SetColumnError(TreeListColumn column, string errorText)
        {
            if (column == null)
            {
                _columnErrors.Clear();
            }
            else if (string.IsNullOrEmpty(errorText))
            {
                _columnErrors.Remove(column);
            }
            else
            {
                _columnErrors[column] = errorText;
            }
            Invalidate();
        }

        // Hook for the CellValueChanged event, whose argument type the host defines.
        protected virtual void RaiseCellValueChanged(TreeListNode node, TreeListColumn column, object value)
        {
        }

        internal string GetDisplayText(TreeListNode node, TreeListColumn column)
        {
            object value = node.GetValue(column);
            if (GetNodeDisplayValue != null && column != null)
            {
                var e = new GetNodeDisplayValueEventArgs(node, column, value);
                GetNodeDisplayValue(this, e);
                value = e.Value;
            }
            return value == null || value == DBNull.Value ? string.Empty : Convert.ToString(value);
        }

        internal void RaiseBeforeExpand(TreeListNode node)
        {
            BeforeExpand?.Invoke(this, new BeforeExpandEventArgs(node));
        }

        internal List<TreeListNode> GetSelectedNodes()
        {
            return SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i)
                .Where(i => i < _shown.Count).Select(i => _shown[i]).ToList();
        }

        internal void SelectNode(TreeListNode node)
        {
            for (TreeListNode parent = node.ParentNode; parent != null; parent = parent.ParentNode)
            {
                parent.SetExpandedSilently(true);
            }
            RefreshRows();
            int index = _shown.IndexOf(node);
            if (index >= 0)
            {
                Rows[index].Selected = true;
            }
        }

        // Rebuilds the rows from the expanded nodes, keeping the focused node when it is still shown.
        internal void RefreshRows()
        {
            if (_updateCount > 0)
            {
                _refreshPending = true;
                return;
            }
            _refreshPending = false;
            TreeListNode focused = FocusedNode;
            _shown.Clear();
            AddShown(Nodes);
            _focusingInCode = true;
            try
            {
                ClearRows();
                if (base.Columns.Count > 0)
                {
                    RowCount = _shown.Count;
                }
                // A node hidden by a collapse passes the focus to its shown parent; else the first node takes it.
                TreeListNode target = focused;
                while (target != null && !_shown.Contains(target))
                {
                    target = target.ParentNode;
                }
                int index = target != null ? _shown.IndexOf(target) : _shown.Count > 0 ? 0 : -1;
                DataGridViewColumn first = FirstShownColumn;
                if (index >= 0 && index < RowCount && first != null)
                {
                    CurrentCell = Rows[index].Cells[first.Index];
                }
            }
            catch (InvalidOperationException)
            {
                // The grid refuses to move while it cannot leave the current cell.
            }
            finally
            {
                _focusingInCode = false;
            }
            Invalidate();
            RaiseFocusedNodeChanged();
        }

        // Rebuilds the grid columns from the tree's visible columns, in VisibleIndex order.
        internal void RefreshColumns()
        {
            ClearRows();
            base.Columns.Clear();
            foreach (TreeListColumn column in Columns.Where(c => c.VisibleIndex >= 0).OrderBy(c => c.VisibleIndex).ThenBy(c => c.AbsoluteIndex))
            {
                DataGridViewCell template = column.ColumnEdit != null ? column.ColumnEdit.CreateCell() : new DataGridViewTextBoxCell();
                var gridColumn = new DataGridViewColumn(template)
                {
                    Name = string.IsNullOrEmpty(column.Name) ? column.FieldName : column.Name,
                    HeaderText = column.Caption,
                    Width = Math.Max(column.Width, column.MinWidth),
                    MinimumWidth = Math.Max(2, column.MinWidth),
                    SortMode = DataGridViewColumnSortMode.NotSortable,
                    Resizable = column.OptionsColumn.AllowSize ? DataGridViewTriState.True : DataGridViewTriState.False,
                    ReadOnly = !CanEdit(column) || !(template is DataGridViewTextBoxCell),
                    Tag = column
                };
                if (column.AppearanceCell.Options.UseTextOptions && column.AppearanceCell.TextOptions.HAlignment == HorzAlignment.Center)
                {
                    gridColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
                base.Columns.Add(gridColumn);
            }
            RefreshRows();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            ApplyOptions();
        }

        protected override void OnCellValueNeeded(DataGridViewCellValueEventArgs e)
        {
            TreeListNode node = NodeAt(e.RowIndex);
            var column = ColumnAt(e.ColumnIndex);
            e.Value = node == null || column == null ? null : node.GetValue(column);
            base.OnCellValueNeeded(e);
        }

        protected override void OnCellValuePushed(DataGridViewCellValueEventArgs e)
        {
            base.OnCellValuePushed(e);
            ApplyEditorValue(NodeAt(e.RowIndex), ColumnAt(e.ColumnIndex), e.Value);
        }

        // A click on an editable cell edits it: check boxes toggle, text opens its editor.
        protected override void OnCellClick(DataGridViewCellEventArgs e)
        {
            base.OnCellClick(e);
            TreeListNode node = NodeAt(e.RowIndex);
            TreeListColumn column = ColumnAt(e.ColumnIndex);
            if (node == null || !CanEdit(column))
            {
                return;
            }
            if (!(base.Columns[e.ColumnIndex].CellTemplate is DataGridViewCheckBoxCell))
            {
                BeginEdit(true);
                return;
            }
            var args = new CancelEventArgs();
            ShowingEditor?.Invoke(this, args);
            if (!args.Cancel)
            {
                object value = node.GetValue(column);
                ApplyEditorValue(node, column, !(value is bool && (bool)value));
            }
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            TreeListNode node = NodeAt(e.RowIndex);
            TreeListColumn column = ColumnAt(e.ColumnIndex);
            if (node == null || column == null)
            {
                return;
            }
            if (!typeof(DataGridViewCheckBoxCell).IsAssignableFrom(base.Columns[e.ColumnIndex].CellType))
            {
                e.Value = GetDisplayText(node, column);
                e.FormattingApplied = true;
            }
            if (e.ColumnIndex == FirstShownColumnIndex)
            {
                int indent = (node.Level + 1) * LevelIndent + (_selectImageList != null ? LevelIndent + 2 : 0);
                e.CellStyle.Padding = new Padding(indent, 0, 0, 0);
            }
            var appearance = new AppearanceObject();
            NodeCellStyle?.Invoke(this, new GetCustomNodeCellStyleEventArgs(node, appearance));
            if (appearance.Options.UseBackColor)
            {
                e.CellStyle.BackColor = appearance.BackColor;
            }
            if (appearance.Options.UseForeColor)
            {
                e.CellStyle.ForeColor = appearance.ForeColor;
            }
            if (appearance.HasFont)
            {
                e.CellStyle.Font = appearance.Font;
            }
        }

        protected override void OnCellErrorTextNeeded(DataGridViewCellErrorTextNeededEventArgs e)
        {
            base.OnCellErrorTextNeeded(e);
            TreeListColumn column = ColumnAt(e.ColumnIndex);
            string error;
            if (column != null && e.RowIndex == CurrentCellAddress.Y && _columnErrors.TryGetValue(column, out error))
            {
                e.ErrorText = error;
            }
        }

        // The first shown column also draws the expand button and the node image in its left padding.
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            TreeListNode node = NodeAt(e.RowIndex);
            if (e.Handled || node == null || e.ColumnIndex != FirstShownColumnIndex)
            {
                return;
            }
            e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
            int x = e.CellBounds.X + node.Level * LevelIndent;
            int middle = e.CellBounds.Y + e.CellBounds.Height / 2;
            if (node.HasChildren)
            {
                var box = new Rectangle(x + 4, middle - 4, 8, 8);
                e.Graphics.FillRectangle(SystemBrushes.Window, box);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, box);
                e.Graphics.DrawLine(SystemPens.ControlText, box.X + 2, middle, box.Right - 2, middle);
                if (!node.Expanded)
                {
                    e.Graphics.DrawLine(SystemPens.ControlText, box.X + 4, box.Y + 2, box.X + 4, box.Bottom - 2);
                }
            }
            int imageIndex = node == FocusedNode ? node.SelectImageIndex : node.ImageIndex;
            if (_selectImageList != null && imageIndex >= 0 && imageIndex < _selectImageList.Images.Count)
            {
                Image image = _selectImageList.Images[imageIndex];
                e.Graphics.DrawImage(image, x + LevelIndent, middle - image.Height / 2, image.Width, image.Height);
            }
            e.Handled = true;
        }

        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            base.OnCellBeginEdit(e);
            if (!CanEdit(ColumnAt(e.ColumnIndex)) || NodeAt(e.RowIndex) == null)
            {
                e.Cancel = true;
                return;
            }
            var args = new CancelEventArgs();
            ShowingEditor?.Invoke(this, args);
            e.Cancel = args.Cancel;
        }

        protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
        {
            base.OnEditingControlShowing(e);
            if (e.Control == null)
            {
                return;
            }
            e.Control.KeyUp -= OnEditorKeyUp;
            e.Control.KeyUp += OnEditorKeyUp;
        }

        // Leaving a node whose values were edited validates it first; an invalid node keeps the focus.
        protected override void OnRowValidating(DataGridViewCellCancelEventArgs e)
        {
            base.OnRowValidating(e);
            TreeListNode node = NodeAt(e.RowIndex);
            if (node == null || _focusingInCode)
            {
                return;
            }
            if (_nodeModified)
            {
                var validate = new ValidateNodeEventArgs(node);
                ValidateNode?.Invoke(this, validate);
                if (!validate.Valid)
                {
                    InvalidNodeException?.Invoke(this, new InvalidNodeExceptionEventArgs(node));
                    e.Cancel = true;
                    return;
                }
            }
            var before = new BeforeFocusNodeEventArgs(node, null);
            BeforeFocusNode?.Invoke(this, before);
            e.Cancel = !before.CanFocus;
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            if (!_focusingInCode)
            {
                RaiseFocusedNodeChanged();
            }
        }

        protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
        {
            TreeListNode node = NodeAt(e.RowIndex);
            if (node != null && e.Button == MouseButtons.Left && e.ColumnIndex == FirstShownColumnIndex
                && node.HasChildren && e.X - node.Level * LevelIndent < LevelIndent && e.X >= node.Level * LevelIndent)
            {
                node.Expanded = !node.Expanded;
                return;
            }
            base.OnCellMouseDown(e);
            if (node != null && e.Button == MouseButtons.Left && OptionsBehavior.DragNodes)
            {
                _dragNode = node;
                _dragStart = PointToClient(MousePosition);
            }
        }

        protected override void OnCellMouseDoubleClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseDoubleClick(e);
            TreeListNode node = NodeAt(e.RowIndex);
            if (node != null && node.HasChildren && OptionsBehavior.AllowExpandOnDblClick && !IsCurrentCellInEditMode)
            {
                node.Expanded = !node.Expanded;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_dragNode == null || e.Button != MouseButtons.Left)
            {
                return;
            }
            Size drag = SystemInformation.DragSize;
            if (Math.Abs(e.X - _dragStart.X) > drag.Width || Math.Abs(e.Y - _dragStart.Y) > drag.Height)
            {
                TreeListNode node = _dragNode;
                _dragNode = null;
                DoDragDrop(new DataObject(typeof(TreeListNode).FullName, node), DragDropEffects.Move);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            _dragNode = null;
            base.OnMouseUp(e);
        }

        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnColumnHeaderMouseClick(e);
            if (e.Button != MouseButtons.Right)
            {
                return;
            }
            ShowTreeListMenu?.Invoke(this, new TreeListMenuEventArgs());
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            TreeListNode node = FocusedNode;
            if (node != null && !IsCurrentCellInEditMode && node.HasChildren
                && (e.KeyCode == Keys.Add || e.KeyCode == Keys.Subtract || e.KeyCode == Keys.Multiply))
            {
                if (e.KeyCode == Keys.Multiply)
                {
                    SetAllExpanded(node.Nodes, true);
                }
                node.Expanded = e.KeyCode != Keys.Subtract;
                e.Handled = true;
                return;
            }
            base.OnKeyDown(e);
        }

        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
            base.OnDataError(false, e);
        }

        private bool CanEdit(TreeListColumn column)
        {
            return column != null && OptionsBehavior.Editable && column.OptionsColumn.AllowEdit && !column.OptionsColumn.ReadOnly;
        }

        // Stores a value the user entered and reports it; re-posting the same value does nothing.
        private void ApplyEditorValue(TreeListNode node, TreeListColumn column, object value)
        {
            if (node == null || column == null || CellValues.Same(node.GetValue(column), value))
            {
                return;
            }
            node.SetValue(column, value);
            _nodeModified = true;
            RaiseCellValueChanged(node, column, value);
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

        private void ClearRows()
        {
            if (IsCurrentCellInEditMode)
            {
                CancelEdit();
            }
            CurrentCell = null;
            RowCount = 0;
        }

        // The leftmost shown column, which carries the indentation.
        private DataGridViewColumn FirstShownColumn
        {
            get { return base.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).FirstOrDefault(); }
        }

        private int FirstShownColumnIndex
        {
            get
            {
                DataGridViewColumn first = FirstShownColumn;
                return first == null ? -1 : first.Index;
            }
        }

        private TreeListNode NodeAt(int rowIndex)
        {
            return rowIndex >= 0 && rowIndex < _shown.Count ? _shown[rowIndex] : null;
        }

        private TreeListColumn ColumnAt(int columnIndex)
        {
            return columnIndex >= 0 && columnIndex < base.Columns.Count ? base.Columns[columnIndex].Tag as TreeListColumn : null;
        }

        private void AddShown(TreeListNodes nodes)
        {
            foreach (TreeListNode node in nodes)
            {
                _shown.Add(node);
                if (node.Expanded)
                {
                    AddShown(node.Nodes);
                }
            }
        }

        private static void SetAllExpanded(TreeListNodes nodes, bool expanded)
        {
            foreach (TreeListNode node in nodes)
            {
                if (node.HasChildren)
                {
                    node.SetExpandedSilently(expanded);
                }
                SetAllExpanded(node.Nodes, expanded);
            }
        }

        private void ApplyOptions()
        {
            ColumnHeadersVisible = OptionsView.ShowColumns;
            RowHeadersVisible = OptionsView.ShowIndicator;
            CellBorderStyle = OptionsView.ShowHorzLines
                ? (OptionsView.ShowVertLines ? DataGridViewCellBorderStyle.Single : DataGridViewCellBorderStyle.SingleHorizontal)
                : (OptionsView.ShowVertLines ? DataGridViewCellBorderStyle.SingleVertical : DataGridViewCellBorderStyle.None);
            MultiSelect = OptionsSelection.MultiSelect;
            if (Appearance.Empty.Options.UseBackColor)
            {
                BackgroundColor = Appearance.Empty.BackColor;
            }
            if (Appearance.HorzLine.Options.UseBackColor)
            {
                GridColor = Appearance.HorzLine.BackColor;
            }
            if (!OptionsSelection.EnableAppearanceFocusedRow)
            {
                DefaultCellStyle.SelectionBackColor = DefaultCellStyle.BackColor.IsEmpty ? SystemColors.Window : DefaultCellStyle.BackColor;
                DefaultCellStyle.SelectionForeColor = SystemColors.WindowText;
            }
        }

        private void RaiseFocusedNodeChanged()
        {
            TreeListNode node = FocusedNode;
            if (node == _lastFocusedNode)
            {
                return;
            }
            TreeListNode old = _lastFocusedNode;
            _lastFocusedNode = node;
            _nodeModified = false;
            _columnErrors.Clear();
            FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, node));
        }

        private void OnEditorKeyUp(object sender, KeyEventArgs e)
        {
            var textEdit = ColumnAt(CurrentCellAddress.X)?.ColumnEdit as RepositoryItemTextEdit;
            textEdit?.RaiseKeyUp(sender, e);
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        private readonly List<TreeListNode> _nodes = new List<TreeListNode>();
        private readonly TreeList _treeList;
        private readonly TreeListNode _owner;

        public TreeListNodes(TreeList treeList, TreeListNode owner)
        {
            _treeList = treeList;
            _owner = owner;
        }

        public int Count
        {
            get { return _nodes.Count; }
        }

        public TreeListNode this[int index]
        {
            get { return _nodes[index]; }
        }

        public void Add(TreeListNode node)
        {
            node.ParentNode = _owner;
            _nodes.Add(node);
            _treeList?.RefreshRows();
        }

        public void Remove(TreeListNode node)
        {
            if (_nodes.Remove(node))
            {
                node.ParentNode = null;
                _treeList?.RefreshRows();
            }
        }

        public void Clear()
        {
            _nodes.Clear();
            _treeList?.RefreshRows();
        }

        public IEnumerator<TreeListNode> GetEnumerator()
        {
            return _nodes.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    // A node of an unbound tree list: one value a column (by absolute index), its child nodes and a tag.
    public class TreeListNode
    {
        private readonly List<object> _values;
        private bool _expanded;
        private bool _hasChildren;

        public TreeListNode(TreeList treeList, object[] values)
        {
            TreeList = treeList;
            _values = values == null ? new List<object>() : new List<object>(values);
            Nodes = new TreeListNodes(treeList, this);
            ImageIndex = -1;
            SelectImageIndex = -1;
        }

        public TreeList TreeList { get; private set; }
        public TreeListNodes Nodes { get; private set; }
        public TreeListNode ParentNode { get; internal set; }
        public object Tag { get; set; }
        public int ImageIndex { get; set; }
        public int SelectImageIndex { get; set; }

        public int Level
        {
            get
            {
                int level = 0;
                for (TreeListNode parent = ParentNode; parent != null; parent = parent.ParentNode)
                {
                    level++;
                }
                return level;
            }
        }

        // True when the node has child nodes, or was marked as having some that are not loaded yet.
        public bool HasChildren
        {
            get { return _hasChildren || Nodes.Count > 0; }
            set { _hasChildren = value; TreeList?.Invalidate(); }
        }

        public bool Expanded
        {
            get { return _expanded; }
            set
            {
                if (value == _expanded)
                {
                    return;
                }
                if (value)
                {
                    TreeList?.RaiseBeforeExpand(this);
                }
                _expanded = value;
                TreeList?.RefreshRows();
            }
        }

        public bool Selected
        {
            get { return TreeList != null && TreeList.Selection.Contains(this); }
        }

        public bool Focused
        {
            get { return TreeList != null && TreeList.FocusedNode == this; }
        }

        public object GetValue(object column)
        {
            int index = IndexOf(column);
            return index >= 0 && index < _values.Count ? _values[index] : null;
        }

        public void SetValue(object column, object value)
        {
            int index = IndexOf(column);
            if (index < 0)
            {
                return;
            }
            while (_values.Count <= index)
            {
                _values.Add(null);
            }
            _values[index] = value;
            TreeList?.Invalidate();
        }

        public string GetDisplayText(object column)
        {
            TreeListColumn treeListColumn = TreeList == null ? null : TreeList.Columns.Find(column);
            if (treeListColumn == null)
            {
                object value = GetValue(column);
                return value == null ? string.Empty : Convert.ToString(value);
            }
            return TreeList.GetDisplayText(this, treeListColumn);
        }

        internal void SetExpandedSilently(bool expanded)
        {
            _expanded = expanded;
        }

        // A column given as a TreeListColumn, its absolute index or its field name.
        private int IndexOf(object column)
        {
            if (column is int)
            {
                return (int)column;
            }
            TreeListColumn treeListColumn = TreeList == null ? column as TreeListColumn : TreeList.Columns.Find(column);
            return treeListColumn == null ? -1 : treeListColumn.AbsoluteIndex;
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes.Operations
{
    public abstract class TreeListOperation
    {
        public abstract void Execute(TreeListNode node);
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn
    {
        internal event Action Changed;

        private bool _allowEdit = true;
        private bool _readOnly;
        private bool _allowSize = true;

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

        public bool AllowSize
        {
            get { return _allowSize; }
            set { _allowSize = value; Changed?.Invoke(); }
        }

        public bool AllowFocus { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowMoveToCustomizationForm { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
    }

    public class TreeListColumn : Component
    {
        private string _fieldName = string.Empty;
        private string _caption;
        private int _width = 75;
        private int _minWidth = 20;
        private int _visibleIndex = -1;
        private RepositoryItem _columnEdit;

        public TreeListColumn()
        {
            AppearanceCell = new AppearanceObject();
            OptionsColumn = new TreeListOptionsColumn();
            OptionsColumn.Changed += OnChanged;
        }

        internal TreeList TreeList { get; set; }
        public string Name { get; set; }
        public AppearanceObject AppearanceCell { get; private set; }
        public TreeListOptionsColumn OptionsColumn { get; private set; }
        public DevExpress.XtraTreeList.Data.UnboundColumnType UnboundType { get; set; }

        public int AbsoluteIndex
        {
            get { return TreeList == null ? -1 : TreeList.Columns.IndexOf(this); }
        }

        public string FieldName
        {
            get { return _fieldName; }
            set { _fieldName = value ?? string.Empty; OnChanged(); }
        }

        public string Caption
        {
            get { return string.IsNullOrEmpty(_caption) ? _fieldName : _caption; }
            set { _caption = value; OnChanged(); }
        }

        public int Width
        {
            get { return _width; }
            set { _width = value; OnChanged(); }
        }

        public int MinWidth
        {
            get { return _minWidth; }
            set { _minWidth = value; OnChanged(); }
        }

        public RepositoryItem ColumnEdit
        {
            get { return _columnEdit; }
            set { _columnEdit = value; OnChanged(); }
        }

        public int VisibleIndex
        {
            get { return _visibleIndex; }
            set { _visibleIndex = value < 0 ? -1 : value; OnChanged(); }
        }

        public bool Visible
        {
            get { return _visibleIndex >= 0; }
            set
            {
                if (value == Visible)
                {
                    return;
                }
                VisibleIndex = value && TreeList != null ? TreeList.Columns.Count(c => c.Visible) : value ? 0 : -1;
            }
        }

        private void OnChanged()
        {
            TreeList?.RefreshColumns();
        }
    }

    public class TreeListColumnCollection : IEnumerable<TreeListColumn>
    {
        private readonly List<TreeListColumn> _columns = new List<TreeListColumn>();
        private readonly TreeList _treeList;

        public TreeListColumnCollection(TreeList treeList)
        {
            _treeList = treeList;
        }

        public int Count
        {
            get { return _columns.Count; }
        }

        public TreeListColumn this[int index]
        {
            get { return index >= 0 && index < _columns.Count ? _columns[index] : null; }
        }

        public TreeListColumn this[string fieldName]
        {
            get { return _columns.FirstOrDefault(c => string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)); }
        }

        public int IndexOf(TreeListColumn column)
        {
            return _columns.IndexOf(column);
        }

        // Adds a hidden column and returns it.
        public TreeListColumn Add()
        {
            var column = new TreeListColumn();
            Add(column);
            return column;
        }

        public void Add(TreeListColumn column)
        {
            column.TreeList = _treeList;
            _columns.Add(column);
            _treeList.RefreshColumns();
        }

        public void AddRange(TreeListColumn[] columns)
        {
            foreach (TreeListColumn column in columns)
            {
                column.TreeList = _treeList;
                _columns.Add(column);
            }
            _treeList.RefreshColumns();
        }

        public void Clear()
        {
            foreach (TreeListColumn column in _columns)
            {
                column.TreeList = null;
            }
            _columns.Clear();
            _treeList.RefreshColumns();
        }

        // The column given as a column, absolute index or field name.
        internal TreeListColumn Find(object column)
        {
            if (column is int)
            {
                return this[(int)column];
            }
            var fieldName = column as string;
            return fieldName != null ? this[fieldName] : column as TreeListColumn;
        }

        public IEnumerator<TreeListColumn> GetEnumerator()
        {
            return _columns.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
