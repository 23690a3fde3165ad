/*
 * Finishes a vehicle's exit at a parking lane. It saves the exit and meter records, opens the gate
 * or leaves it shut, plays voice prompts, and picks and shows the text on the lane's display
 * screens. It then builds a billing object that goes back to the cloud caller. PyunSaveRecordInfo
 * drives the flow and relies on OpenGateComfirm, SoundComfirm and UpdateYiSF. Those helpers, like
 * the screen code, choose between the gate device and the optional FinIPC device using the
 * CarNOWitness, WitnessOut, WitnessMonth and WitnessTemp settings. Later steps reuse recordCharge
 * fields set by earlier ones, such as the rewritten plate and the ids.
 */
using System;
using System.Linq;
using System.Text;
using PYun.API;
using PYun.API.Reply;
using PYun.Utils;
using Framework.DBAccess;
using Framework.ModelBase;
using Framework.Utility;
using ElsaFen.Common;
using ElsaFen.Common.Entities;
using ElsaFen.Common.Model.Enum;
using ElsaFen.MC.BLL.HR;
using ElsaFen.MC.BLL.ChargingStandard;
using ElsaFen.MC.BLL.DeviceRecord;
using System.Windows.Forms;
using ElsaFen.MC.BLL.SystemSetting;
namespace ElsaFen.MC.BLL.DeviceManage
{
    using IssueManage = ElsaFen.Common.Entities.IssueManage;

    public partial class ProcessBigOut : ProcessBase
    {
        /// <summary>
        /// 保存记录
        /// </summary>
        /// <param name="recordCharge"></param>
        /// <param name="cardInfo"></param>
        /// <param name="deviceInfo"></param>
        /// <returns></returns>
        public APIReply<Object> PyunSaveRecordInfo(park_parking_meter recordCharge, IssueManage cardInfo, park_channel deviceInfo)
        {
            // The bill is filled in only after all database, gate, voice and screen work is done,
            // and it is the payload of the reply.
            ParkingBilling paybill = new ParkingBilling();
            WriteException.PrintLog("Save record start:" + recordCharge.Park_recordout.car_number + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss fff"));
            // 是否开门，以及付款0元自动开闸
            bool ret = true;
            // Set to true only when this method opens the gate. Later it decides whether the
            // screen shows the fee text or a processing message.
            bool isopen = false;
            recordCharge.WorkStationIP = EnvironmentInfo.CurrentWorkStationName;
            // A failed update is only logged. The method carries on and still saves the meter
            // record and drives the devices.
            ret = Env.bizRecordOut.UpdateRecordOut(recordCharge.Park_recordout);
            if (!ret)
            {
                WriteException.PrintLog(recordCharge.Park_recordout.card_number + "- save record failed!");
            }
            // A missing entry or exit record gives an id of 0. Later checks such as
            // Park_recordin.id > 0 use this value to tell a vehicle with no entry record.
            recordCharge.check_in_id = recordCharge.Park_recordin != null ? recordCharge.Park_recordin.id : 0;
            recordCharge.check_out_id = recordCharge.Park_recordout != null ? recordCharge.Park_recordout.id : 0;
            // The car type id comes from the card's park_car_type, so cardInfo and its
            // park_car_type must not be null here.
            recordCharge.ParkID = EnvironmentInfo.ParkID;
            //记录保存车辆类型
            recordCharge.car_type = cardInfo.park_car_type.id;
            // The charge time is stamped now, after the exit record is saved. It is converted
            // through ReportDateTimeFormat rather than stored as a raw DateTime.
            recordCharge.charge_time = ReportDateTimeFormat.convertToWDSDateTime(System.DateTime.Now);
            recordCharge.payment_method = (int)paymentMethod.disCountCharge;
            recordCharge.WorkStationIP = EnvironmentInfo.CurrentWorkStationName;
            // Saves the meter row with every field set above. PyunOrder, OutTradNo and OrderState
            // are set near the end of this method and are not part of this save.
            ret = Env.bizRecordOut.UpdateRecordMeter(recordCharge);
            if (!ret)
            {
                WriteException.PrintLog(recordCharge.Park_recordout.card_number + " - save record failed!");
            }
            //如果不需要收费，则直接开闸,如果使用固定车,则需要修改为过期车.
            if (GetOpenGateStyle(deviceInfo, cardInfo, recordCharge.Park_recordout.enumEventType) == enumOpenGateStyle.ReceiveDirectOpen ||
                (CurrentChannelLocalInfo.park_workStation.tempcar_quickout_flag == 1/*0元自动提杆判断*/
                && recordCharge.receive_amount == 0 
                && cardInfo.park_car_type.enumtype == enumCardTypeType.CAR_04))
            {
                // 需要开闸，有入场记录，而且没有找开记录设置为已经离场
                if (recordCharge.Park_recordin != null && recordCharge.Park_recordin.id > 0)
                {
                    // This branch runs when the open-gate style is ReceiveDirectOpen, or when the
                    // workstation quick-out flag is 1, the paid amount is 0 and the car type is
                    // CAR_04. status 0 and HasMarch true mark the entry record as finished.
                    recordCharge.Park_recordin.status = 0;
                    recordCharge.Park_recordin.HasMarch = true;
                    // FirstOrDefault gives the first logged-in user, or the default value when the
                    // list is empty.
                    recordCharge.Park_recordin.UserAuth = LoginManagement.loginUser.FirstOrDefault();
                    // An entry update failure is only logged, and the gate is still opened below.
                    ret = Env.bizRecord.Update(recordCharge.Park_recordin);
                    if (!ret)
                    {
                        WriteException.PrintLog(recordCharge.Park_recordout.card_number + " - save record failed!");
                    }
                }
                WriteException.PrintLog("Yun Software open gate:" + recordCharge.Park_recordout.car_number + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss fff"));
                // NeedNowCharge goes in as OpenGateComfirm's isopen argument. When it is false,
                // the gate opens whatever the supervision settings are.
                OpenGateComfirm(recordCharge, cardInfo, deviceInfo, recordCharge.NeedNowCharge);
                // Set to true even when OpenGateComfirm holds the gate back for supervision,
                // because it records that this branch was taken.
                isopen = true;
                WriteException.PrintLog("Yun Software display records:" + recordCharge.Park_recordout.car_number + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss fff"));
                // The SavingCharge callback fires after the gate command, so listeners see the
                // record with its entry already closed.
                RecordCallback(enumRecordCallbackEvent.SavingCharge, recordCharge, cardInfo);
                WriteException.PrintLog("voice:" + recordCharge.Park_recordout.car_number + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss fff"));
                SoundComfirm(recordCharge, cardInfo, deviceInfo);
                // Stamps the plate's stored record with the current benchmark time and fee. Only
                // the opening branch does this.
                UpdateYiSF(recordCharge.Park_recordout.car_number);
            }
            else
            {
                // The no-open branch always raises NoNeedCharged first, then one of
                // ExpireCardNoCharge or LocalRecord.
                RecordCallback(enumRecordCallbackEvent.NoNeedCharged, recordCharge, cardInfo);
                //如果是固定车,并且费用为0
                if (cardInfo.park_car_type.enumtype==enumCardTypeType.CAR_03&&recordCharge.receive_amount<=0)
                {
                      // 需要开闸，有入场记录，而且没有找开记录设置为已经离场
                if (recordCharge.Park_recordin != null && recordCharge.Park_recordin.id > 0)
                {
                    // A CAR_03 car that owes 0 or less has its entry record closed the same way as
                    // in the opening branch, but this branch sends no gate command itself.
                    recordCharge.Park_recordin.status = 0;
                    recordCharge.Park_recordin.HasMarch = true;
                    recordCharge.Park_recordin.UserAuth = LoginManagement.loginUser.FirstOrDefault();
                    ret = Env.bizRecord.Update(recordCharge.Park_recordin);
                    if (!ret)
                    {
                        WriteException.PrintLog(recordCharge.Park_recordout.car_number + "- save record failed!");
                    }
                }
                    
                    // ExpireCardNoCharge replaces LocalRecord for this case. Exactly one of the
                    // two fires per call.
                    RecordCallback(enumRecordCallbackEvent.ExpireCardNoCharge, recordCharge, cardInfo);
                }
                else
                {
                    RecordCallback(enumRecordCallbackEvent.LocalRecord, recordCharge, cardInfo);
                }
                // With CarNOWitness at 2, which the code elsewhere marks as voice prompting,
                // listeners also get TalbeCarSeeking after the record event.
                if (EnvironmentInfo.CurrentSystemInfo.CarNOWitness == 2)
                {
                    RecordCallback(enumRecordCallbackEvent.TalbeCarSeeking, recordCharge, cardInfo);
                }
                if ((EnvironmentInfo.LocalInfo.replacement==1 && cardInfo.park_car_type.enumtype!=enumCardTypeType.CAR_03
                     && recordCharge.Park_recordin.id !=0) ||
                     (EnvironmentInfo.LocalInfo.replacement == 1&& recordCharge.Park_recordout.enumEventType==enumEventTypeTC.固定车过期))
                {
                    // With replacement at 1, the ChargeluRu prompt is played instead of
                    // SoundComfirm. This happens for a non-CAR_03 car with an entry id other than
                    // 0, or for an expired-fixed-car event. It plays on the gate device and, when
                    // enabled, on FinIPC.
                    ToolFillDriver.soundCardInOutInvalid(CurrentChannelLocalInfo.OpenGateDevice,recordCharge.Park_recordout.car_number,enumCardInOutValid.ChargeluRu);
                    // FinIPC is used only when FinipcPaly is on and the device exists. The same
                    // check guards every FinIPC call in this file.
                    if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                    {
                        ToolFillDriver.soundCardInOutInvalid(CurrentChannelLocalInfo.FinIPC,recordCharge.Park_recordout.car_number,enumCardInOutValid.ChargeluRu);
                    }
                    
                }
                else
                SoundComfirm(recordCharge, cardInfo, deviceInfo);
            }
            //车牌识别无牌车则将显示信息改为 无牌车出场
            if (string.IsNullOrEmpty(recordCharge.Park_recordout.car_number) || recordCharge.Park_recordout.car_number.Contains("yun") || recordCharge.Park_recordout.car_number.Contains("无牌") || recordCharge.Park_recordout.car_number.Contains("无"))
                recordCharge.Park_recordout.car_number = recordCharge.Park_recordin.car_number = "无牌车出场";

            // Builds the fee text. The amount is first rounded to one decimal place and then shown
            // with two. For example, 12.34 gives "12.3", then 12.3, then "12.30", placed between
            // the PleaseCharge and lblYuan strings.
            string value = crm.GetString("PleaseCharge", "") + decimal.Parse(recordCharge.receive_amount.ToString("#0.0")).ToString("#0.00")
                                                   + crm.GetString("lblYuan", "");//"请缴费";
            if (recordCharge.Park_recordin != null && recordCharge.Park_recordin.id > 0)
            {
                // The stay time is added only when a real entry record exists. Fun.GetInterval
                // works it out from the entry, exit and FirstCheckinTime values.
                value += " " + crm.GetString("lblStatyTime.Text", "") + Fun.GetInterval(recordCharge.Park_recordin.check_in_time, recordCharge.Park_recordout.check_out_time, recordCharge.FirstCheckinTime);
            }

            // A zero or negative amount replaces the fee text with a farewell. The Sight setting
            // can swap in WelcomeGoback or TempCarOutPark, and any other Sight value keeps
            // BonVoyage.
            if (recordCharge.receive_amount <= 0)
            {
                // 0 元时显示欢送信息
                value = crm.GetString("BonVoyage", "");
                switch (EnvironmentInfo.Sight)
                {
                    case (int)enumSightControl.VISIBLE:
                        value = crm.GetString("WelcomeGoback", "");
                        break;
                    case (int)enumSightControl.DEBLOCKING:
                        value = crm.GetString("TempCarOutPark", "");
                        break;
                    default:
                        break;
                }
            }
            // For CAR_03 cards this block runs after the fee logic and overrides it, so a fixed
            // car never shows the fee text set above.
            if (cardInfo.park_car_type.enumtype == enumCardTypeType.CAR_03)
            {
                // && binds tighter than ||. The welcome text is chosen when the event is not an
                // expired, duty-release or not-entered release, or when more days remain than
                // AlarmDays. For example, with AlarmDays 7 and end_time 30 days ahead, 31 days
                // remain, so the welcome text shows even on an expired event.
                if (recordCharge.Park_recordout.enumEventType != enumEventTypeTC.固定车过期 //遥控器 软件出场，出口未入场不修改状态
                    && recordCharge.Park_recordout.enumEventType != enumEventTypeTC.值班_岗亭放行
                    && recordCharge.Park_recordout.enumEventType != enumEventTypeTC.未入场放行
                    || (EnvironmentInfo.CurrentSystemInfo.AlarmDays < (int)(cardInfo.end_time.AddDays(1) - System.DateTime.Now.Date).TotalDays
                        && cardInfo.end_time.AddDays(1) > System.DateTime.Now.Date))
                {
                    switch (EnvironmentInfo.Sight)
                    {
                        case (int)enumSightControl.VISIBLE:
                            value = crm.GetString("WelcomeGoback", "");
                            break;
                        case (int)enumSightControl.DEBLOCKING:
                            value = crm.GetString("MothCarOut", "");
                            break;
                        default:
                            break;
                    } 
                }
                else
                {
                    //固定车有效期过期
                    var lastdays = (int)(cardInfo.end_time.AddDays(1) - System.DateTime.Now.Date).TotalDays;
                    // Remaining days are end_time plus one day minus today, truncated. An end_time
                    // of today at 00:00 gives 1, yesterday gives 0, and two days ago gives -1,
                    // which is clamped to 0.
                    if (lastdays <0)
                        lastdays = 0;
                   // The default text is BonVoyageValidate plus the days plus Day. The Sight
                   // values VISIBLE and DEBLOCKING replace it with month-card variants that carry
                   // the same day count.
                   value =crm.GetString("BonVoyageValidate", "") + lastdays + crm.GetString("Day", "");//"您的免费期还剩" 天";
                   switch (EnvironmentInfo.Sight)
                   {
                       case (int)enumSightControl.VISIBLE:
                           value = crm.GetString("MonthWelcomGobackValidate", "") + lastdays + crm.GetString("Day", "");
                           break;
                       case (int)enumSightControl.DEBLOCKING:
                           value = crm.GetString("MonthBonVoyageValidate", "") + lastdays + crm.GetString("Day", "");
                           break;
                       default:
                           break;
                   }
                }
            }
            WriteException.PrintLog("The display shows:" + recordCharge.Park_recordout.car_number + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss fff"));

            // This branch covers every CarNOWitness value except 2. The else-if below handles 2.
            if (EnvironmentInfo.CurrentSystemInfo.CarNOWitness != 2)//车牌监督 语音提示 无语音
            {
                // The processing message replaces the computed text in two cases, both with
                // replacement at 1. The first is a non-CAR_03 car with an entry id other than 0
                // and an amount of 0 or more where this call did not open the gate. The second is
                // an expired-fixed-car event. It mirrors the sound choice made at the ChargeluRu
                // prompt.
                if ((EnvironmentInfo.LocalInfo.replacement == 1 && cardInfo.park_car_type.enumtype != enumCardTypeType.CAR_03
                     && recordCharge.Park_recordin.id != 0 && recordCharge.receive_amount >= 0
                     && !isopen) || (EnvironmentInfo.LocalInfo.replacement == 1 && recordCharge.Park_recordout.enumEventType == enumEventTypeTC.固定车过期))
                {
                    // A DisplayScreenType of 2 or above, other than 5, goes to the four-line
                    // ScreenShowFour with company name, time, plate and message. Any other type
                    // uses the two-field ScreenShow. Every screen write in this file uses this
                    // split.
                    if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2
                        && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
                    {
                        ToolFillDriver.ScreenShowFour(
                          CurrentChannelLocalInfo.OpenGateDevice,
                          EnvironmentInfo.CurrentSystemInfo.CompanyName,
                          System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                          recordCharge.Park_recordout.car_number,
                          crm.GetString("SystemIsProcess","系统正在处理中,请稍候..."),false);
                    }//系统正在处理中,请稍候...
                    else
                        ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice, recordCharge.Park_recordout.car_number,
                                                 crm.GetString("SystemIsProcess","系统正在处理中,请稍候..."),false);
                    // The FinIPC screen gets the same processing message, under the same
                    // FinipcPaly and null check used for its voice prompts.
                    if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                    {
                        if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2
                            && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                        {
                            ToolFillDriver.ScreenShowFour(
                              CurrentChannelLocalInfo.FinIPC,
                              EnvironmentInfo.CurrentSystemInfo.CompanyName,
                              System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                              recordCharge.Park_recordout.car_number,
                              crm.GetString("SystemIsProcess", "系统正在处理中,请稍候..."),false);
                        }//系统正在处理中,请稍候...
                        else
                            ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC, recordCharge.Park_recordout.car_number,
                                                     crm.GetString("SystemIsProcess", "系统正在处理中,请稍候..."), false);
                    }
                }
                else
                {

                    // An empty entry plate means there is no usable entry record. The exit plate
                    // is shown instead, which may already be rewritten to the no-plate text.
                    if (string.IsNullOrEmpty(recordCharge.Park_recordin.car_number))
                    {
                        if (deviceInfo.OpenGateDevice.DisplayScreenType >= 2
                            && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
                        {
                            ToolFillDriver.ScreenShowFour(
                                       deviceInfo.OpenGateDevice,
                              EnvironmentInfo.CurrentSystemInfo.CompanyName,
                              System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                              recordCharge.Park_recordout.car_number,
                              value, false);
                        }
                        else
                            ToolFillDriver.ScreenShow(deviceInfo.OpenGateDevice, recordCharge.Park_recordout.car_number,
                                                     value, false);
                     
                        // The FinIPC screen repeats the gate screen's text and plate. Its type
                        // test reads FinIPC from deviceInfo and from CurrentChannelLocalInfo.
                        if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                        {
                            if (deviceInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                            {
                                ToolFillDriver.ScreenShowFour(
                                  deviceInfo.FinIPC,
                                  EnvironmentInfo.CurrentSystemInfo.CompanyName,
                                  System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                                  recordCharge.Park_recordout.car_number,
                                  value, false);
                            }
                            else
                                ToolFillDriver.ScreenShow(deviceInfo.FinIPC,
                                    recordCharge.Park_recordout.car_number, value, false);
                        }
                    }
                    else
                    {
                        // With an entry plate present, that plate is shown rather than the exit
                        // plate, paired with the same text.
                        if (deviceInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
                        {
                            ToolFillDriver.ScreenShowFour(
                                       deviceInfo.OpenGateDevice,
                              EnvironmentInfo.CurrentSystemInfo.CompanyName,
                              System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                              recordCharge.Park_recordin.car_number,
                              value, false);
                        }
                        else
                            ToolFillDriver.ScreenShow(deviceInfo.OpenGateDevice, recordCharge.Park_recordin.car_number,
                                                     value, false);
                        // This mirrors the branch above on the FinIPC screen, using the entry
                        // plate.
                        if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                        {
                            if (deviceInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                            {
                                ToolFillDriver.ScreenShowFour(
                                  deviceInfo.FinIPC,
                                  EnvironmentInfo.CurrentSystemInfo.CompanyName,
                                  System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                                  recordCharge.Park_recordin.car_number,
                                  value, false);
                            }
                            else
                                ToolFillDriver.ScreenShow(deviceInfo.FinIPC,
                                    recordCharge.Park_recordin.car_number, value, false);
                        }
                    }
                }
            }
            //车牌监督 且 是语音提示
            else if (EnvironmentInfo.CurrentSystemInfo.CarNOWitness == 2)
            {
                //不用监督 临时车 则在上方提示
                if (!EnvironmentInfo.CurrentSystemInfo.WitnessOut)
                {
                    // In voice mode with WitnessOut off, the plate shown comes from
                    // cardInfo.ParkCarNO rather than from either record, so ParkCarNO must be set.
                    if (deviceInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
                    {
                        ToolFillDriver.ScreenShowFour(
                                        deviceInfo.OpenGateDevice,
                                EnvironmentInfo.CurrentSystemInfo.CompanyName,
                                System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                                cardInfo.ParkCarNO.car_number,
                                value, false);
                    }
                    else
                        ToolFillDriver.ScreenShow(deviceInfo.OpenGateDevice, cardInfo.ParkCarNO.car_number,
                                                  value, false);
                    //常规车
                    if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                    {
                        if (deviceInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                        {
                            ToolFillDriver.ScreenShowFour(
                              deviceInfo.FinIPC,
                              EnvironmentInfo.CurrentSystemInfo.CompanyName,
                              System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                              cardInfo.ParkCarNO.car_number,
                              value, false);
                        }
                        else
                            ToolFillDriver.ScreenShow(deviceInfo.FinIPC, cardInfo.ParkCarNO.car_number,
                                                      value, false);
                    }
                }
                //临时/固定车监督
                else if ((cardInfo.park_car_type.enumtype == enumCardTypeType.CAR_03 && !EnvironmentInfo.CurrentSystemInfo.WitnessMonth)
                    || (cardInfo.park_car_type.enumtype == enumCardTypeType.CAR_04 && !EnvironmentInfo.CurrentSystemInfo.WitnessTemp))
                {
                    // This is reached when exit supervision is on, for CAR_03 with WitnessMonth
                    // off or CAR_04 with WitnessTemp off. Any other supervised car gets no screen
                    // write from this method.
                    if (deviceInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
                    {
                        ToolFillDriver.ScreenShowFour(
                                        deviceInfo.OpenGateDevice,
                                EnvironmentInfo.CurrentSystemInfo.CompanyName,
                                System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                                cardInfo.ParkCarNO.car_number,
                                value, false);
                    }
                    else
                        ToolFillDriver.ScreenShow(deviceInfo.OpenGateDevice, cardInfo.ParkCarNO.car_number,
                                                  value, false);
                    // The FinIPC screen gets the same card plate and text as the gate screen.
                    if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                    {
                        if (deviceInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                        {
                            ToolFillDriver.ScreenShowFour(
                              deviceInfo.FinIPC,
                              EnvironmentInfo.CurrentSystemInfo.CompanyName,
                              System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                              cardInfo.ParkCarNO.car_number,
                              value, false);
                        }
                        else
                            ToolFillDriver.ScreenShow(deviceInfo.FinIPC, cardInfo.ParkCarNO.car_number,
                                                      value, false);
                    }//临时/固定车监督
                }
            }

            // From here on only the returned bill is built. No more device or database calls are
            // made, apart from the ParkingSerial and ParkingOrder strings copied onto recordCharge
            // below.
            WriteException.PrintLog("Save record end:" + recordCharge.Park_recordout.car_number + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss fff"));

            // Every "*" in the plate becomes "@" on the bill only. The record keeps its own plate,
            // which may be the no-plate text set earlier.
            paybill.Plate = recordCharge.Park_recordout.car_number.Replace("*","@");
            paybill.EnterFreeTime = 0;
            // EnterFreeTime and BufferTime are fixed values, 0 and 60, and do not depend on any
            // setting or record.
            paybill.BufferTime = 60;
            // The serial is a 17-digit timestamp down to milliseconds followed by 4 random digits,
            // so two calls in the same millisecond differ only in the random part.
            paybill.ParkingSerial = System.DateTime.Now.ToString("yyyyMMddHHmmssfff") + RandomUtil.RandomNumeric(4);
            // The order number uses the same timestamp pattern but ends with 6 random digits.
            paybill.ParkingOrder = System.DateTime.Now.ToString("yyyyMMddHHmmssfff") + RandomUtil.RandomNumeric(6);

            if (recordCharge.Park_recordin.id > 0)
            {
                paybill.EnterTime = recordCharge.Park_recordin.check_in_time;
                // ParkingTime is whole seconds from entry to exit. For example, in at 10:00:00 and
                // out at 10:30:15 gives 1815.
                paybill.ParkingTime = Convert.ToInt32((recordCharge.Park_recordout.check_out_time - recordCharge.Park_recordin.check_in_time).TotalSeconds);
            }
            else
            {
                // 已出场，出场时间没有入场记录 重新给入场时间赋值
                paybill.EnterTime = recordCharge.Park_recordout.check_out_time;
                // Without an entry record, the exit time becomes the entry time and the parking
                // time is set to 1 second rather than 0.
                paybill.ParkingTime = 1;
            }

            // Yuan amounts become integer cents. For example, receivable 15.00 gives 1500.
            paybill.TotalValue = Convert.ToUInt32(recordCharge.receivable_amount * 100);
            paybill.PayValue = Convert.ToUInt32(recordCharge.receive_amount * 100);
            // The free value is total minus paid. With 1500 receivable and 1000 paid, FreeValue is
            // 500 and PaidValue stays 0.
            paybill.FreeValue = paybill.TotalValue - paybill.PayValue;
            paybill.PaidValue = 0;

            // The order, serial and state are copied onto recordCharge so the caller can match a
            // later payment to this bill. This method does not save them.
            recordCharge.PyunOrder = paybill.ParkingOrder;
            recordCharge.OutTradNo = paybill.ParkingSerial;
            recordCharge.OrderState = 0;
            // The reply always carries result code "1001" with the bill as its payload, whether or
            // not the gate was opened.
            return APIReply<Object>.newBuilder().setResultCode("1001")
                  .setPayload(paybill).Build();
        }

        /// <summary>
        /// Looks up the plate's stored record and stamps it with ToolGetCharge's benchmark time and
        /// daily fee. It returns true when no record matches, and false only when an exception is
        /// logged.
        /// </summary>
        public bool UpdateYiSF(string CarNO, string areaid = "")
        {
            ParkCarNOInfo carinfo;
            try
            {
                // With no areaid, the first record with the plate is used. Otherwise the record's
                // areaid must also match when turned into a string.
                if (string.IsNullOrEmpty(areaid))
                    carinfo = idalCarno.FindAll().FirstOrDefault(v => v.CarNo == CarNO);
                else
                    carinfo = idalCarno.FindAll().FirstOrDefault(v => v.CarNo == CarNO && v.areaid.ToString() == areaid);
                // A record with an empty plate is left unchanged. The method still returns true.
                if (carinfo != null && carinfo.CarNo != "")
                {
                    carinfo.PeriodTime = ToolGetCharge.BenchmarkTime;
                    carinfo.ChargeFee = ToolGetCharge.ToDayMoney;
                    // areaid is rewritten on every update and set to 0 when none is given. For
                    // example, an areaid of "3" stores 3.
                    carinfo.areaid = string.IsNullOrEmpty(areaid) ? 0 : Convert.ToInt32(areaid);
                    idalCarno.Update(carinfo);
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any failure in the lookup or update, including an areaid that is not a number,
                // is logged and reported as false.
                WriteException.Write(ex);
                return false;
            }
        }

        /// <summary>
        /// 根据限制条件限制出入车辆
        /// </summary>
        /// <param name="recordCharg"></param>
        /// <param name="deviceInfo"></param>
        private bool  LimiByPrivence(park_parking_meter recordCharg, park_channel deviceInfo)
        {
            try
            {
                 // Checks only run when the UserLimitByPrivence setting is the string "1". Any
                 // other value lets every vehicle through.
                 if (EnvironmentInfo.UserLimitByPrivence=="1")
                 {
                     if (!string.IsNullOrEmpty(recordCharg.Park_recordout.car_number))
                     {
                         // The first character of the plate is the region prefix checked against
                         // the InLimit list.
                         var pro = recordCharg.Park_recordout.car_number.Substring(0, 1);
                         //进场限制
                         if (!string.IsNullOrEmpty(EnvironmentInfo.InLimit))
                         {
                             // InLimit is tested with Contains, so a prefix anywhere in that
                             // string counts as blocked.
                             if (EnvironmentInfo.InLimit.Contains(pro))
                             {
                                 ToolFillDriver.soundCardInOutInvalid(deviceInfo.OpenGateDevice, recordCharg.Park_recordout.car_number, enumCardInOutValid.NotPermissions);
                                 // needshow is cleared before the screen write, so the screen
                                 // shows the manual-confirmation message for this vehicle.
                                 needshow = false;
                                 if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
                                 {
                                     ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice,
                                        EnvironmentInfo.CurrentSystemInfo.CompanyName, System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                                        recordCharg.Park_recordout.car_number, "请等待人工确认后放行", false, recordCharg.Park_recordout.imageTimeStamp);
                                 }
                                 else
                                     ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice, recordCharg.Park_recordout.car_number,
                                                              "请等待人工确认后放行", false, recordCharg.Park_recordout.imageTimeStamp);
                                 if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                                 {
                                     if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                                     {
                                         ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC,
                                            EnvironmentInfo.CurrentSystemInfo.CompanyName, System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                                            recordCharg.Park_recordout.car_number, "请等待人工确认后放行", false, recordCharg.Park_recordout.imageTimeStamp);
                                     }
                                     else
                                         ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC, recordCharg.Park_recordout.car_number,
                                                                  "请等待人工确认后放行", false, recordCharg.Park_recordout.imageTimeStamp);
                                 }
                                 // false means the vehicle is held for manual release. Both the
                                 // voice and the screen have already told the driver so.
                                 return false;
                             }
                         }

                     }
                     // An empty plate or an empty InLimit list passes the check.
                     return true;

                 }
                 else
                 {
                     return true;
                 }
                
            }
            catch (Exception)
            {
                // An exception counts as a pass, so the vehicle is not blocked.
                return true;
            }
        }
        /// <summary>
        /// Decides whether to send the open command, based on CarNOWitness and the supervision
        /// flags. When isopen is false, or CarNOWitness is 0, the gate always opens. imagTimeSatamp
        /// is not read, and the exit record's timestamp is sent instead.
        /// </summary>
        private void OpenGateComfirm(park_parking_meter recordCharge, IssueManage cardInfo, park_channel deviceInfo, bool isopen, string imagTimeSatamp = "")
        {
            // This test runs first, so the supervision settings below only matter when isopen is
            // true.
            if (EnvironmentInfo.CurrentSystemInfo.CarNOWitness == 0 || !isopen)
            {
                ToolFillDriver.openGate(deviceInfo.OpenGateDevice, recordCharge.Park_recordout.imageTimeStamp);
            }
            else if (EnvironmentInfo.CurrentSystemInfo.CarNOWitness == 1)
            { //临时车监督 
                // For CarNOWitness at 1, the gate opens when exit supervision is off. It also
                // opens for CAR_03 with WitnessMonth off or CAR_04 with WitnessTemp off. A
                // supervised car gets no command and no callback here.
                if (!EnvironmentInfo.CurrentSystemInfo.WitnessOut)
                {//出口不需要监督
                    ToolFillDriver.openGate(deviceInfo.OpenGateDevice, recordCharge.Park_recordout.imageTimeStamp);
                }
                else
                {
                    //固定车或临时车不需要监督
                    if ((cardInfo.park_car_type.enumtype == enumCardTypeType.CAR_03 && !EnvironmentInfo.CurrentSystemInfo.WitnessMonth)
                        || (cardInfo.park_car_type.enumtype == enumCardTypeType.CAR_04 && !EnvironmentInfo.CurrentSystemInfo.WitnessTemp))
                    {
                        // A car that is still supervised reaches no further code, so the gate
                        // stays shut until it is released some other way.
                        ToolFillDriver.openGate(deviceInfo.OpenGateDevice, recordCharge.Park_recordout.imageTimeStamp);
                    }
                }
            }
            else if (EnvironmentInfo.CurrentSystemInfo.CarNOWitness == 2)
            { //语音提醒
                // Voice mode, value 2, opens on the same rules as value 1.
                if (!EnvironmentInfo.CurrentSystemInfo.WitnessOut)
                {
                    ToolFillDriver.openGate(deviceInfo.OpenGateDevice,recordCharge.Park_recordout.imageTimeStamp);
                }
                else
                {
                    //固定车或临时车不需要监督
                    if ((cardInfo.park_car_type.enumtype == enumCardTypeType.CAR_03 && !EnvironmentInfo.CurrentSystemInfo.WitnessMonth)
                        || (cardInfo.park_car_type.enumtype == enumCardTypeType.CAR_04 && !EnvironmentInfo.CurrentSystemInfo.WitnessTemp))
                    {
                        ToolFillDriver.openGate(deviceInfo.OpenGateDevice, recordCharge.Park_recordout.imageTimeStamp);
                    }
                    else
                    {
                        // Unlike value 1, a supervised car here raises TalbeCarSeeking, so
                        // listeners are told the gate was held. A CarNOWitness above 2 with isopen
                        // true sends nothing.
                        RecordCallback(enumRecordCallbackEvent.TalbeCarSeeking, recordCharge, cardInfo);
                    }
                }
            }
        }

        /// <summary>
        /// 出口监督
        /// </summary>
        /// <param name="recordCharge"></param>
        /// <param name="cardInfo"></param>
        /// <param name="deviceInfo"></param>
        private void SoundComfirm(park_parking_meter recordCharge, IssueManage cardInfo, park_channel deviceInfo)
        {
            var carno = recordCharge.Park_recordout.car_number;
            if (!(!string.IsNullOrEmpty(recordCharge.Park_recordout.car_number) && !recordCharge.Park_recordout.car_number.Contains("无")) ||
                recordCharge.Park_recordout.car_number.Contains("无牌"))
                carno = "无牌车出场";
            // When CarNOWitness is not 2, the exit voice plays on the gate device and, when
            // enabled, on FinIPC, with no supervision check.
            if (EnvironmentInfo.CurrentSystemInfo.CarNOWitness != 2)
            {
                ToolFillDriver.SoundOut(deviceInfo.OpenGateDevice, cardInfo, recordCharge);
                if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                {
                    ToolFillDriver.SoundOut(deviceInfo.FinIPC, cardInfo, recordCharge);
                }
            }
            else
            {
                //不监督直接串行
                if (!EnvironmentInfo.CurrentSystemInfo.WitnessOut)
                {
                    // In voice mode with exit supervision off, both devices play the prompt as in
                    // the branch above.
                    ToolFillDriver.SoundOut(deviceInfo.OpenGateDevice, cardInfo, recordCharge);
                    if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                    {
                        ToolFillDriver.SoundOut(deviceInfo.FinIPC, cardInfo, recordCharge);
                    }
                }
                else
                {
                    //固定车或临时车不需要监督
                    if ((cardInfo.park_car_type.enumtype == enumCardTypeType.CAR_03 && !EnvironmentInfo.CurrentSystemInfo.WitnessMonth)
                        || (cardInfo.park_car_type.enumtype == enumCardTypeType.CAR_04 && !EnvironmentInfo.CurrentSystemInfo.WitnessTemp))
                    {
                        // With supervision on, only CAR_03 with WitnessMonth off or CAR_04 with
                        // WitnessTemp off plays the prompt. Supervised cars get no voice from this
                        // method.
                        ToolFillDriver.SoundOut(deviceInfo.OpenGateDevice, cardInfo, recordCharge);
                        if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                        {
                            ToolFillDriver.SoundOut(deviceInfo.FinIPC, cardInfo, recordCharge);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 金额转换 分转元
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private decimal centToelement(int value)
        {
            // Splits cents into yuan, tenths and hundredths and parses them back as a decimal. For
            // example, 1234 gives a=12, b=3 and c=4, then "12.34", then 12.34.
            int a = 0;
            int b = 0;
            int c = 0;
            a = value / 100;
            value = value - a * 100;
            b = value / 10;
            value = value - b * 10;
            c = value;
            // b and c are each one digit, so the string always has two decimal places. For
            // example, 5 becomes "0.05".
            return Convert.ToDecimal(a.ToString() + "." + b.ToString() + c.ToString());
        }
    }
}
