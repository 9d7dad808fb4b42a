using System;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Inventory;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Licensing;
using BrariVan.Core.Localization;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// The class outlines the functionality related to Asset AutoLog panel.
    /// </summary>
    public partial class AssetAutoLogPanel : BrariVanPanel, ITabPanel
    {
        /// <summary>
        /// Must match the tab's stored metadata id; changing it detaches the saved layout.
        /// </summary>
        private const int TabMetadataId = 1424;
        private const string TabName = "autoLogTab";

        private int _assetId;
        private BrariVanTabPage _tabPage;

        /// <summary>
        /// Initializes a new instance of the <see cref="AssetAutoLogPanel"/> class.
        /// </summary>
        /// <param name="parentBrariVanForm">The parent form.</param>
        /// <param name="assetId">The asset id.</param>
        public AssetAutoLogPanel(BrariVanForm parentBrariVanForm, int assetId)
            : base(parentBrariVanForm)
        {
            _assetId = assetId;
            InitializeComponent();
        }

        #region ITabPanel members

        /// <summary>
        /// Gets the unique name of the panel.
        /// </summary>
        /// <value>The unique name of the panel.</value>
        /// <remarks>Used to identify the panel metadata when loaded the first time.</remarks>
        /// <qualifier>public</qualifier>
        public string TabPanelName
        {
            get { return TabName; }
        }

        /// <summary>
        /// Gets the metadata id associated with the tab panel.
        /// </summary>
        /// <value>The tab panel's metadata id.</value>
        /// <qualifier>public</qualifier>
        public int MetadataId
        {
            get { return TabMetadataId; }
        }

        /// <summary>
        /// Gets the metadata version associated with the tab panel.
        /// </summary>
        /// <value>The tab panel's metadata version.</value>
        /// <qualifier>public</qualifier>
        public int Version
        {
            get { return 1; }
        }

        /// <summary>
        /// Gets the license item the user must have to see the tab.
        /// </summary>
        /// <value>The license item name.</value>
        /// <qualifier>public</qualifier>
        public LicenseItemName LicenseItemName
        {
            // The tab is shown only to users holding this license item.
            get { return LicenseItemName.WorkOrderAuditTrail; }
        }

        /// <summary>
        /// Gets or sets the <see cref="T:System.Windows.Forms.TabPage"/> associated with the tab panel.
        /// </summary>
        /// <value>The <see cref="T:BrariVan.Application.Framework.WinForms.BrariVanTabPage"/> of the tab panel.</value>
        /// <qualifier>public</qualifier>
        public BrariVanTabPage TabPage
        {
            get { return _tabPage; }
            set { _tabPage = value; }
        }
        #endregion

        #region Overridden members

        /// <summary>
        /// Loads the panel data into the panel controls.
        /// </summary>
        /// <qualifier>protected override</qualifier>
        protected override void BindPanelToData()
        {
            using (new WaitCursor())
            {
                // Hidden fields are set before the data source so the two fields are excluded when
                // the list first binds.
                SetHiddenFields();
                BindAutoLog();
                BindEvents();
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Binds a handler to Saved event
        /// </summary>
        private void BindEvents()
        {
            BrariVanDetailWindow window = ParentBrariVanForm as BrariVanDetailWindow;
            if (window != null)
            {
                // The handler is added on every bind and never removed, so each later bind adds
                // one more reload per save.
                window.Saved += OnSaved;
            }
        }

        /// <summary>
        /// Handles the Saved event.
        /// </summary>
        private void OnSaved(object sender, EditableObjectChangeEventArgs e)
        {
            BindAutoLog();
        }

        /// <summary>
        /// Binds the auto log control.
        /// </summary>
        private void BindAutoLog()
        {
            if (ParentForm as BrariVanDetailWindow != null)
            {
                // On a detail window the id is reread from the bound asset, so after a first save
                // of a new asset the log uses the id it now has.
                _assetId = ((Asset)ParentEditableObject).Id;
            }

            AutoLogEntryCollection autoLogCollection = GetAutoLogEntries();
            autoLogControl.DataSource = autoLogCollection;
        }

        /// <summary>
        /// Gets a collection of auto log entries.
        /// </summary>
        private AutoLogEntryCollection GetAutoLogEntries()
        {
            // An id of 0 means the asset has no row yet, so an empty list is bound without opening
            // a session.
            if (_assetId == 0)
            {
                return new AutoLogEntryCollection();
            }

            AutoLogEntryCollection entries;

            DBSession db = DBSession.OpenNew(TDE.Credentials);

            try
            {
                // The using block disposes the connected session; the finally still closes the
                // original one if connecting throws.
                using (db = db.Connect())
                {
                    entries = InventoryAddIn.Instance.InventoryModule.Service.GetAllAssetAutoLogEntries(db, _assetId);
                }
            }
            finally
            {
                db.Close();
            }

            return entries;
        }

        private void SetHiddenFields()
        {
            // AddRange appends, so repeated binds add these two names again; HiddenFields may then
            // hold duplicates.
            autoLogControl.HiddenFields.AddRange(new[] { "ITEM.WS_NUM","ITEM.ITEM_ID" });
        }

        #endregion
    }
}
