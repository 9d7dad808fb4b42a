using System.Data;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Inventory;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Search;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    /// <summary>
    /// The ApplicationCommand that implements the asset search functionality.
    /// </summary>
    [CommandHandler("SearchAssets")]
    public sealed class SearchAssetsCommand : SearchCommand
    {
        protected override ErrorCode ErrorCode
        {
            get { return InventoryModuleErrorCode.SearchAssets; }
        }

        public SearchAssetsCommand(ApplicationModule module)
            : base(module)
        {
        }

        #region Command Methods

        protected override void AuthorizeCommand()
        {
            // Defers to the shared search authorization; no inventory-specific operation is
            // checked here.
            base.AuthorizeCommand();
        }

        /// <summary>
        /// This command method invokes the actual asset search.  When starting the search, the method shows a 
        /// progress dialog box.  After completing the search, the method returns the search results.  The method 
        /// also aborts the query if the user cancelled it before it completed.
        /// </summary>
        /// <param name="sender">The object that issued the command.</param>
        /// <param name="args">The command execution event args.</param>
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            #region Input Verification

            if (Data == null)
            {
                //Return an empty dataset
                Result = new DataSet();
                return;
            }

            // Data that is not a string becomes null here, and reading Length then throws.
            string query = Data as string;

            if (query.Length <= 0)
            {
                Result = new DataSet();
                return;
            }

            #endregion

            DataSet result = null;

            // The service is disposed after the session is closed in the finally block below.
            using (BrariVan.Business.Inventory.Inventory service = InventoryFactory.GetInstance(TDE.Credentials))
            {
                DBSession session = DBSession.OpenNew(TDE.Credentials);
                try
                {
                    using (session = session.Connect())
                    {
                        SearchHandler searchHandler = service.SearchInventory(session, query);
                        SearchEventHandler searchEventHandler = new SearchEventHandler(searchHandler);
                        // Start the non-blocking search which will spawn a thread to do the search and return immediately
                        searchHandler.Search();

                        // Display a wait dialog while the search is being performed
                        Form owner = sender as Form;
                        // Constructing the dialog is expected to block until the search finishes
                        // or the user cancels; the checks below read its outcome.
                        SearchWaitDialog searchWaitDialog = new SearchWaitDialog(owner, searchEventHandler);

                        // Abort if the user has cancelled and the search has not completed
                        if (searchWaitDialog.DialogCanceled && !searchEventHandler.IsCompleted)
                        {
                            // Aborts only an unfinished search; one that completed as the user
                            // cancelled still returns results.
                            searchHandler.AbortSearch();
                        }

                        // Get the search results only if the search got completed
                        if (searchEventHandler.IsCompleted)
                        {
                            // Results are fetched on the same session that ran the search, before
                            // it is closed.
                            result = service.GetInventorySearchResults(session, searchHandler);
                        }
                    }
                }
                finally
                {
                    session.Close();
                }
            }

            // Null when the search was cancelled before completing, which differs from the empty
            // DataSet returned for empty input.
            Result = result;
        }
        #endregion

        #region Cloning

        public override object Clone()
        {
            SearchAssetsCommand clone = new SearchAssetsCommand(Module);
            CloneProperties(clone);
            return clone;
        }
        #endregion
    }
}
