/*
 * Builds and renders a one-record edit page for BPNRTBM rows, which hold a code, a name and eight
 * ACC_CODE fields, together with a paged quick-search grid of the same table. OnInit must run
 * first. It reads the page state and the logon session, opens the StreamContext that every helper
 * shares, and lays out the fixed text boxes, the extra fields defined at runtime, the captions
 * shown only with permission, and the grid. After that, setValue copies posted control text into
 * the entity and getValue copies the entity back into the controls. Render then builds the
 * toolbar, filters the grid by the parent code and any search text, and writes the whole window
 * through oWindow. The state shared across these calls is Trans, _STATUS_DATA, objWebPanels and
 * the entity.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using Dot.StreamObject;
using Ixlelin.Framework;
using Ixlelin.Framework.UI;
using Ixlelin.Framework.Util;
using Ixlelin.Framework.Business;

namespace Ixlelin.UserPanel
{
	/// <summary>
	/// UID02119CV 的摘要描述。
	/// </summary>
	public class UID02119CV
	{
		/// <summary>
		/// 區域變數檔名 
		/// </summary>
		private const String ZFILE_NAME="UID02119CV";
		/// <summary>
		/// Ixlelin Edition
		/// </summary>
		private const String IXLELIN_EDITION="MIN";
		
			

		/// <summary>
		/// 表單區塊控制項
		/// </summary>
		private XForm oXForm;
		/// <summary>
		/// Cross-module value store. OnInit replaces this instance with dbTab.Panels, and Render
		/// both writes this page's view status into it and reads the parent BPN code from it.
		/// </summary>
		private WebPanels objWebPanels=new WebPanels();
		/// <summary>
		/// Database context built in OnInit from DbName and handed to every helper. It stays null
		/// until OnInit runs, so setValue, getValue and Render all depend on OnInit being called
		/// first.
		/// </summary>
		private Dot.StreamObject.StreamContext  Trans;

/// <summary>
/// Session 狀態檔變數 物件
/// </summary>
		private XEventArgs objXEventArgs=new XEventArgs();


		/// <summary>
		/// 文件權限
		/// </summary>
		private ZZDocsPermission _DocsPermission=new ZZDocsPermission();
		/// <summary>
		/// 網頁狀態物件
		/// </summary>
		private XStatus _STATUS_DATA=new XStatus();
		/// <summary>
		/// Holds the search text typed by the user. Render combines it with _WebOption to add a
		/// where clause to the grid.
		/// </summary>
		private WebLookup _WebLookup=new WebLookup();
		/// <summary>
		/// Holds the chosen search column or columns. Its entries are the BPNRTBM column names
		/// added in OnInit.
		/// </summary>
		private WebOption _WebOption=new WebOption();
		/// <summary>
		/// Container that receives the panels, the form, the grid and the toolbar. Its Render call
		/// produces the page HTML.
		/// </summary>
		private Window   oWindow=new Window();
		private WebBTNS  objWebBTNS=new WebBTNS();

		/// <summary>
		/// Quick-search grid over query QID02119C. It is filtered in Render by the parent BPN code
		/// and by the lookup text.
		/// </summary>
		private WebCellsPanel    _WebCellsPanel=new WebCellsPanel();
		
        /// <summary>
        /// The six security-code captions and the audit captions after them are only placed on the
        /// form when the logon user passes the SECURITY_CODE access check in OnInit.
        /// </summary>
        private WebCaption objBPNRTBM_USECURITY_CODE1=new WebCaption();
        private WebCaption objBPNRTBM_USECURITY_CODE2=new WebCaption();
        private WebCaption objBPNRTBM_USECURITY_CODE3=new WebCaption();
        private WebCaption objBPNRTBM_USECURITY_CODE4=new WebCaption();
        private WebCaption objBPNRTBM_USECURITY_CODE5=new WebCaption();
        private WebCaption objBPNRTBM_USECURITY_CODE6=new WebCaption();
        private WebCaption objBPNRTBM_UZADD_DATE=new WebCaption();
        private WebCaption objBPNRTBM_UZADD_USER=new WebCaption();
        private WebCaption objBPNRTBM_UZCHG_DATE=new WebCaption();
        private WebCaption objBPNRTBM_UZCHG_USER=new WebCaption();
        private WebCaption objBPNRTBM_USECURITY_RIGHT=new WebCaption();
        private WebCaption objBPNRTBM_USTAGE_CODE=new WebCaption();
        /// <summary>
        /// Hidden field placed on the form right after the BPN code because of its Index of 102002.
        /// </summary>
        private WebHideBox objDATA_VFS_UXDIR_CODE=new WebHideBox();
		
        /// <summary>
        /// Caption that displays this page's UID code. It is added to the form whatever the
        /// permission result.
        /// </summary>
        private WebCaption objBPNRTBM_XUID_CODE=new WebCaption();
		/// <summary>
		/// Collects the components created at runtime from the ZZCDF definitions, in the same order
		/// they are added to the form.
		/// </summary>
		private List<AComponent>  _ZZCDFElect=new List<AComponent>();

		/// <summary>
		/// 屬性物件
		/// </summary>
		private UID02119CE    _UID02119CEntity=new UID02119CE();
        /// <summary>
        /// Editable fields. BPN_CODE has length 8, BPN_NAME01 has length 40, and ACC_CODE01 to
        /// ACC_CODE08 have length 15 each.
        /// </summary>
        private WebTextBox objBPNRTBM_BPN_CODE=new WebTextBox();
        private WebTextBox objBPNRTBM_BPN_NAME01=new WebTextBox();
        private WebTextBox objBPNRTBM_ACC_CODE01=new WebTextBox();
        private WebTextBox objBPNRTBM_ACC_CODE02=new WebTextBox();
        private WebTextBox objBPNRTBM_ACC_CODE03=new WebTextBox();
        private WebTextBox objBPNRTBM_ACC_CODE04=new WebTextBox();
        private WebTextBox objBPNRTBM_ACC_CODE05=new WebTextBox();
        private WebTextBox objBPNRTBM_ACC_CODE06=new WebTextBox();
        private WebTextBox objBPNRTBM_ACC_CODE07=new WebTextBox();
        private WebTextBox objBPNRTBM_ACC_CODE08=new WebTextBox();

		/// <summary>
		/// 子網頁名稱
		/// </summary>
		private string _ATVT_CODE="";
		/// <summary>
		/// OnInit assigns this value again, so changing only this initializer has no effect.
		/// </summary>
		private string UID_CODE="UID02119C";
		private string _DbName="";
		
		
		
		/// <summary>
		/// 狀態碼 
		/// </summary>
		private string _DATA_STATUS_CODE="NONE";		
		/// <summary>
		/// Filled from the page state and, when that is empty, from the logon session.
		/// </summary>
		private string _LOGON_LANG="";		
	

        /// <summary>
        /// Public list passed to oWindow in Render, so any exception added before Render is
        /// included in the rendered window.
        /// </summary>
        public  List<LogisticException> Exceptions=new List<LogisticException>();
        



		/// <summary>
		/// 網頁事件狀態資訊
		/// </summary>
		private string _ZZLiveBlock="";
		private string _ZZEventOpts="";
        /// <summary>
        /// View status and stage codes read from page state in OnInit. Render writes them back into
        /// the state and passes them to the window and the grid.
        /// </summary>
        private string _ZZVIEW_STATUS_CODE="";
        private string _ZZVIEW_STAGEU_CODE="";
		private string _ZZEventStatus="";
		private string _ZZEventStage="";
		private string _ZZEventArgs="";
		private string _ZZLOGON_ID="";
		/// <summary>
		/// Converter that receives the live block and Trans in OnInit before setValue or getValue
		/// uses it.
		/// </summary>
		private XConvert   _Convert=new XConvert ();
		private ZZCaptions _Captions=new ZZCaptions ();
		
		
		/// <summary>
		/// Does no setup of its own. OnInit must be called with the current HttpContext before any
		/// other method.
		/// </summary>
		public UID02119CV()
		{
		}

		/// <summary>
		/// 將實體資料顯件個輸入區域內ENTITY
		/// </summary>
		public void setValue()
		{
            // BPN_CODE is taken first from its text box and may be overridden just below.
            _UID02119CEntity.BPN_CODE=_Convert.ToString (objBPNRTBM_BPN_CODE.Text);

            // On a first load (IsPostBack empty), a non-empty lnk_BPNRTBM_BPN_CODE request value
            // replaces the box text. For example, a link carrying lnk_BPNRTBM_BPN_CODE=A001 sets
            // the entity code to A001 even when the box is blank. On postbacks the box text is
            // kept.
            if (_STATUS_DATA["IsPostBack"]=="")
            {

                if (ZZGeneral.XRequest("lnk_BPNRTBM_BPN_CODE") != "")
                {
                    _UID02119CEntity.BPN_CODE = ZZGeneral.XRequest("lnk_BPNRTBM_BPN_CODE");
                }



            }



            // The name and the eight account codes are copied straight from their boxes through
            // _Convert. No check is made here, so blank boxes become blank entity values.
            _UID02119CEntity.BPN_NAME01=_Convert.ToString (objBPNRTBM_BPN_NAME01.Text);

            _UID02119CEntity.ACC_CODE01=_Convert.ToString (objBPNRTBM_ACC_CODE01.Text);

            _UID02119CEntity.ACC_CODE02=_Convert.ToString (objBPNRTBM_ACC_CODE02.Text);

            _UID02119CEntity.ACC_CODE03=_Convert.ToString (objBPNRTBM_ACC_CODE03.Text);

            _UID02119CEntity.ACC_CODE04=_Convert.ToString (objBPNRTBM_ACC_CODE04.Text);

            _UID02119CEntity.ACC_CODE05=_Convert.ToString (objBPNRTBM_ACC_CODE05.Text);

            _UID02119CEntity.ACC_CODE06=_Convert.ToString (objBPNRTBM_ACC_CODE06.Text);

            _UID02119CEntity.ACC_CODE07=_Convert.ToString (objBPNRTBM_ACC_CODE07.Text);

            _UID02119CEntity.ACC_CODE08=_Convert.ToString (objBPNRTBM_ACC_CODE08.Text);

		}
		
		/// <summary>
		/// 將EntityClass的資料顯示在HTML
		/// </summary>
		public void getValue()
		{
            // Reverse of setValue. Editable boxes receive converted entity values so the form
            // shows the current record.
            objBPNRTBM_BPN_CODE.Text=_Convert.ToString(_UID02119CEntity.BPN_CODE);

            objBPNRTBM_BPN_NAME01.Text=_Convert.ToString(_UID02119CEntity.BPN_NAME01);

            objBPNRTBM_ACC_CODE01.Text=_Convert.ToString(_UID02119CEntity.ACC_CODE01);

            objBPNRTBM_ACC_CODE02.Text=_Convert.ToString(_UID02119CEntity.ACC_CODE02);

            objBPNRTBM_ACC_CODE03.Text=_Convert.ToString(_UID02119CEntity.ACC_CODE03);

            objBPNRTBM_ACC_CODE04.Text=_Convert.ToString(_UID02119CEntity.ACC_CODE04);

            objBPNRTBM_ACC_CODE05.Text=_Convert.ToString(_UID02119CEntity.ACC_CODE05);

            objBPNRTBM_ACC_CODE06.Text=_Convert.ToString(_UID02119CEntity.ACC_CODE06);

            objBPNRTBM_ACC_CODE07.Text=_Convert.ToString(_UID02119CEntity.ACC_CODE07);

            objBPNRTBM_ACC_CODE08.Text=_Convert.ToString(_UID02119CEntity.ACC_CODE08);

            // The security and audit captions receive the raw entity strings. They are filled even
            // when the permission check left them off the form.
            objBPNRTBM_USECURITY_CODE1.Text=_UID02119CEntity.USECURITY_CODE1;

            objBPNRTBM_USECURITY_CODE2.Text=_UID02119CEntity.USECURITY_CODE2;

            objBPNRTBM_USECURITY_CODE3.Text=_UID02119CEntity.USECURITY_CODE3;

            objBPNRTBM_USECURITY_CODE4.Text=_UID02119CEntity.USECURITY_CODE4;

            objBPNRTBM_USECURITY_CODE5.Text=_UID02119CEntity.USECURITY_CODE5;

            objBPNRTBM_USECURITY_CODE6.Text=_UID02119CEntity.USECURITY_CODE6;

            // USECURITY_RIGHT is not a plain string assignment and is turned into text with
            // ToString before display.
            objBPNRTBM_USECURITY_RIGHT.Text=_UID02119CEntity.USECURITY_RIGHT.ToString();

            objBPNRTBM_UZADD_DATE.Text=_UID02119CEntity.UZADD_DATE;

            objBPNRTBM_UZADD_USER.Text=_UID02119CEntity.UZADD_USER;

            objBPNRTBM_UZCHG_DATE.Text=_UID02119CEntity.UZCHG_DATE;

            objBPNRTBM_UZCHG_USER.Text=_UID02119CEntity.UZCHG_USER;

		}
		
		/// <summary>
		/// AP 初始 設定模組連結
		/// </summary>
		/// <param name="objHttpContext"> 如果需要亦可改寫為 指定位置的INI 檔</param>


		public void OnInit(System.Web.HttpContext  objHttpContext)
		{
		    // Fixes the page code used for the state keys, captions, panels, form and grid set up
		    // below.
		    UID_CODE="UID02119C";
		    // Database name for every helper, taken from the framework's general settings.
		    DbName=ZZGeneral.DbName ();
		    
			// The state object must be initialised with the request context before any key below
			// is read or written.
			_STATUS_DATA.OnInit (objHttpContext);
			// Records this page's UID code and query code in the state. The query code is the same
			// one the grid uses later.
			_STATUS_DATA["ZZXUID_CODE"]=UID_CODE;
			_STATUS_DATA["ZZUSQL_CODE"]="QID02119C";	
			
			// Copies request-scoped state into the properties. Render later relies on
			// ZZVIEW_STATUS_CODE, ZZVIEW_STAGEU_CODE and ZZEventArgs read here.
			ZZEventOpts=_STATUS_DATA["ZZEventOpts"];
			ZZLiveBlock=_STATUS_DATA["ZZLiveBlock"];
			LOGON_LANG =_STATUS_DATA["LOGON_LANG"];
			ZZEventStatus=_STATUS_DATA["ZZEventStatus"];
			ZZEventStage=_STATUS_DATA["ZZEventStage"];
			ZZEventArgs=_STATUS_DATA["ZZEventArgs"];
			ZZVIEW_STATUS_CODE =_STATUS_DATA["ZZVIEW_STATUS_CODE"];
			ZZVIEW_STAGEU_CODE =_STATUS_DATA["ZZVIEW_STAGEU_CODE"];			
			
			

			// Created only after DbName is known. Every object configured after this line shares
			// this one context.
			Trans=new StreamContext(DbName);	
		
			ZZTrace.Debug(ZFILE_NAME,"...123456...---"+ ZZLiveBlock);				
			
			// Shared live-session manager. Its DbName is set before it is indexed by the live
			// block to read logon values.
			XLiveManagement  oXLiveManagement=XLiveManagement.getInstance();
			oXLiveManagement.DbName=DbName;

			// Logon id of the current session. It is used later in the SECURITY_CODE access check.
			ZZLOGON_ID=oXLiveManagement [ZZLiveBlock].getValue("LOGON_ID");

			// The language falls back to the session's language only when the page state did not
			// supply one.
			if(LOGON_LANG=="")
			{			
				LOGON_LANG =oXLiveManagement [ZZLiveBlock].getValue("LOGON_LANG");
			}
				
			// _Convert needs the live block and Trans before setValue or getValue run.
			_Convert.ZZLiveBlock=ZZLiveBlock;	
			_Convert.Trans=Trans;	
			_Captions=new ZZCaptions();
			_Captions.DbName=DbName;
			
			_DocsPermission.Trans=Trans;
			
			
			// dbTab builds the panel set for this UID. It must exist before oWindow.AddPanels, and
			// its panels replace the field initial value.
			dbTab dbTab=new dbTab();
			
			dbTab.UID_CODE=UID_CODE;
			dbTab.Trans=Trans;
			dbTab.Create();

			objWebPanels =dbTab.Panels;
            oWindow.AddPanels(objWebPanels);
            oWindow.Trans= Trans;
            oWindow.ZZLiveBlock=ZZLiveBlock;
            oWindow.LOGON_LANG =LOGON_LANG;
			
			
			// Settings reader used just below for the ZZLOOKUP_ANY_COLUMN switch.
			ZZSetting  oZZSetting=new ZZSetting();
			oZZSetting.Trans=Trans;
			
			//網頁標籤全文檢索條件
			_Captions.LoadCaption();
			
			
			
			// Search column selector shown in view mode. Its entries are added below, and each key
			// is a table.column name.
			_WebOption.Name="Txt_Quick_Field";
			_WebOption.STATUS_CODE="VIEW";
			
                
                
                
            _WebOption.VIEW_STATUS_CODE ="VIEW";  
            // Decides whether an any-column search entry is offered.
            bool isAnyColumn = oZZSetting.getBoolean ("ZZLOOKUP_ANY_COLUMN","YES");

            // When enabled, the any-column entry is added ahead of the per-field entries, and the
            // selector's STATUS_CODE and VIEW_STAGEU_CODE switch to HIDDEN.
            if (isAnyColumn )
            {
                _WebOption.Add("ZZLOOKUP_ANY_COLUMN",_Captions.Caption (UID_CODE,"lbl_ZZLOOKUP_ANY_COLUMN"));

                _WebOption.STATUS_CODE = "HIDDEN";
                _WebOption.VIEW_STAGEU_CODE = "HIDDEN";	

            }


			// These option keys match the ten columns Render joins into ZZOption_Search, so adding
			// a field means updating both lists.
			_WebOption.Add("BPNRTBM.BPN_CODE",_Captions.Caption (UID_CODE,"lbl_BPN_CODE"));

			_WebOption.Add("BPNRTBM.BPN_NAME01",_Captions.Caption (UID_CODE,"lbl_BPN_NAME01"));

			_WebOption.Add("BPNRTBM.ACC_CODE01",_Captions.Caption (UID_CODE,"lbl_ACC_CODE01"));

			_WebOption.Add("BPNRTBM.ACC_CODE02",_Captions.Caption (UID_CODE,"lbl_ACC_CODE02"));

			_WebOption.Add("BPNRTBM.ACC_CODE03",_Captions.Caption (UID_CODE,"lbl_ACC_CODE03"));

			_WebOption.Add("BPNRTBM.ACC_CODE04",_Captions.Caption (UID_CODE,"lbl_ACC_CODE04"));

			_WebOption.Add("BPNRTBM.ACC_CODE05",_Captions.Caption (UID_CODE,"lbl_ACC_CODE05"));

			_WebOption.Add("BPNRTBM.ACC_CODE06",_Captions.Caption (UID_CODE,"lbl_ACC_CODE06"));

			_WebOption.Add("BPNRTBM.ACC_CODE07",_Captions.Caption (UID_CODE,"lbl_ACC_CODE07"));

			_WebOption.Add("BPNRTBM.ACC_CODE08",_Captions.Caption (UID_CODE,"lbl_ACC_CODE08"));

			// The lookup box uses query QDD02119C and is tied to the option selector so both
			// values reach the grid filter.
			_WebLookup.UGET_CODE="QDD02119C";
			_WebLookup.Trans=Trans;		
			_WebLookup.DbName=DbName;
			_WebLookup.XWebOption =_WebOption;

			XOption  objXOption =new XOption();
			objXOption.UID_CODE=UID_CODE;
			objXOption.Trans=Trans;		
			
			
			// Dependency rules for this UID. They are processed only after every control is added,
			// then attached to the form.
			XDepend  objXDepend=new XDepend();
			objXDepend.UID_CODE=UID_CODE;
			objXDepend.Trans=Trans;
			
			// Source of the extra field definitions. It is processed after the fixed boxes and
			// produces one component per definition.
			ZZCDF oZZCDF=new ZZCDF();
			oZZCDF.UID_CODE=UID_CODE;
			oZZCDF.Trans=Trans;
				
			//WebForm
			oXForm=new XForm();
			// The form is keyed by UID code and database name. Controls added below are ordered by
			// their Index values.
			oXForm.UID_CODE=UID_CODE;	
			oXForm.DbName=DbName;	
			
			
            // Only BPN_CODE is compulsory. Its Index of 102000 places it first, and BPN_NAME01
            // follows at 103000.
            objBPNRTBM_BPN_CODE.Name="Txt_BPNRTBM_BPN_CODE";
			objBPNRTBM_BPN_CODE.OnBlurEvents="";
			objBPNRTBM_BPN_CODE.Length=8;
			objBPNRTBM_BPN_CODE.Height=0;
			objBPNRTBM_BPN_CODE.Decimal_Point=0;
			objBPNRTBM_BPN_CODE.STATUS_CODE="";
			objBPNRTBM_BPN_CODE.Compulsory=true;
			objBPNRTBM_BPN_CODE.Caption=_Captions.Caption(UID_CODE,"lbl_BPN_CODE");
			objBPNRTBM_BPN_CODE.COLSPAN=1;
			objBPNRTBM_BPN_CODE.ROWSPAN=1;
			objBPNRTBM_BPN_CODE.Index=102000;
			objBPNRTBM_BPN_CODE.NEW_LINE=true;            
			objBPNRTBM_BPN_CODE.NEW_CELL=true;
			objBPNRTBM_BPN_CODE.LINE_REVEAL=false;
			oXForm.AddObject(objBPNRTBM_BPN_CODE);
			objBPNRTBM_BPN_NAME01.Name="Txt_BPNRTBM_BPN_NAME01";
			objBPNRTBM_BPN_NAME01.OnBlurEvents="";
			objBPNRTBM_BPN_NAME01.Length=40;
			objBPNRTBM_BPN_NAME01.Height=0;
			objBPNRTBM_BPN_NAME01.Decimal_Point=0;
			objBPNRTBM_BPN_NAME01.STATUS_CODE="";
			objBPNRTBM_BPN_NAME01.Compulsory=false;
			objBPNRTBM_BPN_NAME01.Caption=_Captions.Caption(UID_CODE,"lbl_BPN_NAME01");
			objBPNRTBM_BPN_NAME01.COLSPAN=1;
			objBPNRTBM_BPN_NAME01.ROWSPAN=1;
			objBPNRTBM_BPN_NAME01.Index=103000;
			objBPNRTBM_BPN_NAME01.NEW_LINE=true;            
			objBPNRTBM_BPN_NAME01.NEW_CELL=true;
			objBPNRTBM_BPN_NAME01.LINE_REVEAL=false;
			oXForm.AddObject(objBPNRTBM_BPN_NAME01);
			// The account-code boxes carry STATUS_CODE ADDNEW,UPDATE, while the code and name
			// boxes carry an empty STATUS_CODE. Their Index values run from 107000 to 114000 in
			// steps of 1000.
			objBPNRTBM_ACC_CODE01.Name="Txt_BPNRTBM_ACC_CODE01";
			objBPNRTBM_ACC_CODE01.OnBlurEvents="";
			objBPNRTBM_ACC_CODE01.Length=15;
			objBPNRTBM_ACC_CODE01.Height=0;
			objBPNRTBM_ACC_CODE01.Decimal_Point=0;
			objBPNRTBM_ACC_CODE01.STATUS_CODE="ADDNEW,UPDATE";
			objBPNRTBM_ACC_CODE01.Compulsory=false;
			objBPNRTBM_ACC_CODE01.Caption=_Captions.Caption(UID_CODE,"lbl_ACC_CODE01");
			objBPNRTBM_ACC_CODE01.COLSPAN=1;
			objBPNRTBM_ACC_CODE01.ROWSPAN=1;
			objBPNRTBM_ACC_CODE01.Index=107000;
			objBPNRTBM_ACC_CODE01.NEW_LINE=true;            
			objBPNRTBM_ACC_CODE01.NEW_CELL=true;
			objBPNRTBM_ACC_CODE01.LINE_REVEAL=false;
			oXForm.AddObject(objBPNRTBM_ACC_CODE01);
			objBPNRTBM_ACC_CODE02.Name="Txt_BPNRTBM_ACC_CODE02";
			objBPNRTBM_ACC_CODE02.OnBlurEvents="";
			objBPNRTBM_ACC_CODE02.Length=15;
			objBPNRTBM_ACC_CODE02.Height=0;
			objBPNRTBM_ACC_CODE02.Decimal_Point=0;
			objBPNRTBM_ACC_CODE02.STATUS_CODE="ADDNEW,UPDATE";
			objBPNRTBM_ACC_CODE02.Compulsory=false;
			objBPNRTBM_ACC_CODE02.Caption=_Captions.Caption(UID_CODE,"lbl_ACC_CODE02");
			objBPNRTBM_ACC_CODE02.COLSPAN=1;
			objBPNRTBM_ACC_CODE02.ROWSPAN=1;
			objBPNRTBM_ACC_CODE02.Index=108000;
			objBPNRTBM_ACC_CODE02.NEW_LINE=true;            
			objBPNRTBM_ACC_CODE02.NEW_CELL=true;
			objBPNRTBM_ACC_CODE02.LINE_REVEAL=false;
			oXForm.AddObject(objBPNRTBM_ACC_CODE02);
			objBPNRTBM_ACC_CODE03.Name="Txt_BPNRTBM_ACC_CODE03";
			objBPNRTBM_ACC_CODE03.OnBlurEvents="";
			objBPNRTBM_ACC_CODE03.Length=15;
			objBPNRTBM_ACC_CODE03.Height=0;
			objBPNRTBM_ACC_CODE03.Decimal_Point=0;
			objBPNRTBM_ACC_CODE03.STATUS_CODE="ADDNEW,UPDATE";
			objBPNRTBM_ACC_CODE03.Compulsory=false;
			objBPNRTBM_ACC_CODE03.Caption=_Captions.Caption(UID_CODE,"lbl_ACC_CODE03");
			objBPNRTBM_ACC_CODE03.COLSPAN=1;
			objBPNRTBM_ACC_CODE03.ROWSPAN=1;
			objBPNRTBM_ACC_CODE03.Index=109000;
			objBPNRTBM_ACC_CODE03.NEW_LINE=true;            
			objBPNRTBM_ACC_CODE03.NEW_CELL=true;
			objBPNRTBM_ACC_CODE03.LINE_REVEAL=false;
			oXForm.AddObject(objBPNRTBM_ACC_CODE03);
			objBPNRTBM_ACC_CODE04.Name="Txt_BPNRTBM_ACC_CODE04";
			objBPNRTBM_ACC_CODE04.OnBlurEvents="";
			objBPNRTBM_ACC_CODE04.Length=15;
			objBPNRTBM_ACC_CODE04.Height=0;
			objBPNRTBM_ACC_CODE04.Decimal_Point=0;
			objBPNRTBM_ACC_CODE04.STATUS_CODE="ADDNEW,UPDATE";
			objBPNRTBM_ACC_CODE04.Compulsory=false;
			objBPNRTBM_ACC_CODE04.Caption=_Captions.Caption(UID_CODE,"lbl_ACC_CODE04");
			objBPNRTBM_ACC_CODE04.COLSPAN=1;
			objBPNRTBM_ACC_CODE04.ROWSPAN=1;
			objBPNRTBM_ACC_CODE04.Index=110000;
			objBPNRTBM_ACC_CODE04.NEW_LINE=true;            
			objBPNRTBM_ACC_CODE04.NEW_CELL=true;
			objBPNRTBM_ACC_CODE04.LINE_REVEAL=false;
			oXForm.AddObject(objBPNRTBM_ACC_CODE04);
			objBPNRTBM_ACC_CODE05.Name="Txt_BPNRTBM_ACC_CODE05";
			objBPNRTBM_ACC_CODE05.OnBlurEvents="";
			objBPNRTBM_ACC_CODE05.Length=15;
			objBPNRTBM_ACC_CODE05.Height=0;
			objBPNRTBM_ACC_CODE05.Decimal_Point=0;
			objBPNRTBM_ACC_CODE05.STATUS_CODE="ADDNEW,UPDATE";
			objBPNRTBM_ACC_CODE05.Compulsory=false;
			objBPNRTBM_ACC_CODE05.Caption=_Captions.Caption(UID_CODE,"lbl_ACC_CODE05");
			objBPNRTBM_ACC_CODE05.COLSPAN=1;
			objBPNRTBM_ACC_CODE05.ROWSPAN=1;
			objBPNRTBM_ACC_CODE05.Index=111000;
			objBPNRTBM_ACC_CODE05.NEW_LINE=true;            
			objBPNRTBM_ACC_CODE05.NEW_CELL=true;
			objBPNRTBM_ACC_CODE05.LINE_REVEAL=false;
			oXForm.AddObject(objBPNRTBM_ACC_CODE05);
			objBPNRTBM_ACC_CODE06.Name="Txt_BPNRTBM_ACC_CODE06";
			objBPNRTBM_ACC_CODE06.OnBlurEvents="";
			objBPNRTBM_ACC_CODE06.Length=15;
			objBPNRTBM_ACC_CODE06.Height=0;
			objBPNRTBM_ACC_CODE06.Decimal_Point=0;
			objBPNRTBM_ACC_CODE06.STATUS_CODE="ADDNEW,UPDATE";
			objBPNRTBM_ACC_CODE06.Compulsory=false;
			objBPNRTBM_ACC_CODE06.Caption=_Captions.Caption(UID_CODE,"lbl_ACC_CODE06");
			objBPNRTBM_ACC_CODE06.COLSPAN=1;
			objBPNRTBM_ACC_CODE06.ROWSPAN=1;
			objBPNRTBM_ACC_CODE06.Index=112000;
			objBPNRTBM_ACC_CODE06.NEW_LINE=true;            
			objBPNRTBM_ACC_CODE06.NEW_CELL=true;
			objBPNRTBM_ACC_CODE06.LINE_REVEAL=false;
			oXForm.AddObject(objBPNRTBM_ACC_CODE06);
			objBPNRTBM_ACC_CODE07.Name="Txt_BPNRTBM_ACC_CODE07";
			objBPNRTBM_ACC_CODE07.OnBlurEvents="";
			objBPNRTBM_ACC_CODE07.Length=15;
			objBPNRTBM_ACC_CODE07.Height=0;
			objBPNRTBM_ACC_CODE07.Decimal_Point=0;
			objBPNRTBM_ACC_CODE07.STATUS_CODE="ADDNEW,UPDATE";
			objBPNRTBM_ACC_CODE07.Compulsory=false;
			objBPNRTBM_ACC_CODE07.Caption=_Captions.Caption(UID_CODE,"lbl_ACC_CODE07");
			objBPNRTBM_ACC_CODE07.COLSPAN=1;
			objBPNRTBM_ACC_CODE07.ROWSPAN=1;
			objBPNRTBM_ACC_CODE07.Index=113000;
			objBPNRTBM_ACC_CODE07.NEW_LINE=true;            
			objBPNRTBM_ACC_CODE07.NEW_CELL=true;
			objBPNRTBM_ACC_CODE07.LINE_REVEAL=false;
			oXForm.AddObject(objBPNRTBM_ACC_CODE07);
			objBPNRTBM_ACC_CODE08.Name="Txt_BPNRTBM_ACC_CODE08";
			objBPNRTBM_ACC_CODE08.OnBlurEvents="";
			objBPNRTBM_ACC_CODE08.Length=15;
			objBPNRTBM_ACC_CODE08.Height=0;
			objBPNRTBM_ACC_CODE08.Decimal_Point=0;
			objBPNRTBM_ACC_CODE08.STATUS_CODE="ADDNEW,UPDATE";
			objBPNRTBM_ACC_CODE08.Compulsory=false;
			objBPNRTBM_ACC_CODE08.Caption=_Captions.Caption(UID_CODE,"lbl_ACC_CODE08");
			objBPNRTBM_ACC_CODE08.COLSPAN=1;
			objBPNRTBM_ACC_CODE08.ROWSPAN=1;
			objBPNRTBM_ACC_CODE08.Index=114000;
			objBPNRTBM_ACC_CODE08.NEW_LINE=true;            
			objBPNRTBM_ACC_CODE08.NEW_CELL=true;
			objBPNRTBM_ACC_CODE08.LINE_REVEAL=false;
			oXForm.AddObject(objBPNRTBM_ACC_CODE08); 
			
			
			
			// Process must run before ZZCDFS is enumerated. Each definition becomes one form
			// component, placed by its ORDINAL among the fixed Index values.
			oZZCDF.Process();
			foreach(VContexts dbContext in oZZCDF.ZZCDFS)
			{
                // The default is a text box. CDF_TP_CODE D gives a date box, L a check box and N a
                // float box, and any other code keeps the text box.
                AComponent objComponent = new WebTextBox();
                

				if (dbContext.getValue ("CDF_TP_CODE")=="D")
				{
					objComponent=new WebDateBox();
				}
				else if (dbContext.getValue ("CDF_TP_CODE")=="L")
				{
					objComponent=new WebCheckBox();
				}
				else if (dbContext.getValue ("CDF_TP_CODE")=="N")
				{
					objComponent=new WebFloatBox();
				}
				// Control names take the form Txt_CDF_ plus the definition's CDF_CODE, so a
				// definition with code X renders as Txt_CDF_X.
				objComponent.Name="Txt_CDF_"+ dbContext.getValue ("CDF_CODE");
				objComponent.Length=dbContext.getInteger ("CDF_LENGTH");
				// Runtime fields use a Height of 1, whereas the fixed boxes use 0.
				objComponent.Height=1;
				objComponent.Decimal_Point=dbContext.getInteger ("DECIMAL_POINT");
				objComponent.STATUS_CODE =dbContext.getValue ("STATUS_CODE");
				// A field is compulsory exactly when its definition says the column is not
				// nullable.
				objComponent.Compulsory=! dbContext.getBoolean ("COLUMN_NULLABLE");
				// A non-empty LABEL_ID is resolved through the caption table. Otherwise CDF_NAME01
				// is shown as-is.
				if( dbContext.getValue("LABEL_ID")!="")
				{
					objComponent.Caption=_Captions.Caption (UID_CODE,dbContext.getValue ("LABEL_ID"));
				}
				else
				{
					objComponent.Caption=dbContext.getValue ("CDF_NAME01");
				}
				objComponent.COLSPAN=1;
				objComponent.ROWSPAN=1;
				// ORDINAL decides where the field sits relative to the fixed boxes. For example,
				// 105000 would place it between BPN_NAME01 (103000) and ACC_CODE01 (107000).
				objComponent.Index=dbContext.getInteger ("ORDINAL");
				objComponent.NEW_LINE=true;            
				objComponent.NEW_CELL=true;
				objComponent.LINE_REVEAL=false;
				// Each component is kept in _ZZCDFElect and also added to the form.
				_ZZCDFElect.Add (objComponent);
				oXForm.AddObject (objComponent);		
			}




			// The security and audit captions go through AuthObject and are added only if the
			// logon user has SECURITY_CODE access to this UID.
			if (_DocsPermission.AccessRight(UID_CODE,ZZLOGON_ID,"SECURITY_CODE"))
			{	
                // NEW_LINE is set on the first caption of each pair, so codes 1 and 2, 3 and 4,
                // and 5 and 6 each share a row.
                objBPNRTBM_USECURITY_CODE1.NEW_LINE=true;				
                objBPNRTBM_USECURITY_CODE1.Name="Txt_BPNRTBM_USECURITY_CODE1";
                objBPNRTBM_USECURITY_CODE1.Caption=_Captions.Caption (UID_CODE,"lbl_USECURITY_CODE1");
                oXForm.AuthObject (objBPNRTBM_USECURITY_CODE1);
                objBPNRTBM_USECURITY_CODE2.Name="Txt_BPNRTBM_USECURITY_CODE2";
                objBPNRTBM_USECURITY_CODE2.Caption=_Captions.Caption (UID_CODE,"lbl_USECURITY_CODE2");
                oXForm.AuthObject (objBPNRTBM_USECURITY_CODE2);

                objBPNRTBM_USECURITY_CODE3.NEW_LINE=true;				
                objBPNRTBM_USECURITY_CODE3.Name="Txt_BPNRTBM_USECURITY_CODE3";
                objBPNRTBM_USECURITY_CODE3.Caption=_Captions.Caption (UID_CODE,"lbl_USECURITY_CODE3");
                oXForm.AuthObject (objBPNRTBM_USECURITY_CODE3);
                objBPNRTBM_USECURITY_CODE4.Name="Txt_BPNRTBM_USECURITY_CODE4";
                objBPNRTBM_USECURITY_CODE4.Caption=_Captions.Caption (UID_CODE,"lbl_USECURITY_CODE4");
                oXForm.AuthObject (objBPNRTBM_USECURITY_CODE4);

                objBPNRTBM_USECURITY_CODE5.NEW_LINE=true;				
                objBPNRTBM_USECURITY_CODE5.Name="Txt_BPNRTBM_USECURITY_CODE5";
                objBPNRTBM_USECURITY_CODE5.Caption=_Captions.Caption (UID_CODE,"lbl_USECURITY_CODE5");
                oXForm.AuthObject (objBPNRTBM_USECURITY_CODE5);
                objBPNRTBM_USECURITY_CODE6.Name="Txt_BPNRTBM_USECURITY_CODE6";
                objBPNRTBM_USECURITY_CODE6.Caption=_Captions.Caption (UID_CODE,"lbl_USECURITY_CODE6");
                oXForm.AuthObject (objBPNRTBM_USECURITY_CODE6);

                objBPNRTBM_USECURITY_RIGHT.NEW_LINE=true;				
                objBPNRTBM_USECURITY_RIGHT.Name="Txt_BPNRTBM_USECURITY_RIGHT";
                objBPNRTBM_USECURITY_RIGHT.Caption=_Captions.Caption (UID_CODE,"lbl_USECURITY_RIGHT");
                oXForm.AuthObject (objBPNRTBM_USECURITY_RIGHT);

                // USTAGE_CODE has NEW_LINE false, so it stays on the row begun by USECURITY_RIGHT.
                // Render later fills its text with the view stage code.
                objBPNRTBM_USTAGE_CODE.NEW_LINE=false;				
                objBPNRTBM_USTAGE_CODE.Name="Txt_BPNRTBM_USTAGE_CODE";
                objBPNRTBM_USTAGE_CODE.Caption=_Captions.Caption (UID_CODE,"lbl_USTAGE_CODE");
                oXForm.AuthObject (objBPNRTBM_USTAGE_CODE);

                // The add and change audit pairs each start a new row with the date followed by
                // the user.
                objBPNRTBM_UZADD_DATE.NEW_LINE=true;				
                objBPNRTBM_UZADD_DATE.Name="Txt_BPNRTBM_UZADD_DATE";
                objBPNRTBM_UZADD_DATE.Caption=_Captions.Caption (UID_CODE,"lbl_UZADD_DATE");
                oXForm.AuthObject (objBPNRTBM_UZADD_DATE);
                objBPNRTBM_UZADD_USER.Name="Txt_BPNRTBM_UZADD_USER";
                objBPNRTBM_UZADD_USER.Caption=_Captions.Caption (UID_CODE,"lbl_UZADD_USER");
                oXForm.AuthObject (objBPNRTBM_UZADD_USER);

                objBPNRTBM_UZCHG_DATE.NEW_LINE=true;				
                objBPNRTBM_UZCHG_DATE.Name="Txt_BPNRTBM_UZCHG_DATE";
                objBPNRTBM_UZCHG_DATE.Caption=_Captions.Caption (UID_CODE,"lbl_UZCHG_DATE");
                oXForm.AuthObject (objBPNRTBM_UZCHG_DATE);
                objBPNRTBM_UZCHG_USER.Name="Txt_BPNRTBM_UZCHG_USER";
                objBPNRTBM_UZCHG_USER.Caption=_Captions.Caption (UID_CODE,"lbl_UZCHG_USER");
                oXForm.AuthObject (objBPNRTBM_UZCHG_USER);

			}
			// Added whatever the permission result, and kept hidden by STATUS_CODE HIDDEN.
			objDATA_VFS_UXDIR_CODE.Name="Txt_DATA_VFS_UXDIR_CODE";
			objDATA_VFS_UXDIR_CODE.Caption=_Captions.Caption (UID_CODE,"lbl_UXDIR_CODE");
			objDATA_VFS_UXDIR_CODE.NEW_CELL=true;
			objDATA_VFS_UXDIR_CODE.NEW_LINE=true;
			objDATA_VFS_UXDIR_CODE.Index=102002;
			objDATA_VFS_UXDIR_CODE.STATUS_CODE="HIDDEN";
			oXForm.AddObject(objDATA_VFS_UXDIR_CODE);



			// The UID caption is always placed with AuthObject and shows this page's code.
			objBPNRTBM_XUID_CODE.NEW_LINE=true;				
			objBPNRTBM_XUID_CODE.Name="Txt_BPNRTBM_XUID_CODE";
			objBPNRTBM_XUID_CODE.Caption=_Captions.Caption (UID_CODE,"lbl_XUID_CODE");
			objBPNRTBM_XUID_CODE.Text=UID_CODE;
			oXForm.AuthObject (objBPNRTBM_XUID_CODE);

			
			 _Captions.Caption (UID_CODE,"lbl_XUID_CODE");			
			// Dependencies are attached only after every control is on the form. The form is then
			// handed to the window.
			objXDepend.Process();
			oXForm.AddXDepend (objXDepend.Depends);
			oWindow.AddWebForm(oXForm);

			
			
			//Quick Search
			_WebCellsPanel.ZZMUKI_EDITION=IXLELIN_EDITION;
			// Grid setup with page size 15. Its OnInit receives the request context before
			// WxfLook_Up is set.
			_WebCellsPanel.Name="Wxf";
			_WebCellsPanel.UID_CODE=UID_CODE;
			_WebCellsPanel.USQL_CODE="QID02119C";	
			
			_WebCellsPanel.STATUS_CODE="VIEW";
			_WebCellsPanel.IsRender=true;
			
			_WebCellsPanel.DbName=DbName;
			_WebCellsPanel.PageSize=15;
			
			_WebCellsPanel.OnInit(objHttpContext);
			_WebCellsPanel.WxfLook_Up=true;
			// USQL_CODE is set just above to QID02119C, so the grid is added to the window here.
			if(_WebCellsPanel.USQL_CODE!="")
			{
			    oWindow.AddWxfPanel(_WebCellsPanel);
			}			
			// Window initialisation comes last, after panels, form and grid are added.
			oWindow.DbName=DbName;
			oWindow.OnInit(objHttpContext);
			
			
			
            }
		/// <summary>
		/// 自動將物件Render文字直接串成HTML，並顯示在網頁上
		/// </summary>
		public void Render(HtmlTextWriter objTextWriter)
		{

            // Publishes the grid's view status and the current stage under this page's UID in the
            // shared panels.
            objWebPanels.setValue ("UID02119C","view_status",_WebCellsPanel.VIEW_STATUS );
			objWebPanels["UID02119C","stage"]=ZZVIEW_STAGEU_CODE;



            
			// Main toolbar with the UPDATE_ONE button set. Button states depend on the entity's
			// DATA_STATUS_CODE.
			dbToolbar objtb=new dbToolbar ();
			objtb.BTNS_CODE="UPDATE_ONE;";
			objtb.UID_CODE=UID_CODE;
			objtb.Trans=Trans;
			objtb.DATA_STATUS_CODE=_UID02119CEntity.DATA_STATUS_CODE;
			objtb.Process ();
			objWebBTNS=objtb.XWebBTNS ;



			// A FUNS-class button set is processed with the entity's data status.
			ZZBTNS  psBtns =new ZZBTNS();
			psBtns.BTNS_CODE="UID02119C_FUNS;Basic_VFS";
			psBtns.UID_CODE=UID_CODE;
			psBtns.BTN_CLASS_CODE="FUNS";
			psBtns.Trans=Trans;
			psBtns.DATA_STATUS_CODE =_UID02119CEntity.DATA_STATUS_CODE ;
			psBtns.Process ();
			
			if(psBtns.BTNS!=null)
			{
			}		
			
			
			// A PRINT-class button set is processed. Unlike the set above, it is also given the
			// view stage code.
			ZZBTNS  psBtns2 =new ZZBTNS();
			psBtns2.BTNS_CODE="ADVANCE;UID02119C";
			psBtns2.UID_CODE=UID_CODE;
			psBtns2.BTN_CLASS_CODE="PRINT";
			psBtns2.VIEW_STAGEU_CODE =ZZVIEW_STAGEU_CODE;
			psBtns2.Trans=Trans;
			psBtns2.DATA_STATUS_CODE =_UID02119CEntity.DATA_STATUS_CODE ;
			psBtns2.Process ();
			
			if(psBtns2.BTNS!=null)			
			{
			}					
			
			// The window toolbar comes from objWebBTNS, which was built by dbToolbar above.
			oWindow.AddToolBar(objWebBTNS);
				
			// The stage caption shows the current view stage.
			objBPNRTBM_USTAGE_CODE.Text=ZZVIEW_STAGEU_CODE;
			
			// Writes the view codes back into page state so the next request reads the same values
			// in OnInit. They are also pushed to the window and the grid.
			_STATUS_DATA["ZZVIEW_STATUS_CODE"]=ZZVIEW_STATUS_CODE;
			_STATUS_DATA["ZZVIEW_STAGEU_CODE"]=ZZVIEW_STAGEU_CODE;
			oWindow.VIEW_STATUS_CODE=ZZVIEW_STATUS_CODE;
			oWindow.VIEW_STAGEU_CODE=ZZVIEW_STAGEU_CODE;	
			_WebCellsPanel.Trans=Trans;
			_WebCellsPanel.VIEW_STATUS_CODE=ZZVIEW_STATUS_CODE;		
			_WebCellsPanel.VIEW_STAGEU_CODE=ZZVIEW_STAGEU_CODE;		
			_WebCellsPanel.ZZEventArgs=ZZEventArgs;
			
			// The grid's pointer is the entity's primary-key data, so the current record can be
			// located in the list.
			_WebCellsPanel.Pointer_Value=_UID02119CEntity.PK_DATA;	
			if(_WebCellsPanel.USQL_CODE!="")
			{			
				// Limits the grid to rows whose BPN_CODE matches the XBPN_CODE that another page
				// stored under UID02119A in the shared panels.
				_WebCellsPanel.AddSimpleWhereClause ("BPNRTBM","BPN_CODE",objWebPanels["UID02119A","XBPN_CODE"]);
			 
				// A search clause is added only when both the option and the lookup text are
				// non-empty. Otherwise only the parent filter applies.
				if(_WebOption.Text !="" && _WebLookup.Text !="")
				{
					// Each column name is appended with a leading semicolon, so the result starts
					// with one and always contains one.
					string  ZZOption_Search="";
			         
					ZZOption_Search+=";BPNRTBM.BPN_CODE";
					ZZOption_Search+=";BPNRTBM.BPN_NAME01";
					ZZOption_Search+=";BPNRTBM.ACC_CODE01";
					ZZOption_Search+=";BPNRTBM.ACC_CODE02";
					ZZOption_Search+=";BPNRTBM.ACC_CODE03";
					ZZOption_Search+=";BPNRTBM.ACC_CODE04";
					ZZOption_Search+=";BPNRTBM.ACC_CODE05";
					ZZOption_Search+=";BPNRTBM.ACC_CODE06";
					ZZOption_Search+=";BPNRTBM.ACC_CODE07";
					ZZOption_Search+=";BPNRTBM.ACC_CODE08";
					ZZTrace.Error(ZFILE_NAME,"lookup_xxxxxx" + _WebOption.Text);
                    // An option that already contains a semicolon is used as a column list. The
                    // exact key ZZLOOKUP_ANY_COLUMN expands to the ten columns above. Anything
                    // else is a single column, for example option BPNRTBM.ACC_CODE03 with text
                    // 4100 gives AddXWhereClause with an empty key, BPNRTBM.ACC_CODE03 and 4100.
                    if (_WebOption.Text.IndexOf(";") >= 0)
					{
						_WebCellsPanel.AddXWhereClause("ZZLOOKUP_ANY_COLUMN",_WebOption.Text,_WebLookup.Text);	
					}	
                    else if (_WebOption.Text =="ZZLOOKUP_ANY_COLUMN")
                    {
                        _WebCellsPanel.AddXWhereClause("ZZLOOKUP_ANY_COLUMN", ZZOption_Search, _WebLookup.Text);
                    }
                    else
                    {
                        _WebCellsPanel.AddXWhereClause("",_WebOption.Text,_WebLookup.Text);	
                    }
				}
			}
			// The grid is processed only after all where clauses and view codes are set.
			_WebCellsPanel.Process ();
			
	
			// The window receives the state, UID, context and exceptions just before it renders,
			// so these must be final by this point.
			oWindow.WindowsStatus =_STATUS_DATA;			
			oWindow.UID_CODE="UID02119C";
			oWindow.Template="";
			oWindow.Trans=Trans;
			oWindow.Exceptions=Exceptions;
			oWindow.Render(objTextWriter);
		}
		#region "Properties Procedure"
		

		/// <summary>
		/// ENTITY 資料內容
		/// </summary>
		public UID02119CE Entity{get{return _UID02119CEntity;}set{_UID02119CEntity=value;}}
		
		/// <summary>
		/// 模糊查詢
		/// </summary>   
		public string ZZLookup				{get{return _WebLookup.Text;}set{_WebLookup.Text =value;}}

		/// <summary>
		/// 模糊查詢
		/// </summary>   

		public string ZZWebOption			{get{return _WebOption.Text;}set{_WebOption.Text =value;}}
/// <summary>
/// 跨模組傳值
/// </summary>   
		public WebPanels ZZPanels {get {return objWebPanels;}set {objWebPanels=value;}}
		/// <summary>
		/// DATA BASE  連結名稱
		/// </summary>   
		public string DbName				{get{return _DbName;}set{_DbName=value;}}
		/// <summary>
		/// 網域
		/// </summary>   
		public string ZZLiveBlock		{get{return _ZZLiveBlock;}set{_ZZLiveBlock=value;}}
		/// <summary>
		/// 登入人使用者代碼
		/// </summary>   
		public string ZZLOGON_ID		{get{return _ZZLOGON_ID;}set{_ZZLOGON_ID=value;}}
		/// <summary>
		/// 網頁參數     ZZLiveBlock   網域   ZZEventOpts  次網頁呼叫
		/// </summary>   
		public string ZZEventOpts		{get{return _ZZEventOpts;}set{_ZZEventOpts=value;}}
		/// <summary>
		/// 網頁參數    ATVT_CODE   動作水平
		/// </summary>   
		public string ZZVIEW_STATUS_CODE		{get{return _ZZVIEW_STATUS_CODE;}set{_ZZVIEW_STATUS_CODE=value;}}
		/// <summary>
		/// 網頁參數      
		/// </summary>   
        public string ZZVIEW_STAGEU_CODE { get { return _ZZVIEW_STAGEU_CODE; } set { _ZZVIEW_STAGEU_CODE = value; } }
		/// <summary>
		/// 網頁事件狀態資訊
		/// </summary>   
		public string ZZEventStatus		{get{return _ZZEventStatus;}set{_ZZEventStatus=value;}}
		/// <summary>
		/// 網頁事件狀態資訊
		/// </summary>   
		public string ZZEventStage		{get{return _ZZEventStage;}set{_ZZEventStage=value;}}
		/// <summary>
		/// 事件附項資訊
		/// </summary>   
		public string ZZEventArgs		{get{return _ZZEventArgs;}set{_ZZEventArgs=value;}}
		
		/// <summary>
		/// 語系
		/// </summary>   
		public string LOGON_LANG		{get{return _LOGON_LANG;}set{_LOGON_LANG=value;}}
		
		
		/// <summary>
		/// 子網頁名稱
		/// </summary>   
		public string ATVT_CODE		{get{return _ATVT_CODE;}set{_ATVT_CODE=value;}}
		/// <summary>
		/// 網頁狀態碼： NONE  SELECT INSERT UPDATE DELETE NEXT NEXTALL PREVIOUS PREALL 
		/// </summary>   
		public string DATA_STATUS_CODE{get{return _DATA_STATUS_CODE;}set{_DATA_STATUS_CODE=value;}}


		#endregion
	}
}
