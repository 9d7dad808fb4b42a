/*
 * Edits the header fields of the Asset held by the parent form: its type, identifier, associated
 * user, department, department number and location. Binding runs in three phases:
 * PreBindPanelToData captures the asset, detaches the selection handlers and subscribes to events;
 * BindPanelToData loads the lookup lists and then binds the asset; PostBindPanelToData reattaches
 * the handlers and configures the type combo and the user tooltip. Most controls are bound through
 * assetBindingSource, but the user picker is synced by hand and drives department and location
 * defaults. Handlers are detached around programmatic writes so that the cascading
 * department/department-number updates do not re-enter each other. OnAssetSave can veto a save
 * when the user declines a change of system asset type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Business.Inventory;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.Security;
using DepartmentNumberInfo = BrariVan.Core.BOM.Administration.DepartmentNumberInfo;
using LocationInfo = BrariVan.Core.BOM.Administration.LocationInfo;
using User = BrariVan.Core.BOM.Administration.User;
using UserInfo = BrariVan.Core.BOM.Administration.UserInfo;
using BrariVan.Utility.Common;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    public class HeaderSectionPanel : BrariVanPanel, ILocationAndDepartmentHandler
    {
        /// <summary>
        /// Title and message label ids passed to the localizer, plus the help context id, for the
        /// confirmation dialog in ShouldAllowAssetTypeChange.
        /// </summary>
        private const int ChangeSystemAssetTypeTitleMetadataId = 6450;
        private const int ChangeSystemAssetTypeMessageMetadataId = 6449;
        private const int ChangeSystemAssetTypeHelpContextId = 3011;

        /// <summary>
        /// Set true at the end of BindAsset; until then ChangeAssociatedUser ignores picker changes
        /// and BindAssetTypes leaves handler reconnection to PostBindPanelToData.
        /// </summary>
        private bool _isDoneBinding;
        private ComboBoxTextBoxIconHelper _assetTypeComboTextBox;
        private AssetTypeInfoCollection _assetTypeInfos;
        private DepartmentInfoCollection _departmentInfos;
        private DepartmentNumberInfoCollection _departmentNumberInfos;
        private LocationInfoCollection _locationInfos;
        private Asset _asset;
        private string _defaultUserSearchControlTooltip;
        /// <summary>
        /// Baseline asset type the panel last accepted; OnAssetSave compares the combo's current
        /// choice against it to detect a type change.
        /// </summary>
        private AssetTypeInfo _selectedTypeInfo;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private BrariVanLabeledComboBox typeComboBox;
        private BrariVanLabeledTextBox idTextBox;
        private UserSearchGridLookUpEdit userSearchControl;
        private BrariVanLabeledComboBox departmentComboBox;
        private BrariVanLabeledComboBox departmentNumberComboBox;
        private BrariVanLabeledComboBox locationComboBox;
        private System.Windows.Forms.BindingSource assetBindingSource;

        /// <summary>
        /// DefaultValue is only designer metadata and does not initialize anything; the backing
        /// field starts false on its own.
        /// </summary>
        [DefaultValue(false)]
        private bool IsDoneBinding { get { return _isDoneBinding; } set { _isDoneBinding = value; } }

        private ComboBoxTextBoxIconHelper AssetTypeComboTextBox
        {
            // Created lazily on first access and then reused.
            get { return _assetTypeComboTextBox ?? (_assetTypeComboTextBox = new ComboBoxTextBoxIconHelper()); }
        }

        private string DefaultUserSearchControlTooltip
        {
            get
            {
                // Null means not yet computed. The field is set to an empty string before the
                // lookup, so a missing localized string is cached as empty and the localizer is
                // not queried again.
                if (_defaultUserSearchControlTooltip == null)
                {
                    this._defaultUserSearchControlTooltip = "";

                    var tooltipId = GetMetadataId(this.userSearchControl);
                    var defaultUserSearchControlTooltip = InventoryAddIn.Instance.Localizer.GetLocalizedString(tooltipId, Core.Localization.LocalizerDataType.Tooltip);
                    if (ValueUtility.IsNotEmptyOrNullString(defaultUserSearchControlTooltip))
                    {
                        _defaultUserSearchControlTooltip = defaultUserSearchControlTooltip;
                    }
                }

                return _defaultUserSearchControlTooltip;
            }
        }

        /// <summary>
        /// Icons cached per asset type info.
        /// </summary>
        private Dictionary<AssetTypeInfo, Icon> _assetTypeIconCache = new Dictionary<AssetTypeInfo, Icon>();

        public HeaderSectionPanel()
        {
            InitializeComponent();
        }

        protected override void PreBindPanelToData()
        {
            // The parent form's editable object must be an Asset; any other type makes this cast
            // throw.
            _asset = (Asset)ParentBrariVanForm.EditableObject;
            // Detached so that filling lists and binding the asset do not fire the cascading
            // handlers; PostBindPanelToData reattaches them.
            DisconnectSelectedIndexChangedEventHandlers();

            BindEvents();
        }

        private void BindEvents()
        {
            // Unsubscribing when the handle is destroyed stops the module-wide AssetTypeChange
            // event from calling into a panel that no longer has a window.
            HandleDestroyed += HeaderSectionPanel_HandleDestroyed;
            InventoryAddIn.Instance.InventoryModule.Events.AssetTypeChange += Events_AssetTypeChange;
        }


        protected override void BindPanelToData()
        {
            // Lookup lists must be loaded first, because BindAsset checks the asset's values
            // against them before binding.
            BindLookupLists();
            BindAsset();
        }

        protected override void PostBindPanelToData()
        {
            // Handlers are reattached only once binding has finished, so from here on user
            // selections flow into the asset.
            ConnectSelectedIndexChangedEventHandlers();
            AdministrationHelperMethods.SetUpDepartmentLocationComboBoxsForAddOnTheFly(this);
            ConfigureAssetTypeCombo();
            ParentBrariVanForm.SetToolTip(userSearchControl, DefaultUserSearchControlTooltip);
        }

        /// <summary>
        /// Removing a handler that is not attached is a no-op, so this can be called repeatedly.
        /// The delegates built here compare equal to the ones added in
        /// ConnectSelectedIndexChangedEventHandlers because they share target and method.
        /// </summary>
        public void DisconnectSelectedIndexChangedEventHandlers()
        {
            locationComboBox.SelectedIndexChanged -= new EventHandler(locationComboBox_SelectedIndexChanged);
            departmentComboBox.SelectedIndexChanged -= DepartmentChanged;
            departmentComboBox.ComboBox.TextChanged -= new EventHandler(departmentComboBox_TextChanged);

            departmentNumberComboBox.SelectedIndexChanged -= DepartmentNumberChanged;
            userSearchControl.EditValueChanged -= new EventHandler(userSearchControl_EditValueChanged);
        }

        public void ConnectSelectedIndexChangedEventHandlers()
        {
            locationComboBox.SelectedIndexChanged += new EventHandler(locationComboBox_SelectedIndexChanged);
            departmentComboBox.SelectedIndexChanged += DepartmentChanged;
            departmentComboBox.ComboBox.TextChanged += new EventHandler(departmentComboBox_TextChanged);

            departmentNumberComboBox.SelectedIndexChanged += DepartmentNumberChanged;

            
            userSearchControl.EditValueChanged += new EventHandler(userSearchControl_EditValueChanged);
        }


        private void BindAsset()
        {
            // The hierarchical list holds entries named by full path. A type missing from it is
            // renamed to its path and matched by name, for example a "Laptop" under "Computer"
            // becomes "Computer > Laptop". The matching list instance then replaces the asset's
            // own object, so the combo's SelectedItem binding can find it.
            if(_asset.Type != null && !_assetTypeInfos.Contains(_asset.Type))
            {
                string TypeName = BuildAssetTypeName(_asset.Type);
                _asset.Type.LocalizedName = TypeName;
                foreach(AssetTypeInfo info in _assetTypeInfos)
                {
                    if (TypeName.Equals(info.LocalizedName))
                    {
                        _asset.Type = info;
                        break;
                    }
                }
                // Receives the matched list entry, or the asset's own renamed type when no name
                // matched.
                EnsureValueIsInList(_assetTypeInfos, _asset.Type);
            }
           
            EnsureValueIsInList(_departmentInfos, _asset.Department);
            EnsureValueIsInList(_locationInfos, _asset.Location);
            EnsureValueIsInList(_departmentNumberInfos, _asset.DepartmentNumber);

            // Assigning the asset pushes its values into the bound combos, which is why the lists
            // and the type matching above must come first.
            assetBindingSource.DataSource = _asset;
            // Records the type shown after binding as the baseline for OnAssetSave.
            _selectedTypeInfo = this.typeComboBox.SelectedItem as AssetTypeInfo;

            // The user picker is not data-bound, so its value is set from the asset by hand.
            SetUserSearchControlValue();

            this.IsDoneBinding = true;
        }

        private void BindLookupLists()
        {
            AdministrationHelperMethods.BindDepartmentInfos(this);
            AdministrationHelperMethods.BindLocationInfos(this);
            AdministrationHelperMethods.BindDepartmentNumberInfos(this);

            BindAssetTypes();

            typeComboBox.AfterHyperLinkDoubleClick += typeComboBox_HyperLinkDoubleClick;
        }

        private void BindAssetTypes()
        {
            // Replacing the combo's DataSource would fire the selection handlers, so they are
            // detached first. They are reconnected here only after the initial binding; during the
            // first bind PostBindPanelToData does it.
            DisconnectSelectedIndexChangedEventHandlers();
            if (_assetTypeInfos != null) _assetTypeInfos.Clear();
            using (var dbSession = ParentBrariVanForm.DBSession.Connect())
            {
                this._assetTypeInfos = InventoryAddIn.Instance.InventoryModule.Service.GetHierarchicalAssetTypeInfos(dbSession, _asset);
            }

            this.typeComboBox.DataSource = this._assetTypeInfos;
            if (this.IsDoneBinding) { ConnectSelectedIndexChangedEventHandlers(); }
        }

        /// <summary>
        /// Recursively walks up the Parent chain, joining ancestor names with " &gt; ". For a
        /// "Laptop" whose parent is "Computer" with no parent, the call with (Computer, "Laptop")
        /// returns the call with (null, "Computer") plus " &gt; Laptop", which gives "Computer &gt;
        /// Laptop".
        /// </summary>
        public static string BuildAssetTypeName(AssetType parentAssetType, string assetTypeName)
        {
            return (parentAssetType == null ? assetTypeName : BuildAssetTypeName(parentAssetType.Parent, parentAssetType.LocalizedName) + " > " + assetTypeName);
        }

        /// <summary>
        /// Looks up the full type in the data cache to reach its parent; if the id is not cached,
        /// the result is just the info's localized name.
        /// </summary>
        public static string BuildAssetTypeName(AssetTypeInfo assetTypeInfo)
        {
            var assetType = AdministrationAddIn.Instance.DataCache.AssetTypes.FindAssetTypeById(assetTypeInfo.Id);
            return BuildAssetTypeName(assetType == null ? null : assetType.Parent, assetTypeInfo.LocalizedName);
        }

        /// <summary>
        /// The edit command is a direct cast and throws if the registered command has another type,
        /// while the create command uses as and becomes null instead.
        /// </summary>
        private void ConfigureAssetTypeCombo()
        {
            this.typeComboBox.EditEntityCommand = (OpenLookupTableEntityCommand)InventoryAddIn.Instance.InventoryModule.Commands["OpenAssetType"];
            this.typeComboBox.AddOnTheFlySecurableOperation = (SecurableOperation)InventorySecurableOperations.AddOnTheFlyAssetType;
            this.typeComboBox.CreateEntityCommand = InventoryAddIn.Instance.InventoryModule.Commands["NewAssetType"] as CreateEntityCommand;
        }

        /// <summary>
        /// The picker selects by user id; an asset with no user clears the picker.
        /// </summary>
        private void SetUserSearchControlValue()
        {
            if (_asset != null && _asset.User != null)
            {
                userSearchControl.SelectedValue = _asset.User.Id;
            }
            else 
            {
                userSearchControl.Clear(); 
            } 
        }

        private void ChangeAssociatedUser()
        {
            // Changes that arrive before binding completes are ignored.
            if (!this.IsDoneBinding || _asset == null) { return; }

            UserInfo itemSelected = userSearchControl.SelectedItem as UserInfo;
            // A cleared picker removes the user from the asset.
            if (itemSelected == null)
            {
                _asset.User = null;
                return;
            }
            else if (_asset.User != null && _asset.User.Id == itemSelected.Id)
            {
                return;
            }

            using (var dbSession = ParentBrariVanForm.DBSession.Connect())
            {
                // Converts the lightweight UserInfo into a full User within a short-lived session.
                _asset.User = AdministrationAddIn.Instance.AdministrationModule.Service.Convert(dbSession, itemSelected);
            }
        }

        private void UpdateDepartmentAndLocationToThoseOfUser()
        {
            UserInfo itemSelected = userSearchControl.SelectedItem as UserInfo;
            // Runs only when the picker holds a user and at least one of location or department is
            // still empty.
            if (itemSelected == null || AreBothDepartmentAndLocationAlreadyPopulated()) { return; }

            User user;
            using (var dbSession = ParentBrariVanForm.DBSession.Connect())
            {
                user = AdministrationAddIn.Instance.AdministrationModule.Service.Convert(dbSession, itemSelected);
            }

            // Values are copied into locals because properties cannot be passed by ref. The helper
            // may replace any of the three, and the results are written back below.
            LocationInfo location = _asset.Location;
            DepartmentInfo department = _asset.Department;
            DepartmentNumberInfo departmentNumber = _asset.DepartmentNumber;
            AdministrationHelperMethods.UpdateDepartmentAndLocation(user.Location, user.Department, ref location, ref department, ref departmentNumber, this);

            _asset.Location = location;
            _asset.Department = department;
            _asset.DepartmentNumber = departmentNumber;
        }

        private bool AreBothDepartmentAndLocationAlreadyPopulated()
        {
            // True only when both are set. If either is null, the user-based update runs and the
            // helper decides which values to fill.
            return _asset.Location != null && _asset.Department != null;
        }

        private void departmentComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateDepartmentNumberAfterDepartmentChanged();
        }

        private void UpdateDepartmentNumberAfterDepartmentChanged()
        {
            // The helper may adjust the department number to fit the newly chosen department.
            DepartmentInfo department = this.departmentComboBox.SelectedItem as DepartmentInfo;
            DepartmentNumberInfo departmentNumber = _asset.DepartmentNumber;
            AdministrationHelperMethods.UpdateDepartmentNumberAfterDepartmentChanged(department, ref departmentNumber, this);

            // Handlers are detached while writing to the asset so that any control refresh caused
            // by these writes cannot re-enter this update or its department-number counterpart.
            DisconnectSelectedIndexChangedEventHandlers();

            _asset.Department = department;
            _asset.DepartmentNumber = departmentNumber;

            ConnectSelectedIndexChangedEventHandlers();
        }

        private void departmentNumberComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateDepartmentAfterDepartmentNumberChanged();
        }

        private void UpdateDepartmentAfterDepartmentNumberChanged()
        {
            // Mirror of the department update: here the department number is the source and the
            // helper may adjust the department.
            DepartmentInfo department = _asset.Department;
            DepartmentNumberInfo departmentNumber = this.departmentNumberComboBox.SelectedItem as DepartmentNumberInfo;
            AdministrationHelperMethods.UpdateDepartmentAfterDepartmentNumberChanged(ref department, departmentNumber, this);

            DisconnectSelectedIndexChangedEventHandlers();

            _asset.DepartmentNumber = departmentNumber;
            _asset.Department = department;

            ConnectSelectedIndexChangedEventHandlers();
        }

        private void departmentComboBox_TextChanged(object sender, EventArgs e)
        {
            // Clearing the department text resets the selection to the first list entry and
            // recomputes the department number from it.
            if (String.IsNullOrEmpty(this.departmentComboBox.Text))
            {
                this.departmentComboBox.SelectedIndex = 0;
                UpdateDepartmentNumberAfterDepartmentChanged();
            }
        }

        /// <summary>
        /// Returns true when the save may proceed. No selection or an Id of 0 means the type is not
        /// being edited; a missing baseline adopts the current choice; the same Id passes. A
        /// different Id may prompt. For example, with a baseline of Id 4 in system type 1 and a
        /// choice of Id 7 in system type 2, Cancel puts Id 4 back in the combo and returns false.
        /// </summary>
        public bool OnAssetSave()
        {
            var typeComboInfo = this.typeComboBox.SelectedItem as AssetTypeInfo;
            if (typeComboInfo == null || typeComboInfo.Id == 0)
            {
                //the combo doesn't have a type selected so it is not being edited.
                return true;
            }
            else if (_selectedTypeInfo == null)
            {
                _selectedTypeInfo = typeComboInfo;
                return true;
            }
            else if (_selectedTypeInfo.Id == typeComboInfo.Id)
            {
                return true;
            }

            else if (this.ShouldAllowAssetTypeChange(typeComboInfo, _selectedTypeInfo))
            {
                _selectedTypeInfo = typeComboInfo;
                return true;
            }
            else
            {
                this.typeComboBox.SelectedItem = _selectedTypeInfo;
                return false;
            }
        }

        /// <summary>
        /// OnAssetSave passes the new combo choice first and the baseline second. A prompt appears
        /// only when both are present and their SystemAssetTypeId values differ. The message is
        /// formatted with the baseline name as the first argument and the new name as the second,
        /// and only OK allows the change.
        /// </summary>
        public bool ShouldAllowAssetTypeChange(AssetTypeInfo currentAssetTypeInfo, AssetTypeInfo selectedAssetTypeInfo)
        {
            if (selectedAssetTypeInfo == null || currentAssetTypeInfo == null || currentAssetTypeInfo.SystemAssetTypeId == selectedAssetTypeInfo.SystemAssetTypeId)
            {
                return true;
            }

            var message = string.Format(InventoryAddIn.Instance.Localizer.GetLabelLocalized(ChangeSystemAssetTypeMessageMetadataId), selectedAssetTypeInfo.LocalizedName, currentAssetTypeInfo.LocalizedName);
            return MessageDialog.Show(message, InventoryAddIn.Instance.Localizer.GetLabelLocalized(ChangeSystemAssetTypeTitleMetadataId), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, ChangeSystemAssetTypeHelpContextId) == DialogResult.OK;
        }

        #region UI Object
        public BrariVanLabeledComboBox DepartmentComboBox
        {
            get { return departmentComboBox; }
        }

        public BrariVanLabeledComboBox DepartmentNumberComboBox
        {
            get { return departmentNumberComboBox; }
        }

        public BrariVanLabeledComboBox LocationComboBox
        {
            get { return locationComboBox; }
        }
        #endregion UI Object

        #region Collections
        
        public LocationInfoCollection LocationInfoCollection
        {
            get { return _locationInfos; }
            set { _locationInfos = value; }
        }

        public DepartmentInfoCollection DepartmentInfoCollection
        {
            get { return _departmentInfos; }
            set { _departmentInfos = value; }
        }

        public DepartmentNumberInfoCollection DepartmentNumberInfoCollection
        {
            get { return _departmentNumberInfos; }
            set { _departmentNumberInfos = value; }
        }

        #endregion Collections

        #region Event Handlers
        /// <summary>
        /// Each get returns a new delegate. Detaching still works because delegates compare equal
        /// by target and method.
        /// </summary>
        public EventHandler DepartmentChanged
        {
            get { return new EventHandler(departmentComboBox_SelectedIndexChanged); }
        }

        public EventHandler DepartmentNumberChanged
        {
            get { return new EventHandler(departmentNumberComboBox_SelectedIndexChanged); }
        }

        void Events_AssetTypeChange(object sender, AssetTypeChangeEventArgs e)
        {
            // Captured before the rebind, because replacing the combo's DataSource changes its
            // text.
            string currentText = this.typeComboBox.Text;
            BindAssetTypes();
            // If the changed type is the asset's own, the combo shows its rebuilt path name;
            // otherwise whatever text was there is restored.
            if (_asset.Type != null && e.AssetType.Id == _asset.Type.Id)
            {
                this.typeComboBox.Text = BuildAssetTypeName(e.AssetType.Parent, e.AssetType.LocalizedName);
            }
            else
            {
                this.typeComboBox.Text = currentText;
            }
        }

        void HeaderSectionPanel_HandleDestroyed(object sender, EventArgs e)
        {
            InventoryAddIn.Instance.InventoryModule.Events.AssetTypeChange -= Events_AssetTypeChange;
        }

        void locationComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A selection that is not a LocationInfo sets the asset's location to null.
            _asset.Location = this.locationComboBox.SelectedItem as LocationInfo;
        }

        void typeComboBox_HyperLinkDoubleClick(object sender, EventArgs e)
        {
           // The current selection is saved before the list is refetched, then reapplied to both
           // the asset and the combo. The cast throws if the selected item is not an
           // AssetTypeInfo.
           var type = (AssetTypeInfo)typeComboBox.SelectedItem;

           BindAssetTypes();

           _asset.Type = type;
           typeComboBox.SelectedItem = type;
        }

        void userSearchControl_EditValueChanged(object sender, EventArgs e)
        {
            // The user is assigned before department and location are defaulted from that user.
            ChangeAssociatedUser();
            UpdateDepartmentAndLocationToThoseOfUser();
        }
        #endregion Event Handlers

        /// <summary>
        /// Disposes the designer container, which owns assetBindingSource.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a three-column, two-row table with type, identifier and user on top and
        /// department, department number and location below. The combos bind SelectedItem to the
        /// Asset's Type, Department, DepartmentNumber and Location, and the identifier text binds
        /// to Identifier on validation. Each control is registered in MetadataIds with its own id.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            MetadataLeaf metadataLeaf1 = new MetadataLeaf();
            MetadataLeaf metadataLeaf2 = new MetadataLeaf();
            MetadataLeaf metadataLeaf3 = new MetadataLeaf();
            MetadataLeaf metadataLeaf4 = new MetadataLeaf();
            MetadataLeaf metadataLeaf5 = new MetadataLeaf();
            MetadataLeaf metadataLeaf6 = new MetadataLeaf();
            this.typeComboBox = new BrariVanLabeledComboBox();
            this.assetBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.idTextBox = new BrariVanLabeledTextBox();
            this.userSearchControl = new UserSearchGridLookUpEdit();
            this.departmentComboBox = new BrariVanLabeledComboBox();
            this.departmentNumberComboBox = new BrariVanLabeledComboBox();
            this.locationComboBox = new BrariVanLabeledComboBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.assetBindingSource)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // typeComboBox
            // 
            this.typeComboBox.Caption = "";
            this.typeComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.assetBindingSource, "Type", true));
            this.typeComboBox.DataSource = null;
            this.typeComboBox.DisplayMember = "LocalizedName";
            this.typeComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.typeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.typeComboBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.typeComboBox.FormKey = null;
            this.typeComboBox.HasPaddingForErrorIcon = true;
            this.typeComboBox.IsHyperLink = true;
            this.typeComboBox.Location = new System.Drawing.Point(0, 0);
            this.typeComboBox.Margin = new System.Windows.Forms.Padding(0);
            this.typeComboBox.Name = "typeComboBox";
            this.typeComboBox.Size = new System.Drawing.Size(170, 36);
            this.typeComboBox.TabIndex = 0;
            this.typeComboBox.UpdateCollection = false;
            // 
            // assetBindingSource
            // 
            this.assetBindingSource.DataSource = typeof(Asset);
            // 
            // idTextBox
            // 
            this.idTextBox.Caption = "";
            this.idTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.assetBindingSource, "Identifier", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.idTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.idTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.idTextBox.FormKey = null;
            this.idTextBox.HasPaddingForErrorIcon = true;
            this.idTextBox.Location = new System.Drawing.Point(180, 0);
            this.idTextBox.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.idTextBox.Name = "idTextBox";
            this.idTextBox.Size = new System.Drawing.Size(160, 36);
            this.idTextBox.TabIndex = 1;
            // 
            // userSearchControl
            // 
            this.userSearchControl.ButtonAccessibleDefaultActionDescription = null;
            this.userSearchControl.ButtonAccessibleDescription = null;
            this.userSearchControl.ButtonAccessibleName = null;
            this.userSearchControl.ButtonAccessibleRole = System.Windows.Forms.AccessibleRole.Default;
            this.userSearchControl.Caption = "";
            this.userSearchControl.DisplayMember = "NameAndPhone";
            this.userSearchControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userSearchControl.EntitySearchItem = null;
            this.userSearchControl.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.userSearchControl.FormKey = null;
            this.userSearchControl.HasPaddingForErrorIcon = true;
            this.userSearchControl.Location = new System.Drawing.Point(350, 0);
            this.userSearchControl.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.userSearchControl.MaximumSize = new System.Drawing.Size(1000, 35);
            this.userSearchControl.MinimumSize = new System.Drawing.Size(35, 35);
            this.userSearchControl.Name = "userSearchControl";
            this.userSearchControl.SearchAttributes = null;
            this.userSearchControl.Size = new System.Drawing.Size(160, 35);
            this.userSearchControl.TabIndex = 2;
            this.userSearchControl.ValueMember = "UserID";
            // 
            // departmentComboBox
            // 
            this.departmentComboBox.Caption = "";
            this.departmentComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.assetBindingSource, "Department", true));
            this.departmentComboBox.DataSource = null;
            this.departmentComboBox.DisplayMember = "Name";
            this.departmentComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.departmentComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.departmentComboBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.departmentComboBox.FormKey = null;
            this.departmentComboBox.HasPaddingForErrorIcon = true;
            this.departmentComboBox.IsHyperLink = true;
            this.departmentComboBox.Location = new System.Drawing.Point(0, 46);
            this.departmentComboBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.departmentComboBox.Name = "departmentComboBox";
            this.departmentComboBox.Size = new System.Drawing.Size(170, 36);
            this.departmentComboBox.TabIndex = 3;
            this.departmentComboBox.ValueMember = "Number";
            // 
            // departmentNumberComboBox
            // 
            this.departmentNumberComboBox.Caption = "";
            this.departmentNumberComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.assetBindingSource, "DepartmentNumber", true));
            this.departmentNumberComboBox.DataSource = null;
            this.departmentNumberComboBox.DisplayMember = "Number";
            this.departmentNumberComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.departmentNumberComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.departmentNumberComboBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.departmentNumberComboBox.FormKey = null;
            this.departmentNumberComboBox.HasPaddingForErrorIcon = true;
            this.departmentNumberComboBox.IsHyperLink = true;
            this.departmentNumberComboBox.Location = new System.Drawing.Point(180, 46);
            this.departmentNumberComboBox.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.departmentNumberComboBox.Name = "departmentNumberComboBox";
            this.departmentNumberComboBox.Size = new System.Drawing.Size(160, 36);
            this.departmentNumberComboBox.TabIndex = 4;
            // 
            // locationComboBox
            // 
            this.locationComboBox.Caption = "";
            this.locationComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.assetBindingSource, "Location", true));
            this.locationComboBox.DataSource = null;
            this.locationComboBox.DisplayMember = "Name";
            this.locationComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.locationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.locationComboBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.locationComboBox.FormKey = null;
            this.locationComboBox.HasPaddingForErrorIcon = true;
            this.locationComboBox.IsHyperLink = true;
            this.locationComboBox.Location = new System.Drawing.Point(350, 46);
            this.locationComboBox.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.locationComboBox.Name = "locationComboBox";
            this.locationComboBox.Size = new System.Drawing.Size(160, 36);
            this.locationComboBox.TabIndex = 5;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel1.Controls.Add(this.typeComboBox, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.idTextBox, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.userSearchControl, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.departmentComboBox, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.departmentNumberComboBox, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.locationComboBox, 2, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(510, 82);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // HeaderSectionPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this.tableLayoutPanel1);
            metadataLeaf1.ComponentName = "BrariVanLabeledComboBox";
            metadataLeaf1.Id = 5;
            metadataLeaf1.ThisComponent = this.typeComboBox;
            metadataLeaf2.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf2.Id = 3;
            metadataLeaf2.ThisComponent = this.idTextBox;
            metadataLeaf3.ComponentName = "UserSearchGridLookUpEdit";
            metadataLeaf3.Id = 6;
            metadataLeaf3.ThisComponent = this.userSearchControl;
            metadataLeaf4.ComponentName = "BrariVanLabeledComboBox";
            metadataLeaf4.Id = 1;
            metadataLeaf4.ThisComponent = this.departmentComboBox;
            metadataLeaf5.ComponentName = "BrariVanLabeledComboBox";
            metadataLeaf5.Id = 2;
            metadataLeaf5.ThisComponent = this.departmentNumberComboBox;
            metadataLeaf6.ComponentName = "BrariVanLabeledComboBox";
            metadataLeaf6.Id = 4;
            metadataLeaf6.ThisComponent = this.locationComboBox;
            this.MetadataIds.Add(metadataLeaf1);
            this.MetadataIds.Add(metadataLeaf2);
            this.MetadataIds.Add(metadataLeaf3);
            this.MetadataIds.Add(metadataLeaf4);
            this.MetadataIds.Add(metadataLeaf5);
            this.MetadataIds.Add(metadataLeaf6);
            this.Name = "HeaderSectionPanel";
            this.Size = new System.Drawing.Size(510, 82);
            this.ConsolidateMetadataIds();
            ((System.ComponentModel.ISupportInitialize)(this.assetBindingSource)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
