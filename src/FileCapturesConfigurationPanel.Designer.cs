using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Business.Inventory;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// Component which lays out and manages the ui for File Captures confiugration.
    /// </summary>
    partial class FileCapturesConfigurationPanel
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
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf4 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf5 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf6 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf7 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf8 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf9 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf10 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf11 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf12 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf13 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf14 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf15 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf16 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this._captureDescBrariVanLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this._enableFileCapturesBrariVanCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
            this.fileCapturesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._configurationDescBrariVanLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this._fileCaptureBrariVanGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
            this.fileCaptureTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._fileNumber10BrariVanLabeledTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this._fileNumber9BrariVanLabeledTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this._fileNumber8BrariVanLabeledTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this._fileNumber7BrariVanLabeledTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this._fileNumber1BrariVanLabeledTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this._fileCaptureTimeoutBrariVanLabeledNumericUpDown = new BrariVan.Application.Framework.WinForms.BrariVanLabeledNumericUpDown();
            this._fileNumber2BrariVanLabeledTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this._fileNumber3BrariVanLabeledTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this._fileNumber4BrariVanLabeledTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this._fileNumber5BrariVanLabeledTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this._fileNumber6BrariVanLabeledTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this._secondsBrariVanLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.baseTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutOrganizer = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.fileCapturesBindingSource)).BeginInit();
            this._fileCaptureBrariVanGroupBox.SuspendLayout();
            this.fileCaptureTableLayoutPanel.SuspendLayout();
            this.baseTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _captureDescBrariVanLabel
            // 
            this._captureDescBrariVanLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this._captureDescBrariVanLabel.AutoSize = true;
            this._captureDescBrariVanLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._captureDescBrariVanLabel.IsRequired = false;
            this._captureDescBrariVanLabel.Location = new System.Drawing.Point(0, 0);
            this._captureDescBrariVanLabel.Margin = new System.Windows.Forms.Padding(0);
            this._captureDescBrariVanLabel.Name = "_captureDescBrariVanLabel";
            this._captureDescBrariVanLabel.Size = new System.Drawing.Size(405, 13);
            this._captureDescBrariVanLabel.TabIndex = 0;
            this._captureDescBrariVanLabel.Text = "The audit process can capture the contents of up to 10 files or file outputs.";
            // 
            // _enableFileCapturesBrariVanCheckBox
            // 
            this._enableFileCapturesBrariVanCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this._enableFileCapturesBrariVanCheckBox.AutoSize = true;
            this._enableFileCapturesBrariVanCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.fileCapturesBindingSource, "Capture", true));
            this._enableFileCapturesBrariVanCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._enableFileCapturesBrariVanCheckBox.Location = new System.Drawing.Point(0, 23);
            this._enableFileCapturesBrariVanCheckBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this._enableFileCapturesBrariVanCheckBox.Name = "_enableFileCapturesBrariVanCheckBox";
            this._enableFileCapturesBrariVanCheckBox.Size = new System.Drawing.Size(405, 17);
            this._enableFileCapturesBrariVanCheckBox.TabIndex = 1;
            this._enableFileCapturesBrariVanCheckBox.Text = "Enable file captures";
            this._enableFileCapturesBrariVanCheckBox.UseVisualStyleBackColor = true;
            // 
            // fileCapturesBindingSource
            // 
            this.fileCapturesBindingSource.DataSource = typeof(BrariVan.Business.Inventory.FileCapturesConfiguration);
            // 
            // _configurationDescBrariVanLabel
            // 
            this._configurationDescBrariVanLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this._configurationDescBrariVanLabel.AutoSize = true;
            this._configurationDescBrariVanLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._configurationDescBrariVanLabel.IsRequired = false;
            this._configurationDescBrariVanLabel.Location = new System.Drawing.Point(0, 50);
            this._configurationDescBrariVanLabel.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this._configurationDescBrariVanLabel.Name = "_configurationDescBrariVanLabel";
            this._configurationDescBrariVanLabel.Size = new System.Drawing.Size(405, 39);
            this._configurationDescBrariVanLabel.TabIndex = 2;
            this._configurationDescBrariVanLabel.Text = "Note: this configuration is shared by both the Windows and Macintosh audits. To s" +
                "pecify a Machintosh file capture, prefix the filename with \"MAC\". For example \"M" +
                "AC:/etc/passwd\".";
            // 
            // _fileCaptureBrariVanGroupBox
            // 
            this._fileCaptureBrariVanGroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._fileCaptureBrariVanGroupBox.Controls.Add(this.fileCaptureTableLayoutPanel);
            this._fileCaptureBrariVanGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this._fileCaptureBrariVanGroupBox.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._fileCaptureBrariVanGroupBox.Location = new System.Drawing.Point(0, 99);
            this._fileCaptureBrariVanGroupBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this._fileCaptureBrariVanGroupBox.Name = "_fileCaptureBrariVanGroupBox";
            this._fileCaptureBrariVanGroupBox.Padding = new System.Windows.Forms.Padding(10);
            this._fileCaptureBrariVanGroupBox.Size = new System.Drawing.Size(405, 447);
            this._fileCaptureBrariVanGroupBox.TabIndex = 3;
            this._fileCaptureBrariVanGroupBox.TabStop = false;
            this._fileCaptureBrariVanGroupBox.Text = "Files to Capture during Audit";
            // 
            // fileCaptureTableLayoutPanel
            // 
            this.fileCaptureTableLayoutPanel.AutoSize = true;
            this.fileCaptureTableLayoutPanel.ColumnCount = 2;
            this.fileCaptureTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.fileCaptureTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.fileCaptureTableLayoutPanel.Controls.Add(this._fileNumber10BrariVanLabeledTextBox, 0, 10);
            this.fileCaptureTableLayoutPanel.Controls.Add(this._fileNumber9BrariVanLabeledTextBox, 0, 9);
            this.fileCaptureTableLayoutPanel.Controls.Add(this._fileNumber8BrariVanLabeledTextBox, 0, 8);
            this.fileCaptureTableLayoutPanel.Controls.Add(this._fileNumber7BrariVanLabeledTextBox, 0, 7);
            this.fileCaptureTableLayoutPanel.Controls.Add(this._fileNumber1BrariVanLabeledTextBox, 0, 1);
            this.fileCaptureTableLayoutPanel.Controls.Add(this._fileNumber2BrariVanLabeledTextBox, 0, 2);
            this.fileCaptureTableLayoutPanel.Controls.Add(this._fileNumber3BrariVanLabeledTextBox, 0, 3);
            this.fileCaptureTableLayoutPanel.Controls.Add(this._fileNumber4BrariVanLabeledTextBox, 0, 4);
            this.fileCaptureTableLayoutPanel.Controls.Add(this._fileNumber5BrariVanLabeledTextBox, 0, 5);
            this.fileCaptureTableLayoutPanel.Controls.Add(this._fileNumber6BrariVanLabeledTextBox, 0, 6);
            this.fileCaptureTableLayoutPanel.Controls.Add(this._secondsBrariVanLabel, 1, 0);
            this.fileCaptureTableLayoutPanel.Controls.Add(this._fileCaptureTimeoutBrariVanLabeledNumericUpDown, 0, 0);
            this.fileCaptureTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fileCaptureTableLayoutPanel.Location = new System.Drawing.Point(10, 23);
            this.fileCaptureTableLayoutPanel.Name = "fileCaptureTableLayoutPanel";
            this.fileCaptureTableLayoutPanel.RowCount = 11;
            this.fileCaptureTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.fileCaptureTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.fileCaptureTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.fileCaptureTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.fileCaptureTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.fileCaptureTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.fileCaptureTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.fileCaptureTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.fileCaptureTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.fileCaptureTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.fileCaptureTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.fileCaptureTableLayoutPanel.Size = new System.Drawing.Size(385, 414);
            this.fileCaptureTableLayoutPanel.TabIndex = 0;
            // 
            // _fileNumber10BrariVanLabeledTextBox
            // 
            this._fileNumber10BrariVanLabeledTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this._fileNumber10BrariVanLabeledTextBox.Caption = "File # 10:";
            this.fileCaptureTableLayoutPanel.SetColumnSpan(this._fileNumber10BrariVanLabeledTextBox, 2);
            this._fileNumber10BrariVanLabeledTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.fileCapturesBindingSource, "File10", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this._fileNumber10BrariVanLabeledTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this._fileNumber10BrariVanLabeledTextBox.FormKey = null;
            this._fileNumber10BrariVanLabeledTextBox.HasPaddingForErrorIcon = true;
            this._fileNumber10BrariVanLabeledTextBox.Location = new System.Drawing.Point(0, 378);
            this._fileNumber10BrariVanLabeledTextBox.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this._fileNumber10BrariVanLabeledTextBox.Name = "_fileNumber10BrariVanLabeledTextBox";
            this._fileNumber10BrariVanLabeledTextBox.Size = new System.Drawing.Size(385, 35);
            this._fileNumber10BrariVanLabeledTextBox.TabIndex = 15;
            // 
            // _fileNumber9BrariVanLabeledTextBox
            // 
            this._fileNumber9BrariVanLabeledTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this._fileNumber9BrariVanLabeledTextBox.Caption = "File # 9:";
            this.fileCaptureTableLayoutPanel.SetColumnSpan(this._fileNumber9BrariVanLabeledTextBox, 2);
            this._fileNumber9BrariVanLabeledTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.fileCapturesBindingSource, "File9", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this._fileNumber9BrariVanLabeledTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this._fileNumber9BrariVanLabeledTextBox.FormKey = null;
            this._fileNumber9BrariVanLabeledTextBox.HasPaddingForErrorIcon = true;
            this._fileNumber9BrariVanLabeledTextBox.Location = new System.Drawing.Point(0, 341);
            this._fileNumber9BrariVanLabeledTextBox.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this._fileNumber9BrariVanLabeledTextBox.Name = "_fileNumber9BrariVanLabeledTextBox";
            this._fileNumber9BrariVanLabeledTextBox.Size = new System.Drawing.Size(385, 35);
            this._fileNumber9BrariVanLabeledTextBox.TabIndex = 14;
            // 
            // _fileNumber8BrariVanLabeledTextBox
            // 
            this._fileNumber8BrariVanLabeledTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this._fileNumber8BrariVanLabeledTextBox.Caption = "File # 8:";
            this.fileCaptureTableLayoutPanel.SetColumnSpan(this._fileNumber8BrariVanLabeledTextBox, 2);
            this._fileNumber8BrariVanLabeledTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.fileCapturesBindingSource, "File8", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this._fileNumber8BrariVanLabeledTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this._fileNumber8BrariVanLabeledTextBox.FormKey = null;
            this._fileNumber8BrariVanLabeledTextBox.HasPaddingForErrorIcon = true;
            this._fileNumber8BrariVanLabeledTextBox.Location = new System.Drawing.Point(0, 304);
            this._fileNumber8BrariVanLabeledTextBox.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this._fileNumber8BrariVanLabeledTextBox.Name = "_fileNumber8BrariVanLabeledTextBox";
            this._fileNumber8BrariVanLabeledTextBox.Size = new System.Drawing.Size(385, 35);
            this._fileNumber8BrariVanLabeledTextBox.TabIndex = 3;
            // 
            // _fileNumber7BrariVanLabeledTextBox
            // 
            this._fileNumber7BrariVanLabeledTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this._fileNumber7BrariVanLabeledTextBox.Caption = "File # 7:";
            this.fileCaptureTableLayoutPanel.SetColumnSpan(this._fileNumber7BrariVanLabeledTextBox, 2);
            this._fileNumber7BrariVanLabeledTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.fileCapturesBindingSource, "File7", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this._fileNumber7BrariVanLabeledTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this._fileNumber7BrariVanLabeledTextBox.FormKey = null;
            this._fileNumber7BrariVanLabeledTextBox.HasPaddingForErrorIcon = true;
            this._fileNumber7BrariVanLabeledTextBox.Location = new System.Drawing.Point(0, 267);
            this._fileNumber7BrariVanLabeledTextBox.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this._fileNumber7BrariVanLabeledTextBox.Name = "_fileNumber7BrariVanLabeledTextBox";
            this._fileNumber7BrariVanLabeledTextBox.Size = new System.Drawing.Size(385, 35);
            this._fileNumber7BrariVanLabeledTextBox.TabIndex = 1;
            // 
            // _fileNumber1BrariVanLabeledTextBox
            // 
            this._fileNumber1BrariVanLabeledTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this._fileNumber1BrariVanLabeledTextBox.Caption = "File # 1:";
            this.fileCaptureTableLayoutPanel.SetColumnSpan(this._fileNumber1BrariVanLabeledTextBox, 2);
            this._fileNumber1BrariVanLabeledTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.fileCapturesBindingSource, "File1", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this._fileNumber1BrariVanLabeledTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this._fileNumber1BrariVanLabeledTextBox.FormKey = null;
            this._fileNumber1BrariVanLabeledTextBox.HasPaddingForErrorIcon = true;
            this._fileNumber1BrariVanLabeledTextBox.Location = new System.Drawing.Point(0, 45);
            this._fileNumber1BrariVanLabeledTextBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this._fileNumber1BrariVanLabeledTextBox.Name = "_fileNumber1BrariVanLabeledTextBox";
            this._fileNumber1BrariVanLabeledTextBox.Size = new System.Drawing.Size(385, 35);
            this._fileNumber1BrariVanLabeledTextBox.TabIndex = 6;
            // 
            // _fileNumber2BrariVanLabeledTextBox
            // 
            this._fileNumber2BrariVanLabeledTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this._fileNumber2BrariVanLabeledTextBox.Caption = "File # 2:";
            this.fileCaptureTableLayoutPanel.SetColumnSpan(this._fileNumber2BrariVanLabeledTextBox, 2);
            this._fileNumber2BrariVanLabeledTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.fileCapturesBindingSource, "File2", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this._fileNumber2BrariVanLabeledTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this._fileNumber2BrariVanLabeledTextBox.FormKey = null;
            this._fileNumber2BrariVanLabeledTextBox.HasPaddingForErrorIcon = true;
            this._fileNumber2BrariVanLabeledTextBox.Location = new System.Drawing.Point(0, 82);
            this._fileNumber2BrariVanLabeledTextBox.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this._fileNumber2BrariVanLabeledTextBox.Name = "_fileNumber2BrariVanLabeledTextBox";
            this._fileNumber2BrariVanLabeledTextBox.Size = new System.Drawing.Size(385, 35);
            this._fileNumber2BrariVanLabeledTextBox.TabIndex = 7;
            // 
            // _fileNumber3BrariVanLabeledTextBox
            // 
            this._fileNumber3BrariVanLabeledTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this._fileNumber3BrariVanLabeledTextBox.Caption = "File # 3:";
            this.fileCaptureTableLayoutPanel.SetColumnSpan(this._fileNumber3BrariVanLabeledTextBox, 2);
            this._fileNumber3BrariVanLabeledTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.fileCapturesBindingSource, "File3", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this._fileNumber3BrariVanLabeledTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this._fileNumber3BrariVanLabeledTextBox.FormKey = null;
            this._fileNumber3BrariVanLabeledTextBox.HasPaddingForErrorIcon = true;
            this._fileNumber3BrariVanLabeledTextBox.Location = new System.Drawing.Point(0, 119);
            this._fileNumber3BrariVanLabeledTextBox.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this._fileNumber3BrariVanLabeledTextBox.Name = "_fileNumber3BrariVanLabeledTextBox";
            this._fileNumber3BrariVanLabeledTextBox.Size = new System.Drawing.Size(385, 35);
            this._fileNumber3BrariVanLabeledTextBox.TabIndex = 8;
            // 
            // _fileNumber4BrariVanLabeledTextBox
            // 
            this._fileNumber4BrariVanLabeledTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this._fileNumber4BrariVanLabeledTextBox.Caption = "File # 4:";
            this.fileCaptureTableLayoutPanel.SetColumnSpan(this._fileNumber4BrariVanLabeledTextBox, 2);
            this._fileNumber4BrariVanLabeledTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.fileCapturesBindingSource, "File4", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this._fileNumber4BrariVanLabeledTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this._fileNumber4BrariVanLabeledTextBox.FormKey = null;
            this._fileNumber4BrariVanLabeledTextBox.HasPaddingForErrorIcon = true;
            this._fileNumber4BrariVanLabeledTextBox.Location = new System.Drawing.Point(0, 156);
            this._fileNumber4BrariVanLabeledTextBox.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this._fileNumber4BrariVanLabeledTextBox.Name = "_fileNumber4BrariVanLabeledTextBox";
            this._fileNumber4BrariVanLabeledTextBox.Size = new System.Drawing.Size(385, 35);
            this._fileNumber4BrariVanLabeledTextBox.TabIndex = 9;
            // 
            // _fileNumber5BrariVanLabeledTextBox
            // 
            this._fileNumber5BrariVanLabeledTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this._fileNumber5BrariVanLabeledTextBox.Caption = "File # 5:";
            this.fileCaptureTableLayoutPanel.SetColumnSpan(this._fileNumber5BrariVanLabeledTextBox, 2);
            this._fileNumber5BrariVanLabeledTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.fileCapturesBindingSource, "File5", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this._fileNumber5BrariVanLabeledTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this._fileNumber5BrariVanLabeledTextBox.FormKey = null;
            this._fileNumber5BrariVanLabeledTextBox.HasPaddingForErrorIcon = true;
            this._fileNumber5BrariVanLabeledTextBox.Location = new System.Drawing.Point(0, 193);
            this._fileNumber5BrariVanLabeledTextBox.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this._fileNumber5BrariVanLabeledTextBox.Name = "_fileNumber5BrariVanLabeledTextBox";
            this._fileNumber5BrariVanLabeledTextBox.Size = new System.Drawing.Size(385, 35);
            this._fileNumber5BrariVanLabeledTextBox.TabIndex = 10;
            // 
            // _fileNumber6BrariVanLabeledTextBox
            // 
            this._fileNumber6BrariVanLabeledTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this._fileNumber6BrariVanLabeledTextBox.Caption = "File # 6:";
            this.fileCaptureTableLayoutPanel.SetColumnSpan(this._fileNumber6BrariVanLabeledTextBox, 2);
            this._fileNumber6BrariVanLabeledTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.fileCapturesBindingSource, "File6", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this._fileNumber6BrariVanLabeledTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this._fileNumber6BrariVanLabeledTextBox.FormKey = null;
            this._fileNumber6BrariVanLabeledTextBox.HasPaddingForErrorIcon = true;
            this._fileNumber6BrariVanLabeledTextBox.Location = new System.Drawing.Point(0, 230);
            this._fileNumber6BrariVanLabeledTextBox.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this._fileNumber6BrariVanLabeledTextBox.Name = "_fileNumber6BrariVanLabeledTextBox";
            this._fileNumber6BrariVanLabeledTextBox.Size = new System.Drawing.Size(385, 35);
            this._fileNumber6BrariVanLabeledTextBox.TabIndex = 11;
            // 
            // _secondsBrariVanLabel
            // 
            this._secondsBrariVanLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._secondsBrariVanLabel.AutoSize = true;
            this._secondsBrariVanLabel.IsRequired = false;
            this._secondsBrariVanLabel.Location = new System.Drawing.Point(231, 22);
            this._secondsBrariVanLabel.Margin = new System.Windows.Forms.Padding(0);
            this._secondsBrariVanLabel.Name = "_secondsBrariVanLabel";
            this._secondsBrariVanLabel.Size = new System.Drawing.Size(47, 13);
            this._secondsBrariVanLabel.TabIndex = 5;
            this._secondsBrariVanLabel.Text = "Seconds";
            // 
            // _fileCaptureTimeoutBrariVanLabeledNumericUpDown
            // 
            this._fileCaptureTimeoutBrariVanLabeledNumericUpDown.AutoSize = true;
            this._fileCaptureTimeoutBrariVanLabeledNumericUpDown.Caption = "File Capture Timeout:";
            this._fileCaptureTimeoutBrariVanLabeledNumericUpDown.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.fileCapturesBindingSource, "TimeOut", true));
            this._fileCaptureTimeoutBrariVanLabeledNumericUpDown.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this._fileCaptureTimeoutBrariVanLabeledNumericUpDown.FormKey = null;
            this._fileCaptureTimeoutBrariVanLabeledNumericUpDown.HasPaddingForErrorIcon = true;
            this._fileCaptureTimeoutBrariVanLabeledNumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._fileCaptureTimeoutBrariVanLabeledNumericUpDown.Location = new System.Drawing.Point(0, 0);
            this._fileCaptureTimeoutBrariVanLabeledNumericUpDown.Margin = new System.Windows.Forms.Padding(0);
            this._fileCaptureTimeoutBrariVanLabeledNumericUpDown.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this._fileCaptureTimeoutBrariVanLabeledNumericUpDown.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._fileCaptureTimeoutBrariVanLabeledNumericUpDown.MinimumSize = new System.Drawing.Size(0, 35);
            this._fileCaptureTimeoutBrariVanLabeledNumericUpDown.Name = "_fileCaptureTimeoutBrariVanLabeledNumericUpDown";
            this._fileCaptureTimeoutBrariVanLabeledNumericUpDown.Size = new System.Drawing.Size(231, 35);
            this._fileCaptureTimeoutBrariVanLabeledNumericUpDown.TabIndex = 4;
            this._fileCaptureTimeoutBrariVanLabeledNumericUpDown.Text = "0";
            this._fileCaptureTimeoutBrariVanLabeledNumericUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // baseTableLayoutPanel
            // 
            this.baseTableLayoutPanel.AutoScroll = true;
            this.baseTableLayoutPanel.ColumnCount = 1;
            this.baseTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.baseTableLayoutPanel.Controls.Add(this._captureDescBrariVanLabel, 0, 0);
            this.baseTableLayoutPanel.Controls.Add(this._enableFileCapturesBrariVanCheckBox, 0, 1);
            this.baseTableLayoutPanel.Controls.Add(this._configurationDescBrariVanLabel, 0, 2);
            this.baseTableLayoutPanel.Controls.Add(this._fileCaptureBrariVanGroupBox, 0, 4);
            this.baseTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baseTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.baseTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.baseTableLayoutPanel.Name = "baseTableLayoutPanel";
            this.baseTableLayoutPanel.RowCount = 5;
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseTableLayoutPanel.Size = new System.Drawing.Size(405, 546);
            this.baseTableLayoutPanel.TabIndex = 0;
            // 
            // tableLayoutOrganizer
            // 
            this.tableLayoutOrganizer.IsSettingTabIndexes = true;
            // 
            // FileCapturesConfigurationPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.baseTableLayoutPanel);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            metadataLeaf1.ComponentName = "_captureDescBrariVanLabel";
            metadataLeaf1.Id = 1614;
            metadataLeaf1.ThisComponent = this._captureDescBrariVanLabel;
            metadataLeaf2.ComponentName = "_enableFileCapturesBrariVanCheckBox";
            metadataLeaf2.Id = 1615;
            metadataLeaf2.ThisComponent = this._enableFileCapturesBrariVanCheckBox;
            metadataLeaf3.ComponentName = "_configurationDescBrariVanLabel";
            metadataLeaf3.Id = 1616;
            metadataLeaf3.ThisComponent = this._configurationDescBrariVanLabel;
            metadataLeaf4.ComponentName = "_fileCaptureBrariVanGroupBox";
            metadataLeaf4.Id = 1617;
            metadataLeaf4.ThisComponent = this._fileCaptureBrariVanGroupBox;
            metadataLeaf5.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf5.Id = 1628;
            metadataLeaf5.ThisComponent = this._fileNumber10BrariVanLabeledTextBox;
            metadataLeaf6.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf6.Id = 1627;
            metadataLeaf6.ThisComponent = this._fileNumber9BrariVanLabeledTextBox;
            metadataLeaf7.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf7.Id = 1626;
            metadataLeaf7.ThisComponent = this._fileNumber8BrariVanLabeledTextBox;
            metadataLeaf8.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf8.Id = 1625;
            metadataLeaf8.ThisComponent = this._fileNumber7BrariVanLabeledTextBox;
            metadataLeaf9.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf9.Id = 1619;
            metadataLeaf9.ThisComponent = this._fileNumber1BrariVanLabeledTextBox;
            metadataLeaf10.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf10.Id = 1620;
            metadataLeaf10.ThisComponent = this._fileNumber2BrariVanLabeledTextBox;
            metadataLeaf11.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf11.Id = 1621;
            metadataLeaf11.ThisComponent = this._fileNumber3BrariVanLabeledTextBox;
            metadataLeaf12.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf12.Id = 1622;
            metadataLeaf12.ThisComponent = this._fileNumber4BrariVanLabeledTextBox;
            metadataLeaf13.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf13.Id = 1623;
            metadataLeaf13.ThisComponent = this._fileNumber5BrariVanLabeledTextBox;
            metadataLeaf14.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf14.Id = 1624;
            metadataLeaf14.ThisComponent = this._fileNumber6BrariVanLabeledTextBox;
            metadataLeaf15.ComponentName = "_secondsBrariVanLabel";
            metadataLeaf15.Id = 2896;
            metadataLeaf15.ThisComponent = this._secondsBrariVanLabel;
            metadataLeaf16.ComponentName = "BrariVanLabeledNumericUpDown";
            metadataLeaf16.Id = 1618;
            metadataLeaf16.ThisComponent = this._fileCaptureTimeoutBrariVanLabeledNumericUpDown;
            this.MetadataIds.Add(metadataLeaf1);
            this.MetadataIds.Add(metadataLeaf2);
            this.MetadataIds.Add(metadataLeaf3);
            this.MetadataIds.Add(metadataLeaf4);
            this.MetadataIds.Add(metadataLeaf5);
            this.MetadataIds.Add(metadataLeaf6);
            this.MetadataIds.Add(metadataLeaf7);
            this.MetadataIds.Add(metadataLeaf8);
            this.MetadataIds.Add(metadataLeaf9);
            this.MetadataIds.Add(metadataLeaf10);
            this.MetadataIds.Add(metadataLeaf11);
            this.MetadataIds.Add(metadataLeaf12);
            this.MetadataIds.Add(metadataLeaf13);
            this.MetadataIds.Add(metadataLeaf14);
            this.MetadataIds.Add(metadataLeaf15);
            this.MetadataIds.Add(metadataLeaf16);
            this.Name = "FileCapturesConfigurationPanel";
            this.Size = new System.Drawing.Size(405, 546);
            this.ConsolidateMetadataIds();
            ((System.ComponentModel.ISupportInitialize)(this.fileCapturesBindingSource)).EndInit();
            this._fileCaptureBrariVanGroupBox.ResumeLayout(false);
            this._fileCaptureBrariVanGroupBox.PerformLayout();
            this.fileCaptureTableLayoutPanel.ResumeLayout(false);
            this.fileCaptureTableLayoutPanel.PerformLayout();
            this.baseTableLayoutPanel.ResumeLayout(false);
            this.baseTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region Component Fields
        private TableLayoutPanel baseTableLayoutPanel;
        private BrariVanLabel _captureDescBrariVanLabel;
        private BrariVanLabel _configurationDescBrariVanLabel;
        private BrariVanCheckBox _enableFileCapturesBrariVanCheckBox;
        private BrariVanGroupBox _fileCaptureBrariVanGroupBox;
        private TableLayoutPanel fileCaptureTableLayoutPanel;
        private BrariVanLabeledNumericUpDown _fileCaptureTimeoutBrariVanLabeledNumericUpDown;
        private BrariVanLabeledTextBox _fileNumber2BrariVanLabeledTextBox;
        private BrariVanLabeledTextBox _fileNumber1BrariVanLabeledTextBox;
        private BrariVanLabeledTextBox _fileNumber4BrariVanLabeledTextBox;
        private BrariVanLabeledTextBox _fileNumber3BrariVanLabeledTextBox;
        private BrariVanLabeledTextBox _fileNumber10BrariVanLabeledTextBox;
        private BrariVanLabeledTextBox _fileNumber9BrariVanLabeledTextBox;
        private BrariVanLabeledTextBox _fileNumber8BrariVanLabeledTextBox;
        private BrariVanLabeledTextBox _fileNumber7BrariVanLabeledTextBox;
        private BrariVanLabeledTextBox _fileNumber6BrariVanLabeledTextBox;
        private BrariVanLabeledTextBox _fileNumber5BrariVanLabeledTextBox;
        private TableLayoutOrganizer tableLayoutOrganizer;
        private BindingSource fileCapturesBindingSource;
        private BrariVanLabel _secondsBrariVanLabel;
        #endregion
    }
}
