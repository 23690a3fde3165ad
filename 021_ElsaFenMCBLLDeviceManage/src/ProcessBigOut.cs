/*
 * Handles one plate-recognition result at an exit lane of a large car park, from the raw camera
 * result through to the charging or refusal path. processNormal first drops false alarms and
 * plates with too many Latin letters, then builds an exit record inside a charge record and passes
 * it to processRecord. processRecord sends empty or unplated results to the recognition-fail path;
 * other plates go through the blacklist check and card lookup, then to processRecogniseSuccess.
 * That method handles manual release, lane permission, matching the entry record, blacklist time
 * windows and multi in/out rules, and then calls processJudge. processJudge refuses restricted or
 * unauthorized cars, or routes the car to the fixed-car or temporary-car flow. Every step mutates
 * the same park_parking_meter object in place and drives the gate device and optional second
 * camera of the inherited CurrentChannelLocalInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Framework.ModelBase;
using System.Drawing;
using System.Windows.Forms;
using Framework.Utility;
using ElsaFen.Common.Entities;
using ElsaFen.MC.BLL.DeviceRecord;
using ElsaFen.MC.BLL.ChargingStandard;
using ElsaFen.MC.BLL.HR;
using ElsaFen.Common.Model;
using ElsaFen.MC.BLL.SystemSetting;
using Image = System.Drawing.Image;
using System.Data;
using ElsaFen.Common.Model.Enum;

namespace ElsaFen.MC.BLL.DeviceManage
{
    using IssueManage = ElsaFen.Common.Entities.IssueManage;

    /// <summary>
    /// 大车场的车道任务处理模块
    /// </summary>
    public partial class ProcessBigOut : ProcessBase
    {
        /// <summary>
        /// 一般性识别结果处理程序
        /// </summary>
        /// <param name="rec"></param>
        public override void processNormal(RecogniseResultInfo rec)
        {
            // Set before any branch, so every path through this method leaves it true, including
            // the early return for abnormal plates.
            needshow = true;
            Framework.Utility.WriteException.PrintLog("Big out process begins:" + rec.CarNo);
            // The false-alarm branch needs both the recognizer's alarm flag and the environment
            // switch. Only the image is processed and a message raised: no exit record is built,
            // so no gate, screen or charge action follows.
            if (rec.bAlarmPlate && EnvironmentInfo.AlarmPlate)
            {
                //虚警处理
                Framework.Utility.WriteException.PrintLog("Big out process bAlarmPlate:" + rec.CarNo);
                ImageProcessInfo imagePro = processImage(rec.CarNo, rec.CapturePictureSavePath, rec);
                getMessageInfo(enumSystemMessageType.RecogniseResult, enumSystemEventType.CarNoInfo, rec.CarNo + "  -虚警");
            }
            else
            {
                // The letter-count filter runs only when LimtCount holds something other than
                // empty, "0" or "-1", and the recognizer returned a plate string.
                if (!string.IsNullOrEmpty(EnvironmentInfo.LimtCount) && EnvironmentInfo.LimtCount != "0" && EnvironmentInfo.LimtCount != "-1" && !string.IsNullOrEmpty(rec.CarNo))
                {
                    Framework.Utility.WriteException.PrintLog("Big out process ErrorPlate:" + rec.CarNo);
                    //车牌字母异常
                    try
                    {
                        // Counts only ASCII letters in the plate. Example: LimtCount "1" gives
                        // limit 4, so a plate with four Latin letters is rejected and one with
                        // three passes on.
                        int count = System.Text.RegularExpressions.Regex.Matches(rec.CarNo, @"[A-Za-z]").Count;
                        // A non-numeric LimtCount makes Convert.ToInt32 throw. The catch below
                        // only logs the error, so the plate then falls through to normal exit
                        // processing instead of being blocked.
                        int limit = Convert.ToInt32(EnvironmentInfo.LimtCount) + 3;
                        if (count >= limit)
                        {
                            ImageProcessInfo imagePro = processImage(rec.CarNo, rec.CapturePictureSavePath, rec);
                            getMessageInfo(enumSystemMessageType.RecogniseResult, enumSystemEventType.CarNoInfo, rec.CarNo + "  -异常车牌号码");
                            // Returning here skips building the exit record, so the abnormal plate
                            // never reaches permission checks or charging.
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        Framework.Utility.WriteException.PrintLog("Big out process bAlarmPlate:" + rec.CarNo + ex.ToString());
                    }
                }

                // RecordCharge carries the exit record through every later step; the methods below
                // read and write it as RecordCharge.Park_recordout.
                park_parking_meter RecordCharge = new park_parking_meter();
                park_recordout RecordOut = new park_recordout();

                // The operator recorded on the exit is the first entry of the logged-in user list.
                RecordOut.user_id = LoginManagement.loginUser.FirstOrDefault().id;
                RecordOut.ipccar_number = rec.PICCarNO;
                RecordOut.channel_out_id = CurrentChannelLocalInfo.id;
                RecordOut.channel_state = CurrentChannelLocalInfo.state;
                // Exit time is the moment of processing, not the image timestamp, which is stored
                // separately below.
                RecordOut.check_out_time = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
                RecordOut.ParkID = EnvironmentInfo.ParkID;
                RecordOut.enumEventType = enumEventTypeTC.正常出场;
                RecordOut.WorkStationIP = EnvironmentInfo.CurrentWorkStationName;
                // Serial is 17 timestamp digits (yyyyMMddHHmmssfff) plus 4 random digits, 21
                // characters in all. processRecogniseSuccess replaces it with the entry record's
                // serial when an entry is found.
                RecordOut.Parkingserial = DateTime.Now.ToString("yyyyMMddHHmmssfff") + PYun.Utils.RandomUtil.RandomNumeric(4);
                RecordOut.car_number = rec.CarNo;
                RecordOut.PICCarNO = rec.PICCarNO;
                RecordCharge.Park_recordout = RecordOut;

                RecordOut.photo_path_out=rec.CapturePictureSavePath;
                RecordOut.autologos = rec.AutoLogos;
                RecordOut.color = rec.Color;
                RecordOut.imageTimeStamp = rec.imageTimeStamp;
                RecordOut.vehicletype = rec.VehicleType;
                // FreePleace is an inherited value copied onto the record as it stands at this
                // moment.
                RecordOut.FreePlace = FreePleace;
                //记录寻车导向
                RecordOut.chedaono = CurrentChannelLocalInfo.chedaono;

                // The current channel is passed as the device info that later permission checks
                // use.
                processRecord(RecordCharge, CurrentChannelLocalInfo, rec);
            }
        }


        /// <summary>
        /// Splits processing by plate: unplated or empty results go to processRecogniseFail,
        /// recognised plates go through blacklist and card lookup. rec is optional and is only
        /// handed on to processImage in the recognised branch.
        /// </summary>
        private void processRecord(park_parking_meter recordCharge, park_channel DeviceInfo, RecogniseResultInfo rec = null)
        {
            // An empty plate, or one containing 无牌车, is treated as a failed recognition.
            if (recordCharge.Park_recordout.car_number == string.Empty || recordCharge.Park_recordout.car_number.Contains("无牌车"))
            {
                // processImage is called without the recognition result here. Its JPG path
                // replaces the raw capture path on the record.
                ImageProcessInfo imagePro = processImage(recordCharge.Park_recordout.PICCarNO, recordCharge.Park_recordout.photo_path_out, null);
                recordCharge.Park_recordout.photo_path_out = imagePro.ImagePathJPG;               
                // A default card is looked up by plate, and its car type is copied onto the exit
                // record only when one is present.
                IssueManage infoDefaultCard = ToolCardInfo.getDefaultCardInfo(recordCharge.Park_recordout.car_number);
                infoDefaultCard.ParkCarNO.car_number = recordCharge.Park_recordout.car_number;
                if (infoDefaultCard.park_car_type != null)
                    recordCharge.Park_recordout.CarType = infoDefaultCard.park_car_type;
                recordCharge.Park_recordout.photo_path_out = imagePro.ImagePathJPG;

                // The overlay strings go to Capture in this order: plate, operator username, exit
                // time as yyyy-MM-dd HH:mm:ss, channel name. The main camera of the channel takes
                // the snapshot into the processed photo path.
                List<string> alString = new List<string>();
                alString.Add(recordCharge.Park_recordout.car_number);
                alString.Add(LoginManagement.loginUser.FirstOrDefault().username);
                alString.Add(recordCharge.Park_recordout.check_out_time.ToString("yyyy-MM-dd HH:mm:ss"));
                alString.Add(CurrentChannelLocalInfo.name);
                Capture(CurrentChannelLocalInfo.MianIPC, recordCharge.Park_recordout.photo_path_out, alString);
                // The default card and the record are handed to the failure path, which continues
                // processing outside this method.
                processRecogniseFail(recordCharge, infoDefaultCard, DeviceInfo);
            }
            else
            {
                Framework.Utility.WriteException.PrintLog("Judgment black and white list:" + recordCharge.Park_recordout.car_number);

                // A true result from the blacklist check ends processing, so no image processing,
                // card lookup or gate action happens. The last argument tells the check whether
                // this exit is a manual release; for records built by processNormal it is a normal
                // exit, so it is false.
                if (CheckBlackSheet(recordCharge.Park_recordout.car_number, recordCharge.Park_recordout.PICCarNO, recordCharge.Park_recordout.photo_path_out,recordCharge.Park_recordout.color, recordCharge.Park_recordout.enumEventType==enumEventTypeTC.人工放行))
                {
                    return;
                }
                // The image is processed only after the blacklist check passes, and the processed
                // JPG path replaces the capture path.
                ImageProcessInfo imagePro = processImage(recordCharge.Park_recordout.PICCarNO, recordCharge.Park_recordout.photo_path_out, rec);
                recordCharge.Park_recordout.photo_path_out = imagePro.ImagePathJPG;

                Framework.Utility.WriteException.PrintLog("Get the database Carno information:" + recordCharge.Park_recordout.car_number);
                

                // An id above zero means a stored card matched. The exit record then takes the
                // card's own plate string, so later lookups use the stored form.
                IssueManage infoCard = ToolCardInfo.getCardInfo(recordCharge.Park_recordout.car_number);
                if (infoCard.id > 0)
                {
                    recordCharge.Park_recordout.car_number = infoCard.ParkCarNO.car_number;
                }
                if (infoCard.id == 0)
                {
                    infoCard = ToolCardInfo.getDefaultCardInfoByColor(recordCharge.Park_recordout.color, recordCharge.Park_recordout.car_number);
                    infoCard.ParkCarNO.car_number = recordCharge.Park_recordout.car_number;
                }
                if (infoCard.park_car_type != null)
                    recordCharge.Park_recordout.CarType = infoCard.park_car_type;

                Framework.Utility.WriteException.PrintLog("Get the database Carno information end:" + recordCharge.Park_recordout.car_number + recordCharge.Park_recordout.CarType.name);

                processRecogniseSuccess(recordCharge, infoCard, DeviceInfo);
            }
        }

        /// <summary>
        /// Public, so it can also be entered with manual-release event types already set on the
        /// record. It decides quick-open, refusal for missing permission, entry-record matching,
        /// blacklist time adjustment and multi in/out handling before handing on to processJudge.
        /// </summary>
        public void processRecogniseSuccess(park_parking_meter recordCharge, IssueManage cardInfo, park_channel deviceInfo)
        {
            string sCarno = recordCharge.Park_recordout.car_number;
            // The display text falls back to 无牌车出场 for an empty plate or any plate containing yun
            // or 无. The stored car_number itself is not changed.
            if (string.IsNullOrEmpty(recordCharge.Park_recordout.car_number) || recordCharge.Park_recordout.car_number.Contains("yun") || recordCharge.Park_recordout.car_number.Contains("无牌") || recordCharge.Park_recordout.car_number.Contains("无"))
                sCarno = "无牌车出场";

            // Both manual-release event types get a freshly processed image and a captured
            // snapshot with the same four overlay strings as the failure path.
            if (recordCharge.Park_recordout.enumEventType == enumEventTypeTC.人工放行 || recordCharge.Park_recordout.enumEventType == enumEventTypeTC.人工放行快速开闸)
            {
                ImageProcessInfo imagePro = processImage(recordCharge.Park_recordout.PICCarNO, recordCharge.Park_recordout.photo_path_out, null);
                recordCharge.Park_recordout.photo_path_out = imagePro.ImagePathJPG;
                List<string> alString = new List<string>();
                alString.Add(recordCharge.Park_recordout.car_number);
                alString.Add(LoginManagement.loginUser.FirstOrDefault().username);
                alString.Add(recordCharge.Park_recordout.check_out_time.ToString("yyyy-MM-dd HH:mm:ss"));
                alString.Add(CurrentChannelLocalInfo.name);
                Capture(CurrentChannelLocalInfo.MianIPC, recordCharge.Park_recordout.photo_path_out, alString);
            }
            // Quick-open charges nothing through the judge flow. It stamps the charge time and the
            // fixed type and payment codes, opens the gate, then saves the exit record and the
            // meter record and raises StartProcessChargeRecord.
            if (recordCharge.Park_recordout.enumEventType == enumEventTypeTC.人工放行快速开闸)
            {
                recordCharge.charge_time = DateTime.Now;
                recordCharge.charging_type = 3;
                recordCharge.payment_method = 1;
                ToolFillDriver.openGate(CurrentChannelLocalInfo.OpenGateDevice, "");
                recordCharge.OrderState = 1;
                // The exit record is updated before check_out_id is read from it, so the meter
                // record gets whatever id that update leaves on the exit record.
                Env.bizRecordOut.UpdateRecordOut(recordCharge.Park_recordout);
                recordCharge.check_out_id = recordCharge.Park_recordout.id;
                Env.bizRecordOut.UpdateRecordMeter(recordCharge);
                RecordCallback(enumRecordCallbackEvent.StartProcessChargeRecord, recordCharge, cardInfo, "");
                EventLogBLL.CreateLog("人工放行快速开闸", "人工放行快速开闸", string.Format("人工放行快速开闸(车牌号码:{0}) 操作员:{1}", "人工放行", LoginManagement.CurrentLoginUserName));

            }
            else
            {
                bool permission = true;
                permission = ToolCardInfo.CheckPermissionOK(cardInfo, deviceInfo);

                // A fixed car (type 1) without permission on this lane is converted to a temporary
                // car instead of being refused, but only when montotem is 1. The changed event
                // type is what processJudge later reads to take its conversion branch.
                if (cardInfo.park_car_type.type == 1 && !permission && EnvironmentInfo.CurrentSystemInfo.montotem == 1)
                {
                    recordCharge.Park_recordout.enumEventType = enumEventTypeTC.固定车进入未授权区域转临时车;
                    recordCharge.Park_recordout.remark = "固定车进入未授权区域转临时车";
                }
                else if (!ToolCardInfo.CheckPermissionOK(cardInfo, deviceInfo))
                {

                    getMessageInfo(enumSystemMessageType.SystemHaveRestored_Time, enumSystemEventType.CarNoInfo, recordCharge.Park_recordout.car_number + crm.GetString("MsgNOPermission", "θ½¦ι‡ζ― ζœ‰ζŠ΅ζŸη©"));
                    ToolFillDriver.soundCardPropertyInvalid(CurrentChannelLocalInfo.OpenGateDevice, recordCharge.Park_recordout.car_number, enumCardPropertyValid.CardNotAuth, recordCharge.Park_recordout.imageTimeStamp);
                    // Screen type 2, 3, 4 or 6 and above uses the four-line display with company
                    // name and time; types 0, 1 and 5 use the single ScreenShow call. The same
                    // rule is repeated for every screen output below.
                    if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
                    {
                        ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice, EnvironmentInfo.CurrentSystemInfo.CompanyName, System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), sCarno, crm.GetString("TheCarNotAuthor", "θ‘₯号"), false, recordCharge.Park_recordout.imageTimeStamp);

                    }
                    else
                    {
                        ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice, sCarno, crm.GetString("TheCarNotAuthor", "θ½¦"), false, recordCharge.Park_recordout.imageTimeStamp);
                    }
                    if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                    {
                        ToolFillDriver.soundCardPropertyInvalid(CurrentChannelLocalInfo.FinIPC, recordCharge.Park_recordout.car_number, enumCardPropertyValid.CardNotAuth, recordCharge.Park_recordout.imageTimeStamp);
                        if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                        {
                            ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC, EnvironmentInfo.CurrentSystemInfo.CompanyName, System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), sCarno, crm.GetString("TheCarNotAuthor", "θ‘₯号"), false, recordCharge.Park_recordout.imageTimeStamp);
                        }
                        else
                        {
                            ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC, sCarno, crm.GetString("TheCarNotAuthor", "θ½¦"), false, recordCharge.Park_recordout.imageTimeStamp);
                        }
                    }
                    RecordCallback(enumRecordCallbackEvent.ChannelVacant, null, null, sCarno + ":" + crm.GetString("MsgNOPermission", "θ½¦ι‡ζ― ζœ‰ζŠ΅ζŸη©"));

                    return;
                }


                Framework.Utility.WriteException.PrintLog("process Recognise Success:" + sCarno);

                // An id of 0 means no entry record was attached yet. GetRecordInfoBigIn returns a
                // charge record that replaces the local reference, so every later step works on
                // the returned object. The exit serial becomes the order number.
                if (recordCharge.Park_recordin.id == 0)
                {
                    recordCharge = ToolFillInRecord.GetRecordInfoBigIn(cardInfo, deviceInfo, recordCharge);
                    recordCharge.OutTradNo = recordCharge.Park_recordout.Parkingserial;
                }

                // When an entry record is now known, whether given or just found, the exit adopts
                // the entry's serial so both sides share one serial and order number.
                if (recordCharge.Park_recordin.id > 0)
                {
                    recordCharge.Park_recordout.Parkingserial = recordCharge.Park_recordin.Parkingserial;
                    recordCharge.OutTradNo = recordCharge.Park_recordout.Parkingserial;
                }

                // The two car types are compared with != and, when they differ, the exit type is
                // reset to the card's type. The entry serial is copied again.
                if (recordCharge.Park_recordin.CarType != null && recordCharge.Park_recordout.CarType != recordCharge.Park_recordin.CarType)
                {
                    recordCharge.Park_recordout.CarType = cardInfo.park_car_type;
                    recordCharge.Park_recordout.Parkingserial = recordCharge.Park_recordin.Parkingserial;
                }

                if (!string.IsNullOrEmpty(recordCharge.Park_recordout.car_number))
                {
                    // The blacklist is reloaded from storage on every pass and cached in
                    // Env.ListBlackInfo. Matching is on the exact plate string.
                    Env.ListBlackInfo = Env.bizBlackSheet.GetAll();
                    ParkBlackSheet blackInfo = Env.ListBlackInfo.Find(v => v.CarNO == recordCharge.Park_recordout.car_number);
                    if (blackInfo != null && blackInfo.id > 0)
                    {
                        if (recordCharge != null)
                        {
                            // Blacklist time is not charged. If the car entered inside the
                            // blacklist window and leaves after it ends, the entry time is moved
                            // to the window end. Example: window 10:00 to 12:00, entry 11:00, exit
                            // 13:00 gives a charged entry time of 12:00.
                            if (recordCharge.Park_recordin.check_in_time > blackInfo.StartTime && recordCharge.Park_recordin.check_in_time < blackInfo.EndTime && recordCharge.Park_recordout.check_out_time > blackInfo.EndTime)
                                recordCharge.Park_recordin.check_in_time = blackInfo.EndTime;
                        }

                    }
                }

                // Still no entry record after the lookup. The card's validity is refreshed first,
                // because the overdue state is part of the multi in/out test.
                if (recordCharge.Park_recordin.id == 0)
                {
                    cardInfo = ToolCardInfo.checkCardInfoOvertime(cardInfo);
                    // Repeated in/out without an entry record is allowed in two cases. One is a
                    // fixed car (type 1) that is not overdue, has autoopenflag below 1, with
                    // MultiMonthInOut on. The other is type 2 with MultiTempInOut on. Such cars
                    // are marked MultiInOut and continue to processJudge.
                    if ((EnvironmentInfo.CurrentSystemInfo.MultiMonthInOut == 1 && cardInfo.park_car_type.type == 1 && cardInfo.PropertyValid != enumCardPropertyValid.PassengerCarOverdue && cardInfo.park_car_type.autoopenflag < 1) || (EnvironmentInfo.CurrentSystemInfo.MultiTempInOut == 1 && cardInfo.park_car_type.type == 2))
                    {
                        cardInfo.InOutValid = enumCardInOutValid.MultiInOut;
                        processJudge(recordCharge, cardInfo, deviceInfo);
                    }
                    else
                    {
                        // Otherwise, with ShowQueryByPerson on, the driver hears an invalid in/out
                        // prompt and sees a processing message. The MonthCarOverInFree callback
                        // then passes the car to the operator, and no gate action happens here.
                        if (EnvironmentInfo.ShowQueryByPerson)
                        {
                            ToolFillDriver.soundCardInOutInvalid(CurrentChannelLocalInfo.OpenGateDevice, sCarno, enumCardInOutValid.InvalidInOut, recordCharge.Park_recordout.imageTimeStamp);
                            if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
                            {
                                ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice, EnvironmentInfo.CurrentSystemInfo.CompanyName, System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), sCarno, crm.GetString("SystemIsProcess", "系统正在处理中,请稍候..."), false, recordCharge.Park_recordout.imageTimeStamp);

                            }
                            else
                            {
                                ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice, sCarno, crm.GetString("SystemIsProcess", "系统正在处理中,请稍候..."), false, recordCharge.Park_recordout.imageTimeStamp);
                            }
                            if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                            {
                                ToolFillDriver.soundCardInOutInvalid(CurrentChannelLocalInfo.FinIPC, sCarno, enumCardInOutValid.InvalidInOut, recordCharge.Park_recordout.imageTimeStamp);
                                if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                                {
                                    ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC, EnvironmentInfo.CurrentSystemInfo.CompanyName, System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), sCarno, crm.GetString("SystemIsProcess", "系统正在处理中,请稍候..."), false, recordCharge.Park_recordout.imageTimeStamp);
                                }
                                else
                                {
                                    ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC, sCarno, crm.GetString("SystemIsProcess", "系统正在处理中,请稍候..."), false, recordCharge.Park_recordout.imageTimeStamp);
                                }
                            }


                            RecordCallback(enumRecordCallbackEvent.MonthCarOverInFree, recordCharge, cardInfo, "");
                        }
                        else
                        {
                            // Without operator lookup, the record is flagged as having its manual
                            // query cancelled and handed to processSetThread in mode 2 together
                            // with the card.
                            recordCharge.QueryByPersonCancel = true;
                            processSetThread(recordCharge, 2, cardInfo);
                        }
                    }
                }
                else
                {
                    // A matched entry record goes straight to judging.
                    processJudge(recordCharge, cardInfo, deviceInfo);
                }
            }
        }

        /// <summary>
        /// Runs the final gate decision. It repeats the lane permission check, applies the
        /// traffic-restriction check, then sends the car to the temporary or monthly flow according
        /// to card type, autoopenflag and event type.
        /// </summary>
        private void processJudge(park_parking_meter recordCharge, IssueManage cardInfo, park_channel deviceInfo)
        {
            string carno = recordCharge.Park_recordout.car_number;
            // Builds the same display fallback as processRecogniseSuccess: empty plates and plates
            // containing yun or 无 show as 无牌车出场.
            if (string.IsNullOrEmpty(recordCharge.Park_recordout.car_number) || recordCharge.Park_recordout.car_number.Contains("yun") || recordCharge.Park_recordout.car_number.Contains("无牌") || recordCharge.Park_recordout.car_number.Contains("无"))
                carno = "无牌车出场";

            // A new order number is made on every judge call: 17 timestamp digits plus 6 random
            // digits, 23 characters.
            recordCharge.PyunOrder = DateTime.Now.ToString("yyyyMMddHHmmssfff") + PYun.Utils.RandomUtil.RandomNumeric(6);

            Framework.Utility.WriteException.PrintLog("Judgment:" + recordCharge.Park_recordout.car_number);

            bool permission = true;
            permission = ToolCardInfo.CheckPermissionOK(cardInfo, deviceInfo);
            #region contralboard
            // The conversion is allowed only if the default temporary card for this plate, looked
            // up with an empty colour, itself has permission on the lane. If it does, execution
            // falls through with the conversion event set. If not, the car is refused exactly like
            // an unauthorized car.
            if (cardInfo.park_car_type.type == 1 && !permission && EnvironmentInfo.CurrentSystemInfo.montotem == 1)
            {
                recordCharge.Park_recordout.enumEventType = enumEventTypeTC.固定车进入未授权区域转临时车;
                recordCharge.Park_recordout.remark = "固定车进入未授权区域转临时车";
                IssueManage imCard = new IssueManage();
                imCard = ToolCardInfo.getDefaultCardInfoByColor("", recordCharge.Park_recordout.car_number);
                if (!ToolCardInfo.CheckPermissionOK(imCard, deviceInfo))
                {
                    getMessageInfo(enumSystemMessageType.SystemHaveRestored_Time, enumSystemEventType.CarNoInfo, recordCharge.Park_recordout.car_number + crm.GetString("MsgNOPermission", "θ½¦ι‡ζ² ζœ‰ζŽζƒ")+"固定车进入未授权区域转临时车");
                    ToolFillDriver.soundCardPropertyInvalid(CurrentChannelLocalInfo.OpenGateDevice, carno, enumCardPropertyValid.CardNotAuth, recordCharge.Park_recordout.imageTimeStamp);
                    if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
                    {
                        ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice, EnvironmentInfo.CurrentSystemInfo.CompanyName, System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), carno, crm.GetString("TheCarNotAuthor", "θ‘₯号"), false, "");

                    }
                    else
                    {
                        ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice, carno, crm.GetString("TheCarNotAuthor", "θ½¦"), false, recordCharge.Park_recordout.imageTimeStamp);
                    }
                    if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                    {
                        ToolFillDriver.soundCardPropertyInvalid(CurrentChannelLocalInfo.FinIPC, carno, enumCardPropertyValid.CardNotAuth, recordCharge.Park_recordout.imageTimeStamp);
                        if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                        {
                            ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC, EnvironmentInfo.CurrentSystemInfo.CompanyName, System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), carno, crm.GetString("TheCarNotAuthor", "θ‘₯号"), false, "");
                        }
                        else
                        {
                            ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC, carno, crm.GetString("TheCarNotAuthor", "θ½ι‡ζ² ηιŸ³δΊΊθ½¦θΏ·"), false, recordCharge.Park_recordout.imageTimeStamp);
                        }
                    }
                    RecordCallback(enumRecordCallbackEvent.ChannelVacant, null, null, carno + ":" + crm.GetString("MsgNOPermission", "θ½¦ι‡ζ² ζœ‰ζŽζƒ"));
                    return;
                }
            }
            else if (!ToolCardInfo.CheckPermissionOK(cardInfo, deviceInfo))
            {
                getMessageInfo(enumSystemMessageType.SystemHaveRestored_Time, enumSystemEventType.CarNoInfo, recordCharge.Park_recordout.car_number + crm.GetString("MsgNOPermission", "θ½¦ι‡ζ³ζœ‰ζœ‰ζŽζƒ"));
                ToolFillDriver.soundCardPropertyInvalid(CurrentChannelLocalInfo.OpenGateDevice, carno, enumCardPropertyValid.CardNotAuth, recordCharge.Park_recordout.imageTimeStamp);
                if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
                {
                    ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice, EnvironmentInfo.CurrentSystemInfo.CompanyName, System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), carno, crm.GetString("TheCarNotAuthor", "θ‘₯号"), false, "");

                }
                else
                {
                    ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice, carno, crm.GetString("TheCarNotAuthor", "θ½ι‡ζ³ο½ηιŸ³δΊΊθ½¦θΏ·"), false, recordCharge.Park_recordout.imageTimeStamp);
                }
                if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                {
                    ToolFillDriver.soundCardPropertyInvalid(CurrentChannelLocalInfo.FinIPC, carno, enumCardPropertyValid.CardNotAuth, recordCharge.Park_recordout.imageTimeStamp);
                    if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                    {
                        ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC, EnvironmentInfo.CurrentSystemInfo.CompanyName, System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), carno, crm.GetString("TheCarNotAuthor", "θ‘₯号"), false, "");
                    }
                    else
                    {
                        ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC, carno, crm.GetString("TheCarNotAuthor", "θ½ι‡ζ» ηιŸ³δΊΊθ½¦θΏ·"), false, recordCharge.Park_recordout.imageTimeStamp);
                    }
                }
                RecordCallback(enumRecordCallbackEvent.ChannelVacant, null, null, carno + ":" + crm.GetString("MsgNOPermission", "θ½¦ι‡ζ³ζœ‰ζ³ζœ‰ζŽζƒ"));
                return;
            }
            #endregion

            // CheckLimi failing means the car is outside its allowed traffic period. The refusal
            // mirrors the permission case with fixed text, and because the rest is an else-if
            // chain, no return is needed.
            if (!CheckLimi(cardInfo, recordCharge.Park_recordout))
            {
                getMessageInfo(enumSystemMessageType.SystemHaveRestored_Time, enumSystemEventType.CarNoInfo, recordCharge.Park_recordout.car_number + "车辆限行，未到通行时段");
                ToolFillDriver.soundCardPropertyInvalid(CurrentChannelLocalInfo.OpenGateDevice, recordCharge.Park_recordout.car_number, enumCardPropertyValid.CardNotAuth, recordCharge.Park_recordout.imageTimeStamp);
                if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
                {
                    ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice, EnvironmentInfo.CurrentSystemInfo.CompanyName, System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), carno, "车辆限行，未到通行时段", false, "");

                }
                else
                {
                    ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice, carno, "车辆限行，未到通行时段", false, recordCharge.Park_recordout.imageTimeStamp);
                }
                if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                {
                    ToolFillDriver.soundCardPropertyInvalid(CurrentChannelLocalInfo.FinIPC, recordCharge.Park_recordout.car_number, enumCardPropertyValid.CardNotAuth, recordCharge.Park_recordout.imageTimeStamp);
                    if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                    {
                        ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC, EnvironmentInfo.CurrentSystemInfo.CompanyName, System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), carno, "车辆限行，未到通行时段", false, "");
                    }
                    else
                    {
                        ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC, carno, "车辆限行，未到通行时段", false, recordCharge.Park_recordout.imageTimeStamp);
                    }
                }
                RecordCallback(enumRecordCallbackEvent.ChannelVacant, null, null, carno + ":车辆限行，未到通行时段");
            }
            else if (cardInfo.park_car_type.enumtype == enumCardTypeType.fixedcar)
            {
                Framework.Utility.WriteException.PrintLog("Start the fixed car process:" + recordCharge.Park_recordout.car_number);
                // A converted fixed car is charged as the car type with code "01", which is set on
                // both the card and the exit record before the temporary flow runs.
                if (recordCharge.Park_recordout.enumEventType == enumEventTypeTC.固定车进入未授权区域转临时车)
                {
                    recordCharge.Park_recordout.remark = "固定车进入未授权区域转临时车收费";
                    cardInfo.park_car_type = EnvironmentInfo.ListCardTypeInfo.Find(v => v.code == "01");
                    recordCharge.Park_recordout.CarType = cardInfo.park_car_type;
                    processTempCar(recordCharge, cardInfo, deviceInfo);
                }
                else if (cardInfo.park_car_type.autoopenflag == 1|| cardInfo.park_car_type.autoopenflag==2)
                {
                    if(cardInfo.park_car_type.autoopenflag == 2)
                    {
                        recordCharge.Park_recordout.enumEventType = enumEventTypeTC.固定车现金缴费;
                        recordCharge.Park_recordout.remark = "固定车现金缴费";
                    }
                    if (cardInfo.park_car_type.autoopenflag == 1)
                    {
                        recordCharge.Park_recordout.enumEventType = enumEventTypeTC.固定车储值卡扣款;
                        recordCharge.Park_recordout.remark = "固定车储值卡扣款";
                    }
                    Framework.Utility.WriteException.PrintLog("fixed car process to temp 1" + recordCharge.Park_recordout.car_number);
                    processTempCar(recordCharge, cardInfo, deviceInfo);
                }
                else if (recordCharge.Park_recordout.enumEventType == enumEventTypeTC.固定车过期转临时车
                    || recordCharge.Park_recordout.enumEventType == enumEventTypeTC.固定车进入未授权区域转临时车)
                {
                    recordCharge.Park_recordout.remark = "固定车过期转临时车";
                    cardInfo = ToolCardInfo.getDefaultCardInfoByColor("","");
                    recordCharge.Park_recordout.CarType = cardInfo.park_car_type;
                    processTempCar(recordCharge, cardInfo, deviceInfo);
                }
                else
                {
                    // A fixed car that is valid, has permission and has no auto-open flag goes to
                    // the monthly-car flow.
                    processMonthCar(recordCharge, cardInfo, deviceInfo);
                }
            }
            else
            {
                // Every non-fixed car type goes to the temporary-car flow.
                Framework.Utility.WriteException.PrintLog("Start the temporary car process:" + recordCharge.Park_recordout.car_number);
                processTempCar(recordCharge, cardInfo, deviceInfo);
            }
        }
    }
}
