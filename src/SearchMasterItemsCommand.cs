using System;
using System.Data;
using System.Windows.Forms;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Inventory;
using BrariVan.Core.Search;
using BrariVan.Core.ServiceManagement;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;


namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// this class encapsulates a command to search master items
    /// </summary>
    /// <remarks>
    /// <para><b>Input:</b> search string </para>
    /// <para><b>Output:</b> search result </para>
    /// <para><b>Dependencies:</b> none</para>
    /// </remarks>
    [CommandHandler("SearchMasterItemsCommand", "Iventory Module Search Master Items Command")]
    public sealed class SearchMasterItemsCommand : SearchCommand
    {
        #region Constructors
        /// <summary>
        /// this is the initializing cosntructor for the <c>SearchMasterItemsCommand</c> class
        /// </summary>
        /// <param name="module">inventory module entity this command is associated with</param>
        public SearchMasterItemsCommand(ApplicationModule module)
            : base(module)
        { }
        #endregion

        /// <summary>
        /// Verify that the user has the appropriated level of authorization and privileges 
        /// to execute the command
        /// </summary>       
        protected override void AuthorizeCommand()
        {
            base.AuthorizeCommand();
        }

        /// <summary>
        /// Gets a value indicating whether all the prerequisites to enable the command 
        /// are met.
        /// </summary>
        protected override bool IsEnablingPrerequisiteMet
        {
            get { return base.IsEnablingPrerequisiteMet; }
        }

        /// <summary>
        /// Executes search command
        /// </summary>
        /// <param name="sender">source of the event</param>
        /// <param name="args">arguments provided for the event</param>
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // it should only happen when the user invoke command from the menu. Since 
            // the search string from menu control is checked for validity using the 
            // appropriated validating delegate for the control, the search string should 
            // never be empty when executing a command from that context.
            if (SearchString == null)
            {
                // A null search string is treated as an error, while an empty string returns an
                // empty result.
                throw new NullReferenceException("Search string cannot be null");
            }

            // if the search string was empty but the command was verifying if a menu command 
            // was invoked (like auto-complete), a search will not be necessary
            if (SearchString.Length <= 0)
            {
                // An empty DataSet, not null, tells callers that no search was done, whereas null
                // below means the search was cancelled or did not finish.
                Result = new DataSet();
                return;
            }

            // occurs when there was no exception but no result was found
            DataSet dataset = null;

            DBSession session = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (session = session.Connect())
                {
                    // perform search
                    SearchHandler searchHandler = InventoryAddIn.Instance.InventoryModule.Service.SearchMasterItems(session, SearchString);
                    // The event handler is attached before Search starts, so completion events are
                    // not missed.
                    SearchEventHandler searchEventHandler = new SearchEventHandler(searchHandler);
                    searchHandler.Search();

                    Form parentForm = sender as Form;
                    // The wait dialog's constructor runs the wait, so its properties already hold
                    // the outcome on the next line.
                    SearchWaitDialog dialog = new SearchWaitDialog(parentForm, searchEventHandler);
                    // A search cancelled by the user is aborted on the server only while it is
                    // still running.
                    if (dialog.DialogCanceled && !searchEventHandler.IsCompleted)
                    {
                        searchHandler.AbortSearch();
                    }

                    // Results are fetched only for a completed search; a cancelled one leaves the
                    // dataset null.
                    if (searchEventHandler.IsCompleted)
                    {
                        // retrieve result on the server
                        dataset = InventoryAddIn.Instance.InventoryModule.Service.GetMasterItemSearchResults(session, searchHandler);
                    }
                }
            }
            finally
            {
                // The session is closed here even when the search, the wait or the fetch throws.
                session.Close();
            }

            // set result in command's Result property
            this.Result = dataset;
        }

        /// <summary>
        /// Gets <c>ErrorCode</c> to handle Exceptions from the different operations of the Command.
        /// </summary>
        protected override ErrorCode ErrorCode
        {
            get { return InventoryModuleErrorCode.SearchMasterItems; }
        }

        #region Clone

        /// <summary>
        /// Clones the initial properties of this command to a new command.
        /// </summary>        
        public override Object Clone()
        {
            SearchMasterItemsCommand command = new SearchMasterItemsCommand(this.Module);
            CloneProperties(command);
            return command;
        }
        #endregion
    }
}
