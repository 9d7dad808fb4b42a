using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
	/// <summary>
	/// The command for returning the full AssetInfo based on the data 
	/// row provided.
	/// </summary>
	[CommandHandler("GetAssetInfoFromDataRow")]
	public sealed class GetAssetInfoFromDataRowCommand : GetEntityFromDataRowCommand
	{
		#region Constants
		/// <summary>
		/// The data row column holding the asset id.
		/// </summary>
		private const string KeyFieldName = "WS_NUM";
		#endregion

		#region Constructors

		/// <summary>
		/// Initializes the command
		/// </summary>
		/// <param name="module">The Addin module</param>
		public GetAssetInfoFromDataRowCommand(ApplicationModule module)
			: base(module)
		{
			this.KeyField = KeyFieldName;
		}
		#endregion

		#region Properties

		/// <summary>
		/// The AssetInfo object. 
		/// </summary>
		public AssetInfo Result
		{
			get { return (AssetInfo)_result; }
			set { _result = value; }
		}

		protected override ErrorCode ErrorCode
		{
			get { return InventoryModuleErrorCode.GetAssetInfoFromDataRow; }
		}
		#endregion

		#region Methods
		protected override void AuthorizeCommand()
		{
			base.AuthorizeCommand();
		}

		/// <summary>
		/// Data must be an BrariVanDataRow whose WS_NUM column holds an int; a different type or a
		/// DBNull value throws here.
		/// </summary>
		protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
		{
			BrariVanDataRow row = this.Data as BrariVanDataRow;
			int assetId = (int)row[KeyField];
			AssetInfo info;
			DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
			try
			{
				using (dbSession = dbSession.Connect())
				{
					info = InventoryAddIn.Instance.InventoryModule.Service.GetAssetInfo(dbSession, assetId);
				}
			}
			finally
			{
				// Close runs even when the lookup throws, so the session is released on both
				// paths.
				dbSession.Close();
			}
			// Result is assigned only after the session is closed, so a failed lookup leaves it
			// unchanged.
			this.Result = info;
		}
		#endregion

		#region Overridden Methods
		public override object Clone()
		{
			GetAssetInfoFromDataRowCommand clone = new GetAssetInfoFromDataRowCommand(this.Module);
			base.CloneProperties(clone);
			return clone;
		}
		#endregion
	}
}
