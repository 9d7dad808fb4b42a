// Stand-in for the host program's database session, written from the add-in's calls.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using Npgsql;

namespace BrariVan.Core.DataAccess
{
    public class DBSession : IDisposable
    {
        private const string DefaultConnection = "Host=localhost;Username=brarivan;Password=brarivan;Database=brarivan";

        private readonly List<object> _attached = new List<object>();
        private NpgsqlConnection _connection;
        private int _connectDepth;
        private int? _autoLogActivity;

        public static string ConnectionString
        {
            get
            {
                string value = Environment.GetEnvironmentVariable("BRARIVAN_CONNECTION");
                if (string.IsNullOrEmpty(value))
                {
                    try
                    {
                        value = ConfigurationManager.AppSettings["Connection"];
                    }
                    catch (ConfigurationErrorsException)
                    {
                        value = null;
                    }
                }
                return string.IsNullOrEmpty(value) ? DefaultConnection : value;
            }
        }

        public dynamic Credentials { get; private set; }

        /// The technician the session works for (the credentials' login name, else the OS user).
        public string TechnicianName
        {
            get
            {
                string name = (object)Credentials == null ? null : ((object)Credentials).ToString();
                return string.IsNullOrEmpty(name) ? Environment.UserName : name;
            }
        }

        public NpgsqlTransaction CurrentTransaction { get; private set; }

        public NpgsqlConnection Connection
        {
            get { return _connection; }
        }

        public bool IsOpen
        {
            get { return _connection != null && _connection.State == ConnectionState.Open; }
        }

        public int? AutoLogActivity
        {
            get { return _autoLogActivity; }
        }

        public static DBSession OpenNew(object credentials)
        {
            return new DBSession { Credentials = credentials };
        }

        public static DBSession OpenNew()
        {
            return new DBSession();
        }

        public DBSession Connect()
        {
            EnsureOpen();
            _connectDepth++;
            return this;
        }

        public void Dispose()
        {
            if (_connectDepth > 0)
            {
                _connectDepth--;
            }
            if (_connectDepth == 0 && CurrentTransaction == null)
            {
                CloseConnection();
            }
        }

        public void Close()
        {
            if (CurrentTransaction != null)
            {
                RollbackTransaction();
            }
            _connectDepth = 0;
            CloseConnection();
        }

        public void BeginTransaction()
        {
            EnsureOpen();
            if (CurrentTransaction == null)
            {
                CurrentTransaction = _connection.BeginTransaction();
            }
        }

        public void CommitTransaction()
        {
            if (CurrentTransaction != null)
            {
                CurrentTransaction.Commit();
                CurrentTransaction.Dispose();
                CurrentTransaction = null;
            }
            if (_connectDepth == 0)
            {
                CloseConnection();
            }
        }

        public void RollbackTransaction()
        {
            if (CurrentTransaction != null)
            {
                CurrentTransaction.Rollback();
                CurrentTransaction.Dispose();
                CurrentTransaction = null;
            }
            if (_connectDepth == 0)
            {
                CloseConnection();
            }
        }

        /// Tracks an entity for SaveChanges; a newer instance of the same row replaces the older one.
        public void Attach(object entity)
        {
            if (entity == null || IsAttached(entity))
            {
                return;
            }
            var persistent = entity as PersistentObject;
            if (persistent != null && !persistent.IsNew)
            {
                _attached.RemoveAll(other => other is PersistentObject && other.GetType() == entity.GetType() && ((PersistentObject)other).Id == persistent.Id);
            }
            _attached.Add(entity);
        }

        /// Stops tracking an entity (and any instance of the same row).
        public void Detach(object entity)
        {
            var persistent = entity as PersistentObject;
            _attached.RemoveAll(other => ReferenceEquals(other, entity)
                || persistent != null && !persistent.IsNew && other is PersistentObject && other.GetType() == entity.GetType() && ((PersistentObject)other).Id == persistent.Id);
        }

        public void Clear()
        {
            _attached.Clear();
        }

        /// The attached entities of a type (a stand-in's own look at its unit of work).
        internal T[] AttachedOf<T>()
        {
            return _attached.OfType<T>().ToArray();
        }

        public bool IsAttached(object entity)
        {
            return _attached.Any(other => ReferenceEquals(other, entity));
        }

        /// Writes every attached entity (insert or update by id) in one transaction.
        public void SaveChanges()
        {
            bool ownTransaction = CurrentTransaction == null;
            if (ownTransaction)
            {
                BeginTransaction();
            }
            try
            {
                foreach (object entity in _attached.ToArray())
                {
                    var persistent = entity as PersistentObject;
                    if (persistent != null)
                    {
                        persistent.Save(this);
                    }
                }
                if (ownTransaction)
                {
                    CommitTransaction();
                }
            }
            catch
            {
                if (ownTransaction)
                {
                    RollbackTransaction();
                }
                throw;
            }
        }

        public void BeginAutoLogActivity(int activityType)
        {
            _autoLogActivity = activityType;
        }

        public void EndAutoLogActivity()
        {
            _autoLogActivity = null;
        }

        /// Writes an entry of the running auto-log activity (if any) for an asset.
        public void WriteAutoLog(int assetId, string description)
        {
            if (_autoLogActivity.HasValue)
            {
                Execute("INSERT INTO \"AUTOLOG\" (\"WS_NUM\", \"ACTIVITY_TYPE\", \"DESCRIPTION\", \"TECHNICIAN\", \"LOG_DATE\") VALUES (@p0, @p1, @p2, @p3, now())",
                    assetId, _autoLogActivity.Value, description, TechnicianName);
            }
        }

        // ---- SQL helpers used by the other stand-ins: arguments bind to @p0, @p1, ... in order ----

        public DataTable Query(string sql, params object[] args)
        {
            return Run(sql, args, command =>
            {
                // Filled by hand (not DataTable.Load) so that no key, read-only or not-null rule of the
                // source columns is copied: grids edit and add rows of these tables freely.
                var table = new BrariVanDataTable();
                using (var reader = command.ExecuteReader())
                {
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        string name = reader.GetName(i);
                        for (int n = 1; table.Columns.Contains(name); n++)
                        {
                            name = reader.GetName(i) + n;
                        }
                        table.Columns.Add(name, reader.GetFieldType(i));
                    }
                    var values = new object[reader.FieldCount];
                    table.BeginLoadData();
                    while (reader.Read())
                    {
                        reader.GetValues(values);
                        table.LoadDataRow(values, true);
                    }
                    table.EndLoadData();
                }
                return table;
            });
        }

        public int Execute(string sql, params object[] args)
        {
            return Run(sql, args, command => command.ExecuteNonQuery());
        }

        public object Scalar(string sql, params object[] args)
        {
            return Run(sql, args, command =>
            {
                object value = command.ExecuteScalar();
                return value == DBNull.Value ? null : value;
            });
        }

        public static DataTable QueryNew(string sql, params object[] args)
        {
            using (var session = new DBSession())
            {
                return session.Query(sql, args);
            }
        }

        public static int ExecuteNew(string sql, params object[] args)
        {
            using (var session = new DBSession())
            {
                return session.Execute(sql, args);
            }
        }

        public static object ScalarNew(string sql, params object[] args)
        {
            using (var session = new DBSession())
            {
                return session.Scalar(sql, args);
            }
        }

        private T Run<T>(string sql, object[] args, Func<NpgsqlCommand, T> action)
        {
            bool temporary = !IsOpen;
            EnsureOpen();
            try
            {
                using (var command = new NpgsqlCommand(sql, _connection, CurrentTransaction))
                {
                    if (args != null)
                    {
                        for (int i = 0; i < args.Length; i++)
                        {
                            var parameter = args[i] as NpgsqlParameter;
                            if (parameter == null)
                            {
                                object value = args[i];
                                if (value != null && value.GetType().IsEnum)
                                {
                                    value = Convert.ToInt32(value);
                                }
                                parameter = new NpgsqlParameter("p" + i, value ?? DBNull.Value);
                            }
                            command.Parameters.Add(parameter);
                        }
                    }
                    return action(command);
                }
            }
            finally
            {
                if (temporary && _connectDepth == 0 && CurrentTransaction == null)
                {
                    CloseConnection();
                }
            }
        }

        private void EnsureOpen()
        {
            if (_connection == null)
            {
                _connection = new NpgsqlConnection(ConnectionString);
            }
            if (_connection.State != ConnectionState.Open)
            {
                _connection.Open();
            }
        }

        private void CloseConnection()
        {
            if (_connection != null)
            {
                _connection.Dispose();
                _connection = null;
            }
        }
    }
}
