namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    partial class FileInformationPanel
    {

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox capturedFileComboBox;
        private BrariVan.Application.Framework.WinForms.BrariVanMemo fileInformationTextMemo;
        private BrariVan.Application.Framework.WinForms.TableLayoutOrganizer tableLayoutOrganizer1;
        private System.Windows.Forms.BindingSource capturedFileCollectionBindingSource;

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf15 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf16 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this.capturedFileComboBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledComboBox();
            this.fileInformationTextMemo = new BrariVan.Application.Framework.WinForms.BrariVanMemo();
            this.capturedFileCollectionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutOrganizer1 = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.capturedFileCollectionBindingSource)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // capturedFileComboBox
            //
            this.capturedFileComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.capturedFileComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.capturedFileComboBox.Caption = "";
            this.capturedFileComboBox.CausesDirty = false;
            this.capturedFileComboBox.DataSource = null;
            this.capturedFileComboBox.DisplayMember = "FileName";
            this.capturedFileComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.capturedFileComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.capturedFileComboBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.capturedFileComboBox.FormKey = null;
            this.capturedFileComboBox.HasPaddingForErrorIcon = false;
            this.capturedFileComboBox.InheritReadOnly = false;
            this.capturedFileComboBox.Location = new System.Drawing.Point(0, 0);
            this.capturedFileComboBox.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.capturedFileComboBox.Name = "capturedFileComboBox";
            this.capturedFileComboBox.Size = new System.Drawing.Size(372, 36);
            this.capturedFileComboBox.TabIndex = 0;
            // 
            // fileInformationTextMemo
            //
            this.fileInformationTextMemo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.capturedFileCollectionBindingSource, "Data", true));
            this.fileInformationTextMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fileInformationTextMemo.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.fileInformationTextMemo.Location = new System.Drawing.Point(0, 46);
            this.fileInformationTextMemo.Margin = new System.Windows.Forms.Padding(0, 10, 5, 0);
            this.fileInformationTextMemo.Multiline = true;
            this.fileInformationTextMemo.Name = "fileInformationTextMemo";
            this.fileInformationTextMemo.ReadOnly = true;
            this.fileInformationTextMemo.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.fileInformationTextMemo.Size = new System.Drawing.Size(372, 243);
            this.fileInformationTextMemo.TabIndex = 1;
            this.fileInformationTextMemo.WordWrap = false;
            // 
            // capturedFileCollectionBindingSource
            //
            this.capturedFileCollectionBindingSource.DataSource = typeof(BrariVan.Core.BOM.Inventory.CapturedFileCollection);
            // 
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.capturedFileComboBox, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.fileInformationTextMemo, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(377, 289);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutOrganizer1
            // 
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // FileInformationPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MetadataIds.Add(metadataLeaf15);
            this.MetadataIds.Add(metadataLeaf16);
            this.Name = "FileInformationPanel";
            this.Size = new System.Drawing.Size(377, 289);
            // 
            // metadataLeaf15
            // 
            metadataLeaf15.ComponentName = "BrariVanLabeledComboBox";
            metadataLeaf15.Id = 119;
            metadataLeaf15.ThisComponent = this.capturedFileComboBox;
            // 
            // metadataLeaf16
            // 
            metadataLeaf16.ComponentName = "fileInformationTextMemo";
            metadataLeaf16.Id = 120;
            metadataLeaf16.ThisComponent = this.fileInformationTextMemo;
            this.ConsolidateMetadataIds();
            ((System.ComponentModel.ISupportInitialize)(this.capturedFileCollectionBindingSource)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
