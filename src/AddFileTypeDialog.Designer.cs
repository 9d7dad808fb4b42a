using System.ComponentModel;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    partial class AddFileTypeDialog
    {
        private IContainer components = null;
        private TableLayoutPanel tableLayoutPanel;
        private BrariVanLabeledTextBox _fileTypeBrariVanLabeledTextBox;
        private FlowLayoutPanel ButtonflowLayoutPanel;
        private BrariVanButton _okBrariVanButton;
        private BrariVanButton _cancelBrariVanButton;
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        private void InitializeComponent()
        {
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this._fileTypeBrariVanLabeledTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this._okBrariVanButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this._cancelBrariVanButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.ButtonflowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutPanel.SuspendLayout();
            this.ButtonflowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _fileTypeBrariVanLabeledTextBox
            // 
            this._fileTypeBrariVanLabeledTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._fileTypeBrariVanLabeledTextBox.Caption = "Enter the new file type:";
            this._fileTypeBrariVanLabeledTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this._fileTypeBrariVanLabeledTextBox.FormKey = null;
            this._fileTypeBrariVanLabeledTextBox.HasPaddingForErrorIcon = true;
            this._fileTypeBrariVanLabeledTextBox.Location = new System.Drawing.Point(0, 0);
            this._fileTypeBrariVanLabeledTextBox.Margin = new System.Windows.Forms.Padding(0);
            this._fileTypeBrariVanLabeledTextBox.Name = "_fileTypeBrariVanLabeledTextBox";
            this._fileTypeBrariVanLabeledTextBox.Size = new System.Drawing.Size(246, 41);
            this._fileTypeBrariVanLabeledTextBox.TabIndex = 0;
            // 
            // _okBrariVanButton
            // 
            this._okBrariVanButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._okBrariVanButton.Location = new System.Drawing.Point(86, 10);
            this._okBrariVanButton.Margin = new System.Windows.Forms.Padding(0, 10, 10, 0);
            this._okBrariVanButton.Name = "_okBrariVanButton";
            this._okBrariVanButton.Size = new System.Drawing.Size(75, 23);
            this._okBrariVanButton.TabIndex = 1;
            this._okBrariVanButton.Text = "&Ok";
            this._okBrariVanButton.UseVisualStyleBackColor = true;
            this._okBrariVanButton.Click += new System.EventHandler(this.okBrariVanButton_Click);
            // 
            // _cancelBrariVanButton
            // 
            this._cancelBrariVanButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._cancelBrariVanButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._cancelBrariVanButton.Location = new System.Drawing.Point(171, 10);
            this._cancelBrariVanButton.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this._cancelBrariVanButton.Name = "_cancelBrariVanButton";
            this._cancelBrariVanButton.Size = new System.Drawing.Size(75, 23);
            this._cancelBrariVanButton.TabIndex = 2;
            this._cancelBrariVanButton.Text = "&Cancel";
            this._cancelBrariVanButton.UseVisualStyleBackColor = true;
            this._cancelBrariVanButton.Click += new System.EventHandler(this.cancelBrariVanButton_Click);
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.Controls.Add(this._fileTypeBrariVanLabeledTextBox, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.ButtonflowLayoutPanel, 0, 1);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(10, 10);
            this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 2;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.Size = new System.Drawing.Size(246, 80);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // ButtonflowLayoutPanel
            // 
            this.ButtonflowLayoutPanel.Controls.Add(this._cancelBrariVanButton);
            this.ButtonflowLayoutPanel.Controls.Add(this._okBrariVanButton);
            this.ButtonflowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ButtonflowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.ButtonflowLayoutPanel.Location = new System.Drawing.Point(0, 41);
            this.ButtonflowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.ButtonflowLayoutPanel.Name = "ButtonflowLayoutPanel";
            this.ButtonflowLayoutPanel.Size = new System.Drawing.Size(246, 39);
            this.ButtonflowLayoutPanel.TabIndex = 1;
            // 
            // AddFileTypeDialog
            // 
            this.AcceptButton = this._okBrariVanButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._cancelBrariVanButton;
            this.ClientSize = new System.Drawing.Size(266, 100);
            this.Controls.Add(this.tableLayoutPanel);
            this.Font = new System.Drawing.Font("Tahoma", 8F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.FormMetadataId = 1611;
            metadataLeaf1.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf1.Id = 1612;
            metadataLeaf1.ThisComponent = this._fileTypeBrariVanLabeledTextBox;
            metadataLeaf2.ComponentName = "_cancelBrariVanButton";
            metadataLeaf2.Id = 3151;
            metadataLeaf2.ThisComponent = this._cancelBrariVanButton;
            metadataLeaf3.ComponentName = "_okBrariVanButton";
            metadataLeaf3.Id = 3150;
            metadataLeaf3.ThisComponent = this._okBrariVanButton;
            this.MetadataIds.Add(metadataLeaf1);
            this.MetadataIds.Add(metadataLeaf2);
            this.MetadataIds.Add(metadataLeaf3);
            this.Name = "AddFileTypeDialog";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Text = "Add File Type";
            this.tableLayoutPanel.ResumeLayout(false);
            this.ButtonflowLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
