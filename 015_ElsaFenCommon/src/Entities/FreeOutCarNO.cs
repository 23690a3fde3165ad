/*
 * Declares four BasicInfo-derived classes with no behaviour: accessors that read and write private
 * fields. Only FreeOutCarNO is marked [Serializable]; ParkWuSun, ParkVer and EventLog are not.
 * Because of that, only FreeOutCarNO instances can go through binary or other serializers that
 * demand the attribute.
 */
using System;
using Framework.ModelBase;
using ElsaFen.Common.Entities;
using Framework.Global.Enviroment;

namespace ElsaFen.Common.Entities
{
    [Serializable]
    public class FreeOutCarNO : BasicInfo
    {
        #region 字段
        /// <summary>
        /// These five flags start false and are independent of one another, so any mix of them can
        /// be set together.
        /// </summary>
        bool jun = false;
        bool jing = false;
        bool shi = false;
        bool ling = false;
        bool xny = false;
        /// <summary>
        /// Starts as an empty string rather than null, so a new instance can be read without a null
        /// check.
        /// </summary>
        string accuracycarno = "";
        #endregion 字段
        public virtual bool Jun
        {
            get { return jun; }
            set { jun = value; }
        }
        public virtual bool Jing
        {
            get { return jing; }
            set { jing = value; }
        }
        public virtual bool Shi
        {
            get { return shi; }
            set { shi = value; }
        }
        public virtual bool Ling
        {
            get { return ling; }
            set { ling = value; }
        }
        public virtual bool XNY
        {
            get { return xny; }
            set { xny = value; }
        }
        public virtual string AccuracyCarNO
        {
            get { return accuracycarno; }
            set { accuracycarno = value; }
        }
    }

    /// <summary>
    /// Holds two car-number strings, both null until set.
    /// </summary>
    public class ParkWuSun : BasicInfo
    {
        #region 字段

        string _rCarno;
        string _mCarno;
        #endregion 字段

        #region Properties
        public virtual string rCarno
        {
            get { return _rCarno; }
            set { _rCarno = value; }
        }

        public virtual string mCarno
        {
            get { return _mCarno; }
            set { _mCarno = value; }
        }

        #endregion Properties

    }
    /// <summary>
    /// Version details. The three DateTime fields have no initializer, so each reads as
    /// DateTime.MinValue until assigned.
    /// </summary>
    public class ParkVer : BasicInfo
    {
        #region 字段
        string _remark;
        string _VerName;
        string _Ver;
        DateTime _VerTime;
        DateTime _CreateTime;
        DateTime _LastUpdateTime;
        #endregion 字段

        #region Properties
        public virtual string Remark
        {
            get { return _remark; }
            set { _remark = value; }
        }

        public virtual string VerName
        {
            get { return _VerName; }
            set { _VerName = value; }
        }

        public virtual string Ver
        {
            get { return _Ver; }
            set { _Ver = value; }
        }

        public virtual DateTime VerTime
        {
            get { return _VerTime; }
            set { _VerTime = value; }
        }

        /// <summary>
        /// Exposed under a different name than its backing field _CreateTime.
        /// </summary>
        public virtual DateTime DataBaseCreateTime
        {
            get { return _CreateTime; }
            set { _CreateTime = value; }
        }

        public virtual DateTime LastUpdateTime
        {
            get { return _LastUpdateTime; }
            set { _LastUpdateTime = value; }
        }
        #endregion Properties
    }

    /// <summary>
    /// Each field's trailing comment names the column it corresponds to. user_name and
    /// opt_permission_name are stored as names rather than ids.
    /// </summary>
    public class EventLog : BasicInfo
    {
        #region 字段
        string _user_name;//user.login_name  
        string _workingstation_ip;//eventlog.workstation_ip
        string _type;//eventlog.type
        DateTime _opt_time;//eventlog.opt_time
        string _remark;//eventlog.remark
        string _opt_permission_name;//operationpermission_name  
        #endregion

        #region Properties

        public virtual string user_name
        {
            get { return _user_name; }
            set { _user_name = value; }
        }

        public virtual string workingstation_ip
        {
            get { return _workingstation_ip; }
            set { _workingstation_ip = value; }
        }

        public virtual string type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Like the other DateTime fields here, this is DateTime.MinValue until assigned.
        /// </summary>
        public virtual DateTime opt_time
        {
            get { return _opt_time; }
            set { _opt_time = value; }
        }

        public virtual string remark
        {
            get { return _remark; }
            set { _remark = value; }
        }

        public virtual string opt_permission_name
        {
            get { return _opt_permission_name; }
            set { _opt_permission_name = value; }
        }

        #endregion
    }
}
