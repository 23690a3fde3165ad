/*
 * Decides how a car leaving through this lane is billed when it carries a fixed or monthly card,
 * and builds the charge or cloud parking order for cars billed as temporary in the cloud path.
 * processMonthCar works on the shared park_parking_meter record. It either hands the car to
 * processTempCar, announces an expired card on the entry and exit devices, or adds third-party
 * payments to the amounts and passes the record to SaveRecordInfo. PyunprocessTempCar checks that
 * a charging standard exists and fills in the amounts. It then either returns a cloud order
 * payload or passes the record to PyunSaveRecordInfo. Both methods branch on
 * CurrentChannelLocalInfo and EnvironmentInfo.CurrentSystemInfo settings.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ElsaFen.Common.Model;
using ElsaFen.Common.Model.Enum;
using Framework.ModelBase;
using Framework.Utility;
using ElsaFen.Common.Entities;

using ElsaFen.MC.BLL.ChargingStandard;
using ElsaFen.MC.BLL.HR;
using ElsaFen.MC.BLL.DeviceRecord;
using ElsaFen.MC.BLL.IssueManage;
using ElsaFen.MC.BLL.SystemSetting;
using PYun.API;
using PYun.API.Reply;
using PYun.Utils;

namespace ElsaFen.MC.BLL.DeviceManage
{
    public partial class ProcessBigOut : ProcessBase
    {
        #region 月租卡
        /// <summary>
        /// Entry point for a monthly or fixed card at the exit. Each branch ends in exactly one of
        /// three outcomes: processTempCar, the expired-card announcement, or SaveRecordInfo.
        /// </summary>
        public void processMonthCar(park_parking_meter rec, ElsaFen.Common.Entities.IssueManage cardInfo, park_channel deviceInfo)
        {
            Framework.Utility.WriteException.PrintLog("Process Month Car:" + rec.Park_recordout.car_number);
            // NeedNowCharge starts true and is cleared only when the channel's area belongs to a
            // group whose remarkb is not this area's id. The flag controls whether a previous
            // entry record is looked up further down.
            rec.NeedNowCharge = true;
            if (CurrentChannelLocalInfo.chareaid != null && CurrentChannelLocalInfo.chareaid.arearoup != null
                && CurrentChannelLocalInfo.chareaid.arearoup.remarkb != CurrentChannelLocalInfo.chareaid.id)
            {
                rec.NeedNowCharge = false;
            }

            // Because && binds tighter than ||, this branch is taken in two cases. One is when
            // OneLotMultiyCar is 2 and the entry is a saved 月租车 record. The other is whenever the
            // entry already has a check_in_timebak within the last ten years, whatever the
            // setting.
            if (EnvironmentInfo.CurrentSystemInfo.OneLotMultiyCar == 2 && rec.Park_recordin != null
                && rec.Park_recordin.id > 0 && rec.Park_recordin.enumEventType == enumEventTypeTC.月租车
                || (rec.Park_recordin != null && rec.Park_recordin.check_in_timebak > DateTime.Now.AddYears(-10)))
            {
                rec.Park_recordout.enumEventType = enumEventTypeTC.月租车;

                // Entering through the first case needs a 月租车 entry, so this 固定车 test can only
                // pass when the outer branch was taken through the check_in_timebak case.
                if (rec.Park_recordin != null && rec.Park_recordin.id > 0
                    && rec.Park_recordin.enumEventType == enumEventTypeTC.固定车
                    && rec.NeedNowCharge
                )
                {
                    // Takes the first record returned for the card owner's employee id. Its backup
                    // check-in time is set to this exit's check-out time and its backup plate to
                    // this plate.
                    List<park_recordin> lsPre = ToolFillInRecord.GetRecordinListBypersonId(cardInfo.ParkCarNO.employee.id);
                    if (lsPre != null && lsPre.Count > 0)
                    {
                        park_recordin tmpRecordin = lsPre[0];
                        rec.newpark_recordin = tmpRecordin;
                        rec.newpark_recordin.check_in_timebak = rec.Park_recordout.check_out_time;
                        rec.newpark_recordin.car_number_babk = rec.Park_recordout.car_number;
                    }
                }

                rec.Park_recordout.remark = "一车一位按临时车缴费";
                // The return skips the validity check below, so the card's expiry plays no part on
                // this path.
                processTempCar(rec, cardInfo, deviceInfo);
                return;
            }

            // Validity is refreshed before PropertyValid is read. Cars whose type has autoopenflag
            // 1 skip the expiry handling even when the card is out of date.
            cardInfo = ToolCardInfo.checkCardInfoOvertime(cardInfo);
            //月租卡有效期
            if (cardInfo.PropertyValid == enumCardPropertyValid.不在有效期内  && !(cardInfo.park_car_type.autoopenflag ==1) )
            {
                // Monthcar_To_Tempcar_Flag 1 bills an expired card as a temporary car. Any other
                // value refuses it with voice, screen text and an alarm message.
                if (EnvironmentInfo.CurrentSystemInfo.Monthcar_To_Tempcar_Flag == 1)
                {
                    rec.Park_recordout.remark = "固定车过期转临时车收费";
                    rec.Park_recordout.enumEventType = enumEventTypeTC.固定转临时车;

                    // Only entries made before the day after end_time qualify. With end_time at
                    // midnight on day N, the cutoff is midnight on day N+1, so an entry at 20:00
                    // on day N qualifies.
                    if (rec.Park_recordin != null && rec.Park_recordin.id > 0
                        && rec.Park_recordin.check_in_time < cardInfo.end_time.AddDays(1)
                        && rec.NeedNowCharge
                    )
                    {
                        List<park_recordin> lspre = ToolFillInRecord.GetRecordinListBypersonId(cardInfo.ParkCarNO.employee.id);
                        if (lspre != null && lspre.Count > 0)
                        {
                            park_recordin tmpRecordin = lspre[0];
                            rec.newpark_recordin = tmpRecordin;
                            // Unlike the first branch, the backup check-in time is the day after
                            // expiry rather than the exit time.
                            rec.newpark_recordin.check_in_timebak = cardInfo.end_time.AddDays(1);
                            rec.newpark_recordin.car_number_babk = rec.Park_recordout.car_number;
                        }
                    }

                    processTempCar(rec, cardInfo, deviceInfo);
                }
                else
                {
                    //语音
                    ToolFillDriver.soundCardPropertyInvalid(deviceInfo.OpenGateDevice, rec.Park_recordout.car_number, cardInfo.PropertyValid, rec.Park_recordout.imageTimeStamp);

                    //入口屏幕
                    if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2
                        && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != (int)enumDisPlayerType.LED新三厂)
                    {
                        // Screen types of 2 and above, except LED新三厂, get the four-field layout
                        // with the company name and the current time. All other types get the
                        // shorter ScreenShow call.
                        ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice, EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), rec.Park_recordout.car_number, crm.GetString("BeyondAaliableDate"), false, rec.Park_recordout.imageTimeStamp);
                    }
                    else
                    {
                        ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice, rec.Park_recordout.car_number, crm.GetString("BeyondAaliableDate"), false, rec.Park_recordout.imageTimeStamp);
                    }

                    //出口
                    if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                    {
                        // The exit-side device is only addressed when FinipcPaly is set and FinIPC
                        // exists. Voice goes to deviceInfo.FinIPC, while screen text goes to
                        // CurrentChannelLocalInfo.FinIPC.
                        ToolFillDriver.soundCardPropertyInvalid(deviceInfo.FinIPC, rec.Park_recordout.car_number, cardInfo.PropertyValid, rec.Park_recordout.imageTimeStamp);
                        if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2
                          && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != (int)enumDisPlayerType.LED新三厂)
                        {
                            ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC, EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), rec.Park_recordout.car_number, crm.GetString("BeyondAaliableDate"), false, rec.Park_recordout.imageTimeStamp);
                        }
                        else
                        {
                            ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC, rec.Park_recordout.car_number, crm.GetString("BeyondAaliableDate"), false, rec.Park_recordout.imageTimeStamp);
                        }
                    }

                    // This refusal path calls neither processTempCar nor SaveRecordInfo, so no
                    // exit record is saved here.
                    getMessageInfo(enumSystemMessageType.警报事件, enumSystemEventType.闸机事件, rec.Park_recordout.car_number + crm.GetString("MsgCarNOExpires"));
                }
            }
            else
            {
                // A valid card under OneLotMultiyCar 2 may still be billed by time. ChargeType 0
                // sends it to processTempCar as 月租车. ChargeType 1 stamps the backup time and
                // plate, then continues to saving. Other values only set newpark_recordin.
                if ((EnvironmentInfo.CurrentSystemInfo.OneLotMultiyCar == 2) && rec.NeedNowCharge)
                {
                    List<park_recordin> lspre = ToolFillInRecord.GetRecordinListBypersonId(cardInfo.ParkCarNO.employee.id);
                    if (lspre != null && lspre.Count > 0)
                    {
                        park_recordin tmpRecordin = lspre[0];
                        rec.newpark_recordin = tmpRecordin;
                        if (EnvironmentInfo.CurrentSystemInfo.ChargeType == 0)
                        {
                            rec.Park_recordout.enumEventType = enumEventTypeTC.月租车;
                            processTempCar(rec, cardInfo, deviceInfo);
                            return;
                        }
                        else if (EnvironmentInfo.CurrentSystemInfo.ChargeType == 1)
                        {
                            rec.newpark_recordin.check_in_timebak = rec.Park_recordout.check_out_time;
                            rec.newpark_recordin.car_number_babk = rec.Park_recordout.car_number;
                        }
                    }
                }

                // This is the opposite of the test that cleared NeedNowCharge above. It holds when
                // the channel's area id equals its group's remarkb.
                if (CurrentChannelLocalInfo.chareaid != null && CurrentChannelLocalInfo.chareaid.arearoup != null
                &&CurrentChannelLocalInfo.chareaid.arearoup.remarkb == CurrentChannelLocalInfo.chareaid.id)
                {
                    // Collects the sum of third-party payments that are added onto the receivable
                    // amount below.
                    double drCarchargedtl = 0;

                    rec.NeedNowCharge = true;
                    bool isMark = false;
                    // Charge rows are fetched by this exit's Parkingserial.
                    List<park_parking_meter>  drs = Env.bizRecordOut.GetParkRecordChargeByOutTradeSerial(rec.Park_recordout.Parkingserial);
                    // FirstCheckinTime starts at now and is replaced by this visit's entry time
                    // when one exists. Linked entries from the charge rows can only move it
                    // earlier.
                    DateTime FirstCheckinTime = DateTime.Now;

                    if (rec.Park_recordin != null && rec.Park_recordin.id != 0) {
                        FirstCheckinTime = rec.Park_recordin.check_in_time;
                    }
                    

                    // Only rows with payment_method 13 are summed. The loop stops at the first row
                    // whose linked entry is 储值卡 and marks the exit the same way, so rows after it
                    // are not counted.
                    foreach (park_parking_meter dr in drs)
                    {
                        //第三方支付
                        if(dr.payment_method == 13)
                        drCarchargedtl += dr.receive_amount;


                        if (dr.check_in_id > 0)
                        {
                            park_recordin tmprecordin = ToolFillInRecord.Get_Recordin(dr.check_in_id);
                            if (tmprecordin != null && tmprecordin.id > 0)
                            {
                                if (tmprecordin.check_in_time < FirstCheckinTime)
                                    FirstCheckinTime = tmprecordin.check_in_time;

                                // The string form is written only when a row links to a saved
                                // entry record; otherwise rec.FirstCheckinTime is left as it was.
                                rec.FirstCheckinTime = FirstCheckinTime.ToString("yyyy-MM-dd HH:mm:ss");
                                if (tmprecordin.enumEventType == enumEventTypeTC.储值卡)
                                {
                                    isMark = true;

                                    rec.Park_recordout.enumEventType = enumEventTypeTC.储值卡;
                                    break;
                                }
                            }
                        }

                    }

                    // Third-party payments recorded under the earlier entry's own Parkingserial
                    // are added as well.
                    if (rec.newpark_recordin != null && rec.newpark_recordin.id > 0)
                    {
                        
                        List<park_parking_meter> dr = Env.bizRecordOut.GetParkRecordChargeByOutTradeSerial(rec.newpark_recordin.Parkingserial);
                        foreach (park_parking_meter dr1 in dr) {
                            if (dr1.payment_method == 13)
                                drCarchargedtl += dr1.receive_amount;
                        }  
                    }
                    // Example: receivable 10, third-party 6, relief 2 and discount 1 give
                    // receivable 16 and receive 13.
                    rec.receivable_amount = rec.receivable_amount + drCarchargedtl;
                    rec.receive_amount = rec.receivable_amount - (rec.relief_amount + rec.discount_amount);
                    // Receive is clamped at zero when relief plus discount exceeds the receivable
                    // amount.
                    if (rec.receive_amount < 0)
                        rec.receive_amount = 0;
                }

                // Every valid card that was not handed to processTempCar ends here.
                SaveRecordInfo(rec, cardInfo, deviceInfo);
            }
        }
        #endregion

        #region 云停车
        /// <summary>
        /// Cloud version of temporary-car processing. It returns code 1400 when no charging
        /// standard is set, 1001 with a ParkingBilling payload for the unplated-car query, and
        /// otherwise the result of PyunSaveRecordInfo.
        /// </summary>
        public PYun.API.APIReply<object> PyunprocessTempCar(park_parking_meter rec, ElsaFen.Common.Entities.IssueManage cardInfo, park_channel deviceInfo)
        {
            Framework.Utility.WriteException.PrintLog("Yun Process Temp Car:" + rec.Park_recordout.car_number + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss fff"));

            // The car type id picks the charging standard. Cars marked 固定转临时车 or 月租车 are forced to
            // type 1.
            int cartype = rec.Park_recordout.CarType.id;
            if (rec.Park_recordout.enumEventType == enumEventTypeTC.固定转临时车)
                cartype = 1; //固定转临时车，统一按照1类车型计费
            if (rec.Park_recordout.enumEventType == enumEventTypeTC.月租车)
                cartype = 1;

            // If no standard exists for this park, car type and HasCharge, the car is refused with
            // code 1400. HasCharge chooses which message key is shown.
            if (!ToolGetCharge.ChargingStandardSetFlag(CurrentParkID, cartype, rec.HasCharge, CurrentChannelLocalInfo))
            {
                //语音
                ToolFillDriver.soundCardInOutInvalid(deviceInfo.OpenGateDevice, rec.Park_recordout.car_number, enumCardInOutValid.收费标准未设置, "");
                if (rec.HasCharge)
                {
                    //入口屏幕
                    if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2
                        && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != (int)enumDisPlayerType.LED新三厂)
                    {
                        ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice, EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), rec.Park_recordout.car_number, crm.GetString("ChargeStanderNotSetOverTime"), false, rec.Park_recordout.imageTimeStamp);
                    }
                    else
                    {
                        // The short layout here passes an empty string instead of the image
                        // timestamp.
                        ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice, rec.Park_recordout.car_number, crm.GetString("ChargeStanderNotSetOverTime"), false, "");
                    }

                    //日志消息
                    getMessageInfo(enumSystemMessageType.警报事件, enumSystemEventType.闸机事件, crm.GetString("ChargeStanderNotSetOverTime"));

                    //出口
                    if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                    {
                        ToolFillDriver.soundCardInOutInvalid(deviceInfo.FinIPC, rec.Park_recordout.car_number, enumCardInOutValid.收费标准未设置, "");
                        if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2
                         && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != (int)enumDisPlayerType.LED新三厂)
                        {
                            ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC, EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), rec.Park_recordout.car_number, crm.GetString("ChargeStanderNotSetOverTime"), false, rec.Park_recordout.imageTimeStamp);
                        }
                        else
                        {
                            ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC, rec.Park_recordout.car_number, crm.GetString("ChargeStanderNotSetOverTime"), false, "");
                        }
                    }

                    // With HasCharge set, the exit device also gets a voice prompt. In the other
                    // branch it gets only screen text, and the alarm uses the
                    // ChargingStandardUnSet key.
                    return APIReply<object>.newBuilder().setResultCode("1400")
                        .setMessage(crm.GetString("ChargeStanderNotSetOverTime")).Build();
                }
                else
                {
                    //入口屏幕
                    if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2
                        && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != (int)enumDisPlayerType.LED新三厂)
                    {
                        ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice, EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), rec.Park_recordout.car_number, crm.GetString("ChargeStanderNotSet"), false, rec.Park_recordout.imageTimeStamp);
                    }
                    else
                    {
                        ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice, rec.Park_recordout.car_number, crm.GetString("ChargeStanderNotSet"), false, "");
                    }

                    //出口
                    if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                    {
                        if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2
                         && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != (int)enumDisPlayerType.LED新三厂)
                        {
                            ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC, EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), rec.Park_recordout.car_number, crm.GetString("ChargeStanderNotSet"), false, rec.Park_recordout.imageTimeStamp);
                        }
                        else
                        {
                            ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC, rec.Park_recordout.car_number, crm.GetString("ChargeStanderNotSet"), false, "");
                        }
                    }

                    //日志消息
                    getMessageInfo(enumSystemMessageType.警报事件, enumSystemEventType.闸机事件, crm.GetString("ChargingStandardUnSet"));

                    return APIReply<object>.newBuilder().setResultCode("1400")
                        .setMessage(crm.GetString("ChargingStandardUnSet")).Build();
                }
            }

            // With no matched entry and UnMarchChargeFlag on, a flat fee applies. It is the car
            // type's carunmarch when enableunmach is set, otherwise the global UnMarchChargeMoney
            // marked 无场应收费. Relief and discount are zeroed, so the receive amount equals the
            // receivable amount.
            if ((rec.Park_recordin == null || rec.Park_recordin.id == 0)
                 && EnvironmentInfo.CurrentSystemInfo.UnMarchChargeFlag)
            {
                if (rec.Park_recordout.CarType.enableunmach)
                {
                    rec.receivable_amount = rec.Park_recordout.CarType.carunmarch;
                    rec.receive_amount = rec.receivable_amount;
                    rec.relief_amount = 0;
                    rec.discount_amount = 0;
                }
                else
                {
                    rec.receivable_amount = EnvironmentInfo.CurrentSystemInfo.UnMarchChargeMoney;
                    rec.receive_amount = rec.receivable_amount;
                    rec.relief_amount = 0;
                    rec.discount_amount = 0;
                    rec.enumChargingType = enumChargingType.无场应收费;
                }
            }
            else if (EnvironmentInfo.CurrentSystemInfo.MultiTempInOut == 1)
            {
                rec.receivable_amount = 0;
                rec.receive_amount = 0;
                rec.relief_amount = 0;
                rec.discount_amount = 0;
                rec.enumChargingType = enumChargingType.临时车二次进闸免费提示;
            }
            else
            {
                try
                {
                    // GetChargeInfo replaces rec with its result. If it throws, the error is
                    // logged and processing continues with rec holding whatever amounts it already
                    // had.
                    rec = ToolGetCharge.GetChargeInfo(rec.HasCharge,CurrentParkID, rec, cardInfo, CurrentChannelLocalInfo);
                }
                catch (Exception ex)
                {
                    Framework.Utility.WriteException.PrintLog("GetChargeInfo: " + ex.ToString() + " " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss fff"));
                }
            }

            // Only an exact match on this remark string builds a cloud order instead of saving the
            // record.
            if (rec.Park_recordout.remark == "无牌车查询订单")
            {
                //查询停车信息
                ParkingBilling parkingOrder = new ParkingBilling();
                // '#' in the plate is replaced with '@' for the order.
                parkingOrder.Plate = rec.Park_recordout.car_number.Replace('#', '@');
                parkingOrder.EnterFreeTime = 0;
                parkingOrder.BufferTime = 60;
                // Both ids begin with the same 17-digit timestamp format. The serial appends 4
                // random digits for 21 characters, and the order appends 6 for 23.
                parkingOrder.ParkingSerial = DateTime.Now.ToString("yyyyMMddHHmmssfff") +
                                             RandomUtil.RandomNumeric(4);
                parkingOrder.ParkingOrder = DateTime.Now.ToString("yyyyMMddHHmmssfff") + RandomUtil.RandomNumeric(6);

                // Without a saved entry, the enter time is the exit time and ParkingTime is 1
                // second.
                if ((rec.Park_recordin == null || rec.Park_recordin.id <= 0))
                {
                    parkingOrder.EnterTime = rec.Park_recordout.check_out_time;
                    parkingOrder.ParkingTime = 1;
                }
                else
                {
                    parkingOrder.EnterTime = rec.Park_recordin.check_in_time;
                    // ParkingTime is the whole stay in seconds. For example, a 2-hour stay gives
                    // 7200.
                    parkingOrder.ParkingTime = Convert.ToInt32((rec.Park_recordout.check_out_time - rec.Park_recordin.check_in_time).TotalSeconds);
                }
                // Amounts are converted to integer cents: 12.5 becomes 1250. Convert.ToUInt32
                // rounds a double to the nearest integer and throws OverflowException for negative
                // values.
                parkingOrder.TotalValue = Convert.ToUInt32(rec.receivable_amount * 100);
                parkingOrder.PayValue = Convert.ToUInt32(rec.receive_amount * 100);
                // FreeValue is the part of the total not asked for, and PaidValue starts at 0.
                parkingOrder.FreeValue = parkingOrder.TotalValue - parkingOrder.PayValue;
                parkingOrder.PaidValue = 0;

                //原始记录关联
                rec.PyunOrder = parkingOrder.ParkingOrder;
                // The order number and serial are copied onto rec, and OrderState is set to 0.
                rec.OutTradNo = parkingOrder.ParkingSerial;
                rec.OrderState = 0; //初始值

                // Code 1001 returns the order as the payload without calling PyunSaveRecordInfo.
                return APIReply<object>.newBuilder().setResultCode("1001")
                .setPayload(parkingOrder).Build();
            }
            else
            return PyunSaveRecordInfo(rec, cardInfo, deviceInfo);
        }

        #endregion
    }
}
