// Stand-in for the host program's attachments control, auto-log control and list picker, written from the add-in's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using BrariVan.Core.BOM.Common;
using BrariVan.Core.DataAccess;

namespace BrariVan.Application.Framework.WinForms
{
    public class AttachmentCountChangedEventArgs : EventArgs
    {
        public AttachmentCountChangedEventArgs(int attachmentCount)
        {
            AttachmentCount = attachmentCount;
        }

        public int AttachmentCount { get; private set; }
    }

    /// One attachment shown by a BrariVanAttachmentsControl (Id 0 = not stored yet).
    internal class AttachmentEntry
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public byte[] Data { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }

    /// Stores the attachments of an entity in the ATTACHMENT table (kind ATTACHMENT).
    public class AttachmentHandler
    {
        /// Inserts the new attachments and deletes the stored ones that are no longer listed.
        internal void Synchronize(int entityId, IList<AttachmentEntry> attachments, bool deleteUnlisted)
        {
            List<int> kept = new List<int>();
            foreach (AttachmentEntry attachment in attachments)
            {
                if (attachment.Id != 0)
                {
                    kept.Add(attachment.Id);
                }
            }
            using (DBSession session = DBSession.OpenNew().Connect())
            {
                session.BeginTransaction();
                try
                {
                    if (deleteUnlisted)
                    {
                        session.Execute("DELETE FROM \"ATTACHMENT\" WHERE \"WS_NUM\" = @p0 AND \"KIND\" = 'ATTACHMENT' AND NOT (\"ID\" = ANY(@p1))", entityId, kept.ToArray());
                    }
                    foreach (AttachmentEntry attachment in attachments)
                    {
                        if (attachment.Id == 0)
                        {
                            attachment.Id = Convert.ToInt32(session.Scalar(
                                "INSERT INTO \"ATTACHMENT\" (\"WS_NUM\", \"KIND\", \"FILENAME\", \"DATA\") VALUES (@p0, 'ATTACHMENT', @p1, @p2) RETURNING \"ID\"",
                                entityId, attachment.Name, attachment.Data));
                        }
                    }
                    session.CommitTransaction();
                }
                catch
                {
                    session.RollbackTransaction();
                    throw;
                }
            }
        }
    }

    /// Lists the attachments of an entity; AddAttachment picks a file, SynchronizeAttachments
    /// stores the list through the AttachmentHandler.
    public class BrariVanAttachmentsControl : UserControl, IPersistComponentSettings
    {
        private readonly List<AttachmentEntry> _attachments = new List<AttachmentEntry>();
        private readonly ListView _listView = new ListView { Dock = DockStyle.Fill, View = View.List, Name = "attachmentsListView" };
        private readonly MetadataCollection _metadataIds = new MetadataCollection();
        private bool _storedAttachmentsShown;

        public event EventHandler<AttachmentCountChangedEventArgs> AttachmentCountChanged;

        public BrariVanAttachmentsControl()
        {
            Controls.Add(_listView);
            _listView.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Delete)
                {
                    RemoveSelectedAttachments();
                }
            };
        }

        /// The attachments to show: any list whose items have Id and Name.
        [Bindable(true), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object Attachments
        {
            get { return _attachments; }
            set
            {
                if (ReferenceEquals(value, _attachments))
                {
                    return;
                }
                _attachments.Clear();
                IEnumerable items = value as IEnumerable;
                _storedAttachmentsShown = items != null;
                if (items != null)
                {
                    foreach (dynamic item in items)
                    {
                        _attachments.Add(new AttachmentEntry { Id = (int)item.Id, Name = (string)item.Name });
                    }
                }
                RefreshList();
            }
        }

        public int AttachmentCount
        {
            get { return _attachments.Count; }
        }

        public AttachmentHandler AttachmentHandler { get; set; }

        public string AttachmentRepository { get; set; }

        public BaseAttachmentType BaseAttachmentType { get; set; }

        public int EntityId { get; set; }

        public bool AutoArrange
        {
            get { return _listView.AutoArrange; }
            set { _listView.AutoArrange = value; }
        }

        public bool TextOnly { get; set; }

        public bool WrapText { get; set; }

        public string UserSettingsKey { get; set; }

        public string SettingsKey { get; set; }

        public bool SaveSettings { get; set; }

        public MetadataCollection MetadataIds
        {
            get { return _metadataIds; }
        }

        public void ConsolidateMetadataIds()
        {
        }

        /// Asks for a file and lists it as a new attachment.
        public void AddAttachment()
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Multiselect = true;
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                foreach (string fileName in dialog.FileNames)
                {
                    _attachments.Add(new AttachmentEntry { Name = Path.GetFileName(fileName), Data = File.ReadAllBytes(fileName) });
                }
            }
            RefreshList();
        }

        public void SynchronizeAttachments()
        {
            if (AttachmentHandler != null && EntityId > 0)
            {
                // Stored attachments are deleted only when the list showed them (and the user removed some).
                AttachmentHandler.Synchronize(EntityId, _attachments, _storedAttachmentsShown);
            }
        }

        private void RemoveSelectedAttachments()
        {
            foreach (ListViewItem item in _listView.SelectedItems)
            {
                _attachments.Remove((AttachmentEntry)item.Tag);
            }
            RefreshList();
        }

        private void RefreshList()
        {
            _listView.Items.Clear();
            foreach (AttachmentEntry attachment in _attachments)
            {
                _listView.Items.Add(new ListViewItem(attachment.Name) { Tag = attachment });
            }
            EventHandler<AttachmentCountChangedEventArgs> handler = AttachmentCountChanged;
            if (handler != null)
            {
                handler(this, new AttachmentCountChangedEventArgs(_attachments.Count));
            }
        }

        public void LoadComponentSettings()
        {
        }

        public void ResetComponentSettings()
        {
        }

        public void SaveComponentSettings()
        {
        }
    }

    /// Shows auto-log entries in a read-only grid, without the HiddenFields columns.
    public class AutoLogControl : UserControl
    {
        private readonly DataGridView _grid = new DataGridView
        {
            Dock = DockStyle.Fill,
            ReadOnly = true,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            RowHeadersVisible = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
            Name = "autoLogGrid"
        };
        private readonly List<string> _hiddenFields = new List<string>();

        public AutoLogControl()
        {
            Controls.Add(_grid);
            _grid.DataBindingComplete += delegate { HideColumns(); };
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object DataSource
        {
            get { return _grid.DataSource; }
            set
            {
                _grid.DataSource = value;
                HideColumns();
            }
        }

        public List<string> HiddenFields
        {
            get { return _hiddenFields; }
        }

        public void ConsolidateMetadataIds()
        {
        }

        private void HideColumns()
        {
            foreach (DataGridViewColumn column in _grid.Columns)
            {
                column.Visible = !_hiddenFields.Contains(column.DataPropertyName) && !_hiddenFields.Contains(column.Name);
            }
        }
    }

    /// Two lists side by side: the items to pick from (SourceList) and the picked ones
    /// (PickedList); the buttons move the selected items between them.
    public class BrariVanListPickerControl : UserControl
    {
        private readonly ListBox _sourceListBox = new ListBox { Dock = DockStyle.Fill, SelectionMode = SelectionMode.MultiExtended, Name = "sourceListBox" };
        private readonly ListBox _pickedListBox = new ListBox { Dock = DockStyle.Fill, SelectionMode = SelectionMode.MultiExtended, Name = "pickedListBox" };
        private readonly Button _addButton = new Button { Text = ">", Name = "addButton", Dock = DockStyle.Top };
        private readonly Button _removeButton = new Button { Text = "<", Name = "removeButton", Dock = DockStyle.Top };
        private readonly MetadataCollection _metadataIds = new MetadataCollection();
        private IList _sourceList;
        private IList _pickedList;

        public event EventHandler SelectedItemsChanged;

        public BrariVanListPickerControl()
        {
            TableLayoutPanel layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, RowCount = 1 };
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            Panel buttons = new Panel { Dock = DockStyle.Fill };
            buttons.Controls.Add(_removeButton);
            buttons.Controls.Add(_addButton);
            layout.Controls.Add(_sourceListBox, 0, 0);
            layout.Controls.Add(buttons, 1, 0);
            layout.Controls.Add(_pickedListBox, 2, 0);
            Controls.Add(layout);
            _sourceListBox.Format += FormatItem;
            _pickedListBox.Format += FormatItem;
            _addButton.Click += delegate { Move(_sourceListBox, _sourceList, _pickedList); };
            _removeButton.Click += delegate { Move(_pickedListBox, _pickedList, _sourceList); };
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public dynamic SourceList
        {
            get { return _sourceList; }
            set { _sourceList = value; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public dynamic PickedList
        {
            get { return _pickedList; }
            set { _pickedList = value; }
        }

        /// Items of this list are left out of the source list.
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object FilterSourceList { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<string> FieldNamesToAlwaysShow { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<string> FieldNamesToHide { get; set; }

        public int SourceListTitleMetadataId { get; set; }

        public int PickedListTitleMetadataId { get; set; }

        public MetadataCollection MetadataIds
        {
            get { return _metadataIds; }
        }

        public void ConsolidateMetadataIds()
        {
        }

        /// Fills both lists (the source list without the picked and filtered items).
        public void LoadGrids()
        {
            IList filter = FilterSourceList as IList;
            _sourceListBox.Items.Clear();
            if (_sourceList != null)
            {
                foreach (object item in _sourceList)
                {
                    if ((_pickedList == null || !_pickedList.Contains(item)) && (filter == null || !filter.Contains(item)))
                    {
                        _sourceListBox.Items.Add(item);
                    }
                }
            }
            _pickedListBox.Items.Clear();
            if (_pickedList != null)
            {
                foreach (object item in _pickedList)
                {
                    _pickedListBox.Items.Add(item);
                }
            }
        }

        private void Move(ListBox fromBox, IList from, IList to)
        {
            if (from == null || to == null || fromBox.SelectedItems.Count == 0)
            {
                return;
            }
            List<object> moved = new List<object>();
            foreach (object item in fromBox.SelectedItems)
            {
                moved.Add(item);
            }
            foreach (object item in moved)
            {
                if (from != _sourceList)
                {
                    from.Remove(item);
                }
                if (to != _sourceList && !to.Contains(item))
                {
                    to.Add(item);
                }
            }
            LoadGrids();
            EventHandler handler = SelectedItemsChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        /// Shows an item as its FieldNamesToAlwaysShow values (else its text).
        private void FormatItem(object sender, ListControlConvertEventArgs e)
        {
            if (FieldNamesToAlwaysShow == null || FieldNamesToAlwaysShow.Count == 0 || e.ListItem == null)
            {
                return;
            }
            List<string> parts = new List<string>();
            foreach (string field in FieldNamesToAlwaysShow)
            {
                System.Reflection.PropertyInfo property = e.ListItem.GetType().GetProperty(field);
                if (property != null)
                {
                    parts.Add(Convert.ToString(property.GetValue(e.ListItem, null)));
                }
            }
            e.Value = string.Join(" - ", parts.ToArray());
        }
    }
}
