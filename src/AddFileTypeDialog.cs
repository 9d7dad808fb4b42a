/*
 * Asks for a new file type name in a modal dialog: OK and Cancel each set the DialogResult and
 * close, and the caller then reads FileType.
 */
using System;
using BrariVan.Application.Framework.WinForms;
using System.Windows.Forms;
using BrariVan.Business.Inventory;
using BrariVan.Core.DataAccess;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    public partial class AddFileTypeDialog : BrariVanDialog
    {
        
        private string _fileType;
        
        public AddFileTypeDialog()
        {
          InitializeComponent();
        }
        
        public string FileType
        {
          get
          {
	          // Whitespace-only input keeps the previously stored value, which is null until
	          // non-blank text is read; the stored text is untrimmed.
	          if (_fileTypeBrariVanLabeledTextBox.Text.Trim().Length != 0)
	          {
		          _fileType = _fileTypeBrariVanLabeledTextBox.Text;
	          }
            return _fileType;
          }
        }

        private void okBrariVanButton_Click(object sender, EventArgs e)
        {
          DialogResult = DialogResult.OK;
	        Close();
        }

        private void cancelBrariVanButton_Click(object sender, EventArgs e)
        {
          DialogResult = DialogResult.Cancel;
	        Close();
        }
    }
}
