/*
 * A modal dialog that asks how many copies of an asset to make, from 1 to 100, and whether to copy
 * its tracked items. The range and starting count are set in PostBindFormToData, and
 * PostApplyMetadata fills the description label from a localized format string and the asset's
 * Identifier. When the form validates, IsFormValid copies the two control values into
 * NumberOfCopies and CopyItems. Persist is empty, so the dialog writes nothing itself and its
 * result is available only through those two properties.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Core.BOM.NameValue;
using BrariVan.Core.Configuration;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Business.Inventory;
using BrariVan.Core.BOM.Administration;
using DevExpress.XtraEditors;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    public class CopyAssetDialog : BrariVanDialog
    {
        private const int AssetCopyRangeMinDefault = 1;
        private const int AssetCopyRangeMaxDefault = 100;
        /// <summary>
        /// Matches the Id given to descriptionLabelMetadata in InitializeComponent, so
        /// PostApplyMetadata fetches the label's own localized text as a format string.
        /// </summary>
        private const int DescriptionLabelId = 193;

        protected override ErrorCode CloseErrorCode
        {
            get { return InventoryModuleErrorCode.CloseCopyAsset; }
        }

        /// <summary>
        /// The 'as' cast yields null when EditableObject is not an Asset, and PostApplyMetadata
        /// reads Asset.Identifier, so the dialog must be built with a real Asset.
        /// </summary>
        private Asset Asset
        {
            get { return EditableObject as Asset; }
        }

        private int _numberOfCopies;

        /// <summary>
        /// Gets or sets the number of copies that the asset should copy.
        /// </summary>
        public int NumberOfCopies
        {
            get { return _numberOfCopies; }
            set { _numberOfCopies = value; }
        }

        private bool _copyItems;

        /// <summary>
        /// Gets or sets the Flag to determine if the Items should be copied.
        /// </summary>
        public bool CopyItems
        {
            get { return _copyItems; }
            set { _copyItems = value; }
        }

        public CopyAssetDialog(Asset asset, DBSession dbSession)
            : base(asset, dbSession)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set up the controls later in the form lifecycle since they will be disposed and
        /// redrawn if the metadata is reapplied.
        /// </summary>
        protected override void PostBindFormToData()
        {
            AcceptButton = copyAssetButtonBar.AcceptButton;
            CancelButton = copyAssetButtonBar.CancelButton;

            // Minimum and Maximum are set before Value, so the starting count assigned below falls
            // within the 1 to 100 range.
            numberOfcopiesUpDown.Minimum = AssetCopyRangeMinDefault;
            numberOfcopiesUpDown.Maximum = AssetCopyRangeMaxDefault;

            int defaultCopyAmount;
            // DefaultValue is a string: "5" starts the count at 5, while an empty or non-numeric
            // value falls back to 1.
            if (Int32.TryParse(numberOfcopiesUpDown.DefaultValue, out defaultCopyAmount))
            {
                numberOfcopiesUpDown.Value = defaultCopyAmount;
            }
            else
            {
                numberOfcopiesUpDown.Value = AssetCopyRangeMinDefault;
            }
            
        }

        protected override void PostApplyMetadata()
        {
            var localizer = InventoryAddIn.Instance.Localizer;
            // The asset's Identifier fills the {0} placeholder of the localized string.
            descriptionLabel.Text = string.Format(localizer.GetLabelLocalized(DescriptionLabelId), Asset.Identifier);
        }

        private void copyAssetButtonBar_AcceptButtonClick(object sender, System.EventArgs e)
        {
            SaveAndClose();
        }

        protected override bool IsFormValid()
        {
            if (base.IsFormValid())
            {
                // The values are copied only when base validation passes, so after a failure the
                // properties keep their earlier values, which are 0 and false on a new dialog.
                NumberOfCopies = (int)numberOfcopiesUpDown.Value;
                CopyItems = copyBrarivanItemsCheckBox.Checked;

                return true;
            }

            return false;
        }

        /// <summary>
        /// Intentionally empty; the dialog saves nothing through its session.
        /// </summary>
        public override void Persist()
        {
        }

        private void copyAssetButtonBar_CancelButtonClick(object sender, System.EventArgs e)
        {
            CancelAndClose();
        }

        private void copyAssetButtonBar_HelpButtonClick(object sender, System.EventArgs e)
        {
            Help();
        }

        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private BrariVanLabel descriptionLabel;
        private BrariVanCheckBox copyBrarivanItemsCheckBox;
        private DialogButtonBar copyAssetButtonBar;
        private TableLayoutOrganizer tableLayoutOrganizer1;
        private BrariVanLabeledNumericUpDown numberOfcopiesUpDown;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The table puts the label in row 0, the count in row 1 and the checkbox in row 2. The
        /// button metadata leaves are added both to the bar and to the form's buttonBarMetadata
        /// container.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            MetadataLeaf helpButtonMetadata = new MetadataLeaf();
            MetadataLeaf cancelButtonMetadata = new MetadataLeaf();
            MetadataLeaf acceptButtonMetadata = new MetadataLeaf();
            MetadataLeaf descriptionLabelMetadata = new MetadataLeaf();
            MetadataLeaf copyItemsCheckBoxMetadata = new MetadataLeaf();
            MetadataLeaf numberOfCopiesMetadata = new MetadataLeaf();
            MetadataContainer buttonBarMetadata = new MetadataContainer();
            this.descriptionLabel = new BrariVanLabel();
            this.copyBrarivanItemsCheckBox = new BrariVanCheckBox();
            this.numberOfcopiesUpDown = new BrariVanLabeledNumericUpDown();
            this.copyAssetButtonBar = new DialogButtonBar();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tableLayoutOrganizer1 = new TableLayoutOrganizer(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.IsRequired = false;
            this.descriptionLabel.Location = new System.Drawing.Point(0, 0);
            this.descriptionLabel.Margin = new Padding(0, 0, 5, 0);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(349, 13);
            this.descriptionLabel.TabIndex = 0;
            this.descriptionLabel.Text = "Specify the number of copies to make of  Asset HAL9000.";
            // 
            // copyBrarivanItemsCheckBox
            // 
            this.copyBrarivanItemsCheckBox.AutoSize = true;
            this.copyBrarivanItemsCheckBox.Location = new System.Drawing.Point(0, 70);
            this.copyBrarivanItemsCheckBox.Margin = new Padding(0, 10, 20, 0);
            this.copyBrarivanItemsCheckBox.Name = "copyBrarivanItemsCheckBox";
            this.copyBrarivanItemsCheckBox.Size = new System.Drawing.Size(121, 17);
            this.copyBrarivanItemsCheckBox.TabIndex = 2;
            this.copyBrarivanItemsCheckBox.Text = "Copy Tracked Items";
            this.copyBrarivanItemsCheckBox.UseVisualStyleBackColor = true;
            // 
            // numberOfcopiesUpDown
            // 
            this.numberOfcopiesUpDown.Caption = "Number of Copies:";
            this.numberOfcopiesUpDown.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
            this.numberOfcopiesUpDown.FormKey = null;
            this.numberOfcopiesUpDown.HasPaddingForErrorIcon = true;
            this.numberOfcopiesUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numberOfcopiesUpDown.Location = new System.Drawing.Point(0, 23);
            this.numberOfcopiesUpDown.Margin = new Padding(0, 10, 5, 2);
            this.numberOfcopiesUpDown.Maximum = new decimal(new int[] {
            AssetCopyRangeMaxDefault,
            0,
            0,
            0});
            this.numberOfcopiesUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numberOfcopiesUpDown.MinimumSize = new System.Drawing.Size(0, 35);
            this.numberOfcopiesUpDown.Name = "numberOfcopiesUpDown";
            this.numberOfcopiesUpDown.Size = new System.Drawing.Size(200, 35);
            this.numberOfcopiesUpDown.TabIndex = 1;
            this.numberOfcopiesUpDown.Text = "1";
            this.numberOfcopiesUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // copyAssetButtonBar
            // 
            this.copyAssetButtonBar.AutoSize = true;
            this.copyAssetButtonBar.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.copyAssetButtonBar.CancelResult = DialogResult.Cancel;
            this.copyAssetButtonBar.CausesValidation = false;
            this.copyAssetButtonBar.Dock = DockStyle.Bottom;
            this.copyAssetButtonBar.FormDefaultButtons = true;
            this.copyAssetButtonBar.Location = new System.Drawing.Point(10, 116);
            this.copyAssetButtonBar.Margin = new Padding(0);
            helpButtonMetadata.ComponentName = "helpButton";
            helpButtonMetadata.Id = 213;
            cancelButtonMetadata.ComponentName = "cancelButton";
            cancelButtonMetadata.Id = 197;
            acceptButtonMetadata.ComponentName = "acceptButton";
            acceptButtonMetadata.Id = 196;
            this.copyAssetButtonBar.MetadataIds.Add(helpButtonMetadata);
            this.copyAssetButtonBar.MetadataIds.Add(cancelButtonMetadata);
            this.copyAssetButtonBar.MetadataIds.Add(acceptButtonMetadata);
            this.copyAssetButtonBar.MinimumSize = new System.Drawing.Size(300, 23);
            this.copyAssetButtonBar.Name = "copyAssetButtonBar";
            this.copyAssetButtonBar.Padding = new Padding(0, 20, 5, 0);
            this.copyAssetButtonBar.Size = new System.Drawing.Size(354, 44);
            this.copyAssetButtonBar.TabIndex = 1;
            this.copyAssetButtonBar.HelpButtonClick += new System.EventHandler(this.copyAssetButtonBar_HelpButtonClick);
            this.copyAssetButtonBar.AcceptButtonClick += new System.EventHandler(this.copyAssetButtonBar_AcceptButtonClick);
            this.copyAssetButtonBar.CancelButtonClick += new System.EventHandler(this.copyAssetButtonBar_CancelButtonClick);
            this.copyAssetButtonBar.ConsolidateMetadataIds();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.descriptionLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.copyBrarivanItemsCheckBox, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.numberOfcopiesUpDown, 0, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.tableLayoutPanel1.Margin = new Padding(0, 0, 0, 15);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(354, 106);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutOrganizer1
            // 
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // CopyAssetDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(369, 170);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.copyAssetButtonBar);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.FormMetadataId = 192;
            this.HelpContextId = 3008;
            descriptionLabelMetadata.ComponentName = "descriptionLabel";
            descriptionLabelMetadata.Id = 193;
            descriptionLabelMetadata.ThisComponent = this.descriptionLabel;
            copyItemsCheckBoxMetadata.ComponentName = "copyBrarivanItemsCheckBox";
            copyItemsCheckBoxMetadata.Id = 195;
            copyItemsCheckBoxMetadata.ThisComponent = this.copyBrarivanItemsCheckBox;
            numberOfCopiesMetadata.ComponentName = "BrariVanLabeledNumericUpDown";
            numberOfCopiesMetadata.Id = 194;
            numberOfCopiesMetadata.ThisComponent = this.numberOfcopiesUpDown;
            buttonBarMetadata.ComponentName = "DialogButtonBar";
            buttonBarMetadata.MetadataIds.Add(helpButtonMetadata);
            buttonBarMetadata.MetadataIds.Add(cancelButtonMetadata);
            buttonBarMetadata.MetadataIds.Add(acceptButtonMetadata);
            buttonBarMetadata.ThisComponent = this.copyAssetButtonBar;
            this.MetadataIds.Add(descriptionLabelMetadata);
            this.MetadataIds.Add(copyItemsCheckBoxMetadata);
            this.MetadataIds.Add(numberOfCopiesMetadata);
            this.MetadataIds.Add(buttonBarMetadata);
            this.MinimumSize = new System.Drawing.Size(375, 175);
            this.Name = "CopyAssetDialog";
            this.Padding = new Padding(10, 10, 5, 10);
            this.Text = "CopyAssetDialog";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
