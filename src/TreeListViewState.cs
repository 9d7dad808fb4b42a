/*
 * Saves and restores the selection, focus, expansion and scroll position of a tree list across a
 * reload. Each node is identified by a path of column-0 display texts joined with "/", such as
 * "PC1/CPU". SaveState walks the tree and records paths, and LoadState walks the reloaded tree and
 * matches the same paths. Assigning a new TreeList clears the saved state.
 */
using System.Collections;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    public class TreeListViewState
    {
        private TreeList treeList;
        private ArrayList expanded;
        private ArrayList selected;
        private string focused;
        private int topIndex;

        public TreeListViewState(TreeList treeList)
        {
            this.treeList = treeList;
            expanded = new ArrayList();
            selected = new ArrayList();
        }

        public void Clear()
        {
            this.expanded.Clear();
            this.selected.Clear();

            this.focused = null;
            this.topIndex = 0;
        }

        public void LoadState()
        {
            this.TreeList.BeginUpdate();

            try
            {
                // Collapsing everything first means that only nodes whose paths were saved as
                // expanded end up expanded. Selection is not cleared, so restored nodes are added
                // to the current selection.
                this.TreeList.CollapseAll();

                foreach (TreeListNode node in this.TreeList.Nodes)
                {
                    string path = node.GetDisplayText(0); // get column 0

                    this.SetNodeState(node, path);
                }
            }
            finally
            {
                this.TreeList.EndUpdate();

                // Set after EndUpdate, inside the finally, so it is applied to the rows as
                // restored and runs even if restoring throws.
                this.TreeList.TopVisibleNodeIndex = topIndex;
            }
        }

        public void SaveState()
        {
            this.Clear();

            foreach (TreeListNode node in this.TreeList.Nodes)
            {
                string path = node.GetDisplayText(0); // get column 0

                this.SaveNodeState(node, path);
            }

            this.topIndex = this.TreeList.TopVisibleNodeIndex;
        }

        public TreeList TreeList
        {
            get { return treeList; }
            set
            {
                treeList = value;
                Clear();
            }
        }

        /// <summary>
        /// Children are visited whenever the node has any, expanded or not. Nodes with the same
        /// path, such as siblings with equal text, all get the same saved state.
        /// </summary>
        private void SetNodeState(TreeListNode node, string path)
        {
            if (selected.Contains(path))
            {
                this.TreeList.Selection.Add(node);
            }

            if (string.Compare(path, focused) == 0)
            {
                this.TreeList.FocusedNode = node;
            }

            if (node.HasChildren)
            {
                if (expanded.Contains(path))
                {
                    node.Expanded = true;
                }

                foreach (TreeListNode childNode in node.Nodes)
                {
                    var nodeText = childNode.GetDisplayText(0);

                    string childPath = path + "/" + nodeText;

                    this.SetNodeState(childNode, childPath);
                }
            }
        }

        /// <summary>
        /// Recursion stops at collapsed nodes, so selection or focus inside a collapsed branch is
        /// not saved. A path is added to selected once for each selected node that has it.
        /// </summary>
        private void SaveNodeState(TreeListNode node, string path)
        {
            if (node.Selected)
            {
                selected.Add(path);
            }

            if (node.Focused)
            {
                focused = path;
            }

            if (node.HasChildren && node.Expanded)
            {
                expanded.Add(path);

                foreach (TreeListNode childNode in node.Nodes)
                {
                    string nodeText = childNode.GetDisplayText(0);
                    
                    string childPath = path + "/" + nodeText;
                    
                    this.SaveNodeState(childNode, childPath);
                }
            }
        }
    }
}
