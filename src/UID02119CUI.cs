/*
 * Drives one record panel on top of BaseAction, with UID02119CV as the view and UID02119CM as the
 * model. OnInit must run first: it initializes the view from the HTTP context and takes the
 * database name, event arguments and view status from it. Process then opens a writeable
 * StreamContext on that database, gives it to the model, initializes the model and runs
 * base.Process(). The retrieve, default, update, add, delete and user-defined handlers all follow
 * one pattern: pass the view's entity to a model method, accept the returned entity only on
 * success (no exceptions, or "Verified" for a retrieve), and then copy the returned exceptions to
 * the view. Render reads values back from the view before it draws.
 */
#region Using Namespace


using System;





using System.Data.Common;

using System.Data.SqlClient;

using System.Diagnostics;



using System.Transactions;

using System.Web;



using Dot.BusinessComponent.Shared;

using Dot.StreamObject;

using Ixlelin.Framework;

using Ixlelin.Framework.Business;

using Ixlelin.Framework.Lookup;

using Ixlelin.Framework.UI;

using Ixlelin.Framework.Util;



using Ixlelin.Panel;

using Ixlelin.Trans;


#endregion


namespace Ixlelin.UserPanel
{
    public class UID02119CUI : BaseAction
    {
        /// <summary>
        /// Tag passed as the first argument to every ZZTrace call in this class.
        /// </summary>
        private const string ZFILE_NAME = "UID02119CC";
        private const string IXLELIN_EDITION = "MIN";

        /// <summary>
        /// One instance serves OnRetrieve and OnUserDef, so UDEF_CODE and any lookup keys written
        /// into Data stay on it for later calls on this object.
        /// </summary>
        private XEventArgs          _XEventArgs     = new XEventArgs();

        #region Panel Handling



        /// <summary>
        /// Process hands the model its transaction context and live block before any handler calls
        /// it.
        /// </summary>
        private UID02119CM          _UID02119CM     = new UID02119CM();

        #region Used Class and Declaration
        private WebLookup           objWebLookup    = new WebLookup();
        private WebOption           objWebOption    = new WebOption();
        /// <summary>
        /// Its VIEW_STATUS is set in the ACTIVETAB branch of OnRetrieve from the view contexts of
        /// panel UID02119C.
        /// </summary>
        private WebCellsPanel       oWebWxfPanel    = new WebCellsPanel();
        
        private ZZCaptions          _Captions       = new ZZCaptions(); 

        
        #endregion



        /// <summary>
        /// Holds the entity, the panel values and the exceptions; every handler reads its input
        /// from here and writes its outcome back here.
        /// </summary>
        private UID02119CV _UID02119CV = new UID02119CV();


        public UID02119CUI()
        { }


        #region Management



        /// <summary>
        /// Fills the key on the view's entity, changes it according to cDefined_Code, asks the
        /// model to retrieve, and adopts the result only if it is verified. Codes other than
        /// LOOKUP, PICKUP and ACTIVETAB, such as the "NEXT" sent by OnDelete, keep the key read
        /// from panel UID02119A.
        /// </summary>
        public override void OnRetrieve(string cDefined_Code)
        {
            _XEventArgs.UDEF_CODE                                   = cDefined_Code;

            UID02119CE          cEntity         = _UID02119CV.Entity;
            Spliter             spEventOpts     = null;
            String              cLookupColumns  = "";

            
            // Default key for every code; PICKUP replaces it, and ACTIVETAB reads the same panel
            // value again.
            cEntity.BPN_CODE                                        = _UID02119CV.ZZPanels["UID02119A", "XBPN_CODE"];

            // Three lookup cases: an empty ZZWebOption searches BPN_CODE; the marker
            // ZZLOOKUP_ANY_COLUMN searches all ten table columns; any other value is passed on as
            // the column name. Each case saves the search text and column under panel UID02119C so
            // that ACTIVETAB can restore them.
            if (cDefined_Code == "LOOKUP")
            { 
                if (_UID02119CV.ZZWebOption != "")
                {
                 if (_UID02119CV.ZZWebOption != "ZZLOOKUP_ANY_COLUMN")
                 {
                    _XEventArgs.Data["LOOKUP_DATA"]                 = _UID02119CV.ZZLookup;
                    _XEventArgs.Data["LOOKUP_COLUMN_NAME"]          = _UID02119CV.ZZWebOption;

                    _UID02119CV.ZZPanels["UID02119C", "lookup"]     = _UID02119CV.ZZLookup;
                    _UID02119CV.ZZPanels["UID02119C", "column"]     = _UID02119CV.ZZWebOption;
                 }
                 else
                 {
                    // Builds a list in which each name has a leading ';', so the result begins
                    // ";BPNRTBM.BPN_CODE;BPNRTBM.BPN_NAME01;" and ends with ACC_CODE08: ten names,
                    // matching the mapped properties of UID02119CE.
                    cLookupColumns = ""; 

                    cLookupColumns += ";BPNRTBM.BPN_CODE"; 
                    cLookupColumns += ";BPNRTBM.BPN_NAME01"; 
                    cLookupColumns += ";BPNRTBM.ACC_CODE01"; 
                    cLookupColumns += ";BPNRTBM.ACC_CODE02"; 
                    cLookupColumns += ";BPNRTBM.ACC_CODE03"; 
                    cLookupColumns += ";BPNRTBM.ACC_CODE04"; 
                    cLookupColumns += ";BPNRTBM.ACC_CODE05"; 
                    cLookupColumns += ";BPNRTBM.ACC_CODE06"; 
                    cLookupColumns += ";BPNRTBM.ACC_CODE07"; 
                    cLookupColumns += ";BPNRTBM.ACC_CODE08"; 
                    
                    _XEventArgs.Data["LOOKUP_DATA"]                 = _UID02119CV.ZZLookup;
                    _XEventArgs.Data["LOOKUP_COLUMN_NAME"]          = cLookupColumns;

                    _UID02119CV.ZZPanels["UID02119C", "lookup"]     = _UID02119CV.ZZLookup;
                    // The panel stores the marker, not the built list, so after ACTIVETAB restores
                    // it, the next LOOKUP takes this branch again and rebuilds the list.
                    _UID02119CV.ZZPanels["UID02119C", "column"]     = "ZZLOOKUP_ANY_COLUMN";
                 }
                }
                else
                {
                    _XEventArgs.Data["LOOKUP_DATA"]                 = _UID02119CV.ZZLookup;
                    _XEventArgs.Data["LOOKUP_COLUMN_NAME"]          = "BPN_CODE";

                    _UID02119CV.ZZPanels["UID02119C", "lookup"]     = _UID02119CV.ZZLookup;
                    _UID02119CV.ZZPanels["UID02119C", "column"]     = "BPN_CODE";

                }
            }
            else if (cDefined_Code == "PICKUP")
            {
                // The Spliter splits the event options on '|' and '=' with Base64 decoding on;
                // only the BPN_CODE entry is read into the key.
                spEventOpts                                         = new Spliter(_UID02119CV.ZZEventOpts);
                spEventOpts.Separator                               = '|';
                spEventOpts.Separatorb                              = '=';
                spEventOpts.DecodeBase64                            = true;
                spEventOpts.Split();

                cEntity.BPN_CODE                                    = spEventOpts["BPN_CODE"];
            }
            else if (cDefined_Code == "ACTIVETAB")
            {
                // Puts the lookup text, column and stage saved by an earlier LOOKUP back into the
                // view, so switching tabs keeps the previous search.
                _UID02119CV.ZZLookup                                = _UID02119CV.ZZPanels["UID02119C", "lookup"];
                _UID02119CV.ZZWebOption                             = _UID02119CV.ZZPanels["UID02119C", "column"];
                _UID02119CV.ZZEventStage                            = _UID02119CV.ZZPanels["UID02119C", "stage"];

                oWebWxfPanel.VIEW_STATUS                            = _UID02119CV.ZZPanels.getVContexts("UID02119C", "view_status");

                cEntity.BPN_CODE                                    = _UID02119CV.ZZPanels["UID02119A", "XBPN_CODE"];
            }

            ZZTrace.Debug(
                ZFILE_NAME,
                "...123456...DATA_STATUS_CODE1 "
                );

            // The model receives the event arguments (UDEF_CODE and any lookup Data) together with
            // the key entity.
            UID02119CE                          oEntity             = _UID02119CM.Retrieves(_XEventArgs, cEntity);


            ZZTrace.Debug(
                ZFILE_NAME,
                "...123456...DATA_STATUS_CODE2 " + oEntity.DATA_STATUS_CODE
                );

            foreach (LogisticException oLogisticException in oEntity.Exceptions)
            {
                ZZTrace.Debug(
                    ZFILE_NAME,
                    "...123456...Exceptions " + oLogisticException.Name + " - " + oLogisticException.Logistic + " - " + oLogisticException.Refx
                    );
            }

            ZZTrace.Debug(
                ZFILE_NAME,
                "...123456...Count " + oEntity.Exceptions.Count
                );

            ZZTrace.Debug(
                ZFILE_NAME,
                oEntity.BPN_CODE
                );


                

            // In both branches the view changes only when the result is "Verified"; otherwise the
            // view keeps its previous entity and status codes but still receives the exceptions
            // below.
            if (cDefined_Code == "LOOKUP")
            {
                if (oEntity.DATA_STATUS_CODE == "Verified")
                {
                    _UID02119CV.Entity                              = oEntity;

                    _UID02119CV.ZZVIEW_STATUS_CODE                  = _UID02119CV.ZZEventStatus;
                    _UID02119CV.ZZVIEW_STAGEU_CODE                  = _UID02119CV.ZZEventStage;
                }
            }
            else
            {
                if (oEntity.DATA_STATUS_CODE == "Verified")
                {
                    _UID02119CV.Entity                              = oEntity;
                
                    _UID02119CV.ZZVIEW_STATUS_CODE                  = _UID02119CV.ZZEventStatus;
                    _UID02119CV.ZZVIEW_STAGEU_CODE                  = _UID02119CV.ZZEventStage;
                }
            }

            // Assigned unconditionally, so an empty list from a successful call replaces any
            // earlier messages in the view.
            _UID02119CV.Exceptions                                  = oEntity.Exceptions;
        }

        /// <summary>
        /// Asks the model for default values; the view changes only if no exceptions come back.
        /// </summary>
        public override void OnDefault()
        {
            UID02119CE                  oEntity                     = _UID02119CM.Default(_UID02119CV.Entity);

            if (oEntity.Exceptions.Count == 0)
            {
                // The commit comes before the view is updated, so if Commit throws, the view keeps
                // its earlier entity.
                Trans.Commit();

                _UID02119CV.Entity                                  = oEntity;

                _UID02119CV.ZZVIEW_STATUS_CODE                      = _UID02119CV.ZZEventStatus;
                _UID02119CV.ZZVIEW_STAGEU_CODE                      = _UID02119CV.ZZEventStage;
            }

            _UID02119CV.Exceptions                                  = oEntity.Exceptions;
        }

        /// <summary>
        /// Same pattern as OnDefault, with trace output of the returned status and exceptions
        /// before the success check.
        /// </summary>
        public override void OnUpdate()
        {
            UID02119CE                            cEntity       = _UID02119CM.Update(_UID02119CV.Entity);

            ZZTrace.Debug(
                ZFILE_NAME,
                "...123456...DATA_STATUS_CODE2 " + cEntity.DATA_STATUS_CODE
                );

            foreach (LogisticException oLogisticException in cEntity.Exceptions)
            {
                ZZTrace.Debug(
                    ZFILE_NAME,
                    "...123456...Exceptions " + oLogisticException.Name + " - " + oLogisticException.Logistic + " - " + oLogisticException.Refx
                    );
            }

            ZZTrace.Debug(
                ZFILE_NAME,
                "...123456...Count " + cEntity.Exceptions.Count
                );

            if (cEntity.Exceptions.Count == 0)
            {
                Trans.Commit();

                _UID02119CV.Entity                                  = cEntity;

                _UID02119CV.ZZVIEW_STATUS_CODE                      = _UID02119CV.ZZEventStatus;
                _UID02119CV.ZZVIEW_STAGEU_CODE                      = _UID02119CV.ZZEventStage;
            }

            _UID02119CV.Exceptions                                  = cEntity.Exceptions;
        }

        /// <summary>
        /// Identical flow to OnUpdate, except that the model's AddNew is called.
        /// </summary>
        public override void OnAddNew()
        {
            UID02119CE                            cEntity       = _UID02119CM.AddNew(_UID02119CV.Entity);

            ZZTrace.Debug(
                ZFILE_NAME,
                "...123456...DATA_STATUS_CODE2 " + cEntity.DATA_STATUS_CODE
                );
            
            foreach (LogisticException oLogisticException in cEntity.Exceptions)
            {
                ZZTrace.Debug(
                    ZFILE_NAME,
                    "...123456...Exceptions " + oLogisticException.Name + " - " + oLogisticException.Logistic + " - " + oLogisticException.Refx
                    );
            }

            ZZTrace.Debug(
                ZFILE_NAME,
                "...123456...Count " + cEntity.Exceptions.Count
                );

            if (cEntity.Exceptions.Count == 0)
            {
                Trans.Commit();

                _UID02119CV.Entity                                  = cEntity;

                _UID02119CV.ZZVIEW_STATUS_CODE                      = _UID02119CV.ZZEventStatus;
                _UID02119CV.ZZVIEW_STAGEU_CODE                      = _UID02119CV.ZZEventStage;
            }

            _UID02119CV.Exceptions                                  = cEntity.Exceptions;
        }

        /// <summary>
        /// After a successful delete and commit, OnRetrieve("NEXT") reloads using the key from
        /// panel UID02119A; the view's entity changes only if that retrieve verifies.
        /// </summary>
        public override void OnDelete()
        {
            UID02119CE                            oEntity       = _UID02119CM.Delete(_UID02119CV.Entity);

            if (oEntity.Exceptions.Count == 0)
            {
                Trans.Commit();

                OnRetrieve("NEXT");

                _UID02119CV.ZZVIEW_STATUS_CODE                      = _UID02119CV.ZZEventStatus;
                _UID02119CV.ZZVIEW_STAGEU_CODE                      = _UID02119CV.ZZEventStage;
            }
            // This overwrites the exceptions that OnRetrieve set, so the view shows the delete's
            // result.
            _UID02119CV.Exceptions                                  = oEntity.Exceptions;
        }

        /// <summary>
        /// Passes the action code, the defined code, the current view status and the sender
        /// "UID02119C" to the model; unlike the other handlers, it does not call Trans.Commit.
        /// </summary>
        public override void OnUserDef(string cAction_Code, string cDefined_Code)
        {
            _XEventArgs.UDEF_CODE                                   = cDefined_Code;
            _XEventArgs.Events                                      = cAction_Code;

            _XEventArgs.STATUS_CODE                                 = _UID02119CV.ZZVIEW_STATUS_CODE;
            _XEventArgs.Sender                                      = "UID02119C";
            
            UID02119CE                            cEntity       = _UID02119CM.UserDefine(_XEventArgs,_UID02119CV.Entity);

            if (cEntity.Exceptions.Count == 0)
            {
                _UID02119CV.Entity                                  = cEntity;

                _UID02119CV.ZZVIEW_STATUS_CODE                      = _UID02119CV.ZZEventStatus;
                _UID02119CV.ZZVIEW_STAGEU_CODE                      = _UID02119CV.ZZEventStage;

                ZZTrace.Debug(ZFILE_NAME, cAction_Code + "," + cDefined_Code);
            }

            _UID02119CV.Exceptions                                  = cEntity.Exceptions;
        }


        #endregion


        #region Process Data

        public override void Process()
        {
            try
            {
                // Uses the DbName that OnInit copied from the view; handlers that call
                // Trans.Commit depend on this assignment.
                Trans                                               = new StreamContext(DbName);
                Trans.Writeable                                     = true;

                _UID02119CM.Trans                                   = Trans;
                _UID02119CM.ZZLiveBlock                             = _UID02119CV.ZZLiveBlock;
                
                // Initialize runs after the model has its context and live block, and before
                // base.Process().
                _UID02119CM.Initialize();

                base.Process();

                ZZTrace.Debug(ZFILE_NAME, "Process");

            }
            catch (LogisticException x)
                {
                    // Adding it to the view's exceptions lets the page show a LogisticException;
                    // any other exception type is only logged.
                    _UID02119CV.Exceptions.Add(x);

                    ZZTrace.Error(ZFILE_NAME, x);

                    // A failed rollback is logged and not rethrown, so the first error remains the
                    // one reported.
                    try
                    {
                        Trans.RollBack();
                    }
                    catch (Exception ex)
                    {
                        ZZTrace.Error(ZFILE_NAME, ex);
                    }
                }
            catch (Exception x)
                {
                    ZZTrace.Error(ZFILE_NAME, x);

                    try
                    {
                        // Here a failed rollback is ignored without logging.
                        Trans.RollBack();
                    }
                    catch (Exception)
                    { }
                }
            finally
            {
                // If creating the context threw, Trans is still null and there is nothing to close.
                if (Trans != null) Trans.Close();

                ZZTrace.Debug(ZFILE_NAME, "Finally");
            }
        }

        #endregion

        #endregion


        /// <summary>
        /// The view must initialize from the HTTP context first, because DbName, the event
        /// arguments, the view status and the logon id are all read from it; setValue runs last.
        /// </summary>
        public override void OnInit(HttpContext objHttpContext)
        {
            _UID02119CV.OnInit(objHttpContext);

            DbName                          = _UID02119CV.DbName;

            ZZEventArgs                     = _UID02119CV.ZZEventArgs;
            ZZVIEW_STATUS_CODE              = _UID02119CV.ZZVIEW_STATUS_CODE;

            _UID02119CM.ZZLOGON_ID          = _UID02119CV.ZZLOGON_ID;


            _UID02119CV.setValue();
        }

        /// <summary>
        /// getValue runs before the view renders.
        /// </summary>
        public override void Render(System.Web.UI.HtmlTextWriter objTextWriter)
        { 
            _UID02119CV.getValue();
            _UID02119CV.Render(objTextWriter);
        }
    }
}
