namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    partial class MergeLogViewer
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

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
            BrariVan.Application.Framework.WinForms.MetadataLeaf helpButtonMetadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf cancelButtonMetadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf acceptButtonMetadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf mergeLogMemoMetadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer DialogButtonBarMetadataContainer1 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            this.mergeLogMemo = new BrariVan.Application.Framework.WinForms.BrariVanRichTextBox();
            this.dialogButtonBar1 = new BrariVan.Application.Framework.WinForms.DialogButtonBar();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutOrganizer1 = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mergeLogMemo
            // 
            this.mergeLogMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mergeLogMemo.Location = new System.Drawing.Point(0, 0);
            this.mergeLogMemo.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.mergeLogMemo.Name = "mergeLogMemo";
            this.mergeLogMemo.ReadOnly = true;
            this.mergeLogMemo.Size = new System.Drawing.Size(394, 225);
            this.mergeLogMemo.TabIndex = 0;
            this.mergeLogMemo.Text = "";
            // 
            // dialogButtonBar1
            // 
            this.dialogButtonBar1.AutoSize = true;
            this.dialogButtonBar1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dialogButtonBar1.CancelResult = System.Windows.Forms.DialogResult.Cancel;
            this.dialogButtonBar1.CausesValidation = false;
            this.dialogButtonBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dialogButtonBar1.FormDefaultButtons = true;
            this.dialogButtonBar1.Location = new System.Drawing.Point(10, 235);
            this.dialogButtonBar1.Margin = new System.Windows.Forms.Padding(0);
            this.dialogButtonBar1.MaximumSize = new System.Drawing.Size(99999, 43);
            helpButtonMetadataLeaf2.ComponentName = "helpButton";
            helpButtonMetadataLeaf2.Id = 764;
            cancelButtonMetadataLeaf2.ComponentName = "cancelButton";
            cancelButtonMetadataLeaf2.Id = 754;
            acceptButtonMetadataLeaf1.ComponentName = "acceptButton";
            acceptButtonMetadataLeaf1.Id = -1;
            this.dialogButtonBar1.MetadataIds.Add( helpButtonMetadataLeaf2 );
            this.dialogButtonBar1.MetadataIds.Add( cancelButtonMetadataLeaf2 );
            this.dialogButtonBar1.MetadataIds.Add( acceptButtonMetadataLeaf1 );
            this.dialogButtonBar1.MinimumSize = new System.Drawing.Size(300, 23);
            this.dialogButtonBar1.Name = "dialogButtonBar1";
            this.dialogButtonBar1.Padding = new System.Windows.Forms.Padding(0, 20, 5, 0);
            this.dialogButtonBar1.Size = new System.Drawing.Size(404, 43);
            this.dialogButtonBar1.TabIndex = 1;
            this.dialogButtonBar1.HelpButtonClick += new System.EventHandler(this.dialogButtonBar1_HelpButtonClick);
            this.dialogButtonBar1.ConsolidateMetadataIds();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F) );
            this.tableLayoutPanel1.Controls.Add(this.mergeLogMemo, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 15);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add( new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F) );
            this.tableLayoutPanel1.Size = new System.Drawing.Size(404, 225);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutOrganizer1
            // 
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)( ((object)(BrariVan.Application.TechnicianClient.AddIn.Inventory.Properties.Resources.asset_copy))));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Text = "toolStripButton1";
            // 
            // MergeLogViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(419, 288);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.dialogButtonBar1);
            this.FormMetadataId = 751;
            this.HelpContextId = 2011;
            mergeLogMemoMetadataLeaf1.ComponentName = "mergeLogMemo";
            mergeLogMemoMetadataLeaf1.Id = 752;
            mergeLogMemoMetadataLeaf1.ThisComponent = this.mergeLogMemo;
            this.MetadataIds.Add( mergeLogMemoMetadataLeaf1 );
            DialogButtonBarMetadataContainer1.ComponentName = "DialogButtonBar";
            DialogButtonBarMetadataContainer1.MetadataIds.Add( helpButtonMetadataLeaf2 );
            DialogButtonBarMetadataContainer1.MetadataIds.Add( cancelButtonMetadataLeaf2 );
            DialogButtonBarMetadataContainer1.MetadataIds.Add( acceptButtonMetadataLeaf1 );
            DialogButtonBarMetadataContainer1.ThisComponent = this.dialogButtonBar1;
            this.MetadataIds.Add( DialogButtonBarMetadataContainer1 );
            this.MinimumSize = new System.Drawing.Size(427, 322);
            this.Name = "MergeLogViewer";
            this.Padding = new System.Windows.Forms.Padding(10, 10, 5, 10);
            this.Text = "MergeLogViewer";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private BrariVan.Application.Framework.WinForms.DialogButtonBar dialogButtonBar1;
        private BrariVan.Application.Framework.WinForms.TableLayoutOrganizer tableLayoutOrganizer1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private BrariVan.Application.Framework.WinForms.BrariVanRichTextBox mergeLogMemo;
    }
}
