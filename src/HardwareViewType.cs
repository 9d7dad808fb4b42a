/*
 * Pairs a ViewType with a display name; ToString returns the name, so a control that shows items
 * through ToString displays that name.
 */
using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    public class HardwareViewType
    {
        private ViewType _viewType;
        private string _displayName;

        public ViewType ViewType
        {
            get { return _viewType; }
            set { _viewType = value; }
        }

        public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }

        public override string ToString()
        {
            return DisplayName;
        }
    }
}
