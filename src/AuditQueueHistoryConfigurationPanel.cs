/*
 * A WinForms configuration panel that lists audit queue history in a grid, with buttons to refresh
 * the grid, purge the queue, and show extended information for one selected row. The base class
 * loads it in three steps. PreBindPanelToData fetches the configuration object, BindPanelToData
 * gives it to the binding source behind the auto-refresh checkbox, and PostBindPanelToData sets up
 * the grid and starts listening to that checkbox. Ticking the checkbox turns the refresh timer on
 * or off and reports an attribute change, and Save writes the configuration only when the panel is
 * dirty. Double-click, Enter and the button all go through one helper that runs the shared
 * command.
 */
using System;
using System.ComponentModel;
using BrariVan.Application.Framework;
using BrariVan.Application.Framework.AOM;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Inventory;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Credential;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
   public class AuditQueueHistoryConfigurationPanel: BrariVanConfigurationPanel, IConfigurationPanel
   {
      #region Private attributes

      /// <summary>
      /// Filled by PreBindPanelToData and used as the binding source's data; Save persists it with
      /// SaveChanges.
      /// </summary>
      private AuditQueueConfiguration					_auditQueueConfiguration;

      //Menustrip command
      private ShowAuditQueueExtendedInformationCommand auditQueueExtendedInformationCommand;

      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.TableLayoutPanel baseTableLayoutPanel;
      private BrariVanCheckBox _automaticRefreshGridBrariVanCheckBox;
      private BrariVanButton _clearBrariVanButton;
      private BrariVanButton extendedInformationButton;
      private BrariVanButton _refreshBrariVanButton;
      private BrariVanGrid _queueHistoryBrariVanGrid;
      private TableLayoutOrganizer tableLayoutOrganizer;
      private System.Windows.Forms.BindingSource queueHistoryBindingSource;
      private System.Windows.Forms.Timer gridRefreshIntervalTimer;
      private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;

      #endregion Private attributes

      #region Construction

      public AuditQueueHistoryConfigurationPanel()
      {
         InitializeComponent();
         Name = "AuditQueueHistoryConfigurationPanel";

         // construct command class with grid as data
         auditQueueExtendedInformationCommand = new ShowAuditQueueExtendedInformationCommand();
         // The command works on the grid, so Data must point at the grid before any button, key or
         // double-click can run it.
         auditQueueExtendedInformationCommand.Data = _queueHistoryBrariVanGrid;

         // set up the link to button
         CommandObserver commandObserver = new CommandObserver(auditQueueExtendedInformationCommand);
         commandObserver.Add(extendedInformationButton);

         // Double-click is wired to the inner Grid control, unlike KeyDown and SelectedRowChanged,
         // which are wired to the wrapper in InitializeComponent.
         _queueHistoryBrariVanGrid.Grid.DoubleClick += new EventHandler(Grid_DoubleClick);
      }

      #endregion

      #region Overrides

      protected override void PreBindPanelToData()
      {
         _auditQueueConfiguration = BrariVan.Business.Inventory.Inventory.ConfigurationManager.GetAuditQueueConfiguration();
      }

      protected override void BindPanelToData()
      {
         queueHistoryBindingSource.DataSource = _auditQueueConfiguration;
      }

      protected override void PostBindPanelToData()
      {
         _queueHistoryBrariVanGrid.InitializeGrid(TDE.Credentials);
         // This handler is subscribed only after binding, so the checkbox value loaded from the
         // configuration does not raise an attribute change.
         _automaticRefreshGridBrariVanCheckBox.CheckStateChanged += new EventHandler(QueueHistoryPanelChanged);
         // The designer creates the timer enabled, so this call brings it in line with the bound
         // checkbox value.
         EnableDisableTimer();
      }

      #endregion

      #region IConfigurationPanel Members

      string IConfigurationPanel.Name
      {
         get { return Name; }
      }

      public void Save()
      {
         // A clean panel saves nothing; after a save, listeners are told that a save is in
         // progress.
         if (IsDirty)
         {
            _auditQueueConfiguration.SaveChanges();
            DoPanelChanged(ConfigurationPanelChangeType.SaveInProgress);
         }
      }

      public void Cancel()
      {
         // Configuration panel does not support edit operations
      }

      #endregion

      #region Event handlers

      private void extendedInformationButton_Click(object sender, EventArgs e)
      {
         RunAuditQueueExtendedInformationCommand();
      }

      private void clearBrariVanButton_Click( object sender, EventArgs e )
      {
         // Need to handle the clear audit queue status
         DBSession session = DBSession.OpenNew( TDE.Credentials );

         // The using disposes the session returned by Connect. The purge finishes before the grid
         // reloads, so the refresh no longer shows the purged rows.
         using ( session = session.Connect() )
         {
            InventoryAddIn.Instance.InventoryModule.Service.PurgeAuditQueue( session );
         }

         // Need to refresh grid after
         _queueHistoryBrariVanGrid.RefreshData(true);
      }

      private void refreshBrariVanButton_Click( object sender, EventArgs e )
      {
         // Need to refresh the grid
		 _queueHistoryBrariVanGrid.RefreshData(true);
      }

      private void gridRefreshIntervalTimer_Tick( object sender, EventArgs e )
      {
         // The timer fires every 10000 ms (10 s) while enabled; a hidden panel skips the reload.
         if ( Visible )
         {
            _queueHistoryBrariVanGrid.RefreshData( true );
         }
      }

      #endregion Event handlers

      #region Control handlers

      private void QueueHistoryPanelChanged( object sender, EventArgs e )
      {
         EnableDisableTimer();
         DoPanelChanged(ConfigurationPanelChangeType.AttributeChange);
      }

      private void EnableDisableTimer()
      {
         if (_automaticRefreshGridBrariVanCheckBox.Checked)
            gridRefreshIntervalTimer.Enabled = true;
         else
            gridRefreshIntervalTimer.Enabled = false;
      }

      #endregion

      #region Utility methods
      
      private void RunAuditQueueExtendedInformationCommand()
      {
         // With zero or several rows selected, nothing runs.
         if (_queueHistoryBrariVanGrid.SelectedRowCount == 1)
         {
            auditQueueExtendedInformationCommand.Execute(null);
         }
      }

      #endregion Utility methods

      #region Grid control events

      private void queueHistoryBrariVanGrid_SelectedRowChanged(object sender, RowChangedEventArgs e)
      {
         // The command rechecks its state each time the selection moves, so that state follows the
         // current row.
         auditQueueExtendedInformationCommand.ValidateCommandState();
      }

      void Grid_DoubleClick(object sender, EventArgs e)
      {
         RunAuditQueueExtendedInformationCommand();
      }

      private void queueHistoryBrariVanGrid_KeyDown(object sender, KeyEventArgs e)
      {
         if (e.KeyValue == (int) Keys.Enter)
         {
            RunAuditQueueExtendedInformationCommand();
         }
      }

      #endregion

      #region Component Designer generated code

      /// <summary>
      /// The components container owns the binding source, the layout organizer and the timer, so
      /// disposing it also stops the timer.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Builds the grid's view over vAuditQueueStatus with AUDITQUEID and STATUS as hidden key
      /// fields, then the metadata tree for the panel. Saved grid settings are loaded only after
      /// the binding source's EndInit.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         MetadataContainer menuStripMetadataContainer = new MetadataContainer();
         MetadataLinkableContainer menuStripLinkableContainer = new MetadataLinkableContainer();
         ViewDefinition queueHistoryViewDefinition = new ViewDefinition();
         FieldObject auditQueueIdField = new FieldObject();
         FieldObject statusField = new FieldObject();
         MetadataLeaf checkBoxMetadataLeaf = new MetadataLeaf();
         MetadataContainer gridMetadataContainer = new MetadataContainer();
         MetadataLeaf extendedInformationMetadataLeaf = new MetadataLeaf();
         MetadataLeaf refreshMetadataLeaf = new MetadataLeaf();
         MetadataLeaf clearMetadataLeaf = new MetadataLeaf();
         this._automaticRefreshGridBrariVanCheckBox = new BrariVanCheckBox();
         this.queueHistoryBindingSource = new System.Windows.Forms.BindingSource(this.components);
         this._clearBrariVanButton = new BrariVanButton();
         this._refreshBrariVanButton = new BrariVanButton();
         this._queueHistoryBrariVanGrid = new BrariVanGrid();
         this.extendedInformationButton = new BrariVanButton();
         this.baseTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
         this.tableLayoutOrganizer = new TableLayoutOrganizer(this.components);
         this.gridRefreshIntervalTimer = new System.Windows.Forms.Timer(this.components);
         this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
         ((System.ComponentModel.ISupportInitialize)(this.queueHistoryBindingSource)).BeginInit();
         this.baseTableLayoutPanel.SuspendLayout();
         this.flowLayoutPanel1.SuspendLayout();
         this.SuspendLayout();
         // 
         // _automaticRefreshGridBrariVanCheckBox
         // 
         this._automaticRefreshGridBrariVanCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         this._automaticRefreshGridBrariVanCheckBox.AutoSize = true;
         this._automaticRefreshGridBrariVanCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.queueHistoryBindingSource, "AutoRefreshHistory", true));
         this._automaticRefreshGridBrariVanCheckBox.Location = new System.Drawing.Point(0, 321);
         this._automaticRefreshGridBrariVanCheckBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
         this._automaticRefreshGridBrariVanCheckBox.Name = "_automaticRefreshGridBrariVanCheckBox";
         this._automaticRefreshGridBrariVanCheckBox.Size = new System.Drawing.Size(336, 17);
         this._automaticRefreshGridBrariVanCheckBox.TabIndex = 1;
         this._automaticRefreshGridBrariVanCheckBox.Text = "Automatic refresh of grid display";
         this._automaticRefreshGridBrariVanCheckBox.UseVisualStyleBackColor = true;
         // 
         // queueHistoryBindingSource
         // 
         this.queueHistoryBindingSource.DataSource = typeof(AuditQueueConfiguration);
         // 
         // _clearBrariVanButton
         // 
         this._clearBrariVanButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this._clearBrariVanButton.AutoSize = true;
         this._clearBrariVanButton.Location = new System.Drawing.Point(15, 10);
         this._clearBrariVanButton.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
         this._clearBrariVanButton.MaximumSize = new System.Drawing.Size(200, 23);
         this._clearBrariVanButton.MinimumSize = new System.Drawing.Size(75, 23);
         this._clearBrariVanButton.Name = "_clearBrariVanButton";
         this._clearBrariVanButton.Size = new System.Drawing.Size(75, 23);
         this._clearBrariVanButton.TabIndex = 2;
         this._clearBrariVanButton.Text = "&Clear";
         this._clearBrariVanButton.UseVisualStyleBackColor = true;
         this._clearBrariVanButton.Click += new System.EventHandler(this.clearBrariVanButton_Click);
         // 
         // _refreshBrariVanButton
         // 
         this._refreshBrariVanButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this._refreshBrariVanButton.AutoSize = true;
         this._refreshBrariVanButton.Location = new System.Drawing.Point(100, 10);
         this._refreshBrariVanButton.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
         this._refreshBrariVanButton.MaximumSize = new System.Drawing.Size(200, 23);
         this._refreshBrariVanButton.MinimumSize = new System.Drawing.Size(75, 23);
         this._refreshBrariVanButton.Name = "_refreshBrariVanButton";
         this._refreshBrariVanButton.Size = new System.Drawing.Size(75, 23);
         this._refreshBrariVanButton.TabIndex = 3;
         this._refreshBrariVanButton.Text = "&Refresh";
         this._refreshBrariVanButton.UseVisualStyleBackColor = true;
         this._refreshBrariVanButton.Click += new System.EventHandler(this.refreshBrariVanButton_Click);
         // 
         // _queueHistoryBrariVanGrid
         // 
         this._queueHistoryBrariVanGrid.AllowPreviewing = false;
         this._queueHistoryBrariVanGrid.AllowViewManagement = false;
         this._queueHistoryBrariVanGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         this._queueHistoryBrariVanGrid.AutoScroll = true;
         this._queueHistoryBrariVanGrid.AutoSize = true;
         this.baseTableLayoutPanel.SetColumnSpan(this._queueHistoryBrariVanGrid, 2);
         this._queueHistoryBrariVanGrid.Location = new System.Drawing.Point(0, 0);
         this._queueHistoryBrariVanGrid.Margin = new System.Windows.Forms.Padding(0);
         menuStripMetadataContainer.ComponentName = "internalMenuStrip";
         menuStripLinkableContainer.ComponentName = null;
         menuStripLinkableContainer.Id = -1;
         menuStripMetadataContainer.MetadataIds.Add(menuStripLinkableContainer);
         this._queueHistoryBrariVanGrid.MetadataIds.Add(menuStripMetadataContainer);
         this._queueHistoryBrariVanGrid.Name = "_queueHistoryBrariVanGrid";
         this._queueHistoryBrariVanGrid.Renderer.Source = null;
         this._queueHistoryBrariVanGrid.SaveSettings = true;
         this._queueHistoryBrariVanGrid.ShowAutoFilterRow = false;
         this._queueHistoryBrariVanGrid.ShowBestFitAllColumns = true;
         this._queueHistoryBrariVanGrid.ShowGroupPanel = false;
         this._queueHistoryBrariVanGrid.ShowIndicator = false;
         this._queueHistoryBrariVanGrid.ShowStatus = true;
         this._queueHistoryBrariVanGrid.Size = new System.Drawing.Size(511, 285);
         this._queueHistoryBrariVanGrid.TabIndex = 0;
         queueHistoryViewDefinition.Filter = "STATUS >= 5";
         auditQueueIdField.FieldName = "AUDITQUEID";
         auditQueueIdField.IsPrimaryKey = true;
         statusField.FieldName = "STATUS";
         queueHistoryViewDefinition.HiddenFields.Add(auditQueueIdField);
         queueHistoryViewDefinition.HiddenFields.Add(statusField);
         queueHistoryViewDefinition.KeyFields.Add(auditQueueIdField);
         queueHistoryViewDefinition.KeyFields.Add(statusField);
         queueHistoryViewDefinition.MetaDataKey = "AUDIT_QUE";
         queueHistoryViewDefinition.TableName = "vAuditQueueStatus";
         this._queueHistoryBrariVanGrid.ViewDefinitions.Add(queueHistoryViewDefinition);
         this._queueHistoryBrariVanGrid.ViewKey = "AuditQueueStatus.QueueHistory";
         this._queueHistoryBrariVanGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.queueHistoryBrariVanGrid_KeyDown);
         this._queueHistoryBrariVanGrid.SelectedRowChanged += new System.EventHandler<RowChangedEventArgs>(this.queueHistoryBrariVanGrid_SelectedRowChanged);
         this._queueHistoryBrariVanGrid.ConsolidateMetadataIds();
         // 
         // extendedInformationButton
         // 
         this.extendedInformationButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.extendedInformationButton.AutoSize = true;
         this.extendedInformationButton.Location = new System.Drawing.Point(356, 288);
         this.extendedInformationButton.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
         this.extendedInformationButton.MaximumSize = new System.Drawing.Size(225, 23);
         this.extendedInformationButton.MinimumSize = new System.Drawing.Size(155, 23);
         this.extendedInformationButton.Name = "extendedInformationButton";
         this.extendedInformationButton.Size = new System.Drawing.Size(155, 23);
         this.extendedInformationButton.TabIndex = 2;
         this.extendedInformationButton.Text = "View &Extended Information";
         this.extendedInformationButton.UseVisualStyleBackColor = true;
         this.extendedInformationButton.Click += new System.EventHandler(this.extendedInformationButton_Click);
         // 
         // baseTableLayoutPanel
         // 
         this.baseTableLayoutPanel.AutoScroll = true;
         this.baseTableLayoutPanel.AutoSize = true;
         this.baseTableLayoutPanel.ColumnCount = 2;
         this.baseTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
         this.baseTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
         this.baseTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
         this.baseTableLayoutPanel.Controls.Add(this._automaticRefreshGridBrariVanCheckBox, 0, 2);
         this.baseTableLayoutPanel.Controls.Add(this._queueHistoryBrariVanGrid, 0, 0);
         this.baseTableLayoutPanel.Controls.Add(this.extendedInformationButton, 1, 1);
         this.baseTableLayoutPanel.Controls.Add(this.flowLayoutPanel1, 1, 2);
         this.baseTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
         this.baseTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
         this.baseTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
         this.baseTableLayoutPanel.Name = "baseTableLayoutPanel";
         this.baseTableLayoutPanel.RowCount = 2;
         this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
         this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
         this.baseTableLayoutPanel.Size = new System.Drawing.Size(511, 344);
         this.baseTableLayoutPanel.TabIndex = 0;
         // 
         // tableLayoutOrganizer
         // 
         this.tableLayoutOrganizer.IsSettingTabIndexes = true;
         // 
         // gridRefreshIntervalTimer
         // 
         this.gridRefreshIntervalTimer.Enabled = true;
         this.gridRefreshIntervalTimer.Interval = 10000;
         this.gridRefreshIntervalTimer.Tick += new System.EventHandler(this.gridRefreshIntervalTimer_Tick);
         // 
         // flowLayoutPanel1
         // 
         this.flowLayoutPanel1.AutoSize = true;
         this.flowLayoutPanel1.Controls.Add(this._refreshBrariVanButton);
         this.flowLayoutPanel1.Controls.Add(this._clearBrariVanButton);
         this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
         this.flowLayoutPanel1.Location = new System.Drawing.Point(336, 311);
         this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
         this.flowLayoutPanel1.MinimumSize = new System.Drawing.Size(175, 30);
         this.flowLayoutPanel1.Name = "flowLayoutPanel1";
         this.flowLayoutPanel1.Size = new System.Drawing.Size(175, 33);
         this.flowLayoutPanel1.TabIndex = 4;
         // 
         // AuditQueueHistoryConfigurationPanel
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.AutoSize = true;
         this.Controls.Add(this.baseTableLayoutPanel);
         this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.Margin = new System.Windows.Forms.Padding(0);
         checkBoxMetadataLeaf.ComponentName = "_automaticRefreshGridBrariVanCheckBox";
         checkBoxMetadataLeaf.Id = 1601;
         checkBoxMetadataLeaf.ThisComponent = this._automaticRefreshGridBrariVanCheckBox;
         gridMetadataContainer.ComponentName = "BrariVanGrid";
         gridMetadataContainer.MetadataIds.Add(menuStripMetadataContainer);
         gridMetadataContainer.ThisComponent = this._queueHistoryBrariVanGrid;
         extendedInformationMetadataLeaf.ComponentName = "extendedInformationButton";
         extendedInformationMetadataLeaf.Id = 4692;
         extendedInformationMetadataLeaf.ThisComponent = this.extendedInformationButton;
         refreshMetadataLeaf.ComponentName = "_refreshBrariVanButton";
         refreshMetadataLeaf.Id = 1603;
         refreshMetadataLeaf.ThisComponent = this._refreshBrariVanButton;
         clearMetadataLeaf.ComponentName = "_clearBrariVanButton";
         clearMetadataLeaf.Id = 1602;
         clearMetadataLeaf.ThisComponent = this._clearBrariVanButton;
         this.MetadataIds.Add(checkBoxMetadataLeaf);
         this.MetadataIds.Add(gridMetadataContainer);
         this.MetadataIds.Add(extendedInformationMetadataLeaf);
         this.MetadataIds.Add(refreshMetadataLeaf);
         this.MetadataIds.Add(clearMetadataLeaf);
         this.Name = "AuditQueueHistoryConfigurationPanel";
         this.Size = new System.Drawing.Size(511, 344);
         this.ConsolidateMetadataIds();
         ((System.ComponentModel.ISupportInitialize)(this.queueHistoryBindingSource)).EndInit();
         ((System.Configuration.IPersistComponentSettings)(this._queueHistoryBrariVanGrid)).LoadComponentSettings();
         this.baseTableLayoutPanel.ResumeLayout(false);
         this.baseTableLayoutPanel.PerformLayout();
         this.flowLayoutPanel1.ResumeLayout(false);
         this.flowLayoutPanel1.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      #endregion
   }
}
