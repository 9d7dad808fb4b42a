/*
 * Shows the selected audit's hardware for the edited asset as a tree of components, items and
 * properties, with value and change-status columns. It also handles editing, switching audits and
 * views, and moving hardware into tracked items or new assets. BindPanelToData loads views, audits
 * and images, then InitializeTreeList calls BuildTree and BuildPropertyTree recursively over the
 * component definitions, reading values from a cached property snapshot. Each node's Tag holds a
 * HardwareNodeData that the event handlers read. Edits are flagged by _cellValueChanged and
 * committed by ConfirmChange, and expansion is saved per view in TreeListViewStates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;

using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Licensing;
using BrariVan.Core.Localization;

using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.WinForms.Common;
using BrariVan.Application.TechnicianClient.AddIn.Administration;

using BrariVan.Application.Framework.AOM;
using BrariVan.Utility.Common;
using BrariVan.Utility.Common.Logging;

using BrariVan.Business.Inventory;

using BrariVan.Core.Security;
using System.Data;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// Summary description for HardwarePanel
    /// </summary>
    public class HardwarePanel : BrariVanPanel, System.Configuration.IPersistComponentSettings, ITabPanel
    {
        #region Declaration

        private const string Property_Address = "Address";
        private const string Property_Name = "Name";

        /// <summary>
        /// These names are also the columns' FieldName values in InitializeComponent, so the mouse
        /// and key handlers find the clicked column by comparing hit.Column.FieldName with these
        /// strings.
        /// </summary>
        private const string Column_nameTreeListColumn = "nameTreeListColumn";
        private const string Column_descriptionTreeListColumn = "descriptionTreeListColumn";
        private const string Column_statusTreeListColumn = "statusTreeListColumn";

        private const int OtherSystemAssetTypeId = 1;
        /// <summary>
        /// Localizer label ids for the status-bar messages shown after a promotion and after a
        /// transfer confirmed in the tracked item dialog.
        /// </summary>
        private const int PromotedHardwareStatusbarId = 825;
        private const int TransferredHardwareToTrackedItemsStatusbarId = 826;
        /// <summary>
        /// Localizer ids for the per-type messages ValidatePropertyValue shows when an edited value
        /// cannot be parsed; each message gets the property's localized description in its {0}
        /// slot.
        /// </summary>
        private const int ValueMustBeIntErrorMessageMetadataId = 1669;
        private const int ValueMustBeMemorySpaceInBytesErrorMessageMetadataId = 1670;
        private const int ValueMustBeNumericValueInSecondsErrorMessageMetdataId = 1671;
        private const int ValueMustBeDriveSpaceInBytesErrorMessageMetadataId = 1672;
        /// <summary>
        /// Text shown for an integer property whose stored value is empty or cannot be parsed as an
        /// Int32.
        /// </summary>
        private const string ZeroValue = "0";

        /// <summary>
        /// Returned by the ITabPanel members MetadataId and TabPanelName.
        /// </summary>
        private const int TabMetadataId = 99;
        private const string TabName = "hardwareTab";

        /// <summary>
        /// Event notification when transfering hardware to a tracked intem.
        /// </summary>
        public event EventHandler HardwareTransferedToTrackedItem;

        /// <summary>
        /// Audit whose snapshot the tree shows; it is set only through SelectedAudit, so the cached
        /// snapshot is dropped together with it.
        /// </summary>
        private Audit _selectedAudit;
        /// <summary>
        /// Snapshot cache for _selectedAudit; null means GetCurrentPropertySnapShot must load it
        /// again from the service.
        /// </summary>
        private PropertySnapShot _currentPropertySnapShot;
        /// <summary>
        /// Saved expansion state per view id. A key whose value is null means the view has no saved
        /// state yet, so ExpandNodes expands every node. ExpandNodes reads through the indexer, so
        /// the active view's id must already be a key when the tree is built.
        /// </summary>
        private Dictionary<int, TreeListViewState> _treeListViewStates;
        /// <summary>
        /// True from the first CellValueChanged of an edit until ConfirmChange finishes its prompt;
        /// while it is set, focus changes and Validating run validation first.
        /// </summary>
        private bool _cellValueChanged;
        /// <summary>
        /// Stays false until BindPanelToData or OnSystemTypeChanged has built the tree, so a
        /// SelectedIndexChanged raised while the audit combo is being filled does not rebuild it.
        /// </summary>
        private bool _treeInitialized;
        HardwarePanelSettings _userSettings;
        /// <summary>
        /// View id restored from user settings; InitializeHardwareViews makes the matching view
        /// active, and an id with no matching view leaves the view manager's own choice in place.
        /// </summary>
        private int _lastVisitedHardwareViewId;
        /// <summary>
        /// Cached result of GetAssetSystemType, cleared by OnSystemTypeChanged.
        /// </summary>
        private AssetType _assetSystemType;

        private HardwareViewManager _viewManager;
        /// <summary>
        /// Created on first use for the asset's system type, which costs a database round trip in
        /// GetAssetSystemType; OnSystemTypeChanged nulls the field so the next access builds a
        /// manager for the new type.
        /// </summary>
        private HardwareViewManager ViewManager
        {
            get
            {
                if(_viewManager == null)
                {
                    _viewManager = new HardwareViewManager(GetAssetSystemType());
                }
                return _viewManager;
            }
        }

        /// <summary>
        /// Background for read-only cells in treeList_NodeCellStyle; the same RGB 238,238,238 is
        /// used for the tree's empty area and grid lines in InitializeComponent.
        /// </summary>
        private Color MediumGrey = Color.FromArgb(238, 238, 238);
        private BrariVanTabPage _tabPage = null;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private BrariVanLabeledComboBox auditDateComboBox;
        private BrariVanTreeList treeList;
        private TableLayoutOrganizer tableLayoutOrganizer1;
        private TreeListColumn nameTreeListColumn;
        private TreeListColumn descriptionTreeListColumn;
        private TreeListColumn statusTreeListColumn;
        private RepositoryItemComboBox statusRepositoryItemComboBox;
        private System.Windows.Forms.BindingSource auditCollectionBindingSource;
        private BrariVanContextMenuStrip categoryContextMenuStrip;
        private BrariVanContextMenuStrip statusContextMenuStrip;
        private RepositoryItemTextEdit repositoryItemTextEdit;
        private BrariVanToolStripMenuItem resumeUpdatesToolStripMenuItem;
        private BrariVanToolStripMenuItem transferToTrackedItemsToolStripMenuItem;
        private BrariVanToolStripMenuItem promoteToAssetToolStripMenuItem;
        private System.Windows.Forms.ImageList imageList;
        private BrariVanLabel helpLabel;
        private BrariVanToolStripMenuItem editViewToolStripMenuItem;
        private BrariVanToolStripMenuItem deleteViewToolStripMenuItem;
        private BrariVanLabeledButtonEdit viewButtonEdit;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private BrariVanToolStripMenuItem systemViewsToolStripMenuItem;
        private BrariVanToolStripMenuItem sharedViewsToolStripMenuItem;
        private BrariVanToolStripMenuItem createViewToolStripMenuItem;
        protected BrariVanContextMenuStrip viewManagementContextMenu;
        private BrariVanCheckBox ScheduledAuditEligibleCheckBox;
        private System.Windows.Forms.BindingSource assetBindingSource;


        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="parentBrariVanForm">Parent <see cref="BrariVanForm"/> for this control.</param>
        public HardwarePanel(BrariVanForm parentBrariVanForm) : base(parentBrariVanForm)
        {
            // The designer controls must exist before the two setup methods assign metadata ids to
            // their menu items.
            this.InitializeComponent();
            SetupViewFilterMenu();      
            InitializeContextMenu();
        }

        /// <summary>
        /// Declared with new, so it hides the base Dispose and runs only when called through a
        /// HardwarePanel reference; after the base disposal it drops the selected audit and the
        /// saved view states.
        /// </summary>
        public new void Dispose()
        {
            base.Dispose();
            _selectedAudit = null;
            if(_treeListViewStates != null)
            {
                _treeListViewStates.Clear();
                _treeListViewStates = null;
            }
        }

        /// <summary>
        /// The tab name and metadata id both come from the constants above and identify this panel
        /// through ITabPanel.
        /// </summary>
        public string TabPanelName
        {
            get { return TabName; }
        }

        /// <summary>
        /// MetadataId used to identify the tab
        /// </summary>
        public int MetadataId
        {
            get { return TabMetadataId; }
        }

        /// <summary>
        /// Version
        /// </summary>
        public int Version
        {
            get { return 0; }
        }

        /// <summary>
        /// License item name
        /// </summary>
        public LicenseItemName LicenseItemName
        {
            get { return null; }
        }

        /// <summary>
        /// The <see cref="BrariVanTabPage"/> this panel belongs to
        /// </summary>
        public BrariVanTabPage TabPage
        {
            get { return _tabPage; }
            set { _tabPage = value; }
        }

        #region IPersistComponentSettings Members

        /// <summary>
        /// Created on first access with an empty key, matching the empty SettingsKey reported
        /// below.
        /// </summary>
        private HardwarePanelSettings UserSettings
        {
            get
            {
                if(_userSettings == null)
                {
                    _userSettings = new HardwarePanelSettings(this, "");
                }
                    return _userSettings;
            }
        }

        /// <summary>
        /// Always returns true; assigned values are discarded.
        /// </summary>
        public bool SaveSettings
        {
            get
            {
                return true;
            }
            set
            {

            }
        }

        /// <summary>
        /// Always returns an empty key; assigned values are discarded.
        /// </summary>
        public string SettingsKey
        {
            get
            {
                return "";
            }
            set
            {

            }
        }

        /// <summary>
        /// Skipped at design time so the designer does not read user settings. At run time it only
        /// copies the last visited view id, which InitializeHardwareViews uses later.
        /// </summary>
        public void LoadComponentSettings()
        {
            if (System.ComponentModel.LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                _lastVisitedHardwareViewId = UserSettings.LastVisitedHardwareViewId;
            }
        }

        public void ResetComponentSettings()
        {
            UserSettings.Reset();
        } 

        /// <summary>
        /// Stores the active view's id only when a view manager already exists. Reading ActiveView
        /// through the lazy property would otherwise create a manager and query the database during
        /// disposal.
        /// </summary>
        public void SaveComponentSettings()
        {
            if (_viewManager != null)
            {
                UserSettings.LastVisitedHardwareViewId = ActiveView.Id;
            }
            UserSettings.Save();
        }


        /// <summary>
        /// Gives each view-management menu item its metadata id through the base panel's
        /// SetMetadataId.
        /// </summary>
        private void SetupViewFilterMenu()
        {
            SetMetadataId(createViewToolStripMenuItem, 610);
            SetMetadataId(editViewToolStripMenuItem, 611);
            SetMetadataId(deleteViewToolStripMenuItem, 612);
            SetMetadataId(systemViewsToolStripMenuItem, 646);
            SetMetadataId(sharedViewsToolStripMenuItem, 647);
        }


        #endregion
        #endregion

        /// <summary>
        /// The form's editable object cast to Asset; an object of any other type throws
        /// InvalidCastException here.
        /// </summary>
        private Asset Asset
        {
            get
            {
                return (Asset)ParentBrariVanForm.EditableObject;
            }
        }

        /// <summary>
        /// Created on first access, so reads still get a map after Dispose has nulled the field.
        /// </summary>
        private Dictionary<int, TreeListViewState> TreeListViewStates
        {
            get
            {
                if (_treeListViewStates == null)
                {
                    _treeListViewStates = new Dictionary<int, TreeListViewState>();
                }
                return _treeListViewStates;
            }
        }

        /// <summary>
        /// Hooks the tree's validation events before binding. ValidateNode and BeforeFocusNode both
        /// reuse ValidatePropertyValue, and InvalidNodeException is told to ignore failures, so the
        /// column error set by ValidatePropertyValue is the feedback the user sees.
        /// </summary>
        protected override void PreBindPanelToData()
        {
            this.treeList.ValidateNode += new ValidateNodeEventHandler(treeList_ValidateNode);
            this.treeList.InvalidNodeException += new InvalidNodeExceptionEventHandler(treeList_InvalidNodeException);
            this.treeList.BeforeFocusNode += new BeforeFocusNodeEventHandler(treeList_BeforeFocusNode);
        }

        /// <summary>
        /// Keeps focus on the old node while it holds an unconfirmed edit that does not parse for
        /// its data type; with no pending edit, focus moves freely.
        /// </summary>
        private void treeList_BeforeFocusNode(object sender, BeforeFocusNodeEventArgs e)
        {
            if (_cellValueChanged && !ValidatePropertyValue(e.OldNode))
            {
                e.CanFocus = false;
            }
        }

        private void treeList_InvalidNodeException(object sender, InvalidNodeExceptionEventArgs e)
        {
            e.ExceptionMode = ExceptionMode.Ignore;
        }

        private void treeList_ValidateNode(object sender, ValidateNodeEventArgs e)
        {
            e.Valid = ValidatePropertyValue(e.Node);
        }

        /// <summary>
        /// The order matters. Views come first because the view selector and the tree read
        /// ActiveView, and InitializeHardwareViews also creates the state entries that ExpandNodes
        /// indexes. The audit combo sets SelectedAudit before the tree reads the snapshot, images
        /// are loaded before the nodes that use their indexes, and _treeInitialized is set only
        /// after the first build.
        /// </summary>
        protected override void BindPanelToData()
        {
            InitializeHardwareViews();
            InitializeAuditDateComboBox();
            InitializeViewComboBox();
            InitializeImageList();
            InitializeTreeList();
            _treeInitialized = true;
            InitializeScheduledAuditEligibleCheckBox();
        }

        /// <summary>
        /// Returns false when the asset type has no system asset type.
        /// </summary>
        private bool IsAssetSystemAsset()
        {
            AssetType assetSystemType = GetAssetSystemType();
            return assetSystemType != null ? assetSystemType.IsSystemType : false;
        }

        /// <summary>
        /// Looks up the system asset type behind the asset's type once and caches it. The lookup
        /// uses a new session opened from the current credentials rather than the panel's parent
        /// session. The using block replaces dbSession with the connected session, which the
        /// finally block then closes.
        /// </summary>
        private AssetType GetAssetSystemType()
        {
            if(_assetSystemType != null)
            {
                return _assetSystemType;
            }

            DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (dbSession = dbSession.Connect())
                {
                    _assetSystemType = InventoryAddIn.Instance.InventoryModule.Service.Convert(dbSession, Asset.Type).SystemAssetType;
                }
            }
            finally
            {
                if (dbSession != null)
                {
                    dbSession.Close();
                }
            }
            return _assetSystemType;
        }

        /// <summary>
        /// Supplies the name used by BuildTree's Other, Printer and MemoryDevice checks; falls back
        /// to the asset's own type name when no system type exists.
        /// </summary>
        private string GetAssetSystemTypeString()
        {
            AssetType assetSystemType = GetAssetSystemType();
            return assetSystemType != null ? assetSystemType.Name : Asset.Type.Name;
        }

        /// <summary>
        /// Loads the views for the current system type and reactivates the view saved in settings.
        /// It replaces captions with localized text for views whose MetaDataId is not -1, then
        /// makes sure each view id has a state entry.
        /// </summary>
        private void InitializeHardwareViews()
        {
            ViewManager.LoadViews();

            foreach (HardwareView view in ViewManager.Views)
            {
                if (view.Id == _lastVisitedHardwareViewId)
                {
                    ViewManager.ActiveView = view;
                }

                if (view.MetaDataId != -1)
                {
                    view.ViewCaption = InventoryAddIn.Instance.Localizer.GetLabelLocalized(view.MetaDataId);
                }
            }


            InitializeTreeViewStates();
        }

        /// <summary>
        /// Adds a null entry only for ids not yet present, so saved states survive a reload;
        /// entries for views that are no longer loaded stay in the map.
        /// </summary>
        private void InitializeTreeViewStates()
        {
            foreach (HardwareView view in ViewManager.Views)
            {
                if (!TreeListViewStates.ContainsKey(view.Id))
                {
                    TreeListViewStates.Add(view.Id, null);
                }
            }
        }

        /// <summary>
        /// Setting an audit always clears the cached snapshot, even when the same audit is set
        /// again.
        /// </summary>
        private Audit SelectedAudit
        {
            get { return _selectedAudit; }
            set
            {
                _selectedAudit = value;
                _currentPropertySnapShot = null;
            }
        }

        /// <summary>
        /// Defaults to the first audit when none is selected, which requires Asset.Audits to be
        /// non-empty. The snapshot is loaded through the parent session only once per selected
        /// audit; BuildTree and BuildPropertyTree call this for every node, so the cache keeps a
        /// tree build to one service call.
        /// </summary>
        protected PropertySnapShot GetCurrentPropertySnapShot()
        {
            if (SelectedAudit == null)
            {
                SelectedAudit = Asset.Audits[0];
            }

            if (_currentPropertySnapShot == null)
            {
                using (DBSession dbSession = ParentDBSession.Connect())
                {
                    _currentPropertySnapShot = InventoryAddIn.Instance.InventoryModule.Service.GetPropertySnapShot(dbSession, SelectedAudit);
                }
            }
            return _currentPropertySnapShot;
        }
        
        /// <summary>
        /// Fills the audit combo from Asset.Audits and selects the first entry, which
        /// IsMostRecentAudit treats as the editable one. With no audits, nothing is selected and
        /// SelectedAudit keeps its previous value.
        /// </summary>
        private void InitializeAuditDateComboBox()
        {
            auditCollectionBindingSource.DataSource = Asset.Audits;
            auditDateComboBox.DataSource = auditCollectionBindingSource;

            if (Asset.Audits.Count > 0)
            {
                auditDateComboBox.SelectedItem = Asset.Audits[0];
                SelectedAudit = Asset.Audits[0];
            }
        }

        /// <summary>
        /// The checks run in order and the first match wins. An unlicensed feature hides the box; a
        /// non-computer asset, a read-only form or missing Audit execute permission leave it
        /// visible but disabled. The asset is bound to the box only for computers, so for other
        /// assets the box shows no asset data.
        /// </summary>
        private void InitializeScheduledAuditEligibleCheckBox()
        {
            if(!TDE.Licensing.IsItemLicensed(LicenseItemName.ScheduleAudits))
            {
                ScheduledAuditEligibleCheckBox.Visible = false;
                return;
            }

            if(Asset.IsComputer)
            {
                assetBindingSource.DataSource = Asset;
            }
            else
            {
                ScheduledAuditEligibleCheckBox.Enabled = false;
                return;
            }

            if(ParentBrariVanForm.ReadOnly)
            {
                ScheduledAuditEligibleCheckBox.Enabled = false;
                return;
            }
            
            if(!TDE.Security.IsAuthorizedForExecution(InventorySecurableOperations.Audit))
            {
                ScheduledAuditEligibleCheckBox.Enabled = false;
                return;
            }

            ScheduledAuditEligibleCheckBox.Enabled = true;
        }

        /// <summary>
        /// Rebuilds the whole tree in unbound mode for the active view and the selected audit. It
        /// clears the data source and nodes, allows edits in the value column only on a writable
        /// form, then adds one subtree per top-level component that the view displays. Expansion is
        /// restored in the finally block before EndUpdate.
        /// </summary>
        private void InitializeTreeList()
        {
            treeList.BeginUpdate();
            try
            {
                treeList.DataSource = null;
                treeList.ClearNodes();
                descriptionTreeListColumn.OptionsColumn.AllowEdit = !ParentBrariVanForm.ReadOnly;
                treeList.BeginUnboundLoad();

                using (DBSession dbSession = ParentDBSession.Connect())
                {
                    // Every component definition of the system type is returned; only those
                    // without a parent start a subtree, and BuildTree descends into the rest.
                    AssetComponentDefinitionCollection assetComponents = InventoryAddIn.Instance.InventoryModule.Service.GetComponentsBySystemAssetTypeId(dbSession, GetAssetSystemType().Id);
                    foreach (AssetComponentDefinition assetComponent in assetComponents)
                    {
                        if (assetComponent.Parent == null)
                        {
                            // View paths start at XtraTreeListView and add one segment per
                            // component and property; a root Drive component, for example, is
                            // checked as XtraTreeListView/Drive.
                            string xpath = "XtraTreeListView/" + assetComponent.Name;
                            if (ActiveView.ShouldDisplayNode(xpath))
                            {
                                BuildTree(assetComponent, null, xpath);
                            }
                        }
                    }
                }

                treeList.EndUnboundLoad();
            }
            finally
            {
                ExpandNodes();
                treeList.EndUpdate();
            }
        }

        /// <summary>
        /// Restores the active view's saved expansion. When the view has none yet, as after
        /// creating or editing a view, it expands every node instead.
        /// </summary>
        private void ExpandNodes()
        {
            TreeListViewState state = TreeListViewStates[ActiveView.Id];
            if (state == null)
            {
                TreeListOperation op = new TreeListExpandOperation();
                treeList.NodesIterator.DoOperation(op);
            }
            else
            {
                state.LoadState();
            }
        }

        /// <summary>
        /// Adds at most one node for a single-instance property. It scans the snapshot category
        /// named by the property's component for the first item that holds the property with the
        /// same system asset type id, and stops there. The node is editable only on the most recent
        /// audit. If the lookup throws, for example because the snapshot has no such category, no
        /// node is added.
        /// </summary>
        private void BuildPropertyTree(AssetPropertyDefinition propertyDefinition, TreeListNode parentNode, string xpath)
        {
            try
            {
                string itemXpath = xpath + "/" + propertyDefinition.Description;
                if (ActiveView.ShouldDisplayNode(itemXpath))
                {
                    PropertySnapShot snapShot = GetCurrentPropertySnapShot();
                    PropertyCategory category = snapShot[propertyDefinition.ComponentDefinition.Name];
                    foreach (PropertyCategoryItem categoryItem in category)
                    {
                        if (categoryItem.ContainsProperty(propertyDefinition.Description))
                        {
                            PropertyValue pv = categoryItem[propertyDefinition.Description];
                            if (pv.SystemAssetTypeId == propertyDefinition.ComponentDefinition.SystemAssetTypeId)
                            {
                                TreeListNode treeNode = treeList.AppendNode(new object[] { propertyDefinition.LocalizedDescription, GetPropertyValueWithUnit(pv), ChangeStatusToString(pv.ChangeStatus) }, parentNode);
                                HardwareNodeData nodeData = new HardwareNodeData();
                                nodeData.PropertyValue = pv;
                                nodeData.Editable = IsMostRecentAudit();
                                nodeData.Expanded = ActiveView.ShouldExpandNode(itemXpath);
                                treeNode.Tag = nodeData;
                                treeNode.SelectImageIndex = treeNode.ImageIndex = -1;
                                break;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Index 0 is the first audit in Asset.Audits and is selected by default; the code treats
        /// it as the latest audit and the only editable one.
        /// </summary>
        private bool IsMostRecentAudit()
        {
            return (auditDateComboBox.SelectedIndex == 0);
        }


        /// <summary>
        /// Joins the localized label of each flag set in changeStatus, in the order New, Deleted,
        /// Modified, UserModified, separated by commas without spaces. For New | Modified the
        /// result is the New label, a comma, then the Modified label; with no flags set it returns
        /// an empty string.
        /// </summary>
        private string ChangeStatusToString(ChangeStatus changeStatus)
        {

            StringBuilder sb = new StringBuilder("");
            if ((((int)changeStatus) & ((int)ChangeStatus.New)) == (int)ChangeStatus.New)
            {
                if (!string.IsNullOrEmpty(sb.ToString()))
                    sb.Append(",");
                sb.Append(InventoryAddIn.Instance.Localizer.GetLabelLocalized(597));
            }
            if ((((int)changeStatus) & ((int)ChangeStatus.Deleted)) == (int)ChangeStatus.Deleted)
            {
                if (!string.IsNullOrEmpty(sb.ToString()))
                    sb.Append(",");
                sb.Append(InventoryAddIn.Instance.Localizer.GetLabelLocalized(598));
            }
            if ((((int)changeStatus) & ((int)ChangeStatus.Modified)) == (int)ChangeStatus.Modified)
            {
                if (!String.IsNullOrEmpty(sb.ToString()))
                    sb.Append(",");
                sb.Append(InventoryAddIn.Instance.Localizer.GetLabelLocalized(599));
            }
            if ((((int)changeStatus) & ((int)ChangeStatus.UserModified)) == (int)ChangeStatus.UserModified)
            {
                if (!String.IsNullOrEmpty(sb.ToString()))
                    sb.Append(",");
                sb.Append(InventoryAddIn.Instance.Localizer.GetLabelLocalized(600));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Adds a category node for the component when the snapshot has that category, fills it in
        /// one of two ways, then recurses into the sub-components whose path the view displays. A
        /// component absent from the snapshot produces no node, and its sub-components are skipped
        /// too. A wait cursor is shown for the whole call and released in finally.
        /// </summary>
        private void BuildTree(AssetComponentDefinition assetComponent, TreeListNode parentNode, string xpath)
        {
            WaitCursor wait = new WaitCursor();
            try
            {
                PropertySnapShot snapShot = GetCurrentPropertySnapShot();
                if (snapShot != null)
                {
                    if (snapShot.ContainsCategory(assetComponent.Name))
                    {
                        PropertyCategory category = snapShot[assetComponent.Name];

                        TreeListNode categoryNode = treeList.AppendNode(new object[] { assetComponent.LocalizedName, "", ChangeStatusToString(category.ChangeStatus) }, parentNode);
                        HardwareNodeData categoryNodeData = new HardwareNodeData();
                        categoryNodeData.PropertyCategory = category;
                        categoryNodeData.Editable = false;
                        categoryNodeData.Expanded = ActiveView.ShouldExpandNode(xpath);
                        categoryNode.Tag = categoryNodeData;

                        // Category nodes and their item nodes use the image chosen by component
                        // name; property nodes use -1, meaning no image.
                        categoryNode.ImageIndex = categoryNode.SelectImageIndex = HardwareViewImageListHelper.GetImageIndex(assetComponent.Name);

                        // These are the multi-instance categories: each category item gets its own
                        // child node, labelled by its key property, with all of its properties
                        // below it. Other, Printer and MemoryDevice count as multi-instance only
                        // when the asset's system type has a different name, so an asset that is
                        // itself a printer shows its Printer category through the single-instance
                        // branch. All name comparisons ignore case.
                        if (String.Compare(assetComponent.Name, Category.Drive.ToString(), true) == 0 ||
                            String.Compare(assetComponent.Name, Category.HotFix.ToString(), true) == 0 ||
                            String.Compare(assetComponent.Name, Category.Port.ToString(), true) == 0 ||
                            String.Compare(assetComponent.Name, Category.PhysicalDrive.ToString(), true) == 0 ||
                            String.Compare(assetComponent.Name, Category.USB.ToString(), true) == 0 ||
                            (String.Compare(assetComponent.Name, Category.Other.ToString(), true) == 0 && String.Compare(GetAssetSystemTypeString(), Category.Other.ToString(), true) != 0) ||
                            (String.Compare(assetComponent.Name, Category.Printer.ToString(), true) == 0 && String.Compare(GetAssetSystemTypeString(), Category.Printer.ToString(), true) != 0) ||
                            (String.Compare(assetComponent.Name, Category.MemoryDevice.ToString(), true) == 0 && String.Compare(GetAssetSystemTypeString(), Category.MemoryDevice.ToString(), true) != 0) ||
                            String.Compare(assetComponent.Name, Category.Monitor.ToString(), true) == 0 ||
                            String.Compare(assetComponent.Name, Category.NIC.ToString(), true) == 0 ||
                            String.Compare(assetComponent.Name, Category.MACAddress.ToString(), true) == 0 || String.Compare(assetComponent.Name, Category.IPAddress.ToString(), true) == 0 ||
                            String.Compare(assetComponent.Name, Category.Interface.ToString(), true) == 0)
                        {
                            for (int categoryItemIndex = 0; categoryItemIndex < category.ItemCount; categoryItemIndex++)
                            {
                                PropertyCategoryItem categoryItem = category[categoryItemIndex];

                                // Items with no key property are left out of the tree, as are keys
                                // that belong to another system asset type.
                                PropertyValue keyValue = GetCategoryKeyPropertyValue(categoryItem);

                                if (keyValue != null)
                                {
                                    if (keyValue.SystemAssetTypeId == assetComponent.SystemAssetTypeId)
                                    {
                                        // The item node shows the key's raw value and the item's
                                        // own change status. It carries both the key and the item,
                                        // so the context menu can transfer or promote it and
                                        // UpdateChangeStatus can refresh its status.
                                        TreeListNode categoryItemNode = treeList.AppendNode(new object[] { keyValue.Value, "", ChangeStatusToString(categoryItem.ChangeStatus) }, categoryNode);
                                        HardwareNodeData nodeData = new HardwareNodeData();
                                        nodeData.Editable = false;
                                        nodeData.Expanded = categoryNodeData.Expanded;
                                        nodeData.PropertyValue = keyValue;
                                        nodeData.PropertyCategoryItem = categoryItem;
                                        categoryItemNode.Tag = nodeData;

                                        categoryItemNode.ImageIndex = categoryItemNode.SelectImageIndex = HardwareViewImageListHelper.GetImageIndex(assetComponent.Name);

                                        foreach (PropertyValue pv in categoryItem)
                                        {
                                            // Property paths extend the category path, not an item
                                            // path, so one view setting applies to that property
                                            // in every item.
                                            string itemXpath = xpath + "/" + pv.AssetPropertyDefinition.Description;
                                            if (ActiveView.ShouldDisplayNode(itemXpath))
                                            {
                                                TreeListNode propertyNode = treeList.AppendNode(new object[] { pv.AssetPropertyDefinition.LocalizedDescription, GetPropertyValueWithUnit(pv), ChangeStatusToString(pv.ChangeStatus) }, categoryItemNode);
                                                HardwareNodeData propNodeData = new HardwareNodeData();
                                                propNodeData.PropertyValue = pv;

                                                // Property values are editable only while the first,
                                                // latest audit is selected; older audits are
                                                // read-only.
                                                if (IsMostRecentAudit())
                                                {
                                                    propNodeData.Editable = true;
                                                }
                                                else
                                                {
                                                    propNodeData.Editable = false;
                                                }
                                                propNodeData.Expanded = ActiveView.ShouldExpandNode(itemXpath);
                                                propertyNode.Tag = propNodeData;

                                                propertyNode.ImageIndex = propertyNode.SelectImageIndex = -1;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // These are the single-instance categories. The key property's value
                            // is stored on the category node so the context menu can act on it,
                            // and lookup failures are ignored. Every property definition is then
                            // passed to BuildPropertyTree, which applies the view filter itself.
                            foreach (AssetPropertyDefinition apd in assetComponent.AssetPropertyDefinitions)
                            {
                                if (apd.IsPropertyComponentDefinitionKey)
                                {
                                    try
                                    {
                                        categoryNodeData.PropertyValue = snapShot[apd.ComponentDefinition.Name][apd.Description];
                                    }
                                    catch
                                    {
                                    }
                                }
                                BuildPropertyTree(apd, categoryNode, xpath);

                            }
                        }

                        // get sub components
                        if (assetComponent.ComponentDefinitions.Count > 0)
                        {
                            foreach (AssetComponentDefinition subComponent in assetComponent.ComponentDefinitions)
                            {
                                // Sub-component paths extend the parent's path by the
                                // sub-component's name, for example XtraTreeListView/Drive plus
                                // one more segment.
                                string itemXpath = xpath + "/" + subComponent.Name;
                                if (ActiveView.ShouldDisplayNode(itemXpath))
                                {
                                    BuildTree(subComponent, categoryNode, itemXpath);
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                if (wait != null)
                {
                    wait.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns the first value in the item whose definition is marked as the component key, or
        /// null when no value is.
        /// </summary>
        private PropertyValue GetCategoryKeyPropertyValue(PropertyCategoryItem pci)
        {
            PropertyValue key = null;
            foreach (PropertyValue pv in pci)
            {
                if (pv.AssetPropertyDefinition.IsPropertyComponentDefinitionKey)
                {
                    key = pv;
                    break;
                }
            }
            return key;
        }

        /// <summary>
        /// Formats a stored value for display according to its property's data type. A null value
        /// or null text gives an empty string; size, speed and resolution types go through
        /// NumericValueFormatter; strings and unknown types pass through unchanged.
        /// </summary>
        protected string GetPropertyValueWithUnit(PropertyValue pv)
        {
            string value = string.Empty;

            if (pv == null || pv.Value == null)
            {
                return value;
            }

            switch (pv.AssetPropertyDefinition.PropertyDataType)
            {
                case AssetPropertyDataType.String:
                    #region String Type
                    value = pv.Value;
                    #endregion
                    break;
                case AssetPropertyDataType.DriveSpaceNumber:
                    #region Drive Size Number
                    value = NumericValueFormatter.SizeWithUnits(pv.Value);
                    #endregion
                    break;
                case AssetPropertyDataType.MemorySpaceNumber:
                    #region Memory Size Number
                    value = NumericValueFormatter.SizeWithUnits(pv.Value);
                    #endregion
                    break;
                case AssetPropertyDataType.ProcessSpeedNumber:
                    #region Processor Speed Number
                    value = NumericValueFormatter.SpeedWithUnits(pv.Value);
                    #endregion
                    break;
                case AssetPropertyDataType.NetworkSpeedNumber:
                    #region Network Speed Number
                    value = NumericValueFormatter.NetworkSpeedWithUnits(pv.Value);
                    #endregion
                    break;
                case AssetPropertyDataType.PrinterSpeedNumber:
                    #region Printer Speed
                    value = NumericValueFormatter.PrinterSpeedWithUnits(pv.Value);
                    #endregion
                    break;
                case AssetPropertyDataType.PrinterResolutionNumber:
                    #region Printer Resolution
                    value = NumericValueFormatter.PrinterResolutionWithUnits(pv.Value);
                    #endregion
                    break;
                case AssetPropertyDataType.TimeInterval:
                    #region Time
                    try
                    {
                        // The seconds are split into days, hours, minutes and seconds, each
                        // followed by its localized unit label; 90061 gives 1 day, 1 hour, 1
                        // minute and 1 second. A value that is not an Int32 is logged and shown
                        // unformatted.
                        int totalTimeInSecond = Convert.ToInt32(pv.Value);
                        TimeSpan t = new TimeSpan(0, 0, totalTimeInSecond);
                        value = string.Format("{0} {1} {2} {3} {4} {5} {6} {7}"
                            , t.Days, //DayPluralizedText
                            InventoryAddIn.Instance.Localizer.GetLabelLocalized(791),
                            t.Hours, //HourPluralizedText
                            InventoryAddIn.Instance.Localizer.GetLabelLocalized(792),
                            t.Minutes,   //MinutePluralizedText
                            InventoryAddIn.Instance.Localizer.GetLabelLocalized(793),
                            t.Seconds, //SecondPluralizedText
                            InventoryAddIn.Instance.Localizer.GetLabelLocalized(794));
                    }
                    catch (Exception e)
                    {
                        Log.Warn(e);
                        value = pv.Value;
                    }
                    #endregion
                    break;
                case AssetPropertyDataType.YesNoBoolean:
                    #region Boolean
                    {
                        // The yes and no labels are localized, then passed to BooleanFormatter
                        // with an empty format string.
                        string yesString = InventoryAddIn.Instance.Localizer.GetLabelLocalized(591);
                        string noString = InventoryAddIn.Instance.Localizer.GetLabelLocalized(592);
                        BooleanFormatter formatter = new BooleanFormatter(yesString, noString);
                        value = formatter.Format("", pv.Value, null);
                    }
                    #endregion
                    break;
                case AssetPropertyDataType.IntegerNumber:
                    #region Integer
                    try
                    {
                        // Empty values and values that Convert.ToInt32 rejects are shown as "0";
                        // valid ones are normalized, so "007" is shown as "7".
                        if (ValueUtility.IsEmptyOrNullString(pv.Value))
                        {
                            value = ZeroValue;
                        }
                        else
                        {
                            value = (Convert.ToInt32(pv.Value)).ToString();
                        }
                    }
                    catch (Exception)
                    {
                        value = ZeroValue;
                    }
                    #endregion
                    break;
                default:
                    #region Default
                    value = pv.Value;
                    #endregion
                    break;
            }
            return value;
        }

        /// <summary>
        /// Builds a resource key from the property name and returns its localized text; for Name
        /// the key is TechConsole.Inv.Asset.HWProp.Name.Label.
        /// </summary>
        private string GetPropertyDisplayText(string text)
        {
            string propertyMD = "TechConsole.Inv.Asset." + "HWProp." + text + ".Label";
            return InventoryAddIn.Instance.Localizer.GetResourceString(propertyMD);
        }

        /// <summary>
        /// Shows the active view's caption on the view selector, whose text editor is disabled in
        /// the designer.
        /// </summary>
        private void InitializeViewComboBox()
        {
            viewButtonEdit.Text = ActiveView.ViewCaption;
        }

        /// <summary>
        /// Fills imageList through the helper; the tree's SelectImageList points at this list, so
        /// node image indexes refer to it.
        /// </summary>
        private void InitializeImageList()
        {
            HardwareViewImageListHelper.InitializeImageList(imageList);
        }

        /// <summary>
        /// Assigns metadata ids to the hardware and status context menu items.
        /// </summary>
        private void InitializeContextMenu()
        {
            SetMetadataId(transferToTrackedItemsToolStripMenuItem, 100);
            SetMetadataId(promoteToAssetToolStripMenuItem, 101);
            SetMetadataId(resumeUpdatesToolStripMenuItem, 105);     
        }

        /// <summary>
        /// Computer, HotFix, MACAddress, IPAddress, Network and Other components cannot be
        /// promoted; any other name can. Names are compared without case.
        /// </summary>
        private bool IsHardwarePromotable(string type)
        {
            bool bReturn = true;
            if (String.Compare(Category.Computer.ToString(), type, true) == 0 ||
                String.Compare(Category.HotFix.ToString(), type, true) == 0 ||
                String.Compare(Category.MACAddress.ToString(), type, true) == 0 ||
                String.Compare(Category.IPAddress.ToString(), type, true) == 0 ||
                String.Compare(Category.Network.ToString(), type, true) == 0 ||
                String.Compare(Category.Other.ToString(), type, true) == 0)
            {
                bReturn = false;
            }
            return bReturn;
        }

        /// <summary>
        /// HotFix, Network and IPAddress components cannot be transferred; any other name can.
        /// Names are compared without case.
        /// </summary>
        private bool IsHardwareTransferrable(string type)
        {
            bool bReturn = true;
            if (String.Compare(Category.HotFix.ToString(), type, true) == 0 || String.Compare(Category.Network.ToString(), type, true) == 0 || String.Compare(Category.IPAddress.ToString(), type, true) == 0)
            {
                bReturn = false;
            }
            return bReturn;
        }

        /// <summary>
        /// Returns null when the service throws ObjectNotFoundException, so a missing product can
        /// be created; every other exception propagates.
        /// </summary>
        private Product GetProduct(DBSession dbSession, string productName, string productType)
        {
            Product product = null;
            try
            {
                product = InventoryAddIn.Instance.InventoryModule.Service.GetProduct(dbSession, productName, productType);
            }
            catch (Exception exception)
            {
                if (exception is ObjectNotFoundException)
                {
                    product = null;
                }
                else
                {
                    throw;
                }
            }
            return product;
        }

        /// <summary>
        /// Shown instead of a transfer or promotion while the form has unsaved changes.
        /// </summary>
        private void ShowMustSaveAssetBeforePromotingOrTransferringDialog()
        {
            InventoryAddIn.Instance.ShowDialog(1240,
                1239, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Refuses to run while the form would prompt to save. Otherwise it checks that the value
        /// is non-empty and that the service accepts it for transfer, and names the missing
        /// attribute if not. It then makes sure a product named after the component exists and
        /// performs the transfer. Any exception, including one from DoTransfer and its dialog, is
        /// rethrown wrapped in an ApplicationErrorException.
        /// </summary>
        private void TransferHardwareToTrackedItem(DBSession dbSession, Asset asset, Asset destAsset, PropertyValue pv, bool editTrackedItem)
        {
            try
            {
                if(ParentBrariVanForm.ShouldPromptToSave(/* shouldAdvanceTab = */true))
                {
                    ShowMustSaveAssetBeforePromotingOrTransferringDialog();
                }
                else
                {
                    string componentDefinitionName = pv.AssetPropertyDefinition.ComponentDefinition.LocalizedName;
                    bool valid = false;

                    if (!string.IsNullOrEmpty(pv.Value))
                    {
                        valid = InventoryAddIn.Instance.InventoryModule.Service.CanHardwareBeTransferedToItem(asset, pv.AssetPropertyDefinition, pv.Value);
                    }

                    if (!valid)
                    {
                        string requiredKeyPropertyName = GetRequiredHardwareAttributeName(pv);
                        TDE.ShowErrorDialog(InventoryModuleErrorCode.RequiredHardwareAttributeForTransferNotFound, componentDefinitionName, GetPropertyDisplayText(requiredKeyPropertyName));
                    }
                    else
                    {
                        // The product is looked up by the name the service derives and by the
                        // component's localized name as product type. CreateProduct commits a new
                        // product in its own session before the transfer runs on the caller's
                        // session.
                        string productName = InventoryAddIn.Instance.InventoryModule.Service.GetProductNameForComponent(pv);
                        Product product = GetProduct(dbSession, productName, componentDefinitionName);
                        if (product == null)
                        {
                            CreateProduct(productName, componentDefinitionName);
                        }

                        DoTransfer(dbSession, asset, destAsset, pv, editTrackedItem);
                    }
                }
            }
            catch (Exception exception)
            {
                throw new ApplicationErrorException(exception, InventoryModuleErrorCode.TransferHardwareToTrackedItems);
            }
        }

        /// <summary>
        /// For a Computer component whose value is present, the missing attribute is reported as
        /// Name; otherwise it is the property's own description. The result is passed to
        /// GetPropertyDisplayText.
        /// </summary>
        private string GetRequiredHardwareAttributeName(PropertyValue pv)
        {
            string requiredKeyPropertyName = null;
            AssetPropertyDefinition propertyDefinition = pv.AssetPropertyDefinition;
            if (IsComputerComponent(propertyDefinition) && !string.IsNullOrEmpty(pv.Value))
            {
                requiredKeyPropertyName = BrariVan.Application.Framework.WinForms.Properties.Name.ToString();
            }
            else
            {
                requiredKeyPropertyName = pv.AssetPropertyDefinition.Description;
            }
            return requiredKeyPropertyName;
        }

        /// <summary>
        /// Exact, case-sensitive match against the Computer category name.
        /// </summary>
        private static bool IsComputerComponent(AssetPropertyDefinition propertyDefinition)
        {
            return propertyDefinition.ComponentDefinition.Name.Equals(Category.Computer.ToString());
        }

        /// <summary>
        /// Creates and commits a product in a new session opened from the current credentials. The
        /// product type comes from the administration cache by name; when the cache has none, a new
        /// type info that carries only the name is attached.
        /// </summary>
        private void CreateProduct(string productName, string productType)
        {
            DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (dbSession.Connect())
                {
                    Product product = new Product();
                    product.SummaryInfo.Name = productName;
                    ProductTypeInfo productTypeInfo = AdministrationAddIn.Instance.DataCache.ProductTypeInfos[productType];
                    if (productTypeInfo == null)
                    {
                        productTypeInfo = new ProductTypeInfo();
                        productTypeInfo.Name = productType;
                    }

                    product.SummaryInfo.Type = productTypeInfo;
                    InventoryAddIn.Instance.InventoryModule.Service.PersistProduct(dbSession, product);
                    dbSession.SaveChanges();
                }
            }
            finally
            {
                if (dbSession != null)
                {
                    dbSession.Close();
                }
            }
        }

        /// <summary>
        /// Asks the service to move the hardware into an item. With editTrackedItem the user
        /// reviews the item in TrackedItemDialog: OK shows the status message and raises
        /// HardwareTransferedToTrackedItem, while any other result, or a dialog failure that leaves
        /// the result at Cancel, removes the item from the asset's items again. Without
        /// editTrackedItem the event is raised directly. The status message appears only when the
        /// event has subscribers.
        /// </summary>
        private void DoTransfer(DBSession dbSession, Asset asset, Asset destAsset, PropertyValue pv, bool editTrackedItem)
        {
            Item item = InventoryAddIn.Instance.InventoryModule.Service.TransferHardwareToItem(dbSession, asset, destAsset, pv.AssetPropertyDefinition, pv.Value);
            if (editTrackedItem)
            {
                DialogResult newItemResult = DialogResult.Cancel;
                try
                {
                    TrackedItemDialog tiDialog = new TrackedItemDialog(dbSession, item, false);
                    tiDialog.IgnoreExistingDuplicateSerialNumber = false;
                    newItemResult = tiDialog.ShowDialog(this);
                }
                catch (Exception exception)
                {
                    throw new ApplicationErrorException(exception, InventoryModuleErrorCode.OpenTrackedItem);
                }
                finally
                {
                    if (newItemResult == DialogResult.OK)
                    {
                        if (HardwareTransferedToTrackedItem != null)
                        {
                            string transferStatusBarMsg = InventoryAddIn.Instance.Localizer.GetLabelLocalized(TransferredHardwareToTrackedItemsStatusbarId);
                            ShowStatus(transferStatusBarMsg);
                            HardwareTransferedToTrackedItem(this, new EventArgs());
                        }
                    }
                    else
                    {
                        Asset.Items.Remove(item);
                    }
                }
            }
            else
            {
                if (HardwareTransferedToTrackedItem != null)
                {
                    HardwareTransferedToTrackedItem(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Commits a pending edit on editNode. When there is no edit, or the text does not
        /// validate, it returns without clearing the flag, so the edit stays pending. Audited
        /// assets ask the user first; others accept silently. On Yes the text becomes a sticky
        /// value, statuses are refreshed and the form is marked dirty; on No the cell gets the
        /// stored value back.
        /// </summary>
        private void ConfirmChange(TreeListNode editNode)
        {
            if (editNode != null && editNode.Tag != null)
            {
                if (!_cellValueChanged || !ValidatePropertyValue(editNode))
                {
                    return;
                }

                PropertyValue pvThis = ((HardwareNodeData)editNode.Tag).PropertyValue;
                PropertyValue parentPropertyValue = null;
                if (editNode.ParentNode != null)
                {
                    // Every node carries a HardwareNodeData, so the parent's value is the item key
                    // or category key it was built with; it is null for a category node whose key
                    // was not found.
                    parentPropertyValue = ((HardwareNodeData)editNode.ParentNode.Tag).PropertyValue;
                }

                string title = InventoryAddIn.Instance.Localizer.GetLabelLocalized(594);
                string message = InventoryAddIn.Instance.Localizer.GetLabelLocalized(593);
                DialogResult result = DialogResult.Yes;
                if (IsAuditedAsset())
                {
                    result = TDE.ShowDialog(message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                }

                if (result == DialogResult.Yes)
                {
                    string value = editNode.GetDisplayText(Column_descriptionTreeListColumn);
                    // Values with Id 0 skip the service round trip. Others also get the sticky
                    // value on an edit copy that the service loads in the context of the selected
                    // audit.
                    if (pvThis.Id != 0)
                    {
                        //Add audit context to property value
                        using (DBSession dbSession = ParentDBSession.Connect())
                        {
                            PropertyValue pv = InventoryAddIn.Instance.InventoryModule.Service.GetPropertyValueForEdit(dbSession, SelectedAudit, pvThis.Id);
                            pv.StickyValue(value, parentPropertyValue);
                        }
                    }

                    pvThis.StickyValue(value, parentPropertyValue);
                    UpdateChangeStatus(editNode, pvThis);

                    if (ParentBrariVanForm != null)
                    {
                        ParentBrariVanForm.IsDirty = true;
                    }
                }
                else
                {
                    editNode.SetValue(descriptionTreeListColumn, pvThis.Value);
                }
                // Cleared only after the prompt, whether the user accepted the change or not.
                _cellValueChanged = false;
            }
        }

        /// <summary>
        /// More than one audit always counts as audited; a single audit counts only when its
        /// License field is 1; no audits count as not audited.
        /// </summary>
        private bool IsAuditedAsset()
        {
            if (Asset.Audits.Count > 1)
            {
                return true;
            }
            else if (Asset.Audits.Count == 1)
            {
                if (Asset.Audits[0].License == 1)
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Parses the cell's display text according to the property's data type. Drive and memory
        /// sizes must convert to Double, time intervals and integers to Int32, and other types are
        /// accepted as typed. The localized message, with the property description in {0}, becomes
        /// the value column's error, and an empty message clears it. For an integer property "12"
        /// passes and "12a" gives the integer message.
        /// </summary>
        private bool ValidatePropertyValue(TreeListNode editNode)
        {
            bool valid = true;

            PropertyValue pvThis = ((HardwareNodeData)editNode.Tag).PropertyValue;
            string value = editNode.GetDisplayText(Column_descriptionTreeListColumn);
            string errorMessage = string.Empty;
            string attributeName = ((HardwareNodeData)editNode.Tag).PropertyValue.AssetPropertyDefinition.LocalizedDescription;

            switch (pvThis.AssetPropertyDefinition.PropertyDataType)
            {
                    #region StringCase
                case AssetPropertyDataType.String:
                    break;
                #endregion

                #region DriveSpaceCase
                case AssetPropertyDataType.DriveSpaceNumber:
                    try
                    {
                        System.Convert.ToDouble(value);
                    }
                    catch (Exception)
                    {
                        errorMessage = InventoryAddIn.Instance.Localizer.GetLocalizedString(ValueMustBeDriveSpaceInBytesErrorMessageMetadataId, LocalizerDataType.Resource, "{0}");
                    }
                    break;
                #endregion

                #region MemorySpaceCase
                case AssetPropertyDataType.MemorySpaceNumber:
                    try
                    {
                        System.Convert.ToDouble(value);
                    }
                    catch (Exception)
                    {
                        errorMessage = InventoryAddIn.Instance.Localizer.GetLocalizedString(ValueMustBeMemorySpaceInBytesErrorMessageMetadataId, LocalizerDataType.Resource, "{0}");
                    }
                    break;
                #endregion

                #region TimeCase
                case AssetPropertyDataType.TimeInterval:
                    try
                    {
                        System.Convert.ToInt32(value);
                    }
                    catch (Exception)
                    {
                        errorMessage = InventoryAddIn.Instance.Localizer.GetLocalizedString(ValueMustBeNumericValueInSecondsErrorMessageMetdataId, LocalizerDataType.Resource, "{0}");
                    }
                    break;
                #endregion

                #region ProcessorSpeedCase
                case AssetPropertyDataType.ProcessSpeedNumber:
                    break;
                #endregion

                #region BooleanCase
                case AssetPropertyDataType.YesNoBoolean:
                    break;
                #endregion

                #region IntegerCase
                case AssetPropertyDataType.IntegerNumber:
                    try
                    {
                        System.Convert.ToInt32(value);
                    }
                    catch (Exception)
                    {
                        errorMessage = InventoryAddIn.Instance.Localizer.GetLocalizedString(ValueMustBeIntErrorMessageMetadataId, LocalizerDataType.Resource, "{0}");
                    }
                    break;
                    #endregion
            }
            if (!string.IsNullOrEmpty(errorMessage))
            {
                errorMessage = string.Format(errorMessage, attributeName);
            }
            treeList.SetColumnError(descriptionTreeListColumn, errorMessage);
            return string.IsNullOrEmpty(errorMessage);
        }

        /// <summary>
        /// Shows the edited value's new status, then walks every ancestor up to the root and
        /// refreshes each from the category item or category it carries, since one property change
        /// can change their statuses. Ancestors that carry neither keep their text.
        /// </summary>
        private void UpdateChangeStatus(TreeListNode editNode, PropertyValue propertyValue)
        {
            editNode.SetValue(statusTreeListColumn, ChangeStatusToString(propertyValue.ChangeStatus));

            TreeListNode parentNode = editNode.ParentNode;
            while (parentNode != null)
            {
                PropertyCategoryItem pci = ((HardwareNodeData)parentNode.Tag).PropertyCategoryItem;
                if (pci != null)
                {
                    parentNode.SetValue(statusTreeListColumn, ChangeStatusToString(pci.ChangeStatus));
                }
                PropertyCategory pc = ((HardwareNodeData)parentNode.Tag).PropertyCategory;
                if (pc != null)
                {
                    parentNode.SetValue(statusTreeListColumn, ChangeStatusToString(pc.ChangeStatus));
                }
                parentNode = parentNode.ParentNode;
            }
        }


        /// <summary>
        /// Toggles the view menu: pressing while it is open just closes it. Otherwise the menu is
        /// rebuilt and opened directly below the button, at least as wide as the button. Failures
        /// are rethrown wrapped as SelectHardwareView errors.
        /// </summary>
        private void DropDownViewMenu()
        {
            try
            {
                if (viewManagementContextMenu.Visible)
                {
                    viewManagementContextMenu.Close();
                    return;
                }

                // The button's location is in its parent's coordinates, so the point is converted
                // through the parent before Show.
                Point point = new Point(viewButtonEdit.Location.X, viewButtonEdit.Location.Y + viewButtonEdit.Height);
                viewManagementContextMenu.MinimumSize = new Size(viewButtonEdit.Width, 0);
                BuildViewMenu();
                viewManagementContextMenu.Show(viewButtonEdit.Parent.PointToScreen(point));
            }
            catch (Exception exception)
            {
                throw new ApplicationErrorException(exception, InventoryModuleErrorCode.SelectHardwareView);
            }
        }


        /// <summary>
        /// Rebuilds the view menu from ViewManager.Views. System and shared views go into their
        /// submenus, other views are listed at the bottom after a single separator, and the active
        /// view is checked. Each item's Tag holds its view for ViewSelected.
        /// </summary>
        private void BuildViewMenu()
        {
            //clear previous menu
            systemViewsToolStripMenuItem.DropDownItems.Clear();
            sharedViewsToolStripMenuItem.DropDownItems.Clear();

            // When the button is wider than the menu items, the fixed items are set to the button
            // width minus 2; otherwise they size themselves.
            if(viewButtonEdit.Width > editViewToolStripMenuItem.Width)
            {
                editViewToolStripMenuItem.AutoSize = false;
                editViewToolStripMenuItem.Width = viewButtonEdit.Width - 2;
                deleteViewToolStripMenuItem.AutoSize = false;
                deleteViewToolStripMenuItem.Width = viewButtonEdit.Width - 2;
                createViewToolStripMenuItem.AutoSize = false;
                createViewToolStripMenuItem.Width = viewButtonEdit.Width - 2;
                systemViewsToolStripMenuItem.AutoSize = false;
                systemViewsToolStripMenuItem.Width = viewButtonEdit.Width - 2;
                sharedViewsToolStripMenuItem.AutoSize = false;
                sharedViewsToolStripMenuItem.Width = viewButtonEdit.Width - 2;
            }
            else
            {
                editViewToolStripMenuItem.AutoSize = true;
                deleteViewToolStripMenuItem.AutoSize = true;
                createViewToolStripMenuItem.AutoSize = true;
                systemViewsToolStripMenuItem.AutoSize = true;
                sharedViewsToolStripMenuItem.AutoSize = true;
            }

            // Removes every item after the Shared Views entry, that is, the separator and the
            // views added by the previous build. With create, edit, delete, separator, system,
            // shared, separator and two views, startIdx is 5 and indexes 8, 7 and 6 are removed,
            // from the end so the remaining indexes stay valid.
            int startIdx = viewManagementContextMenu.Items.IndexOf(sharedViewsToolStripMenuItem);
            for(int i = viewManagementContextMenu.Items.Count -1; i > startIdx; i--)
            {
                viewManagementContextMenu.Items.RemoveAt(i);
            }

            ToolStripSeparator sep = null;

            foreach (HardwareView view in ViewManager.Views)
            {
                ToolStripMenuItem menuItem = new ToolStripMenuItem(view.ViewCaption, null, new EventHandler(ViewSelected));
                menuItem.Tag = view;
                menuItem.Checked = (view == ActiveView);
                menuItem.Name = view.Name;

                if (view.Type == ViewType.System)
                {
                    systemViewsToolStripMenuItem.DropDownItems.Add(menuItem);
                    continue;
                }
                if (view.Type == ViewType.Shared)
                {
                    sharedViewsToolStripMenuItem.DropDownItems.Add(menuItem);
                    continue;
                }

                if (sep == null)
                {
                    sep = new ToolStripSeparator();
                    viewManagementContextMenu.Items.Add(sep);
                }

                if (viewButtonEdit.Width > editViewToolStripMenuItem.Width)
                {
                    menuItem.AutoSize = false;
                    menuItem.Width = viewButtonEdit.Width - 2;
                }
                else
                {
                    menuItem.AutoSize = true;
                }

                viewManagementContextMenu.Items.Add(menuItem);
            }

            // An empty submenu is disabled rather than hidden.
            systemViewsToolStripMenuItem.Enabled = systemViewsToolStripMenuItem.DropDownItems.Count > 0;
            sharedViewsToolStripMenuItem.Enabled = sharedViewsToolStripMenuItem.DropDownItems.Count > 0;
        }


        /// <summary>
        /// Passes through to the view manager; reading it creates the manager on first use.
        /// </summary>
        private HardwareView ActiveView 
        {
            get 
            {
                return ViewManager.ActiveView;
            }
            set
            {
                ViewManager.ActiveView = value;
            }
        }

        /// <summary>
        /// Save the Key Levels which are Expanded / Colapsed, to the views state object
        /// </summary>
        private void SaveTreeListViewState()
        {
            // Makes sure the active view has a state object bound to treeList, creating one for a
            // missing or null entry.
            TreeListViewState state = null;
            if (TreeListViewStates.ContainsKey(ActiveView.Id))
            {
                state = TreeListViewStates[ActiveView.Id];
                if (state == null)
                {
                    state = new TreeListViewState(treeList);
                    TreeListViewStates[ActiveView.Id] = state;
                }
            }
            else
            {
                state = new TreeListViewState(treeList);
                TreeListViewStates.Add(ActiveView.Id, state);
            }

            // Saves only when the tree has depth: two or more roots, or one root with children. A
            // tree that is empty or holds a single bare root keeps any previously saved state
            // rather than overwriting it.
            if ((treeList.Nodes.Count > 1) || (treeList.Nodes.Count == 1 && treeList.Nodes[0].Nodes.Count > 0))
            {
                state.SaveState();
            }
        }


        #region EventHandlers


        /// <summary>
        /// Rebuilds the tree for a newly picked audit. Events raised before the first build are
        /// ignored, and so is a pick whose audit date equals the current one. The current view's
        /// expansion is saved before the rebuild so ExpandNodes can restore it. Failures are
        /// rethrown wrapped as SelectHardwareAuditDate errors.
        /// </summary>
        private void auditDateComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (_treeInitialized)
                {
                    Audit audit = (auditDateComboBox.SelectedItem as Audit);
                    if (audit == null) return;

                    if (audit.AuditDate == SelectedAudit.AuditDate) return;

                    // The setter drops the snapshot cache, so the rebuild loads the new audit's
                    // values.
                    SelectedAudit = audit;
                    SaveTreeListViewState();


                    InitializeTreeList();
                }
            }
            catch (Exception exception)
            {
                throw new ApplicationErrorException(exception, InventoryModuleErrorCode.SelectHardwareAuditDate);
            }
        }

        /// <summary>
        /// Occurs when a new view is selected
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void ViewSelected(object sender, EventArgs e)
        {
            // Hides the menu and processes pending messages so the menu disappears before the slow
            // rebuild starts.
            viewManagementContextMenu.Hide();
            System.Windows.Forms.Application.DoEvents();

            using (WaitCursor wait = new WaitCursor())
            {
                if (sender is ToolStripMenuItem)
                {
                    HardwareView view = (HardwareView)((ToolStripMenuItem)sender).Tag;
                    if (ActiveView != view)
                    {
                        // Saved before ActiveView changes, because SaveTreeListViewState keys the
                        // state by the active view's id.
                        SaveTreeListViewState();

                        ActiveView = view;

                        viewButtonEdit.Text = view.ViewCaption;
                        InitializeTreeList();
                    }
                }
            }
        }

        /// <summary>
        /// Paints every non-editable row in MediumGrey with normal window text, so the grey rows
        /// are exactly the ones whose editor treList_ShowingEditor refuses.
        /// </summary>
        private void treeList_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            if (!((HardwareNodeData)e.Node.Tag).Editable)
            {
                e.Appearance.BackColor = MediumGrey;
                e.Appearance.ForeColor = Color.FromKnownColor(KnownColor.WindowText);
            }
        }

        /// <summary>
        /// Marks a pending edit; ConfirmChange, BeforeFocusNode and Validating act only while this
        /// flag is set.
        /// </summary>
        private void treeList_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            _cellValueChanged = true;
        }

        /// <summary>
        /// Cancels the in-place editor for non-editable nodes; the designer also blocks editing in
        /// the name and status columns.
        /// </summary>
        private void treeList_ShowingEditor(object sender, CancelEventArgs e)
        {
            if (!((HardwareNodeData)treeList.FocusedNode.Tag).Editable)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Handles mouse clicks on cells. A plain right click on a non-editable node that carries a
        /// value opens the hardware menu. A left click on the status or name column of an editable
        /// node confirms a pending edit. On the status column with no pending edit, a value whose
        /// status is exactly UserModified opens the Resume Updates menu on writable forms.
        /// </summary>
        private void treeList_MouseUp(object sender, MouseEventArgs e)
        {

            TreeList tree = sender as TreeList;
            Point ptClient = tree.PointToClient(Control.MousePosition);
            TreeListHitInfo hit = tree.CalcHitInfo(ptClient);

            if (hit.HitInfoType == HitInfoType.Cell)
            {
                // This was added because sometimes a mouse up event will set the previously focused node  
                tree.FocusedNode = hit.Node; // instead of the one that is being right clicked on.

                // The tree state must be Regular, so right clicks during editing or other tree
                // operations are ignored.
                if (e.Button == MouseButtons.Right && Control.ModifierKeys == Keys.None && tree.State == TreeListState.Regular)
                {
                    HardwareNodeData nodeData = hit.Node.Tag as HardwareNodeData;

                    if (nodeData != null && !nodeData.Editable && nodeData.PropertyValue != null)
                    {
                        categoryContextMenuStrip.Show(Control.MousePosition);
                        // Transfer needs EditAsset execute permission and Promote needs AddAsset;
                        // both also need a writable form, the latest audit, and a component type
                        // that passes IsHardwareTransferrable or IsHardwarePromotable.
                        transferToTrackedItemsToolStripMenuItem.Enabled = !ParentBrariVanForm.ReadOnly && IsMostRecentAudit() &&
                            TDE.Security.IsAuthorized(TDE.Credentials, InventorySecurableOperations.EditAsset, SecurableOperationPermission.Execute) &&
                            IsHardwareTransferrable(nodeData.PropertyValue.AssetPropertyDefinition.ComponentDefinition.Name);
                        promoteToAssetToolStripMenuItem.Enabled = !ParentBrariVanForm.ReadOnly && IsMostRecentAudit() &&
                            TDE.Security.IsAuthorized(TDE.Credentials, InventorySecurableOperations.AddAsset, SecurableOperationPermission.Execute) &&
                            IsHardwarePromotable(nodeData.PropertyValue.AssetPropertyDefinition.ComponentDefinition.Name);
                    }
                }
                else if (e.Button == MouseButtons.Left)
                {
                    if (String.Compare(hit.Column.FieldName, Column_statusTreeListColumn) == 0 && ((HardwareNodeData)hit.Node.Tag).Editable)
                    {
                        if (_cellValueChanged)
                        {
                            ConfirmChange(treeList.FocusedNode);
                        }
                        else
                        {
                            // Tests equality rather than a flag, so a value whose status combines
                            // UserModified with another flag does not get the menu.
                            if (((HardwareNodeData)hit.Node.Tag).PropertyValue.ChangeStatus == ChangeStatus.UserModified && !ParentBrariVanForm.ReadOnly)
                            {
                                statusContextMenuStrip.Show(Control.MousePosition);
                                statusContextMenuStrip.Enabled = true;
                            }
                        }
                    }
                    else if (String.Compare(hit.Column.FieldName, Column_nameTreeListColumn) == 0 && ((HardwareNodeData)hit.Node.Tag).Editable && _cellValueChanged)
                    {
                        ConfirmChange(treeList.FocusedNode);
                    }
                }
            }
        }

        /// <summary>
        /// Suppresses the tree's built-in context menu; the panel shows its own menus from MouseUp.
        /// </summary>
        private void treeList_ShowTreeListMenu(object sender, TreeListMenuEventArgs e)
        {
            e.Allow = false;
        }

        /// <summary>
        /// Transfers the focused node's value on the parent session, with no destination asset, and
        /// lets the user edit the resulting item.
        /// </summary>
        private void transferToTrackedItemsMenuItem_Click(object sender, EventArgs e)
        {
            using (DBSession dbSession = ParentDBSession.Connect())
            {
                PropertyValue pv = ((HardwareNodeData)treeList.FocusedNode.Tag).PropertyValue;
                TransferHardwareToTrackedItem(dbSession, Asset, null, pv, true);
            }
        }

        /// <summary>
        /// Promotes the focused node's hardware value to a new asset. The form must be saved first
        /// and the value must be non-empty. After the user picks an asset type, a new session
        /// promotes the hardware, transfers it into the promoted asset without the item dialog,
        /// commits, and opens the new asset. Failures are rethrown wrapped as PromoteHardware
        /// errors.
        /// </summary>
        private void promoteToAssetMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if(ParentBrariVanForm.ShouldPromptToSave(/* shouldAdvanceTab = */true))
                {
                    ShowMustSaveAssetBeforePromotingOrTransferringDialog();
                }
                else
                {
                    PropertyValue pv = ((HardwareNodeData)treeList.FocusedNode.Tag).PropertyValue;

                    if (ValueUtility.IsEmptyOrNullString(pv.Value))
                    {
                        TDE.ShowErrorDialog(InventoryModuleErrorCode.RequiredHardwareAttributeForPromoteNotFound, pv.AssetPropertyDefinition.ComponentDefinition.LocalizedName, pv.AssetPropertyDefinition.LocalizedDescription);
                    }
                    else
                    {
                        DialogResult assetTypeDialogReturnValue = DialogResult.None;
                        AssetTypeSelectionDialog assetTypeDialog;
                        using (WaitCursor wait = new WaitCursor())
                        {
                            assetTypeDialog = new AssetTypeSelectionDialog(AssetTypeSelectionMode.PromotingHardware, pv.Value);
                            assetTypeDialogReturnValue = assetTypeDialog.ShowDialog(ParentBrariVanForm);
                        }

                        // Repaints the form after the modal dialog closes and before any further
                        // work.
                        ParentBrariVanForm.Refresh();

                        if (assetTypeDialogReturnValue == DialogResult.OK)
                        {
                            using (WaitCursor wait = new WaitCursor())
                            {
                                AssetType selectedSystemType = assetTypeDialog.AssetType;
                                DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
                                try
                                {
                                    using (dbSession.Connect())
                                    {
                                        Asset promotedAsset = InventoryAddIn.Instance.InventoryModule.Service.PromoteHardwareToAsset(dbSession, Asset, pv.AssetPropertyDefinition, pv.Value, selectedSystemType);
                                        // The transfer runs inside the promotion's session, and
                                        // SaveChanges is called once, after both the promotion and
                                        // the transfer.
                                        TransferHardwareToTrackedItem(dbSession, Asset, promotedAsset, pv, false);
                                        dbSession.SaveChanges();
                                        InventoryAddIn.Instance.InventoryModule.OpenAsset(promotedAsset.Id);
                                        string promotedHardwareStatusbarMsg = InventoryAddIn.Instance.Localizer.GetLabelLocalized(PromotedHardwareStatusbarId);
                                        ShowStatus(promotedHardwareStatusbarMsg);
                                    }
                                }
                                finally
                                {
                                    if (dbSession != null)
                                    {
                                        dbSession.Close();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                throw new ApplicationErrorException(exception, InventoryModuleErrorCode.PromoteHardware);
            }
        }

        /// <summary>
        /// After a Yes, clears the sticky user value from the focused node's value and, for values
        /// with a nonzero Id, from an edit copy loaded for the selected audit. It then refreshes
        /// statuses up the tree and marks the form dirty.
        /// </summary>
        private void resumeUpdatesMenuItem_Click(object sender, EventArgs e)
        {
            string title = InventoryAddIn.Instance.Localizer.GetLabelLocalized(596);
            string message = InventoryAddIn.Instance.Localizer.GetLabelLocalized(595);
            DialogResult result = TDE.ShowDialog(message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            if (result == DialogResult.Yes)
            {
                PropertyValue pvThis = ((HardwareNodeData)treeList.FocusedNode.Tag).PropertyValue;
                if (pvThis.Id != 0)
                {
                    using (BrariVan.Core.DataAccess.DBSession dbSession = ParentDBSession.Connect())
                    {
                        PropertyValue pv = InventoryAddIn.Instance.InventoryModule.Service.GetPropertyValueForEdit(dbSession, SelectedAudit, pvThis.Id);
                        pv.UnStickyValue();
                    }
                }
                pvThis.UnStickyValue();
                UpdateChangeStatus(treeList.FocusedNode, pvThis);

                if (ParentBrariVanForm != null)
                {
                    ParentBrariVanForm.IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Leaving a node commits its pending edit; ConfirmChange does nothing when there is none.
        /// </summary>
        private void treeList_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            ConfirmChange(e.OldNode);
        }

        /// <summary>
        /// Enter or Tab commits a pending edit when the hit test at the current mouse position
        /// falls on a value cell; the column name is compared without case.
        /// </summary>
        private void treeList_KeyUp(object sender, KeyEventArgs e)
        {
            Point ptClient = this.treeList.PointToClient(Control.MousePosition);
            TreeListHitInfo hit = this.treeList.CalcHitInfo(ptClient);

            if (hit.HitInfoType == HitInfoType.Cell)
            {
                if (String.Compare(hit.Column.FieldName, Column_descriptionTreeListColumn, true) == 0 && _cellValueChanged)
                {
                    if (Keys.Return == e.KeyCode || Keys.Tab == e.KeyCode)
                    {
                        ConfirmChange(this.treeList.FocusedNode);
                    }
                }
            }
        }

        /// <summary>
        /// After a view is added, its id gets an empty state entry so the first build expands every
        /// node. Dictionary.Add requires that id to be new to the map.
        /// </summary>
        private void createViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            viewManagementContextMenu.Hide();
            System.Windows.Forms.Application.DoEvents();

            if (ViewManager.AddView())
            {
                TreeListViewStates.Add(ActiveView.Id, null);
                InitializeViewComboBox();
                InitializeTreeList();
            }
        }

        /// <summary>
        /// An edited view's saved expansion is set to null, so the rebuilt tree starts fully
        /// expanded.
        /// </summary>
        private void editViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            viewManagementContextMenu.Hide();
            System.Windows.Forms.Application.DoEvents();

            if (ViewManager.EditView())
            {
                TreeListViewStates[ActiveView.Id] = null;
                InitializeViewComboBox();
                InitializeTreeList();
            }
        }

        /// <summary>
        /// Asks for confirmation, with the view caption filled into the localized message. The
        /// state entry is removed before deletion, and the selector and tree are refreshed only
        /// when DeleteView returns true.
        /// </summary>
        private void deleteViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            viewManagementContextMenu.Hide();
            System.Windows.Forms.Application.DoEvents();

            string message = string.Format(InventoryAddIn.Instance.Localizer[640], ActiveView.ViewCaption);
            if (TDE.ShowDialog(message, InventoryAddIn.Instance.Localizer[639], MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                TreeListViewStates.Remove(ActiveView.Id);
                if (ViewManager.DeleteView())
                {
                    InitializeViewComboBox();    
                    InitializeTreeList();
                }
            }
        }

        /// <summary>
        /// System views can be neither edited nor deleted, so both items follow the same rule.
        /// </summary>
        private void viewManagementContextMenu_Opening(object sender, CancelEventArgs e)
        {
            editViewToolStripMenuItem.Enabled = ViewManager.ActiveView.Type != ViewType.System;
            deleteViewToolStripMenuItem.Enabled = editViewToolStripMenuItem.Enabled;
        }

        private void viewButtonEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            DropDownViewMenu();
        }

        /// <summary>
        /// Enter opens the view menu, as the drop-down button does; the designer attaches this
        /// handler to both the editor and its Properties.
        /// </summary>
        private void viewButtonEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                DropDownViewMenu();
            }
        }

        /// <summary>
        /// A plain Left or Right key in the value editor clears any text selection; with Shift or
        /// another modifier held, the selection is kept.
        /// </summary>
        private void respositoryItemTextEdit_KeyUp(object sender, KeyEventArgs e)
        {
            TextEdit textEdit = (TextEdit)sender;
            if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
            {
                if (Control.ModifierKeys == Keys.None)
                {
                    textEdit.DeselectAll();
                    e.Handled = true;
                }
            }
        }


        /// <summary>
        /// When the tree loses focus with a pending edit, a valid value is committed, and an
        /// invalid one cancels the focus change so the user stays in the cell.
        /// </summary>
        private void treeList_Validating(object sender, CancelEventArgs e)
        {
            if (treeList.FocusedNode != null && _cellValueChanged)
            {
                if (ValidatePropertyValue(treeList.FocusedNode))
                {
                    ConfirmChange(treeList.FocusedNode);
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Rebuilds the panel for a new system type. Both caches are cleared first so views and
        /// component definitions reload for the new type. _treeInitialized is lowered so
        /// re-selecting the first audit does not start an early rebuild. The asset's snapshots are
        /// reset before the tree is rebuilt.
        /// </summary>
        internal void OnSystemTypeChanged()
        {
            _assetSystemType = null;
            _viewManager = null;
            _treeInitialized = false;
            InitializeHardwareViews();
            InitializeViewComboBox();
            if (Asset.Audits.Count > 0)
            {
                auditDateComboBox.SelectedItem = Asset.Audits[0];
                SelectedAudit = Asset.Audits[0];
                Asset.ResetPropertySnapShots();
            }

            InitializeImageList();
            InitializeTreeList();
            _treeInitialized = true;
            InitializeScheduledAuditEligibleCheckBox();
        }

        /// <summary>
        /// Saves settings first while the application is running, so the last visited view is kept,
        /// then disposes the designer components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (TDE.IsRunning)
            {
                this.SaveComponentSettings();
            }

            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Builds the layout: a two-column table with the audit combo and view selector on top, the
        /// scheduled-audit check box below them, the tree filling the third row and the help label
        /// at the bottom. The tree has name, value and status columns whose field names equal the
        /// Column_ constants, and only the value column allows editing. Event handlers and the
        /// metadata ids for menus and controls are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            MetadataLinkableContainer createViewMetadata = new MetadataLinkableContainer();
            MetadataLinkableContainer editViewMetadata = new MetadataLinkableContainer();
            MetadataLinkableContainer deleteViewMetadata = new MetadataLinkableContainer();
            MetadataLinkableContainer systemViewsMetadata = new MetadataLinkableContainer();
            MetadataLinkableContainer sharedViewsMetadata = new MetadataLinkableContainer();
            MetadataLinkableContainer transferToTrackedItemsMetadata = new MetadataLinkableContainer();
            MetadataLinkableContainer promoteToAssetMetadata = new MetadataLinkableContainer();
            MetadataLinkableContainer resumeUpdatesMetadata = new MetadataLinkableContainer();
            MetadataLeaf auditDateComboBoxMetadata = new MetadataLeaf();
            MetadataLeaf helpLabelMetadata = new MetadataLeaf();
            MetadataLeaf viewButtonEditMetadata = new MetadataLeaf();
            MetadataLeaf scheduledAuditEligibleCheckBoxMetadata = new MetadataLeaf();
            this.createViewToolStripMenuItem = new BrariVanToolStripMenuItem();
            this.editViewToolStripMenuItem = new BrariVanToolStripMenuItem();
            this.deleteViewToolStripMenuItem = new BrariVanToolStripMenuItem();
            this.systemViewsToolStripMenuItem = new BrariVanToolStripMenuItem();
            this.sharedViewsToolStripMenuItem = new BrariVanToolStripMenuItem();
            this.transferToTrackedItemsToolStripMenuItem = new BrariVanToolStripMenuItem();
            this.promoteToAssetToolStripMenuItem = new BrariVanToolStripMenuItem();
            this.resumeUpdatesToolStripMenuItem = new BrariVanToolStripMenuItem();
            this.auditDateComboBox = new BrariVanLabeledComboBox();
            this.helpLabel = new BrariVanLabel();
            this.viewButtonEdit = new BrariVanLabeledButtonEdit();
            this.ScheduledAuditEligibleCheckBox = new BrariVanCheckBox();
            this.assetBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.viewManagementContextMenu = new BrariVanContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.auditCollectionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.treeList = new BrariVanTreeList();
            this.nameTreeListColumn = new TreeListColumn();
            this.descriptionTreeListColumn = new TreeListColumn();
            this.repositoryItemTextEdit = new RepositoryItemTextEdit();
            this.statusTreeListColumn = new TreeListColumn();
            this.statusRepositoryItemComboBox = new RepositoryItemComboBox();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.categoryContextMenuStrip = new BrariVanContextMenuStrip(this.components);
            this.tableLayoutOrganizer1 = new TableLayoutOrganizer(this.components);
            this.statusContextMenuStrip = new BrariVanContextMenuStrip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.viewButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.assetBindingSource)).BeginInit();
            this.viewManagementContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.auditCollectionBindingSource)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusRepositoryItemComboBox)).BeginInit();
            this.categoryContextMenuStrip.SuspendLayout();
            this.statusContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // createViewToolStripMenuItem
            // 
            this.createViewToolStripMenuItem.AutoSize = false;
            this.createViewToolStripMenuItem.Name = "createViewToolStripMenuItem";
            this.createViewToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.createViewToolStripMenuItem.Text = "Create new view...";
            this.createViewToolStripMenuItem.Click += new System.EventHandler(this.createViewToolStripMenuItem_Click);
            // 
            // editViewToolStripMenuItem
            // 
            this.editViewToolStripMenuItem.Name = "editViewToolStripMenuItem";
            this.editViewToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.editViewToolStripMenuItem.Text = "Edit view...";
            this.editViewToolStripMenuItem.Click += new System.EventHandler(this.editViewToolStripMenuItem_Click);
            // 
            // deleteViewToolStripMenuItem
            // 
            this.deleteViewToolStripMenuItem.Name = "deleteViewToolStripMenuItem";
            this.deleteViewToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.deleteViewToolStripMenuItem.Text = "Delete view...";
            this.deleteViewToolStripMenuItem.Click += new System.EventHandler(this.deleteViewToolStripMenuItem_Click);
            // 
            // systemViewsToolStripMenuItem
            // 
            this.systemViewsToolStripMenuItem.Name = "systemViewsToolStripMenuItem";
            this.systemViewsToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.systemViewsToolStripMenuItem.Text = "System Views...";
            // 
            // sharedViewsToolStripMenuItem
            // 
            this.sharedViewsToolStripMenuItem.Name = "sharedViewsToolStripMenuItem";
            this.sharedViewsToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.sharedViewsToolStripMenuItem.Text = "Shared Views...";
            // 
            // transferToTrackedItemsToolStripMenuItem
            // 
            this.transferToTrackedItemsToolStripMenuItem.Name = "transferToTrackedItemsToolStripMenuItem";
            this.transferToTrackedItemsToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.transferToTrackedItemsToolStripMenuItem.Text = "Transfer to Tracked Items";
            this.transferToTrackedItemsToolStripMenuItem.Click += new System.EventHandler(this.transferToTrackedItemsMenuItem_Click);
            // 
            // promoteToAssetToolStripMenuItem
            // 
            this.promoteToAssetToolStripMenuItem.Name = "promoteToAssetToolStripMenuItem";
            this.promoteToAssetToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.promoteToAssetToolStripMenuItem.Text = "Promote to Asset";
            this.promoteToAssetToolStripMenuItem.Click += new System.EventHandler(this.promoteToAssetMenuItem_Click);
            // 
            // resumeUpdatesToolStripMenuItem
            // 
            this.resumeUpdatesToolStripMenuItem.Name = "resumeUpdatesToolStripMenuItem";
            this.resumeUpdatesToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.resumeUpdatesToolStripMenuItem.Text = "Resume Updates";
            this.resumeUpdatesToolStripMenuItem.Click += new System.EventHandler(this.resumeUpdatesMenuItem_Click);
            // 
            // auditDateComboBox
            // 
            this.auditDateComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.auditDateComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.auditDateComboBox.AutoSize = true;
            this.auditDateComboBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.auditDateComboBox.Caption = "";
            this.auditDateComboBox.CausesDirty = false;
            this.auditDateComboBox.DataSource = null;
            this.auditDateComboBox.DisplayMember = "AuditDate";
            this.auditDateComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.auditDateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.auditDateComboBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.auditDateComboBox.FormKey = null;
            this.auditDateComboBox.HasPaddingForErrorIcon = false;
            this.auditDateComboBox.InheritReadOnly = false;
            this.auditDateComboBox.Location = new System.Drawing.Point(0, 0);
            this.auditDateComboBox.Margin = new System.Windows.Forms.Padding(0);
            this.auditDateComboBox.Name = "auditDateComboBox";
            this.auditDateComboBox.Size = new System.Drawing.Size(286, 39);
            this.auditDateComboBox.TabIndex = 0;
            this.auditDateComboBox.SelectedIndexChanged += new System.EventHandler(this.auditDateComboBox_SelectedIndexChanged);
            // 
            // helpLabel
            // 
            this.helpLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.helpLabel.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.helpLabel, 2);
            this.helpLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpLabel.IsRequired = false;
            this.helpLabel.Location = new System.Drawing.Point(0, 398);
            this.helpLabel.Margin = new System.Windows.Forms.Padding(0, 10, 5, 0);
            this.helpLabel.Name = "helpLabel";
            this.helpLabel.Size = new System.Drawing.Size(567, 13);
            this.helpLabel.TabIndex = 4;
            // 
            // viewButtonEdit
            // 
            this.viewButtonEdit.Caption = "";
            this.viewButtonEdit.CausesDirty = false;
            this.viewButtonEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewButtonEdit.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.viewButtonEdit.FormKey = null;
            this.viewButtonEdit.HasPaddingForErrorIcon = false;
            this.viewButtonEdit.InheritReadOnly = false;
            this.viewButtonEdit.Location = new System.Drawing.Point(301, 0);
            this.viewButtonEdit.Margin = new System.Windows.Forms.Padding(15, 0, 5, 0);
            this.viewButtonEdit.Name = "viewButtonEdit";
            this.viewButtonEdit.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.DropDown)});
            this.viewButtonEdit.Properties.HideSelection = false;
            this.viewButtonEdit.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.viewButtonEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.viewButtonEdit.Properties.KeyDown += new System.Windows.Forms.KeyEventHandler(this.viewButtonEdit_KeyDown);
            this.viewButtonEdit.Size = new System.Drawing.Size(266, 39);
            this.viewButtonEdit.TabIndex = 1;
            this.viewButtonEdit.ButtonClick += new System.EventHandler<ButtonPressedEventArgs>(this.viewButtonEdit_ButtonClick);
            this.viewButtonEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.viewButtonEdit_KeyDown);
            // 
            // ScheduledAuditEligibleCheckBox
            // 
            this.ScheduledAuditEligibleCheckBox.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.ScheduledAuditEligibleCheckBox, 2);
            this.ScheduledAuditEligibleCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.assetBindingSource, "IsScheduledAuditEligible", true));
            this.ScheduledAuditEligibleCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ScheduledAuditEligibleCheckBox.InheritReadOnly = false;
            this.ScheduledAuditEligibleCheckBox.Location = new System.Drawing.Point(0, 49);
            this.ScheduledAuditEligibleCheckBox.Margin = new System.Windows.Forms.Padding(0, 10, 5, 0);
            this.ScheduledAuditEligibleCheckBox.Name = "ScheduledAuditEligibleCheckBox";
            this.ScheduledAuditEligibleCheckBox.Size = new System.Drawing.Size(567, 17);
            this.ScheduledAuditEligibleCheckBox.TabIndex = 2;
            this.ScheduledAuditEligibleCheckBox.Text = "Include this asset in all scheduled audit operations.";
            this.ScheduledAuditEligibleCheckBox.UseVisualStyleBackColor = true;
            // 
            // assetBindingSource
            // 
            this.assetBindingSource.DataSource = typeof(Asset);
            // 
            // viewManagementContextMenu
            // 
            this.viewManagementContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createViewToolStripMenuItem,
            this.editViewToolStripMenuItem,
            this.deleteViewToolStripMenuItem,
            this.toolStripMenuItem1,
            this.systemViewsToolStripMenuItem,
            this.sharedViewsToolStripMenuItem});
            this.viewManagementContextMenu.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            createViewMetadata.ComponentName = null;
            createViewMetadata.Id = -1;
            createViewMetadata.ThisComponent = this.createViewToolStripMenuItem;
            editViewMetadata.ComponentName = null;
            editViewMetadata.Id = 611;
            editViewMetadata.ThisComponent = this.editViewToolStripMenuItem;
            deleteViewMetadata.ComponentName = null;
            deleteViewMetadata.Id = 612;
            deleteViewMetadata.ThisComponent = this.deleteViewToolStripMenuItem;
            systemViewsMetadata.ComponentName = null;
            systemViewsMetadata.Id = 646;
            systemViewsMetadata.ThisComponent = this.systemViewsToolStripMenuItem;
            sharedViewsMetadata.ComponentName = null;
            sharedViewsMetadata.Id = 647;
            sharedViewsMetadata.ThisComponent = this.sharedViewsToolStripMenuItem;
            this.viewManagementContextMenu.MetadataIds.Add(createViewMetadata);
            this.viewManagementContextMenu.MetadataIds.Add(editViewMetadata);
            this.viewManagementContextMenu.MetadataIds.Add(deleteViewMetadata);
            this.viewManagementContextMenu.MetadataIds.Add(systemViewsMetadata);
            this.viewManagementContextMenu.MetadataIds.Add(sharedViewsMetadata);
            this.viewManagementContextMenu.Name = "viewManagementContextMenu";
            this.viewManagementContextMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.viewManagementContextMenu.ShowCheckMargin = true;
            this.viewManagementContextMenu.ShowImageMargin = false;
            this.viewManagementContextMenu.Size = new System.Drawing.Size(179, 120);
            this.viewManagementContextMenu.Text = "Edit view";
            this.viewManagementContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.viewManagementContextMenu_Opening);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(175, 6);
            // 
            // auditCollectionBindingSource
            // 
            this.auditCollectionBindingSource.DataSource = typeof(AuditCollection);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.auditDateComboBox, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.treeList, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.helpLabel, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.viewButtonEdit, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.ScheduledAuditEligibleCheckBox, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(572, 411);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // treeList
            // 
            this.treeList.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.treeList.Appearance.Empty.Options.UseBackColor = true;
            this.treeList.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.treeList.Appearance.HorzLine.Options.UseBackColor = true;
            this.treeList.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.treeList.Appearance.VertLine.Options.UseBackColor = true;
            this.treeList.Columns.AddRange(new TreeListColumn[] {
            this.nameTreeListColumn,
            this.descriptionTreeListColumn,
            this.statusTreeListColumn});
            this.tableLayoutPanel1.SetColumnSpan(this.treeList, 2);
            this.treeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList.Location = new System.Drawing.Point(0, 76);
            this.treeList.Margin = new System.Windows.Forms.Padding(0, 10, 5, 0);
            this.treeList.Name = "treeList";
            this.treeList.OptionsBehavior.MoveOnEdit = false;
            this.treeList.OptionsMenu.EnableColumnMenu = false;
            this.treeList.OptionsMenu.EnableFooterMenu = false;
            this.treeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeList.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.treeList.OptionsView.ShowIndicator = false;
            this.treeList.RepositoryItems.AddRange(new RepositoryItem[] {
            this.statusRepositoryItemComboBox,
            this.repositoryItemTextEdit});
            this.treeList.SelectImageList = this.imageList;
            this.treeList.Size = new System.Drawing.Size(567, 312);
            this.treeList.TabIndex = 3;
            this.treeList.KeyUp += new System.Windows.Forms.KeyEventHandler(this.treeList_KeyUp);
            this.treeList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeList_MouseUp);
            this.treeList.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.treeList_ShowingEditor);
            this.treeList.FocusedNodeChanged += new FocusedNodeChangedEventHandler(this.treeList_FocusedNodeChanged);
            this.treeList.Validating += new System.ComponentModel.CancelEventHandler(this.treeList_Validating);
            this.treeList.CellValueChanged += new CellValueChangedEventHandler(this.treeList_CellValueChanged);
            this.treeList.ShowTreeListMenu += new TreeListMenuEventHandler(this.treeList_ShowTreeListMenu);
            this.treeList.NodeCellStyle += new GetCustomNodeCellStyleEventHandler(this.treeList_NodeCellStyle);
            // 
            // nameTreeListColumn
            // 
            this.nameTreeListColumn.FieldName = Column_nameTreeListColumn;
            this.nameTreeListColumn.MinWidth = 27;
            this.nameTreeListColumn.Name = Column_nameTreeListColumn;
            this.nameTreeListColumn.OptionsColumn.AllowEdit = false;
            this.nameTreeListColumn.OptionsColumn.AllowSort = false;
            this.nameTreeListColumn.Visible = true;
            this.nameTreeListColumn.VisibleIndex = 0;
            // 
            // descriptionTreeListColumn
            // 
            this.descriptionTreeListColumn.ColumnEdit = this.repositoryItemTextEdit;
            this.descriptionTreeListColumn.FieldName = Column_descriptionTreeListColumn;
            this.descriptionTreeListColumn.Name = Column_descriptionTreeListColumn;
            this.descriptionTreeListColumn.OptionsColumn.AllowSort = false;
            this.descriptionTreeListColumn.Visible = true;
            this.descriptionTreeListColumn.VisibleIndex = 1;
            this.descriptionTreeListColumn.Width = 150;
            // 
            // repositoryItemTextEdit
            // 
            this.repositoryItemTextEdit.AutoHeight = false;
            this.repositoryItemTextEdit.Name = "repositoryItemTextEdit";
            this.repositoryItemTextEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.respositoryItemTextEdit_KeyUp);
            // 
            // statusTreeListColumn
            // 
            this.statusTreeListColumn.AppearanceCell.Options.UseTextOptions = true;
            this.statusTreeListColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.statusTreeListColumn.FieldName = Column_statusTreeListColumn;
            this.statusTreeListColumn.Name = Column_statusTreeListColumn;
            this.statusTreeListColumn.OptionsColumn.AllowEdit = false;
            this.statusTreeListColumn.OptionsColumn.AllowSort = false;
            this.statusTreeListColumn.Visible = true;
            this.statusTreeListColumn.VisibleIndex = 2;
            this.statusTreeListColumn.Width = 20;
            // 
            // statusRepositoryItemComboBox
            // 
            this.statusRepositoryItemComboBox.AutoHeight = false;
            this.statusRepositoryItemComboBox.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.statusRepositoryItemComboBox.Name = "statusRepositoryItemComboBox";
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // categoryContextMenuStrip
            // 
            this.categoryContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.transferToTrackedItemsToolStripMenuItem,
            this.promoteToAssetToolStripMenuItem});
            transferToTrackedItemsMetadata.ComponentName = null;
            transferToTrackedItemsMetadata.Id = -1;
            transferToTrackedItemsMetadata.ThisComponent = this.transferToTrackedItemsToolStripMenuItem;
            promoteToAssetMetadata.ComponentName = null;
            promoteToAssetMetadata.Id = -1;
            promoteToAssetMetadata.ThisComponent = this.promoteToAssetToolStripMenuItem;
            this.categoryContextMenuStrip.MetadataIds.Add(transferToTrackedItemsMetadata);
            this.categoryContextMenuStrip.MetadataIds.Add(promoteToAssetMetadata);
            this.categoryContextMenuStrip.Name = "categoryContextMenuStrip";
            this.categoryContextMenuStrip.Size = new System.Drawing.Size(211, 48);
            // 
            // tableLayoutOrganizer1
            // 
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // statusContextMenuStrip
            // 
            this.statusContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.resumeUpdatesToolStripMenuItem});
            resumeUpdatesMetadata.ComponentName = null;
            resumeUpdatesMetadata.Id = -1;
            resumeUpdatesMetadata.ThisComponent = this.resumeUpdatesToolStripMenuItem;
            this.statusContextMenuStrip.MetadataIds.Add(resumeUpdatesMetadata);
            this.statusContextMenuStrip.Name = "statusContextMenuStrip";
            this.statusContextMenuStrip.Size = new System.Drawing.Size(167, 26);
            // 
            // HardwarePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            auditDateComboBoxMetadata.ComponentName = "BrariVanLabeledComboBox";
            auditDateComboBoxMetadata.Id = 14;
            auditDateComboBoxMetadata.ThisComponent = this.auditDateComboBox;
            helpLabelMetadata.ComponentName = "helpLabel";
            helpLabelMetadata.Id = 280;
            helpLabelMetadata.ThisComponent = this.helpLabel;
            viewButtonEditMetadata.ComponentName = "BrariVanLabeledButtonEdit";
            viewButtonEditMetadata.Id = 15;
            viewButtonEditMetadata.ThisComponent = this.viewButtonEdit;
            scheduledAuditEligibleCheckBoxMetadata.ComponentName = "ScheduledAuditEligibleCheckBox";
            scheduledAuditEligibleCheckBoxMetadata.Id = 6453;
            scheduledAuditEligibleCheckBoxMetadata.ThisComponent = this.ScheduledAuditEligibleCheckBox;
            this.MetadataIds.Add(auditDateComboBoxMetadata);
            this.MetadataIds.Add(helpLabelMetadata);
            this.MetadataIds.Add(viewButtonEditMetadata);
            this.MetadataIds.Add(scheduledAuditEligibleCheckBoxMetadata);
            this.Name = "HardwarePanel";
            this.Size = new System.Drawing.Size(572, 411);
            this.ConsolidateMetadataIds();
            ((System.ComponentModel.ISupportInitialize)(this.viewButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.assetBindingSource)).EndInit();
            this.viewManagementContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.auditCollectionBindingSource)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusRepositoryItemComboBox)).EndInit();
            this.categoryContextMenuStrip.ResumeLayout(false);
            this.statusContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
