/*
 * Wraps one hardware tree layout: an XML document plus the id, caption, type, key and active flag
 * of the stored grid view behind it. One constructor prepares an unsaved view for an asset type,
 * keying it by the asset type name followed by HardwareViewKey. The other copies a loaded
 * GridView, parses its layout XML and reads the metadata id from the root element.
 * ShouldDisplayNode and ShouldExpandNode answer per-node questions by looking up an XPath in that
 * layout.
 */
using System;
using System.Xml;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.Common;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.DataAccess;
using BrariVan.Utility.Common.Logging;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    public class HardwareView
    {
        /// <summary>
        /// Marks a view that has not been stored yet; HardwareViewManager compares Id against it to
        /// tell unsaved views from stored ones.
        /// </summary>
        public const int NewId = -1;
        /// <summary>
        /// Suffix joined to an asset type name to form the grid key; HardwareViewManager builds its
        /// query key the same way, so both must agree.
        /// </summary>
        public const string HardwareViewKey = "HardwareTab.XtraTreeList";

        public const string displayXmlAttribute = "Display";
        public const string expandXmlAttribute = "Expanded";
        public const string rootXPath = @"XtraTreeListView";
        public const string metaDataXmlAttribute = "MetaDataId";

        private string _viewCaption = string.Empty;
        private string _key;
        private ViewType _type = ViewType.View;
        private bool _active;
        private XmlDocument _layout = new XmlDocument();
        private GridView _gridView;
        private int _id = NewId;
        private string _name;
        private int _metaDataId = -1;

        public GridView GridView
        {
            get { return _gridView; }
            set { _gridView = value; }
        }

        public HardwareView(int assetTypeId)
        {
            // A failed lookup does not stop construction: the catch logs a warning and falls back
            // to the bare HardwareViewKey. The finally closes the session variable, which holds
            // the connected session if Connect succeeded and the one from OpenNew otherwise.
            DBSession session = DBSession.OpenNew(TDE.Credentials);
            try
            {
                try
                {
                    using (session = session.Connect())
                    {
                        AssetTypeInfo assetTypeInfo = InventoryAddIn.Instance.InventoryModule.Service.GetAssetTypeInfo(session, assetTypeId);
                        _key = assetTypeInfo.Name + HardwareViewKey;
                    }
                }
                catch (Exception ex)
                {
                    Log.Warn(ex);
                    _key = HardwareViewKey;
                }
            }
            finally
            {
                if (session != null)
                {
                    session.Close();
                }
            }
        }

        public HardwareView(GridView view)
        {
            _id = view.Id;
            // LoadXml throws on malformed layout text, which makes this constructor throw. The
            // layout must be loaded before ReadMetaDataId, which reads it.
            _layout.LoadXml(view.Layout);
            _metaDataId = ReadMetaDataId();
            _key = view.GridKey;
            // The parse ignores case, so a stored "view" maps to ViewType.View, and an unknown
            // name throws. Name is the type followed by the caption: View with "Mine" gives
            // "ViewMine".
            _type = (ViewType)Enum.Parse(typeof(ViewType), view.Type, true);
            _name = _type + view.Name;
            _viewCaption = view.Name;
            _active = view.Active;
            _gridView = view;
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public XmlDocument Layout
        {
            get { return _layout; }
        }

        public ViewType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public string ViewCaption
        {
            get { return _viewCaption; }
            set { _viewCaption = value; }
        }

        public string Key
        {
            get { return _key; }
            set { _key = value; }
        }

        public bool Active
        {
            get { return _active; }
            set { _active = value; }
        }

        public int MetaDataId
        {
            get { return _metaDataId; }
            set { _metaDataId = value; }
        }

        /// <summary>
        /// Returns -1 when the layout has no XtraTreeListView root, or when its MetaDataId
        /// attribute is missing or not an integer; a missing attribute comes back as an empty
        /// string, which Int32.Parse rejects.
        /// </summary>
        private int ReadMetaDataId()
        {
            int metaDataId = -1;
            XmlNode xmlnode = Layout.SelectSingleNode(rootXPath);
            if (xmlnode != null)
            {
                XmlElement element = (XmlElement)xmlnode;

                try
                {
                    metaDataId = Int32.Parse(element.GetAttribute(metaDataXmlAttribute));
                }
                catch (Exception)
                {
                    metaDataId = -1;
                }
            }

            return metaDataId;
        }

        /// <summary>
        /// A node absent from the layout is shown. A node present in the layout is shown only when
        /// its Display attribute is exactly "1", so a missing attribute hides it.
        /// </summary>
        internal bool ShouldDisplayNode(string nodeXPath)
        {
            bool shouldDisplay = true;

            XmlNode xmlnode = Layout.SelectSingleNode(nodeXPath);
            if (xmlnode != null)
            {
                XmlElement element = (XmlElement)xmlnode;
                shouldDisplay = (element.GetAttribute(displayXmlAttribute) == "1");
            }

            return shouldDisplay;
        }

        /// <summary>
        /// A node absent from the layout stays collapsed. A node present in the layout is expanded
        /// unless its Expanded attribute is exactly "0", so a missing attribute expands it.
        /// </summary>
        internal bool ShouldExpandNode(string nodeXPath)
        {
            bool shouldExpand = false;

            XmlNode xmlnode = Layout.SelectSingleNode(nodeXPath);
            if (xmlnode != null)
            {
                XmlElement element = (XmlElement)xmlnode;
                shouldExpand = (element.GetAttribute(expandXmlAttribute) != "0");
            }

            return shouldExpand;
        }
    }
}
