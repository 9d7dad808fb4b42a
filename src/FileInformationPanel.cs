/*
 * Shows the files captured by an asset's audits. A combo box lists each file by FileName, and a
 * read-only memo shows the selected file's Data; both read from one binding source.
 * BindPanelToData must first attach the Format handler to the memo's Text binding and then load
 * the data.
 */
using System;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.Licensing;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    public partial class FileInformationPanel : BrariVanPanel, ITabPanel
    {
        private const int TabMetadataId = 118;
        private const string TabName = "fileInformationTab";
        private const string UnixNewLine = "\n";
        private const string Property_AuditDate = "AuditDate";
        private const string Property_Text = "Text";
        private static readonly string[] NewLineDelimiters = new[] { "\r\n", "\n\r" };
        private BrariVanTabPage _tabPage;

        public FileInformationPanel(BrariVanForm parentBrariVanForm)
            : base(parentBrariVanForm)
        {
            InitializeComponent();
        }

        public string TabPanelName
        {
            get { return TabName; }
        }

        public int MetadataId
        {
            get { return TabMetadataId; }
        }

        public int Version
        {
            get { return 0; }
        }

        public LicenseItemName LicenseItemName
        {
            get { return null; }
        }

        public BrariVanTabPage TabPage
        {
            get { return _tabPage; }
            set { _tabPage = value; }
        }

        protected override void BindPanelToData()
        {
            SetUpFileInformationTextBindings();
            BindAsset();
        }

        private void SetUpFileInformationTextBindings()
        {
            // This is the binding to "Data" that InitializeComponent adds; if it were absent, the
            // text would show unformatted.
            var fileInformationBinding = fileInformationTextMemo.DataBindings[Property_Text];
            if (fileInformationBinding != null)
            {
                fileInformationBinding.Format += fileTextBinding_Format;
            }
        }

        private void fileTextBinding_Format(object sender, ConvertEventArgs e)
        {
            // A null Data value is shown as empty text.
            if (e.Value == null)
            {
                e.Value = string.Empty;
                return;
            }

            var fileContent = e.Value.ToString();
            var formatedFileContent = string.Empty;
            // Splitting on "\r\n" and "\n\r" and then replacing bare "\n" turns every line break
            // into Environment.NewLine. For example, "a\r\nb\nc" splits into "a" and "b\nc" and
            // becomes "a", NewLine, "b", NewLine, "c". A lone "\r" is left as it is.
            string[] linesInFile = fileContent.Split(NewLineDelimiters, StringSplitOptions.None);
            for (int lineIndex = 0; lineIndex < linesInFile.Length; lineIndex++)
            {
                // The last piece gets no separator, so no trailing line break is added.
                var lineSeparator = lineIndex != linesInFile.Length - 1 ? Environment.NewLine : string.Empty;

                formatedFileContent = formatedFileContent + linesInFile[lineIndex].Replace(UnixNewLine, Environment.NewLine) + lineSeparator;
            }

            e.Value = formatedFileContent;
        }

        private void BindAsset()
        {
            // The cast throws if the form's editable object is not an Asset.
            Asset asset = (Asset)_parentBrariVanForm.EditableObject;

            AuditCollection auditsForAsset = asset.Audits;

            if (auditsForAsset.Count > 0)
            {
                // Only the first audit that has file captures is bound; files from later audits
                // are not listed. If no audit has captures, the combo box keeps a null data
                // source.
                foreach (Audit audit in auditsForAsset)
                {
                    if (audit.FileCaptures.Count > 0)
                    {
                        capturedFileCollectionBindingSource.DataSource = audit.FileCaptures;
                        capturedFileComboBox.DataSource = capturedFileCollectionBindingSource;
                        break;
                    }
                }

                if (capturedFileComboBox.Items.Count > 0)
                {
                    // Selecting the first file moves the shared binding source to it, so the memo
                    // shows that file's Data at once.
                    capturedFileComboBox.SelectedIndex = 0;
                }
            }
        }
    }
}
