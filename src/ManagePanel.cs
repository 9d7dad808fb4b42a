/*
 * Shows and edits one asset's user-defined fields, modem and network details, and bar code tag
 * details as a tab page on the asset form. The three binding overrides work together:
 * PreBindPanelToData sets up the scan-date formatting and the licence check, BindPanelToData
 * points the designer binding sources at the form's edited Asset and its asset user-defined
 * fields, and PostBindPanelToData wires the network combo's create and edit commands and the
 * read-only state. The Remove Association button goes through the inventory service and then marks
 * the parent form dirty.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Licensing;
using BrariVan.Core.Search;
using BrariVan.Core.Security;
using BrariVan.Utility.Common;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.WinForms.Utility;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Core.BOM;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// The ManagePanel for the Asset details page.
    /// </summary>
    public class ManagePanel : BrariVanPanel, ITabPanel
    {
        private const int TabMetadataId = 89;

        private const string TabName = "userDefinedFieldsTab";  //must be unique within this application module
        /// <summary>
        /// Taken from the shared administration cache; the asset's current network is passed to
        /// EnsureValueIsInList before the collection becomes the combo's data source.
        /// </summary>
        private NetworkInfoCollection _networkInfos;
        private BrariVanTabPage _tabPage;

        public ManagePanel(BrariVanForm parentBrariVanForm)
            : base(parentBrariVanForm)
        {
            InitializeComponent();
        }

        #region ITabPanel Members

        /// <see cref="ITabPanel.TabPanelName" />
        public string TabPanelName
        {
            get
            {
                return TabName;
            }
        }

        /// <see cref="ITabPanel.MetadataId" />
        public int MetadataId
        {
            get
            {
                return TabMetadataId;
            }
        }

        /// <see cref="ITabPanel.Version" />
        public int Version
        {
            get { return 0; }
        }

        public LicenseItemName LicenseItemName
        {
            get { return null; }
        }

        /// <see cref="ITabPanel.TabPage" />
        public BrariVanTabPage TabPage
        {
            get
            {
                return _tabPage;
            }
            set
            {
                _tabPage = value;
            }
        }

        #endregion

        protected override void PreBindPanelToData()
        {
            // Relies on the Text binding created in InitializeComponent. The DataBindings indexer
            // returns null when no binding exists for that property, so removing that binding
            // would break this line.
            lastAssetTagScanTextBox.DataBindings["Text"].Format += new ConvertEventHandler(lastAssetTagScan_Format);

            License l = TDE.Licensing.GetLicense();
            // The whole bar code group is hidden unless the licence includes the
            // BarCodeDeviceCount item.
            barCodeInformationGroupBox.Visible = l.IsItemLicensed(LicenseItemName.BarCodeDeviceCount);
        }

        protected override void BindPanelToData()
        {
            _networkInfos = AdministrationAddIn.Instance.DataCache.NetworkInfos;
            // This runs before the data source is set because a ComboBox can only select an item
            // that is in its list. Otherwise the SelectedItem binding to Asset.Network could show
            // no network.
            EnsureValueIsInList(_networkInfos, ((Asset)_parentBrariVanForm.EditableObject).Network);
            networkComboBox.DataSource = _networkInfos;
            
            // Replaces the design-time Asset type with the live instance, so the modem, extension,
            // network and tag bindings created in InitializeComponent start reading and writing
            // this asset.
            assetBindingSource.DataSource = (Asset)_parentBrariVanForm.EditableObject;

            UserDefinedFieldsDictionary udfs = ((Asset)_parentBrariVanForm.EditableObject).UserDefinedFields;
            // Indexes 0 to 5 feed user-defined field text boxes 1 to 6, so this collection is
            // expected to hold at least six helpers.
            MappedFieldHelperCollection assetUdfs = udfs[UserDefinedFieldType.Asset];

            udf1BindingSource.DataSource = assetUdfs[0];
            udf2BindingSource.DataSource = assetUdfs[1];
            udf3BindingSource.DataSource = assetUdfs[2];
            udf4BindingSource.DataSource = assetUdfs[3];
            udf5BindingSource.DataSource = assetUdfs[4];
            udf6BindingSource.DataSource = assetUdfs[5];
        }

        protected override void PostBindPanelToData()
        {
            networkComboBox.AddOnTheFlySecurableOperation = AdministrationSecurableOperations.AddOnTheFlyNetwork;
            // Commands are looked up by string key and cast directly. A missing key or a command
            // of another type fails here rather than when the user clicks.
            networkComboBox.CreateEntityCommand = (CreateEntityCommand)AdministrationAddIn.Instance.AdministrationModule.Commands["NewNetwork"];
            networkComboBox.EditEntityCommand = (OpenLookupTableEntityCommand)AdministrationAddIn.Instance.AdministrationModule.Commands["OpenNetwork"];
            // The tag and scan-date boxes are always read-only because InheritReadOnly is false.
            // This button is the only bar code control that follows the form's ReadOnly state.
            clearBarCodeButton.Enabled = !_parentBrariVanForm.ReadOnly;
        }

        #region Events
        /// <summary>
        /// Formats the bound scan date with the "d" short date pattern of the current culture, so
        /// the time part is not shown. A null value stays null, which leaves the box empty.
        /// </summary>
        private void lastAssetTagScan_Format(object sender, ConvertEventArgs e)
        {
            if (e.Value != null)
            {
                DateTime d = (DateTime)e.Value;
                e.Value = d.ToString("d");
            }
            else
            {
                e.Value = null;
            }
        }

        private void clearBarCodeButton_Click(object sender, EventArgs e)
        {
            Asset current = (Asset)_parentBrariVanForm.EditableObject;
            // IsDirty is set only after the service call, so the form treats the removed
            // association as an unsaved change.
            InventoryAddIn.Instance.InventoryModule.Service.RemovedAssociatedCompanyUniqueAssetId(current);
            ParentBrariVanForm.IsDirty = true;
        }

        #endregion

        #region Designer Crap
        /// <summary>
        /// Owns the binding sources and the layout organizer created with it, and is disposed
        /// together with them in Dispose.
        /// </summary>
        private IContainer components;
        private BrariVanGroupBox userDefinedFieldsGroupBox;
        private TableLayoutPanel tableLayoutPanel1;
        private BrariVanLabeledTextBox userDefinedField1TextBox;
        private BrariVanLabeledTextBox userDefinedField2TextBox;
        private BrariVanLabeledTextBox userDefinedField3TextBox;
        private BrariVanLabeledTextBox userDefinedField4TextBox;
        private BrariVanLabeledTextBox userDefinedField5TextBox;
        private BrariVanLabeledTextBox userDefinedField6TextBox;
        private TableLayoutOrganizer tableLayoutOrganizer1;
        private BindingSource udf1BindingSource;
        private BindingSource udf2BindingSource;
        private BindingSource udf3BindingSource;
        private BindingSource udf4BindingSource;
        private BindingSource udf5BindingSource;
        private BindingSource udf6BindingSource;
        private BrariVanGroupBox barCodeInformationGroupBox;
        private TableLayoutPanel tableLayoutPanel2;
        private BrariVanLabeledTextBox compnayAssetTagTextBox;
        private BrariVanButton clearBarCodeButton;
        private BrariVanLabeledTextBox lastAssetTagScanTextBox;
        private BrariVanGroupBox otherInformationGroupBox;
        private TableLayoutPanel tableLayoutPanel3;
        private BrariVanLabeledTextBox modemTextBox;
        private BrariVanLabeledTextBox modemExtTextBox;
        private BrariVanLabeledComboBox networkComboBox;
        private BindingSource assetBindingSource;
        private Panel rightMarginPanel;

        /// <summary>
        /// Release unmanaged resources. Release managed resources if disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, not when called from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds three anchored group boxes inside rightMarginPanel. Every text binding updates
        /// its source on validation. Each visible control is registered with a metadata id, and the
        /// ids are then merged with ConsolidateMetadataIds.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf4 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf5 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf6 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf7 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf8 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf9 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf10 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf11 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf12 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf13 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf14 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf15 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this.userDefinedFieldsGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.userDefinedField1TextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.udf1BindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.userDefinedField2TextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.udf2BindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.userDefinedField3TextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.udf3BindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.userDefinedField4TextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.udf4BindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.userDefinedField5TextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.udf5BindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.userDefinedField6TextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.udf6BindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tableLayoutOrganizer1 = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            this.barCodeInformationGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.compnayAssetTagTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.clearBarCodeButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.lastAssetTagScanTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.otherInformationGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.modemTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.assetBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.modemExtTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.networkComboBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox();
            this.rightMarginPanel = new System.Windows.Forms.Panel();
            this.userDefinedFieldsGroupBox.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udf1BindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udf2BindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udf3BindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udf4BindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udf5BindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udf6BindingSource)).BeginInit();
            this.barCodeInformationGroupBox.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.otherInformationGroupBox.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.assetBindingSource)).BeginInit();
            this.rightMarginPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // userDefinedFieldsGroupBox
            // 
            this.userDefinedFieldsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.userDefinedFieldsGroupBox.Controls.Add(this.tableLayoutPanel1);
            this.userDefinedFieldsGroupBox.Location = new System.Drawing.Point(0, 0);
            this.userDefinedFieldsGroupBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 15);
            this.userDefinedFieldsGroupBox.Name = "userDefinedFieldsGroupBox";
            this.userDefinedFieldsGroupBox.Padding = new System.Windows.Forms.Padding(10, 10, 5, 10);
            this.userDefinedFieldsGroupBox.Size = new System.Drawing.Size(489, 171);
            this.userDefinedFieldsGroupBox.TabIndex = 0;
            this.userDefinedFieldsGroupBox.TabStop = false;
            this.userDefinedFieldsGroupBox.Text = "User Defined Fields";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.userDefinedField1TextBox, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.userDefinedField2TextBox, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.userDefinedField3TextBox, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.userDefinedField4TextBox, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.userDefinedField5TextBox, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.userDefinedField6TextBox, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 23);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(474, 138);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // userDefinedField1TextBox
            // 
            this.userDefinedField1TextBox.Caption = "";
            this.userDefinedField1TextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.udf1BindingSource, "Value", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.userDefinedField1TextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userDefinedField1TextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.userDefinedField1TextBox.FormKey = null;
            this.userDefinedField1TextBox.HasPaddingForErrorIcon = true;
            this.userDefinedField1TextBox.Location = new System.Drawing.Point(0, 0);
            this.userDefinedField1TextBox.Margin = new System.Windows.Forms.Padding(0);
            this.userDefinedField1TextBox.Name = "userDefinedField1TextBox";
            this.userDefinedField1TextBox.Size = new System.Drawing.Size(237, 35);
            this.userDefinedField1TextBox.TabIndex = 0;
            // 
            // udf1BindingSource
            // 
            this.udf1BindingSource.DataSource = typeof(BrariVan.Core.BOM.MappedFieldHelper);
            // 
            // userDefinedField2TextBox
            // 
            this.userDefinedField2TextBox.Caption = "";
            this.userDefinedField2TextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.udf2BindingSource, "Value", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.userDefinedField2TextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userDefinedField2TextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.userDefinedField2TextBox.FormKey = null;
            this.userDefinedField2TextBox.HasPaddingForErrorIcon = true;
            this.userDefinedField2TextBox.Location = new System.Drawing.Point(247, 0);
            this.userDefinedField2TextBox.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.userDefinedField2TextBox.Name = "userDefinedField2TextBox";
            this.userDefinedField2TextBox.Size = new System.Drawing.Size(227, 35);
            this.userDefinedField2TextBox.TabIndex = 1;
            // 
            // udf2BindingSource
            // 
            this.udf2BindingSource.DataSource = typeof(BrariVan.Core.BOM.MappedFieldHelper);
            // 
            // userDefinedField3TextBox
            // 
            this.userDefinedField3TextBox.Caption = "";
            this.userDefinedField3TextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.udf3BindingSource, "Value", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.userDefinedField3TextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userDefinedField3TextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.userDefinedField3TextBox.FormKey = null;
            this.userDefinedField3TextBox.HasPaddingForErrorIcon = true;
            this.userDefinedField3TextBox.Location = new System.Drawing.Point(0, 45);
            this.userDefinedField3TextBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.userDefinedField3TextBox.Name = "userDefinedField3TextBox";
            this.userDefinedField3TextBox.Size = new System.Drawing.Size(237, 35);
            this.userDefinedField3TextBox.TabIndex = 2;
            // 
            // udf3BindingSource
            // 
            this.udf3BindingSource.DataSource = typeof(BrariVan.Core.BOM.MappedFieldHelper);
            // 
            // userDefinedField4TextBox
            // 
            this.userDefinedField4TextBox.Caption = "";
            this.userDefinedField4TextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.udf4BindingSource, "Value", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.userDefinedField4TextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userDefinedField4TextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.userDefinedField4TextBox.FormKey = null;
            this.userDefinedField4TextBox.HasPaddingForErrorIcon = true;
            this.userDefinedField4TextBox.Location = new System.Drawing.Point(247, 45);
            this.userDefinedField4TextBox.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.userDefinedField4TextBox.Name = "userDefinedField4TextBox";
            this.userDefinedField4TextBox.Size = new System.Drawing.Size(227, 35);
            this.userDefinedField4TextBox.TabIndex = 3;
            // 
            // udf4BindingSource
            // 
            this.udf4BindingSource.DataSource = typeof(BrariVan.Core.BOM.MappedFieldHelper);
            // 
            // userDefinedField5TextBox
            // 
            this.userDefinedField5TextBox.Caption = "";
            this.userDefinedField5TextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.udf5BindingSource, "Value", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.userDefinedField5TextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userDefinedField5TextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.userDefinedField5TextBox.FormKey = null;
            this.userDefinedField5TextBox.HasPaddingForErrorIcon = true;
            this.userDefinedField5TextBox.Location = new System.Drawing.Point(0, 90);
            this.userDefinedField5TextBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.userDefinedField5TextBox.Name = "userDefinedField5TextBox";
            this.userDefinedField5TextBox.Size = new System.Drawing.Size(237, 48);
            this.userDefinedField5TextBox.TabIndex = 4;
            // 
            // udf5BindingSource
            // 
            this.udf5BindingSource.DataSource = typeof(BrariVan.Core.BOM.MappedFieldHelper);
            // 
            // userDefinedField6TextBox
            // 
            this.userDefinedField6TextBox.Caption = "";
            this.userDefinedField6TextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.udf6BindingSource, "Value", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.userDefinedField6TextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userDefinedField6TextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.userDefinedField6TextBox.FormKey = null;
            this.userDefinedField6TextBox.HasPaddingForErrorIcon = true;
            this.userDefinedField6TextBox.Location = new System.Drawing.Point(247, 90);
            this.userDefinedField6TextBox.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.userDefinedField6TextBox.Name = "userDefinedField6TextBox";
            this.userDefinedField6TextBox.Size = new System.Drawing.Size(227, 48);
            this.userDefinedField6TextBox.TabIndex = 5;
            // 
            // udf6BindingSource
            // 
            this.udf6BindingSource.DataSource = typeof(BrariVan.Core.BOM.MappedFieldHelper);
            // 
            // tableLayoutOrganizer1
            // 
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // barCodeInformationGroupBox
            // 
            this.barCodeInformationGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.barCodeInformationGroupBox.Controls.Add(this.tableLayoutPanel2);
            this.barCodeInformationGroupBox.Location = new System.Drawing.Point(0, 328);
            this.barCodeInformationGroupBox.Margin = new System.Windows.Forms.Padding(0);
            this.barCodeInformationGroupBox.Name = "barCodeInformationGroupBox";
            this.barCodeInformationGroupBox.Padding = new System.Windows.Forms.Padding(10, 10, 5, 10);
            this.barCodeInformationGroupBox.Size = new System.Drawing.Size(489, 103);
            this.barCodeInformationGroupBox.TabIndex = 2;
            this.barCodeInformationGroupBox.TabStop = false;
            this.barCodeInformationGroupBox.Text = "BarCodeInformation";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.compnayAssetTagTextBox, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.clearBarCodeButton, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.lastAssetTagScanTextBox, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(10, 23);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(474, 70);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // compnayAssetTagTextBox
            // 
            this.compnayAssetTagTextBox.Caption = "CompanyAssetTag:";
            this.compnayAssetTagTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.assetBindingSource, "CompanyAssetUniqueId", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.compnayAssetTagTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.compnayAssetTagTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.compnayAssetTagTextBox.FormKey = null;
            this.compnayAssetTagTextBox.HasPaddingForErrorIcon = true;
            this.compnayAssetTagTextBox.InheritReadOnly = false;
            this.compnayAssetTagTextBox.Location = new System.Drawing.Point(0, 0);
            this.compnayAssetTagTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.compnayAssetTagTextBox.Name = "compnayAssetTagTextBox";
            this.compnayAssetTagTextBox.ReadOnly = true;
            this.compnayAssetTagTextBox.Size = new System.Drawing.Size(237, 35);
            this.compnayAssetTagTextBox.TabIndex = 0;
            // 
            // clearBarCodeButton
            // 
            this.clearBarCodeButton.AutoSize = true;
            this.clearBarCodeButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.clearBarCodeButton.Location = new System.Drawing.Point(0, 45);
            this.clearBarCodeButton.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.clearBarCodeButton.MaximumSize = new System.Drawing.Size(200, 23);
            this.clearBarCodeButton.MinimumSize = new System.Drawing.Size(75, 23);
            this.clearBarCodeButton.Name = "clearBarCodeButton";
            this.clearBarCodeButton.Size = new System.Drawing.Size(114, 23);
            this.clearBarCodeButton.TabIndex = 2;
            this.clearBarCodeButton.Text = "Remove Association";
            this.clearBarCodeButton.UseVisualStyleBackColor = true;
            this.clearBarCodeButton.Click += new System.EventHandler(this.clearBarCodeButton_Click);
            // 
            // lastAssetTagScanTextBox
            // 
            this.lastAssetTagScanTextBox.Caption = "LastAssetTagScanDate:";
            this.lastAssetTagScanTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.assetBindingSource, "CompanyAssetUniqueIdScanDate", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.lastAssetTagScanTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lastAssetTagScanTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.lastAssetTagScanTextBox.FormKey = null;
            this.lastAssetTagScanTextBox.HasPaddingForErrorIcon = true;
            this.lastAssetTagScanTextBox.InheritReadOnly = false;
            this.lastAssetTagScanTextBox.Location = new System.Drawing.Point(247, 0);
            this.lastAssetTagScanTextBox.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lastAssetTagScanTextBox.Name = "lastAssetTagScanTextBox";
            this.lastAssetTagScanTextBox.ReadOnly = true;
            this.lastAssetTagScanTextBox.Size = new System.Drawing.Size(227, 35);
            this.lastAssetTagScanTextBox.TabIndex = 1;
            // 
            // otherInformationGroupBox
            // 
            this.otherInformationGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.otherInformationGroupBox.Controls.Add(this.tableLayoutPanel3);
            this.otherInformationGroupBox.Location = new System.Drawing.Point(0, 186);
            this.otherInformationGroupBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 15);
            this.otherInformationGroupBox.Name = "otherInformationGroupBox";
            this.otherInformationGroupBox.Padding = new System.Windows.Forms.Padding(10, 10, 5, 10);
            this.otherInformationGroupBox.Size = new System.Drawing.Size(489, 127);
            this.otherInformationGroupBox.TabIndex = 1;
            this.otherInformationGroupBox.TabStop = false;
            this.otherInformationGroupBox.Text = "OtherInformation";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.modemTextBox, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.modemExtTextBox, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.networkComboBox, 0, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(10, 23);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(474, 94);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // modemTextBox
            // 
            this.modemTextBox.Caption = "Modem:";
            this.modemTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.assetBindingSource, "ModemNumber", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.modemTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.modemTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.modemTextBox.FormKey = null;
            this.modemTextBox.HasPaddingForErrorIcon = true;
            this.modemTextBox.Location = new System.Drawing.Point(0, 0);
            this.modemTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.modemTextBox.Name = "modemTextBox";
            this.modemTextBox.Size = new System.Drawing.Size(237, 35);
            this.modemTextBox.TabIndex = 0;
            // 
            // assetBindingSource
            // 
            this.assetBindingSource.DataSource = typeof(BrariVan.Core.BOM.Inventory.Asset);
            // 
            // modemExtTextBox
            // 
            this.modemExtTextBox.Caption = "ModemExt:";
            this.modemExtTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.assetBindingSource, "ModemExtension", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.modemExtTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.modemExtTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.modemExtTextBox.FormKey = null;
            this.modemExtTextBox.HasPaddingForErrorIcon = true;
            this.modemExtTextBox.Location = new System.Drawing.Point(247, 0);
            this.modemExtTextBox.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.modemExtTextBox.Name = "modemExtTextBox";
            this.modemExtTextBox.Size = new System.Drawing.Size(227, 35);
            this.modemExtTextBox.TabIndex = 1;
            // 
            // networkComboBox
            // 
            this.networkComboBox.Caption = "Network:";
            this.networkComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.assetBindingSource, "Network", true));
            this.networkComboBox.DataSource = null;
            this.networkComboBox.DisplayMember = "Name";
            this.networkComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.networkComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.networkComboBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.networkComboBox.FormKey = null;
            this.networkComboBox.HasPaddingForErrorIcon = true;
            this.networkComboBox.IsHyperLink = true;
            this.networkComboBox.Location = new System.Drawing.Point(0, 45);
            this.networkComboBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.networkComboBox.Name = "networkComboBox";
            this.networkComboBox.Size = new System.Drawing.Size(237, 49);
            this.networkComboBox.TabIndex = 2;
            // 
            // rightMarginPanel
            // 
            this.rightMarginPanel.AutoSize = true;
            this.rightMarginPanel.Controls.Add(this.userDefinedFieldsGroupBox);
            this.rightMarginPanel.Controls.Add(this.barCodeInformationGroupBox);
            this.rightMarginPanel.Controls.Add(this.otherInformationGroupBox);
            this.rightMarginPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.rightMarginPanel.Location = new System.Drawing.Point(0, 0);
            this.rightMarginPanel.Margin = new System.Windows.Forms.Padding(0);
            this.rightMarginPanel.MinimumSize = new System.Drawing.Size(0, 439);
            this.rightMarginPanel.Name = "rightMarginPanel";
            this.rightMarginPanel.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.rightMarginPanel.Size = new System.Drawing.Size(494, 439);
            this.rightMarginPanel.TabIndex = 3;
            // 
            // ManagePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMargin = new System.Drawing.Size(0, 10);
            this.AutoScrollMinSize = new System.Drawing.Size(0, 440);
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this.rightMarginPanel);
            metadataLeaf1.ComponentName = "userDefinedFieldsGroupBox";
            metadataLeaf1.Id = 146;
            metadataLeaf1.ThisComponent = this.userDefinedFieldsGroupBox;
            metadataLeaf2.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf2.Id = 55;
            metadataLeaf2.ThisComponent = this.userDefinedField1TextBox;
            metadataLeaf3.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf3.Id = 84;
            metadataLeaf3.ThisComponent = this.userDefinedField2TextBox;
            metadataLeaf4.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf4.Id = 85;
            metadataLeaf4.ThisComponent = this.userDefinedField3TextBox;
            metadataLeaf5.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf5.Id = 86;
            metadataLeaf5.ThisComponent = this.userDefinedField4TextBox;
            metadataLeaf6.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf6.Id = 87;
            metadataLeaf6.ThisComponent = this.userDefinedField5TextBox;
            metadataLeaf7.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf7.Id = 88;
            metadataLeaf7.ThisComponent = this.userDefinedField6TextBox;
            metadataLeaf8.ComponentName = "otherInformationGroupBox";
            metadataLeaf8.Id = 4766;
            metadataLeaf8.ThisComponent = this.otherInformationGroupBox;
            metadataLeaf9.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf9.Id = 4767;
            metadataLeaf9.ThisComponent = this.modemTextBox;
            metadataLeaf10.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf10.Id = 4768;
            metadataLeaf10.ThisComponent = this.modemExtTextBox;
            metadataLeaf11.ComponentName = "BrariVanLabeledComboBox";
            metadataLeaf11.Id = 4769;
            metadataLeaf11.ThisComponent = this.networkComboBox;
            metadataLeaf12.ComponentName = "barCodeInformationGroupBox";
            metadataLeaf12.Id = 3179;
            metadataLeaf12.ThisComponent = this.barCodeInformationGroupBox;
            metadataLeaf13.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf13.Id = 3180;
            metadataLeaf13.ThisComponent = this.compnayAssetTagTextBox;
            metadataLeaf14.ComponentName = "clearBarCodeButton";
            metadataLeaf14.Id = 3183;
            metadataLeaf14.ThisComponent = this.clearBarCodeButton;
            metadataLeaf15.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf15.Id = 3182;
            metadataLeaf15.ThisComponent = this.lastAssetTagScanTextBox;
            this.MetadataIds.Add(metadataLeaf1);
            this.MetadataIds.Add(metadataLeaf2);
            this.MetadataIds.Add(metadataLeaf3);
            this.MetadataIds.Add(metadataLeaf4);
            this.MetadataIds.Add(metadataLeaf5);
            this.MetadataIds.Add(metadataLeaf6);
            this.MetadataIds.Add(metadataLeaf7);
            this.MetadataIds.Add(metadataLeaf8);
            this.MetadataIds.Add(metadataLeaf9);
            this.MetadataIds.Add(metadataLeaf10);
            this.MetadataIds.Add(metadataLeaf11);
            this.MetadataIds.Add(metadataLeaf12);
            this.MetadataIds.Add(metadataLeaf13);
            this.MetadataIds.Add(metadataLeaf14);
            this.MetadataIds.Add(metadataLeaf15);
            this.Name = "ManagePanel";
            this.Size = new System.Drawing.Size(494, 474);
            this.ConsolidateMetadataIds();
            this.userDefinedFieldsGroupBox.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.udf1BindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udf2BindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udf3BindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udf4BindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udf5BindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udf6BindingSource)).EndInit();
            this.barCodeInformationGroupBox.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.otherInformationGroupBox.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.assetBindingSource)).EndInit();
            this.rightMarginPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
