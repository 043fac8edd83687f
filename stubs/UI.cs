// Stand-in for the framework's web controls (Ixlelin.Framework.UI): the window writes one HTML
// form with the exceptions, the toolbar, the form's controls, the list panel and the status fields.
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using Dot.StreamObject;
using Ixlelin.Framework.Business;
using Ixlelin.Framework.Util;

namespace Ixlelin.Framework.UI
{
    public class AComponent
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public string Caption { get; set; }
        public string STATUS_CODE { get; set; }
        public int Length { get; set; }
        public int Height { get; set; }
        public int Decimal_Point { get; set; }
        public bool Compulsory { get; set; }
        public int COLSPAN { get; set; }
        public int ROWSPAN { get; set; }
        public int Index { get; set; }
        public bool NEW_LINE { get; set; }
        public bool NEW_CELL { get; set; }
        public bool LINE_REVEAL { get; set; }

        internal virtual string InputType { get { return "text"; } }

        internal virtual void Render(HtmlTextWriter writer)
        {
            if (STATUS_CODE == "HIDDEN")
            {
                Window.Input(writer, "hidden", Name, Text);
                return;
            }
            writer.Write("<tr><td>" + HttpUtility.HtmlEncode(Caption) + (Compulsory ? " *" : "") + "</td><td>");
            Window.Input(writer, InputType, Name, Text, Length > 0 ? " maxlength=\"" + Length + "\"" : "");
            writer.Write("</td></tr>");
        }
    }

    public class WebTextBox : AComponent
    {
        public string OnBlurEvents { get; set; }
    }

    public class WebDateBox : AComponent
    {
        internal override string InputType { get { return "date"; } }
    }

    public class WebCheckBox : AComponent
    {
        internal override string InputType { get { return "checkbox"; } }
    }

    public class WebFloatBox : AComponent
    {
        internal override string InputType { get { return "number"; } }
    }

    public class WebHideBox : AComponent
    {
    }

    /// <summary>Shown as text.</summary>
    public class WebCaption : AComponent
    {
        internal override void Render(HtmlTextWriter writer)
        {
            writer.Write("<tr><td>" + HttpUtility.HtmlEncode(Caption) + "</td><td>" + HttpUtility.HtmlEncode(Text) + "</td></tr>");
        }
    }

    public class XForm
    {
        internal List<AComponent> Objects = new List<AComponent>();
        internal List<AComponent> AuthObjects = new List<AComponent>();

        public string UID_CODE { get; set; }
        public string DbName { get; set; }

        public void AddObject(AComponent component) { Objects.Add(component); }
        public void AuthObject(AComponent component) { AuthObjects.Add(component); }
        public void AddXDepend(List<VContexts> depends) { }
    }

    /// <summary>Plain stand-in: the toolbar's buttons.</summary>
    public class WebBTNS
    {
        internal List<VContexts> Buttons = new List<VContexts>();
    }

    /// <summary>Text is the posted quick-search box unless set.</summary>
    public class WebLookup
    {
        internal const string Box = "Txt_Quick_Search";
        private string _Text;

        public string Text { get { return _Text ?? ZZGeneral.XRequest(Box); } set { _Text = value; } }
        public string UGET_CODE { get; set; }
        public StreamContext Trans { get; set; }
        public string DbName { get; set; }
        public WebOption XWebOption { get; set; }
    }

    /// <summary>Text is the posted value of Name unless set, else the first option.</summary>
    public class WebOption
    {
        private string _Text;
        private List<string> _Options = new List<string>();

        public string Name { get; set; }
        public string STATUS_CODE { get; set; }
        public string VIEW_STATUS_CODE { get; set; }
        public string VIEW_STAGEU_CODE { get; set; }

        public string Text
        {
            get
            {
                if (_Text != null) return _Text;
                string posted = ZZGeneral.XRequest(Name);
                return posted != "" || _Options.Count == 0 ? posted : _Options[0];
            }
            set { _Text = value; }
        }

        public void Add(string value, string caption) { _Options.Add(value); }
    }

    /// <summary>The list: its USQL_CODE query with the where clauses added, at most PageSize rows.</summary>
    public class WebCellsPanel
    {
        private List<string[]> _Clauses = new List<string[]>();
        private List<AttributeMapping> _Columns = new List<AttributeMapping>();
        private List<List<string>> _Rows = new List<List<string>>();
        private string _LookupText = "";

        public string ZZMUKI_EDITION { get; set; }
        public string Name { get; set; }
        public string UID_CODE { get; set; }
        public string USQL_CODE { get; set; }
        public string STATUS_CODE { get; set; }
        public bool IsRender { get; set; }
        public string DbName { get; set; }
        public int PageSize { get; set; }
        public bool WxfLook_Up { get; set; }
        public VContexts VIEW_STATUS { get; set; } = new VContexts();
        public StreamContext Trans { get; set; }
        public string VIEW_STATUS_CODE { get; set; }
        public string VIEW_STAGEU_CODE { get; set; }
        public string ZZEventArgs { get; set; }
        public string Pointer_Value { get; set; }

        /// <summary>Nothing to read here: the quick-search text comes with AddXWhereClause.</summary>
        public void OnInit(HttpContext context) { }

        /// <summary>Rows whose column equals the value; nothing when the value is empty.</summary>
        public void AddSimpleWhereClause(string table, string column, string value)
        {
            if (value != "") _Clauses.Add(new string[] { null, table + "." + column, value });
        }

        public void AddXWhereClause(string kind, string column, string text)
        {
            _Clauses.Add(new string[] { kind, column, text });
            _LookupText = text;
        }

        public void Process()
        {
            ZZSQLStatement statement = new ZZSQLStatement();
            statement.Trans = Trans;
            statement.UID_CODE = UID_CODE;
            statement.Process(USQL_CODE);
            ZZQLite lite = statement.oZZQLite;
            foreach (string[] clause in _Clauses)
            {
                if (clause[0] == null) lite.AddEqual(clause[1], clause[2]);
                else lite.AddXWhereClause(clause[0], clause[1], clause[2]);
            }
            lite.Make();
            _Columns = lite.AttributeMappings;

            QueryRows query = new QueryRows(Trans);
            query.CommandText = lite.SQLStatement;
            query.Top = PageSize;
            query.Open();
            ZZCOLUMN key = new ZZCOLUMN();
            key.Trans = Trans;
            for (; !query.EOF; query.MoveNext())
            {
                List<string> row = new List<string> { "" };
                for (int i = 0; i < _Columns.Count; i++)
                {
                    row.Add(query[i].ToString());
                    key.getDefault(_Columns[i].TableName, _Columns[i].ColumnName);
                    if (key.PK_COLUMN_BIT) row[0] += (row[0] == "" ? "" : "|") + ZZGeneral.Base64Encoder(_Columns[i].ColumnName + "=" + query[i]);
                }
                _Rows.Add(row);
            }
            query.Close();
        }

        internal void Render(HtmlTextWriter writer, ZZCaptions captions, string block)
        {
            writer.Write("<div class=\"list\">");
            Window.Input(writer, "text", WebLookup.Box, _LookupText);
            writer.Write("<button name=\"ZZEventArgs\" value=\"LOOKUP\">LOOKUP</button><table><tr><th></th>");
            foreach (AttributeMapping column in _Columns) writer.Write("<th>" + HttpUtility.HtmlEncode(captions.Caption(UID_CODE, "lbl_" + column.ColumnName)) + "</th>");
            writer.Write("</tr>");
            foreach (List<string> row in _Rows)
            {
                string link = "?ZZLiveBlock=" + HttpUtility.UrlEncode(block) + "&ZZEventArgs=PICKUP&ZZEventOpts=" + HttpUtility.UrlEncode(row[0]);
                writer.Write("<tr" + (row[0] == Pointer_Value ? " class=\"pointer\"" : "") + "><td><a href=\"" + HttpUtility.HtmlAttributeEncode(link) + "\">PICKUP</a></td>");
                foreach (string value in row.Skip(1)) writer.Write("<td>" + HttpUtility.HtmlEncode(value) + "</td>");
                writer.Write("</tr>");
            }
            writer.Write("</table></div>");
        }
    }

    public class Window
    {
        private List<XForm> _Forms = new List<XForm>();
        private List<WebCellsPanel> _Panels = new List<WebCellsPanel>();
        private WebBTNS _ToolBar = new WebBTNS();

        public StreamContext Trans { get; set; }
        public string ZZLiveBlock { get; set; }
        public string LOGON_LANG { get; set; }
        public string DbName { get; set; }
        public string VIEW_STATUS_CODE { get; set; }
        public string VIEW_STAGEU_CODE { get; set; }
        public XStatus WindowsStatus { get; set; }
        public string UID_CODE { get; set; }
        public string Template { get; set; }
        public List<LogisticException> Exceptions { get; set; }

        public void AddPanels(WebPanels panels) { }
        public void AddWebForm(XForm form) { _Forms.Add(form); }
        public void AddWxfPanel(WebCellsPanel panel) { _Panels.Add(panel); }
        public void AddToolBar(WebBTNS buttons) { _ToolBar = buttons; }

        /// <summary>Gives every control of the forms the posted value of its Name.</summary>
        public void OnInit(HttpContext context)
        {
            foreach (XForm form in _Forms)
            {
                foreach (AComponent component in form.Objects) component.Text = context.Request[component.Name] ?? "";
            }
        }

        public void Render(HtmlTextWriter writer)
        {
            ZZCaptions captions = new ZZCaptions();
            captions.DbName = DbName;
            captions.LoadCaption();

            writer.Write("<form method=\"post\"><ul class=\"exceptions\">");
            foreach (LogisticException exception in Exceptions)
            {
                writer.Write("<li>" + HttpUtility.HtmlEncode(exception.Name + " " + exception.Logistic + " " + exception.Refx) + "</li>");
            }
            writer.Write("</ul><div class=\"toolbar\">");
            foreach (VContexts button in _ToolBar.Buttons)
            {
                writer.Write("<button name=\"ZZEventArgs\" value=\"" + HttpUtility.HtmlAttributeEncode(button.getValue("EVENT_CODE")) + "\">" + HttpUtility.HtmlEncode(button.getValue("CAPTION")) + "</button>");
            }
            writer.Write("</div><table>");
            foreach (XForm form in _Forms)
            {
                foreach (AComponent component in form.Objects.OrderBy(component => component.Index).Concat(form.AuthObjects)) component.Render(writer);
            }
            writer.Write("</table>");
            foreach (WebCellsPanel panel in _Panels) panel.Render(writer, captions, ZZLiveBlock);
            Input(writer, "hidden", "ZZLiveBlock", ZZLiveBlock);
            Input(writer, "hidden", "LOGON_LANG", LOGON_LANG);
            Input(writer, "hidden", "ZZVIEW_STATUS_CODE", VIEW_STATUS_CODE);
            Input(writer, "hidden", "ZZVIEW_STAGEU_CODE", VIEW_STAGEU_CODE);
            Input(writer, "hidden", "IsPostBack", "YES");
            writer.Write("</form>");
            writer.Flush();
        }

        internal static void Input(HtmlTextWriter writer, string type, string name, string value, string more = "")
        {
            writer.Write("<input type=\"" + type + "\" name=\"" + HttpUtility.HtmlAttributeEncode(name) + "\" value=\"" + HttpUtility.HtmlAttributeEncode(value) + "\"" + more + " />");
        }
    }
}
