/*
 * Turns grid data into an IdCollection of PRODUCT_ID values exposed as Result. Data may hold an
 * array of BrariVanDataRow or a single row, and each row contributes one id.
 */
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// Summary description for GetMasterItemsFromDataRow.
    /// </summary>
    [CommandHandler( "GetMasterItemIdsFromDataRows" )]
    public class GetMasterItemIdsFromDataRowsCommand : GetEntityFromDataRowCommand
    {
        private const string KeyFieldName = "PRODUCT_ID";

        public GetMasterItemIdsFromDataRowsCommand( ApplicationModule module )
            : base( module )
        {
            // Points the inherited KeyField at the PRODUCT_ID column, so ExecuteCore reads ids
            // from that column.
            KeyField = KeyFieldName;
        }

        /// <summary>
        /// Gets the result object from execution
        /// </summary>
        public IdCollection Result
        {
            get
            {
                return ( IdCollection )_result;
            }
            // Only ExecuteCore assigns the result; callers read it after execution.
            private set
            {
                _result = value;
            }
        }

        protected override void ExecuteCore( object sender, CommandExecutionEventArgs args )
        {
            IdCollection assetIds = new IdCollection();
            BrariVanDataRow[] rows = Data as BrariVanDataRow[];
            if ( rows != null )
            {
                foreach ( BrariVanDataRow row in rows )
                {
                    // Each value is unboxed straight to int, so the column must hold Int32 values.
                    // Ids are added in array order, and an empty array gives an empty collection.
                    assetIds.Add( ( int )row[ KeyField ] );
                }
            }
            else
            {
                // When Data is not an array it is taken as one row. If it is neither form, the
                // as-cast gives null and the indexer access throws, so callers must set Data to a
                // row or an array of rows.
                BrariVanDataRow row = Data as BrariVanDataRow;
                assetIds.Add( ( int )row[ KeyField ] );
            }
            Result = assetIds;
        }

        public override object Clone()
        {
            var c = new GetMasterItemIdsFromDataRowsCommand( Module );
            CloneProperties( c );
            return c;
        }

        protected override ErrorCode ErrorCode
        {
            get
            {
                return InventoryModuleErrorCode.GetMasterItemIdsFromDataRow;
            }
        }
    }
}
