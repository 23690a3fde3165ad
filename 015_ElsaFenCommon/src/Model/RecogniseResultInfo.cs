/*
 * Carries one plate-recognition event: the device and channel, the plate read, the saved picture
 * path and the event time, plus the message returned, the channel, charge data and extra
 * attributes of the recognition. Only members marked DataMember take part in data-contract
 * serialization. DataArriveTime, PICCarNO, ParkChannel, DeviceRecordCharge and the trailing
 * auto-properties are left out of it. The Serializable attribute instead applies to the fields.
 */
using System;
using System.Runtime.Serialization;
using ElsaFen.Common.Entities;
using Framework.ModelBase;
using Framework.Utility;

namespace ElsaFen.Common.Model
{
    /// <summary>
    /// 车牌识别结果表
    /// </summary>
    [Serializable]
    [DataContract]
    public class RecogniseResultInfo : BasicInfo
    {
        /// <summary>
        /// 设备号
        /// </summary>
        private string m_MachineIP = "";
        /// <summary>
        /// 通道号
        /// </summary>
        private int m_ChannelNo = 0;
        /// <summary>
        /// 车牌号（识别出来的车牌）
        /// </summary>
        private string m_CarNo = "";
        /// <summary>
        ///拍摄的画面保存路径
        /// </summary>
        private string m_CapturePictureSavePath = "";
        /// <summary>
        /// 检测车辆的时间
        /// </summary>
        private DateTime dtTime = Framework.Utility.ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);

        /// <summary>
        /// Starts at zero until the caller sets a position.
        /// </summary>
        private int _AVPosion = 0;

        /// <summary>
        /// False by default; when set to true, Logtype gives the kind of record with 0 for entry, 1
        /// for exit and 2 for payment.
        /// </summary>
        private bool _IsOfflingRecord = false;

        /// <summary>
        /// 车牌
        /// </summary>
        private string m_PICCarNO = "";
        #region 被识别得到的车牌信息
        /// <summary>
        /// 车牌停车计费信息
        /// </summary>
        DeviceRecordCharge deviceRecordCharge = new DeviceRecordCharge();
        /// <summary>
        /// Both timestamps come from DateTime.Now passed through convertToWDSDateTime when the
        /// object is built. CheckTime and DataArriveTime therefore start at creation time unless a
        /// caller sets them.
        /// </summary>
        private DateTime _DataArriveTime = Framework.Utility.ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
        /// <summary>
        /// 数据到达服务端时间
        /// </summary>
        public DateTime DataArriveTime
        {
            get { return _DataArriveTime; }
            set { _DataArriveTime = value; }
        }
        /// <summary>
        /// 设备编号
        /// </summary>
        [DataMember]
        public string MachineIP
        {
            get
            {
                return m_MachineIP;
            }
            set
            {
                m_MachineIP = value;
            }
        }
        /// <summary>
        /// 检测车辆事件触发时间
        /// </summary>
        [DataMember]
        public DateTime CheckTime
        {
            get { return dtTime; }
            set { dtTime = value; }
        }

        /// <summary>
        /// 离线时间记录
        /// </summary>
        [DataMember]
        public bool IsOfflingRecord
        {
            get { return _IsOfflingRecord; }
            set { _IsOfflingRecord = value; }
        }

        /// <summary>
        /// 通道号
        /// </summary>
        [DataMember]
        public int ChannelNo
        {
            get
            {
                return m_ChannelNo;
            }
            set
            {
                m_ChannelNo = value;
            }
        }

        /// <summary>
        /// 车辆位置
        /// </summary>
        [DataMember]
        public int AVPosion
        {
            get
            {
                return _AVPosion;
            }
            set
            {
                _AVPosion = value;
            }
        }

        /// <summary>
        /// 识别车牌号
        /// </summary>
        [DataMember]
        public string CarNo
        {
            get
            {
                return m_CarNo;
            }
            set
            {
                m_CarNo = value;
            }
        }

        /// <summary>
        /// 新能源车系统识别车牌(只有在双识别时使用)
        /// </summary>
        public string PICCarNO
        {
            // Holds the second plate read, which is used only in dual recognition next to CarNo.
            // Without DataMember it is not carried by data-contract serialization.
            get { return m_PICCarNO; }
            set { m_PICCarNO = value; }
        }

        /// <summary>
        /// 拍摄图片完整的保存路径
        /// </summary>
        [DataMember]
        public string CapturePictureSavePath
        {
            get
            {
                return m_CapturePictureSavePath;
            }
            set
            {
                m_CapturePictureSavePath = value;
            }
        }
        #endregion

        #region 扩展字段

        /// <summary>
        /// 返回到客户端的消息
        /// </summary>
        private string message = "";

        /// <summary>
        /// 返回到客户端的消息
        /// </summary>
        [DataMember]
        public string Message
        {
            // Starts as an empty string, so a result with no message set returns "" rather than
            // null.
            set { message = value; }
            get { return message; }
        }

        /// <summary>
        /// 停车通道 
        /// </summary>
        park_channel parkChannel = new park_channel();
        /// <summary>
        /// 停车通道
        /// </summary>
        public park_channel ParkChannel
        {
            // The setter accepts null, after which ParkChannel no longer returns the default
            // object created with the instance; the same holds for DeviceRecordCharge below.
            set { parkChannel = value; }
            get { return parkChannel; }
        }



        /// <summary>
        /// 车牌停车收费信息
        /// </summary>
        public DeviceRecordCharge DeviceRecordCharge
        {
            get { return deviceRecordCharge; }
            set { deviceRecordCharge = value; }
        }
        #endregion


        /// <summary>
        /// Leaves every field at its initializer: empty strings, a zero channel, new charge and
        /// channel objects, and timestamps taken at creation.
        /// </summary>
        public RecogniseResultInfo()
        {
        }

        /// <summary>
        /// 重载构造函数
        /// </summary>
        /// <param name="machineIP">设备编号</param>
        /// <param name="channelNo">通道号</param>
        /// <param name="carNo">车牌</param>
        /// <param name="capturePictureSavePath">拍摄车辆图片保存路径</param>
        public RecogniseResultInfo(string machineIP, int channelNo, string carNo, string capturePictureSavePath)
        {
            // Values are stored as given with no check, so passing null replaces the empty-string
            // defaults with null. Field initializers run before this body, so the timestamps,
            // charge and channel objects are still set.
            m_MachineIP = machineIP;
            m_ChannelNo = channelNo;
            m_CarNo = carNo;
            m_CapturePictureSavePath = capturePictureSavePath;
        }
    
        #region 识别结果的附加信息
        /// <summary>
        /// These auto-properties have no initializers. Strings start null, flags false and numbers
        /// zero, unlike the backing fields above that default to empty strings.
        /// </summary>
        public string Color { get; set; }
        public string AutoLogos { get; set; }
        public string VehicleType { get; set; }
        public string imageTimeStamp { get; set; }
        public bool bAlarmPlate { get; set; }
        public bool bFakePlate { get; set; }
        public bool IsEmptyCardnumber { get; set; }
        public bool IsFastAccess { get; set; }
        /// <summary>
        /// 脱机记录类型：0入场记录，1出场记录，2缴费记录
        /// </summary>
        public int Logtype { get; set; }
        /// <summary>
        /// 车牌在图片中的位置
        /// </summary>
        public int left { get; set; }
        /// <summary>
        /// left, right, top and bottom together give the plate's box in the picture. Nothing here
        /// checks that left is less than right or that top is less than bottom.
        /// </summary>
        public int right { get; set; }
        public int top { get; set; }
        public int bottom { get; set; }
        #endregion
    }
}
