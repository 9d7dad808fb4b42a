/*
 * Holds a ScannedDeviceActionType together with the text shown for it; both are set only in the
 * constructor and are read-only afterwards.
 */
using BrariVan.Core.BOM.Inventory;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    public class ScannedDeviceAction
    {
        private string _name;
        private ScannedDeviceActionType _action;

        public ScannedDeviceAction(ScannedDeviceActionType action, string displayValue)
        {
            _action = action;
            _name = displayValue;
        }

        public ScannedDeviceActionType Action
        {
            get { return _action; }
        }

        public int ActionId
        {
            // The enum member's underlying integer, for callers that need a numeric key.
            get { return (int)_action; }
        }

        public string Name
        {
            get { return _name; }
        }
    }
}
