namespace BrariVan.Application.TechnicianClient.AddIn.Inventory {
    partial class MasterItemGeneralPanel {
        private global::System.ComponentModel.IContainer components;

        /// <summary>
        /// Releases the components held by the panel.
        /// </summary>
        /// <param name="disposing">true when managed resources should be released.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            global::BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new global::BrariVan.Application.Framework.WinForms.MetadataLeaf();
            global::BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new global::BrariVan.Application.Framework.WinForms.MetadataLeaf();
            global::BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new global::BrariVan.Application.Framework.WinForms.MetadataLeaf();
            global::BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf4 = new global::BrariVan.Application.Framework.WinForms.MetadataLeaf();
            global::BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf5 = new global::BrariVan.Application.Framework.WinForms.MetadataLeaf();
            global::BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf6 = new global::BrariVan.Application.Framework.WinForms.MetadataLeaf();
            global::BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf7 = new global::BrariVan.Application.Framework.WinForms.MetadataLeaf();
            global::BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf8 = new global::BrariVan.Application.Framework.WinForms.MetadataLeaf();
            global::BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf9 = new global::BrariVan.Application.Framework.WinForms.MetadataLeaf();
            global::BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf10 = new global::BrariVan.Application.Framework.WinForms.MetadataLeaf();
            global::BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf11 = new global::BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this.productDescriptionTextBox = new global::BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.productSummaryInfoBindingSource = new global::System.Windows.Forms.BindingSource(this.components);
            this.productTypeComboBox = new global::BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox();
            this.manufacturerTextBox = new global::BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.partNumberTextBox = new global::BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.warrantyTextBox = new global::BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.productBindingSource = new global::System.Windows.Forms.BindingSource(this.components);
            this.supportTextBox = new global::BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.priceTextBox = new global::BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.contactPersonTextBox = new global::BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.vendorComboBox = new global::BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox();
            this.maintenanceVendorComboBox = new global::BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox();
            this.commentsLabeledMemo = new global::BrariVan.Application.Framework.WinForms.BrariVanLabeledMemo();
            this.tableLayoutPanel1 = new global::System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutOrganizer1 = new global::BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            ((global::System.ComponentModel.ISupportInitialize)(this.productSummaryInfoBindingSource)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.productBindingSource)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // productDescriptionTextBox
            // 
            this.productDescriptionTextBox.AutoValidate = global::System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.productDescriptionTextBox.Caption = "Product Description:";
            this.tableLayoutPanel1.SetColumnSpan(this.productDescriptionTextBox, 2);
            this.productDescriptionTextBox.DataBindings.Add(new global::System.Windows.Forms.Binding("Text", this.productSummaryInfoBindingSource, "Name", true, global::System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.productDescriptionTextBox.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.productDescriptionTextBox.ErrorIconAlignment = global::System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.productDescriptionTextBox.FormKey = null;
            this.productDescriptionTextBox.HasPaddingForErrorIcon = true;
            this.productDescriptionTextBox.Location = new global::System.Drawing.Point(0, 0);
            this.productDescriptionTextBox.Margin = new global::System.Windows.Forms.Padding(0);
            this.productDescriptionTextBox.Name = "productDescriptionTextBox";
            this.productDescriptionTextBox.Size = new global::System.Drawing.Size(412, 39);
            this.productDescriptionTextBox.TabIndex = 0;
            // 
            // productSummaryInfoBindingSource
            // 
            this.productSummaryInfoBindingSource.DataSource = typeof(global::BrariVan.Core.BOM.Inventory.ProductSummaryInfo);
            // 
            // productTypeComboBox
            // 
            this.productTypeComboBox.AutoValidate = global::System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.productTypeComboBox.Caption = "Product Type:";
            this.productTypeComboBox.DataBindings.Add(new global::System.Windows.Forms.Binding("SelectedItem", this.productSummaryInfoBindingSource, "Type", true));
            this.productTypeComboBox.DataSource = null;
            this.productTypeComboBox.DisplayMember = "Name";
            this.productTypeComboBox.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.productTypeComboBox.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDown;
            this.productTypeComboBox.ErrorIconAlignment = global::System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.productTypeComboBox.FormKey = null;
            this.productTypeComboBox.HasPaddingForErrorIcon = true;
            this.productTypeComboBox.Location = new global::System.Drawing.Point(422, 0);
            this.productTypeComboBox.Margin = new global::System.Windows.Forms.Padding(10, 0, 0, 0);
            this.productTypeComboBox.Name = "productTypeComboBox";
            this.productTypeComboBox.Size = new global::System.Drawing.Size(196, 39);
            this.productTypeComboBox.TabIndex = 1;
            // 
            // manufacturerTextBox
            // 
            this.manufacturerTextBox.AutoValidate = global::System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.manufacturerTextBox.Caption = "Manufacturer:";
            this.manufacturerTextBox.DataBindings.Add(new global::System.Windows.Forms.Binding("Text", this.productSummaryInfoBindingSource, "Manufacturer", true, global::System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.manufacturerTextBox.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.manufacturerTextBox.ErrorIconAlignment = global::System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.manufacturerTextBox.FormKey = null;
            this.manufacturerTextBox.HasPaddingForErrorIcon = true;
            this.manufacturerTextBox.Location = new global::System.Drawing.Point(0, 49);
            this.manufacturerTextBox.Margin = new global::System.Windows.Forms.Padding(0, 10, 0, 0);
            this.manufacturerTextBox.Name = "manufacturerTextBox";
            this.manufacturerTextBox.Size = new global::System.Drawing.Size(206, 39);
            this.manufacturerTextBox.TabIndex = 2;
            // 
            // partNumberTextBox
            // 
            this.partNumberTextBox.AutoValidate = global::System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.partNumberTextBox.Caption = "Part Number:";
            this.partNumberTextBox.DataBindings.Add(new global::System.Windows.Forms.Binding("Text", this.productSummaryInfoBindingSource, "PartNumber", true, global::System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.partNumberTextBox.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.partNumberTextBox.ErrorIconAlignment = global::System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.partNumberTextBox.FormKey = null;
            this.partNumberTextBox.HasPaddingForErrorIcon = true;
            this.partNumberTextBox.Location = new global::System.Drawing.Point(216, 49);
            this.partNumberTextBox.Margin = new global::System.Windows.Forms.Padding(10, 10, 0, 0);
            this.partNumberTextBox.Name = "partNumberTextBox";
            this.partNumberTextBox.Size = new global::System.Drawing.Size(196, 39);
            this.partNumberTextBox.TabIndex = 3;
            // 
            // warrantyTextBox
            // 
            this.warrantyTextBox.AutoValidate = global::System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.warrantyTextBox.Caption = "Warranty:";
            this.warrantyTextBox.DataBindings.Add(new global::System.Windows.Forms.Binding("Text", this.productBindingSource, "Warranty", true, global::System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.warrantyTextBox.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.warrantyTextBox.ErrorIconAlignment = global::System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.warrantyTextBox.FormKey = null;
            this.warrantyTextBox.HasPaddingForErrorIcon = true;
            this.warrantyTextBox.Location = new global::System.Drawing.Point(0, 98);
            this.warrantyTextBox.Margin = new global::System.Windows.Forms.Padding(0, 10, 0, 0);
            this.warrantyTextBox.Name = "warrantyTextBox";
            this.warrantyTextBox.Size = new global::System.Drawing.Size(206, 39);
            this.warrantyTextBox.TabIndex = 5;
            // 
            // productBindingSource
            // 
            this.productBindingSource.DataSource = typeof(global::BrariVan.Core.BOM.Inventory.Product);
            // 
            // supportTextBox
            // 
            this.supportTextBox.AutoValidate = global::System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.supportTextBox.Caption = "Support:";
            this.supportTextBox.DataBindings.Add(new global::System.Windows.Forms.Binding("Text", this.productBindingSource, "Support", true, global::System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.supportTextBox.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.supportTextBox.ErrorIconAlignment = global::System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.supportTextBox.FormKey = null;
            this.supportTextBox.HasPaddingForErrorIcon = true;
            this.supportTextBox.Location = new global::System.Drawing.Point(216, 98);
            this.supportTextBox.Margin = new global::System.Windows.Forms.Padding(10, 10, 0, 0);
            this.supportTextBox.Name = "supportTextBox";
            this.supportTextBox.Size = new global::System.Drawing.Size(196, 39);
            this.supportTextBox.TabIndex = 6;
            // 
            // priceTextBox
            // 
            this.priceTextBox.AutoValidate = global::System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.priceTextBox.Caption = "Price:";
            this.priceTextBox.DataBindings.Add(new global::System.Windows.Forms.Binding("Text", this.productBindingSource, "Price", true, global::System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.priceTextBox.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.priceTextBox.ErrorIconAlignment = global::System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.priceTextBox.FormKey = null;
            this.priceTextBox.HasPaddingForErrorIcon = true;
            this.priceTextBox.Location = new global::System.Drawing.Point(422, 98);
            this.priceTextBox.Margin = new global::System.Windows.Forms.Padding(10, 10, 0, 0);
            this.priceTextBox.Name = "priceTextBox";
            this.priceTextBox.Size = new global::System.Drawing.Size(196, 39);
            this.priceTextBox.TabIndex = 7;
            // 
            // contactPersonTextBox
            // 
            this.contactPersonTextBox.AutoValidate = global::System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.contactPersonTextBox.Caption = "Contact Person:";
            this.contactPersonTextBox.DataBindings.Add(new global::System.Windows.Forms.Binding("Text", this.productBindingSource, "Contact", true, global::System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.contactPersonTextBox.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.contactPersonTextBox.ErrorIconAlignment = global::System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.contactPersonTextBox.FormKey = null;
            this.contactPersonTextBox.HasPaddingForErrorIcon = true;
            this.contactPersonTextBox.Location = new global::System.Drawing.Point(216, 147);
            this.contactPersonTextBox.Margin = new global::System.Windows.Forms.Padding(10, 10, 0, 0);
            this.contactPersonTextBox.Name = "contactPersonTextBox";
            this.contactPersonTextBox.Size = new global::System.Drawing.Size(196, 39);
            this.contactPersonTextBox.TabIndex = 9;
            // 
            // vendorComboBox
            // 
            this.vendorComboBox.AutoValidate = global::System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.vendorComboBox.Caption = "Vendor:";
            this.vendorComboBox.DataBindings.Add(new global::System.Windows.Forms.Binding("SelectedItem", this.productBindingSource, "Vendor", true));
            this.vendorComboBox.DataSource = null;
            this.vendorComboBox.DisplayMember = "Name";
            this.vendorComboBox.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.vendorComboBox.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDown;
            this.vendorComboBox.ErrorIconAlignment = global::System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.vendorComboBox.FormKey = null;
            this.vendorComboBox.HasPaddingForErrorIcon = true;
            this.vendorComboBox.IsHyperLink = true;
            this.vendorComboBox.Location = new global::System.Drawing.Point(422, 49);
            this.vendorComboBox.Margin = new global::System.Windows.Forms.Padding(10, 10, 0, 0);
            this.vendorComboBox.Name = "vendorComboBox";
            this.vendorComboBox.Size = new global::System.Drawing.Size(196, 39);
            this.vendorComboBox.TabIndex = 4;
            // 
            // maintenanceVendorComboBox
            // 
            this.maintenanceVendorComboBox.AutoValidate = global::System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.maintenanceVendorComboBox.Caption = "Maintenance Vendor:";
            this.maintenanceVendorComboBox.DataBindings.Add(new global::System.Windows.Forms.Binding("SelectedItem", this.productBindingSource, "MaintenanceVendor", true));
            this.maintenanceVendorComboBox.DataSource = null;
            this.maintenanceVendorComboBox.DisplayMember = "Name";
            this.maintenanceVendorComboBox.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.maintenanceVendorComboBox.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDown;
            this.maintenanceVendorComboBox.ErrorIconAlignment = global::System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.maintenanceVendorComboBox.FormKey = null;
            this.maintenanceVendorComboBox.HasPaddingForErrorIcon = true;
            this.maintenanceVendorComboBox.IsHyperLink = true;
            this.maintenanceVendorComboBox.Location = new global::System.Drawing.Point(0, 147);
            this.maintenanceVendorComboBox.Margin = new global::System.Windows.Forms.Padding(0, 10, 0, 0);
            this.maintenanceVendorComboBox.Name = "maintenanceVendorComboBox";
            this.maintenanceVendorComboBox.Size = new global::System.Drawing.Size(206, 39);
            this.maintenanceVendorComboBox.TabIndex = 8;
            // 
            // commentsLabeledMemo
            // 
            this.commentsLabeledMemo.AcceptsReturn = true;
            this.commentsLabeledMemo.AutoValidate = global::System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.commentsLabeledMemo.Caption = "Comments:";
            this.tableLayoutPanel1.SetColumnSpan(this.commentsLabeledMemo, 3);
            this.commentsLabeledMemo.DataBindings.Add(new global::System.Windows.Forms.Binding("Text", this.productBindingSource, "Comments", true));
            this.commentsLabeledMemo.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.commentsLabeledMemo.ErrorIconAlignment = global::System.Windows.Forms.ErrorIconAlignment.TopRight;
            this.commentsLabeledMemo.FormKey = null;
            this.commentsLabeledMemo.HasPaddingForErrorIcon = true;
            this.commentsLabeledMemo.Location = new global::System.Drawing.Point(0, 196);
            this.commentsLabeledMemo.Margin = new global::System.Windows.Forms.Padding(0, 10, 0, 0);
            this.commentsLabeledMemo.Name = "commentsLabeledMemo";
            this.commentsLabeledMemo.Size = new global::System.Drawing.Size(618, 131);
            this.commentsLabeledMemo.TabIndex = 10;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel1.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel1.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel1.Controls.Add(this.productDescriptionTextBox, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.productTypeComboBox, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.manufacturerTextBox, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.partNumberTextBox, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.warrantyTextBox, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.supportTextBox, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.priceTextBox, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.contactPersonTextBox, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.vendorComboBox, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.maintenanceVendorComboBox, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.commentsLabeledMemo, 0, 4);
            this.tableLayoutPanel1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new global::System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new global::System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new global::System.Drawing.Size(618, 327);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutOrganizer1
            // 
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // MasterItemGeneralPanel
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF((float)(6F), (float)(13F));
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new global::System.Windows.Forms.Padding((int)(2), (int)(2), (int)(2), (int)(2));
            metadataLeaf1.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf1.Id = 178;
            metadataLeaf1.ThisComponent = this.productDescriptionTextBox;
            metadataLeaf2.ComponentName = "BrariVanLabeledComboBox";
            metadataLeaf2.Id = 179;
            metadataLeaf2.ThisComponent = this.productTypeComboBox;
            metadataLeaf3.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf3.Id = 180;
            metadataLeaf3.ThisComponent = this.manufacturerTextBox;
            metadataLeaf4.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf4.Id = 181;
            metadataLeaf4.ThisComponent = this.partNumberTextBox;
            metadataLeaf5.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf5.Id = 183;
            metadataLeaf5.ThisComponent = this.warrantyTextBox;
            metadataLeaf6.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf6.Id = 184;
            metadataLeaf6.ThisComponent = this.supportTextBox;
            metadataLeaf7.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf7.Id = 185;
            metadataLeaf7.ThisComponent = this.priceTextBox;
            metadataLeaf8.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf8.Id = 187;
            metadataLeaf8.ThisComponent = this.contactPersonTextBox;
            metadataLeaf9.ComponentName = "BrariVanLabeledComboBox";
            metadataLeaf9.Id = 182;
            metadataLeaf9.ThisComponent = this.vendorComboBox;
            metadataLeaf10.ComponentName = "BrariVanLabeledComboBox";
            metadataLeaf10.Id = 186;
            metadataLeaf10.ThisComponent = this.maintenanceVendorComboBox;
            metadataLeaf11.ComponentName = "BrariVanLabeledMemo";
            metadataLeaf11.Id = 188;
            metadataLeaf11.ThisComponent = this.commentsLabeledMemo;
            base.MetadataIds.Add(metadataLeaf1);
            base.MetadataIds.Add(metadataLeaf2);
            base.MetadataIds.Add(metadataLeaf3);
            base.MetadataIds.Add(metadataLeaf4);
            base.MetadataIds.Add(metadataLeaf5);
            base.MetadataIds.Add(metadataLeaf6);
            base.MetadataIds.Add(metadataLeaf7);
            base.MetadataIds.Add(metadataLeaf8);
            base.MetadataIds.Add(metadataLeaf9);
            base.MetadataIds.Add(metadataLeaf10);
            base.MetadataIds.Add(metadataLeaf11);
            this.Name = "MasterItemGeneralPanel";
            this.Size = new global::System.Drawing.Size(618, 327);
            this.ConsolidateMetadataIds();
            ((global::System.ComponentModel.ISupportInitialize)(this.productSummaryInfoBindingSource)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.productBindingSource)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private global::BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox productDescriptionTextBox;
        private global::BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox productTypeComboBox;
        private global::BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox manufacturerTextBox;
        private global::BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox partNumberTextBox;
        private global::BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox warrantyTextBox;
        private global::BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox supportTextBox;
        private global::BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox priceTextBox;
        private global::BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox contactPersonTextBox;
        private global::BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox vendorComboBox;
        private global::BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox maintenanceVendorComboBox;
        private global::BrariVan.Application.Framework.WinForms.BrariVanLabeledMemo commentsLabeledMemo;
        private global::System.Windows.Forms.BindingSource productSummaryInfoBindingSource;
        private global::System.Windows.Forms.BindingSource productBindingSource;
        private global::System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private global::BrariVan.Application.Framework.WinForms.TableLayoutOrganizer tableLayoutOrganizer1;
    }
}
