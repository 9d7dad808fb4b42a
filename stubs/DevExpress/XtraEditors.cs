// Replacement for DevExpress XtraEditors (editors, repository items, editor enums), written from the add-in's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        public bool UseWindowsXPTheme { get; set; }
    }
}

namespace DevExpress.XtraEditors
{
    // The check box an in-place check editor shows; it is the sender of CheckStateChanged.
    public class CheckEdit : CheckBox
    {
    }

    // The text box an in-place text editor shows; it is the sender of the repository item's key events.
    public class TextEdit : DataGridViewTextBoxEditingControl
    {
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public class DXErrorProvider : ErrorProvider
    {
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles
    {
        NoBorder,
        Simple,
        Flat,
        HotFlat,
        UltraFlat,
        Style3D,
        Office2003,
        Default
    }

    public enum PopupBorderStyles
    {
        Default,
        Simple,
        Flat,
        Style3D,
        NoBorder
    }

    public enum StyleIndeterminate
    {
        Checked,
        Unchecked,
        Grayed,
        Inactive
    }

    public enum TextEditStyles
    {
        Standard,
        HideTextEditor,
        DisableTextEditor
    }

    public class EditorButton
    {
        public EditorButton(object kind)
        {
            Kind = kind;
        }

        public object Kind { get; private set; }
    }

    public class EditorButtonCollection : List<EditorButton>
    {
    }

    public class ImageComboBoxItem
    {
        public ImageComboBoxItem(object value, int imageIndex)
        {
            Value = value;
            ImageIndex = imageIndex;
        }

        public object Value { get; private set; }
        public int ImageIndex { get; private set; }
    }

    public class ImageComboBoxItemCollection : List<ImageComboBoxItem>
    {
        internal ImageComboBoxItem GetItem(object value)
        {
            return Find(i => CellValues.Same(i.Value, value));
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    // Settings of an in-place editor; grids and tree lists create the matching cell from it.
    public class RepositoryItem : Component, ISupportInitialize
    {
        private readonly Hashtable _propertyStore = new Hashtable();

        public string Name { get; set; }
        public bool AutoHeight { get; set; }

        public event EventHandler EditValueChanged;

        // Editor-level values such as a popup's fixed size ("BlobSize"); read by reflection in the add-in.
        protected IDictionary PropertyStore
        {
            get { return _propertyStore; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        // A new cell of the kind this editor shows in a grid or tree list.
        public virtual DataGridViewCell CreateCell()
        {
            return new TextEditCell();
        }

        protected internal virtual void RaiseEditValueChanged(object sender)
        {
            EditValueChanged?.Invoke(sender, EventArgs.Empty);
        }
    }

    internal class TextEditCell : DataGridViewTextBoxCell
    {
        public override Type EditType
        {
            get { return typeof(TextEdit); }
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public event KeyEventHandler KeyUp;

        protected internal void RaiseKeyUp(object sender, KeyEventArgs e)
        {
            KeyUp?.Invoke(sender, e);
        }
    }

    public class RepositoryItemMemoExEdit : RepositoryItemTextEdit
    {
        public bool ShowIcon { get; set; }

        public override DataGridViewCell CreateCell()
        {
            DataGridViewCell cell = base.CreateCell();
            cell.Style.WrapMode = DataGridViewTriState.True;
            return cell;
        }
    }

    public class RepositoryItemComboBox : RepositoryItemTextEdit
    {
        public RepositoryItemComboBox()
        {
            Buttons = new EditorButtonCollection();
        }

        public EditorButtonCollection Buttons { get; private set; }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public StyleIndeterminate NullStyle { get; set; }

        public event EventHandler CheckStateChanged;

        public override DataGridViewCell CreateCell()
        {
            return new DataGridViewCheckBoxCell { FalseValue = false, TrueValue = true };
        }

        // Raised when the user ticks or clears the in-place check box.
        protected internal void RaiseCheckStateChanged(bool value)
        {
            var checkEdit = new CheckEdit { Checked = value };
            CheckStateChanged?.Invoke(checkEdit, EventArgs.Empty);
            RaiseEditValueChanged(checkEdit);
        }
    }

    public class RepositoryItemImageComboBox : RepositoryItem
    {
        public RepositoryItemImageComboBox()
        {
            Items = new ImageComboBoxItemCollection();
        }

        public ImageComboBoxItemCollection Items { get; private set; }
        public HorzAlignment GlyphAlignment { get; set; }
        public ImageList SmallImages { get; set; }

        public override DataGridViewCell CreateCell()
        {
            return new ImageComboBoxCell(this);
        }

        // The image of the item whose value matches, or null.
        internal Image GetImage(object value)
        {
            ImageComboBoxItem item = Items.GetItem(value);
            if (item == null || SmallImages == null || item.ImageIndex < 0 || item.ImageIndex >= SmallImages.Images.Count)
            {
                return null;
            }
            return SmallImages.Images[item.ImageIndex];
        }

        private class ImageComboBoxCell : DataGridViewTextBoxCell
        {
            private readonly RepositoryItemImageComboBox _item;

            public ImageComboBoxCell(RepositoryItemImageComboBox item)
            {
                _item = item;
            }

            public override object Clone()
            {
                return new ImageComboBoxCell(_item);
            }

            protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
                DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
                DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
            {
                Image image = _item.GetImage(value);
                if (image == null)
                {
                    base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
                    return;
                }
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, string.Empty, errorText, cellStyle, advancedBorderStyle, paintParts);
                int x = _item.GlyphAlignment == HorzAlignment.Center ? cellBounds.X + (cellBounds.Width - image.Width) / 2 : cellBounds.X + 2;
                graphics.DrawImage(image, x, cellBounds.Y + (cellBounds.Height - image.Height) / 2, image.Width, image.Height);
            }
        }
    }

    // A look-up column editor: the cell stores ValueMember and shows DisplayMember of DataSource.
    public class RepositoryItemGridLookUpEdit : RepositoryItem
    {
        private readonly GridView _view = new GridView();

        public RepositoryItemGridLookUpEdit()
        {
            new DevExpress.XtraGrid.GridControl().MainView = _view;
        }

        public object DataSource
        {
            get { return _view.DataSource; }
            set { _view.DataSource = value; }
        }

        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public PopupBorderStyles PopupBorderStyle { get; set; }
        public bool PopupSizeable { get; set; }
        public bool ShowFooter { get; set; }

        public GridView View
        {
            get { return _view; }
        }

        // The choices: each row's ValueMember value with its DisplayMember text, formatted by the view's column.
        internal List<KeyValuePair<object, string>> GetEntries()
        {
            var entries = new List<KeyValuePair<object, string>>();
            string displayMember = string.IsNullOrEmpty(DisplayMember) ? ValueMember : DisplayMember;
            DevExpress.XtraGrid.Columns.GridColumn displayColumn = _view.Columns[displayMember];
            for (int handle = 0; handle < _view.DataRowCount; handle++)
            {
                object text = _view.GetRowCellValue(handle, displayMember);
                entries.Add(new KeyValuePair<object, string>(_view.GetRowCellValue(handle, ValueMember),
                    displayColumn == null ? Convert.ToString(text) : displayColumn.DisplayFormat.GetDisplayText(text)));
            }
            return entries;
        }

        internal string GetDisplayText(object value)
        {
            foreach (KeyValuePair<object, string> entry in GetEntries())
            {
                if (CellValues.Same(entry.Key, value))
                {
                    return entry.Value;
                }
            }
            return value == null || value == DBNull.Value ? string.Empty : Convert.ToString(value);
        }

        // Lets the user pick one of the entries under the cell; the choice goes to onPicked.
        internal void ShowPopup(Control owner, Rectangle cellBounds, object currentValue, Action<object> onPicked)
        {
            var menu = new ContextMenuStrip();
            if (PropertyStore.Contains("BlobSize"))
            {
                menu.MinimumSize = new Size(((Size)PropertyStore["BlobSize"]).Width, 0);
            }
            foreach (KeyValuePair<object, string> entry in GetEntries())
            {
                object value = entry.Key;
                var item = new ToolStripMenuItem(entry.Value) { Checked = CellValues.Same(value, currentValue) };
                item.Click += (sender, e) => onPicked(value);
                menu.Items.Add(item);
            }
            menu.Closed += (sender, e) => owner.BeginInvoke(new Action(menu.Dispose));
            menu.Show(owner, new Point(cellBounds.Left, cellBounds.Bottom));
        }
    }

    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        // Creates, adds and returns an editor named the way the designer names them ("CheckEdit", ...).
        public RepositoryItem Add(string editorName)
        {
            RepositoryItem item;
            switch (editorName)
            {
                case "CheckEdit":
                    item = new RepositoryItemCheckEdit();
                    break;
                case "ImageComboBoxEdit":
                    item = new RepositoryItemImageComboBox();
                    break;
                default:
                    throw new ArgumentException("Unknown editor: " + editorName, "editorName");
            }
            Add(item);
            return item;
        }

        public void AddRange(RepositoryItem[] items)
        {
            foreach (RepositoryItem item in items)
            {
                Add(item);
            }
        }
    }
}
