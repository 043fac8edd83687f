// Stand-in for the framework's page host (Ixlelin.Panel): BaseAction dispatches the event, and
// PanelHandler, the handler web.config gives every *.aspx, runs the panel named by the page.
using System;
using System.IO;
using System.Web;
using System.Web.Compilation;
using System.Web.SessionState;
using System.Web.UI;
using Dot.StreamObject;

namespace Ixlelin.Panel
{
    public abstract class BaseAction
    {
        public StreamContext Trans { get; set; }
        public string DbName { get; set; }
        public string ZZEventArgs { get; set; }
        public string ZZVIEW_STATUS_CODE { get; set; }

        public abstract void OnInit(HttpContext objHttpContext);
        public abstract void Render(HtmlTextWriter objTextWriter);
        public abstract void OnRetrieve(string cDefined_Code);
        public abstract void OnAddNew();
        public abstract void OnUpdate();
        public abstract void OnDelete();
        public abstract void OnDefault();
        public abstract void OnUserDef(string cAction_Code, string cDefined_Code);

        /// <summary>"" nothing, ADDNEW, UPDATE, DELETE, DEFAULT, ACTION:DEFINED, else a retrieve by that word.</summary>
        public virtual void Process()
        {
            int colon = ZZEventArgs.IndexOf(':');
            switch (ZZEventArgs)
            {
                case "": break;
                case "ADDNEW": OnAddNew(); break;
                case "UPDATE": OnUpdate(); break;
                case "DELETE": OnDelete(); break;
                case "DEFAULT": OnDefault(); break;
                default:
                    if (colon >= 0) OnUserDef(ZZEventArgs.Substring(0, colon), ZZEventArgs.Substring(colon + 1));
                    else OnRetrieve(ZZEventArgs);
                    break;
            }
        }
    }

    /// <summary>For /NAME.aspx creates Ixlelin.UserPanel.NAMEUI, then OnInit, Process, Render.</summary>
    public class PanelHandler : IHttpHandler, IRequiresSessionState
    {
        public bool IsReusable { get { return false; } }

        public void ProcessRequest(HttpContext context)
        {
            Type type = BuildManager.GetType("Ixlelin.UserPanel." + Path.GetFileNameWithoutExtension(context.Request.FilePath) + "UI", false);
            if (type == null)
            {
                context.Response.StatusCode = 404;
                return;
            }
            BaseAction action = (BaseAction)Activator.CreateInstance(type);
            context.Response.ContentType = "text/html";
            action.OnInit(context);
            action.Process();
            action.Render(new HtmlTextWriter(context.Response.Output));
        }
    }
}
