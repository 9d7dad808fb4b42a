// Stand-in for the host program's tree list (on the DevExpress tree list), written from the add-in's calls.
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.Framework.WinForms.Common
{
    public enum HitInfoType
    {
        Cell
    }

    public class BrariVanTreeList : TreeList
    {
        public event CellValueChangedEventHandler CellValueChanged;

        protected override void RaiseCellValueChanged(TreeListNode node, TreeListColumn column, object value)
        {
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(-1, null, value));
        }
    }
}
