using System.ComponentModel;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Inventory;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// The tracked items grid's data source: one TrackedItemRowData per item, in the order of the
    /// item collection. Rows read through their item, so the grid shows the items' current values.
    /// </summary>
    class TrackedItemRowDataCollection : BindingList<TrackedItemRowData>
    {
        #region Constructors

        public TrackedItemRowDataCollection(ItemCollection items)
        {
            // A null collection gives an empty list, which the grid shows as no rows.
            if (items == null)
            {
                return;
            }

            foreach (Item item in items)
            {
                Add(new TrackedItemRowData(item));
            }
        }

        #endregion
    }
}
