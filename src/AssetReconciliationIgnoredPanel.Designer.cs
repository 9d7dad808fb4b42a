namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    partial class AssetReconciliationIgnoredPanel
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this. ignoreViewTypeComboBox = new BrariVan.Application.Framework.WinForms.BrariVanComboBox();
            this.tabDescriptionLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ignoredTabControl = new BrariVan.Application.Framework.WinForms.BrariVanTabControl();
            this.tableLayoutOrganizer1 = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ignoreViewTypeComboBox
            // 
            this.ignoreViewTypeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ignoreViewTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ignoreViewTypeComboBox.FormattingEnabled = true;
            this.ignoreViewTypeComboBox.Location = new System.Drawing.Point(0, 23);
            this.ignoreViewTypeComboBox.Margin = new System.Windows.Forms.Padding(0, 10, 15, 0);
            this.ignoreViewTypeComboBox.Name = "ignoreViewTypeComboBox";
            this.ignoreViewTypeComboBox.Size = new System.Drawing.Size(302, 21);
            this.ignoreViewTypeComboBox.TabIndex=1; 
            // 
            // tabDescriptionLabel
            // 
            this.tabDescriptionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))));
            this.tabDescriptionLabel.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.tabDescriptionLabel, 2);
            this.tabDescriptionLabel.Location = new System.Drawing.Point(0, 0);
            this.tabDescriptionLabel.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.tabDescriptionLabel.Name = "tabDescriptionLabel";
            this.tabDescriptionLabel.Size = new System.Drawing.Size(629, 13);
            this.tabDescriptionLabel.TabIndex = 0;
            this.tabDescriptionLabel.Text = "brariVanLabel1";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.ignoreViewTypeComboBox, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tabDescriptionLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ignoredTabControl, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(634, 372);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // ignoredTabControl
            // 
            this.ignoredTabControl.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.SetColumnSpan(this.ignoredTabControl, 2);
            this.ignoredTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ignoredTabControl.Location = new System.Drawing.Point(0, 54);
            this.ignoredTabControl.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.ignoredTabControl.Name = "ignoredTabControl";
            this.ignoredTabControl.PageImagePosition = DevExpress.XtraTab.TabPageImagePosition.None;
            this.ignoredTabControl.ShowTabHeader = false;
            this.ignoredTabControl.Size = new System.Drawing.Size(634, 318);
            this.ignoredTabControl.TabIndex = 2;
            this.ignoredTabControl.UserSettingsKey = "";
            // 
            // tableLayoutOrganizer1
            // 
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // AssetReconciliationIgnoredPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            metadataLeaf1.ComponentName = "ignoreViewTypeComboBox";
            metadataLeaf1.Id = 1345;
            metadataLeaf1.ThisComponent = this.ignoreViewTypeComboBox;
            metadataLeaf2.ComponentName = "tabDescriptionLabel";
            metadataLeaf2.Id = 1344;
            metadataLeaf2.ThisComponent = this.tabDescriptionLabel;
            this.MetadataIds.Add(metadataLeaf1);
            this.MetadataIds.Add(metadataLeaf2);
            this.Name = "AssetReconciliationIgnoredPanel";
            this.Size = new System.Drawing.Size(634, 372);
            this.ConsolidateMetadataIds();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.Configuration.IPersistComponentSettings)(this.ignoredTabControl)).LoadComponentSettings();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private BrariVan.Application.Framework.WinForms.BrariVanComboBox ignoreViewTypeComboBox;
        private BrariVan.Application.Framework.WinForms.TableLayoutOrganizer tableLayoutOrganizer1;
        private BrariVan.Application.Framework.WinForms.BrariVanLabel tabDescriptionLabel;
        private BrariVan.Application.Framework.WinForms.BrariVanTabControl ignoredTabControl;


    }
}
