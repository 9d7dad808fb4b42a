// Stand-in for the host program's administration search items (users, locations, departments) and their row conversion commands, written from the add-in's calls.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BrariVan.Application.Framework.AOM;
using BrariVan.Business.Inventory;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public static class AdministrationSearchItems
    {
        private static EntitySearchItem _userEntitySearchItem;
        private static EntitySearchItem _locationEntitySearchItem;
        private static EntitySearchItem _departmentEntitySearchItem;

        // Searches table "USERS"; the dialog answers a UserInfo.
        public static EntitySearchItem UserEntitySearchItem
        {
            get
            {
                if (_userEntitySearchItem == null)
                {
                    _userEntitySearchItem = Create(typeof(User).FullName, "Users", "USERS", GetUserInfoFromDataRowCommand.CommandName, AdministrationSecurableOperations.AddOnTheFlyUser);
                }
                return _userEntitySearchItem;
            }
        }

        // Searches table "LOCATION"; the dialog answers a LocationInfo.
        public static EntitySearchItem LocationEntitySearchItem
        {
            get
            {
                if (_locationEntitySearchItem == null)
                {
                    _locationEntitySearchItem = Create(typeof(LocationInfo).FullName, "Locations", "LOCATION", GetLocationInfoFromDataRowCommand.CommandName, AdministrationSecurableOperations.AddOnTheFlyLocation);
                }
                return _locationEntitySearchItem;
            }
        }

        // Searches table "DEPT"; the dialog answers a DepartmentInfo.
        public static EntitySearchItem DepartmentEntitySearchItem
        {
            get
            {
                if (_departmentEntitySearchItem == null)
                {
                    _departmentEntitySearchItem = Create(typeof(DepartmentInfo).FullName, "Departments", "DEPT", GetDepartmentInfoFromDataRowCommand.CommandName, AdministrationSecurableOperations.AddOnTheFlyDepartment);
                }
                return _departmentEntitySearchItem;
            }
        }

        private static EntitySearchItem Create(string key, string displayName, string tableName, string conversionCommandName, BrariVan.Core.Security.SecurableOperation addOnTheFly)
        {
            var item = new EntitySearchItem
            {
                Key = key,
                DisplayName = displayName,
                IsVisible = true,
                Module = AdministrationAddIn.Instance.AdministrationModule,
                GridTableName = tableName,
                GridViewKey = displayName + "SearchView",
                DataRowConversionCommandName = conversionCommandName,
                AllowPreviewing = false,
                AddOnTheFlySecurableOperation = addOnTheFly,
                MultiSelectOnEntitySearchDialog = false,
                ShowNewButtonOnEntitySearchDialog = false,
                ShowSystemViewDropDownOnEntitySearchDialog = false,
                ShowAllResultsOnStartupOnEntitySearchDialog = true
            };
            item.HiddenFields.Add("ID");
            return item;
        }
    }

    // Turns a search result row (or rows) of a lookup table into its info object(s), read again by the row's ID.
    public abstract class GetLookupInfoFromDataRowCommand : ApplicationCommand
    {
        protected GetLookupInfoFromDataRowCommand(ApplicationModule module)
            : base(module)
        {
        }

        protected override ErrorCode ErrorCode
        {
            get { return AdministrationErrorCode.GetEntityFromDataRow; }
        }

        protected abstract object LoadInfo(DBSession session, int id);

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            var rows = Data as IEnumerable<DataRow>;
            var row = Data as DataRow;
            DBSession session = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (session.Connect())
                {
                    if (row != null)
                    {
                        _result = LoadInfo(session, Convert.ToInt32(row["ID"]));
                    }
                    else if (rows != null)
                    {
                        _result = rows.Select(r => LoadInfo(session, Convert.ToInt32(r["ID"]))).Where(info => info != null).ToArray();
                    }
                    else
                    {
                        _result = null;
                    }
                }
            }
            finally
            {
                session.Close();
            }
        }
    }

    [CommandHandler(GetUserInfoFromDataRowCommand.CommandName)]
    public sealed class GetUserInfoFromDataRowCommand : GetLookupInfoFromDataRowCommand
    {
        public const string CommandName = "GetUserInfoFromDataRow";

        public GetUserInfoFromDataRowCommand(ApplicationModule module)
            : base(module)
        {
        }

        public override object Clone()
        {
            var clone = new GetUserInfoFromDataRowCommand(Module);
            CloneProperties(clone);
            return clone;
        }

        protected override object LoadInfo(DBSession session, int id)
        {
            return UserInfo.Load(session, id);
        }
    }

    [CommandHandler(GetLocationInfoFromDataRowCommand.CommandName)]
    public sealed class GetLocationInfoFromDataRowCommand : GetLookupInfoFromDataRowCommand
    {
        public const string CommandName = "GetLocationInfoFromDataRow";

        public GetLocationInfoFromDataRowCommand(ApplicationModule module)
            : base(module)
        {
        }

        public override object Clone()
        {
            var clone = new GetLocationInfoFromDataRowCommand(Module);
            CloneProperties(clone);
            return clone;
        }

        protected override object LoadInfo(DBSession session, int id)
        {
            return LocationInfo.Load(session, id);
        }
    }

    [CommandHandler(GetDepartmentInfoFromDataRowCommand.CommandName)]
    public sealed class GetDepartmentInfoFromDataRowCommand : GetLookupInfoFromDataRowCommand
    {
        public const string CommandName = "GetDepartmentInfoFromDataRow";

        public GetDepartmentInfoFromDataRowCommand(ApplicationModule module)
            : base(module)
        {
        }

        public override object Clone()
        {
            var clone = new GetDepartmentInfoFromDataRowCommand(Module);
            CloneProperties(clone);
            return clone;
        }

        protected override object LoadInfo(DBSession session, int id)
        {
            return DepartmentInfo.Load(session, id);
        }
    }
}
