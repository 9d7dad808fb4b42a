// Stand-in for the host program's reporting service, written from the add-in's calls.
// No report engine runs: preparing a report document records a request in "ReportRequest".
using System;
using System.Collections.Generic;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Business.Reporting
{
    public interface IReportConfig : BrariVan.Application.TechnicianClient.AddIn.Administration.ReportConfig
    {
        bool IsInitialized { get; }

        void RefreshReport();
    }

    public sealed class ReportingModuleErrorCode : ErrorCode
    {
        private ReportingModuleErrorCode(string code) : base(code)
        {
        }

        public static readonly ReportingModuleErrorCode ReportNotFound = new ReportingModuleErrorCode("Module.Reporting.ReportNotFound");
    }

    public static class ReportingFactory
    {
        public static Reporting GetInstance(object credentials)
        {
            return new Reporting(credentials);
        }
    }

    public class Reporting : IDisposable
    {
        private readonly object _credentials;

        public Reporting(object credentials)
        {
            _credentials = credentials;
        }

        public void InitializeReportDocument(IReportConfig config, object token)
        {
            using (DBSession session = DBSession.OpenNew(_credentials).Connect())
            {
                session.Execute("INSERT INTO \"ReportRequest\" (\"ReportKey\", \"Payload\", \"Requester\") VALUES (@p0, @p1, @p2)",
                    Convert.ToString(config), "initialize", Environment.UserName);
            }
        }

        public void Dispose()
        {
        }
    }

    // Browses Active Directory organizational units; the stand-in reaches no directory, so a path has no units.
    public class OrganizationalUnitService
    {
        public Dictionary<string, string> LoadOrganizationalUnits(string path)
        {
            return new Dictionary<string, string>();
        }
    }
}

namespace BrariVan.Business.Reporting.Criteria
{
    // The add-in imports this namespace; no type of it is called.
    public static class ReportCriteria
    {
    }
}

namespace BrariVan.Business.Reporting.Interfaces
{
    // The add-in imports this namespace; no type of it is called.
    public static class ReportInterfaces
    {
    }
}

namespace BrariVan.Core.Search.SearchObject
{
    // The add-in imports this namespace; no type of it is called.
    public static class SearchObjects
    {
    }
}

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    // A report configuration as the reporting module selects it (IReportConfig extends it).
    public interface ReportConfig
    {
    }
}
