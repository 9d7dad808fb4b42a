// Stand-in for the host program's grid view and grid column (on the DevExpress grid view) and their event arguments, written from the add-in's calls.
using System;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace BrariVan.Application.Framework.WinForms
{
    public class BrariVanGridView : GridView
    {
        public event CellValueChangedEventHandler CellValueChanging;

        public event RowCellStyleEventHandler RowCellStyle;

        public event RowObjectCustomDrawEventHandler CustomDrawGroupRow;

        public override GridColumn CreateColumn()
        {
            return new BrariVanGridColumn();
        }

        protected override void RaiseCellValueChanging(int rowHandle, GridColumn column, object value)
        {
            CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
        }

        protected override void RaiseRowCellStyle(int rowHandle, GridColumn column, AppearanceObject appearance)
        {
            RowCellStyle?.Invoke(this, new RowCellStyleEventArgs(rowHandle, column, appearance));
        }

        protected override void RaiseCustomDrawGroupRow(GridGroupRowInfo info)
        {
            CustomDrawGroupRow?.Invoke(this, new RowObjectCustomDrawEventArgs(info));
        }
    }

    public class BrariVanGridColumn : GridColumn
    {
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value)
        {
            RowHandle = rowHandle;
            Column = column;
            Value = value;
        }

        public int RowHandle { get; private set; }

        public GridColumn Column { get; private set; }

        public object Value { get; private set; }
    }

    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Column = column;
            Appearance = appearance;
        }

        public int RowHandle { get; private set; }

        public GridColumn Column { get; private set; }

        public AppearanceObject Appearance { get; private set; }
    }

    public delegate void RowObjectCustomDrawEventHandler(object sender, RowObjectCustomDrawEventArgs e);

    public class RowObjectCustomDrawEventArgs : EventArgs
    {
        public RowObjectCustomDrawEventArgs(GridGroupRowInfo info)
        {
            Info = info;
        }

        public GridGroupRowInfo Info { get; private set; }

        public bool Handled { get; set; }
    }
}
