/*
 * Business logic for one user panel that keeps BPNRTBM records keyed by BPN_CODE: it checks and
 * defaults input entities, lists rows, steps through records, and adds, updates and deletes them.
 * Initialize must run first, because it hands the framework's Trans, ZZLiveBlock and logon id to
 * the default, conversion, permission and setting helpers that every later method relies on. Each
 * public operation first checks a document right for "UID02119C" and reports a refusal as a
 * LogisticException on the entity rather than throwing. Results and errors travel back on the same
 * UID02119CE object that was passed in, and callers read its Exceptions list to see what failed.
 * The criteria object and its root condition are shared fields that Update and Delete rebuild on
 * each call.
 */
using System.Collections.Generic;
using System;
using Dot.StreamObject;
using Ixlelin.Entity;
using Ixlelin.Framework;
using Ixlelin.Framework.Business;
using Ixlelin.Framework.Util;
 
namespace Ixlelin.UserPanel
{
	public class UID02119CM : BLogic
	{
		/// <summary>
		/// Source name passed to ZZTrace.Debug so this class's trace lines can be told apart.
		/// </summary>
		private const string ZFILE_NAME = "UID02119CM";
		private const string IXLELIN_EDITION = "MIN";
		/// <summary>
		/// Shared criteria and root condition; Update and Delete replace both before use, so no
		/// filter carries over between calls. Retrieves builds its own local criteria but still
		/// stores its root condition here.
		/// </summary>
		private CriteriaRetrieve objRetrieveEntity;
		private List<EntityObject> objEntityContainer;
		private Condition objCondition;
   		/// <summary>
   		/// Helpers that are only usable after Initialize has copied the transaction and context
   		/// into them.
   		/// </summary>
   		private ZZDefault objDefault = new ZZDefault();
   		private ZZDataPermission _DataPermission = new ZZDataPermission();
        private ZZDocsPermission _DocsPermission = new ZZDocsPermission();
        private ZZSetting _Setting = new ZZSetting();
   		private XConvert _Convert = new XConvert();
   		
   		/// <summary>
   		/// The UID code given to the default helper tells it which panel's defaults getDefault
   		/// should look up.
   		/// </summary>
   		public UID02119CM()
   		{
   			objDefault.UID_CODE  = "UID02119C";
   		}

   		/// <summary>
   		/// Must be called before Search, Retrieves, AddNew, Update or Delete. It also computes the
   		/// data access rights for BPNRTBM once, and AddNew recomputes them before it stamps
   		/// security codes.
   		/// </summary>
   		public void Initialize() 
   		{
   			objDefault.ZZLiveBlock = ZZLiveBlock;
   			objDefault.Trans = Trans;
   			objDefault.ZZLOGON_ID = ZZLOGON_ID;
   			
   			_Convert.ZZLiveBlock = ZZLiveBlock;
   			_Convert.Trans = Trans;
   			
   			_DataPermission.ZZLiveBlock = ZZLiveBlock;
   			_DataPermission.Trans = Trans;
   			_DataPermission.TABLE_NAME = "BPNRTBM";
   			_DataPermission.ZZLOGON_ID = ZZLOGON_ID;
   			_DataPermission.DataAccessRight();

   			_DocsPermission.ZZLiveBlock = ZZLiveBlock;
   			_DocsPermission.Trans = Trans;

   			_Setting.ZZLOGON_ID = ZZLOGON_ID;
   			_Setting.Trans = Trans;
   		}
   		
   		/// <summary>
   		/// Trims BPN_CODE in place, so callers see the trimmed key afterwards, and records DataMiss
   		/// when the trimmed key is empty. A code of "  " therefore becomes "" and fails. The same
   		/// instance is returned.
   		/// </summary>
   		public UID02119CE Verify(UID02119CE _Entity) 
   		{
 
   	   		_Entity.BPN_CODE = _Entity.BPN_CODE.Trim();
   	   	
   	   		if(Util.IsNullOrEmpty(_Entity.BPN_CODE)) 		// <-- LIST_EMPTYCHK $BPN_CODE
   			{
   				_Entity.Exceptions.Add(new LogisticException("BPN_CODE", "DataMiss", ""));
   			}


   
   			return _Entity;
   		}
   		
   		/// <summary>
   		/// Checks each entity in input order and collects the same instances into a new list. An
   		/// empty input gives an empty list.
   		/// </summary>
   		public List<UID02119CE> Verify(List<UID02119CE> _Entitys) 
   		{
 	   		List<UID02119CE> list = new List<UID02119CE>();
   			  
	  		foreach(UID02119CE item in _Entitys) 
			{
		  		list.Add(Verify(item));
	  		}
	 		return list;
   		}
   		
   		/// <summary>
   		/// Runs every editable field except BPN_CODE through the panel's default lookup, passing
   		/// the current value so getDefault can decide what to return. The key itself is never
   		/// defaulted.
   		/// </summary>
   		public UID02119CE Default(UID02119CE _Entity) 
   		{
   			
   			_Entity.BPN_NAME01 = objDefault.getDefault("BPN_NAME01", _Entity.BPN_NAME01);
   			_Entity.ACC_CODE01 = objDefault.getDefault("ACC_CODE01", _Entity.ACC_CODE01);
   			_Entity.ACC_CODE02 = objDefault.getDefault("ACC_CODE02", _Entity.ACC_CODE02);
   			_Entity.ACC_CODE03 = objDefault.getDefault("ACC_CODE03", _Entity.ACC_CODE03);
   			_Entity.ACC_CODE04 = objDefault.getDefault("ACC_CODE04", _Entity.ACC_CODE04);
   			_Entity.ACC_CODE05 = objDefault.getDefault("ACC_CODE05", _Entity.ACC_CODE05);
   			_Entity.ACC_CODE06 = objDefault.getDefault("ACC_CODE06", _Entity.ACC_CODE06);
   			_Entity.ACC_CODE07 = objDefault.getDefault("ACC_CODE07", _Entity.ACC_CODE07);
   			_Entity.ACC_CODE08 = objDefault.getDefault("ACC_CODE08", _Entity.ACC_CODE08);
   	
	   		return _Entity;
   		}

   		/// <summary>
   		/// Applies Default to each entity in order and returns the same instances in a new list.
   		/// </summary>
   		public List<UID02119CE> Default(List<UID02119CE> _Entitys) 
   		{
 	   		List<UID02119CE> list = new List<UID02119CE>();
   			  
	  		foreach(UID02119CE item in _Entitys) 
			{
		  		list.Add(Default(item));
	  		}
	 		return list;
   		}
   		
   		// <-- USER_METHOD #Search #ISA
   		public UID02119CE Search(XEventArgs objEventArgs, UID02119CE _Entity) 
   		{
   			// Search only needs the ACCESS right. Without it the entity comes back with
   			// NotAccessRight and no Wxf is set.
   			if(_DocsPermission.AccessRight("UID02119C", ZZLOGON_ID, "ACCESS") == false) {
   				_Entity.Exceptions.Add(new LogisticException("UID02119C", "NotAccessRight", ""));
   				return _Entity;
   			}
   			
   			ZZSQLStatement obZZSQLStatement = new ZZSQLStatement();
  			obZZSQLStatement.Trans = Trans;
  			obZZSQLStatement.UID_CODE = "UID02119C"; 
  			obZZSQLStatement.ZZLiveBlock = ZZLiveBlock;
  			// One row beyond Top is requested, so a result with Top + 1 rows tells the caller that
  			// more data exists. With Top = 50, up to 51 rows are read.
  			obZZSQLStatement.Restrict = objEventArgs.Top + 1;
  			// Loads the stored statement QID02119C for this panel; the user filters below are
  			// added to it before Make builds the final SQL.
  			obZZSQLStatement.Process("QID02119C");

  			ZZQLite obZZQLite = obZZSQLStatement.oZZQLite;
			
    		// <-- LIST_USERDEF #MWHERE
			obZZQLite.AddXWhereClause("" , objEventArgs.Data["T1"], objEventArgs.Data["V1"]); 
			// Three pairs of filter slots are passed through as T1/V1 to T3/V3 from the event
			// data.
			obZZQLite.AddXWhereClause("" , objEventArgs.Data["T2"], objEventArgs.Data["V2"]); 
			obZZQLite.AddXWhereClause("" , objEventArgs.Data["T3"], objEventArgs.Data["V3"]); 
			
			obZZQLite.Make();

  			QueryRows query = new QueryRows(Trans);
  			query.CommandText = obZZQLite.SQLStatement; 
  			// The read takes the statement's own limit: Top rows and one more.
  			query.Top = obZZSQLStatement.Restrict; 
  			query.Open();
			
   			Wxf _Wxf = new Wxf();
  			// The result sheet's columns are declared in AttributeMappings order, which must match
  			// the SELECT column order because the row loop reads values by position.
  			_Wxf.XDeclareStart();
  			
  			foreach(AttributeMapping item in obZZQLite.AttributeMappings) 
  			{
   				_Wxf.XDeclare(item);
  			}
  			
  			_Wxf.XDeclareFinal();
  			
			string pkData = "";
			ZZCOLUMN obZZCOLUMN = new ZZCOLUMN();
			obZZCOLUMN.Trans = Trans;
			
	  		while(!query.EOF) 
			{
				// pkData is reset for every row, so each row's PK_DATA holds only that row's keys.
				pkData = "";
				_Wxf.AddNew();
      			
      			int idx = 0;
      			foreach(AttributeMapping item in obZZQLite.AttributeMappings) 
      			{
      				// Values are taken by index, so idx and the mapping order must stay in step.
      				object obj = query[idx];
      				_Wxf[item.Name] = obj;
   
      				// PK COLUMN
   					obZZCOLUMN.getDefault(item.TableName,item.ColumnName);
   					if(obZZCOLUMN.PK_COLUMN_BIT) {
      					if(pkData != "") {
         					pkData += "|";
      					}
      					// Each key part is Base64 of "COLUMN=value", and parts are joined with
      					// "|". A two-column key gives two encoded parts around one "|", so a "|"
      					// inside a value cannot break the split.
      					pkData += Ixlelin.Framework.Util.ZZGeneral.Base64Encoder(item.ColumnName + "=" +obj);
   					}
   
      				idx = idx + 1;
      			}
      			
      			_Wxf.PK_DATA = pkData;
      			_Wxf.Update();
      			
      			query.MoveNext();
	  		}
			query.Close();
			
			_Entity.Wxf = _Wxf;
      		return _Entity;
   		}
   		// USER_METHOD -->

   		public UID02119CE Retrieves(XEventArgs objEventArgs, UID02119CE _Entity) 
   		{
   			// Retrieves returns a single record, the first row of the query, chosen by the
   			// navigation code in UDEF_CODE. Without the ACCESS right it returns NotAccessRight.
   			if(_DocsPermission.AccessRight("UID02119C", ZZLOGON_ID, "ACCESS") == false) {
   				_Entity.Exceptions.Add(new LogisticException("UID02119C", "NotAccessRight", ""));
   				return _Entity;
   			}

   			// <--TABLE_CLASS_CREATE
   			CriteriaRetrieve objRetrieveEntity = new CriteriaRetrieve(typeof(BPNRTBMEntity));
   			objRetrieveEntity.Top = objEventArgs.Top;
			objCondition = objRetrieveEntity.NewCondition();
   			// TABLE_CLASS_CREATE-->
   			
   			// <-- SQLMAP_CREATE
			bool isOrderByAsc = _Setting.getBoolean("ZZOrderByAsc", "YES");

			switch(objEventArgs.UDEF_CODE) { 
				case "FIRST":
					objRetrieveEntity.OrderBy("BPN_CODE", isOrderByAsc);
					break;
				case "LAST":
					objRetrieveEntity.OrderBy("BPN_CODE", !isOrderByAsc);
					break;
				case "NEXT":
					// NEXT moves from P_DATA when the caller supplies one, and otherwise from the
					// current BPN_CODE. With ascending order and a current code of "B100", it asks
					// for codes > "B100", smallest first.
					if(_Entity.P_DATA == "") {
					if(isOrderByAsc) objCondition.GreaterThan("BPN_CODE", _Entity.BPN_CODE);
					else objCondition.LessThan("BPN_CODE", _Entity.BPN_CODE);
					} else if(isOrderByAsc) {
						objCondition.GreaterThan("BPN_CODE", _Entity.P_DATA);
					} else {
						objCondition.LessThan("BPN_CODE", _Entity.P_DATA);
					}
					
					objRetrieveEntity.OrderBy("BPN_CODE", isOrderByAsc);	
					break;
					
				case "PREV":
					// PREV uses the opposite comparison and reverses the sort, so the nearest
					// earlier code is entitys[0].
					if(isOrderByAsc) objCondition.LessThan("BPN_CODE", _Entity.BPN_CODE);
					else objCondition.GreaterThan("BPN_CODE", _Entity.BPN_CODE);
					
					objRetrieveEntity.OrderBy("BPN_CODE", !isOrderByAsc);	
					break;	
				
				case "CANCEL":
					objRetrieveEntity.OrderBy("BPN_CODE", isOrderByAsc);
					break;
				case "LOOKUP":
ZZTrace.Debug(ZFILE_NAME, "...LOOKUP_COLUMN_NAME...["+objEventArgs.Data["LOOKUP_COLUMN_NAME"]); 
ZZTrace.Debug(ZFILE_NAME, "...LOOKUP_DATA...["+objEventArgs.Data["LOOKUP_DATA"]); 
   					string _lookupColumn = objEventArgs.Data["LOOKUP_COLUMN_NAME"];
   					string _lookupData   = objEventArgs.Data["LOOKUP_DATA"];
   					// The trailing ";" means the split always ends with an empty name. For
   					// example, "A;B" becomes "A;B;" and splits into "A", "B" and "".
   					_lookupColumn += ";";
   					string[] _lookup = _lookupColumn.Split(';');
   					for(int i = 0; i < _lookup.Length; i++) 
   					{
   						string _lookupName = _lookup[i];
      					
						// When the event data holds more than one entry, each lookup column gets
						// its own child condition; otherwise the expressions go straight onto the
						// root condition.
						if(objEventArgs.Data.Count>1) {
							Condition _lookupCondition = objCondition.NewCondition();
							_lookupCondition.Expression(_lookupName, _lookupData);
						} else {
							objCondition.Expression(_lookupName, _lookupData);
						}
      				}
   					objRetrieveEntity.OrderBy("BPN_CODE", isOrderByAsc);
	   				break;		
				
				case "ACTIVETAB":
					objRetrieveEntity.OrderBy("BPN_CODE", isOrderByAsc);
					break;
				
				default:
					// A plain retrieve with a code filters to that exact key. With no code it
					// returns the first row in order.
					if(_Entity.BPN_CODE != "") {
						objCondition.Equals("BPN_CODE", _Entity.BPN_CODE);
					}
	
					objRetrieveEntity.OrderBy("BPN_CODE", isOrderByAsc);		
					break;
			}
			// SQLMAP_CREATE -->
			
			// <-- CONDITION_CREATE
			_DataPermission.AccessCondition(objCondition);
			
			// This equality is added in every case whenever BPN_CODE is non-empty, after the
			// permission condition.
			if(Util.IsNullOrEmpty(_Entity.BPN_CODE) == false) {
				objCondition.Equals("BPN_CODE", _Entity.BPN_CODE);
			}
			
			// CONDITION_CREATE -->

			List<BPNRTBMEntity> entitys = Trans.RetrieveEntitys<BPNRTBMEntity>(objRetrieveEntity);
			
			ZZTrace.Debug(ZFILE_NAME, "...123456...["+entitys.Count); 
			
			// An empty result is reported by navigation code: NEXT gives DataEOF, PREV gives
			// DataBOF, and FIRST or LAST gives DataBlank. In these cases the entity's fields are
			// left as they came in.
			if(entitys.Count == 0 && objEventArgs.UDEF_CODE == "NEXT") {
					_Entity.Exceptions.Add(new LogisticException("BPN_CODE", "DataEOF", "DataEOF"));
					return _Entity;
			} else if(entitys.Count == 0 && objEventArgs.UDEF_CODE == "PREV") {
					_Entity.Exceptions.Add(new LogisticException("BPN_CODE", "DataBOF", "DataBOF"));
					return _Entity;
			} else if(entitys.Count == 0 && (objEventArgs.UDEF_CODE == "FIRST" || objEventArgs.UDEF_CODE == "LAST")) {
					_Entity.Exceptions.Add(new LogisticException("BPN_CODE", "DataBlank", "DataBlank"));
					return _Entity;
			}
			
			// LOOKUP and ACTIVETAB with no rows return the entity unchanged and with no error.
			// Other codes with no rows change nothing except CANCEL, which marks the entity
			// Verified.
			if(entitys.Count == 0 && objEventArgs.UDEF_CODE == "LOOKUP")  {
			} else if( entitys.Count == 0 && objEventArgs.UDEF_CODE == "ACTIVETAB")  {
				
			} else if(entitys.Count == 0) { 
				if(objEventArgs.UDEF_CODE == "CANCEL") {
 	  	   			_Entity.DATA_STATUS_CODE = "Verified";	
	    		}
				
			} else if(entitys.Count != 0) { 
				
				// Only the first row is used; the criteria's Top and the sort order decide which
				// row that is.
				BPNRTBMEntity _BPNRTBMEntity = entitys[0];
ZZTrace.IXLELIN_DEBUG_LOG = true;
				_Entity.BPN_CODE = _BPNRTBMEntity.BPN_CODE;
   				_Entity.BPN_NAME01 = _BPNRTBMEntity.BPN_NAME01;
   				_Entity.ACC_CODE01 = _BPNRTBMEntity.ACC_CODE01;
   				_Entity.ACC_CODE02 = _BPNRTBMEntity.ACC_CODE02;
   				_Entity.ACC_CODE03 = _BPNRTBMEntity.ACC_CODE03;
   				_Entity.ACC_CODE04 = _BPNRTBMEntity.ACC_CODE04;
   				_Entity.ACC_CODE05 = _BPNRTBMEntity.ACC_CODE05;
   				_Entity.ACC_CODE06 = _BPNRTBMEntity.ACC_CODE06;
   				_Entity.ACC_CODE07 = _BPNRTBMEntity.ACC_CODE07;
   				_Entity.ACC_CODE08 = _BPNRTBMEntity.ACC_CODE08;

   				// Audit dates are turned into strings for the panel, and audit users and security
   				// codes are copied across as read-only display fields.
   				_Entity.UZADD_DATE = _Convert.ToDateTimeString(_BPNRTBMEntity.ZADD_DATE);
   				_Entity.UZADD_USER = _BPNRTBMEntity.ZADD_USER;
   				_Entity.UZCHG_DATE = _Convert.ToDateTimeString(_BPNRTBMEntity.ZCHG_DATE);
   				_Entity.UZCHG_USER = _BPNRTBMEntity.ZCHG_USER;
   				_Entity.USECURITY_CODE1 = _BPNRTBMEntity.ZSECURITY_CODE1;
   				_Entity.USECURITY_CODE2 = _BPNRTBMEntity.ZSECURITY_CODE2;
   				_Entity.USECURITY_CODE3 = _BPNRTBMEntity.ZSECURITY_CODE3;
   				_Entity.USECURITY_CODE4 = _BPNRTBMEntity.ZSECURITY_CODE4;
   				_Entity.USECURITY_CODE5 = _BPNRTBMEntity.ZSECURITY_CODE5;
   				_Entity.USECURITY_CODE6 = _BPNRTBMEntity.ZSECURITY_CODE6;
   				_Entity.DATA_STATUS_CODE = "Verified";	

			}
			return _Entity;
   		}

   		// <--FUNCTION_ADDNEW
	   	public UID02119CE AddNew(UID02119CE _Entity) 
	   	{
	   		if(_DocsPermission.AccessRight("UID02119C", ZZLOGON_ID, "ADDNEW") == false) {
   				_Entity.Exceptions.Add(new LogisticException("UID02119C", "NotAddnewRight", ""));
   				return _Entity;
   			}
   			
			// ATVT_CODE records which action the entity last went through.
			_Entity.ATVT_CODE = "ADDNEW";
			     
   			_Entity = Verify(_Entity);
   			// Any error, including one added earlier by the caller, stops the insert before the
   			// database is touched.
   			if(_Entity.Exceptions.Count > 0) { 	return _Entity; }
   			
   			BPNRTBMEntity _BPNRTBMEntity = new BPNRTBMEntity();
   			ZZHDKeyLib obZZHDKeyLib = new ZZHDKeyLib();
   			obZZHDKeyLib.Trans = Trans;

  			// <-- ENTITY_PKSET
   			_BPNRTBMEntity.BPN_CODE = _Entity.BPN_CODE;
   			// ENTITY_PKSET -->
   			
   			Trans.RetrieveEntity(_BPNRTBMEntity);
   			// RetrieveEntity fills the keyed entity, and Verified marks that a row with this
   			// BPN_CODE already exists. A duplicate key returns DataExist with the code as detail.
   			if(_BPNRTBMEntity.Verified) {
   				_Entity.Exceptions.Add(new LogisticException("BPN_CODE", "DataExist", _Entity.BPN_CODE));
   				return _Entity;
   			}
   			
   			_BPNRTBMEntity.ZADD_DATE = DateTime.Now;
   			_BPNRTBMEntity.ZADD_USER = ZZLOGON_ID;
   			
   			// Permissions are re-read just before the security codes and SECURITY_RIGHT are
   			// stamped, so the new row carries the current user's access values.
   			_DataPermission.TABLE_NAME = "BPNRTBM";
   			_DataPermission.DataAccessRight();
   			
   			_BPNRTBMEntity.ZSECURITY_CODE1 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE1");
   			_BPNRTBMEntity.ZSECURITY_CODE2 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE2");
   			_BPNRTBMEntity.ZSECURITY_CODE3 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE3");
   			_BPNRTBMEntity.ZSECURITY_CODE4 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE4");
   			_BPNRTBMEntity.ZSECURITY_CODE5 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE5");
   			_BPNRTBMEntity.ZSECURITY_CODE6 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE6");
   			_BPNRTBMEntity.ZSECURITY_RIGHT = _DataPermission.ACCESS_AUTH.getInteger("SECURITY_RIGHT");
   			
			// The stamped audit and security values are mirrored back to the panel entity before
			// the user's columns are copied onto the row.
			_Entity.UZADD_DATE = _Convert.ToDateTimeString(_BPNRTBMEntity.ZADD_DATE);
			_Entity.UZADD_USER = _BPNRTBMEntity.ZADD_USER;
			_Entity.UZCHG_DATE = _Convert.ToDateTimeString(_BPNRTBMEntity.ZCHG_DATE);
			_Entity.UZCHG_USER = _BPNRTBMEntity.ZCHG_USER;
			_Entity.USECURITY_CODE1 = _BPNRTBMEntity.ZSECURITY_CODE1;
			_Entity.USECURITY_CODE2 = _BPNRTBMEntity.ZSECURITY_CODE2;
			_Entity.USECURITY_CODE3 = _BPNRTBMEntity.ZSECURITY_CODE3;
			_Entity.USECURITY_CODE4 = _BPNRTBMEntity.ZSECURITY_CODE4;
			_Entity.USECURITY_CODE5 = _BPNRTBMEntity.ZSECURITY_CODE5;
			_Entity.USECURITY_CODE6 = _BPNRTBMEntity.ZSECURITY_CODE6;

   			// <-- ENTITY_COLUMN
   			_BPNRTBMEntity.BPN_CODE = _Entity.BPN_CODE;
   			_BPNRTBMEntity.BPN_NAME01 = _Entity.BPN_NAME01;
   			_BPNRTBMEntity.ACC_CODE01 = _Entity.ACC_CODE01;
   			_BPNRTBMEntity.ACC_CODE02 = _Entity.ACC_CODE02;
   			_BPNRTBMEntity.ACC_CODE03 = _Entity.ACC_CODE03;
   			_BPNRTBMEntity.ACC_CODE04 = _Entity.ACC_CODE04;
   			_BPNRTBMEntity.ACC_CODE05 = _Entity.ACC_CODE05;
   			_BPNRTBMEntity.ACC_CODE06 = _Entity.ACC_CODE06;
   			_BPNRTBMEntity.ACC_CODE07 = _Entity.ACC_CODE07;
   			_BPNRTBMEntity.ACC_CODE08 = _Entity.ACC_CODE08;
   			// ENTITY_COLUMN -->
   			
   			Trans.SaveChanges(_BPNRTBMEntity);
			_Entity.DATA_STATUS_CODE = "Verified";	

			
			return _Entity;
    	}
    	// FUNCTION_ADDNEW -->

    	// <--FUNCTION_UPDATE
   		public UID02119CE Update(UID02119CE _Entity) 
   		{
			if(_DocsPermission.AccessRight("UID02119C", ZZLOGON_ID, "UPDATE") == false) {
				_Entity.Exceptions.Add(new LogisticException("UID02119C", "NotUpdateRight", ""));
   				return _Entity;
   			}
   			
			_Entity.ATVT_CODE = "UPDATE";
			     
			// An empty key is flagged here, and Verify then runs its own check on the trimmed key.
			if(_Entity.BPN_CODE == "") {
				_Entity.Exceptions.Add(new LogisticException("BPN_CODE", "DataMiss", ""));
			}			
			
   			_Entity = Verify(_Entity);
   			if(_Entity.Exceptions.Count > 0) { 	return _Entity; }
   			
   			objRetrieveEntity = new CriteriaRetrieve (typeof(BPNRTBMEntity));
   			objCondition = objRetrieveEntity.NewCondition();
   			
   			// <-- ENTITY_PKSET
   			objCondition.Equals("BPN_CODE", _Entity.BPN_CODE);
   			// ENTITY_PKSET -->
   			
   			_DataPermission.UpdateCondition(objCondition);
			
			EntityObject obj = Trans.RetrieveEntity(objRetrieveEntity);
   			if(obj != null) {
      			BPNRTBMEntity _BPNRTBMEntity = (BPNRTBMEntity)obj;
   				if(_BPNRTBMEntity.Verified) {
   					// Only the change stamps are set here; the add date, add user and security
   					// codes stay as they were stored.
   					_BPNRTBMEntity.ZCHG_DATE = DateTime.Now;
   					_BPNRTBMEntity.ZCHG_USER = ZZLOGON_ID;
   					
		   			// <-- ENTITY_COLUMN
   		   			_BPNRTBMEntity.BPN_CODE = _Entity.BPN_CODE;
   		   			_BPNRTBMEntity.BPN_NAME01 = _Entity.BPN_NAME01;
   		   			_BPNRTBMEntity.ACC_CODE01 = _Entity.ACC_CODE01;
   		   			_BPNRTBMEntity.ACC_CODE02 = _Entity.ACC_CODE02;
   		   			_BPNRTBMEntity.ACC_CODE03 = _Entity.ACC_CODE03;
   		   			_BPNRTBMEntity.ACC_CODE04 = _Entity.ACC_CODE04;
   		   			_BPNRTBMEntity.ACC_CODE05 = _Entity.ACC_CODE05;
   		   			_BPNRTBMEntity.ACC_CODE06 = _Entity.ACC_CODE06;
   		   			_BPNRTBMEntity.ACC_CODE07 = _Entity.ACC_CODE07;
   		   			_BPNRTBMEntity.ACC_CODE08 = _Entity.ACC_CODE08;
   	   				// ENTITY_COLUMN -->
   					
   					Trans.SaveChanges(_BPNRTBMEntity);
					
					_Entity.UZADD_DATE = _Convert.ToDateTimeString(_BPNRTBMEntity.ZADD_DATE);
					_Entity.UZADD_USER = _BPNRTBMEntity.ZADD_USER;
					_Entity.UZCHG_DATE = _Convert.ToDateTimeString(_BPNRTBMEntity.ZCHG_DATE);
					_Entity.UZCHG_USER = _BPNRTBMEntity.ZCHG_USER;
					_Entity.USECURITY_CODE1 = _BPNRTBMEntity.ZSECURITY_CODE1;
					_Entity.USECURITY_CODE2 = _BPNRTBMEntity.ZSECURITY_CODE2;
					_Entity.USECURITY_CODE3 = _BPNRTBMEntity.ZSECURITY_CODE3;
					_Entity.USECURITY_CODE4 = _BPNRTBMEntity.ZSECURITY_CODE4;
					_Entity.USECURITY_CODE5 = _BPNRTBMEntity.ZSECURITY_CODE5;
					_Entity.USECURITY_CODE6 = _BPNRTBMEntity.ZSECURITY_CODE6;
	 				_Entity.DATA_STATUS_CODE = "Verified";	

	   			} else {
   					_Entity.Exceptions.Add(new LogisticException("BPN_CODE", "DataNotFd", ""));
   				}
   			} else {
   				_Entity.Exceptions.Add(new LogisticException("BPN_CODE", "DataNotFd", ""));
   			}
			return _Entity;
    	}
    	// FUNCTION_UPDATE -->
   		
    	// <--FUNCTION_DELETE
   		public UID02119CE Delete(UID02119CE _Entity) 
   		{
			if(_DocsPermission.AccessRight("UID02119C", ZZLOGON_ID, "DELETE") == false) {
				_Entity.Exceptions.Add(new LogisticException("UID02119C", "NotDeleteRight", ""));
   				return _Entity;
   			}
   			
			_Entity.ATVT_CODE = "DELETE";
			     
			// Delete returns on an empty key at once and does not run Verify.
			if(_Entity.BPN_CODE == "") {
				_Entity.Exceptions.Add(new LogisticException("BPN_CODE", "DataMiss", ""));
				return _Entity;
			}			
			
   			objRetrieveEntity = new CriteriaRetrieve (typeof(BPNRTBMEntity));
   			objCondition = objRetrieveEntity.NewCondition();
   			
   			// <-- ENTITY_PKSET
   			objCondition.Equals("BPN_CODE", _Entity.BPN_CODE);
   			// ENTITY_PKSET -->

			_DataPermission.DeleteCondition(objCondition);

			EntityObject obj = Trans.RetrieveEntity(objRetrieveEntity);
   			if(obj != null) {
   				if(obj.Verified) {
   					// The entity is deleted only when it was both found and verified. The returned
   					// entity keeps its fields and gets no status change.
   					Trans.DeleteEntity(obj);
   				} else {
   					_Entity.Exceptions.Add(new LogisticException("BPN_CODE", "DataNotFd", ""));
   					return _Entity;
   				}
   			} else {
   				_Entity.Exceptions.Add(new LogisticException("BPN_CODE", "DataNotFd", ""));
   			}
			return _Entity;
    	}
    	// FUNCTION_DELETE -->

    	public UID02119CE UserDefine(XEventArgs cMethod, UID02119CE _Entity) 
    	{
			return _Entity; 
    	}
	}
}
