/*
 * Tree-list operation that sets each visited node's Expanded from the HardwareNodeData in its Tag;
 * a Tag holding anything else makes it fail.
 */
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;


namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    public class TreeListExpandOperation : TreeListOperation
    {
        public TreeListExpandOperation()
        { }

        #region TreeListOperation Members

        public override void Execute(TreeListNode node)
        {
            node.Expanded = ((HardwareNodeData)node.Tag).Expanded;
        }

        #endregion
    }
}
