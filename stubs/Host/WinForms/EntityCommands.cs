// Stand-in for the host program's create-entity and open-lookup-entity commands (used by add-on-the-fly combo boxes and base data panels), written from the add-in's calls.
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Localization;

namespace BrariVan.Application.Framework.WinForms
{
    /// Creates an entity (named EntityName when it comes from a combo box); the subclass sets
    /// NewEntity and NewEntityInfo.
    public abstract class CreateEntityCommand : ApplicationCommand
    {
        protected CreateEntityCommand(ApplicationModule module)
            : base(module)
        {
        }

        public string EntityName { get; set; }

        public object NewEntity { get; set; }

        public object NewEntityInfo { get; set; }

        protected virtual object GetInfoObject(DBSession dbSession, int Id)
        {
            return null;
        }

        /// Reads the info object of an entity again, in a session of its own.
        public object RefreshInfoObject(int id)
        {
            DBSession session = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (DBSession connected = session.Connect())
                {
                    return GetInfoObject(connected, id);
                }
            }
            finally
            {
                session.Close();
            }
        }

        protected override void CloneProperties(ApplicationCommand clone)
        {
            base.CloneProperties(clone);
            CreateEntityCommand command = clone as CreateEntityCommand;
            if (command != null)
            {
                command.EntityName = EntityName;
            }
        }
    }

    /// Opens the entity of a lookup list entry (InfoObject) for editing.
    public abstract class OpenLookupTableEntityCommand : ApplicationCommand
    {
        private object _infoObject;

        protected OpenLookupTableEntityCommand(ApplicationModule module)
            : base(module)
        {
        }

        public virtual object InfoObject
        {
            get { return _infoObject; }
            set { _infoObject = value; }
        }

        protected override void CloneProperties(ApplicationCommand clone)
        {
            base.CloneProperties(clone);
            OpenLookupTableEntityCommand command = clone as OpenLookupTableEntityCommand;
            if (command != null)
            {
                command._infoObject = _infoObject;
            }
        }

        protected void DisplayItemNotInLookupTableMessage(string itemName, int messageMetadataId)
        {
            string message = Module != null && Module.AddIn != null
                ? Module.AddIn.Localizer.GetLabelLocalized(messageMetadataId)
                : Localizer.Marker(messageMetadataId);
            MessageBox.Show(string.Format("{0} ({1})", message, itemName), TDE.ProductName,
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
