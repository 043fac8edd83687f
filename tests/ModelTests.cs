/*
 * Tests the UID02119CM model against the fresh SQLite file that DbTest builds. The model retrieves
 * partner records by navigation mode or quick lookup, adds, updates and deletes them, fills
 * defaults and verifies entities, all under each logon's rights and security codes. Each test
 * seeds BPNRTBM with Partners or Exec and gets a model from Model(logon), which closes the
 * previous context first. Tests that write call Trans.Commit before Exec reads the file through
 * its own connection. Outcomes are checked on the entity's fields and on its exceptions, flattened
 * by Codes.
 */
using System.Collections.Generic;
using System.Linq;
using Dot.StreamObject;
using Ixlelin.Framework;
using Ixlelin.UserPanel;
using Xunit;

public class ModelTests : DbTest
{
    /// <summary>
    /// Builds the event arguments, with the mode in UDEF_CODE and any Data entries. It also builds
    /// an entity that carries the partner code and the P_DATA position. Retrieves then runs on a
    /// new model for the logon, ADMIN by default.
    /// </summary>
    private UID02119CE Retrieve(string mode, string code = "", string pdata = "", string logon = "ADMIN", Dictionary<string, string> data = null)
    {
        XEventArgs args = new XEventArgs();
        args.UDEF_CODE = mode;
        foreach (KeyValuePair<string, string> item in data ?? new Dictionary<string, string>()) args.Data[item.Key] = item.Value;
        UID02119CE entity = new UID02119CE();
        entity.BPN_CODE = code;
        entity.P_DATA = pdata;
        return Model(logon).Retrieves(args, entity);
    }

    /// <summary>
    /// Gives the exceptions as "Name:Logistic" joined by commas, for example
    /// "BPN_CODE:DataEOF,BPN_CODE:DataBOF", or "" when there are none.
    /// </summary>
    private static string Codes(UID02119CE entity)
    {
        return string.Join(",", entity.Exceptions.Select(x => x.Name + ":" + x.Logistic));
    }

    /// <summary>
    /// ZZOrderByAsc sets the order. With YES, FIRST gives A01 and LAST gives C03; with NO the two
    /// swap. P_DATA is the current row for NEXT: with YES, "" gives A01 and A01 gives B02; with NO,
    /// C03 gives B02. PICKUP loads the given code, and CANCEL on an empty entity loads the first
    /// row.
    /// </summary>
    [Theory]
    [InlineData("YES", "FIRST", "", "", "A01")]
    [InlineData("YES", "LAST", "", "", "C03")]
    [InlineData("YES", "NEXT", "", "", "A01")]
    [InlineData("YES", "NEXT", "", "A01", "B02")]
    [InlineData("YES", "CANCEL", "", "", "A01")]
    [InlineData("YES", "PICKUP", "B02", "", "B02")]
    [InlineData("NO", "FIRST", "", "", "C03")]
    [InlineData("NO", "LAST", "", "", "A01")]
    [InlineData("NO", "NEXT", "", "C03", "B02")]
    public void Retrieves_loads_the_record_of_each_mode_in_the_set_order(string asc, string mode, string code, string pdata, string expected)
    {
        Partners();
        Exec("INSERT INTO ZZSETTING VALUES ('ZZOrderByAsc', '" + asc + "')");
        UID02119CE entity = Retrieve(mode, code, pdata);
        Assert.Equal(expected, entity.BPN_CODE);
        Assert.Equal("Verified", entity.DATA_STATUS_CODE);
        Assert.Empty(entity.Exceptions);
    }

    /// <summary>
    /// The stored date comes back as "2026/01/02 03:04:05". The change date, never set, reads "".
    /// </summary>
    [Fact]
    public void Retrieves_copies_the_row_and_its_stamps()
    {
        Exec("INSERT INTO BPNRTBM (BPN_CODE, BPN_NAME01, ACC_CODE08, ZADD_DATE, ZADD_USER, ZSECURITY_CODE1) VALUES ('A01', 'Acme', '1800', '2026-01-02 03:04:05', 'ADMIN', 'S1')");
        UID02119CE entity = Retrieve("FIRST");
        Assert.Equal(new[] { "Acme", "1800", "2026/01/02 03:04:05", "ADMIN", "", "S1" },
            new[] { entity.BPN_NAME01, entity.ACC_CODE08, entity.UZADD_DATE, entity.UZADD_USER, entity.UZCHG_DATE, entity.USECURITY_CODE1 });
    }

    /// <summary>
    /// On an empty table, FIRST and LAST report DataBlank. CANCEL reports nothing and is still
    /// Verified, while LOOKUP leaves the entity Unproven.
    /// </summary>
    [Fact]
    public void Retrieves_reports_each_empty_result_and_a_missing_right()
    {
        Assert.Equal("BPN_CODE:DataBlank", Codes(Retrieve("FIRST")));
        Assert.Equal("BPN_CODE:DataBlank", Codes(Retrieve("LAST")));
        UID02119CE cancel = Retrieve("CANCEL");
        Assert.Equal("", Codes(cancel));
        Assert.Equal("Verified", cancel.DATA_STATUS_CODE);
        Assert.Equal("Unproven", Retrieve("LOOKUP").DATA_STATUS_CODE);
        // Closes the last model's context before Partners writes through its own connection.
        Trans.Close();
        Partners();
        // Moving past either end reports DataEOF or DataBOF. A logon with no access right gets
        // NotAccessRight under the program code UID02119C instead of a column.
        Assert.Equal("BPN_CODE:DataEOF", Codes(Retrieve("NEXT", "C03")));
        Assert.Equal("BPN_CODE:DataBOF", Codes(Retrieve("PREV", "A01")));
        Assert.Equal("UID02119C:NotAccessRight", Codes(Retrieve("FIRST", logon: "NOBODY")));
    }

    [Fact]
    public void Retrieves_with_a_code_keeps_to_that_partner()
    {
        Partners();
        Assert.Equal("BPN_CODE:DataEOF", Codes(Retrieve("NEXT", "B02")));
        Assert.Equal("BPN_CODE:DataBOF", Codes(Retrieve("PREV", "B02")));
        Assert.Equal("B02", Retrieve("LAST", "B02").BPN_CODE);
    }

    /// <summary>
    /// LOOKUP_COLUMN_NAME is either one column or a list of table.column names, each preceded by
    /// ';'. The text matches part of a value in those columns. "x1" finds B02 through its
    /// ACC_CODE08 of 'x11', and "Core" finds C03 through BPN_NAME01.
    /// </summary>
    [Theory]
    [InlineData("BPN_CODE", "B0", "B02")]
    [InlineData(";BPNRTBM.BPN_CODE;BPNRTBM.BPN_NAME01;BPNRTBM.ACC_CODE08", "x1", "B02")]
    [InlineData(";BPNRTBM.BPN_CODE;BPNRTBM.BPN_NAME01", "Core", "C03")]
    public void Retrieves_LOOKUP_matches_the_text_in_one_or_any_column(string columns, string text, string expected)
    {
        Partners();
        UID02119CE entity = Retrieve("LOOKUP", data: new Dictionary<string, string> { { "LOOKUP_COLUMN_NAME", columns }, { "LOOKUP_DATA", text } });
        Assert.Equal(expected, entity.BPN_CODE);
    }

    [Fact]
    public void AddNew_inserts_the_trimmed_code_with_its_stamps()
    {
        // The ZZDATARIGHT row gives ADMIN the security code S2 and the right 30. AddNew stamps
        // both on the new row, along with ZADD_USER and ZADD_DATE.
        Exec("INSERT INTO ZZDATARIGHT (TABLE_NAME, LOGON_ID, SECURITY_CODE2, SECURITY_RIGHT) VALUES ('BPNRTBM', 'ADMIN', 'S2', 30)");
        UID02119CE entity = new UID02119CE();
        entity.BPN_CODE = " A01 ";
        entity.BPN_NAME01 = "Acme";
        entity.ACC_CODE08 = "1800";
        entity = Model("ADMIN").AddNew(entity);
        Trans.Commit();
        Assert.Empty(entity.Exceptions);
        Assert.Equal(new[] { "A01", "ADMIN", "S2", "Verified" }, new[] { entity.BPN_CODE, entity.UZADD_USER, entity.USECURITY_CODE2, entity.DATA_STATUS_CODE });
        Assert.NotEqual("", entity.UZADD_DATE);
        Assert.Equal("A01|Acme|1800|ADMIN|S2|30", Exec("SELECT BPN_CODE || '|' || BPN_NAME01 || '|' || ACC_CODE08 || '|' || ZADD_USER || '|' || ZSECURITY_CODE2 || '|' || ZSECURITY_RIGHT FROM BPNRTBM WHERE ZADD_DATE IS NOT NULL"));
    }

    /// <summary>
    /// A code that trims to "" reports DataMiss, an existing code reports DataExist, and a GUEST
    /// logon lacks the add right.
    /// </summary>
    [Theory]
    [InlineData("ADMIN", " ", "BPN_CODE:DataMiss")]
    [InlineData("ADMIN", "A01", "BPN_CODE:DataExist")]
    [InlineData("GUEST", "Z99", "UID02119C:NotAddnewRight")]
    public void AddNew_refuses(string logon, string code, string expected)
    {
        Partners();
        UID02119CE entity = new UID02119CE();
        entity.BPN_CODE = code;
        Assert.Equal(expected, Codes(Model(logon).AddNew(entity)));
    }

    [Fact]
    public void Update_saves_the_fields_with_the_change_stamp()
    {
        Partners();
        UID02119CE entity = Retrieve("FIRST");
        entity.ACC_CODE01 = "9100";
        entity = Model("ADMIN").Update(entity);
        Trans.Commit();
        Assert.Equal("ADMIN", entity.UZCHG_USER);
        Assert.NotEqual("", entity.UZCHG_DATE);
        Assert.Equal("9100|Acme|ADMIN", Exec("SELECT ACC_CODE01 || '|' || BPN_NAME01 || '|' || ZCHG_USER FROM BPNRTBM WHERE BPN_CODE = 'A01' AND ZCHG_DATE IS NOT NULL"));
    }

    /// <summary>
    /// With an empty code, Update reports DataMiss twice and Delete once. The final count of 3
    /// shows that no refusal touched the table.
    /// </summary>
    [Theory]
    [InlineData("ADMIN", "", "BPN_CODE:DataMiss,BPN_CODE:DataMiss", "BPN_CODE:DataMiss")]
    [InlineData("ADMIN", "Z99", "BPN_CODE:DataNotFd", "BPN_CODE:DataNotFd")]
    [InlineData("GUEST", "A01", "UID02119C:NotUpdateRight", "UID02119C:NotDeleteRight")]
    public void Update_and_Delete_refuse(string logon, string code, string update, string delete)
    {
        Partners();
        UID02119CE entity = new UID02119CE();
        entity.BPN_CODE = code;
        Assert.Equal(update, Codes(Model(logon).Update(entity)));
        entity = new UID02119CE();
        entity.BPN_CODE = code;
        Assert.Equal(delete, Codes(Model(logon).Delete(entity)));
        Trans.Commit();
        Assert.Equal(3L, Exec("SELECT COUNT(*) FROM BPNRTBM"));
    }

    [Fact]
    public void Delete_removes_the_row()
    {
        Partners();
        UID02119CE entity = new UID02119CE();
        entity.BPN_CODE = "B02";
        Assert.Empty(Model("ADMIN").Delete(entity).Exceptions);
        Trans.Commit();
        Assert.Equal("A01,C03", Exec("SELECT group_concat(BPN_CODE) FROM BPNRTBM"));
    }

    [Fact]
    public void Default_fills_empty_fields_and_Verify_trims_or_misses_the_code()
    {
        Exec("INSERT INTO ZZDEFAULT VALUES ('UID02119C', 'BPN_NAME01', 'Nameless'), ('UID02119C', 'ACC_CODE08', '1800')");
        UID02119CE kept = new UID02119CE();
        kept.BPN_NAME01 = "Acme";
        UID02119CM model = Model("ADMIN");
        List<UID02119CE> list = model.Default(new List<UID02119CE> { kept, new UID02119CE() });
        Assert.Equal(new[] { "Acme", "1800", "Nameless", "1800", "" }, new[] { list[0].BPN_NAME01, list[0].ACC_CODE08, list[1].BPN_NAME01, list[1].ACC_CODE08, list[1].ACC_CODE01 });
        list[0].BPN_CODE = " A01 ";
        list = model.Verify(list);
        Assert.Equal("A01", list[0].BPN_CODE);
        Assert.Equal(new[] { "", "BPN_CODE:DataMiss" }, list.Select(Codes));
    }

    [Fact]
    public void A_logon_with_a_security_code_reads_updates_and_deletes_only_its_rows()
    {
        Partners();
        Exec("UPDATE BPNRTBM SET ZSECURITY_CODE1 = 'S1' WHERE BPN_CODE = 'B02'; INSERT INTO ZZDATARIGHT (TABLE_NAME, LOGON_ID, SECURITY_CODE1) VALUES ('BPNRTBM', 'ADMIN', 'S1')");
        Assert.Equal("B02", Retrieve("FIRST").BPN_CODE);
        Assert.Equal("BPN_CODE:DataEOF", Codes(Retrieve("NEXT", pdata: "B02")));
        UID02119CE other = new UID02119CE();
        other.BPN_CODE = "A01";
        Assert.Equal("BPN_CODE:DataNotFd", Codes(Model("ADMIN").Update(other)));
        // The same entity is passed again, so its Update exception is cleared; otherwise Codes
        // would list it along with the Delete one.
        other.Exceptions.Clear();
        Assert.Equal("BPN_CODE:DataNotFd", Codes(Model("ADMIN").Delete(other)));
        UID02119CE added = new UID02119CE();
        added.BPN_CODE = "D04";
        // A new row takes the logon's security code S1.
        Assert.Equal("S1", Model("ADMIN").AddNew(added).USECURITY_CODE1);
    }
}
