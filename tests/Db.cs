using System;
using System.Data;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.DataAccess;

namespace BrariVan.Application.TechnicianClient.AddIn.Inventory.Tests
{
    /// <summary>Sets up and reads back the rows a test needs, with parameters.</summary>
    public static class Db
    {
        public static object Scalar(string sql, params object[] args)
        {
            return DBSession.ScalarNew(sql, args);
        }

        public static DataTable Query(string sql, params object[] args)
        {
            return DBSession.QueryNew(sql, args);
        }

        public static int Execute(string sql, params object[] args)
        {
            return DBSession.ExecuteNew(sql, args);
        }

        /// <summary>Adds an active asset (type 7, Workstation, unless given) and returns its id.</summary>
        public static int NewAsset(string name, int assetTypeId = SystemAssetTypes.Workstation)
        {
            return Convert.ToInt32(Scalar(
                "INSERT INTO \"WORKSTAT\" (\"COMPNAME\", \"IDENTIFIER\", \"ASSETTYPEID\") VALUES (@p0, @p0, @p1) RETURNING \"WS_NUM\"",
                name, assetTypeId));
        }

        /// <summary>A name no other test uses.</summary>
        public static string Unique(string prefix)
        {
            return prefix + "-" + Guid.NewGuid().ToString("N").Substring(0, 8);
        }
    }
}
