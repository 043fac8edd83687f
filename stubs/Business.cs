// Stand-in for the framework's business layer (Ixlelin.Framework.Business): the model's base,
// rights and settings read from the framework's tables, and the list query (ZZSQL).
using System.Collections.Generic;
using System.Linq;
using Mono.Data.Sqlite;
using Dot.StreamObject;
using Ixlelin.Framework.Lookup;

namespace Ixlelin.Framework.Business
{
    public class BLogic
    {
        public StreamContext Trans { get; set; }
        public string ZZLOGON_ID { get; set; }
        public string ZZLiveBlock { get; set; }
    }

    public static class Util
    {
        public static bool IsNullOrEmpty(string value) { return string.IsNullOrEmpty(value); }
    }

    /// <summary>ZZDEFAULT: a value that is not empty stays, else the panel's default, else "".</summary>
    public class ZZDefault
    {
        public string UID_CODE { get; set; }
        public string ZZLiveBlock { get; set; }
        public StreamContext Trans { get; set; }
        public string ZZLOGON_ID { get; set; }

        public string getDefault(string column, string value)
        {
            if (!string.IsNullOrEmpty(value)) return value;
            foreach (VContexts row in Trans.Rows("SELECT DEFAULT_VALUE FROM ZZDEFAULT WHERE UID_CODE = {0} AND COLUMN_NAME = {1}", UID_CODE, column))
            {
                return row.getValue("DEFAULT_VALUE");
            }
            return "";
        }
    }

    /// <summary>ZZDATARIGHT: the logon's security codes on a table, and the conditions they make.</summary>
    public class ZZDataPermission
    {
        public string ZZLiveBlock { get; set; }
        public StreamContext Trans { get; set; }
        public string TABLE_NAME { get; set; }
        public string ZZLOGON_ID { get; set; }
        public VContexts ACCESS_AUTH { get; private set; }

        public void DataAccessRight()
        {
            List<VContexts> rows = Trans.Rows("SELECT * FROM ZZDATARIGHT WHERE TABLE_NAME = {0} AND LOGON_ID = {1}", TABLE_NAME, ZZLOGON_ID);
            ACCESS_AUTH = rows.Count > 0 ? rows[0] : new VContexts();
        }

        public void AccessCondition(Condition condition)
        {
            for (int i = 1; i <= 6; i++)
            {
                string code = ACCESS_AUTH.getValue("SECURITY_CODE" + i);
                if (code != "") condition.Equals("ZSECURITY_CODE" + i, code);
            }
        }

        public void UpdateCondition(Condition condition) { AccessCondition(condition); }
        public void DeleteCondition(Condition condition) { AccessCondition(condition); }
    }

    /// <summary>ZZDOCSRIGHT: true when the logon holds the right on the panel.</summary>
    public class ZZDocsPermission
    {
        public string ZZLiveBlock { get; set; }
        public StreamContext Trans { get; set; }

        public bool AccessRight(string uid, string logon, string right)
        {
            return Trans.Rows("SELECT 1 FROM ZZDOCSRIGHT WHERE UID_CODE = {0} AND LOGON_ID = {1} AND RIGHT_CODE = {2}", uid, logon, right).Count > 0;
        }
    }

    /// <summary>ZZSETTING: the setting's value, or the default, equal to "YES".</summary>
    public class ZZSetting
    {
        public string ZZLOGON_ID { get; set; }
        public StreamContext Trans { get; set; }

        public bool getBoolean(string code, string value)
        {
            foreach (VContexts row in Trans.Rows("SELECT SETTING_VALUE FROM ZZSETTING WHERE SETTING_CODE = {0}", code))
            {
                value = row.getValue("SETTING_VALUE");
            }
            return value == "YES";
        }
    }

    /// <summary>Plain stand-in: the panel asks it for no key.</summary>
    public class ZZHDKeyLib
    {
        public StreamContext Trans { get; set; }
    }

    /// <summary>Reads a query's columns from ZZSQL into oZZQLite.</summary>
    public class ZZSQLStatement
    {
        public StreamContext Trans { get; set; }
        public string UID_CODE { get; set; }
        public string ZZLiveBlock { get; set; }
        public int Restrict { get; set; }
        public ZZQLite oZZQLite { get; private set; }

        public void Process(string code)
        {
            oZZQLite = new ZZQLite();
            oZZQLite.Trans = Trans;
            oZZQLite.Restrict = Restrict;
            foreach (VContexts row in Trans.Rows("SELECT TABLE_NAME, COLUMN_NAME FROM ZZSQL WHERE USQL_CODE = {0} ORDER BY ORDINAL", code))
            {
                AttributeMapping mapping = new AttributeMapping();
                mapping.TableName = row.getValue("TABLE_NAME");
                mapping.ColumnName = row.getValue("COLUMN_NAME");
                mapping.Name = mapping.ColumnName;
                oZZQLite.AttributeMappings.Add(mapping);
            }
        }
    }

    /// <summary>Builds the query; the where clauses' values wait on Trans for the command that runs it.</summary>
    public class ZZQLite
    {
        internal StreamContext Trans;
        internal int Restrict;
        private List<string> _Where = new List<string>();
        private List<AttributeMapping> _AttributeMappings = new List<AttributeMapping>();

        public List<AttributeMapping> AttributeMappings { get { return _AttributeMappings; } }
        public string SQLStatement { get; private set; }

        /// <summary>Nothing when column or text is empty; ZZLOOKUP_ANY_COLUMN matches in any of the ';'-separated columns.</summary>
        public void AddXWhereClause(string kind, string column, string text)
        {
            if (string.IsNullOrEmpty(column) || string.IsNullOrEmpty(text)) return;
            string parameter = Trans.Bind(text);
            string[] columns = kind == "ZZLOOKUP_ANY_COLUMN" ? column.Split(';') : new string[] { column };
            List<string> any = columns.Where(name => name != "").Select(name => XLookup.Contains(name, parameter)).ToList();
            if (any.Count > 0) _Where.Add("(" + string.Join(" OR ", any) + ")");
        }

        internal void AddEqual(string column, string value)
        {
            _Where.Add(XLookup.Column(column) + " = " + Trans.Bind(value));
        }

        public void Make()
        {
            List<string> columns = _AttributeMappings.Select(mapping => XLookup.Column(mapping.TableName + "." + mapping.ColumnName)).ToList();
            SQLStatement = "SELECT " + string.Join(", ", columns)
                + " FROM " + string.Join(", ", _AttributeMappings.Select(mapping => XLookup.Column(mapping.TableName)).Distinct())
                + (_Where.Count == 0 ? "" : " WHERE " + string.Join(" AND ", _Where))
                + " ORDER BY " + columns[0]
                + (Restrict > 0 ? " LIMIT " + Restrict : "");
        }
    }

    /// <summary>Runs CommandText; Open reads at most Top rows (0 = all).</summary>
    public class QueryRows
    {
        private StreamContext _Trans;
        private List<object[]> _Rows = new List<object[]>();
        private int _Index;

        public QueryRows(StreamContext trans) { _Trans = trans; }

        public string CommandText { get; set; }
        public int Top { get; set; }
        public bool EOF { get { return _Index >= _Rows.Count; } }
        public object this[int i] { get { return _Rows[_Index][i]; } }

        public void Open()
        {
            _Rows.Clear();
            _Index = 0;
            using (SqliteCommand command = _Trans.Command(CommandText))
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                while ((Top == 0 || _Rows.Count < Top) && reader.Read())
                {
                    object[] values = new object[reader.FieldCount];
                    reader.GetValues(values);
                    _Rows.Add(values);
                }
            }
        }

        public void MoveNext() { _Index++; }
        public void Close() { _Rows.Clear(); }
    }

    /// <summary>PK_COLUMN_BIT: the column is part of the table's own key.</summary>
    public class ZZCOLUMN
    {
        public StreamContext Trans { get; set; }
        public bool PK_COLUMN_BIT { get; private set; }

        public void getDefault(string table, string column)
        {
            PK_COLUMN_BIT = Trans.Keys(table).Contains(column);
        }
    }
}
