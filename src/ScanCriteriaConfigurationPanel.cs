using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Business.Inventory;
using BrariVan.Core.Configuration;
using BrariVan.Application.TechnicianClient.AddIn.Inventory.Properties;
using BrariVan.Core.Localization;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// Configuration panel for the software audit scan criteria of Windows audits: the file
    /// capture user, the folder to scan, and the file types and extensions to look for.
    /// </summary>
    public class ScanCriteriaConfigurationPanel : BrariVanConfigurationPanel, IConfigurationPanel
    {
        #region Fields

        /// <summary>
        /// Serves as the localized title ID here and in GetDescriptor, so both show the same title.
        /// </summary>
        private const int PanelTitleMetaDataID = 1640;

        // The context ID for the help topic associated with this panel.
        private const int PanelHelpContextId = 1018;

        AuditScanCriteriaConfiguration _auditScanCriteriaConfiguration;

        #endregion

        #region Construction

        /// <summary>
        /// Initializes a new instance of the ScanCriteriaConfigurationPanel class.
        /// </summary>
        public ScanCriteriaConfigurationPanel()
        {
            InitializeComponent();
            // This name must match the one passed in GetDescriptor, and IConfigurationPanel.Name
            // returns it.
            Name = "ScanCriteriaConfigurationPanel";
            _smallIcon = Resources._40___config_audit_software_small_icon;
            _largeImage = Resources._40___config_audit_software.ToBitmap();
            _helpContextId = PanelHelpContextId;

            _title = ((ApplicationAddIn)AdministrationAddIn.Instance)
                .Localizer.GetLocalizedString(PanelTitleMetaDataID, LocalizerDataType.General);
        }

        #endregion

        #region Methods

        internal static ConfigurationPanelDescriptor GetDescriptor()
        {
            return new ConfigurationPanelDescriptor(
                InventoryConfigurationPanelFactory.Instance,
               "ScanCriteriaConfigurationPanel",
                PanelTitleMetaDataID,
                Resources._40___config_audit_software_small_icon);
        }

        protected override void PreBindPanelToData()
        {
            // Runs before binding so BindPanelToData has an object to attach; binding before this
            // would leave the source holding a null DataSource.
            _auditScanCriteriaConfiguration = BrariVan.Business.Inventory.Inventory.ConfigurationManager.AuditScanCriteriaConfiguration;
        }

        protected override void BindPanelToData()
        {
            // Replaces the design-time type placed in DataSource by InitializeComponent with the
            // live configuration object; the text boxes write to it only on validation.
            auditScanCriteriaConfigurationBindingSource.DataSource = _auditScanCriteriaConfiguration;
        }

        protected override void PostBindPanelToData()
        {
            // Hooked up only after binding, so the values loaded by BindPanelToData do not raise
            // DataChangedByUser and mark the panel dirty.
            _fileCaptureUserBrariVanLabeledTextBox.TextBox.TextChanged += AuditScanCriteriaPanelChanged;
            _scanOnlyBrariVanLabeledTextBox.TextBox.TextChanged += AuditScanCriteriaPanelChanged;
            _fileTypesBrariVanLabeledTextBox.TextBox.TextChanged += AuditScanCriteriaPanelChanged;
            _fileExtensionsBrariVanLabeledTextBox.TextBox.TextChanged += AuditScanCriteriaPanelChanged;
        }

        private void AuditScanCriteriaPanelChanged(object sender, EventArgs e)
        {
            DoPanelChanged(ConfigurationPanelChangeType.DataChangedByUser);
        }

        public void Save()
        {
            // A clean panel skips the save entirely, so no DataSaved notification is raised when
            // nothing changed.
            if (IsDirty)
            {
                // Saving happens before the DataSaved notice, so listeners see the panel as saved
                // only once the changes have been written.
                _auditScanCriteriaConfiguration.SaveChanges();

                DoPanelChanged(ConfigurationPanelChangeType.DataSaved);
            }
        }

        /// <summary>
        /// Nothing is rolled back here; edits already pushed into the configuration object stay in
        /// it until it is reloaded.
        /// </summary>
        public void Cancel()
        {
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private TableLayoutPanel auditScanCriteriaTableLayoutPanel;
        private BrariVanLabel _auditScanCriteriaTitleBrariVanLabel;
        private TableLayoutOrganizer auditScanCriteriaTableLayoutOrganizer;
        private BrariVanLabeledTextBox _fileCaptureUserBrariVanLabeledTextBox;
        private BrariVanLabeledTextBox _scanOnlyBrariVanLabeledTextBox;
        private BrariVanLabeledTextBox _fileTypesBrariVanLabeledTextBox;
        private BrariVanLabeledTextBox _fileExtensionsBrariVanLabeledTextBox;
        private BindingSource auditScanCriteriaConfigurationBindingSource;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf4 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf5 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this._auditScanCriteriaTitleBrariVanLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this._fileCaptureUserBrariVanLabeledTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.auditScanCriteriaConfigurationBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._scanOnlyBrariVanLabeledTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this._fileTypesBrariVanLabeledTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this._fileExtensionsBrariVanLabeledTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.auditScanCriteriaTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.auditScanCriteriaTableLayoutOrganizer = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.auditScanCriteriaConfigurationBindingSource)).BeginInit();
            this.auditScanCriteriaTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _auditScanCriteriaTitleBrariVanLabel
            // 
            this._auditScanCriteriaTitleBrariVanLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._auditScanCriteriaTitleBrariVanLabel.AutoSize = true;
            this._auditScanCriteriaTitleBrariVanLabel.Location = new System.Drawing.Point(0, 0);
            this._auditScanCriteriaTitleBrariVanLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this._auditScanCriteriaTitleBrariVanLabel.Name = "_auditScanCriteriaTitleBrariVanLabel";
            this._auditScanCriteriaTitleBrariVanLabel.Size = new System.Drawing.Size(418, 13);
            this._auditScanCriteriaTitleBrariVanLabel.TabIndex = 0;
            this._auditScanCriteriaTitleBrariVanLabel.Text = "The following settings determine what to scan for during audits";
            // 
            // _fileCaptureUserBrariVanLabeledTextBox
            // 
            this._fileCaptureUserBrariVanLabeledTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._fileCaptureUserBrariVanLabeledTextBox.Caption = "The File Capture User is used for required security privileges during file captur" +
                "es.";
            this._fileCaptureUserBrariVanLabeledTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.auditScanCriteriaConfigurationBindingSource, "SelectedFileCaptureUser", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this._fileCaptureUserBrariVanLabeledTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this._fileCaptureUserBrariVanLabeledTextBox.FormKey = null;
            this._fileCaptureUserBrariVanLabeledTextBox.HasPaddingForErrorIcon = true;
            this._fileCaptureUserBrariVanLabeledTextBox.Location = new System.Drawing.Point(0, 23);
            this._fileCaptureUserBrariVanLabeledTextBox.Margin = new System.Windows.Forms.Padding(0);
            this._fileCaptureUserBrariVanLabeledTextBox.Name = "_fileCaptureUserBrariVanLabeledTextBox";
            this._fileCaptureUserBrariVanLabeledTextBox.Size = new System.Drawing.Size(418, 35);
            this._fileCaptureUserBrariVanLabeledTextBox.TabIndex = 1;
            // 
            // auditScanCriteriaConfigurationBindingSource
            // 
            this.auditScanCriteriaConfigurationBindingSource.DataSource = typeof(BrariVan.Business.Inventory.AuditScanCriteriaConfiguration);
            // 
            // _scanOnlyBrariVanLabeledTextBox
            // 
            this._scanOnlyBrariVanLabeledTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._scanOnlyBrariVanLabeledTextBox.Caption = "Scan only in this folder";
            this._scanOnlyBrariVanLabeledTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.auditScanCriteriaConfigurationBindingSource, "SelectedSoftwareFileSystemRoot", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this._scanOnlyBrariVanLabeledTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this._scanOnlyBrariVanLabeledTextBox.FormKey = null;
            this._scanOnlyBrariVanLabeledTextBox.HasPaddingForErrorIcon = true;
            this._scanOnlyBrariVanLabeledTextBox.Location = new System.Drawing.Point(0, 68);
            this._scanOnlyBrariVanLabeledTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this._scanOnlyBrariVanLabeledTextBox.Name = "_scanOnlyBrariVanLabeledTextBox";
            this._scanOnlyBrariVanLabeledTextBox.Size = new System.Drawing.Size(418, 35);
            this._scanOnlyBrariVanLabeledTextBox.TabIndex = 2;
            // 
            // _fileTypesBrariVanLabeledTextBox
            // 
            this._fileTypesBrariVanLabeledTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._fileTypesBrariVanLabeledTextBox.Caption = "Look for these types of files when scanning";
            this._fileTypesBrariVanLabeledTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.auditScanCriteriaConfigurationBindingSource, "SelectedFileTypes", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this._fileTypesBrariVanLabeledTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this._fileTypesBrariVanLabeledTextBox.FormKey = null;
            this._fileTypesBrariVanLabeledTextBox.HasPaddingForErrorIcon = true;
            this._fileTypesBrariVanLabeledTextBox.Location = new System.Drawing.Point(0, 113);
            this._fileTypesBrariVanLabeledTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this._fileTypesBrariVanLabeledTextBox.Name = "_fileTypesBrariVanLabeledTextBox";
            this._fileTypesBrariVanLabeledTextBox.Size = new System.Drawing.Size(418, 35);
            this._fileTypesBrariVanLabeledTextBox.TabIndex = 3;
            // 
            // _fileExtensionsBrariVanLabeledTextBox
            // 
            this._fileExtensionsBrariVanLabeledTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._fileExtensionsBrariVanLabeledTextBox.Caption = "Look for files with these extensions when scanning";
            this._fileExtensionsBrariVanLabeledTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.auditScanCriteriaConfigurationBindingSource, "SelectedFileExtensions", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this._fileExtensionsBrariVanLabeledTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this._fileExtensionsBrariVanLabeledTextBox.FormKey = null;
            this._fileExtensionsBrariVanLabeledTextBox.HasPaddingForErrorIcon = true;
            this._fileExtensionsBrariVanLabeledTextBox.Location = new System.Drawing.Point(0, 158);
            this._fileExtensionsBrariVanLabeledTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this._fileExtensionsBrariVanLabeledTextBox.Name = "_fileExtensionsBrariVanLabeledTextBox";
            this._fileExtensionsBrariVanLabeledTextBox.Size = new System.Drawing.Size(418, 42);
            this._fileExtensionsBrariVanLabeledTextBox.TabIndex = 4;
            // 
            // auditScanCriteriaTableLayoutPanel
            // 
            this.auditScanCriteriaTableLayoutPanel.ColumnCount = 1;
            this.auditScanCriteriaTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.auditScanCriteriaTableLayoutPanel.Controls.Add(this._auditScanCriteriaTitleBrariVanLabel, 0, 0);
            this.auditScanCriteriaTableLayoutPanel.Controls.Add(this._fileCaptureUserBrariVanLabeledTextBox, 0, 1);
            this.auditScanCriteriaTableLayoutPanel.Controls.Add(this._scanOnlyBrariVanLabeledTextBox, 0, 2);
            this.auditScanCriteriaTableLayoutPanel.Controls.Add(this._fileTypesBrariVanLabeledTextBox, 0, 3);
            this.auditScanCriteriaTableLayoutPanel.Controls.Add(this._fileExtensionsBrariVanLabeledTextBox, 0, 4);
            this.auditScanCriteriaTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.auditScanCriteriaTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.auditScanCriteriaTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.auditScanCriteriaTableLayoutPanel.Name = "auditScanCriteriaTableLayoutPanel";
            this.auditScanCriteriaTableLayoutPanel.RowCount = 5;
            this.auditScanCriteriaTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.auditScanCriteriaTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.auditScanCriteriaTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.auditScanCriteriaTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.auditScanCriteriaTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.auditScanCriteriaTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.auditScanCriteriaTableLayoutPanel.Size = new System.Drawing.Size(418, 209);
            this.auditScanCriteriaTableLayoutPanel.TabIndex = 0;
            // 
            // auditScanCriteriaTableLayoutOrganizer
            // 
            this.auditScanCriteriaTableLayoutOrganizer.IsSettingTabIndexes = true;
            // 
            // ScanCriteriaConfigurationPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.auditScanCriteriaTableLayoutPanel);
            this.Font = new System.Drawing.Font("Tahoma", 8F);
            this.Margin = new System.Windows.Forms.Padding(0);
            metadataLeaf1.ComponentName = "_auditScanCriteriaTitleBrariVanLabel";
            metadataLeaf1.Id = 1647;
            metadataLeaf1.ThisComponent = this._auditScanCriteriaTitleBrariVanLabel;
            metadataLeaf2.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf2.Id = 1648;
            metadataLeaf2.ThisComponent = this._fileCaptureUserBrariVanLabeledTextBox;
            metadataLeaf3.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf3.Id = 1649;
            metadataLeaf3.ThisComponent = this._scanOnlyBrariVanLabeledTextBox;
            metadataLeaf4.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf4.Id = 1650;
            metadataLeaf4.ThisComponent = this._fileTypesBrariVanLabeledTextBox;
            metadataLeaf5.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf5.Id = 1651;
            metadataLeaf5.ThisComponent = this._fileExtensionsBrariVanLabeledTextBox;
            this.MetadataIds.Add(metadataLeaf1);
            this.MetadataIds.Add(metadataLeaf2);
            this.MetadataIds.Add(metadataLeaf3);
            this.MetadataIds.Add(metadataLeaf4);
            this.MetadataIds.Add(metadataLeaf5);
            this.Name = "ScanCriteriaConfigurationPanel";
            this.Size = new System.Drawing.Size(418, 209);
            this.ConsolidateMetadataIds();
            ((System.ComponentModel.ISupportInitialize)(this.auditScanCriteriaConfigurationBindingSource)).EndInit();
            this.auditScanCriteriaTableLayoutPanel.ResumeLayout(false);
            this.auditScanCriteriaTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Explicit implementation so the interface exposes the control name set in the constructor
        /// as a read-only value.
        /// </summary>
        string IConfigurationPanel.Name
        {
            get { return base.Name; }
        }
    }
}
