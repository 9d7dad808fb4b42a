namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    partial class AuditWorkstationsNowStatusWindow
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer1 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer1 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.ViewDefinition viewDefinition1 = new BrariVan.Application.Framework.WinForms.ViewDefinition();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject1 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject2 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject3 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject4 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject5 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject6 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject7 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject8 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject9 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject10 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject11 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject12 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject13 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer2 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf4 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf5 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this.auditStatusGrid = new BrariVan.Application.Framework.WinForms.BrariVanGrid();
            this.auditInProgressLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.helpButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.closeFormButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.minimizeFormButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.extendedInformationButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.startMonitoringTimer = new System.Windows.Forms.Timer(this.components);
            this.auditStatusGridRefreshTimer = new System.Windows.Forms.Timer(this.components);
            this.auditStatusImageList = new System.Windows.Forms.ImageList(this.components);
            this.monitorAuditJobBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // auditStatusGrid
            // 
            this.auditStatusGrid.AllowColumnMenu = false;
            this.auditStatusGrid.AllowCustomizing = false;
            this.auditStatusGrid.AllowPreviewing = false;
            this.auditStatusGrid.AllowViewManagement = false;
            this.tableLayoutPanel1.SetColumnSpan(this.auditStatusGrid, 2);
            this.auditStatusGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.auditStatusGrid.Location = new System.Drawing.Point(0, 36);
            this.auditStatusGrid.Margin = new System.Windows.Forms.Padding(0, 10, 5, 0);
            metadataContainer1.ComponentName = "internalMenuStrip";
            metadataLinkableContainer1.ComponentName = null;
            metadataLinkableContainer1.Id = -1;
            metadataContainer1.MetadataIds.Add(metadataLinkableContainer1);
            this.auditStatusGrid.MetadataIds.Add(metadataContainer1);
            this.auditStatusGrid.Name = "auditStatusGrid";
            this.auditStatusGrid.Renderer.Source = null;
            this.auditStatusGrid.SaveSettings = true;
            this.auditStatusGrid.ShowAutoFilterRow = false;
            this.auditStatusGrid.ShowGroupPanel = false;
            this.auditStatusGrid.ShowIndicator = false;
            this.auditStatusGrid.Size = new System.Drawing.Size(472, 272);
            this.auditStatusGrid.StoreFilter = false;
            this.auditStatusGrid.StoreGrouping = false;
            this.auditStatusGrid.TabIndex = 1;
            fieldObject1.FieldName = "AssetName";
            fieldObject2.FieldName = "STATUS";
            fieldObject3.FieldName = "AuditQueStatusName";
            viewDefinition1.DefaultFields.Add(fieldObject1);
            viewDefinition1.DefaultFields.Add(fieldObject2);
            viewDefinition1.DefaultFields.Add(fieldObject3);
            fieldObject4.FieldName = "EXECUTIONDATETIME";
            fieldObject5.FieldName = "COMPLETEDDATETIME";
            fieldObject6.FieldName = "EXTENDEDINFO";
            fieldObject7.FieldName = "AUDITQUEID";
            fieldObject7.IsPrimaryKey = true;
            fieldObject8.FieldName = "WS_NUM";
            viewDefinition1.HiddenFields.Add(fieldObject4);
            viewDefinition1.HiddenFields.Add(fieldObject5);
            viewDefinition1.HiddenFields.Add(fieldObject6);
            viewDefinition1.HiddenFields.Add(fieldObject7);
            viewDefinition1.HiddenFields.Add(fieldObject8);
            viewDefinition1.HideKeyFields = false;
            fieldObject9.FieldName = "AUDITQUEID";
            fieldObject9.IsPrimaryKey = true;
            fieldObject10.FieldName = "WS_NUM";
            fieldObject11.FieldName = "EXECUTIONDATETIME";
            fieldObject12.FieldName = "EXTENDEDINFO";
            fieldObject13.FieldName = "AuditQueueStatusName";
            viewDefinition1.KeyFields.Add(fieldObject9);
            viewDefinition1.KeyFields.Add(fieldObject10);
            viewDefinition1.KeyFields.Add(fieldObject11);
            viewDefinition1.KeyFields.Add(fieldObject12);
            viewDefinition1.KeyFields.Add(fieldObject13);
            viewDefinition1.MaxRows = 5000;
            viewDefinition1.TableName = "vWorkstationAuditStatus";
            this.auditStatusGrid.ViewDefinitions.Add(viewDefinition1);
            this.auditStatusGrid.ViewKey = "AuditWorkstations.auditStatusGrid";
            this.auditStatusGrid.DoubleClick += new System.EventHandler(this.auditStatusGrid_DoubleClick);
            this.auditStatusGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.auditStatusGrid_MouseUp);
            this.auditStatusGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.auditStatusGrid_MouseDown);
            this.auditStatusGrid.SelectedRowChanged += new System.EventHandler<BrariVan.Application.Framework.WinForms.RowChangedEventArgs>(this.auditStatusGrid_SelectedRowChanged);
            this.auditStatusGrid.ConsolidateMetadataIds();
            // 
            // auditInProgressLabel
            // 
            this.auditInProgressLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.auditInProgressLabel.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.auditInProgressLabel, 2);
            this.auditInProgressLabel.IsRequired = false;
            this.auditInProgressLabel.Location = new System.Drawing.Point(0, 0);
            this.auditInProgressLabel.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.auditInProgressLabel.Name = "auditInProgressLabel";
            this.auditInProgressLabel.Size = new System.Drawing.Size(472, 26);
            this.auditInProgressLabel.TabIndex = 0;
            this.auditInProgressLabel.Text = "The selected workstation(s) are being audited.  You may hide this window and perform other tasks while you wait.";
            // 
            // helpButton
            // 
            this.helpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.helpButton.AutoSize = true;
            this.helpButton.Location = new System.Drawing.Point(0, 318);
            this.helpButton.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.helpButton.MaximumSize = new System.Drawing.Size(200, 23);
            this.helpButton.MinimumSize = new System.Drawing.Size(75, 23);
            this.helpButton.Name = "helpButton";
            this.helpButton.Size = new System.Drawing.Size(75, 23);
            this.helpButton.TabIndex = 2;
            this.helpButton.Text = "Help";
            this.helpButton.UseVisualStyleBackColor = true;
            this.helpButton.Click += new System.EventHandler(this.helpButton_Click);
            // 
            // closeFormButton
            // 
            this.closeFormButton.AutoSize = true;
            this.closeFormButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.closeFormButton.CausesValidation = false;
            this.closeFormButton.Location = new System.Drawing.Point(246, 0);
            this.closeFormButton.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.closeFormButton.MaximumSize = new System.Drawing.Size(200, 23);
            this.closeFormButton.MinimumSize = new System.Drawing.Size(75, 23);
            this.closeFormButton.Name = "closeFormButton";
            this.closeFormButton.Size = new System.Drawing.Size(75, 23);
            this.closeFormButton.TabIndex = 2;
            this.closeFormButton.Text = "Close";
            this.closeFormButton.UseVisualStyleBackColor = true;
            this.closeFormButton.Click += new System.EventHandler(this.closeFormButton_Click);
            // 
            // minimizeFormButton
            // 
            this.minimizeFormButton.AutoSize = true;
            this.minimizeFormButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.minimizeFormButton.Location = new System.Drawing.Point(163, 0);
            this.minimizeFormButton.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.minimizeFormButton.MaximumSize = new System.Drawing.Size(200, 23);
            this.minimizeFormButton.MinimumSize = new System.Drawing.Size(75, 23);
            this.minimizeFormButton.Name = "minimizeFormButton";
            this.minimizeFormButton.Size = new System.Drawing.Size(75, 23);
            this.minimizeFormButton.TabIndex = 1;
            this.minimizeFormButton.Text = "Minimize";
            this.minimizeFormButton.UseVisualStyleBackColor = true;
            this.minimizeFormButton.Click += new System.EventHandler(this.minimizeFormButton_Click);
            // 
            // extendedInformationButton
            // 
            this.extendedInformationButton.AutoSize = true;
            this.extendedInformationButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.extendedInformationButton.Location = new System.Drawing.Point(0, 0);
            this.extendedInformationButton.Margin = new System.Windows.Forms.Padding(0);
            this.extendedInformationButton.MaximumSize = new System.Drawing.Size(225, 23);
            this.extendedInformationButton.MinimumSize = new System.Drawing.Size(155, 23);
            this.extendedInformationButton.Name = "extendedInformationButton";
            this.extendedInformationButton.Size = new System.Drawing.Size(155, 23);
            this.extendedInformationButton.TabIndex = 0;
            this.extendedInformationButton.Text = "View &Extended Information";
            this.extendedInformationButton.UseVisualStyleBackColor = true;
            this.extendedInformationButton.Click += new System.EventHandler(this.extendedInformationButton_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.auditStatusGrid, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.auditInProgressLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.helpButton, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(477, 341);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.CausesValidation = false;
            this.flowLayoutPanel1.Controls.Add(this.closeFormButton);
            this.flowLayoutPanel1.Controls.Add(this.minimizeFormButton);
            this.flowLayoutPanel1.Controls.Add(this.extendedInformationButton);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(151, 318);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(15, 10, 5, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(321, 23);
            this.flowLayoutPanel1.TabIndex = 4;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // startMonitoringTimer
            // 
            this.startMonitoringTimer.Interval = 200;
            this.startMonitoringTimer.Tick += new System.EventHandler(this.startMonitoringTimer_Tick);
            // 
            // auditStatusGridRefreshTimer
            // 
            this.auditStatusGridRefreshTimer.Interval = 2000;
            this.auditStatusGridRefreshTimer.Tick += new System.EventHandler(this.gridRefreshTimer_Tick);
            // 
            // auditStatusImageList
            // 
            this.auditStatusImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.auditStatusImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.auditStatusImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // monitorAuditJobBackgroundWorker
            // 
            this.monitorAuditJobBackgroundWorker.WorkerSupportsCancellation = true;
            this.monitorAuditJobBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.monitorAuditJobBackgroundWorker_DoWork);
            this.monitorAuditJobBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.monitorAuditJobBackgroundWorker_RunWorkerCompleted);
            // 
            // AuditWorkstationsNowStatusWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 361);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormMetadataId = 1103;
            this.HelpContextId = 3000;
            metadataContainer2.ComponentName = "BrariVanGrid";
            metadataContainer2.MetadataIds.Add(metadataContainer1);
            metadataContainer2.ThisComponent = this.auditStatusGrid;
            metadataLeaf1.ComponentName = "auditInProgressLabel";
            metadataLeaf1.Id = 1104;
            metadataLeaf1.ThisComponent = this.auditInProgressLabel;
            metadataLeaf2.ComponentName = "helpButton";
            metadataLeaf2.Id = 1105;
            metadataLeaf2.ThisComponent = this.helpButton;
            metadataLeaf3.ComponentName = "closeFormButton";
            metadataLeaf3.Id = 1122;
            metadataLeaf3.ThisComponent = this.closeFormButton;
            metadataLeaf4.ComponentName = "minimizeFormButton";
            metadataLeaf4.Id = 1106;
            metadataLeaf4.ThisComponent = this.minimizeFormButton;
            metadataLeaf5.ComponentName = "extendedInformationButton";
            metadataLeaf5.Id = 7268;
            metadataLeaf5.ThisComponent = this.extendedInformationButton;
            this.MetadataIds.Add(metadataContainer2);
            this.MetadataIds.Add(metadataLeaf1);
            this.MetadataIds.Add(metadataLeaf2);
            this.MetadataIds.Add(metadataLeaf3);
            this.MetadataIds.Add(metadataLeaf4);
            this.MetadataIds.Add(metadataLeaf5);
            this.MinimumSize = new System.Drawing.Size(440, 160);
            this.Name = "AuditWorkstationsNowStatusWindow";
            this.Padding = new System.Windows.Forms.Padding(10, 10, 5, 10);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "";
            ((System.Configuration.IPersistComponentSettings)(this.auditStatusGrid)).LoadComponentSettings();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private BrariVan.Application.Framework.WinForms.BrariVanLabel auditInProgressLabel;
        private System.Windows.Forms.Timer startMonitoringTimer;
        private BrariVan.Application.Framework.WinForms.BrariVanButton helpButton;
        private BrariVan.Application.Framework.WinForms.BrariVanGrid auditStatusGrid;
        private System.Windows.Forms.Timer auditStatusGridRefreshTimer;
        private System.Windows.Forms.ImageList auditStatusImageList;
        private System.ComponentModel.BackgroundWorker monitorAuditJobBackgroundWorker;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private BrariVan.Application.Framework.WinForms.BrariVanButton closeFormButton;
        private BrariVan.Application.Framework.WinForms.BrariVanButton minimizeFormButton;
        private BrariVan.Application.Framework.WinForms.BrariVanButton extendedInformationButton;
    }
}
