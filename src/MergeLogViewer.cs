using System;

using BrariVan.Framework.ErrorHandling;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.Localization;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// Dialog to view the merge log file.
    /// </summary>
    public partial class MergeLogViewer : BrariVanDialog
    {
        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public MergeLogViewer( string logFileText )
        {
            InitializeComponent();
            // Set after InitializeComponent, which leaves the text empty.
            this.mergeLogMemo.Text = logFileText;
            // move the cursor to the bottom of the memo text
            mergeLogMemo.TextBox.Select( this.mergeLogMemo.Text.Length , 0 );
        }

        #endregion
        #region Protected Methods

        /// <summary>
        /// Performed after applying metadata.
        /// </summary>
        protected override void PostApplyMetadata()
        {
            // The log is view-only, so the accept button is hidden once metadata is applied; only
            // Help and Cancel remain.
            this.dialogButtonBar1.AcceptButton.Visible = false;
        }

        #endregion

        #region Private Event Handlers
        private void dialogButtonBar1_HelpButtonClick(object sender, EventArgs e)
        {
            Help();
        }
        #endregion
    }
}
