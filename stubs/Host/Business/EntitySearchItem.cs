// Stand-in for the host program's entity search item (what a search dialog searches), written from the add-in's calls.
using System.Collections.Generic;
using System.Drawing;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.Security;

namespace BrariVan.Business.Inventory
{
    public class EntitySearchItem
    {
        private readonly List<string> _hiddenFields = new List<string>();

        public string Key { get; set; }
        public string DisplayName { get; set; }
        public bool IsVisible { get; set; }
        public ApplicationModule Module { get; set; }
        public Bitmap Image { get; set; }
        public string CreateCommandName { get; set; }
        public string EditCommandName { get; set; }
        public string SearchCommandName { get; set; }
        public string DataRowConversionCommandName { get; set; }
        public string ShowItemPreviewCommandName { get; set; }
        public EntitySearchMetadata EntitySearchMetadata { get; set; }
        public string GridTableName { get; set; }
        public string GridViewKey { get; set; }
        public bool AllowPreviewing { get; set; }
        public Dictionary<string, int> ColumnWidths { get; set; }
        public SecurableOperation AddOnTheFlySecurableOperation { get; set; }
        public SecurableOperation ViewSecurableOperation { get; set; }
        public bool MultiSelectOnEntitySearchDialog { get; set; }
        public bool ShowNewButtonOnEntitySearchDialog { get; set; }
        public bool ShowSystemViewDropDownOnEntitySearchDialog { get; set; }
        public bool ShowAllResultsOnStartupOnEntitySearchDialog { get; set; }

        public List<string> HiddenFields
        {
            get { return _hiddenFields; }
        }
    }
}
