using System;
using System.Windows.Forms;
using System.ComponentModel;
using BrariVan.Application.Framework.AOM;
using static BrariVan.Application.Framework.AOM.TDE;
using BrariVan.Application.Framework.UI;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.WinForms.Controls;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Business.Administration;
using BrariVan.Business.Cache;
using BrariVan.Business.Inventory;
using BrariVan.Business.Reporting;
using BrariVan.Business.SoftwareLicensing;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Filters;
using BrariVan.Core.BOM.Filters.Evaluators;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.DataAccess;
using BrariVan.Utility.Common;
using BrariVan.Utility.Threading;
using BrariVan.Core.Security;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    public partial class MasterItemGeneralPanel : BrariVanPanel
    {
        private BrariVan.Core.BOM.Inventory.Product _masterItem;
        private bool _IsUpdatingVendorComboBoxDataSources;

        private const string VendorNameProperty = "Name";

        private const string ProductTypeNameProperty = "Name";

        private const int ProductNameNotUniqueErrorMessageId = 701;

        #region Properties

        #endregion

        #region Ctor, Dtor

        public MasterItemGeneralPanel(BrariVanForm parent) : base(parent)
        {
            this.InitializeComponent();

            this._masterItem = this.ParentEditableObject as Product;

            // The duplicate-name check is tied to the description box and reports under message id
            // 701.
            ValidatorManager.RegisterCustomValidator(this.ParentBrariVanForm, this.productDescriptionTextBox, MasterItemGeneralPanel.ProductNameNotUniqueErrorMessageId, this.productDescriptionValidator_Validating);
        }

        #endregion

        #region Base Class Methods

        protected override void PreBindPanelToData()
        {
            base.PreBindPanelToData();

            // The add-on-the-fly commands are set before binding, so the combos have them from the
            // start.
            this.SetComboBoxAddOnTheFlyProperties();
        }

        protected override void BindPanelToData()
        {
            base.BindPanelToData();

            this.BindProductTypeList();
            this.BindVendorLists();

            // The pick lists are filled before the binding sources get the item, so the
            // SelectedItem bindings find the current type and vendors already in their lists.
            this.BindProduct();

            this.HandlePriceBinding();
        }

        protected override void PostBindPanelToData()
        {
            base.PostBindPanelToData();

            this.SetComboBoxHyperLinkDoubleClickCommands();
            // The change handlers are hooked only after BindVendorLists has set the initial data
            // sources, so the first assignments don't trigger the syncing handler.
            this.SetUpVendorComboDataSourceChangeEventHandlers();
        }

        #endregion

        #region Privates

        /// <summary>
        /// Validates the product name as valid or not.  This is only necessary because
        /// the product name is the primary key to the product record in the database but the 
        /// product name is not something the database handles directly.
        /// </summary>
        private void productDescriptionValidator_Validating(object sender, ValidatingCancelEventArgs e)
        {
            string productName = this.productDescriptionTextBox.Text;
            // An empty name is not checked here, so no duplicate error is raised for it.
            if (!String.IsNullOrEmpty(productName))
            {
                if (this.IsProductNameADuplicate(productName))
                {
                    // A duplicate name fails validation with the revert status rather than being
                    // accepted.
                    e.ValidationStatus = ControlValidationStatus.ValidationFailedToRevert;
                }
            }
        }

        private void SetUpVendorComboDataSourceChangeEventHandlers()
        {
            this.vendorComboBox.ComboBox.DataSourceChanged += new System.EventHandler(this.VendorComboBox_DataSourceChanged);
            this.maintenanceVendorComboBox.ComboBox.DataSourceChanged += new System.EventHandler(this.VendorComboBox_DataSourceChanged);
        }

        private void VendorComboBox_DataSourceChanged(object sender, EventArgs e)
        {
            //
            // Since the vendor 'product data source' is now associated with the vendor and maintenance vendor combos in the control, we need
            // to do the same to the vendor and maintenance vendor 'vendor data source'.
            // Otherwise, the data source is not changed and displays an unexpected preview product for the vendors.
            //
            if (!this._IsUpdatingVendorComboBoxDataSources)
            {
                // Setting a combo's DataSource from inside this handler can raise
                // DataSourceChanged again; the flag stops that re-entry so the two vendor combos
                // don't bounce updates back and forth.
                this._IsUpdatingVendorComboBoxDataSources = true;
                try
                {
                    // Whichever vendor combo changed, both combos are pointed at its new data
                    // source so they always share one list.
                    object newVendorDataSource = ((BrariVanLinkableComboBox)sender).DataSource;
                    BrariVan.Application.Framework.WinForms.UiUtils.ChangeComboBoxDataSource(this.vendorComboBox, newVendorDataSource);
                    BrariVan.Application.Framework.WinForms.UiUtils.ChangeComboBoxDataSource(this.maintenanceVendorComboBox, newVendorDataSource);
                }
                finally
                {
                    this._IsUpdatingVendorComboBoxDataSources = false;
                }
            }
        }

        private void SetComboBoxAddOnTheFlyProperties()
        {
            AdministrationModule administrationModule = AdministrationAddIn.Instance.AdministrationModule;
            this.vendorComboBox.CreateEntityCommand = (CreateEntityCommand)administrationModule.Commands["NewVendor"];
            this.vendorComboBox.AddOnTheFlySecurableOperation = (SecurableOperation)AdministrationSecurableOperations.AddOnTheFlyVendor;
            this.maintenanceVendorComboBox.CreateEntityCommand = (CreateEntityCommand)administrationModule.Commands["NewVendor"];
            this.maintenanceVendorComboBox.AddOnTheFlySecurableOperation = (SecurableOperation)AdministrationSecurableOperations.AddOnTheFlyVendor;

            // Without the inventory module there is no command to create a product type, so the
            // type combo is disabled instead.
            if (Integration.InventoryModule != null)
            {
                InventoryModule inventoryModule = InventoryAddIn.Instance.InventoryModule;
                this.productTypeComboBox.CreateEntityCommand = (CreateEntityCommand)inventoryModule.Commands["NewProductType"];
                this.productTypeComboBox.AddOnTheFlySecurableOperation = (SecurableOperation)InventorySecurableOperations.AddOnTheFlyProductType;
            }
            else
            {
                this.productTypeComboBox.Enabled = false;
            }
        }

        private void BindProductTypeList()
        {
            ProductTypeInfoCollection productTypeList = AdministrationAddIn.Instance.DataCache.ProductTypeInfos;

            this.EnsureValueIsInList(productTypeList, this._masterItem.SummaryInfo.Type); // ensures that the object used for bind can be directly found in the data source, otherwise, data bind cannot make it selected

            if (productTypeList.SupportsSorting)
            {
                // Sorting is applied to the cached list itself, and only when the list reports
                // that it supports sorting.
                productTypeList.ApplySort(MasterItemGeneralPanel.ProductTypeNameProperty, ListSortDirection.Ascending);
            }

            this.productTypeComboBox.DataSource = productTypeList;
        }

        /// <summary>
        /// Binds the vendor lists data
        /// </summary>
        private void BindVendorLists()
        {
            // Each combo ensures its own current vendor is in the list before the list is bound.
            this.vendorComboBox.DataSource = this.GetVendorList(this._masterItem.Vendor);
            this.maintenanceVendorComboBox.DataSource = this.GetVendorList(this._masterItem.MaintenanceVendor);
        }

        /// <summary>
        /// Gets the vendor list for the provided vendor
        /// </summary>
        /// <param name="vendorInfo">The <see cref="VendorInfo"/> whose list is required for data binding</param>
        /// <returns>A <see cref="VendorInfoCollection"/></returns>
        private VendorInfoCollection GetVendorList(VendorInfo vendorInfo)
        {
            VendorInfoCollection vendorList = AdministrationAddIn.Instance.DataCache.VendorInfos;

            this.EnsureValueIsInList(vendorList, vendorInfo); // ensures that the object used for bind can be directly found in the data source, otherwise, data bind cannot make it selected

            if (vendorList.SupportsSorting)
            {
                // The vendor list is sorted by name in place, and only when sorting is supported.
                vendorList.ApplySort(MasterItemGeneralPanel.VendorNameProperty, ListSortDirection.Ascending);
            }

            return vendorList;
        }

        private void BindProduct()
        {
            // The Product fields (vendor, warranty, support, price, contact, comments) bind
            // through this source.
            this.productBindingSource.DataSource = this._masterItem;
            // Name, type, manufacturer and part number live on SummaryInfo, so they bind through a
            // separate source.
            this.productSummaryInfoBindingSource.DataSource = this._masterItem.SummaryInfo;
        }

        private void HandlePriceBinding()
        {
            Binding binding = this.priceTextBox.DataBindings["Text"];
            if (binding != null)
            {
                // A null price shows as an empty box.
                binding.NullValue = "";
                // Clearing the box writes null back to the price rather than an empty string.
                binding.DataSourceNullValue = null;
            }
        }

        private void SetComboBoxHyperLinkDoubleClickCommands()
        {
            this.vendorComboBox.EditEntityCommand = (OpenLookupTableEntityCommand)((ApplicationModule)AdministrationAddIn.Instance.AdministrationModule).Commands["OpenVendor"];
            this.maintenanceVendorComboBox.EditEntityCommand = (OpenLookupTableEntityCommand)((ApplicationModule)AdministrationAddIn.Instance.AdministrationModule).Commands["OpenVendor"];
            // The open-type command is set only when the inventory module is present, matching the
            // add command above.
            if (Integration.InventoryModule != null)
            {
                this.productTypeComboBox.EditEntityCommand = (OpenLookupTableEntityCommand)InventoryAddIn.Instance.InventoryModule.Commands["OpenProductType"];
            }
        }

        private bool IsProductNameADuplicate(string productName)
        {
            ProductCollection products;
            using (DBSession session = this.ParentDBSession.Connect())
            using (Business.Inventory.Inventory businessInventory = InventoryFactory.GetInstance(Credentials))
            {
                // The lookup runs while the connection opened above is held; both the connection
                // and the inventory object are disposed before the count is examined.
                products = businessInventory.FindProductsByName(this.ParentDBSession, productName);
            }

            bool isProductNameADuplicate = false;
            switch (products.Count)
            {
                // No product has this name, so the name is free.
                case 0:
                    {
                        // this ain't no dupe!!!
                        isProductNameADuplicate = false;
                        break;
                    }
                case 1:
                    {
                        // the matching name case...the name is only a dupe if the ids dont match
                        Product dbProduct = products[0];
                        // A single match is the record being edited when the ids agree. For
                        // example, editing item 12 and finding only item 12 with that name is not
                        // a duplicate, but finding item 30 is.
                        isProductNameADuplicate = this._masterItem.Id != dbProduct.Id;
                        break;
                    }
                default:
                    {
                        // 2 or more products have the same name...of course this is a dupe!
                        isProductNameADuplicate = true;
                        break;
                    }
            }

            return isProductNameADuplicate;
        }

        #endregion
    }
}
