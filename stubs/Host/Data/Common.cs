// Stand-in for the host program's shared business objects (BrariVan.Core.BOM.Common), written from the add-in's calls.
using BrariVan.Core.DataAccess;

namespace BrariVan.Core.BOM.Common
{
    public enum BaseAttachmentType
    {
        Asset = 1
    }

    /// A saved layout of a grid (table "GRIDVIEW").
    public class GridView : PersistentObject
    {
        private string _name;
        private string _gridKey;
        private string _layout;
        private string _type;
        private bool _active;
        private int? _technicianId;

        public string Name { get { return _name; } set { _name = value; } }

        public string GridKey { get { return _gridKey; } set { _gridKey = value; } }

        public string Layout { get { return _layout; } set { _layout = value; } }

        public string Type { get { return _type; } set { _type = value; } }

        public bool Active { get { return _active; } set { _active = value; } }

        public int? TechnicianId { get { return _technicianId; } set { _technicianId = value; } }

        protected override string TableName { get { return "GRIDVIEW"; } }

        protected override string KeyColumn { get { return "ID"; } }

        protected override void Map(ColumnMap map)
        {
            map.Map("NAME", ref _name);
            map.Map("GRIDKEY", ref _gridKey);
            map.Map("LAYOUT", ref _layout);
            map.Map("TYPE", ref _type);
            map.Map("ACTIVE", ref _active);
            map.Map("TECHNICIAN_ID", ref _technicianId);
        }
    }

    /// An image stored in the database (table "IMAGE"), e.g. an asset type's icon.
    public class Image : PersistentObject
    {
        private byte[] _imageData;
        private byte[] _defaultImageData;

        public byte[] ImageData { get { return _imageData; } set { _imageData = value; } }

        /// The image the host shipped for a built-in type (null for images made by users).
        public byte[] DefaultImageData { get { return _defaultImageData; } }

        protected override string TableName { get { return "IMAGE"; } }

        protected override string KeyColumn { get { return "ID"; } }

        protected override void Map(ColumnMap map)
        {
            map.Map("IMAGEDATA", ref _imageData);
            map.Map("DEFAULTIMAGEDATA", ref _defaultImageData);
        }
    }
}
