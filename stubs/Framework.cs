// Stand-in for the framework's panel services (Ixlelin.Framework): event arguments, the status
// fields of a request, the session's panel values, and the framework's tables that a view reads
// (live blocks, captions, custom fields, toolbar buttons). Spliter (Dot.BusinessComponent.Shared)
// splits event options.
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using Dot.StreamObject;
using Ixlelin.Framework.UI;

namespace Ixlelin.Framework
{
    public class XEventArgs
    {
        public string UDEF_CODE { get; set; }
        public int Top { get; set; }
        public XEventData Data { get; private set; } = new XEventData();
        public string Events { get; set; }
        public string STATUS_CODE { get; set; }
        public string Sender { get; set; }
    }

    /// <summary>The event's named values; a missing name reads "".</summary>
    public class XEventData : Dictionary<string, string>
    {
        public new string this[string name]
        {
            get { string value; return TryGetValue(name, out value) ? value : ""; }
            set { base[name] = value; }
        }
    }

    /// <summary>One row of a framework table, each value as text; a missing name reads "".</summary>
    public class VContexts
    {
        internal Dictionary<string, string> Values = new Dictionary<string, string>();

        public string getValue(string name) { string value; return Values.TryGetValue(name, out value) ? value : ""; }
        public int getInteger(string name) { int value; int.TryParse(getValue(name), out value); return value; }
        public bool getBoolean(string name) { return getValue(name) == "YES"; }
    }

    /// <summary>Sign-in stand-in: the live block's row of ZZLIVEBLOCK (LOGON_ID, LOGON_LANG), empty when unknown.</summary>
    public class XLiveManagement
    {
        private static XLiveManagement _Instance = new XLiveManagement();

        public static XLiveManagement getInstance() { return _Instance; }

        public string DbName { get; set; }

        public VContexts this[string block]
        {
            get
            {
                StreamContext trans = new StreamContext(DbName);
                List<VContexts> rows = trans.Rows("SELECT * FROM ZZLIVEBLOCK WHERE LIVE_BLOCK = {0}", block);
                trans.Close();
                return rows.Count > 0 ? rows[0] : new VContexts();
            }
        }
    }

    /// <summary>The status fields of the request (query string and posted form); a missing one reads "".</summary>
    public class XStatus
    {
        private static readonly string[] Fields = { "ZZLiveBlock", "LOGON_LANG", "ZZEventArgs", "ZZEventOpts", "ZZEventStatus", "ZZEventStage", "ZZVIEW_STATUS_CODE", "ZZVIEW_STAGEU_CODE", "IsPostBack" };
        private Dictionary<string, string> _Values = new Dictionary<string, string>();

        public void OnInit(HttpContext context)
        {
            foreach (string field in Fields) _Values[field] = context.Request[field] ?? "";
        }

        public string this[string name]
        {
            get { string value; return _Values.TryGetValue(name, out value) ? value : ""; }
            set { _Values[name] = value; }
        }
    }

    /// <summary>Values that panels hand each other within a session, by panel and name.</summary>
    public class WebPanels
    {
        private Dictionary<string, object> _Values = new Dictionary<string, object>();

        public string this[string uid, string name]
        {
            get { object value; return _Values.TryGetValue(uid + "|" + name, out value) ? value as string ?? "" : ""; }
            set { _Values[uid + "|" + name] = value; }
        }

        public void setValue(string uid, string name, VContexts value) { _Values[uid + "|" + name] = value; }

        public VContexts getVContexts(string uid, string name)
        {
            object value;
            return _Values.TryGetValue(uid + "|" + name, out value) ? value as VContexts ?? new VContexts() : new VContexts();
        }
    }

    /// <summary>Create: Panels is the session's WebPanels, made on first use.</summary>
    public class dbTab
    {
        public string UID_CODE { get; set; }
        public StreamContext Trans { get; set; }
        public WebPanels Panels { get; private set; }

        public void Create()
        {
            Panels = HttpContext.Current.Session["ZZPanels"] as WebPanels;
            if (Panels == null) HttpContext.Current.Session["ZZPanels"] = Panels = new WebPanels();
        }
    }

    /// <summary>ZZCAPTION: a label's text, else the label itself.</summary>
    public class ZZCaptions
    {
        private List<VContexts> _Rows = new List<VContexts>();

        public string DbName { get; set; }

        public void LoadCaption()
        {
            StreamContext trans = new StreamContext(DbName);
            _Rows = trans.Rows("SELECT UID_CODE, LABEL_ID, CAPTION FROM ZZCAPTION");
            trans.Close();
        }

        public string Caption(string uid, string label)
        {
            VContexts row = _Rows.Find(caption => caption.getValue("UID_CODE") == uid && caption.getValue("LABEL_ID") == label);
            return row == null ? label : row.getValue("CAPTION");
        }
    }

    /// <summary>ZZCDF: the panel's custom fields.</summary>
    public class ZZCDF
    {
        public string UID_CODE { get; set; }
        public StreamContext Trans { get; set; }
        public List<VContexts> ZZCDFS { get; private set; }

        public void Process()
        {
            ZZCDFS = Trans.Rows("SELECT * FROM ZZCDF WHERE UID_CODE = {0} ORDER BY ORDINAL", UID_CODE);
        }
    }

    /// <summary>Plain stand-in: the panel reads no options.</summary>
    public class XOption
    {
        public string UID_CODE { get; set; }
        public StreamContext Trans { get; set; }
    }

    /// <summary>Plain stand-in: the panel has no dependencies.</summary>
    public class XDepend
    {
        public string UID_CODE { get; set; }
        public StreamContext Trans { get; set; }
        public List<VContexts> Depends { get; private set; }

        public void Process() { Depends = new List<VContexts>(); }
    }

    /// <summary>ZZBTNS: the buttons (EVENT_CODE, CAPTION) of each ';'-separated code, in ORDINAL order.</summary>
    public class ZZBTNS
    {
        public string BTNS_CODE { get; set; }
        public string UID_CODE { get; set; }
        public string BTN_CLASS_CODE { get; set; }
        public StreamContext Trans { get; set; }
        public string DATA_STATUS_CODE { get; set; }
        public string VIEW_STAGEU_CODE { get; set; }
        public WebBTNS BTNS { get; private set; }

        public void Process()
        {
            BTNS = new WebBTNS();
            foreach (string code in BTNS_CODE.Split(';'))
            {
                foreach (VContexts row in Trans.Rows("SELECT EVENT_CODE, CAPTION FROM ZZBTNS WHERE BTNS_CODE = {0} ORDER BY ORDINAL", code))
                {
                    BTNS.Buttons.Add(row);
                }
            }
        }
    }

    public class dbToolbar : ZZBTNS
    {
        public WebBTNS XWebBTNS { get { return BTNS; } }
    }
}

namespace Dot.BusinessComponent.Shared
{
    /// <summary>Splits "name=value" pairs by Separator and Separatorb; with DecodeBase64 each pair is Base64 text, as PK_DATA writes it.</summary>
    public class Spliter
    {
        private string _Text;
        private Dictionary<string, string> _Values = new Dictionary<string, string>();

        public Spliter(string text) { _Text = text; }

        public char Separator { get; set; }
        public char Separatorb { get; set; }
        public bool DecodeBase64 { get; set; }

        public void Split()
        {
            foreach (string part in _Text.Split(Separator))
            {
                string pair = DecodeBase64 ? Encoding.UTF8.GetString(Convert.FromBase64String(part)) : part;
                int at = pair.IndexOf(Separatorb);
                if (at > 0) _Values[pair.Substring(0, at)] = pair.Substring(at + 1);
            }
        }

        public string this[string name]
        {
            get { string value; return _Values.TryGetValue(name, out value) ? value : ""; }
        }
    }
}
