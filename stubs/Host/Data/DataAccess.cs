// Stand-in for the host program's data access types (rows, values, dialect helper), written from the add-in's calls.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace BrariVan.Core.DataAccess
{
    /// A column value as read from the database, whatever the dialect's type.
    public class DialectIndependentObject
    {
        public DialectIndependentObject(object value)
        {
            Value = value == DBNull.Value ? null : value;
        }

        public object Value { get; private set; }

        public bool IsNull
        {
            get { return Value == null; }
        }

        public string AsString
        {
            get { return Value == null ? null : Convert.ToString(Value, CultureInfo.InvariantCulture); }
        }

        public int? AsIntNullable
        {
            get { return Value == null ? (int?)null : Convert.ToInt32(Value, CultureInfo.InvariantCulture); }
        }

        /// Wraps a value; null and DBNull give null.
        public static DialectIndependentObject From(object value)
        {
            return value == null || value == DBNull.Value ? null : value as DialectIndependentObject ?? new DialectIndependentObject(value);
        }

        public static explicit operator int(DialectIndependentObject value)
        {
            return Convert.ToInt32(value.Value, CultureInfo.InvariantCulture);
        }

        public static explicit operator int?(DialectIndependentObject value)
        {
            return value == null ? null : value.AsIntNullable;
        }

        public static explicit operator bool(DialectIndependentObject value)
        {
            return value.Value != null && Convert.ToBoolean(value.Value, CultureInfo.InvariantCulture);
        }

        public static explicit operator string(DialectIndependentObject value)
        {
            return value == null ? null : value.AsString;
        }

        public static explicit operator DateTime(DialectIndependentObject value)
        {
            return Convert.ToDateTime(value.Value, CultureInfo.InvariantCulture);
        }

        public static explicit operator double(DialectIndependentObject value)
        {
            return Convert.ToDouble(value.Value, CultureInfo.InvariantCulture);
        }

        public override string ToString()
        {
            return AsString ?? string.Empty;
        }
    }

    /// A row of a grid or query result; its indexer gives dialect independent values.
    public class BrariVanDataRow : DataRow
    {
        protected internal BrariVanDataRow(DataRowBuilder builder)
            : base(builder)
        {
        }

        public new DialectIndependentObject this[string columnName]
        {
            get { return new DialectIndependentObject(base[columnName]); }
        }
    }

    /// A data table whose rows are BrariVanDataRow (what DBSession.Query returns).
    public class BrariVanDataTable : DataTable
    {
        public BrariVanDataTable()
        {
        }

        public BrariVanDataTable(string tableName)
            : base(tableName)
        {
        }

        protected override Type GetRowType()
        {
            return typeof(BrariVanDataRow);
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new BrariVanDataRow(builder);
        }

        protected override DataTable CreateInstance()
        {
            return new BrariVanDataTable();
        }
    }

    public enum AssetPropertyDataType
    {
        String = 0,
        IntegerNumber = 1,
        DriveSpaceNumber = 2,
        MemorySpaceNumber = 3,
        NetworkSpeedNumber = 4,
        PrinterResolutionNumber = 5,
        PrinterSpeedNumber = 6,
        ProcessSpeedNumber = 7,
        TimeInterval = 8,
        YesNoBoolean = 9
    }

    /// Turns a query written for the host's other dialect (T-SQL brackets, unquoted mixed-case names)
    /// into PostgreSQL: [X] becomes "X" and every name of a table, view or column of the database is
    /// quoted with its exact case.
    public static class DatabaseDialectHelper
    {
        private static Dictionary<string, List<string>> _names;
        private static readonly object _lock = new object();

        private static readonly HashSet<string> Keywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT", "FROM", "WHERE", "AND", "OR", "NOT", "IN", "AS", "ON", "JOIN", "INNER", "LEFT", "RIGHT",
            "OUTER", "FULL", "CROSS", "ORDER", "BY", "GROUP", "HAVING", "ASC", "DESC", "NULL", "IS", "LIKE",
            "DISTINCT", "TOP", "UNION", "ALL", "CASE", "WHEN", "THEN", "ELSE", "END", "INSERT", "INTO", "VALUES",
            "UPDATE", "SET", "DELETE", "EXISTS", "BETWEEN", "LIMIT", "TRUE", "FALSE", "COUNT", "MAX", "MIN", "SUM", "AVG"
        };

        public static string NormalizeQuery(string query)
        {
            if (string.IsNullOrEmpty(query))
            {
                return query;
            }
            Dictionary<string, List<string>> names = GetNames();
            var result = new StringBuilder();
            bool afterAs = false;
            int i = 0;
            while (i < query.Length)
            {
                char c = query[i];
                if (c == '\'')
                {
                    int end = query.IndexOf('\'', i + 1);
                    end = end < 0 ? query.Length - 1 : end;
                    result.Append(query, i, end - i + 1);
                    i = end + 1;
                }
                else if (c == '[' || c == '"')
                {
                    int end = query.IndexOf(c == '[' ? ']' : '"', i + 1);
                    end = end < 0 ? query.Length : end;
                    string name = query.Substring(i + 1, end - i - 1);
                    result.Append('"').Append(Resolve(names, name) ?? name).Append('"');
                    afterAs = false;
                    i = end + 1;
                }
                else if (char.IsLetter(c) || c == '_')
                {
                    int start = i;
                    while (i < query.Length && (char.IsLetterOrDigit(query[i]) || query[i] == '_' || query[i] == '$'))
                    {
                        i++;
                    }
                    string word = query.Substring(start, i - start);
                    string exact = Keywords.Contains(word) ? null : Resolve(names, word);
                    if (exact == null && !Keywords.Contains(word) && afterAs)
                    {
                        // A column alias keeps its spelling (unquoted, PostgreSQL would fold it to lower case).
                        exact = word;
                    }
                    afterAs = string.Equals(word, "AS", StringComparison.OrdinalIgnoreCase);
                    if (exact != null)
                    {
                        result.Append('"').Append(exact).Append('"');
                    }
                    else
                    {
                        result.Append(word);
                    }
                }
                else
                {
                    result.Append(c);
                    i++;
                }
            }
            return result.ToString();
        }

        /// The exact-case name of the database for a word: the same spelling if it exists, else the first
        /// name that differs only in case; null if none.
        private static string Resolve(Dictionary<string, List<string>> names, string word)
        {
            List<string> variants;
            if (!names.TryGetValue(word, out variants))
            {
                return null;
            }
            return variants.Contains(word) ? word : variants[0];
        }

        private static Dictionary<string, List<string>> GetNames()
        {
            lock (_lock)
            {
                if (_names == null)
                {
                    var names = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
                    DataTable table = DBSession.QueryNew(
                        "SELECT table_name AS n FROM information_schema.tables WHERE table_schema = current_schema() " +
                        "UNION SELECT column_name FROM information_schema.columns WHERE table_schema = current_schema()");
                    foreach (DataRow row in table.Rows)
                    {
                        string name = (string)row[0];
                        List<string> variants;
                        if (!names.TryGetValue(name, out variants))
                        {
                            names[name] = variants = new List<string>();
                        }
                        variants.Add(name);
                    }
                    _names = names;
                }
                return _names;
            }
        }
    }

    /// The host's data access configuration (the DSN for the bar-code synchronization).
    public class DataAccess : IDisposable
    {
        public static DataAccessConfigurationManager ConfigurationManager
        {
            get { return new DataAccessConfigurationManager(); }
        }

        /// An ODBC DSN exists only on Windows hosts; this stand-in has none to create.
        public void CreateBrariVanDSN()
        {
            throw new NotSupportedException("No ODBC data source can be created by this host.");
        }

        public void Dispose()
        {
        }
    }

    public class DataAccessConfigurationManager
    {
        public DataAccessGeneralConfiguration General
        {
            get { return new DataAccessGeneralConfiguration(); }
        }

        public ConnectionInformationConfiguration ConnectionInformationConfiguration
        {
            get { return new ConnectionInformationConfiguration(); }
        }
    }

    public class DataAccessGeneralConfiguration
    {
        public string DsnName
        {
            get { return "BrariVan"; }
        }
    }

    public class ConnectionInformationConfiguration
    {
        public BarcodeConnection Barcode
        {
            get { return new BarcodeConnection(); }
        }

        public Dictionary<string, ConnectionInformation> Connections
        {
            get
            {
                var connection = new ConnectionInformation(DBSession.ConnectionString);
                return new Dictionary<string, ConnectionInformation>(StringComparer.OrdinalIgnoreCase)
                {
                    { "Default", connection },
                    { "Barcode", connection }
                };
            }
        }
    }

    public class ConnectionInformation
    {
        public ConnectionInformation(string connectionString)
        {
            var builder = new Npgsql.NpgsqlConnectionStringBuilder(connectionString);
            User = builder.Username;
            Password = builder.Password;
        }

        public string User { get; private set; }

        public string Password { get; private set; }
    }

    public class BarcodeConnection
    {
        public string User
        {
            get { return new Npgsql.NpgsqlConnectionStringBuilder(DBSession.ConnectionString).Username; }
        }
    }

    public static class DataAccessFactory
    {
        public static DataAccess GetInstance()
        {
            return new DataAccess();
        }
    }
}
