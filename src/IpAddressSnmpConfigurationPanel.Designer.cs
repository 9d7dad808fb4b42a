using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    partial class IpAddressSnmpConfigurationPanel
    {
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
            this._ipAddressBrariVanLabel = new BrariVanLabel();
            this._snmpCommunityNamesBrariVanListView = new BrariVanListView(this.components);
            this.CommunityNameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this._snmpCommunityNamesBrariVanLabel = new BrariVanLabel();
            this._snmpCommunityNamesDescBrariVanLabel = new BrariVanLabel();
            this._removeSnmpCommunityNamesBrariVanButton = new BrariVanButton();
            this._addSnmpCommunityNamesBrariVanButton = new BrariVanButton();
            this._removeIpAddressBrariVanButton = new BrariVanButton();
            this._addIpAddressBrariVanButton = new BrariVanButton();
            this._ipAddressBrariVanListView = new BrariVanListView(this.components);
            this.FromIPColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.ToIPAddressColumnHeader = new System.Windows.Forms.ColumnHeader();
            this._ipAddressDescriptionBrariVanLabel = new BrariVanLabel();
            this.baseTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.SNMPButtonsFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.ButtonsFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.BaseTableLayoutOrganizer = new TableLayoutOrganizer(this.components);
            this.baseTableLayoutPanel.SuspendLayout();
            this.SNMPButtonsFlowLayoutPanel.SuspendLayout();
            this.ButtonsFlowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ipAddressBrariVanLabel
            // 
            this._ipAddressBrariVanLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._ipAddressBrariVanLabel.AutoSize = true;
            this._ipAddressBrariVanLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                    ((byte)(0)));
            this._ipAddressBrariVanLabel.Location = new System.Drawing.Point(0, 36);
            this._ipAddressBrariVanLabel.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this._ipAddressBrariVanLabel.Name = "_ipAddressBrariVanLabel";
            this._ipAddressBrariVanLabel.Size = new System.Drawing.Size(388, 13);
            this._ipAddressBrariVanLabel.TabIndex = 2;
            this._ipAddressBrariVanLabel.Text = "IP Addresses";
            // 
            // _snmpCommunityNamesBrariVanListView
            // 
            this._snmpCommunityNamesBrariVanListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.CommunityNameColumnHeader});
            this._snmpCommunityNamesBrariVanListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this._snmpCommunityNamesBrariVanListView.FullRowSelect = true;
            this._snmpCommunityNamesBrariVanListView.Location = new System.Drawing.Point(0, 240);
            this._snmpCommunityNamesBrariVanListView.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this._snmpCommunityNamesBrariVanListView.Name = "_snmpCommunityNamesBrariVanListView";
            this._snmpCommunityNamesBrariVanListView.Size = new System.Drawing.Size(388, 91);
            this._snmpCommunityNamesBrariVanListView.TabIndex = 9;
            this._snmpCommunityNamesBrariVanListView.UseCompatibleStateImageBehavior = false;
            this._snmpCommunityNamesBrariVanListView.View = System.Windows.Forms.View.Details;
            // 
            // CommunityNameColumnHeader
            // 
            this.CommunityNameColumnHeader.Text = "Community Names";
            this.CommunityNameColumnHeader.Width = 380;
            // 
            // _snmpCommunityNamesBrariVanLabel
            // 
            this._snmpCommunityNamesBrariVanLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._snmpCommunityNamesBrariVanLabel.AutoSize = true;
            this._snmpCommunityNamesBrariVanLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                    ((byte)(0)));
            this._snmpCommunityNamesBrariVanLabel.Location = new System.Drawing.Point(0, 225);
            this._snmpCommunityNamesBrariVanLabel.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this._snmpCommunityNamesBrariVanLabel.Name = "_snmpCommunityNamesBrariVanLabel";
            this._snmpCommunityNamesBrariVanLabel.Size = new System.Drawing.Size(388, 13);
            this._snmpCommunityNamesBrariVanLabel.TabIndex = 8;
            this._snmpCommunityNamesBrariVanLabel.Text = "SNMP Community Names";
            // 
            // _snmpCommunityNamesDescBrariVanLabel
            // 
            this._snmpCommunityNamesDescBrariVanLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._snmpCommunityNamesDescBrariVanLabel.AutoSize = true;
            this._snmpCommunityNamesDescBrariVanLabel.Location = new System.Drawing.Point(0, 189);
            this._snmpCommunityNamesDescBrariVanLabel.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this._snmpCommunityNamesDescBrariVanLabel.Name = "_snmpCommunityNamesDescBrariVanLabel";
            this._snmpCommunityNamesDescBrariVanLabel.Size = new System.Drawing.Size(388, 26);
            this._snmpCommunityNamesDescBrariVanLabel.TabIndex = 7;
            this._snmpCommunityNamesDescBrariVanLabel.Text = "You can optionally specify the SNMP community names to gather more information abou" +
                "t devices on your network during the discovery process.";
            // 
            // _removeSnmpCommunityNamesBrariVanButton
            // 
            this._removeSnmpCommunityNamesBrariVanButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._removeSnmpCommunityNamesBrariVanButton.Location = new System.Drawing.Point(313, 10);
            this._removeSnmpCommunityNamesBrariVanButton.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this._removeSnmpCommunityNamesBrariVanButton.Name = "_removeSnmpCommunityNamesBrariVanButton";
            this._removeSnmpCommunityNamesBrariVanButton.Size = new System.Drawing.Size(75, 23);
            this._removeSnmpCommunityNamesBrariVanButton.TabIndex = 12;
            this._removeSnmpCommunityNamesBrariVanButton.Text = "Remove";
            this._removeSnmpCommunityNamesBrariVanButton.UseVisualStyleBackColor = true;
            this._removeSnmpCommunityNamesBrariVanButton.Click += new System.EventHandler(this.RemoveSNMPCommunityNamesBrariVanButton_Click);
            // 
            // _addSnmpCommunityNamesBrariVanButton
            // 
            this._addSnmpCommunityNamesBrariVanButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._addSnmpCommunityNamesBrariVanButton.Location = new System.Drawing.Point(228, 10);
            this._addSnmpCommunityNamesBrariVanButton.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this._addSnmpCommunityNamesBrariVanButton.Name = "_addSnmpCommunityNamesBrariVanButton";
            this._addSnmpCommunityNamesBrariVanButton.Size = new System.Drawing.Size(75, 23);
            this._addSnmpCommunityNamesBrariVanButton.TabIndex = 11;
            this._addSnmpCommunityNamesBrariVanButton.Text = "Add";
            this._addSnmpCommunityNamesBrariVanButton.UseVisualStyleBackColor = true;
            this._addSnmpCommunityNamesBrariVanButton.Click += new System.EventHandler(this.AddSNMPCommunityNamesBrariVanButton_Click);
            // 
            // _removeIpAddressBrariVanButton
            // 
            this._removeIpAddressBrariVanButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._removeIpAddressBrariVanButton.Location = new System.Drawing.Point(313, 10);
            this._removeIpAddressBrariVanButton.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this._removeIpAddressBrariVanButton.Name = "_removeIpAddressBrariVanButton";
            this._removeIpAddressBrariVanButton.Size = new System.Drawing.Size(75, 23);
            this._removeIpAddressBrariVanButton.TabIndex = 6;
            this._removeIpAddressBrariVanButton.Text = "Remove";
            this._removeIpAddressBrariVanButton.UseVisualStyleBackColor = true;
            this._removeIpAddressBrariVanButton.Click += new System.EventHandler(this.RemoveIPAddressBrariVanButton_Click);
            // 
            // _addIpAddressBrariVanButton
            // 
            this._addIpAddressBrariVanButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._addIpAddressBrariVanButton.Location = new System.Drawing.Point(228, 10);
            this._addIpAddressBrariVanButton.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this._addIpAddressBrariVanButton.Name = "_addIpAddressBrariVanButton";
            this._addIpAddressBrariVanButton.Size = new System.Drawing.Size(75, 23);
            this._addIpAddressBrariVanButton.TabIndex = 5;
            this._addIpAddressBrariVanButton.Text = "Add";
            this._addIpAddressBrariVanButton.UseVisualStyleBackColor = true;
            this._addIpAddressBrariVanButton.Click += new System.EventHandler(this.AddIPAddressBrariVanButton_Click);
            // 
            // _ipAddressBrariVanListView
            // 
            this._ipAddressBrariVanListView.AllowColumnReorder = true;
            this._ipAddressBrariVanListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.FromIPColumnHeader,
            this.ToIPAddressColumnHeader});
            this._ipAddressBrariVanListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this._ipAddressBrariVanListView.FullRowSelect = true;
            this._ipAddressBrariVanListView.Location = new System.Drawing.Point(0, 51);
            this._ipAddressBrariVanListView.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this._ipAddressBrariVanListView.Name = "_ipAddressBrariVanListView";
            this._ipAddressBrariVanListView.Size = new System.Drawing.Size(388, 95);
            this._ipAddressBrariVanListView.TabIndex = 3;
            this._ipAddressBrariVanListView.UseCompatibleStateImageBehavior = false;
            this._ipAddressBrariVanListView.View = System.Windows.Forms.View.Details;
            // 
            // FromIPColumnHeader
            // 
            this.FromIPColumnHeader.Text = "From IP Address";
            this.FromIPColumnHeader.Width = 190;
            // 
            // ToIPAddressColumnHeader
            // 
            this.ToIPAddressColumnHeader.Text = "To IP Address";
            this.ToIPAddressColumnHeader.Width = 190;
            // 
            // _ipAddressDescriptionBrariVanLabel
            // 
            this._ipAddressDescriptionBrariVanLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._ipAddressDescriptionBrariVanLabel.AutoSize = true;
            this._ipAddressDescriptionBrariVanLabel.Location = new System.Drawing.Point(0, 0);
            this._ipAddressDescriptionBrariVanLabel.Margin = new System.Windows.Forms.Padding(0);
            this._ipAddressDescriptionBrariVanLabel.Name = "_ipAddressDescriptionBrariVanLabel";
            this._ipAddressDescriptionBrariVanLabel.Size = new System.Drawing.Size(388, 26);
            this._ipAddressDescriptionBrariVanLabel.TabIndex = 1;
            this._ipAddressDescriptionBrariVanLabel.Text = "You can specify the IP Addresses within your Windows network that you want to scan" +
                " for new Assets. Enter the addresses or address ranges to be scanned.";
            // 
            // baseTableLayoutPanel
            // 
            this.baseTableLayoutPanel.ColumnCount = 1;
            this.baseTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.baseTableLayoutPanel.Controls.Add(this._ipAddressBrariVanLabel, 0, 1);
            this.baseTableLayoutPanel.Controls.Add(this._snmpCommunityNamesBrariVanListView, 0, 6);
            this.baseTableLayoutPanel.Controls.Add(this._snmpCommunityNamesBrariVanLabel, 0, 5);
            this.baseTableLayoutPanel.Controls.Add(this._snmpCommunityNamesDescBrariVanLabel, 0, 4);
            this.baseTableLayoutPanel.Controls.Add(this.SNMPButtonsFlowLayoutPanel, 0, 7);
            this.baseTableLayoutPanel.Controls.Add(this.ButtonsFlowLayoutPanel, 0, 3);
            this.baseTableLayoutPanel.Controls.Add(this._ipAddressBrariVanListView, 0, 2);
            this.baseTableLayoutPanel.Controls.Add(this._ipAddressDescriptionBrariVanLabel, 0, 0);
            this.baseTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baseTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.baseTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.baseTableLayoutPanel.Name = "baseTableLayoutPanel";
            this.baseTableLayoutPanel.RowCount = 8;
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50.89821F));
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 49.10179F));
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseTableLayoutPanel.Size = new System.Drawing.Size(388, 367);
            this.baseTableLayoutPanel.TabIndex = 0;
            this.baseTableLayoutPanel.Resize += new System.EventHandler(this.baseTableLayoutPanel_Resize);
            // 
            // SNMPButtonsFlowLayoutPanel
            // 
            this.SNMPButtonsFlowLayoutPanel.Controls.Add(this._removeSnmpCommunityNamesBrariVanButton);
            this.SNMPButtonsFlowLayoutPanel.Controls.Add(this._addSnmpCommunityNamesBrariVanButton);
            this.SNMPButtonsFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SNMPButtonsFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.SNMPButtonsFlowLayoutPanel.Location = new System.Drawing.Point(0, 331);
            this.SNMPButtonsFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.SNMPButtonsFlowLayoutPanel.Name = "SNMPButtonsFlowLayoutPanel";
            this.SNMPButtonsFlowLayoutPanel.Size = new System.Drawing.Size(388, 36);
            this.SNMPButtonsFlowLayoutPanel.TabIndex = 10;
            // 
            // ButtonsFlowLayoutPanel
            // 
            this.ButtonsFlowLayoutPanel.Controls.Add(_removeIpAddressBrariVanButton);
            this.ButtonsFlowLayoutPanel.Controls.Add(_addIpAddressBrariVanButton);
            this.ButtonsFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ButtonsFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.ButtonsFlowLayoutPanel.Location = new System.Drawing.Point(0, 146);
            this.ButtonsFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.ButtonsFlowLayoutPanel.Name = "ButtonsFlowLayoutPanel";
            this.ButtonsFlowLayoutPanel.Size = new System.Drawing.Size(388, 33);
            this.ButtonsFlowLayoutPanel.TabIndex = 4;
            // 
            // BaseTableLayoutOrganizer
            // 
            this.BaseTableLayoutOrganizer.IsSettingTabIndexes = true;
            // 
            // IpAddressSnmpConfigurationPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.baseTableLayoutPanel);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.AutoSize = true;
            this.MetadataIds.Add(new MetadataLeaf
            {
                ComponentName = "_ipAddressDescriptionBrariVanLabel",
                Id = 1485,
                ThisComponent = _ipAddressDescriptionBrariVanLabel,
            });
            this.MetadataIds.Add(new MetadataLeaf
            {
                ComponentName = "_ipAddressBrariVanLabel",
                Id = 1484,
                ThisComponent = _ipAddressBrariVanLabel,
            });
            this.MetadataIds.Add(new MetadataLeaf
            {
                ComponentName = "_ipAddressBrariVanListView",
                Id = 2883,
                ThisComponent = _ipAddressBrariVanListView,
            });
            this.MetadataIds.Add(new MetadataLeaf
            {
                ComponentName = "_addIpAddressBrariVanButton",
                Id = 1486,
                ThisComponent = _addIpAddressBrariVanButton,
            });
            this.MetadataIds.Add(new MetadataLeaf
            {
                ComponentName = "_removeIpAddressBrariVanButton",
                Id = 1487,
                ThisComponent = _removeIpAddressBrariVanButton,
            });
            this.MetadataIds.Add(new MetadataLeaf
            {
                ComponentName = "_snmpCommunityNamesDescBrariVanLabel",
                Id = 1489,
                ThisComponent = _snmpCommunityNamesDescBrariVanLabel,
            });
            this.MetadataIds.Add(new MetadataLeaf
            {
                ComponentName = "_snmpCommunityNamesBrariVanLabel",
                Id = 1488,
                ThisComponent = _snmpCommunityNamesBrariVanLabel,
            });
            this.MetadataIds.Add(new MetadataLeaf
            {
                ComponentName = "_snmpCommunityNamesBrariVanListView",
                Id = 2884,
                ThisComponent = _snmpCommunityNamesBrariVanListView,
            });
            this.MetadataIds.Add(new MetadataLeaf
            {
                ComponentName = "_addSnmpCommunityNamesBrariVanButton",
                Id = 1490,
                ThisComponent = _addSnmpCommunityNamesBrariVanButton,
            });
            this.MetadataIds.Add(new MetadataLeaf
            {
                ComponentName = "_removeSnmpCommunityNamesBrariVanButton",
                Id = 1491,
                ThisComponent = _removeSnmpCommunityNamesBrariVanButton,
            });
            this.Name = "IpAddressSnmpConfigurationPanel";
            this.Size = new System.Drawing.Size(388, 367);
            this.ConsolidateMetadataIds();
            this.baseTableLayoutPanel.ResumeLayout(false);
            this.baseTableLayoutPanel.PerformLayout();
            this.SNMPButtonsFlowLayoutPanel.ResumeLayout(false);
            this.ButtonsFlowLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
      
        /// <summary>
        /// component container
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Panel Controls

        /// <summary>
        /// This is a label for ipaddresses
        /// </summary>
        private BrariVanLabel _ipAddressBrariVanLabel;

        /// <summary>
        /// This is a label for snmp community names
        /// </summary>
        private BrariVanLabel _snmpCommunityNamesBrariVanLabel;

        /// <summary>
        /// Table layout panel
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel baseTableLayoutPanel;

        /// <summary>
        /// A class for organizing the tab order of the table layout panel   
        /// </summary>
        private TableLayoutOrganizer BaseTableLayoutOrganizer;

        /// <summary>
        /// Button to add a snmp community
        /// </summary>
        private BrariVanButton _addSnmpCommunityNamesBrariVanButton;

        /// <summary>
        /// Button to remove a snmp community name
        /// </summary>
        private BrariVanButton _removeSnmpCommunityNamesBrariVanButton;

        /// <summary>
        /// List view for ipaddresses
        /// </summary>
        private BrariVanListView _ipAddressBrariVanListView;

        /// <summary>
        /// List view for snmp community names
        /// </summary>
        private BrariVanListView _snmpCommunityNamesBrariVanListView;

        /// <summary>
        /// Columns for from IP
        /// </summary>
        private System.Windows.Forms.ColumnHeader FromIPColumnHeader;

        /// <summary>
        /// Columns for to IP
        /// </summary>
        private System.Windows.Forms.ColumnHeader ToIPAddressColumnHeader;

        /// <summary>
        /// Columns for snmp community names
        /// </summary>
        private System.Windows.Forms.ColumnHeader CommunityNameColumnHeader;

        /// <summary>
        /// Label for ip addresses description
        /// </summary>
        private BrariVanLabel _ipAddressDescriptionBrariVanLabel;

        /// <summary>
        /// label for snmp community names description
        /// </summary>
        private BrariVanLabel _snmpCommunityNamesDescBrariVanLabel;

        /// <summary>
        /// Layout for delete and add button of the snmp
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel SNMPButtonsFlowLayoutPanel;

        /// <summary>
        /// Layout for ipaddresses
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel ButtonsFlowLayoutPanel;

        /// <summary>
        /// A button for removing an ipaddress
        /// </summary>
        private BrariVanButton _removeIpAddressBrariVanButton;

        /// <summary>
        /// A button for adding an ipaddrerss
        /// </summary>
        private BrariVanButton _addIpAddressBrariVanButton;
        #endregion

        #region Implementation of IConfigurationPanel

        /// <summary>
        /// Gets the unique identifier for the panel.
        /// </summary>
        /// <value>The panel unique identifier as a string, typically a humanly readable id.</value>
        string IConfigurationPanel.Name
        {
            get { return Name; }
        }
        #endregion Implementation of IConfigurationPanel
    }
}
