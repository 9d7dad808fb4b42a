/*
 * Prints the barcoded assets by location report. It fetches the report's config through the
 * inherited GetReportConfig and records it and the inventory module's name on ReportingCommand. It
 * then runs the reporting module's PreviewReport command.
 */
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// Summary description for PrintBarcodedAssetsReportCommand.
    /// </summary>
    [CommandHandler("PrintBarcodedAssetsReport")]
    public sealed class PrintBarcodedAssetsReportCommand : PrintAssetReconciliationReportCommand
    {
        private const string BarcodedAssetsReportKey = "IN_BarcodeAssetsByLocation.rpt";

        public PrintBarcodedAssetsReportCommand( ApplicationModule module )
            : base( module )
        {
        }
        
        public override object Clone()
        {
            var c = new PrintBarcodedAssetsReportCommand( Module );
            CloneProperties( c );
            return c;
        }

        protected override void ExecuteCore( object sender, CommandExecutionEventArgs args )
        {
            // Set the report to be viewed
            ReportingCommand.SelectedReport = GetReportConfig( BarcodedAssetsReportKey );
            ReportingCommand.ActiveModule = InventoryAddIn.Instance.InventoryModule.Name;

            // Execute the preview report command
            var command = AdministrationAddIn.Instance.ReportingModule.Commands[ "PreviewReport" ] as PreviewReportCommand;
            // If PreviewReport is missing or is not a PreviewReportCommand, nothing is shown,
            // though the selected report stays assigned.
            if ( command != null )
            {
                command.Execute( null );
            }
        }

        protected override ErrorCode ErrorCode
        {
            get
            {
                return InventoryModuleErrorCode.PrintBarcodedAssetsReport;
            }
        }
    }
}
