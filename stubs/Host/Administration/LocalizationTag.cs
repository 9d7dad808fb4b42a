// Stand-in for the host program's shared label ids, written from the add-in's calls (ids of the labels the add-in names the same way).
namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public static class LocalizationTag
    {
        public const int Networks = 2729;
        public const int Product_Types = 2730;
        public const int Products = 2724;
        public const int Inventory = 2792;
        public const int Network_Discovery = 2793;
        public const int Auditing_Configuration = 2794;
        public const int Merging_Audit_Data = 2796;
        public const int Inventory_Base_Data = 2802;
        public const int Macintosh_Settings = 3279;
        public const int AssetMonitor = 9213;
        public const int AssetMonitorDescription = 9214;
        public const int Description = 1356;
    }
}
