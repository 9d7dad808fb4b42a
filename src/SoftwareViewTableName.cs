/*
 * Defines a fixed set of software inventory views, each pairing a localized display name with a
 * grid table name, a view key and a metadata key. Ten static instances are built when the type is
 * first used. Each concrete subclass constructor appends the new instance to either the files list
 * or the programs list, so five views land in each. The display name comes from two lookups
 * through the inventory add-in's localizer: a label id is localized first, and that result is then
 * passed in as a resource key. Callers enumerate the two lists or look up a view by its key.
 */
using System.Collections.Generic;
using BrariVan.Application.Framework.AOM;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    internal abstract class SoftwareViewTableName
    {
        public static IList<SoftwareViewTableName> SoftwareProgramsFilterViewList
        {
            get { return _softwareProgramsFilterViewList; }
        }

        public static IList<SoftwareViewTableName> SoftwareFilesFilterViewList
        {
            get { return _softwareFilesFilterViewList; }
        }
       
        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        private string _gridTableName;
        private string _viewKey;
        private string _metaDataKey;

        private const int AnomalyFilesLabelMetadataId = 707;
        private const int AlertFilesLabelMetadataId = 708;
        private const int ManagedFilesLabelMetadataId = 709;
        private const int ExcludedFilesLabelMetadataId = 710;
        private const int UnidentifiedFilesLabelMetadataId = 711;
		 private const int AnomalyProgramsLabelMetadataId = 702;
        private const int AlertProgramsLabelMetadataId = 703;
        private const int ManagedProgramsLabelMetadataId = 704;
        private const int ExcludedProgramsLabelMetadataId = 705;
		 private const int UnidentifiedProgramsLabelMetadataId = 706;
        /// <summary>
        /// These list initializers must stay above the static instances below. Static fields
        /// initialize in textual order, and the subclass constructors add to these lists, so moving
        /// them lower would leave them null during those adds.
        /// </summary>
        protected static IList<SoftwareViewTableName> _softwareProgramsFilterViewList = new List<SoftwareViewTableName>();
        protected static IList<SoftwareViewTableName> _softwareFilesFilterViewList = new List<SoftwareViewTableName>();

        /// <summary>
        /// The grid table name and the metadata key can differ. For ManagedFiles the grid uses
        /// "vWorkStatSoftManagedFiles" while the metadata key is
        /// "vWorkstationSoftwareManagedFiles".
        /// </summary>
        public static SoftwareViewTableName AnomalyFiles = new SoftwareFilesViewTableName(InventoryAddIn, Localize(AnomalyFilesLabelMetadataId), "vWorkstationSoftwareAnomalies", "SoftwareFilesPanel.AnomalilyFiles", "vWorkstationSoftwareAnomalies");
        public static SoftwareViewTableName AlertFiles = new SoftwareFilesViewTableName(InventoryAddIn, Localize(AlertFilesLabelMetadataId), "vWorkstationSoftwareAlertFiles", "SoftwareFilesPanel.AlertFiles", "vWorkstationSoftwareAlertFiles");
        public static SoftwareViewTableName ManagedFiles = new SoftwareFilesViewTableName(InventoryAddIn, Localize(ManagedFilesLabelMetadataId), "vWorkStatSoftManagedFiles", "SoftwareFilesPanel.ManagedFiles", "vWorkstationSoftwareManagedFiles");
        public static SoftwareViewTableName ExcludedFiles = new SoftwareFilesViewTableName(InventoryAddIn, Localize(ExcludedFilesLabelMetadataId), "vWorkStatSoftExclFiles", "SoftwareFilesPanel.ExcludedFiles", "vWorkstationSoftwareExcludedFiles");
        public static SoftwareViewTableName UnidentifiedFiles = new SoftwareFilesViewTableName(InventoryAddIn, Localize(UnidentifiedFilesLabelMetadataId), "vWorkStatSoftUnidentFiles", "SoftwareFilesPanel.UnidentifiedFiles", "vWorkstationSoftwareUnidentifiedFiles");

        /// <summary>
        /// These are created through SoftwareProgramsViewTableName, so they are registered in the
        /// programs list, not the files list.
        /// </summary>
        public static SoftwareViewTableName AnomalyPrograms = new SoftwareProgramsViewTableName(InventoryAddIn, Localize(AnomalyProgramsLabelMetadataId), "vWorkstationProgramAnomalies", "SoftwareProgramPanel.AnomalilyFiles", "vWorkstationProgramAnomalies");
        public static SoftwareViewTableName AlertPrograms = new SoftwareProgramsViewTableName(InventoryAddIn, Localize(AlertProgramsLabelMetadataId), "vWorkStatProgAlertPrograms", "SoftwareProgramPanel.AlertFiles", "vWorkstationProgramAlertPrograms");
        public static SoftwareViewTableName ManagedPrograms = new SoftwareProgramsViewTableName(InventoryAddIn, Localize(ManagedProgramsLabelMetadataId), "vWorkStatProgManagedProgs", "SoftwareProgramPanel.ManagedFiles", "vWorkstationProgramManagedPrograms");
        public static SoftwareViewTableName ExcludedPrograms = new SoftwareProgramsViewTableName(InventoryAddIn, Localize(ExcludedProgramsLabelMetadataId), "vWorkStatProgExclPrograms", "SoftwareProgramPanel.ExcludedFiles", "vWorkstationProgramExcludedPrograms");
        public static SoftwareViewTableName UnidentifiedPrograms = new SoftwareProgramsViewTableName(InventoryAddIn, Localize(UnidentifiedProgramsLabelMetadataId), "vWorkStatProgUnidentProgs", "SoftwareProgramPanel.UnidentifiedFiles", "vWorkstationProgramUnidentifiedPrograms");

        public string MetaDataKey
        {
            get { return _metaDataKey; }
        }
        public string GridTableName
        {
            get { return _gridTableName; }
        }
        public string ViewKey
        {
            get { return _viewKey; }
        }

        /// <summary>
        /// Has no initializer, so the value cached while the static instances above are created is
        /// not reset afterwards.
        /// </summary>
        private static InventoryAddIn _inventoryAddIn;
        /// <summary>
        /// Fetched from TDE.AddIns by InventoryAddIn.Key on first use, which happens during the
        /// static initializers through Localize and the constructor argument. Later reads reuse the
        /// cached reference.
        /// </summary>
        private static InventoryAddIn InventoryAddIn
        {
            get
            {
                if (_inventoryAddIn == null)
                {
                    _inventoryAddIn = (InventoryAddIn)TDE.AddIns[InventoryAddIn.Key];
                }
                return _inventoryAddIn;
            }
        }

        /// <summary>
        /// Name is resolved once here and is only changed afterwards through its public setter.
        /// </summary>
        public SoftwareViewTableName(ApplicationAddIn addIn, string displayNameKey, string gridTableName, string viewKey, string metaDataKey)
        {
            _gridTableName = gridTableName;
            // displayNameKey is already the output of Localize, so it goes through a second lookup
            // as a resource key.
            Name = addIn.Localizer.GetResourceString(displayNameKey);
            _viewKey = viewKey;
            _metaDataKey = metaDataKey;
        }

        /// <summary>
        /// Searches only the programs list, ignoring case, and returns the first match or null if
        /// none. For example, "softwareprogrampanel.alertfiles" returns AlertPrograms.
        /// </summary>
        public static SoftwareViewTableName FindSoftwareProgramsViewTableName(string viewKey)
        {
            foreach (SoftwareViewTableName viewTableName in SoftwareProgramsFilterViewList)
            {
                if (string.Compare(viewTableName.ViewKey, viewKey, true) == 0)
                    return viewTableName;
            }
            return null;
        }
        /// <summary>
        /// Turns a label metadata id such as 707 into a localized string through the add-in's
        /// localizer.
        /// </summary>
        private static string Localize(int metadatId)
        {
            return InventoryAddIn.Localizer.GetLabelLocalized(metadatId);
        }
        /// <summary>
        /// Uses the same case-insensitive search but over the files list only. A program view key
        /// such as "SoftwareProgramPanel.ManagedFiles" returns null here.
        /// </summary>
        public static SoftwareViewTableName FindSoftwareViewTableName(string viewKey)
        {
            foreach (SoftwareViewTableName viewTableName in SoftwareFilesFilterViewList)
            {
                if (string.Compare(viewTableName.ViewKey, viewKey, true) == 0)
                    return viewTableName;
            }
            return null;
        }
    }
    internal class SoftwareFilesViewTableName : SoftwareViewTableName
    {
        public SoftwareFilesViewTableName(ApplicationAddIn addIn, string displayNameKey, string gridTableName, string viewKey, string metaDataKey)
            : base(addIn, displayNameKey, gridTableName, viewKey, metaDataKey)
        {
            // Registration happens in the constructor, so every instance of this type is added to
            // the shared files list, including any created outside the static fields.
            _softwareFilesFilterViewList.Add(this);
        }
    }



    internal class SoftwareProgramsViewTableName : SoftwareViewTableName
    {
        public SoftwareProgramsViewTableName(ApplicationAddIn addIn, string displayNameKey, string gridTableName, string viewKey, string metaDataKey)
            : base(addIn, displayNameKey, gridTableName, viewKey, metaDataKey)
        {
            // Every instance of this type is added to the shared programs list the same way, so it
            // is found only by FindSoftwareProgramsViewTableName.
            _softwareProgramsFilterViewList.Add(this);
        }

    }
}
