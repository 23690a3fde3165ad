using System;
using System.Linq;
using ElsaFen.Common.Entities;
using ElsaFen.Common.Model.Enum;
using ElsaFen.MC.BLL.DeviceRecord;
using ElsaFen.MC.BLL.IssueManage;
using Framework.Utility;

namespace ElsaFen.MC.BLL.DeviceManage
{
    using IssueManage = ElsaFen.Common.Entities.IssueManage;

    /// <summary>
    /// The entry-record and card calls that the lane processing makes on the DeviceRecord and
    /// IssueManage business classes beyond their own members.
    /// </summary>
    public static class BizRecordEx
    {
        /// <summary>
        /// 查找车辆在场的入场记录（入场时间不晚于Time）
        /// </summary>
        public static park_recordin GetTCCarIn(this RecordIn bizRecord, int ParkID, string CarNO, enumDeviceEntryType DeviceEntryType, DateTime Time, enumEventTypeTC EventType, bool MonthFlag)
        {
            return GetTCCarIn(bizRecord, ParkID, CarNO, DeviceEntryType, Time, "", EventType, MonthFlag);
        }

        /// <summary>
        /// 查找车辆在场的入场记录；ChannelIDs（逗号分隔的车道ID）不为空时只认这些车道的入场
        /// </summary>
        public static park_recordin GetTCCarIn(this RecordIn bizRecord, int ParkID, string CarNO, enumDeviceEntryType DeviceEntryType, DateTime Time, string ChannelIDs, enumEventTypeTC EventType, bool MonthFlag)
        {
            // A monthly card's plate is matched exactly; other plates may also match by accuracy.
            park_recordin recordIn = bizRecord.GetTCCarIn(ParkID, CarNO, DeviceEntryType, MonthFlag ? enumEventTypeTC.eventExitOnly : EventType);
            if (recordIn == null || recordIn.id <= 0 || recordIn.check_in_time > Time)
                return null;
            if (!string.IsNullOrEmpty(ChannelIDs) && !ChannelIDs.Split(',').Contains(recordIn.channel_in_id.ToString()))
                return null;
            return recordIn;
        }

        /// <summary>
        /// 保存扣费后的授权余额
        /// </summary>
        public static int Edit(this Issue issue, IssueManage Info, decimal Charge)
        {
            WriteException.PrintLog("Debt deduct:" + Charge + " balance:" + Info.debt);
            return issue.Edit(Info);
        }
    }
}
