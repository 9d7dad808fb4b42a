// Stand-in for the host program's service-management server (audit, merge, discovery, asset monitor), written from the add-in's calls.
// No other machine is commanded: each request is recorded in "ServiceRequest" and progress is read back from that row.
using System;
using System.Collections.Generic;
using System.Data;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Core.ServiceManagement
{
    public enum RequestState
    {
        Pending,
        Running,
        Succeeded,
        Failed,
        Completed,
        Cancelled,
        Finished,
        Failure
    }

    public enum MonitorCycleBeginStatus
    {
        Success
    }

    public enum ServiceStatus
    {
        Other,
        Stopped,
        Running
    }

    public static class ServicesNames
    {
        public const string AssetMonitor = "AssetMonitor";
    }

    public sealed class ServiceManagementErrorCode : ErrorCode
    {
        private ServiceManagementErrorCode(string code) : base(code)
        {
        }

        public static readonly ServiceManagementErrorCode ActionIdNotFound = new ServiceManagementErrorCode("ServiceManagement.ActionIdNotFound");
    }

    public class ServiceManagementException : Exception
    {
        public ServiceManagementException(ErrorCode errorCode, string message) : base(message)
        {
            ErrorCode = errorCode;
        }

        public ErrorCode ErrorCode { get; private set; }
    }

    public class AuditRequestProgress
    {
        public RequestState RequestState { get; set; }
    }

    public class AssetDiscoveryRequestProgress
    {
        public RequestState RequestState { get; set; }
    }

    public class MergeRequestProgress
    {
        public RequestState RequestState { get; set; }
        public int FilesMerged { get; set; }
        public int FilesSkipped { get; set; }
        public int FilesFailed { get; set; }
        public int NumberOfFilesLeftToMerge { get; set; }
        public string FileBeingMerged { get; set; }
        public string LogFile { get; set; }
    }

    public static class ServiceManagementFactory
    {
        public static ServiceManagement GetInstance(object credentials)
        {
            return new ServiceManagement(credentials);
        }
    }

    public class ServiceManagement : IDisposable
    {
        public const string AuditKind = "Audit";
        public const string MergeKind = "Merge";
        public const string DiscoveryKind = "AssetDiscovery";
        public const string MonitorCycleKind = "MonitorCycle";

        private readonly object _credentials;

        public ServiceManagement(object credentials)
        {
            _credentials = credentials;
        }

        public void Dispose()
        {
        }

        public int RequestDiscoverAssets(bool purgeScannedDevices)
        {
            return Record(DiscoveryKind, "purge=" + purgeScannedDevices);
        }

        public AssetDiscoveryRequestProgress RequestAssetDiscoveryProgress(int requestId)
        {
            DataRow row = Read(requestId);
            return new AssetDiscoveryRequestProgress { RequestState = StateOf(row) };
        }

        /// Queues an audit of each asset in the audit queue ("AUDITQUEUE", batch = the request id).
        public int RequestAuditMergeAssets(List<int> assetIds, bool merge)
        {
            using (DBSession session = Open())
            {
                session.BeginTransaction();
                try
                {
                    object id = session.Scalar("INSERT INTO \"ServiceRequest\" (\"Kind\", \"State\", \"Payload\", \"Requester\") VALUES (@p0, @p1, @p2, @p3) RETURNING \"Id\"",
                        AuditKind, RequestState.Pending.ToString(), "merge=" + merge + ";assets=" + string.Join(",", assetIds), Requester());
                    int requestId = Convert.ToInt32(id);
                    foreach (int assetId in assetIds)
                    {
                        session.Execute("INSERT INTO \"AUDITQUEUE\" (\"WS_NUM\", \"STATUS\", \"AUDITNOWBATCHID\", \"REQUESTED_BY\") VALUES (@p0, 0, @p1, @p2)",
                            assetId, requestId, Requester());
                    }
                    session.CommitTransaction();
                    return requestId;
                }
                catch
                {
                    session.RollbackTransaction();
                    throw;
                }
            }
        }

        /// Succeeded when every queued audit of the batch succeeded (status 6), Failed when all ended and one failed
        /// (status above 6), otherwise what the request row says (Pending until something updates it).
        public AuditRequestProgress RequestAuditProgress(int requestId)
        {
            DataRow row = Read(requestId);
            using (DBSession session = Open())
            {
                DataRow counts = session.Query("SELECT count(*) AS \"Total\", count(*) FILTER (WHERE \"STATUS\" = 6) AS \"Succeeded\", " +
                                               "count(*) FILTER (WHERE \"STATUS\" > 6) AS \"Failed\" FROM \"AUDITQUEUE\" WHERE \"AUDITNOWBATCHID\" = @p0", requestId).Rows[0];
                long total = Convert.ToInt64(counts["Total"]);
                long succeeded = Convert.ToInt64(counts["Succeeded"]);
                long failed = Convert.ToInt64(counts["Failed"]);
                RequestState state = StateOf(row);
                if (total > 0 && succeeded == total)
                {
                    state = RequestState.Succeeded;
                }
                else if (total > 0 && succeeded + failed == total)
                {
                    state = RequestState.Failed;
                }
                return new AuditRequestProgress { RequestState = state };
            }
        }

        public int RequestMergeAuditData()
        {
            return Record(MergeKind, "merge");
        }

        public MergeRequestProgress RequestMergeProgress(int requestId)
        {
            DataRow row = Read(requestId);
            return new MergeRequestProgress
            {
                RequestState = StateOf(row),
                FilesMerged = IntOf(row, "FilesMerged"),
                FilesSkipped = IntOf(row, "FilesSkipped"),
                FilesFailed = IntOf(row, "FilesFailed"),
                NumberOfFilesLeftToMerge = IntOf(row, "FilesLeft"),
                FileBeingMerged = row["CurrentFile"] as string,
                LogFile = row["LogFile"] as string
            };
        }

        public void CancelMergeRequest()
        {
            using (DBSession session = Open())
            {
                session.Execute("UPDATE \"ServiceRequest\" SET \"State\" = @p0, \"Updated\" = now() WHERE \"Kind\" = @p1 AND \"State\" IN ('Pending', 'Running')",
                    RequestState.Cancelled.ToString(), MergeKind);
            }
        }

        public void RequestStopRequest(int requestId)
        {
            using (DBSession session = Open())
            {
                int count = session.Execute("UPDATE \"ServiceRequest\" SET \"State\" = @p0, \"Updated\" = now() WHERE \"Id\" = @p1 AND \"State\" IN ('Pending', 'Running')",
                    RequestState.Cancelled.ToString(), requestId);
                if (count == 0)
                {
                    Read(requestId);
                }
            }
        }

        public void RequestStopProgressTracking(int requestId)
        {
            using (DBSession session = Open())
            {
                if (session.Execute("UPDATE \"ServiceRequest\" SET \"Tracked\" = false, \"Updated\" = now() WHERE \"Id\" = @p0", requestId) == 0)
                {
                    throw NotFound(requestId);
                }
            }
        }

        public MonitorCycleBeginStatus BeginMonitoringCycle(string serviceName)
        {
            Record(MonitorCycleKind, serviceName);
            return MonitorCycleBeginStatus.Success;
        }

        private DBSession Open()
        {
            return DBSession.OpenNew(_credentials).Connect();
        }

        private int Record(string kind, string payload)
        {
            using (DBSession session = Open())
            {
                object id = session.Scalar("INSERT INTO \"ServiceRequest\" (\"Kind\", \"State\", \"Payload\", \"Requester\") VALUES (@p0, @p1, @p2, @p3) RETURNING \"Id\"",
                    kind, RequestState.Pending.ToString(), payload, Requester());
                return Convert.ToInt32(id);
            }
        }

        private static string Requester()
        {
            var session = BrariVan.Application.Framework.AOM.TDE.Session;
            return session != null ? session.ClientLoginName : Environment.UserName;
        }

        private DataRow Read(int requestId)
        {
            using (DBSession session = Open())
            {
                DataTable table = session.Query("SELECT * FROM \"ServiceRequest\" WHERE \"Id\" = @p0", requestId);
                if (table.Rows.Count == 0)
                {
                    throw NotFound(requestId);
                }
                return table.Rows[0];
            }
        }

        private static ServiceManagementException NotFound(int requestId)
        {
            return new ServiceManagementException(ServiceManagementErrorCode.ActionIdNotFound, "No service request with id " + requestId + ".");
        }

        private static RequestState StateOf(DataRow row)
        {
            RequestState state;
            return Enum.TryParse(row["State"] as string, out state) ? state : RequestState.Pending;
        }

        private static int IntOf(DataRow row, string column)
        {
            return row[column] == DBNull.Value ? 0 : Convert.ToInt32(row[column]);
        }
    }

    public static class WindowsServiceControlManager
    {
        // No remote machine is commanded by the stand-in, so a service's status is never known.
        public static ServiceStatus GetServiceStatus(string serviceName, string machineName)
        {
            return ServiceStatus.Other;
        }

        public static void StartService(string serviceName, string machineName)
        {
            throw new InvalidOperationException("The service '" + serviceName + "' on '" + machineName + "' cannot be reached: the stand-in commands no remote machine.");
        }
    }
}
