using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Application.TechnicianClient.AddIn.Inventory.Properties;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    partial class NetworkDomainConfigurationPanel
    {
        #region VS Generated Code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private TableLayoutOrganizer networkDomainTableLayoutOrganizer;
        private System.Windows.Forms.TableLayoutPanel BaseTableLayoutPanel;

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

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            MetadataLeaf _networkDomainDescBrariVanLabelLeaf = new MetadataLeaf();
            MetadataLeaf _addBrariVanButtonLeaf = new MetadataLeaf();
            MetadataLeaf _removeBrariVanButtonLeaf = new MetadataLeaf();
            MetadataLeaf _networkDomainsBrariVanListViewLeaf = new MetadataLeaf();

            this._networkDomainDescBrariVanLabel = new BrariVanLabel();
            this._addBrariVanButton = new BrariVanButton();
            this._removeBrariVanButton = new BrariVanButton();
            this._networkDomainsBrariVanListView = new BrariVanListView(this.components);
            this.domainNamesColumnHeader = new ColumnHeader();
            this.loginCredentialsColumnHeader = new ColumnHeader();
            this.networkDomainTableLayoutOrganizer = new TableLayoutOrganizer(this.components);
            this.BaseTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();

            this.BaseTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _networkDomainDescBrariVanLabel
            // 
            this._networkDomainDescBrariVanLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this._networkDomainDescBrariVanLabel.AutoSize = true;
            this.BaseTableLayoutPanel.SetColumnSpan(this._networkDomainDescBrariVanLabel, 2);
            this._networkDomainDescBrariVanLabel.Location = new System.Drawing.Point(0, 0);
            this._networkDomainDescBrariVanLabel.Margin = new System.Windows.Forms.Padding(0);
            this._networkDomainDescBrariVanLabel.Name = "_networkDomainDescBrariVanLabel";
            this._networkDomainDescBrariVanLabel.Size = new System.Drawing.Size(464, 13);
            this._networkDomainDescBrariVanLabel.TabIndex = 0;
            this._networkDomainDescBrariVanLabel.Text = "Windows domains to be scanned:";
            // 
            // _addBrariVanButton
            // 
            this._addBrariVanButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._addBrariVanButton.Location = new System.Drawing.Point(304, 270);
            this._addBrariVanButton.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this._addBrariVanButton.Name = "_addBrariVanButton";
            this._addBrariVanButton.Size = new System.Drawing.Size(75, 23);
            this._addBrariVanButton.TabIndex = 2;
            this._addBrariVanButton.Text = "Add";
            this._addBrariVanButton.UseVisualStyleBackColor = true;
            this._addBrariVanButton.Click += new System.EventHandler(this.addBrariVanButton_Click);
            // 
            // _removeBrariVanButton
            // 
            this._removeBrariVanButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._removeBrariVanButton.Location = new System.Drawing.Point(389, 270);
            this._removeBrariVanButton.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this._removeBrariVanButton.Name = "_removeBrariVanButton";
            this._removeBrariVanButton.Size = new System.Drawing.Size(75, 23);
            this._removeBrariVanButton.TabIndex = 3;
            this._removeBrariVanButton.Text = "Remove";
            this._removeBrariVanButton.UseVisualStyleBackColor = true;
            this._removeBrariVanButton.Click += new System.EventHandler(this.removeBrariVanButton_Click);
            // 
            // _networkDomainsBrariVanListView
            // 
            this._networkDomainsBrariVanListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._networkDomainsBrariVanListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.domainNamesColumnHeader,
            this.loginCredentialsColumnHeader});
            this.BaseTableLayoutPanel.SetColumnSpan(this._networkDomainsBrariVanListView, 2);
            this._networkDomainsBrariVanListView.Location = new System.Drawing.Point(0, 15);
            this._networkDomainsBrariVanListView.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this._networkDomainsBrariVanListView.Name = "_networkDomainsBrariVanListView";
            this._networkDomainsBrariVanListView.Size = new System.Drawing.Size(464, 245);
            this._networkDomainsBrariVanListView.TabIndex = 1;
            this._networkDomainsBrariVanListView.UseCompatibleStateImageBehavior = false;
            this._networkDomainsBrariVanListView.View = System.Windows.Forms.View.Details;
            // 
            // domainNamesColumnHeader
            // 
            this.domainNamesColumnHeader.Text = "Domain Names";
            this.domainNamesColumnHeader.Width = 231;
            // 
            // loginCredentialsColumnHeader
            // 
            this.loginCredentialsColumnHeader.Text = "Login Credentials";
            this.loginCredentialsColumnHeader.Width = 268;
            // 
            // networkDomainTableLayoutOrganizer
            // 
            this.networkDomainTableLayoutOrganizer.IsSettingTabIndexes = true;
            // 
            // BaseTableLayoutPanel
            // 
            this.BaseTableLayoutPanel.ColumnCount = 2;
            this.BaseTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.BaseTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.BaseTableLayoutPanel.Controls.Add(this._networkDomainDescBrariVanLabel, 0, 0);
            this.BaseTableLayoutPanel.Controls.Add(this._addBrariVanButton, 0, 2);
            this.BaseTableLayoutPanel.Controls.Add(this._removeBrariVanButton, 1, 2);
            this.BaseTableLayoutPanel.Controls.Add(this._networkDomainsBrariVanListView, 0, 1);
            this.BaseTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BaseTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.BaseTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.BaseTableLayoutPanel.Name = "BaseTableLayoutPanel";
            this.BaseTableLayoutPanel.RowCount = 3;
            this.BaseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.BaseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.BaseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.BaseTableLayoutPanel.Size = new System.Drawing.Size(464, 293);
            this.BaseTableLayoutPanel.TabIndex = 0;
            // 
            // NetworkDomainConfigurationPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.BaseTableLayoutPanel);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            _networkDomainDescBrariVanLabelLeaf.ComponentName = "_networkDomainDescBrariVanLabel";
            _networkDomainDescBrariVanLabelLeaf.Id = 1480;
            _networkDomainDescBrariVanLabelLeaf.ThisComponent = this._networkDomainDescBrariVanLabel;
            _addBrariVanButtonLeaf.ComponentName = "_addBrariVanButton";
            _addBrariVanButtonLeaf.Id = 1481;
            _addBrariVanButtonLeaf.ThisComponent = this._addBrariVanButton;
            _removeBrariVanButtonLeaf.ComponentName = "_removeBrariVanButton";
            _removeBrariVanButtonLeaf.Id = 1482;
            _removeBrariVanButtonLeaf.ThisComponent = this._removeBrariVanButton;
            _networkDomainsBrariVanListViewLeaf.ComponentName = "_networkDomainsBrariVanListView";
            _networkDomainsBrariVanListViewLeaf.Id = 2882;
            _networkDomainsBrariVanListViewLeaf.ThisComponent = this._networkDomainsBrariVanListView;
            this.MetadataIds.Add(_networkDomainDescBrariVanLabelLeaf);
            this.MetadataIds.Add(_addBrariVanButtonLeaf);
            this.MetadataIds.Add(_removeBrariVanButtonLeaf);
            this.MetadataIds.Add(_networkDomainsBrariVanListViewLeaf);
            this.Name = "NetworkDomainConfigurationPanel";
            this.Size = new System.Drawing.Size(464, 293);
            this.ConsolidateMetadataIds();

            this.BaseTableLayoutPanel.ResumeLayout(false);
            this.BaseTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
        #endregion

        #region Local Variables
        private BrariVanLabel _networkDomainDescBrariVanLabel;
        private BrariVanListView _networkDomainsBrariVanListView;
        private BrariVanButton _removeBrariVanButton;
        private System.Windows.Forms.ColumnHeader domainNamesColumnHeader;
        private System.Windows.Forms.ColumnHeader loginCredentialsColumnHeader;
        private BrariVanButton _addBrariVanButton;
        #endregion
    }
}
