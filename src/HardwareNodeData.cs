/*
 * Per-node payload for the hardware tree list: the property value, category and category item a
 * node shows, plus flags for whether it can be edited and whether it is expanded.
 * TreeListExpandOperation reads Expanded from a node's Tag, cast to this type.
 */
using BrariVan.Core.BOM.Inventory;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    class HardwareNodeData
    {
        private PropertyValue _propertyValue;
        private PropertyCategory _propertyCategory;
        private PropertyCategoryItem _propertyCategoryItem;
        private bool _editable;
        /// <summary>
        /// Defaults to false, so a node whose data never sets it is collapsed when
        /// TreeListExpandOperation runs.
        /// </summary>
        private bool _expanded;

        public HardwareNodeData()
        { }

        public PropertyValue PropertyValue
        {
            get { return _propertyValue; }
            set { _propertyValue = value; }
        }

        public PropertyCategory PropertyCategory
        {
            get { return _propertyCategory; }
            set { _propertyCategory = value; }
        }

        public PropertyCategoryItem PropertyCategoryItem
        {
            get { return _propertyCategoryItem; }
            set { _propertyCategoryItem = value; }
        }

        public bool Editable
        {
            get { return _editable; }
            set { _editable = value; }
        }

        public bool Expanded
        {
            get { return _expanded; }
            set { _expanded = value; }
        }
    }
}
