/*
 * A tab panel that shows and edits the asset's Description in a multiline memo bound through a
 * BindingSource. The ITabPanel members report a fixed tab name and metadata id, version 0 and no
 * license item. The binding source is typed as Asset at design time, and BindPanelToData then
 * points it at the parent form's EditableObject, so memo edits go to that object's Description.
 */
using System.ComponentModel;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.Licensing;
using BrariVan.Core.BOM.Inventory;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    public class DescriptionPanel : BrariVanPanel, ITabPanel
    {
        #region ITabPanel Implementation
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
            // Null means this tab carries no license item.
            get { return null; }
        }

        private BrariVanTabPage _tabPage;
        public BrariVanTabPage TabPage
        {
            get { return _tabPage; }
            set { _tabPage = value; }
        }
        #endregion

        private const int TabMetadataId = 90;
        private const string TabName = "descriptionTab";

        public DescriptionPanel(BrariVanForm parentBrariVanForm)
            : base(parentBrariVanForm)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Bind the Asset as the data source.
        /// </summary>
        protected override void BindPanelToData()
        {
            // Replaces the design-time typeof(Asset) schema with the live object, so the Text
            // binding on Description starts reading and writing real data.
            assetBindingSource.DataSource = _parentBrariVanForm.EditableObject;
        }

        private System.ComponentModel.IContainer components;
        private BrariVanMemo _brariVanMemo1;
        private BindingSource assetBindingSource;
        private Panel rightMarginPanel;
        private Panel hiddenPanel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The memo sits in the white hiddenPanel inside rightMarginPanel, whose 5-pixel right
        /// padding leaves a gap at the right edge.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            MetadataLeaf memoMetadata = new MetadataLeaf();
            this._brariVanMemo1 = new BrariVanMemo();
            this.assetBindingSource = new BindingSource(this.components);
            this.rightMarginPanel = new Panel();
            this.hiddenPanel = new Panel();
            ((ISupportInitialize)(this.assetBindingSource)).BeginInit();
            this.rightMarginPanel.SuspendLayout();
            this.hiddenPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _brariVanMemo1
            // 
            this._brariVanMemo1.DataBindings.Add(new Binding("Text", this.assetBindingSource, "Description", true));
            this._brariVanMemo1.Dock = DockStyle.Fill;
            this._brariVanMemo1.Location = new System.Drawing.Point(0, 0);
            this._brariVanMemo1.Margin = new Padding(0);
            this._brariVanMemo1.Multiline = true;
            this._brariVanMemo1.Name = "_brariVanMemo1";
            this._brariVanMemo1.ScrollBars = ScrollBars.Vertical;
            this._brariVanMemo1.Size = new System.Drawing.Size(213, 282);
            this._brariVanMemo1.TabIndex = 0;
            // 
            // assetBindingSource
            // 
            this.assetBindingSource.DataSource = typeof(Asset);
            // 
            // rightMarginPanel
            // 
            this.rightMarginPanel.Controls.Add(this.hiddenPanel);
            this.rightMarginPanel.Dock = DockStyle.Fill;
            this.rightMarginPanel.Location = new System.Drawing.Point(0, 0);
            this.rightMarginPanel.Name = "rightMarginPanel";
            this.rightMarginPanel.Padding = new Padding(0, 0, 5, 0);
            this.rightMarginPanel.Size = new System.Drawing.Size(218, 282);
            this.rightMarginPanel.TabIndex = 1;
            // 
            // hiddenPanel
            // 
            this.hiddenPanel.BackColor = System.Drawing.Color.White;
            this.hiddenPanel.Controls.Add(this._brariVanMemo1);
            this.hiddenPanel.Dock = DockStyle.Fill;
            this.hiddenPanel.Location = new System.Drawing.Point(0, 0);
            this.hiddenPanel.Margin = new Padding(0);
            this.hiddenPanel.Name = "hiddenPanel";
            this.hiddenPanel.Size = new System.Drawing.Size(213, 282);
            this.hiddenPanel.TabIndex = 1;
            // 
            // DescriptionPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoValidate = AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this.rightMarginPanel);
            this.Margin = new Padding(0);
            memoMetadata.ComponentName = "_brariVanMemo1";
            memoMetadata.Id = 11;
            memoMetadata.ThisComponent = this._brariVanMemo1;
            this.MetadataIds.Add(memoMetadata);
            this.Name = "DescriptionPanel";
            this.Size = new System.Drawing.Size(218, 282);
            this.ConsolidateMetadataIds();
            ((ISupportInitialize)(this.assetBindingSource)).EndInit();
            this.rightMarginPanel.ResumeLayout(false);
            this.hiddenPanel.ResumeLayout(false);
            this.hiddenPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
