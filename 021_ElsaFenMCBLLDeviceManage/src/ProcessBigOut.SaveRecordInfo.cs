/*
 * Decides how a vehicle leaves through an exit channel, records the exit, and tells the driver the
 * result through gate sound and display screens. SaveRecordInfo first checks whether the card's
 * balance covers the fee and refuses the exit if it does not. Otherwise it writes the exit record
 * and the charge (meter) record, then decides whether the gate opens now. On release it closes or
 * creates entry records, opens the gate and updates discounts; without release it asks the UI to
 * collect the charge. Either way it builds a screen message from card type, fee and validity,
 * shows it, and queues the charge record for upload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Framework.Utility;
using ElsaFen.Common.Entities;
using ElsaFen.Common;
using ElsaFen.Common.Model.Enum;
using ElsaFen.MC.BLL.ChargingStandard;
using ElsaFen.MC.BLL.HR;
using ElsaFen.MC.BLL.DeviceRecord;
using ElsaFen.MC.BLL.SystemSetting;
using ElsaFen.MC.IBIZ;
using ElsaFen.MC.BLL.IssueManage;
using UploadRecord;
namespace ElsaFen.MC.BLL.DeviceManage
{
    public partial class ProcessBigOut : ProcessBase
    {
        /// <summary>
        /// Every return in this method yields true, including the refused-exit branch, so callers
        /// learn the outcome through RecordCallback events and screen output rather than the return
        /// value. The method reads and changes shared state on the class (CurrentChannelLocalInfo,
        /// needshow) and on EnvironmentInfo. It also mutates recordCharge in place: event type,
        /// payment method, order state and sometimes receive_amount change as it runs.
        /// </summary>
        public bool SaveRecordInfo(park_parking_meter recordCharge, ElsaFen.Common.Entities.IssueManage cardInfo, park_channel deviceInfo)
        {
            // Becomes true when the main camera's status entry equals 1. That forces release later
            // on and tags the exit with the 今天离线刷卡出场 event type.
            bool firstphoto = false;
            int status = -1;
            try
            {
                // If the camera IP is not a key in the dictionary, TryGetValue sets status to 0.
                // So an unknown device gives firstphoto false, and any exception here leaves it
                // false as well.
                EnvironmentInfo.Devcicestatus.TryGetValue(deviceInfo.MianIPC.ip_address,out status);
                firstphoto = status==1;
                if (firstphoto) recordCharge.Park_recordout.enumEventType = enumEventTypeTC.今天离线刷卡出场;
            }
            catch (Exception ex)
            {
            }
            // The label shown on screens is the plate itself. A null or empty plate, or any plate
            // containing "无", is shown as "无牌车出场" instead.
            string cartypename = recordCharge.Park_recordout.car_number;
            if ((string.IsNullOrEmpty(recordCharge.Park_recordout.car_number) || recordCharge.Park_recordout.car_number.Contains("无")) || recordCharge.Park_recordout.car_number.Contains("无牌"))
                cartypename = "无牌车出场";
            WriteException.PrintLog("Save record start:" + recordCharge.Park_recordout.car_number);         
            // if issue card has no money to pay
            if (recordCharge.receive_amount > Convert.ToDouble(cardInfo.debt) && cardInfo.park_car_type.type == 1 && recordCharge.receive_amount > 0 && cardInfo.park_car_type.creditlowtype == 1 && cardInfo.park_car_type.autoopenflag == 1)
            {
                // Refused exit. All of these must hold: the fee exceeds the card balance (debt),
                // the type field is 1, the fee is positive, creditlowtype is 1 and autoopenflag is
                // 1. For example, a fee of 15 against a balance of 10 lands here. Nothing is
                // written to the database on this path; the driver is warned by sound and screen,
                // and the method returns early.
                ToolFillDriver.soundCardInOutInvalid(CurrentChannelLocalInfo.OpenGateDevice, recordCharge.Park_recordout.car_number, enumCardInOutValid.余额不足, "");
                // Screen types 2 and up, except 5, take the four-line ScreenShowFour form with
                // company name and timestamp. Lower types and type 5 take the shorter ScreenShow
                // form. The same rule picks the screen form throughout this method.
                if (deviceInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
                {
                    ToolFillDriver.ScreenShowFour(deviceInfo.OpenGateDevice, EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), cartypename, string.Format("余额不足{0}元，请先充值", recordCharge.receive_amount), false, "");
                }
                else
                {
                    ToolFillDriver.ScreenShow(deviceInfo.OpenGateDevice, cartypename, string.Format("余额不足{0}元，请先充值", recordCharge.receive_amount), false, "");
                }
                // The second camera repeats the warning only when the channel has it enabled
                // (FinipcPaly) and it exists.
                if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                {
                    ToolFillDriver.soundCardInOutInvalid(CurrentChannelLocalInfo.FinIPC, recordCharge.Park_recordout.car_number, enumCardInOutValid.余额不足, "");
                    if (deviceInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                    {
                        ToolFillDriver.ScreenShowFour(deviceInfo.FinIPC, EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), cartypename, string.Format("余额不足{0}元，请先充值", recordCharge.receive_amount), false, "");
                    }
                    else
                    {
                        ToolFillDriver.ScreenShow(deviceInfo.FinIPC, cartypename, string.Format("余额不足{0}元，请先充值", recordCharge.receive_amount), false, "");
                    }
                }
                // Raises a system message and a 出场放行失败 callback carrying the plate and the
                // shortfall text. This lets the UI show the refusal.
                getMessageInfo(enumSystemMessageType.刷卡无效消息, enumSystemEventType.停车缴费异常事件, recordCharge.Park_recordout.car_number + string.Format("余额不足{0}元", recordCharge.receive_amount));
                RecordCallback(enumRecordCallbackEvent.出场放行失败, null, null, recordCharge.Park_recordout.car_number + ":" + string.Format("余额不足{0}元", recordCharge.receive_amount));
                return true;
            }

            // Same shortfall test as above, but with creditlowtype 3. Here the exit is not
            // refused: it is tagged as an automatic-payment exit with payment method 1, and
            // processing continues.
            if (recordCharge.receive_amount > Convert.ToDouble(cardInfo.debt) && cardInfo.park_car_type.type == 1 && recordCharge.receive_amount > 0 && cardInfo.park_car_type.creditlowtype == 3 && cardInfo.park_car_type.autoopenflag == 1)
            {
                recordCharge.Park_recordout.enumEventType = enumEventTypeTC.抬杆模式自动缴费自动出场;
                recordCharge.payment_method = 1;
            }

            // saveSucceeded is reassigned by each database write below. A failure is only logged;
            // it never stops the flow or changes the return value.
            bool saveSucceeded = true;
            bool recordShow = false;
            recordCharge.WorkStationIP = EnvironmentInfo.CurrentWorkStationName;
            //update record out
            saveSucceeded = Env.bizRecordOut.UpdateRecordOut(recordCharge.Park_recordout);
            // A failed exit-record update is logged, and the meter write still proceeds.
            if (!saveSucceeded)
            {
                WriteException.PrintLog(recordCharge.Park_recordout.card_number + "- save record failed!");
            }
            // Links the charge record to the entry and exit ids, using 0 when either record is
            // missing.
            recordCharge.check_in_id = recordCharge.Park_recordin != null ? recordCharge.Park_recordin.id : 0;
            recordCharge.check_out_id = recordCharge.Park_recordout != null ? recordCharge.Park_recordout.id : 0;
            recordCharge.ParkID = EnvironmentInfo.ParkID;
            recordCharge.car_type = cardInfo.park_car_type.id;
            recordCharge.charge_time = recordCharge.Park_recordout.check_out_time;
            // Payment method is reset to 1 here, which overrides the value set just above.
            // Pre-charge mode (NeedNowCharge false) then switches it to 13 and tags the exit with
            // the 抬杆模式预计费自动出场 event.
            recordCharge.payment_method = 1;
            if (!recordCharge.NeedNowCharge)
            {
                recordCharge.Park_recordout.enumEventType = enumEventTypeTC.抬杆模式预计费自动出场;
                recordCharge.payment_method = 13;
            }
            // OrderState 1 for staffed channels and 0 for unattended ones. The release branch
            // later sets it back to 1 before writing the meter again.
            recordCharge.OrderState = 1;
            if (deviceInfo.unattended)
                recordCharge.OrderState = 0;
            recordCharge.WorkStationIP = EnvironmentInfo.CurrentWorkStationName;
            //update recordmeter
            if (recordCharge.NeedNowCharge)
            {
                // Before writing this charge, meter rows with OrderState 0 that share the entry
                // record's parking serial are deleted. This step dereferences Park_recordin, so it
                // needs an entry record whenever an immediate charge is due.
                List<park_parking_meter> metermodel = Env.bizRecordOut.GetParkRecordChargeByOutTradeSerial(recordCharge.Park_recordin.Parkingserial);
                foreach (park_parking_meter v in metermodel)
                {
                    if (v.OrderState == 0)
                        Env.bizRecordOut.DeleteParkRecordChargeByInidAndorderstate(v);
                }
                saveSucceeded = Env.bizRecordOut.UpdateRecordMeter(recordCharge);
            }
            // When NeedNowCharge is false, the meter write is skipped and saveSucceeded still
            // holds the exit-record result. In that case a failed exit update is logged a second
            // time here.
            if (!saveSucceeded)
            {
                WriteException.PrintLog(recordCharge.Park_recordout.card_number + " - save record failed!");
            }
            // Looks up dispatch entries for this plate. The first entry that matches all three
            // rules is consumed and stops the loop: its channel name contains this channel's name,
            // the current time is within its start and end, and its used count is below its
            // allowed count. For example, with count 3 and used 2, used becomes 3 and is saved.
            // The next lookup fails because 3 < 3 is false.
            TsenderCar tsender = new TsenderCar();
            //解析军区派车单输出记录的车辆信息
            List<Tsendcar> tsenderCarList = tsender.GetInfoByCarNumber(recordCharge.Park_recordout.car_number);
            // True only when a dispatch entry was consumed above; it feeds the release decision
            // below.
            bool IsTrue = false;
            foreach (Tsendcar item in tsenderCarList)
            {
                if (item.s_channel_name.Contains(deviceInfo.name))
                {
                    //可用时间内并且派车次数还有
                    if (item.s_start_time <= DateTime.Now && item.s_end_time >= DateTime.Now
                        && item.s_count_used < item.s_count)
                    {
                        //派车次数减1
                        item.s_count_used = item.s_count_used+1;
                        IsTrue = true;
                        WriteException.PrintLog("军区派车系统自动放行");
                        tsender.UpdateTsendcar(item);
                        break;
                    }
                }
            }
            //重新处理刷卡放行模式
            if(recordCharge.Park_recordout.enumEventType==enumEventTypeTC.抬杆模式手工出场)
                recordCharge.payment_method = 11;
            // Final payment method for the two card-release event types: 11 for 抬杆模式手工出场 and 1 for
            // 抬杆模式自动缴费自动出场. Method 11 later triggers UpdateDet.
            if(recordCharge.Park_recordout.enumEventType==enumEventTypeTC.抬杆模式自动缴费自动出场)
                recordCharge.payment_method = 1;
            // LimiByPrivence is consulted whenever NeedNowCharge is false, and also in two other
            // cases: the gate style is 硬件控制, or quick-out is on for a free temporary card. In
            // every other case the gate is allowed. For example, a software-controlled gate with a
            // temporary card owing 5 skips the check, and isNeedOpen stays true. A false result
            // from the check makes the exit record's remark say manual confirmation is needed.
            bool isNeedOpen = true;
            if (!(GetOpenGateStyle(deviceInfo, cardInfo, recordCharge.Park_recordout.enumEventType) != enumOpenGateStyle.硬件控制
                && (CurrentChannelLocalInfo.park_workStation.tempcar_quickout_flag != 1 ||
                recordCharge.receive_amount != 0 ||
                 cardInfo.park_car_type.enumtype != enumCardTypeType.临时卡))
                || !recordCharge.NeedNowCharge)
            {
                isNeedOpen = LimiByPrivence(recordCharge, deviceInfo);
                if (!isNeedOpen) recordCharge.Park_recordout.remark = "该车辆需人工确认放行";
            }
            else
            {
                isNeedOpen = true;
            }
            
            //自动放行月临时车的情况
            bool isaotuout = false;
            // Marks a zero-fee exit for automatic release when quick-out is enabled on the
            // workstation. This applies when autoopenflag is 1 or 2, or when the event is 压地感免费过车
            // or 遥控器放行.
            if ((cardInfo.park_car_type.autoopenflag == 1 ||
                cardInfo.park_car_type.autoopenflag == 2 ||
                recordCharge.Park_recordout.enumEventType == enumEventTypeTC.压地感免费过车 ||
                recordCharge.Park_recordout.enumEventType == enumEventTypeTC.遥控器放行)
                && CurrentChannelLocalInfo.park_workStation.tempcar_quickout_flag == 1
                && recordCharge.receive_amount == 0)
            {
                isaotuout = true;
            }

            //劫道出场，如果不收钱，快速出场
            if (recordCharge.Park_recordout.enumEventType == enumEventTypeTC.临时车免费手工出场 &&
                recordCharge.receive_amount == 0 && CurrentChannelLocalInfo.park_workStation.tempcar_quickout_flag == 1)
            {
                // A 临时车免费手工出场 exit with no fee is also released automatically under quick-out.
                isaotuout = true;
            }

            // Records whether this call took the release branch. The cloud upload at the end only
            // runs when it is true.
            bool qk = false;
            // Release happens when any of these holds. The style is 硬件控制 and isNeedOpen is true.
            // Quick-out is on for a free temporary card that passed the check. A dispatch entry
            // was consumed. isaotuout is set. autoopenflag is 1 and the event is neither automatic
            // payment nor 压地感免费过车. The camera is offline (firstphoto). Or it is pre-charge mode
            // and isNeedOpen is true. Because && binds tighter than ||, the dispatch test reads as
            // (Count > 0 && IsTrue).
            if ((GetOpenGateStyle(deviceInfo, cardInfo, recordCharge.Park_recordout.enumEventType) == enumOpenGateStyle.硬件控制 &&
                isNeedOpen)
                ||
                (
                (
                (CurrentChannelLocalInfo.park_workStation.tempcar_quickout_flag == 1 &&
                    isNeedOpen &&
                        recordCharge.receive_amount == 0 &&                             //免费
                        cardInfo.park_car_type.enumtype == enumCardTypeType.临时卡) ||  //临时卡
                        tsenderCarList.Count>0 && IsTrue||                                           //派车卡，军区专用
                        isaotuout ||                                                    //遥控器放行或者月租临时车自动放行
                    (cardInfo.park_car_type.autoopenflag == 1 && recordCharge.Park_recordout.enumEventType != enumEventTypeTC.抬杆模式自动缴费自动出场 && !(recordCharge.Park_recordout.enumEventType == enumEventTypeTC.压地感免费过车))) ||    //自动放行
                    firstphoto ||
                        (!recordCharge.NeedNowCharge && isNeedOpen))    //预计费模式
                )
            {
                // Release branch: closes the stay, writes the order, opens the gate, then handles
                // sound, discounts and the unpaid-record case.
                qk = true;
                // An existing entry record is closed with status 0 and HasMarch true, and is
                // stamped with the first logged-in user.
                if (recordCharge.Park_recordin != null && recordCharge.Park_recordin.id > 0)
                {
                    // if on online mode.update front record to done
                    recordCharge.Park_recordin.status = 0;
                    recordCharge.Park_recordin.HasMarch = true;
                    recordCharge.Park_recordin.UserAuth = LoginManagement.loginUser.FirstOrDefault();
                    // In pre-charge mode, an entry that already has a charge is left untouched in
                    // the database; only a log line is written.
                    if ((recordCharge.NeedNowCharge == false && recordCharge.HasCharge))
                    {
                        WriteException.PrintLog(recordCharge.Park_recordout.card_number + " Center charge Don't update recordin");
                    }
                    else
                    {
                        saveSucceeded = Env.bizRecord.Update(recordCharge.Park_recordin);
                        if (!saveSucceeded)
                        {
                            WriteException.PrintLog((recordCharge.Park_recordout.card_number + " - save record failed!"));
                        }
                    }
                }
                //预计费模式，压地感直接免费过车，同时生成进场记录
                if (!recordCharge.NeedNowCharge && !recordCharge.HasCharge)
                {
                    // Pre-charge exit with no charge yet, where the entry record points to another
                    // record through F_Verified. That referenced entry record is fetched, its
                    // check-in time is set to this exit time, its id is reset to 0, its status is
                    // set to 1, and it is written through UpdateRecordIn.
                    if (recordCharge.Park_recordin != null && recordCharge.Park_recordin.id > 0 && recordCharge.Park_recordin.F_Verified > 0)
                    {
                        //修改进场记录
                        park_recordin in_record = ToolFillInRecord.Get_Recordin(recordCharge.Park_recordin.F_Verified);
                        if (in_record != null && in_record.id > 0)
                        {
                            park_recordin updaterecord = in_record;
                            updaterecord.check_in_time = recordCharge.Park_recordout.check_out_time;
                            updaterecord.id = 0;
                            updaterecord.status = 1;
                            ToolFillInRecord.UpdateRecordIn(updaterecord);
                        }
                    }
                    else
                    {
                        // Without a referenced record, a new entry record is built for another
                        // area of the same area group. It uses the first area whose id differs
                        // from this channel's area, and that area's first channel with state 1.
                        // When no such channel exists, the channel id and name keep their
                        // defaults. The event type is copied from the existing entry record, or
                        // set to 预计费虚拟进场 when there is none.
                        if (CurrentChannelLocalInfo.chareaid != null && CurrentChannelLocalInfo.chareaid.arearoup != null)
                        {
                            park_parking_area area = CurrentChannelLocalInfo.chareaid.arearoup.listarea.FirstOrDefault(v => v.id != CurrentChannelLocalInfo.chareaid.id);
                            park_channel inchannel = area != null ? area.listchannel.FirstOrDefault(v => v.state == 1) : null;
                            
                            park_recordin addPark = new park_recordin();
                            addPark.status = 1;
                            addPark.check_in_time = recordCharge.Park_recordout.check_out_time;
                            addPark.check_in_timebak = DateTime.Now.AddYears(-30);
                            addPark.channel_state = 1;
                            addPark.car_number = recordCharge.Park_recordout.car_number;
                            addPark.channel_in_id = inchannel != null ? inchannel.id : addPark.channel_in_id;
                            addPark.channel_in_Name = inchannel != null ? inchannel.name : addPark.channel_in_Name;
                            if (recordCharge.Park_recordin != null && recordCharge.Park_recordin.id > 0)
                            {
                                addPark.enumEventType = recordCharge.Park_recordin.enumEventType;
                            }
                            else
                            {
                                addPark.enumEventType = enumEventTypeTC.预计费虚拟进场;
                            }
                            addPark.Parkingserial = recordCharge.Park_recordout.Parkingserial;
                            addPark.WorkStationIP = EnvironmentInfo.CurrentWorkStationName;
                            addPark.CarType = recordCharge.Park_recordout.CarType;
                            addPark.HasMarch = false;
                            addPark.ParkID = recordCharge.Park_recordout.ParkID;
                            addPark.UserAuth = LoginManagement.loginUser.FirstOrDefault();
                            ToolFillInRecord.UpdateRecordIn(addPark);
                        }
                    }
                }
                // The released order is written with OrderState 1, which overrides the 0 given to
                // unattended channels.
                recordCharge.OrderState = 1;
                Env.bizRecordOut.UpdateRecordMeter(recordCharge);
                //software open gate
                WriteException.PrintLog("Software open gate:" + recordCharge.Park_recordout.car_number);
                // OpenGateComfirm receives NeedNowCharge and runs before the success callback, the
                // voice prompt and the discount handling below.
                OpenGateComfirm(recordCharge, cardInfo, deviceInfo,recordCharge.NeedNowCharge,"");
                recordShow = true;
                WriteException.PrintLog("Software display records:" + recordCharge.Park_recordout.car_number);
                RecordCallback(enumRecordCallbackEvent.出场放行成功, recordCharge, cardInfo, "");
                WriteException.PrintLog("voice:" + recordCharge.Park_recordout.car_number);
                // The fee is zeroed when the entry record's Credits reach 100 times the fee. For
                // example, Credits 500 against a fee of 5 gives 500 >= 500, so the fee becomes 0.
                // Because this follows the success callback, only later steps see the zero:
                // UpdateDet, the voice, the screen text and the uploads.
                if (recordCharge.Park_recordin.Credits >= recordCharge.receive_amount*100) recordCharge.receive_amount = 0;
                if (recordCharge.NeedNowCharge) UpdateYiSF(recordCharge.Park_recordout.car_number, "");
                // Manual card exits (payment method 11) have the fee applied to the card through
                // UpdateDet, using the fee possibly zeroed just above.
                if (recordCharge.payment_method == 11)
                    UpdateDet(cardInfo, Convert.ToDecimal(recordCharge.receive_amount));
                SoundComfirm(recordCharge, cardInfo, deviceInfo);
                // A discount serial on the charge marks that discount as used, with this exit
                // time, unless its pptype is 5, 6 or 7.
                if (!string.IsNullOrEmpty(recordCharge.PPyunGrantserial))
                {
                    PPyunDisCountBLL ppdbll = new PPyunDisCountBLL();
                    PPyunDisCount ppdis = ppdbll.GetPPyunDisCount(recordCharge.PPyunGrantserial);
                    if (ppdis != null && ppdis.id > 0 && ppdis.pptype != 6 && ppdis.pptype != 7 && ppdis.pptype != 5)
                    {
                        ppdis.ppstate = 1;
                        ppdis.usetime = recordCharge.Park_recordout.check_out_time;
                        ppdbll.UpdatePPyunDisCount(ppdis);
                    }
                }
                //逃单放行生成一条正常出场记录
                if (recordCharge.newpark_recordin != null && recordCharge.newpark_recordin.id > 0
                    && recordCharge.Park_recordin != null && recordCharge.Park_recordin.id > 0
                    && recordCharge.Park_recordin.enumEventType != enumEventTypeTC.临时车免费手工出场)
                {
                    // When a replacement entry record exists and the original entry is not a
                    // 临时车免费手工出场, the replacement is retagged 逃单放行 and saved. ChargeType 0 and 1 do
                    // the same thing; any other ChargeType leaves it unchanged.
                    if (EnvironmentInfo.CurrentSystemInfo.ChargeType == 0)
                    {
                        recordCharge.newpark_recordin.enumEventType = enumEventTypeTC.逃单放行;
                        Env.bizRecord.Update(recordCharge.newpark_recordin);
                    }
                    else if (EnvironmentInfo.CurrentSystemInfo.ChargeType == 1)
                    {
                        recordCharge.newpark_recordin.enumEventType = enumEventTypeTC.逃单放行;
                        Env.bizRecord.Update(recordCharge.newpark_recordin);
                    }
                }
            }
            else
            {
                // No release: the UI is told about the charge first. Then one of three cases
                // applies: a monthly card with no fee, pre-charge mode, or a normal charge
                // display.
                RecordCallback(enumRecordCallbackEvent.出场收费信息反馈, recordCharge, cardInfo, "");
                // A monthly card with no fee closes its entry record the same way the release
                // branch does, and reports a zero parking fee to the UI.
                if (cardInfo.park_car_type.enumtype == enumCardTypeType.月卡车 && recordCharge.receive_amount <= 0)
                {
                    if (recordCharge.Park_recordin != null && recordCharge.Park_recordin.id > 0)
                    {
                        // if on online mode.update front record to done
                        recordCharge.Park_recordin.status = 0;
                        recordCharge.Park_recordin.HasMarch = true;
                        recordCharge.Park_recordin.UserAuth = LoginManagement.loginUser.FirstOrDefault();
                        saveSucceeded = Env.bizRecord.Update(recordCharge.Park_recordin);
                        if (!saveSucceeded)
                        {
                            WriteException.PrintLog((recordCharge.Park_recordout.car_number + "- save record failed!"));
                        }
                    }
                    RecordCallback(enumRecordCallbackEvent.停车费应为0, recordCharge, cardInfo, "");
                }
                else if (!recordCharge.NeedNowCharge)
                {
                    // Pre-charge mode also closes the entry record and reports a zero fee, even
                    // though the gate was not opened on this path.
                    if (recordCharge.Park_recordin != null && recordCharge.Park_recordin.id > 0)
                    {
                        // if on online mode.update front record to done
                        recordCharge.Park_recordin.status = 0;
                        recordCharge.Park_recordin.HasMarch = true;
                        recordCharge.Park_recordin.UserAuth = LoginManagement.loginUser.FirstOrDefault();
                        saveSucceeded = Env.bizRecord.Update(recordCharge.Park_recordin);
                        if (!saveSucceeded)
                        {
                            WriteException.PrintLog((recordCharge.Park_recordout.car_number + "- save record failed!"));
                        }
                    }
                    RecordCallback(enumRecordCallbackEvent.停车费应为0, recordCharge, cardInfo, "");
                }
                else
                {
                    // Every other unreleased case asks the UI to show the charge for collection.
                    RecordCallback(enumRecordCallbackEvent.出场收费显示, recordCharge, cardInfo, "");
                }

                // In weighing mode (CarNOWitness 2), the weighing charge display is requested on
                // top of the callbacks above.
                if (EnvironmentInfo.CurrentSystemInfo.CarNOWitness == 2)
                {
                    RecordCallback(enumRecordCallbackEvent.车牌称重收费显示, recordCharge, cardInfo, "");
                }

                // With replacement mode on, a replacement prompt is played. This happens either
                // for a non-monthly card that has an entry record, or for a 遥控器放行 event. Otherwise
                // the normal confirmation sound plays, but only while needshow is true.
                if (EnvironmentInfo.LocalInfo.replacement == 1 && cardInfo.park_car_type.enumtype != enumCardTypeType.月卡车 && recordCharge.Park_recordin.id != 0
                    || EnvironmentInfo.LocalInfo.replacement == 1 && recordCharge.Park_recordout.enumEventType == enumEventTypeTC.遥控器放行)
                {
                    ToolFillDriver.soundCardInOutInvalid(CurrentChannelLocalInfo.OpenGateDevice, cartypename, enumCardInOutValid.替换, "");
                    if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                    {
                        ToolFillDriver.soundCardInOutInvalid(CurrentChannelLocalInfo.FinIPC, cartypename, enumCardInOutValid.替换, "");
                    }
                }
                else {
                    if (needshow) SoundComfirm(recordCharge, cardInfo, deviceInfo);
                }
            }

            #region 屏显提示信息
            // The default text is the please-pay prompt plus the fee. The fee is rounded to one
            // decimal, then printed with two decimals: 12.34 becomes "12.3" and then "12.30".
            string msgMsg = crm.GetString("PleaseCharge", "") + decimal.Parse(recordCharge.receive_amount.ToString("#0.0")).ToString("#0.00") + crm.GetString("lblYuan", "");
            // In pre-charge mode with a known channel area, the text switches to the area name
            // plus a 预计费 amount.
            if (!recordCharge.NeedNowCharge)
            {
                if (CurrentChannelLocalInfo.chareaid != null)
                {
                    msgMsg = CurrentChannelLocalInfo.chareaid.name + "预计费：" + decimal.Parse(recordCharge.receive_amount.ToString("#0.0")).ToString("#0.00") + crm.GetString("lblYuan", "");
                }
            }
            // When an entry record exists, the stay duration is appended. It is computed from
            // check-in, check-out and FirstCheckinTime.
            if (recordCharge.Park_recordin != null && recordCharge.Park_recordin.id > 0)
            {
                msgMsg = msgMsg + " " + crm.GetString("lblStatyTime.Text", "") + Fun.GetInterval(recordCharge.Park_recordin.check_in_time, recordCharge.Park_recordout.check_out_time,recordCharge.FirstCheckinTime);    //临时车显示停车时长
            }
            //停车缴费
            if (recordCharge.receive_amount <= 0 || (cardInfo.park_car_type.autoopenflag == 1 && recordCharge.Park_recordout.enumEventType != enumEventTypeTC.抬杆模式自动缴费自动出场))
            {
                // A free exit, or an auto-open card whose exit was not automatic payment, replaces
                // the text with a farewell. EnvironmentInfo.Sight can swap that farewell for the
                // welcome-back text or the temporary-car-exit text.
                msgMsg = crm.GetString("BonVoyage", "");                           //欢迎再来（停车缴费）
                switch (EnvironmentInfo.Sight)
                {
                    case (int)enumCarShowType.欢迎再来:
                        {
                            msgMsg = crm.GetString("WelcomeGoback", "");
                            break;
                        }
                    case (int)enumCarShowType.月卡车出场:
                        {
                            msgMsg = crm.GetString("TempCarOutPark", "");               //临时车 出场
                            break;
                        }
                    default:
                        break;
                }
            }
            // Monthly cards override the text again. Manual, remote and free-manual exits show the
            // plain monthly or welcome text. So do a card exit or auto-open card whose balance is
            // above MonChargeAlarmMoney, and a non-auto card with more validity days left than
            // AlarmDays. Other monthly cards show a balance or the days remaining.
            if (cardInfo.park_car_type.enumtype == enumCardTypeType.月卡车)             //月卡车
            {
                if (recordCharge.Park_recordout.enumEventType == enumEventTypeTC.手工开闸放行 || recordCharge.Park_recordout.enumEventType == enumEventTypeTC.遥控器放行 || recordCharge.Park_recordout.enumEventType == enumEventTypeTC.临时车免费手工出场 || (recordCharge.Park_recordout.enumEventType == enumEventTypeTC.抬杆模式手工出场 && (double)cardInfo.debt > EnvironmentInfo.CurrentSystemInfo.MonChargeAlarmMoney)
                    || (EnvironmentInfo.CurrentSystemInfo.AlarmDays < (int)(cardInfo.end_time.AddDays(1) - DateTime.Now.Date).TotalDays
                    && cardInfo.end_time.AddDays(1)>(DateTime.Now.Date) && cardInfo.park_car_type.autoopenflag == 0)
                    || (cardInfo.park_car_type.autoopenflag == 1 && (double)cardInfo.debt > EnvironmentInfo.CurrentSystemInfo.MonChargeAlarmMoney))                    //要免费的月临停不要提示欠费
                {
                    if (EnvironmentInfo.Sight == (int)enumCarShowType.月卡车出场)
                    {
                        msgMsg = crm.GetString("MothCarOut", "");                      //月卡车出场
                    }
                    if (EnvironmentInfo.Sight == (int)enumCarShowType.欢迎再来)
                    {
                        msgMsg = crm.GetString("WelcomeGoback", "");                   //欢迎
                    }
                }
                else
                {
                    // Auto-open monthly cards at or below the alarm amount show their balance,
                    // with a negative balance shown as 0.00. Sight picks which prefix goes in
                    // front of the amount.
                    if (cardInfo.park_car_type.autoopenflag == 1 && (double)cardInfo.debt <= EnvironmentInfo.CurrentSystemInfo.MonChargeAlarmMoney)
                    {
                        decimal balance;
                        balance = 0;
                        try
                        {
                            if (cardInfo.debt > 0)
                                balance = cardInfo.debt;
                        }
                        catch (Exception ex)
                        {
                        }
                        msgMsg = crm.GetString("BonVoyageValiMoney", "") + balance.ToString("#0.00") + crm.GetString("lblYuan", "");                      //余额提示
                        if (EnvironmentInfo.Sight == (int)enumCarShowType.月卡车出场)
                        {
                            msgMsg = crm.GetString("MonthBonVoyageValiMoney", "") + balance.ToString("#0.00") + crm.GetString("lblYuan", "");                      //月卡车出场
                        }
                        if (EnvironmentInfo.Sight == (int)enumCarShowType.欢迎再来)
                        {
                            msgMsg = crm.GetString("MonthWelcomGobackValiMoney", "") + balance.ToString("#0.00") + crm.GetString("lblYuan", "");                   //欢迎
                        }
                    }
                    else if (cardInfo.park_car_type.autoopenflag < 1 && !(recordCharge.Park_recordout.enumEventType == enumEventTypeTC.压地感免费过车))
                    {
                        // Days left counts the end date itself. A card ending today gives 1, a
                        // card that ended yesterday gives 0, and earlier end dates are clamped to
                        // 0. Because the cast truncates, a time-of-day part on end_time drops the
                        // fraction.
                        int month = (int)(cardInfo.end_time.AddDays(1) - DateTime.Now.Date).TotalDays;
                        if (month < 0)
                            month = 0;
                        msgMsg = crm.GetString("BonVoyageValidate", "") + month + crm.GetString("Day", "");//月卡有效期
                        if (EnvironmentInfo.Sight == (int)enumCarShowType.月卡车出场)
                        {
                            msgMsg = crm.GetString("MonthBonVoyageValidate", "") + month + crm.GetString("Day", "");                      //月卡车出场
                        }
                        if (EnvironmentInfo.Sight == (int)enumCarShowType.欢迎再来)
                        {
                            msgMsg = crm.GetString("MonthWelcomGobackValidate", "") + month + crm.GetString("Day", "");                   //欢迎
                        }
                    }
                }
            }
            #endregion
            // Logs the final text before it is shown, whether or not a screen is actually written.
            WriteException.PrintLog("The display shows:" + recordCharge.Park_recordout.car_number + msgMsg);
            // Outside weighing mode, replacement mode shows a please-wait message in place of
            // msgMsg. This happens for non-monthly cards with an entry record and a non-negative
            // fee that were not already shown as released, or for any 遥控器放行 event. Every screen
            // write is further gated on needshow.
            if (EnvironmentInfo.CurrentSystemInfo.CarNOWitness != 2)
            {
                if (EnvironmentInfo.LocalInfo.replacement==1 && cardInfo.park_car_type.enumtype != enumCardTypeType.月卡车 && recordCharge.Park_recordin.id != 0 && recordCharge.receive_amount >= 0 && !recordShow
                    || EnvironmentInfo.LocalInfo.replacement == 1 && recordCharge.Park_recordout.enumEventType == enumEventTypeTC.遥控器放行)
                {
                    if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
                    {
                        if (needshow) ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice, EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), cartypename, crm.GetString("SystemIsProcess", "系统正在处理中,请稍候..."), false, "");
                    }
                    else
                    {
                        if (needshow) ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice, cartypename, crm.GetString("SystemIsProcess", "系统正在处理中,请稍候..."), false, "");
                    }
                    if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                    {
                        if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                        {
                            if (needshow) ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC, EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), cartypename, crm.GetString("SystemIsProcess", "系统正在处理中,请稍候..."), false, "");
                        }
                        else
                        {
                            if (needshow) ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC, cartypename, crm.GetString("SystemIsProcess", "系统正在处理中,请稍候..."), false, "");
                        }
                    }
                }
                else
                {
                    // The same screen calls follow whether or not the entry record's plate is
                    // empty. This test reads Park_recordin, so it needs an entry record here.
                    if (string.IsNullOrEmpty(recordCharge.Park_recordin.car_number))
                        if (deviceInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
                        {
                            if (needshow) ToolFillDriver.ScreenShowFour(deviceInfo.OpenGateDevice, EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), cartypename, msgMsg, false, "");
                        }
                        else
                        {
                            if (needshow) ToolFillDriver.ScreenShow(deviceInfo.OpenGateDevice, cartypename, msgMsg, false, "");
                        }
                    else
                        if (deviceInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
                        {
                            if (needshow) ToolFillDriver.ScreenShowFour(deviceInfo.OpenGateDevice, EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), cartypename, msgMsg, false, "");
                        }
                        else
                        {
                            if (needshow) ToolFillDriver.ScreenShow(deviceInfo.OpenGateDevice, cartypename, msgMsg, false, "");
                        }
                    if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                    {
                        if (string.IsNullOrEmpty(recordCharge.Park_recordin.car_number))
                            if (deviceInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                            {
                                if (needshow) ToolFillDriver.ScreenShowFour(deviceInfo.FinIPC, EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), cartypename, msgMsg, false, "");
                            }
                            else
                            {
                                if (needshow) ToolFillDriver.ScreenShow(deviceInfo.FinIPC, cartypename, msgMsg, false, "");
                            }
                        else
                            if (deviceInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                            {
                                if (needshow) ToolFillDriver.ScreenShowFour(deviceInfo.FinIPC, EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), cartypename, msgMsg, false, "");
                            }
                            else
                            {
                                if (needshow) ToolFillDriver.ScreenShow(deviceInfo.FinIPC, cartypename, msgMsg, false, "");
                            }
                    }
                }
            }
            else if (EnvironmentInfo.CurrentSystemInfo.CarNOWitness == 2)
            {
                // In weighing mode, the card's registered plate labels the screen instead of the
                // exit label. With WitnessOut off, the message is always shown. With WitnessOut
                // on, it is shown only for monthly cards without WitnessMonth or temporary cards
                // without WitnessTemp; other cases write nothing.
                if (!EnvironmentInfo.CurrentSystemInfo.WitnessOut)
                {
                    if (deviceInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
                    {
                        if (needshow) ToolFillDriver.ScreenShowFour(deviceInfo.OpenGateDevice, EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), cardInfo.ParkCarNO.car_number, msgMsg, false, "");
                    }
                    else
                    {
                        if (needshow) ToolFillDriver.ScreenShow(deviceInfo.OpenGateDevice, cardInfo.ParkCarNO.car_number, msgMsg, false, "");
                    }
                    if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                    {
                        if (deviceInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                        {
                            if (needshow) ToolFillDriver.ScreenShowFour(deviceInfo.FinIPC, EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), cardInfo.ParkCarNO.car_number, msgMsg, false, "");
                        }
                        else
                        {
                            if (needshow) ToolFillDriver.ScreenShow(deviceInfo.FinIPC, cardInfo.ParkCarNO.car_number, msgMsg, false, "");
                        }
                    }
                }
                else
                {
                    if (cardInfo.park_car_type.enumtype == enumCardTypeType.月卡车 && !EnvironmentInfo.CurrentSystemInfo.WitnessMonth
                        ||
                        cardInfo.park_car_type.enumtype == enumCardTypeType.临时卡 && !EnvironmentInfo.CurrentSystemInfo.WitnessTemp)
                    {
                        if (deviceInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
                        {
                            if (needshow) ToolFillDriver.ScreenShowFour(deviceInfo.OpenGateDevice, EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), cardInfo.ParkCarNO.car_number, msgMsg, false, "");
                        }
                        else
                        {
                            if (needshow) ToolFillDriver.ScreenShow(deviceInfo.OpenGateDevice, cardInfo.ParkCarNO.car_number, msgMsg, false, "");
                        }
                        if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                        {
                            if (deviceInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                            {
                                if (needshow) ToolFillDriver.ScreenShowFour(deviceInfo.FinIPC, EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), cardInfo.ParkCarNO.car_number, msgMsg, false, "");
                            }
                            else
                            {
                                if (needshow) ToolFillDriver.ScreenShow(deviceInfo.FinIPC, cardInfo.ParkCarNO.car_number, msgMsg, false, "");
                            }
                        }
                    }
                }
            }
            WriteException.PrintLog("Save record end:" + recordCharge.Park_recordout.car_number);
            #region 数据上报
            // Queues the charge record for the uploader when upload is enabled. Locking the queue
            // object serializes this enqueue with any other code that locks the same queue.
            if (EnvironmentInfo.isuseupdate)
            {
                lock (UploadRecord.UpLoadData.queueRecSend)
                {
                    UploadRecord.UpLoadData.queueRecSend.Enqueue(recordCharge);
                }
            }
            #endregion

            #region 品拍云数据上报
            // The second cloud queue only receives released exits (qk) that were charged
            // immediately. Pre-charge exits and unreleased exits are not queued here.
            if (EnvironmentInfo.CurrentSystemInfo.IsUsePYun&&qk&&recordCharge.NeedNowCharge)
            {
                lock(UploadRecord.PPDataUpload.PPqueueRecSend)
                {
                    UploadRecord.PPDataUpload.PPqueueRecSend.Enqueue(recordCharge);
                }
            }
            #endregion
            // needshow is reset to true on every normal exit, so screens and sounds are enabled
            // again for the next vehicle. The refused-balance branch returns earlier and does not
            // reset it.
            needshow = true;                        
            return true;
        }
    }
}
