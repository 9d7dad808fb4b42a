using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
   partial class ConfigureFileTypesDialog
   {
       IContainer components;
       BrariVanLabeledListBox _programFileTypesBrariVanLabeledListBox;
       TableLayoutPanel BasetableLayoutPanel;
       FlowLayoutPanel buttonFlowLayoutPanel;
       BrariVanButton _okBrariVanButton;
       BrariVanButton _cancelBrariVanButton;
       BrariVanButton _addBrariVanButton;
       BrariVanButton _deleteBrariVanButton;
       BrariVanButton _defaultBrariVanButton;
       TableLayoutOrganizer cofigureFileTypesTableLayoutOrganizer;

       protected override void Dispose( bool disposing )
       {
           if (disposing && components != null)
           {
               components.Dispose();
           }
           base.Dispose(disposing);
       }

       void InitializeComponent()
       {
           components = new Container();
           var okMetadataLeaf = new MetadataLeaf();
           var cancelMetadataLeaf = new MetadataLeaf();
           var addMetadataLeaf = new MetadataLeaf();
           var deleteMetadataLeaf = new MetadataLeaf();
           var defaultMetadataLeaf = new MetadataLeaf();
           var listBoxMetadataLeaf = new MetadataLeaf();
           _programFileTypesBrariVanLabeledListBox = new BrariVanLabeledListBox();
           _okBrariVanButton = new BrariVanButton();
           _cancelBrariVanButton = new BrariVanButton();
           _addBrariVanButton = new BrariVanButton();
           _deleteBrariVanButton = new BrariVanButton();
           _defaultBrariVanButton = new BrariVanButton();
           BasetableLayoutPanel = new TableLayoutPanel();
           buttonFlowLayoutPanel = new FlowLayoutPanel();
           cofigureFileTypesTableLayoutOrganizer = new TableLayoutOrganizer(components);
           BasetableLayoutPanel.SuspendLayout();
           buttonFlowLayoutPanel.SuspendLayout();
           SuspendLayout();
           //
           // _programFileTypesBrariVanLabeledListBox
           //
           _programFileTypesBrariVanLabeledListBox.AutoSize = true;
           _programFileTypesBrariVanLabeledListBox.Caption = "Program File Types:";
           _programFileTypesBrariVanLabeledListBox.DataSource = null;
           _programFileTypesBrariVanLabeledListBox.Dock = DockStyle.Fill;
           _programFileTypesBrariVanLabeledListBox.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
           _programFileTypesBrariVanLabeledListBox.FormKey = null;
           _programFileTypesBrariVanLabeledListBox.HasPaddingForErrorIcon = false;
           _programFileTypesBrariVanLabeledListBox.Location = new Point(0, 0);
           _programFileTypesBrariVanLabeledListBox.Margin = new Padding(0, 0, 15, 0);
           _programFileTypesBrariVanLabeledListBox.Name = "_programFileTypesBrariVanLabeledListBox";
           _programFileTypesBrariVanLabeledListBox.SelectedIndex = -1;
           _programFileTypesBrariVanLabeledListBox.SelectedItem = null;
           _programFileTypesBrariVanLabeledListBox.SelectionMode = SelectionMode.MultiSimple;
           _programFileTypesBrariVanLabeledListBox.Size = new Size(134, 165);
           _programFileTypesBrariVanLabeledListBox.TabIndex = 1;
           //
           // _okBrariVanButton
           //
           _okBrariVanButton.Location = new Point(15, 0);
           _okBrariVanButton.Margin = new Padding(15, 0, 0, 0);
           _okBrariVanButton.Name = "_okBrariVanButton";
           _okBrariVanButton.Size = new Size(75, 23);
           _okBrariVanButton.TabIndex = 2;
           _okBrariVanButton.Text = "&Ok";
           _okBrariVanButton.UseVisualStyleBackColor = true;
           _okBrariVanButton.Click += okBrariVanButton_Click;
           //
           // _cancelBrariVanButton
           //
           _cancelBrariVanButton.Dock = DockStyle.Top;
           _cancelBrariVanButton.Location = new Point(15, 25);
           _cancelBrariVanButton.Margin = new Padding(15, 2, 0, 0);
           _cancelBrariVanButton.Name = "_cancelBrariVanButton";
           _cancelBrariVanButton.Size = new Size(75, 23);
           _cancelBrariVanButton.TabIndex = 3;
           _cancelBrariVanButton.Text = "&Cancel";
           _cancelBrariVanButton.UseVisualStyleBackColor = true;
           _cancelBrariVanButton.Click += cancelBrariVanButton_Click;
           //
           // _addBrariVanButton
           //
           _addBrariVanButton.Location = new Point(15, 50);
           _addBrariVanButton.Margin = new Padding(15, 2, 0, 0);
           _addBrariVanButton.Name = "_addBrariVanButton";
           _addBrariVanButton.Size = new Size(75, 23);
           _addBrariVanButton.TabIndex = 4;
           _addBrariVanButton.Text = "A&dd";
           _addBrariVanButton.UseVisualStyleBackColor = true;
           _addBrariVanButton.Click += addBrariVanButton_Click;
           //
           // _deleteBrariVanButton
           //
           _deleteBrariVanButton.Location = new Point(15, 75);
           _deleteBrariVanButton.Margin = new Padding(15, 2, 0, 0);
           _deleteBrariVanButton.Name = "_deleteBrariVanButton";
           _deleteBrariVanButton.Size = new Size(75, 23);
           _deleteBrariVanButton.TabIndex = 5;
           _deleteBrariVanButton.Text = "&Delete";
           _deleteBrariVanButton.UseVisualStyleBackColor = true;
           _deleteBrariVanButton.Click += deleteBrariVanButton_Click;
           //
           // _defaultBrariVanButton
           //
           _defaultBrariVanButton.Location = new Point(15, 100);
           _defaultBrariVanButton.Margin = new Padding(15, 2, 0, 0);
           _defaultBrariVanButton.Name = "_defaultBrariVanButton";
           _defaultBrariVanButton.Size = new Size(75, 23);
           _defaultBrariVanButton.TabIndex = 6;
           _defaultBrariVanButton.Text = "De&fault";
           _defaultBrariVanButton.UseVisualStyleBackColor = true;
           _defaultBrariVanButton.Click += defaultBrariVanButton_Click;
           //
           // BasetableLayoutPanel
           //
           BasetableLayoutPanel.ColumnCount = 2;
           BasetableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
           BasetableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
           BasetableLayoutPanel.Controls.Add(buttonFlowLayoutPanel, 1, 0);
           BasetableLayoutPanel.Controls.Add(_programFileTypesBrariVanLabeledListBox, 0, 0);
           BasetableLayoutPanel.Dock = DockStyle.Fill;
           BasetableLayoutPanel.Location = new Point(10, 10);
           BasetableLayoutPanel.Margin = new Padding(0);
           BasetableLayoutPanel.Name = "BasetableLayoutPanel";
           BasetableLayoutPanel.RowCount = 1;
           BasetableLayoutPanel.RowStyles.Add(new RowStyle());
           BasetableLayoutPanel.Size = new Size(239, 165);
           BasetableLayoutPanel.TabIndex = 0;
           //
           // buttonFlowLayoutPanel
           //
           buttonFlowLayoutPanel.Controls.Add(_okBrariVanButton);
           buttonFlowLayoutPanel.Controls.Add(_cancelBrariVanButton);
           buttonFlowLayoutPanel.Controls.Add(_addBrariVanButton);
           buttonFlowLayoutPanel.Controls.Add(_deleteBrariVanButton);
           buttonFlowLayoutPanel.Controls.Add(_defaultBrariVanButton);
           buttonFlowLayoutPanel.Dock = DockStyle.Fill;
           buttonFlowLayoutPanel.Location = new Point(149, 0);
           buttonFlowLayoutPanel.Margin = new Padding(0);
           buttonFlowLayoutPanel.Name = "buttonFlowLayoutPanel";
           buttonFlowLayoutPanel.Size = new Size(90, 165);
           buttonFlowLayoutPanel.TabIndex = 1;
           //
           // cofigureFileTypesTableLayoutOrganizer
           //
           cofigureFileTypesTableLayoutOrganizer.IsSettingTabIndexes = true;
           //
           // ConfigureFileTypesDialog
           //
           AcceptButton = _okBrariVanButton;
           AutoScaleDimensions = new SizeF(6F, 13F);
           AutoScaleMode = AutoScaleMode.Font;
           AutoScroll = true;
           AutoSize = true;
           CancelButton = _cancelBrariVanButton;
           ClientSize = new Size(259, 185);
           Controls.Add(BasetableLayoutPanel);
           Font = new Font("Tahoma", 8F);
           FormBorderStyle = FormBorderStyle.FixedSingle;
           FormMetadataId = 1604;
           okMetadataLeaf.ComponentName = "_okBrariVanButton";
           okMetadataLeaf.Id = 1606;
           okMetadataLeaf.ThisComponent = _okBrariVanButton;
           cancelMetadataLeaf.ComponentName = "_cancelBrariVanButton";
           cancelMetadataLeaf.Id = 1607;
           cancelMetadataLeaf.ThisComponent = _cancelBrariVanButton;
           addMetadataLeaf.ComponentName = "_addBrariVanButton";
           addMetadataLeaf.Id = 1608;
           addMetadataLeaf.ThisComponent = _addBrariVanButton;
           deleteMetadataLeaf.ComponentName = "_deleteBrariVanButton";
           deleteMetadataLeaf.Id = 1609;
           deleteMetadataLeaf.ThisComponent = _deleteBrariVanButton;
           defaultMetadataLeaf.ComponentName = "_defaultBrariVanButton";
           defaultMetadataLeaf.Id = 1610;
           defaultMetadataLeaf.ThisComponent = _defaultBrariVanButton;
           listBoxMetadataLeaf.ComponentName = "BrariVanLabeledListBox";
           listBoxMetadataLeaf.Id = 1605;
           listBoxMetadataLeaf.ThisComponent = _programFileTypesBrariVanLabeledListBox;
           MetadataIds.Add(okMetadataLeaf);
           MetadataIds.Add(cancelMetadataLeaf);
           MetadataIds.Add(addMetadataLeaf);
           MetadataIds.Add(deleteMetadataLeaf);
           MetadataIds.Add(defaultMetadataLeaf);
           MetadataIds.Add(listBoxMetadataLeaf);
           Name = "ConfigureFileTypesDialog";
           Padding = new Padding(10);
           Text = "Configure File Types";
           BasetableLayoutPanel.ResumeLayout(false);
           BasetableLayoutPanel.PerformLayout();
           buttonFlowLayoutPanel.ResumeLayout(false);
           ResumeLayout(false);
       }
   }
}
