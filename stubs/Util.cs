// Stand-in for the framework's utilities (Ixlelin.Framework.Util).
using System;
using System.Configuration;
using System.Data;
using System.Text;
using System.Web;
using Dot.StreamObject;

namespace Ixlelin.Framework.Util
{
    public static class ZZGeneral
    {
        private static readonly string _DbName = ConfigurationManager.AppSettings["DbName"];

        public static string Base64Encoder(string text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
        }

        /// <summary>The request's value of the name (query string or posted form), else "".</summary>
        public static string XRequest(string name)
        {
            return HttpContext.Current == null ? "" : HttpContext.Current.Request[name] ?? "";
        }

        /// <summary>The SQLite file, appSettings "DbName", read once.</summary>
        public static string DbName()
        {
            return _DbName;
        }
    }

    /// <summary>Writes to standard error; Debug only while IXLELIN_DEBUG_LOG.</summary>
    public static class ZZTrace
    {
        public static bool IXLELIN_DEBUG_LOG;

        public static void Debug(string file, string text)
        {
            if (IXLELIN_DEBUG_LOG) Console.Error.WriteLine(file + ": " + text);
        }

        public static void Error(string file, object error)
        {
            Console.Error.WriteLine(file + ": " + error);
        }
    }

    public class XConvert
    {
        public string ZZLiveBlock { get; set; }
        public StreamContext Trans { get; set; }

        public string ToString(string value)
        {
            return value ?? "";
        }

        /// <summary>An unset date reads "".</summary>
        public string ToDateTimeString(DateTime value)
        {
            return value == DateTime.MinValue ? "" : value.ToString("yyyy/MM/dd HH:mm:ss");
        }
    }

    public class LogisticException : Exception
    {
        public LogisticException(string name, string logistic, string refx) : base(name + " " + logistic + " " + refx)
        {
            Name = name;
            Logistic = logistic;
            Refx = refx;
        }

        public string Name { get; private set; }
        public string Logistic { get; private set; }
        public string Refx { get; private set; }
    }

    /// <summary>A result table: the declared columns and PK_DATA, the row's key.</summary>
    public class Wxf : DataTable
    {
        private DataRow _Row;

        public void XDeclareStart() { Reset(); }
        public void XDeclare(AttributeMapping mapping) { Columns.Add(mapping.Name, typeof(object)); }
        public void XDeclareFinal() { Columns.Add("PK_DATA", typeof(string)); }
        public void AddNew() { _Row = NewRow(); }
        public object this[string name] { set { _Row[name] = value ?? DBNull.Value; } }
        public string PK_DATA { set { _Row["PK_DATA"] = value; } }
        public void Update() { Rows.Add(_Row); }
    }
}
