/*
 * Computes and records a centre-side parking charge for a plate that an operator enters by hand.
 * The flow runs processOpenByHand → processRecord → processRecogniseSuccess → optionally
 * processSetThread → processJudge → processMonthCar and/or processTempCar → SaveRecordInfo. Each
 * step reads and rewrites the single park_parking_meter object built at the start. The steps share
 * CurrentChannelLocalInfo, the EnvironmentInfo settings and the Env business objects. The fee
 * comes from the entry record, earlier upfront payments, charging standards and at most one
 * coupon. When the fee is above zero, the exit and meter records are saved, and a new entry record
 * is written at the same channel, timed at the charge moment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PYun.Utils;
using ElsaFen.Common.Entities;
using ElsaFen.Common.Model;
using ElsaFen.Common.Model.Enum;
using ElsaFen.MC.BLL.SystemSetting;
using ElsaFen.MC.BLL.DeviceRecord;
using ElsaFen.MC.BLL.ChargingStandard;
using Framework.Utility;


namespace ElsaFen.MC.BLL.DeviceManage
{
    using IssueManage = ElsaFen.Common.Entities.IssueManage;

    /// <summary>
    /// 中心计费
    /// </summary>
    public class ProcessCenter : ProcessBase
    {
        /// <summary>
        /// 手动开始
        /// </summary>
        protected override void processOpenByHand(RecogniseResultInfo rec)
        {
            // The exit record starts from the logged-in user's id, the current channel, the
            // current time, the entered plate and the operator's message.
            // LoginManagement.loginUser must hold at least one user for the id to be read.
            park_recordout recordout = new park_recordout();
            recordout.user_id = LoginManagement.loginUser.FirstOrDefault().id;
            recordout.channel_out_id = CurrentChannelLocalInfo.id;
            recordout.channel_state = CurrentChannelLocalInfo.state;
            recordout.check_out_time = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
            recordout.car_number = rec.CarNo;
            recordout.remark = rec.Message;
            recordout.enumEventType = enumEventTypeTC.HandOpen;
            recordout.photo_path_out = "";
            // The serial is a yyyyMMddHHmmssfff timestamp followed by four random digits, 21
            // characters in all. If an entry record is found later, this serial is replaced by the
            // entry serial.
            recordout.Parkingserial = System.DateTime.Now.ToString("yyyyMMddHHmmssfff") + PYun.Utils.RandomUtil.RandomNumeric(4);
            // This meter record carries the exit record through the whole chain, and every later
            // step reads and writes this same object.
            park_parking_meter recordCharge = new park_parking_meter();
            recordCharge.Park_recordout = recordout;
            ShowCarNO(1, rec);

            // When CheckBlackSheet returns true, processing ends here with no card lookup and no
            // charge.
            if (CheckBlackSheet(rec.CarNo, rec.CarNo, rec.CapturePictureSavePath, "未知", false))
            {
                return;
            }
            else
                processRecord(recordCharge, CurrentChannelLocalInfo);
        }

        private void processRecord(park_parking_meter recordCharge, park_channel DeviceInfo)
        {
            // A card id above 0 means a registered card. The exit plate is then replaced by the
            // card's stored plate, so all later lookups use that form.
            IssueManage card = ToolCardInfo.getCardInfo(recordCharge.Park_recordout.car_number);
            if (card.id > 0)
            {
                recordCharge.Park_recordout.car_number = card.ParkCarNO.car_number;
            }
            // With no registered card, the default card is used, and the entered plate is written
            // onto it so the rest of the chain sees the entered plate.
            if (card.id == 0)
            {
                card = ToolCardInfo.getDefaultCardInfo(recordCharge.Park_recordout.car_number);
                if (card != null)
                {
                    card.ParkCarNO.car_number = recordCharge.Park_recordout.car_number;
                }
            }
            // The exit record takes the car type from the card only when the card has one.
            // Otherwise it keeps whatever type it already holds.
            if (card.park_car_type != null)
                recordCharge.Park_recordout.CarType = card.park_car_type;
            //处理识别成功的有牌车
            processRecogniseSuccess(recordCharge, card, DeviceInfo);
        }

        /// <summary>
        /// 保存计费方式
        /// </summary>
        /// <param name="CarNO"></param>
        /// <param name="PICCarNO"></param>
        /// <param name="ImagePath"></param>
        /// <param name="colorbool"></param>
        /// <param name="IsOPenbyperson"></param>
        public override void processWrite(string CarNO, string PICCarNO, string ImagePath, string colorbool, bool IsOPenbyperson = false)
        {
            // This processor writes nothing here; it only shows the "no charge" message.
            RecordCallback(enumRecordCallbackEvent.SHOW_CARD_DETAIL, "", null, crm.GetString("MsgNOCharge"));
        }

        /// <summary>
        /// 设置线程
        /// </summary>
        /// <param name="record"></param>
        public override void processSetThread(object record, int type, IssueManage cardInfo)
        {
            // Callers pass a park_parking_meter. Only type 2 does any work; types 1 and 3 return
            // without effect.
            park_parking_meter recordCharge = (park_parking_meter)record;
            switch (type)
            {
                case 1: break;
                case 2:
                    // QueryByPersonCancel being true means no entry record was chosen. With
                    // UnMarchChargeFlag the car goes on to be charged as unmatched, through the
                    // no-entry branch of processTempCar. Without it, the card is marked OutIN0 and
                    // the problem is only reported and logged.
                    if (recordCharge.QueryByPersonCancel)
                    {
                        if (EnvironmentInfo.CurrentSystemInfo.UnMarchChargeFlag)
                        {
                            recordCharge.Park_recordout.enumEventType = enumEventTypeTC.UnMarchCharge;
                            processJudge(recordCharge, cardInfo, CurrentChannelLocalInfo);
                        }
                        else
                        {
                            cardInfo.InOutValid = enumCardInOutValid.OutIN0;
                            RecordCallback(enumRecordCallbackEvent.SHOW_CARD_DETAIL, "", cardInfo, crm.GetString("HaveNoRecordIn"));
                            getMessageInfo(enumSystemMessageType.RunTime, enumSystemEventType.ParkLotMsg, recordCharge.Park_recordout.car_number + crm.GetString("NoParkedRecord"));
                        }
                    }
                    else
                    {
                        // An entry record was found by hand, so the card is marked ON and charged
                        // normally.
                        cardInfo.InOutValid = enumCardInOutValid.ON;
                        processJudge(recordCharge, cardInfo, CurrentChannelLocalInfo);
                    }
                    break;
                case 3: break;
            }
        }

        /// <summary>
        /// 有牌处理
        /// </summary>
        public void processRecogniseSuccess(park_parking_meter recordCharge, IssueManage cardInfo, park_channel deviceInfo)
        {
            // GetRecordInfoBigIn fills Park_recordin and returns the meter record. An entry id of
            // 0 means no entry record exists for this card.
            recordCharge = ToolFillInRecord.GetRecordInfoBigIn(cardInfo, deviceInfo, recordCharge);
            if (recordCharge.Park_recordin.id == 0)
            {
                // With no entry record, the trade number is the fresh exit serial built in
                // processOpenByHand.
                recordCharge.OutTradNo = recordCharge.Park_recordout.Parkingserial;
                // Multi in/out is enabled for monthly cars (type 1) or temporary cars (type 2). In
                // that case nothing is charged, and entry details are filled only on the in-memory
                // record before the no-charge message is shown.
                if ((EnvironmentInfo.CurrentSystemInfo.MultiMonthInOut == 1 && cardInfo.park_car_type.type == 1)
                 || (EnvironmentInfo.CurrentSystemInfo.MultiTempInOut == 1 && cardInfo.park_car_type.type == 2))
                {
                    //多免出或多临出时，捎带塞入入场信息
                    if (!(recordCharge.Park_recordin.check_in_time.Year > 2000))
                    {
                        // A year not after 2000 counts as an unset entry time, so the exit time is
                        // copied in as the entry time.
                        recordCharge.Park_recordin.check_in_time = recordCharge.Park_recordout.check_out_time;
                    }

                    if (String.IsNullOrEmpty(recordCharge.Park_recordin.channel_in_Name))
                    {
                        recordCharge.Park_recordin.channel_in_id = recordCharge.Park_recordout.channel_out_id;
                        recordCharge.Park_recordin.channel_in_Name = recordCharge.Park_recordout.channel_Out_Name;
                    }
                    cardInfo.InOutValid = enumCardInOutValid.ON;
                    RecordCallback(enumRecordCallbackEvent.SHOW_CARD_DETAIL, "", cardInfo, crm.GetString("MsgNOCharge"));
                    return; 
                }

                // With ShowQueryByPerson set, the UI receives OutPersonQueryDeal to look up an
                // entry by hand. Otherwise the search counts as cancelled, and processSetThread
                // type 2 runs at once, leading to either unmatched charging or a report.
                if (EnvironmentInfo.ShowQueryByPerson)
                {
                    RecordCallback(enumRecordCallbackEvent.OutPersonQueryDeal, recordCharge, cardInfo, "");
                }
                else
                {
                    recordCharge.QueryByPersonCancel = true;
                    processSetThread(recordCharge, 2, cardInfo);
                }
                return;
            }
            else
            {
                // With an entry record, the exit adopts the entry serial. Payments recorded
                // earlier under that serial are then found by GetParkRecordChargeByOutTradeSerial
                // in processTempCar and summed into m.
                recordCharge.Park_recordout.Parkingserial = recordCharge.Park_recordin.Parkingserial;
            }
            recordCharge.OutTradNo = recordCharge.Park_recordout.Parkingserial;
            processJudge(recordCharge, cardInfo, deviceInfo);
        }

        /// <summary>
        /// Checks permission, card status and the blacklist window, then passes the record to
        /// monthly or temporary charging. The existing comment below covers the failed-permission
        /// path.
        /// </summary>
        private void processJudge(park_parking_meter recordCharge, IssueManage cardInfo, park_channel deviceInfo)
        {

            // A failed permission check only reports the problem, unless a monthly car may be
            // converted to a temporary car. No charge is computed and nothing is saved.
            if (!ToolCardInfo.CheckPermissionOK(cardInfo, deviceInfo)
                && !(cardInfo.park_car_type.type == 1 && EnvironmentInfo.CurrentSystemInfo.montotem == 1))
            {
                getMessageInfo(enumSystemMessageType.RunTime, enumSystemEventType.ParkLotMsg, recordCharge.Park_recordout + ":" + crm.GetString("MsgNOPermission"));
                RecordCallback(enumRecordCallbackEvent.SHOW_CARD_DETAIL, null, null, recordCharge.Park_recordout.car_number + ":" + crm.GetString("MsgNOPermission"));
            }
            else
            {
                bool isCarpermission = true;
                // The permission check is repeated here. The only failing case that reaches this
                // point is a monthly car (type 1) with montotem set to 1.
                isCarpermission = ToolCardInfo.CheckPermissionOK(cardInfo, deviceInfo);
                if (cardInfo.park_car_type.type == 1
                    && !isCarpermission //固定车进入未授权区域-换取临时卡
                    && (EnvironmentInfo.CurrentSystemInfo.montotem == 1))
                {
                    // The MonTotem event later sends processMonthCar straight to processTempCar.
                    // That branch skips the card-status check below.
                    recordCharge.Park_recordout.enumEventType = enumEventTypeTC.MonTotem;
                    recordCharge.Park_recordout.remark="固定车进入未授权区域转临时车";
                }

                else if (!ToolCardInfo.CheckCardStatusOK(cardInfo, deviceInfo))
                {
                    // An invalid card status plays a voice prompt, shows a screen message, logs
                    // the event and returns without charging.
                    ToolFillDriver.soundCardPropertyInvalid(CurrentChannelLocalInfo.OpenGateDevice, recordCharge.Park_recordout.car_number, enumCardPropertyValid.WriteOff, "");
                    ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice, recordCharge.Park_recordout.car_number, crm.GetString("WriteOffInSystem"), false, "");
                    getMessageInfo(enumSystemMessageType.RunTime, enumSystemEventType.ParkLotMsg, recordCharge.Park_recordout.car_number + crm.GetString("MsgCarNOIsQuit"));
                    return;
                }
                //对车牌是否存在于黑名单表进行判断，有的话检查是否和真实入场时间重合，重合的话使用黑名单缴费
                if (!String.IsNullOrEmpty(recordCharge.Park_recordout.car_number))
                {
                    // The blacklist is reloaded from the store on every call, replacing the shared
                    // Env.ListBlackInfo.
                    Env.ListBlackInfo = Env.bizBlackSheet.GetAll();
                    ParkBlackSheet blackInfo = Env.ListBlackInfo.Find(v => v.CarNO == recordCharge.Park_recordout.car_number);
                    if (blackInfo != null && blackInfo.id > 0)
                    {
                        if (recordCharge != null)
                        {
                            // If the entry falls inside a blacklist window and the exit comes
                            // after the window's end, billing starts at the window end. Example:
                            // window 08:00–12:00, entry 09:00, exit 14:00; the entry time becomes
                            // 12:00, so two hours are billed.
                            if (recordCharge.Park_recordin.check_in_time > blackInfo.StartTime
                                && recordCharge.Park_recordin.check_in_time < blackInfo.EndTime
                                && recordCharge.Park_recordout.check_out_time > blackInfo.EndTime)
                                recordCharge.Park_recordin.check_in_time = blackInfo.EndTime;

                        }

                    }
                }
                // Cards whose type enum is Month go through processMonthCar. All others are
                // charged directly as temporary cars.
                if (cardInfo.park_car_type.enumtype == enumCardTypeType.Month)
                {
                    processMonthCar(recordCharge, cardInfo, deviceInfo);
                }
                else
                {
                    processTempCar(recordCharge, cardInfo, deviceInfo);
                }
            }
        }

        /// <summary>
        /// 月租车
        /// </summary>
        public void processMonthCar(park_parking_meter rec, IssueManage cardInfo, park_channel deviceInfo)
        {
            // Expiry is refreshed first, so PropertyValid reflects the card's current dates.
            cardInfo = ToolCardInfo.checkCardInfoOvertime(cardInfo);
            // A MonTotem car (monthly car in an unauthorised area) is charged as a temporary car.
            if (rec.Park_recordout.enumEventType == enumEventTypeTC.MonTotem)//免转临处理
            {
                processTempCar(rec, cardInfo, deviceInfo);
            }
            else if (cardInfo.PropertyValid == enumCardPropertyValid.Overdate)
            {
                // An expired monthly car with Monthcar_To_Tempcar_Flag set to 1 becomes MonHourly
                // and is charged as temporary. Otherwise only a log message is written. A card
                // that has not expired just shows its details, with no charge.
                if (EnvironmentInfo.CurrentSystemInfo.Monthcar_To_Tempcar_Flag == 1)//月转临处理
                {
                    rec.Park_recordout.enumEventType = enumEventTypeTC.MonHourly;
                    processTempCar(rec, cardInfo, deviceInfo);
                }
                else
                {
                    getMessageInfo(enumSystemMessageType.RunTime, enumSystemEventType.ParkLotMsg, rec.Park_recordout.car_number + crm.GetString("MonthlyCarBeyondDate"));
                }
            }
            else
                RecordCallback(enumRecordCallbackEvent.SHOW_CARD_DETAIL, "", cardInfo, crm.GetString("MonthlyCarNotBeyondDate"));
        }

        /// <summary>
        /// 临时车
        /// </summary>
        public void processTempCar(park_parking_meter rec, IssueManage cardInfo, park_channel deviceInfo)
        {
            // index selects the charging standard and is read from the exit car type before any
            // replacement. For MonHourly or FreeHourly it is instead CarType.id minus 4, taken
            // after replacement; a type id of 6 gives index 2.
            int index = rec.Park_recordout.CarType.id;
            // When replacement is set to 1, the exit record takes the entry record's car type.
            if (EnvironmentInfo.LocalInfo.replacement == 1 && rec.Park_recordin.CarType != null)
            {
                rec.Park_recordout.CarType = rec.Park_recordin.CarType;
            }
            //如果是月转临或免转临，计费类别要从临时车开始
            if (rec.Park_recordout.enumEventType == enumEventTypeTC.MonHourly || rec.Park_recordout.enumEventType == enumEventTypeTC.FreeHourly)
                index = rec.Park_recordout.CarType.id - 4;
            // m totals the earlier UPcharge payments linked to this stay. It is added to unmatched
            // fees and passed into GetChargeInfo.
            double m = 0;
            // Payments are looked up by the exit serial, which equals the entry serial when an
            // entry record was found.
            List<park_parking_meter> plist = Env.bizRecordOut.GetParkRecordChargeByOutTradeSerial(rec.Park_recordout.Parkingserial);

            // Any exception in this payment scan is swallowed, so m keeps whatever was summed
            // before the failure.
            try
            {
                // d2010 tracks the earliest check-in. It starts at now, or at the entry time, and
                // drops to any earlier linked entry. Example: entry 10:00 and a linked entry at
                // 08:00 set FirstCheckinTime to 08:00.
                DateTime d2010 = DateTime.Now;
                if (rec.Park_recordin != null
                  && rec.Park_recordin.id != 0)
                {
                    d2010 = rec.Park_recordin.check_in_time;
                }
                foreach (park_parking_meter detail in plist)
                {
                    if (detail.payment_method == (Int32)enumCallCenterType.UPcharge)
                        m = m + detail.receive_amount;
                    if (detail.check_in_id > 0)
                    {
                        park_recordin r = ToolFillInRecord.Get_Recordin(detail.check_in_id);
                        if (r != null && r.id > 0)
                        {
                            if (r.check_in_time < d2010)
                                d2010 = r.check_in_time;
                            rec.FirstCheckinTime = d2010.ToString("yyyy-MM-dd HH:mm:ss");
                        }
                    }
                }


                //若是先出停车，则需考虑补缴记录
                if (rec.newpark_recordin != null && rec.newpark_recordin.id > 0)
                {
                    // For a park-first-then-exit case, upfront payments under the newer entry's
                    // serial are also added to m.
                    List<park_parking_meter> plist1 = Env.bizRecordOut.GetParkRecordChargeByOutTradeSerial(rec.newpark_recordin.Parkingserial);
                    foreach (park_parking_meter detail in plist1)
                    {
                        if (detail.payment_method == (Int32)enumCallCenterType.UPcharge)
                            m = m + detail.receive_amount;
                    }
                }
            }
            catch (Exception ex)
            {

            }

            //判断通道是否对应收费区域
            park_channel CurrentchannelinfodevInfo = null;
            // When the entry channel has a charge area (chareaid), that channel drives the
            // standard check and billing, and NeedNowCharge becomes true. Otherwise the current
            // channel is used and NeedNowCharge keeps its earlier value.
            bool hasareachannel = false;
            if (rec.Park_recordin != null && rec.Park_recordin.id > 0)
            {
                CurrentchannelinfodevInfo = Env.channelBLL.GetByID(rec.Park_recordin.channel_in_id);
            }

            //判断通道是否在区域
            if (CurrentchannelinfodevInfo != null && CurrentchannelinfodevInfo.chareaid != null)
            {
                hasareachannel = true;
                rec.NeedNowCharge = true;
            }

            if (hasareachannel)
            {
                // A missing charging standard logs an error and stops with no charge and no save.
                if (!ToolGetCharge.ChargingStandardSetFlag(CurrentParkID, index, rec.HasCharge, CurrentchannelinfodevInfo))
                {
                    getMessageInfo(enumSystemMessageType.Error, enumSystemEventType.ParkLotMsg, crm.GetString("ChargingStandardUnSet"));
                    return;
                }
            }
            else
            {
                if (!ToolGetCharge.ChargingStandardSetFlag(CurrentParkID, index, rec.HasCharge, CurrentChannelLocalInfo))
                {
                    getMessageInfo(enumSystemMessageType.Error, enumSystemEventType.ParkLotMsg, crm.GetString("ChargingStandardUnSet"));
                    return;
                }
            }

            // No entry record and unmatched charging is enabled: a flat unmatched fee applies
            // instead of time-based billing.
            if ((rec.Park_recordin == null || rec.Park_recordin.id == 0) && (EnvironmentInfo.CurrentSystemInfo.UnMarchChargeFlag))
            {
                // For converted monthly cars (MonTotem or MonHourly), the fee comes from the car
                // type whose code is "01". A failed or empty lookup falls back to the exit car
                // type.
                park_car_type DefCarType = null;
                if (rec.Park_recordout.enumEventType == enumEventTypeTC.MonTotem ||
                    rec.Park_recordout.enumEventType == enumEventTypeTC.MonHourly)
                {
                    try
                    {
                        DefCarType = EnvironmentInfo.ListCardTypeInfo.Find(v => v.code == "01");
                    }
                    catch (Exception ex)
                    {
                    }
                }
                if (DefCarType == null)
                {
                    DefCarType = rec.Park_recordout.CarType;
                }
                // With multi temp in/out, every amount is zero, so the final step reports free
                // passage and nothing is saved.
                if (EnvironmentInfo.CurrentSystemInfo.MultiTempInOut == 1)
                {
                    rec.receivable_amount = 0;
                    rec.receive_amount = 0;
                    rec.relief_amount = 0;
                    rec.discount_amount = 0;
                    rec.enumChargingType = enumChargingType.MultiTempInOut;
                }
                else if (DefCarType.enableunmach)
                {
                    // m is added to receivable_amount, and receive_amount equals it. Example:
                    // carunmarch 10 and m 2 give receivable 12 and receive 12.
                    rec.receivable_amount = DefCarType.carunmarch + m;
                    // Unlike the two sibling branches, this path leaves enumChargingType
                    // unchanged.
                    rec.receive_amount = rec.receivable_amount;
                    rec.relief_amount = 0;
                    rec.discount_amount = 0;

                }
                else
                {
                    // The system-wide unmatched fee plus m is used. Example: a fee of 5 and an m
                    // of 3 give 8 receivable and 8 received.
                    rec.receivable_amount = EnvironmentInfo.CurrentSystemInfo.UnMarchChargeMoney + m;
                    rec.receive_amount = rec.receivable_amount;
                    rec.relief_amount = 0;
                    rec.discount_amount = 0;
                    rec.enumChargingType = enumChargingType.NouMarch;
                }
            }
            else
            {
                // An entry record was found, or unmatched charging is off. With multi temp in/out,
                // everything is zero here as well.
                if (EnvironmentInfo.CurrentSystemInfo.MultiTempInOut == 1)
                {
                    rec.receivable_amount = 0;
                    rec.receive_amount = 0;
                    rec.relief_amount = 0;
                    rec.discount_amount = 0;
                    rec.enumChargingType = enumChargingType.MultiTempInOut;
                }
                else
                {
                    try
                    {
                        // These remember a swapped billing boundary, so a minute coupon later
                        // re-bills the same window.
                        DateTime? billInTime = null, billOutTime = null;
                        // Case: several cars per lot, ChargeType 0, a monthly card and
                        // monthly-type entry, plus a newer entry record. The old entry time is
                        // replaced with the newer one for billing, then restored. Example: old
                        // entry 08:00, newer entry 10:00, exit 12:00; 10:00–12:00 is billed.
                        if (EnvironmentInfo.CurrentSystemInfo.OneLotMultiyCar == 2
                                && EnvironmentInfo.CurrentSystemInfo.ChargeType==0
                               && cardInfo.park_car_type.type == 1
                               && rec.Park_recordin != null && rec.Park_recordin.id > 0
                               && rec.Park_recordin.CarType.type == 1
                               && rec.newpark_recordin != null && rec.newpark_recordin.id > 0)
                        {
                            if (rec.newpark_recordin != null && rec.newpark_recordin.id > 0)
                            {
                                //将旧车计算的起始时间改为当前车辆起始时间，以当前车辆标准计费
                                DateTime oldInTime = rec.Park_recordin.check_in_time;
                                rec.Park_recordin.check_in_time = rec.newpark_recordin.check_in_time;
                                billInTime = rec.newpark_recordin.check_in_time;
                                if (hasareachannel)
                                {
                                    // GetChargeInfo returns the meter record with amounts filled,
                                    // and rec is reassigned to it. m is passed in with the other
                                    // inputs.
                                    rec = ToolGetCharge.GetChargeInfo(rec.HasCharge, CurrentParkID, rec, cardInfo, CurrentchannelinfodevInfo, rec.NeedNowCharge, m);
                                }
                                else
                                {
                                    rec = ToolGetCharge.GetChargeInfo(rec.HasCharge, CurrentParkID, rec, cardInfo, CurrentChannelLocalInfo, rec.NeedNowCharge, m);
                                }
                                rec.Park_recordin.check_in_time = oldInTime;
                                rec.Park_recordout.remark = string.Format("先出缴费，计费起始时间为:{0}入场时间:{1}", rec.newpark_recordin.car_number, rec.newpark_recordin.check_in_time);
                            }
                        }
                        else if (EnvironmentInfo.CurrentSystemInfo.ChargeType==1 && rec.Park_recordin != null && rec.Park_recordin.id > 0 && rec.Park_recordin.check_in_timebak > DateTime.Now.AddYears(-10))
                        {
                            // Case: ChargeType 1 and a backup time within the last ten years. The
                            // exit time is set to check_in_timebak for billing, then restored.
                            // Example: entry 08:00, backup 11:00, exit 12:00; 08:00–11:00 is
                            // billed.
                            DateTime bakTime = rec.Park_recordout.check_out_time;
                            rec.Park_recordout.check_out_time = rec.Park_recordin.check_in_timebak;
                            billOutTime = rec.Park_recordin.check_in_timebak;
                            if (hasareachannel)
                            {
                                rec = ToolGetCharge.GetChargeInfo(rec.HasCharge, CurrentParkID, rec, cardInfo, CurrentchannelinfodevInfo, rec.NeedNowCharge, m);
                            }
                            else
                            {
                                rec = ToolGetCharge.GetChargeInfo(rec.HasCharge, CurrentParkID, rec, cardInfo, CurrentChannelLocalInfo, rec.NeedNowCharge, m);
                            }
                            rec.Park_recordout.check_out_time = bakTime;
                            rec.Park_recordout.remark = String.Format("后出缴费，计费结束时间为:{0}出场时间:{1}", rec.Park_recordin.car_number_babk, rec.Park_recordin.check_in_timebak);
                        }
                        else
                        {
                            // The default case bills from the entry time to the exit time on the
                            // chosen channel.
                            if (hasareachannel)
                            {
                                rec = ToolGetCharge.GetChargeInfo(rec.HasCharge, CurrentParkID, rec, cardInfo, CurrentchannelinfodevInfo, rec.NeedNowCharge, m);

                            }
                            else
                            {
                                rec = ToolGetCharge.GetChargeInfo(rec.HasCharge, CurrentParkID, rec, cardInfo, CurrentChannelLocalInfo, rec.NeedNowCharge, m);

                            }
                        }
                        //计算优惠券
                        park_parking_meter park_parking_meter = new park_parking_meter();
                        // The scratch record copies only the plate, times and car type. A minute
                        // coupon can then re-bill on it without touching rec.
                        park_parking_meter.Park_recordin = new park_recordin();
                        park_parking_meter.Park_recordin.car_number = rec.Park_recordin.car_number;
                        park_parking_meter.Park_recordin.check_in_time = rec.Park_recordin.check_in_time;
                        park_parking_meter.Park_recordout = new park_recordout();
                        park_parking_meter.Park_recordout.car_number = rec.Park_recordout.car_number;
                        park_parking_meter.Park_recordout.check_out_time = rec.Park_recordout.check_out_time;
                        park_parking_meter.Park_recordout.CarType = rec.Park_recordout.CarType;
                        PPyunDisCountBLL BLL = new PPyunDisCountBLL();
                        //优惠券车牌号规则激活
                        PPyunDisCount disCount = BLL.GetPPyunDisCountByParkserial(rec.Park_recordin.Parkingserial);
                        if (disCount == null || disCount.id < 1)
                        {
                            IList<PPyunDisCount> list = BLL.GetPPyunDisCountByCarno(rec.Park_recordout.car_number);
                            if (list != null && list.Count > 0)
                            {
                                disCount = GetBestDisCount(park_parking_meter.Park_recordin.check_in_time, list);
                            }
                        }
                        //车辆类型优惠券
                        if (disCount == null || disCount.id < 1)
                        {
                            // The lookup uses the exit car type's code together with the event
                            // type.
                            IList<PPyunDisCount> list = BLL.GetPPyunDisCountByCarType(rec.Park_recordout.CarType.code,rec.Park_recordout.enumEventType);
                            if (list != null && list.Count > 0)
                            {
                                disCount = GetBestDisCount(park_parking_meter.Park_recordin.check_in_time, list);
                            }
                        }
                        //所有优惠券
                        if (disCount == null || disCount.id < 1)
                        {
                            // Code "00" is the last fallback, again filtered by event type.
                            IList<PPyunDisCount> list = BLL.GetPPyunDisCountByCarType("00",rec.Park_recordout.enumEventType);
                            if (list != null && list.Count > 0)
                            {
                                disCount = GetBestDisCount(park_parking_meter.Park_recordin.check_in_time, list);
                            }
                        }
                        // Only a coupon with ppstate 0 is applied, and at most one coupon is used.
                        if (disCount != null && disCount.ppstate == 0)
                        {
                            // Type 3 waives the whole fee, but only when NeedNowCharge is true.
                            if (disCount.pptype == 3 && rec.NeedNowCharge)
                            {
                                rec.receive_amount = 0;
                                rec.discount_amount = rec.receivable_amount;
                                rec.PPyunGrantserial = disCount.ppgrantserial;
                                rec.Park_recordout.remark += string.Format("优惠来源：使用优惠券编号为:{0}", disCount.ppgrantserial);
                            }
                            else if (disCount.pptype == 1)
                            {
                                // ppvalue is in cents. Example: a fee of 12.50 is 1250 cents; a
                                // ppvalue of 500 leaves 750, which centToelement turns into 7.50.
                                if (((Convert.ToDouble(rec.receive_amount * 100) - disCount.ppvalue) <= 0))
                                    rec.receive_amount = 0;
                                else
                                {
                                    int cent = Convert.ToInt32(rec.receive_amount * 100 - disCount.ppvalue);
                                    rec.receive_amount = Convert.ToDouble(centToelement(cent));
                                }
                                // The discount is recorded as the full coupon value even when it
                                // exceeds the fee. Example: a fee of 12.00 and a 1500-cent coupon
                                // give 0 received and a 15.00 discount.
                                rec.discount_amount = Convert.ToDouble(centToelement(disCount.ppvalue));
                                rec.PPyunGrantserial = disCount.ppgrantserial;
                                rec.Park_recordout.remark += string.Format("优惠来源：使用优惠券编号为:{0}", disCount.ppgrantserial);
                            }
                            else if (disCount.pptype == 2)
                            {
                                // ppvalue is a number of minutes. The scratch entry time moves
                                // later by that many minutes, using the swapped start or end from
                                // the billing modes above when one was set.
                                int disMinuTTes = disCount.ppvalue;
                                DateTime bakTime = park_parking_meter.Park_recordin.check_in_time;
                                park_parking_meter.Park_recordin.check_in_time =
                                    (billInTime ?? park_parking_meter.Park_recordin.check_in_time).AddMinutes(disMinuTTes);
                                park_parking_meter.Park_recordout.check_out_time = billOutTime ?? park_parking_meter.Park_recordout.check_out_time;
                                if (hasareachannel)
                                {
                                    // The scratch bill passes 0 instead of m, so earlier payments
                                    // do not enter the comparison.
                                    park_parking_meter = ToolGetCharge.GetChargeInfo(park_parking_meter.HasCharge, CurrentParkID, park_parking_meter, cardInfo, CurrentchannelinfodevInfo, rec.NeedNowCharge,0);
                                }
                                else
                                {
                                    park_parking_meter = ToolGetCharge.GetChargeInfo(park_parking_meter.HasCharge, CurrentParkID, park_parking_meter, cardInfo, CurrentChannelLocalInfo, rec.NeedNowCharge,0);
                                }
                                // The discount is the receivable amount minus the receivable for
                                // the shortened stay. Example: 20 minus 15 gives a discount of 5,
                                // and 20 received becomes 15, with a floor of 0.
                                rec.discount_amount = rec.receivable_amount - park_parking_meter.receivable_amount;
                                rec.receive_amount = rec.receive_amount - rec.discount_amount;
                                if (rec.receive_amount < 0)
                                    rec.receive_amount = 0;
                                rec.PPyunGrantserial = disCount.ppgrantserial;
                                // Only the scratch record's time is restored; rec's times are
                                // never changed by this coupon.
                                park_parking_meter.Park_recordin.check_in_time = bakTime;
                                rec.Park_recordout.remark += string.Format("优惠来源：使用优惠券编号为:{0}", disCount.ppgrantserial);
                            }
                            else if (disCount.pptype == 5)//入场券
                            {
                                // Type 5 waives the fee when the exit is no later than the coupon
                                // end and a real entry came after the coupon start.
                                if (rec.Park_recordout.check_out_time <= disCount.endtime 
                                    && rec.Park_recordin != null 
                                    && rec.Park_recordin.id > 0 
                                    && rec.Park_recordin.check_in_time > disCount.starttime)
                                {
                                    rec.discount_amount = rec.receivable_amount;
                                    rec.receive_amount = 0;
                                    rec.PPyunGrantserial = disCount.ppgrantserial;
                                    rec.Park_recordout.remark += string.Format("优惠来源：使用优惠券编号为:{0}", disCount.ppgrantserial);
                                }
                            }
                            else if (disCount.pptype == 6)//出场券
                            {
                                // Type 6 uses the same time window but does not require an entry
                                // record id.
                                if (rec.Park_recordout.check_out_time <= disCount.endtime && rec.Park_recordin.check_in_time > disCount.starttime)
                                {
                                    rec.discount_amount = rec.receivable_amount;
                                    rec.receive_amount = 0;
                                    rec.PPyunGrantserial = disCount.ppgrantserial;
                                    rec.Park_recordout.remark += string.Format("优惠来源：使用优惠券编号为:{0}", disCount.ppgrantserial);
                                }
                            }
                            else if (disCount.pptype == 7)//周规则券
                            {
                                // Type 7 needs a rule of at least six characters, and it waives
                                // the fee only when IsNeedDisCoupon approves both today and the
                                // stay.
                                if (!(String.IsNullOrEmpty(disCount.ppchargerule) || disCount.ppchargerule.Length < 6))
                                {
                                    if (IsNeedDisCoupon(rec.Park_recordin.check_in_time, rec.Park_recordout.check_out_time, disCount.ppchargerule))
                                    {
                                        rec.discount_amount = rec.receivable_amount;
                                        rec.receive_amount = 0;
                                        rec.PPyunGrantserial = disCount.ppgrantserial;
                                        rec.Park_recordout.remark += string.Format("优惠来源：使用优惠券编号为:{0}", disCount.ppgrantserial);
                                    }
                                }

                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure in billing or coupons is only logged, and rec keeps whatever
                        // amounts were set before it.
                        WriteException.PrintLog("GetChargeInfo: " + ex.ToString() + ' ' + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss fff"));
                    }
                }
            }
            // A fee of zero or less only reports free passage. Nothing is saved and no new entry
            // record is written.
            if (rec.receive_amount <= 0)
            {
                RecordCallback(enumRecordCallbackEvent.SHOW_CARD_DETAIL, "", cardInfo, rec.Park_recordout.car_number + crm.GetString("FreeTimeNoNeedCharge"));
            }
            else
                SaveRecordInfo(rec, cardInfo, deviceInfo);
        }
        /// <summary>
        /// 保存记录信息
        /// </summary>
        /// <returns></returns>
        public bool SaveRecordInfo(park_parking_meter recordCharge, IssueManage cardInfo, park_channel deviceInfo)
        {
            // Saves the exit record, then the meter row, then notifies the UI, then writes a new
            // entry record.
            bool bResult = true;

            //保存出场记录
            recordCharge.Park_recordout.WorkStationIP = EnvironmentInfo.CurrentWorkStationName;
            // A failed update is logged and processing continues. The method returns true whatever
            // the update results.
            bResult = Env.bizRecordOut.UpdateRecordOut(recordCharge.Park_recordout);
            if (!bResult)
            {
                WriteException.PrintLog(recordCharge.Park_recordout.card_number + " - save record failed!");
            }
            // The meter row links to the entry and exit ids, using 0 when a record is absent.
            recordCharge.check_in_id = recordCharge.Park_recordin != null ? recordCharge.Park_recordin.id : 0;
            recordCharge.check_out_id = recordCharge.Park_recordout != null ? recordCharge.Park_recordout.id : 0;
            recordCharge.ParkID = EnvironmentInfo.ParkID;
            recordCharge.car_type = cardInfo.park_car_type.id;
            recordCharge.charge_time = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
            // Blank is recorded as the payment method. processTempCar sums only UPcharge rows, so
            // this row never adds to m on a later charge.
            recordCharge.payment_method = (Int32)enumCallCenterType.Blank;
            recordCharge.WorkStationIP = EnvironmentInfo.CurrentWorkStationName;
            bResult = Env.bizRecordOut.UpdateRecordMeter(recordCharge);
            if (!bResult)
            {
                WriteException.PrintLog(recordCharge.Park_recordout.card_number + " - save record failed!");
            }
            // The UI is notified only after both writes have been attempted.
            RecordCallback(enumRecordCallbackEvent.UP_CHARGE_DATA, recordCharge, cardInfo, "");
            RecordCallback(enumRecordCallbackEvent.SHOW_RECORD, recordCharge, cardInfo, "");

            //保存入场记录
            park_recordin recordin = new park_recordin();
            // The new entry copies channel, car type, event type and ParkID from the exit record.
            // Its entry time is the exit time, so a later charge for this plate bills from this
            // moment.
            recordin.car_number = recordCharge.Park_recordout.car_number;
            recordin.CarType = recordCharge.Park_recordout.CarType;
            recordin.channel_in_id = recordCharge.Park_recordout.channel_out_id;
            recordin.channel_in_Name = recordCharge.Park_recordout.channel_Out_Name;
            recordin.channel_state = recordCharge.Park_recordout.channel_state;
            recordin.check_in_time = recordCharge.Park_recordout.check_out_time;
            recordin.DeviceEntryType = recordCharge.Park_recordout.DeviceEntryType;
            recordin.enumEventType = recordCharge.Park_recordout.enumEventType;
            recordin.HasMarch = false;
            recordin.ParkID = recordCharge.Park_recordout.ParkID;
            recordin.photo_path_in = "";
            recordin.remark = "CenterCharge";
            recordin.status = 1;
            // The new entry gets its own fresh serial, so payments linked to the old serial are
            // not carried over.
            recordin.Parkingserial = System.DateTime.Now.ToString("yyyyMMddHHmmssfff") + PYun.Utils.RandomUtil.RandomNumeric(4);
            recordin.UserAuth = LoginManagement.loginUser.FirstOrDefault();
            Env.bizRecord.Update(recordin);


            //记录声音文字
            RecordCallback(enumRecordCallbackEvent.CallHoldCamera, recordin, cardInfo, "");
            // Always returns true, even when a database update failed.
            return true;
        }

        /// <summary>
        /// Returns true only when today's weekday and every day visited from entry toward exit are
        /// marked "1" in rule. Position 0 is Monday, positions 1–5 are Tuesday through Saturday,
        /// and position 6 is Sunday.
        /// </summary>
        public bool IsNeedDisCoupon(DateTime intime,DateTime outTime, string rule)
        {
            // An entry time within ten years of DateTime.MinValue counts as unset, so no discount
            // is given.
            if (intime < DateTime.MinValue.AddYears(10))
                return false;

            bool bInDis = false;
            bool bInOutDis = true;

            // Today, not the entry or exit day, decides bInDis. With rule "1111100", only Monday
            // to Friday can qualify.
            switch (DateTime.Now.DayOfWeek)
            {
                case DayOfWeek.Sunday:
                    if (rule.Substring(6, 1) == "1")
                    {
                        bInDis = true;
                    }
                    break;
                case DayOfWeek.Monday:
                    if (rule.Substring(0, 1) == "1")
                    {
                        bInDis = true;
                    }
                    break;
                case DayOfWeek.Tuesday:
                    if (rule.Substring(1, 1) == "1")
                    {
                        bInDis = true;
                    }
                    break;
                case DayOfWeek.Wednesday:
                    if (rule.Substring(2, 1) == "1")
                    {
                        bInDis = true;
                    }
                    break;
                case DayOfWeek.Thursday:
                    if (rule.Substring(3, 1) == "1")
                    {
                        bInDis = true;
                    }
                    break;
                case DayOfWeek.Friday:
                    if (rule.Substring(4, 1) == "1")
                    {
                        bInDis = true;
                    }
                    break;
                case DayOfWeek.Saturday:
                    if (rule.Substring(5, 1) == "1")
                    {
                        bInDis = true;
                    }
                    break;
            }

            //循环1周所有时间判断是否在所有规则内
            int i = 0;            
            // The walk steps in 24-hour increments from the entry time while the cursor is not
            // after the exit, for at most seven days. Any "0" day ends it as false. Example: rule
            // "1111100", entry Friday 10:00, exit Sunday 09:00; Friday passes and Saturday fails.
            while (intime <= outTime && i < 7 && bInOutDis)
            {
                //对每天时间循环判断
                switch (intime.DayOfWeek)
                {
                    case DayOfWeek.Sunday:
                        if (rule.Substring(6, 1) == "0")
                        {
                            bInOutDis = false;
                        }
                        break;
                    case DayOfWeek.Monday:
                        if (rule.Substring(0, 1) == "0")
                        {
                            bInOutDis = false;
                        }
                        break;
                    case DayOfWeek.Tuesday:
                        if (rule.Substring(1, 1) == "0")
                        {
                            bInOutDis = false;
                        }
                        break;
                    case DayOfWeek.Wednesday:
                        if (rule.Substring(2, 1) == "0")
                        {
                            bInOutDis = false;
                        }
                        break;
                    case DayOfWeek.Thursday:
                        if (rule.Substring(3, 1) == "0")
                        {
                            bInOutDis = false;
                        }
                        break;
                    case DayOfWeek.Friday:
                        if (rule.Substring(4, 1) == "0")
                        {
                            bInOutDis = false;
                        }
                        break;
                    case DayOfWeek.Saturday:
                        if (rule.Substring(5, 1) == "0")
                        {
                            bInOutDis = false;
                        }
                        break;
                }
                i=i+1;
                intime=intime.AddDays(1);
            }

            
            // Both conditions must hold: today is allowed, and no visited day was disallowed.
            return bInOutDis & bInDis;
        }


        /// <summary>
        /// 获取最优的优惠券
        /// </summary>
        /// <param name="list">所有优惠券信息</param>
        /// <returns>最优优惠券</returns>
        public PPyunDisCount GetBestDisCount(DateTime intime, IList<PPyunDisCount> list)
        {
           
            // The first pass returns the first exit-ticket or charge-time coupon whose start is
            // before the entry and whose end is still in the future.
            foreach (PPyunDisCount disCount in list)
            {
                if (disCount.pptype == (int)DisCountType.exitTicket && intime > disCount.starttime && DateTime.Now < disCount.endtime)
                {
                    return disCount;
                }
                if (disCount.pptype == (int)DisCountType.chargeTime && intime > disCount.starttime && DateTime.Now < disCount.endtime)
                {
                    return disCount;
                }
            }
            // The second pass returns the first week-rule coupon without checking any dates;
            // IsNeedDisCoupon judges it later.
            foreach (PPyunDisCount disCount in list)
            {
                if (disCount.pptype == (int)DisCountType.weekRuleTicket)
                {
                    return disCount;
                }
            }
            // With no match, the first coupon is returned. Callers pass only non-empty lists, so
            // index 0 exists.
            return list[0];
        }

        /// <summary>
        /// 分-转元
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private decimal centToelement(int value)
        {
            // Splits cents into yuan, jiao and fen, then parses "Y.JF" as a decimal. Example: 1205
            // gives 12, 0 and 5, so 12.05; 750 gives 7.50.
            int Yuan = 0;  //元
            int Jiao = 0;  //角
            int Fen = 0;  //分

            Yuan = value / 100;
            value = value - Yuan * 100;

            Jiao = value / 10;
            value = value - Jiao * 10;

            Fen = value;

            return Convert.ToDecimal(Yuan.ToString() + "." + Jiao.ToString() + Fen.ToString());
        }
    }
}
