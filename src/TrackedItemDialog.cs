/*
 * Shows a form for viewing or editing one tracked inventory item. The item and its product,
 * purchase, lease, maintenance and user-defined-field parts are bound to the form's controls.
 * Vendor, technician and purchase-order lookup lists are filled so the item's current values are
 * always among the choices. BindFormToData fills the lists and bindings and registers the
 * duplicate-serial-number validator. PostBindFormToData wires the combo box commands, the shared
 * vendor data source and the PO control, and captures the baseline serial number the validator
 * compares against. Persist hands the edited item to the inventory service using the dialog's
 * session.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.AOM;
using DevExpress.XtraEditors.DXErrorProvider;

using BrariVan.Utility.Common.Logging;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.BOM.Purchasing;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;

using BrariVan.Business.Administration;
using BrariVan.Business.Inventory;
using BrariVan.Business.Purchasing;
using BrariVan.Application.TechnicianClient.AddIn.Administration;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
	public class TrackedItemDialog : BrariVanDialog
	{

		#region Constants

		/// <summary>
		/// Used both as the validator's message id and as the key for the localized error text
		/// shown when a duplicate serial number is found.
		/// </summary>
		private const int DuplicateSerialNumberErrorProviderMessageId = 699;
		/// <summary>
		/// Sort key for the vendor lists, and also for the technician list in BindLookupLists.
		/// </summary>
		private const string VendorNameProperty = "Name";

		#endregion

		#region Fields

		private Item _item;
		/// <summary>
		/// Baseline serial number that edits are measured against. It is seeded in
		/// PostBindFormToData and moved to the typed text whenever validation passes. Null means no
		/// baseline has been captured yet; see HasSerialNumberChanged.
		/// </summary>
		private string _currentSerialNumber;
		/// <summary>
		/// Defaults to true. While true, the item's stored serial number becomes the baseline, so a
		/// serial number that was already a duplicate is not flagged unless the user changes it.
		/// </summary>
		private bool _ignoreExistingDuplicateSerialNumber = true;

		/// <summary>
		/// Texts of the three vendor combo boxes, captured before an add-on-the-fly starts and
		/// restored afterwards where needed.
		/// </summary>
		private string _lastVendorText;
		private string _lastLeaseVendorText;
		private string _lastMaintenanceVendorText;

		/// <summary>
		/// This property is needed to keep the vendor comboboxes synced.
		/// </summary>
		private bool _IsUpdatingVendorComboBoxDataSources;

		#endregion

		#region Properties

		protected override ErrorCode SaveErrorCode
		{
			get
			{
				return InventoryModuleErrorCode.SaveTrackedItem;
			}
		}

		protected override ErrorCode CloseErrorCode
		{
			get
			{
				return InventoryModuleErrorCode.CloseTrackedItem;
			}
		}

		public bool IgnoreExistingDuplicateSerialNumber
		{
			get { return _ignoreExistingDuplicateSerialNumber; }
			set { _ignoreExistingDuplicateSerialNumber = value; }
		}

		#endregion

		#region Initializers

		/// <summary>
		/// InitializeComponent runs first, so the controls and binding sources exist before
		/// ReadOnly and the item are stored. The base class receives the same item and session.
		/// </summary>
		public TrackedItemDialog(DBSession dbSession, Item item, bool formIsReadOnly)
			: base(item, dbSession)
		{
			InitializeComponent();

			ReadOnly = formIsReadOnly;
			_item = item;
		}

		/// <summary>
		/// Each of the three vendor combo boxes gets the NewVendor command, and the installer combo
		/// box gets NewTechnician. Every one is gated by its own securable operation. A registered
		/// command of another type makes the cast throw InvalidCastException.
		/// </summary>
		private void SetComboBoxAddOnTheFlyProperties()
		{

			vendorComboBox.CreateEntityCommand = (CreateEntityCommand)
				AdministrationAddIn.Instance.AdministrationModule.Commands["NewVendor"];

			vendorComboBox.AddOnTheFlySecurableOperation = AdministrationSecurableOperations.AddOnTheFlyVendor;

			maintenanceVendorComboBox.CreateEntityCommand = (CreateEntityCommand)
				AdministrationAddIn.Instance.AdministrationModule.Commands["NewVendor"];

			maintenanceVendorComboBox.AddOnTheFlySecurableOperation = AdministrationSecurableOperations.AddOnTheFlyVendor;


			leaseVendorComboBox.CreateEntityCommand = (CreateEntityCommand)
				AdministrationAddIn.Instance.AdministrationModule.Commands["NewVendor"];

			leaseVendorComboBox.AddOnTheFlySecurableOperation = AdministrationSecurableOperations.AddOnTheFlyVendor;


			installedByComboBox.CreateEntityCommand = (CreateEntityCommand)
				AdministrationAddIn.Instance.AdministrationModule.Commands["NewTechnician"];

			installedByComboBox.AddOnTheFlySecurableOperation = AdministrationSecurableOperations.AddOnTheFlyTechnician;
		}

		/// <summary>
		/// Hyperlink edit commands use the same split as above: OpenVendor for the three vendor
		/// boxes and OpenTechnician for the installer box.
		/// </summary>
		private void SetComboBoxHyperlinkCommands()
		{
			vendorComboBox.EditEntityCommand = (OpenLookupTableEntityCommand)
				AdministrationAddIn.Instance.AdministrationModule.Commands["OpenVendor"];

			maintenanceVendorComboBox.EditEntityCommand = (OpenLookupTableEntityCommand)
				AdministrationAddIn.Instance.AdministrationModule.Commands["OpenVendor"];

			leaseVendorComboBox.EditEntityCommand = (OpenLookupTableEntityCommand)
				AdministrationAddIn.Instance.AdministrationModule.Commands["OpenVendor"];

			installedByComboBox.EditEntityCommand = (OpenLookupTableEntityCommand)
				AdministrationAddIn.Instance.AdministrationModule.Commands["OpenTechnician"];
		}

		#endregion

		#region Overrides

		/// <summary>
		/// The lookup lists are filled before the item is bound, so each list already holds the
		/// item's current value when the SelectedItem bindings receive it.
		/// </summary>
		protected override void BindFormToData()
		{
			BindLookupLists();
			BindItem();

			ValidatorManager.RegisterCustomValidator(this, serialNumberTextBox, DuplicateSerialNumberErrorProviderMessageId,
				new CustomValidator.ValidatingEventHandler(serialNumberValidator_Validating));
		}

		/// <summary>
		/// Flags an error only when the text differs from the baseline and is a duplicate;
		/// otherwise the baseline moves to the current text. For example, with baseline "A1",
		/// typing "B2" that belongs to another item gives an error and keeps "A1". Typing a unique
		/// "C3" then passes and makes "C3" the baseline.
		/// </summary>
		void serialNumberValidator_Validating(object sender, ValidatingCancelEventArgs e)
		{
			BaseValidator customValidator = (BaseValidator)sender;

			// The duplicate lookup, which can query the database, runs only when the serial number
			// has changed.
			if (HasSerialNumberChanged() && IsSerialNumberDuplicate())
			{
				e.ValidationStatus = ControlValidationStatus.Error;
				// The message comes from the localizer using the same id the validator was
				// registered with.
				customValidator.ErrorMessage = InventoryAddIn.Instance.Localizer[DuplicateSerialNumberErrorProviderMessageId];
			}
			else
			{
				_currentSerialNumber = serialNumberTextBox.Text;
				customValidator.ErrorMessage = string.Empty;
			}
		}

		protected override void PostBindFormToData()
		{
			SetComboBoxAddOnTheFlyProperties();
			SetComboBoxHyperlinkCommands();
			SetUpVendorComboDataSourceChangeEventHandlers();

			// When this is false, the baseline stays null, so any non-empty serial number counts
			// as changed and is checked.
			if (IgnoreExistingDuplicateSerialNumber)
			{
				_currentSerialNumber = _item.SerialNumber;
			}

			EnablePoNumberHyperLink();
			SetUpPoNumberValidation();
			// A read-only dialog can still be viewed and cancelled, but it cannot be accepted.
			dialogButtonBar1.AcceptButton.Enabled = !ReadOnly;
		}

		private void SetUpPoNumberValidation()
		{
			// With external PO numbers allowed, the PO control's own validation is switched off,
			// so typed numbers are not checked by it.
			if (Business.Inventory.Inventory.ConfigurationManager.General.AllowExternalPONumbers)
			{
				poSearchControl.IsValidationEnabled = false;
			}
		}

		private void SetUpVendorComboDataSourceChangeEventHandlers()
		{
			vendorComboBox.ComboBox.DataSourceChanged += VendorComboBox_DataSourceChanged;
			maintenanceVendorComboBox.ComboBox.DataSourceChanged += VendorComboBox_DataSourceChanged;
			leaseVendorComboBox.ComboBox.DataSourceChanged += VendorComboBox_DataSourceChanged;
		}

		/// <summary>
		/// Whichever vendor combo box gets a new data source passes it on to all three, including
		/// itself. The flag makes any DataSourceChanged raised during that update a no-op. The
		/// finally block clears the flag even if an update throws, so syncing cannot stay stuck
		/// off.
		/// </summary>
		private void VendorComboBox_DataSourceChanged(object sender, EventArgs e)
		{
			if (!_IsUpdatingVendorComboBoxDataSources)
			{
				_IsUpdatingVendorComboBoxDataSources = true;
				try
				{
					var comboBox = (BrariVanLinkableComboBox)sender;
					var dataSource = comboBox.DataSource;
					UiUtils.ChangeComboBoxDataSource(vendorComboBox, dataSource);
					UiUtils.ChangeComboBoxDataSource(maintenanceVendorComboBox, dataSource);
					UiUtils.ChangeComboBoxDataSource(leaseVendorComboBox, dataSource);
				}
				finally
				{
					_IsUpdatingVendorComboBoxDataSources = false;
				}
			}
		}

		/// <summary>
		/// Only in read-only mode, a localized suffix is appended to the window title.
		/// </summary>
		protected override void PostApplyMetadata()
		{
			if (ReadOnly)
			{
				var inventoryAddIn = (InventoryAddIn)TDE.AddIns[InventoryAddIn.Key];
				Text += @" - " + inventoryAddIn.Localizer[767];
			}
		}

		#endregion

		/// <summary>
		/// Takes the vendor list from the administration data cache. It adds the given vendor if
		/// missing and sorts by name only when the list supports sorting.
		/// </summary>
		private VendorInfoCollection GetVendorList(VendorInfo vendorInfo)
		{
			var vendorInfos = AdministrationAddIn.Instance.DataCache.VendorInfos;
			EnsureValueIsInList(vendorInfos, vendorInfo);
			if (vendorInfos.SupportsSorting)
			{
				vendorInfos.ApplySort(VendorNameProperty, ListSortDirection.Ascending);
			}
			return vendorInfos;
		}

		private void BindLookupLists()
		{
			// Each call adds one vendor (purchase, lease or maintenance) to the list if that
			// vendor is missing.
			vendorComboBox.DataSource = GetVendorList(_item.PurchaseVendor);
			leaseVendorComboBox.DataSource = GetVendorList(_item.LeaseVendor);
			maintenanceVendorComboBox.DataSource = GetVendorList(_item.MaintenanceContractInfo.Vendor);

			SetUpVendorAddOnTheFlyEventHandlers();

			// The technician list is sorted without a SupportsSorting check, unlike the vendor
			// lists.
			var technicians = AdministrationAddIn.GetTechnicians(ShowTechniciansConfiguration.TechniciansArea.ItemsInstalled);
			EnsureValueIsInList(technicians, _item.InstalledUser);
			technicians.ApplySort(VendorNameProperty, ListSortDirection.Ascending);
			installedByComboBox.DataSource = technicians;

			PurchaseOrderInfoCollection numbers = GetPONumbers();
			// The stored PO number is wrapped in a new PurchaseOrderInfo so it can be put into the
			// list even when no such purchase order was loaded.
			var tempPoInfo = new PurchaseOrderInfo(_item.PurchaseInfo.PurchaseOrderNumber);
			EnsureValueIsInList(numbers, tempPoInfo);
			UiUtils.BindLookupList(poSearchControl, numbers);
		}

		private void SetUpVendorAddOnTheFlyEventHandlers()
		{
			vendorComboBox.BeforeAddOnTheFly += vendorComboBox_BeforeAddOnFly;
			leaseVendorComboBox.BeforeAddOnTheFly += vendorComboBox_BeforeAddOnFly;
			maintenanceVendorComboBox.BeforeAddOnTheFly += vendorComboBox_BeforeAddOnFly;

			vendorComboBox.AfterAddOnTheFly += vendorComboBox_AfterAddOnTheFly;
			leaseVendorComboBox.AfterAddOnTheFly += vendorComboBox_AfterAddOnTheFly;
			maintenanceVendorComboBox.AfterAddOnTheFly += vendorComboBox_AfterAddOnTheFly;
		}

		/// <summary>
		/// All three texts are captured, whichever combo box started the add-on-the-fly, because
		/// the matching After handler may restore any of them.
		/// </summary>
		private void vendorComboBox_BeforeAddOnFly(object sender, EventArgs e)
		{
			_lastVendorText = vendorComboBox.Text;
			_lastLeaseVendorText = leaseVendorComboBox.Text;
			_lastMaintenanceVendorText = maintenanceVendorComboBox.Text;
		}

		/// <summary>
		/// For each vendor combo box whose binding is disabled, this clears the selection and then
		/// puts back the text captured before the add-on-the-fly. Clearing first keeps a selection
		/// from overriding the restored text.
		/// </summary>
		void vendorComboBox_AfterAddOnTheFly(object sender, EventArgs e)
		{
			if (vendorComboBox.IsBindingEnabled == false)
			{
				vendorComboBox.SelectedIndex = -1;
				vendorComboBox.Text = _lastVendorText;
			}

			if (leaseVendorComboBox.IsBindingEnabled == false)
			{
				leaseVendorComboBox.SelectedIndex = -1;
				leaseVendorComboBox.Text = _lastLeaseVendorText;
			}

			if (maintenanceVendorComboBox.IsBindingEnabled == false)
			{
				maintenanceVendorComboBox.SelectedIndex = -1;
				maintenanceVendorComboBox.Text = _lastMaintenanceVendorText;
			}
		}

		/// <summary>
		/// Replaces the design-time type placeholders on the binding sources with the live item and
		/// its parts. The user-defined fields are mapped by type and position: udf1 is the first
		/// double, udf2 and udf5 the two dates, udf3 and udf6 the two strings, and udf4 the first
		/// integer. This matches the text boxes and date pickers bound to them.
		/// </summary>
		private void BindItem()
		{
			itemBindingSource.DataSource = _item;
			itemProductInfoBindingSource.DataSource = _item.ProductInfo;
			itemPurchaseInfoBindingSource.DataSource = _item.PurchaseInfo;
			itemLeaseInfoBindingSource.DataSource = _item.LeaseInfo;
			itemMaintenanceContractInfoBindingSource.DataSource = _item.MaintenanceContractInfo;

			var stringUdfs = _item.UserDefinedFields[UserDefinedFieldType.String];
			var dateUdfs = _item.UserDefinedFields[UserDefinedFieldType.Date];
			var doubleUdfs = _item.UserDefinedFields[UserDefinedFieldType.Double];
			var intUdfs = _item.UserDefinedFields[UserDefinedFieldType.Integer];

			udf3BindingSource.DataSource = stringUdfs[0];
			udf6BindingSource.DataSource = stringUdfs[1];

			udf2BindingSource.DataSource = dateUdfs[0];
			udf5BindingSource.DataSource = dateUdfs[1];

			udf1BindingSource.DataSource = doubleUdfs[0];
			udf4BindingSource.DataSource = intUdfs[0];

			// The Parse handlers are attached only when the designer binding exists. They turn the
			// typed text into a number, or into null, before it reaches the field.
			var doubleUDFTextBoxBinding = doubleUDFTextBox.DataBindings["Text"];
			if (doubleUDFTextBoxBinding != null)
			{
				doubleUDFTextBoxBinding.Parse += doubleFromStringFieldParse;
			}

			var intUDFTextBoxBinding = integerUDFTextBox.DataBindings["Text"];
			if (intUDFTextBoxBinding != null)
			{
				intUDFTextBoxBinding.Parse += integerFromStringFieldParse;
			}
		}

		/// <summary>
		/// Empty text becomes null. Text that int.TryParse accepts becomes an int, and any other
		/// text is passed on unchanged. For example, "42" becomes 42, "" becomes null, and "4x"
		/// stays "4x".
		/// </summary>
		private void integerFromStringFieldParse(object sender, ConvertEventArgs e)
		{
			if (e.Value.ToString().Length > 0)
			{
				int intValue;
				if (int.TryParse(e.Value.ToString(), out intValue))
				{
					e.Value = intValue;
				}
			}
			else
			{
				e.Value = null;
			}
		}

		/// <summary>
		/// Follows the same rules as the integer parser, but uses double.TryParse with the current
		/// culture. For example, "3.5" becomes 3.5 under a culture with "." as the decimal
		/// separator.
		/// </summary>
		private void doubleFromStringFieldParse(object sender, ConvertEventArgs e)
		{
			if (e.Value.ToString().Length > 0)
			{
				double doubleValue;
				if (double.TryParse(e.Value.ToString(), out doubleValue))
				{
					e.Value = doubleValue;
				}
			}
			else
			{
				e.Value = null;
			}
		}

		void dialogButtonBar1_HelpButtonClick(object sender, EventArgs e)
		{
			Help();
		}

		private void dialogButtonBar1_AcceptButtonClick(object sender, EventArgs e)
		{
			SaveAndClose();
		}

		/// <summary>
		/// An empty serial number is never a duplicate. The in-memory asset check runs first, and
		/// the database lookup runs only if that check finds nothing.
		/// </summary>
		private bool IsSerialNumberDuplicate()
		{
			bool isDuplicate = false;

			if (!String.IsNullOrEmpty(serialNumberTextBox.Text))
			{
				isDuplicate = IsSerialNumberADuplicateWithItemInAsset() ||
								IsSerialNumberADuplicateInAnyAsset();
			}

			return isDuplicate;
		}

		/// <summary>
		/// Looks the trimmed serial number up across all items with a new session opened from the
		/// current credentials, closed in the finally block. No match means not a duplicate. One
		/// match is a duplicate only if its Id differs from this item's, so the item's own saved
		/// row does not count. Two or more matches are always a duplicate.
		/// </summary>
		private bool IsSerialNumberADuplicateInAnyAsset()
		{
			var duplicate = false;
			ItemCollection matchingItems = null;
			string serialNumber = serialNumberTextBox.Text.Trim();
			// Whitespace-only text skips the query and counts as not a duplicate.
			if (serialNumber != string.Empty)
			{
				DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
				try
				{
					using (dbSession = dbSession.Connect())
					{
						matchingItems = InventoryAddIn.Instance.InventoryModule.Service.FindItemsBySerialNumber(dbSession, serialNumber);
					}
				}
				finally
				{
					dbSession.Close();
				}

				switch (matchingItems.Count)
				{
					case 0:
						duplicate = false;
						break;
					case 1:
						var matchingItem = matchingItems[0];
						duplicate = _item.Id != matchingItem.Id;
						break;
					default:
						duplicate = true;
						break;
				}
			}
			return duplicate;
		}

		/// <summary>
		/// Compares trimmed serial numbers, case-sensitively, against the other items of the same
		/// asset. Items with a null serial number and this item itself (same Id) are skipped. The
		/// loop stops at the first match.
		/// </summary>
		private bool IsSerialNumberADuplicateWithItemInAsset()
		{
			ItemCollection itemsInAsset = _item.Asset.Items;
			var duplicateInAsset = false;
			foreach (Item itemInAsset in itemsInAsset)
			{
				if (itemInAsset.SerialNumber != null &&
					itemInAsset.SerialNumber.Trim() == serialNumberTextBox.Text.Trim() &&
					itemInAsset.Id != _item.Id)
				{
					duplicateInAsset = true;
					break;
				}
			}
			return duplicateInAsset;
		}

		private void dialogButtonBar1_CancelButtonClick(object sender, EventArgs e)
		{
			Cancel();
		}

		/// <summary>
		/// Both sides are trimmed, so a baseline of " A1 " and typed "A1" count as unchanged. With
		/// a null baseline, any non-blank text counts as a change.
		/// </summary>
		private bool HasSerialNumberChanged()
		{
			string currentSerialNumber = serialNumberTextBox.Text.Trim();
			bool hasChanged = false;
			if (_currentSerialNumber == null) // Indicates it was null during DX initialization, and not that it actually has no number
			{
				hasChanged = currentSerialNumber != string.Empty;
			}
			else
			{
				hasChanged = _currentSerialNumber.Trim() != currentSerialNumber;
			}
			return hasChanged;
		}

		/// <summary>
		/// Opens the master item for inspection
		/// </summary>
		private void productDescTextBox_HyperLinkDoubleClick(object sender, EventArgs e)
		{
			// Finds products by the displayed name and takes the first match, if any. Both the
			// name and the product, which may be null, are given to the open command.
			var openMasterItemCommand = (OpenMasterItemCommand)InventoryAddIn.Instance.InventoryModule.Commands["OpenMasterItem"];
			var productName = productDescTextBox.Text;
			Product product = null;

			using (DBSession dbSession = DBSession.Connect())
			{
				ProductCollection products = InventoryAddIn.Instance.InventoryModule.Service.FindProductsByName(dbSession, productName);
				if (products.Count > 0)
				{
					product = products[0];
				}

				openMasterItemCommand.ProductName = productName;
				openMasterItemCommand.Product = product;
			}

			// The command runs after the lookup session has been disposed.
			openMasterItemCommand.Execute(this);
			if (product != null)
			{
				// Only when a product was found, its information is copied into the item using the
				// dialog's own session, not the lookup session.
				InventoryAddIn.Instance.InventoryModule.Service.CopyProductInformation(DBSession, product, _item);
			}
		}

		/// <summary>
		/// If the purchasing integration cannot provide the search item or the command, a warning
		/// is logged and the PO control is disabled instead of failing the dialog.
		/// </summary>
		private void EnablePoNumberHyperLink()
		{
			try
			{
				poSearchControl.EntitySearchItem = TDE.Integration.PurchasingModule.EntitySearchItems[typeof(PurchaseOrderInfo).FullName];
				poSearchControl.EditEntityCommand = TDE.Integration.OpenLookupPurchaseOrderCommand;
			}
			catch (Exception ex)
			{
				Log.Warn(ex, @"Purchasing module not available.  Disabling PO Search control.");
				poSearchControl.Enabled = false;
			}
		}

		/// <summary>
		/// On failure this returns the empty collection created above, so BindLookupLists still
		/// binds the PO list, now with only the item's own number. The PO control is disabled.
		/// </summary>
		private PurchaseOrderInfoCollection GetPONumbers()
		{
			var purchaseOrderInfos = new PurchaseOrderInfoCollection();

			try
			{
				using (DBSession dbSession = DBSession.Connect())
				{
					using (Purchasing purchasing = PurchasingFactory.GetInstance(TDE.Credentials))
					{
						purchaseOrderInfos = purchasing.GetAllPurchaseOrderInfos(dbSession);
					}
				}
			}
			catch (Exception ex)
			{
				Log.Warn(ex, @"Purchasing module not available.  Disabling PO Search control.");
				poSearchControl.Enabled = false;
			}

			return purchaseOrderInfos;
		}

		/// <summary>
		/// Saves the bound item through the inventory service in the session the dialog was created
		/// with.
		/// </summary>
		public override void Persist()
		{
			InventoryAddIn.Instance.InventoryModule.Service.PersistItem(DBSession, _item);
		}

		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox productDescTextBox;
		private BrariVan.Application.Framework.WinForms.BrariVanGroupBox generalGroupBox;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox productTypeTextBox;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox serialNumberTextBox;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox manufacturerTextBox;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox partNumberTextBox;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox installedByComboBox;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledDateTimePicker dateInstalledDateTimePicker;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox priceTextBox;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox leaseNumberTextBox;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledDateTimePicker leaseExpirationDateTimePicker;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox vendorComboBox;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox leaseVendorComboBox;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox leasePriceTextBox;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		private BrariVan.Application.Framework.WinForms.BrariVanGroupBox purchaseGroupBox;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private BrariVan.Application.Framework.WinForms.EntitySearchControl poSearchControl;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledDateTimePicker datePurchasedDateTimePicker;
		private BrariVan.Application.Framework.WinForms.BrariVanGroupBox maintenanceGroupBox;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox maintenanceCostTextBox;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledDateTimePicker maintenanceExpirationDateTimePicker;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledDateTimePicker warrantyExpirationDateTimePicker;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox maintenanceVendorComboBox;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox referenceNumberTextBox;
		private System.Windows.Forms.Panel panel1;
		private BrariVan.Application.Framework.WinForms.BrariVanGroupBox userDefinedFieldsGroupBox;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox string2UDFTextBox;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox integerUDFTextBox;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox string1UDFTextBox;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox doubleUDFTextBox;
		private BrariVan.Application.Framework.WinForms.DialogButtonBar dialogButtonBar1;
		private BrariVan.Application.Framework.WinForms.TableLayoutOrganizer tableLayoutOrganizer1;
		private System.Windows.Forms.BindingSource itemBindingSource;
		private System.Windows.Forms.BindingSource itemPurchaseInfoBindingSource;
		private System.Windows.Forms.BindingSource itemLeaseInfoBindingSource;
		private System.Windows.Forms.BindingSource itemMaintenanceContractInfoBindingSource;
		private System.Windows.Forms.BindingSource udf1BindingSource;
		private System.Windows.Forms.BindingSource udf2BindingSource;
		private System.Windows.Forms.BindingSource udf3BindingSource;
		private System.Windows.Forms.BindingSource udf4BindingSource;
		private System.Windows.Forms.BindingSource udf5BindingSource;
		private System.Windows.Forms.BindingSource udf6BindingSource;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledDateTimePicker date1UDFDatePicker;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledDateTimePicker date2UDFDatePicker;
		private System.Windows.Forms.BindingSource itemProductInfoBindingSource;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledMemo commentsMemo;

		/// <summary>
		/// Disposes the designer container, which owns the binding sources and the layout
		/// organizer, then defers to the base dialog.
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
		/// Builds the layout and bindings. Each binding source starts with a type as its data
		/// source so the bindings can resolve property names; BindItem later swaps in the live
		/// objects. The metadata leaves link controls to the metadata ids the base dialog applies.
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
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf16 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf17 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf18 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf19 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf20 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf21 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf22 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf23 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf24 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf25 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf26 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf27 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf28 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf29 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf30 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf31 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf32 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf33 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf34 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer1 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
			this.generalGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.productDescTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
			this.itemProductInfoBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.productTypeTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
			this.serialNumberTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
			this.itemBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.manufacturerTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
			this.partNumberTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
			this.installedByComboBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox();
			this.dateInstalledDateTimePicker = new BrariVan.Application.Framework.WinForms.BrariVanLabeledDateTimePicker();
			this.commentsMemo = new BrariVan.Application.Framework.WinForms.BrariVanLabeledMemo();
			this.purchaseGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.poSearchControl = new BrariVan.Application.Framework.WinForms.EntitySearchControl();
			this.itemPurchaseInfoBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.datePurchasedDateTimePicker = new BrariVan.Application.Framework.WinForms.BrariVanLabeledDateTimePicker();
			this.priceTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
			this.leaseNumberTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
			this.itemLeaseInfoBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.leaseExpirationDateTimePicker = new BrariVan.Application.Framework.WinForms.BrariVanLabeledDateTimePicker();
			this.vendorComboBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox();
			this.leaseVendorComboBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox();
			this.leasePriceTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
			this.maintenanceGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.maintenanceCostTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
			this.itemMaintenanceContractInfoBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.maintenanceExpirationDateTimePicker = new BrariVan.Application.Framework.WinForms.BrariVanLabeledDateTimePicker();
			this.warrantyExpirationDateTimePicker = new BrariVan.Application.Framework.WinForms.BrariVanLabeledDateTimePicker();
			this.maintenanceVendorComboBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox();
			this.referenceNumberTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
			this.userDefinedFieldsGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
			this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
			this.string2UDFTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
			this.udf6BindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.integerUDFTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
			this.udf4BindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.string1UDFTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
			this.udf3BindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.doubleUDFTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
			this.udf1BindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.date1UDFDatePicker = new BrariVan.Application.Framework.WinForms.BrariVanLabeledDateTimePicker();
			this.udf2BindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.date2UDFDatePicker = new BrariVan.Application.Framework.WinForms.BrariVanLabeledDateTimePicker();
			this.udf5BindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.dialogButtonBar1 = new BrariVan.Application.Framework.WinForms.DialogButtonBar();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.tableLayoutOrganizer1 = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
			this.generalGroupBox.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.itemProductInfoBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.itemBindingSource)).BeginInit();
			this.purchaseGroupBox.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.itemPurchaseInfoBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.itemLeaseInfoBindingSource)).BeginInit();
			this.maintenanceGroupBox.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.itemMaintenanceContractInfoBindingSource)).BeginInit();
			this.userDefinedFieldsGroupBox.SuspendLayout();
			this.tableLayoutPanel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.udf6BindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udf4BindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udf3BindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udf1BindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udf2BindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udf5BindingSource)).BeginInit();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// generalGroupBox
			// 
			this.generalGroupBox.Controls.Add(this.tableLayoutPanel1);
			this.generalGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.generalGroupBox.Location = new System.Drawing.Point(0, 0);
			this.generalGroupBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 15);
			this.generalGroupBox.Name = "generalGroupBox";
			this.generalGroupBox.Padding = new System.Windows.Forms.Padding(10, 10, 5, 10);
			this.generalGroupBox.Size = new System.Drawing.Size(772, 216);
			this.generalGroupBox.TabIndex = 0;
			this.generalGroupBox.TabStop = false;
			this.generalGroupBox.Text = "General";
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 4;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel1.Controls.Add(this.productDescTextBox, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.productTypeTextBox, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.serialNumberTextBox, 3, 0);
			this.tableLayoutPanel1.Controls.Add(this.manufacturerTextBox, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.partNumberTextBox, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.installedByComboBox, 2, 1);
			this.tableLayoutPanel1.Controls.Add(this.dateInstalledDateTimePicker, 3, 1);
			this.tableLayoutPanel1.Controls.Add(this.commentsMemo, 0, 2);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 23);
			this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 3;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(757, 183);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// productDescTextBox
			// 
			this.productDescTextBox.Caption = "";
			this.tableLayoutPanel1.SetColumnSpan(this.productDescTextBox, 2);
			this.productDescTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.itemProductInfoBindingSource, "Product", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
			this.productDescTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.productDescTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.productDescTextBox.FormKey = null;
			this.productDescTextBox.HasPaddingForErrorIcon = true;
			this.productDescTextBox.IsHyperLink = true;
			this.productDescTextBox.Location = new System.Drawing.Point(0, 0);
			this.productDescTextBox.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
			this.productDescTextBox.Name = "productDescTextBox";
			this.productDescTextBox.ReadOnly = true;
			this.productDescTextBox.Size = new System.Drawing.Size(376, 35);
			this.productDescTextBox.TabIndex = 3;
			this.productDescTextBox.HyperLinkDoubleClick += new System.EventHandler(this.productDescTextBox_HyperLinkDoubleClick);
			// 
			// itemProductInfoBindingSource
			// 
			this.itemProductInfoBindingSource.DataSource = typeof(BrariVan.Core.BOM.Inventory.ItemProductInfo);
			// 
			// productTypeTextBox
			// 
			this.productTypeTextBox.Caption = "";
			this.productTypeTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.itemProductInfoBindingSource, "LocalizedProductType", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
			this.productTypeTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.productTypeTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.productTypeTextBox.FormKey = null;
			this.productTypeTextBox.HasPaddingForErrorIcon = true;
			this.productTypeTextBox.Location = new System.Drawing.Point(386, 0);
			this.productTypeTextBox.Margin = new System.Windows.Forms.Padding(8, 0, 2, 0);
			this.productTypeTextBox.Name = "productTypeTextBox";
			this.productTypeTextBox.ReadOnly = true;
			this.productTypeTextBox.Size = new System.Drawing.Size(179, 35);
			this.productTypeTextBox.TabIndex = 4;
			// 
			// serialNumberTextBox
			// 
			this.serialNumberTextBox.Caption = "";
			this.serialNumberTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.itemBindingSource, "SerialNumber", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
			this.serialNumberTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.serialNumberTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.serialNumberTextBox.FormKey = null;
			this.serialNumberTextBox.HasPaddingForErrorIcon = true;
			this.serialNumberTextBox.Location = new System.Drawing.Point(575, 0);
			this.serialNumberTextBox.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
			this.serialNumberTextBox.Name = "serialNumberTextBox";
			this.serialNumberTextBox.Size = new System.Drawing.Size(182, 35);
			this.serialNumberTextBox.TabIndex = 5;
			// 
			// itemBindingSource
			// 
			this.itemBindingSource.DataSource = typeof(BrariVan.Core.BOM.Inventory.Item);
			// 
			// manufacturerTextBox
			// 
			this.manufacturerTextBox.Caption = "";
			this.manufacturerTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.itemProductInfoBindingSource, "Manufacturer", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
			this.manufacturerTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.manufacturerTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.manufacturerTextBox.FormKey = null;
			this.manufacturerTextBox.HasPaddingForErrorIcon = true;
			this.manufacturerTextBox.Location = new System.Drawing.Point(0, 45);
			this.manufacturerTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 2, 0);
			this.manufacturerTextBox.Name = "manufacturerTextBox";
			this.manufacturerTextBox.ReadOnly = true;
			this.manufacturerTextBox.Size = new System.Drawing.Size(187, 36);
			this.manufacturerTextBox.TabIndex = 6;
			// 
			// partNumberTextBox
			// 
			this.partNumberTextBox.Caption = "";
			this.partNumberTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.itemProductInfoBindingSource, "PartNumber", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
			this.partNumberTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.partNumberTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.partNumberTextBox.FormKey = null;
			this.partNumberTextBox.HasPaddingForErrorIcon = true;
			this.partNumberTextBox.Location = new System.Drawing.Point(197, 45);
			this.partNumberTextBox.Margin = new System.Windows.Forms.Padding(8, 10, 2, 0);
			this.partNumberTextBox.Name = "partNumberTextBox";
			this.partNumberTextBox.ReadOnly = true;
			this.partNumberTextBox.Size = new System.Drawing.Size(179, 36);
			this.partNumberTextBox.TabIndex = 7;
			// 
			// installedByComboBox
			// 
			this.installedByComboBox.Caption = "";
			this.installedByComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.itemBindingSource, "InstalledUser", true));
			this.installedByComboBox.DataSource = null;
			this.installedByComboBox.DisplayMember = "Name";
			this.installedByComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.installedByComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.installedByComboBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.installedByComboBox.FormKey = null;
			this.installedByComboBox.HasPaddingForErrorIcon = true;
			this.installedByComboBox.IsHyperLink = true;
			this.installedByComboBox.Location = new System.Drawing.Point(386, 45);
			this.installedByComboBox.Margin = new System.Windows.Forms.Padding(8, 10, 2, 0);
			this.installedByComboBox.Name = "installedByComboBox";
			this.installedByComboBox.Size = new System.Drawing.Size(179, 36);
			this.installedByComboBox.TabIndex = 8;
			// 
			// dateInstalledDateTimePicker
			// 
			this.dateInstalledDateTimePicker.Caption = "";
			this.dateInstalledDateTimePicker.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.itemBindingSource, "InstalledDate", true));
			this.dateInstalledDateTimePicker.DateTime = new System.DateTime(((long)(0)));
			this.dateInstalledDateTimePicker.DisplayFormatString = "d";
			this.dateInstalledDateTimePicker.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dateInstalledDateTimePicker.EditFormatString = "d";
			this.dateInstalledDateTimePicker.EditMask = "d";
			this.dateInstalledDateTimePicker.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.dateInstalledDateTimePicker.FormKey = null;
			this.dateInstalledDateTimePicker.HasPaddingForErrorIcon = true;
			this.dateInstalledDateTimePicker.Location = new System.Drawing.Point(575, 45);
			this.dateInstalledDateTimePicker.Margin = new System.Windows.Forms.Padding(8, 10, 0, 0);
			this.dateInstalledDateTimePicker.Name = "dateInstalledDateTimePicker";
			this.dateInstalledDateTimePicker.Size = new System.Drawing.Size(182, 36);
			this.dateInstalledDateTimePicker.TabIndex = 9;
			this.dateInstalledDateTimePicker.Text = "1/1/0001";
			// 
			// commentsMemo
			// 
			this.commentsMemo.AcceptsReturn = true;
			this.commentsMemo.Caption = "";
			this.tableLayoutPanel1.SetColumnSpan(this.commentsMemo, 4);
			this.commentsMemo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.itemBindingSource, "Note", true));
			this.commentsMemo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.commentsMemo.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.TopRight;
			this.commentsMemo.FormKey = null;
			this.commentsMemo.HasPaddingForErrorIcon = true;
			this.commentsMemo.Location = new System.Drawing.Point(0, 91);
			this.commentsMemo.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
			this.commentsMemo.Name = "commentsMemo";
			this.commentsMemo.Size = new System.Drawing.Size(757, 92);
			this.commentsMemo.TabIndex = 10;
			// 
			// purchaseGroupBox
			// 
			this.purchaseGroupBox.Controls.Add(this.tableLayoutPanel2);
			this.purchaseGroupBox.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.purchaseGroupBox.Location = new System.Drawing.Point(0, 231);
			this.purchaseGroupBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 15);
			this.purchaseGroupBox.Name = "purchaseGroupBox";
			this.purchaseGroupBox.Padding = new System.Windows.Forms.Padding(10, 10, 5, 8);
			this.purchaseGroupBox.Size = new System.Drawing.Size(772, 114);
			this.purchaseGroupBox.TabIndex = 20;
			this.purchaseGroupBox.TabStop = false;
			this.purchaseGroupBox.Text = "Purchase and Lease";
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.ColumnCount = 4;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel2.Controls.Add(this.poSearchControl, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.datePurchasedDateTimePicker, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.priceTextBox, 3, 0);
			this.tableLayoutPanel2.Controls.Add(this.leaseNumberTextBox, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.leaseExpirationDateTimePicker, 1, 1);
			this.tableLayoutPanel2.Controls.Add(this.vendorComboBox, 2, 0);
			this.tableLayoutPanel2.Controls.Add(this.leaseVendorComboBox, 2, 1);
			this.tableLayoutPanel2.Controls.Add(this.leasePriceTextBox, 3, 1);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel2.Location = new System.Drawing.Point(10, 23);
			this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 2;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.Size = new System.Drawing.Size(757, 83);
			this.tableLayoutPanel2.TabIndex = 0;
			// 
			// poSearchControl
			// 
			this.poSearchControl.ButtonAccessibleDefaultActionDescription = null;
			this.poSearchControl.ButtonAccessibleDescription = null;
			this.poSearchControl.ButtonAccessibleName = null;
			this.poSearchControl.ButtonAccessibleRole = System.Windows.Forms.AccessibleRole.Default;
			this.poSearchControl.Caption = "";
			this.poSearchControl.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.itemPurchaseInfoBindingSource, "PurchaseOrderNumber", true));
			this.poSearchControl.DataSource = null;
			this.poSearchControl.DisplayMember = "Number";
			this.poSearchControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.poSearchControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.poSearchControl.EntitySearchItem = null;
			this.poSearchControl.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.poSearchControl.FormKey = null;
			this.poSearchControl.HasPaddingForErrorIcon = true;
			this.poSearchControl.IsHyperLink = true;
			this.poSearchControl.Location = new System.Drawing.Point(0, 0);
			this.poSearchControl.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
			this.poSearchControl.Name = "poSearchControl";
			this.poSearchControl.Size = new System.Drawing.Size(187, 36);
			this.poSearchControl.TabIndex = 21;
			this.poSearchControl.ValueMember = "Number";
			// 
			// itemPurchaseInfoBindingSource
			// 
			this.itemPurchaseInfoBindingSource.DataSource = typeof(BrariVan.Core.BOM.Inventory.ItemPurchaseInfo);
			// 
			// datePurchasedDateTimePicker
			// 
			this.datePurchasedDateTimePicker.Caption = "";
			this.datePurchasedDateTimePicker.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.itemPurchaseInfoBindingSource, "Date", true));
			this.datePurchasedDateTimePicker.DateTime = new System.DateTime(((long)(0)));
			this.datePurchasedDateTimePicker.DisplayFormatString = "d";
			this.datePurchasedDateTimePicker.Dock = System.Windows.Forms.DockStyle.Fill;
			this.datePurchasedDateTimePicker.EditFormatString = "d";
			this.datePurchasedDateTimePicker.EditMask = "d";
			this.datePurchasedDateTimePicker.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.datePurchasedDateTimePicker.FormKey = null;
			this.datePurchasedDateTimePicker.HasPaddingForErrorIcon = true;
			this.datePurchasedDateTimePicker.Location = new System.Drawing.Point(197, 0);
			this.datePurchasedDateTimePicker.Margin = new System.Windows.Forms.Padding(8, 0, 2, 0);
			this.datePurchasedDateTimePicker.Name = "datePurchasedDateTimePicker";
			this.datePurchasedDateTimePicker.Size = new System.Drawing.Size(179, 36);
			this.datePurchasedDateTimePicker.TabIndex = 22;
			this.datePurchasedDateTimePicker.Text = "1/1/0001";
			// 
			// priceTextBox
			// 
			this.priceTextBox.Caption = "";
			this.priceTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.itemPurchaseInfoBindingSource, "Price", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "", "C2"));
			this.priceTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.priceTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.priceTextBox.FormKey = null;
			this.priceTextBox.HasPaddingForErrorIcon = true;
			this.priceTextBox.Location = new System.Drawing.Point(575, 0);
			this.priceTextBox.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
			this.priceTextBox.Name = "priceTextBox";
			this.priceTextBox.Size = new System.Drawing.Size(182, 36);
			this.priceTextBox.TabIndex = 24;
			// 
			// leaseNumberTextBox
			// 
			this.leaseNumberTextBox.Caption = "";
			this.leaseNumberTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.itemLeaseInfoBindingSource, "ReferenceNumber", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
			this.leaseNumberTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.leaseNumberTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.leaseNumberTextBox.FormKey = null;
			this.leaseNumberTextBox.HasPaddingForErrorIcon = true;
			this.leaseNumberTextBox.Location = new System.Drawing.Point(0, 46);
			this.leaseNumberTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 2, 0);
			this.leaseNumberTextBox.Name = "leaseNumberTextBox";
			this.leaseNumberTextBox.Size = new System.Drawing.Size(187, 45);
			this.leaseNumberTextBox.TabIndex = 25;
			// 
			// itemLeaseInfoBindingSource
			// 
			this.itemLeaseInfoBindingSource.DataSource = typeof(BrariVan.Core.BOM.Inventory.ItemLeaseInfo);
			// 
			// leaseExpirationDateTimePicker
			// 
			this.leaseExpirationDateTimePicker.Caption = "";
			this.leaseExpirationDateTimePicker.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.itemLeaseInfoBindingSource, "ExpirationDate", true));
			this.leaseExpirationDateTimePicker.DateTime = new System.DateTime(((long)(0)));
			this.leaseExpirationDateTimePicker.DisplayFormatString = "d";
			this.leaseExpirationDateTimePicker.Dock = System.Windows.Forms.DockStyle.Fill;
			this.leaseExpirationDateTimePicker.EditFormatString = "d";
			this.leaseExpirationDateTimePicker.EditMask = "d";
			this.leaseExpirationDateTimePicker.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.leaseExpirationDateTimePicker.FormKey = null;
			this.leaseExpirationDateTimePicker.HasPaddingForErrorIcon = true;
			this.leaseExpirationDateTimePicker.Location = new System.Drawing.Point(197, 46);
			this.leaseExpirationDateTimePicker.Margin = new System.Windows.Forms.Padding(8, 10, 2, 0);
			this.leaseExpirationDateTimePicker.Name = "leaseExpirationDateTimePicker";
			this.leaseExpirationDateTimePicker.Size = new System.Drawing.Size(179, 45);
			this.leaseExpirationDateTimePicker.TabIndex = 26;
			this.leaseExpirationDateTimePicker.Text = "1/1/0001";
			// 
			// vendorComboBox
			// 
			this.vendorComboBox.Caption = "";
			this.vendorComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.itemBindingSource, "PurchaseVendor", true));
			this.vendorComboBox.DataSource = null;
			this.vendorComboBox.DisplayMember = "Name";
			this.vendorComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.vendorComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.vendorComboBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.vendorComboBox.FormKey = null;
			this.vendorComboBox.HasPaddingForErrorIcon = true;
			this.vendorComboBox.IsHyperLink = true;
			this.vendorComboBox.Location = new System.Drawing.Point(386, 0);
			this.vendorComboBox.Margin = new System.Windows.Forms.Padding(8, 0, 2, 0);
			this.vendorComboBox.Name = "vendorComboBox";
			this.vendorComboBox.Size = new System.Drawing.Size(179, 36);
			this.vendorComboBox.TabIndex = 23;
			// 
			// leaseVendorComboBox
			// 
			this.leaseVendorComboBox.Caption = "";
			this.leaseVendorComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.itemBindingSource, "LeaseVendor", true));
			this.leaseVendorComboBox.DataSource = null;
			this.leaseVendorComboBox.DisplayMember = "Name";
			this.leaseVendorComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.leaseVendorComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.leaseVendorComboBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.leaseVendorComboBox.FormKey = null;
			this.leaseVendorComboBox.HasPaddingForErrorIcon = true;
			this.leaseVendorComboBox.IsHyperLink = true;
			this.leaseVendorComboBox.Location = new System.Drawing.Point(386, 46);
			this.leaseVendorComboBox.Margin = new System.Windows.Forms.Padding(8, 10, 2, 0);
			this.leaseVendorComboBox.Name = "leaseVendorComboBox";
			this.leaseVendorComboBox.Size = new System.Drawing.Size(179, 45);
			this.leaseVendorComboBox.TabIndex = 27;
			// 
			// leasePriceTextBox
			// 
			this.leasePriceTextBox.Caption = "";
			this.leasePriceTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.itemLeaseInfoBindingSource, "Price", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "", "C2"));
			this.leasePriceTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.leasePriceTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.leasePriceTextBox.FormKey = null;
			this.leasePriceTextBox.HasPaddingForErrorIcon = true;
			this.leasePriceTextBox.Location = new System.Drawing.Point(575, 46);
			this.leasePriceTextBox.Margin = new System.Windows.Forms.Padding(8, 10, 0, 0);
			this.leasePriceTextBox.Name = "leasePriceTextBox";
			this.leasePriceTextBox.Size = new System.Drawing.Size(182, 45);
			this.leasePriceTextBox.TabIndex = 28;
			// 
			// maintenanceGroupBox
			// 
			this.maintenanceGroupBox.Controls.Add(this.tableLayoutPanel3);
			this.maintenanceGroupBox.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.maintenanceGroupBox.Location = new System.Drawing.Point(0, 360);
			this.maintenanceGroupBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 15);
			this.maintenanceGroupBox.Name = "maintenanceGroupBox";
			this.maintenanceGroupBox.Padding = new System.Windows.Forms.Padding(10, 10, 5, 10);
			this.maintenanceGroupBox.Size = new System.Drawing.Size(772, 115);
			this.maintenanceGroupBox.TabIndex = 30;
			this.maintenanceGroupBox.TabStop = false;
			this.maintenanceGroupBox.Text = "Maintenance and Warranty";
			// 
			// tableLayoutPanel3
			// 
			this.tableLayoutPanel3.ColumnCount = 4;
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel3.Controls.Add(this.maintenanceCostTextBox, 3, 0);
			this.tableLayoutPanel3.Controls.Add(this.maintenanceExpirationDateTimePicker, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.warrantyExpirationDateTimePicker, 0, 1);
			this.tableLayoutPanel3.Controls.Add(this.maintenanceVendorComboBox, 1, 0);
			this.tableLayoutPanel3.Controls.Add(this.referenceNumberTextBox, 2, 0);
			this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel3.Location = new System.Drawing.Point(10, 23);
			this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			this.tableLayoutPanel3.RowCount = 2;
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel3.Size = new System.Drawing.Size(757, 82);
			this.tableLayoutPanel3.TabIndex = 0;
			// 
			// maintenanceCostTextBox
			// 
			this.maintenanceCostTextBox.Caption = "";
			this.maintenanceCostTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.itemMaintenanceContractInfoBindingSource, "Price", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "", "C2"));
			this.maintenanceCostTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.maintenanceCostTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.maintenanceCostTextBox.FormKey = null;
			this.maintenanceCostTextBox.HasPaddingForErrorIcon = true;
			this.maintenanceCostTextBox.Location = new System.Drawing.Point(575, 0);
			this.maintenanceCostTextBox.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
			this.maintenanceCostTextBox.Name = "maintenanceCostTextBox";
			this.maintenanceCostTextBox.Size = new System.Drawing.Size(182, 36);
			this.maintenanceCostTextBox.TabIndex = 34;
			// 
			// itemMaintenanceContractInfoBindingSource
			// 
			this.itemMaintenanceContractInfoBindingSource.DataSource = typeof(BrariVan.Core.BOM.Inventory.ItemMaintenanceContractInfo);
			// 
			// maintenanceExpirationDateTimePicker
			// 
			this.maintenanceExpirationDateTimePicker.Caption = "";
			this.maintenanceExpirationDateTimePicker.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.itemMaintenanceContractInfoBindingSource, "ExpirationDate", true));
			this.maintenanceExpirationDateTimePicker.DateTime = new System.DateTime(((long)(0)));
			this.maintenanceExpirationDateTimePicker.DisplayFormatString = "d";
			this.maintenanceExpirationDateTimePicker.Dock = System.Windows.Forms.DockStyle.Fill;
			this.maintenanceExpirationDateTimePicker.EditFormatString = "d";
			this.maintenanceExpirationDateTimePicker.EditMask = "d";
			this.maintenanceExpirationDateTimePicker.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.maintenanceExpirationDateTimePicker.FormKey = null;
			this.maintenanceExpirationDateTimePicker.HasPaddingForErrorIcon = true;
			this.maintenanceExpirationDateTimePicker.Location = new System.Drawing.Point(0, 0);
			this.maintenanceExpirationDateTimePicker.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
			this.maintenanceExpirationDateTimePicker.Name = "maintenanceExpirationDateTimePicker";
			this.maintenanceExpirationDateTimePicker.Size = new System.Drawing.Size(187, 36);
			this.maintenanceExpirationDateTimePicker.TabIndex = 31;
			this.maintenanceExpirationDateTimePicker.Text = "1/1/0001";
			// 
			// warrantyExpirationDateTimePicker
			// 
			this.warrantyExpirationDateTimePicker.Caption = "";
			this.warrantyExpirationDateTimePicker.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.itemBindingSource, "WarrantyExpirationDate", true));
			this.warrantyExpirationDateTimePicker.DateTime = new System.DateTime(((long)(0)));
			this.warrantyExpirationDateTimePicker.DisplayFormatString = "d";
			this.warrantyExpirationDateTimePicker.Dock = System.Windows.Forms.DockStyle.Fill;
			this.warrantyExpirationDateTimePicker.EditFormatString = "d";
			this.warrantyExpirationDateTimePicker.EditMask = "d";
			this.warrantyExpirationDateTimePicker.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.warrantyExpirationDateTimePicker.FormKey = null;
			this.warrantyExpirationDateTimePicker.HasPaddingForErrorIcon = true;
			this.warrantyExpirationDateTimePicker.Location = new System.Drawing.Point(0, 46);
			this.warrantyExpirationDateTimePicker.Margin = new System.Windows.Forms.Padding(0, 10, 2, 0);
			this.warrantyExpirationDateTimePicker.Name = "warrantyExpirationDateTimePicker";
			this.warrantyExpirationDateTimePicker.Size = new System.Drawing.Size(187, 44);
			this.warrantyExpirationDateTimePicker.TabIndex = 35;
			this.warrantyExpirationDateTimePicker.Text = "1/1/0001";
			// 
			// maintenanceVendorComboBox
			// 
			this.maintenanceVendorComboBox.Caption = "";
			this.maintenanceVendorComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.itemMaintenanceContractInfoBindingSource, "Vendor", true));
			this.maintenanceVendorComboBox.DataSource = null;
			this.maintenanceVendorComboBox.DisplayMember = "Name";
			this.maintenanceVendorComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.maintenanceVendorComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.maintenanceVendorComboBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.maintenanceVendorComboBox.FormKey = null;
			this.maintenanceVendorComboBox.HasPaddingForErrorIcon = true;
			this.maintenanceVendorComboBox.IsHyperLink = true;
			this.maintenanceVendorComboBox.Location = new System.Drawing.Point(197, 0);
			this.maintenanceVendorComboBox.Margin = new System.Windows.Forms.Padding(8, 0, 2, 0);
			this.maintenanceVendorComboBox.Name = "maintenanceVendorComboBox";
			this.maintenanceVendorComboBox.Size = new System.Drawing.Size(179, 36);
			this.maintenanceVendorComboBox.TabIndex = 32;
			// 
			// referenceNumberTextBox
			// 
			this.referenceNumberTextBox.Caption = "";
			this.referenceNumberTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.itemMaintenanceContractInfoBindingSource, "ReferenceNumber", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
			this.referenceNumberTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.referenceNumberTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.referenceNumberTextBox.FormKey = null;
			this.referenceNumberTextBox.HasPaddingForErrorIcon = true;
			this.referenceNumberTextBox.Location = new System.Drawing.Point(386, 0);
			this.referenceNumberTextBox.Margin = new System.Windows.Forms.Padding(8, 0, 2, 0);
			this.referenceNumberTextBox.Name = "referenceNumberTextBox";
			this.referenceNumberTextBox.Size = new System.Drawing.Size(179, 36);
			this.referenceNumberTextBox.TabIndex = 33;
			// 
			// userDefinedFieldsGroupBox
			// 
			this.userDefinedFieldsGroupBox.Controls.Add(this.tableLayoutPanel4);
			this.userDefinedFieldsGroupBox.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.userDefinedFieldsGroupBox.Location = new System.Drawing.Point(10, 500);
			this.userDefinedFieldsGroupBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 15);
			this.userDefinedFieldsGroupBox.Name = "userDefinedFieldsGroupBox";
			this.userDefinedFieldsGroupBox.Padding = new System.Windows.Forms.Padding(10, 10, 5, 10);
			this.userDefinedFieldsGroupBox.Size = new System.Drawing.Size(772, 113);
			this.userDefinedFieldsGroupBox.TabIndex = 40;
			this.userDefinedFieldsGroupBox.TabStop = false;
			this.userDefinedFieldsGroupBox.Text = "User Defined Fields";
			// 
			// tableLayoutPanel4
			// 
			this.tableLayoutPanel4.ColumnCount = 3;
			this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
			this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
			this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
			this.tableLayoutPanel4.Controls.Add(this.string2UDFTextBox, 2, 1);
			this.tableLayoutPanel4.Controls.Add(this.integerUDFTextBox, 0, 1);
			this.tableLayoutPanel4.Controls.Add(this.string1UDFTextBox, 2, 0);
			this.tableLayoutPanel4.Controls.Add(this.doubleUDFTextBox, 0, 0);
			this.tableLayoutPanel4.Controls.Add(this.date1UDFDatePicker, 1, 0);
			this.tableLayoutPanel4.Controls.Add(this.date2UDFDatePicker, 1, 1);
			this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel4.Location = new System.Drawing.Point(10, 23);
			this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel4.Name = "tableLayoutPanel4";
			this.tableLayoutPanel4.RowCount = 2;
			this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel4.Size = new System.Drawing.Size(757, 80);
			this.tableLayoutPanel4.TabIndex = 0;
			// 
			// string2UDFTextBox
			// 
			this.string2UDFTextBox.Caption = "";
			this.string2UDFTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.udf6BindingSource, "Value", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
			this.string2UDFTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.string2UDFTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.string2UDFTextBox.FormKey = null;
			this.string2UDFTextBox.HasPaddingForErrorIcon = true;
			this.string2UDFTextBox.Location = new System.Drawing.Point(514, 45);
			this.string2UDFTextBox.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
			this.string2UDFTextBox.Name = "string2UDFTextBox";
			this.string2UDFTextBox.Size = new System.Drawing.Size(243, 35);
			this.string2UDFTextBox.TabIndex = 5;
			// 
			// udf6BindingSource
			// 
			this.udf6BindingSource.DataSource = typeof(BrariVan.Core.BOM.MappedFieldHelper);
			// 
			// integerUDFTextBox
			// 
			this.integerUDFTextBox.Caption = "";
			this.integerUDFTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.udf4BindingSource, "Value", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
			this.integerUDFTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.integerUDFTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.integerUDFTextBox.FormKey = null;
			this.integerUDFTextBox.HasPaddingForErrorIcon = true;
			this.integerUDFTextBox.Location = new System.Drawing.Point(0, 45);
			this.integerUDFTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
			this.integerUDFTextBox.Name = "integerUDFTextBox";
			this.integerUDFTextBox.Size = new System.Drawing.Size(252, 35);
			this.integerUDFTextBox.TabIndex = 3;
			// 
			// udf4BindingSource
			// 
			this.udf4BindingSource.DataSource = typeof(BrariVan.Core.BOM.MappedFieldHelper);
			// 
			// string1UDFTextBox
			// 
			this.string1UDFTextBox.Caption = "";
			this.string1UDFTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.udf3BindingSource, "Value", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
			this.string1UDFTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.string1UDFTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.string1UDFTextBox.FormKey = null;
			this.string1UDFTextBox.HasPaddingForErrorIcon = true;
			this.string1UDFTextBox.Location = new System.Drawing.Point(514, 0);
			this.string1UDFTextBox.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
			this.string1UDFTextBox.Name = "string1UDFTextBox";
			this.string1UDFTextBox.Size = new System.Drawing.Size(243, 35);
			this.string1UDFTextBox.TabIndex = 2;
			// 
			// udf3BindingSource
			// 
			this.udf3BindingSource.DataSource = typeof(BrariVan.Core.BOM.MappedFieldHelper);
			// 
			// doubleUDFTextBox
			// 
			this.doubleUDFTextBox.Caption = "";
			this.doubleUDFTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.udf1BindingSource, "Value", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
			this.doubleUDFTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.doubleUDFTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.doubleUDFTextBox.FormKey = null;
			this.doubleUDFTextBox.HasPaddingForErrorIcon = true;
			this.doubleUDFTextBox.Location = new System.Drawing.Point(0, 0);
			this.doubleUDFTextBox.Margin = new System.Windows.Forms.Padding(0);
			this.doubleUDFTextBox.Name = "doubleUDFTextBox";
			this.doubleUDFTextBox.Size = new System.Drawing.Size(252, 35);
			this.doubleUDFTextBox.TabIndex = 0;
			// 
			// udf1BindingSource
			// 
			this.udf1BindingSource.DataSource = typeof(BrariVan.Core.BOM.MappedFieldHelper);
			// 
			// date1UDFDatePicker
			// 
			this.date1UDFDatePicker.Caption = "";
			this.date1UDFDatePicker.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.udf2BindingSource, "Value", true));
			this.date1UDFDatePicker.DateTime = new System.DateTime(((long)(0)));
			this.date1UDFDatePicker.DisplayFormatString = "d";
			this.date1UDFDatePicker.Dock = System.Windows.Forms.DockStyle.Fill;
			this.date1UDFDatePicker.EditFormatString = "d";
			this.date1UDFDatePicker.EditMask = "d";
			this.date1UDFDatePicker.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.date1UDFDatePicker.FormKey = null;
			this.date1UDFDatePicker.HasPaddingForErrorIcon = true;
			this.date1UDFDatePicker.Location = new System.Drawing.Point(252, 0);
			this.date1UDFDatePicker.Margin = new System.Windows.Forms.Padding(0);
			this.date1UDFDatePicker.Name = "date1UDFDatePicker";
			this.date1UDFDatePicker.Size = new System.Drawing.Size(252, 35);
			this.date1UDFDatePicker.TabIndex = 1;
			this.date1UDFDatePicker.Text = "1/1/0001";
			// 
			// udf2BindingSource
			// 
			this.udf2BindingSource.DataSource = typeof(BrariVan.Core.BOM.MappedFieldHelper);
			// 
			// date2UDFDatePicker
			// 
			this.date2UDFDatePicker.Caption = "";
			this.date2UDFDatePicker.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.udf5BindingSource, "Value", true));
			this.date2UDFDatePicker.DateTime = new System.DateTime(((long)(0)));
			this.date2UDFDatePicker.DisplayFormatString = "d";
			this.date2UDFDatePicker.Dock = System.Windows.Forms.DockStyle.Fill;
			this.date2UDFDatePicker.EditFormatString = "d";
			this.date2UDFDatePicker.EditMask = "d";
			this.date2UDFDatePicker.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.date2UDFDatePicker.FormKey = null;
			this.date2UDFDatePicker.HasPaddingForErrorIcon = true;
			this.date2UDFDatePicker.Location = new System.Drawing.Point(252, 45);
			this.date2UDFDatePicker.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
			this.date2UDFDatePicker.Name = "date2UDFDatePicker";
			this.date2UDFDatePicker.Size = new System.Drawing.Size(252, 35);
			this.date2UDFDatePicker.TabIndex = 4;
			this.date2UDFDatePicker.Text = "1/1/0001";
			// 
			// udf5BindingSource
			// 
			this.udf5BindingSource.DataSource = typeof(BrariVan.Core.BOM.MappedFieldHelper);
			// 
			// dialogButtonBar1
			// 
			this.dialogButtonBar1.AutoSize = true;
			this.dialogButtonBar1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.dialogButtonBar1.CancelResult = System.Windows.Forms.DialogResult.Cancel;
			this.dialogButtonBar1.CausesValidation = false;
			this.dialogButtonBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.dialogButtonBar1.FormDefaultButtons = true;
			this.dialogButtonBar1.Location = new System.Drawing.Point(0, 613);
			this.dialogButtonBar1.Margin = new System.Windows.Forms.Padding(0);
			metadataLeaf1.ComponentName = "helpButton";
			metadataLeaf1.Id = 246;
			metadataLeaf2.ComponentName = "cancelButton";
			metadataLeaf2.Id = 248;
			metadataLeaf3.ComponentName = "acceptButton";
			metadataLeaf3.Id = 247;
			this.dialogButtonBar1.MetadataIds.Add(metadataLeaf1);
			this.dialogButtonBar1.MetadataIds.Add(metadataLeaf2);
			this.dialogButtonBar1.MetadataIds.Add(metadataLeaf3);
			this.dialogButtonBar1.MinimumSize = new System.Drawing.Size(300, 23);
			this.dialogButtonBar1.Name = "dialogButtonBar1";
			this.dialogButtonBar1.Padding = new System.Windows.Forms.Padding(10, 20, 10, 10);
			this.dialogButtonBar1.Size = new System.Drawing.Size(792, 53);
			this.dialogButtonBar1.TabIndex = 50;
			this.dialogButtonBar1.CancelButtonClick += new System.EventHandler(this.dialogButtonBar1_CancelButtonClick);
			this.dialogButtonBar1.AcceptButtonClick += new System.EventHandler(this.dialogButtonBar1_AcceptButtonClick);
			this.dialogButtonBar1.HelpButtonClick += new System.EventHandler(this.dialogButtonBar1_HelpButtonClick);
			this.dialogButtonBar1.ConsolidateMetadataIds();
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.panel3);
			this.panel2.Controls.Add(this.maintenanceGroupBox);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(10, 10);
			this.panel2.Margin = new System.Windows.Forms.Padding(0);
			this.panel2.Name = "panel2";
			this.panel2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 15);
			this.panel2.Size = new System.Drawing.Size(772, 490);
			this.panel2.TabIndex = 2;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.panel4);
			this.panel3.Controls.Add(this.purchaseGroupBox);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Padding = new System.Windows.Forms.Padding(0, 0, 0, 15);
			this.panel3.Size = new System.Drawing.Size(772, 360);
			this.panel3.TabIndex = 1;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.generalGroupBox);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel4.Location = new System.Drawing.Point(0, 0);
			this.panel4.Name = "panel4";
			this.panel4.Padding = new System.Windows.Forms.Padding(0, 0, 0, 15);
			this.panel4.Size = new System.Drawing.Size(772, 231);
			this.panel4.TabIndex = 0;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Controls.Add(this.userDefinedFieldsGroupBox);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Padding = new System.Windows.Forms.Padding(10, 10, 10, 0);
			this.panel1.Size = new System.Drawing.Size(792, 613);
			this.panel1.TabIndex = 3;
			// 
			// tableLayoutOrganizer1
			// 
			this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
			// 
			// TrackedItemDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(792, 666);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.dialogButtonBar1);
			this.FormMetadataId = 214;
			metadataLeaf4.ComponentName = "generalGroupBox";
			metadataLeaf4.Id = 218;
			metadataLeaf4.ThisComponent = this.generalGroupBox;
			metadataLeaf5.ComponentName = "BrariVanLabeledTextBox";
			metadataLeaf5.Id = 215;
			metadataLeaf5.ThisComponent = this.productDescTextBox;
			metadataLeaf6.ComponentName = "BrariVanLabeledTextBox";
			metadataLeaf6.Id = 216;
			metadataLeaf6.ThisComponent = this.productTypeTextBox;
			metadataLeaf7.ComponentName = "BrariVanLabeledTextBox";
			metadataLeaf7.Id = 217;
			metadataLeaf7.ThisComponent = this.serialNumberTextBox;
			metadataLeaf8.ComponentName = "BrariVanLabeledTextBox";
			metadataLeaf8.Id = 222;
			metadataLeaf8.ThisComponent = this.manufacturerTextBox;
			metadataLeaf9.ComponentName = "BrariVanLabeledTextBox";
			metadataLeaf9.Id = 223;
			metadataLeaf9.ThisComponent = this.partNumberTextBox;
			metadataLeaf10.ComponentName = "BrariVanLabeledComboBox";
			metadataLeaf10.Id = 224;
			metadataLeaf10.ThisComponent = this.installedByComboBox;
			metadataLeaf11.ComponentName = "BrariVanLabeledDateTimePicker";
			metadataLeaf11.Id = 225;
			metadataLeaf11.ThisComponent = this.dateInstalledDateTimePicker;
			metadataLeaf12.ComponentName = "BrariVanLabeledMemo";
			metadataLeaf12.Id = 226;
			metadataLeaf12.ThisComponent = this.commentsMemo;
			metadataLeaf13.ComponentName = "purchaseGroupBox";
			metadataLeaf13.Id = 219;
			metadataLeaf13.ThisComponent = this.purchaseGroupBox;
			metadataLeaf14.ComponentName = "EntitySearchControl";
			metadataLeaf14.Id = 227;
			metadataLeaf14.ThisComponent = this.poSearchControl;
			metadataLeaf15.ComponentName = "BrariVanLabeledDateTimePicker";
			metadataLeaf15.Id = 228;
			metadataLeaf15.ThisComponent = this.datePurchasedDateTimePicker;
			metadataLeaf16.ComponentName = "BrariVanLabeledTextBox";
			metadataLeaf16.Id = 230;
			metadataLeaf16.ThisComponent = this.priceTextBox;
			metadataLeaf17.ComponentName = "BrariVanLabeledTextBox";
			metadataLeaf17.Id = 231;
			metadataLeaf17.ThisComponent = this.leaseNumberTextBox;
			metadataLeaf18.ComponentName = "BrariVanLabeledDateTimePicker";
			metadataLeaf18.Id = 232;
			metadataLeaf18.ThisComponent = this.leaseExpirationDateTimePicker;
			metadataLeaf19.ComponentName = "BrariVanLabeledComboBox";
			metadataLeaf19.Id = 229;
			metadataLeaf19.ThisComponent = this.vendorComboBox;
			metadataLeaf20.ComponentName = "BrariVanLabeledComboBox";
			metadataLeaf20.Id = 233;
			metadataLeaf20.ThisComponent = this.leaseVendorComboBox;
			metadataLeaf21.ComponentName = "BrariVanLabeledTextBox";
			metadataLeaf21.Id = 234;
			metadataLeaf21.ThisComponent = this.leasePriceTextBox;
			metadataLeaf22.ComponentName = "maintenanceGroupBox";
			metadataLeaf22.Id = 220;
			metadataLeaf22.ThisComponent = this.maintenanceGroupBox;
			metadataLeaf23.ComponentName = "BrariVanLabeledTextBox";
			metadataLeaf23.Id = 238;
			metadataLeaf23.ThisComponent = this.maintenanceCostTextBox;
			metadataLeaf24.ComponentName = "BrariVanLabeledDateTimePicker";
			metadataLeaf24.Id = 235;
			metadataLeaf24.ThisComponent = this.maintenanceExpirationDateTimePicker;
			metadataLeaf25.ComponentName = "BrariVanLabeledDateTimePicker";
			metadataLeaf25.Id = 239;
			metadataLeaf25.ThisComponent = this.warrantyExpirationDateTimePicker;
			metadataLeaf26.ComponentName = "BrariVanLabeledComboBox";
			metadataLeaf26.Id = 236;
			metadataLeaf26.ThisComponent = this.maintenanceVendorComboBox;
			metadataLeaf27.ComponentName = "BrariVanLabeledTextBox";
			metadataLeaf27.Id = 237;
			metadataLeaf27.ThisComponent = this.referenceNumberTextBox;
			metadataLeaf28.ComponentName = "userDefinedFieldsGroupBox";
			metadataLeaf28.Id = 221;
			metadataLeaf28.ThisComponent = this.userDefinedFieldsGroupBox;
			metadataLeaf29.ComponentName = "BrariVanLabeledTextBox";
			metadataLeaf29.Id = 245;
			metadataLeaf29.ThisComponent = this.string2UDFTextBox;
			metadataLeaf30.ComponentName = "BrariVanLabeledTextBox";
			metadataLeaf30.Id = 243;
			metadataLeaf30.ThisComponent = this.integerUDFTextBox;
			metadataLeaf31.ComponentName = "BrariVanLabeledTextBox";
			metadataLeaf31.Id = 242;
			metadataLeaf31.ThisComponent = this.string1UDFTextBox;
			metadataLeaf32.ComponentName = "BrariVanLabeledTextBox";
			metadataLeaf32.Id = 240;
			metadataLeaf32.ThisComponent = this.doubleUDFTextBox;
			metadataLeaf33.ComponentName = "BrariVanLabeledDateTimePicker";
			metadataLeaf33.Id = 241;
			metadataLeaf33.ThisComponent = this.date1UDFDatePicker;
			metadataLeaf34.ComponentName = "BrariVanLabeledDateTimePicker";
			metadataLeaf34.Id = 244;
			metadataLeaf34.ThisComponent = this.date2UDFDatePicker;
			metadataContainer1.ComponentName = "DialogButtonBar";
			metadataContainer1.MetadataIds.Add(metadataLeaf1);
			metadataContainer1.MetadataIds.Add(metadataLeaf2);
			metadataContainer1.MetadataIds.Add(metadataLeaf3);
			metadataContainer1.ThisComponent = this.dialogButtonBar1;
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
			this.MetadataIds.Add(metadataLeaf16);
			this.MetadataIds.Add(metadataLeaf17);
			this.MetadataIds.Add(metadataLeaf18);
			this.MetadataIds.Add(metadataLeaf19);
			this.MetadataIds.Add(metadataLeaf20);
			this.MetadataIds.Add(metadataLeaf21);
			this.MetadataIds.Add(metadataLeaf22);
			this.MetadataIds.Add(metadataLeaf23);
			this.MetadataIds.Add(metadataLeaf24);
			this.MetadataIds.Add(metadataLeaf25);
			this.MetadataIds.Add(metadataLeaf26);
			this.MetadataIds.Add(metadataLeaf27);
			this.MetadataIds.Add(metadataLeaf28);
			this.MetadataIds.Add(metadataLeaf29);
			this.MetadataIds.Add(metadataLeaf30);
			this.MetadataIds.Add(metadataLeaf31);
			this.MetadataIds.Add(metadataLeaf32);
			this.MetadataIds.Add(metadataLeaf33);
			this.MetadataIds.Add(metadataLeaf34);
			this.MetadataIds.Add(metadataContainer1);
			this.MinimumSize = new System.Drawing.Size(600, 650);
			this.Name = "TrackedItemDialog";
			this.Text = "TrackedItemDialog";
			this.generalGroupBox.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.itemProductInfoBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.itemBindingSource)).EndInit();
			this.purchaseGroupBox.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.itemPurchaseInfoBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.itemLeaseInfoBindingSource)).EndInit();
			this.maintenanceGroupBox.ResumeLayout(false);
			this.tableLayoutPanel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.itemMaintenanceContractInfoBindingSource)).EndInit();
			this.userDefinedFieldsGroupBox.ResumeLayout(false);
			this.tableLayoutPanel4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.udf6BindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udf4BindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udf3BindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udf1BindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udf2BindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udf5BindingSource)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
