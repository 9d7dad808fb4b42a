/*
 * Builds the standard toolbar for an asset detail window and routes each item's Click event to a
 * handler on that window. The constructor first runs the designer setup, which lays out the items,
 * registers a metadata id for each button and loads saved component settings. It then removes or
 * disables the attachment button based on the license and the asset's state, and wires the events.
 * ApplyMetadata later gives ids to the two Save drop-down items, once per panel, guarded by the
 * IsMetadataApplied flag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Inventory.Properties;
using BrariVan.Core.Licensing;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    internal class AssetDetailWindowStandardToolStripPanel : BrariVanToolStripPanel
    {
        /// <summary>
        /// Must not be null: the constructor reads its Asset and ReadOnly values and subscribes its
        /// handlers.
        /// </summary>
        private AssetDetailWindow _detailWindow;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        private BrariVanToolStrip standardToolStrip;
        internal BrariVanToolStripSplitButton saveToolStripSplitButton;
        internal BrariVanToolStripMenuItem saveToolStripMenuItem;
        internal BrariVanToolStripMenuItem saveAndCloseToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        internal BrariVanToolStripButton deleteToolStripButton;
        internal BrariVanToolStripButton printToolStripButton;
        internal BrariVanToolStripButton copyAssetToolStripButton;
        private ToolStripSeparator toolStripSeparator2;
        internal BrariVanToolStripButton takeControlToolStripButton;
        internal BrariVanToolStripButton emailUserToolStripButton;
        internal BrariVanToolStripButton auditNowToolStripButton;

        /// <summary>
        /// Ties this button to the Attachments license item; the constructor also checks that
        /// license directly.
        /// </summary>
        [LicensableToolbarItem(LicenseItemNameKey.Attachments)]
        private BrariVanToolStripButton addAttachmentToolStripButton;
        private ToolStripSeparator toolStripSeparator3;
        private BrariVanToolStripButton helpToolStripButton;
        internal BrariVanToolStripButton retireToolStripButton;

        public AssetDetailWindowStandardToolStripPanel(AssetDetailWindow detailWindow)
        {
            _detailWindow = detailWindow;

            // Must run before the lines below, because it creates every item they remove, disable
            // or subscribe to.
            this.InitializeComponent();

            // Without the license the button is removed from the strip, though it still gets a
            // Click handler below. With the license it stays, but is disabled for a retired asset
            // or a read-only window.
            if (!TDE.Licensing.IsItemLicensed(LicenseItemName.Attachments))
                this.standardToolStrip.Items.Remove(addAttachmentToolStripButton);
            else
                if (_detailWindow.Asset.IsRetired || _detailWindow.ReadOnly)
                    addAttachmentToolStripButton.Enabled = false;

            //connect event handlers
            this.saveToolStripMenuItem.Click += new EventHandler(_detailWindow.OnSave);
            // Every handler lives on the detail window, so the panel only forwards clicks.
            this.saveAndCloseToolStripMenuItem.Click += new EventHandler(_detailWindow.OnSaveAndClose);
            this.deleteToolStripButton.Click += new EventHandler(_detailWindow.OnDelete);
            this.retireToolStripButton.Click += new EventHandler(_detailWindow.OnRetire);
            this.printToolStripButton.Click += new EventHandler(_detailWindow.OnPrint);
            this.copyAssetToolStripButton.Click += new EventHandler(_detailWindow.OnCopyAsset);
            this.takeControlToolStripButton.Click += new EventHandler(_detailWindow.OnTakeControl);
            this.emailUserToolStripButton.Click += new EventHandler(_detailWindow.OnEmailUser);
            this.auditNowToolStripButton.Click += new EventHandler(_detailWindow.OnAuditNow);
            this.addAttachmentToolStripButton.Click += new EventHandler(_detailWindow.OnAddAttachment);
            this.helpToolStripButton.Click += new EventHandler(_detailWindow.OnHelp);
        }

        /// <summary>
        /// Returns the strip that InitializeComponent created and filled.
        /// </summary>
        public override BrariVanToolStrip ToolStrip
        {
            get
            {
                return standardToolStrip;
            }
        }
        protected override void ApplyMetadata()
        {
            // The flag makes later calls do nothing, so the menu items receive their ids only
            // once.
            if (IsMetadataApplied == false)
            {
                // The Save menu items have no metadata leaves in the strip, so they get ids 549
                // and 550 here.
                _detailWindow.ApplyMetadata(saveToolStripMenuItem, 549);
                _detailWindow.ApplyMetadata(saveAndCloseToolStripMenuItem, 550);

                IsMetadataApplied = true;
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            MetadataLeaf saveMetadataLeaf = new MetadataLeaf();
            MetadataLeaf deleteMetadataLeaf = new MetadataLeaf();
            MetadataLeaf printMetadataLeaf = new MetadataLeaf();
            MetadataLeaf copyAssetMetadataLeaf = new MetadataLeaf();
            MetadataLeaf takeControlMetadataLeaf = new MetadataLeaf();
            MetadataLeaf emailUserMetadataLeaf = new MetadataLeaf();
            MetadataLeaf auditNowMetadataLeaf = new MetadataLeaf();
            MetadataLeaf addAttachmentMetadataLeaf = new MetadataLeaf();
            MetadataLeaf helpMetadataLeaf = new MetadataLeaf();
            MetadataLeaf retireMetadataLeaf = new MetadataLeaf();
            MetadataContainer standardToolStripMetadataContainer = new MetadataContainer();
            this.saveToolStripSplitButton = new BrariVanToolStripSplitButton();
            this.saveToolStripMenuItem = new BrariVanToolStripMenuItem();
            this.saveAndCloseToolStripMenuItem = new BrariVanToolStripMenuItem();
            this.deleteToolStripButton = new BrariVanToolStripButton();
            this.printToolStripButton = new BrariVanToolStripButton();
            this.copyAssetToolStripButton = new BrariVanToolStripButton();
            this.takeControlToolStripButton = new BrariVanToolStripButton();
            this.emailUserToolStripButton = new BrariVanToolStripButton();
            this.auditNowToolStripButton = new BrariVanToolStripButton();
            this.addAttachmentToolStripButton = new BrariVanToolStripButton();
            this.helpToolStripButton = new BrariVanToolStripButton();
            this.retireToolStripButton = new BrariVanToolStripButton();
            this.standardToolStrip = new BrariVanToolStrip();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.toolStripSeparator3 = new ToolStripSeparator();
            ((ISupportInitialize)(this.standardToolStrip)).BeginInit();
            this.standardToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // saveToolStripSplitButton
            // 
            this.saveToolStripSplitButton.DefaultItem = this.saveToolStripMenuItem;
            this.saveToolStripSplitButton.DropDownItems.AddRange(new ToolStripItem[] {
            this.saveToolStripMenuItem,
            this.saveAndCloseToolStripMenuItem});
            this.saveToolStripSplitButton.Image = Resources.Save_16x16;
            this.saveToolStripSplitButton.ImageTransparentColor = Color.Magenta;
            this.saveToolStripSplitButton.Name = "saveToolStripSplitButton";
            this.saveToolStripSplitButton.SettingsKey = "AssetDetailWindowSaveAndCloseButton";
            this.saveToolStripSplitButton.Size = new Size(63, 22);
            this.saveToolStripSplitButton.Text = "Save";
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Image = Resources.Save_16x16;
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new Size(159, 22);
            this.saveToolStripMenuItem.Text = "Save";
            // 
            // saveAndCloseToolStripMenuItem
            // 
            this.saveAndCloseToolStripMenuItem.Image = Resources.Save_And_Close;
            this.saveAndCloseToolStripMenuItem.Name = "saveAndCloseToolStripMenuItem";
            this.saveAndCloseToolStripMenuItem.Size = new Size(159, 22);
            this.saveAndCloseToolStripMenuItem.Text = "Save and Close";
            // 
            // deleteToolStripButton
            // 
            this.deleteToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.deleteToolStripButton.Image = Resources.asset_detail_delete;
            this.deleteToolStripButton.ImageTransparentColor = Color.Magenta;
            this.deleteToolStripButton.Name = "deleteToolStripButton";
            this.deleteToolStripButton.Size = new Size(23, 22);
            this.deleteToolStripButton.Text = "Delete";
            // 
            // printToolStripButton
            // 
            this.printToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.printToolStripButton.Image = Resources.asset_detail_print;
            this.printToolStripButton.ImageTransparentColor = Color.Magenta;
            this.printToolStripButton.Name = "printToolStripButton";
            this.printToolStripButton.Size = new Size(23, 22);
            this.printToolStripButton.Text = "Print";
            // 
            // copyAssetToolStripButton
            // 
            this.copyAssetToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.copyAssetToolStripButton.Image = Resources.asset_copy;
            this.copyAssetToolStripButton.ImageTransparentColor = Color.Magenta;
            this.copyAssetToolStripButton.Name = "copyAssetToolStripButton";
            this.copyAssetToolStripButton.Size = new Size(23, 22);
            this.copyAssetToolStripButton.Text = "Copy Asset";
            // 
            // takeControlToolStripButton
            // 
            this.takeControlToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.takeControlToolStripButton.Image = Resources.asset_detail_takecontrol;
            this.takeControlToolStripButton.ImageTransparentColor = Color.Magenta;
            this.takeControlToolStripButton.Name = "takeControlToolStripButton";
            this.takeControlToolStripButton.Size = new Size(23, 22);
            this.takeControlToolStripButton.Text = "Take Control";
            // 
            // emailUserToolStripButton
            // 
            this.emailUserToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.emailUserToolStripButton.Image = Resources.asset_detail_emailuser;
            this.emailUserToolStripButton.ImageTransparentColor = Color.Magenta;
            this.emailUserToolStripButton.Name = "emailUserToolStripButton";
            this.emailUserToolStripButton.Size = new Size(23, 22);
            this.emailUserToolStripButton.Text = "Email";
            // 
            // auditNowToolStripButton
            // 
            this.auditNowToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.auditNowToolStripButton.Image = Resources.AuditNow_16x16;
            this.auditNowToolStripButton.ImageTransparentColor = Color.Magenta;
            this.auditNowToolStripButton.Name = "auditNowToolStripButton";
            this.auditNowToolStripButton.Size = new Size(23, 22);
            this.auditNowToolStripButton.Text = "Audit Now";
            // 
            // addAttachmentToolStripButton
            // 
            this.addAttachmentToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.addAttachmentToolStripButton.Image = Resources.AddAttachment16;
            this.addAttachmentToolStripButton.ImageTransparentColor = Color.Transparent;
            this.addAttachmentToolStripButton.Name = "addAttachmentToolStripButton";
            this.addAttachmentToolStripButton.Size = new Size(23, 22);
            this.addAttachmentToolStripButton.Text = "Add Attachment";
            this.addAttachmentToolStripButton.Version = 1;
            // 
            // helpToolStripButton
            // 
            this.helpToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.helpToolStripButton.Image = Resources.asset_detail_help;
            this.helpToolStripButton.ImageTransparentColor = Color.Magenta;
            this.helpToolStripButton.Name = "helpToolStripButton";
            this.helpToolStripButton.Size = new Size(23, 22);
            this.helpToolStripButton.Text = "Help";
            // 
            // retireToolStripButton
            // 
            this.retireToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.retireToolStripButton.Image = Resources.Recycle_16x16;
            this.retireToolStripButton.ImageTransparentColor = Color.Magenta;
            this.retireToolStripButton.Name = "retireToolStripButton";
            this.retireToolStripButton.Size = new Size(23, 22);
            this.retireToolStripButton.Text = "Retire";
            // 
            // standardToolStrip
            // 
            this.standardToolStrip.Dock = DockStyle.None;
            this.standardToolStrip.Items.AddRange(new ToolStripItem[] {
            this.saveToolStripSplitButton,
            this.toolStripSeparator1,
            this.deleteToolStripButton,
            this.retireToolStripButton,
            this.printToolStripButton,
            this.copyAssetToolStripButton,
            this.toolStripSeparator2,
            this.takeControlToolStripButton,
            this.emailUserToolStripButton,
            this.auditNowToolStripButton,
            this.addAttachmentToolStripButton,
            this.toolStripSeparator3,
            this.helpToolStripButton});
            this.standardToolStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.standardToolStrip.Location = new Point(0, 0);
            saveMetadataLeaf.ComponentName = null;
            saveMetadataLeaf.Id = -1;
            saveMetadataLeaf.ThisComponent = this.saveToolStripSplitButton;
            deleteMetadataLeaf.ComponentName = null;
            deleteMetadataLeaf.Id = 571;
            deleteMetadataLeaf.ThisComponent = this.deleteToolStripButton;
            printMetadataLeaf.ComponentName = null;
            printMetadataLeaf.Id = 569;
            printMetadataLeaf.ThisComponent = this.printToolStripButton;
            copyAssetMetadataLeaf.ComponentName = null;
            copyAssetMetadataLeaf.Id = 4887;
            copyAssetMetadataLeaf.ThisComponent = this.copyAssetToolStripButton;
            takeControlMetadataLeaf.ComponentName = null;
            takeControlMetadataLeaf.Id = 576;
            takeControlMetadataLeaf.ThisComponent = this.takeControlToolStripButton;
            emailUserMetadataLeaf.ComponentName = null;
            emailUserMetadataLeaf.Id = 579;
            emailUserMetadataLeaf.ThisComponent = this.emailUserToolStripButton;
            auditNowMetadataLeaf.ComponentName = null;
            auditNowMetadataLeaf.Id = 577;
            auditNowMetadataLeaf.ThisComponent = this.auditNowToolStripButton;
            addAttachmentMetadataLeaf.ComponentName = null;
            addAttachmentMetadataLeaf.Id = 6390;
            addAttachmentMetadataLeaf.ThisComponent = this.addAttachmentToolStripButton;
            helpMetadataLeaf.ComponentName = null;
            helpMetadataLeaf.Id = 584;
            helpMetadataLeaf.ThisComponent = this.helpToolStripButton;
            retireMetadataLeaf.ComponentName = null;
            retireMetadataLeaf.Id = 8521;
            retireMetadataLeaf.ThisComponent = this.retireToolStripButton;
            this.standardToolStrip.MetadataIds.Add(saveMetadataLeaf);
            this.standardToolStrip.MetadataIds.Add(deleteMetadataLeaf);
            this.standardToolStrip.MetadataIds.Add(printMetadataLeaf);
            this.standardToolStrip.MetadataIds.Add(copyAssetMetadataLeaf);
            this.standardToolStrip.MetadataIds.Add(takeControlMetadataLeaf);
            this.standardToolStrip.MetadataIds.Add(emailUserMetadataLeaf);
            this.standardToolStrip.MetadataIds.Add(auditNowMetadataLeaf);
            this.standardToolStrip.MetadataIds.Add(addAttachmentMetadataLeaf);
            this.standardToolStrip.MetadataIds.Add(helpMetadataLeaf);
            this.standardToolStrip.MetadataIds.Add(retireMetadataLeaf);
            this.standardToolStrip.Name = "standardToolStrip";
            this.standardToolStrip.SettingsKey = "AssetDetailWindow.toolStripContainer1.standardToolStrip";
            this.standardToolStrip.Size = new Size(300, 25);
            this.standardToolStrip.TabIndex = 3;
            this.standardToolStrip.ToolStripMetadataId = 535;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 25);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 25);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(6, 25);
            // 
            // AssetDetailWindowStandardToolStripPanel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.standardToolStrip);
            standardToolStripMetadataContainer.ComponentName = "standardToolStrip";
            standardToolStripMetadataContainer.MetadataIds.Add(saveMetadataLeaf);
            standardToolStripMetadataContainer.MetadataIds.Add(deleteMetadataLeaf);
            standardToolStripMetadataContainer.MetadataIds.Add(printMetadataLeaf);
            standardToolStripMetadataContainer.MetadataIds.Add(copyAssetMetadataLeaf);
            standardToolStripMetadataContainer.MetadataIds.Add(takeControlMetadataLeaf);
            standardToolStripMetadataContainer.MetadataIds.Add(emailUserMetadataLeaf);
            standardToolStripMetadataContainer.MetadataIds.Add(auditNowMetadataLeaf);
            standardToolStripMetadataContainer.MetadataIds.Add(addAttachmentMetadataLeaf);
            standardToolStripMetadataContainer.MetadataIds.Add(helpMetadataLeaf);
            standardToolStripMetadataContainer.MetadataIds.Add(retireMetadataLeaf);
            standardToolStripMetadataContainer.ThisComponent = this.standardToolStrip;
            this.MetadataIds.Add(standardToolStripMetadataContainer);
            this.Name = "AssetDetailWindowStandardToolStripPanel";
            this.Size = new Size(324, 53);
            this.ConsolidateMetadataIds();
            this.saveToolStripSplitButton.LoadComponentSettings();
            this.standardToolStrip.LoadComponentSettings();

            ((ISupportInitialize)(this.standardToolStrip)).EndInit();
            this.standardToolStrip.ResumeLayout(false);
            this.standardToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
