/*
 * Edits a semicolon-separated list of program file types in a list box. The constructor splits the
 * incoming string into list items. Add appends a type returned by AddFileTypeDialog, Delete
 * removes the selected rows, and Default replaces the list with the caller's default list. OK
 * joins the rows back into SelectedFileTypes and closes with DialogResult.OK.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using BrariVan.Business.Administration;
using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
   public partial class ConfigureFileTypesDialog : BrariVanDialog
   {
       #region "Fields"
       string _fileTypeAdded;
       string _selectedFileTypes;
       ArrayList _deafultFileTypes = new ArrayList();
       #endregion
       #region "Constructor"
       public ConfigureFileTypesDialog(ArrayList fileTypes, string selectedFileType)
       {
           InitializeComponent();
           HelpContextId = 1059;
           // The caller's ArrayList is kept by reference, so Default shows whatever that list
           // holds when the button is pressed.
           _deafultFileTypes = fileTypes;
           _selectedFileTypes = selectedFileType;
           LoadSelectedFileTypes();

       }
       #endregion
       #region "Properties"
       public string SelectedFileTypes
       {
           get { return _selectedFileTypes; }
           set { _selectedFileTypes = value; }
       }
       #endregion
       #region "SubRoutines"
       void LoadSelectedFileTypes()
       {
           var selectedFileArray = new ArrayList();
           // selectedFileType must not be null, or Split throws. For example, "*.exe;*.dll" gives
           // two rows, and an empty string gives one empty row.
           string[] splitedSelectedFileType = _selectedFileTypes.Split(new string[] { ";" }, StringSplitOptions.None);
           foreach (string str in splitedSelectedFileType)
           {
               selectedFileArray.Add(str);
           }
           foreach (string str1 in selectedFileArray)
           {
               _programFileTypesBrariVanLabeledListBox.Items.Add(str1);
           }
       }
       void LoadDefaultFileTypes()
       {
           _programFileTypesBrariVanLabeledListBox.Items.Clear();
           // Each default entry is cast to string, so a non-string element throws
           // InvalidCastException.
           foreach (string str1 in _deafultFileTypes)
           {
               _programFileTypesBrariVanLabeledListBox.Items.Add(str1);
           }
       }
       #endregion
       #region "Event Handling"
       void addBrariVanButton_Click( object sender, EventArgs e )
       {
           var addFileTypeDialog = new AddFileTypeDialog();
            addFileTypeDialog.ShowDialog();
            _fileTypeAdded = addFileTypeDialog.FileType;
            // A type is only added when the child dialog returned OK with non-blank text.
            if (addFileTypeDialog.DialogResult == DialogResult.OK && _fileTypeAdded != null && _fileTypeAdded.Trim().Length > 0)
            {
                _programFileTypesBrariVanLabeledListBox.Items.Add(_fileTypeAdded);
            }
       }

       void cancelBrariVanButton_Click( object sender, EventArgs e )
       {
           // Setting DialogResult on a modal form closes it.
           DialogResult = DialogResult.Cancel   ;
       }

       void defaultBrariVanButton_Click( object sender, EventArgs e )
       {
           LoadDefaultFileTypes();
       }

       void okBrariVanButton_Click( object sender, EventArgs e )
       {
           _selectedFileTypes = string.Empty;
           foreach (string item in _programFileTypesBrariVanLabeledListBox.Items)
           {
               // Items "a" and "b" build "a;b;", and the trailing separator is cut to give "a;b".
               // An empty list leaves an empty string.
               _selectedFileTypes = _selectedFileTypes + item + ";";
           }
           if (_selectedFileTypes != "")
           {
               _selectedFileTypes = _selectedFileTypes.Substring(0, _selectedFileTypes.Length - 1);
           }
           SelectedFileTypes  = _selectedFileTypes;
           DialogResult = DialogResult.OK;
       }

       void deleteBrariVanButton_Click( object sender, EventArgs e )
       {
           var selectedFileTypeArrayList = new ArrayList();
           if (_programFileTypesBrariVanLabeledListBox.SelectedItems.Count > 0)
           {
               // Selected rows are copied first, because removing from Items while enumerating
               // SelectedItems would change the collection being enumerated.
               foreach (string selctedItem in _programFileTypesBrariVanLabeledListBox.SelectedItems)
               {
                   selectedFileTypeArrayList.Add(selctedItem);
               }
               foreach (string selctedItem in selectedFileTypeArrayList)
               {
                   // Remove matches by value, so each call deletes the first row equal to that
                   // string.
                   _programFileTypesBrariVanLabeledListBox.Items.Remove(selctedItem);
               }
           }
       }
       #endregion
   }
}
