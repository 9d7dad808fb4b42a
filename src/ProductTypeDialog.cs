/*
 * A Windows Forms dialog for editing one ProductType. The constructor stores the object and makes
 * the form read-only unless the user is an administrator or the dialog is creating a new one.
 * BindFormToData points the binding source at that object, so the text box edits its Name, and
 * PostBindFormToData adds a validator that rejects names already used by another cached product
 * type. Accept, Cancel and Help call the base dialog's save, cancel and help routines. Persist
 * hands the object to the inventory service inside the dialog's DBSession, and change
 * notifications are passed on through the inventory module's ProductTypeChanged event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using static BrariVan.Application.Framework.AOM.TDE;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    public partial class ProductTypeDialog : BrariVanDialog
    {
        /// <summary>
        /// Message id shown by the custom validator when the name duplicates another product type.
        /// </summary>
        private const int ProductTypeNameNotUniqueErrorMessageId = 1412;
        private ProductType _productType;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private BrariVanLabeledTextBox productTypeTextBox;
        private BrariVanLabel descriptionLabel;
        private DialogButtonBar dialogButtonBar;
        private TableLayoutOrganizer tableLayoutOrganizer1;
        private System.Windows.Forms.BindingSource productTypeBindingSource;

        public ProductTypeDialog(ProductType productType, EditableObjectChangeType editableObjectChangeType) : base(productType, editableObjectChangeType)
        {
            InitializeComponent();
            this._productType = productType;
            // Non-administrators can fill in a new product type but can only view existing ones.
            bool canEdit = Security.IsAdministrator() || editableObjectChangeType == EditableObjectChangeType.CreateNew;
            this.ReadOnly = !canEdit;
        }

        protected override BrariVan.Framework.ErrorHandling.ErrorCode SaveErrorCode
        {
            get { return InventoryModuleErrorCode.SaveProductType; }
        }

        protected override BrariVan.Framework.ErrorHandling.ErrorCode CloseErrorCode
        {
            get { return InventoryModuleErrorCode.CloseProductType; }
        }
        protected override void BindFormToData()
        {
            base.BindFormToData();
            // Replaces the design-time type with the live object; the Name binding uses
            // OnValidation, so Name is written when the text box validates, not on each keystroke.
            productTypeBindingSource.DataSource = _productType;
        }

        protected override void PostBindFormToData()
        {
            base.PostBindFormToData();
            ValidatorManager.RegisterCustomValidator(this, productTypeTextBox, ProductTypeNameNotUniqueErrorMessageId, new CustomValidator.ValidatingEventHandler(this.productTypeValidator_Validating));
        }

        private void productTypeValidator_Validating(object sender, ValidatingCancelEventArgs e)
        {
            // The name must differ from the names of the other product types.
            foreach (ProductTypeInfo productTypeInfo in Administration.AdministrationAddIn.Instance.DataCache.ProductTypeInfos)
            {
                // The Id check skips the product type being edited, so it can be saved under its
                // own name. Only the typed text is trimmed: " hardware " matches a cached
                // "Hardware" with a different Id.
                if (productTypeInfo.Id != _productType.Id && string.Equals(productTypeInfo.Name, productTypeTextBox.Text.Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    e.ValidationStatus = ControlValidationStatus.Error;
                    // One match is enough; if nothing matches, the status is left unchanged.
                    return;
                }
            }
        }

        private void dialogButtonBar_AcceptButtonClick(object sender, EventArgs e)
        {
            SaveAndClose();
        }

        private void dialogButtonBar_CancelButtonClick(object sender, EventArgs e)
        {
            CancelAndClose();
        }

        private void dialogButtonBar_HelpButtonClick(object sender, EventArgs e)
        {
            Help();
        }

        public override void NotifyEditableObjectChanged(EditableObjectChangeType editableObjectChangeType)
        {
            base.NotifyEditableObjectChanged(editableObjectChangeType);
            // After the base handling, the edited object and the kind of change are sent to the
            // module's ProductTypeChanged event.
            ProductTypeChangeEventArgs args = new ProductTypeChangeEventArgs(this._productType, editableObjectChangeType);
            ((InventoryAddIn)InventoryAddIn.Instance).InventoryModule.Events.ProductTypeChanged(this, args);
        }

        public override void Persist()
        {
            // The base work runs first, then the service persists the product type within the same
            // DBSession.
            base.Persist();
            ((InventoryAddIn)InventoryAddIn.Instance).InventoryModule.Service.PersistProductType(this.DBSession, this._productType);
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the binding source and the layout organizer created in
            // InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the description label sits in row 0, which takes the spare height,
        /// the text box in row 1, and the button bar docked at the bottom.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf4 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf5 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer1 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            this.productTypeTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.productTypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.descriptionLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.dialogButtonBar = new BrariVan.Application.Framework.WinForms.DialogButtonBar();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutOrganizer1 = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.productTypeBindingSource)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // productTypeTextBox
            // 
            this.productTypeTextBox.Caption = "Product Type:";
            this.productTypeTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.productTypeBindingSource, "Name", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.productTypeTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.productTypeTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.productTypeTextBox.FormKey = null;
            this.productTypeTextBox.HasPaddingForErrorIcon = true;
            this.productTypeTextBox.Location = new System.Drawing.Point(0, 55);
            this.productTypeTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.productTypeTextBox.Name = "productTypeTextBox";
            this.productTypeTextBox.Size = new System.Drawing.Size(327, 35);
            this.productTypeTextBox.TabIndex = 1;
            // 
            // productTypeBindingSource
            // 
            this.productTypeBindingSource.DataSource = typeof(BrariVan.Core.BOM.Inventory.ProductType);
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
                        | System.Windows.Forms.AnchorStyles.Right;
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.IsRequired = false;
            this.descriptionLabel.Location = new System.Drawing.Point(0, 0);
            this.descriptionLabel.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(322, 39);
            this.descriptionLabel.TabIndex = 0;
            this.descriptionLabel.Text = "Product types serve to group components into categories such as Software, Suppli" +
                "es, Hardware, etc. Specify the top-level product typically used by your organizat" +
                "ion.";
            // 
            // dialogButtonBar
            // 
            this.dialogButtonBar.AcceptResult = System.Windows.Forms.DialogResult.OK;
            this.dialogButtonBar.AutoSize = true;
            this.dialogButtonBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dialogButtonBar.CancelResult = System.Windows.Forms.DialogResult.Cancel;
            this.dialogButtonBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dialogButtonBar.FormDefaultButtons = true;
            this.dialogButtonBar.Location = new System.Drawing.Point(10, 100);
            this.dialogButtonBar.Margin = new System.Windows.Forms.Padding(0);
            metadataLeaf1.ComponentName = "helpButton";
            metadataLeaf1.Id = 891;
            metadataLeaf2.ComponentName = "cancelButton";
            metadataLeaf2.Id = 893;
            metadataLeaf3.ComponentName = "acceptButton";
            metadataLeaf3.Id = 892;
            this.dialogButtonBar.MetadataIds.Add(metadataLeaf1);
            this.dialogButtonBar.MetadataIds.Add(metadataLeaf2);
            this.dialogButtonBar.MetadataIds.Add(metadataLeaf3);
            this.dialogButtonBar.MinimumSize = new System.Drawing.Size(300, 23);
            this.dialogButtonBar.Name = "dialogButtonBar";
            this.dialogButtonBar.Padding = new System.Windows.Forms.Padding(0, 20, 5, 0);
            this.dialogButtonBar.Size = new System.Drawing.Size(327, 43);
            this.dialogButtonBar.TabIndex = 1;
            this.dialogButtonBar.HelpButtonClick += new System.EventHandler(this.dialogButtonBar_HelpButtonClick);
            this.dialogButtonBar.AcceptButtonClick += new System.EventHandler(this.dialogButtonBar_AcceptButtonClick);
            this.dialogButtonBar.CancelButtonClick += new System.EventHandler(this.dialogButtonBar_CancelButtonClick);
            this.dialogButtonBar.ConsolidateMetadataIds();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.productTypeTextBox, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.descriptionLabel, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 15);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(327, 90);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutOrganizer1
            // 
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // ProductTypeDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(342, 153);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.dialogButtonBar);
            this.FormMetadataId = 888;
            this.HelpContextId = 1079;
            metadataLeaf4.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf4.Id = 890;
            metadataLeaf4.ThisComponent = this.productTypeTextBox;
            metadataLeaf5.ComponentName = "descriptionLabel";
            metadataLeaf5.Id = 889;
            metadataLeaf5.ThisComponent = this.descriptionLabel;
            metadataContainer1.ComponentName = "DialogButtonBar";
            metadataContainer1.MetadataIds.Add(metadataLeaf1);
            metadataContainer1.MetadataIds.Add(metadataLeaf2);
            metadataContainer1.MetadataIds.Add(metadataLeaf3);
            metadataContainer1.ThisComponent = this.dialogButtonBar;
            this.MetadataIds.Add(metadataLeaf4);
            this.MetadataIds.Add(metadataLeaf5);
            this.MetadataIds.Add(metadataContainer1);
            this.MinimumSize = new System.Drawing.Size(340, 180);
            this.Name = "ProductTypeDialog";
            this.Padding = new System.Windows.Forms.Padding(10, 10, 5, 10);
            this.Text = "Product Type";
            ((System.ComponentModel.ISupportInitialize)(this.productTypeBindingSource)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
