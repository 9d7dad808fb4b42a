using System;
using System.Windows.Forms;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Inventory;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
	/// <summary>
	/// Opens a master item (product) for editing; it keeps the product name so it can report a
	/// product that has been removed from the lookup table.
	/// </summary>
	[CommandHandler("OpenMasterItem")]
	public class OpenMasterItemCommand : OpenLookupTableEntityCommand
	{
		#region Fields
		private Product _product;
		// product name is stored here to display in the event the product cannot
		// be retrieved, for example when it has been deleted from outside of the application
		private string _productName;
		#endregion

		#region Properties
		public Product Product
		{
			get { return _product; }
			set { _product = value; }
		}

		public string ProductName
		{
			get { return ((_productName == null) ? String.Empty : _productName); }
			set { _productName = value; }
		}

		protected override ErrorCode ErrorCode
		{
			get { return InventoryModuleErrorCode.OpenMasterItem; }
		}
		#endregion

		#region Constructors
		public OpenMasterItemCommand(ApplicationModule module)
			: base(module)
		{ }
		#endregion

		protected override void AuthorizeCommand()
		{
			base.AuthorizeCommand();
		}

		public override object InfoObject
		{
			get
			{
				return base.InfoObject;
			}
			// Setting the info object also loads the Product at once. A null value throws in
			// RetrieveBOMObject because it reads productInfo.Id.
			set
			{
				// base retrieves the info object for the given id
				base.InfoObject = value;

				// store product and product name separately that way
				// we will be able to open the item in the dialog if we
				// can retrieve the info object, but be able to display
				// an appropriate message indicating that the product
				// is no longer in the lookup table
				Product = RetrieveBOMObject((ProductInfo)value);
				// When the product cannot be loaded, ProductName keeps its previous value, and
				// that value is used in the not-found message.
				if (Product != null)
					ProductName = Product.SummaryInfo.Name;
			}
		}

		protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
		{
			if (this.Product == null)
			{
				base.DisplayItemNotInLookupTableMessage(this.ProductName, 2746);
				return;
			}

			using (MasterItemDialog modalForm = new MasterItemDialog(_product, EditableObjectChangeType.Edit))
			{
				DialogResult result = modalForm.ShowDialog();
				// Only Yes, which the dialog returns for a delete, takes back the dialog's
				// product; OK, Cancel and every other result mark the command cancelled.
				if (result == DialogResult.Yes) //Delete from Asset Window
					this.Product = modalForm.Product;
				else if (args != null)
					args.Cancel = true; //User hit Cancel or Save in modalform...
			}
		}
		/// <summary>
		/// Each lookup opens its own session and closes it on every path.
		/// </summary>
		protected Product RetrieveBOMObject(ProductInfo productInfo)
		{
			DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
			try
			{
				using (dbSession = dbSession.Connect())
				{
					return InventoryAddIn.Instance.InventoryModule.Service.GetProduct(dbSession, productInfo.Id);
				}
			}
			finally
			{
				dbSession.Close();
			}
		}

		public ProductInfo RetrieveInfoObject(int Id)
		{
			DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
			try
			{
				using (dbSession = dbSession.Connect())
				{
					return InventoryAddIn.Instance.InventoryModule.Service.GetProductInfo(dbSession, Id);
				}
			}
			finally
			{
				dbSession.Close();
			}
		}

		#region Overridden Methods

		public override object Clone()
		{
			OpenMasterItemCommand clone = new OpenMasterItemCommand(this.Module);
			base.CloneProperties(clone);
			return clone;
		}
		#endregion
	}
}
