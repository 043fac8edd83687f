/*
 * Calls the model's Search directly and checks the rows placed in the entity's Wxf table and the
 * exceptions it records. The Search helper turns field and value pairs into numbered T and V
 * entries, sets Top, and runs as the given logon.
 */
using System.Data;
using System.Linq;
using System.Text;
using Ixlelin.Framework;
using Ixlelin.UserPanel;
using Xunit;

public class SearchTests : DbTest
{
    private UID02119CE Search(int top, string logon = "ADMIN", params string[] pairs)
    {
        XEventArgs args = new XEventArgs();
        args.Top = top;
        // Pairs are read two at a time: i = 0 fills T1 and V1, and i = 2 fills T2 and V2.
        for (int i = 0; i < pairs.Length; i += 2)
        {
            args.Data["T" + (i / 2 + 1)] = pairs[i];
            args.Data["V" + (i / 2 + 1)] = pairs[i + 1];
        }
        return Model(logon).Search(args, new UID02119CE());
    }

    private static string Codes(UID02119CE entity)
    {
        return string.Join(",", entity.Wxf.Rows.Cast<DataRow>().Select(row => row["BPN_CODE"]));
    }

    [Fact]
    public void Search_lists_the_matching_partners_with_their_keys()
    {
        Partners();
        UID02119CE entity = Search(20, "ADMIN", "BPNRTBM.ACC_CODE08", "1");
        Assert.Equal("A01,B02", Codes(entity));
        DataRow row = entity.Wxf.Rows[1];
        Assert.Equal(new object[] { "B02", "Bolt", "2200", "x11" }, new[] { row["BPN_CODE"], row["BPN_NAME01"], row["ACC_CODE01"], row["ACC_CODE08"] });
        // PK_DATA holds the row key as Base64 of UTF-8 text.
        Assert.Equal("BPN_CODE=B02", Encoding.UTF8.GetString(System.Convert.FromBase64String((string)row["PK_DATA"])));
    }

    [Fact]
    public void Search_clauses_are_ANDed_and_an_empty_pair_adds_none()
    {
        Partners();
        // A pair with an empty field name or an empty value adds no clause, so all three partners
        // match.
        Assert.Equal("A01,B02,C03", Codes(Search(20, "ADMIN", "", "1", "BPN_CODE", "")));
        // Both clauses must hold, so only B02 is left.
        Assert.Equal("B02", Codes(Search(20, "ADMIN", "BPN_NAME01", "o", "ACC_CODE01", "2")));
        Assert.Equal("", Codes(Search(20, "ADMIN", "BPN_NAME01", "Acme", "BPN_CODE", "B")));
    }

    [Fact]
    public void Search_is_limited_to_Top_plus_one()
    {
        for (int i = 10; i < 22; i++) Exec("INSERT INTO BPNRTBM (BPN_CODE) VALUES ('P" + i + "')");
        // Top 2 returns three rows, P10 to P12, so a caller can tell that more rows exist.
        Assert.Equal("P10,P11,P12", Codes(Search(2)));
        Assert.Equal(11, Search(10).Wxf.Rows.Count);
    }

    [Fact]
    public void Search_without_ACCESS_gives_NotAccessRight_and_no_rows()
    {
        Partners();
        UID02119CE entity = Search(20, "NOBODY");
        // The refusal arrives as a single exception on the entity, not as a thrown error.
        Assert.Equal("NotAccessRight", entity.Exceptions.Single().Logistic);
        Assert.Equal(0, entity.Wxf.Rows.Count);
    }
}
