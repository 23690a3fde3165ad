/*
 * Handles the exit side of a large lot when the gate has to be opened by an operator or through a
 * PPYun cloud request. The three entry methods check for a default device and build a
 * park_recordout from the recognition result. Each one takes a snapshot, shows the plate and wraps
 * the record in a park_parking_meter, then passes it to processRecord or PyunprocessRecord.
 * processSetThread resumes the local path by type code: 2 for a plain exit or one with no matching
 * entry, 3 for a plate an operator corrected. The cloud path runs PynprocessRecogniseSuccess, then
 * PyunprocessJudge, then PyunprocessTempCar, and returns an APIReply whose result code "1400"
 * marks a refused exit. All paths read and write the shared CurrentChannelLocalInfo and
 * EnvironmentInfo state.
 */
using PYun.API;
using PYun.API.Reply;
using PYun.Utils;
using System;
using Framework.Utility;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using ElsaFen.Common.Entities;
using ElsaFen.Common.Image;
using ElsaFen.Common.Model;
using ElsaFen.Common.Model.Enum;
using ElsaFen.MC.BLL.ChargingStandard;
using ElsaFen.MC.BLL.SystemSetting;
using ElsaFen.MC.IBIZ;
using System.Windows.Forms;

namespace ElsaFen.MC.BLL.DeviceManage
{
    using IssueManage = ElsaFen.Common.Entities.IssueManage;

    /// <summary>
    /// 大车场出口处理类
    /// </summary>
    public partial class ProcessBigOut : ProcessBase
    {
        /// <summary>
        /// 需要手动开闸
        /// </summary>
        /// <param name="rec"></param>
        protected override void processOpenByHand(RecogniseResultInfo rec)
        {
            // Without a default device the method reports RecogniseFail with a localized message
            // and returns, so no record is built and no picture is taken.
            park_device currDevice = getDefaultDevice();
            if (currDevice == null)
            {
                RecordCallback(enumRecordCallbackEvent.RecogniseFail, rec, null, crm.GetString("MsgDeviceNOInit"));
                return;
            }
            //有手动开关的话，就填充信息，保存到数据库，并修改显示屏，在手动开启的按钮事件中将记录报存到本地
            park_recordout record = new park_recordout();
            // Requires at least one logged-in user, and the first one in the list is credited with
            // the exit.
            record.user_id = LoginManagement.loginUser.FirstOrDefault().id;
            record.channel_out_id = CurrentChannelLocalInfo.id;
            record.channel_Out_Name = CurrentChannelLocalInfo.name;
            record.channel_state = CurrentChannelLocalInfo.state;
            // The check-out time is the moment this method runs, converted through
            // ReportDateTimeFormat, not the time the camera recognized the plate.
            record.check_out_time = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
            record.car_number = rec.CarNo;
            // PICCarNO keeps the plate as it was read, because car_number may later be replaced
            // with the entry record's plate or a corrected one; CheckBlackSheet receives both
            // values.
            record.PICCarNO = rec.CarNo;
            record.remark = rec.Message;
            record.enumEventType = enumEventTypeTC.ManualOpen;
            // A fast-access recognition is recorded as its own manual-open event type; otherwise
            // the plain ManualOpen type set above stands.
            if (rec.IsFastAccess)
                record.enumEventType = enumEventTypeTC.ManualOpenFast;
            record.ParkID = EnvironmentInfo.ParkID;
            record.WorkStationIP = EnvironmentInfo.CurrentWorkStationName;
            // Serial is a 17-digit timestamp down to milliseconds plus 4 random digits, 21
            // characters in all, so two exits in the same millisecond differ only by the random
            // suffix.
            record.Parkingserial = DateTime.Now.ToString("yyyyMMddHHmmssfff") + RandomUtil.RandomNumeric(4);
            // The snapshot path is stored on both the recognition result and the exit record so
            // that both refer to the same photo.
            rec.CapturePictureSavePath = Capture(currDevice);
            record.photo_path_out = rec.CapturePictureSavePath;

            // The wrapper starts with only the exit side filled; the entry record and card data
            // are attached by the later processing steps.
            park_parking_meter rec111 = new park_parking_meter();
            rec111.Park_recordout = record;
            ShowCarNO(currDevice.avoption, rec);


            // No card info is passed, so the record is processed with only what was gathered here.
            processRecord(rec111, CurrentChannelLocalInfo, null);
        }
        protected override void processOpenByPPYun(RecogniseResultInfo rec)
        {
            // Same device check as the manual path, but this entry is used for cloud-triggered
            // opens.
            park_device currDevice = getDefaultDevice();
            if (currDevice == null)
            {
                RecordCallback(enumRecordCallbackEvent.RecogniseFail, rec, null, crm.GetString("MsgDeviceNOInit"));
                return;
            }
           
            //有手动开关的话，就填充信息，保存到数据库，并修改显示屏，在手动开启的按钮事件中将记录报存到本地
            park_recordout record = new park_recordout();
            record.user_id = LoginManagement.loginUser.FirstOrDefault().id;
            record.channel_out_id = CurrentChannelLocalInfo.id;
            record.channel_Out_Name = CurrentChannelLocalInfo.name;
            record.channel_state = CurrentChannelLocalInfo.state;
            record.check_out_time = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
            record.car_number = rec.CarNo;
            record.PICCarNO = rec.CarNo;
            record.remark = rec.Message;
            // Cloud opens always use ManualOpenPPYun; unlike the manual path, IsFastAccess does
            // not change the event type here.
            record.enumEventType = enumEventTypeTC.ManualOpenPPYun;
            record.ParkID = EnvironmentInfo.ParkID;
            record.WorkStationIP = EnvironmentInfo.CurrentWorkStationName;
            record.Parkingserial = DateTime.Now.ToString("yyyyMMddHHmmssfff") + RandomUtil.RandomNumeric(4);
            rec.CapturePictureSavePath = Capture(currDevice);
            record.photo_path_out = rec.CapturePictureSavePath;

            park_parking_meter rec111 = new park_parking_meter();
            rec111.Park_recordout = record;
            ShowCarNO(currDevice.avoption, rec);


            // The APIReply returned by PyunprocessRecord is discarded here;
            // processOutOpenByPPYunBase is the variant that returns it to the caller.
            PyunprocessRecord(rec111, CurrentChannelLocalInfo);
        }
        public override APIReply<object> processOutOpenByPPYunBase(RecogniseResultInfo rec)
        {
            park_device currDevice = getDefaultDevice();
            // Instead of a callback, a missing device is reported to the caller as result code
            // "1400" with an empty ParkingBilling payload.
            if (currDevice == null)
            {
                ParkingBilling param = new ParkingBilling();
                return APIReply<object>.newBuilder().setResultCode("1400").setPayload(param).Build();
            }
        
            //有手动开关的话，就填充信息，保存到数据库，并修改显示屏，在手动开启的按钮事件中将记录报存到本地
            park_recordout record = new park_recordout();
            record.user_id = LoginManagement.loginUser.FirstOrDefault().id;
            record.channel_out_id = CurrentChannelLocalInfo.id;
            record.channel_Out_Name = CurrentChannelLocalInfo.name;
            record.channel_state = CurrentChannelLocalInfo.state;
            record.check_out_time = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
            record.car_number = rec.CarNo;
            record.PICCarNO = rec.CarNo;
            record.remark = rec.Message;
            record.enumEventType = enumEventTypeTC.ManualOpenPPYun;
            record.ParkID = EnvironmentInfo.ParkID;
            record.WorkStationIP = EnvironmentInfo.CurrentWorkStationName;
            record.Parkingserial = DateTime.Now.ToString("yyyyMMddHHmmssfff") + RandomUtil.RandomNumeric(4);
            rec.CapturePictureSavePath = Capture(currDevice);
            record.photo_path_out = rec.CapturePictureSavePath;

            park_parking_meter rec111 = new park_parking_meter();
            rec111.Park_recordout = record;
            ShowCarNO(currDevice.avoption, rec);

          
            // The cloud caller receives whatever reply the record processing produces, for example
            // billing data or a refusal.
            return PyunprocessRecord(rec111, CurrentChannelLocalInfo);
        }

        public override APIReply<ParkingDetail> processInOpenByPPYunBase(RecogniseResultInfo rec)
        {
            // This channel is an exit, so a cloud entry request is always refused with code "1002"
            // and a message asking the driver to have the QR code replaced.
            return APIReply<ParkingDetail>.newBuilder().setResultCode("1002").setMessage("通道类型错误，请联系工作人员更换二维码").Build();
        }



        /// <summary>
        /// 设置定时线程
        /// </summary>
        /// <param name="record"></param>
        /// <param name="type"></param>
        public override void processSetThread(object record, int type, IssueManage cardInfo)
        {
            // The record must be a park_parking_meter; any other object throws
            // InvalidCastException at this cast.
            park_parking_meter recordCharge = (park_parking_meter)record;
            // Type 1 and unknown types do nothing. Type 2 continues after the entry-record query.
            // Type 3 continues after the plate was revised.
            switch (type)
            {
                case 1:
                    break;
                case 2:
                    // QueryByPersonCancel marks that no entry record was accepted for this exit.
                    if(recordCharge.QueryByPersonCancel)
                    {
                        // With UnMarchChargeFlag set, an exit without an entry record is still
                        // judged as NoParkRecordOut; otherwise the exit is refused with sound and
                        // screen messages only.
                        if (EnvironmentInfo.CurrentSystemInfo.UnMarchChargeFlag)
                        {
                            recordCharge.Park_recordout.enumEventType = enumEventTypeTC.NoParkRecordOut;
                            processJudge(recordCharge, cardInfo, CurrentChannelLocalInfo);
                        }
                        else
                        {
                            string carnumber = recordCharge.Park_recordout.car_number;
                            // Empty plates and any plate containing "无" or "yun" are shown with
                            // the fixed unplated text; the "无牌" test is already covered by the "无"
                            // test.
                            if (string.IsNullOrEmpty(recordCharge.Park_recordout.car_number) || recordCharge.Park_recordout.car_number.Contains("无牌") || recordCharge.Park_recordout.car_number.Contains("yun") || recordCharge.Park_recordout.car_number.Contains("无"))
                                carnumber = "无牌车出场";
                            // Marking the card NoRecord feeds the invalid-card sound, which speaks
                            // the normalized plate on the gate device.
                            cardInfo.InOutValid = enumCardInOutValid.NoRecord;
                            ToolFillDriver.soundCardInOutInvalid(CurrentChannelLocalInfo.OpenGateDevice, carnumber, enumCardInOutValid.NoRecord, "");
                            // Screen types of 2 and above get the four-line layout with company
                            // name and current time, except the one excluded type, which falls
                            // back to the two-line ScreenShow.
                            if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != (int)EnumDisplayScreen.异显大屏295气死箱)
                            {
                                ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice, EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), carnumber, crm.GetString("NoRecordInCar"), false, "");
                            }
                            else
                            {
                                ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice, carnumber, crm.GetString("NoRecordInCar"), false, "");
                            }
                            // The second device gets the same sound and text only when FinipcPaly
                            // is on and the device exists, so a null FinIPC is skipped.
                            if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                            {
                                ToolFillDriver.soundCardInOutInvalid(CurrentChannelLocalInfo.FinIPC, carnumber, enumCardInOutValid.NoRecord, "");
                                if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != (int)EnumDisplayScreen.异显大屏295气死箱)
                                {
                                    ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC, EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), carnumber, crm.GetString("NoRecordInCar"), false, "");
                                }
                                else
                                {
                                    ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC, carnumber, crm.GetString("NoRecordInCar"), false, "");
                                }

                            }
                            // Logs the refusal as an entry/exit-record judgment message with the
                            // plate prefixed.
                            getMessageInfo(enumSystemMessageType.出入口退卡相关, enumSystemEventType.入场出口记录判断, carnumber+crm.GetString("NoParkedRecord"));

                        }

                       
                    }
                    else
                    {
                        // A blacklisted plate ends processing here before any screen update or
                        // judgment.
                        if (CheckBlackSheet(recordCharge.Park_recordout.car_number, recordCharge.Park_recordout.PICCarNO, recordCharge.Park_recordout.photo_path_out, recordCharge.Park_recordout.color))
                            return;
                        // A missing entry car type is copied from the exit side, so the type
                        // comparison below sees the same code for both sides.
                        if (recordCharge.Park_recordin.CarType == null)
                            recordCharge.Park_recordin.CarType = recordCharge.Park_recordout.CarType;
                        // Adopts the entry plate when the exit plate is empty and the entry plate
                        // is not, or when the two car type codes differ. For example, an empty
                        // exit read with entry plate X turns the exit plate into X, and the card
                        // is looked up again for X.
                        if (((recordCharge.Park_recordout.car_number == null || recordCharge.Park_recordout.car_number == "") && (recordCharge.Park_recordin.car_number != null && recordCharge.Park_recordin.car_number != "")) || recordCharge.Park_recordin.CarType.code != recordCharge.Park_recordout.CarType.code)
                        {
                            recordCharge.Park_recordout.car_number = recordCharge.Park_recordin.car_number;
                            cardInfo = ToolCardInfo.getCardInfo(recordCharge.Park_recordout.car_number);
                            // A registered card (id above 0) supplies its stored spelling of the
                            // plate; id 0 gets a default card carrying the adopted plate, and
                            // other ids keep the looked-up card unchanged.
                            if (cardInfo.id > 0)
                            {
                                recordCharge.Park_recordout.car_number = cardInfo.ParkCarNO.car_number;
                            }
                            if (cardInfo.id == 0)
                            {
                                cardInfo = ToolCardInfo.getDefaultCardInfo(recordCharge.Park_recordout.car_number);
                                cardInfo.ParkCarNO.car_number = recordCharge.Park_recordout.car_number;
                            }
                            
                        }
                        // The card's car type, when present, overrides the type on the exit
                        // record.
                        if (cardInfo.park_car_type != null)
                            recordCharge.Park_recordout.CarType = cardInfo.park_car_type;
                        cardInfo.InOutValid = enumCardInOutValid.Valid;
                        // Entries made by EasyCard are flagged HasCharge before judgment.
                        if (recordCharge.Park_recordin.DeviceEntryType == enumDeviceEntryType.EasyCard)
                        {
                            recordCharge.HasCharge = true;
                        }
                        // When the workstation is set to revise plates on exit, the record is
                        // handed to the UI and the method returns without updating screens or
                        // calling processJudge.
                        if (CurrentChannelLocalInfo.park_workStation.revise_carno_out == 1)
                        {
                            RecordCallback(enumRecordCallbackEvent.ShowRecord, recordCharge, cardInfo, "");
                            return;
                        }
                        string carnumber = recordCharge.Park_recordout.car_number;
                        // Same plate normalization as the no-record branch, but done here after
                        // the plate may have been replaced from the entry record.
                        if (string.IsNullOrEmpty(carnumber) || carnumber.Contains("yun") || carnumber.Contains("无牌") || carnumber.Contains("无"))
                            carnumber = "无牌车出场";
                        // Shows the plate with an empty message line, using the same screen-type
                        // rule as above.
                        if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != (int)EnumDisplayScreen.异显大屏295气死箱)
                        {
                            ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice, EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), carnumber, "", false, "");
                        }
                        else
                        {
                            ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice, carnumber, "", false, "");
                        }
                        if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                        {
                            if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != (int)EnumDisplayScreen.异显大屏295气死箱)
                            {
                                ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC, EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), carnumber, "", false, "");
                            }
                            else
                            {
                                ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC, carnumber, "", false, "");
                            }
                        }
                        // A matched exit continues to the common judgment with the possibly
                        // updated card and car type.
                        processJudge(recordCharge, cardInfo, CurrentChannelLocalInfo);
                    }
                    break;
                case 3:
                    // HasResiseCarNO records that the plate came from an operator correction.
                    recordCharge.HasResiseCarNO = true;
                    // Corrections that are empty or shorter than 3 characters fall back to the
                    // entry plate; for example "A1" (length 2) is replaced by the entry record's
                    // plate.
                    if (string.IsNullOrEmpty(recordCharge.Park_recordout.car_number) || recordCharge.Park_recordout.car_number.Length < 3)
                        recordCharge.Park_recordout.car_number = recordCharge.Park_recordin.car_number;
                    // The current card is updated to the corrected plate before the lookup, so it
                    // carries that plate even when no registered card is found.
                    cardInfo.ParkCarNO.car_number = recordCharge.Park_recordout.car_number;
                    var newCardInfo = ToolCardInfo.getCardInfo(recordCharge.Park_recordout.car_number);
                    // A registered plate replaces the card, adopts its car type and writes its
                    // stored spelling to both records; otherwise only the entry record takes the
                    // corrected plate, so both sides match.
                    if (newCardInfo.id > 0&&!string.IsNullOrEmpty(recordCharge.Park_recordout.car_number)) {
                        cardInfo = newCardInfo;
                        recordCharge.Park_recordout.CarType = cardInfo.park_car_type;
                        if (cardInfo.ParkCarNO != null)
                        {
                            recordCharge.Park_recordout.car_number = cardInfo.ParkCarNO.car_number;
                            recordCharge.Park_recordin.car_number = cardInfo.ParkCarNO.car_number;
                        }
                        
                    }
                    else
                    {
                        recordCharge.Park_recordin.car_number = cardInfo.ParkCarNO.car_number;
                    }

                    // The blacklist is checked again so that the corrected plate, not only the one
                    // read by the camera, is screened.
                    if (CheckBlackSheet(recordCharge.Park_recordout.car_number, recordCharge.Park_recordout.PICCarNO, recordCharge.Park_recordout.photo_path_out, recordCharge.Park_recordout.color))
                        return;
                    processJudge(recordCharge, cardInfo, CurrentChannelLocalInfo);
                    break;

                default:
                    break;
            }
                
        }

        /// <summary>
        /// Cloud counterpart of a successful recognition: it checks permission, takes an annotated
        /// snapshot, supplies a missing entry record, aligns the car types, trims blacklisted time
        /// and then judges the exit.
        /// </summary>
        public APIReply<object> PynprocessRecogniseSuccess(park_parking_meter recordCharge, IssueManage cardInfo, park_channel deviceInfo)
        {
            /*判断读取的卡号或者线圈检测到的车牌是否属于卡或者车牌在白名单中（如果不在，就调用声音显示 处理不通过）*/
            if (!ToolCardInfo.CheckPermissionOK(cardInfo, deviceInfo))
            {
                // A refused car is logged, announced, shown as not authorized and reported through
                // RecordCallback, and the cloud receives "1400" with an empty payload.
                getMessageInfo(enumSystemMessageType.出入口退卡相关, enumSystemEventType.人工开闸, recordCharge.Park_recordout.car_number + crm.GetString("MsgNOPermission"));
                ToolFillDriver.soundCardPropertyInvalid(CurrentChannelLocalInfo.OpenGateDevice, recordCharge.Park_recordout.car_number, enumCardPropertyValid.invalid, "");
                ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice, recordCharge.Park_recordout.car_number, crm.GetString("TheCarNotAuthor"), false, "");
                RecordCallback(enumRecordCallbackEvent.RecogniseFail, null, null, recordCharge.Park_recordout.car_number + ":" + crm.GetString("MsgNOPermission"));
                ParkingBilling param = new ParkingBilling();
                return APIReply<object>.newBuilder().setResultCode("1400").setPayload(param).Build();
            }

            // Four overlay lines are built in order: plate, operator username, check-out time and
            // channel name.
            List<string> lstPathTarget = new List<string>();
            lstPathTarget.Add(recordCharge.Park_recordout.car_number);
            lstPathTarget.Add(LoginManagement.loginUser.FirstOrDefault().username);
            lstPathTarget.Add(recordCharge.Park_recordout.check_out_time.ToString("yyyy-MM-dd HH:mm:ss"));
            lstPathTarget.Add(CurrentChannelLocalInfo.name);

            // The main camera is captured to the exit photo path already set on the record, with
            // the overlay lines.
            Capture(CurrentChannelLocalInfo.MianIPC, recordCharge.Park_recordout.photo_path_out, lstPathTarget);

            // An entry id of 0 means no entry record is attached, so GetRecordInfoBigIn supplies a
            // replacement wrapper that is used from here on.
            if (recordCharge.Park_recordin.id == 0)
            {
                recordCharge = ToolFillInRecord.GetRecordInfoBigIn(cardInfo, deviceInfo, recordCharge);
            }
            // The entry side's car type wins whenever it is set and differs from the exit side;
            // the != compares object references, not codes.
            if (recordCharge.Park_recordin.CarType != null && (recordCharge.Park_recordout.CarType != recordCharge.Park_recordin.CarType))
            {
                recordCharge.Park_recordout.CarType = recordCharge.Park_recordin.CarType;
            }
            //黑名单出场处理2021.07.23
            if (!string.IsNullOrEmpty(recordCharge.Park_recordout.car_number))
            {
                // The blacklist is reloaded from storage on every call and stored in the shared
                // Env.ListBlackInfo before the match by exact plate.
                Env.ListBlackInfo = Env.bizBlackSheet.GetAll();
                var black = Env.ListBlackInfo.Find(v => v.CarNO == recordCharge.Park_recordout.car_number);
                if (black != null && black.id > 0)
                {
                    if (recordCharge != null)
                    {
                        // An entry made during the blacklist window by a car leaving after the
                        // window ended has its entry time moved to EndTime. For example, with a
                        // 10:00–12:00 window, entry at 11:00 and exit at 13:00, the later steps
                        // see 12:00 as the entry time.
                        if (recordCharge.Park_recordin.check_in_time > black.StartTime && recordCharge.Park_recordin.check_in_time < black.EndTime && recordCharge.Park_recordout.check_out_time > black.EndTime)
                            recordCharge.Park_recordin.check_in_time = black.EndTime;
                    }
                }
            }
            // The returned reply comes from the judgment chain, so any refusal found later reaches
            // the cloud caller unchanged.
            return PyunprocessJudge(recordCharge, cardInfo, deviceInfo);
        }

        public APIReply<object> PyunprocessJudge(park_parking_meter recordCharge, IssueManage cardInfo, park_channel deviceInfo)
        {
            // A timestamped log line with the plate marks each cloud judgment.
            WriteException.PrintLog("Yun Judgment:"+recordCharge.Park_recordout.car_number+DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss fff"));
            // Permission is checked again here, and this refusal also carries the not-authorized
            // text as the reply message.
            if (!ToolCardInfo.CheckPermissionOK(cardInfo, deviceInfo))
            {
                getMessageInfo(enumSystemMessageType.出入口退卡相关, enumSystemEventType.人工开闸, recordCharge.Park_recordout.car_number + crm.GetString("MsgNOPermission"));
                ToolFillDriver.soundCardPropertyInvalid(CurrentChannelLocalInfo.OpenGateDevice, recordCharge.Park_recordout.car_number, enumCardPropertyValid.invalid, "");
                ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice, recordCharge.Park_recordout.car_number, crm.GetString("TheCarNotAuthor"), false, "");
                RecordCallback(enumRecordCallbackEvent.RecogniseFail, null, null, recordCharge.Park_recordout.car_number + ":" + crm.GetString("MsgNOPermission"));
                ParkingBilling param = new ParkingBilling();
                return APIReply<object>.newBuilder().setResultCode("1400").setMessage(crm.GetString("TheCarNotAuthor")).setPayload(param).Build();
            }
            // A card whose status fails the check is shown as written off and refused with "1400"
            // and the matching message; unlike the permission refusal, no RecordCallback is
            // raised.
            if (!ToolCardInfo.CheckCardStatusOK(cardInfo, deviceInfo))
            {
                ToolFillDriver.soundCardPropertyInvalid(CurrentChannelLocalInfo.OpenGateDevice, recordCharge.Park_recordout.car_number, enumCardPropertyValid.invalid, "");
                ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice, recordCharge.Park_recordout.car_number, crm.GetString("WriteOffInSystem"), false, "");
                getMessageInfo(enumSystemMessageType.出入口退卡相关, enumSystemEventType.人工开闸, recordCharge.Park_recordout.car_number + crm.GetString("MsgCarNOIsQuit"));
                ParkingBilling param = new ParkingBilling();
                return APIReply<object>.newBuilder().setResultCode("1400").setMessage(crm.GetString("MsgCarNOIsQuit")).setPayload(param).Build();
            }
            // Only cars that pass both checks reach the temporary-car handling, whose reply is
            // returned unchanged.
            return PyunprocessTempCar(recordCharge, cardInfo, deviceInfo);
            
        }
        /// <summary>
        /// 识别失败
        /// </summary>
        /// <param name="rec"></param>
        /// <param name="cardInfo"></param>
        /// <param name="deviceInfo"></param>
        public void processRecogniseFail(park_parking_meter rec, IssueManage cardInfo, park_channel deviceInfo)
        {
           /*事件记录回调函数，车辆出场事件触发*/
             RecordCallback(enumRecordCallbackEvent.CarOut, rec, cardInfo,"");
        }
    }
}
