/*
 * Lets the user edit the merge performance settings through one numeric control, bound to
 * MergeIdleTime and limited to whole values from 0 to 100. Binding is split across three
 * overrides: PreBindPanelToData fetches the configuration object from the inventory configuration
 * manager, BindPanelToData hands it to the binding source, and PostBindPanelToData subscribes to
 * text edits. Each text edit reports DataChanged, and Save persists the object and reports Saved
 * only when the panel is dirty.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Application.TechnicianClient.AddIn.Inventory.Properties;
using BrariVan.Business.Inventory;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    public class MergePerformanceConfigurationPanel : BrariVanConfigurationPanel, IConfigurationPanel
    {
        #region Constructors
        public MergePerformanceConfigurationPanel()
        {
            InitializeComponent();

            this.Name = "MergePerformanceConfigurationPanel";
            _largeImage = Resources._33___merge_performance.ToBitmap();
            _smallIcon = Resources._33___merge_performance_small_icon;
            _helpContextId = _panelHelpContextId;
            // The title is looked up by meta id 1652, the same id the descriptor uses, so the
            // panel and its listing show the same localized text.
            _title = InventoryAddIn.Instance.Localizer.GetLocalizedString(_panelTitleMetaId);
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Builds a descriptor without constructing the panel, so the factory can list it by name,
        /// title id and small icon alone.
        /// </summary>
        internal static ConfigurationPanelDescriptor GetDescriptor()
        {
            return new ConfigurationPanelDescriptor(
                InventoryConfigurationPanelFactory.Instance,
                "MergePerformanceConfigurationPanel",
                _panelTitleMetaId,
                Resources._33___merge_performance_small_icon);
        }
        #endregion

        #region Override methods
        protected override void PreBindPanelToData()
        {
            _mergePerformanceConfiguration = BrariVan.Business.Inventory.Inventory.ConfigurationManager.MergePerformanceConfiguration;
        }

        protected override void BindPanelToData()
        {
            mergePerformanceBindingSource.DataSource = _mergePerformanceConfiguration;
        }

        protected override void PostBindPanelToData()
        {
            // Subscribes to the inner control's TextChanged rather than a bound-value event, so
            // any text edit raises DataChanged.
            _cpuUtilizationBrariVanLabeledNumericUpDown.Control.TextChanged += new EventHandler(Control_TextChanged);
        }
        #endregion

        #region Event Handlers
        private void Control_TextChanged(object sender, EventArgs eventArgs)
        {
            DoPanelChanged(ConfigurationPanelChangeType.DataChanged);
        }
        #endregion

        #region Save and cancel
        public void Save()
        {
            // When the panel is not dirty, nothing is written and no Saved notification is raised.
            if (this.IsDirty)
            {
                _mergePerformanceConfiguration.SaveChanges();
                DoPanelChanged(ConfigurationPanelChangeType.Saved);
            }
        }

        public void Cancel()
        {
        }
        #endregion

        #region Disposal
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Private members
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this._mergeDescBrariVanLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this._cpuUtilizationBrariVanLabeledNumericUpDown = new BrariVan.Application.Framework.WinForms.BrariVanLabeledNumericUpDown();
            this.mergePerformanceBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.baseTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutOrganizer = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.mergePerformanceBindingSource)).BeginInit();
            this.baseTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _mergeDescBrariVanLabel
            // 
            this._mergeDescBrariVanLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._mergeDescBrariVanLabel.AutoSize = true;
            this.baseTableLayoutPanel.SetColumnSpan(this._mergeDescBrariVanLabel, 2);
            this._mergeDescBrariVanLabel.Location = new System.Drawing.Point(0, 0);
            this._mergeDescBrariVanLabel.Margin = new System.Windows.Forms.Padding(0);
            this._mergeDescBrariVanLabel.Name = "_mergeDescBrariVanLabel";
            this._mergeDescBrariVanLabel.Size = new System.Drawing.Size(327, 39);
            this._mergeDescBrariVanLabel.TabIndex = 0;
            this._mergeDescBrariVanLabel.Text = "When audits are merged, you can control how much CPU time is allocated to the mer" +
                "ge process.\r\nSpecify the maximum CPU utilization to apply during audit merge.";
            // 
            // _cpuUtilizationBrariVanLabeledNumericUpDown
            // 
            this._cpuUtilizationBrariVanLabeledNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._cpuUtilizationBrariVanLabeledNumericUpDown.Caption = "Maximum CPU Utilization";
            this._cpuUtilizationBrariVanLabeledNumericUpDown.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mergePerformanceBindingSource, "MergeIdleTime", true));
            this._cpuUtilizationBrariVanLabeledNumericUpDown.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this._cpuUtilizationBrariVanLabeledNumericUpDown.FormKey = null;
            this._cpuUtilizationBrariVanLabeledNumericUpDown.HasPaddingForErrorIcon = true;
            this._cpuUtilizationBrariVanLabeledNumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._cpuUtilizationBrariVanLabeledNumericUpDown.Location = new System.Drawing.Point(0, 49);
            this._cpuUtilizationBrariVanLabeledNumericUpDown.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this._cpuUtilizationBrariVanLabeledNumericUpDown.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this._cpuUtilizationBrariVanLabeledNumericUpDown.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._cpuUtilizationBrariVanLabeledNumericUpDown.MinimumSize = new System.Drawing.Size(0, 35);
            this._cpuUtilizationBrariVanLabeledNumericUpDown.Name = "_cpuUtilizationBrariVanLabeledNumericUpDown";
            this._cpuUtilizationBrariVanLabeledNumericUpDown.Size = new System.Drawing.Size(163, 38);
            this._cpuUtilizationBrariVanLabeledNumericUpDown.TabIndex = 1;
            this._cpuUtilizationBrariVanLabeledNumericUpDown.Text = "0";
            this._cpuUtilizationBrariVanLabeledNumericUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // mergePerformanceBindingSource
            // 
            this.mergePerformanceBindingSource.DataSource = typeof(MergePerformanceConfiguration);
            // 
            // baseTableLayoutPanel
            // 
            this.baseTableLayoutPanel.ColumnCount = 2;
            this.baseTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.baseTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.baseTableLayoutPanel.Controls.Add(this._mergeDescBrariVanLabel, 0, 0);
            this.baseTableLayoutPanel.Controls.Add(this._cpuUtilizationBrariVanLabeledNumericUpDown, 0, 1);
            this.baseTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baseTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.baseTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.baseTableLayoutPanel.Name = "baseTableLayoutPanel";
            this.baseTableLayoutPanel.RowCount = 2;
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseTableLayoutPanel.Size = new System.Drawing.Size(327, 90);
            this.baseTableLayoutPanel.TabIndex = 0;
            // 
            // tableLayoutOrganizer
            // 
            this.tableLayoutOrganizer.IsSettingTabIndexes = true;
            // 
            // MergePerformanceConfigurationPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.baseTableLayoutPanel);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            metadataLeaf1.ComponentName = "_mergeDescBrariVanLabel";
            metadataLeaf1.Id = 1653;
            metadataLeaf1.ThisComponent = this._mergeDescBrariVanLabel;
            metadataLeaf2.ComponentName = "BrariVanLabeledNumericUpDown";
            metadataLeaf2.Id = 1654;
            metadataLeaf2.ThisComponent = this._cpuUtilizationBrariVanLabeledNumericUpDown;
            this.MetadataIds.Add(metadataLeaf1);
            this.MetadataIds.Add(metadataLeaf2);
            this.Name = "MergePerformanceConfigurationPanel";
            this.Size = new System.Drawing.Size(327, 90);
            this.ConsolidateMetadataIds();
            ((System.ComponentModel.ISupportInitialize)(this.mergePerformanceBindingSource)).EndInit();
            this.baseTableLayoutPanel.ResumeLayout(false);
            this.baseTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Returns the control Name, which is set to the same string the descriptor passes to the
        /// factory.
        /// </summary>
        string IConfigurationPanel.Name { get { return Name; } }

        private const int _panelTitleMetaId = 1652;
        private const int _panelHelpContextId = 1027;

        /// <summary>
        /// Assigned only in PreBindPanelToData, so Save calls SaveChanges on null if it runs while
        /// the panel is dirty but before that step.
        /// </summary>
        private MergePerformanceConfiguration _mergePerformanceConfiguration;

        private System.ComponentModel.IContainer components;
        private TableLayoutPanel baseTableLayoutPanel;
        private BrariVanLabel _mergeDescBrariVanLabel;
        private BrariVanLabeledNumericUpDown _cpuUtilizationBrariVanLabeledNumericUpDown;
        private TableLayoutOrganizer tableLayoutOrganizer;
        private BindingSource mergePerformanceBindingSource;

        #endregion
    }
}
