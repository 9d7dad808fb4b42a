/*
 * Command that turns a data row into its Asset. The constructor sets the key column; ExecuteCore
 * reads the asset id from that column of the row in Data, loads the asset through the inventory
 * service over a new database session, and stores it in Result. Data must hold a BrariVanDataRow
 * before execution. Authorization requires the view-asset permission.
 */
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Inventory;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// The command that receives a data row and returns the corresponding Asset object.
    /// </summary>
    [CommandHandler("GetAssetFromDataRow")]
    public sealed class GetAssetFromDataRowCommand : GetEntityFromDataRowCommand
    {
        private const string KeyFieldName = "WS_NUM";

        #region Properties

        protected override ErrorCode ErrorCode
        {
            get { return InventoryModuleErrorCode.GetAssetFromDataRow; }
        }

        #endregion

        public GetAssetFromDataRowCommand(ApplicationModule module)
            : base(module)
        {
            KeyField = KeyFieldName;
        }

        /// <summary>
        /// Hides the base Result with an Asset-typed view over the same _result field; the getter's
        /// cast throws if something other than an Asset was stored there.
        /// </summary>
        public new Asset Result
        {
            get { return (Asset)_result; }
            set
            {
                _result = value;
            }
        }

        #region Command Methods

        protected override void AuthorizeCommand()
        {
            ValidateExecutionAuthorization(InventorySecurableOperations.ViewAsset);
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            BrariVanDataRow row = Data as BrariVanDataRow;
            // The cast throws if Data is not an BrariVanDataRow or the key field holds a null or
            // non-int value.
            int? id = (int)row[KeyField];

            using (new WaitCursor())
            {
                Asset asset = null;

                // The session is opened before the try so the finally block can close it even when
                // Connect or GetAsset throws; Close runs on whatever session refers to after the
                // using assignment.
                DBSession session = DBSession.OpenNew(TDE.Credentials);
                try
                {
                    using (session = session.Connect())
                    {
                        asset = InventoryAddIn.Instance.InventoryModule.Service.GetAsset(session, id);
                    }
                }
                finally
                {
                    session.Close();
                }

                Result = asset;
            }

        }
        #endregion

        #region Cloning

        public override object Clone()
        {
            GetAssetFromDataRowCommand clone = new GetAssetFromDataRowCommand(Module);
            CloneProperties(clone);
            return clone;
        }
        #endregion
    }
}
