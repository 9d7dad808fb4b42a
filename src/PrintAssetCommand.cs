/*
 * Prints the report named by AssetPrintingReportKey for the selected assets through the
 * administration add-in's reporting module. The call also passes AssetIdReportColumn and the
 * selected ids. It needs only the ViewAsset operation and is enabled for any selection of one or
 * more assets.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    using BrariVan.Application.Framework.AOM;
    using BrariVan.Application.TechnicianClient.AddIn.Administration;
    using BrariVan.Core.Security;
    using BrariVan.Framework.ErrorHandling;
    using BrariVan.Utility.Common.Logging;
    using BrariVan.Business.Inventory;

    [CommandHandlerAttribute("PrintAsset")]
    public sealed class PrintAssetCommand : AssetCommand
    {
        public const string AssetPrintingReportKey = "IN_Inv.rpt";
        private const string AssetIdReportColumn = "WORKSTAT.WS_NUM";

        protected override ErrorCode ErrorCode
        {
            get { return InventoryModuleErrorCode.PrintAsset; }
        }

        public PrintAssetCommand(ApplicationModule module)
            : base(module)
        {
        }

        protected override void AuthorizeCommand()
        {
            ValidateExecutionAuthorization(InventorySecurableOperations.ViewAsset);
        }

        protected override bool IsEnablingPrerequisiteMet
        {
            get
            {
                var result = false;
                if (SelectedAssetsCount >= 1)
                    result = true;
                return result;
            }
        }

        public override object Clone()
        {
            var clone = new PrintAssetCommand(Module);
            base.CloneProperties(clone);
            return clone;
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            try
            {
                AdministrationAddIn.Instance.ReportingModule.PrintEntityReport(AssetPrintingReportKey, AssetIdReportColumn, SelectedAssetIds);
            }
            catch (System.Exception ex)
            {
                // Any failure is logged first and then rethrown as an InventoryAddInException
                // carrying the PrintAsset code from ErrorCode.
                Log.Error(ex);
                throw new InventoryAddInException(ex, ErrorCode);
            }
        }
    }
}
