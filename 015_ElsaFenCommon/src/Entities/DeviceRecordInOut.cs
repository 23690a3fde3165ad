using System;
using System.Collections.Generic;
using System.ServiceModel;
using Framework.ModelBase;
namespace ElsaFen.Common.Entities
{
    ///<summary>
    ///设备出入记录实体
    ///</summary>
    [Serializable]
    public class DeviceRecordInOut : BasicInfo, IEqualityComparer<DeviceRecordInOut>
    {
        ///<summary>
        ///所属设备ID
        ///</summary>
        public virtual int DeviceID
        {
            // Members are virtual so NHibernate can create lazy-loading proxies of this entity.
            get;
            set;
        }
        ///<summary>
        ///出入时间（精确到秒）
        ///</summary>
        public virtual DateTime TimeSecond
        {
            get;
            set;
        }
        ///<summary>
        ///车牌号码
        ///</summary>
        public virtual string CarNumber
        {
            get;
            set;
        }
        ///<summary>
        ///卡头号码
        ///</summary>
        public virtual int CardNo
        {
            get;
            set;
        }
        ///<summary>
        ///出入状态 0：进入，1：出去
        ///</summary>
        public virtual int InOutState
        {
            get;
            set;
        }
        ///<summary>
        ///通道名称
        ///</summary>
        public virtual string EventAddr
        {
            get;
            set;
        }
        ///<summary>
        ///事件类型
        ///</summary>
        public virtual int EventType
        {
            get;
            set;
        }
        ///<summary>
        ///照片本地路径
        ///</summary>
        public virtual string PhotoPath
        {
            get;
            set;
        }
        ///<summary>
        ///记录是否已上传，默认值：false
        ///</summary>
        public virtual bool IsUploadFlag
        {
            get;
            set;
        }
        ///<summary>
        ///针对入口，出场为true,未找到记录和未出场时标记为false
        ///</summary>
        public virtual bool IsLeave
        {
            get;
            set;
        }
        ///<summary>
        ///设备入出口ID
        ///</summary>
        public virtual int DeviceInOrOutID
        {
            get;
            set;
        }
        ///<summary>
        ///设备IP
        ///</summary>
        public virtual string DeviceIP
        {
            get;
            set;
        }
        ///<summary>
        ///入口ID
        ///</summary>
        public virtual int InSrcID
        {
            get;
            set;
        }
        ///<summary>
        ///入口IP
        ///</summary>
        public virtual string InIP
        {
            get;
            set;
        }
        ///<summary>
        ///判断是否等于
        ///</summary>
        public bool Equals(DeviceRecordInOut x, DeviceRecordInOut y)
        {
            // Only plate and time decide equality; device, lane and other fields are ignored.
            // DateTime equality compares ticks, so times differing below a second are unequal. A
            // null argument throws; null plates compare equal to each other.
            return string.Equals(x.CarNumber, y.CarNumber) && x.TimeSecond == y.TimeSecond;
        }
        ///<summary>
        ///组合输出格式显示
        ///</summary>
        public string GetFormattedString()
        {
            // The summary starts with a line break so it begins on its own line when appended to
            // other text.
            string msg = "\r\n";
            msg += "ID：" + DeviceID + "\r\n";
            // DateTime is formatted with the current culture, so the text varies by machine
            // settings.
            msg += "出入时间：" + TimeSecond + "\r\n";
            msg += "车牌号码：" + CarNumber + "\r\n";
            // Any value other than 0 is shown as an exit, not only 1.
            msg += "通道状态：" + (InOutState == 0 ? "入口" : "出口") + "\r\n";
            msg += "通道名称：" + EventAddr + "\r\n";
            msg += "事件类型：" + EventType + "\r\n";
            msg += "是否已上传给PC：" + (IsUploadFlag ? "是" : "否") + "\r\n";
            msg += "是否出场（针对入口记录)：" + (IsLeave ? "已出场" : "未出场") + "\r\n";
            return msg;
        }
        ///<summary>
        ///获取哈希键值
        ///</summary>
        public int GetHashCode(DeviceRecordInOut obj)
        {
            // Must stay in step with Equals: hash only the plate and time. A null CarNumber
            // hashes as 0. The sum wraps on overflow in the default unchecked context.
            return (obj.CarNumber == null ? 0 : obj.CarNumber.GetHashCode()) + obj.TimeSecond.GetHashCode();
        }
    }
    }
