using System;
using System.IO;
using Mono.Data.Sqlite;
using Dot.StreamObject;
using Ixlelin.UserPanel;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A fresh test.db per test, made from the SQL files as ./start makes the page's.</summary>
public abstract class DbTest : IDisposable
{
    protected static readonly string File = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "test.db");

    static DbTest()
    {
        // The setting is read before any HttpContext exists: Mono's web configuration needs a host.
        Ixlelin.Framework.Util.ZZGeneral.DbName();
    }

    protected DbTest()
    {
        System.IO.File.Delete(File);
        Exec(System.IO.File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Ixlelin.sql"))
            + System.IO.File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UID02119C.sql"))
            + System.IO.File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "demo.sql")));
    }

    protected static object Exec(string sql)
    {
        using (SqliteConnection connection = new SqliteConnection("Data Source=" + File))
        {
            connection.Open();
            using (SqliteCommand command = new SqliteCommand(sql, connection)) return command.ExecuteScalar();
        }
    }

    protected static void Partners()
    {
        Exec("INSERT INTO BPNRTBM (BPN_CODE, BPN_NAME01, ACC_CODE01, ACC_CODE08) VALUES ('A01', 'Acme', '1100', '1800'), ('B02', 'Bolt', '2200', 'x11'), ('C03', 'Core', '3300', '')");
    }

    protected StreamContext Trans;

    /// <summary>Closes the test's last context, so no open transaction leaves a journal beside the next test's file.</summary>
    public void Dispose()
    {
        if (Trans != null) Trans.Close();
    }

    /// <summary>The model as UID02119CUI.Process sets it up, on a new context (the last one closed).</summary>
    protected UID02119CM Model(string logon)
    {
        if (Trans != null) Trans.Close();
        Trans = new StreamContext("test.db");
        Trans.Writeable = true;
        UID02119CM model = new UID02119CM();
        model.Trans = Trans;
        model.ZZLOGON_ID = logon;
        model.ZZLiveBlock = "DEMO";
        model.Initialize();
        return model;
    }
}
