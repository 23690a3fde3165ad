/*
 * Closes out a vehicle's exit in the cloud-payment flow and tells the channel's devices what to
 * do. PyunprocessRecord prepares the recognised exit record: it stores the processed image path,
 * resolves the card and car type, and passes the record on. PyunCreatSaveRecordInfo resolves the
 * free-time and overtime standards and removes open meter rows for the same parking serial. It
 * then builds a new order and a ParkingBilling payload in cents and seconds, and saves the exit
 * record and meter row. For no-plate exits it also opens the gate or asks for payment, and drives
 * sound and screens through EnvironmentInfo, CurrentChannelLocalInfo and the Env business objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Framework.Utility;
using ElsaFen.Common.Entities;
using ElsaFen.Common.Model;
using ElsaFen.MC.BLL.ChargingStandard;
using PYun.API;
using PYun.Utils;
using PYun.API.Reply;

namespace ElsaFen.MC.BLL.DeviceManage
{
    using IssueManage = ElsaFen.Common.Entities.IssueManage;

    public partial class ProcessBigOut : ProcessBase
    {
        /// <summary>
        ///  处理出口车辆->更新出口记录，添加扣费记录->根据状态开关道闸->通知各个设备与输出 
        /// </summary>
        public APIReply<ParkingBilling> PyunCreatSaveRecordInfo(park_parking_meter recordCharge, IssueManage cardInfo, park_channel deviceInfo)
        {
            // The park's overtime standard is required, and a missing one returns 1400 before any
            // record is touched. logTemp and Alogtemp start as new instances, and at most one of
            // them is replaced below; the free-time step only uses one whose id is above zero.
            ParkOverTimeChargingStandard chargingStandard = Env.bizChargeStandOverTime.GetByParkID(EnvironmentInfo.ParkID);
            ParkTempChargingStandard logTemp = new ParkTempChargingStandard();
            AreaTempChargingStandard Alogtemp = new AreaTempChargingStandard();
            if (chargingStandard == null)
                return APIReply<ParkingBilling>.newBuilder().setResultCode("1400").setMessage("超时收费标准未设置").Build();

            ParkOverTimeChargingStandardEx carType;
            // The entry record's car type wins, and the exit record's type is used only when the
            // entry has none. A missing match in OverTimeExList also returns 1400, so carType is
            // non-null from here on.
            if (recordCharge.Park_recordin.CarType != null)
            {
                // 超时收费标准信息
                carType = chargingStandard.OverTimeExList.FirstOrDefault(
                    v => v.ParkCarType.id == recordCharge.Park_recordin.CarType.id);
                if (carType == null)
                {
                    return APIReply<ParkingBilling>.newBuilder().setResultCode("1400").setMessage("超时收费标准未设置").Build();
                }
            }
            else
            {
                // 超时收费标准信息
                carType = chargingStandard.OverTimeExList.FirstOrDefault(
                    v => v.ParkCarType.id == recordCharge.Park_recordout.CarType.id);
                if (carType == null)
                {
                    return APIReply<ParkingBilling>.newBuilder().setResultCode("1400").setMessage("超时收费标准未设置").Build();
                }
            }

            // A channel tied to a charging area (chareaid) takes its free-time rule from the area
            // standard, otherwise from the park-wide standard. The car type is picked the same
            // way, entry first, then exit.
            if (recordCharge.Park_recordin.CarType != null)
            {
                if (deviceInfo != null && deviceInfo.chareaid != null)
                    Alogtemp = Env.areaChargingStandard.GetLogByCardTypeID(deviceInfo.chareaid.id, recordCharge.Park_recordin.CarType.id);
                else
                    logTemp = Env.bizChargeStand.GetLogByCardTypeID(EnvironmentInfo.ParkID, recordCharge.Park_recordin.CarType.id);
            }
            else
            {
                if (deviceInfo != null && deviceInfo.chareaid != null)
                    Alogtemp = Env.areaChargingStandard.GetLogByCardTypeID(deviceInfo.chareaid.id, recordCharge.Park_recordout.CarType.id);
                else
                    logTemp = Env.bizChargeStand.GetLogByCardTypeID(EnvironmentInfo.ParkID, recordCharge.Park_recordout.CarType.id);
            }

            List<park_parking_meter> chargengList = new List<park_parking_meter>();
            // Meter rows are fetched by the entry serial, or the exit serial when the entry has
            // none. This is the same choice that sets OutTradNo below, so the cleanup touches only
            // orders with this trade number.
            if (!string.IsNullOrEmpty(recordCharge.Park_recordin.Parkingserial))
                chargengList = Env.bizRecordOut.GetParkRecordChargeByOutTradeSerial(recordCharge.Park_recordin.Parkingserial).ToList();
            else
                chargengList = Env.bizRecordOut.GetParkRecordChargeByOutTradeSerial(recordCharge.Park_recordout.Parkingserial).ToList();

            foreach (park_parking_meter pcrte in chargengList)
            {
                // Only rows still in state 0, the state a new order is created in below, are
                // deleted, so a repeated exit does not pile up open orders. Rows in any other
                // state, such as state 1 set for pay-later exits, are kept.
                if (pcrte.OrderState == 0)
                    Env.bizRecordOut.DeleteParkRecordChargeByInidAndorderstate(pcrte);
            }

            ParkingBilling payload = new ParkingBilling();

            //保存到本地记录
            bool result = true;

            // check_in_id becomes 0 when there is no entry record, and car_type comes from the
            // resolved card, not from the recognised record.
            recordCharge.WorkStationIP = EnvironmentInfo.CurrentWorkStationName;
            recordCharge.check_in_id = recordCharge.Park_recordin == null ? 0 : recordCharge.Park_recordin.id;
            recordCharge.ParkID = EnvironmentInfo.ParkID;
            recordCharge.car_type = cardInfo.park_car_type.id;

            recordCharge.charge_time = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
            recordCharge.payment_method = 0;
            recordCharge.WorkStationIP = EnvironmentInfo.CurrentWorkStationName;
            // The order number is a 17-digit local timestamp down to milliseconds followed by 6
            // random digits, 23 characters in all.
            recordCharge.PyunOrder = DateTime.Now.ToString("yyyyMMddHHmmssfff") + RandomUtil.RandomNumeric(6);
            // The trade number prefers the entry record's serial, matching the lookup used for the
            // cleanup above.
            if (string.IsNullOrEmpty(recordCharge.Park_recordin.Parkingserial))
                recordCharge.OutTradNo = recordCharge.Park_recordout.Parkingserial;
            else
                recordCharge.OutTradNo = recordCharge.Park_recordin.Parkingserial;

            // A new order starts open (state 0). It is switched to state 1 below when no immediate
            // charge is needed.
            recordCharge.OrderState = 0;


            // Only the payload plate has '#' turned into '@'; the exit record keeps its own
            // spelling for display and saving.
            payload.Plate = recordCharge.Park_recordout.car_number.Replace("#", "@");
            // Free time is sent in seconds, with the area rule before the park rule and 0 when
            // neither was found. For example, FreeMinutes 15 gives 900.
            if (Alogtemp != null && Alogtemp.id > 0)
            {
                payload.EnterFreeTime = Alogtemp.FreeMinutes * 60;
            }
            else
            {
                if (logTemp != null && logTemp.id > 0)
                {
                    payload.EnterFreeTime = logTemp.FreeMinutes * 60;
                }
                else
                {
                    payload.EnterFreeTime = 0;
                }
            }
            // BufferTime is StatyTime in seconds, for example 10 minutes gives 600. The 60-second
            // value for plates with the checked character survives only when the remark is the
            // no-plate order remark, because the next check restores StatyTime for every other
            // remark.
            if (carType != null)
                payload.BufferTime = carType.StatyTime * 60;
            else
                payload.BufferTime = 1 * 60;
            if (payload.Plate.Contains('无'))
                payload.BufferTime = 1 * 60;
            if (recordCharge.Park_recordout.remark != "无牌车获取订单")
                payload.BufferTime = carType.StatyTime * 60;

            //订单编号设置
            payload.ParkingSerial = recordCharge.OutTradNo;
            payload.ParkingOrder = recordCharge.PyunOrder;
            // With no saved entry record (id 0 or less), the exit time serves as the entry time
            // and parking time is set to 1 second. Otherwise it is the exit time minus the entry
            // time in seconds, for example 09:00 to 10:30 gives 5400.
            if (recordCharge.Park_recordin.id <= 0)
            {
                payload.EnterTime = recordCharge.Park_recordout.check_out_time;
                payload.ParkingTime = 1;
            }
            else
            {
                payload.EnterTime = recordCharge.Park_recordin.check_in_time;
                payload.ParkingTime = Convert.ToInt32((recordCharge.Park_recordout.check_out_time - recordCharge.Park_recordin.check_in_time).TotalSeconds);
            }
            // Money is sent in cents, for example a receivable of 12.5 becomes 1250.
            // Convert.ToUInt32 throws OverflowException when an amount is negative.
            payload.TotalValue = Convert.ToUInt32(recordCharge.receivable_amount * 100);
            payload.PayValue = Convert.ToUInt32(recordCharge.receive_amount * 100);
            payload.FreeValue = Convert.ToUInt32(recordCharge.discount_amount * 100);
            payload.PaidValue = 0;

            // The entry serial is copied onto the exit record before saving, so both records and
            // OutTradNo carry the same serial.
            if (!string.IsNullOrEmpty(recordCharge.Park_recordin.Parkingserial))
                recordCharge.Park_recordout.Parkingserial = recordCharge.Park_recordin.Parkingserial;
            // result keeps only the outcome of the latest save, because each later update
            // overwrites it. The check near the end logs whichever save ran last.
            result = Env.bizRecordOut.UpdateRecordOut(recordCharge.Park_recordout);
            // check_out_id is read from the exit record after UpdateRecordOut has run.
            recordCharge.check_out_id = recordCharge.Park_recordout.id;
            // A pay-later exit is saved as state 1 with payment method 13. Because the cleanup
            // deletes only state-0 rows, this order survives later calls for the same serial.
            if (recordCharge.NeedNowCharge == false)
            {
                recordCharge.OrderState = 1;
                recordCharge.payment_method = 13;
            }

            result = Env.bizRecordOut.UpdateRecordMeter(recordCharge);

            bool isCharge = false;
            // Gate, sound and screen handling runs only for the no-plate exit remark. Other
            // remarks go straight to the final log and callback.
            if (recordCharge.Park_recordout.remark == "无牌车出场")
            {
                bool IsCharge = false;
                int Devicecicest = -1;
                // Devcicestatus is keyed by the main camera's IP, and a value of 1 forces the gate
                // open and tags the exit with inoutRecordOpt_16. Any exception, for example from a
                // null deviceInfo or MianIPC, is swallowed and leaves IsCharge false.
                try
                {
                    EnvironmentInfo.Devcicestatus.TryGetValue(deviceInfo.MianIPC.ip_address, out Devicecicest);
                    IsCharge = Devicecicest == 1 ? true : false;
                    if (IsCharge)
                        recordCharge.Park_recordout.enumEventType = Common.Model.Enum.enumEventTypeTC.inoutRecordOpt_16;
                }
                catch (Exception)
                {

                }
                // The gate opens when any one of these holds: the open style is Send; quick-out is
                // on for a temp card with nothing to pay; the device flag is set; no immediate
                // charge is needed; or the entry's Credits exceed the amount in cents. For
                // example, Credits 500 against 4.00 due (400) opens it.
                if (GetOpenGateStyle(deviceInfo, cardInfo, recordCharge.Park_recordout.enumEventType) == Common.Model.Enum.enumOpenGateStyle.Send || (CurrentChannelLocalInfo.park_workStation.tempcar_quickout_flag == 1
                             && recordCharge.receive_amount == 0 && cardInfo.park_car_type.enumtype == Common.Model.Enum.enumCardTypeType.Temp) || IsCharge || recordCharge.NeedNowCharge == false
                    || recordCharge.Park_recordin.Credits > recordCharge.receive_amount * 100)
                {
                    // The entry record is closed (status 0, HasMarch true) and stamped with the
                    // first logged-in user. A failed update is only logged and does not stop the
                    // flow.
                    if (recordCharge.Park_recordin != null && recordCharge.Park_recordin.id > 0)
                    {
                        recordCharge.Park_recordin.status = 0;
                        recordCharge.Park_recordin.HasMarch = true;
                        recordCharge.Park_recordin.UserAuth = ElsaFen.MC.BLL.SystemSetting.LoginManagement.loginUser.FirstOrDefault();
                        result = Env.bizRecord.Update(recordCharge.Park_recordin);

                        if(!result)
                        {
                            WriteException.PrintLog(recordCharge.Park_recordout.card_number + " - save record failed!");
                        }

                        // On pay-later, follow-up entry data is written, the payload amounts are
                        // zeroed, and 1503 is returned, which skips the display code below. This
                        // happens only when a saved entry record exists; without one the flow
                        // falls through to the display step.
                        if (recordCharge.NeedNowCharge == false)
                        {
                            // When F_Verified points to a record, that record is reloaded, its
                            // check-in time moves to this exit time, and its id is reset to 0 with
                            // status 1 before it is passed to UpdateRecordIn.
                            if (recordCharge.Park_recordin.F_Verified > 0)
                            {
                                ElsaFen.Common.Entities.park_recordin recordIn = ToolFillInRecord.Get_Recordin(recordCharge.Park_recordin.F_Verified);
                                if (recordIn != null && recordIn.id > 0)
                                {
                                    recordIn.check_in_time = recordCharge.Park_recordout.check_out_time;
                                    recordIn.id = 0;
                                    recordIn.status = 1;
                                    ToolFillInRecord.UpdateRecordIn(recordIn);
                                }
                            }
                            else
                            {
                                // Otherwise, if the current area belongs to a group, a new entry
                                // record is built for the first other area in that group. It uses
                                // that area's first channel with state 1, or id 0 and an empty
                                // name if there is none. The record takes the exit time as
                                // check-in, a backup time 30 years back, and the entry record's
                                // event type.
                                if (CurrentChannelLocalInfo.chareaid != null && CurrentChannelLocalInfo.chareaid.arearoup != null)
                                {
                                    park_parking_area area = CurrentChannelLocalInfo.chareaid.arearoup.listarea.FirstOrDefault(v => v.id != CurrentChannelLocalInfo.chareaid.id);
                                    if (area != null)
                                    {
                                        park_channel intpd = area.listchannel.FirstOrDefault(v => v.state == 1);
                                        ElsaFen.Common.Entities.park_recordin recordIn = new park_recordin();
                                        recordIn.status = 1;
                                        recordIn.check_in_time = recordCharge.Park_recordout.check_out_time;
                                        recordIn.check_in_timebak = DateTime.Now.AddYears(-30);
                                        recordIn.channel_state = 1;
                                        recordIn.car_number = recordCharge.Park_recordout.car_number;
                                        recordIn.channel_in_id = intpd == null ? 0 : intpd.id;
                                        recordIn.channel_in_Name = intpd == null ? "" : intpd.name;
                                        if (recordCharge.Park_recordin != null && recordCharge.Park_recordin.id > 0)
                                        {
                                            recordIn.enumEventType = recordCharge.Park_recordin.enumEventType;
                                        }
                                        else
                                        {
                                            recordIn.enumEventType = Common.Model.Enum.enumEventTypeTC.inoutRecordOpt_18;
                                        }
                                        recordIn.Parkingserial = recordCharge.Park_recordout.Parkingserial;
                                        recordIn.WorkStationIP = EnvironmentInfo.CurrentWorkStationName;
                                        recordIn.CarType = recordCharge.Park_recordout.CarType;
                                        recordIn.HasMarch = false;
                                        recordIn.ParkID = recordCharge.Park_recordout.ParkID;
                                        recordIn.UserAuth = ElsaFen.MC.BLL.SystemSetting.LoginManagement.loginUser.FirstOrDefault();
                                        ToolFillInRecord.UpdateRecordIn(recordIn);
                                    }
                                }
                            }
                            payload.TotalValue = 0;
                            payload.PayValue = 0;
                            payload.FreeValue = 0;
                            return APIReply<ParkingBilling>.newBuilder().setResultCode("1503").setMessage("已开闸，请到缴费口缴费").setPayload(payload).Build();
                        }
                    }
                }
                else
                {
                    // The gate is not opened directly on this path. The display callback fires
                    // first. A month card with nothing to pay has its entry record closed and gets
                    // an OpenGate callback, and every other case gets the amount callback instead.
                    RecordCallback(Common.Model.Enum.enumRecordCallbackEvent.SendDisplayMessage, recordCharge, cardInfo, "");//发送给辅助显示
                    if (cardInfo.park_car_type.enumtype == Common.Model.Enum.enumCardTypeType.Month && recordCharge.receive_amount <= 0)
                    {
                        if (recordCharge.Park_recordin != null && recordCharge.Park_recordin.id > 0)
                        {
                            recordCharge.Park_recordin.status = 0;
                            recordCharge.Park_recordin.HasMarch = true;
                            recordCharge.Park_recordin.UserAuth = ElsaFen.MC.BLL.SystemSetting.LoginManagement.loginUser.FirstOrDefault();
                            result = Env.bizRecord.Update(recordCharge.Park_recordin);
                            if (!result)
                            {
                                WriteException.PrintLog(recordCharge.Park_recordout.car_number + "- save record failed!");
                            }
                        }
                        RecordCallback(Common.Model.Enum.enumRecordCallbackEvent.OpenGate, recordCharge, cardInfo, "");
                    }
                    else
                    {
                        RecordCallback(Common.Model.Enum.enumRecordCallbackEvent.SendCashOrPyunAmount, recordCharge, cardInfo, "");
                    }

                    // In witness mode (CarNOWitness 2), the record is also sent to the finance
                    // preview device.
                    if (EnvironmentInfo.CurrentSystemInfo.CarNOWitness == 2)
                    {
                        RecordCallback(Common.Model.Enum.enumRecordCallbackEvent.SendFinPreHelp, recordCharge, cardInfo, ""); // 发给财务预览设备
                    }

                    // The CarOut invalid-sound plays on the gate device, and on FinIPC when
                    // FinipcPaly is set, in two cases. The first is replacement 1 with a non-month
                    // card and a saved entry. The second is replacement 1 with the toVoice2 event.
                    // All other cases use SoundComfirm.
                    if (!(EnvironmentInfo.LocalInfo.replacement != 1 || cardInfo.park_car_type.enumtype == Common.Model.Enum.enumCardTypeType.Month || recordCharge.Park_recordin.id == 0)
                               || (EnvironmentInfo.LocalInfo.replacement == 1 && recordCharge.Park_recordout.enumEventType == Common.Model.Enum.enumEventTypeTC.toVoice2))
                    {
                        ToolFillDriver.soundCardInOutInvalid(CurrentChannelLocalInfo.OpenGateDevice, recordCharge.Park_recordout.car_number, Common.Model.Enum.enumCardInOutValid.CarOut, "");
                        if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                            ToolFillDriver.soundCardInOutInvalid(CurrentChannelLocalInfo.FinIPC, recordCharge.Park_recordout.car_number, Common.Model.Enum.enumCardInOutValid.CarOut, "");
                    }
                    else
                        SoundComfirm(recordCharge, cardInfo, deviceInfo);
                }
                // The amount is rounded to one decimal and then shown with two, for example 12.34
                // becomes "12.3" and then "12.30". Stay time is appended when an entry record
                // exists, and any amount of zero or less replaces the whole text with the farewell
                // string.
                string strDisplay = crm.GetString("PleaseCharge", "") + Decimal.Parse(recordCharge.receive_amount.ToString("#0.0")).ToString("#0.00") + crm.GetString("lblYuan", "");
                if (recordCharge.Park_recordin != null && recordCharge.Park_recordin.id > 0)
                    strDisplay = strDisplay + " " + crm.GetString("lblStatyTime.Text", "") + Common.Fun.GetInterval(recordCharge.Park_recordin.check_in_time, recordCharge.Park_recordout.check_out_time, recordCharge.FirstCheckinTime);
                if (recordCharge.receive_amount <= 0)
                {
                    strDisplay = crm.GetString("BonVoyage", "");
                }
                // For month cards, days left equal end_time plus one day minus today, truncated.
                // For example, an end_time three days from today at midnight gives 4, and an
                // expired card is clamped to 0. The warning replaces the text when days left are
                // at or below AlarmDays or the card has expired, unless the event is one of the
                // three listed types.
                if (cardInfo.park_car_type.enumtype == Common.Model.Enum.enumCardTypeType.Month)
                {
                    if ((recordCharge.Park_recordout.enumEventType != Common.Model.Enum.enumEventTypeTC.toLoseControl && recordCharge.Park_recordout.enumEventType != Common.Model.Enum.enumEventTypeTC.toVoice2 && recordCharge.Park_recordout.enumEventType != Common.Model.Enum.enumEventTypeTC.toHaveLeaveControl)
                      && (EnvironmentInfo.CurrentSystemInfo.AlarmDays >= (int)(cardInfo.end_time.AddDays(1) - DateTime.Now.Date).TotalDays || cardInfo.end_time.AddDays(1) <= DateTime.Now.Date))
                    {
                        int s = (int)(cardInfo.end_time.AddDays(1) - DateTime.Now.Date).TotalDays; if (s < 0) s = 0;
                        strDisplay = crm.GetString("BonVoyageValidate", "") + s + crm.GetString("Day", "");
                    }
                }

                WriteException.PrintLog("The display shows:" + recordCharge.Park_recordout.car_number);
                // Without witness mode, screens are written here. The "processing, please wait"
                // text replaces the amount in two cases. The first is replacement 1 with a
                // non-month card, a saved entry, an amount of 0 or more and isCharge false. The
                // second is replacement 1 with the toVoice2 event.
                if (!(EnvironmentInfo.CurrentSystemInfo.CarNOWitness == 2))
                {
                    if (!(EnvironmentInfo.LocalInfo.replacement != 1 || cardInfo.park_car_type.enumtype == Common.Model.Enum.enumCardTypeType.Month || recordCharge.Park_recordin.id == 0
                        || !(recordCharge.receive_amount >= 0) || isCharge) || (EnvironmentInfo.LocalInfo.replacement == 1 && recordCharge.Park_recordout.enumEventType == Common.Model.Enum.enumEventTypeTC.toVoice2))
                    {
                        // A four-part ScreenShowFour (company name, timestamp, plate, message) is
                        // used when the passed channel's gate device reports type 2 or higher and
                        // the current channel's gate device is not type 5. Otherwise ScreenShow is
                        // used. FinIPC is mirrored only when FinipcPaly is set and FinIPC exists.
                        if (deviceInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
                        {
                            ToolFillDriver.ScreenShowFour(deviceInfo.OpenGateDevice, EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), recordCharge.Park_recordout.car_number, crm.GetString("SystemIsProcess", "系统正在处理中,请稍候..."), false, "");
                        }
                        else
                        {
                            ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice, recordCharge.Park_recordout.car_number, crm.GetString("SystemIsProcess", "系统正在处理中,请稍候..."), false, "");
                        }
                        if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                        {
                            if (deviceInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                                ToolFillDriver.ScreenShowFour(deviceInfo.FinIPC, EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), recordCharge.Park_recordout.car_number, crm.GetString("SystemIsProcess", "系统正在处理中,请稍候..."), false, "");
                            else
                                ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC, recordCharge.Park_recordout.car_number, crm.GetString("SystemIsProcess", "系统正在处理中,请稍候..."), false, "");
                        }
                    }
                    else
                    {
                        // The plate shown is the exit record's plate when the entry record has
                        // none, otherwise the entry record's plate.
                        if (string.IsNullOrEmpty(recordCharge.Park_recordin.car_number))
                        {
                            if (deviceInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
                            {
                                ToolFillDriver.ScreenShowFour(deviceInfo.OpenGateDevice, EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), recordCharge.Park_recordout.car_number, strDisplay, false, "");
                            }
                            else
                            {
                                ToolFillDriver.ScreenShow(deviceInfo.OpenGateDevice, recordCharge.Park_recordout.car_number, strDisplay, false, "");
                            }
                            if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                            {
                                if (deviceInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                                    ToolFillDriver.ScreenShowFour(deviceInfo.FinIPC, EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), recordCharge.Park_recordout.car_number, strDisplay, false, "");
                                else
                                    ToolFillDriver.ScreenShow(deviceInfo.FinIPC, recordCharge.Park_recordout.car_number, strDisplay, false, "");
                            }
                        }
                        else
                        {
                            if (deviceInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
                            {
                                ToolFillDriver.ScreenShowFour(deviceInfo.OpenGateDevice, EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), recordCharge.Park_recordin.car_number, strDisplay, false, "");
                            }
                            else
                            {
                                ToolFillDriver.ScreenShow(deviceInfo.OpenGateDevice, recordCharge.Park_recordin.car_number, strDisplay, false, "");
                            }
                            if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                            {
                                if (deviceInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                                    ToolFillDriver.ScreenShowFour(deviceInfo.FinIPC, EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), recordCharge.Park_recordin.car_number, strDisplay, false, "");
                                else
                                    ToolFillDriver.ScreenShow(deviceInfo.FinIPC, recordCharge.Park_recordin.car_number, strDisplay, false, "");
                            }
                        }
                    }
                }
                else
                {
                    //辅助辨识开启
                    if (EnvironmentInfo.CurrentSystemInfo.CarNOWitness == 2)
                    {
                        // In witness mode with WitnessOut off, the screens show strDisplay with
                        // the card's registered plate. With WitnessOut on, only month cards with
                        // WitnessMonth off or temp cards with WitnessTemp off get a screen update.
                        // Every other case leaves the screen untouched here.
                        if (!EnvironmentInfo.CurrentSystemInfo.WitnessOut)
                        {
                            if (deviceInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
                            {
                                ToolFillDriver.ScreenShowFour(deviceInfo.OpenGateDevice, EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), cardInfo.ParkCarNO.car_number, strDisplay, false, "");
                            }
                            else
                            {
                                ToolFillDriver.ScreenShow(deviceInfo.OpenGateDevice, cardInfo.ParkCarNO.car_number, strDisplay, false, "");
                            }
                            if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                            {
                                if (deviceInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                                    ToolFillDriver.ScreenShowFour(deviceInfo.FinIPC, EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), cardInfo.ParkCarNO.car_number, strDisplay, false, "");
                                else
                                    ToolFillDriver.ScreenShow(deviceInfo.FinIPC, cardInfo.ParkCarNO.car_number, strDisplay, false, "");
                            }
                        }
                        else
                        {
                            //辅助辨识话筒合并出场
                            if ((cardInfo.park_car_type.enumtype == Common.Model.Enum.enumCardTypeType.Month && !EnvironmentInfo.CurrentSystemInfo.WitnessMonth) ||
                                (cardInfo.park_car_type.enumtype == Common.Model.Enum.enumCardTypeType.Temp && !EnvironmentInfo.CurrentSystemInfo.WitnessTemp))
                            {
                                if (deviceInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
                                {
                                    ToolFillDriver.ScreenShowFour(deviceInfo.OpenGateDevice, EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), cardInfo.ParkCarNO.car_number, strDisplay, false, "");
                                }
                                else
                                {
                                    ToolFillDriver.ScreenShow(deviceInfo.OpenGateDevice, cardInfo.ParkCarNO.car_number, strDisplay, false, "");
                                }
                                if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                                {
                                    if (deviceInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                                        ToolFillDriver.ScreenShowFour(deviceInfo.FinIPC, EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), cardInfo.ParkCarNO.car_number, strDisplay, false, "");
                                    else
                                        ToolFillDriver.ScreenShow(deviceInfo.FinIPC, cardInfo.ParkCarNO.car_number, strDisplay, false, "");
                                }
                            }
                        }
                    }
                }
                WriteException.PrintLog("Save record end:" + recordCharge.Park_recordout.car_number + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss fff"));
            }

            // This reports only the last save's outcome. A failure here does not change the result
            // code returned below.
            if (!result)
            {
                WriteException.PrintLog(recordCharge.Park_recordout.card_number + " - save record failed!");
            }

            // The no-plate order remark gets its amount callback here, after the exit record and
            // meter are saved. Since the two remark values differ, at most one of these two remark
            // blocks runs per call.
            if (recordCharge.Park_recordout.remark == "无牌车获取订单")
            {
                // 回调
                RecordCallback(Common.Model.Enum.enumRecordCallbackEvent.SendCashOrPyunAmount, recordCharge, cardInfo, "");
            }

            // Every path that did not return earlier ends with 1001 and the payload, including
            // paths where a save failed.
            return APIReply<ParkingBilling>.newBuilder().setResultCode("1001").setPayload(payload).Build();
        }

        /// <summary>
        /// 处理出场识别记录
        /// </summary>
        /// <param name="DeviceInfo">设备信息</param>
        public APIReply<Object> PyunprocessRecord(park_parking_meter recordCharge, park_channel DeviceInfo)
        {
            // Tracing starts with the plate and a millisecond timestamp, so the time spent in each
            // step can be read from the log.
            WriteException.PrintLog("Yun Judgment black and white list:" + recordCharge.Park_recordout.car_number + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss fff"));
            // The processed image's JPG path replaces photo_path_out, so any later save of this
            // exit record stores that path.
            ImageProcessInfo tmpInfo = processImage(recordCharge.Park_recordout.PICCarNO, recordCharge.Park_recordout.photo_path_out, null);
            //更新当前识别的识别图片路径
            recordCharge.Park_recordout.photo_path_out = tmpInfo.ImagePathJPG;

            WriteException.PrintLog("Yun Get the database Carno information:" + recordCharge.Park_recordout.car_number + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss fff"));
            // A card id above 0 means the plate is registered, and the exit record then takes the
            // registered plate spelling. An id of 0 gets a default card built for the recognised
            // plate, with that plate copied onto it.
            IssueManage cardInfo = ToolCardInfo.getCardInfo(recordCharge.Park_recordout.car_number);
            if (cardInfo.id > 0)
            {
                recordCharge.Park_recordout.car_number = cardInfo.ParkCarNO.car_number;
            }
            if (cardInfo.id == 0)
            {
                cardInfo = ToolCardInfo.getDefaultCardInfo(recordCharge.Park_recordout.car_number);
                cardInfo.ParkCarNO.car_number = recordCharge.Park_recordout.car_number;
            }
            // The car type is copied only when the card has one; otherwise the exit record keeps
            // its current CarType. PyunCreatSaveRecordInfo falls back to this type whenever the
            // entry record has none.
            if (cardInfo.park_car_type != null)
                recordCharge.Park_recordout.CarType = cardInfo.park_car_type;
            // Whatever PynprocessRecogniseSuccess returns is passed back unchanged, with the
            // updated record and resolved card.
            return PynprocessRecogniseSuccess(recordCharge, cardInfo, DeviceInfo);
        }
    }
}
