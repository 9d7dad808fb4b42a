// Stand-in for the host program's UI metadata holders (the ids designers attach to components), written from the add-in's calls.
using System.Collections.Generic;

namespace BrariVan.Application.Framework.WinForms
{
    public class MetadataLeaf
    {
        public string ComponentName { get; set; }

        public int Id { get; set; }

        public object ThisComponent { get; set; }
    }

    public class MetadataContainer : MetadataLeaf
    {
        private MetadataCollection _metadataIds = new MetadataCollection();

        public MetadataCollection MetadataIds
        {
            get { return _metadataIds; }
            set { _metadataIds = value ?? new MetadataCollection(); }
        }
    }

    public class MetadataLinkableContainer : MetadataContainer
    {
    }

    /// The metadata entries of a component: its own leaves and the containers of its children.
    public class MetadataCollection : List<MetadataLeaf>
    {
    }

    /// Metadata ids of the host's standard labels.
    public static class Metadata
    {
        public enum Inventory
        {
            NewAsset,
            ChangeAssociatedUser,
            ChangeAssociatedDepartment,
            ChangeAssociatedLocation,
            ChangeAssociatedAssetType
        }
    }
}
