/*
 * A settings panel that shows the audit queue's current entries in a grid, clears the queue after
 * a yes/no prompt, refreshes the grid on request or on a timer, and saves the bound audit queue
 * configuration. The pre-bind, bind and post-bind overrides load the configuration, point the
 * binding source at it, then set up the grid, hook the checkbox and match the timer to it. The
 * auto-refresh checkbox is bound to the configuration's AutoRefresh value and also switches the
 * timer on or off. Save writes to the database only when the panel is dirty.
 */
using System;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Business.Inventory;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.Configuration;
using BrariVan.Core.DataAccess;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// Summary description for AuditCurrentQueueConfigurationPanel.
    /// </summary>
    public class AuditCurrentQueueConfigurationPanel : BrariVanConfigurationPanel, IConfigurationPanel
    {
        /// <summary>
        /// Label ids that the add-in localizer turns into the clear-queue prompt text and its
        /// caption.
        /// </summary>
        private const Int32 ClearQueueMessage = 5039;
        private const Int32 ClearQueueTitle = 5038;

        /// <summary>
        /// Null until PreBindPanelToData runs; Save calls SaveChanges on this object.
        /// </summary>
        private AuditQueueConfiguration _auditQueueConfiguration;
        
        public AuditCurrentQueueConfigurationPanel()
            : base()
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();
            this.Name = "AuditCurrentQueueConfigurationPanel";
        }

        protected override void PreBindPanelToData()
        {
            _auditQueueConfiguration = Business.Inventory.Inventory.ConfigurationManager.GetAuditQueueConfiguration();
        }

        protected override void BindPanelToData()
        {
            // Replaces the design-time type with the loaded instance, so the checkbox's CheckState
            // binding reads and writes AutoRefresh on it.
            currentQueueBindingSource.DataSource = _auditQueueConfiguration;
        }

        protected override void PostBindPanelToData()
        {
            _currentQueueBrariVanGrid.InitializeGrid(TDE.Credentials);
            this.SubscribeToPanelEvents();
            // Run once here because the checkbox handler only reacts to later changes, so the
            // timer must be set to match the first bound state.
            this.EnableDisableTimer();
        }

        public void Save()
        {
            // A successful save raises ConfigurationReloadRequired instead of the
            // ConfigurationChanged that edits raise.
            if (this.IsDirty)
            {
                _auditQueueConfiguration.SaveChanges();
                this.DoPanelChanged(ConfigurationPanelChangeType.ConfigurationReloadRequired);
            }
        }

        public void Cancel()
        {
        }

        private void clearGridBrariVanButton_Click(object sender, System.EventArgs e)
        {
            // A No answer returns at once, so nothing is cleared.
            if (TDE.ShowDialog(
                InventoryAddIn.Instance.Localizer.GetLabelLocalized(ClearQueueMessage),
                InventoryAddIn.Instance.Localizer.GetLabelLocalized(ClearQueueTitle),
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            DBSession dbSession = DBSession.OpenNew(TDE.Credentials);

            try
            {
                // The using reassigns dbSession to the connected session and disposes it; the
                // finally still closes the session if it is open after Connect or ClearAuditQueue
                // throws.
                using (dbSession = dbSession.Connect())
                {
                    InventoryAddIn.Instance.InventoryModule.Service.ClearAuditQueue(dbSession);
                }
            }
            finally
            {
                if (dbSession.IsOpen)
                {
                    dbSession.Close();
                }
            }
            // Reached only when the clear finished without an exception.
            _currentQueueBrariVanGrid.RefreshData(true);
        }

        private void refreshGridBrariVanButton_Click(object sender, System.EventArgs e)
        {
            _currentQueueBrariVanGrid.RefreshData(true);
        }

        private void gridRefreshIntervalTimer_Tick(object sender, System.EventArgs e)
        {
            // Ticks are ignored while the panel is hidden, but the timer stays enabled and resumes
            // refreshing once it is shown.
            if (this.Visible)
            {
                _currentQueueBrariVanGrid.RefreshData(true);
            }
        }
        #region IPersonConfigurationSubPanel Members

        public void SubscribeToPanelEvents()
        {
            _autoRefreshGridBrariVanCheckBox.CheckStateChanged += new System.EventHandler(this.AutoRefreshGridDisplayChanged);
        }

        private void CurrentQueuePanelChanged(object sender, System.EventArgs e)
        {
            this.DoPanelChanged(ConfigurationPanelChangeType.ConfigurationChanged);
        }

        private void AutoRefreshGridDisplayChanged(object sender, System.EventArgs e)
        {
            // The timer is updated before the change is reported, so it matches the checkbox at
            // once.
            this.EnableDisableTimer();
            this.DoPanelChanged(ConfigurationPanelChangeType.ConfigurationChanged);
        }

        private void EnableDisableTimer()
        {
            // When checked, the timer fires every 10000 ms, which is 10 seconds.
            if (_autoRefreshGridBrariVanCheckBox.Checked)
            {
                this.gridRefreshIntervalTimer.Enabled = true;
            }
            else
            {
                this.gridRefreshIntervalTimer.Enabled = false;
            }
        }
        #endregion
        #region IConfigurationPanel Members

        /// <summary>
        /// Explicit interface member that returns the control's Name, which the constructor sets to
        /// the class name.
        /// </summary>
        string IConfigurationPanel.Name
        {
            get { return this.Name; }
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid reads vAuditQueueStatus rows whose STATUS lies between 0 and 4, with AUDITQUEID
        /// and STATUS as hidden key fields.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer1 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer1 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.ViewDefinition viewDefinition1 = new BrariVan.Application.Framework.WinForms.ViewDefinition();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject1 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject2 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer2 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this._autoRefreshGridBrariVanCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
            this.currentQueueBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._currentQueueBrariVanGrid = new BrariVan.Application.Framework.WinForms.BrariVanGrid();
            this._refreshGridBrariVanButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this._clearGridBrariVanButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.baseTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutOrganizer = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            this.gridRefreshIntervalTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.currentQueueBindingSource)).BeginInit();
            this.baseTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _autoRefreshGridBrariVanCheckBox
            // 
            this._autoRefreshGridBrariVanCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._autoRefreshGridBrariVanCheckBox.AutoSize = true;
            this._autoRefreshGridBrariVanCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.currentQueueBindingSource, "AutoRefresh", true));
            this._autoRefreshGridBrariVanCheckBox.Location = new System.Drawing.Point(0, 274);
            this._autoRefreshGridBrariVanCheckBox.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this._autoRefreshGridBrariVanCheckBox.Name = "_autoRefreshGridBrariVanCheckBox";
            this._autoRefreshGridBrariVanCheckBox.Size = new System.Drawing.Size(358, 17);
            this._autoRefreshGridBrariVanCheckBox.TabIndex = 2;
            this._autoRefreshGridBrariVanCheckBox.Text = "Automatic refresh of grid display";
            this._autoRefreshGridBrariVanCheckBox.UseVisualStyleBackColor = true;
            // 
            // currentQueueBindingSource
            // 
            this.currentQueueBindingSource.DataSource = typeof(BrariVan.Business.Inventory.AuditQueueConfiguration);
            // 
            // _currentQueueBrariVanGrid
            // 
            this._currentQueueBrariVanGrid.AllowPreviewing = false;
            this._currentQueueBrariVanGrid.AllowViewManagement = false;
            this._currentQueueBrariVanGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._currentQueueBrariVanGrid.AutoScroll = true;
            this._currentQueueBrariVanGrid.AutoSize = true;
            this.baseTableLayoutPanel.SetColumnSpan(this._currentQueueBrariVanGrid, 3);
            this._currentQueueBrariVanGrid.Location = new System.Drawing.Point(0, 0);
            this._currentQueueBrariVanGrid.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            metadataContainer1.ComponentName = "internalMenuStrip";
            metadataLinkableContainer1.ComponentName = null;
            metadataLinkableContainer1.Id = -1;
            metadataContainer1.MetadataIds.Add(metadataLinkableContainer1);
            this._currentQueueBrariVanGrid.MetadataIds.Add(metadataContainer1);
            this._currentQueueBrariVanGrid.Name = "_currentQueueBrariVanGrid";
            this._currentQueueBrariVanGrid.Renderer.Source = null;
            this._currentQueueBrariVanGrid.SaveSettings = true;
            this._currentQueueBrariVanGrid.ShowAutoFilterRow = false;
            this._currentQueueBrariVanGrid.ShowBestFitAllColumns = true;
            this._currentQueueBrariVanGrid.ShowGroupPanel = false;
            this._currentQueueBrariVanGrid.ShowIndicator = false;
            this._currentQueueBrariVanGrid.ShowStatus = true;
            this._currentQueueBrariVanGrid.Size = new System.Drawing.Size(518, 262);
            this._currentQueueBrariVanGrid.StoreFilter = false;
            this._currentQueueBrariVanGrid.TabIndex = 0;
            fieldObject1.FieldName = "AUDITQUEID";
            fieldObject1.IsPrimaryKey = true;
            fieldObject2.FieldName = "STATUS";
            viewDefinition1.HiddenFields.Add(fieldObject1);
            viewDefinition1.HiddenFields.Add(fieldObject2);
            viewDefinition1.KeyFields.Add(fieldObject1);
            viewDefinition1.KeyFields.Add(fieldObject2);
            viewDefinition1.Filter = "STATUS <= 4 AND STATUS >= 0";
            viewDefinition1.TableName = "vAuditQueueStatus";
            viewDefinition1.MetaDataKey = "AUDIT_QUE";
            this._currentQueueBrariVanGrid.ViewDefinitions.Add(viewDefinition1);
            this._currentQueueBrariVanGrid.ViewKey = "AuditQueueStatus.CurrentQueue";
            this._currentQueueBrariVanGrid.ConsolidateMetadataIds();
            // 
            // _refreshGridBrariVanButton
            // 
            this._refreshGridBrariVanButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._refreshGridBrariVanButton.Location = new System.Drawing.Point(443, 274);
            this._refreshGridBrariVanButton.Margin = new System.Windows.Forms.Padding(10, 2, 0, 0);
            this._refreshGridBrariVanButton.Name = "_refreshGridBrariVanButton";
            this._refreshGridBrariVanButton.Size = new System.Drawing.Size(75, 23);
            this._refreshGridBrariVanButton.TabIndex = 4;
            this._refreshGridBrariVanButton.Text = "&Refresh";
            this._refreshGridBrariVanButton.UseVisualStyleBackColor = true;
            this._refreshGridBrariVanButton.Click += new System.EventHandler(this.refreshGridBrariVanButton_Click);
            // 
            // _clearGridBrariVanButton
            // 
            this._clearGridBrariVanButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._clearGridBrariVanButton.Location = new System.Drawing.Point(358, 274);
            this._clearGridBrariVanButton.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this._clearGridBrariVanButton.Name = "_clearGridBrariVanButton";
            this._clearGridBrariVanButton.Size = new System.Drawing.Size(75, 23);
            this._clearGridBrariVanButton.TabIndex = 3;
            this._clearGridBrariVanButton.Text = "&Clear";
            this._clearGridBrariVanButton.UseVisualStyleBackColor = true;
            this._clearGridBrariVanButton.Click += new System.EventHandler(this.clearGridBrariVanButton_Click);
            // 
            // baseTableLayoutPanel
            // 
            this.baseTableLayoutPanel.AutoScroll = true;
            this.baseTableLayoutPanel.AutoSize = true;
            this.baseTableLayoutPanel.ColumnCount = 3;
            this.baseTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.baseTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.baseTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.baseTableLayoutPanel.Controls.Add(this._autoRefreshGridBrariVanCheckBox, 0, 1);
            this.baseTableLayoutPanel.Controls.Add(this._currentQueueBrariVanGrid, 0, 0);
            this.baseTableLayoutPanel.Controls.Add(this._refreshGridBrariVanButton, 2, 1);
            this.baseTableLayoutPanel.Controls.Add(this._clearGridBrariVanButton, 1, 1);
            this.baseTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baseTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.baseTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.baseTableLayoutPanel.Name = "baseTableLayoutPanel";
            this.baseTableLayoutPanel.RowCount = 2;
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.baseTableLayoutPanel.Size = new System.Drawing.Size(518, 297);
            this.baseTableLayoutPanel.TabIndex = 0;
            // 
            // tableLayoutOrganizer
            // 
            this.tableLayoutOrganizer.IsSettingTabIndexes = true;
            // 
            // gridRefreshIntervalTimer
            // 
            this.gridRefreshIntervalTimer.Interval = 10000;
            this.gridRefreshIntervalTimer.Tick += new System.EventHandler(this.gridRefreshIntervalTimer_Tick);
            // 
            // AuditCurrentQueueConfigurationPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.baseTableLayoutPanel);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            metadataLeaf1.ComponentName = "_autoRefreshGridBrariVanCheckBox";
            metadataLeaf1.Id = 1597;
            metadataLeaf1.ThisComponent = this._autoRefreshGridBrariVanCheckBox;
            metadataContainer2.ComponentName = "BrariVanGrid";
            metadataContainer2.MetadataIds.Add(metadataContainer1);
            metadataContainer2.ThisComponent = this._currentQueueBrariVanGrid;
            metadataLeaf2.ComponentName = "_refreshGridBrariVanButton";
            metadataLeaf2.Id = 1599;
            metadataLeaf2.ThisComponent = this._refreshGridBrariVanButton;
            metadataLeaf3.ComponentName = "_clearGridBrariVanButton";
            metadataLeaf3.Id = 1598;
            metadataLeaf3.ThisComponent = this._clearGridBrariVanButton;
            this.MetadataIds.Add(metadataLeaf1);
            this.MetadataIds.Add(metadataContainer2);
            this.MetadataIds.Add(metadataLeaf2);
            this.MetadataIds.Add(metadataLeaf3);
            this.Name = "AuditCurrentQueueConfigurationPanel";
            this.Size = new System.Drawing.Size(518, 297);
            this.ConsolidateMetadataIds();
            ((System.ComponentModel.ISupportInitialize)(this.currentQueueBindingSource)).EndInit();
            ((System.Configuration.IPersistComponentSettings)(this._currentQueueBrariVanGrid)).LoadComponentSettings();
            this.baseTableLayoutPanel.ResumeLayout(false);
            this.baseTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        /// <summary>
        /// Owns the binding source, the organizer and the timer, so disposing it in Dispose
        /// releases all three.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel baseTableLayoutPanel;
        private BrariVanCheckBox _autoRefreshGridBrariVanCheckBox;
        private BrariVanButton _clearGridBrariVanButton;
        private BrariVanButton _refreshGridBrariVanButton;
        private BrariVanGrid _currentQueueBrariVanGrid;
        private TableLayoutOrganizer tableLayoutOrganizer;
        private System.Windows.Forms.BindingSource currentQueueBindingSource;
        private System.Windows.Forms.Timer gridRefreshIntervalTimer;
    }
}
