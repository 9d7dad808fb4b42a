// Stand-in for the host program's administration service (users, technicians, saved grid views), written from the add-in's calls.
using System;
using System.Globalization;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Common;
using BrariVan.Core.DataAccess;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public class AdministrationService
    {
        // The full user of a user reference; null when the user no longer exists.
        public User Convert(DBSession dbSession, UserInfo userInfo)
        {
            return userInfo == null ? null : PersistentObject.Load<User>(dbSession, userInfo.Id);
        }

        // A user given by a User, a UserInfo, an id, or a login name; null when none matches.
        public User GetUser(DBSession dbSession, object userKey)
        {
            if (userKey == null)
            {
                return null;
            }
            var user = userKey as User;
            if (user != null)
            {
                return user;
            }
            var userInfo = userKey as UserInfo;
            if (userInfo != null)
            {
                return Convert(dbSession, userInfo);
            }
            if (userKey is int)
            {
                return PersistentObject.Load<User>(dbSession, (int)userKey);
            }
            string text = System.Convert.ToString(userKey, CultureInfo.InvariantCulture);
            int id;
            if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out id))
            {
                return PersistentObject.Load<User>(dbSession, id);
            }
            var users = PersistentObject.LoadWhere<User>(dbSession, "lower(\"LOGIN_NAME\") = lower(@p0)", text);
            return users.Count == 0 ? null : users[0];
        }

        public UserInfoCollection GetAllTechnicianInfos(DBSession dbSession)
        {
            return UserInfoCollection.Load(dbSession, true);
        }

        // The saved views of a grid, whatever their TYPE (viewType does not narrow them):
        // the technician's own and the shared ones (no technician).
        public GridViewCollection FindGridViews(DBSession dbSession, string gridKey, string viewType, int? technicianId)
        {
            var views = new GridViewCollection();
            views.AddRange(technicianId.HasValue
                ? PersistentObject.LoadWhere<GridView>(dbSession, "\"GRIDKEY\" = @p0 AND (\"TECHNICIAN_ID\" = @p1 OR \"TECHNICIAN_ID\" IS NULL)", gridKey, technicianId.Value)
                : PersistentObject.LoadWhere<GridView>(dbSession, "\"GRIDKEY\" = @p0", gridKey));
            return views;
        }

        public void DeleteGridView(DBSession dbSession, GridView gridView)
        {
            if (gridView != null && !gridView.IsNew)
            {
                gridView.Delete(dbSession);
            }
        }

        // Saves the view (insert or update) and returns it as stored.
        public GridView CreateAndLoadGridView(DBSession dbSession, GridView gridView)
        {
            gridView.Save(dbSession);
            return PersistentObject.Load<GridView>(dbSession, gridView.Id) ?? gridView;
        }
    }
}
