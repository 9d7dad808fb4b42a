using System;
using BrariVan.Application.Framework.AOM;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Core.BOM;
using BrariVan.Core.DataAccess;
using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
	/// <summary>
	/// Provides a way for commands to request list of asset is from selected data rows.
	/// </summary>
	/// <remarks>
	/// <para><b>Input:</b>  
	/// BrariVanDataRow</para>
	/// <para><b>Output:</b>  
	/// Result - <c>IdCollection</c> : list of Ids</para>
	/// <para><b>Dependencies:</b>  
	/// none</para>
	/// </remarks>
	[CommandHandler("GetAssetIdsFromDataRows")]
	public class GetAssetIdsFromDataRowsCommand: GetEntityFromDataRowCommand
	{		
		/// <summary>
		/// Asset rows carry their integer id in this column; the base class reads it through
		/// KeyField, which the constructor sets from this value.
		/// </summary>
		private const string KeyFieldName = "WS_NUM";

		///<summary>
		/// Gets <c>ErrorCode</c> to handle Exceptions from the different operations of the Command.
		///</summary>
		protected override ErrorCode ErrorCode
		{
            get
            {
                return InventoryModuleErrorCode.GetAssetIdsFromDataRows;
            }
		}

		/// <summary>
		/// Construct the <c>GetAssetIdsFromDataRowsCommand</c>
		/// </summary>
		/// <param name="module">The module.</param>        
		public GetAssetIdsFromDataRowsCommand(ApplicationModule module)
			: base(module)
		{
            base.KeyField = KeyFieldName;
		}

		/// <summary>
		/// Get result of operation
		/// </summary>
		/// <remarks>
		/// Result is set in the OnExecuteCore method of the command.
		///</remarks>
        public IdCollection Result
		{
            get { return (IdCollection)this._result; }
            private set { this._result = value; }
		}

		/// <summary>
		/// Performs command execution
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="args">The arguments for the event if <c>null</c> none was provided in the <c>Execute</c> call.</param>
		protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // Data must hold a BrariVanDataRow array; any other type makes this cast throw, and an
            // empty array yields an empty IdCollection rather than null.
            BrariVanDataRow[] dataRows = (BrariVanDataRow[])Data;
            IdCollection ids = new IdCollection();
            
            foreach (BrariVanDataRow dataRow in dataRows)
            {
                // The key value is unboxed straight to int, so a DBNull or a non-int column value
                // throws an InvalidCastException.
                ids.Add((int)dataRow[KeyField]);
            }
            this.Result = ids;
		}

        #region Clone
        /// <summary>
        /// Clones the initial properties of this command to a new command.
        /// </summary>        
        public override Object Clone()
        {
            // Only the module is passed to the constructor; CloneProperties copies the rest, and
            // the constructor sets KeyField again.
            GetAssetIdsFromDataRowsCommand command = new GetAssetIdsFromDataRowsCommand(this.Module);
            CloneProperties(command);
            return command;
        }
		#endregion
	}
}
