/*
 * Coordinates this workstation's lane processing services. Start creates one IProcess per local
 * channel through the factory, relays each service's events through this class and stores the
 * service by channel id. Lane operations then look up the service or channel by id and do nothing
 * when it is unknown. Stop cancels and forgets every service and clears the recognisers. Most
 * IRealTimeWatch members pass calls through to the shared record, issue and charge business
 * objects and turn bool results into 1 or -1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ElsaFen.Common.Entities;
using ElsaFen.Common.Model;
using ElsaFen.Common.Model.Enum;
using ElsaFen.MC.BLL.ChargingStandard;
using ElsaFen.MC.BLL.DeviceMonitor;
using ElsaFen.MC.IBIZ;
using Framework.Utility;

namespace ElsaFen.MC.BLL.DeviceManage
{
    using IssueManage = ElsaFen.Common.Entities.IssueManage;

    /// <summary>
    /// 实时监控：本工作站每个车道一个处理服务，界面的开闸、收费、改牌等操作按车道转给它们
    /// </summary>
    public class RealTimeWatch : IRealTimeWatch
    {
        /// <summary>
        /// Each of these events is raised when any lane service raises the matching event.
        /// </summary>
        public event Action<enumRecordCallbackEvent, object, IssueManage, string> OnRecordCallback;
        public event Action<park_device, DeviceStatusInfo> OnSetStatusCallback;
        public event Action<int, object> OnAVCallback;
        public event Action<int, string> OnSetCarNOCallback;

        /// <summary>
        /// 车道ID → 处理服务
        /// </summary>
        private Dictionary<int, IProcess> processes = new Dictionary<int, IProcess>();
        /// <summary>
        /// Card download starts after every lane service is initialised and stops before any is
        /// cancelled.
        /// </summary>
        private DownloadCards downloadCards = new DownloadCards();
        private TicketRecordBLL bizTicket = new TicketRecordBLL();

        #region 启动/停止
        /// <summary>
        /// 为本工作站的每个车道创建并初始化处理服务，并启动车牌下发
        /// </summary>
        public void Start()
        {
            // Every channel in the local channel list gets its own service, chosen by the
            // channel's EntryName.
            foreach (park_channel channel in EnvironmentInfo.LocalInfo.list_park_channel)
            {
                IProcess process = TC.IBIZ.FactoryTC.CreateIProcess(channel.EntryName);
                // Each relay reads the outer event only when the service raises it, so handlers
                // attached to this class after Start still receive lane events.
                process.OnRecordCallback += (eventType, record, cardInfo, message) => { if (OnRecordCallback != null) OnRecordCallback(eventType, record, cardInfo, message); };
                process.OnSetStatusCallback += (device, status) => { if (OnSetStatusCallback != null) OnSetStatusCallback(device, status); };
                process.OnAVCallback += (avoption, obj) => { if (OnAVCallback != null) OnAVCallback(avoption, obj); };
                process.OnSetCarNOCallback += (avoption, carNO) => { if (OnSetCarNOCallback != null) OnSetCarNOCallback(avoption, carNO); };
                // This is an indexer assignment: if two channels share an id, the later service
                // replaces the earlier entry.
                processes[channel.id] = process;
                // The Init result is only logged; the service is already in the map whatever Init
                // reports.
                WriteException.PrintLog("RealTimeWatch init channel " + channel.name + ":" + process.Init(channel));
            }
            downloadCards.Start();
        }

        public void Stop()
        {
            // After Clear, every per-channel operation finds no service and does nothing until
            // Start runs again.
            downloadCards.Stop();
            foreach (IProcess process in processes.Values)
                process.Cancel();
            processes.Clear();
            TC.IBIZ.FactoryTC.ClearIrecognise();
        }
        #endregion

        #region 车道操作
        private park_channel getChannel(int ChannelID)
        {
            // Returns null for an id that is not in this workstation's channel list.
            return EnvironmentInfo.LocalInfo.list_park_channel.FirstOrDefault(v => v.id == ChannelID);
        }

        public void processSetThread(int ChannelID, object record, int type, IssueManage cardInfo)
        {
            IProcess process;
            // A call for an unknown channel is dropped silently.
            if (processes.TryGetValue(ChannelID, out process))
                process.processSetThread(record, type, cardInfo);
        }

        /// <summary>
        /// 人工开闸：由记录所选车道的处理服务处理
        /// </summary>
        public void ProcessOpenByHand(RecogniseResultInfo rec)
        {
            IProcess process;
            // Nothing happens when the record has no channel or its channel id has no service.
            if (rec.ParkChannel != null && processes.TryGetValue(rec.ParkChannel.id, out process))
                process.processOpenByHandBase(rec);
        }

        public void OpenGate(int ChannelID, enumCardTypeType CardType, int ChannelState)
        {
            park_channel channel = getChannel(ChannelID);
            // Needs a configured gate device. CardType and ChannelState are only logged, and the
            // gate is opened through the driver, not through the lane service.
            if (channel == null || channel.OpenGateDevice == null) return;
            WriteException.PrintLog(string.Format("Open gate by hand:{0} {1} {2}", channel.name, CardType, ChannelState));
            ToolFillDriver.openGate(channel.OpenGateDevice);
        }

        /// <summary>
        /// 收费播报；SoundFlag为false时只显示金额不播音
        /// </summary>
        public void SoundCharge(string CarNO, int ChannelID, double Charge, bool SoundFlag, string StayTime)
        {
            park_channel channel = getChannel(ChannelID);
            if (channel == null || channel.OpenGateDevice == null) return;
            // The screen always shows the plate and the amount, for example "5.00元" for a charge
            // of 5; voice is added only when SoundFlag is true.
            if (SoundFlag)
                ToolFillDriver.soundCharge4(channel.OpenGateDevice, Charge, CarNO, StayTime);
            ToolFillDriver.ScreenShow(channel.OpenGateDevice, CarNO, string.Format("{0}元", Charge.ToString("0.00")), false);
        }

        /// <summary>
        /// 客显：在工作站的客户显示屏串口上显示收费金额
        /// </summary>
        public void SetClientScreen(double Charge)
        {
            try
            {
                // The port number comes from the custom_display_port setting at 2400 baud; the
                // port is opened and closed on every call.
                using (System.IO.Ports.SerialPort port = new System.IO.Ports.SerialPort("COM" + EnvironmentInfo.LocalInfo.custom_display_port, 2400))
                {
                    port.Open();
                    // ESC s 2 lights the "total" lamp, ESC Q A shows the amount.
                    byte[] data = Encoding.ASCII.GetBytes("\u001bs2\u001bQA" + Charge.ToString("0.00") + "\r");
                    port.Write(data, 0, data.Length);
                }
            }
            catch (Exception ex)
            {
                // Port errors are logged and not rethrown.
                WriteException.PrintLog("SetClientScreen:" + ex.Message);
            }
        }

        /// <summary>
        /// 取消放行：删除本次出场及收费记录，车辆仍在场
        /// </summary>
        public void CancelOpenGate(park_parking_meter Info)
        {
            CancelRecordOut(Info);
        }

        /// <summary>
        /// 取消入场放行：删除本次入场记录
        /// </summary>
        public void CancelOpenGateRecordIn(park_recordin Info)
        {
            // Only a saved record (id above 0) is deleted; null or unsaved records are ignored.
            if (Info != null && Info.id > 0)
                Env.bizRecord.Delete(Info);
        }

        /// <summary>
        /// 保存本次收费所用的优惠小票
        /// </summary>
        public void AddDiscountData(park_parking_meter Info)
        {
            // A null ticket list saves nothing; each ticket is saved on its own and its result is
            // ignored.
            if (Info.Park_ticket_record == null) return;
            foreach (park_ticket_record ticket in Info.Park_ticket_record)
                AddDiscountRecord(ticket);
        }

        /// <summary>
        /// 保存收费结果，并结束该车的入场记录
        /// </summary>
        public int EditChargingInfo(park_parking_meter RecordInfoTC)
        {
            // CheckCharged looks for exactly this OrderState value of 1.
            RecordInfoTC.OrderState = 1;
            // If the charge update fails, the entry record is left untouched; if the entry update
            // fails, the charge stays saved. Both cases return -1.
            if (!Env.bizRecordOut.UpdateRecordMeter(RecordInfoTC))
                return -1;
            if (RecordInfoTC.Park_recordin != null && RecordInfoTC.Park_recordin.id > 0)
            {
                // Status 0 and HasMarch true are set only on a linked entry record that has been
                // saved (id above 0).
                RecordInfoTC.Park_recordin.status = 0;
                RecordInfoTC.Park_recordin.HasMarch = true;
                if (!Env.bizRecord.Update(RecordInfoTC.Park_recordin))
                    return -1;
            }
            return 1;
        }
        #endregion

        #region IRealTimeWatch
        public List<int> GetParkStandardCardType(int ParkID)
        {
            // ParkID is not used. The result is the distinct car type ids over all charging
            // standards, so standards for types 1, 1 and 2 give [1, 2].
            return Env.bizChargeStand.GetAll().Where(v => v.ParkCarType != null).Select(v => v.ParkCarType.id).Distinct().ToList();
        }

        public List<object> GetAreaFreePlaceInfo(int ParkID)
        {
            return Env.bizRecord.GetAreaFreePlaceInfo(ParkID);
        }

        public park_recordout GetByID(int RecordID)
        {
            return new Framework.DBAccess.BaseDAL<park_recordout>().GetEntity(RecordID);
        }

        public park_recordin GetTCCarIn(int ParkID, string ICNO, string IDNO, enumDeviceEntryType DeviceInOutType)
        {
            // ICNO is preferred; IDNO is used only when ICNO is null or empty.
            return GetTCCarIn(ParkID, string.IsNullOrEmpty(ICNO) ? IDNO : ICNO, DeviceInOutType);
        }

        public park_recordin GetTCCarIn(int ParkID, string CarNO, enumDeviceEntryType DeviceEntryType)
        {
            return Env.bizRecord.GetTCCarIn(ParkID, CarNO, DeviceEntryType);
        }

        public park_recordin GetTCCarInIC(int ParkID, string ICNO, string IDNO, DateTime InTime, enumDeviceEntryType DeviceInOutType)
        {
            return Env.bizRecord.GetTCCarIn(ParkID, string.IsNullOrEmpty(ICNO) ? IDNO : ICNO, DeviceInOutType, InTime, enumEventTypeTC.Normal, false);
        }

        public List<park_recordin> GetTCCarInLost(int ParkID, DateTime StartTime, DateTime EndTime, string ICNO, string CarNO)
        {
            // Here CarNO takes priority over ICNO, the reverse of the other lookups; both bounds
            // of the time range are inclusive.
            return Env.bizRecord.GetTCCarIn(ParkID, string.IsNullOrEmpty(CarNO) ? ICNO : CarNO).FindAll(v => v.check_in_time >= StartTime && v.check_in_time <= EndTime);
        }

        public park_recordin GetCarInByCarNO(int ParkID, string CarNO)
        {
            return Env.bizRecord.GetTCCarIn(ParkID, CarNO, enumDeviceEntryType.In);
        }

        public int CancelRecordOut(park_parking_meter Info)
        {
            // The bool result maps to 1 or -1, as in the save methods below.
            return Env.bizRecordOut.CancelOpenGate(Info) ? 1 : -1;
        }

        public int EditRcdInCarNo(string carNo, int InID)
        {
            park_recordin recordIn = Env.bizRecord.GetByID(InID);
            // Returns -1 when the entry record is not found; otherwise only the plate changes and
            // Edit's result is returned.
            if (recordIn == null) return -1;
            recordIn.car_number = carNo;
            return Env.bizRecord.Edit(recordIn);
        }

        public int EditRecordIn(park_recordin RecordInfoTC)
        {
            return Env.bizRecord.Edit(RecordInfoTC);
        }

        public bool CheckCharged(string IDNO)
        {
            // IDNO is matched as the out-trade serial; the result is true only if one of its
            // charge rows has OrderState 1, as set by EditChargingInfo.
            return Env.bizRecordOut.GetParkRecordChargeByOutTradeSerial(IDNO).Any(v => v.OrderState == 1);
        }

        public decimal GetCurrentUserCharge4(string WorkStationIP, int UserID, DateTime StartWorkTime)
        {
            // Only UserID is passed on; WorkStationIP and StartWorkTime do not affect the result.
            return Env.bizRecordOut.GetUserCharge4(UserID);
        }

        public int SaveIn(enumDeviceEntryType DeviceEntryType, park_recordin Info)
        {
            // DeviceEntryType is not used by these save methods.
            return Env.bizRecord.Update(Info) ? 1 : -1;
        }

        public int SaveOut(enumDeviceEntryType DeviceEntryType, park_recordout Info)
        {
            return Env.bizRecordOut.UpdateRecordOut(Info) ? 1 : -1;
        }

        public int SaveCharge(enumDeviceEntryType DeviceEntryType, park_parking_meter Info)
        {
            return Env.bizRecordOut.UpdateRecordMeter(Info) ? 1 : -1;
        }

        public bool CheckCarHasInByCarNO(string CarNo)
        {
            return Env.bizRecord.Person_HasCarInPark(CarNo);
        }

        public bool CheckMonthCardByCarNO(string CarNo)
        {
            IssueManage cardInfo = Env.IssueManage.GetByCarNO(CarNo);
            // A plate counts only if it has a saved card whose car type has type 1.
            return cardInfo != null && cardInfo.id > 0 && cardInfo.park_car_type != null && cardInfo.park_car_type.type == 1;
        }

        public bool GetPreSetValid(string CarNo, DateTime InTime, DateTime OutTime)
        {
            IssueManage cardInfo = Env.IssueManage.GetByCarNO(CarNo);
            // Both bounds are inclusive, and the card's window must cover the whole stay; an exit
            // after end_time gives false.
            return cardInfo != null && cardInfo.id > 0 && cardInfo.strat_time <= InTime && cardInfo.end_time >= OutTime;
        }

        public bool AddDiscountRecord(park_ticket_record info)
        {
            return bizTicket.Update(info);
        }

        public List<IssueManage> GetCardInfoByCardNO(string CarNO)
        {
            return Env.IssueManage.GetByFilter(CarNO);
        }
        #endregion
    }
}
