/*
 * Handles a temporary vehicle leaving through this channel and produces the fee record that gets
 * saved. It first links the exit record to its entry record and checks that a charging standard
 * exists for the car type. If no standard exists, it shows a message on the gate device and,
 * optionally, on the second camera, then returns without saving anything. Otherwise it adds up
 * earlier payments with method 13, sets the amounts through one of three paths (fixed unmatched
 * fee, zero, or ToolGetCharge.GetChargeInfo), applies at most one PPyunDisCount record by its
 * pptype, and passes the result to SaveRecordInfo. Every step reads and rewrites the same rec, and
 * GetChargeInfo may hand back a replacement object for it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using ElsaFen.Common.Entities;
using Framework.Utility;
using Framework.ModelBase;

using ElsaFen.Common.Model.Enum;

using ElsaFen.MC.BLL.ChargingStandard;

namespace ElsaFen.MC.BLL.DeviceManage
{
    using IssueManage = ElsaFen.Common.Entities.IssueManage;

   public partial class ProcessBigOut : ProcessBase
    {

        /// <summary>
        /// rec.Park_recordout and its CarType are read without a null check, and so is
        /// rec.Park_recordin at the entry-serial step, so callers must fill all three.
        /// cardInfo.park_car_type is read only in the multi-car billing test.
        /// </summary>
        public void processTempCar(park_parking_meter rec, IssueManage cardInfo, park_channel deviceInfo)
        {


            WriteException.PrintLog("Process Temp Car:" + rec.Park_recordout.car_number);
            // carNumber is used only for screen text. The sound calls and the saved record keep
            // the raw car_number. For example, an empty plate, or a plate containing "yun" or "无",
            // is shown as the fixed no-plate text.
            string carNumber = rec.Park_recordout.car_number;
            if ((string.IsNullOrEmpty(rec.Park_recordout.car_number) ||
                rec.Park_recordout.car_number.Contains("yun") ||
                rec.Park_recordout.car_number.Contains("无牌")) ||
                rec.Park_recordout.car_number.Contains("无"))
                carNumber = "无牌车出场";

            // When a matching entry exists (id > 0), the exit takes the entry's Parkingserial
            // before OutTradNo is set. This means the charge lookups by exit serial further down
            // find records stored under the entry's serial.
            if (rec.Park_recordin.id > 0)
            {
                rec.Park_recordout.Parkingserial = rec.Park_recordin.Parkingserial;

                rec.OutTradNo = rec.Park_recordout.Parkingserial;
            }
            else
            {
                // Without a matched entry, the exit keeps its own serial as the trade number.
                rec.OutTradNo = rec.Park_recordout.Parkingserial;
            }

            // carTypeInt is only used to check whether a charging standard is configured. The
            // three listed event types check standard 1 instead of the exit car type's id.
            int carTypeInt = rec.Park_recordout.CarType.id;
            if (rec.Park_recordout.enumEventType == enumEventTypeTC.临时发卡免费车 ||
                rec.Park_recordout.enumEventType == enumEventTypeTC.免费发卡 ||
                rec.Park_recordout.enumEventType == enumEventTypeTC.三次重试免金额出场)
                carTypeInt = 1;

            //判断收费是否已经设置
            if (!ToolGetCharge.ChargingStandardSetFlag(CurrentParkID, carTypeInt, rec.HasCharge, CurrentChannelLocalInfo))
            {
                // Runs only when no standard is set. The gate device plays the invalid-card sound
                // in both the HasCharge and the non-HasCharge branches below.
                ToolFillDriver.soundCardInOutInvalid(deviceInfo.OpenGateDevice,
                    rec.Park_recordout.car_number,
                    enumCardInOutValid.持卡人膛安全检查异常,
                    rec.Park_recordout.imageTimeStamp);

                // With HasCharge the screens show the ChargeStanderNotSetOverTime text. Otherwise
                // they show ChargeStanderNotSet. Both branches return before SaveRecordInfo, so no
                // exit record is written in either case.
                if (rec.HasCharge)
                {
                    // A DisplayScreenType of 2 or more, other than 5, gets the four-field
                    // ScreenShowFour with company name and current time. Any other value gets the
                    // two-field ScreenShow. For example, type 3 gives four fields, while types 1
                    // and 5 give two.
                    if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2
                    && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
                    {
                        ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice,
                            EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), carNumber,
                            crm.GetString("ChargeStanderNotSetOverTime"), false, rec.Park_recordout.imageTimeStamp);
                    }
                    else
                    {
                        ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice, carNumber, crm.GetString("ChargeStanderNotSetOverTime"), false, rec.Park_recordout.imageTimeStamp);
                    }
                    //是否需要语音播报
                    if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                    {
                        // The second camera is used only when FinipcPaly is set and
                        // CurrentChannelLocalInfo.FinIPC is non-null. The sound goes to
                        // deviceInfo.FinIPC, while the screen calls go to
                        // CurrentChannelLocalInfo.FinIPC.
                        ToolFillDriver.soundCardInOutInvalid(deviceInfo.FinIPC,
                        rec.Park_recordout.car_number,
                        enumCardInOutValid.持卡人膛安全检查异常,
                        rec.Park_recordout.imageTimeStamp);

                        if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2
                           && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                        {
                            ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC,
                                EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), carNumber,
                                crm.GetString("ChargeStanderNotSetOverTime"), false, rec.Park_recordout.imageTimeStamp);
                        }
                        else
                        {
                            ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC, carNumber, crm.GetString("ChargeStanderNotSetOverTime"), false, rec.Park_recordout.imageTimeStamp);
                        }


                    }
                    // Posts the same over-time text as a system exit message before stopping.
                    getMessageInfo(enumSystemMessageType.出场消息, enumSystemEventType.信息提醒, crm.GetString("ChargeStanderNotSetOverTime"));
                    return;
                }

                if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2
                    && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
                {
                    ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice,
                        EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), carNumber,
                        crm.GetString("ChargeStanderNotSet"), false, rec.Park_recordout.imageTimeStamp);
                }
                else
                {
                    // The non-HasCharge branch uses the same screen-type rule as above, but with
                    // the ChargeStanderNotSet text.
                    ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice, carNumber, crm.GetString("ChargeStanderNotSet"), false, rec.Park_recordout.imageTimeStamp);
                }
                //是否需要语音播报
                if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC !=null)
                {
                    // Same second-camera condition and device split as in the HasCharge branch.
                    ToolFillDriver.soundCardInOutInvalid(deviceInfo.FinIPC,
                    rec.Park_recordout.car_number,
                    enumCardInOutValid.持卡人膛安全检查异常,
                    rec.Park_recordout.imageTimeStamp);

                    if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2
                           && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                    {
                        ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC,
                            EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), carNumber,
                            crm.GetString("ChargeStanderNotSet"), false, rec.Park_recordout.imageTimeStamp);
                    }
                    else
                    {
                        ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC, carNumber, crm.GetString("ChargeStanderNotSet"), false, rec.Park_recordout.imageTimeStamp);
                    }
                  
                }
                // The system message uses the ChargingStandardUnSet key, which is a different key
                // from the ChargeStanderNotSet text shown on the screens.
                getMessageInfo(enumSystemMessageType.出场消息, enumSystemEventType.信息提醒, crm.GetString("ChargingStandardUnSet"));
                return;
            }

            bool ifhasparkin = false;
            // otherdiscount collects receive_amount from earlier method-13 charge records. It is
            // later added to the unmatched fee or passed into GetChargeInfo.
            double otherdiscount = 0;
            //添加临时出场车，如果有后续的入场时间，需要按后续时间计费，车辆当前为临时出场
            if (CurrentChannelLocalInfo.chareaid !=null && CurrentChannelLocalInfo.chareaid.arearoup!=null && CurrentChannelLocalInfo.chareaid.arearoup.remarkb != CurrentChannelLocalInfo.chareaid.id)
            {
                // This test and the next are complements once chareaid and arearoup are non-null.
                // If either is null, neither runs and NeedNowCharge keeps its incoming value.
                rec.NeedNowCharge = false;
            }

            //添加如果当前为地下车库，先缴费出场情况下，计算缴费应用于后续计算
            if (CurrentChannelLocalInfo.chareaid !=null && CurrentChannelLocalInfo.chareaid.arearoup != null && CurrentChannelLocalInfo.chareaid.arearoup.remarkb == CurrentChannelLocalInfo.chareaid.id) // 非车辆未出场区内不进行该计算
            {
                // When the channel's area id equals the group's remarkb, the fee must be taken
                // now, and earlier charges under the same serial are gathered.
                ifhasparkin = true;
                rec.NeedNowCharge = true;

                // Serial lookup: by this point the exit serial equals the entry's serial whenever
                // an entry was matched.
                List<park_parking_meter> listrecords = Env.bizRecordOut.GetParkRecordChargeByOutTradeSerial(rec.Park_recordout.Parkingserial);

                // firsttime starts at the matched entry's check-in, or at now if there is none. It
                // then drops to the earliest check-in among the linked records. For example, an
                // entry at 10:00 with history entries at 08:30 and 09:15 leaves 08:30.
                DateTime firsttime = DateTime.Now;
                if (rec.Park_recordin != null && rec.Park_recordin.id != 0)
                {
                    firsttime = rec.Park_recordin.check_in_time;
                }

                for (int i = 0; i < listrecords.Count; i++)
                {
                    // Only payment_method 13 amounts are summed. Other methods are ignored here.
                    if (listrecords[i].payment_method == 13)
                        otherdiscount += listrecords[i].receive_amount;

                    if (listrecords[i].check_in_id > 0)
                    {
                        // 入场历史
                        park_recordin parkin = ToolFillInRecord.Get_Recordin(listrecords[i].check_in_id);
                        if (parkin != null && parkin.id > 0)
                        {
                            if (parkin.check_in_time < firsttime)
                            {
                                firsttime = parkin.check_in_time;
                            }
                           // FirstCheckinTime is rewritten for every valid history entry, so after
                           // the loop it holds the running minimum.
                           rec.FirstCheckinTime= firsttime.ToString("yyyy-MM-dd HH:mm:ss");
                        }
                    }
                }

                //多记录 也可合并处理
                if (rec.newpark_recordin != null && rec.newpark_recordin.id > 0)
                {
                    // A newer entry's serial adds its own method-13 amounts to the same total. Its
                    // check-in times are not used for firsttime.
                    listrecords = Env.bizRecordOut.GetParkRecordChargeByOutTradeSerial(rec.newpark_recordin.Parkingserial);

                    for (int i = 0; i < listrecords.Count; i++)
                    {
                        if (listrecords[i].payment_method == 13)
                            otherdiscount += listrecords[i].receive_amount;
                    }
                }
            }

            // The fixed-fee path is taken only when no entry was matched and UnMarchChargeFlag is
            // on. Every other case goes to the else branch.
            if ((rec.Park_recordin == null || rec.Park_recordin.id == 0) && EnvironmentInfo.CurrentSystemInfo.UnMarchChargeFlag)
            {
                // 按出场时间计费，按临时车处理
                park_car_type pct=null;// 处理不同车类型计费
                // 一卡通处理
                if ( rec.Park_recordout.enumEventType == enumEventTypeTC.免费发卡 ||
                rec.Park_recordout.enumEventType == enumEventTypeTC.临时发卡免费车)
                {
                    try
                    {
                        // Free-card event types look for card type code "01". A missing match or
                        // an exception leaves pct null, and the exit car type is used instead.
                        pct = EnvironmentInfo.ListCardTypeInfo.Find(v=> v.code == "01");
                    }
                    catch (Exception)
                    {
                    }
                }
                if (pct == null)
                {
                   
                    pct = rec.Park_recordout.CarType;
                }
                // 一条龙服务过来的车
                if (EnvironmentInfo.CurrentSystemInfo.MultiTempInOut == 1)
                {
                    
                    // When MultiTempInOut is 1, all four amounts are zeroed and the type is set to
                    // 一条龙服务过来出场, whatever the car type.
                    rec.receivable_amount = 0;
                    rec.receive_amount = 0;
                    rec.relief_amount = 0;
                    rec.discount_amount = 0;
                    rec.enumChargingType = enumChargingType.一条龙服务过来出场;
                }
                else
                {
                    if (pct.enableunmach)// 存在计费车型按原计算30.21型
                    {
                        // A car type with enableunmach uses its own carunmarch. For example,
                        // carunmarch 10 with otherdiscount 5 makes receivable and receive 15.
                        // Unlike the system-wide branch, this one leaves enumChargingType
                        // unchanged.
                        rec.receivable_amount = pct.carunmarch + otherdiscount;
                        rec.receive_amount = rec.receivable_amount;
                        rec.relief_amount = 0;
                        rec.discount_amount = 0;
                    }
                    else
                    {
                        // Otherwise the system-wide UnMarchChargeMoney plus otherdiscount is
                        // charged in full, with no relief or discount.
                        rec.receivable_amount = EnvironmentInfo.CurrentSystemInfo.UnMarchChargeMoney +otherdiscount;
                        rec.receive_amount = rec.receivable_amount;
                        rec.relief_amount = 0;
                        rec.discount_amount = 0;
                        rec.enumChargingType = enumChargingType.未找到对应的入场记录按临时车收费处理;
                    }
                }
            }
            else
            {
                // 已缴费不需当前缴费
                if (rec.HasCharge && !rec.NeedNowCharge)
                
                {
                    // Already paid and not required to pay now (NeedNowCharge as set by the area
                    // test) means all amounts are zero.
                    rec.receivable_amount = 0;
                    rec.receive_amount = 0;
                    rec.relief_amount = 0;
                    rec.discount_amount = 0;
                    rec.enumChargingType = enumChargingType.无需缴费可直接出场;
                }
                else if (EnvironmentInfo.CurrentSystemInfo.MultiTempInOut == 1)
                {
                    //如果是一条龙的不进行计算
                    
                    rec.receivable_amount = 0;
                    // Same zeroing for MultiTempInOut 1 as in the unmatched path.
                    rec.receive_amount = 0;
                    rec.relief_amount = 0;
                    rec.discount_amount = 0;
                    rec.enumChargingType = enumChargingType.一条龙服务过来出场;
                }
                else
                {
                    // 计算实际应收金额
                    try
                    {
                        // billInTime and billOutTime record any temporary swap of the billing
                        // window. The pptype 2 discount further down recomputes the fee over the
                        // same window.
                        DateTime? billInTime = null, billOutTime = null;
                        // Requires OneLotMultiyCar 2, ChargeType 0, card type and entry car type
                        // both of type 1, and a newer entry. In that case the fee is billed from
                        // the newer entry's check-in time.
                        if(EnvironmentInfo.CurrentSystemInfo.OneLotMultiyCar == 2
                            && EnvironmentInfo.CurrentSystemInfo.ChargeType ==0
                            && cardInfo.park_car_type.type == 1
                            && rec.Park_recordin != null && rec.Park_recordin.id > 0
                            && rec.Park_recordin.CarType.type == 1
                            && rec.newpark_recordin!=null
                            && rec.newpark_recordin.id > 0
                            )//多车一道且为先出模式进行的计费处理
                        {
                            //以最先入场的时间做为计费时间
                            if (rec.newpark_recordin != null && rec.newpark_recordin.id > 0)
                            {
                                // The entry check-in time is swapped only for the duration of
                                // GetChargeInfo. The restore is applied to the object
                                // GetChargeInfo returns, which becomes rec from that point on.
                                DateTime tmppark_recordin = rec.Park_recordin.check_in_time;
                                rec.Park_recordin.check_in_time = rec.newpark_recordin.check_in_time;
                                billInTime = rec.newpark_recordin.check_in_time;
                                rec = ToolGetCharge.GetChargeInfo(rec.HasCharge,
                                 CurrentParkID, rec, cardInfo,
                                 CurrentChannelLocalInfo, rec.NeedNowCharge, otherdiscount);
                                rec.Park_recordin.check_in_time = tmppark_recordin;
                                // This remark is assigned rather than appended, so it replaces any
                                // earlier remark. The discount remarks further down append to it.
                                rec.Park_recordout.remark = string.Format("先出缴费，计费起始时间为:{0}入场时间:{1}", rec.newpark_recordin.car_number, rec.newpark_recordin.check_in_time);
                            }
                        }
                        else if (EnvironmentInfo.CurrentSystemInfo.ChargeType == 1 && rec.Park_recordin != null && rec.Park_recordin.id > 0 && rec.Park_recordin.check_in_timebak > DateTime.Now.AddYears(-10))// 日期大于10年的表示是空的记录 该情况为先缴费后出厂
                        {
                            //车辆后出场模式按第一次不往后出记录出场时间计费 
                            DateTime tmppark_recordout = rec.Park_recordout.check_out_time;
                            // When ChargeType is 1 and check_in_timebak is later than ten years
                            // ago, the fee is billed up to check_in_timebak instead of the real
                            // exit time. The real exit time is restored afterwards.
                            rec.Park_recordout.check_out_time = rec.Park_recordin.check_in_timebak;
                            billOutTime = rec.Park_recordin.check_in_timebak;
                            rec = ToolGetCharge.GetChargeInfo(rec.HasCharge,
                             CurrentParkID, rec, cardInfo,
                             CurrentChannelLocalInfo, rec.NeedNowCharge, otherdiscount);
                            rec.Park_recordout.check_out_time = tmppark_recordout;
                            // The remark records car_number_babk and check_in_timebak as the
                            // billing end.
                            rec.Park_recordout.remark = string.Format("后出缴费，计费结束时间为:{0}出场时间:{1}", rec.Park_recordin.car_number_babk, rec.Park_recordin.check_in_timebak);
                        }
                        else
                        {
                            // Ordinary case: GetChargeInfo is called with the record's own times.
                            rec = ToolGetCharge.GetChargeInfo(rec.HasCharge,
                        CurrentParkID, rec, cardInfo,
                        CurrentChannelLocalInfo, rec.NeedNowCharge, otherdiscount);
                        }

                        // 处理优惠
                        park_parking_meter tM = new park_parking_meter();
                        // tM carries only the plate, times and car type needed for the discount
                        // lookup and the pptype 2 recomputation. The CarType object is shared with
                        // rec, not copied.
                        tM.Park_recordin = new park_recordin();
                        tM.Park_recordin.car_number = rec.Park_recordin.car_number;
                        tM.Park_recordin.check_in_time = rec.Park_recordin.check_in_time;
                        tM.Park_recordout = new park_recordout();
                        tM.Park_recordout.car_number = rec.Park_recordout.car_number;
                        tM.Park_recordout.check_out_time = rec.Park_recordout.check_out_time;
                        tM.Park_recordout.CarType = rec.Park_recordout.CarType;
                        PPyunDisCountBLL disCountBLL = new PPyunDisCountBLL();
                        // The discount is looked up in order: by parking serial, then by plate,
                        // then by car type code, then by code "00" for all cars. Each later step
                        // runs only while the result is null or has id below 1. Every list is
                        // narrowed by GetBestDisCount using the check-in time.
                        PPyunDisCount disCountInfo = disCountBLL.GetPPyunDisCountByParkserial(rec.Park_recordin.Parkingserial);
                        if (disCountInfo == null || disCountInfo.id < 1)
                        {
                            // 按车牌，直接单次消费使用情况
                            IList<PPyunDisCount> disC = disCountBLL.GetPPyunDisCountByCarno(rec.Park_recordout.car_number);
                            if (disC != null && disC.Count > 0)
                            {
                                // 取符合停车时间与优惠时间之间，使用情况最合适的一条，比如在消费时间180分钟，停十分钟返优惠20分钟其他企业使用；如此时已出，无其他记录，可选3 次使用情况记录
                                disCountInfo = this.GetBestDisCount(tM.Park_recordin.check_in_time, disC);
                            }

                        }
                        if (disCountInfo == null || disCountInfo.id < 1)
                        {
                            IList<PPyunDisCount> disC = disCountBLL.GetPPyunDisCountByCarType(rec.Park_recordout.CarType.code, rec.Park_recordout.enumEventType);
                            if (disC != null && disC.Count > 0)
                            {
                                // 取符合停车时间与优惠时间之间，使用情况最合适的一条，比如在消费时间180分钟，停十分钟返优惠20分钟其他企业使用；如此时已出，无其他记录，可选3 次使用情况记录
                                disCountInfo = this.GetBestDisCount(tM.Park_recordin.check_in_time, disC);
                            }

                        }
                        // 所有车
                        if (disCountInfo == null || disCountInfo.id < 1)
                        {
                            IList<PPyunDisCount> disC = disCountBLL.GetPPyunDisCountByCarType("00", rec.Park_recordout.enumEventType);
                            if (disC != null && disC.Count > 0)
                            {

                                // 取符合停车时间与优惠时间之间，使用情况最合适的一条，比如在消费时间180分钟，停十分钟返优惠20分钟其他企业使用；如此时已出，无其他记录，可选3 次使用情况记录
                                disCountInfo = this.GetBestDisCount(tM.Park_recordin.check_in_time, disC);
                            }

                        }
                        // Only a discount with ppstate 0 is applied, and only the first matching
                        // pptype branch takes effect.
                        if (disCountInfo !=null && disCountInfo.ppstate == 0)
                        {
                            // pptype 3 clears the whole fee, but only when NeedNowCharge is set.
                            // Otherwise nothing is discounted.
                            if (disCountInfo.pptype == 3 && rec.NeedNowCharge)// 直接减去最近一次停车费用
                            {
                                rec.receive_amount = 0;
                                rec.discount_amount = rec.receivable_amount;
                                rec.PPyunGrantserial = disCountInfo.ppgrantserial;
                                rec.Park_recordout.remark += string.Format("优惠来源：使用优惠券编号为:{0}", disCountInfo.ppgrantserial);
                            }
                            else if (disCountInfo.pptype == 1)// 血型年卡，本月卡，计时卡，计次卡
                            {
                                // receive_amount is scaled by 100 to compare with the integer
                                // ppvalue. For example, 12.5 becomes 1250, and with a ppvalue of
                                // 500 the value 750 is passed to centToelement. At zero or below,
                                // receive is 0.
                                if (rec.receive_amount * 100 - disCountInfo.ppvalue <= 0)
                                    rec.receive_amount = 0;
                                else
                                {
                                    int reciveRecent = Convert.ToInt32(rec.receive_amount * 100 - disCountInfo.ppvalue);
                                    rec.receive_amount = Convert.ToDouble(centToelement(reciveRecent));
                                }
                                // discount_amount is the full converted ppvalue, even when it is
                                // larger than the remaining fee.
                                rec.discount_amount = Convert.ToDouble(centToelement(disCountInfo.ppvalue));
                                rec.PPyunGrantserial = disCountInfo.ppgrantserial;
                                rec.Park_recordout.remark += string.Format("优惠来源：使用优惠券编号为:{0}", disCountInfo.ppgrantserial);
                            }
                            else if (disCountInfo.pptype == 2)// 免费时长卡，优惠券
                            {// 计算优惠时长，计算收费
                                #region
                                // pptype 2 treats ppvalue as minutes added to the billing start.
                                // The fee is recomputed on tM with otherdiscount 0, and the
                                // difference is the discount. For example, receivable 20 and a
                                // recomputed 12 give a discount of 8, and receive drops from 20 to
                                // 12.
                                int disCount = disCountInfo.ppvalue;
                                DateTime saveTime = tM.Park_recordin.check_in_time;
                                tM.Park_recordin.check_in_time = (billInTime ?? tM.Park_recordin.check_in_time).AddMinutes(disCount);
                                tM.Park_recordout.check_out_time = billOutTime ?? tM.Park_recordout.check_out_time;
                                tM = ToolGetCharge.GetChargeInfo(tM.HasCharge,
                                    CurrentParkID, tM, cardInfo,
                                    CurrentChannelLocalInfo, rec.NeedNowCharge, 0);

                                rec.discount_amount = rec.receivable_amount - tM.receivable_amount;
                                rec.receive_amount = rec.receive_amount - rec.discount_amount;
                                if (rec.receive_amount < 0)
                                    rec.receive_amount = 0;
                                rec.PPyunGrantserial = disCountInfo.ppgrantserial;
                                // Only tM's check-in time is restored. rec's times were not
                                // changed by this branch.
                                tM.Park_recordin.check_in_time = saveTime;
                                rec.Park_recordout.remark += string.Format("优惠来源：使用优惠券编号为:{0}", disCountInfo.ppgrantserial);

                                #endregion
                            }
                            else if (disCountInfo.pptype == 5)// 免费车
                            {
                                # region 
                                // pptype 5 frees the stay only if the exit is no later than
                                // endtime and a matched entry checked in strictly after starttime.
                                if (rec.Park_recordout.check_out_time <= disCountInfo.endtime
                                    && rec.Park_recordin != null && rec.Park_recordin.id > 0
                                    && rec.Park_recordin.check_in_time > disCountInfo.starttime
                                    )
                                {
                                    rec.discount_amount = rec.receivable_amount;
                                    rec.receive_amount = 0;
                                    rec.PPyunGrantserial = disCountInfo.ppgrantserial;
                                    rec.Park_recordout.remark += string.Format("优惠来源：使用优惠券编号为:{0}", disCountInfo.ppgrantserial);
                                }
                                #endregion
                            }
                            else if (disCountInfo.pptype == 6)// 限时免费车
                            {
                                #region
                                // pptype 6 uses the same window test, without checking the entry
                                // id.
                                if (rec.Park_recordout.check_out_time <= disCountInfo.endtime
                               && rec.Park_recordin.check_in_time > disCountInfo.starttime
                              
                               )
                                {
                                    rec.discount_amount = rec.receivable_amount;
                                    rec.receive_amount = 0;
                                    rec.PPyunGrantserial = disCountInfo.ppgrantserial;
                                    rec.Park_recordout.remark += string.Format("优惠来源：使用优惠券编号为:{0}", disCountInfo.ppgrantserial);
                                }

                                #endregion
                            }
                            else if (disCountInfo.pptype == 7)// 规则优惠
                            {
                                #region
                                // pptype 7 needs a rule string of at least 6 characters.
                                // IsNeedDisCoupon then decides from the entry and exit times
                                // whether the whole fee is waived.
                                if (!string.IsNullOrEmpty(disCountInfo.ppchargerule) && disCountInfo.ppchargerule.Length >= 6)
                                {
                                    if (IsNeedDisCoupon(rec.Park_recordin.check_in_time,
                                    rec.Park_recordout.check_out_time, disCountInfo.ppchargerule))
                                    {
                                        rec.discount_amount = rec.receivable_amount;
                                        rec.receive_amount = 0;
                                        rec.PPyunGrantserial = disCountInfo.ppgrantserial;
                                        rec.Park_recordout.remark += string.Format("优惠来源：使用优惠券编号为:{0}", disCountInfo.ppgrantserial);
                                    }
                                }

                                #endregion
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception from the charge or discount steps is only logged with a
                        // millisecond timestamp. rec keeps whatever amounts were set before the
                        // failure and is still saved.
                        Framework.Utility.WriteException.PrintLog("GetChargeInfo: " + ex.ToString() + " " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss fff"));
                    }


                }
            }

            // Reached on every path except the two missing-standard returns, so each completed
            // exit, whether charged, zeroed or discounted, is saved here.
            SaveRecordInfo(rec, cardInfo, deviceInfo);

        }
    }
}
