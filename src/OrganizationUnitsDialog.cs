/*
 * Shows network domains as root nodes of a tree and loads the organizational units under a node
 * only when that node is expanded or focused. Each loaded node is marked in its Tag so it is not
 * queried again. The OK button stays disabled until at least one non-root node is selected. On OK
 * the password must match its confirmation; the login name and the encrypted password are then
 * stored, and the caller reads them together with OrgUnits, which is built from the tree's current
 * selection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.WinForms.Common;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Application.TechnicianClient.AddIn.Inventory.Properties;
using BrariVan.Business.Reporting;
using BrariVan.Business.SoftwareLicensing;
using BrariVan.Utility.Encryption;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
	public partial class OrganizationUnitsDialog : BrariVanDialog
	{
		#region Control Variables
		private BrariVanLabel _selectMultipleUnitsBrariVanLabel;
		private BrariVanLabel _logonCredentialsBrariVanLabel;
		private BrariVanLabeledTextBox _userNameBrariVanTextBox;
		private BrariVanLabeledTextBox _passwordBrariVanTextBox;
		private BrariVanLabeledTextBox _confirmPasswordBrariVanTextBox;
		private BrariVanButton _refreshBrariVanButton;
		private TableLayoutPanel organizationUnitTableLayoutPanel;
		private TableLayoutOrganizer organizationUnitTableLayoutOrganizer;
		private FlowLayoutPanel buttonFlowLayoutPanel;
		private BrariVanButton _okBrariVanButton;
		private BrariVanButton _cancelBrariVanButton;
		private BrariVanLabel _selectWindowsActiveDirBrariVanLabel;
		private ImageList orgUnitsImageList;
		private DevExpress.XtraTreeList.Columns.TreeListColumn nameColumn;
		private DevExpress.XtraTreeList.Columns.TreeListColumn pathColumn;
		private BrariVanTreeList organizationUnitTreeView;
		#endregion

		#region Constants
		private const int _passwordMismatchMetaDataID = 3099;
		private const int _passwordMismatchTitleMetaDataID = -1;
		/// <summary>
		/// Stored in a node's Tag once its children have been requested, so HandleNodeEvent does
		/// not query the service again for that node.
		/// </summary>
		private const int Fetched = -1;
		#endregion

		#region Private member variables
		private OrganizationalUnitService organizationalUnitService;
		/// <summary>
		/// Holds only the result of the most recent load; each call to LoadOrganizationalUnits
		/// replaces it.
		/// </summary>
		private Dictionary<string, string> organizationalUnitsCollection;
		#endregion

		#region Private member variables

		/// <summary>
		/// Column 0 holds the display name used by GetFullPath, and column 1 holds the path passed
		/// to the service and returned in OrgUnits.
		/// </summary>
		private const int KeyColumnIndex = 0;
		private const int ValueColumnIndex = 1;
		private const string PathSeparator = "\\";

		#endregion

		#region Properties
		public string LoginName
		{
			get { return _loginName; }
			set { _loginName = value; }
		}
		private string _loginName;

		public string Password
		{
			get { return _password; }
			set { _password = value; }
		}
		private string _password;

		/// <summary>
		/// Built fresh from the current selection on every read. Domain roots have no parent and
		/// are skipped; a null path value becomes an empty string. With nothing eligible selected,
		/// the result is an empty array.
		/// </summary>
		public OrgUnit[] OrgUnits
		{
			get
			{
				ArrayList retVal = new ArrayList();
				foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in organizationUnitTreeView.Selection)
				{
					if (node.ParentNode != null)
					{
						string unitFullPath = node.GetValue(ValueColumnIndex) != null ? node.GetValue(ValueColumnIndex).ToString() : string.Empty;
						retVal.Add(new OrgUnit(GetFullPath(node, PathSeparator), unitFullPath));
					}
				}

				OrgUnit[] ret = new OrgUnit[retVal.Count];
				retVal.CopyTo(ret);
				return ret;
			}
		}

		#endregion
		/// <summary>
		/// OK starts disabled because nothing is selected yet. Domains are loaded before the dialog
		/// is shown, and the Refresh handler is attached here.
		/// </summary>
		public OrganizationUnitsDialog()
		{
			InitializeComponent();
			BuildImageList();
			_okBrariVanButton.Enabled = false;

			LoadNetworkDomain();

			_refreshBrariVanButton.Click += new System.EventHandler(refreshBrariVanButton_Click);
		}

		private void BuildImageList()
		{
			orgUnitsImageList.Images.Clear();
			orgUnitsImageList.Images.Add(Resources.audit_network);
		}

		private void refreshBrariVanButton_Click(object sender, System.EventArgs e)
		{
			// Reloading clears every node and the selection with it, so OK is disabled again until
			// a child is chosen.
			_okBrariVanButton.Enabled = false;
			LoadNetworkDomain();
		}

		/// <summary>
		/// Load the Network Domain list
		/// </summary>
		private void LoadNetworkDomain()
		{
			NetworkServices services = new NetworkServices();

			organizationUnitTreeView.BeginUnboundLoad();
			// EndUnboundLoad sits in finally so the tree's batched update is always closed, even
			// if the domain lookup throws.
			try
			{
				organizationUnitTreeView.Nodes.Clear();

				if(services.NetworkDomains != null)
				{
					foreach(string item in services.NetworkDomains)
					{
						DevExpress.XtraTreeList.Nodes.TreeListNode rootNode;

						rootNode = organizationUnitTreeView.AppendNode(new object[]{item, "LDAP://" + item}, null);
						rootNode.HasChildren = true;
					}
				}
			}
			finally
			{
				organizationUnitTreeView.EndUnboundLoad();
			}
		}

		/// <summary>
		/// Load the Organizational Units
		/// </summary>
		private void LoadOrganizationalUnits(DevExpress.XtraTreeList.Nodes.TreeListNode node)
		{
			organizationUnitTreeView.BeginUnboundLoad();
			try
			{

				//This will create a child node with default properties
				DevExpress.XtraTreeList.Nodes.TreeListNode child;

				using (WaitCursor waitCursor = new WaitCursor())
				{
					if (organizationalUnitService == null)
					{
						//only new up the administration service once. it will be reused
						organizationalUnitService = new OrganizationalUnitService();
					}
					// The node's path column is the query. Each returned key/value pair becomes a
					// child's name and path, and each child is flagged HasChildren so deeper
					// levels load lazily too. The Tag is set even when the result is null, so an
					// empty unit is not fetched again.
					organizationalUnitsCollection = organizationalUnitService.LoadOrganizationalUnits(node.GetValue(ValueColumnIndex).ToString());
					if(organizationalUnitsCollection != null)
					{
						foreach(KeyValuePair<string, string> item in organizationalUnitsCollection)
						{
							child = organizationUnitTreeView.AppendNode(new object[] { item.Key,item.Value }, node);
							child.HasChildren = true;
						}
					}
					//tag the node to indicated it has been fetched
					node.Tag = Fetched;
				}
			}
			finally
			{
				organizationUnitTreeView.EndUnboundLoad();
			}
		}

		/// <summary>
		/// The ok and cancel buttons are tied into the corresponding event handler routines below.
		/// </summary>
		private void cancelBrariVanButton_Click(object sender, System.EventArgs e)
		{
			// Clearing both values means a caller that reads them after Cancel gets null.
			_loginName = null;
			_password = null;
			DialogResult = DialogResult.Cancel;
		}

		private void organizationUnitTreeView_BeforeExpand(object sender, DevExpress.XtraTreeList.BeforeExpandEventArgs e)
		{
			HandleNodeEvent(e.Node);
		}

		private void organizationUnitTreeView_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
		{
			// Focusing a node also loads its children, so a single click fetches units without
			// expanding the node.
			HandleNodeEvent(e.Node);
			EnableDisableOKButton();
		}

		private void EnableDisableOKButton()
		{
			_okBrariVanButton.Enabled = ChildNodeSelected();
		}

   
		/// <summary>
		/// True when any selected node has a parent, meaning it is an organizational unit rather
		/// than a domain root.
		/// </summary>
		private bool ChildNodeSelected()
		{
			foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in organizationUnitTreeView.Selection)
			{
				if (node.ParentNode != null)
				{
					return true;
				}
			}

			return false;
		}

		private void HandleNodeEvent(DevExpress.XtraTreeList.Nodes.TreeListNode node)
		{
			if(node != null)
			{
				// Loads only when the node has no children yet and is not already marked as
				// fetched; a newly appended node has a null Tag.
				if(node.Nodes.Count == 0)
				{
					if(node.Tag == null || ((int)node.Tag != Fetched))
					{
						LoadOrganizationalUnits(node);
					}
				}

			}
		}

		/// <summary>
		/// Walks from the node up to its root, putting the separator and each node's display name
		/// in front of the path, then drops the leading separator. Example: East under Sales under
		/// corp builds "\corp\Sales\East" and returns "corp\Sales\East". A null node returns an
		/// empty string.
		/// </summary>
		public string GetFullPath(DevExpress.XtraTreeList.Nodes.TreeListNode node, string pathSeparator)
		{
			if(node == null)
				return "";

			string path = "";

			DevExpress.XtraTreeList.Nodes.TreeListNode mnode;

			for (
				mnode = node;
				mnode != null;
				mnode = mnode.ParentNode
			)
				path = pathSeparator + mnode.GetDisplayText(KeyColumnIndex) + path;

			path = path.Substring(1, path.Length - 1);

			return path;
		} 

		private void okBrariVanButton_Click(object sender, System.EventArgs e)
		{
			// The password and its confirmation are compared exactly as typed.
			if(_passwordBrariVanTextBox.Text.Equals(_confirmPasswordBrariVanTextBox.Text, StringComparison.InvariantCulture))
			{
				LoginName = _userNameBrariVanTextBox.Text;
				// Password holds only the encrypted form; the plain text stays in the text box.
				Password = ComponentEncryption.EncryptData(_passwordBrariVanTextBox.Text);
				DialogResult = DialogResult.OK;
			}
			else
			{
				// DialogResult is not set on a mismatch, so the dialog stays open and focus
				// returns to the password field.
				TDE.ShowDialog(InventoryAddIn.Instance.Localizer.GetLocalizedString(_passwordMismatchMetaDataID), InventoryAddIn.Instance.Localizer.GetLocalizedString(_passwordMismatchTitleMetaDataID), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				_passwordBrariVanTextBox.Focus();
			}
		}

		private void organizationUnitTreeView_SelectionChanged(object sender, EventArgs e)
		{
			EnableDisableOKButton();
		}

		/// <summary>
		/// Pairs the display-name path of a selected node with the value of its path column.
		/// </summary>
		public class OrgUnit
		{
			private string _nodePath;
			private string _unitFullPath;

			public string NodePath
			{
				get { return _nodePath; }
				set { _nodePath = value; }
			}

			public string UnitFullPath
			{
				get { return _unitFullPath; }
				set { _unitFullPath = value; }
			}

			public OrgUnit(string nodePath, string fullPath)
			{
				_nodePath = nodePath;
				_unitFullPath = fullPath;
			}
		}
	}
}
