/*
 * Drives the UID02119CUI panel through simulated HTTP requests that share one in-memory session,
 * then checks the rendered HTML and the database rows. Page builds a fresh context for each query,
 * attaches the shared session, and runs the panel against it. Post adds the DEMO block and the
 * postback marker to each query. Value, Code, Errors and List pull input values, error items and
 * list rows out of the markup with regular expressions. Tests that call Partners() expect the
 * codes A01, B02 and C03 to be listed.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using Ixlelin.Framework;
using Ixlelin.UserPanel;
using Xunit;

public class PageTests : DbTest
{
    /// <summary>
    /// xUnit builds a new instance for each test, so this one container lasts for one test and
    /// carries state from one Page call to the next, such as the list narrowing that ACTIVETAB
    /// restores after LOOKUP.
    /// </summary>
    private HttpSessionStateContainer _Session = new HttpSessionStateContainer("test", new SessionStateItemCollection(),
        new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false);

    /// <summary>One request of the session, as PanelHandler runs it: OnInit, Process, Render.</summary>
    private string Page(string query)
    {
        StringWriter output = new StringWriter();
        // The response and the HtmlTextWriter given to Render both write into this StringWriter,
        // so the returned string holds everything either of them wrote.
        HttpContext context = new HttpContext(new HttpRequest("", "http://127.0.0.1/UID02119C.aspx", query), new HttpResponse(output));
        SessionStateUtility.AddHttpSessionStateToContext(context, _Session);
        // Set before the panel is built, so anything reading HttpContext.Current during the calls
        // below gets this request and its session.
        HttpContext.Current = context;
        UID02119CUI panel = new UID02119CUI();
        panel.OnInit(context);
        panel.Process();
        panel.Render(new HtmlTextWriter(output));
        return output.ToString();
    }

    private string Post(string fields)
    {
        // DEMO holds the add, update and delete rights that the GUEST block lacks; tests that need
        // a refusal call Page with ZZLiveBlock=GUEST instead.
        return Page("ZZLiveBlock=DEMO&IsPostBack=YES&" + fields);
    }

    private static string Value(string html, string name)
    {
        // The name must be followed directly by the value attribute; a failed match yields an
        // empty Groups[1].Value, so a missing input reads as "".
        return Regex.Match(html, "name=\"" + name + "\" value=\"([^\"]*)\"").Groups[1].Value;
    }

    private static string Code(string html) { return Value(html, "Txt_BPNRTBM_BPN_CODE"); }

    private static string Errors(string html)
    {
        // The text of each list item is trimmed and joined with commas, for example "BPN_CODE
        // DataMiss"; with no items the result is "", which the tests compare against.
        return string.Join(",", Regex.Matches(html, "<li>([^<]*)</li>").Cast<Match>().Select(m => m.Groups[1].Value.Trim()));
    }

    private static string List(string html)
    {
        // Takes the cell that follows each PICKUP link, in rendering order, which the tests read
        // as the listed partner codes.
        return string.Join(",", Regex.Matches(html, "PICKUP</a></td><td>([^<]*)").Cast<Match>().Select(m => m.Groups[1].Value));
    }

    [Fact]
    public void Open_shows_the_form_the_toolbar_and_the_list()
    {
        Partners();
        // Defines a custom field REGION of type 'N' with ordinal 107500; the assertions below
        // expect it as a number input between Account code 1 and Account code 2.
        Exec("INSERT INTO ZZCDF (UID_CODE, CDF_CODE, CDF_NAME01, CDF_TP_CODE, ORDINAL) VALUES ('UID02119C', 'REGION', 'Region', 'N', 107500)");
        string html = Page("ZZLiveBlock=DEMO&lnk_BPNRTBM_BPN_CODE=X9");
        Assert.Equal("X9", Code(html));
        // Without RegexOptions.Singleline the dot stops at a newline, so these labels must render
        // in this order within one line.
        Assert.True(Regex.IsMatch(html, "Partner code \\*.*Partner name.*Account code 1.*Txt_CDF_REGION.*Account code 2.*Account code 8.*Security code 1.*Added by"));
        Assert.Contains("<input type=\"number\" name=\"Txt_CDF_REGION\"", html);
        Assert.Contains("<button name=\"ZZEventArgs\" value=\"DELETE\">Delete</button>", html);
        Assert.Equal("A01,B02,C03", List(html));
        Assert.Contains("name=\"Txt_Quick_Search\"", html);
        Assert.Equal("YES", Value(html, "IsPostBack"));
        Assert.DoesNotContain("Security code 1", Page("ZZLiveBlock=GUEST"));
    }

    [Fact]
    public void ADDNEW_saves_the_typed_partner_and_lists_it()
    {
        string html = Post("ZZEventArgs=ADDNEW&Txt_BPNRTBM_BPN_CODE=N05&Txt_BPNRTBM_BPN_NAME01=Nova&Txt_BPNRTBM_ACC_CODE03=3300");
        Assert.Equal("", Errors(html));
        Assert.Equal("N05", List(html));
        // The DEMO block records ADMIN as ZADD_USER.
        Assert.Equal("Nova|3300|ADMIN", Exec("SELECT BPN_NAME01 || '|' || ACC_CODE03 || '|' || ZADD_USER FROM BPNRTBM"));
    }

    [Fact]
    public void ADDNEW_refusals_keep_what_was_typed()
    {
        Partners();
        string html = Post("ZZEventArgs=ADDNEW&Txt_BPNRTBM_BPN_NAME01=Typed");
        Assert.Equal("BPN_CODE DataMiss", Errors(html));
        Assert.Equal("Typed", Value(html, "Txt_BPNRTBM_BPN_NAME01"));
        Assert.Equal("BPN_CODE DataExist A01", Errors(Post("ZZEventArgs=ADDNEW&Txt_BPNRTBM_BPN_CODE=A01")));
        Assert.Equal("UID02119C NotAddnewRight", Errors(Page("ZZLiveBlock=GUEST&ZZEventArgs=ADDNEW&Txt_BPNRTBM_BPN_CODE=N05")));
        // None of the three refused ADDNEW requests inserted a row.
        Assert.Equal(3L, Exec("SELECT COUNT(*) FROM BPNRTBM"));
    }

    [Fact]
    public void UPDATE_saves_the_account_codes()
    {
        Partners();
        Assert.Equal("", Errors(Post("ZZEventArgs=UPDATE&Txt_BPNRTBM_BPN_CODE=B02&Txt_BPNRTBM_BPN_NAME01=Bolt&Txt_BPNRTBM_ACC_CODE01=2299")));
        Assert.Equal("2299", Exec("SELECT ACC_CODE01 FROM BPNRTBM WHERE BPN_CODE = 'B02'"));
        Assert.Equal("UID02119C NotUpdateRight", Errors(Page("ZZLiveBlock=GUEST&ZZEventArgs=UPDATE&Txt_BPNRTBM_BPN_CODE=B02")));
    }

    [Fact]
    public void DELETE_removes_the_partner_and_shows_the_next()
    {
        Partners();
        Assert.Equal("UID02119C NotDeleteRight", Errors(Page("ZZLiveBlock=GUEST&ZZEventArgs=DELETE&Txt_BPNRTBM_BPN_CODE=A01")));
        string html = Post("ZZEventArgs=DELETE&Txt_BPNRTBM_BPN_CODE=A01");
        Assert.Equal("B02", Code(html));
        Assert.Equal("B02,C03", List(html));
    }

    [Theory]
    [InlineData("FIRST", "B02", "A01", "")]
    [InlineData("LAST", "", "C03", "")]
    [InlineData("NEXT", "B02", "A01", "")]
    [InlineData("PREV", "B02", "", "BPN_CODE DataBOF DataBOF")]
    [InlineData("CANCEL", "C03", "A01", "")]
    [InlineData("PICKUP", "", "B02", "")]
    public void Moves_load_what_the_one_partner_tab_computes(string mode, string typed, string expected, string errors)
    {
        Partners();
        // Each row gives the event, the code typed in the form, the code expected in the form
        // afterwards, and the expected error text; for example, PICKUP with nothing typed loads
        // B02, the record named by ZZEventOpts.
        string html = Post("ZZEventArgs=" + mode + "&Txt_BPNRTBM_BPN_CODE=" + typed + "&ZZEventOpts=QlBOX0NPREU9QjAy");
        Assert.Equal(expected, Code(html));
        Assert.Equal(errors, Errors(html));
    }

    [Fact]
    public void A_move_on_an_empty_table_shows_DataBlank()
    {
        // With no rows at all, a move reports DataBlank rather than BOF or EOF.
        Assert.Equal("BPN_CODE DataBlank DataBlank", Errors(Post("ZZEventArgs=FIRST")));
    }

    [Fact]
    public void LOOKUP_loads_the_first_match_and_ACTIVETAB_narrows_the_list_again()
    {
        Partners();
        string html = Post("ZZEventArgs=LOOKUP&Txt_Quick_Search=x11");
        Assert.Equal("B02", Code(html));
        Assert.Equal("B02", List(html));
        Assert.Contains("<tr class=\"pointer\">", html);
        // A plain request lists all three again, and ACTIVETAB then brings back the B02 narrowing
        // that the shared session kept from LOOKUP.
        Assert.Equal("A01,B02,C03", List(Page("ZZLiveBlock=DEMO")));
        Assert.Equal("B02", List(Page("ZZLiveBlock=DEMO&ZZEventArgs=ACTIVETAB")));
    }

    [Fact]
    public void DEFAULT_fills_empty_fields_and_a_defined_action_keeps_the_entity()
    {
        Exec("INSERT INTO ZZDEFAULT VALUES ('UID02119C', 'ACC_CODE01', '1000'), ('UID02119C', 'BPN_NAME01', 'Nameless')");
        // DEFAULT fills only empty fields, so the typed name Nova stays and ACC_CODE01 takes 1000.
        string html = Post("ZZEventArgs=DEFAULT&Txt_BPNRTBM_BPN_CODE=N05&Txt_BPNRTBM_BPN_NAME01=Nova");
        Assert.Equal(new[] { "N05", "Nova", "1000" }, new[] { Code(html), Value(html, "Txt_BPNRTBM_BPN_NAME01"), Value(html, "Txt_BPNRTBM_ACC_CODE01") });
        html = Post("ZZEventArgs=PRINT:LABEL&Txt_BPNRTBM_BPN_CODE=N05&Txt_BPNRTBM_BPN_NAME01=Nova");
        Assert.Equal(new[] { "N05", "Nova", "" }, new[] { Code(html), Value(html, "Txt_BPNRTBM_BPN_NAME01"), Errors(html) });
    }

    [Fact]
    public void The_partner_tab_A_chose_limits_every_retrieve_and_the_list()
    {
        Partners();
        Page("ZZLiveBlock=DEMO");
        dbTab tab = new dbTab();
        tab.Create();
        // Writes B02 as the partner chosen on panel UID02119A, so later retrieves return only B02
        // and NEXT from it reports DataEOF.
        tab.Panels["UID02119A", "XBPN_CODE"] = "B02";
        string html = Post("ZZEventArgs=FIRST");
        Assert.Equal("B02", Code(html));
        Assert.Equal("B02", List(html));
        Assert.Equal("BPN_CODE DataEOF DataEOF", Errors(Post("ZZEventArgs=NEXT&Txt_BPNRTBM_BPN_CODE=B02")));
        // The encoded key is URL-encoded because Base64 can contain '+', '/' and '='.
        Assert.Equal("B02", Code(Post("ZZEventArgs=PICKUP&ZZEventOpts=" + HttpUtility.UrlEncode(Ixlelin.Framework.Util.ZZGeneral.Base64Encoder("BPN_CODE=B02")))));
    }
}
