/*
 * Defines typed lists of grid grouping choices, each pairing a field name with a localized label
 * fetched when the list is built. Each derived list fills itself in its constructor, so its order
 * is fixed: first an entry with an empty field name, then the named fields.
 */
using System.Collections.ObjectModel;
namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    public class ReconciliationGridGroupFieldCollection : Collection<ReconciliationGridGroupField>
    {
        public ReconciliationGridGroupFieldCollection()
        {
        }
    }
    public class AssetDiscoveryReconciliationGroupFieldCollection : ReconciliationGridGroupFieldCollection
    {
        /// <summary>
        /// Protected, so subclasses can reuse the same field names.
        /// </summary>
        protected const string DomainFieldName = "DeviceDomain";
        protected const string IPAddessFieldName = "DeviceIPAddressClassCPortion";
        public AssetDiscoveryReconciliationGroupFieldCollection()
            : base()
        {
            // Labels come from InventoryAddIn.Instance.Localizer, so that instance must exist
            // before any of these lists is created.
            Add(new ReconciliationGridGroupField(string.Empty, InventoryAddIn.Instance.Localizer.GetLabelLocalized(1326)));
            Add(new ReconciliationGridGroupField(DomainFieldName, InventoryAddIn.Instance.Localizer.GetLabelLocalized(1327)));
            Add(new ReconciliationGridGroupField(IPAddessFieldName, InventoryAddIn.Instance.Localizer.GetLabelLocalized(1328)));
        }

    }
    public class BarcodeReconciliationGroupFieldCollection : ReconciliationGridGroupFieldCollection
    {
        protected const string DepartmentFieldName = "BarCodeDepartment";
        protected const string DepartmentNumberFieldName = "BarCodeLocation";
        protected const string LocationFieldName = "BarCodeFullName";
        protected const string BatchIdFieldName = "BarCodeBatchId";

        public BarcodeReconciliationGroupFieldCollection()
            : base()
        {
            // The department, full-name and batch-id fields follow in that order, so this list
            // holds four entries.
            Add(new ReconciliationGridGroupField(string.Empty, InventoryAddIn.Instance.Localizer.GetLabelLocalized(2714)));
            Add(new ReconciliationGridGroupField(DepartmentFieldName, InventoryAddIn.Instance.Localizer.GetLabelLocalized(2716)));
            Add(new ReconciliationGridGroupField(LocationFieldName, InventoryAddIn.Instance.Localizer.GetLabelLocalized(2715)));
            Add(new ReconciliationGridGroupField(BatchIdFieldName, InventoryAddIn.Instance.Localizer.GetLabelLocalized(2718)));
        }

    }

}
