// Stand-in for the host program's basic controls, menus and tool strips (each the matching WinForms control), written from the add-in's calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BrariVan.Application.Framework.WinForms
{
    public class BrariVanButton : Button
    {
    }

    public class BrariVanLabel : Label
    {
        public bool IsRequired { get; set; }
    }

    public class BrariVanLinkLabel : LinkLabel
    {
    }

    public class BrariVanGroupBox : GroupBox
    {
    }

    public class BrariVanPictureBox : PictureBox
    {
    }

    public class BrariVanRadioButton : RadioButton
    {
    }

    public class BrariVanCheckBox : CheckBox, IInheritReadOnly
    {
        public BrariVanCheckBox()
        {
            InheritReadOnly = true;
            DataBindings.CollectionChanged += DataBindings_CollectionChanged;
        }

        // A CheckState bound to a bool setting (as the host's check box allows): Mono's binding does not convert them itself.
        private static void DataBindings_CollectionChanged(object sender, CollectionChangeEventArgs e)
        {
            Binding binding = e.Element as Binding;
            if (e.Action != CollectionChangeAction.Add || binding == null || binding.PropertyName != "CheckState")
            {
                return;
            }
            binding.Format += (s, a) =>
            {
                if (a.Value is bool)
                {
                    a.Value = (bool)a.Value ? CheckState.Checked : CheckState.Unchecked;
                }
            };
            binding.Parse += (s, a) =>
            {
                if (a.Value is CheckState && a.DesiredType == typeof(bool))
                {
                    a.Value = (CheckState)a.Value != CheckState.Unchecked;
                }
            };
        }

        public bool InheritReadOnly { get; set; }
    }

    public class BrariVanComboBox : ComboBox, IInheritReadOnly
    {
        public BrariVanComboBox()
        {
            InheritReadOnly = true;
        }

        public bool InheritReadOnly { get; set; }
    }

    public class BrariVanMemo : TextBox
    {
        public BrariVanMemo()
        {
            Multiline = true;
        }
    }

    public class BrariVanRichTextBox : UserControl
    {
        private readonly RichTextBox _textBox = new RichTextBox { Dock = DockStyle.Fill };

        public BrariVanRichTextBox()
        {
            Controls.Add(_textBox);
        }

        public RichTextBox TextBox
        {
            get { return _textBox; }
        }

        public bool ReadOnly
        {
            get { return _textBox.ReadOnly; }
            set { _textBox.ReadOnly = value; }
        }

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return _textBox.Text; }
            set { _textBox.Text = value; }
        }
    }

    public class BrariVanListView : ListView
    {
        public BrariVanListView()
        {
        }

        public BrariVanListView(IContainer container)
        {
            if (container != null)
            {
                container.Add(this);
            }
        }
    }

    public class BrariVanContextMenuStrip : ContextMenuStrip
    {
        private readonly MetadataCollection _metadataIds = new MetadataCollection();

        public BrariVanContextMenuStrip()
        {
        }

        public BrariVanContextMenuStrip(IContainer container)
            : base(container)
        {
        }

        public MetadataCollection MetadataIds
        {
            get { return _metadataIds; }
        }
    }

    public class BrariVanMenuStrip : MenuStrip
    {
        private readonly MetadataCollection _metadataIds = new MetadataCollection();

        public MetadataCollection MetadataIds
        {
            get { return _metadataIds; }
        }
    }

    public class BrariVanStatusStrip : StatusStrip
    {
        private readonly MetadataCollection _metadataIds = new MetadataCollection();

        public MetadataCollection MetadataIds
        {
            get { return _metadataIds; }
        }
    }

    public class BrariVanToolStripStatusLabel : ToolStripStatusLabel
    {
    }

    public class BrariVanToolStripButton : ToolStripButton
    {
        public int Version { get; set; }
    }

    public class BrariVanToolStripMenuItem : ToolStripMenuItem
    {
        private readonly MetadataCollection _metadataIds = new MetadataCollection();

        /// Records the metadata id of a drop-down item of this menu (labels keep their designer text).
        public void SetMetadataId(ToolStripItem item, int metadataId)
        {
            foreach (MetadataLeaf leaf in _metadataIds)
            {
                if (leaf.ThisComponent == item)
                {
                    leaf.Id = metadataId;
                    return;
                }
            }
            _metadataIds.Add(new MetadataLeaf { ThisComponent = item, ComponentName = item.Name, Id = metadataId });
        }

        /// Gives each drop-down item without a mnemonic the first letter of its text that no
        /// sibling uses yet.
        public void AutomaticallyAssignReusableMnemonics(bool assign)
        {
            if (!assign)
            {
                return;
            }
            string used = string.Empty;
            foreach (ToolStripItem item in DropDownItems)
            {
                int amp = item.Text == null ? -1 : item.Text.IndexOf('&');
                if (amp >= 0 && amp + 1 < item.Text.Length)
                {
                    used += char.ToUpperInvariant(item.Text[amp + 1]);
                }
            }
            foreach (ToolStripItem item in DropDownItems)
            {
                if (string.IsNullOrEmpty(item.Text) || item.Text.IndexOf('&') >= 0 || item is ToolStripSeparator)
                {
                    continue;
                }
                for (int i = 0; i < item.Text.Length; i++)
                {
                    char c = char.ToUpperInvariant(item.Text[i]);
                    if (char.IsLetterOrDigit(c) && used.IndexOf(c) < 0)
                    {
                        used += c;
                        item.Text = item.Text.Insert(i, "&");
                        break;
                    }
                }
            }
        }
    }

    /// A split button whose default item is remembered in the user's settings under SettingsKey.
    public class BrariVanToolStripSplitButton : ToolStripSplitButton, System.Configuration.IPersistComponentSettings
    {
        public string SettingsKey { get; set; }

        public bool SaveSettings { get; set; }

        public void SaveComponentSettings()
        {
            if (DefaultItem != null)
            {
                ToolStripSettingsStore.Write(SettingsKey, "DefaultItem", DefaultItem.Name);
            }
        }

        public void ResetComponentSettings()
        {
            ToolStripSettingsStore.Write(SettingsKey, "DefaultItem", string.Empty);
        }

        public void LoadComponentSettings()
        {
            string name = ToolStripSettingsStore.Read(SettingsKey, "DefaultItem");
            if (string.IsNullOrEmpty(name))
            {
                return;
            }
            foreach (ToolStripItem item in DropDownItems)
            {
                if (item.Name == name)
                {
                    DefaultItem = item;
                    return;
                }
            }
        }

        protected override void OnDropDownItemClicked(ToolStripItemClickedEventArgs e)
        {
            base.OnDropDownItemClicked(e);
            if (e.ClickedItem != null && !string.IsNullOrEmpty(SettingsKey))
            {
                DefaultItem = e.ClickedItem;
                ToolStripSettingsStore.Write(SettingsKey, "DefaultItem", e.ClickedItem.Name);
            }
        }
    }

    public class BrariVanToolStrip : ToolStrip, ISupportInitialize, System.Configuration.IPersistComponentSettings
    {
        public bool SaveSettings { get; set; }

        public void SaveComponentSettings()
        {
        }

        public void ResetComponentSettings()
        {
        }

        private readonly MetadataCollection _metadataIds = new MetadataCollection();

        public MetadataCollection MetadataIds
        {
            get { return _metadataIds; }
        }

        public string SettingsKey { get; set; }

        public int ToolStripMetadataId { get; set; }

        /// The stand-in keeps no per-user layout for tool strips: the designer's layout stays.
        public void LoadComponentSettings()
        {
        }

        public void BeginInit()
        {
            SuspendLayout();
        }

        public void EndInit()
        {
            ResumeLayout();
        }
    }

    /// The user settings file of the stand-in's tool strips and tab controls.
    internal static class ToolStripSettingsStore
    {
        private static readonly string FilePath = System.IO.Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "BrariVan", "ComponentSettings.txt");

        public static string Read(string settingsKey, string name)
        {
            if (string.IsNullOrEmpty(settingsKey) || !System.IO.File.Exists(FilePath))
            {
                return null;
            }
            string prefix = settingsKey + "." + name + "=";
            foreach (string line in System.IO.File.ReadAllLines(FilePath))
            {
                if (line.StartsWith(prefix, StringComparison.Ordinal))
                {
                    return line.Substring(prefix.Length);
                }
            }
            return null;
        }

        public static void Write(string settingsKey, string name, string value)
        {
            if (string.IsNullOrEmpty(settingsKey))
            {
                return;
            }
            try
            {
                string prefix = settingsKey + "." + name + "=";
                System.Collections.Generic.List<string> lines = new System.Collections.Generic.List<string>();
                if (System.IO.File.Exists(FilePath))
                {
                    foreach (string line in System.IO.File.ReadAllLines(FilePath))
                    {
                        if (!line.StartsWith(prefix, StringComparison.Ordinal))
                        {
                            lines.Add(line);
                        }
                    }
                }
                lines.Add(prefix + value);
                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(FilePath));
                System.IO.File.WriteAllLines(FilePath, lines.ToArray());
            }
            catch (System.IO.IOException)
            {
                // Settings are a convenience: a file that cannot be written is left as it is.
            }
            catch (UnauthorizedAccessException)
            {
            }
        }
    }
}
