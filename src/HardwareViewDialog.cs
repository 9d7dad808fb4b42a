/*
 * Lets a user choose which asset components and properties a hardware view displays, and whether
 * the view is standard or extended. The constructor fills a tree list from the component
 * definitions of one asset type. Each node is checked when the view's ShouldDisplayNode returns
 * true for its XPath. Edits to the name or type re-run validation through the ViewNameValidating
 * event. On accept the name and type are copied into the shared view, and the tree's check states
 * are serialized into the view's Layout XML.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.WinForms.Common;
using BrariVan.Business.Inventory;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Search.SearchObject;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
	public class HardwareViewDialog : BrariVanDialog
	{
		#region Properties and Fields

		private const string Property_DisplayOrderId = "DisplayOrderSequence";
		private const string column_attributeTreeListColumn = "attributeTreeListColumn";
		private const string column_optionTreeListColumn = "optionTreeListColumn";


		/// <summary>
		/// The view being edited; the tree is read from it at construction and written back to it
		/// only on a valid accept.
		/// </summary>
		private HardwareView _view;

		public event EventHandler<SaveAsEventArgs> ViewNameValidating;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private BrariVanButton selectNoneButton;
		private BrariVanButton selectAllButton;
		private BrariVanLabeledTextBox viewNameTextBox;
		private BrariVanLabeledComboBox viewTypeComboBox;
		private BrariVanTreeList treeList;
		private TableLayoutOrganizer tableLayoutOrganizer1;
		private DialogButtonBar dialogButtonBar;
		private DevExpress.XtraTreeList.Columns.TreeListColumn attributeTreeListColumn;
		private DevExpress.XtraTreeList.Columns.TreeListColumn optionTreeListColumn;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit;
		private System.Windows.Forms.ImageList imageList;

		#endregion

		#region Constructors and Destructors

		/// <summary>
		/// Edits a new HardwareView built from the asset type id.
		/// </summary>
		public HardwareViewDialog(int assetTypeId)
			: this(new HardwareView(assetTypeId), assetTypeId)
		{ }

		public HardwareViewDialog(HardwareView view, int assetTypeId)
		{
			InitializeComponent();

			_view = view;

			InitializeViewTypeComboBox();
			InitializeImageList();
			InitializeTreeList(assetTypeId);

			// TextChanged is hooked before the caption is assigned, so the initial caption already
			// updates the accept button; the type handler is hooked after the combo has been set
			// up, so that initial selection does not write back into the view.
			viewNameTextBox.TextBox.TextChanged += new EventHandler(ViewNameTextChanged);
			viewNameTextBox.TextBox.Text = view.ViewCaption;

			viewTypeComboBox.ComboBox.SelectedIndexChanged += new EventHandler(ViewTypeChanged);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Methods

		private void InitializeViewTypeComboBox()
		{
			HardwareViewType type;

			type = new HardwareViewType();
			type.DisplayName = InventoryAddIn.Instance.Localizer.GetLabelLocalized(604);
			type.ViewType = ViewType.Standard;

			viewTypeComboBox.Items.Add(type);

			type = new HardwareViewType();
			type.DisplayName = InventoryAddIn.Instance.Localizer.GetLabelLocalized(605);
			type.ViewType = ViewType.Extended;

			viewTypeComboBox.Items.Add(type);

			// Index 0 is the standard item and index 1 the extended item, matching the order they
			// were added; any other view type leaves nothing selected.
			if (_view.Type == ViewType.Standard)
				viewTypeComboBox.SelectedIndex = 0;
			else if (_view.Type == ViewType.Extended)
				viewTypeComboBox.SelectedIndex = 1;
		}

		/// <summary>
		/// Build the tree of AssetComponentDefinitions and their Asset properties.
		/// </summary>
		/// <param name="assetTypeId">the assetTypeId to include in the tree</param>
		private void InitializeTreeList(int assetTypeId)
		{
			treeList.DataSource = null;
			treeList.ClearNodes();
			// The check column is editable only if the current credentials have read-write
			// permission on the EditAsset operation; otherwise the tree is read-only.
			optionTreeListColumn.OptionsColumn.AllowEdit = TDE.Security.IsAuthorized(TDE.Credentials, InventorySecurableOperations.EditAsset, BrariVan.Core.Security.SecurableOperationPermission.ReadWrite);

			attributeTreeListColumn.OptionsColumn.AllowSort = false;
			optionTreeListColumn.OptionsColumn.AllowSort = false;

			// Node appends between BeginUnboundLoad and EndUnboundLoad are batched into a single
			// tree update.
			treeList.BeginUnboundLoad();

			DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
			try
			{
				// The using statement rebinds dbSession to the connected session, so the finally
				// block closes that session.
				using (dbSession = dbSession.Connect())
				{

					AssetComponentDefinitionCollection results;

					string path;

					results = InventoryAddIn.Instance.InventoryModule.Service.GetComponentsBySystemAssetTypeId(dbSession, assetTypeId);

					foreach(AssetComponentDefinition definition in results)
					{
						// Only root definitions start a recursion; child definitions are reached
						// through their parent's ComponentDefinitions, so each one is added once.
						if (definition.Parent == null)
						{
							/* According to DevExpress, XPath queries will not work using the captioned
							   names on from the tree, they must the full path using internal names. */
							path = "XtraTreeListView/" + definition.Name;
							this.BuildTree(definition, null, path);
						}
					}
				}
			}
			finally
			{
				if (dbSession != null)
					dbSession.Close();
			}

			treeList.EndUnboundLoad();
		}

		private void InitializeImageList()
		{
			HardwareViewImageListHelper.InitializeImageList(this.imageList);
		}

		private void EnableDisableControls()
		{
			dialogButtonBar.AcceptButton.Enabled = IsNameValid();
		}

		private void ViewTypeChanged(object sender, EventArgs e)
		{
			_view.Type = ((HardwareViewType)viewTypeComboBox.ComboBox.SelectedItem).ViewType;

			EnableDisableControls();
		}

		private void ViewNameTextChanged(object sender, EventArgs e)
		{
			EnableDisableControls();
		}

		#endregion

		#region Accessors

		public HardwareView View { get { return _view; } }

		#endregion

		#region BuildTree Method

		private void BuildTree(AssetComponentDefinition assetComponent, TreeListNode parentNode, string path)
		{
			// The displayed caption is localized, while Tag keeps the internal name;
			// OutputNodeToXML later uses that tag as the XML element name.
			TreeListNode node = this.treeList.AppendNode(new object[] { assetComponent.LocalizedName, "", "" }, parentNode);
			node.Tag = assetComponent.Name;
			node.ImageIndex = node.SelectImageIndex = HardwareViewImageListHelper.GetImageIndex(assetComponent.Name);

			this.SetNodeState(node, path);

			if (assetComponent.AssetPropertyDefinitions.Count > 0)
			{
				foreach (BrariVan.Core.BOM.Inventory.AssetPropertyDefinition assetProperty in assetComponent.AssetPropertyDefinitions)
				{
					TreeListNode propertyNode = this.treeList.AppendNode(new object[] { assetProperty.LocalizedDescription, "", "" }, node);

					propertyNode.Tag = assetProperty.Description;
					// An image index of -1 gives property nodes no icon, which sets them apart
					// from component nodes.
					propertyNode.ImageIndex = propertyNode.SelectImageIndex = -1;

					// For example, a property Size under component Disk under root Computer gets
					// the path XtraTreeListView/Computer/Disk/Size.
					string xPath = path + "/" + assetProperty.Description;
					SetNodeState(propertyNode, xPath);
				}
			}

			if (assetComponent.ComponentDefinitions.Count > 0)
			{
                foreach (AssetComponentDefinition assetComponentDefinition in assetComponent.ComponentDefinitions)
                {
                    // Unlike using Node names for the XML key, we cannot use the LocalizedName for the path with expand.
                    // As such we must use the actual internal name in the duplicating of path.
                    string xPath = path + "/" + assetComponentDefinition.Name;
                    this.BuildTree(assetComponentDefinition, node, xPath);
                }
			}
		}

		#endregion

		#region Node State Methods

		private void SetNodeState(TreeListNode node, string nodeXPath)
		{
			node.SetValue(column_optionTreeListColumn, _view.ShouldDisplayNode(nodeXPath));
		}

		/// <summary>
		/// Recursively assigns the same check value to every node in the collection and to all of
		/// its descendants.
		/// </summary>
		private void SetNodeList(TreeListNodes nodes, bool value)
		{
			foreach(TreeListNode node in nodes)
			{
				node.SetValue(column_optionTreeListColumn, value);
				if(node.HasChildren)
				{
					SetNodeList(node.Nodes, value);
				}
			}
		}
		#endregion

		#region Event Handlers

		/// <summary>
		/// Checks every node in the tree and shows a wait cursor while the recursion runs.
		/// </summary>
		private void selectAllButton_Click(object sender, EventArgs e)
		{
			using(new WaitCursor())
			{
				SetNodeList(treeList.Nodes, true);
			}
		}

		private void selectNoneButton_Click(object sender, EventArgs e)
		{
			using(new WaitCursor())
			{
				SetNodeList(treeList.Nodes, false);
			}
		}

		private void dialogButtonBar_CancelButtonClick(object sender, EventArgs e)
		{
			this.CancelAndClose();
		}

		private void dialogButtonBar_HelpButtonClick(object sender, EventArgs e)
		{
			this.Help();
		}

		private void dialogButtonBar_AcceptButtonClick(object sender, EventArgs e)
		{
			if (IsNameValid())
			{
				// The type and caption are copied only after the name passes validation, so a
				// rejected accept leaves the view unchanged.
				_view.Type = ((HardwareViewType)viewTypeComboBox.SelectedItem).ViewType;
				_view.ViewCaption = viewNameTextBox.TextBox.Text;

				WriteTreeToXml();

				this.DialogResult = DialogResult.OK;
			}
			else
			{
				// Setting DialogResult to None keeps the modal dialog open, so the user can
				// correct the name.
				this.DialogResult = DialogResult.None;
			}
		}

		#endregion

		#region ValidateName Methods

		/// <summary>
		/// An empty name is rejected at once, and the event is not raised. Otherwise the result is
		/// whatever IsValid holds after the ViewNameValidating handlers have run.
		/// </summary>
		private bool IsNameValid()
		{
			bool isValid = (!string.IsNullOrEmpty(this.viewNameTextBox.Text));

			if (isValid)
			{
				SaveAsEventArgs e = new SaveAsEventArgs(this.viewNameTextBox.Text, ViewType.Extended);
				RaiseIsNameValid(e);
				isValid = e.IsValid;
			}

			return isValid;
		}

		private void RaiseIsNameValid(SaveAsEventArgs args)
		{
			// The view being edited is passed as the sender, so handlers can compare the proposed
			// name against other views.
			if (this.ViewNameValidating != null)
				this.ViewNameValidating(this._view, args);

			return;
		}

		#endregion // Validate Name

		#region DesignView Methods

		/// <summary>
		/// Takes the mark up in the tree and outputs it
		/// as an XML structure to be assigned to the view's
		/// Layout property.
		/// </summary>
		private void WriteTreeToXml()
		{
			// Reloading the root replaces the whole previous layout, so the output holds only the
			// nodes that are in the tree now.
			_view.Layout.LoadXml("<XtraTreeListView></XtraTreeListView>");

			if (treeList == null)
				return;

			System.Xml.XmlNode top = _view.Layout.SelectSingleNode("XtraTreeListView");
            ((System.Xml.XmlElement)top).SetAttribute("MetaDataId", _view.MetaDataId.ToString());

			foreach(TreeListNode parentNode in treeList.Nodes)
			{
				OutputNodeToXML(parentNode, top);
			}
		}

		/// <summary>
		/// Recurse the tree, creating XML for nodes
		/// and sub-nodes.
		/// </summary>
		/// <param name="node">node to process</param>
		/// <param name="parentXmlNode">the current node to attach it to</param>
		private void OutputNodeToXML(TreeListNode node, System.Xml.XmlNode parentXmlNode)
		{
			// The result looks like <XtraTreeListView MetaDataId="..."><Computer Display="1"><Size
			// Display="0"/></Computer></XtraTreeListView>, where each element is named by a node's
			// Tag.
			string key = (string)node.Tag;

			System.Xml.XmlElement xmlNode = _view.Layout.CreateElement(key);
			// A checked node is written as Display="1" and an unchecked node as Display="0".
			string display = ((bool) node.GetValue(column_optionTreeListColumn))  ? "1" : "0";
			xmlNode.SetAttribute("Display", display);

			parentXmlNode.AppendChild(xmlNode);

			if(node.HasChildren)
			{
				foreach(TreeListNode childNode in node.Nodes)
					OutputNodeToXML(childNode, xmlNode);
			}
		}

		#endregion// DesignView Methods

		#region Events

		/// <summary>
		/// Raised when the value of the checked property of the repository
		/// item changes.
		/// </summary>
		private void repositoryItemCheckEdit_CheckStateChanged(object sender, EventArgs e)
		{
			DevExpress.XtraEditors.CheckEdit checkedit = (DevExpress.XtraEditors.CheckEdit)sender;
			// The new value is written to the focused node, which is the node whose check box
			// raised the event.
			treeList.FocusedNode.SetValue(column_optionTreeListColumn, checkedit.Checked);

			if (treeList.FocusedNode.HasChildren)
				SetNodeList(treeList.FocusedNode.Nodes, checkedit.Checked);

			// Checking a node also checks all of its ancestors, so a displayed node is never
			// hidden by its parents. Unchecking a node clears its descendants but leaves its
			// ancestors as they are. For example, checking Size under Disk under Computer checks
			// all three.
			if (checkedit.Checked)
			{
				TreeListNode parentNode = treeList.FocusedNode.ParentNode;

				while (parentNode != null)
				{
					parentNode.SetValue(column_optionTreeListColumn, checkedit.Checked);
					parentNode = parentNode.ParentNode;
				}
			}

		}

		#endregion // Events

		#region OnLoad

		/// <summary>
		/// Sets the accept button state from the initial name when the form loads.
		/// </summary>
		private void HardwareViewDialog_Load(object sender, EventArgs e)
		{
			EnableDisableControls();
		}

		#endregion //OnLoad

		#region Windows Form Designer generated code

		/// <summary>
		/// Builds the layout: a two-column table with the name and type controls in the top row,
		/// the tree spanning both columns in a middle row that takes all spare height, and the
		/// select buttons flowing right-to-left in the bottom row. The check editor's
		/// CheckStateChanged event is wired to the cascade handler here.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			MetadataLeaf helpButtonMetadata = new MetadataLeaf();
			MetadataLeaf cancelButtonMetadata = new MetadataLeaf();
			MetadataLeaf acceptButtonMetadata = new MetadataLeaf();
			MetadataLeaf selectNoneButtonMetadata = new MetadataLeaf();
			MetadataLeaf selectAllButtonMetadata = new MetadataLeaf();
			MetadataLeaf viewNameTextBoxMetadata = new MetadataLeaf();
			MetadataLeaf viewTypeComboBoxMetadata = new MetadataLeaf();
			MetadataContainer dialogButtonBarMetadata = new MetadataContainer();
			this.selectNoneButton = new BrariVanButton();
			this.selectAllButton = new BrariVanButton();
			this.viewNameTextBox = new BrariVanLabeledTextBox();
			this.viewTypeComboBox = new BrariVanLabeledComboBox();
			this.dialogButtonBar = new DialogButtonBar();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.treeList = new BrariVanTreeList();
			this.attributeTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.optionTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.repositoryItemCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.tableLayoutOrganizer1 = new TableLayoutOrganizer(this.components);
			this.tableLayoutPanel1.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit)).BeginInit();
			this.SuspendLayout();
			// 
			// selectNoneButton
			// 
			this.selectNoneButton.AutoSize = true;
			this.selectNoneButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.selectNoneButton.Location = new System.Drawing.Point(143, 0);
			this.selectNoneButton.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
			this.selectNoneButton.MaximumSize = new System.Drawing.Size(200, 23);
			this.selectNoneButton.MinimumSize = new System.Drawing.Size(75, 23);
			this.selectNoneButton.Name = "selectNoneButton";
			this.selectNoneButton.Size = new System.Drawing.Size(76, 23);
			this.selectNoneButton.TabIndex = 4;
			this.selectNoneButton.Text = "Select None";
			this.selectNoneButton.UseVisualStyleBackColor = true;
			this.selectNoneButton.Click += new System.EventHandler(this.selectNoneButton_Click);
			// 
			// selectAllButton
			// 
			this.selectAllButton.AutoSize = true;
			this.selectAllButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.selectAllButton.Location = new System.Drawing.Point(58, 0);
			this.selectAllButton.Margin = new System.Windows.Forms.Padding(0);
			this.selectAllButton.MaximumSize = new System.Drawing.Size(200, 23);
			this.selectAllButton.MinimumSize = new System.Drawing.Size(75, 23);
			this.selectAllButton.Name = "selectAllButton";
			this.selectAllButton.Size = new System.Drawing.Size(75, 23);
			this.selectAllButton.TabIndex = 3;
			this.selectAllButton.Text = "Select All";
			this.selectAllButton.UseVisualStyleBackColor = true;
			this.selectAllButton.Click += new System.EventHandler(this.selectAllButton_Click);
			// 
			// viewNameTextBox
			// 
			this.viewNameTextBox.Caption = "";
			this.viewNameTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.viewNameTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.viewNameTextBox.FormKey = null;
			this.viewNameTextBox.HasPaddingForErrorIcon = true;
			this.viewNameTextBox.Location = new System.Drawing.Point(0, 0);
			this.viewNameTextBox.Margin = new System.Windows.Forms.Padding(0);
			this.viewNameTextBox.Name = "viewNameTextBox";
			this.viewNameTextBox.Size = new System.Drawing.Size(238, 36);
			this.viewNameTextBox.TabIndex = 0;
			// 
			// viewTypeComboBox
			// 
			this.viewTypeComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.viewTypeComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
			this.viewTypeComboBox.Caption = "";
			this.viewTypeComboBox.DataSource = null;
			this.viewTypeComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.viewTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.viewTypeComboBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.viewTypeComboBox.FormKey = null;
			this.viewTypeComboBox.HasPaddingForErrorIcon = false;
			this.viewTypeComboBox.Location = new System.Drawing.Point(248, 0);
			this.viewTypeComboBox.Margin = new System.Windows.Forms.Padding(10, 0, 5, 0);
			this.viewTypeComboBox.Name = "viewTypeComboBox";
			this.viewTypeComboBox.Size = new System.Drawing.Size(224, 36);
			this.viewTypeComboBox.TabIndex = 1;
			// 
			// dialogButtonBar
			// 
			this.dialogButtonBar.AcceptResult = System.Windows.Forms.DialogResult.OK;
			this.dialogButtonBar.AutoSize = true;
			this.dialogButtonBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.dialogButtonBar.CancelResult = System.Windows.Forms.DialogResult.Cancel;
			this.dialogButtonBar.CausesValidation = false;
			this.dialogButtonBar.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.dialogButtonBar.FormDefaultButtons = true;
			this.dialogButtonBar.Location = new System.Drawing.Point(10, 512);
			this.dialogButtonBar.Margin = new System.Windows.Forms.Padding(0);
			helpButtonMetadata.ComponentName = "helpButton";
			helpButtonMetadata.Id = 57;
			cancelButtonMetadata.ComponentName = "cancelButton";
			cancelButtonMetadata.Id = 56;
			acceptButtonMetadata.ComponentName = "acceptButton";
			acceptButtonMetadata.Id = 58;
			this.dialogButtonBar.MetadataIds.Add(helpButtonMetadata);
			this.dialogButtonBar.MetadataIds.Add(cancelButtonMetadata);
			this.dialogButtonBar.MetadataIds.Add(acceptButtonMetadata);
			this.dialogButtonBar.MinimumSize = new System.Drawing.Size(300, 23);
			this.dialogButtonBar.Name = "dialogButtonBar";
			this.dialogButtonBar.Padding = new System.Windows.Forms.Padding(0, 20, 5, 0);
			this.dialogButtonBar.Size = new System.Drawing.Size(477, 44);
			this.dialogButtonBar.TabIndex = 1;
			this.dialogButtonBar.CancelButtonClick += new System.EventHandler(this.dialogButtonBar_CancelButtonClick);
			this.dialogButtonBar.AcceptButtonClick += new System.EventHandler(this.dialogButtonBar_AcceptButtonClick);
			this.dialogButtonBar.HelpButtonClick += new System.EventHandler(this.dialogButtonBar_HelpButtonClick);
			this.dialogButtonBar.ConsolidateMetadataIds();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.viewNameTextBox, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.viewTypeComboBox, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.treeList, 0, 1);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
			this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 15);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 3;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(477, 502);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.flowLayoutPanel1.AutoSize = true;
			this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.flowLayoutPanel1.Controls.Add(this.selectNoneButton);
			this.flowLayoutPanel1.Controls.Add(this.selectAllButton);
			this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.flowLayoutPanel1.Location = new System.Drawing.Point(253, 479);
			this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(15, 10, 5, 0);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(219, 23);
			this.flowLayoutPanel1.TabIndex = 3;
			this.flowLayoutPanel1.WrapContents = false;
			// 
			// treeList
			// 
			this.treeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
				this.attributeTreeListColumn,
				this.optionTreeListColumn});
			this.tableLayoutPanel1.SetColumnSpan(this.treeList, 2);
			this.treeList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeList.Location = new System.Drawing.Point(0, 46);
			this.treeList.Margin = new System.Windows.Forms.Padding(0, 10, 5, 0);
			this.treeList.Name = "treeList";
			this.treeList.OptionsView.ShowIndicator = false;
			this.treeList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
				this.repositoryItemCheckEdit});
			this.treeList.SelectImageList = this.imageList;
			this.treeList.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.Default;
			this.treeList.Size = new System.Drawing.Size(472, 423);
			this.treeList.TabIndex = 2;
			// 
			// attributeTreeListColumn
			// 
			this.attributeTreeListColumn.FieldName = column_attributeTreeListColumn;
			this.attributeTreeListColumn.MinWidth = 27;
			this.attributeTreeListColumn.Name = column_attributeTreeListColumn;
			this.attributeTreeListColumn.OptionsColumn.AllowEdit = false;
			this.attributeTreeListColumn.VisibleIndex = 0;
			this.attributeTreeListColumn.Width = 270;
			// 
			// optionTreeListColumn
			// 
			this.optionTreeListColumn.ColumnEdit = this.repositoryItemCheckEdit;
			this.optionTreeListColumn.FieldName = column_optionTreeListColumn;
			this.optionTreeListColumn.Name = column_optionTreeListColumn;
			this.optionTreeListColumn.VisibleIndex = 1;
			this.optionTreeListColumn.Width = 20;
			// 
			// repositoryItemCheckEdit
			// 
			this.repositoryItemCheckEdit.AutoHeight = false;
			this.repositoryItemCheckEdit.Name = "repositoryItemCheckEdit";
			this.repositoryItemCheckEdit.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
			this.repositoryItemCheckEdit.CheckStateChanged += new System.EventHandler(this.repositoryItemCheckEdit_CheckStateChanged);
			// 
			// imageList
			// 
			this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageList.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// tableLayoutOrganizer1
			// 
			this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
			// 
			// HardwareViewDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(492, 566);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.dialogButtonBar);
			this.FormMetadataId = 249;
			this.HelpContextId = 3002;
			selectNoneButtonMetadata.ComponentName = "selectNoneButton";
			selectNoneButtonMetadata.Id = 60;
			selectNoneButtonMetadata.ThisComponent = this.selectNoneButton;
			selectAllButtonMetadata.ComponentName = "selectAllButton";
			selectAllButtonMetadata.Id = 59;
			selectAllButtonMetadata.ThisComponent = this.selectAllButton;
			viewNameTextBoxMetadata.ComponentName = "BrariVanLabeledTextBox";
			viewNameTextBoxMetadata.Id = 61;
			viewNameTextBoxMetadata.ThisComponent = this.viewNameTextBox;
			viewTypeComboBoxMetadata.ComponentName = "BrariVanLabeledComboBox";
			viewTypeComboBoxMetadata.Id = 250;
			viewTypeComboBoxMetadata.ThisComponent = this.viewTypeComboBox;
			dialogButtonBarMetadata.ComponentName = "DialogButtonBar";
			dialogButtonBarMetadata.MetadataIds.Add(helpButtonMetadata);
			dialogButtonBarMetadata.MetadataIds.Add(cancelButtonMetadata);
			dialogButtonBarMetadata.MetadataIds.Add(acceptButtonMetadata);
			dialogButtonBarMetadata.ThisComponent = this.dialogButtonBar;
			this.MetadataIds.Add(selectNoneButtonMetadata);
			this.MetadataIds.Add(selectAllButtonMetadata);
			this.MetadataIds.Add(viewNameTextBoxMetadata);
			this.MetadataIds.Add(viewTypeComboBoxMetadata);
			this.MetadataIds.Add(dialogButtonBarMetadata);
			this.MinimumSize = new System.Drawing.Size(400, 350);
			this.Name = "HardwareViewDialog";
			this.Padding = new System.Windows.Forms.Padding(10, 10, 5, 10);
			this.Text = "HardwareViewDialog";
			this.Load += new System.EventHandler(this.HardwareViewDialog_Load);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

	}
}
