// Stand-in for the host program's persistent business object base, written from the add-in's calls.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using BrariVan.Core.BOM;

namespace BrariVan.Core.DataAccess
{
    /// A business object stored as one row of one table: the subclass names its table and key column
    /// and maps its fields to columns (Map), the base class loads, inserts/updates (by id) and deletes.
    public abstract class PersistentObject
    {
        protected int _id;
        private List<KeyValuePair<string, object>> _loadedValues;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public bool IsNew
        {
            get { return _id == 0; }
        }

        protected abstract string TableName { get; }

        protected abstract string KeyColumn { get; }

        /// Maps each persisted field to its column, both ways (see ColumnMap).
        protected abstract void Map(ColumnMap map);

        /// Writes dependent rows after the object's own row is saved (override where needed).
        protected virtual void SaveChildren(DBSession session)
        {
        }

        /// Reads dependent rows after the object's own row is loaded (override where needed).
        protected virtual void LoadChildren(DBSession session)
        {
        }

        public virtual void Save(DBSession session)
        {
            var map = new ColumnMap(null);
            Map(map);
            var columns = map.Values.Where(pair => pair.Key != KeyColumn).ToList();
            int updated = 0;
            if (_id != 0 && _loadedValues != null && SameValues(_loadedValues, columns))
            {
                updated = 1;
            }
            else if (_id != 0)
            {
                var args = columns.Select(pair => pair.Value).ToList();
                args.Add(_id);
                string set = string.Join(", ", columns.Select((pair, i) => Quote(pair.Key) + " = @p" + i));
                updated = columns.Count == 0
                    ? Convert.ToInt32(session.Scalar("SELECT count(*) FROM " + Quote(TableName) + " WHERE " + Quote(KeyColumn) + " = @p0", _id))
                    : session.Execute("UPDATE " + Quote(TableName) + " SET " + set + " WHERE " + Quote(KeyColumn) + " = @p" + columns.Count, args.ToArray());
            }
            if (updated == 0)
            {
                if (_id != 0)
                {
                    columns.Insert(0, new KeyValuePair<string, object>(KeyColumn, _id));
                }
                string names = string.Join(", ", columns.Select(pair => Quote(pair.Key)));
                string values = string.Join(", ", columns.Select((pair, i) => "@p" + i));
                string sql = columns.Count == 0
                    ? "INSERT INTO " + Quote(TableName) + " DEFAULT VALUES RETURNING " + Quote(KeyColumn)
                    : "INSERT INTO " + Quote(TableName) + " (" + names + ") VALUES (" + values + ") RETURNING " + Quote(KeyColumn);
                _id = Convert.ToInt32(session.Scalar(sql, columns.Select(pair => pair.Value).ToArray()));
            }
            _loadedValues = columns.Where(pair => pair.Key != KeyColumn).ToList();
            SaveChildren(session);
        }

        public virtual void Delete(DBSession session)
        {
            session.Execute("DELETE FROM " + Quote(TableName) + " WHERE " + Quote(KeyColumn) + " = @p0", _id);
        }

        /// Fills this object from its row; false when no row has the id.
        public bool Load(DBSession session, int id)
        {
            DataTable table = session.Query("SELECT * FROM " + Quote(TableName) + " WHERE " + Quote(KeyColumn) + " = @p0", id);
            if (table.Rows.Count == 0)
            {
                return false;
            }
            Fill(session, table.Rows[0]);
            return true;
        }

        public void Fill(DBSession session, DataRow row)
        {
            _id = Convert.ToInt32(row[KeyColumn], CultureInfo.InvariantCulture);
            Map(new ColumnMap(row));
            if (session != null)
            {
                // A loaded object is tracked by its session: SaveChanges writes it if it changed.
                session.Attach(this);
                LoadChildren(session);
            }
            var loaded = new ColumnMap(null);
            Map(loaded);
            _loadedValues = loaded.Values.Where(pair => pair.Key != KeyColumn).ToList();
        }

        public static T Load<T>(DBSession session, int id) where T : PersistentObject, new()
        {
            var entity = new T();
            return entity.Load(session, id) ? entity : null;
        }

        /// Loads the objects whose rows match a condition (SQL with @p0, @p1, ... bound to args), or all.
        public static List<T> LoadWhere<T>(DBSession session, string condition, params object[] args) where T : PersistentObject, new()
        {
            var prototype = new T();
            string sql = "SELECT * FROM " + Quote(prototype.TableName)
                + (string.IsNullOrEmpty(condition) ? string.Empty : " WHERE " + condition)
                + " ORDER BY " + Quote(prototype.KeyColumn);
            var result = new List<T>();
            foreach (DataRow row in session.Query(sql, args).Rows)
            {
                var entity = new T();
                entity.Fill(session, row);
                result.Add(entity);
            }
            return result;
        }

        public static List<T> LoadAll<T>(DBSession session) where T : PersistentObject, new()
        {
            return LoadWhere<T>(session, null);
        }

        public static void Delete<T>(DBSession session, int id) where T : PersistentObject, new()
        {
            var entity = new T();
            entity._id = id;
            entity.Delete(session);
        }

        private static bool SameValues(List<KeyValuePair<string, object>> a, List<KeyValuePair<string, object>> b)
        {
            if (a.Count != b.Count)
            {
                return false;
            }
            for (int i = 0; i < a.Count; i++)
            {
                object x = a[i].Value;
                object y = b[i].Value;
                if (a[i].Key != b[i].Key || !(x == null ? y == null : x is byte[] && y is byte[] ? ((byte[])x).SequenceEqual((byte[])y) : x.Equals(y)))
                {
                    return false;
                }
            }
            return true;
        }

        public static string Quote(string identifier)
        {
            return "\"" + identifier.Replace("\"", "\"\"") + "\"";
        }

        public override bool Equals(object obj)
        {
            var other = obj as PersistentObject;
            if (other == null || other.GetType() != GetType())
            {
                return false;
            }
            return _id == 0 ? ReferenceEquals(this, other) : _id == other._id;
        }

        public override int GetHashCode()
        {
            return _id == 0 ? base.GetHashCode() : _id;
        }

        // Two instances of the same stored row are the same entity (e.g. asset.User == user).
        public static bool operator ==(PersistentObject a, PersistentObject b)
        {
            return ReferenceEquals(a, b) || (!ReferenceEquals(a, null) && a.Equals(b));
        }

        public static bool operator !=(PersistentObject a, PersistentObject b)
        {
            return !(a == b);
        }
    }

    /// Reads fields from a row (when built on one) or collects field values to write.
    public class ColumnMap
    {
        private readonly DataRow _row;
        private readonly List<KeyValuePair<string, object>> _values = new List<KeyValuePair<string, object>>();

        public ColumnMap(DataRow row)
        {
            _row = row;
        }

        public bool IsReading
        {
            get { return _row != null; }
        }

        public List<KeyValuePair<string, object>> Values
        {
            get { return _values; }
        }

        public void Map<T>(string column, ref T field)
        {
            if (_row == null)
            {
                _values.Add(new KeyValuePair<string, object>(column, ToDb(field)));
            }
            else if (_row.Table.Columns.Contains(column))
            {
                field = FromDb<T>(_row[column]);
            }
        }

        /// Maps a reference to another object by its id (null = no row).
        public void MapId<T>(string column, ref T entity, Func<int, T> create) where T : class
        {
            if (_row == null)
            {
                object id = null;
                var persistent = entity as PersistentObject;
                if (persistent != null)
                {
                    id = persistent.Id;
                }
                else if (entity is IBOMInfoObject)
                {
                    id = ((IBOMInfoObject)entity).Id;
                }
                _values.Add(new KeyValuePair<string, object>(column, id));
            }
            else if (_row.Table.Columns.Contains(column))
            {
                object value = _row[column];
                entity = value == DBNull.Value ? null : create(Convert.ToInt32(value, CultureInfo.InvariantCulture));
            }
        }

        private static object ToDb(object value)
        {
            if (value == null)
            {
                return null;
            }
            if (value.GetType().IsEnum)
            {
                return Convert.ToInt32(value, CultureInfo.InvariantCulture);
            }
            return value;
        }

        public static T FromDb<T>(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return default(T);
            }
            Type type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            if (type.IsEnum)
            {
                return (T)Enum.ToObject(type, Convert.ToInt32(value, CultureInfo.InvariantCulture));
            }
            if (type.IsInstanceOfType(value))
            {
                return (T)value;
            }
            return (T)Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
    }

    /// A persistent object that technicians lock while editing it (lock rows in "OBJECT_LOCK").
    public abstract class LockableLazyPersistentObject : PersistentObject
    {
        public bool WasLocked { get; set; }

        public bool WasAlreadyLockedBySelf { get; set; }

        public string LockedBy { get; set; }

        /// Takes the lock for a user; false (and LockedBy = holder) when another user holds it.
        public bool Lock(DBSession session, string user)
        {
            object holder = session.Scalar("SELECT \"LOCKED_BY\" FROM \"OBJECT_LOCK\" WHERE \"TABLE_NAME\" = @p0 AND \"OBJECT_ID\" = @p1", TableName, Id);
            if (holder != null && !string.Equals((string)holder, user, StringComparison.OrdinalIgnoreCase))
            {
                LockedBy = (string)holder;
                WasLocked = false;
                return false;
            }
            WasAlreadyLockedBySelf = holder != null;
            if (holder == null)
            {
                session.Execute("INSERT INTO \"OBJECT_LOCK\" (\"TABLE_NAME\", \"OBJECT_ID\", \"LOCKED_BY\", \"LOCKED_AT\") VALUES (@p0, @p1, @p2, now())", TableName, Id, user);
            }
            LockedBy = user;
            WasLocked = true;
            return true;
        }

        public void Unlock(DBSession session)
        {
            session.Execute("DELETE FROM \"OBJECT_LOCK\" WHERE \"TABLE_NAME\" = @p0 AND \"OBJECT_ID\" = @p1", TableName, Id);
            WasLocked = false;
            LockedBy = null;
        }

        /// The user holding the lock on a row of a table, or null.
        public static string GetLockHolder(DBSession session, string tableName, int id)
        {
            return (string)session.Scalar("SELECT \"LOCKED_BY\" FROM \"OBJECT_LOCK\" WHERE \"TABLE_NAME\" = @p0 AND \"OBJECT_ID\" = @p1", tableName, id);
        }

        protected override void LoadChildren(DBSession session)
        {
            LockedBy = GetLockHolder(session, TableName, Id);
        }

        public override void Delete(DBSession session)
        {
            base.Delete(session);
            Unlock(session);
        }
    }
}
