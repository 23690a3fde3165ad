/*
 * Drives the exit window for a temporary car. It holds one parking record and card, raises events
 * so the view can bind car types, shops, discount policies and tickets, and recalculates the
 * charge whenever the car type or the ticket list changes. Init should run after the view has
 * subscribed, because it raises the first binding events. Every exit ends in process, through
 * NormalOut, FreeOut or Cancel. process closes the window, saves or cancels the charge through
 * RealTimeWatch, opens the gate where allowed and may print a receipt. recordInfo is reassigned
 * with each recalculation, and listTicket is kept index-aligned with
 * recordInfo.Park_ticket_record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElsaFen.MC.BLL.ChargingStandard;
using ElsaFen.MC.BLL.SystemSetting;
using ElsaFen.MC.BLL.DeviceManage;
using ElsaFen.Common.Entities;
using Framework.Delegate;
using Framework.Utility;
using ElsaFen.Common.Utility;
using Framework.Language;
using ElsaFen.Common.Model.Enum;

namespace ElsaFen.MC.Controlor.DeviceManage
{
    /// <summary>
    /// One instance serves one exiting record. Every event is null-checked before it is raised, so
    /// the view may subscribe to any subset of them.
    /// </summary>
    public class OpenGateTempCard
    {
        /// <summary>
        /// 检测折扣券窗口可用性
        /// </summary>
        public event BindModelHandler<bool> OnSetUseDiscountTicket;
        /// <summary>
        /// 返回关闭窗口的对象
        /// </summary>
        public event NoParamsHandler OnClose;
        /// <summary>
        /// 设置车辆信息
        /// </summary>
        public event TwoParamsHandler<park_parking_meter, IssueManage> OnSetRecordInfo;
        /// <summary>
        /// 设置免费按钮是否可用
        /// </summary>
        public event BindModelHandler<bool> OnSetFree;
        /// <summary>
        /// 绑定折扣
        /// </summary>
        public event BindDataSourceHandler<DiscountPolicy> OnBindDiscountPolicy;
        /// <summary>
        /// 绑定商户
        /// </summary>
        public event BindDataSourceHandler<park_shop> OnBindStore;
        /// <summary>
        /// 绑定折扣券
        /// </summary>
        public event BindDataSourceHandler<park_ticket_record> OnSetDiscountTicket;
        /// <summary>
        /// 显示错误信息
        /// </summary>
        public event BindModelHandler<string> OnSetErrorMessage;
        /// <summary>
        /// 设置控件状态
        /// </summary>
        public event BindModelHandler<bool> OnSetControlEnabled;
        /// <summary>
        /// 设置消息
        /// </summary>
        public event BindModelHandler<string> OnSetTxtValue;
        /// <summary>
        /// 绑定车辆类型
        /// </summary>
        public event BindDataSourceHandler<park_car_type> OnBindCarType;
        ElsaFen.MC.BLL.ChargingStandard.DiscountPolicyBLL bizDiscount = new DiscountPolicyBLL();
        ElsaFen.MC.BLL.ChargingStandard.DiscountShopBLL bizStore = new DiscountShopBLL();
        CardTypeBLL bizCarType = new CardTypeBLL();
        /// <summary>
        /// Shared with the view through OnSetRecordInfo; getReChargeInfo replaces its park_car_type
        /// with the record's copied car type.
        /// </summary>
        IssueManage cardInfo = null;
        park_parking_meter recordInfo = null;
        /// <summary>
        /// Mirrors recordInfo.Park_ticket_record entry for entry, so the same index refers to the
        /// same ticket in both lists.
        /// </summary>
        List<park_ticket_record> listTicket = new List<park_ticket_record>();
        List<DiscountPolicy> lstDiscountPolicy = new List<DiscountPolicy>();
        List<park_car_type> lstCarType = new List<park_car_type>();
        List<park_shop> lstStore = new List<park_shop>();
        /// <summary>
        /// Starts at the record's check-in time. For soft-register exits it is moved to the day
        /// after the card's end_time when check-in came earlier.
        /// </summary>
        DateTime inTime;
        RealTimeWatch realTimeWatchTC;

        /// <summary>
        /// Supplies the localized texts used for error messages and receipt labels.
        /// </summary>
        protected ResourcesManagement crm = Language.GetLanguageRes();

        public OpenGateTempCard(RealTimeWatch RealTimeWatchTC, park_parking_meter DeviceRecordInfo, IssueManage CardInfo)
        {
            realTimeWatchTC = RealTimeWatchTC;
            recordInfo = DeviceRecordInfo;
            cardInfo = CardInfo;
            // The constructor reads Park_recordin.check_in_time, so both the record and its entry
            // part must be non-null.
            inTime = recordInfo.Park_recordin.check_in_time;
        }

        /// <summary>
        /// 新增折扣券
        /// </summary>
        /// <param name="TicketNO"></param>
        /// <param name="DiscountRecordInfo"></param>
        void processAddTicket(string TicketNO, park_ticket_record DiscountRecordInfo)
        {
            foreach (park_ticket_record ticketInfo in recordInfo.Park_ticket_record)
            {
                // A ticket whose policy name matches one already on the record is dropped without
                // any message.
                if (ticketInfo.DiscountPolicy.name == DiscountRecordInfo.DiscountPolicy.name) return;
            }

            // Once the record carries any ticket, nothing more is added. This path therefore puts
            // at most one ticket on a record.
            if (recordInfo.Park_ticket_record.Count > 0)
            {
            }
            else
            {
                recordInfo.Park_ticket_record.Add(DiscountRecordInfo);
                int carType = recordInfo.car_type;
                // For soft-register exits, car_type is stored as the type id plus 4 (see
                // getReChargeInfo). Subtracting 4 recovers the base id, for example 6 back to 2.
                if (recordInfo.Park_recordout.enumEventType == enumEventTypeTC.enumEventTypeStandardSoftRegister)
                {
                    carType -= 4;
                    // If the card ends on day D and the car checked in before D+1, inTime becomes
                    // D+1.
                    if (recordInfo.Park_recordin.check_in_time < cardInfo.end_time.AddDays(1))
                    {
                        inTime = cardInfo.end_time.AddDays(1);
                    }
                }            
                // Recalculates with the new ticket already on the record, so the returned amounts
                // include its discount.
                recordInfo = GetChargeInfo(recordInfo, carType);
                listTicket.Add(DiscountRecordInfo);

                if (OnSetRecordInfo != null) OnSetRecordInfo(recordInfo, cardInfo);
                if (OnSetDiscountTicket != null) OnSetDiscountTicket(listTicket);
                {
                    // This block is not governed by the preceding if. The customer display and the
                    // spoken amount update even when nothing is subscribed.
                    setClientScreen(recordInfo.receive_amount);
                    Sound(false);
                }
            }
        }

        private void setClientScreen(double charge4)
        {
            // The amount is sent to the customer display only when a display port greater than
            // zero is configured.
            if (EnvironmentInfo.LocalInfo.custom_display_port > 0)
            {
                realTimeWatchTC.SetClientScreen(charge4);
            }
        }

        /// <summary>
        /// 移除折扣券
        /// </summary>
        /// <param name="Index"></param>
        public void RemoveTicket(int Index)
        {
            // -1 means no selection. The index must also be valid for
            // recordInfo.Park_ticket_record, because the same position is removed there first.
            if (Index == -1 || Index > listTicket.Count - 1) return;
            recordInfo.Park_ticket_record.RemoveAt(Index);
            listTicket.RemoveAt(Index);
            int carType = recordInfo.car_type;
            if (recordInfo.Park_recordout.enumEventType == enumEventTypeTC.enumEventTypeStandardSoftRegister)
            {
                carType -= 4;
                if (recordInfo.Park_recordin.check_in_time < cardInfo.end_time.AddDays(1))
                {
                    inTime = cardInfo.end_time.AddDays(1);
                }
            }
            // Recalculates the charge without the removed ticket, using the same car-type and
            // inTime adjustments as when a ticket is added.
            recordInfo = GetChargeInfo(recordInfo, carType);

            if (OnSetRecordInfo != null) OnSetRecordInfo(recordInfo, cardInfo);
            if (OnSetDiscountTicket != null) OnSetDiscountTicket(listTicket); 
            {
                setClientScreen(recordInfo.receive_amount);
                Sound(false);
            }
        }

        /// <summary>
        /// 获取计算收费信息
        /// </summary>
        /// <param name="CarType"></param>
        public bool getReChargeInfo(park_car_type CarType)
        {
            // Checks that a charging standard exists for the chosen type, the record's charged
            // state and the exit channel. On failure the record is left unchanged and false is
            // returned.
            if (!ToolGetCharge.ChargingStandardSetFlag(EnvironmentInfo.ParkID, CarType.id, recordInfo.HasCharge, outChannel()))
            {
                if (OnSetErrorMessage != null) OnSetErrorMessage(crm.GetString("ChargeStanderNotSet", ""));
                return false;
            }

            if (recordInfo.Park_recordout.enumEventType == enumEventTypeTC.enumEventTypeStandardSoftRegister)
            {
                // Soft-register records store the id shifted by 4. For example, type 2 is saved as
                // 6. GetChargeInfo still receives the unshifted id.
                recordInfo.car_type = CarType.id + 4;
            }
            else
            {
                recordInfo.car_type = CarType.id;
            }

            // A deep copy, so the later id shifting in GetChargeInfo changes this copy and not the
            // entry in lstCarType bound to the view.
            this.recordInfo.Park_recordout.CarType = SerializationHelper.GetDeepCopy<park_car_type>(CarType);
            // The card and the record share the same copied car-type object from here on.
            this.cardInfo.park_car_type = recordInfo.Park_recordout.CarType;

            recordInfo = GetChargeInfo(recordInfo, CarType.id);
            if (OnSetRecordInfo != null) OnSetRecordInfo(recordInfo, cardInfo);
            return true;
        }


        /// <summary>
        /// 出场车道（按其所属区域计费）
        /// </summary>
        private park_channel outChannel()
        {
            // Returns null when the exit channel is not in the local channel list. Callers pass
            // that null on to ToolGetCharge unchanged.
            return EnvironmentInfo.LocalInfo.list_park_channel.FirstOrDefault(v => v.id == recordInfo.Park_recordout.channel_out_id);
        }

        private park_parking_meter GetChargeInfo(park_parking_meter recordinfo, int cardTypeID)
        {
            if (!ToolGetCharge.ChargingStandardSetFlag(EnvironmentInfo.ParkID, cardTypeID, recordinfo.HasCharge, outChannel()))
            {
                if (OnSetErrorMessage != null) OnSetErrorMessage("收费标准未设置");
                return recordinfo;
            }

            // A missing entry record, an id of 0 or less, or a check-in older than ten years
            // counts as no match. In that case either the configured unmatched-car fee is applied
            // with no relief or discount, or an error is shown, and no calculation runs.
            if (recordinfo.Park_recordin == null || recordinfo.Park_recordin.id <= 0 || recordinfo.Park_recordin.check_in_time < DateTime.Now.AddYears(-10))
            {
                if (EnvironmentInfo.CurrentSystemInfo.UnMarchChargeFlag)
                {
                    recordinfo.receivable_amount = EnvironmentInfo.CurrentSystemInfo.UnMarchChargeMoney;
                    recordinfo.receive_amount = recordinfo.receivable_amount;
                    recordinfo.relief_amount = 0;
                    recordinfo.discount_amount = 0;
                }
                else
                {
                    if (OnSetErrorMessage != null) OnSetErrorMessage("未找到入场记录");
                }

                return recordinfo;
            }

            // With MultiTempInOut set to 1, no calculation is done and the field recordInfo is
            // returned rather than the argument.
            if (EnvironmentInfo.CurrentSystemInfo.MultiTempInOut == 1)
            {
                return this.recordInfo;
            }

            // Soft-register types below 5 are shifted up by 4 for the calculation and shifted back
            // afterwards. For example, id 2 becomes 6 for ToolGetCharge and returns as 2.
            if (recordinfo.Park_recordout.enumEventType == enumEventTypeTC.enumEventTypeStandardSoftRegister)
            {
                if (recordinfo.Park_recordout.CarType.id < 5)
                {
                    recordinfo.Park_recordout.CarType.id = recordinfo.Park_recordout.CarType.id + 4;
                }
            }
            recordinfo = ToolGetCharge.GetChargeInfo(recordinfo.HasCharge, EnvironmentInfo.ParkID, recordinfo, cardInfo, outChannel());
            if (recordinfo.Park_recordout.enumEventType == enumEventTypeTC.enumEventTypeStandardSoftRegister)
            {
                if (recordinfo.Park_recordout.CarType.id > 5)
                {
                    recordinfo.Park_recordout.CarType.id = recordinfo.Park_recordout.CarType.id - 4;
                }
            }

            return recordinfo;
        }

        public void Init()
        {
            // Discount controls and the policy and shop lists are set up only when discounts are
            // enabled system-wide.
            if (EnvironmentInfo.CurrentSystemInfo.DiscountFlag == 1)
            {
                //设置控件状态
                if (OnSetControlEnabled != null) OnSetControlEnabled(true);
                //获取折扣信息
                GetDiscountPolicy();
                //获取商户信息
                GetStore();
            }

            //获取车辆类型
            lstCarType = bizCarType.Get();
            // Only enabled car types of type 2 are offered.
            lstCarType = lstCarType.FindAll(v => v.enable_flag && v.type == 2);//2是临时车
            if (OnBindCarType != null) OnBindCarType(lstCarType);

            // Uses the same ten-year guard as GetChargeInfo, so a check-in time that was never set
            // produces no stay time.
            if (recordInfo.Park_recordin.check_in_time > DateTime.Now.AddYears(-10))
                recordInfo.StayTime = Common.Fun.GetInterval(recordInfo.Park_recordin.check_in_time, recordInfo.Park_recordout.check_out_time);

            if (OnSetRecordInfo != null) OnSetRecordInfo(recordInfo, cardInfo);
            if (OnSetFree != null) OnSetFree(EnvironmentInfo.LocalInfo.temporary_car_free == 1);

            if (OnSetUseDiscountTicket != null)
            {
                // Tickets can be used only when discounts are on, an entry record exists and the
                // record has not already been charged.
                OnSetUseDiscountTicket(EnvironmentInfo.CurrentSystemInfo.DiscountFlag == 1
                    && recordInfo.Park_recordin.id > 0
                    && !recordInfo.HasCharge);
            }
            setClientScreen(recordInfo.receive_amount);
        }

        /// <summary>
        /// 处理放行
        /// </summary>
        void process()
        {
            process(true);
        }

        void process(bool settledOK)
        {
            // The window is closed first, before anything is saved or sent to the gate.
            if (OnClose != null) OnClose();

            park_channel channel = EnvironmentInfo.LocalInfo.list_park_channel.FirstOrDefault(v => v.id == recordInfo.Park_recordout.channel_out_id);

            // A negative payment method is normalized to 1 before saving.
            if (recordInfo.payment_method < 0) recordInfo.payment_method = 1;

            if (!settledOK)
            {
                // An unsettled exit only cancels the gate opening. A settled one saves discount
                // data (when discounts are on) before the charging info.
                realTimeWatchTC.CancelOpenGate(recordInfo);
            }
            else
            {
                if (EnvironmentInfo.CurrentSystemInfo.DiscountFlag == 1)
                {
                    realTimeWatchTC.AddDiscountData(recordInfo);
                }
                realTimeWatchTC.EditChargingInfo(recordInfo);
            }

            // The gate opens only for a settled exit on a known channel whose entry type is not
            // MALL.
            if (channel != null && channel.EntryName != enumDeviceEntryType.MALL && settledOK)
            {
                realTimeWatchTC.OpenGate(recordInfo.Park_recordout.channel_out_id, recordInfo.Park_recordout.CarType.enumtype,
                    recordInfo.Park_recordout.channel_state);
                // A completion prompt with amount 0 plays when the car is soft-registered or
                // temporary, and it paid something, was free by policy or used a ticket.
                if ((recordInfo.Park_recordout.enumEventType == enumEventTypeTC.enumEventTypeStandardSoftRegister || recordInfo.Park_recordout.CarType.type == 2) &&
                    (recordInfo.receive_amount > 0 || recordInfo.enumChargingType == enumChargingType.ThePolicyFree ||
                    (recordInfo.Park_ticket_record != null && recordInfo.Park_ticket_record.Count > 0)))
                {
                    realTimeWatchTC.SoundCharge(recordInfo.Park_recordout.car_number, recordInfo.Park_recordout.channel_out_id,
                        0, true, "");
                }
            }

            // These steps run on every exit path, settled or cancelled, and the customer display
            // is reset to 0 each time.
            realTimeWatchTC.processSetThread(recordInfo.Park_recordout.channel_out_id,null, 1, cardInfo);
            setClientScreen(0);

            // A receipt is printed only for a settled exit with ticket printing on and a positive
            // amount received.
            if (settledOK && EnvironmentInfo.CurrentSystemInfo.Print_Ticket_Flag == 1 &&
                recordInfo.receive_amount > 0)
            {
                TicketPrinter print = new TicketPrinter();

                print.DrTitle.Add(crm.GetString("ParkOutChargeTicket", ""));
                if (string.IsNullOrEmpty(recordInfo.Park_recordin.car_number))
                {
                    print.DrContent.Add(crm.GetString("TipCarNumber", ""), recordInfo.Park_recordout.car_number);
                }
                else
                {
                    print.DrContent.Add(crm.GetString("TipCarNumber", ""), recordInfo.Park_recordin.car_number);
                }
                // An entry year of 2000 or earlier is treated as unset and printed blank.
                if (recordInfo.Park_recordin.check_in_time.Year > 2000)
                    print.DrContent.Add(crm.GetString("InParkTime", ""), recordInfo.Park_recordin.check_in_time.ToString("yyyy-MM-dd HH:mm:ss"));
                else
                    print.DrContent.Add(crm.GetString("InParkTime", ""), "");
                print.DrContent.Add(crm.GetString("OutParkTime", ""), recordInfo.Park_recordout.check_out_time.ToString("yyyy-MM-dd HH:mm:ss"));
                print.DrContent.Add(crm.GetString("StayTimen", ""), recordInfo.StayTime);
                print.DrContent.Add(crm.GetString("ChargeMoney", ""), recordInfo.receive_amount.ToString("##0.00"));
                print.PrintTicket();
            }
        }


        public void NormalOut()
        {
            // Charging type is 2 when nothing is receivable, 4 when relief covers the whole
            // amount, and 1 otherwise. For example, receivable 10 with relief 10 gives 4.
            if (recordInfo.receivable_amount == 0) recordInfo.charging_type = 2;
            else if (recordInfo.receivable_amount == recordInfo.relief_amount) recordInfo.charging_type = 4;
            else recordInfo.charging_type = 1;
            process();
        }

        /// <summary>
        /// 免费出场
        /// </summary>
        public void FreeOut()
        {
            // Marked type 3 with nothing received. The receivable amount is kept as calculated.
            recordInfo.charging_type = 3;
            recordInfo.receive_amount = 0;
            process();
        }

        public void Sound(bool SoundFlag = true)
        {
            // Announces the current receive_amount at the exit channel. The flag comes from the
            // caller: processAddTicket and RemoveTicket pass false.
            realTimeWatchTC.SoundCharge(recordInfo.Park_recordout.car_number, recordInfo.Park_recordout.channel_out_id,
                    recordInfo.receive_amount, SoundFlag, "");
        }

        public void Cancel()
        {
            // Type 8 together with the cancel event type marks the record as cancelled before
            // process(false) runs.
            recordInfo.charging_type = 8;
            recordInfo.Park_recordout.enumEventType = enumEventTypeTC.enumEventTypeSettledTempCarCancel;
            for (var i = 0; i < recordInfo.Park_ticket_record.Count; i++)
            {
                // Each loop index goes to RemoveTicket, which shrinks both lists and recalculates
                // the charge after every removal.
                RemoveTicket(i);
            }
            process(false);
        }

        /// <summary>
        /// 获取折扣信息
        /// </summary>
        private void GetDiscountPolicy()
        {
            lstDiscountPolicy = bizDiscount.GetAll();
        }

        public void SetPolicyByStore(park_shop store)
        {
            if (lstDiscountPolicy.Count > 0)
            {
                // Only policies whose shop list contains this shop's id are bound. Nothing is
                // raised while the policy list is empty, as it is when discounts are off.
                if (OnBindDiscountPolicy != null) OnBindDiscountPolicy(lstDiscountPolicy.FindAll(v => v.ListPark_shop.Any(w => w.id == store.id)));
            }
        }

        /// <summary>
        /// 获取商户信息
        /// </summary>
        private void GetStore()
        {
            lstStore = bizStore.GetAll();
            if (lstStore.Count > 0)
            {
                // The shop list is bound only when at least one shop exists.
                if (OnBindStore != null) OnBindStore(lstStore);
            }
        }

        public void SetManualPolicy(string ticketNO, DiscountPolicy discount, park_shop store)
        {

            park_ticket_record ticket = new park_ticket_record();
            ticket.DiscountPolicy = discount;
            ticket.Park_shop = store;
            // Links the new ticket to the current record before it goes through processAddTicket,
            // which may still drop it.
            ticket.RecordCharge = recordInfo;
            ticket.ticket_number = ticketNO;

            // Clears the view's ticket-number text before the ticket is processed.
            if (OnSetTxtValue != null) OnSetTxtValue("");

            processAddTicket(ticketNO, ticket);
        }


    }

}
