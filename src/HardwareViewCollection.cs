/*
 * Keyed collection of hardware views whose key is the caption followed by the type, compared
 * ignoring case, so "Mine" and "MINE" of type View clash as one key.
 */
using System.Collections.ObjectModel;
using System;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    public class HardwareViewCollection : KeyedCollection<string, HardwareView>
    {
        public HardwareViewCollection()
            : base(StringComparer.CurrentCultureIgnoreCase)
        { }

        protected override string GetKeyForItem(HardwareView item)
        {
            return item.ViewCaption + item.Type;
        }
    }
}
