// The reconciliation reports (PrintAssetReconciliationReportCommand and its subclasses, the row
// preview command) live in the add-in's main namespace; AssetReconciliationReportCommandEventArgs
// imports this namespace, which holds nothing of its own.
namespace BrariVan.Application.TechnicianClient.AddIn.Inventory.Reporting
{
}
