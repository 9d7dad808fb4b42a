/*
 * Opens an asset in the inventory module. The asset comes either from an Asset passed as the first
 * command argument or from the id of the current info object. Needs view-asset permission. Any
 * failure while opening is rethrown as an application error that carries the command's data.
 */
using System;
using System.Windows.Forms;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Inventory;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
	[CommandHandler("OpenLookupAsset")]
	public sealed class OpenLookupAssetCommand : ComboBoxOpenEntityCommand<AssetInfo, Asset>
	{
		#region Constructors
		public OpenLookupAssetCommand(ApplicationModule module) : base(module)
		{ }
		#endregion

		/// <summary>
		/// The item's SelectedAsset.
		/// </summary>
		private Asset SelectedAsset
		{
			// This is null when there is no argument list, when the list is empty, or when the
			// first argument is not an Asset.
			get { return (base.ArgumentList != null && base.ArgumentList.Count > 0 ? base.ArgumentList[0] as Asset : null); }
		}

		/// <summary>
		/// Contains the AssetInfo object on which this command operates
		/// </summary>
		public AssetInfo AssetInfo
		{
			get { return this.InfoObject; }
		}

		#region Overridden Methods
		public override object Clone()
		{
			OpenLookupAssetCommand clone = new OpenLookupAssetCommand(this.Module);
			this.CloneProperties(clone);
			return clone;
		}
		#endregion

		protected override ErrorCode ErrorCode
		{
			get { return InventoryModuleErrorCode.OpenAsset; }
		}

		protected override void AuthorizeCommand()
		{
			base.ValidateExecutionAuthorization(Business.Inventory.InventorySecurableOperations.ViewAsset);
		}

		protected override bool IsEnablingPrerequisiteMet
		{
			get
			{
				// The command is enabled when either source is available, which mirrors the two
				// branches in ExecuteCore.
				return (this.SelectedAsset != null || base.InfoObject != null);
			}
		}

		protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
		{
			// Pending window messages are processed before the wait cursor appears and the open
			// call blocks the UI thread.
			System.Windows.Forms.Application.DoEvents();
			using (WaitCursor wait = new WaitCursor())
			{
				try
				{
					// A passed Asset takes precedence: if both it and an info object exist, the
					// Asset object is opened and the info object's id is ignored.
					if (this.SelectedAsset != null)
					{
						InventoryAddIn.Instance.InventoryModule.OpenAsset(this.SelectedAsset);
					}
					else if (base.InfoObject != null)
					{
						InventoryAddIn.Instance.InventoryModule.OpenAsset(base.InfoObject.Id);
					}
				}
				catch (Exception e)
				{
					// The original exception becomes the inner exception, with error code
					// InvalidPropertyValue and the command's Data attached.
					throw new ApplicationErrorException(e, CommandErrorCode.InvalidPropertyValue, base.Data);
				}
			}
		}
	}
}
