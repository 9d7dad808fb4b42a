// Stand-in for the host program's common business object types (BrariVan.Core.BOM), written from the add-in's calls.
using System;
using System.Collections.Generic;

namespace BrariVan.Core.BOM
{
    public class IdCollection : List<int>
    {
        public IdCollection()
        {
        }

        public IdCollection(IEnumerable<int> ids)
            : base(ids)
        {
        }
    }

    public class ItemIdCollection : List<int>
    {
    }

    /// A list of business objects of any kind.
    public class EntityCollection : List<object>
    {
    }

    /// A file attached to an asset: its name and content (table "ATTACHMENT").
    public class FileAttachment
    {
        public FileAttachment(string name)
        {
            Name = name;
        }

        public int Id { get; set; }

        public string Name { get; set; }

        public byte[] Data { get; set; }
    }

    /// One user defined field value (bound by the panels through Value).
    public class MappedFieldHelper
    {
        public MappedFieldHelper(string column)
        {
            Column = column;
        }

        public string Column { get; private set; }

        public object Value { get; set; }
    }
}
