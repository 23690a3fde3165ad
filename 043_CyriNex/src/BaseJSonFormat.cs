/*
 * Declares plain serializable data classes for the payloads that a parking system exchanges:
 * charging and release records, discounts, space counts, shift login and paging queries, images,
 * screen and gate commands, replies, settings, release reasons, devices, car types and login data.
 * No class has logic except DutyPagingJSon.Clone. The classes nest: ReceiveSettingMessageJSon
 * holds lists of ReleaseReasonJSon and ResultDeviceJSon, and each ResultDeviceJSon holds a list of
 * DeviceJSon, with every list starting empty rather than null. Nearly every field carries
 * XmlIgnore, Browsable(false) and DataMember(IsRequired = false), and starts at an empty string,
 * zero, false or a default enum value; DeviceJSon.fromTime is the only string field left null.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml.Serialization;
using Model;
using System.Runtime.Serialization;

namespace CyriNex
{
    #region  免费保留时间json数据格式模板
    /// <summary>
    /// Flat record of one charge or release event, with no nested objects. Its flags are typed
    /// differently: discount, manual and dialog are bool, while isFree and isReplacement are short,
    /// so code that reads them must test short values against 0 rather than true. amountReceiveble
    /// and amountReceivable are two separate fields with their own values and serialized names.
    /// Neither one is derived from the other, so a caller that sets only one leaves the other at 0.
    /// The event and operator texts sit in _event and _operator because event and operator are C#
    /// keywords and can't be used bare as field names.
    /// </summary>
    [Serializable]
    public class FreeMinutesJSon
    {
        /// <summary>
        /// 传入的车场通道编号
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String parkChannelId = "";
        /// <summary>
        /// 传入的车牌
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String license = "";
        /// <summary>
        /// 传入的车类型Id
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String carTypeId = "";
        /// <summary>
        /// 传入的车类型描述
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String carTypeName = "";
        /// <summary>
        /// 传入的入场时间（大于0才保存）
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public long recordinTime = 0;
        /// <summary>
        /// 传入的出场时间（大于0才保存）
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public long recordoutTime = 0;
        /// <summary>
        /// 传入的授权记录Id
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String authorizeId = "";
        /// <summary>
        /// 传入的折扣金额
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public double amountDiscount = 0;
        /// <summary>
        /// 传入的事件描述
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String _event = "";
        /// <summary>
        /// 传入的应收金额
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public double amountReceiveble = 0;
        /// <summary>
        /// 传入的应收记录的状态 "作废" "已缴费" "未缴费" 
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String state = "";
        /// <summary>
        /// 传入的收费员编号
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String parkingMeterId = "";
        /// <summary>
        /// 传入的应收金额
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public double amountReceivable = 0;
        /// <summary>
        /// 传入的剩余时间（单位：分钟）
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public long lastTime = 0;
        /// <summary>
        /// 传入的已付金额
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public double haveFees = 0;
        /// <summary>
        /// 传入的缴费方式
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public short payMethod = 0;
        /// <summary>
        /// 传入的是否有优惠
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public bool discount = false;
        /// <summary>
        /// 传入的是否免费放行
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public short isFree = 0;
        /// <summary>
        /// 传入的是否补收
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public short isReplacement = 0;
        /// <summary>
        /// 传入的是否人工放行
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public bool manual = false;
        /// <summary>
        /// Has no summary, unlike manual just above. It defaults to false, so a sender that never
        /// sets it reports false.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public bool dialog = false;
        /// <summary>
        /// 传入的放行原因描述
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String msgType = "";
        /// <summary>
        /// 传入的放行原因Id
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String releaseReasonId = "";
        /// <summary>
        /// 传入的图片地址
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String photoPath = "";
        /// <summary>
        /// 传入的IP信息
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String pavilioIP = "";
        /// <summary>
        /// 传入的IP信息
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String ipAddress = "";
        /// <summary>
        /// 传入的场库名称
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String pavilioName = "";
        /// <summary>
        /// 传入的车场通道名称
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String areaName = "";
        /// <summary>
        /// 收费员名
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String _operator = "";
        /// <summary>
        /// Parking time is held as text. The entry and exit times above are long numbers, so
        /// nothing here converts between the two forms or keeps them in step.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String parkingTime = "";
    }
    #endregion
    #region  优惠信息json数据格式模板
    /// <summary>
    /// Holds four string fields, all defaulting to empty, so an empty discountId can't be told
    /// apart from a discount that was never filled in.
    /// </summary>
    [Serializable]
    public class DiscountJSon
    {
        /// <summary>
        /// 传入的优惠卷名字
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String discountName = "";
        /// <summary>
        /// 传入的优惠卷的Id
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String discountId = "";
        /// <summary>
        /// 传入的优惠卷类型
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String discountType = "";
        /// <summary>
        /// 传入的返回的信息
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String content = "";
    }
    #endregion
    #region  车场获取车位json数据格式模板
    /// <summary>
    /// Holds an area key and a lot-check value, both as strings. The counts for an area live in
    /// ParkingLotAreaJSon instead.
    /// </summary>
    [Serializable]
    public class ParkingLotJSon
    {
        /// <summary>
        /// Has no summary. It defaults to an empty string rather than null.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String areaId = "";
        /// <summary>
        /// 传入停车场判断区域
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String parkLot = "";
    }
    /// <summary>
    /// Holds space counts for one area as ints. Both start at 0, so a reply whose remaining count
    /// is really 0 looks the same as a reply that never set the field. The name parkingLot is
    /// similar to ParkingLotJSon.parkLot, but it is an int here, not a string.
    /// </summary>
    [Serializable]
    public class ParkingLotAreaJSon
    {
        /// <summary>
        /// 传入停车场列表
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String parkingAreaId = "";
        /// <summary>
        /// 传入车位总数
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public int count = 0;
        /// <summary>
        /// 传入剩余车位数
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public int parkingLot = 0;
    }
    #endregion
    #region  交接班管理json数据格式模板
    #region  交接班登陆模式
    /// <summary>
    /// Holds the shift record id, plate, car type and time range. sTime and eTime are plain
    /// strings, so this class neither parses nor checks their format or order.
    /// </summary>
    [Serializable]
    public class DutyJSon
    {
        /// <summary>
        /// 传入当班记录Id
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String dutyId = "";
        /// <summary>
        /// 传入车牌号码
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String carNumber = "";
        /// <summary>
        /// 传入车类型
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String carTypeId = "";
        /// <summary>
        /// 传入开始时间
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String sTime = "";
        /// <summary>
        /// 传入截止时间
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String eTime = "";
    }
    #endregion
    #region  交接班查询模式
    /// <summary>
    /// Has the same five fields as DutyJSon, plus page and size for paging. size starts at 20 and
    /// page at 0, so a fresh instance asks for page 0 with 20 rows unless the caller changes them.
    /// </summary>
    [Serializable]
    public class DutyPagingJSon
    {
        /// <summary>
        /// 传入当班记录Id
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String dutyId = "";
        /// <summary>
        /// 传入车牌号码
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String carNumber = "";
        /// <summary>
        /// 传入车类型
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String carTypeId = "";
        /// <summary>
        /// 传入开始时间
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String sTime = "";
        /// <summary>
        /// 传入截止时间
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String eTime = "";
        /// <summary>
        /// 传入页数
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public int page = 0;
        /// <summary>
        /// 传入条数
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public int size = 20;


        /// <summary>
        /// Builds a new instance and copies all seven fields across one by one. Every field is a
        /// string or an int, so the copy can be changed, for example by setting page from 0 to 1,
        /// without touching the original. Any field added to this class must also be added here, or
        /// the copy will silently keep that field's default.
        /// </summary>
        public DutyPagingJSon Clone() {
            // A fresh instance first takes the class defaults (page 0, size 20), and each
            // assignment below then overwrites one of them.
            DutyPagingJSon serializableClass = new DutyPagingJSon();
            serializableClass.dutyId = this.dutyId;
            serializableClass.carNumber = this.carNumber;
            serializableClass.carTypeId = this.carTypeId;
            serializableClass.sTime = this.sTime;
            serializableClass.eTime = this.eTime;
            // Copying page and size keeps the paging window. Without these two lines the clone
            // would fall back to page 0 and size 20.
            serializableClass.page = this.page;
            serializableClass.size = this.size;
            // Returns the new object, never this, so callers always get a separate instance.
            return serializableClass;
        }
    }
    #endregion
    #region  交接班修改密码
    /// <summary>
    /// Pairs a shift record id with a new password value. Both are plain strings, and no length or
    /// format rule is enforced here.
    /// </summary>
    [Serializable]
    public class EditPasswordJSon
    {
        /// <summary>
        /// 传入当班记录Id
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String dutyId = "";
        /// <summary>
        /// The field name is spelled passWrod. Any serializer that uses member names will write and
        /// expect that exact key, so renaming the field changes the payload.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String passWrod = "";
    }
    #endregion
    #endregion
    #region  获取图片信息JSON模板
    /// <summary>
    /// Carries an image as Base64 text, along with msgId and msg strings. No decoding or size check
    /// happens in this class.
    /// </summary>
    [Serializable]
    public class GetImageInfoJSon
    {
        /// <summary>
        /// 此字段传过来的时 预览图片的绝对地址，针对本地预览图片有用，
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String msgId = "";
        /// <summary>
        /// 传入图片的Base64字符串
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String imageBase64 = "";

        /// <summary>
        /// Has no summary. It is a free-text string that defaults to empty.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String msg = "";
    }
    /// <summary>
    /// Holds image data and an accompanying message, both as strings that start empty.
    /// </summary>
    [Serializable]
    public class ImageInfoJSon
    {
        /// <summary>
        /// Image payload stored as a string. Whatever encoding it uses is decided outside this
        /// class.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String photoData = "";
        /// <summary>
        /// Text that goes with photoData. It defaults to empty, so a missing message reads as "".
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String photoDataMsg = "";
    }
    #endregion
    #region  发送微信信息json数据格式模板
    /// <summary>
    /// Holds only a plate number and a collector id, both strings defaulting to empty.
    /// </summary>
    [Serializable]
    public class SendWeixinJSon
    {
        /// <summary>
        /// 获取微信推送消息要用到的车牌号码
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String carNumber = "";
        /// <summary>
        /// 传入的收费员编号
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String parkingMeterId = "";
    }
    #endregion
    #region   同步时间格式JSON
    /// <summary>
    /// Holds a device IP and a long dateTime value. deviceIp has no attributes at all, so, unlike
    /// dateTime and the fields of the other classes, XmlSerializer writes it and designers show it.
    /// The classes declared between here and ReleaseReasonJSon cover screen commands (an
    /// E_ScreenCommand defaulting to None), lane and gate content held as object or string, the
    /// reply envelope ReturnJSon, and the two settings messages.
    /// </summary>
    [Serializable]
    public class SynchronizationTimeJSon
    {
        /// <summary>
        /// 传入要同步时间的ip地址
        /// </summary>
        public string deviceIp = "";
        /// <summary>
        /// 传入同步时间是应该以什么为标准，1为以客户端时间 0为以服务器时间
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public long dateTime = 0;
    }
    #endregion
    #region   设置LED Screen 字幕信息JSON格式
    /// <summary>
    /// 设置LED Screen 字幕   开机界面正常显示  延时操作等信息   启动开关操作
    /// </summary>
    [Serializable]
    public class DownLoadInSoundViewInfoJSon
    {
        /// <summary>
        /// 操作的IP地址。设备IP地址
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String devIP = "";
        /// <summary>
        /// 传入的操作命令
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public E_ScreenCommand opType = E_ScreenCommand.None;
        /// <summary>
        /// 传入的json命令
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public object content = "Json数据base64";
    }
    #endregion
    #region  设置市区三路车道信息JSON格式
    /// <summary>
    /// 升级市区三路车道信息
    /// </summary>
    [Serializable]
    public class DownLoadInPartInfoJSon
    {
        /// <summary>
        /// 传入的操作类型
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String msgType = "";
        /// <summary>
        /// 传入的具体操作Json数据
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public object msgContent = "Json数据";
    }
    #endregion
    #region  设置部分开闸方案JSoN格式
    /// <summary>
    /// 下发开闸方案数据格式
    /// </summary>
    [Serializable]
    public class DownLoadInOpenDoorInfoJSon
    {
        /// <summary>
        /// 操作的IP地址。设备IP地址
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String devIP = "";
        /// <summary>
        /// 传入的开闸方案信息
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String openContent = "Json数据";
    }
    #endregion
    #region  返回JSON格式
    /// <summary>
    /// 上发数据模板
    /// </summary>
    [Serializable]
    public class ReturnJSon
    {
        /// <summary>
        /// 传入的版本号
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String ver = "";

        /// <summary>
        /// 传入的密钥
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String key = "";

        /// <summary>
        /// 传入的短信身份
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String sID = "";

        /// <summary>
        /// 传入的消息队列
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String ret = "";

        /// <summary>
        /// 传入的消息
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String msgId = "";

        /// <summary>
        /// 传入的错误信息
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String data = "";

    }
    #endregion
    #region  接收设置命令 数据格式
    /// <summary>
    /// 接收设置命令模板
    /// </summary>
    [Serializable]
    public class ReceiveSettingMessageJSon
    {
        /// <summary>
        /// 当前消息类型
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String opType = "";

        /// <summary>
        /// 车场名称
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String pavilioName = "";
        /// <summary>
        /// 车场编号
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String pavilioId = "";
        /// <summary>
        /// 临时车是否放行
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String tempCarFree = "";
        /// <summary>
        /// 补收状态
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String replacement = "";
        /// <summary>
        /// 人工放行
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String manualRelease = "";
        /// <summary>
        /// 车场区域编号
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String parkingAreaId = "";
        /// <summary>
        /// 车场区域名称
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String parkingAreaName = "";
        /// <summary>
        /// 停车场总停车位数
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public int parkingAreaLot = 0;
        /// <summary>
        /// 操作消息
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String opMsg = "";
        /// <summary>
        /// 放行原因集合
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public List<ReleaseReasonJSon> releaseReason = new List<ReleaseReasonJSon>();
        /// <summary>
        /// 停车场通道信息
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public List<ResultDeviceJSon> parkingChannel = new List<ResultDeviceJSon>();

    }
    #endregion
    #region  接收配置管理命令格式
    /// <summary>
    /// 接收配置管理命令模板
    /// </summary>
    [Serializable]
    public class ReceiveSettingManageJSon
    {
        /// <summary>
        /// 当前消息类型
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String opType = "";

        /// <summary>
        /// 车场名称
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String pavilioName = "";
        /// <summary>
        /// 车场编号
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String pavilioId = "";
        /// <summary>
        /// 临时车是否放行
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String tempCarFree = "";
        /// <summary>
        /// 补收状态
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String replacement = "";
        /// <summary>
        /// 人工放行
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String manualRelease = "";
        /// <summary>
        /// 车场区域编号
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String parkingAreaId = "";
        /// <summary>
        /// 车场区域名称
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String parkingAreaName = "";

    }
    #endregion
    #region  接收终端设备放行原因数据格式模板
    /// <summary>
    /// 接收终端设备放行原因数据格式模板
    /// </summary>
    [Serializable]
    public class ReleaseReasonJSon
    {
        /// <summary>
        /// Id of one release reason. ReceiveSettingMessageJSon.releaseReason holds a list of these
        /// objects.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String id = "";
        /// <summary>
        /// Text value of the release reason. Like id, it starts as an empty string, never null.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String value = "";
    }
    #endregion
    #region  添加修改放行原因模板
    /// <summary>
    /// 添加修改放行原因数据格式模板
    /// </summary>
    [Serializable]
    public class ReleaseReasonManageJSon
    {
        /// <summary>
        /// Operation kind for adding or editing a release reason. Apart from this field, the class
        /// has the same id and value fields as ReleaseReasonJSon.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String opType = "";
        /// <summary>
        /// Id of the reason being managed. An empty string is the default, so whether it means a
        /// new reason is up to the receiving code.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String id = "";
        /// <summary>
        /// Text of the reason. It defaults to empty.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String value = "";
    }
    #endregion
    #region  添加编辑设备JSON模板
    /// <summary>
    /// 添加编辑设备数据格式模板
    /// </summary>
    [Serializable]
    public class DeviceEditJSon
    {
        /// <summary>
        /// Device id as a string that defaults to empty.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String id = "";
        /// <summary>
        /// Device IP kept as plain text. It is not parsed or checked here.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String ip = "";
        /// <summary>
        /// Display name of the device.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String deviceName = "";
        /// <summary>
        /// Login name used for the device.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String userName = "";
        /// <summary>
        /// Device password kept as plain text in a string field.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String passWord = "";
        /// <summary>
        /// Display type as a string here. DeviceJSon.displayType is an int, so moving the value
        /// between the two classes needs a parse or conversion.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String displayType = "";

        /// <summary>
        /// Port as ushort, limited to 0 to 65535. DeviceJSon.port is an int, so copying from there
        /// into here needs an explicit cast, and values outside that range won't fit.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public ushort port = 0;

        /// <summary>
        /// Plate-reader device type as ushort, defaulting to 0.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public ushort lprDeviceType = 0;

        /// <summary>
        /// Starts at 0. It is a ushort, not a bool, so any nonzero value counts as set only if the
        /// reader tests it that way.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public ushort UseP2PConn = 0;

        /// <summary>
        /// 设备UID
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String DevUd = "";
    }
    #endregion
    #region  添加编辑设备返回JSON模板
    /// <summary>
    ///  添加编辑设备返回数据格式模板
    /// </summary>
    [Serializable]
    public class ResultDeviceJSon
    {
        /// <summary>
        /// Status code as an int starting at 0. A reply that never sets it can't be told apart from
        /// a real status of 0.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public int status = 0;

        /// <summary>
        /// Channel id. DeviceJSon has its own channelId, which may or may not match this value,
        /// since nothing here links the two.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String channelId = "";

        /// <summary>
        /// Display name of the channel.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String channelName = "";

        /// <summary>
        /// Entry limit mode as a short, defaulting to 0.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public short limitInMode = 0;
        /// <summary>
        /// Operation kind carried alongside the channel data.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public String opType = "";

        /// <summary>
        /// Starts as an empty list, so code can add to it or loop over it on a fresh instance
        /// without a null check. Each DeviceJSon in it describes one device on the channel.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public List<DeviceJSon> devices = new List<DeviceJSon>();
    }
    #endregion
    #region  添加编辑设备设备信息模板
    /// <summary>
    ///  添加编辑设备设备信息模板
    /// </summary>
    [Serializable]
    public class DeviceJSon
    {
        /// <summary>
        /// Device id as a string.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public string deviceId = "";

        /// <summary>
        /// Device IP kept as plain text.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public string deviceIp = "";

        /// <summary>
        /// Login name for the device.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public string userName = "";

        /// <summary>
        /// Device password kept in a plain string field.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public string passWord = "";

        /// <summary>
        /// Has no summary. It is a free string defaulting to empty.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public string avoption = "";

        /// <summary>
        /// Priorities kept as one string. Nothing here splits or orders its contents.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public string priorities = "";
        /// <summary>
        /// Id of the channel that the device belongs to.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public string channelId = "";

        /// <summary>
        /// Port as an int, wider than the ushort in DeviceEditJSon.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public int port = 0;

        /// <summary>
        /// Has no initializer, so it starts at 0, the ushort default.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public ushort lprDeviceType;

        /// <summary>
        /// Has no initializer, so it starts at 0.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public ushort UseP2PConn;

        /// <summary>
        /// Display type as an int defaulting to 0. The string form lives in DeviceEditJSon.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public int displayType = 0;
        /// <summary>
        /// uint, so it holds 0 to 4294967295 and can never be negative. It starts at 0.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public uint maxLogId = 0;
        /// <summary>
        /// The only string field in this file without an initializer, so it starts as null rather
        /// than "". Code that reads it must allow for null.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public string fromTime;
        /// <summary>
        /// Named DevUid here but DevUd in DeviceEditJSon, so mapping fields by member name won't
        /// pair the two.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public string DevUid = "";
    }
    #endregion
    #region  车类型信息数据格式模板
    /// <summary>
    /// 车类型信息数据格式模板
    /// </summary>
    [Serializable]
    public class CarTypeInfoJSon
    {
        /// <summary>
        /// 操作类型
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public string opType = "";
        /// <summary>
        /// 车类型名称
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public string carTypeName = "";
        /// <summary>
        /// 车类型Id
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public string carTypeId = "";
    }
    #endregion
    #region  登陆车管场 Json
    /// <summary>
    ///  登陆车管场统一账号数据格式模板
    /// </summary>
    [Serializable]
    public class WatchhouseUploadJSon
    {
        /// <summary>
        /// 传入的登陆账号
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public string code = "";
        /// <summary>
        /// 传入的登陆密码
        /// </summary>
        [XmlIgnore, Browsable(false)]
        [DataMember(IsRequired = false)]
        public string mac = "";
    }

    /// <summary>
    ///  登陆车管场统一账号重发数据格式模板
    /// </summary>
    [Serializable]
    public class WatchhouseLoginInfoJSon
    {
        /// <summary>
        /// Unlike the other classes, none of these fields has attributes, so XmlSerializer writes
        /// them all and designers show them. userName starts as an empty string.
        /// </summary>
        public string userName = "";
        /// <summary>
        /// Password for the retried login, kept as plain text.
        /// </summary>
        public string passWord = "";
        /// <summary>
        /// Same name as WatchhouseUploadJSon.code, so a value copied by name fills this field.
        /// </summary>
        public string code = "";
        /// <summary>
        /// Same name as WatchhouseUploadJSon.mac.
        /// </summary>
        public string mac = "";
        /// <summary>
        /// The area id is the only field here that WatchhouseUploadJSon lacks besides userName and
        /// passWord. It defaults to empty.
        /// </summary>
        public string parkingAreaId = "";
    }
    #endregion
}
