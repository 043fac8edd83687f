// Stand-in for the framework's SQL helpers: the SQLite command helper (Ixlelin.Trans) and the
// "column contains text" clause (Ixlelin.Framework.Lookup) that Condition.Expression and
// ZZQLite.AddXWhereClause share.
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace Ixlelin.Trans
{
    internal static class XCommand
    {
        /// <summary>A command on the connection's transaction, bound to the waiting values its text names.</summary>
        internal static SqliteCommand Create(SqliteConnection connection, SqliteTransaction transaction, string sql, Dictionary<string, object> bound)
        {
            SqliteCommand command = connection.CreateCommand();
            command.Transaction = transaction;
            command.CommandText = sql;
            foreach (Match name in Regex.Matches(sql, @"@p\d+"))
            {
                if (command.Parameters.Contains(name.Value)) continue;
                command.Parameters.AddWithValue(name.Value, bound[name.Value]);
                bound.Remove(name.Value);
            }
            return command;
        }
    }
}

namespace Ixlelin.Framework.Lookup
{
    internal static class XLookup
    {
        /// <summary>A column name, "TABLE.COLUMN" or "COLUMN", quoted for SQL.</summary>
        internal static string Column(string name)
        {
            return "\"" + name.Replace("\"", "\"\"").Replace(".", "\".\"") + "\"";
        }

        internal static string Contains(string column, string parameter)
        {
            return "instr(COALESCE(" + Column(column) + ", ''), " + parameter + ") > 0";
        }
    }
}
