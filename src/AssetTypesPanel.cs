using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.DataAccess;
using BrariVan.Application.Framework.WinForms.Common;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// Configuration panel that edits the asset type hierarchy. Changes are written to the database
    /// as they are made, so Save and Cancel have nothing to do.
    /// </summary>
    public class AssetTypesPanel : BrariVanConfigurationPanel, IConfigurationPanel
    {
        /// <summary>
        /// The methods of addition of new asset types translate quite easily into
        /// this enumeration. Those wishing to add new Root types select
        /// <see cref="Root" />, and so on. Keep in mind that the asset types themselves
        /// are nested deeper. The values are also used as node levels in the tree list.
        /// </summary>
        enum AssetAdditionType : int
        {
            /// <summary>
            /// Adding a new root-level asset type.
            /// </summary>
            Root = 0,
            /// <summary>
            /// Adding an asset type one level down.
            /// </summary>
            Level1,
            /// <summary>
            /// Adding an asset type two levels down.
            /// </summary>
            Level2
        };

        /// <summary>
        /// <para>
        /// String constant for the formatted name column caption. Above this column
        /// is the caption bar that informs the user the column is the "Name" column.
        /// </para>
        /// </summary>
        private const string FormattedNameColumnCaption = "Name";

        /// <summary>
        /// <para>
        /// String constant for the unformatted name column caption. This column
        /// is not displayed in the tree list, and the caption is never shown.
        /// </para>
        /// </summary>
        private const string UnformattedNameColumnCaption = "Unformatted Name";

        /// <summary>
        /// <para>
        /// Integer constant for the absolute index of the formatted name column.
        /// </para>
        /// </summary>
        private const int FormattedNameColumnAbsoluteIndex = 0;

        /// <summary>
        /// <para>
        /// Integer constant for the absolute index of the unformatted name column.
        /// </para>
        /// </summary>
        private const int UnformattedNameColumnAbsoluteIndex = 1;

        /// <summary>
        /// <para>
        /// Integer constant for the visible index of the formatted name column.
        /// </para>
        /// </summary>
        private const int FormattedNameColumnVisibleIndex = 0;

        /// <summary>
        /// <para>
        /// Integer constant for the visible index of the unformatted name column.
        /// This column is not visible.
        /// </para>
        /// </summary>
        private const int UnformattedNameColumnVisibleIndex = -1;

        /// <summary>
        /// <para>
        /// Integer constant indicating a node has no children.
        /// </para>
        /// </summary>
        private const int ZeroChildren = 0;

        /// <summary>
        /// <para>
        /// Integer constant for the first selected node's index.
        /// </para>
        /// </summary>
        private const int FirstSelectedNodeIndex = 0;

        /// <summary>
        /// <para>
        /// An integer constant to indicate no valid image index in the image
        /// list.
        /// </para>
        /// </summary>
        private const int NoImageIndex = -1;

        /// <summary>
        /// <para>
        /// Integer constant of the icon width. Used to ensure the icon will render
        /// correctly in the tree list when it is resized.
        /// </para>
        /// </summary>
        private const int IconWidth = 16;

        /// <summary>
        /// <para>
        /// Integer constant of the icon height. Used to ensure the icon will render
        /// correctly in the tree list when it is resized.
        /// </para>
        /// </summary>
        private const int IconHeight = 16;

        /// <summary>
        /// This metadata ID corresponds to the confirmation message of whether the user
        /// wants to delete a given asset type.
        /// </summary>
        private const int DeleteMessageMetaDataId = 3041;

        /// <summary>
        /// This metadata ID corresponds to the caption of the confirmation message for
        /// asset type deletion.
        /// </summary>
        private const int DeleteCaptionMetaDataId = 3040;

        // The help context ID for this panel.
        private const int _panelHelpContextId = 1076;

        /// <summary>
        /// This metadata ID corresponds to the confirmation message of whether the user
        /// wants to move an asset type from one place to another.
        /// </summary>
        private const int MoveMessageMetaDataId = 3095;

        /// <summary>
        /// This metadata ID corresponds to the caption of the confirmation message for
        /// asset type movement.
        /// </summary>
        private const int MoveCaptionMetaDataId = 3094;

        /// <summary>
        /// The metadata ID for the "Add" label.
        /// </summary>
        private const int AddMetaDataId = 2824;

        /// <summary>
        /// The metadata ID for the "Edit" label.
        /// </summary>
        private const int EditMetaDataId = 2825;

        /// <summary>
        /// The metadata ID for the "Delete" label.
        /// </summary>
        private const int DeleteMetaDataId = 2826;

        /// <summary>
        /// The metadata ID for the "Expand All" label.
        /// </summary>
        private const int ExpandAllMetaDataId = 3092;

        /// <summary>
        /// The metadata ID for the "Collapse All" label.
        /// </summary>
        private const int CollapseAllMetaDataId = 3093;

        /// <summary>
        /// The metadata ID for the panel's title.
        /// </summary>
        private const int AssetTypesPanelTitleMetaDataId = 2723;

        /// <summary>
        /// The metadata ID for the "Refresh" label.
        /// </summary>
        private const int RefreshMetaDataId = 396;

        /// <summary>
        /// <para>
        /// DBSession instance that web service calls are made upon.
        /// </para>
        /// </summary>
        private DBSession _dbSession;

        private BrariVanForm _parentForm;
        private AssetTypeCollection _parentAssetTypes;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Constructs a new instance of the panel, and initializes it.
        /// </summary>
        public AssetTypesPanel()
        {
            this.InitializeComponent();
            this.Name = "AssetTypesPanel";
            // The title and icons come from the same metadata ID and resources that GetDescriptor
            // hands to the panel factory. Keep the two in step.
            this.Title = AdministrationAddIn.Instance.Localizer.GetLabelLocalized(
                AssetTypesPanelTitleMetaDataId);
            this.LargeImage = BrariVan.Application.TechnicianClient.AddIn.Inventory.Properties.Resources.AssetTypes_48x48;
            this.SmallIcon = BrariVan.Application.TechnicianClient.AddIn.Inventory.Properties.Resources.AssetTypes_16x16;

            // Set help ID
            _helpContextId = _panelHelpContextId;

            // Fired whenever the tree needs to translate what the node actually has and
            // what it should display. In other words, it allows us to apply any formatting
            // to the asset type names.
            this.treeList.GetNodeDisplayValue +=
                new GetNodeDisplayValueEventHandler(this.treeList_GetNodeDisplayValue);

            // Connect to DB so we can retrieve our installed asset types.
            _dbSession = DBSession.OpenNew(TDE.Credentials);

            // Menu item labels are linked to metadata here because the context menu strip cannot
            // translate them itself. PreBindPanelToData applies the localized text once the panel
            // is on a form.
            ApplyMetadataToContextMenuItems();
        }

        /// <summary>
        /// Returns a descriptor for this panel. Not to be confused with the SolutionExplorerTreeListItem.
        /// </summary>
        /// <returns>A descriptor informing the panel factory how to construct the panel.</returns>
        internal static ConfigurationPanelDescriptor GetDescriptor()
        {
            return new ConfigurationPanelDescriptor(
                InventoryConfigurationPanelFactory.Instance,
                "AssetTypesPanel",
                AssetTypesPanelTitleMetaDataId,
                BrariVan.Application.TechnicianClient.AddIn.Inventory.Properties.Resources.AssetTypes_16x16);
        }

        /// <summary>
        /// <para>
        /// Applies metadata to the various parts of the context menu. Since the BrariVanContextMenuStrip
        /// cannot translate label text, this method should be called in the constructor.
        /// </para>
        /// </summary>
        private void ApplyMetadataToContextMenuItems()
        {
            this.SetMetadataId(this.addToolStripMenuItem, AddMetaDataId);
            this.SetMetadataId(this.editToolStripMenuItem, EditMetaDataId);
            this.SetMetadataId(this.deleteToolStripMenuItem, DeleteMetaDataId);
            this.SetMetadataId(this.expandAllToolStripMenuItem, ExpandAllMetaDataId);
            this.SetMetadataId(this.collapseAllToolStripMenuItem, CollapseAllMetaDataId);
            this.SetMetadataId(this.refreshToolStripMenuItem, RefreshMetaDataId);
        }

        /// <summary>
        /// <para>
        /// Applies localized text to the context menu means of adding, editing,
        /// deleting, expanding, and collapsing asset types.
        /// </para>
        /// </summary>
        protected override void PreBindPanelToData()
        {
            base.PreBindPanelToData();

            // The cast assumes the host form is a BrariVanForm.
            _parentForm = (BrariVanForm)this.ParentForm;

            // ParentForm is null until the panel is placed on a form; the localized menu text is
            // then applied on a later bind.
            if (_parentForm == null)
            {
                return;
            }

            _parentForm.ApplyMetadata(this.addToolStripMenuItem, AddMetaDataId);
            _parentForm.ApplyMetadata(this.editToolStripMenuItem, EditMetaDataId);
            _parentForm.ApplyMetadata(this.deleteToolStripMenuItem, DeleteMetaDataId);
            _parentForm.ApplyMetadata(this.expandAllToolStripMenuItem, ExpandAllMetaDataId);
            _parentForm.ApplyMetadata(this.collapseAllToolStripMenuItem, CollapseAllMetaDataId);
        }

        /// <summary>
        /// <para>
        /// Refreshes the contents of the tree list with the installed asset types.
        /// </para>
        /// </summary>
        protected override void BindPanelToData()
        {
            base.BindPanelToData();

            RefreshTreeList();
        }

        #region Tree List Events

        // We want to change the drag effect to provide feedback on whether the dragged
        // node would be a valid target.
        private void treeList_DragOver(object sender, DragEventArgs e)
        {
            // Retrieve the client coordinates within the tree list.
            System.Drawing.Point p =
                this.treeList.PointToClient(new System.Drawing.Point(e.X, e.Y));

            // Calculate the node underneath the mouse pointer.
            TreeListNode dragNode =
                e.Data.GetData(typeof(TreeListNode)) as TreeListNode;
            TreeListNode targetNode =
                this.treeList.CalcHitInfo(p).Node;

            // The drop rules live in CanDropTreeNodeOnTarget. The effect set here is only cursor
            // feedback; DragDrop does not check it again.
            if (this.CanDropTreeNodeOnTarget(dragNode, targetNode))
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// <para>
        /// Invoked when the user drags a node from one place in the tree to another, and
        /// drops the node. This handler moves the treenode, moves the associated
        /// asset types in the cached list, and, if the move is valid, saves the new list
        /// out to the DB.
        /// </para>
        /// </summary>
        private void treeList_DragDrop(object sender, DragEventArgs e)
        {
            // Retrieve the client coordinates within the tree list control.
            System.Drawing.Point p =
                this.treeList.PointToClient(new System.Drawing.Point(e.X, e.Y));

            TreeListNode dragNode = e.Data.GetData(typeof(TreeListNode)) as TreeListNode;
            TreeListNode targetNode = this.treeList.CalcHitInfo(p).Node;

            // The confirmation names both nodes by their displayed text. Nothing changes in the
            // tree or the database unless the user answers Yes.
            if (this.IsMoveConfirmedByUser(dragNode.GetDisplayText(FormattedNameColumnAbsoluteIndex),
                targetNode.GetDisplayText(FormattedNameColumnAbsoluteIndex)))
            {
                // The tree node is moved before the model is updated. UpdateAssetTypesList finds
                // asset types by the node Tags, which the move leaves unchanged.
                this.treeList.MoveNode(dragNode, targetNode);
                e.Effect = DragDropEffects.None;

                // The cached collection and the database are brought in line with the node move
                // just made in the UI.
                UpdateAssetTypesList(dragNode, targetNode, this._parentAssetTypes);
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// <para>
        /// Manages tree list key down events. If the user hits Delete, Delete is called.
        /// If the user hits Enter, the selected asset type is edited.
        /// </para>
        /// </summary>
        private void treeList_KeyDown(object sender, KeyEventArgs e)
        {
            // Nodes without a Tag have no asset type behind them, so Enter and Delete are ignored
            // for them.
            if (this.treeList.FocusedNode == null ||
                this.treeList.FocusedNode.Tag == null)
            {
                return;
            }

            if(e.KeyValue == (char)Keys.Enter)
            {
                Edit(sender);   
            }
            else if (e.KeyCode == Keys.Delete)
            {
                Delete(sender);
            }
        }

        /// <summary>
        /// <para>
        /// Edits the selected asset type when a node is double-clicked.
        /// </para>
        /// </summary>
        private void treeList_DoubleClick(object sender, System.EventArgs e)
        {
            Edit(sender);
        }

        /// <summary>
        /// <para>
        /// Formats the names of nodes in the column by invoking GetFormattedNodeText. This
        /// method will invoke the tree list's formatting event for every node until they're
        /// all formatted.
        /// </para>
        /// </summary>
        private void treeList_GetNodeDisplayValue(object sender, GetNodeDisplayValueEventArgs e)
        {
            if (e.Column.AbsoluteIndex == FormattedNameColumnAbsoluteIndex)
            {
                // The visible column always shows the hidden column's text, which is the localized
                // name for system types and the plain name otherwise. The name appended into this
                // column is never shown as is.
                e.Value = GetFormattedNodeText(e.Node.ParentNode,
                    e.Node.GetDisplayText(UnformattedNameColumnAbsoluteIndex));
            }
        }

        /// <summary>
        /// <para>
        /// Bolds the text of a root-level node in the tree list.
        /// </para>
        /// </summary>
        private void treeList_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            // Only root nodes (level 0) are bold. Every other node gets a regular font explicitly,
            // so a reused appearance cannot stay bold.
            if (e.Node.Level == (int)AssetAdditionType.Root)
            {
                e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font.Name,
                    e.Appearance.Font.Size, FontStyle.Bold);
            }
            else
            {
                e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font.Name,
                    e.Appearance.Font.Size);
            }
        }

        /// <summary>
        /// <para>
        /// When a node is selected, this method checks the level of the node and then
        /// decides whether to disable the add and delete buttons.
        /// </para>
        /// </summary>
        private void treeList_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // With no selection, both buttons keep whatever state the last focused node gave them.
            if (this.treeList.Selection[FirstSelectedNodeIndex] != null)
            {
                int nodeLevel = this.treeList.Selection[FirstSelectedNodeIndex].Level;

                // New types may only be added under levels 0 and 1, so no asset type is ever
                // created deeper than level 2.
                this.addButton.Enabled =
                    nodeLevel == (int)AssetAdditionType.Root ||
                    nodeLevel == (int)AssetAdditionType.Level1;

                // Root nodes cannot be deleted. Delete checks the same levels again, so disabling
                // the button is not the only guard.
                this.deleteButton.Enabled =
                    nodeLevel == (int)AssetAdditionType.Level1 ||
                    nodeLevel == (int)AssetAdditionType.Level2;
            }
        }
        #endregion

        #region Event Helper Methods

        // Clears out the tree list, re-queries the DB to build a new list of installed
        // asset types, and then re-populates the tree list.
        private void RefreshTreeList()
        {
            // Connect returns the session to use from now on. It replaces the field, and the using
            // block disposes it once loading is done.
            _dbSession = _dbSession.Connect();
            using (_dbSession)
            {
                // The session is cleared before the query so the tree is rebuilt from database
                // state rather than objects cached earlier.
                _dbSession.Clear();
                _parentAssetTypes = InventoryAddIn.Instance.InventoryModule.Service
                    .GetRootAssetTypes(_dbSession);
                // The tree is filled inside the using block so the collection is walked while the
                // session is still connected.
                PopulateTreeList(this.treeList, this._parentAssetTypes);
            }
        }
        #endregion

        #region Tree List Manipulation Methods

        // Populates a TreeList with the nodes of an AssetTypeCollection. The original contents
        // are eliminated if the tree list is not empty.
        private void PopulateTreeList(TreeList treeList, IList<AssetType> list)
        {
            // BeginUnboundLoad and EndUnboundLoad bracket the whole rebuild, so the control does
            // not redraw for each node appended.
            treeList.BeginUnboundLoad();
            treeList.ClearNodes();

            // The items MUST be added in this order
            // SEE item index constants.
            // Add the formatted name column to the list first.
            treeList.Columns.Clear();
            // Columns must be added in this order. Formatted is absolute index 0 and unformatted
            // is index 1, matching the index constants used by AddTreeNode and
            // GetNodeDisplayValue.
            treeList.Columns.Add();
            treeList.Columns[FormattedNameColumnAbsoluteIndex].Caption = FormattedNameColumnCaption;
            treeList.Columns[FormattedNameColumnAbsoluteIndex].VisibleIndex = FormattedNameColumnVisibleIndex;

            // Add the unformatted name column to the list second. We don't want this column
            // to be visible, so we set its VisibleIndex to -1.
            treeList.Columns.Add();
            treeList.Columns[UnformattedNameColumnAbsoluteIndex].Caption = UnformattedNameColumnCaption;
            // A VisibleIndex of -1 keeps the column hidden while its values stay readable through
            // GetDisplayText.
            treeList.Columns[UnformattedNameColumnAbsoluteIndex].VisibleIndex
                = UnformattedNameColumnVisibleIndex;

            foreach (AssetType a in list)
            {
                // Each root type is added with a null parent; AddTreeNode adds its descendants
                // recursively.
                AddTreeNode(treeList, null, a);
            }

            // This overrides the Expanded = false set on each parent node while appending, so the
            // tree always opens fully expanded.
            treeList.ExpandAll();
            treeList.EndUnboundLoad();
        }

        /// <summary>
        /// <para>
        /// Returns the formatted text for a node. Currently the name is returned
        /// unchanged.
        /// </para>
        /// </summary>
        /// <param name="parentNode">The parent node of the node that needs to be formatted.</param>
        /// <param name="nodeName">The name to be formatted.</param>
        /// <returns>The sent in string.</returns>
        private string GetFormattedNodeText(TreeListNode parentNode, string nodeName)
        {
            // The parent node is accepted but not used here, so formatting does not currently
            // depend on the depth of the node.
            return nodeName;
        }

        // Adds an AssetType to the tree list by creating a new node and then setting its
        // data accordingly. Checks AssetType for the existence of more nodes to add.
        // Returns a TreeListNode so iterative calls can be made to set node attributes.
        private TreeListNode AddTreeNode(TreeList treeList, TreeListNode parentNode, AssetType assetType)
        {
            string nodeText = GetFormattedNodeText(parentNode, assetType.Name);
            TreeListNode node = treeList.AppendNode(new object[] { nodeText }, parentNode);
            // The Tag holds the asset type Id. GetAssetTypeForNode, the image cache key and the
            // KeyDown guard all rely on it.
            node.Tag = assetType.Id;

            string unformattedStringForColumn = string.Empty;
            // System types store a localized display name. This hidden column is the text the
            // visible column shows, through GetNodeDisplayValue.
            if (assetType.IsSystemType)
            {
                unformattedStringForColumn = assetType.LocalizedName;
            }
            else
            {
                unformattedStringForColumn = assetType.Name;
            }

            node.SetValue(UnformattedNameColumnAbsoluteIndex, unformattedStringForColumn);

            UpdateImageList(assetType, node);

            // Recurse if possible
            if (assetType.AssetTypes.Count != ZeroChildren)
            {
                // Child nodes are appended only when the type has children, so a leaf never shows
                // an expand button.
                node.HasChildren = true;
                node.Expanded = false;
                foreach(AssetType kid in assetType.AssetTypes)
                {
                    AddTreeNode(treeList, node, kid);
                }
            }

            return node;
        }

        private void UpdateImageList(AssetType assetType, TreeListNode node)
        {
            Icon icon = null;
            // A type without an icon gets index -1 on both image properties, so the node shows no
            // image.
            icon = AssetDetailWindow.GetIconFromAssetType(assetType);

            if (icon == null)
            {
                // Default state is no images loaded, so this is OK.
                node.SelectImageIndex = NoImageIndex;
                node.ImageIndex = NoImageIndex;
                return;
            }

            // Force the icon to the right size. Assignment ensure the icon doesn't disappear
            // if the control is resized.
            icon = new Icon(icon, IconWidth, IconHeight);

            // Images are keyed by the asset type Id, so all nodes of the same type share one slot
            // in the list.
            int index =  assetTypeImageList.Images.IndexOfKey(assetType.Id.ToString());

            // Check whether an image for this asset type is already in the image list.
            if (index != NoImageIndex)
            {
                // Replace the currently-cached icon with the new one.
                assetTypeImageList.Images.Add("tempImage", icon);
                // The existing slot is overwritten through a temporary key, not removed and
                // re-added. The index stays the same, so other nodes that already point to it stay
                // valid.
                assetTypeImageList.Images[index] = assetTypeImageList.Images["tempImage"];
                assetTypeImageList.Images.RemoveByKey("tempImage");
                // Both the selected image and the normal image use the same index, so the icon
                // does not change when the node is selected.
                node.SelectImageIndex = index;
                node.ImageIndex = index;
                return;
            }

            // No image was cached for this asset type yet, so add it.
            assetTypeImageList.Images.Add(assetType.Id.ToString(), icon);
            // The index is looked up by key after the add rather than assumed to be the last
            // position.
            node.SelectImageIndex =
                assetTypeImageList.Images.IndexOfKey(assetType.Id.ToString());
            node.ImageIndex = node.SelectImageIndex;
        }
        #endregion

        #region Tree Selection Management
        /// <summary>
        /// <para>
        /// Retrieves the asset type for a node selected by the focus rectangle, or the selected node.
        /// </para>
        /// </summary>
        private AssetType GetAssetTypeForNode(
            TreeListNode selectedNode,
            IList<AssetType> list)
        {
            // The search is depth first, and the first Id equal to the node Tag wins. The result
            // is null for a null node or when no type matches.
            AssetType retVal = null;

            if (selectedNode != null)
            {
                // Recursion here no matter what! We need to find the instance of the
                // AssetType, not make a clone of it, and the only way to do this
                // is to sift through the tree manually.
                foreach (AssetType type in list)
                {
                    // Equals is used because Tag is an object holding the boxed Id, and == would
                    // compare references.
                    if (type.Id.Equals(selectedNode.Tag))
                    {
                        retVal = type;
                        break;
                    }
                    else if (type.AssetTypes.Count != ZeroChildren)
                    {
                        // When a branch returns null, the search goes on with the next sibling. It
                        // stops as soon as a match is found.
                        retVal = GetAssetTypeForNode(selectedNode, type.AssetTypes);

                        if (retVal != null)
                        {
                            break;
                        }
                    }
                }
            }

            return retVal;
        }
        #endregion

        #region Asset Type Manipulation Methods

        /// <summary>
        /// Add a new asset type to the installed list.
        /// </summary>
        private void AddAssetType(TreeListNode parentNode, IList<AssetType> list)
        {
            // The result is the cached instance for the selected node, or null when no type
            // matches. It becomes the Parent of the new type.
            AssetType parentAssetType = GetAssetTypeForNode(parentNode, list);

            AssetType newAssetType = GetNewAssetType(parentAssetType);

            if (newAssetType != null)
            {
                // Update the list.
                list.Add(newAssetType);

                // Update the UI tree with the new node.
                TreeListNode newNode = this.AddTreeNode(this.treeList, parentNode,
                    newAssetType);

                // Setting the focused node puts the focus rectangle around it.
                this.treeList.SetFocusedNode(newNode);
            }
        }

        // Create the new asset type through UI interaction.
        private AssetType GetNewAssetType(AssetType parentAssetType)
        {
            AssetType assetType = null;
            // The parent and its whole subtree are detached while the dialog runs, so edits made
            // in the dialog are not tracked by this session.
            DetachAssetTypeFromSession(parentAssetType, this._dbSession);
            NewAssetTypeCommand command
                = new NewAssetTypeCommand(InventoryAddIn.Instance.InventoryModule);
            command.Parent = parentAssetType;
            command.Execute(this);
            if (command.NewEntity != null)
            {
                assetType = command.NewEntity as AssetType;
            }

            // The parent is attached again whether or not the user created a type, so the session
            // is left as it was found.
            AttachAssetTypeToSession(parentAssetType, this._dbSession);

            return assetType;
        }

        // Shows a dialog asking the user to confirm the irreversible delete operation.
        // Returns true if the user selects Yes.
        private bool IsDeleteConfirmedByUser(string nodeName)
        {
            DialogResult result =
                TDE.ShowDialog(string.Format(InventoryAddIn.Instance.Localizer.GetLabelLocalized(DeleteMessageMetaDataId), nodeName),
                InventoryAddIn.Instance.Localizer.GetLabelLocalized(DeleteCaptionMetaDataId), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            // Only Yes confirms. No, or closing the dialog, leaves the tree and the database
            // unchanged.
            return result == DialogResult.Yes;
        }

        // Shows a dialog asking the user to confirm the move operation.
        // Returns true if the user selects Yes.
        private bool IsMoveConfirmedByUser(string fromNodeName, string toNodeName)
        {
            DialogResult result =
                TDE.ShowDialog(string.Format(InventoryAddIn.Instance.Localizer.GetLabelLocalized(MoveMessageMetaDataId), fromNodeName, toNodeName),
                InventoryAddIn.Instance.Localizer.GetLabelLocalized(MoveCaptionMetaDataId), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            return result == DialogResult.Yes;
        }

        private void UpdateAssetTypesList(TreeListNode dragNode, TreeListNode targetNode, IList<AssetType> list)
        {
            // The type is looked up in the cached model; if no type matches the dragged node,
            // nothing is saved.
            AssetType dragAssetType = GetAssetTypeForNode(dragNode, list);
            if (dragAssetType != null)
            {
                // The reconnected session replaces the field and is disposed when the block ends.
                using (this._dbSession = _dbSession.Connect())
                {
                    // Retrieve the original parent of the dragged AssetType
                    AssetType oldParent = dragAssetType.Parent;
                    // Retrieve the new node's AssetType
                    AssetType newParent = GetAssetTypeForNode(targetNode, list);

                    // Attach the AssetType to the session
                    AttachAssetTypeToSession(dragAssetType, this._dbSession);

                    // Update the underlying structure
                    if (oldParent != null && oldParent.AssetTypes.Contains(dragAssetType))
                    {
                        // We have to attach the parent as well
                        AttachAssetTypeToSession(oldParent, this._dbSession);

                        // The Contains checks make the removal and the add no-ops when the type is
                        // already where it should be. Running the update twice does not duplicate
                        // it.
                        oldParent.AssetTypes.Remove(dragAssetType);
                    }

                    if (newParent != null && !newParent.AssetTypes.Contains(dragAssetType))
                    {
                        // We have to attach the parent as well
                        AttachAssetTypeToSession(newParent, this._dbSession);

                        // Only the AssetTypes collections are changed here; the dragged type's
                        // Parent property is not assigned in this method.
                        newParent.AssetTypes.Add(dragAssetType);
                    }

                    // Save out the changes in the database.
                    this._dbSession.SaveChanges();
                }
            }
        }

        /// <summary>
        /// <para>
        /// Returns whether the drag node can be dropped on this node. Consider a tree as follows,
        /// where nodes can be one of three levels deep:
        /// </para>
        /// <para>
        /// (2) level 0   (2)
        ///          \   /
        /// (1) level 1 (1)
        /// </para>
        /// <para>
        /// Here are cases to consider for drag and drop operations:
        /// </para>
        /// 
        /// <para>
        /// SCENARIO 1: Any node can be dragged onto a level 1 node since this represents a pass-through,
        /// unless the node that is being dragged is a root node.
        /// </para>
        /// 
        /// <para>
        /// SCENARIO 2: A LEVEL 2 node cannot be dropped to a level 2 node because the tree would have
        /// four levels afterwards.
        /// </para>
        /// 
        /// <para>
        /// SCENARIO 3: A LEVEL 1 node cannot be dropped on a level 2 node because the tree would
        /// have four levels afterwards.
        /// </para>
        /// 
        /// <para>
        /// SCENARIO 4: A root node can be dragged to a root node.
        /// </para>
        /// </summary>
        private bool CanDropTreeNodeOnTarget(TreeListNode dragNode, TreeListNode targetNode)
        {
            // Nothing to move, or nothing to drop on.
            if (dragNode == null || targetNode == null)
            {
                // A null target means the pointer is over empty space and not over a node.
                return false;
            }

            // Try to limit hits when this function gets called.
            if (dragNode == targetNode ||
                dragNode.ParentNode == targetNode || dragNode.Level == (int)AssetAdditionType.Root ||
                // Ensure the roots are the same 
                !RootNodesAreEqual(dragNode, targetNode))
            {
                // Rejected cases: dropping onto itself, dropping onto the current parent (a no-op), moving a root node,
                // or moving a node into another root's branch.
                return false;
            }

            // First determine how many levels the drag node has.
            int dragNodeChildLevels = GetChildLevelsForNode(dragNode);
            int targetNodeChildLevels = targetNode.Level;
            int totalLevels = (dragNodeChildLevels + targetNodeChildLevels);

            if (totalLevels >= (int)AssetAdditionType.Level2)
            {
                return false;
            }

            // If we're here, it's OK!
            return true;
        }

        /// <summary>
        /// <para>
        /// Returns whether a given node's root node is equal to the target's root node.
        /// Prevents us from accidentally creating a new "Root" in the tree.
        /// </para>
        /// </summary>
        private bool RootNodesAreEqual(TreeListNode dragNode, TreeListNode targetNode)
        {
            // Both nodes are walked up until ParentNode is null. Nodes in the same branch end at
            // the same root instance.
            TreeListNode rootDragNode = dragNode;
            TreeListNode rootTargetNode = targetNode;

            for ( ; ; )
            {
                if (rootDragNode.ParentNode != null)
                {
                    rootDragNode = rootDragNode.ParentNode;
                }
                else
                {
                    break;
                }
            }
            for ( ; ; )
            {
                if (rootTargetNode.ParentNode != null)
                {
                    rootTargetNode = rootTargetNode.ParentNode;
                }
                else
                {
                    break;
                }
            }

            return rootDragNode.Equals(rootTargetNode);
        }

        /// <summary>
        /// <para>
        /// Gets the child levels for a node, which is either 0 (no children), 1 (one child level),
        /// or 2 (two child levels).
        /// </para>
        /// </summary>
        private int GetChildLevelsForNode(TreeListNode node)
        {
            // The result is capped at 2. The loop stops at the first grandchild level found, so
            // deeper levels are never counted.
            int childLevels = 0;

            // Level 0
            if (node.HasChildren)
            {
                childLevels++;
                foreach (TreeListNode child in node.Nodes)
                {
                    // Level 1
                    if (child.HasChildren)
                    {
                        childLevels++;
                        break;
                    }
                }
            }

            return childLevels;
        }

        /// <summary>
        /// <para>
        /// Detaches an asset type from the db session, and recursively does
        /// the same for all child asset types.
        /// </para>
        /// </summary>
        private void DetachAssetTypeFromSession(AssetType assetType, DBSession dbSession)
        {
            // Detaching allows us to modify its state without
            // persisting it to the db.
            dbSession.Detach(assetType);

            // Detach the parent, if any
            if (assetType.Parent != null)
            {
                // Only the direct parent is detached, not the ancestors above it. The children are
                // handled by the recursion.
                dbSession.Detach(assetType.Parent);
            }

            foreach (AssetType kid in assetType.AssetTypes)
            {
                DetachAssetTypeFromSession(kid, dbSession);
            }
        }

        /// <summary>
        /// <para>
        /// Attaches an asset type to the db session, and recursively does
        /// the same for all child asset types.
        /// </para>
        /// </summary>
        private void AttachAssetTypeToSession(AssetType assetType, DBSession dbSession)
        {
            // Use this when we want to persist changes.
            dbSession.Attach(assetType);

            // Attach the parent, if any.
            if (assetType.Parent != null)
            {
                // This mirrors DetachAssetTypeFromSession exactly, so the pair can wrap a dialog
                // and leave the session as it was.
                dbSession.Attach(assetType.Parent);
            }

            foreach (AssetType kid in assetType.AssetTypes)
            {
                AttachAssetTypeToSession(kid, dbSession);
            }
        }
        #endregion

        #region Panel Event Handlers
        /// <summary>
        /// <para>
        /// The event handler for the Add... label on the context menu and the Add button. Invokes "Add",
        /// which adds a new asset type to the system.
        /// </para>
        /// </summary>
        public void Add(object sender)
        {
            // Only the first selected node is used; with no selection nothing happens.
            TreeListNode selectedNode = this.treeList.Selection[FirstSelectedNodeIndex];

            if (selectedNode != null)
            {
                AddAssetType(selectedNode, this._parentAssetTypes);
            }
        }

        /// <summary>
        /// <para>
        /// The event handler for the Edit... label on the context menu and the Edit button. Invokes "Edit",
        /// which edits the selected asset type.
        /// </para>
        /// </summary>
        public void Edit(object sender)
        {
            TreeListNode selectedNode = this.treeList.Selection[FirstSelectedNodeIndex];

            // A null selection yields a null type here, and the method then does nothing.
            AssetType selectedAssetType = GetAssetTypeForNode(selectedNode, this._parentAssetTypes);
            AssetTypeInfo modifiedInfo = null;

            if (selectedAssetType != null)
            {
                OpenAssetTypeCommand command
                    = new OpenAssetTypeCommand(InventoryAddIn.Instance.InventoryModule);
                // The type is detached while the edit dialog works on it and attached again
                // afterwards, whether or not anything was modified.
                DetachAssetTypeFromSession(selectedAssetType, this._dbSession);
                command.Data = selectedAssetType;
                command.Execute(this);
                modifiedInfo = command.ModifiedInfoObject;
                if (modifiedInfo != null)
                {
                    string oldColumnString = selectedNode.GetDisplayText(
                        UnformattedNameColumnAbsoluteIndex);

                    string newColumnString = string.Empty;
                    if (selectedAssetType.IsSystemType)
                    {
                        newColumnString = selectedAssetType.LocalizedName;
                    }
                    else
                    {
                        newColumnString = selectedAssetType.Name;
                    }

                    // Only the hidden column is rewritten. The visible text follows it through
                    // GetNodeDisplayValue.
                    if (oldColumnString != newColumnString)
                    {
                        selectedNode.SetValue(UnformattedNameColumnAbsoluteIndex, newColumnString);
                    }

                    // The icon is refreshed through UpdateImageList, which replaces the cached
                    // image in place under the type's Id.
                    UpdateImageList(selectedAssetType, selectedNode);
                }
                AttachAssetTypeToSession(selectedAssetType, this._dbSession);
            }
        }

        /// <summary>
        /// <para>
        /// The event handler for the Delete... label on the context menu and the Delete button. Invokes "Delete",
        /// which deletes the selected asset type.
        /// </para>
        /// </summary>
        public void Delete(object sender)
        {
            TreeListNode selectedNode = this.treeList.Selection[FirstSelectedNodeIndex];

            if (selectedNode == null)
            {
                return;
            }

            int nodeLevel = selectedNode.Level;

            AssetType assetTypeToDelete = GetAssetTypeForNode(selectedNode, this._parentAssetTypes);

            // Root nodes can never be deleted, even by the Delete key. The level is checked here
            // as well as in the button and menu states.
            if (assetTypeToDelete != null &&
                (nodeLevel == (int)AssetAdditionType.Level1 ||
                nodeLevel == (int)AssetAdditionType.Level2) &&
                IsDeleteConfirmedByUser(
                    selectedNode.GetDisplayText(FormattedNameColumnAbsoluteIndex)))
            {
                using (this._dbSession = _dbSession.Connect())
                {
                    // The type is removed from its parent and from the root collection before the
                    // service delete, so the cached model no longer holds it.
                    if (assetTypeToDelete.Parent != null)
                    {
                        assetTypeToDelete.Parent.AssetTypes.Remove(assetTypeToDelete);
                    }

                    this._parentAssetTypes.Remove(assetTypeToDelete);

                    InventoryAddIn.Instance.InventoryModule.Service
                        .DeleteAssetType(this._dbSession, assetTypeToDelete);

                    // The database is saved before the change event is raised, so listeners see
                    // state that is already persisted.
                    this._dbSession.SaveChanges();

                    AssetTypeChangeEventArgs args
                        = new AssetTypeChangeEventArgs(assetTypeToDelete, EditableObjectChangeType.Delete);
                    InventoryAddIn.Instance.InventoryModule.Events.AssetTypeChanged(this, args);

                    // The tree node is removed last; if anything before this throws, the node
                    // stays visible.
                    this.treeList.DeleteNode(selectedNode);
                }
            }
        }

        /// <summary>
        /// <para>
        /// Add handler. Invokes Add, which adds a new asset type. See <see cref="Add"/>
        /// for more information.
        /// </para>
        /// </summary>
        private void addToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Add(sender);
        }

        /// <summary>
        /// <para>
        /// Edit handler. Invokes Edit, which edits an asset type. See <see cref="Edit"/>
        /// for more information.
        /// </para>
        /// </summary>
        private void editToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Edit(sender);
        }

        /// <summary>
        /// <para>
        /// Delete handler. Invokes Delete, which deletes an asset type. See <see cref="Delete"/>
        /// for more information.
        /// </para>
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Delete(sender);
        }

        /// <summary>
        /// <para>
        /// Expand All handler. Expands all nodes in the tree list.
        /// </para>
        /// </summary>
        private void expandAllToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this.treeList.ExpandAll();
        }

        /// <summary>
        /// <para>
        /// Collapse All handler. Collapses all nodes in the tree list.
        /// </para>
        /// </summary>
        private void collapseAllToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this.treeList.CollapseAll();
        }

        /// <summary>
        /// <para>
        /// This handler allows users to refresh the tree by hitting F5, which reloads
        /// the asset types from the database.
        /// </para>
        /// </summary>
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RefreshTreeList();
        }

        /// <summary>
        /// <para>
        /// Method which translates the selected node to determine which "cardinality" of
        /// menu items to show.
        /// </para>
        /// </summary>
        private void treelistContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // Opening the menu is cancelled when nothing is selected, so Add, Edit and Delete
            // never open without a target node.
            if (this.treeList.Selection[FirstSelectedNodeIndex] != null)
            {
                int nodeLevel = this.treeList.Selection[FirstSelectedNodeIndex].Level;

                // These visibility rules match treeList_FocusedNodeChanged: Add shows on levels 0
                // and 1, Delete on levels 1 and 2.
                this.addToolStripMenuItem.Visible =
                    nodeLevel == (int)AssetAdditionType.Root ||
                    nodeLevel == (int)AssetAdditionType.Level1;

                this.deleteToolStripMenuItem.Visible =
                    nodeLevel == (int)AssetAdditionType.Level1 ||
                    nodeLevel == (int)AssetAdditionType.Level2;
            }
            else
            {
                e.Cancel = true;
            }
        }
        #endregion

        #region IConfigurationPanel Members
        string IConfigurationPanel.Name
        {
          get
          {
             return this.Name;
          }
        }

        /// <summary>
        /// This method has no implementation; the panel performs no 'cancel' 
        /// behavior.
        /// </summary>
        public void Cancel()
        {
        }

        /// <summary>
        /// This method has no implementation; the panel performs no 'save' behavior.
        /// </summary>
        public void Save()
        {
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // The session opened in the constructor is closed here only if it is still open.
            if (_dbSession != null && _dbSession.IsOpen)
            {
                _dbSession.Close();
            }
            base.Dispose(disposing);
        }

        #region Code moved out of InitializeComponent*

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer1 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer2 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer3 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer4 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer5 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer6 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this.addToolStripMenuItem = new BrariVanToolStripMenuItem();
            this.editToolStripMenuItem = new BrariVanToolStripMenuItem();
            this.deleteToolStripMenuItem = new BrariVanToolStripMenuItem();
            this.expandAllToolStripMenuItem = new BrariVanToolStripMenuItem();
            this.collapseAllToolStripMenuItem = new BrariVanToolStripMenuItem();
            this.refreshToolStripMenuItem = new BrariVanToolStripMenuItem();
            this.deleteButton = new BrariVanButton();
            this.addButton = new BrariVanButton();
            this.editButton = new BrariVanButton();
            this.treeList = new BrariVanTreeList();
            this.treeListContextMenuStrip = new BrariVanContextMenuStrip(this.components);
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.assetTypeImageList = new System.Windows.Forms.ImageList(this.components);
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
            this.treeListContextMenuStrip.SuspendLayout();
            this.flowLayoutPanel.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // addToolStripMenuItem
            // 
            this.addToolStripMenuItem.Name = "addToolStripMenuItem";
            this.addToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.addToolStripMenuItem.Text = "&Add";
            this.addToolStripMenuItem.Click += new System.EventHandler(this.addToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.editToolStripMenuItem.Text = "&Edit";
            this.editToolStripMenuItem.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.deleteToolStripMenuItem.Text = "&Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // expandAllToolStripMenuItem
            // 
            this.expandAllToolStripMenuItem.Name = "expandAllToolStripMenuItem";
            this.expandAllToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.expandAllToolStripMenuItem.Text = "&Expand All";
            this.expandAllToolStripMenuItem.Click += new System.EventHandler(this.expandAllToolStripMenuItem_Click);
            // 
            // collapseAllToolStripMenuItem
            // 
            this.collapseAllToolStripMenuItem.Name = "collapseAllToolStripMenuItem";
            this.collapseAllToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.collapseAllToolStripMenuItem.Text = "&Collapse All";
            this.collapseAllToolStripMenuItem.Click += new System.EventHandler(this.collapseAllToolStripMenuItem_Click);
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.refreshToolStripMenuItem.Text = "&Refresh";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // deleteButton
            // 
            this.deleteButton.AutoSize = true;
            this.deleteButton.Location = new System.Drawing.Point(170, 10);
            this.deleteButton.Margin = new System.Windows.Forms.Padding(0);
            this.deleteButton.MaximumSize = new System.Drawing.Size(200, 23);
            this.deleteButton.MinimumSize = new System.Drawing.Size(75, 23);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(75, 23);
            this.deleteButton.TabIndex = 1;
            this.deleteButton.Text = "&Delete";
            this.deleteButton.UseVisualStyleBackColor = true;
            this.deleteButton.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // addButton
            // 
            this.addButton.AutoSize = true;
            this.addButton.Location = new System.Drawing.Point(0, 10);
            this.addButton.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.addButton.MaximumSize = new System.Drawing.Size(200, 23);
            this.addButton.MinimumSize = new System.Drawing.Size(75, 23);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(75, 23);
            this.addButton.TabIndex = 0;
            this.addButton.Text = "&Add";
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new System.EventHandler(this.addToolStripMenuItem_Click);
            // 
            // editButton
            // 
            this.editButton.AutoSize = true;
            this.editButton.Location = new System.Drawing.Point(85, 10);
            this.editButton.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.editButton.MaximumSize = new System.Drawing.Size(200, 23);
            this.editButton.MinimumSize = new System.Drawing.Size(75, 23);
            this.editButton.Name = "editButton";
            this.editButton.Size = new System.Drawing.Size(75, 23);
            this.editButton.TabIndex = 2;
            this.editButton.Text = "&Edit";
            this.editButton.UseVisualStyleBackColor = true;
            this.editButton.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
            // 
            // treeList
            // 
            this.treeList.AllowDrop = true;
            this.treeList.ContextMenuStrip = this.treeListContextMenuStrip;
            this.treeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList.KeyFieldName = "Id";
            this.treeList.Location = new System.Drawing.Point(3, 3);
            this.treeList.Name = "treeList";
            this.treeList.OptionsBehavior.AllowIncrementalSearch = true;
            this.treeList.OptionsBehavior.DragNodes = true;
            this.treeList.OptionsBehavior.Editable = false;
            this.treeList.OptionsSelection.InvertSelection = true;
            this.treeList.OptionsView.ShowColumns = false;
            this.treeList.OptionsView.ShowHorzLines = false;
            this.treeList.OptionsView.ShowIndicator = false;
            this.treeList.OptionsView.ShowVertLines = false;
            this.treeList.ParentFieldName = "Id";
            this.treeList.SelectImageList = this.assetTypeImageList;
            this.treeList.Size = new System.Drawing.Size(382, 301);
            this.treeList.TabIndex = 0;
            this.treeList.DragOver += new System.Windows.Forms.DragEventHandler(this.treeList_DragOver);
            this.treeList.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList_FocusedNodeChanged);
            this.treeList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeList_KeyDown);
            this.treeList.DoubleClick += new System.EventHandler(this.treeList_DoubleClick);
            this.treeList.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeList_DragDrop);
            this.treeList.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.treeList_NodeCellStyle);
            // 
            // treeListContextMenuStrip
            // 
            this.treeListContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripMenuItem,
            this.editToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.toolStripSeparator1,
            this.expandAllToolStripMenuItem,
            this.collapseAllToolStripMenuItem,
            this.toolStripSeparator2,
            this.refreshToolStripMenuItem});
            metadataLinkableContainer1.ComponentName = null;
            metadataLinkableContainer1.Id = -1;
            metadataLinkableContainer1.ThisComponent = this.addToolStripMenuItem;
            metadataLinkableContainer2.ComponentName = null;
            metadataLinkableContainer2.Id = -1;
            metadataLinkableContainer2.ThisComponent = this.editToolStripMenuItem;
            metadataLinkableContainer3.ComponentName = null;
            metadataLinkableContainer3.Id = -1;
            metadataLinkableContainer3.ThisComponent = this.deleteToolStripMenuItem;
            metadataLinkableContainer4.ComponentName = null;
            metadataLinkableContainer4.Id = -1;
            metadataLinkableContainer4.ThisComponent = this.expandAllToolStripMenuItem;
            metadataLinkableContainer5.ComponentName = null;
            metadataLinkableContainer5.Id = -1;
            metadataLinkableContainer5.ThisComponent = this.collapseAllToolStripMenuItem;
            metadataLinkableContainer6.ComponentName = null;
            metadataLinkableContainer6.Id = -1;
            metadataLinkableContainer6.ThisComponent = this.refreshToolStripMenuItem;
            this.treeListContextMenuStrip.MetadataIds.Add(metadataLinkableContainer1);
            this.treeListContextMenuStrip.MetadataIds.Add(metadataLinkableContainer2);
            this.treeListContextMenuStrip.MetadataIds.Add(metadataLinkableContainer3);
            this.treeListContextMenuStrip.MetadataIds.Add(metadataLinkableContainer4);
            this.treeListContextMenuStrip.MetadataIds.Add(metadataLinkableContainer5);
            this.treeListContextMenuStrip.MetadataIds.Add(metadataLinkableContainer6);
            this.treeListContextMenuStrip.Name = "treeListContextMenuStrip";
            this.treeListContextMenuStrip.Size = new System.Drawing.Size(143, 148);
            this.treeListContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.treelistContextMenuStrip_Opening);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(139, 6);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(139, 6);
            // 
            // assetTypeImageList
            // 
            this.assetTypeImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.assetTypeImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.assetTypeImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.AutoSize = true;
            this.flowLayoutPanel.Controls.Add(this.deleteButton);
            this.flowLayoutPanel.Controls.Add(this.editButton);
            this.flowLayoutPanel.Controls.Add(this.addButton);
            this.flowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.flowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel.Location = new System.Drawing.Point(143, 307);
            this.flowLayoutPanel.Margin = new System.Windows.Forms.Padding(3, 0, 0, 3);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.flowLayoutPanel.Size = new System.Drawing.Size(245, 33);
            this.flowLayoutPanel.TabIndex = 3;
            this.flowLayoutPanel.WrapContents = false;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.flowLayoutPanel, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.treeList, 0, 0);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 2;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.Size = new System.Drawing.Size(388, 343);
            this.tableLayoutPanel.TabIndex = 4;
            // 
            // AssetTypesPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.tableLayoutPanel);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            metadataLeaf1.ComponentName = "deleteButton";
            metadataLeaf1.Id = 2823;
            metadataLeaf1.ThisComponent = this.deleteButton;
            metadataLeaf2.ComponentName = "editButton";
            metadataLeaf2.Id = 6826;
            metadataLeaf2.ThisComponent = this.editButton;
            metadataLeaf3.ComponentName = "addButton";
            metadataLeaf3.Id = 2822;
            metadataLeaf3.ThisComponent = this.addButton;
            this.MetadataIds.Add(metadataLeaf1);
            this.MetadataIds.Add(metadataLeaf2);
            this.MetadataIds.Add(metadataLeaf3);
            this.Name = "AssetTypesPanel";
            this.Size = new System.Drawing.Size(388, 343);
            this.ConsolidateMetadataIds();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
            this.treeListContextMenuStrip.ResumeLayout(false);
            this.flowLayoutPanel.ResumeLayout(false);
            this.flowLayoutPanel.PerformLayout();
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        private BrariVanTreeList treeList;
        #endregion
        private BrariVanContextMenuStrip treeListContextMenuStrip;
        private BrariVanToolStripMenuItem addToolStripMenuItem;
        private BrariVanToolStripMenuItem editToolStripMenuItem;
        private BrariVanToolStripMenuItem deleteToolStripMenuItem;
        private BrariVanToolStripMenuItem expandAllToolStripMenuItem;
        private BrariVanToolStripMenuItem collapseAllToolStripMenuItem;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
        private BrariVanButton deleteButton;
        private BrariVanButton addButton;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private BrariVanToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.ImageList assetTypeImageList;
        private BrariVanButton editButton;
    }
}
