using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Inventory;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
	/// <summary>
	/// Creates a product type on the fly, named from EntityName, and exposes it through NewEntity
	/// and NewEntityInfo.
	/// </summary>
	[CommandHandler("NewProductType")]
	public sealed class NewProductTypeCommand : CreateEntityCommand
	{
		#region Constructors
		public NewProductTypeCommand(ApplicationModule module)
			: base(module)
		{ }
		#endregion

		#region Overridden Methods
		public override object Clone()
		{
			NewProductTypeCommand clone = new NewProductTypeCommand(this.Module);
			base.CloneProperties(clone);
			return clone;
		}

		protected override ErrorCode ErrorCode
		{
			get { return InventoryModuleErrorCode.NewProductType; }
		}

		protected override void AuthorizeCommand()
		{
			// Check that the user has the permission to add product types on the fly
			base.ValidateAdministratorAuthorizationOrOperation(InventorySecurableOperations.AddOnTheFlyProductType);
		}

		protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
		{
			ProductType pType = new ProductType();
			pType.Name = base.EntityName;
			using (ProductTypeDialog modalForm = new ProductTypeDialog(pType, EditableObjectChangeType.Add))
			{
				DialogResult result = modalForm.ShowDialog();
				if (result == DialogResult.OK)
				{
					base.NewEntity = pType;
					// The info object is read back by the id the dialog assigned when it saved.
					base.NewEntityInfo = RefreshInfoObject(pType.Id);
				}
				else
				{
					// Save was cancelled, or an exception occurred.
					base.NewEntity = null;
					base.NewEntityInfo = null;
					// Setting Cancel tells the caller that no entity was created.
					args.Cancel = true;
				}
			}
		}

		//In order to respect BOM encapsulation, this method must be overridden to retrieve
		//the ProductTypeInfo object correctly and thoroghly (ie- with related properties).
		protected override object GetInfoObject(DBSession dbSession, int Id)
		{
			return InventoryAddIn.Instance.InventoryModule.Service.GetProductTypeInfo(dbSession, Id);
		}
		#endregion
	}
}
