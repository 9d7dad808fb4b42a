// Stand-in for the host program's list of saved grid views (the GridView entity is in Data/Common.cs), written from the add-in's calls.
using System.Collections.Generic;

namespace BrariVan.Core.BOM.Common
{
    public class GridViewCollection : List<GridView>
    {
    }
}
