/*
 * Shows and edits one product in a tabbed dialog: a general tab plus any editor pages registered
 * with the inventory module, each bound to the same product. The constructor decides read-only
 * mode, which later disables the accept button and adds a suffix to the title. The base dialog
 * drives the rest through its hooks: tabs are built before metadata is applied, and the accept
 * button is set after data binding. Saving first saves every dirty editor page, then persists the
 * product itself with a cascade flag.
 */
using System;

using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Business.Inventory;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Utility.Common;
using BrariVan.Core.Localization;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// BrariVan! dialog to show product information.
    /// </summary>
    public partial class MasterItemDialog : BrariVanDialog
    {
        #region Constants

        /// <summary>
        /// Localizer key for the general tab's title.
        /// </summary>
        private const int MetaDataIdGeneralTabTitle = 2827;
        private const string GeneralTabName = "generalTab";
        private MasterItemGeneralPanel _generalPanel;
        private BrariVanTabPage _generalPage;
        /// <summary>
        /// Reassigned for each registered page in turn, so after loading it refers to the last one.
        /// </summary>
        private IEditorPage _page;
        private Product _product;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public MasterItemDialog(Product product, EditableObjectChangeType editableObjectChangeType) :
            base(product, editableObjectChangeType)
        {
            InitializeComponent();

            AdministrationAddIn.Instance.AdministrationModule.Events.EditorPageLoading(this,
                new EditorPageLoadEventArgs(this.Name));

            _product = product;

            // Check if InventoryAddIn was null.
            bool isEditable = (TDE.Security.IsAdministrator() || editableObjectChangeType == EditableObjectChangeType.Cloning ) && (null != TDE.Integration.InventoryAddIn);
            ReadOnly = !isEditable;
        }

        #endregion

        #region Public Properties

        public Product Product
        {
            get
            {
                return _product;
            }
        }

        #endregion

        #region Protected Properties
        protected override ErrorCode SaveErrorCode
        {
            get { return InventoryModuleErrorCode.SaveMasterItem; }
        }

        protected override ErrorCode CloseErrorCode
        {
            get { return InventoryModuleErrorCode.CloseMasterItem; }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// The tabs must exist before the base class applies metadata, so they are added after the
        /// base call.
        /// </summary>
        protected override void PreApplyMetadata()
        {
            base.PreApplyMetadata();
            LoadTabPages();
        }

        /// <summary>
        /// Runs after data binding; it reads ReadOnly, which the constructor set.
        /// </summary>
        protected override void PostBindFormToData()
        {
            InitializeControls();
        }

        protected override void PostApplyMetadata()
        {
            // Appends a localized suffix to the title only in read-only mode, so an editable
            // dialog keeps its designer title.
            if (ReadOnly)
            {
                this.Text = this.Text + " - " + ((ApplicationAddIn)AdministrationAddIn.Instance).Localizer[767];
            }
        }

        #endregion

        #region Private Event Handlers

        private void dialogButtonBar_AcceptButtonClick(object sender, EventArgs e)
        {
            this.SaveAndClose();
        }

        private void dialogButtonBar_CancelButtonClick(object sender, EventArgs e)
        {
            this.CancelAndClose();
        }

        private void dialogButtonBar_HelpButtonClick(object sender, EventArgs e)
        {
            this.Help();
        }

        #endregion

        #region Private Methods

        private void LoadTabPages()
        {
            LoadGeneralTab();
            LoadSoftwareTab();
            
            // The designer hides tab headers; they are shown only once all pages are added, and
            // the general page is selected whatever order the registry gives.
            mainTabControl.SelectedTabPage = _generalPage;
            mainTabControl.ShowTabHeader = true;
        }
        private void LoadGeneralTab()
        {
            _generalPanel = new MasterItemGeneralPanel(this);
            string tabTitle = ((ApplicationAddIn)AdministrationAddIn.Instance).Localizer[MetaDataIdGeneralTabTitle];
            _generalPage = new BrariVanTabPage(tabTitle, GeneralTabName, _generalPanel);
            mainTabControl.AddPage(_generalPage, true);
        }

        private void LoadSoftwareTab()
        {
            // Without the inventory module no registered pages are added, and only the general tab
            // appears.
            if (TDE.Integration.InventoryModule != null)
            {
                EditorPageRegistry registry = InventoryAddIn.Instance.InventoryModule.MasterItemEditorPageRegistry;
                // Each registered page's UserControl must implement IEditorPage and derive from
                // BrariVanPanel, or a cast yields null and the next line throws. Every page gets
                // this product and this dialog as its parent form.
                foreach (IEditorPage page in registry)
                {
                    System.Windows.Forms.UserControl userControl = page.UserControl;
                    _page = userControl as IEditorPage;
                    _page.EntityObject = _product;
                    BrariVanPanel panel = userControl as BrariVanPanel;
                    panel.ParentBrariVanForm = this;
                    BrariVanTabPage tabPage = new BrariVanTabPage(_page.LocalizedPageName, _page.PageName, userControl);
                    mainTabControl.AddPage(tabPage, true);
                }
            }
        }
        private void InitializeControls()
        {
            // Read-only dialogs can still be cancelled or closed through Help, but the accept
            // button, which triggers SaveAndClose, is disabled.
            dialogButtonBar.AcceptButton.Enabled = !ReadOnly;
        }

        #endregion

        #region Public Methods

        public override void Persist()
        {
            // Pages whose content is not an IEditorPage are skipped, and clean pages are not
            // saved, so an untouched dialog saves no page content.
            foreach (BrariVanTabPage tabPage in mainTabControl.AvailableTabPages)
            {
                if (tabPage.PageContent is IEditorPage)
                {
                    IEditorPage pageContent = tabPage.PageContent as IEditorPage;
                    if (pageContent.IsDirty)
                    {
                        pageContent.Save(DBSession);
                    }
                }
            }

            // The cascade decision is taken after the page saves, just before the product is
            // persisted.
            bool updateCascade = ShouldUpdateCascade();

            using (DBSession dbSession = DBSession.Connect())
            {
                // The inventory object is disposed as soon as the product has been persisted.
                using (BrariVan.Business.Inventory.Inventory inventory = InventoryFactory.GetInstance(TDE.Credentials))
                {
                    inventory.PersistProduct(this.DBSession, this.Product, updateCascade);
                }
            }
        }

        public override void NotifyEditableObjectChanged(EditableObjectChangeType editableObjectChangeType)
        {
            // Carries the product and the kind of change so that ProductChanged listeners can
            // react.
            ProductChangeEventArgs e = new ProductChangeEventArgs(this.Product, editableObjectChangeType);

            InventoryAddIn.Instance.InventoryModule.Events.ProductChanged(this, e);
        }

        #endregion
    }
}
