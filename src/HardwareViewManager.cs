/*
 * Keeps the saved hardware tree views for one asset type and tracks which one is active. LoadViews
 * reads the current client's stored views from the administration service, wraps each in a
 * HardwareView and picks the active one. AddView, EditView and DeleteView run the view dialog or
 * the service, then update the store and the in-memory collection, each through its own short
 * database session. While no view is active, ActiveView falls back to a Default view built on
 * demand, which cannot be edited or deleted.
 */
using System.Xml;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using System.IO;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Core.DataAccess;
using System;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.BOM.Common;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    public class HardwareViewManager
    {
        private HardwareViewCollection _views = new HardwareViewCollection();
        /// <summary>
        /// Null until LoadViews gets a result; DeleteView removes the deleted grid view from it.
        /// </summary>
        private GridViewCollection _gridViews;
        private HardwareView _activeView;
        private HardwareView _defaultView;
        private AssetType _assetType;

        public HardwareViewManager(AssetType assetType)
        {
            AssetType = assetType;
        }

        /// <summary>
        /// Built on first read and cached; building it opens a database session, through the
        /// HardwareView constructor, to look up the asset type name.
        /// </summary>
        internal HardwareView DefaultView
        {
            get
            {
                if (_defaultView == null)
                {
                    _defaultView = BuildDefaultView();
                }
                return _defaultView;
            }
        }

        /// <summary>
        /// Reading never returns null: when nothing is active, the Default view is stored as active
        /// and returned.
        /// </summary>
        public HardwareView ActiveView
        {
            get
            {
                if (_activeView == null)
                {
                    _activeView = DefaultView;
                }
                return _activeView;
            }
            set
            {
                _activeView = value;
            }
        }

        public HardwareViewCollection Views
        {
            get { return _views; }
        }

        public AssetType AssetType
        {
            get { return _assetType; }
            set { _assetType = value; }
        }

        private HardwareView BuildDefaultView()
        {
            // The Default type is what EditView and DeleteView check before refusing changes.
            return new HardwareView(AssetType.Id) { ViewCaption = "Default", Type = ViewType.Default };
        }

        public void LoadViews()
        {
            DBSession session = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (session = session.Connect())
                {
                    // Queries by the same key that HardwareView builds from the asset type name,
                    // limited to View-type grids owned by the current client identifier.
                    _gridViews = AdministrationAddIn.Instance.AdministrationModule.Service.FindGridViews(session, AssetType.Name + HardwareView.HardwareViewKey, ViewType.View.ToString(), TDE.Session.ClientIdentifier);
                    if (_gridViews != null)
                    {
                        foreach (GridView view in _gridViews)
                        {
                            var newView = new HardwareView(view);
                            _views.Add(newView);
                            // If several stored views are flagged active, the last one read wins;
                            // if none is flagged, the first loaded view is picked below. _views is
                            // not cleared first, so a second call adds the same keys again and the
                            // keyed collection throws.
                            if (newView.Active)
                            {
                                _activeView = newView;
                            }
                        }
                    }

                    if (_views.Count > 0 && _activeView == null)
                    {
                        _activeView = _views[0];
                    }
                }
            }
            finally
            {
                if (session != null)
                {
                    session.Close();
                }
            }
        }

        public bool AddView()
        {
            // ValidateViewName is subscribed so that each name the dialog validates is checked
            // against Views.
            using (var dlg = new HardwareViewDialog(AssetType.Id))
            {
                dlg.ViewNameValidating += new EventHandler<SaveAsEventArgs>(ValidateViewName);
                bool result = (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK);
                if (result)
                {
                    try
                    {
                        var newView = dlg.View;
                        // Stored first: if DoInsertView throws, the view is neither added to Views
                        // nor made active, and the exception reaches the caller.
                        DoInsertView(newView);
                        _views.Add(newView);
                        _activeView = newView;
                    }
                    catch (Exception ex)
                    {
                        result = false;
                        throw ex;
                    }
                }
                return result;
            }
        }

        public bool EditView()
        {
            bool result = false;
            // Default views are read-only. Reading ActiveView here may first build the Default
            // view; for that view an error dialog is shown and false is returned.
            if (ActiveView.Type != ViewType.Default)
            {
                using (var dlg = new HardwareViewDialog(_activeView, AssetType.Id))
                {
                    dlg.ViewNameValidating += new EventHandler<SaveAsEventArgs>(ValidateViewName);
                    result = (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK);
                    try
                    {
                        // Runs only when the dialog returned OK.
                        if (result)
                        {
                            // Saves the view the dialog returns. Views is not re-keyed here, so
                            // its entry keeps the key it was added under.
                            DoUpdateView(dlg.View);
                        }
                    }
                    catch (Exception ex)
                    {
                        result = false;
                        throw ex;
                    }
                }
            }
            else
            {
                TDE.ShowErrorDialog(InventoryModuleErrorCode.SystemHardwareViewReadonly, _activeView.ViewCaption);
            }
            return result;
        }

        /// <summary>
        /// The sender is cast to the HardwareView being named and dereferenced. For a new view (Id
        /// -1), a name is valid only if Views has no key equal to input plus type: "Mine" checks
        /// "MineView". For a stored view, its own current caption in any case is also valid, so
        /// renaming "Mine" to "mine" passes even though that key matches the view itself.
        /// </summary>
        private void ValidateViewName(object sender, SaveAsEventArgs e)
        {
            HardwareView view = sender as HardwareView;

            bool viewExists = Views.Contains(e.Input + view.Type);
            e.IsValid = viewExists == false;

            if (view.Id != HardwareView.NewId)
            {
                bool isSameName = view.ViewCaption.Equals(e.Input, StringComparison.CurrentCultureIgnoreCase);
                e.IsValid = isSameName || viewExists == false;
            }
        }

        /// <summary>
        /// Returns true without touching the store or Views when the active view was never saved.
        /// Otherwise the delete is saved before the view leaves _gridViews and Views, so a failing
        /// service call leaves memory as it was. Then the first remaining view, or null, becomes
        /// active, and null makes ActiveView fall back to Default.
        /// </summary>
        public bool DeleteView()
        {
            bool result = false;
            if (ActiveView.Type != ViewType.Default)
            {
                if (_activeView.Id == HardwareView.NewId)
                {
                    return true;
                }

                DBSession session = DBSession.OpenNew(TDE.Credentials);
                try
                {
                    using (session = session.Connect())
                    {
                        AdministrationAddIn.Instance.AdministrationModule.Service.DeleteGridView(session, _activeView.GridView);

                        session.SaveChanges();

                        _gridViews.Remove(_activeView.GridView);
                        _views.Remove(_activeView);
                        if (_views.Count > 0)
                        {
                            _activeView = _views[0];
                        }
                        else
                        {
                            _activeView = null;
                        }

                        result = true;
                    }
                }
                finally
                {
                    if (session != null)
                    {
                        session.Close();
                    }
                }
            }
            else
            {
                TDE.ShowErrorDialog(InventoryModuleErrorCode.SystemHardwareViewReadonly, _activeView.ViewCaption);
            }
            return result;
        }

        /// <summary>
        /// Builds a new GridView from the view's key, serialized layout, caption and type;
        /// View-type grids get the current client as TechnicianId, other types get none. After the
        /// service creates the record and it is saved, the view takes its Id and GridView, and a
        /// Name of type plus caption, matching how the loading constructor forms Name.
        /// </summary>
        private void DoInsertView(HardwareView view)
        {
            DBSession session = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (session = session.Connect())
                {
                    string xmlContent = ConvertXmlDocumentToString(view.Layout);
                    int? owner = null;
                    GridView gridView = new GridView();
                    if (view.Type == ViewType.View)
                    {
                        owner = TDE.Session.ClientIdentifier;
                        gridView.Active = false;
                    }
                    else
                    {
                        gridView.Active = false;
                    }

                    gridView.GridKey = view.Key;
                    gridView.Layout = xmlContent;
                    gridView.Name = view.ViewCaption;
                    gridView.Type = view.Type.ToString();
                    gridView.TechnicianId = owner;
                    gridView = AdministrationAddIn.Instance.AdministrationModule.Service.CreateAndLoadGridView(session, gridView);

                    session.SaveChanges();

                    view.Id = gridView.Id;
                    view.GridView = gridView;
                    view.Name = view.Type + view.ViewCaption;
                }
            }
            finally
            {
                if (session != null)
                {
                    session.Close();
                }
            }
        }

        /// <summary>
        /// Attaches the view's existing GridView to this session so that SaveChanges writes the
        /// property changes below; the view must already hold a stored GridView.
        /// </summary>
        private void DoUpdateView(HardwareView view)
        {
            DBSession session = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (session = session.Connect())
                {
                    string xmlContent = ConvertXmlDocumentToString(view.Layout);
                    int? owner = null;
                    GridView gridView = view.GridView;
                    session.Attach(gridView);
                    if (view.Type == ViewType.View)
                    {
                        owner = TDE.Session.ClientIdentifier;
                        gridView.Active = false;
                    }
                    else
                    {
                        gridView.Active = false;
                    }

                    gridView.GridKey = view.Key;
                    gridView.Layout = xmlContent;
                    gridView.Name = view.ViewCaption;
                    gridView.Type = view.Type.ToString();
                    gridView.TechnicianId = owner;
                    session.SaveChanges();
                }
            }
            finally
            {
                if (session != null)
                {
                    session.Close();
                }
            }
        }

        /// <summary>
        /// Writes the whole document into a string through an XmlTextWriter with default settings,
        /// so the output is not indented.
        /// </summary>
        private string ConvertXmlDocumentToString(XmlDocument xmlDoc)
        {
            var outStream = new StringWriter();
            XmlTextWriter xmlTextWriter = new XmlTextWriter(outStream);
            xmlDoc.WriteTo(xmlTextWriter);
            return outStream.ToString();
        }
    }
}
