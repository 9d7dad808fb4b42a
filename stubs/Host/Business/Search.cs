// Stand-in for the host program's search framework (search command, handler, wait dialog), written from the add-in's calls.
// A search is a parameterized SELECT over the search item's table, run on its own connection in a background thread.
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.DataAccess;

namespace BrariVan.Core.Search
{
    public abstract class SearchCommand : ApplicationCommand
    {
        protected SearchCommand(ApplicationModule module) : base(module)
        {
        }

        private string _searchString;

        /// The text to search for (the command's Data when it was given as text).
        public string SearchString
        {
            get { return _searchString ?? Data as string; }
            set { _searchString = value; }
        }

        public new DataSet Result
        {
            get { return base.Result as DataSet; }
            set { base.Result = value; }
        }

        protected override void AuthorizeCommand()
        {
        }

        protected override void CloneProperties(ApplicationCommand clone)
        {
            base.CloneProperties(clone);
            SearchCommand search = clone as SearchCommand;
            if (search != null)
            {
                search._searchString = _searchString;
            }
        }
    }

    public class SearchHandler
    {
        private readonly string _sql;
        private readonly object[] _args;
        private readonly ManualResetEvent _done = new ManualResetEvent(false);
        private Thread _thread;
        private volatile bool _aborted;

        internal SearchHandler(string sql, params object[] args)
        {
            _sql = sql;
            _args = args;
        }

        public bool IsCompleted { get; private set; }

        internal Exception Error { get; private set; }

        internal DataTable Result { get; private set; }

        internal WaitHandle DoneHandle
        {
            get { return _done; }
        }

        public void Search()
        {
            _thread = new Thread(Run) { IsBackground = true, Name = "Search" };
            _thread.Start();
        }

        public void AbortSearch()
        {
            _aborted = true;
        }

        private void Run()
        {
            try
            {
                DataTable table = DBSession.QueryNew(_sql, _args);
                if (!_aborted)
                {
                    table.TableName = "SearchResults";
                    Result = table;
                    IsCompleted = true;
                }
            }
            catch (Exception exception)
            {
                // A failed search is finished too: fetching its results raises the error.
                Error = exception;
                IsCompleted = !_aborted;
            }
            finally
            {
                _done.Set();
            }
        }

        /// The results as a data set, once the search completed; an error of the search is raised here.
        internal DataSet GetResults()
        {
            _done.WaitOne();
            if (Error != null)
            {
                throw new InvalidOperationException("The search failed: " + Error.Message, Error);
            }
            if (!IsCompleted || Result == null)
            {
                return null;
            }
            var set = new DataSet();
            set.Tables.Add(Result.Copy());
            return set;
        }
    }

    public class SearchEventHandler
    {
        private readonly SearchHandler _handler;

        public SearchEventHandler(SearchHandler handler)
        {
            _handler = handler;
        }

        internal SearchHandler Handler
        {
            get { return _handler; }
        }

        public bool IsCompleted
        {
            get { return _handler.IsCompleted; }
        }

        internal bool IsFinished
        {
            get { return _handler.DoneHandle.WaitOne(0); }
        }
    }

    /// Waits for a search; when it does not finish at once, shows a modal wait window that the user may cancel.
    public class SearchWaitDialog
    {
        private const int QuickWaitMilliseconds = 500;

        public SearchWaitDialog(Form owner, SearchEventHandler searchEventHandler)
        {
            if (searchEventHandler.Handler.DoneHandle.WaitOne(QuickWaitMilliseconds))
            {
                return;
            }
            using (var form = new Form())
            using (var label = new Label())
            using (var cancel = new Button())
            using (var timer = new System.Windows.Forms.Timer())
            {
                form.Text = "Searching";
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = owner != null ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;
                form.ClientSize = new System.Drawing.Size(260, 80);
                form.ControlBox = false;
                label.Text = "Searching, please wait...";
                label.SetBounds(12, 12, 236, 20);
                cancel.Text = "Cancel";
                cancel.SetBounds(173, 45, 75, 23);
                cancel.DialogResult = DialogResult.Cancel;
                form.CancelButton = cancel;
                form.Controls.Add(label);
                form.Controls.Add(cancel);
                timer.Interval = 100;
                timer.Tick += (sender, e) =>
                {
                    if (searchEventHandler.IsFinished)
                    {
                        timer.Stop();
                        form.DialogResult = DialogResult.OK;
                    }
                };
                timer.Start();
                DialogCanceled = form.ShowDialog(owner) == DialogResult.Cancel;
                timer.Stop();
            }
        }

        public bool DialogCanceled { get; private set; }
    }
}
