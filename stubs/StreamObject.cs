// Stand-in for the framework's data layer (Dot.StreamObject): entities mapped by
// [AttributeMapping] onto a SQLite file through Mono.Data.Sqlite.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using Mono.Data.Sqlite;
using Ixlelin.Framework;
using Ixlelin.Framework.Lookup;

namespace Dot.StreamObject
{
    /// <summary>Ties an entity property to its table column; the query's columns carry a Name.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class AttributeMapping : Attribute
    {
        public string TableName { get; set; }
        public string ColumnName { get; set; }
        public string Name { get; set; }
    }

    public class EntityObject
    {
        public bool Verified { get; set; }

        internal static List<KeyValuePair<PropertyInfo, AttributeMapping>> Mappings(Type type)
        {
            List<KeyValuePair<PropertyInfo, AttributeMapping>> list = new List<KeyValuePair<PropertyInfo, AttributeMapping>>();
            foreach (PropertyInfo property in type.GetProperties())
            {
                AttributeMapping mapping = (AttributeMapping)Attribute.GetCustomAttribute(property, typeof(AttributeMapping));
                if (mapping != null) list.Add(new KeyValuePair<PropertyInfo, AttributeMapping>(property, mapping));
            }
            return list;
        }
    }

    /// <summary>Conditions are ANDed; each NewCondition() child is a group, the groups are ORed together.</summary>
    public class Condition
    {
        private List<Func<StreamContext, string>> _Clauses = new List<Func<StreamContext, string>>();
        private List<Condition> _Groups = new List<Condition>();

        public Condition NewCondition()
        {
            Condition group = new Condition();
            _Groups.Add(group);
            return group;
        }

        public void Equals(string column, string value) { Compare(column, " = ", value); }
        public void GreaterThan(string column, string value) { Compare(column, " > ", value); }
        public void LessThan(string column, string value) { Compare(column, " < ", value); }

        public void Expression(string column, string text)
        {
            if (column != "") _Clauses.Add(trans => XLookup.Contains(column, trans.Bind(text)));
        }

        private void Compare(string column, string op, string value)
        {
            _Clauses.Add(trans => XLookup.Column(column) + op + trans.Bind(value));
        }

        internal string Sql(StreamContext trans)
        {
            List<string> and = _Clauses.ConvertAll(clause => clause(trans));
            List<string> or = new List<string>();
            foreach (Condition group in _Groups)
            {
                string sql = group.Sql(trans);
                if (sql != "") or.Add("(" + sql + ")");
            }
            if (or.Count > 0) and.Add("(" + string.Join(" OR ", or) + ")");
            return string.Join(" AND ", and);
        }
    }

    public class CriteriaRetrieve
    {
        internal Type Type;
        private Condition _Where = new Condition();
        private List<string> _OrderBy = new List<string>();

        public CriteriaRetrieve(Type type) { Type = type; }

        /// <summary>At most this many rows; 0 reads all.</summary>
        public int Top { get; set; }

        public Condition NewCondition() { return _Where.NewCondition(); }

        public void OrderBy(string column, bool asc) { _OrderBy.Add(XLookup.Column(column) + (asc ? " ASC" : " DESC")); }

        internal string Sql(StreamContext trans)
        {
            string where = _Where.Sql(trans);
            return (where == "" ? "" : " WHERE " + where)
                + (_OrderBy.Count == 0 ? "" : " ORDER BY " + string.Join(", ", _OrderBy))
                + (Top > 0 ? " LIMIT " + Top : "");
        }
    }

    /// <summary>One SQLite connection on the file DbName names (relative to the application's folder).</summary>
    public class StreamContext
    {
        private SqliteConnection _Connection;
        private SqliteTransaction _Transaction;
        private bool _Writeable;
        private int _Next;
        /// <summary>Values waiting for the command whose text names them (@p0, @p1...).</summary>
        internal Dictionary<string, object> Bound = new Dictionary<string, object>();
        private Dictionary<string, List<string>> _Keys = new Dictionary<string, List<string>>();

        public StreamContext(string DbName)
        {
            _Connection = new SqliteConnection("Data Source=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, DbName));
            _Connection.Open();
        }

        /// <summary>True starts a transaction; after Commit or RollBack a later write starts a new one.</summary>
        public bool Writeable
        {
            get { return _Writeable; }
            set { _Writeable = value; Begin(); }
        }

        public void Commit()
        {
            if (_Transaction != null) _Transaction.Commit();
            _Transaction = null;
        }

        public void RollBack()
        {
            if (_Transaction != null) _Transaction.Rollback();
            _Transaction = null;
        }

        public void Close()
        {
            RollBack();
            _Connection.Close();
        }

        public void RetrieveEntity(EntityObject entity)
        {
            CriteriaRetrieve criteria = new CriteriaRetrieve(entity.GetType());
            KeyCondition(entity, criteria.NewCondition());
            criteria.Top = 1;
            Select(criteria, () => entity);
        }

        public EntityObject RetrieveEntity(CriteriaRetrieve criteria)
        {
            List<EntityObject> list = Select(criteria, () => (EntityObject)Activator.CreateInstance(criteria.Type));
            return list.Count == 0 ? null : list[0];
        }

        public List<T> RetrieveEntitys<T>(CriteriaRetrieve criteria) where T : EntityObject, new()
        {
            return Select(criteria, () => new T()).ConvertAll(entity => (T)entity);
        }

        /// <summary>Updates a Verified entity by its key, else inserts it.</summary>
        public void SaveChanges(EntityObject entity)
        {
            List<string> columns = new List<string>();
            List<string> values = new List<string>();
            foreach (KeyValuePair<PropertyInfo, AttributeMapping> map in EntityObject.Mappings(entity.GetType()))
            {
                columns.Add(XLookup.Column(map.Value.ColumnName));
                values.Add(Bind(ToColumn(map.Key.GetValue(entity, null))));
            }
            string sql;
            if (entity.Verified)
            {
                List<string> set = new List<string>();
                for (int i = 0; i < columns.Count; i++) set.Add(columns[i] + " = " + values[i]);
                sql = "UPDATE " + Table(entity.GetType()) + " SET " + string.Join(", ", set) + KeyWhere(entity);
            }
            else
            {
                sql = "INSERT INTO " + Table(entity.GetType()) + " (" + string.Join(", ", columns) + ") VALUES (" + string.Join(", ", values) + ")";
            }
            Write(sql);
            entity.Verified = true;
        }

        public void DeleteEntity(EntityObject entity)
        {
            Write("DELETE FROM " + Table(entity.GetType()) + KeyWhere(entity));
        }

        internal string Bind(object value)
        {
            string name = "@p" + _Next++;
            Bound[name] = value;
            return name;
        }

        internal SqliteCommand Command(string sql)
        {
            return Ixlelin.Trans.XCommand.Create(_Connection, _Transaction, sql, Bound);
        }

        /// <summary>The rows of a query whose {0}, {1}... stand for the values, each value as text.</summary>
        internal List<VContexts> Rows(string sql, params object[] values)
        {
            List<VContexts> rows = new List<VContexts>();
            using (SqliteCommand command = Command(Format(sql, values)))
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    VContexts row = new VContexts();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        row.Values[reader.GetName(i)] = Convert.ToString(reader.GetValue(i), CultureInfo.InvariantCulture);
                    }
                    rows.Add(row);
                }
            }
            return rows;
        }

        /// <summary>The table's key columns, read once per context: the list asks for every cell.</summary>
        internal List<string> Keys(string table)
        {
            if (!_Keys.ContainsKey(table)) _Keys[table] = Rows("SELECT name FROM pragma_table_info({0}) WHERE pk > 0 ORDER BY pk", table).ConvertAll(row => row.getValue("name"));
            return _Keys[table];
        }

        private string Format(string sql, object[] values)
        {
            return string.Format(sql, Array.ConvertAll(values, value => (object)Bind(value)));
        }

        private void Begin()
        {
            if (_Writeable && _Transaction == null) _Transaction = _Connection.BeginTransaction();
        }

        private void Write(string sql)
        {
            Begin();
            using (SqliteCommand command = Command(sql)) command.ExecuteNonQuery();
        }

        private List<EntityObject> Select(CriteriaRetrieve criteria, Func<EntityObject> make)
        {
            List<KeyValuePair<PropertyInfo, AttributeMapping>> maps = EntityObject.Mappings(criteria.Type);
            List<string> columns = maps.ConvertAll(map => XLookup.Column(map.Value.ColumnName));
            List<EntityObject> list = new List<EntityObject>();
            string sql = "SELECT " + string.Join(", ", columns) + " FROM " + Table(criteria.Type) + criteria.Sql(this);
            using (SqliteCommand command = Command(sql))
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    EntityObject entity = make();
                    for (int i = 0; i < maps.Count; i++) maps[i].Key.SetValue(entity, ToProperty(reader.GetValue(i), maps[i].Key.PropertyType), null);
                    entity.Verified = true;
                    list.Add(entity);
                }
            }
            return list;
        }

        private static string Table(Type type)
        {
            return XLookup.Column(EntityObject.Mappings(type)[0].Value.TableName);
        }

        /// <summary>Adds Equals for each of the entity's key columns, as the table's own key names them.</summary>
        private void KeyCondition(EntityObject entity, Condition where)
        {
            List<KeyValuePair<PropertyInfo, AttributeMapping>> maps = EntityObject.Mappings(entity.GetType());
            List<string> keys = Keys(maps[0].Value.TableName);
            foreach (KeyValuePair<PropertyInfo, AttributeMapping> map in maps.FindAll(map => keys.Contains(map.Value.ColumnName)))
            {
                where.Equals(map.Value.ColumnName, Convert.ToString(map.Key.GetValue(entity, null), CultureInfo.InvariantCulture));
            }
        }

        private string KeyWhere(EntityObject entity)
        {
            Condition where = new Condition();
            KeyCondition(entity, where);
            return " WHERE " + where.Sql(this);
        }

        private static object ToColumn(object value)
        {
            return value is DateTime && (DateTime)value == DateTime.MinValue ? DBNull.Value : value;
        }

        private static object ToProperty(object value, Type type)
        {
            if (value == DBNull.Value) return type == typeof(string) ? "" : Activator.CreateInstance(type);
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
    }
}
