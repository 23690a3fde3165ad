using System;
using System.Collections.Generic;
using ElsaFen.Common.Entities;
using ElsaFen.Common.Model.Enum;

namespace ElsaFen.MC.IBIZ
{
    /// <summary>
    /// 实时监控接口
    /// </summary>
    public interface IRealTimeWatch : Framework.IBIZBase.IBizBase
    {
        /// <summary>
        /// 获取卡片类型
        /// </summary>
        /// <returns>卡片类型</returns>
        List<int> GetParkStandardCardType(int ParkID);

        /// <summary>
        /// 获取区域和空闲车位信息
        /// </summary>
        /// <returns>空闲车位</returns>
        List<object> GetAreaFreePlaceInfo(int ParkID);


        /// <summary>
        /// 根据ID获取出车记录
        /// </summary>
        /// <param name="RecordID">ID</param>
        /// <returns>出车记录</returns>
        park_recordout GetByID(int RecordID);


        /// <summary>
        /// 获取进车记录
        /// </summary>
        /// <param name="ICNO">逻辑卡号</param>
        /// <param name="IDNO">卡片编号</param>
        /// <param name="DeviceInOutType">枚举</param>
        /// <returns>最近的进车记录</returns>
        park_recordin GetTCCarIn(int ParkID, string ICNO, string IDNO, enumDeviceEntryType DeviceInOutType);




        /// <summary>
        /// 获取进车记录
        /// </summary>
        /// <param name="CarNO">车牌</param>
        /// <param name="DeviceEntryType">出入口类型</param>
        /// <returns>最近的进车记录</returns>
        park_recordin GetTCCarIn(int ParkID, string CarNO, enumDeviceEntryType DeviceEntryType);


        /// <summary>
        /// InTime narrows the match to a particular entry when the same card has entered more than
        /// once.
        /// </summary>
        park_recordin GetTCCarInIC(int ParkID, string ICNO, string IDNO, DateTime InTime, enumDeviceEntryType DeviceInOutType);

        /// <summary>
        /// Searches entry records within a time range, for handling lost cards.
        /// </summary>
        List<park_recordin> GetTCCarInLost(int ParkID, DateTime StartTime, DateTime EndTime, string ICNO, string CarNO);

        park_recordin GetCarInByCarNO(int ParkID, string CarNO);

        /// <summary>
        /// 编辑充值次数
        /// </summary>
        /// <param name="RecordInfoTC">出车实例</param>
        /// <returns>是否成功</returns>
        int EditChargingInfo(park_parking_meter RecordInfoTC);

        /// <summary>
        /// 取消出场记录
        /// </summary>
        /// <param name="Info">出车实例</param>
        /// <returns>是否成功</returns>
        int CancelRecordOut(park_parking_meter Info);

        /// <summary>
        /// 车牌纠偏
        /// </summary>
        /// <param name="carNo"></param>
        /// <param name="InID"></param>
        /// <returns></returns>
        int EditRcdInCarNo(string carNo, int InID);

        /// <summary>
        /// Returns the affected row count, like the other edit methods here.
        /// </summary>
        int EditRecordIn(park_recordin RecordInfoTC);





        /// <summary>
        /// 判断该车是否已经进行了一次缴费操作
        /// </summary>
        /// <param name="IDNO">卡片内部编号</param>
        /// <returns>是否又一次缴费记录</returns>
        bool CheckCharged(string IDNO);


        /// <summary>
        /// 获取当前操作员的 收费金额
        /// </summary>
        /// <param name="WorkStationIP">工作站IP</param>
        /// <param name="UserID">操作员编号</param>
        /// <param name="StartWorkTime">操作员上班时间</param>
        /// <returns>收费金额</returns>
        decimal GetCurrentUserCharge4(string WorkStationIP, int UserID, DateTime StartWorkTime);

        /// <summary>
        /// 保存进车记录
        /// </summary>
        /// <param name="DeviceEntryType">出入口类型</param>
        /// <param name="Info">进车记录</param>
        /// <returns>影响行数</returns>
        int SaveIn(enumDeviceEntryType DeviceEntryType, park_recordin Info);

        /// <summary>
        /// 保存出车记录
        /// </summary>
        /// <param name="DeviceEntryType">出入口类型</param>
        /// <param name="Info">出车记录</param>
        /// <returns>影响行数</returns>
        int SaveOut(enumDeviceEntryType DeviceEntryType, park_recordout Info);

        /// <summary>
        /// 保存收费记录
        /// </summary>
        /// <param name="DeviceEntryType">出入口类型</param>
        /// <param name="Info">支付记录</param>
        /// <returns>影响行数</returns>
        int SaveCharge(enumDeviceEntryType DeviceEntryType, park_parking_meter Info);


        /// <summary>
        /// 通过CarNo检查该临时车是否manual_in(已入场)
        /// </summary>
        /// <param name="CarNo">通过车牌号检查入场</param>
        /// <returns>是否入场</returns>
        bool CheckCarHasInByCarNO(string CarNo);

        /// <summary>
        /// Checks by plate number whether a monthly card exists for the car.
        /// </summary>
        bool CheckMonthCardByCarNO(string CarNo);


        /// <summary>
        /// Checks a preset validity for a plate over the stay from InTime to OutTime.
        /// </summary>
        bool GetPreSetValid(string CarNo, DateTime InTime, DateTime OutTime);

        /// <summary>
        /// 添加优惠记录
        /// </summary>
        /// <param name="info">优惠记录</param>
        /// <returns>是否成功</returns>
        bool AddDiscountRecord(park_ticket_record info);

        /// <summary>
        /// Despite the name, the argument is a plate number, and several card records may match it.
        /// </summary>
        List<IssueManage> GetCardInfoByCardNO(string CarNO);
    }
}
