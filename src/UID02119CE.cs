    /*
     * Holds one record's values for the panel driven by UID02119CUI: ten properties tied by
     * AttributeMapping to columns of table BPNRTBM, plus status and activity fields, a Wxf object,
     * security and audit fields, and a list of LogisticException. The controller passes the view's
     * instance into the UID02119CM methods and gets an instance back. It adopts the returned one
     * only when its Exceptions list is empty, or after a retrieve only when DATA_STATUS_CODE is
     * "Verified". PK_DATA is derived on each read from BPN_CODE alone, so that one field
     * identifies the record.
     */
    using System.Collections.Generic;

    using Dot.StreamObject;
    using Ixlelin.Framework.Util;


namespace Ixlelin.UserPanel
{
    public class UID02119CE : EntityObject
    {
        /// <summary>
        /// Key value for the record; PK_DATA is built from it, and OnRetrieve sets it from the
        /// panel value XBPN_CODE or from the PICKUP options before calling the model.
        /// </summary>
        private string _BPN_CODE = "";

        
        /// <summary>
        /// Like the other string fields, it starts as "" rather than null, so a fresh instance can
        /// be concatenated or compared without null checks.
        /// </summary>
        private string _BPN_NAME01 = "";

        
        private string _ACC_CODE01 = "";

        
        private string _ACC_CODE02 = "";

        
        private string _ACC_CODE03 = "";

        
        private string _ACC_CODE04 = "";

        
        private string _ACC_CODE05 = "";

        
        private string _ACC_CODE06 = "";

        
        private string _ACC_CODE07 = "";

        
        private string _ACC_CODE08 = "";


        /// <summary>
        /// A public field, not a property. The controller treats an empty list as success: only
        /// then does it commit and take the entity into the view, and it copies this list to the
        /// view either way.
        /// </summary>
        public List<LogisticException> Exceptions = new List<LogisticException>();



        private string _DATA_ATVT_CODE = "";

        /// <summary>
        /// Starts as "Unproven"; OnRetrieve takes a returned entity into the view only when the
        /// model has set this to "Verified", so an instance nobody has checked is never shown as
        /// loaded.
        /// </summary>
        private string _DATA_STATUS_CODE = "Unproven";



        private string _ATVT_CODE = "";

        private string _P_DATA = "";


        /// <summary>
        /// Each entity gets its own Wxf instance, so the Wxf property is not null unless a caller
        /// assigns null.
        /// </summary>
        private Wxf _Wxf = new Wxf();




        private string _USECURITY_CODE1 = "";

        private string _USECURITY_CODE2 = "";

        private string _USECURITY_CODE3 = "";

        private string _USECURITY_CODE4 = "";

        private string _USECURITY_CODE5 = "";

        private string _USECURITY_CODE6 = "";

        /// <summary>
        /// The only int among the common fields, and the only one with a non-empty default: 50.
        /// </summary>
        private int _USECURITY_RIGHT = 50;

        private string _UZADD_DATE = "";
        
        private string _UZADD_USER = "";

        private string _UZCHG_DATE = "";

        private string _UZCHG_USER = "";




        /// <summary>
        /// Empty constructor; every default comes from the field initializers above.
        /// </summary>
        public UID02119CE()
        { }


        #region Related Table
        /// <summary>
        /// The attribute pairs the property with a table and column; all ten properties in this
        /// region use table BPNRTBM, and they are the same ten columns that the controller lists
        /// for an any-column lookup.
        /// </summary>
        [AttributeMapping(TableName = "BPNRTBM", ColumnName = "BPN_CODE")]
        public string BPN_CODE
        {
            get
            {
                return _BPN_CODE;
            }
            set
            {
                _BPN_CODE = value;
            }
        }


        [AttributeMapping(TableName = "BPNRTBM", ColumnName = "BPN_NAME01")]
        public string BPN_NAME01
        {
            get
            {
                return _BPN_NAME01;
            }
            set
            {
                _BPN_NAME01 = value;
            }
        }


        [AttributeMapping(TableName = "BPNRTBM", ColumnName = "ACC_CODE01")]
        public string ACC_CODE01
        {
            get
            {
                return _ACC_CODE01;
            }
            set
            {
                _ACC_CODE01 = value;
            }
        }


        [AttributeMapping(TableName = "BPNRTBM", ColumnName = "ACC_CODE02")]
        public string ACC_CODE02
        {
            get
            {
                return _ACC_CODE02;
            }
            set
            {
                _ACC_CODE02 = value;
            }
        }


        [AttributeMapping(TableName = "BPNRTBM", ColumnName = "ACC_CODE03")]
        public string ACC_CODE03
        {
            get
            {
                return _ACC_CODE03;
            }
            set
            {
                _ACC_CODE03 = value;
            }
        }


        [AttributeMapping(TableName = "BPNRTBM", ColumnName = "ACC_CODE04")]
        public string ACC_CODE04
        {
            get
            {
                return _ACC_CODE04;
            }
            set
            {
                _ACC_CODE04 = value;
            }
        }


        [AttributeMapping(TableName = "BPNRTBM", ColumnName = "ACC_CODE05")]
        public string ACC_CODE05
        {
            get
            {
                return _ACC_CODE05;
            }
            set
            {
                _ACC_CODE05 = value;
            }
        }


        [AttributeMapping(TableName = "BPNRTBM", ColumnName = "ACC_CODE06")]
        public string ACC_CODE06
        {
            get
            {
                return _ACC_CODE06;
            }
            set
            {
                _ACC_CODE06 = value;
            }
        }


        [AttributeMapping(TableName = "BPNRTBM", ColumnName = "ACC_CODE07")]
        public string ACC_CODE07
        {
            get
            {
                return _ACC_CODE07;
            }
            set
            {
                _ACC_CODE07 = value;
            }
        }


        [AttributeMapping(TableName = "BPNRTBM", ColumnName = "ACC_CODE08")]
        public string ACC_CODE08
        {
            get
            {
                return _ACC_CODE08;
            }
            set
            {
                _ACC_CODE08 = value;
            }
        }

        #endregion






        #region Operationable
        /// <summary>
        /// The properties in this region carry no AttributeMapping, unlike the table properties
        /// above.
        /// </summary>
        public string DATA_STATUS_CODE
        {
            get
            {
                return _DATA_STATUS_CODE;
            }
            set
            {
                _DATA_STATUS_CODE = value;
            }
        }


        public string DATA_ATVT_CODE
        {
            get
            {
                return _DATA_ATVT_CODE;
            }
            set
            {
                _DATA_ATVT_CODE = value;
            }
        }


        public string ATVT_CODE
        {
            get
            {
                return _ATVT_CODE;
            }
            set
            {
                _ATVT_CODE = value;
            }
        }


        public string P_DATA
        {
            get
            {
                return _P_DATA;
            }
            set
            {
                _P_DATA = value;
            }
        }


        public Wxf Wxf
        {
            get
            {
                return _Wxf;
            }
            set
            {
                _Wxf = value;
            }
        }

        #endregion



        #region Primary Key Association
        /// <summary>
        /// Read-only and recomputed on every read: the text "BPN_CODE=" plus BPN_CODE goes through
        /// ZZGeneral.Base64Encoder; for BPN_CODE "A1" the input is "BPN_CODE=A1". This name=value
        /// shape matches the key BPN_CODE that the PICKUP branch of the controller reads after
        /// splitting on '=' with Base64 decoding on.
        /// </summary>
        public string PK_DATA
        {
            get
            {
                return ZZGeneral.Base64Encoder(
                                                "BPN_CODE=" + BPN_CODE
                                              );
            }

        }
        #endregion



        #region Common Data Field
        /// <summary>
        /// Security and audit properties carry no AttributeMapping and are plain stores with no
        /// checks.
        /// </summary>
        public string USECURITY_CODE1
        {
            get
            {
                return _USECURITY_CODE1;
            }

            set
            {
                _USECURITY_CODE1 = value;
            }
        }


        public string USECURITY_CODE2
        {
            get
            {
                return _USECURITY_CODE2;
            }

            set
            {
                _USECURITY_CODE2 = value;
            }
        }


        public string USECURITY_CODE3
        {
            get
            {
                return _USECURITY_CODE3;
            }

            set
            {
                _USECURITY_CODE3 = value;
            }
        }


        public string USECURITY_CODE4
        {
            get
            {
                return _USECURITY_CODE4;
            }

            set
            {
                _USECURITY_CODE4 = value;
            }
        }


        public string USECURITY_CODE5
        {
            get
            {
                return _USECURITY_CODE5;
            }

            set
            {
                _USECURITY_CODE5 = value;
            }
        }


        public string USECURITY_CODE6
        {
            get
            {
                return _USECURITY_CODE6;
            }

            set
            {
                _USECURITY_CODE6 = value;
            }
        }


        /// <summary>
        /// Defaults to 50 and is stored as given; no range is enforced here.
        /// </summary>
        public int USECURITY_RIGHT
        {
            get
            {
                return _USECURITY_RIGHT;
            }

            set
            {
                _USECURITY_RIGHT = value;
            }
        }


        /// <summary>
        /// Dates are kept as strings, so no date format is checked or parsed by this class.
        /// </summary>
        public string UZADD_DATE
        {
            get
            {
                return _UZADD_DATE;
            }

            set
            {
                _UZADD_DATE = value;
            }
        }


        public string UZADD_USER
        {
            get
            {
                return _UZADD_USER;
            }

            set
            {
                _UZADD_USER = value;
            }
        }


        public string UZCHG_DATE
        {
            get
            {
                return _UZCHG_DATE;
            }

            set
            {
                _UZCHG_DATE = value;
            }
        }


        public string UZCHG_USER
        {
            get
            {
                return _UZCHG_USER;
            }

            set
            {
                _UZCHG_USER = value;
            }
        }
        #endregion
    }
}
