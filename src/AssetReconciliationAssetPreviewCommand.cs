using System;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Utility.Common;
using BrariVan.Framework.ErrorHandling;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.Security;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory {
    /// <summary>
    /// class representing an AssetReconciliationAssetPreview command.
    /// </summary>
	public class AssetReconciliationAssetPreviewCommand : ApplicationCommand {

        #region methods

        /// <summary>
        /// abstract property overrided by derived classes to return the error code to use
        /// if an error is encoutered while executing the command.
        /// </summary>
		override protected ErrorCode ErrorCode {
            get { 
                // The command framework reports any failure in ExecuteCore under this code, whose
                // default message is "Error showing asset reconciliation preview".
                return InventoryModuleErrorCode.ShowReconciliationAssetPreview; 
            }
        }

        /// <summary>
        /// Called when the show reconciliation asset panel link is clicked.
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="args">command arguments.</param>
        /// <exception cref="InvalidCastException">If expected args object is not of type AssetReconciliationReportCommandEventArgs.</exception>
        override protected void ExecuteCore(Object sender, CommandExecutionEventArgs args) {
            // The cast throws InvalidCastException when args is not an
            // AssetReconciliationReportCommandEventArgs, and that failure is then reported under
            // the ErrorCode above.
            AssetReconciliationReportCommandEventArgs reportArgs = (AssetReconciliationReportCommandEventArgs)args;
        }        
    
        #endregion

        #region cloning

        /// <summary>
        /// returns an instance of AssetReconciliationAssetPreviewCommand.
        /// </summary>
        /// <returns>cloned object.</returns>
        public override object Clone() {
            AssetReconciliationAssetPreviewCommand command = new AssetReconciliationAssetPreviewCommand();

            // Copies the base command's properties onto the new instance. This class adds no state
            // of its own, so nothing more needs copying.
            this.CloneProperties(command);

            return command;
        }
    #endregion
	}
}
