/*
 * Opens an existing asset type in an edit dialog. It gets the full AssetType either by converting
 * the info object through the inventory service or by taking an AssetType passed directly as data.
 * After the dialog is saved, it reloads the info object by id and exposes it as
 * ModifiedInfoObject. When the dialog is not confirmed, it cancels the execution arguments.
 */
using System;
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
	[CommandHandler("OpenAssetType")]
	public sealed class OpenAssetTypeCommand : ComboBoxOpenEntityCommand<AssetTypeInfo, AssetType>
	{
		#region Constructors
		public OpenAssetTypeCommand(ApplicationModule module) : base(module)
		{ }
		#endregion

		public AssetTypeInfo AssetTypeInfo
		{
			get { return this.InfoObject; }
			set { this.InfoObject = value; }
		}

		#region Overridden Methods

		public override object Clone()
		{
			OpenAssetTypeCommand clone = new OpenAssetTypeCommand(this.Module);
			base.CloneProperties(clone);
			return clone;
		}

		protected override ErrorCode ErrorCode
		{
			get { return InventoryModuleErrorCode.OpenAssetType; }
		}

		/// <summary>
		/// This checks the edit-asset permission.
		/// </summary>
		protected override void AuthorizeCommand()
		{
			// use correct permission here!
			base.ValidateExecutionAuthorization(Business.Inventory.InventorySecurableOperations.EditAsset);
		}

		protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
		{

			AssetType type;

			// get BOM object
			if (_data is IBOMInfoObject)
				type = base.RetrieveBOMObject(this.AssetTypeInfo);
			else
				type = _data as AssetType;

			// type is null when data is neither form or when the conversion finds nothing; the
			// user is then told the item is not in the lookup table, and no dialog opens.
			if (type == null)
			{
				base.DisplayItemNotInLookupTableMessage(this.AssetTypeInfo.Name, 2745);
				return;
			}

			DialogResult result = DialogResult.None;
			// The dialog receives the type's own Parent as its parent, so editing keeps the type
			// in its current place.
			using (AssetTypeDialog modalForm = new AssetTypeDialog(type, type.Parent, EditableObjectChangeType.Edit))
			{
				result = modalForm.ShowDialog();
			}
			if (result == DialogResult.OK)
				base.ModifiedInfoObject = base.RetrieveInfoObject(type.Id);
			else
			{
				// Dialog was cancelled
				if (args != null)
					args.Cancel = true;
			}
		}

		/// <summary>
		/// This supplies the conversion used by the base RetrieveBOMObject, through the inventory
		/// module's service.
		/// </summary>
		protected override AssetType GetBOMObject(DBSession dbSession, AssetTypeInfo tInfoObject)
		{
			return InventoryAddIn.Instance.InventoryModule.Service.Convert(dbSession, tInfoObject);
		}
		protected override AssetTypeInfo GetInfoObject(DBSession dbSession, int id)
		{
			return InventoryAddIn.Instance.InventoryModule.Service.GetAssetTypeInfo(dbSession, id);
		}
		#endregion
	}
}
