    /*
     * Holds one BPNRTBM record in memory as an EntityObject subclass: twenty-one private backing
     * fields, one per column, each exposed through a get/set property that only reads or writes
     * its field. Every property carries an AttributeMapping whose TableName is BPNRTBM and whose
     * ColumnName equals the property name, and that attribute is the only link between the class
     * and the table. No member checks or derives a value, so whatever a caller assigns, including
     * null or an over-long code, is kept exactly as given.
     */
    using System;

    using Dot.StreamObject;


namespace Ixlelin.Entity
{
    /// <summary>
    /// One row of the table BPNRTBM: the partner code (the key), its name and eight account codes,
    /// plus audit and security columns.
    /// </summary>
    public class BPNRTBMEntity : EntityObject
    {
        /// <summary>
        /// Starts as "" rather than null, as do all eighteen string fields, so a newly built entity
        /// reads an empty string from each text column until a value is assigned.
        /// </summary>
        private string _BPN_CODE = "";

        private string _BPN_NAME01 = "";

        /// <summary>
        /// The eight account code fields are independent slots: nothing here ties one to another or
        /// requires any of them to be filled.
        /// </summary>
        private string _ACC_CODE01 = "";

        private string _ACC_CODE02 = "";

        private string _ACC_CODE03 = "";

        private string _ACC_CODE04 = "";

        private string _ACC_CODE05 = "";

        private string _ACC_CODE06 = "";

        private string _ACC_CODE07 = "";

        private string _ACC_CODE08 = "";

        /// <summary>
        /// With no initializer, a DateTime field starts at DateTime.MinValue (midnight, 1 January
        /// of year 1), so an entity whose add date was never set reports that value instead of
        /// null.
        /// </summary>
        private DateTime _ZADD_DATE;

        private string _ZADD_USER = "";

        /// <summary>
        /// Like the add date, this holds DateTime.MinValue until something assigns it.
        /// </summary>
        private DateTime _ZCHG_DATE;

        private string _ZCHG_USER = "";

        private string _ZSECURITY_CODE1 = "";

        private string _ZSECURITY_CODE2 = "";

        private string _ZSECURITY_CODE3 = "";

        private string _ZSECURITY_CODE4 = "";

        private string _ZSECURITY_CODE5 = "";

        private string _ZSECURITY_CODE6 = "";

        /// <summary>
        /// An int with no initializer, so it is 0 on a new entity.
        /// </summary>
        private int _ZSECURITY_RIGHT;


        /// <summary>
        /// Does no work, so a new instance takes its values only from the field initializers above:
        /// "" for text, MinValue for the two dates, 0 for the right.
        /// </summary>
        public BPNRTBMEntity()
        { }


        /// <summary>
        /// ColumnName, not the property name, names the column. Renaming the property leaves the
        /// mapping as it is, while editing this string points the property at a different column.
        /// </summary>
        [AttributeMapping(TableName = "BPNRTBM", ColumnName = "BPN_CODE")]
        public string BPN_CODE
        {
            get
            {
                return _BPN_CODE;
            }
            // Accepts null, which replaces the "" initial value, so code that reads the key cannot
            // assume it is non-null once a caller has set it.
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


        /// <summary>
        /// Returns DateTime.MinValue when never assigned. A caller that needs to tell "not set"
        /// from a real date has to compare against that value.
        /// </summary>
        [AttributeMapping(TableName = "BPNRTBM", ColumnName = "ZADD_DATE")]
        public DateTime ZADD_DATE
        {
            get
            {
                return _ZADD_DATE;
            }
            set
            {
                _ZADD_DATE = value;
            }
        }


        [AttributeMapping(TableName = "BPNRTBM", ColumnName = "ZADD_USER")]
        public string ZADD_USER
        {
            get
            {
                return _ZADD_USER;
            }
            set
            {
                _ZADD_USER = value;
            }
        }


        /// <summary>
        /// Behaves like ZADD_DATE: the value is DateTime.MinValue until set, and the setter accepts
        /// any DateTime without checking it against the add date.
        /// </summary>
        [AttributeMapping(TableName = "BPNRTBM", ColumnName = "ZCHG_DATE")]
        public DateTime ZCHG_DATE
        {
            get
            {
                return _ZCHG_DATE;
            }
            set
            {
                _ZCHG_DATE = value;
            }
        }


        [AttributeMapping(TableName = "BPNRTBM", ColumnName = "ZCHG_USER")]
        public string ZCHG_USER
        {
            get
            {
                return _ZCHG_USER;
            }
            set
            {
                _ZCHG_USER = value;
            }
        }


        /// <summary>
        /// The six security codes are plain strings with no fixed relation between them, and the
        /// setters do not trim, upper-case or validate what they store.
        /// </summary>
        [AttributeMapping(TableName = "BPNRTBM", ColumnName = "ZSECURITY_CODE1")]
        public string ZSECURITY_CODE1
        {
            get
            {
                return _ZSECURITY_CODE1;
            }
            set
            {
                _ZSECURITY_CODE1 = value;
            }
        }


        [AttributeMapping(TableName = "BPNRTBM", ColumnName = "ZSECURITY_CODE2")]
        public string ZSECURITY_CODE2
        {
            get
            {
                return _ZSECURITY_CODE2;
            }
            set
            {
                _ZSECURITY_CODE2 = value;
            }
        }


        [AttributeMapping(TableName = "BPNRTBM", ColumnName = "ZSECURITY_CODE3")]
        public string ZSECURITY_CODE3
        {
            get
            {
                return _ZSECURITY_CODE3;
            }
            set
            {
                _ZSECURITY_CODE3 = value;
            }
        }


        [AttributeMapping(TableName = "BPNRTBM", ColumnName = "ZSECURITY_CODE4")]
        public string ZSECURITY_CODE4
        {
            get
            {
                return _ZSECURITY_CODE4;
            }
            set
            {
                _ZSECURITY_CODE4 = value;
            }
        }


        [AttributeMapping(TableName = "BPNRTBM", ColumnName = "ZSECURITY_CODE5")]
        public string ZSECURITY_CODE5
        {
            get
            {
                return _ZSECURITY_CODE5;
            }
            set
            {
                _ZSECURITY_CODE5 = value;
            }
        }


        [AttributeMapping(TableName = "BPNRTBM", ColumnName = "ZSECURITY_CODE6")]
        public string ZSECURITY_CODE6
        {
            get
            {
                return _ZSECURITY_CODE6;
            }
            set
            {
                _ZSECURITY_CODE6 = value;
            }
        }


        /// <summary>
        /// Accepts any int, negative values included; nothing in this class limits its range.
        /// </summary>
        [AttributeMapping(TableName = "BPNRTBM", ColumnName = "ZSECURITY_RIGHT")]
        public int ZSECURITY_RIGHT
        {
            get
            {
                return _ZSECURITY_RIGHT;
            }
            set
            {
                _ZSECURITY_RIGHT = value;
            }
        }

    }
}
