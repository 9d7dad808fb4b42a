using System;
using System.ComponentModel;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Business.Inventory;
using BrariVan.Core.Configuration;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// Configuration panel for the server that Macintosh audit agents send their audits to: its
    /// address and port, kept with the Macintosh audit (PAS) configuration.
    /// </summary>
    public class MacAuditCommunicationSettingsPanel : BrariVanConfigurationPanel, IConfigurationPanel
    {
        #region Fields

        /// <summary>
        /// Serves as the localized title ID here and in GetDescriptor, so both show the same title.
        /// </summary>
        private const int PanelTitleMetadataID = 1635;
        private const int PanelHelpContextID = 1022;

        AuditPasConfiguration _auditPasConfiguration = null;
        string _oldServerAddress = null;
        int _oldServerPort;

        #endregion

        #region Construction

        public MacAuditCommunicationSettingsPanel()
        {
            InitializeComponent();

            // The same name is passed to GetDescriptor, so both must stay in step.
            Name = "MacAuditCommunicationSettingsPanel";
            _helpContextId = PanelHelpContextID;

            _largeImage = Properties.Resources.MacAuditServerSettings_48x48;
            _smallIcon = Properties.Resources.MacAuditServerSettings_16x16;

            _title = InventoryAddIn.Instance.Localizer[PanelTitleMetadataID];
        }

        #endregion

        #region Methods

        internal static ConfigurationPanelDescriptor GetDescriptor()
        {
            return new ConfigurationPanelDescriptor(InventoryConfigurationPanelFactory.Instance, "MacAuditCommunicationSettingsPanel",
                PanelTitleMetadataID, Properties.Resources.MacAuditServerSettings_16x16);
        }

        protected override void PreBindPanelToData()
        {
            _auditPasConfiguration = BrariVan.Business.Inventory.Inventory.ConfigurationManager.AuditPasConfiguration;
        }

        protected override void BindPanelToData()
        {
            base.BindPanelToData();
            auditPasConfigurationBindingSource.DataSource = _auditPasConfiguration;
        }

        /// <summary>
        /// Snapshots the settings and hooks TextChanged only after binding, so the bound values
        /// do not mark the panel dirty.
        /// </summary>
        protected override void PostBindPanelToData()
        {
            _oldServerAddress = _auditPasConfiguration.ServerAddress;
            _oldServerPort = _auditPasConfiguration.ServerPort;

            serverAddressTextBox.TextBox.TextChanged += CommunicationSettingsChanged;
            serverPortTextBox.TextBox.TextChanged += CommunicationSettingsChanged;
        }

        private void CommunicationSettingsChanged(object sender, EventArgs e)
        {
            DoPanelChanged(ConfigurationPanelChangeType.DataChangedByUser);
        }

        #endregion

        #region IConfigurationPanel Members

        string IConfigurationPanel.Name
        {
            get { return Name; }
        }

        /// <summary>
        /// Saves only when the panel reports changes; the snapshot is taken after a successful
        /// save, so a later Cancel reverts to what was last stored.
        /// </summary>
        void IConfigurationPanel.Save()
        {
            if (IsDirty)
            {
                _auditPasConfiguration.IsDirty = true;
                _auditPasConfiguration.SaveChanges();
                base.DoPanelChanged(ConfigurationPanelChangeType.Save);
                _oldServerAddress = _auditPasConfiguration.ServerAddress;
                _oldServerPort = _auditPasConfiguration.ServerPort;
            }
        }

        /// <summary>
        /// Restores the values captured at bind time or at the last save, undoing edits that the
        /// OnValidation bindings already pushed into the configuration object.
        /// </summary>
        void IConfigurationPanel.Cancel()
        {
            base.DoPanelChanged(ConfigurationPanelChangeType.Cancel);
            _auditPasConfiguration.ServerAddress = _oldServerAddress;
            _auditPasConfiguration.ServerPort = _oldServerPort;
        }

        #endregion

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutOrganizer tableLayoutOrganizer1;
        private BrariVanLabel descriptionLabel;
        private BrariVanLabeledTextBox serverAddressTextBox;
        private BrariVanLabeledTextBox serverPortTextBox;
        private BindingSource auditPasConfigurationBindingSource;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.descriptionLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.serverAddressTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.serverPortTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.auditPasConfigurationBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutOrganizer1 = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.auditPasConfigurationBindingSource)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.Location = new System.Drawing.Point(0, 0);
            this.descriptionLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(418, 13);
            this.descriptionLabel.TabIndex = 0;
            this.descriptionLabel.Text = "Macintosh audit agents send their audits to this server";
            // 
            // auditPasConfigurationBindingSource
            // 
            this.auditPasConfigurationBindingSource.DataSource = typeof(BrariVan.Business.Inventory.AuditPasConfiguration);
            // 
            // serverAddressTextBox
            // 
            this.serverAddressTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.serverAddressTextBox.Caption = "Server name or IP address";
            this.serverAddressTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.auditPasConfigurationBindingSource, "ServerAddress", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.serverAddressTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.serverAddressTextBox.FormKey = null;
            this.serverAddressTextBox.HasPaddingForErrorIcon = true;
            this.serverAddressTextBox.Location = new System.Drawing.Point(0, 23);
            this.serverAddressTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.serverAddressTextBox.Name = "serverAddressTextBox";
            this.serverAddressTextBox.Size = new System.Drawing.Size(418, 35);
            this.serverAddressTextBox.TabIndex = 1;
            // 
            // serverPortTextBox
            // 
            this.serverPortTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.serverPortTextBox.Caption = "Port";
            this.serverPortTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.auditPasConfigurationBindingSource, "ServerPort", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.serverPortTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.serverPortTextBox.FormKey = null;
            this.serverPortTextBox.HasPaddingForErrorIcon = true;
            this.serverPortTextBox.Location = new System.Drawing.Point(0, 68);
            this.serverPortTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.serverPortTextBox.Name = "serverPortTextBox";
            this.serverPortTextBox.Size = new System.Drawing.Size(120, 35);
            this.serverPortTextBox.TabIndex = 2;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.descriptionLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.serverAddressTextBox, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.serverPortTextBox, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(418, 209);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutOrganizer1
            // 
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // MacAuditCommunicationSettingsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Tahoma", 8F);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "MacAuditCommunicationSettingsPanel";
            this.Size = new System.Drawing.Size(418, 209);
            ((System.ComponentModel.ISupportInitialize)(this.auditPasConfigurationBindingSource)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
