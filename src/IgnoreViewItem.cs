/*
 * Pairs an ignore-view type with the text shown for it. The ignored panel binds a collection of
 * these to its combo box, using DisplayName for the shown text.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    public class IgnoreViewItem
    {
        private string _displayName;
        private IgnoreViewItemType _ignoreType;

        public IgnoreViewItem(IgnoreViewItemType ignoreType, string displayValue)
        {
            _ignoreType = ignoreType;
            _displayName = displayValue;
        }

        public IgnoreViewItemType IgnoreViewItemType
        {
            get
            {
                return _ignoreType;
            }
            set
            {
                _ignoreType = value;
            }
        }

        public string DisplayName
        {
            get
            {
                return _displayName;
            }
            set
            {
                _displayName = value;
            }
        }
    }
    /// <summary>
    /// A plain ordered list, so items keep the order they were added in.
    /// </summary>
    public class IgnoreViewItemCollection:System.Collections.ObjectModel.Collection<IgnoreViewItem>
    {
        public IgnoreViewItemCollection()
        {
        }
    }
}
