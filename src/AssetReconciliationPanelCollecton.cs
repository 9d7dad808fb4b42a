/*
 * Holds reconciliation panels and adds a lookup by name. The lookup scans in insertion order and
 * returns the first panel whose Name matches exactly, or null when none does.
 */
using System.Collections.ObjectModel;
namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    public class AssetReconciliationPanelCollecton : Collection<AssetReconciliationPanel>
    {
        public AssetReconciliationPanel this[string panelName]
        {
            get
            {
                foreach (AssetReconciliationPanel panel in this)
                {
                    if (panel.Name == panelName)
                    {
                        return panel;
                    }
                }
                return null;
            }
        }
    }
}
