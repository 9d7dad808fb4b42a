using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// Lists the asset's deleted tracked items, from which they can be restored or deleted for
    /// good. The panel works on the asset object of the editor that opened the dialog, so what is
    /// done here is saved with the asset; a read-only editor gives a read-only list.
    /// </summary>
    public class DeletedTrackedItemsDialog : BrariVanDialog
    {
        #region Fields

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutOrganizer tableLayoutOrganizer1;
        private BrariVanLabel descriptionLabel;
        private DeletedTrackedItemsPanel deletedTrackedItemsPanel;
        private DialogButtonBar dialogButtonBar;

        #endregion

        #region Constructors

        public DeletedTrackedItemsDialog(Asset asset, bool readOnly)
            : base(asset, EditableObjectChangeType.Edit)
        {
            InitializeComponent();

            // The panel needs the form and the asset when it is built, so it is created here
            // rather than in InitializeComponent.
            deletedTrackedItemsPanel = new DeletedTrackedItemsPanel(this, asset);
            deletedTrackedItemsPanel.Dock = DockStyle.Fill;
            deletedTrackedItemsPanel.Margin = new Padding(0);
            deletedTrackedItemsPanel.Name = "deletedTrackedItemsPanel";
            deletedTrackedItemsPanel.TabIndex = 1;
            tableLayoutPanel1.Controls.Add(deletedTrackedItemsPanel, 0, 1);

            // Read before the panel binds: its menu items are enabled only on a writable form.
            ReadOnly = readOnly;
        }

        #endregion

        #region Properties

        protected override ErrorCode CloseErrorCode
        {
            get { return InventoryModuleErrorCode.CloseTrackedItem; }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Restores and deletes act on the asset at once, so closing has nothing to save.
        /// </summary>
        private void dialogButtonBar_AcceptButtonClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void dialogButtonBar_HelpButtonClick(object sender, EventArgs e)
        {
            Help();
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Initialize

        private void InitializeComponent()
        {
            this.components = new Container();
            this.descriptionLabel = new BrariVanLabel();
            this.dialogButtonBar = new DialogButtonBar();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tableLayoutOrganizer1 = new TableLayoutOrganizer(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.Location = new Point(0, 0);
            this.descriptionLabel.Margin = new Padding(0, 0, 0, 10);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new Size(600, 13);
            this.descriptionLabel.TabIndex = 0;
            this.descriptionLabel.Text = "These tracked items were deleted from the asset. Right-click an item to restore it.";
            // 
            // dialogButtonBar
            // 
            this.dialogButtonBar.Dock = DockStyle.Fill;
            this.dialogButtonBar.Location = new Point(0, 350);
            this.dialogButtonBar.Margin = new Padding(0, 10, 0, 0);
            this.dialogButtonBar.Name = "dialogButtonBar";
            this.dialogButtonBar.Size = new Size(600, 30);
            this.dialogButtonBar.TabIndex = 2;
            this.dialogButtonBar.CancelButton.Visible = false;
            this.dialogButtonBar.AcceptButtonClick += new EventHandler(this.dialogButtonBar_AcceptButtonClick);
            this.dialogButtonBar.HelpButtonClick += new EventHandler(this.dialogButtonBar_HelpButtonClick);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.descriptionLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.dialogButtonBar, 0, 2);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(10, 10);
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new Size(600, 380);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutOrganizer1
            // 
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // DeletedTrackedItemsDialog
            // 
            this.AcceptButton = this.dialogButtonBar.AcceptButton;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(620, 400);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MinimizeBox = false;
            this.Name = "DeletedTrackedItemsDialog";
            this.Padding = new Padding(10);
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Deleted Tracked Items";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
