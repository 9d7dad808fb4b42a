/*
 * Saves the asset detail window that raised the command by calling its Persist method. It needs
 * edit-asset permission and is enabled only when exactly one selected asset can be modified.
 */
using System.Windows.Forms;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
	[CommandHandler("SaveAsset")]
	public sealed class SaveAssetCommand : AssetCommand
	{
		#region Constructors
		public SaveAssetCommand(ApplicationModule module)
			: base(module)
		{ }
		#endregion

		protected override ErrorCode ErrorCode
		{
			get { return InventoryModuleErrorCode.SaveAsset; }
		}

		protected override void AuthorizeCommand()
		{
			base.ValidateExecutionAuthorization(Business.Inventory.InventorySecurableOperations.EditAsset);
		}

		protected override bool IsEnablingPrerequisiteMet
		{
			get
			{
				bool enabled = false;

				// Both conditions are required: a single selection that cannot be modified still
				// leaves Save disabled.
				if (this.SelectedAssetsCount == 1 && this.CanModifySelectedAsset)
					enabled = true;

				return enabled;
			}
		}

		/// <summary>
		/// The sender must be an AssetDetailWindow, because the cast below throws for any other
		/// sender, including null.
		/// </summary>
		protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
		{
			// Save edit/add forms when pressing Save from the menu or toolbar, instead of Close
			AssetDetailWindow form = (AssetDetailWindow)sender;
			form.Persist();
		}

		#region Overridden Methods
		public override object Clone()
		{
			SaveAssetCommand clone = new SaveAssetCommand(this.Module);
			base.CloneProperties(clone);
			return clone;
		}
		#endregion
	}
}
