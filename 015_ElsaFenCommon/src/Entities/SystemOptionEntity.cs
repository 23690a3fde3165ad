/*
 * Defines settings and template entities that hold data in private fields behind virtual
 * properties. SystemOptionEntity alone has logic: a field-by-field comparison that decides whether
 * two option sets match. EmailSetEntity and CollectionDataEntity are [Serializable] but do not
 * derive from BasicInfo. ReportTemplate derives from BasicInfo, declares its own ID, and holds its
 * template content as a raw byte array.
 */
using System;
using Framework.ModelBase;
using ElsaFen.Common.Entities;


using Framework.Global.Enviroment;

namespace ElsaFen.Common.Entities
{
    [Serializable]
    public class SystemOptionEntity : BasicInfo
    {
        #region 字段

        bool _deletepunches;
        string _dateformat;
        string _timeformat;
        /// <summary>
        /// CalendarType comes from Framework.Global.Enviroment and is compared with != in Equals
        /// below.
        /// </summary>
        CalendarType _calendartype;

        #endregion 字段

        #region Properties

        public virtual bool deletepunches
        {
            get { return _deletepunches; }
            set { _deletepunches = value; }
        }

        public virtual string dateformat
        {
            get { return _dateformat; }
            set { _dateformat = value; }
        }

        public virtual string timeformat
        {
            get { return _timeformat; }
            set { _timeformat = value; }
        }

        public virtual CalendarType calendartype
        {
            get { return _calendartype; }
            set { _calendartype = value; }
        }

        #endregion Properties

        /// <summary>
        /// Compares the four option values and returns false on the first difference, true
        /// otherwise; no BasicInfo members are compared. This is an overload and does not override
        /// object.Equals, so == and collections that call object.Equals still compare by reference.
        /// The argument is dereferenced without a check, so c must not be null. Example: both have
        /// deletepunches true, dateformat "yyyy-MM-dd", equal timeformat and calendartype, giving
        /// true; change only timeformat and the second test fails, giving false.
        /// </summary>
        public bool Equals(SystemOptionEntity c)
        {
            // String != compares contents ordinally, so "HH:mm" and "hh:mm" count as different
            // formats.
            if (deletepunches != c.deletepunches
                || dateformat != c.dateformat
                || timeformat != c.timeformat
                || calendartype != c.calendartype)

                return false;
            return true;
        }

    }
    
    /// <summary>
    /// Groups SMTP connection settings with three notification flags. smtpPort is 0 and the strings
    /// are null until set, and no value is checked here.
    /// </summary>
    [Serializable]
    public class EmailSetEntity
    {
        #region 字段

        string _smtpServer;
        int _smtpPort;
        /// <summary>
        /// These two flags are plain booleans; the class does not act on them, so their effect
        /// depends on whatever code builds the mail client.
        /// </summary>
        bool _CredentialsFlag;
        bool _SSLFlag;
        string _sendEmail;
        string _password;
        string _Alias;
        /// <summary>
        /// These three flags are independent, one for each kind of notice that can be switched on.
        /// </summary>
        bool _sendEarlyOut;
        bool _sendLate;
        bool _sendAbsent;

        #endregion 字段

        #region Properties

        public virtual string smtpServer
        {
            get { return _smtpServer; }
            set { _smtpServer = value; }
        }

        public virtual int smtpPort
        {
            get { return _smtpPort; }
            set { _smtpPort = value; }
        }

        public virtual bool CredentialsFlag
        {
            get { return _CredentialsFlag; }
            set { _CredentialsFlag = value; }
        }

        public virtual bool SSLFlag
        {
            get { return _SSLFlag; }
            set { _SSLFlag = value; }
        }

        public virtual string sendEmail
        {
            get { return _sendEmail; }
            set { _sendEmail = value; }
        }

        public virtual string password
        {
            get { return _password; }
            set { _password = value; }
        }

        public virtual string Alias
        {
            get { return _Alias; }
            set { _Alias = value; }
        }

        public virtual bool sendEarlyOut
        {
            get { return _sendEarlyOut; }
            set { _sendEarlyOut = value; }
        }

        public virtual bool sendLate
        {
            get { return _sendLate; }
            set { _sendLate = value; }
        }

        public virtual bool sendAbsent
        {
            get { return _sendAbsent; }
            set { _sendAbsent = value; }
        }

        #endregion Properties
    }

    /// <summary>
    /// Describes a schedule as one flag per weekday plus a start time, a repeat flag and an
    /// interval. All flags default to false, startAt to DateTime.MinValue and Interval to 0, and
    /// nothing here checks that at least one day is chosen.
    /// </summary>
    [Serializable]
    public class CollectionDataEntity
    {
        #region 字段
        bool _enabledCollectionData;
        bool _isFirday;
        bool _isMonday;
        bool _isSaturday;
        bool _isSunday;
        bool _isThursday;
        bool _isTuesday;
        bool _isWednesday;
        DateTime _startAt;
        bool _isRepeat;
        /// <summary>
        /// The unit of Interval is not fixed by this class; it is just a decimal stored and
        /// returned as given.
        /// </summary>
        decimal _Interval;
        #endregion 字段


        #region Properties

        public virtual bool enabledCollectionData
        {
            get { return _enabledCollectionData; }
            set { _enabledCollectionData = value; }
        }

        public virtual bool isFirday
        {
            get { return _isFirday; }
            set { _isFirday = value; }
        }

        public virtual bool isMonday
        {
            get { return _isMonday; }
            set { _isMonday = value; }
        }

        public virtual bool isSaturday
        {
            get { return _isSaturday; }
            set { _isSaturday = value; }
        }

        public virtual bool isSunday
        {
            get { return _isSunday; }
            set { _isSunday = value; }
        }

        public virtual bool isThursday
        {
            get { return _isThursday; }
            set { _isThursday = value; }
        }

        public virtual bool isTuesday
        {
            get { return _isTuesday; }
            set { _isTuesday = value; }
        }

        public virtual bool isWednesday
        {
            get { return _isWednesday; }
            set { _isWednesday = value; }
        }
        public virtual DateTime startAt
        {
            get { return _startAt; }
            set { _startAt = value; }
        }

        public virtual bool isRepeat
        {
            get { return _isRepeat; }
            set { _isRepeat = value; }
        }

        public virtual decimal Interval
        {
            get { return _Interval; }
            set { _Interval = value; }
        }
        #endregion Properties

    }

    /// <summary>
    /// Stores a template's content as bytes together with title, report id and name. It declares
    /// its own ID field next to whatever BasicInfo provides.
    /// </summary>
    public class ReportTemplate : BasicInfo
    {
        private int id;

        public virtual int ID
        {
            get { return id; }
            set { id = value; }
        }

        private string title;

        public virtual string Title
        {
            get { return title; }
            set { title = value; }
        }

        /// <summary>
        /// The getter returns the stored array itself, so changing the returned bytes changes this
        /// entity's content too.
        /// </summary>
        private byte[] template;

        public virtual byte[] Template
        {
            get { return template; }
            set { template = value; }
        }

        private string reportID;

        public virtual string ReportID
        {
            get { return reportID; }
            set { reportID = value; }
        }

        private string name;

        public virtual string Name
        {
            get { return name; }
            set { name = value; }
        }
    }
}
