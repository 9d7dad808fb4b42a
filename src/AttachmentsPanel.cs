/*
 * Shows and saves an asset's attachments as one tab of an inventory form, by wrapping a single
 * attachments control. The constructor builds the controls and captures the parent form's editable
 * object as the asset. BindPanelToData points the control at that asset's Id, repository key,
 * attachment type and a new handler, and gives the binding source the asset so the control's
 * "Attachments" binding gets its data. SynchronizeAttachments then saves through the control, but
 * only after BindPanelToData has supplied a handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Configuration;

using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.Common;
using BrariVan.Core.BOM.Inventory;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// Panel that shows the attachments for an asset.
    /// </summary>
    public class AttachmentsPanel : BrariVanPanel, ITabPanel
    {
        /// <summary>
        /// Fixed tab identifiers returned by MetadataId and TabPanelName; each panel instance
        /// reports the same values.
        /// </summary>
        private const int TabMetadataId = 1413;
        private const string TabName = "attachmentsTab";
        /// <summary>
        /// Set once in the constructor and read again on every bind and synchronize.
        /// </summary>
        private Asset _asset;
        private BrariVanTabPage _tabPage;
        private System.ComponentModel.IContainer components;
        private BrariVan.Application.Framework.WinForms.BrariVanAttachmentsControl attachmentsControl;
        private BrariVan.Application.Framework.WinForms.TableLayoutOrganizer tableLayoutOrganizer1;
        private System.Windows.Forms.BindingSource assetBindingSource;

        #region AttachmentCountChanged
        /// <summary>
        /// Raised when the number of attachments has been changed.
        /// </summary>
        public event EventHandler<AttachmentCountChangedEventArgs> AttachmentCountChanged
        {
            // Subscribers are stored on the attachments control itself rather than on the panel,
            // so the control raises the event directly.
            add { this.attachmentsControl.AttachmentCountChanged += value; }
            remove { this.attachmentsControl.AttachmentCountChanged -= value; }
        }
        #endregion

        #region AttachmentCount
        /// <summary>
        /// Get count of attachments.
        /// </summary>
        public int AttachmentCount
        {
            get
            {
                // Reads the control's live count; the panel keeps no count of its own.
                return this.attachmentsControl.AttachmentCount;
            }
        }
        #endregion

        #region TabPanelName
        /// <summary>
        /// Gets the name of the tab.
        /// </summary>
        public string TabPanelName
        {
            get { return TabName; }
        }
        #endregion

        #region MetadataId
        /// <summary>
        /// Gets the meta data identifier.
        /// </summary>
        /// <value>The meta data identifier.</value>
        public int MetadataId
        {
            get { return TabMetadataId; }
        }
        #endregion

        #region Version
        /// <summary>
        /// Gets the version.
        /// </summary>
        public int Version
        {
            get { return 1; }
        }
        #endregion

        #region LicenseItemName
        /// <summary>
        /// Gets the license item name.
        /// </summary>
        public BrariVan.Core.Licensing.LicenseItemName LicenseItemName
        {
            // No license item is named for this tab.
            get { return null; }
        }
        #endregion

        #region TabPage
        /// <summary>
        /// Gets or sets the tab page that owns this panel.
        /// </summary>
        public BrariVanTabPage TabPage
        {
            get { return _tabPage; }
            set { _tabPage = value; }
        }
        #endregion

        #region Constructor
        public AttachmentsPanel(BrariVanForm parentBrariVanForm)
            : base(parentBrariVanForm)
        {
            InitializeComponent();
            // Throws InvalidCastException if the parent's editable object is not an Asset; a null
            // object passes the cast but fails later at _asset.Id.
            _asset = (Asset)ParentEditableObject;
        }
        #endregion

        #region BindPanelToData
        /// <summary>
        /// Bind information to panels.
        /// </summary>
        protected override void BindPanelToData()
        {
            using (new WaitCursor())
            {
                // Configures the control for this asset before the binding source receives data,
                // so the bound Attachments list arrives at a control that already knows its
                // entity, repository and type.
                this.attachmentsControl.EntityId = _asset.Id;
                this.attachmentsControl.AttachmentRepository = "AssetRepository";
                this.attachmentsControl.BaseAttachmentType = BaseAttachmentType.Asset;
                // The only place the panel assigns a handler, so SynchronizeAttachments saves
                // nothing until this method has run.
                this.attachmentsControl.AttachmentHandler = new AttachmentHandler();
                // Replaces the design-time typeof(Asset) source with the instance, which fills the
                // control's "Attachments" binding.
                this.assetBindingSource.DataSource = _asset;
            }
        }
        #endregion

        #region SynchronizeAttachments
        /// <summary>
        /// Saves the attachments.
        /// </summary>
        public void SynchronizeAttachments()
        {
            // Copies the asset's Id again so the save uses its current value, not the one read at
            // bind time.
            EnsureAttachmentControlEntityIdIsSet();

            // Null until BindPanelToData has run; in that case the call is skipped without error.
            if (this.attachmentsControl.AttachmentHandler != null)
            {
                this.attachmentsControl.SynchronizeAttachments();
            }
        }

        private void EnsureAttachmentControlEntityIdIsSet()
        {
            this.attachmentsControl.EntityId = _asset.Id;
        }
        #endregion

        #region AddAttachment
        /// <summary>
        /// Adds an attachment.
        /// </summary>
        public void AddAttachment()
        {
            this.attachmentsControl.AddAttachment();
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Overridden to clean up any resources being used.
        /// </summary>
        /// <param name="disposing">Flag indicating whether to release both managed and unmanaged resources or just unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the binding source and layout organizer; the attachments control is
            // a child control and is disposed by the base class.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponent
        /// <summary>
        /// The binding to Asset.Attachments is declared against the type before any asset exists.
        /// Leaves 1414 and 1415 go onto the control and also into a container on the panel before
        /// each ConsolidateMetadataIds call. Saved settings load only after SettingsKey and
        /// UserSettingsKey are set.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            MetadataLeaf metadataLeaf1 = new MetadataLeaf();
            MetadataLeaf metadataLeaf2 = new MetadataLeaf();
            MetadataContainer metadataContainer1 = new MetadataContainer();
            this.attachmentsControl = new BrariVan.Application.Framework.WinForms.BrariVanAttachmentsControl();
            this.assetBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tableLayoutOrganizer1 = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.assetBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // attachmentsControl
            // 
            this.attachmentsControl.AutoArrange = true;
            this.attachmentsControl.BaseAttachmentType = BrariVan.Core.BOM.Common.BaseAttachmentType.Asset;
            this.attachmentsControl.DataBindings.Add(new System.Windows.Forms.Binding("Attachments", this.assetBindingSource, "Attachments", true));
            this.attachmentsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.attachmentsControl.Location = new System.Drawing.Point(0, 0);
            this.attachmentsControl.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            metadataLeaf1.ComponentName = "insertButton";
            metadataLeaf1.Id = 1414;
            metadataLeaf2.ComponentName = "deleteButton";
            metadataLeaf2.Id = 1415;
            this.attachmentsControl.MetadataIds.Add(metadataLeaf1);
            this.attachmentsControl.MetadataIds.Add(metadataLeaf2);
            this.attachmentsControl.Name = "attachmentsControl";
            this.attachmentsControl.SaveSettings = true;
            this.attachmentsControl.SettingsKey = "BrariVanAttachmentsControl";
            this.attachmentsControl.Size = new System.Drawing.Size(415, 332);
            this.attachmentsControl.TabIndex = 0;
            this.attachmentsControl.TextOnly = true;
            this.attachmentsControl.UserSettingsKey = "BrariVanAttachmentsControl";
            this.attachmentsControl.WrapText = true;
            this.attachmentsControl.ConsolidateMetadataIds();
            // 
            // assetBindingSource
            // 
            this.assetBindingSource.DataSource = typeof(Asset);
            // 
            // tableLayoutOrganizer1
            // 
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // AttachmentsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.attachmentsControl);
            metadataContainer1.ComponentName = "BrariVanAttachmentsControl";
            metadataContainer1.MetadataIds.Add(metadataLeaf1);
            metadataContainer1.MetadataIds.Add(metadataLeaf2);
            metadataContainer1.ThisComponent = this.attachmentsControl;
            this.MetadataIds.Add(metadataContainer1);
            this.Name = "AttachmentsPanel";
            this.Size = new System.Drawing.Size(415, 332);
            this.ConsolidateMetadataIds();
            ((System.Configuration.IPersistComponentSettings)(this.attachmentsControl)).LoadComponentSettings();
            ((System.ComponentModel.ISupportInitialize)(this.assetBindingSource)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
