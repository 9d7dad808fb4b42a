using System;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// Command to print the discovered assets report.
    /// </summary>
    [CommandHandler("PrintDiscoveredAssetsReport")]
    public sealed class PrintDiscoveredAssetsReportCommand : PrintAssetReconciliationReportCommand
    {
        #region Private Members

        /// <summary>
        /// This is the key of the report definition to look up; renaming the report file breaks the
        /// lookup.
        /// </summary>
        private const string DiscoveredAssetsReportKey = "AD_DiscoveredAssets.rpt";
        
        #endregion

        /// <summary>
        /// Get the error code for the command
        /// </summary>
        protected override ErrorCode ErrorCode
        {
            get { return InventoryModuleErrorCode.PrintDiscoveredAssetsReport; }
        }

        /// <summary>
        /// Initialize a new instance of <see cref="PrintDiscoveredAssetsReportCommand"/>
        /// </summary>
        /// <param name="module">Module for which the command is created</param>
        public PrintDiscoveredAssetsReportCommand(ApplicationModule module)
            : base(module)
        { }

        /// <summary>
        /// Clones this instance
        /// </summary>
        public override Object Clone()
        {
            PrintDiscoveredAssetsReportCommand clone = new PrintDiscoveredAssetsReportCommand(this.Module);
            this.CloneProperties(clone);
            return clone;
        }

        /// <summary>
        /// Handles the execution of the command
        /// </summary>
        /// <param name="sender">Object executing the command</param>
        /// <param name="args">Execution object arguments</param>
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // The shared reporting command state is set first because the preview command reads
            // the selected report and the active module when it runs.
            ReportConfig reportConfig = GetReportConfig(DiscoveredAssetsReportKey);
            ReportingCommand.SelectedReport = reportConfig;
            ReportingCommand.ActiveModule = InventoryAddIn.Instance.InventoryModule.Name;

            // If the reporting module has no PreviewReport command of this type, the command does
            // nothing and shows no error.
            PreviewReportCommand previewReportCommand = AdministrationAddIn.Instance.ReportingModule.Commands["PreviewReport"] as PreviewReportCommand;
            if (previewReportCommand != null)
            {
                previewReportCommand.Execute(null);
            }
        }
    }
}
