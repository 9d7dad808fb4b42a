using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.WinForms.Common;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Business.Cache;
using BrariVan.Core.BOM.Inventory;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
   /// <summary>
   /// This dialog allows the user to select an asset type from the tree.  (AssetTypes are root nodes.)  The 
   /// AssetType property lets you retrieve the selected value.
   /// </summary>
   /// <remarks>
   /// The dialog is somewhat smart, in that the text displayed to the user, and its behavior, depends on the
   /// current operation.  For discovery requests, it has a specialized description, for creating new asset
   /// types it lets the user know that certain values cannot be selected, and so forth.  These special behaviors
   /// are triggered by passing a flag enum to the constructor, and using a different constructor creates a
   /// generic asset type selection dialog.  The ParentType lets you pre-configure the dialog to show/enable only
   /// asset types under a specific parent, so this type is useful for selecting parent types as well.
   /// </remarks>
   public class AssetTypeSelectionDialog : BrariVanDialog
   {

      #region Private Variables

      /// <summary>
      /// Selected asset type.
      /// </summary>
      BrariVan.Core.BOM.Inventory.AssetType _assetType;

      /// <summary>
      /// Selection mode to determine what alternate behaviors this dialog should have.
      /// </summary>
      AssetTypeSelectionMode _assetTypeSelectionMode;

      /// <summary>
      /// Name of the item being promoted, used in the dialog text.
      /// </summary>
      string _nameOfItemBeingPromoted;

      /// <summary>
      /// Parent type to block certain selections.
      /// </summary>
      private BrariVan.Core.BOM.Inventory.AssetType _parentType;

      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
      private TableLayoutOrganizer tableLayoutOrganizer1;
      private BrariVanLabel instructionsLabel;
      private BrariVanTreeList assetTypeTreeList;
      private DialogButtonBar dialogButtonBar1;
      private System.Windows.Forms.ImageList assetTypeImageList;
      private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
      #endregion

      /// <summary>
      /// Gets the selected AssetType
      /// </summary>
      public BrariVan.Core.BOM.Inventory.AssetType AssetType
      {
         get { return _assetType; }
      }

      /// <summary>
      /// Gets or sets a parent type used to filter the results.
      /// </summary>
      public BrariVan.Core.BOM.Inventory.AssetType ParentType
      {
         get { return _parentType; }
         set { _parentType = value; }
      }

      #region Constructors

      private AssetTypeSelectionDialog()
      {
         InitializeComponent();
      }

      /// <summary>
      /// Initializes a new instance of the AssetTypeSelectionDialog class.
      /// </summary>
      /// <param name="selectionMode">The selection mode to use in this selection dialog.</param>
      public AssetTypeSelectionDialog( AssetTypeSelectionMode selectionMode )
         : this()
      {
         _assetTypeSelectionMode = selectionMode;
         // Set to empty so the format call in PostApplyMetadata never gets a null item name.
         _nameOfItemBeingPromoted = string.Empty;
      }

      /// <summary>
      /// Initializes a new instance of the AssetTypeSelectionDialog class.
      /// </summary>
      /// <param name="selectionMode">The selection mode to use in this selection dialog.</param>
      /// <param name="nameOfItemBeingPromoted">The name of the item being promoted, used in the dialog text.</param>
      public AssetTypeSelectionDialog( AssetTypeSelectionMode selectionMode, string nameOfItemBeingPromoted )
         : this()
      {
         _assetTypeSelectionMode = selectionMode;
         _nameOfItemBeingPromoted = nameOfItemBeingPromoted;
      }

      /// <summary>
      /// Initializes a new instance of the AssetTypeSelectionDialog class.
      /// </summary>
      /// <param name="parentType"></param>
      public AssetTypeSelectionDialog( BrariVan.Core.BOM.Inventory.AssetType parentType )
         : this()
      {
         _parentType = parentType;
         // A parent-filtered dialog always uses the new-asset-type rules, so accept is limited to
         // top-level or system-level types.
         _assetTypeSelectionMode = AssetTypeSelectionMode.CreatingNewAssetType;
         _nameOfItemBeingPromoted = string.Empty;
      }

      #endregion Constructors

      #region Event Handlers

      private void dialogButtonBar1_HelpButtonClick( object sender, EventArgs e )
      {
         // The help topic comes from HelpContextId, which InitializeComponent sets.
         base.Help();
      }

      private void dialogButtonBar1_AcceptButtonClick( object sender, EventArgs e )
      {
         if( this.assetTypeTreeList.FocusedNode != null && dialogButtonBar1.AcceptButton.Enabled )
         {
            // The Tag holds the AssetType set in BuildTreeNode; "as" yields null rather than
            // throwing if the tag is of another type.
            _assetType = assetTypeTreeList.FocusedNode.Tag as BrariVan.Core.BOM.Inventory.AssetType;
            DialogResult = DialogResult.OK;
         }
         else
         {
            // Failsafe- this prevents us from closing on OK without
            // and asset type being selected.
            _assetType = null;
            // DialogResult.None keeps the form open, so OK with no focused node does nothing
            // instead of closing with a null AssetType.
            DialogResult = DialogResult.None;
         }
      }

      private void dialogButtonBar1_CancelButtonClick( object sender, EventArgs e )
      {
         // Clears the result so callers reading AssetType after a cancel get null, even if focus
         // changes had already set it in new-asset-type mode.
         _assetType = null;
      }


      #endregion Event Handlers

      #region Overrides

      /// <summary>
      /// Override of BindFormToData - builds the tree
      /// </summary>
      protected override void BindFormToData()
      {
         BuildAssetTypeTree();
      }

      /// <summary>
      /// Overhauls the dialog to use the proper text for the type of selection mode
      /// </summary>
      protected override void PostApplyMetadata()
      {
         int instructionsMetaId = -1;
         switch( _assetTypeSelectionMode )
         {
            case AssetTypeSelectionMode.CreatingNewAsset:
               instructionsMetaId = 812;
               break;
            case AssetTypeSelectionMode.AssetDiscovery:
               instructionsMetaId = 4776;
               break;
            case AssetTypeSelectionMode.CreatingNewAssetType:
               instructionsMetaId = 4777;
               break;
            // Every other mode falls through here, including promotion, where the localized text
            // is a format string with the item name as {0}. instructionsMetaId stays -1 in that
            // case.
            default:
               string instructions = Localizer.GetLabelLocalized( 813 );
               instructionsLabel.Text = string.Format( instructions, _nameOfItemBeingPromoted );
               break;
         }

         // Runs for every mode, including the default branch where the id is still -1.
         ApplyMetadata( instructionsLabel, instructionsMetaId );
      }

      /// <summary>
      /// Releases the resources used by the dialog.
      /// </summary>
      /// <param name="disposing">True to release managed resources.</param>
      protected override void Dispose( bool disposing )
      {
         if( disposing && components != null )
         {
            components.Dispose();
         }
         base.Dispose( disposing );
      }

      #endregion Overrides

      #region Helpers

      /// <summary>
      /// Builds the initial tree.
      /// </summary>
      private void BuildAssetTypeTree()
      {
         assetTypeTreeList.ClearNodes();
         assetTypeTreeList.BeginUnboundLoad();

         try
         {
            BrariVan.Core.BOM.Inventory.AssetTypeCollection assetTypes = GetRootLevelAssetTypes();

            foreach( BrariVan.Core.BOM.Inventory.AssetType assetType in assetTypes )
            {
               // Root nodes show the localized name, while the children added in BuildTreeNode
               // show Name.
               BuildTreeNode( null, assetType, assetType.LocalizedName );
            }
         }
         finally
         {
            // In the finally block the load is always ended even if building a node throws, so the
            // tree does not stay in unbound-load mode.
            assetTypeTreeList.ExpandAll();
            assetTypeTreeList.EndUnboundLoad();
         }
         // Called after the load ends so the accept button starts out matching the initial focused
         // node, or disabled when the tree is empty in new-asset-type mode.
         OnSelectionChanged();
      }

      /// <summary>
      /// Adds a tree node to the tree.
      /// </summary>
      /// <param name="parentNode"></param>
      /// <param name="assetType"></param>
      /// <param name="displayValue"></param>
      private DevExpress.XtraTreeList.Nodes.TreeListNode BuildTreeNode(
         DevExpress.XtraTreeList.Nodes.TreeListNode parentNode,
         BrariVan.Core.BOM.Inventory.AssetType assetType,
         string displayValue )
      {
         DevExpress.XtraTreeList.Nodes.TreeListNode node =
             this.assetTypeTreeList.AppendNode( new object[] { displayValue }, parentNode );

         node.Tag = assetType;

         Icon icon = AssetDetailWindow.GetIconFromAssetType( assetType );

         if( icon == null )
         {
            node.SelectImageIndex = -1;
            node.ImageIndex = -1;
         }
         else
         {
            // The icon is resized to 16x16 to match the image list's ImageSize.
            icon = new Icon( icon, 16, 16 );
            // Images are keyed by the type id, and the index is then looked up by that key rather
            // than taken as the last index.
            this.assetTypeImageList.Images.Add( assetType.Id.ToString(), icon );
            node.SelectImageIndex = assetTypeImageList.Images.IndexOfKey( assetType.Id.ToString() );
            node.ImageIndex = node.SelectImageIndex;
         }

         // Recurses through the whole subtree, so the tree always shows every descendant of each
         // root.
         foreach( BrariVan.Core.BOM.Inventory.AssetType child in assetType.AssetTypes )
         {
            BuildTreeNode( node, child, child.Name );
         }

         return node;
      }

      /// <summary>
      /// Gets the root level nodes, based on the ParentType.
      /// </summary>
      /// <returns></returns>
      private BrariVan.Core.BOM.Inventory.AssetTypeCollection GetRootLevelAssetTypes()
      {
         // If the ParentType has been set, only return it.
         if( this.ParentType != null )
         {
            // Return a collection of our parent to act as the root for the tree.
            BrariVan.Core.BOM.Inventory.AssetTypeCollection assetTypes = new BrariVan.Core.BOM.Inventory.AssetTypeCollection();
            assetTypes.Add( this.ParentType );

            return assetTypes;
         }

         // Without a ParentType, the roots come from the shared data cache of the administration
         // add-in.
         return AdministrationAddIn.Instance.DataCache.RootAssetTypes;
      }

      #endregion Helpers

      private void assetTypeTreeList_FocusedNodeChanged( object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e )
      {
         OnSelectionChanged();
      }

      private void OnSelectionChanged()
      {
         // Only the new-asset-type mode limits which nodes can be accepted; in every other mode
         // the accept button keeps its state and _assetType is set only on accept.
         if( _assetTypeSelectionMode != AssetTypeSelectionMode.CreatingNewAssetType )
         {
            return;
         }

         bool allowSelection = false;
         if( this.assetTypeTreeList.FocusedNode != null )
         {
            // In new-asset-type mode the focused type is stored here on every focus change, so
            // AssetType can hold a value before OK is pressed.
            _assetType = assetTypeTreeList.FocusedNode.Tag as BrariVan.Core.BOM.Inventory.AssetType;
            if( _assetType != null )
            {
               // Only root node becomes a system node. Only allow selection of type
               // with no parent or type that is of system root type.
               allowSelection = _assetType.Parent == null || _assetType.SystemAssetType == _assetType.Parent;
            }
         }
         // Only enable when new asset type is selected and is allowed to have a child.
         dialogButtonBar1.AcceptButton.Enabled = allowSelection;
      }

      #region Designer

      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         MetadataLeaf helpButtonMetadata = new MetadataLeaf();
         MetadataLeaf cancelButtonMetadata = new MetadataLeaf();
         MetadataLeaf acceptButtonMetadata = new MetadataLeaf();
         MetadataLeaf instructionsLabelMetadata = new MetadataLeaf();
         MetadataContainer dialogButtonBarMetadata = new MetadataContainer();
         this.instructionsLabel = new BrariVanLabel();
         this.dialogButtonBar1 = new DialogButtonBar();
         this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
         this.assetTypeTreeList = new BrariVanTreeList();
         this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
         this.assetTypeImageList = new System.Windows.Forms.ImageList( this.components );
         this.tableLayoutOrganizer1 = new TableLayoutOrganizer( this.components );
         this.tableLayoutPanel1.SuspendLayout();
         ( (System.ComponentModel.ISupportInitialize)( this.assetTypeTreeList ) ).BeginInit();
         this.SuspendLayout();
         // 
         // instructionsLabel
         // 
         this.instructionsLabel.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left )
                     | System.Windows.Forms.AnchorStyles.Right ) ) );
         this.instructionsLabel.AutoSize = true;
         this.instructionsLabel.Location = new System.Drawing.Point( 0, 0 );
         this.instructionsLabel.Margin = new System.Windows.Forms.Padding( 0, 0, 5, 0 );
         this.instructionsLabel.Name = "instructionsLabel";
         this.instructionsLabel.Size = new System.Drawing.Size( 363, 13 );
         this.instructionsLabel.TabIndex = 0;
         this.instructionsLabel.Text = "Dialog Text";
         // 
         // dialogButtonBar1
         // 
         this.dialogButtonBar1.AcceptResult = System.Windows.Forms.DialogResult.OK;
         this.dialogButtonBar1.AutoSize = true;
         this.dialogButtonBar1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
         this.dialogButtonBar1.CancelResult = System.Windows.Forms.DialogResult.Cancel;
         this.dialogButtonBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
         this.dialogButtonBar1.FormDefaultButtons = true;
         this.dialogButtonBar1.Location = new System.Drawing.Point( 10, 300 );
         this.dialogButtonBar1.Margin = new System.Windows.Forms.Padding( 0 );
         helpButtonMetadata.ComponentName = "helpButton";
         helpButtonMetadata.Id = 814;
         cancelButtonMetadata.ComponentName = "cancelButton";
         cancelButtonMetadata.Id = 816;
         acceptButtonMetadata.ComponentName = "acceptButton";
         acceptButtonMetadata.Id = 815;
         this.dialogButtonBar1.MetadataIds.Add( helpButtonMetadata );
         this.dialogButtonBar1.MetadataIds.Add( cancelButtonMetadata );
         this.dialogButtonBar1.MetadataIds.Add( acceptButtonMetadata );
         this.dialogButtonBar1.MinimumSize = new System.Drawing.Size( 300, 23 );
         this.dialogButtonBar1.Name = "dialogButtonBar1";
         this.dialogButtonBar1.Padding = new System.Windows.Forms.Padding( 0, 20, 5, 0 );
         this.dialogButtonBar1.Size = new System.Drawing.Size( 368, 43 );
         this.dialogButtonBar1.TabIndex = 1;
         this.dialogButtonBar1.CancelButtonClick += new System.EventHandler( this.dialogButtonBar1_CancelButtonClick );
         this.dialogButtonBar1.AcceptButtonClick += new System.EventHandler( this.dialogButtonBar1_AcceptButtonClick );
         this.dialogButtonBar1.HelpButtonClick += new System.EventHandler( this.dialogButtonBar1_HelpButtonClick );
         this.dialogButtonBar1.ConsolidateMetadataIds();
         // 
         // tableLayoutPanel1
         // 
         this.tableLayoutPanel1.ColumnCount = 1;
         this.tableLayoutPanel1.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
         this.tableLayoutPanel1.Controls.Add( this.assetTypeTreeList, 0, 1 );
         this.tableLayoutPanel1.Controls.Add( this.instructionsLabel, 0, 0 );
         this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.tableLayoutPanel1.Location = new System.Drawing.Point( 10, 10 );
         this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding( 0, 0, 0, 15 );
         this.tableLayoutPanel1.Name = "tableLayoutPanel1";
         this.tableLayoutPanel1.RowCount = 2;
         this.tableLayoutPanel1.RowStyles.Add( new System.Windows.Forms.RowStyle() );
         this.tableLayoutPanel1.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
         this.tableLayoutPanel1.Size = new System.Drawing.Size( 368, 290 );
         this.tableLayoutPanel1.TabIndex = 0;
         // 
         // assetTypeTreeList
         // 
         this.assetTypeTreeList.Columns.AddRange( new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1} );
         this.assetTypeTreeList.Dock = System.Windows.Forms.DockStyle.Fill;
         this.assetTypeTreeList.Location = new System.Drawing.Point( 0, 23 );
         this.assetTypeTreeList.Margin = new System.Windows.Forms.Padding( 0, 10, 5, 0 );
         this.assetTypeTreeList.Name = "assetTypeTreeList";
         this.assetTypeTreeList.OptionsBehavior.AllowExpandOnDblClick = false;
         this.assetTypeTreeList.OptionsBehavior.Editable = false;
         this.assetTypeTreeList.OptionsMenu.EnableColumnMenu = false;
         this.assetTypeTreeList.OptionsMenu.EnableFooterMenu = false;
         this.assetTypeTreeList.OptionsSelection.InvertSelection = true;
         this.assetTypeTreeList.OptionsView.ShowColumns = false;
         this.assetTypeTreeList.OptionsView.ShowHorzLines = false;
         this.assetTypeTreeList.OptionsView.ShowIndicator = false;
         this.assetTypeTreeList.OptionsView.ShowVertLines = false;
         this.assetTypeTreeList.SelectImageList = this.assetTypeImageList;
         this.assetTypeTreeList.Size = new System.Drawing.Size( 363, 267 );
         this.assetTypeTreeList.TabIndex = 1;
         this.assetTypeTreeList.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler( this.assetTypeTreeList_FocusedNodeChanged );
         this.assetTypeTreeList.DoubleClick += new System.EventHandler( this.dialogButtonBar1_AcceptButtonClick );
         // 
         // treeListColumn1
         // 
         this.treeListColumn1.MinWidth = 27;
         this.treeListColumn1.Name = "treeListColumn1";
         this.treeListColumn1.OptionsColumn.AllowEdit = false;
         this.treeListColumn1.OptionsColumn.AllowSort = false;
         this.treeListColumn1.OptionsColumn.ReadOnly = true;
         this.treeListColumn1.VisibleIndex = 0;
         this.treeListColumn1.Width = 92;
         // 
         // assetTypeImageList
         // 
         this.assetTypeImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
         this.assetTypeImageList.ImageSize = new System.Drawing.Size( 16, 16 );
         this.assetTypeImageList.TransparentColor = System.Drawing.Color.Transparent;
         // 
         // tableLayoutOrganizer1
         // 
         this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
         // 
         // AssetTypeSelectionDialog
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size( 383, 353 );
         this.Controls.Add( this.tableLayoutPanel1 );
         this.Controls.Add( this.dialogButtonBar1 );
         this.FormMetadataId = 811;
         this.HelpContextId = 3011;
         instructionsLabelMetadata.ComponentName = "instructionsLabel";
         instructionsLabelMetadata.Id = 812;
         instructionsLabelMetadata.ThisComponent = this.instructionsLabel;
         dialogButtonBarMetadata.ComponentName = "DialogButtonBar";
         dialogButtonBarMetadata.MetadataIds.Add( helpButtonMetadata );
         dialogButtonBarMetadata.MetadataIds.Add( cancelButtonMetadata );
         dialogButtonBarMetadata.MetadataIds.Add( acceptButtonMetadata );
         dialogButtonBarMetadata.ThisComponent = this.dialogButtonBar1;
         this.MetadataIds.Add( instructionsLabelMetadata );
         this.MetadataIds.Add( dialogButtonBarMetadata );
         this.MinimumSize = new System.Drawing.Size( 391, 380 );
         this.Name = "AssetTypeSelectionDialog";
         this.Padding = new System.Windows.Forms.Padding( 10, 10, 5, 10 );
         this.ShowIcon = false;
         this.Text = "AssetTypeSelection";
         this.tableLayoutPanel1.ResumeLayout( false );
         this.tableLayoutPanel1.PerformLayout();
         ( (System.ComponentModel.ISupportInitialize)( this.assetTypeTreeList ) ).EndInit();
         this.ResumeLayout( false );
         this.PerformLayout();
      }

      #endregion Designer
   }
}
