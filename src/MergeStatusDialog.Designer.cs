using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    partial class MergeStatusDialog
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer startMergeTimer;
        private System.Windows.Forms.Timer monitorProgressTimer;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ProgressBar mergeProgressBar;
        private BrariVanLabel currentFileLabel;
        private BrariVanLabel filesFoundCountLabel;
        private BrariVanLabel filesMergedCountLabel;
        private TableLayoutOrganizer tableLayoutOrganizer1;
        private DialogButtonBar dialogButtonBar;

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
            this.components = new System.ComponentModel.Container();
            MetadataLeaf helpButtonMetadata = new MetadataLeaf();
            MetadataLeaf cancelButtonMetadata = new MetadataLeaf();
            MetadataLeaf acceptButtonMetadata = new MetadataLeaf();
            MetadataLeaf currentFileLabelMetadata = new MetadataLeaf();
            MetadataLeaf filesFoundCountLabelMetadata = new MetadataLeaf();
            MetadataLeaf filesMergedCountLabelMetadata = new MetadataLeaf();
            MetadataContainer dialogButtonBarMetadata = new MetadataContainer();
            this.currentFileLabel = new BrariVanLabel();
            this.filesFoundCountLabel = new BrariVanLabel();
            this.filesMergedCountLabel = new BrariVanLabel();
            this.dialogButtonBar = new DialogButtonBar();
            this.startMergeTimer = new System.Windows.Forms.Timer(this.components);
            this.monitorProgressTimer = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.mergeProgressBar = new System.Windows.Forms.ProgressBar();
            this.tableLayoutOrganizer1 = new TableLayoutOrganizer(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // currentFileLabel
            // 
            this.currentFileLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.currentFileLabel.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.currentFileLabel, 2);
            this.currentFileLabel.Location = new System.Drawing.Point(0, 0);
            this.currentFileLabel.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.currentFileLabel.Name = "currentFileLabel";
            this.currentFileLabel.Size = new System.Drawing.Size(310, 13);
            this.currentFileLabel.TabIndex = 0;
            // 
            // filesFoundCountLabel
            // 
            this.filesFoundCountLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.filesFoundCountLabel.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.filesFoundCountLabel, 2);
            this.filesFoundCountLabel.Location = new System.Drawing.Point(0, 23);
            this.filesFoundCountLabel.Margin = new System.Windows.Forms.Padding(0, 10, 5, 0);
            this.filesFoundCountLabel.Name = "filesFoundCountLabel";
            this.filesFoundCountLabel.Size = new System.Drawing.Size(310, 13);
            this.filesFoundCountLabel.TabIndex = 1;
            // 
            // filesMergedCountLabel
            // 
            this.filesMergedCountLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.filesMergedCountLabel.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.filesMergedCountLabel, 2);
            this.filesMergedCountLabel.Location = new System.Drawing.Point(0, 46);
            this.filesMergedCountLabel.Margin = new System.Windows.Forms.Padding(0, 10, 5, 0);
            this.filesMergedCountLabel.Name = "filesMergedCountLabel";
            this.filesMergedCountLabel.Size = new System.Drawing.Size(310, 13);
            this.filesMergedCountLabel.TabIndex = 2;
            // 
            // dialogButtonBar
            // 
            this.dialogButtonBar.AutoSize = true;
            this.dialogButtonBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dialogButtonBar.CausesValidation = false;
            this.dialogButtonBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dialogButtonBar.FormDefaultButtons = true;
            this.dialogButtonBar.Location = new System.Drawing.Point(10, 114);
            this.dialogButtonBar.Margin = new System.Windows.Forms.Padding(0);
            helpButtonMetadata.ComponentName = "helpButton";
            helpButtonMetadata.Id = 759;
            cancelButtonMetadata.ComponentName = "cancelButton";
            cancelButtonMetadata.Id = 761;
            acceptButtonMetadata.ComponentName = "acceptButton";
            acceptButtonMetadata.Id = 760;
            this.dialogButtonBar.MetadataIds.Add(helpButtonMetadata);
            this.dialogButtonBar.MetadataIds.Add(cancelButtonMetadata);
            this.dialogButtonBar.MetadataIds.Add(acceptButtonMetadata);
            this.dialogButtonBar.MinimumSize = new System.Drawing.Size(300, 23);
            this.dialogButtonBar.Name = "dialogButtonBar";
            this.dialogButtonBar.Padding = new System.Windows.Forms.Padding(0, 20, 5, 0);
            this.dialogButtonBar.Size = new System.Drawing.Size(315, 43);
            this.dialogButtonBar.TabIndex = 1;
            this.dialogButtonBar.CancelButtonClick += new System.EventHandler(this.cancelCloseButton_Click);
            this.dialogButtonBar.AcceptButtonClick += new System.EventHandler(this.viewLogButton_Click);
            this.dialogButtonBar.HelpButtonClick += new System.EventHandler(this.dialogButtonBar_HelpButtonClick);
            this.dialogButtonBar.ConsolidateMetadataIds();
            // 
            // startMergeTimer
            // 
            this.startMergeTimer.Interval = 50;
            this.startMergeTimer.Tick += new System.EventHandler(this.startMergeTimer_Tick);
            // 
            // monitorProgressTimer
            // 
            this.monitorProgressTimer.Interval = 500;
            this.monitorProgressTimer.Tick += new System.EventHandler(this.monitorProgressTimer_Tick);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.mergeProgressBar, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.currentFileLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.filesFoundCountLabel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.filesMergedCountLabel, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 15);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(315, 104);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // mergeProgressBar
            // 
            this.mergeProgressBar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel1.SetColumnSpan(this.mergeProgressBar, 2);
            this.mergeProgressBar.Location = new System.Drawing.Point(0, 69);
            this.mergeProgressBar.Margin = new System.Windows.Forms.Padding(0, 10, 5, 0);
            this.mergeProgressBar.Name = "mergeProgressBar";
            this.mergeProgressBar.Size = new System.Drawing.Size(310, 23);
            this.mergeProgressBar.Step = 1;
            this.mergeProgressBar.TabIndex = 3;
            // 
            // tableLayoutOrganizer1
            // 
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // MergeStatusDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(330, 167);
            this.ControlBox = false;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.dialogButtonBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.FormMetadataId = 755;
            this.HelpContextId = 2011;
            currentFileLabelMetadata.ComponentName = "currentFileLabel";
            currentFileLabelMetadata.Id = 765;
            currentFileLabelMetadata.ThisComponent = this.currentFileLabel;
            filesFoundCountLabelMetadata.ComponentName = "filesFoundCountLabel";
            filesFoundCountLabelMetadata.Id = 757;
            filesFoundCountLabelMetadata.ThisComponent = this.filesFoundCountLabel;
            filesMergedCountLabelMetadata.ComponentName = "filesMergedCountLabel";
            filesMergedCountLabelMetadata.Id = 758;
            filesMergedCountLabelMetadata.ThisComponent = this.filesMergedCountLabel;
            dialogButtonBarMetadata.ComponentName = "DialogButtonBar";
            dialogButtonBarMetadata.MetadataIds.Add(helpButtonMetadata);
            dialogButtonBarMetadata.MetadataIds.Add(cancelButtonMetadata);
            dialogButtonBarMetadata.MetadataIds.Add(acceptButtonMetadata);
            dialogButtonBarMetadata.ThisComponent = this.dialogButtonBar;
            this.MetadataIds.Add(currentFileLabelMetadata);
            this.MetadataIds.Add(filesFoundCountLabelMetadata);
            this.MetadataIds.Add(filesMergedCountLabelMetadata);
            this.MetadataIds.Add(dialogButtonBarMetadata);
            this.Name = "MergeStatusDialog";
            this.Padding = new System.Windows.Forms.Padding(10, 10, 5, 10);
            this.Text = "MergeStatusDialog";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
