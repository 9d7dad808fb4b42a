// Stand-in for the host program's grid view definitions (table, fields, keys, row limit), written from the add-in's calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace BrariVan.Application.Framework.WinForms
{
    public class ViewDefinition
    {
        private static readonly RepositoryEditorCollection _repositoryEditors = new RepositoryEditorCollection();

        public ViewDefinition()
        {
            DefaultFields = new FieldObjectCollection();
            HiddenFields = new FieldObjectCollection();
            KeyFields = new FieldObjectCollection();
            HideKeyFields = true;
        }

        public static RepositoryEditorCollection RepositoryEditors
        {
            get { return _repositoryEditors; }
        }

        public string TableName { get; set; }

        public string MetaDataKey { get; set; }

        public string Filter { get; set; }

        public int MaxRows { get; set; }

        public bool HideKeyFields { get; set; }

        public FieldObjectCollection DefaultFields { get; private set; }

        public FieldObjectCollection HiddenFields { get; private set; }

        public FieldObjectCollection KeyFields { get; private set; }

        internal string ViewName
        {
            get { return "System" + (string.IsNullOrEmpty(MetaDataKey) ? TableName : MetaDataKey); }
        }

        /// The key field that identifies a row: the one marked primary, else the first key field.
        internal string PrimaryKeyField
        {
            get
            {
                FieldObject key = KeyFields.FirstOrDefault(f => f.IsPrimaryKey) ?? KeyFields.FirstOrDefault();
                return key == null ? null : key.FieldName;
            }
        }
    }

    public class ViewDefinitionCollection : List<ViewDefinition>
    {
        internal event Action Cleared;

        public new void Clear()
        {
            base.Clear();
            Cleared?.Invoke();
        }
    }

    public class FieldObjectCollection : List<FieldObject>
    {
        public bool Contains(string fieldName)
        {
            return this.Any(f => string.Equals(f.FieldName, fieldName, StringComparison.OrdinalIgnoreCase));
        }

        public void Remove(string fieldName)
        {
            RemoveAll(f => string.Equals(f.FieldName, fieldName, StringComparison.OrdinalIgnoreCase));
        }

        public void CopyItems(FieldObjectCollection source)
        {
            foreach (FieldObject field in source)
            {
                if (!Contains(field.FieldName))
                {
                    Add(field);
                }
            }
        }
    }

    public class RepositoryEditorCollection : Dictionary<string, ImageComboBoxRepositoryEditor>
    {
        public RepositoryEditorCollection()
            : base(StringComparer.OrdinalIgnoreCase)
        {
        }

        public ImageComboBoxRepositoryEditor AddImageEditor(string tableName, string fieldName)
        {
            var editor = new ImageComboBoxRepositoryEditor(tableName, fieldName);
            this[tableName + fieldName] = editor;
            return editor;
        }
    }

    /// Image combo editor for a column: values shown with their image and text.
    public class ImageComboBoxRepositoryEditor
    {
        private readonly List<Tuple<string, string, Image>> _items = new List<Tuple<string, string, Image>>();

        public ImageComboBoxRepositoryEditor(string tableName, string fieldName)
        {
            TableName = tableName;
            FieldName = fieldName;
        }

        internal string TableName { get; private set; }

        internal string FieldName { get; private set; }

        public void AddItem(string value, string text, Image image)
        {
            _items.Add(Tuple.Create(value, text, image));
        }

        /// The grid cell editor that shows each value with its image.
        internal RepositoryItemImageComboBox CreateRepositoryItem()
        {
            var item = new RepositoryItemImageComboBox();
            item.SmallImages = new ImageList();
            foreach (Tuple<string, string, Image> entry in _items)
            {
                int imageIndex = -1;
                if (entry.Item3 != null)
                {
                    item.SmallImages.Images.Add(entry.Item3);
                    imageIndex = item.SmallImages.Images.Count - 1;
                }
                item.Items.Add(new ImageComboBoxItem(entry.Item1, imageIndex));
            }
            return item;
        }
    }

    public enum ViewType
    {
        Default,
        Standard,
        Extended,
        Machine,
        Shared,
        System,
        SystemView,
        View
    }

    public enum ViewManagementType
    {
        None
    }

    public interface IManagedView
    {
        string Name { get; }
    }

    public class RowChangedEventArgs : EventArgs
    {
    }

    public class PreviewEventArgs : EventArgs
    {
        public bool Handled { get; set; }
    }
}
