/*
 * Opens an existing product type in an edit dialog. Before that, it converts the selected info
 * object into the full ProductType through the inventory service. Product types the administration
 * add-in's cache marks as system-owned disable the command. After a confirmed save, the info
 * object is reloaded by id into ModifiedInfoObject. When the dialog is not confirmed, the
 * execution arguments are cancelled.
 */
using System;
using System.Windows.Forms;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Business.Cache;
using BrariVan.Business.Inventory;
using BrariVan.Core.DataAccess;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.Search;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
	[CommandHandler("OpenProductType")]
	public sealed class OpenProductTypeCommand : ComboBoxOpenEntityCommand<ProductTypeInfo, ProductType>
	{
		#region Properties
		public ProductTypeInfo ProductTypeInfo
		{
			get { return this.InfoObject; }
			set { this.InfoObject = value; }
		}

		protected override ErrorCode ErrorCode
		{
			get { return InventoryModuleErrorCode.OpenProductType; }
		}
		#endregion

		#region Constructors
		public OpenProductTypeCommand(ApplicationModule module) : base(module) { }
		#endregion

		protected override bool IsEnablingPrerequisiteMet
		{
			get
			{
				// The system-owned test runs first and reads the cache each time the property is
				// evaluated. Only when it passes does the base prerequisite decide. For example, a
				// cached type with IsSystemOwned true disables the command whatever the base says.
				return !this.IsSystemOwned(FindInfoObject(this.EntityId)) && base.IsEnablingPrerequisiteMet;
			}
		}

		#region Support Methods
		private ProductTypeInfo FindInfoObject(Int32? id)
		{
			// With no EntityId there is nothing to look up, so null is returned; IsSystemOwned
			// then treats it as not system-owned.
			if (!id.HasValue) return null;
			// The lookup goes to the administration add-in's in-memory product type cache rather
			// than the database, so it reflects whatever that cache currently holds.
			return BrariVan.Application.TechnicianClient.AddIn.Administration.AdministrationAddIn.Instance.DataCache.ProductTypeInfos.FindProductTypeInfoById(id.Value);
		}

		private bool IsSystemOwned(ProductTypeInfo info)
		{
			// A type missing from the cache counts as not system-owned, which leaves the decision
			// to the base prerequisite.
			if (info == null) return false;
			return info.IsSystemOwned;
		}
		#endregion

		protected override void AuthorizeCommand()
		{
			base.ValidateExecutionAuthorization(Business.Inventory.InventorySecurableOperations.EditAsset);
		}

		protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
		{
			// Unlike the asset type command, this one always converts from the info object and
			// never accepts a ProductType passed directly as data.
			ProductType type = base.RetrieveBOMObject(this.ProductTypeInfo);

			// A null result means the type could not be retrieved; the user is told it is not in
			// the lookup table, and no dialog opens.
			if (type == null)
			{
				base.DisplayItemNotInLookupTableMessage(this.ProductTypeInfo.Name, 2752);
				return;
			}

			DialogResult result;
			using (ProductTypeDialog modalForm = new ProductTypeDialog(type, EditableObjectChangeType.Edit))
			{
				result = modalForm.ShowDialog();
			}
			// Only OK counts as a save, and the info object is then reloaded by id so
			// ModifiedInfoObject shows the stored values.
			if (result == DialogResult.OK)
				base.ModifiedInfoObject = base.RetrieveInfoObject(type.Id);
			else
			{
				// Dialog was cancelled
				if (args != null)
					args.Cancel = true;
			}
		}

		protected override ProductType GetBOMObject(DBSession dbSession, ProductTypeInfo tInfoObject)
		{
			return InventoryAddIn.Instance.InventoryModule.Service.Convert(dbSession, tInfoObject);
		}
		protected override ProductTypeInfo GetInfoObject(DBSession dbSession, int id)
		{
			return InventoryAddIn.Instance.InventoryModule.Service.GetProductTypeInfo(dbSession, id);
		}

		#region Overridden Methods
		public override object Clone()
		{
			OpenProductTypeCommand clone = new OpenProductTypeCommand(this.Module);
			base.CloneProperties(clone);
			return clone;
		}
		#endregion
	}
}
