/*
 * Decides whether a vehicle seen at an entry lane may enter. It then drives the gate, voice, lane
 * screens, the stored entry record and any billing for a stay carried in from another charging
 * area. Local events from processNormal, processOpenByHand, processOpenByPPYun or processSetThread
 * go into processRecord, which resolves the card and branches to processRecogniseSuccess or
 * processRecogniseFail, then to processMonthCar or processTempCar, and ends in SaveRecordInfo.
 * Cloud requests run a parallel chain that returns an APIReply code. Every stage reads the shared
 * lane CurrentChannelLocalInfo and settings in EnvironmentInfo, so a lane must be loaded before
 * any entry is handled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElsaFen.MC.BLL;
using ElsaFen.MC.IBIZ;
using Framework.Utility;
using ElsaFen.MC.BLL.SystemSetting;
using ElsaFen.MC.BLL.IssueManage;
using System.Threading;
using ElsaFen.MC.BLL.HR;
using ElsaFen.MC.BLL.DeviceRecord;
using ElsaFen.MC.BLL.ChargingStandard;
using ElsaFen.Common.Entities;
using ElsaFen.Common.Model.Enum;
using System.Text.RegularExpressions;
using ElsaFen.Common.Model;
using PYun.Utils;
using PYun.API;
using PYun.API.Reply;

namespace ElsaFen.MC.BLL.DeviceManage
{
    using IssueManage = ElsaFen.Common.Entities.IssueManage;

    /// <summary>
    /// Entry-lane variant of ProcessBase. The only field it declares is needshow. Lane data,
    /// full-lot flags, image capture, blacklist checks, crm text lookups, getMessageInfo and
    /// RecordCallback are used unqualified and reached through the base. Every refusal branch
    /// follows one pattern: voice on the gate device, text on its screen, the same on FinIPC when
    /// enabled, then an operator message or callback, and on the cloud path a reply code.
    /// </summary>
    public class ProcessBigIn : ProcessBase
    {
        /// <summary>
        /// Gates the lane-screen calls in SaveRecordInfo. processNormal sets it to true before each
        /// vehicle and SaveRecordInfo sets it to true again when it finishes, so each vehicle
        /// starts with screens enabled.
        /// </summary>
        private bool needshow = true; 
        /// <summary>
        /// 正常入场处理
        /// </summary>
        /// <param name="rec">识别结果</param>
        public override void processNormal(Common.Model.RecogniseResultInfo rec)
        {
            // Reset per vehicle because the field belongs to the handler instance and keeps its
            // value from the previous event.
            needshow = true;
            WriteException.PrintLog("Big in process begins:" + rec.CarNo);
            park_recordin recordIn;
            // A plate the recogniser marked as an alarm plate is rejected only when the global
            // AlarmPlate setting is also on. The picture still goes through processImage, an Alarm
            // message with the plate is raised, and the method returns before any entry record is
            // built. No gate, voice or screen action follows.
            if(rec.bAlarmPlate && EnvironmentInfo.AlarmPlate)
            {
                WriteException.PrintLog("Big in process bAlarmPlate:" + rec.CarNo);
                var capturePath = processImage(rec.CarNo, rec.CapturePictureSavePath, rec);
                getMessageInfo( enumSystemMessageType.Alarm, enumSystemEventType.Normal, rec.CarNo + "  -虚警");
                return;
            }
            // Abnormal-plate filter. It is active only when LimtCount holds a value other than
            // empty, "0" or "-1" and a plate was read. The threshold is LimtCount plus 3 Latin
            // letters. With LimtCount "2" the limit is 5, so a plate containing five or more of
            // A–Z or a–z raises an Alarm and stops here, while a plate with four letters
            // continues.
            if(!string.IsNullOrEmpty(EnvironmentInfo.LimtCount) && EnvironmentInfo.LimtCount != "0" &&  EnvironmentInfo.LimtCount != "-1" && !string.IsNullOrEmpty(rec.CarNo))
            {
                WriteException.PrintLog("Big in process ErrorPlate:" + rec.CarNo);
                try
                {
                    // Only ASCII letters match; digits and non-Latin characters in the plate are
                    // not counted toward the limit.
                    var count = Regex.Matches( rec.CarNo, "[A-Za-z]" ).Count;
                    // Convert.ToInt32 throws on a non-numeric LimtCount. That exception lands in
                    // the catch below, so a malformed setting lets every vehicle through this
                    // filter.
                    var countLimit =  Convert.ToInt32( EnvironmentInfo.LimtCount ) + 3;
                    if(count >= countLimit)
                    {
                        var capturePath = processImage(rec.CarNo, rec.CapturePictureSavePath, rec);
                        getMessageInfo( enumSystemMessageType.Alarm, enumSystemEventType.Normal, rec.CarNo + "  -异常车牌号码");
                        return;
                    }
                }
                catch (Exception e)
                {
                    // After logging, execution falls through to normal record building, as if the
                    // filter had passed.
                    WriteException.PrintLog("Big in process bAlarmPlate:" + rec.CarNo + e.ToString());
                }
            }
            // The entry record is assembled from the recognition result and the current lane
            // before any permission check. Every later stage reads and changes this one object,
            // and a later stage decides whether it is saved at all.
            recordIn = new park_recordin();
            // ipccar_number and PICCarNO both take the camera's own plate text, while car_number
            // takes CarNo; the card lookup later may replace car_number with the registered plate.
            recordIn.ipccar_number = rec.PICCarNO;
            WriteException.PrintLog( "recordin IPCCarnumber is -" + rec.PICCarNO );
            recordIn.imageTimeStamp = rec.imageTimeStamp;
            // FirstOrDefault yields null when nobody is logged in. The watermark steps later read
            // UserAuth.username, so recognition-error and manual paths expect a logged-in
            // operator.
            recordIn.UserAuth = LoginManagement.loginUser.FirstOrDefault();
            // The lane id, state, name and chedaono all come from the lane this handler serves, so
            // a record always names the lane it was built on.
            recordIn.channel_in_id = CurrentChannelLocalInfo.id;
            recordIn.channel_state = CurrentChannelLocalInfo.state;
            // check_in_time is the converted current time. It also feeds the watermark text, the
            // greeting suffix and, through CheckRecord, the exit time of a stay closed in another
            // area.
            recordIn.check_in_time = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
            recordIn.channel_in_Name = CurrentChannelLocalInfo.name;
            // normalCarway marks an ordinary camera-triggered entry. processRecord adds the
            // watermark only for RecognitionError or FastCarIn, so this path keeps the plain
            // processed picture.
            recordIn.enumEventType = enumEventTypeTC.normalCarway;
            recordIn.car_number = rec.CarNo;
            recordIn.PICCarNO = rec.PICCarNO;
            recordIn.autologos = rec.AutoLogos;
            recordIn.color = rec.Color;
            recordIn.vehicletype = rec.VehicleType;
            // ParkID and FreePlace come from inherited handler state; FreePleace is copied as it
            // stands at the moment of recognition.
            recordIn.ParkID = CurrentParkID;
            //只需签发车道的图片路径
            recordIn.photo_path_in = rec.CapturePictureSavePath;
            recordIn.FreePlace = FreePleace;
            recordIn.chedaono = CurrentChannelLocalInfo.chedaono;
            // The serial is the 17-digit local timestamp, year through milliseconds, followed by
            // RandomNumeric(4). Two vehicles in the same millisecond differ only in that suffix.
            // CheckRecord or the cloud area block may later replace it with the serial of an
            // earlier entry in the same stay.
            recordIn.Parkingserial = System.DateTime.Now.ToString("yyyyMMddHHmmssfff") + RandomUtil.RandomNumeric( 4 );
            // Hands the record to the shared pipeline together with the recognition result, which
            // processRecord passes to processImage on the non-manual path.
            processRecord(recordIn, CurrentChannelLocalInfo ,rec);
            
        }
        
        /// <summary>
        /// Cloud exit request arriving at an entry-lane handler. It returns result code "1400" with
        /// a newly constructed, unfilled ParkingBilling payload and touches no lane device or
        /// record.
        /// </summary>
        public override APIReply<Object> processOutOpenByPPYunBase(RecogniseResultInfo rec)
        {
            var parkingbilling = new ParkingBilling();
            return APIReply<Object>.newBuilder().setResultCode("1400").setPayload(parkingbilling).Build();
        }

        /// <summary>
        /// 拍云空车牌车入场处理
        /// </summary>
        public override APIReply<ParkingDetail> processInOpenByPPYunBase(RecogniseResultInfo rec)
        {
            // Cloud entry without a camera plate result. Unlike processNormal, it copies no
            // ParkID, colour or recognition details. The picture is taken fresh from the main
            // camera, and the event type starts as normalCarway, so later RecognitionError tests
            // are false on this path.
            WriteException.PrintLog("Yun Empty car big in" + rec.CarNo + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss fff"));
            park_recordin recordIn = new park_recordin();
            recordIn.UserAuth = LoginManagement.loginUser.FirstOrDefault();
            recordIn.channel_in_id = CurrentChannelLocalInfo.id;
            recordIn.channel_state = CurrentChannelLocalInfo.state;
            recordIn.check_in_time = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
            recordIn.channel_in_Name = CurrentChannelLocalInfo.name;
            recordIn.enumEventType = enumEventTypeTC.normalCarway;
            recordIn.car_number = rec.CarNo;
            recordIn.PICCarNO = rec.PICCarNO;
            // Capture overwrites rec.CapturePictureSavePath, so the caller's rec holds the new
            // picture path after this call.
            rec.CapturePictureSavePath = Capture(CurrentChannelLocalInfo.MianIPC);
            recordIn.photo_path_in = rec.CapturePictureSavePath;
            // Same serial scheme as processNormal: 17-digit timestamp plus the RandomNumeric(4)
            // suffix.
            recordIn.Parkingserial = System.DateTime.Now.ToString("yyyyMMddHHmmssfff") + RandomUtil.RandomNumeric(4);

            // The lane passed on is CurrentChannelLocalInfo itself, so DeviceInfo and
            // CurrentChannelLocalInfo refer to the same lane throughout the cloud chain.
            return PpyunprocessRecord(recordIn, CurrentChannelLocalInfo);
        }

        /// <summary>
        /// Cloud counterpart of processRecord. It processes and watermarks the picture, resolves
        /// the card, and asks APICheckBlackSheet for a verdict. It returns "1002" for a blacklisted
        /// car or a car without a card, the YunprocessWrite reply for verdict 2, and otherwise
        /// whatever YunprocessRecogniseSuccess returns.
        /// </summary>
        private APIReply<ParkingDetail> PpyunprocessRecord(ElsaFen.Common.Entities.park_recordin recordIn, ElsaFen.Common.Entities.park_channel DeviceInfo)
        {          
            // processImage is called with a null recognition result. Its ImagePathJPG replaces the
            // raw capture path on the record, and that converted path is what gets watermarked
            // next.
            ElsaFen.Common.Model.ImageProcessInfo processImageInfo = processImage(recordIn.PICCarNO, recordIn.photo_path_in, null);
            recordIn.photo_path_in = processImageInfo.ImagePathJPG;
            //抓拍图片加水印无需权限和有效期
            List<string> infos = new List<string>();
            infos.Add(recordIn.car_number);
            infos.Add(recordIn.UserAuth.username);
            infos.Add(recordIn.check_in_time.ToString("yyyy-MM-dd HH:mm:ss"));
            infos.Add(CurrentChannelLocalInfo.name);
            // The four strings are the plate, the operator name, the check-in time and the lane
            // name. They are passed with the processed picture path to Capture before any card,
            // blacklist or permission decision has run.
            Capture(CurrentChannelLocalInfo.MianIPC, recordIn.photo_path_in, infos);
            // A card with id above 0 exists in the database. The record's plate is replaced by the
            // stored plate, so later checks, messages and the saved row use the registered form.
            IssueManage cardInfo = ToolCardInfo.getCardInfo(recordIn.car_number);
            if (cardInfo.id > 0)
            {
                recordIn.car_number = cardInfo.ParkCarNO.car_number;
            }
            // No registered card: a default card is built for the plate, and its ParkCarNO is
            // given the read plate so later voice and screen text shows it.
            if (cardInfo.id == 0)//数据库无此卡
            {
                cardInfo = ToolCardInfo.getDefaultCardInfo(recordIn.car_number);
                if (cardInfo != null)
                {
                    cardInfo.ParkCarNO.car_number = recordIn.car_number;
                }
            }

            // APICheckBlackSheet returns an int rather than a bool. On this path enumEventType is
            // still normalCarway, so the last argument is false. Verdict 1 stops with "1002",
            // verdict 2 is handed to YunprocessWrite, and any other value falls through to the
            // card checks.
            int blres = APICheckBlackSheet(recordIn.car_number, recordIn.PICCarNO, recordIn.photo_path_in,recordIn.color, recordIn.enumEventType== enumEventTypeTC.RecognitionError);
            if (blres == 1)
            {
                // The blacklist reply carries a fixed message, not a crm resource; no lane output,
                // callback or record comes from this method in that case.
                return APIReply<ParkingDetail>.newBuilder().setResultCode("1002").setMessage("黑名单车辆").Build();
            }
            else if (blres == 2)
            {
                // YunprocessWrite builds a new record from these arguments; the record assembled
                // here is not passed on, so its serial, time and user fields are generated again
                // there.
                return YunprocessWrite(recordIn.car_number, recordIn.PICCarNO, recordIn.photo_path_in, recordIn.color, recordIn.enumEventType == enumEventTypeTC.RecognitionError);
            }
            //3.未识别车牌
            else if (cardInfo.id == 0)//数据库无此卡
            {
                // Refusal of a plate with no card. The voice uses the fixed no-plate text rather
                // than the plate, and the screen shows TheCarNotAuthor. A Warn message and a
                // CarNotAuth callback follow, and the reply is "1002" with MsgNOPermission. No
                // record is saved.
                ToolFillDriver.soundCardPropertyInvalid(CurrentChannelLocalInfo.OpenGateDevice, "无牌车入场", enumCardPropertyValid.Hulue, "");
                // Screen layout choice used throughout the class. A DisplayScreenType of 2 or
                // more, except 5, takes ScreenShowFour with company name, current time, plate and
                // message. Any other value, including values below 2 and exactly 5, takes the
                // two-field ScreenShow with plate and message.
                if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 &&
                    CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
                {
                    ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice,
                    EnvironmentInfo.CurrentSystemInfo.CompanyName,
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    recordIn.car_number,
                    crm.GetString("TheCarNotAuthor", ""), 
                    false,
                    recordIn.imageTimeStamp);
                }
                else
                {
                    ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice,
                    recordIn.car_number,
                    crm.GetString("TheCarNotAuthor", ""), 
                    false,
                    recordIn.imageTimeStamp);
                }

                // FinIPC is a second device on the same lane. It repeats the voice and screen
                // output only when FinipcPaly is set and the device exists, and its own
                // DisplayScreenType picks its layout independently of the gate device.
                if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                {
                    ToolFillDriver.soundCardPropertyInvalid(CurrentChannelLocalInfo.FinIPC, "无牌车入场", enumCardPropertyValid.Hulue, "");
                    if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                    {
                        ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC,
                        EnvironmentInfo.CurrentSystemInfo.CompanyName,
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                        recordIn.car_number,
                        crm.GetString("TheCarNotAuthor", ""), 
                        false,
                        recordIn.imageTimeStamp);
                    }
                    else
                    {
                        ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC,
                        recordIn.car_number,
                        crm.GetString("TheCarNotAuthor", ""), 
                        false,
                        recordIn.imageTimeStamp);
                    }
                }
                getMessageInfo(enumSystemMessageType.Warn, enumSystemEventType.Normal, recordIn.car_number + crm.GetString("MsgNOPermission", ""));
                // The callback receives no record or card, only a "plate:text" string, so a
                // listener cannot tell this refusal from the permission refusal in
                // YunprocessRecogniseSuccess except by its text.
                RecordCallback(enumRecordCallbackEvent.CarNotAuth, null, null, recordIn.car_number + ":" + crm.GetString("MsgNOPermission", ""));
                return APIReply<ParkingDetail>.newBuilder()
                .setResultCode("1002")
                .setMessage(crm.GetString("MsgNOPermission", ""))
                .Build();
            }
            else
            {
                // CarType is overwritten only when the card carries a type; otherwise the record
                // keeps the CarType it already had.
                if (cardInfo.park_car_type != null)
                    recordIn.CarType = cardInfo.park_car_type;

                WriteException.PrintLog("Yun Get the database CarNO information end:" + recordIn.car_number + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                // Every check after the blacklist and card lookup happens in
                // YunprocessRecogniseSuccess, and its reply is returned unchanged.
                return YunprocessRecogniseSuccess(recordIn, cardInfo, DeviceInfo);
            }

        }

        /// <summary>
        /// Cloud checks for a vehicle with a known or default card, in this order: in/out validity
        /// on small-in lanes, permission, CheckLimi and card status. Each failure drives the lane
        /// outputs and returns an error code, "1400" for validity and "1002" otherwise. A vehicle
        /// that passes all four is treated as a cloud temporary car, whatever its card type.
        /// </summary>
        public APIReply<ParkingDetail> YunprocessRecogniseSuccess(park_recordin recordIn, IssueManage cardInfo, park_channel deviceInfo)
        {


            //车辆进出有效性检查
            if (CurrentChannelLocalInfo.EntryName == enumDeviceEntryType.BigIn)
            {
                WriteException.PrintLog(" Yun Determine the big in(CheckInOutValidBigIn):" + recordIn.car_number + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss fff"));
                    // On a big-in lane the validity check only updates the record. InOutValid is
                    // not examined, so the vehicle proceeds whatever state the check reported.
                    recordIn = ToolFillInRecord.CheckInOutValidBigIn(cardInfo, deviceInfo, recordIn);
            }
            else
            {
                // Small-in lanes check whether the car is where the lane expects it. Any
                // InOutValid other than Yes ends in the error reply below.
                recordIn = ToolFillInRecord.CheckInOutValidSmallIn(cardInfo, deviceInfo, recordIn);
                if (cardInfo.InOutValid != enumCardInOutValid.Yes)
                {
                    if (cardInfo.InOutValid == enumCardInOutValid.HasInPark)
                    {
                        // HasInPark: the Warn message, voice and both screens report the car as
                        // already inside, using the ParkingHadTheCar text.
                        getMessageInfo(enumSystemMessageType.Warn, enumSystemEventType.Normal, recordIn.car_number + crm.GetString("ParkingHadTheCar", "")); //HasInPark:"车辆已在场内"
                        ToolFillDriver.soundCardInOutInvalid(CurrentChannelLocalInfo.OpenGateDevice, recordIn.car_number, enumCardInOutValid.HasInPark, "");//语音出入场无效
                        if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
                        {
                            ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice, 
                                EnvironmentInfo.CurrentSystemInfo.CompanyName, 
                                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                                recordIn.car_number, 
                                crm.GetString("ParkingHadTheCar", ""), 
                                false,
                                recordIn.imageTimeStamp);
                        }
                        else
                        {
                            ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice,
                                recordIn.car_number,
                                crm.GetString("ParkingHadTheCar", ""), 
                                false,
                                recordIn.imageTimeStamp);
                        }

                        if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null) 
                        {
                            ToolFillDriver.soundCardInOutInvalid(CurrentChannelLocalInfo.FinIPC, recordIn.car_number, enumCardInOutValid.HasInPark, "");//语音出入场无效
                            if(CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                            {
                                ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC, 
                                EnvironmentInfo.CurrentSystemInfo.CompanyName, 
                                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                                recordIn.car_number, 
                                crm.GetString("ParkingHadTheCar", ""), 
                                false,
                                recordIn.imageTimeStamp);
                            }
                            else
                            {
                                ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC,
                                recordIn.car_number,
                                crm.GetString("ParkingHadTheCar", ""), 
                                false,
                                recordIn.imageTimeStamp);
                            }
                        }
                    }
                    else if (cardInfo.InOutValid == enumCardInOutValid.NotInPark)// NotInPark:"车辆不在场内"
                    {
                        // NotInPark: the voice reports the state through soundCardInOutInvalid,
                        // and the two-field screens show HugParkingNotHadCar with an empty
                        // timestamp. An InOutValid value that is not Yes, HasInPark or NotInPark
                        // produces no output but still reaches the return below.
                        getMessageInfo(enumSystemMessageType.Warn, enumSystemEventType.Normal, recordIn.car_number + crm.GetString("HugParkingNotHadCar", ""));
                        ToolFillDriver.soundCardInOutInvalid(CurrentChannelLocalInfo.OpenGateDevice, recordIn.car_number, enumCardInOutValid.NotInPark, "");//语音出入场无效
                        if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
                        {
                            ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice, 
                                EnvironmentInfo.CurrentSystemInfo.CompanyName, 
                                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                                recordIn.car_number, 
                                crm.GetString("ParkingHadTheCar", ""), 
                                false,
                                recordIn.imageTimeStamp);
                        }
                        else
                        {
                            ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice,
                                recordIn.car_number,
                                crm.GetString("HugParkingNotHadCar", ""), 
                                false,
                                "");
                        }
                        if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null) 
                        {
                            ToolFillDriver.soundCardInOutInvalid(CurrentChannelLocalInfo.FinIPC, recordIn.car_number, enumCardInOutValid.NotInPark, "");//语音出入场无效
                            if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                            {
                                ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC,
                                EnvironmentInfo.CurrentSystemInfo.CompanyName, 
                                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                                recordIn.car_number, 
                                crm.GetString("ParkingHadTheCar", ""), 
                                false,
                                recordIn.imageTimeStamp);
                            }
                            else
                            {
                                ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC,
                                recordIn.car_number,
                                crm.GetString("HugParkingNotHadCar", ""), 
                                false,
                                "");
                            }
                        }
                    }
                    // One reply covers every small-in validity failure: code "1400" with the
                    // HugParkingNotHadCar text.
                    return APIReply<ParkingDetail>.newBuilder().setResultCode("1400").setMessage(crm.GetString("HugParkingNotHadCar", "")).Build();
                }
            }



            WriteException.PrintLog(  "Yun process Recognise Success:" + recordIn.car_number + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss fff"));
            //是否有权限
            if (!ToolCardInfo.CheckPermissionOK(cardInfo, deviceInfo))
            {
                // Permission refusal. It mirrors the unregistered-plate refusal in
                // PpyunprocessRecord: a Warn message, the no-plate voice, TheCarNotAuthor on the
                // screens, a CarNotAuth callback and code "1002". Nothing is stored.
                getMessageInfo(enumSystemMessageType.Warn, enumSystemEventType.Normal, recordIn.car_number + crm.GetString("MsgNOPermission", ""));//无权限
                ToolFillDriver.soundCardPropertyInvalid(CurrentChannelLocalInfo.OpenGateDevice, "无牌车入场", enumCardPropertyValid.Hulue, "");
                if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
                {
                    ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice,
                    EnvironmentInfo.CurrentSystemInfo.CompanyName,
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    recordIn.car_number,
                    crm.GetString("TheCarNotAuthor", ""), 
                    false,
                    recordIn.imageTimeStamp);
                }
                else
                {
                    ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice,
                    recordIn.car_number,
                    crm.GetString("TheCarNotAuthor", ""), 
                    false,
                    recordIn.imageTimeStamp);
                }

                if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null) 
                {
                    ToolFillDriver.soundCardPropertyInvalid(CurrentChannelLocalInfo.FinIPC, "无牌车入场", enumCardPropertyValid.Hulue, "");
                    if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                    {
                        ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC,
                        EnvironmentInfo.CurrentSystemInfo.CompanyName,
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                        recordIn.car_number,
                        crm.GetString("TheCarNotAuthor", ""), 
                        false,
                        recordIn.imageTimeStamp);
                    }
                    else
                    {
                        ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC,
                        recordIn.car_number,
                        crm.GetString("TheCarNotAuthor", ""), 
                        false,
                        recordIn.imageTimeStamp);
                    }
                }
                RecordCallback(enumRecordCallbackEvent.CarNotAuth, null, null, recordIn.car_number + ":" + crm.GetString("MsgNOPermission", ""));
                return APIReply<ParkingDetail>.newBuilder().setResultCode("1002").setMessage(crm.GetString("MsgNOPermission", "")).Build();
            }
            //限行
            else if (!CheckLimi(cardInfo ,recordIn))//限行
            {
                // CheckLimi returning false means the car type is barred from this lane or the
                // current time falls inside a restricted window. The refusal text is a fixed
                // string rather than a crm resource, and here the voice receives the image
                // timestamp.
                getMessageInfo(enumSystemMessageType.Warn, enumSystemEventType.Normal, recordIn.car_number + "车辆限行，未到通行时段");
                ToolFillDriver.soundCardPropertyInvalid(CurrentChannelLocalInfo.OpenGateDevice, "无牌车入场", enumCardPropertyValid.Hulue, recordIn.imageTimeStamp);
                if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
                {
                    ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice,
                    EnvironmentInfo.CurrentSystemInfo.CompanyName,
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    recordIn.car_number,
                    "车辆限行，未到通行时段", 
                    false,
                    recordIn.imageTimeStamp);
                }
                else
                {
                    ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice,
                    recordIn.car_number,
                   "车辆限行，未到通行时段", 
                    false,
                    recordIn.imageTimeStamp);
                }
                if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                {
                    ToolFillDriver.soundCardPropertyInvalid(CurrentChannelLocalInfo.FinIPC, "无牌车入场", enumCardPropertyValid.Hulue, recordIn.imageTimeStamp);
                    if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                    {
                        ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC,
                        EnvironmentInfo.CurrentSystemInfo.CompanyName,
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                        recordIn.car_number,
                        "车辆限行，未到通行时段", 
                        false,
                        recordIn.imageTimeStamp);
                    }
                    else
                    {
                        ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC,
                        recordIn.car_number,
                        "车辆限行，未到通行时段", 
                        false,
                        recordIn.imageTimeStamp);
                    }
                }
                RecordCallback(enumRecordCallbackEvent.CarNotAuth, null, null, recordIn.car_number + ":车辆限行，未到通行时段");
                return APIReply<ParkingDetail>.newBuilder().setResultCode("1002").setMessage("车辆限行，未到通行时段").Build();
            }

            else if (!ToolCardInfo.CheckCardStatusOK(cardInfo, deviceInfo))
            {
                //语音提示
                ToolFillDriver.soundCardPropertyInvalid(CurrentChannelLocalInfo.OpenGateDevice, "无牌车入场", enumCardPropertyValid.Hulue, "");
                // A 200 ms pause separates the voice command from the screen command in this
                // branch; the other cloud refusals send both without a pause.
                Thread.Sleep( 200 );
                if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
                {
                    ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice,
                    EnvironmentInfo.CurrentSystemInfo.CompanyName,
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    recordIn.car_number,
                    crm.GetString("WriteOffInSystem", ""), 
                    false,
                    recordIn.imageTimeStamp);
                }
                else
                {
                    ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice,
                    recordIn.car_number,
                    crm.GetString("WriteOffInSystem", ""), 
                    false,
                    recordIn.imageTimeStamp);
                }
                if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null) 
                {
                    ToolFillDriver.soundCardPropertyInvalid(CurrentChannelLocalInfo.FinIPC, "无牌车入场", enumCardPropertyValid.Hulue, "");
                    if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                    {
                        ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC,
                        EnvironmentInfo.CurrentSystemInfo.CompanyName,
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                        recordIn.car_number,
                        crm.GetString("WriteOffInSystem", ""), 
                        false,
                        recordIn.imageTimeStamp);
                    }
                    else
                    {
                        ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC,
                        recordIn.car_number,
                        crm.GetString("WriteOffInSystem", ""), 
                        false,
                        recordIn.imageTimeStamp);
                    }
                }
                // Card-status refusal. Screens show WriteOffInSystem, while the operator message
                // and the reply use MsgCarNOIsQuit. Unlike the other refusals, no CarNotAuth
                // callback is raised.
                getMessageInfo(enumSystemMessageType.Warn, enumSystemEventType.Normal, recordIn.car_number + crm.GetString("MsgCarNOIsQuit", ""));
                return APIReply<ParkingDetail>.newBuilder().setResultCode("1002").setMessage(crm.GetString("MsgCarNOIsQuit", "")).Build();
            }
            else
            {
                WriteException.PrintLog(  "Yun The temporary car process:" + recordIn.car_number + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss fff"));
                // Every vehicle passing the cloud checks is tagged YunTempCarIn, month cards
                // included; the cloud path has no month-car branch.
                recordIn.enumEventType = enumEventTypeTC.YunTempCarIn;
                return YunprocessTempCar(recordIn, cardInfo, deviceInfo);
            }

        }
        /// <summary>
        /// 拍云临时车
        /// </summary>
        public APIReply<ParkingDetail> YunprocessTempCar(park_recordin recordIn, IssueManage cardInfo, park_channel deviceInfo)

        {
            //场满
            if (CurrentChannelFullflag)
            {
                // First of two full-lot gates. When this lane's full flag is set, entry is refused
                // unless CheckParkFullCanInByCarType allows this card type id. Both gates refuse
                // with reply "1002" and the FullParkingSpaces text, and neither saves anything.
                if (!CheckParkFullCanInByCarType(cardInfo.park_car_type.id))
                {
                    // The voice uses the fixed no-plate text and the
                    // NoOutForThisChargeBigCartNotIn state; screens in both gates pass an empty
                    // timestamp.
                    ToolFillDriver.soundCardInOutInvalid(deviceInfo.OpenGateDevice, "无牌车入场", enumCardInOutValid.NoOutForThisChargeBigCartNotIn, "");
                    Thread.Sleep(200);
                    if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
                    {
                        ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice,
                        EnvironmentInfo.CurrentSystemInfo.CompanyName,
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                        recordIn.car_number,
                        crm.GetString("FullParkingSpaces", ""), 
                        false,
                        "");
                    }
                    else
                    {
                        ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice,
                        recordIn.car_number,
                        crm.GetString("FullParkingSpaces", ""), 
                        false,
                        "");
                    }

                    if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null) 
                    {
                        ToolFillDriver.soundCardInOutInvalid(deviceInfo.FinIPC, "无牌车入场", enumCardInOutValid.NoOutForThisChargeBigCartNotIn, "");
                        if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                        {
                            ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC,
                            EnvironmentInfo.CurrentSystemInfo.CompanyName,
                            DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                            recordIn.car_number,
                            crm.GetString("FullParkingSpaces", ""), 
                            false,
                            "");
                        }
                        else
                        {
                            ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC,
                            recordIn.car_number,
                            crm.GetString("FullParkingSpaces", ""), 
                            false,
                            "");
                        }
                    }

                    // This gate raises an Error-level message, as does the matching gate in
                    // processTempCar.
                    getMessageInfo(enumSystemMessageType.Error, enumSystemEventType.Normal, recordIn.car_number + crm.GetString("MsgParkFull", ""));
                    return APIReply<ParkingDetail>.newBuilder().setResultCode("1002").setMessage(crm.GetString("FullParkingSpaces", "")).Build();
                }
            }

            //满场
            if (CheckFullType(cardInfo.park_car_type))
            {
                // Second gate: CheckFullType reports whether the per-type full flag for this
                // card's type code is set. Its refusal appends the type name to the plate on every
                // screen.
                if (!CheckParkFullCanInByCarType(cardInfo.park_car_type.id))
                {
                    ToolFillDriver.soundCardInOutInvalid(deviceInfo.OpenGateDevice, "无牌车入场", enumCardInOutValid.NoOutForThisChargeBigCartNotIn, "");
                    Thread.Sleep(200);
                    if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
                    {
                        ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice,
                        EnvironmentInfo.CurrentSystemInfo.CompanyName,
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                        recordIn.car_number + cardInfo.park_car_type.name,
                        crm.GetString("FullParkingSpaces", ""), 
                        false,
                        "");
                    }
                    else
                    {
                        ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice,
                        recordIn.car_number + cardInfo.park_car_type.name,
                        crm.GetString("FullParkingSpaces", ""),
                        false,
                        "");
                    }

                    if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                    {
                        ToolFillDriver.soundCardInOutInvalid(deviceInfo.FinIPC, "无牌车入场", enumCardInOutValid.NoOutForThisChargeBigCartNotIn, "");
                        if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                        {
                            ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC,
                            EnvironmentInfo.CurrentSystemInfo.CompanyName,
                            DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                            recordIn.car_number + cardInfo.park_car_type.name,
                            crm.GetString("FullParkingSpaces", ""), 
                            false,
                            "");
                        }
                        else
                        {
                            ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC,
                            recordIn.car_number + cardInfo.park_car_type.name,
                            crm.GetString("FullParkingSpaces", ""), 
                            false,
                            "");
                        }
                    }
                    getMessageInfo(enumSystemMessageType.Error, enumSystemEventType.Normal, recordIn.car_number + crm.GetString("MsgParkFull", ""));
                    return APIReply<ParkingDetail>.newBuilder().setResultCode("1002").setMessage(crm.GetString("FullParkingSpaces", "")).Build();
                }
            }

            WriteException.PrintLog(  "Yun The temporary car process end:" + recordIn.car_number + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            #region 区域入场
            //大区计费区进场如果是不同车道需产生出场计费
            if (deviceInfo.chareaid != null && deviceInfo.chareaid.id > 0 && deviceInfo.chareaid.arearoup != null && deviceInfo.chareaid.arearoup.id > 0)
            {
                // Charging-area handling. It runs only when the lane belongs to an area (chareaid
                // id above 0) that is itself in an area group (arearoup id above 0), and looks for
                // an earlier entry for this stay through the big-in lanes of that area.
                string log = "";
                foreach (var channel in deviceInfo.chareaid.listchannel)
                {
                    if (channel.EntryName == enumDeviceEntryType.BigIn)
                    {
                        // The loop builds a comma list of the area's big-in lane ids. Lanes 3 and
                        // 7 give "3,7," and the trim leaves "3,7". An area with no big-in lane
                        // leaves an empty string, which the length test leaves as it is.
                        log = log + channel.id + ",";
                    }
                }
                if (log.Length > 1)
                {
                    log = log.TrimEnd(',');
                }

                // AreaCheckInOutValidBigIn receives that lane list and returns an earlier entry
                // record. Only a returned record with id above 0 triggers the linking below.
                park_recordin Mypark_Recordin = ToolFillInRecord.AreaCheckInOutValidBigIn(cardInfo, deviceInfo, recordIn, log);
                if (Mypark_Recordin != null && Mypark_Recordin.id > 0)
                {

                    // Earlier entry came through a lane of this same area. The new record
                    // continues that stay: it inherits the serial, the earlier id as F_Verified,
                    // the event type and the backup plate and time, and no exit billing is
                    // produced.
                    if (deviceInfo.chareaid.listchannel.FirstOrDefault(v => v.id == Mypark_Recordin.channel_in_id) != null)
                    {
                        recordIn.Parkingserial = Mypark_Recordin.Parkingserial;
                        recordIn.F_Verified = Mypark_Recordin.id;
                        recordIn.enumEventType = Mypark_Recordin.enumEventType;
                        recordIn.car_number_babk = Mypark_Recordin.car_number_babk;
                        recordIn.check_in_timebak = Mypark_Recordin.check_in_timebak;
                    }
                    else
                    {
                        // Earlier entry came through a lane outside this area. That stay is closed
                        // by a synthetic exit at this lane and at this moment, billed in a
                        // park_parking_meter, while the new record shares the earlier serial and
                        // points to it through F_Verified.
                        recordIn.Parkingserial = Mypark_Recordin.Parkingserial;
                        recordIn.F_Verified = Mypark_Recordin.id;
                        // The meter is given order state 1, payment method noneed and this
                        // workstation's name, and uses the shared serial as OutTradNo.
                        park_parking_meter park_Parking_Out = new park_parking_meter();
                        park_Parking_Out.WorkStationIP = EnvironmentInfo.CurrentWorkStationName;
                        park_Parking_Out.OrderState = 1;
                        park_Parking_Out.payment_method = (int)payment_method.noneed;
                        park_Parking_Out.charge_time = recordIn.check_in_time;
                        park_Parking_Out.OutTradNo = recordIn.Parkingserial;

                        // The meter holds the earlier entry record itself, so the coupon checks
                        // below read that record's id, serial and check-in time.
                        park_Parking_Out.Park_recordin = Mypark_Recordin;
                        park_Parking_Out.check_in_id = Mypark_Recordin.id;

                        park_Parking_Out.Park_recordout = new park_recordout();
                        // The synthetic exit is tagged TempVisitCarOut, named after this entry
                        // lane and stamped with this entry's check-in time. It takes the new
                        // record's CarType, and the car-type coupon lookup below reads
                        // CarType.code, so CarType must be set by this point.
                        park_Parking_Out.Park_recordout.enumEventType = enumEventTypeTC.TempVisitCarOut;
                        park_Parking_Out.Park_recordout.channel_out_id = recordIn.channel_in_id;
                        park_Parking_Out.Park_recordout.channel_Out_Name = recordIn.channel_in_Name;
                        park_Parking_Out.Park_recordout.channel_state = recordIn.channel_state;
                        park_Parking_Out.Park_recordout.car_number = Mypark_Recordin.car_number;
                        park_Parking_Out.Park_recordout.check_out_time = recordIn.check_in_time;
                        park_Parking_Out.Park_recordout.CarType = recordIn.CarType;
                        // The exit row is written first so that its id can be placed in
                        // check_out_id before the meter is written.
                        Env.bizRecordOut.UpdateRecordOut(park_Parking_Out.Park_recordout);
                        park_Parking_Out.check_out_id = park_Parking_Out.Park_recordout.id;

                        // The earlier entry's lane is looked up among all lanes by its
                        // channel_in_id, and the charge is computed against that lane, not the
                        // current one.
                        ChannelBLL channelBLL = new ChannelBLL();
                        park_channel park_channel = channelBLL.Get().FirstOrDefault(v => v.id == Mypark_Recordin.channel_in_id);
                        if (park_channel != null)
                        {
                            if (park_channel != null)
                            {
                                // An earlier lane in FreeIn state sets HasCharge, which is then
                                // passed to GetChargeInfo as its first argument.
                                if (park_channel.state == (int)enumChannelState.FreeIn)
                                    park_Parking_Out.HasCharge = true;
                            }
                            park_Parking_Out = ToolGetCharge.GetChargeInfo(park_Parking_Out.HasCharge, CurrentParkID, park_Parking_Out, cardInfo, park_channel, false);
                        }
                        else
                        {
                            // Without the earlier lane the charge cannot be computed, so all
                            // amounts are zeroed and the meter is marked FailureCalculation.
                            park_Parking_Out.receivable_amount = 0;
                            park_Parking_Out.receive_amount = 0;
                            park_Parking_Out.relief_amount = 0;
                            park_Parking_Out.discount_amount = 0;
                            park_Parking_Out.enumChargingType = enumChargingType.FailureCalculation;
                            WriteException.PrintLog("无法查找入场通道");
                        }
                        // MultiTempInOut 1 overrides any computed charge after the fact: all
                        // amounts are zeroed and the charging type becomes NoNeedUntilDate.
                        if (EnvironmentInfo.CurrentSystemInfo.MultiTempInOut == 1)
                        {
                            park_Parking_Out.receivable_amount = 0;
                            park_Parking_Out.receive_amount = 0;
                            park_Parking_Out.relief_amount = 0;
                            park_Parking_Out.discount_amount = 0;
                            park_Parking_Out.enumChargingType = enumChargingType.NoNeedUntilDate;
                        }

                        // A stripped copy holding only the plates, the times and CarType, with
                        // HasCharge left at its initial value. It lets coupon type 2 recompute the
                        // charge with a shifted entry time without disturbing the real meter.
                        park_parking_meter mypark_Parking_Out = new park_parking_meter();
                        mypark_Parking_Out.Park_recordin = new park_recordin();
                        mypark_Parking_Out.Park_recordin.car_number = park_Parking_Out.Park_recordin.car_number;
                        mypark_Parking_Out.Park_recordin.check_in_time = park_Parking_Out.Park_recordin.check_in_time;
                        mypark_Parking_Out.Park_recordout = new park_recordout();
                        mypark_Parking_Out.Park_recordout.car_number = park_Parking_Out.Park_recordout.car_number;
                        mypark_Parking_Out.Park_recordout.check_out_time = park_Parking_Out.Park_recordout.check_out_time;
                        mypark_Parking_Out.Park_recordout.CarType = park_Parking_Out.Park_recordout.CarType;

                        PPyunDisCountBLL bPPyunDisCount = new PPyunDisCountBLL();

                        // Coupon lookup tries four sources until one yields a stored coupon, one
                        // with id 1 or more. The sources are the earlier entry's serial, the
                        // plate, the exit's car type code with its event type, and finally the
                        // code "00" with the same event type. Each list result goes through
                        // GetBestDisCount, and the count test guarantees the list it receives is
                        // not empty.
                        ElsaFen.Common.Entities.PPyunDisCount ppyunDischare = bPPyunDisCount.GetPPyunDisCountByParkserial(park_Parking_Out.Park_recordin.Parkingserial);
                        if (ppyunDischare == null || ppyunDischare.id < 1)
                        {
                            IList<ElsaFen.Common.Entities.PPyunDisCount> list = bPPyunDisCount.GetPPyunDisCountByCarno(park_Parking_Out.Park_recordout.car_number);
                            if (list != null && list.Count > 0)
                            {
                                ppyunDischare = GetBestDisCount(mypark_Parking_Out.Park_recordin.check_in_time, list);
                            }
                        }
                        if (ppyunDischare == null || ppyunDischare.id < 1)
                        {
                            IList<ElsaFen.Common.Entities.PPyunDisCount> list = bPPyunDisCount.GetPPyunDisCountByCarType(park_Parking_Out.Park_recordout.CarType.code, park_Parking_Out.Park_recordout.enumEventType);
                            if (list != null && list.Count > 0)
                            {
                                ppyunDischare = GetBestDisCount(mypark_Parking_Out.Park_recordin.check_in_time, list);
                            }
                        }
                        if (ppyunDischare == null || ppyunDischare.id < 1)
                        {
                            IList<ElsaFen.Common.Entities.PPyunDisCount> list = bPPyunDisCount.GetPPyunDisCountByCarType("00", park_Parking_Out.Park_recordout.enumEventType);
                            if (list != null && list.Count > 0)
                            {
                                ppyunDischare = GetBestDisCount(mypark_Parking_Out.Park_recordin.check_in_time, list);
                            }
                        }
                        // Only a coupon with ppstate 0 is applied. Type 3 changes nothing, types 1
                        // and 2 reduce the amount, and types 5, 6 and 7 waive it fully when their
                        // time tests pass. Any other type is ignored, and the meter is still
                        // written afterwards.
                        if (ppyunDischare != null && ppyunDischare.ppstate == 0)
                        {
                            if (ppyunDischare.pptype == 3)
                            {
                                //什么也不做
                            }
                            else if (ppyunDischare.pptype == 1)
                            {
                                // Type 1 works in cents: receive_amount is multiplied by 100 and
                                // ppvalue is subtracted. With 10.5 due and ppvalue 300, 1050 − 300
                                // = 750, centToelement gives 7.50, and discount_amount becomes
                                // 3.00. With ppvalue 1200 the result is not positive, so 0 is due
                                // and the recorded discount is 12.00, the full coupon value.
                                if (park_Parking_Out.receive_amount * 100 - ppyunDischare.ppvalue <= 0)
                                    park_Parking_Out.receive_amount = 0;
                                else
                                {
                                    // Convert.ToInt32 on the double rounds to the nearest whole
                                    // cent before the split into currency units.
                                    int temp = Convert.ToInt32(park_Parking_Out.receive_amount * 100 - ppyunDischare.ppvalue);
                                    park_Parking_Out.receive_amount = Convert.ToDouble(centToelement(temp));
                                }

                                park_Parking_Out.discount_amount = Convert.ToDouble(centToelement(ppyunDischare.ppvalue));//减免费用=本应付-实际应付
                                // The grant serial and a remark naming it are stored on the meter
                                // for every coupon type that changes the amount.
                                park_Parking_Out.PPyunGrantserial = ppyunDischare.ppgrantserial;
                                park_Parking_Out.Park_recordout.remark = park_Parking_Out.Park_recordout.remark + string.Format("优惠来源：使用优惠券编号为:{0}", ppyunDischare.ppgrantserial);
                            }
                            else if (ppyunDischare.pptype == 2)
                            {
                                // Type 2 moves the copy's entry time forward by ppvalue minutes,
                                // charges the copy at the current lane, and takes the difference
                                // as the discount. With 20 receivable normally and 12 after the
                                // shift, the discount is 8 and 12 is due. The copy's time is
                                // restored afterwards.
                                int minites = ppyunDischare.ppvalue;
                                DateTime intime = mypark_Parking_Out.Park_recordin.check_in_time;
                                mypark_Parking_Out.Park_recordin.check_in_time = mypark_Parking_Out.Park_recordin.check_in_time.AddMinutes(minites);
                                mypark_Parking_Out = ToolGetCharge.GetChargeInfo(mypark_Parking_Out.HasCharge, CurrentParkID, mypark_Parking_Out, cardInfo, CurrentChannelLocalInfo, false);
                                park_Parking_Out.discount_amount = park_Parking_Out.receivable_amount - mypark_Parking_Out.receivable_amount;
                                park_Parking_Out.receive_amount = park_Parking_Out.receivable_amount - park_Parking_Out.discount_amount;
                                park_Parking_Out.PPyunGrantserial = ppyunDischare.ppgrantserial;
                                mypark_Parking_Out.Park_recordin.check_in_time = intime;
                                park_Parking_Out.Park_recordout.remark = park_Parking_Out.Park_recordout.remark + string.Format("优惠来源：使用优惠券编号为:{0}", ppyunDischare.ppgrantserial);
                            }
                            else if (ppyunDischare.pptype == 5)
                            {
                                //入场时间晚于停车开始时间，出场时间不晚于某个时间可以全免
                                if (park_Parking_Out.Park_recordout.check_out_time <= ppyunDischare.endtime && park_Parking_Out.Park_recordin != null && park_Parking_Out.Park_recordin.id > 0 && park_Parking_Out.Park_recordin.check_in_time > ppyunDischare.starttime)
                                {
                                    // Type 5 waives everything when the exit is not after the
                                    // coupon's endtime and the earlier entry is a stored record
                                    // (id above 0) that arrived after starttime. Type 6 applies
                                    // the same window without the stored-record test.
                                    park_Parking_Out.discount_amount = park_Parking_Out.receivable_amount;//减免费用=本应付-实际应付
                                    park_Parking_Out.receive_amount = 0;
                                    park_Parking_Out.PPyunGrantserial = ppyunDischare.ppgrantserial;
                                    park_Parking_Out.Park_recordout.remark = park_Parking_Out.Park_recordout.remark + string.Format("优惠来源：使用优惠券编号为:{0}", ppyunDischare.ppgrantserial);
                                }
                            }
                            else if (ppyunDischare.pptype == 6)
                            {

                                //入场时间晚于停车开始时间，出场时间不晚于某个时间可以全免
                                if (park_Parking_Out.Park_recordout.check_out_time <= ppyunDischare.endtime && park_Parking_Out.Park_recordin.check_in_time > ppyunDischare.starttime)
                                {
                                    park_Parking_Out.discount_amount = park_Parking_Out.receivable_amount;//减免费用=本应付-实际应付
                                    park_Parking_Out.receive_amount = 0;
                                    park_Parking_Out.PPyunGrantserial = ppyunDischare.ppgrantserial;
                                    park_Parking_Out.Park_recordout.remark = park_Parking_Out.Park_recordout.remark + string.Format("优惠来源：使用优惠券编号为:{0}", ppyunDischare.ppgrantserial);
                                }
                            }
                            else if (ppyunDischare.pptype == 7)
                            {
                                // Type 7 requires a ppchargerule of at least six characters and
                                // leaves the weekday test to IsNeedDisCoupon.
                                if (ppyunDischare.ppchargerule != null && ppyunDischare.ppchargerule.Length >= 6)
                                {
                                    if (IsNeedDisCoupon(park_Parking_Out.Park_recordin.check_in_time, park_Parking_Out.Park_recordout.check_out_time, ppyunDischare.ppchargerule))
                                    {
                                        park_Parking_Out.discount_amount = park_Parking_Out.receivable_amount;//减免费用=本应付-实际应付
                                        park_Parking_Out.receive_amount = 0;
                                        park_Parking_Out.PPyunGrantserial = ppyunDischare.ppgrantserial;
                                        park_Parking_Out.Park_recordout.remark = park_Parking_Out.Park_recordout.remark + string.Format("优惠来源：使用优惠券编号为:{0}", ppyunDischare.ppgrantserial);
                                    }
                                }
                            }
                        }

                        // The meter is written whether or not a coupon applied.
                        Env.bizRecordOut.UpdateRecordMeter(park_Parking_Out);
                    }

                }
            }
            #endregion
            // The linked-stay case, the new-stay case and lanes outside any area all end in
            // YunSaveRecordInfo.
            APIReply<ParkingDetail> apiReply = YunSaveRecordInfo(recordIn, cardInfo, deviceInfo);


            return apiReply;
        }
        //保存进场记录信息
        public APIReply<ParkingDetail> YunSaveRecordInfo(ElsaFen.Common.Entities.park_recordin recordIn, ElsaFen.Common.Entities.IssueManage cardInfo, ElsaFen.Common.Entities.park_channel deviceInfo)
        {
            // Saves the record, opens the gate or asks an operator, picks a greeting and drives
            // voice and screens for the cloud path. It always returns "1001" with EnterTime set to
            // the reply time and EnterGate set to the lane name, whether the gate opened
            // automatically or an operator prompt was raised.
            WriteException.PrintLog( "Yun Saving records Start:" + recordIn.car_number );
            bool result = false;
            recordIn.status = 1;//修正车辆未计费
            recordIn.id = 0;
            // The record is saved before the gate decision, with status 1 and id reset to 0, as
            // every save in this class does. A failed save is only logged; the method carries on
            // and still reports success.
            result = Env.bizRecord.Update(recordIn);
            if (!result)
            {
                WriteException.PrintLog(recordIn.card_number + " - save record failed!");
            }

          

            // The no-plate label is applied after the save, so it reaches the gate, callbacks and
            // screens but not the row already written here. cardInfo.ParkCarNO must exist.
            if (string.IsNullOrEmpty(recordIn.car_number) )
            {
                recordIn.car_number = "无牌车入场";
                cardInfo.ParkCarNO.car_number = "无牌车入场";
            }

            // AutoOpenGate lets OpenGateComfirm decide according to the witness setting. Any other
            // style raises VisitorOpenGate, then WitnessOpenGate when CarNOWitness is 2, and then
            // SoundVisitVoice, so an operator can act.
            if (GetOpenGateStyle(deviceInfo, cardInfo, recordIn.enumEventType) == enumOpenGateStyle.AutoOpenGate)//软件直接开闸
            {
                WriteException.PrintLog(  "Yun Software automatic opening:" + recordIn.car_number );
                OpenGateComfirm(recordIn, cardInfo, deviceInfo);
                RecordCallback(enumRecordCallbackEvent.CarAuthOK, recordIn, cardInfo, "");
            }
            else//提示人工手动开闸
            {
                RecordCallback(enumRecordCallbackEvent.VisitorOpenGate, recordIn, cardInfo, "");
                WriteException.PrintLog(  "Yun Show NormalMonthCar box:" + recordIn.car_number );
                if (EnvironmentInfo.CurrentSystemInfo.CarNOWitness == 2)
                {
                    RecordCallback(enumRecordCallbackEvent.WitnessOpenGate, recordIn, cardInfo, "");
                }
                RecordCallback(enumRecordCallbackEvent.SoundVisitVoice, recordIn, cardInfo, "");
            }


            WriteException.PrintLog(  "Yun Start announcing voice:" + recordIn.car_number );

            // The default greeting is WelcomeHere followed by the check-in time.
            string lessdate = crm.GetString("WelcomeHere", "");
            lessdate = lessdate + " " + recordIn.check_in_time.ToString("yyyy-MM-dd HH:mm:ss");
            if (cardInfo.park_car_type.enumtype == enumCardTypeType.Month)
            {
                // A month card shows remaining days instead when its event is neither
                // TempVisitCarIn nor MonthCarTemp and either AlarmDays is at least the days left
                // or the card is already past end_time. Days left compare end_time plus one day
                // with today. With AlarmDays 7 and end_time three days ahead, 4 days are left, so
                // the message reads 4 days.
                if (recordIn.enumEventType != enumEventTypeTC.TempVisitCarIn
                    && recordIn.enumEventType != enumEventTypeTC.MonthCarTemp
                    && ((EnvironmentInfo.CurrentSystemInfo.AlarmDays >= (int)(cardInfo.end_time.AddDays(1) - DateTime.Now.Date).TotalDays) || !(cardInfo.end_time.AddDays(1) > DateTime.Now.Date)))
                {
                    // The cast truncates fractional days, and a card past expiry gives a negative
                    // value, which is clamped to 0.
                    int lessday = (int)(cardInfo.end_time.AddDays(1) - DateTime.Now.Date).TotalDays;
                    if (lessday < 0) lessday = 0;
                    lessdate = crm.GetString("WelcomeAvailabeDate", "") + lessday + crm.GetString("Day", "");
                    WriteException.PrintLog( "Yun The display shows:" + recordIn.car_number + " " + lessdate );
                }
            }

            WriteException.PrintLog(  "The display shows:" + recordIn.car_number );
            //不是见证卡开闸
            if (!(EnvironmentInfo.CurrentSystemInfo.CarNOWitness == 2))
            {
                // In non-witness mode the screens here show the fixed no-plate text in the plate
                // field, not the record's plate; the witness branches below show
                // recordIn.car_number.
                ToolFillDriver.SoundIn(CurrentChannelLocalInfo.OpenGateDevice, cardInfo, recordIn, "");
                Thread.Sleep(200);
                if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
                {
                    ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice,
                    EnvironmentInfo.CurrentSystemInfo.CompanyName,
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    "无牌车入场", 
                    lessdate, 
                    false,
                    "");
                }
                else
                {
                    ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice,
                    "无牌车入场",
                    lessdate, 
                    false,
                    "");
                }

                if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null) 
                {
                    ToolFillDriver.SoundIn(CurrentChannelLocalInfo.FinIPC, cardInfo, recordIn, "");
                    if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                    {
                        ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC,
                        EnvironmentInfo.CurrentSystemInfo.CompanyName,
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                        "无牌车入场", 
                        lessdate, 
                        false,
                        "");
                    }
                    else
                    {
                        ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC,
                         "无牌车入场",
                         lessdate, 
                         false,
                         "");
                    }
                }
            }
            else if (EnvironmentInfo.CurrentSystemInfo.CarNOWitness == 2)
            {
                // CarNOWitness 2 with WitnessIn off announces every entry. With WitnessIn on, only
                // card types not marked for witness are announced: month cards when WitnessMonth
                // is off and temporary cards when WitnessTemp is off. Witnessed types get no voice
                // or screen here.
                if (!EnvironmentInfo.CurrentSystemInfo.WitnessIn)
                {
                    ToolFillDriver.SoundIn(CurrentChannelLocalInfo.OpenGateDevice, cardInfo, recordIn, "");
                    Thread.Sleep(200);
                    if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
                    {
                        ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice, 
                        EnvironmentInfo.CurrentSystemInfo.CompanyName, 
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                        recordIn.car_number, 
                        lessdate, 
                        false,
                        "");
                    }
                    else
                    {
                        ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice,
                        recordIn.car_number,
                        lessdate, 
                        false,
                        "");
                    }

                    if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null) 
                    {
                        ToolFillDriver.SoundIn(CurrentChannelLocalInfo.FinIPC, cardInfo, recordIn, "");
                        if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                        {
                            ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC, 
                            EnvironmentInfo.CurrentSystemInfo.CompanyName, 
                            DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), 
                            recordIn.car_number, 
                            lessdate, 
                            false,
                            "");
                        }
                        else
                        {
                            ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC,
                            recordIn.car_number,
                            lessdate, 
                            false,
                            "");
                        }
                    }
                }
                else
                {
                    if ((cardInfo.park_car_type.enumtype == enumCardTypeType.Month && !EnvironmentInfo.CurrentSystemInfo.WitnessMonth)
                        || (cardInfo.park_car_type.enumtype == enumCardTypeType.Temporary && !EnvironmentInfo.CurrentSystemInfo.WitnessTemp))
                    {
                        ToolFillDriver.SoundIn(CurrentChannelLocalInfo.OpenGateDevice, cardInfo, recordIn, "");
                        Thread.Sleep(200);
                        if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
                        {
                            ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice,
                            EnvironmentInfo.CurrentSystemInfo.CompanyName,
                            DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                            recordIn.car_number,
                            lessdate, 
                            false,
                            "");
                        }
                        else
                        {
                            ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice,
                            recordIn.car_number,
                            lessdate, 
                            false,
                            "");
                        }

                        if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null) 
                        {
                            ToolFillDriver.SoundIn(CurrentChannelLocalInfo.FinIPC, cardInfo, recordIn, "");
                            if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                            {
                                ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC,
                                EnvironmentInfo.CurrentSystemInfo.CompanyName,
                                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                                recordIn.car_number,
                                lessdate, 
                                false,
                                "");
                            }
                            else
                            {
                                ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC,
                                recordIn.car_number,
                                lessdate, 
                                false,
                                "");
                            }
                        }
                    }
                }

            }

           

            WriteException.PrintLog( "Yun Saving records end:" + recordIn.car_number );

  
            // Reply "1001" carries a fresh ParkingDetail whose EnterTime is the moment of reply,
            // not check_in_time.
            return APIReply<ParkingDetail>.newBuilder()
                .setResultCode("1001")
                .setPayload(new ParkingDetail() {
                    EnterTime = DateTime.Now,
                    EnterGate = deviceInfo.name
                }).Build();
        }



        #region 正常处理流程
        /// <summary>
        /// Shared local pipeline for camera, manual and threaded entries. An empty plate goes to
        /// processRecogniseFail. Otherwise the blacklist is checked, the picture processed and the
        /// card resolved, first by plate and then by colour. An unknown vehicle is refused, and a
        /// known or default card moves on to processRecogniseSuccess. rec is null when called from
        /// processSetThread.
        /// </summary>
        private void processRecord(park_recordin recordIn, park_channel DeviceInfo, Common.Model.RecogniseResultInfo rec = null)
        {
            // The test matches only string.Empty; a null plate skips this branch and continues to
            // the blacklist check.
            if (recordIn.car_number == string.Empty)
            {
                ElsaFen.Common.Model.ImageProcessInfo processImageInfo = processImage(recordIn.PICCarNO, recordIn.photo_path_in, null);
                recordIn.photo_path_in = processImageInfo.ImagePathJPG;
                // The empty-plate path uses the default card without colour and copies its type to
                // the record, then processRecogniseFail applies the full-lot, permission and limit
                // checks.
                IssueManage cardInfo = ToolCardInfo.getDefaultCardInfo(recordIn.car_number);
                recordIn.CarType = cardInfo.park_car_type;
                processRecogniseFail(recordIn, cardInfo, DeviceInfo);
                return;
            }

            WriteException.PrintLog(  "Judgment black and white list:" + recordIn.car_number);
            // CheckBlackSheet returning true ends the pipeline here, with no output from this
            // method.
            if (CheckBlackSheet(recordIn.car_number, recordIn.PICCarNO, recordIn.photo_path_in, recordIn.color, recordIn.enumEventType == enumEventTypeTC.RecognitionError))
            {
                return;
            }

            IssueManage cardInfoNew;

            // RecognitionError and FastCarIn come from processOpenByHand. Their picture is
            // processed without the recognition result and then watermarked with plate, operator,
            // time and lane.
            if (recordIn.enumEventType == enumEventTypeTC.RecognitionError || recordIn.enumEventType == enumEventTypeTC.FastCarIn)
            {
                ElsaFen.Common.Model.ImageProcessInfo processImageInfo = processImage(recordIn.PICCarNO, recordIn.photo_path_in, null);
                recordIn.photo_path_in = processImageInfo.ImagePathJPG;
                //抓拍图片加水印无需权限和有效期
                List<string> infos = new List<string>();
                infos.Add(recordIn.car_number);
                infos.Add(recordIn.UserAuth.username);
                infos.Add(recordIn.check_in_time.ToString("yyyy-MM-dd HH:mm:ss"));
                infos.Add(CurrentChannelLocalInfo.name);
                Capture(CurrentChannelLocalInfo.MianIPC, recordIn.photo_path_in, infos);
            }
            else
            {
                // Camera entries pass the recognition result to processImage and get no watermark.
                ImageProcessInfo processImageInfo = processImage(recordIn.PICCarNO, recordIn.photo_path_in, rec);
                recordIn.photo_path_in = processImageInfo.ImagePathJPG;
            }
            //2.查数据库

            WriteException.PrintLog(  "Get the database CarNO information:" + recordIn.car_number);
            // Same lookup as the cloud path, except that the fallback default card is chosen by
            // the recognised colour.
            cardInfoNew = ToolCardInfo.getCardInfo(recordIn.car_number);
            if (cardInfoNew.id > 0)
            {
                recordIn.car_number = cardInfoNew.ParkCarNO.car_number;
            }
            if (cardInfoNew.id == 0)//数据库无此卡
            {
                cardInfoNew = ToolCardInfo.getDefaultCardInfoByColor(recordIn.color, recordIn.car_number);
                if (cardInfoNew != null)
                {
                    cardInfoNew.ParkCarNO.car_number = recordIn.car_number;
                }
            }
            //4.未识别车牌
            if (cardInfoNew.id == 0)//数据库无此卡
            {
                // Refusal of an unknown vehicle. The voice speaks the plate, a 200 ms pause
                // precedes the screen command, the screens show TheCarNotAuthor, and a Warn
                // message and CarNotAuth callback follow. Nothing is saved.
                ToolFillDriver.soundCardPropertyInvalid(CurrentChannelLocalInfo.OpenGateDevice, recordIn.car_number, enumCardPropertyValid.Hulue, recordIn.imageTimeStamp);
                Thread.Sleep(200);
                if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
                {
                    ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice,
                    EnvironmentInfo.CurrentSystemInfo.CompanyName,
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    recordIn.car_number,
                    crm.GetString("TheCarNotAuthor", ""), 
                    false,
                    recordIn.imageTimeStamp);
                }
                else
                {
                    ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice,
                    recordIn.car_number,
                    crm.GetString("TheCarNotAuthor", ""), 
                    false,
                    recordIn.imageTimeStamp);
                }

                if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null) 
                {
                    ToolFillDriver.soundCardPropertyInvalid(CurrentChannelLocalInfo.FinIPC, recordIn.car_number, enumCardPropertyValid.Hulue, recordIn.imageTimeStamp);
                    if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                    {
                        ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC,
                        EnvironmentInfo.CurrentSystemInfo.CompanyName,
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                        recordIn.car_number,
                        crm.GetString("TheCarNotAuthor", ""), 
                        false,
                        recordIn.imageTimeStamp);
                    }
                    else
                    {
                        ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC,
                        recordIn.car_number,
                        crm.GetString("TheCarNotAuthor", ""), 
                        false,
                        recordIn.imageTimeStamp);
                    }
                }
                getMessageInfo(enumSystemMessageType.Warn, enumSystemEventType.Normal, recordIn.car_number + crm.GetString("MsgNOPermission", ""));
                RecordCallback(enumRecordCallbackEvent.CarNotAuth, null, null, recordIn.car_number + ":" + crm.GetString("MsgNOPermission", ""));
                return;
            }
            else
            {
                // A card type on the found or default card replaces the record's CarType;
                // CheckRecord later copies that CarType onto any synthetic exit.
                if (cardInfoNew.park_car_type != null)
                    recordIn.CarType = cardInfoNew.park_car_type;

                WriteException.PrintLog( "Get the database CarNO information end:" );
                // The card found or defaulted here is the one every later local stage uses.
                processRecogniseSuccess(recordIn, cardInfoNew, DeviceInfo);
                return;
            }

        }
        #endregion

        /// <summary>
        /// Whitelist-style entry for a given plate. The gate opens first. Any earlier stay in
        /// another area is then closed at zero charge, the record is saved as PersonOpenTempcar,
        /// and a greeting, an event-log entry and a CarAuthOK callback follow. No blacklist,
        /// permission, limit or full-lot check runs.
        /// </summary>
        public override void processWrite( string CarNO , string PICCarNO , string ImagePath, string color, bool IsOPenbyperson = false)
        {
            park_recordin recordIn = new park_recordin();
            recordIn.ipccar_number = PICCarNO;
            recordIn.color = color;
            recordIn.UserAuth = LoginManagement.loginUser.FirstOrDefault();
            recordIn.channel_in_id = CurrentChannelLocalInfo.id;
            recordIn.channel_state = CurrentChannelLocalInfo.state;
            recordIn.check_in_time = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
            recordIn.channel_in_Name = CurrentChannelLocalInfo.name;
            // Same serial scheme as the other record builders; the area block below may replace it
            // with an earlier stay's serial.
            recordIn.Parkingserial = System.DateTime.Now.ToString("yyyyMMddHHmmssfff") + RandomUtil.RandomNumeric(4);
            recordIn.car_number = CarNO;
            // A default card stands in for the vehicle and its employee name is replaced with the
            // VIPCar text, so the default card must already carry ParkCarNO and its employee.
            var cardInfo = ToolCardInfo.getDefaultCardInfo(recordIn.car_number);
            cardInfo.ParkCarNO.car_number = recordIn.car_number;
            cardInfo.ParkCarNO.employee.name = new EmployeeName("", crm.GetString("VIPCar", ""));
            ElsaFen.Common.Model.ImageProcessInfo processImageInfo = processImage(PICCarNO, ImagePath, null);
            recordIn.photo_path_in = processImageInfo.ImagePathJPG;
            // Only a person-triggered call adds the watermark; otherwise the processed picture is
            // kept as it is.
            if (IsOPenbyperson)
            {
                List<string> infos = new List<string>();
                infos.Add(recordIn.car_number);
                infos.Add(recordIn.UserAuth.username);
                infos.Add(recordIn.check_in_time.ToString("yyyy-MM-dd HH:mm:ss"));
                infos.Add(CurrentChannelLocalInfo.name);
                Capture(CurrentChannelLocalInfo.MianIPC, recordIn.photo_path_in, infos);
            }
            recordIn.status = 1;//修正车辆未计费
            recordIn.enumEventType = enumEventTypeTC.PersonOpenTempcar;
            recordIn.CarType = cardInfo.park_car_type;
            // The validity check may update the record, but its outcome is not used to stop entry
            // here.
            if (CurrentChannelLocalInfo.EntryName == enumDeviceEntryType.BigIn)
            {
                recordIn = ToolFillInRecord.CheckInOutValidBigIn(cardInfo, CurrentChannelLocalInfo, recordIn);
            }
            else
            {
                recordIn = ToolFillInRecord.CheckInOutValidSmallIn(cardInfo, CurrentChannelLocalInfo, recordIn);
            }
            recordIn.id = 0;
            // The gate is opened before any billing or saving, so the barrier is already up by the
            // time those steps run, even if they throw.
            ToolFillDriver.openGate(CurrentChannelLocalInfo.OpenGateDevice, "");
            #region 区域入场
            //大区计费区进场如果是不同车道需产生出场计费
            if (CurrentChannelLocalInfo.chareaid != null && CurrentChannelLocalInfo.chareaid.id > 0 && CurrentChannelLocalInfo.chareaid.arearoup != null && CurrentChannelLocalInfo.chareaid.arearoup.id > 0)
            {
                // Same area linking as in YunprocessTempCar, except that a stay closed in another
                // area is never charged here.
                string log = "";
                foreach (var channel in CurrentChannelLocalInfo.chareaid.listchannel)
                {
                    if (channel.EntryName == enumDeviceEntryType.BigIn)
                    {
                        log = log + channel.id + ",";
                    }
                }
                if (log.Length > 1)
                {
                    log = log.TrimEnd(',');
                }

                park_recordin Mypark_Recordin = ToolFillInRecord.AreaCheckInOutValidBigIn(cardInfo, CurrentChannelLocalInfo, recordIn, log);
                if (Mypark_Recordin != null && Mypark_Recordin.id > 0)
                {
                    if (CurrentChannelLocalInfo.chareaid.listchannel.FirstOrDefault(v => v.id == Mypark_Recordin.channel_in_id) != null)
                    {
                        recordIn.Parkingserial = Mypark_Recordin.Parkingserial;
                        recordIn.F_Verified = Mypark_Recordin.id;
                        recordIn.enumEventType = Mypark_Recordin.enumEventType;
                        recordIn.car_number_babk = Mypark_Recordin.car_number_babk;
                        recordIn.check_in_timebak = Mypark_Recordin.check_in_timebak;
                    }
                    else
                    {
                        recordIn.Parkingserial = Mypark_Recordin.Parkingserial;
                        recordIn.F_Verified = Mypark_Recordin.id;
                        park_parking_meter park_Parking_Out = new park_parking_meter();
                        park_Parking_Out.WorkStationIP = EnvironmentInfo.CurrentWorkStationName;
                        park_Parking_Out.OrderState = 1;
                        park_Parking_Out.payment_method = (int)payment_method.noneed;
                        park_Parking_Out.charge_time = recordIn.check_in_time;
                        park_Parking_Out.OutTradNo = recordIn.Parkingserial;

                        park_Parking_Out.Park_recordin = Mypark_Recordin;
                        park_Parking_Out.check_in_id = Mypark_Recordin.id;

                        park_Parking_Out.Park_recordout = new park_recordout();
                        park_Parking_Out.Park_recordout.enumEventType = enumEventTypeTC.TempVisitCarOut;
                        park_Parking_Out.Park_recordout.channel_out_id = recordIn.channel_in_id;
                        park_Parking_Out.Park_recordout.channel_Out_Name = recordIn.channel_in_Name;
                        park_Parking_Out.Park_recordout.channel_state = recordIn.channel_state;
                        park_Parking_Out.Park_recordout.car_number = Mypark_Recordin.car_number;
                        park_Parking_Out.Park_recordout.check_out_time = recordIn.check_in_time;
                        // The synthetic exit takes its CarType from the default card, not from the
                        // record.
                        park_Parking_Out.Park_recordout.CarType = cardInfo.park_car_type;
                        Env.bizRecordOut.UpdateRecordOut(park_Parking_Out.Park_recordout);
                        park_Parking_Out.check_out_id = park_Parking_Out.Park_recordout.id;

                        // The closed stay is billed at zero and marked NoNeedPerson, with no
                        // charge calculation and no coupon lookup.
                        park_Parking_Out.receivable_amount = 0;
                        park_Parking_Out.receive_amount = 0;
                        park_Parking_Out.relief_amount = 0;
                        park_Parking_Out.discount_amount = 0;

                        park_Parking_Out.enumChargingType = enumChargingType.NoNeedPerson;
                        Env.bizRecordOut.UpdateRecordMeter(park_Parking_Out);
                    }
                }
            }
            #endregion
            // The save comes after the area linking, so the record carries the inherited serial
            // and F_Verified.
            Env.bizRecord.Update(recordIn);
            string strlastdate = crm.GetString("WelcomeHere", "");
            // Greeting by EnvironmentInfo.Sight: MonthCar uses VIPCarIn and Visitor uses
            // WelcomeHome. TempCar, InPark and any other value keep WelcomeHere.
            switch (EnvironmentInfo.Sight)
            {
                case (int)enumSight.MonthCar:
                    strlastdate = crm.GetString("VIPCarIn", "");
                    break;
                case (int)enumSight.TempCar:
                    break;
                case (int)enumSight.Visitor:
                    strlastdate = crm.GetString("WelcomeHome", "");
                    break;
                case (int)enumSight.InPark:
                    break;
            }
            // Unlike SaveRecordInfo, the screens here are not gated by needshow and never append
            // the check-in time; they show the CarNO argument as given.
            ToolFillDriver.SoundIn(CurrentChannelLocalInfo.OpenGateDevice, cardInfo, recordIn, "");
            if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2  && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
            {
                ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice,
                    EnvironmentInfo.CurrentSystemInfo.CompanyName,
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    CarNO,
                    strlastdate, 
                    false,
                    ""); 
            }
            else
            {
                ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice,
                CarNO,
                strlastdate, 
                false,
                "");
            }
            // The event log records the plate and the current operator name under a fixed
            // whitelist category, whether or not a person triggered the call.
            EventLogBLL.CreateLog("白名单", "白名单", string.Format("白名单车辆入场自动开闸(车牌号码:{0}) 操作员:{1}", CarNO, LoginManagement.CurrentLoginUserName));
            if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null) 
            {
                ToolFillDriver.SoundIn(CurrentChannelLocalInfo.FinIPC, cardInfo, recordIn, "");
                if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                {
                    ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC,
                        EnvironmentInfo.CurrentSystemInfo.CompanyName,
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                        CarNO,
                        strlastdate, 
                        false,
                        ""); 
                }
                else
                {
                    ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC,
                    CarNO,
                    strlastdate, 
                    false,
                    "");
                }
            }
            // CarAuthOK is raised with the saved record and the default card after all lane
            // output.
            RecordCallback(enumRecordCallbackEvent.CarAuthOK, recordIn, cardInfo, "");

        }

        /// <summary>
        /// Cloud twin of processWrite, returning "1001" with the lane name and the reply time. It
        /// pauses 200 ms after the gate voice and 100 ms after the FinIPC voice, and uses the
        /// four-field layout only when DisplayScreenType is exactly 2.
        /// </summary>
        public APIReply<ParkingDetail> YunprocessWrite(string CarNO, string PICCarNO, string ImagePath, string color, bool IsOPenbyperson = false)
        {
            park_recordin recordIn = new park_recordin();
            recordIn.ipccar_number = PICCarNO;
            recordIn.color = color;
            recordIn.UserAuth = LoginManagement.loginUser.FirstOrDefault();
            recordIn.channel_in_id = CurrentChannelLocalInfo.id;
            recordIn.channel_state = CurrentChannelLocalInfo.state;
            recordIn.check_in_time = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
            recordIn.channel_in_Name = CurrentChannelLocalInfo.name;
            recordIn.Parkingserial = System.DateTime.Now.ToString("yyyyMMddHHmmssfff") + RandomUtil.RandomNumeric(4);
            recordIn.car_number = CarNO;
            var cardInfo = ToolCardInfo.getDefaultCardInfo(recordIn.car_number);
            cardInfo.ParkCarNO.car_number = recordIn.car_number;
            cardInfo.ParkCarNO.employee.name = new EmployeeName("", crm.GetString("VIPCar", ""));
            ElsaFen.Common.Model.ImageProcessInfo processImageInfo = processImage(PICCarNO, ImagePath, null);
            recordIn.photo_path_in = processImageInfo.ImagePathJPG;
            if (IsOPenbyperson)
            {
                List<string> infos = new List<string>();
                infos.Add(recordIn.car_number);
                infos.Add(recordIn.UserAuth.username);
                infos.Add(recordIn.check_in_time.ToString("yyyy-MM-dd HH:mm:ss"));
                infos.Add(CurrentChannelLocalInfo.name);
                Capture(CurrentChannelLocalInfo.MianIPC, recordIn.photo_path_in, infos);
            }
            recordIn.status = 1;//修正车辆未计费
            recordIn.enumEventType = enumEventTypeTC.PersonOpenTempcar;
            recordIn.CarType = cardInfo.park_car_type;
            if (CurrentChannelLocalInfo.EntryName == enumDeviceEntryType.BigIn)
            {
                recordIn = ToolFillInRecord.CheckInOutValidBigIn(cardInfo, CurrentChannelLocalInfo, recordIn);
            }
            else
            {
                recordIn = ToolFillInRecord.CheckInOutValidSmallIn(cardInfo, CurrentChannelLocalInfo, recordIn);
            }
            recordIn.id = 0;
            // As in processWrite, the gate opens before the area billing and the save.
            ToolFillDriver.openGate(CurrentChannelLocalInfo.OpenGateDevice, "");
            #region 区域入场
            //大区计费区进场如果是不同车道需产生出场计费
            if (CurrentChannelLocalInfo.chareaid != null && CurrentChannelLocalInfo.chareaid.id > 0 && CurrentChannelLocalInfo.chareaid.arearoup != null && CurrentChannelLocalInfo.chareaid.arearoup.id > 0)
            {
                string log = "";
                foreach (var channel in CurrentChannelLocalInfo.chareaid.listchannel)
                {
                    if (channel.EntryName == enumDeviceEntryType.BigIn)
                    {
                        log = log + channel.id + ",";
                    }
                }
                if (log.Length > 1)
                {
                    log = log.TrimEnd(',');
                }

                park_recordin Mypark_Recordin = ToolFillInRecord.AreaCheckInOutValidBigIn(cardInfo, CurrentChannelLocalInfo, recordIn, log);
                if (Mypark_Recordin != null && Mypark_Recordin.id > 0)
                {
                    if (CurrentChannelLocalInfo.chareaid.listchannel.FirstOrDefault(v => v.id == Mypark_Recordin.channel_in_id) != null)
                    {
                        recordIn.Parkingserial = Mypark_Recordin.Parkingserial;
                        recordIn.F_Verified = Mypark_Recordin.id;
                        recordIn.enumEventType = Mypark_Recordin.enumEventType;
                        recordIn.car_number_babk = Mypark_Recordin.car_number_babk;
                        recordIn.check_in_timebak = Mypark_Recordin.check_in_timebak;
                    }
                    else
                    {
                        recordIn.Parkingserial = Mypark_Recordin.Parkingserial;
                        recordIn.F_Verified = Mypark_Recordin.id;
                        park_parking_meter park_Parking_Out = new park_parking_meter();
                        park_Parking_Out.WorkStationIP = EnvironmentInfo.CurrentWorkStationName;
                        park_Parking_Out.OrderState = 1;
                        park_Parking_Out.payment_method = (int)payment_method.noneed;
                        park_Parking_Out.charge_time = recordIn.check_in_time;
                        park_Parking_Out.OutTradNo = recordIn.Parkingserial;

                        park_Parking_Out.Park_recordin = Mypark_Recordin;
                        park_Parking_Out.check_in_id = Mypark_Recordin.id;

                        park_Parking_Out.Park_recordout = new park_recordout();
                        park_Parking_Out.Park_recordout.enumEventType = enumEventTypeTC.TempVisitCarOut;
                        park_Parking_Out.Park_recordout.channel_out_id = recordIn.channel_in_id;
                        park_Parking_Out.Park_recordout.channel_Out_Name = recordIn.channel_in_Name;
                        park_Parking_Out.Park_recordout.channel_state = recordIn.channel_state;
                        park_Parking_Out.Park_recordout.car_number = Mypark_Recordin.car_number;
                        park_Parking_Out.Park_recordout.check_out_time = recordIn.check_in_time;
                        park_Parking_Out.Park_recordout.CarType = cardInfo.park_car_type;
                        Env.bizRecordOut.UpdateRecordOut(park_Parking_Out.Park_recordout);
                        park_Parking_Out.check_out_id = park_Parking_Out.Park_recordout.id;

                        park_Parking_Out.receivable_amount = 0;
                        park_Parking_Out.receive_amount = 0;
                        park_Parking_Out.relief_amount = 0;
                        park_Parking_Out.discount_amount = 0;

                        park_Parking_Out.enumChargingType = enumChargingType.NoNeedPerson;
                        Env.bizRecordOut.UpdateRecordMeter(park_Parking_Out);
                    }
                }
            }
            #endregion
            // Saved after the area linking, like processWrite.
            Env.bizRecord.Update(recordIn);
            string strlastdate = crm.GetString("WelcomeHere", "");
            switch (EnvironmentInfo.Sight)
            {
                case (int)enumSight.MonthCar:
                    strlastdate = crm.GetString("VIPCarIn", "");
                    break;
                case (int)enumSight.TempCar:
                    break;
                case (int)enumSight.Visitor:
                    strlastdate = crm.GetString("WelcomeHome", ""); 
                    break;
                case (int)enumSight.InPark:
                    break;
            }
            ToolFillDriver.SoundIn(CurrentChannelLocalInfo.OpenGateDevice, cardInfo, recordIn, "");
            Thread.Sleep(200);
            // Here only the value 2 selects ScreenShowFour; values 3 and above, which other
            // methods treat as four-field, get the two-field layout.
            if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType == 2) 
            {
                ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice,
                    EnvironmentInfo.CurrentSystemInfo.CompanyName,
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                        CarNO,
                        strlastdate, 
                        false,
                        ""); 
            }
            else
            {
                ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice,
                CarNO,
                strlastdate, 
                false,
                "");
            }
            
            EventLogBLL.CreateLog("白名单", "白名单", string.Format("白名单车辆入场自动开闸(车牌号码:{0}) 操作员:{1}", CarNO, LoginManagement.CurrentLoginUserName));
            if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null) {
                ToolFillDriver.SoundIn(CurrentChannelLocalInfo.FinIPC, cardInfo, recordIn, "");
                Thread.Sleep(100);
                if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType == 2) 
                {
                    ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC,
                    EnvironmentInfo.CurrentSystemInfo.CompanyName,
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    CarNO,
                    strlastdate, 
                    false,
                    ""); 
                }
                else
                {
                    ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC,
                    CarNO,
                    strlastdate, 
                    false,
                    "");
                }
            }
           

            RecordCallback(enumRecordCallbackEvent.CarAuthOK, recordIn, cardInfo, "");
            // The reply payload takes the lane name from CurrentChannelLocalInfo and the current
            // time.
            var yunp = new ParkingDetail();
            yunp.EnterTime = DateTime.Now;
            yunp.EnterGate = CurrentChannelLocalInfo.name;
             return APIReply<ParkingDetail>.newBuilder().setResultCode("1001").setPayload(yunp).Build();
        }
        //人工放行
        protected override void processOpenByHand(Common.Model.RecogniseResultInfo rec)
        {
            //需提示人工放行原因
            var defaultDevice = getDefaultDevice();
            // Without a default device nothing is recorded; a CarNotAuth callback carries the
            // MsgDeviceNOInit text along with the recognition result.
            if (defaultDevice == null)
            {
                RecordCallback(enumRecordCallbackEvent.CarNotAuth, rec, null, crm.GetString("MsgDeviceNOInit", ""));
            }
            else
            {
                ElsaFen.Common.Entities.park_recordin recordIn = new ElsaFen.Common.Entities.park_recordin();
                recordIn.UserAuth = LoginManagement.loginUser.FirstOrDefault();
                recordIn.channel_in_id = CurrentChannelLocalInfo.id;
                recordIn.channel_state = CurrentChannelLocalInfo.state;
                recordIn.channel_in_Name = CurrentChannelLocalInfo.name;
                recordIn.check_in_time = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
                recordIn.car_number = rec.CarNo;
                // PICCarNO takes the same typed plate as car_number rather than a camera plate.
                recordIn.PICCarNO = rec.CarNo;
                recordIn.Parkingserial = System.DateTime.Now.ToString("yyyyMMddHHmmssfff") + RandomUtil.RandomNumeric(4);
                // The release reason in rec.Message becomes the record's remark.
                recordIn.remark = rec.Message;
                // A manual release is tagged RecognitionError, or FastCarIn when rec.IsFastAccess
                // is set. processRecogniseSuccess lets FastCarIn through at once without further
                // checks, but only after processRecord has found or defaulted a card.
                recordIn.enumEventType = enumEventTypeTC.RecognitionError;
                if (rec.IsFastAccess)
                    recordIn.enumEventType =  enumEventTypeTC.FastCarIn;
                recordIn.ParkID = CurrentParkID;
                // A fresh capture from the main camera replaces the picture path in rec before the
                // plate is shown on the default device.
                rec.CapturePictureSavePath = Capture(CurrentChannelLocalInfo.MianIPC);
                //只需签发车道的图片路径
                recordIn.photo_path_in = rec.CapturePictureSavePath;
                //显示车牌
                this.ShowCarNO(defaultDevice.avoption, rec);
                // The blacklist check in processRecord still applies to a manual release.
                processRecord(recordIn, CurrentChannelLocalInfo, rec);
             }
        }

        //人工放行
        protected override void processOpenByPPYun(Common.Model.RecogniseResultInfo rec)
        {
            //需提示人工放行原因
            var defaultDevice = getDefaultDevice();
            // Same as processOpenByHand, but tagged YunManualPermission and without the
            // fast-access option. Because that tag is neither RecognitionError nor FastCarIn,
            // processRecord processes the picture with rec and adds no watermark.
            if (defaultDevice == null)
            {
                RecordCallback(enumRecordCallbackEvent.CarNotAuth, rec, null, crm.GetString("MsgDeviceNOInit", ""));
            }
            else
            {
                ElsaFen.Common.Entities.park_recordin recordIn = new ElsaFen.Common.Entities.park_recordin();
                recordIn.UserAuth = LoginManagement.loginUser.FirstOrDefault();
                recordIn.channel_in_id = CurrentChannelLocalInfo.id;
                recordIn.channel_state = CurrentChannelLocalInfo.state;
                recordIn.channel_in_Name = CurrentChannelLocalInfo.name;
                recordIn.check_in_time = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
                recordIn.car_number = rec.CarNo;
                recordIn.PICCarNO = rec.CarNo;
                recordIn.Parkingserial = System.DateTime.Now.ToString("yyyyMMddHHmmssfff") + RandomUtil.RandomNumeric(4);
                recordIn.remark = rec.Message;
                recordIn.enumEventType = enumEventTypeTC.YunManualPermission;
                recordIn.ParkID = CurrentParkID;
                rec.CapturePictureSavePath = Capture(CurrentChannelLocalInfo.MianIPC);
                //只需签发车道的图片路径
                recordIn.photo_path_in = rec.CapturePictureSavePath;
                //显示车牌
                this.ShowCarNO(defaultDevice.avoption, rec);
                processRecord(recordIn, CurrentChannelLocalInfo, rec);
            }
        }
        #region 连接多线程
        /// <summary>
        /// Callback from worker threads. Types 1 and 2 release the two wait handles, and type 3
        /// runs processRecord for a record issued elsewhere, with no recognition result. Any other
        /// type does nothing, and cardInfo is not used.
        /// </summary>
        public override void processSetThread(object record, int type, IssueManage cardInfo)
        {
            switch (type)
            {
                case 1:
                    m_WaitEvent.Set();//发送成功
                    break;
                case 2:
                    //发送完成
                    m_WaitEventQuery.Set();//发送成功
                    break;
                case 3:
                    //通知签发-签发成功
                    processRecord((park_recordin)record, CurrentChannelLocalInfo);
                    break;
            }
        }


        #endregion
        /// <summary>
        /// Local checks for a vehicle with a card. FastCarIn opens and saves at once. Otherwise,
        /// after the lane validity check, it runs the permission check, with the option of turning
        /// an unauthorised month card into a temporary one, then CheckLimi and card status. A
        /// vehicle passing all three gets its province result and goes to processMonthCar or
        /// processTempCar by card type. Failures produce voice, screens and messages but no saved
        /// record.
        /// </summary>
        public void processRecogniseSuccess(park_recordin recordIn, IssueManage cardInfo, park_channel deviceInfo)
        {
            if (recordIn.enumEventType == enumEventTypeTC.FastCarIn)
            {
                recordIn.id = 0;
                // status is 0 here, while every other save in this class writes 1; the remark
                // marks the record as a fast manual release.
                recordIn.status = 0;//修正车辆未计费
                recordIn.remark = "人工放行快速开闸";
                // Gate first, then the save, then an event log whose plate field holds the fixed
                // manual-release text rather than the plate.
                ToolFillDriver.openGate(CurrentChannelLocalInfo.OpenGateDevice, "");
                Env.bizRecord.Update(recordIn);
                EventLogBLL.CreateLog("人工放行快速开闸", "人工放行快速开闸", string.Format("人工放行快速开闸(车牌号码:{0}) 操作员:{1}", "人工放行", LoginManagement.CurrentLoginUserName));
                RecordCallback(enumRecordCallbackEvent.CarAuthOK, recordIn, cardInfo, "");
            } 
            else
            {
                if (CurrentChannelLocalInfo.EntryName == enumDeviceEntryType.BigIn)
                {
                    WriteException.PrintLog("CheckInOutValidBigIn:s" + recordIn.car_number + recordIn.ipccar_number);
                    // The validity check is skipped for a null plate or for one equal to the
                    // no-plate text. On big-in lanes its result is not examined.
                    if (recordIn.car_number != null && recordIn.car_number != "无牌车")
                    {
                        recordIn = ToolFillInRecord.CheckInOutValidBigIn(cardInfo, deviceInfo, recordIn);
                    }
                    WriteException.PrintLog("CheckInOutValidBigIn:e" + recordIn.car_number + recordIn.ipccar_number);
                }
                else
                {
                    // Small-in lanes refuse on any InOutValid other than Yes. For HasInPark and
                    // NotInPark the screens are written before the voice, and the method returns
                    // with nothing saved and no callback.
                    recordIn = ToolFillInRecord.CheckInOutValidSmallIn(cardInfo, deviceInfo, recordIn);
                    if (cardInfo.InOutValid != enumCardInOutValid.Yes)
                    {
                        if (cardInfo.InOutValid == enumCardInOutValid.HasInPark)
                        {
                            getMessageInfo(enumSystemMessageType.Warn, enumSystemEventType.Normal, recordIn.car_number + crm.GetString("ParkingHadTheCar", "")); //HasInPark:"车辆已在场内"
                            if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
                            {
                                ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice,
                                    EnvironmentInfo.CurrentSystemInfo.CompanyName,
                                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                                    recordIn.car_number,
                                    crm.GetString("ParkingHadTheCar", ""), 
                                    false,
                                    recordIn.imageTimeStamp);
                            }
                            else
                            {
                                ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice,
                                           recordIn.car_number,
                                           crm.GetString("ParkingHadTheCar", ""),
                                           false,
                                           recordIn.imageTimeStamp);
                            }

                            ToolFillDriver.soundCardInOutInvalid(CurrentChannelLocalInfo.OpenGateDevice, recordIn.car_number, enumCardInOutValid.HasInPark, recordIn.imageTimeStamp);   //语音出入场无效
                            if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                            {                               
                                if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                                {
                                    ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC,
                                        EnvironmentInfo.CurrentSystemInfo.CompanyName,
                                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                                        recordIn.car_number,
                                        crm.GetString("ParkingHadTheCar", ""), 
                                        false,
                                        recordIn.imageTimeStamp);
                                }
                                else
                                {
                                    ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC,
                                    recordIn.car_number,
                                    crm.GetString("ParkingHadTheCar", ""),
                                    false,
                                    recordIn.imageTimeStamp);
                                }
                                ToolFillDriver.soundCardInOutInvalid(CurrentChannelLocalInfo.FinIPC, recordIn.car_number, enumCardInOutValid.HasInPark, recordIn.imageTimeStamp);   //语音出入场无效
                            }
                        }
                        else if (cardInfo.InOutValid == enumCardInOutValid.NotInPark)// NotInPark:"车辆不在场内"
                        {
                            getMessageInfo(enumSystemMessageType.Warn, enumSystemEventType.Normal, recordIn.car_number + crm.GetString("HugParkingNotHadCar", ""));
                            if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
                            {
                                ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice,
                                    EnvironmentInfo.CurrentSystemInfo.CompanyName,
                                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                                    recordIn.car_number,
                                    crm.GetString("HugParkingNotHadCar", ""), 
                                    false,
                                    recordIn.imageTimeStamp);
                            }
                            else 
                            {
                                ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice,
                                        recordIn.car_number,
                                        crm.GetString("HugParkingNotHadCar", ""),
                                        false,
                                        recordIn.imageTimeStamp);
                            }

                            ToolFillDriver.soundCardInOutInvalid(CurrentChannelLocalInfo.OpenGateDevice, recordIn.car_number, enumCardInOutValid.NotInPark, recordIn.imageTimeStamp); //语音出入场无效
                            if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                            {                             
                                if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                                {
                                    ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC,
                                    EnvironmentInfo.CurrentSystemInfo.CompanyName,
                                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                                    recordIn.car_number,
                                    crm.GetString("HugParkingNotHadCar", ""), 
                                    false,
                                    recordIn.imageTimeStamp);
                                }
                                else
                                {
                                    ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC,
                                    recordIn.car_number,
                                    crm.GetString("HugParkingNotHadCar", ""),
                                    false,
                                    recordIn.imageTimeStamp);
                                }

                                ToolFillDriver.soundCardInOutInvalid(CurrentChannelLocalInfo.FinIPC, recordIn.car_number, enumCardInOutValid.NotInPark, recordIn.imageTimeStamp);   //语音出入场无效
                            }
                        }
                        return;
                    }
                }
                //3.识别成功
                WriteException.PrintLog( "Recognise Success:" + recordIn.car_number);
                //是否有权限
                bool bPermission = true;

                bPermission = ToolCardInfo.CheckPermissionOK(cardInfo, deviceInfo);
                // A card whose type field is 1, denied at this lane, with montotem set to 1, is
                // retagged MonthCarAreaRefuse. The default temporary card for this plate, looked
                // up with no colour, must then be permitted. If it is, execution continues to
                // CheckLimi, and processMonthCar later turns the entry into a temporary one.
                if (cardInfo.park_car_type.type == 1 && !bPermission && EnvironmentInfo.CurrentSystemInfo.montotem == 1)//固定车转临时车
                {
                    recordIn.enumEventType = enumEventTypeTC.MonthCarAreaRefuse;
                    recordIn.remark = "固定车进入未授权区域转临时车";
                    IssueManage cardInfoTemp = ToolCardInfo.getDefaultCardInfoByColor("",recordIn.car_number);
                    if (!ToolCardInfo.CheckPermissionOK(cardInfoTemp, deviceInfo))
                    {
                        // This refusal applies when even the temporary card is not permitted. Its
                        // message adds the conversion note, while the lane output matches an
                        // ordinary permission refusal.
                        getMessageInfo(enumSystemMessageType.Warn, enumSystemEventType.Normal, recordIn.car_number + crm.GetString("MsgNOPermission", "") + "固定车进入未授权区域转临时车");//无权限
                        ToolFillDriver.soundCardPropertyInvalid(CurrentChannelLocalInfo.OpenGateDevice, recordIn.car_number, enumCardPropertyValid.Hulue, recordIn.imageTimeStamp);
                        if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
                        {
                            ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice,
                            EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), 
                            recordIn.car_number,
                            crm.GetString("TheCarNotAuthor", ""), 
                            false,
                            recordIn.imageTimeStamp);
                        }
                        else
                        {
                            ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice,
                            recordIn.car_number,
                            crm.GetString("TheCarNotAuthor", ""), 
                            false,
                            recordIn.imageTimeStamp);
                        }

                        if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                        {
                            ToolFillDriver.soundCardPropertyInvalid(CurrentChannelLocalInfo.FinIPC, recordIn.car_number, enumCardPropertyValid.Hulue, recordIn.imageTimeStamp);
                            if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                            {
                                ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC,
                                EnvironmentInfo.CurrentSystemInfo.CompanyName,
                                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                                recordIn.car_number,
                                crm.GetString("TheCarNotAuthor", ""), 
                                false,
                                recordIn.imageTimeStamp);
                            }
                            else
                            {
                                ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC,
                                recordIn.car_number,
                                crm.GetString("TheCarNotAuthor", ""), 
                                false,
                                recordIn.imageTimeStamp);
                            }
                        }
                        RecordCallback(enumRecordCallbackEvent.CarNotAuth, null, null, recordIn.car_number + ":" + crm.GetString("MsgNOPermission", ""));
                        return;
                    }
                }
                else if (!ToolCardInfo.CheckPermissionOK(cardInfo, deviceInfo))
                {
                    // Any other denied card ends here: Warn message, voice and screens, and a
                    // CarNotAuth callback with no record.
                    getMessageInfo(enumSystemMessageType.Warn, enumSystemEventType.Normal, recordIn.car_number + crm.GetString("MsgNOPermission", ""));//无权限
                    ToolFillDriver.soundCardPropertyInvalid(CurrentChannelLocalInfo.OpenGateDevice, recordIn.car_number, enumCardPropertyValid.Hulue, recordIn.imageTimeStamp);
                    if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
                    {
                        ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice,
                        EnvironmentInfo.CurrentSystemInfo.CompanyName,
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                        recordIn.car_number, 
                        crm.GetString("TheCarNotAuthor", ""), 
                        false,
                        recordIn.imageTimeStamp);
                    }
                    else
                    {
                        ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice,
                        recordIn.car_number,
                        crm.GetString("TheCarNotAuthor", ""), 
                        false,
                        recordIn.imageTimeStamp);
                    }

                    if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                    {
                        ToolFillDriver.soundCardPropertyInvalid(CurrentChannelLocalInfo.FinIPC, recordIn.car_number, enumCardPropertyValid.Hulue, recordIn.imageTimeStamp);
                        if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                        {
                            ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC,
                            EnvironmentInfo.CurrentSystemInfo.CompanyName,
                            DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                            recordIn.car_number, 
                            crm.GetString("TheCarNotAuthor", ""), 
                            false,
                            recordIn.imageTimeStamp);
                        }
                        else
                        {
                            ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC,
                            recordIn.car_number,
                            crm.GetString("TheCarNotAuthor", ""), 
                            false,
                            recordIn.imageTimeStamp);
                        }
                    }
                    RecordCallback(enumRecordCallbackEvent.CarNotAuth, null, null, recordIn.car_number + ":" + crm.GetString("MsgNOPermission", ""));
                    return;
                }

                // CheckLimi returning false ends the chain: none of the later branches run and
                // nothing is saved.
                if (!CheckLimi(cardInfo, recordIn))//限行
                {
                    // An empty plate is replaced by the no-plate text so the messages below have
                    // something to show; the record is not saved afterwards.
                    if (string.IsNullOrEmpty(recordIn.car_number))
                        recordIn.car_number = "无牌车入场";

                    getMessageInfo(enumSystemMessageType.Warn, enumSystemEventType.Normal, recordIn.car_number + "车辆限行，未到通行时段");
                    ToolFillDriver.soundCardPropertyInvalid(CurrentChannelLocalInfo.OpenGateDevice, recordIn.car_number, enumCardPropertyValid.Hulue, recordIn.imageTimeStamp);
                    if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
                    {
                        ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice,
                        EnvironmentInfo.CurrentSystemInfo.CompanyName,
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), 
                        recordIn.car_number,
                        "车辆限行，未到通行时段", 
                        false,
                        recordIn.imageTimeStamp);
                    }
                    else
                    {
                        ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice,
                        recordIn.car_number,
                        "车辆限行，未到通行时段", 
                        false,
                        recordIn.imageTimeStamp);
                    }

                    if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                    {
                        ToolFillDriver.soundCardPropertyInvalid(CurrentChannelLocalInfo.FinIPC, recordIn.car_number, enumCardPropertyValid.Hulue, recordIn.imageTimeStamp);
                        if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                        {
                            ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC,
                            EnvironmentInfo.CurrentSystemInfo.CompanyName,
                            DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                            recordIn.car_number,
                            "车辆限行，未到通行时段", 
                            false,
                            recordIn.imageTimeStamp);
                        }
                        else
                        {
                            ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC,
                            recordIn.car_number,
                            "车辆限行，未到通行时段", 
                            false,
                            recordIn.imageTimeStamp);
                        }
                    }
                    RecordCallback(enumRecordCallbackEvent.CarNotAuth, null, null, recordIn.car_number + ":车辆限行，未到通行时段");
                }
                else if (!ToolCardInfo.CheckCardStatusOK(cardInfo, deviceInfo))
                {
                    //语音提示
                    ToolFillDriver.soundCardPropertyInvalid(CurrentChannelLocalInfo.OpenGateDevice, recordIn.car_number, enumCardPropertyValid.Hulue, recordIn.imageTimeStamp);
                    // Card-status refusal mirrors the cloud one: WriteOffInSystem on the screens,
                    // MsgCarNOIsQuit in the Warn message, and no callback.
                    if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
                    {
                        ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice,
                                EnvironmentInfo.CurrentSystemInfo.CompanyName,
                                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                                recordIn.car_number,
                                crm.GetString("WriteOffInSystem", ""), 
                                false,
                                recordIn.imageTimeStamp);
                    }
                    else
                    {
                        ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice,
                                recordIn.car_number,
                                crm.GetString("WriteOffInSystem", ""), 
                                false,
                                recordIn.imageTimeStamp);
                    }

                    if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null) 
                    {
                        ToolFillDriver.soundCardPropertyInvalid(CurrentChannelLocalInfo.FinIPC, recordIn.car_number, enumCardPropertyValid.Hulue, recordIn.imageTimeStamp);
                        if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                        {
                            ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC,
                                EnvironmentInfo.CurrentSystemInfo.CompanyName,
                                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                                recordIn.car_number,
                                crm.GetString("WriteOffInSystem", ""), 
                                false,
                                recordIn.imageTimeStamp);
                        }
                        else
                        {
                            ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC,
                            recordIn.car_number,
                            crm.GetString("WriteOffInSystem", ""), 
                            false,
                            recordIn.imageTimeStamp);
                        }
                    }
                    getMessageInfo(enumSystemMessageType.Warn, enumSystemEventType.Normal, recordIn.car_number + crm.GetString("MsgCarNOIsQuit", ""));
                }
                else
                {
                    // LimiByPrivence stores true unless the plate's first character is in the
                    // restricted list. SaveRecordInfo opens the gate automatically only when the
                    // stored value is true.
                    recordIn.IsLimit = LimiByPrivence(recordIn, deviceInfo);
                    //4.是授权车或月租转临时车
                    if (recordIn.event_type == 0)
                        recordIn.enumEventType = enumEventTypeTC.normalCarway;
                    //固收费
                    if (cardInfo.park_car_type.enumtype == enumCardTypeType.Month)
                    {
                        WriteException.PrintLog("The fixed car process:" + recordIn.car_number);
                        // The month branch is chosen by enumtype, while the month-to-temporary
                        // test above uses the type field.
                        processMonthCar(recordIn, cardInfo, deviceInfo);
                    }
                    //计时收费
                    else
                    {
                        WriteException.PrintLog("The tempcar process:" + recordIn.car_number);
                        // Every non-month card, including default temporary cards, goes through
                        // processTempCar.
                        processTempCar(recordIn, cardInfo, deviceInfo);
                    }
                }

            }
        }

        /// <summary>
        /// Failure path for records with no usable plate, reached from processRecord's empty-plate
        /// branch. It watermarks recognition-error pictures and applies both full-lot gates,
        /// permission and CheckLimi; a vehicle that passes is saved through SaveRecordInfo.
        /// Messages use LastCarNo.
        /// </summary>
        public void processRecogniseFail(park_recordin recordIn, IssueManage cardInfo, park_channel deviceInfo)
        {
            string LastCarNo = recordIn.car_number;
            // A plate that is empty, contains 无 (which also covers 无牌车) or contains lowercase
            // "yun" is shown as the fixed no-plate text; for example "yun01" displays as that
            // text.
            if (string.IsNullOrEmpty(recordIn.car_number) || recordIn.car_number.Contains("无牌车") || recordIn.car_number.Contains("无") || recordIn.car_number.Contains("yun"))
                LastCarNo = "无牌车入场";
           // Only RecognitionError pictures are processed again and watermarked; processRecord has
           // already processed the picture once on the way here.
           if( recordIn.enumEventType == enumEventTypeTC.RecognitionError)
            {
                ElsaFen.Common.Model.ImageProcessInfo processImageInfo = processImage(recordIn.PICCarNO,recordIn.photo_path_in, null);
                recordIn.photo_path_in = processImageInfo.ImagePathJPG;                //抓拍图片加水印无需权限和有效期
                List<string> infos = new List<string>();
                infos.Add(recordIn.car_number);
                infos.Add(recordIn.UserAuth.username);
                infos.Add(recordIn.check_in_time.ToString("yyyy-MM-dd HH:mm:ss"));
                infos.Add(CurrentChannelLocalInfo.name);
                Capture(CurrentChannelLocalInfo.MianIPC, recordIn.photo_path_in, infos);
            }

            //场满放行
            if (CurrentChannelFullflag)
            {
                // Same two full-lot gates as processTempCar. deviceInfo and
                // CurrentChannelLocalInfo are the same lane when reached from processRecord, so
                // voice and screens go to one device pair. Refusals raise a Warn message and stop
                // without a callback.
                if (!CheckParkFullCanInByCarType(cardInfo.park_car_type.id))
                {
                    ToolFillDriver.soundCardInOutInvalid(deviceInfo.OpenGateDevice, LastCarNo, enumCardInOutValid.NoOutForThisChargeBigCartNotIn, "");
                    if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
                    {
                        ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice,
                        EnvironmentInfo.CurrentSystemInfo.CompanyName,
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                        LastCarNo, 
                        crm.GetString("FullParkingSpaces", ""), 
                        false,
                        "");
                    }
                    else
                    {
                        ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice,
                        LastCarNo,
                        crm.GetString("FullParkingSpaces", ""), 
                        false,
                        "");
                    }

                    if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null) 
                    {
                        ToolFillDriver.soundCardInOutInvalid(deviceInfo.FinIPC, LastCarNo, enumCardInOutValid.NoOutForThisChargeBigCartNotIn, "");
                        if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                        {
                            ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC,
                            EnvironmentInfo.CurrentSystemInfo.CompanyName,
                            DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                            LastCarNo, 
                            crm.GetString("FullParkingSpaces", ""), 
                            false,
                            "");
                        }
                        else
                        {
                            ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC,
                            LastCarNo,
                            crm.GetString("FullParkingSpaces", ""), 
                            false,
                            "");
                        }
                    }
                    getMessageInfo(enumSystemMessageType.Warn, enumSystemEventType.Normal, LastCarNo + crm.GetString("MsgParkFull", ""));
                    return;
                }
            }
            //满场放行
            if (CheckFullType(cardInfo.park_car_type))
            {
                if (!CheckParkFullCanInByCarType(cardInfo.park_car_type.id))
                {
                    ToolFillDriver.soundCardInOutInvalid(deviceInfo.OpenGateDevice, LastCarNo, enumCardInOutValid.NoOutForThisChargeBigCartNotIn, "");
                    if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
                    {
                        // In the per-type gate, four-field screens put the type name before the
                        // message, while two-field screens append it to LastCarNo.
                        ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice,
                        EnvironmentInfo.CurrentSystemInfo.CompanyName,
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                        LastCarNo,
                        cardInfo.park_car_type.name + crm.GetString("FullParkingSpaces", ""), 
                        false,
                        "");
                    }
                    else
                    {
                        ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice,
                        LastCarNo + cardInfo.park_car_type.name,
                        crm.GetString("FullParkingSpaces", ""), 
                        false,
                        "");
                    }

                    if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                    {
                        ToolFillDriver.soundCardInOutInvalid(deviceInfo.FinIPC, LastCarNo, enumCardInOutValid.NoOutForThisChargeBigCartNotIn, "");
                        if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                        {
                            ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC,
                            EnvironmentInfo.CurrentSystemInfo.CompanyName,
                            DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                            LastCarNo + cardInfo.park_car_type.name,
                            crm.GetString("FullParkingSpaces", ""), 
                            false,
                            "");
                        }
                        else
                        {
                            ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC,
                            LastCarNo + cardInfo.park_car_type.name,
                            crm.GetString("FullParkingSpaces", ""), 
                            false,
                            "");
                        }
                    }
                    getMessageInfo(enumSystemMessageType.Warn, enumSystemEventType.Normal, LastCarNo + crm.GetString("MsgParkFull", ""));
                    return;
                }
            }


            // Permission refusal on this path writes the gate screen first, then the voice, then
            // the message and callback; FinIPC gets no output.
            if (!ToolCardInfo.CheckPermissionOK(cardInfo, deviceInfo))//无权限
            {
                if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
                {
                    ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice,
                    EnvironmentInfo.CurrentSystemInfo.CompanyName,
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    LastCarNo,
                    crm.GetString("TheCarNotAuthor", ""), 
                    false,
                    recordIn.imageTimeStamp);
                }
                else
                {
                    ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice,
                    LastCarNo,
                    crm.GetString("TheCarNotAuthor", ""), 
                    false,
                    recordIn.imageTimeStamp);
                }

                ToolFillDriver.soundCardPropertyInvalid(deviceInfo.OpenGateDevice, LastCarNo, enumCardPropertyValid.Hulue, "");
                getMessageInfo(enumSystemMessageType.Warn, enumSystemEventType.Normal, LastCarNo + crm.GetString("MsgNOPermission", ""));
                RecordCallback(enumRecordCallbackEvent.CarNotAuth, null, null, LastCarNo + ":" + crm.GetString("MsgNOPermission", ""));
            }
            else if (!CheckLimi(cardInfo, recordIn))//限行
            {
                // Limit refusal: the message and the voice use the raw plate, which may be empty,
                // while the screens use LastCarNo.
                getMessageInfo(enumSystemMessageType.Warn, enumSystemEventType.Normal, recordIn.car_number + "车辆限行，未到通行时段");
                ToolFillDriver.soundCardPropertyInvalid(CurrentChannelLocalInfo.OpenGateDevice, recordIn.car_number, enumCardPropertyValid.Hulue, recordIn.imageTimeStamp);
                if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
                {
                    ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice,
                    EnvironmentInfo.CurrentSystemInfo.CompanyName,
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    LastCarNo,
                    "车辆限行，未到通行时段", 
                    false,
                    recordIn.imageTimeStamp);
                }
                else
                {
                    ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice,
                    LastCarNo,
                    "车辆限行，未到通行时段", 
                    false,
                    recordIn.imageTimeStamp);
                }

                if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null) 
                {
                    ToolFillDriver.soundCardPropertyInvalid(CurrentChannelLocalInfo.FinIPC, recordIn.car_number, enumCardPropertyValid.Hulue, recordIn.imageTimeStamp);
                    if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                    {
                        ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC,
                        EnvironmentInfo.CurrentSystemInfo.CompanyName,
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), LastCarNo, 
                        "车辆限行，未到通行时段", false,
                        recordIn.imageTimeStamp);
                    }
                    else
                    {
                        ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC,
                        LastCarNo,
                        "车辆限行，未到通行时段", 
                        false,
                        recordIn.imageTimeStamp);
                    }
                }
                RecordCallback(enumRecordCallbackEvent.CarNotAuth, null, null, LastCarNo + ":车辆限行，未到通行时段");
            }

            else 
                SaveRecordInfo(recordIn, cardInfo, deviceInfo);
        }

        //月租车处理
        public void processMonthCar(park_recordin recordIn, IssueManage cardInfo, park_channel deviceInfo)
        {
            // checkCardInfoOvertime returns the card whose PropertyValid the expiry branch reads
            // below.
            cardInfo = ToolCardInfo.checkCardInfoOvertime(cardInfo);
            //月租车转临时车?
            if (recordIn.enumEventType == enumEventTypeTC.MonthCarAreaRefuse)
            {
                // ListCardTypeInfo must contain a type with code "01", since processTempCar and
                // SaveRecordInfo read fields of the type assigned here.
                cardInfo.park_car_type = EnvironmentInfo.ListCardTypeInfo.Find(v => v.code == "01");
                recordIn.CarType = cardInfo.park_car_type;
                recordIn.remark = "固定车进入未授权区域转为临时车";
                recordIn.enumEventType = enumEventTypeTC.MonthCarAreaRefuse;
                // processTempCar receives the month card carrying the temporary type, so
                // CheckFullType and the greeting in SaveRecordInfo use the temporary type.
                processTempCar(recordIn, cardInfo, deviceInfo);
            }
            //固收费车过期处理
            else if (cardInfo.PropertyValid == enumCardPropertyValid.Guoqi && cardInfo.park_car_type.autoopenflag != 1)//固收费 包月车过期
            {
                //过期转临时车
                if (EnvironmentInfo.CurrentSystemInfo.Monthcar_To_Tempcar_Flag == 1)
                {
                    // Expired cards whose type has autoopenflag other than 1 reach this branch.
                    // With Monthcar_To_Tempcar_Flag 1 they enter as TempVisitCarIn with the code
                    // "01" type; otherwise the refusal below applies. Cards with autoopenflag 1
                    // skip the expiry test entirely.
                    cardInfo.park_car_type = EnvironmentInfo.ListCardTypeInfo.Find(v => v.code == "01");
                    recordIn.CarType = cardInfo.park_car_type;
                    recordIn.enumEventType = enumEventTypeTC.TempVisitCarIn;
                    recordIn.remark = "固定车过期转为临时车";
                    processTempCar(recordIn, cardInfo, deviceInfo);
                }
                else
                {
                    // The refusal speaks the card's own PropertyValid value and shows
                    // BeyondAvaliableDate. An Alarm message follows and nothing is saved.
                    ToolFillDriver.soundCardPropertyInvalid(deviceInfo.OpenGateDevice, recordIn.car_number, cardInfo.PropertyValid, recordIn.imageTimeStamp);
                    if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
                    {
                        ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice,
                        EnvironmentInfo.CurrentSystemInfo.CompanyName,
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                        recordIn.car_number, crm.GetString("BeyondAvaliableDate", ""), 
                        false,
                        recordIn.imageTimeStamp);
                    }
                    else
                    {
                        ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice,
                        recordIn.car_number,
                        crm.GetString("BeyondAvaliableDate", ""), 
                        false,
                        recordIn.imageTimeStamp);
                    }

                    if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                    {
                        ToolFillDriver.soundCardPropertyInvalid(deviceInfo.FinIPC, recordIn.car_number, cardInfo.PropertyValid, recordIn.imageTimeStamp);
                        if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                        {
                            ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC,
                            EnvironmentInfo.CurrentSystemInfo.CompanyName,
                            DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), recordIn.car_number, 
                            crm.GetString("BeyondAvaliableDate", ""), false,
                            recordIn.imageTimeStamp);
                        }
                        else
                        {
                            ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC,
                            recordIn.car_number,
                            crm.GetString("BeyondAvaliableDate", ""), 
                            false,
                            recordIn.imageTimeStamp);
                        }
                    }
                    getMessageInfo(enumSystemMessageType.Alarm, enumSystemEventType.Normal, recordIn.car_number + crm.GetString("MsgCarNOExpires", ""));
                }
            }
            else if (EnvironmentInfo.CurrentSystemInfo.OneLotMultiyCar == 2 &&
                ToolFillInRecord.CheckInOutOnePersonMultiLot(recordIn.car_number) &&
                cardInfo.park_car_type.autoopenflag < 1)
            {
                //一车一位转临时车
                recordIn.enumEventType = enumEventTypeTC.MonthCarTemp;
                // With OneLotMultiyCar 2, a card whose type has autoopenflag below 1 and for which
                // CheckInOutOnePersonMultiLot returns true enters as MonthCarTemp. Unlike the
                // other conversions, the card keeps its month type.
                WriteException.PrintLog( "一车一位转临时车:" + recordIn.car_number);
                processTempCar(recordIn, cardInfo, deviceInfo);
            }
            else if (EnvironmentInfo.CurrentSystemInfo.OneLotMultiyCar == 1 &&
                ToolFillInRecord.CheckInOutOnePersonMultiLot(recordIn.car_number))
            {
                // With OneLotMultiyCar 1 the same condition refuses entry and shows MsgParkFull,
                // whatever the autoopenflag.
                ToolFillDriver.soundCardInOutInvalid(deviceInfo.OpenGateDevice, recordIn.car_number, enumCardInOutValid.NoOutForThisChargeBigCartNotIn, recordIn.imageTimeStamp);
                if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
                {
                    ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice,
                    EnvironmentInfo.CurrentSystemInfo.CompanyName,
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    recordIn.car_number,
                    crm.GetString("MsgParkFull", ""), 
                    false,
                    recordIn.imageTimeStamp);
                }
                else
                {
                    ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice,
                    recordIn.car_number,
                    crm.GetString("MsgParkFull", ""), 
                    false,
                    recordIn.imageTimeStamp);
                }

                if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null) 
                {
                    ToolFillDriver.soundCardInOutInvalid(deviceInfo.FinIPC, recordIn.car_number, enumCardInOutValid.NoOutForThisChargeBigCartNotIn, recordIn.imageTimeStamp);
                    if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                    {
                        ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC,
                        EnvironmentInfo.CurrentSystemInfo.CompanyName,
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                        recordIn.car_number,
                        crm.GetString("MsgParkFull", ""), 
                        false,
                        recordIn.imageTimeStamp);
                    }
                    else
                    {
                        ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC,
                            recordIn.car_number,
                            crm.GetString("MsgParkFull", ""), 
                            false,
                            recordIn.imageTimeStamp);
                    }
                }
                getMessageInfo(enumSystemMessageType.Warn, enumSystemEventType.Normal, recordIn.car_number + crm.GetString("MsgParkFull", ""));
               
            }
            else
            {
                //场满放行
                if (CurrentChannelFullflag)
                {
                    // Valid month cards still pass both full-lot gates; the first refusal raises
                    // an Alarm message and the second a Warn.
                    if (!CheckParkFullCanInByCarType(cardInfo.park_car_type.id))
                    {
                        ToolFillDriver.soundCardInOutInvalid(deviceInfo.OpenGateDevice, recordIn.car_number, enumCardInOutValid.NoOutForThisChargeBigCartNotIn, recordIn.imageTimeStamp);
                        if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
                        {
                            ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice,
                            EnvironmentInfo.CurrentSystemInfo.CompanyName,
                            DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                            recordIn.car_number,
                            crm.GetString("FullParkingSpaces", ""), false,
                            recordIn.imageTimeStamp);
                        }
                        else
                        {
                            ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice,
                            recordIn.car_number,
                            crm.GetString("FullParkingSpaces", ""), 
                            false,
                            recordIn.imageTimeStamp);
                        }

                        if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null) 
                        {
                            ToolFillDriver.soundCardInOutInvalid(deviceInfo.FinIPC, recordIn.car_number, enumCardInOutValid.NoOutForThisChargeBigCartNotIn, recordIn.imageTimeStamp);
                            if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                            {
                                ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC,
                                EnvironmentInfo.CurrentSystemInfo.CompanyName,
                                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                                recordIn.car_number, crm.GetString("FullParkingSpaces", ""), 
                                false,
                                recordIn.imageTimeStamp);
                            }
                            else
                            {
                                ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC,
                                recordIn.car_number,
                                crm.GetString("FullParkingSpaces", ""), 
                                false,
                                recordIn.imageTimeStamp);
                            }
                        }
                        getMessageInfo(enumSystemMessageType.Alarm, enumSystemEventType.Normal, recordIn.car_number + crm.GetString("MsgParkFull", ""));
                        return;
                    }
                }
                //满场放行
                if (CheckFullType(cardInfo.park_car_type))
                {
                    if (!CheckParkFullCanInByCarType(cardInfo.park_car_type.id))
                    {
                        ToolFillDriver.soundCardInOutInvalid(deviceInfo.OpenGateDevice, recordIn.car_number, enumCardInOutValid.NoOutForThisChargeBigCartNotIn, ""); //语音出入场无效
                        if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
                        {
                            ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice,
                            EnvironmentInfo.CurrentSystemInfo.CompanyName,
                            DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                            recordIn.car_number,
                            cardInfo.park_car_type.name + crm.GetString("FullParkingSpaces", ""), 
                            false,
                            "");
                        }
                        else
                        {
                            ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice,
                            recordIn.car_number,
                            cardInfo.park_car_type.name + crm.GetString("FullParkingSpaces", ""), 
                            false,
                            "");
                        }

                        if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                        {
                            ToolFillDriver.soundCardInOutInvalid(deviceInfo.FinIPC, recordIn.car_number, enumCardInOutValid.NoOutForThisChargeBigCartNotIn, ""); //语音出入场无效
                            if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                            {
                                ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC,
                                EnvironmentInfo.CurrentSystemInfo.CompanyName,
                                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                                recordIn.car_number,
                                cardInfo.park_car_type.name + crm.GetString("FullParkingSpaces", ""), 
                                false,
                                "");
                            }
                            else
                            {
                                ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC,
                                recordIn.car_number,
                                cardInfo.park_car_type.name + crm.GetString("FullParkingSpaces", ""), 
                                false,
                                "");
                            }
                        }
                        getMessageInfo(enumSystemMessageType.Warn, enumSystemEventType.Normal, recordIn.car_number + crm.GetString("MsgParkFull", ""));
                        return;
                    }
                }
                //正确固定车辆
                WriteException.PrintLog( "The fix car process end,Start Save Record:" + recordIn.car_number);
                // NeedCharge is assigned only here within this class, and CheckRecord reads it
                // when billing an earlier stay in another area. For example, autoopenflag 2 gives
                // ACardAndFreeOutCharge with NeedCharge true, and autoopenflag 0 keeps the event
                // type with NeedCharge false.
                recordIn.NeedCharge = false;
                if (cardInfo.park_car_type.autoopenflag == 1 || cardInfo.park_car_type.autoopenflag == 2)
                {
                    if (cardInfo.park_car_type.autoopenflag == 1)
                        recordIn.enumEventType = enumEventTypeTC.ABCardAndFreePreCharge;
                    if (cardInfo.park_car_type.autoopenflag == 2)
                        recordIn.enumEventType = enumEventTypeTC.ACardAndFreeOutCharge;
                    recordIn.NeedCharge = true;
                }
                // Saved through the shared path, which decides between automatic and manual
                // opening.
                SaveRecordInfo(recordIn, cardInfo, deviceInfo);
            }
        }



        //临时车处理
        public void processTempCar(park_recordin recordIn, IssueManage cardInfo, park_channel deviceInfo)
        {
            //场满放行
            if (CurrentChannelFullflag)
            {
                // Temporary cars face the same two full-lot gates. The first logs an Error message
                // and the second a Warn, and both stop without saving.
                if (!CheckParkFullCanInByCarType(cardInfo.park_car_type.id))
                {
                    ToolFillDriver.soundCardInOutInvalid(deviceInfo.OpenGateDevice, recordIn.car_number, enumCardInOutValid.NoOutForThisChargeBigCartNotIn, recordIn.imageTimeStamp);
                    if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
                    {
                        ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice,
                        EnvironmentInfo.CurrentSystemInfo.CompanyName,
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                        recordIn.car_number, crm.GetString("FullParkingSpaces", ""), 
                        false,
                        recordIn.imageTimeStamp);
                    }
                    else
                    {
                        ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice,
                        recordIn.car_number,
                        crm.GetString("FullParkingSpaces", ""), 
                        false,
                        recordIn.imageTimeStamp);
                    }

                    if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                    {
                        ToolFillDriver.soundCardInOutInvalid(deviceInfo.FinIPC, recordIn.car_number, enumCardInOutValid.NoOutForThisChargeBigCartNotIn, recordIn.imageTimeStamp);
                        if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                        {
                            ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC,
                            EnvironmentInfo.CurrentSystemInfo.CompanyName,
                            DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                            recordIn.car_number, 
                            crm.GetString("FullParkingSpaces", ""), 
                            false,
                            recordIn.imageTimeStamp);
                        }
                        else
                        {
                            ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC,
                            recordIn.car_number,
                            crm.GetString("FullParkingSpaces", ""), 
                            false,
                            recordIn.imageTimeStamp);
                        }
                    }

                    getMessageInfo(enumSystemMessageType.Error, enumSystemEventType.Normal, recordIn.car_number + crm.GetString("MsgParkFull", ""));
                    return;
                }
            }
            //满场放行
            if (CheckFullType(cardInfo.park_car_type))
            {
                if (!CheckParkFullCanInByCarType(cardInfo.park_car_type.id))
                {
                    ToolFillDriver.soundCardInOutInvalid(deviceInfo.OpenGateDevice, recordIn.car_number, enumCardInOutValid.NoOutForThisChargeBigCartNotIn, ""); //语音出入场无效
                    if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
                    {
                        ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice,
                        EnvironmentInfo.CurrentSystemInfo.CompanyName,
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                        recordIn.car_number,
                        cardInfo.park_car_type.name + crm.GetString("FullParkingSpaces", ""), 
                        false,
                        "");
                    }
                    else
                    {
                        ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice,
                        recordIn.car_number,
                        cardInfo.park_car_type.name + crm.GetString("FullParkingSpaces", ""), 
                        false,
                        "");
                    }

                    if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                    {
                        ToolFillDriver.soundCardInOutInvalid(deviceInfo.FinIPC, recordIn.car_number, enumCardInOutValid.NoOutForThisChargeBigCartNotIn, ""); //语音出入场无效
                        if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                        {
                            ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC,
                            EnvironmentInfo.CurrentSystemInfo.CompanyName,
                            DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                            recordIn.car_number,
                            cardInfo.park_car_type.name + crm.GetString("FullParkingSpaces", ""), 
                            false,
                            "");
                        }
                        else
                        {
                            ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC,
                            recordIn.car_number,
                            cardInfo.park_car_type.name + crm.GetString("FullParkingSpaces", ""), 
                            false,
                            "");
                        }
                    }
                    getMessageInfo(enumSystemMessageType.Warn, enumSystemEventType.Normal, recordIn.car_number + crm.GetString("MsgParkFull", ""));
                    return;
                }
            }
            WriteException.PrintLog("The temporary car process end:" + recordIn.car_number);
            // Every temporary vehicle that passes both gates is saved through SaveRecordInfo.
            SaveRecordInfo(recordIn, cardInfo, deviceInfo);


        }




        /// <summary>
        /// Writes the current BenchmarkTime and ToDayMoney from ToolGetCharge to the ParkCarNOInfo
        /// row for a plate, optionally narrowed to an area. It returns true when no row matches or
        /// the row's CarNo is empty, and false only when an exception is caught and written.
        /// </summary>
        public bool UpdateYiSF(string CarNO, string areaid = "")
        {
            try
            {
                // FindAll loads every row and the filter runs in memory, so the cost grows with
                // the whole table.
                var bp_ParkCardInfo = new Framework.DBAccess.BaseDAL<ElsaFen.Common.Entities.ParkCarNOInfo>();

                ElsaFen.Common.Entities.ParkCarNOInfo curr_ParkCarNOInfo = null;
                // An empty areaid matches by plate alone. Otherwise the row's areaid is compared
                // as text, so "5" matches areaid 5.
                if ( string.IsNullOrEmpty( areaid ) )
                    curr_ParkCarNOInfo = bp_ParkCardInfo.FindAll().FirstOrDefault( v => v.CarNo == CarNO );
                else
                    curr_ParkCarNOInfo = bp_ParkCardInfo.FindAll().FirstOrDefault( v => v.CarNo == CarNO && v.areaid.ToString() == areaid );
                if (curr_ParkCarNOInfo != null && curr_ParkCarNOInfo.CarNo != "")
                {
                    curr_ParkCarNOInfo.PeriodTime = ToolGetCharge.BenchmarkTime;
                    curr_ParkCarNOInfo.ChargeFee = ToolGetCharge.ToDayMoney;
                    // A non-numeric areaid makes Convert.ToInt32 throw, and the catch turns that
                    // into false.
                    curr_ParkCarNOInfo.areaid = string.IsNullOrEmpty(areaid) ? 0 : Convert.ToInt32(areaid);
                    bp_ParkCardInfo.Update( curr_ParkCarNOInfo );
                }
                return true;
            }
            catch ( Exception ex )
            {
                Framework.Utility.WriteException.Write( ex );
                return false;
            }
        }
        /// <summary>
        /// 保存记录
        /// </summary>
        /// <param name="recordIn"></param>
        /// <param name="cardInfo"></param>
        /// <param name="deviceInfo"></param>
        /// <returns></returns>
        public bool SaveRecordInfo(park_recordin recordIn, IssueManage cardInfo, park_channel deviceInfo)
        {
            // Final local step. It may force opening for fleet or dispatch cars, chooses automatic
            // or manual opening, bills any earlier stay in another area through CheckRecord, and
            // saves the record only when opening automatically. It then picks a greeting, drives
            // voice and screens, and queues the record for uploads. It returns true on every path.
            WriteException.PrintLog( "Saving records end:" + recordIn.car_number);
            bool result = false;
            int iFCarStatus = -1;
            bool bAuto = false;
            try
            {
                // The main camera's IP keys the device-status map. TryGetValue sets iFCarStatus to
                // 0 when the key is absent, so only a stored 1 forces opening and retags the entry
                // CarLeaveForApp. An exception, such as a missing main camera, is logged and
                // leaves bAuto false.
                EnvironmentInfo.Devcicestatus.TryGetValue(deviceInfo.MianIPC.ip_address, out iFCarStatus);
                bAuto = iFCarStatus == 1;
                if (bAuto) recordIn.enumEventType = enumEventTypeTC.CarLeaveForApp;
            }
            catch (Exception e)
            {
                WriteException.PrintLog("FleetAutoOpen:" + e.ToString());
                
            }

            // Unlike YunSaveRecordInfo, the no-plate label is applied before the save below, so
            // the stored row holds it.
            if (string.IsNullOrEmpty(recordIn.car_number) || recordIn.car_number.Contains("无牌车"))
            {
                recordIn.car_number = "无牌车入场";
                cardInfo.ParkCarNO.car_number = "无牌车入场";
            }

            //4.放行
            bool bIsandfroamtest = false;
            //是保安车全局授权 
            List<Tsendcar> listtempendcar;
            // Dispatch authorisations for this plate open the gate when the lane name appears
            // inside s_channel_name and the current time lies within the inclusive start–end
            // window. For example, s_channel_name "East In,West In" matches a lane named "West
            // In". The first match ends the search.
            TsenderCar handtc = new TsenderCar();
            listtempendcar = handtc.GetInfoByCarNumber(recordIn.car_number);
            bool bhand = false;
            foreach (Tsendcar tses in listtempendcar)
            {
                if (tses.s_channel_name.Contains(deviceInfo.name))
                {

                    if (tses.s_start_time <= DateTime.Now && tses.s_end_time >= DateTime.Now)
                    {
                        bhand = true;
                        WriteException.PrintLog(  "军区派车自动开闸:" + recordIn.car_number);
                        break;
                    }
                }
            }
            // status 1 and id 0 are set before the decision, although the save itself happens only
            // in the automatic branch.
            recordIn.status = 1;//修正车辆未计费
            recordIn.id = 0;
            // The gate opens when the style is AutoOpenGate and the province test passed, or a
            // dispatch authorisation matched, or the fleet flag is set. The single | evaluates all
            // three terms; for example, IsLimit false with bhand true still opens.
            if ((GetOpenGateStyle(deviceInfo, cardInfo, recordIn.enumEventType) == enumOpenGateStyle.AutoOpenGate && recordIn.IsLimit) | bhand | bAuto)//软件直接开闸
            {
                // bIsandfroamtest decides the PYun upload at the end. It is cleared when the lane
                // is in an area group and F_Verified is already set before CheckRecord runs.
                bIsandfroamtest = true;
                #region 区域入场
                //区域入场有过计费记录，此时应该从其他计费区域计费出场
                if ( deviceInfo.chareaid != null && deviceInfo.chareaid.id > 0 && deviceInfo.chareaid.arearoup != null && deviceInfo.chareaid.arearoup.id > 0 && recordIn.F_Verified > 0 )
                    {
                        bIsandfroamtest = false;
                    
                }
              
                #endregion
                WriteException.PrintLog(  "Software automatic opening:" + recordIn.car_number);
                // OpenGateComfirm may still keep the barrier down, depending on the witness
                // settings.
                OpenGateComfirm(recordIn, cardInfo, deviceInfo);
                RecordCallback(enumRecordCallbackEvent.CarAuthOK, recordIn, cardInfo, "");
                // CheckRecord runs before the save, so the inherited serial, F_Verified and event
                // type are stored with the new record.
                CheckRecord(recordIn, cardInfo, deviceInfo);


                // Only this branch saves the record; a failed save is logged and the method
                // continues.
                result = Env.bizRecord.Update(recordIn);
                if (!result)
                {
                    WriteException.PrintLog( recordIn.card_number + " - save record failed!");
                }

            }
            else//提示人工手动开闸
            {
                // Manual branch: the remark notes that an operator must confirm, and the
                // VisitorOpenGate, WitnessOpenGate (for CarNOWitness 2) and SoundVisitVoice
                // callbacks are raised. The record is not saved in this branch.
                recordIn.remark = "该车辆需要人工确认放行";
                RecordCallback(enumRecordCallbackEvent.VisitorOpenGate, recordIn, cardInfo, "");
                WriteException.PrintLog(  "Show NormalMonthCar box:" + recordIn.car_number);
                if (EnvironmentInfo.CurrentSystemInfo.CarNOWitness == 2)
                {
                    RecordCallback(enumRecordCallbackEvent.WitnessOpenGate, recordIn, cardInfo, "");
                }
                RecordCallback(enumRecordCallbackEvent.SoundVisitVoice, recordIn, cardInfo, "");
                // When the province test failed, the lanes show and speak a wait-for-operator
                // notice and the method returns here, skipping the greeting and both upload
                // queues. With IsLimit true, the manual branch falls through to the greeting and
                // the general upload queue.
                if (!recordIn.IsLimit)
                {
                    ToolFillDriver.soundCardInOutInvalid(deviceInfo.OpenGateDevice, recordIn.car_number, enumCardInOutValid.Parkfull, "");
                    if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
                    {
                        ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice,
                        EnvironmentInfo.CurrentSystemInfo.CompanyName,
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                        recordIn.car_number,
                        "请等待人工确认后放行", 
                        false,
                        recordIn.imageTimeStamp);
                    }
                    else
                    {
                        ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice,
                        recordIn.car_number,
                        "请等待人工确认后放行", 
                        false,
                        recordIn.imageTimeStamp);
                    }

                    if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                    {
                        if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                        {
                            ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC,
                            EnvironmentInfo.CurrentSystemInfo.CompanyName,
                            DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                            recordIn.car_number,
                            "请等待人工确认后放行", 
                            false,
                            recordIn.imageTimeStamp);
                        }
                        else
                        {
                            ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC,
                            recordIn.car_number,
                            "请等待人工确认后放行", 
                            false,
                            recordIn.imageTimeStamp);
                        }
                    }
                    return true;
                }
               
            }



            WriteException.PrintLog( "Start announcing voice:" + recordIn.car_number);

            // Greeting selection. bhide marks the remaining-days text so that the check-in time is
            // not appended on two-field screens; bdata marks the balance text.
            string lessdate = crm.GetString("WelcomeHere", "");
            bool bhide = false;
            bool bdata = false;
            if (cardInfo.park_car_type.enumtype == enumCardTypeType.Month)
            {
                // Month cards get a Sight-based greeting in five cases: they entered as
                // TempVisitCarIn or MonthCarTemp, have autoopenflag 2 or higher, still have more
                // than AlarmDays left with autoopenflag 0, or have autoopenflag 1 with debt above
                // MonChargeAlarmMoney. Example: AlarmDays 7, autoopenflag 0 and end_time twenty
                // days ahead give 21 days left, so the greeting is used.
                if (recordIn.enumEventType == enumEventTypeTC.TempVisitCarIn
                    || (cardInfo.park_car_type.autoopenflag > 0 && cardInfo.park_car_type.autoopenflag != 1)
                    || recordIn.enumEventType == enumEventTypeTC.MonthCarTemp
                    || (EnvironmentInfo.CurrentSystemInfo.AlarmDays < (int)(cardInfo.end_time.AddDays(1) - DateTime.Now.Date).TotalDays
                        && cardInfo.end_time.AddDays(1) > DateTime.Now.Date
                        && cardInfo.park_car_type.autoopenflag == 0)
                    || (cardInfo.park_car_type.autoopenflag == 1 && cardInfo.debt > (decimal)EnvironmentInfo.CurrentSystemInfo.MonChargeAlarmMoney))
                {
                    switch (EnvironmentInfo.Sight)
                    {
                        case (int)enumSight.MonthCar:
                            
                                lessdate = crm.GetString("MonthCarIn", "");

                            break;
                        case (int)enumSight.TempCar:
                            break;
                        case (int)enumSight.Visitor:
                            lessdate = crm.GetString("WelcomeHome", "");
                            break;
                        case (int)enumSight.InPark:
                            break;
                    }
                    WriteException.PrintLog( "The display shows:" + recordIn.car_number + " " + lessdate);
                }
                else
                {
                    // autoopenflag 1 with a debt at or below MonChargeAlarmMoney shows the balance
                    // with two decimals; a debt of 5 prints "5.00".
                    if (cardInfo.park_car_type.autoopenflag == 1 && cardInfo.debt <= (decimal)EnvironmentInfo.CurrentSystemInfo.MonChargeAlarmMoney)
                    {
                        int lessday = (int)(cardInfo.end_time.AddDays(1) - DateTime.Now.Date).TotalDays;
                        if (lessday < 0) lessday = 0;
                        bdata = true;
                        lessdate = crm.GetString("WelcomeAvailabeMoney", "") + cardInfo.debt.ToString("#0.00") + crm.GetString("lblYuan", "");
                        switch (EnvironmentInfo.Sight)
                        {
                            case (int)enumSight.MonthCar:
                                lessdate = crm.GetString("MonthCarInAlibleMonye", "") + cardInfo.debt.ToString("#0.00") + crm.GetString("lblYuan", "");
                                break;
                            case (int)enumSight.TempCar:
                                break;
                            case (int)enumSight.Visitor:
                                lessdate = crm.GetString("WelcomeHomeAvailabeMoney", "") + cardInfo.debt.ToString("#0.00") + crm.GetString("lblYuan", "");
                                break;
                            case (int)enumSight.InPark:
                                break;
                        }
                        WriteException.PrintLog( "The display shows:" + recordIn.car_number + " " + lessdate);
                    }
                    else if (!(cardInfo.park_car_type.autoopenflag == 1 || cardInfo.park_car_type.autoopenflag == 2 || recordIn.enumEventType == enumEventTypeTC.ACardAndFreeOutCharge || recordIn.enumEventType == enumEventTypeTC.MonthCarAreaRefuse))
                    {
                        // Remaining days for other month cards near or past expiry. An end_time
                        // five days ahead gives 6, and a date already passed gives 0.
                        int lessday = (int)(cardInfo.end_time.AddDays(1) - DateTime.Now.Date).TotalDays;
                        if (lessday < 0) lessday = 0;
                        bhide = true;
                        lessdate = crm.GetString("WelcomeAvailabeDate", "") + lessday + crm.GetString("Day", "");
                        switch (EnvironmentInfo.Sight)
                        {
                            case (int)enumSight.MonthCar:
                                lessdate = crm.GetString("MonthCarInAlibleDays", "") + lessday + crm.GetString("Day", "");
                                break;
                            case (int)enumSight.TempCar:
                                break;
                            case (int)enumSight.Visitor:
                                lessdate = crm.GetString("WelcomeHomeAvailabeDate", "") + lessday + crm.GetString("Day", "");
                                break;
                            case (int)enumSight.InPark:
                                break;
                        }
                        WriteException.PrintLog( "The display shows:" + recordIn.car_number + " " + lessdate);
                    }
                }
            }
            // Temporary cards change the greeting only under Sight MonthCar, where it becomes
            // TempCarInPark.
            if (cardInfo.park_car_type.enumtype == enumCardTypeType.Temporary)
            {
                switch (EnvironmentInfo.Sight)
                {
                    case (int)enumSight.MonthCar:
                        lessdate = crm.GetString("TempCarInPark", "");
                        break;
                    case (int)enumSight.TempCar:
                        break;
                    case (int)enumSight.Visitor:
                        break;
                    case (int)enumSight.InPark:
                        break;
                }
            }

            WriteException.PrintLog( "The display shows:" + recordIn.car_number);
            //不是见证卡开闸
            if (!(EnvironmentInfo.CurrentSystemInfo.CarNOWitness == 2))
            {
                // Non-witness mode: voice on the gate device, then the screen. Two-field screens
                // append the check-in time unless bhide is set.
                ToolFillDriver.SoundIn(CurrentChannelLocalInfo.OpenGateDevice, cardInfo, recordIn, recordIn.imageTimeStamp);
                if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
                {
                    if(needshow) ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice,
                        EnvironmentInfo.CurrentSystemInfo.CompanyName,
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                        recordIn.car_number,
                        lessdate, 
                        false,
                        recordIn.imageTimeStamp);
                }
                else
                {
                    if (!bhide)
                    {
                        lessdate = lessdate + " " + recordIn.check_in_time.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    if (needshow) ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice,
                                recordIn.car_number,
                                lessdate, 
                                false,
                recordIn.imageTimeStamp);
                }

                if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null) 
                {
                    ToolFillDriver.SoundIn(CurrentChannelLocalInfo.FinIPC, cardInfo, recordIn, recordIn.imageTimeStamp);
                    if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                    {
                        if (needshow) ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC,
                        EnvironmentInfo.CurrentSystemInfo.CompanyName,
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                        recordIn.car_number,
                        lessdate, 
                        false,
                        recordIn.imageTimeStamp);
                    }
                    else
                    {
                        if (!bhide)
                        {
                            lessdate = lessdate + " " + recordIn.check_in_time.ToString("yyyy-MM-dd HH:mm:ss");
                        }
                        if (needshow) ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC,
                        recordIn.car_number,
                        lessdate, 
                        false,
                        recordIn.imageTimeStamp);
                    }
                }
            }
            else if (EnvironmentInfo.CurrentSystemInfo.CarNOWitness == 2)
            {
                // Witness mode 2 follows the same rule as YunSaveRecordInfo: all cards are
                // announced when WitnessIn is off; otherwise only card types not marked for
                // witness are announced.
                if (!EnvironmentInfo.CurrentSystemInfo.WitnessIn)
                {
                    ToolFillDriver.SoundIn(CurrentChannelLocalInfo.OpenGateDevice, cardInfo, recordIn, recordIn.imageTimeStamp);
                    if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
                        ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice,
                        EnvironmentInfo.CurrentSystemInfo.CompanyName,
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                        recordIn.car_number,
                        lessdate, 
                        false,
                        recordIn.imageTimeStamp);
                    else 
                    {
                        if (needshow) ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice,
                        recordIn.car_number,
                        lessdate, 
                        false,
                        recordIn.imageTimeStamp);
                    }
                    

                    if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null) 
                    {
                        ToolFillDriver.SoundIn(CurrentChannelLocalInfo.FinIPC, cardInfo, recordIn, recordIn.imageTimeStamp);
                        if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                        {
                            if (needshow) ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC, 
                            EnvironmentInfo.CurrentSystemInfo.CompanyName, 
                            DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), 
                            recordIn.car_number, 
                            lessdate, 
                            false,
                        recordIn.imageTimeStamp);
                        }
                        else
                        {
                            if (needshow) ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC,
                            recordIn.car_number,
                            lessdate, 
                            false,
                        recordIn.imageTimeStamp);
                        }
                       
                    }
                }
                else
                {
                    if ((cardInfo.park_car_type.enumtype == enumCardTypeType.Month && !EnvironmentInfo.CurrentSystemInfo.WitnessMonth)
                        || (cardInfo.park_car_type.enumtype == enumCardTypeType.Temporary && !EnvironmentInfo.CurrentSystemInfo.WitnessTemp))
                    {
                        ToolFillDriver.SoundIn(CurrentChannelLocalInfo.OpenGateDevice, cardInfo, recordIn, recordIn.imageTimeStamp);
                        if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
                            ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice,
                                EnvironmentInfo.CurrentSystemInfo.CompanyName,
                                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                                recordIn.car_number,
                                lessdate, 
                                false,
                        recordIn.imageTimeStamp);
                        else
                        {
                            lessdate = lessdate + " " + recordIn.check_in_time.ToString("yyyy-MM-dd HH:mm:ss");
                            if (needshow)ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice,
                                recordIn.car_number,
                                lessdate, 
                                false,
                        recordIn.imageTimeStamp);
                        }
                     

                        if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null) 
                        {
                            ToolFillDriver.SoundIn(CurrentChannelLocalInfo.FinIPC, cardInfo, recordIn, recordIn.imageTimeStamp);
                            if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                            {
                                if (needshow) ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC,
                                EnvironmentInfo.CurrentSystemInfo.CompanyName,
                                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                                recordIn.car_number, 
                                lessdate, 
                                false,
                        recordIn.imageTimeStamp);
                            }
                            else
                            {
                                lessdate = lessdate + " " + recordIn.check_in_time.ToString("yyyy-MM-dd HH:mm:ss");
                                if (needshow) ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC,
                                recordIn.car_number,
                                lessdate, 
                                false,
                        recordIn.imageTimeStamp);
                            }
                               
                        }
                    }
                }
            }

            WriteException.PrintLog( "Saving records end:" + recordIn.car_number + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss fff"));
            //云上传
        if( EnvironmentInfo.isuseupdate )
            {
                // With isuseupdate on, every record reaching this point is queued. The queue
                // object itself is locked, as with the PYun queue below.
                lock( UploadRecord.UpLoadData.queueRecSend )
                {
                    UploadRecord.UpLoadData.queueRecSend.Enqueue( recordIn );
                }
            }

            //拍云上传
                if (EnvironmentInfo.CurrentSystemInfo.IsUsePYun & bIsandfroamtest)
            {
                // The PYun queue takes the record only when IsUsePYun is on and bIsandfroamtest is
                // still true, that is, after an automatic opening that did not link to an earlier
                // area stay.
                lock (UploadRecord.PPDataUpload.PPqueueRecSend)
                {
                    UploadRecord.PPDataUpload.PPqueueRecSend.Enqueue(recordIn);
                }
            }
            // Screens are enabled again for the next vehicle before returning.
            needshow = true;
            return true;

        }


        /// <summary>
        /// Picks one coupon from a non-empty list. It first returns any type 6 or 5 whose starttime
        /// is before the entry and whose endtime is still ahead of now, in list order, then any
        /// type 7 passing the same window. Otherwise it returns the first element, whatever its
        /// type or window.
        /// </summary>
        public ElsaFen.Common.Entities.PPyunDisCount GetBestDisCount(DateTime intime, IList<ElsaFen.Common.Entities.PPyunDisCount> list)
        {
            foreach (ElsaFen.Common.Entities.PPyunDisCount ppd in list)
            {
                switch (ppd.pptype)
                {
                    case 6:
                        if (intime > ppd.starttime && DateTime.Now < ppd.endtime)
                            return ppd;
                        break;
                    case 5:
                        if (intime > ppd.starttime && DateTime.Now < ppd.endtime)
                            return ppd;
                        break;
                }
            }
            foreach (ElsaFen.Common.Entities.PPyunDisCount ppd in list)
            {
                if (ppd.pptype == 7)
                    if (intime > ppd.starttime && DateTime.Now < ppd.endtime)
                        return ppd;
            }

            // The first element is returned even when no coupon passed a window, so callers must
            // still check ppstate and the per-type conditions.
            return list[0];
        }


        /// <summary>
        /// Converts a whole number of cents to a decimal amount by splitting off hundreds, tens and
        /// units and parsing the joined text. Example: 1234 gives 12, 3 and 4, so "12.34"; 7 gives
        /// "0.07".
        /// </summary>
        private decimal centToelement(int value)
        {
            int result1 = 0;
            int result2 = 0;
            int result3 = 0;
            result1 = value / 100;
            value = value - result1 * 100;
            result2 = value / 10;
            value = value - result2 * 10;
            result3 = value;
            return Convert.ToDecimal(result1.ToString() + "." + result2.ToString() + result3.ToString());

        }

        /// <summary>
        /// Decides whether a weekday coupon covers a stay. rule is read by position, 0 for Monday
        /// through 6 for Sunday, where "1" allows a day and "0" refuses it. Today must be allowed,
        /// and every day from the entry onward, stepping one day while not after the exit and for
        /// at most seven steps, must not be refused.
        /// </summary>
        public bool IsNeedDisCoupon(DateTime intime, DateTime outTime, string rule)
        {
            // An entry time within ten years of DateTime.MinValue is treated as unset and never
            // qualifies.
            if (intime < DateTime.MinValue.AddYears(10))
                return false;
            bool before = false;
            bool ret = true;
            // Sets before only when today's position holds "1"; any other character at that
            // position leaves it false.
            switch (DateTime.Now.DayOfWeek)
            {
                case DayOfWeek.Sunday:
                    if (rule.Substring(6, 1) == "1")
                    {
                        before = true;
                    }
                    break;
                case DayOfWeek.Monday:
                    if (rule.Substring(0, 1) == "1")
                    {
                        before = true;
                    }
                    break;
                case DayOfWeek.Tuesday:
                    if (rule.Substring(1, 1) == "1")
                    {
                        before = true;
                    }
                    break;
                case DayOfWeek.Wednesday:
                    if (rule.Substring(2, 1) == "1")
                    {
                        before = true;
                    }
                    break;
                case DayOfWeek.Thursday:
                    if (rule.Substring(3, 1) == "1")
                    {
                        before = true;
                    }
                    break;
                case DayOfWeek.Friday:
                    if (rule.Substring(4, 1) == "1")
                    {
                        before = true;
                    }
                    break;
                case DayOfWeek.Saturday:
                    if (rule.Substring(5, 1) == "1")
                    {
                        before = true;
                    }
                    break;
                default:
                    break;
            }
            int i = 0;
            // Example: rule "1111100", entry Wednesday 10:00, exit Friday 09:00, today Friday.
            // Today is allowed, and the loop checks Wednesday and Thursday; then Friday 10:00 is
            // after the exit, so the result is true. An entry on Saturday fails on position 5.
            while (intime <= outTime && i < 7 && ret)
            {
                switch (intime.DayOfWeek)
                {
                    case DayOfWeek.Sunday:
                        if (rule.Substring(6, 1) == "0")
                        {
                            ret = false;
                        }
                        break;
                    case DayOfWeek.Monday:
                        if (rule.Substring(0, 1) == "0")
                        {
                            ret = false;
                        }
                        break;
                    case DayOfWeek.Tuesday:
                        if (rule.Substring(1, 1) == "0")
                        {
                            ret = false;
                        }
                        break;
                    case DayOfWeek.Wednesday:
                        if (rule.Substring(2, 1) == "0")
                        {
                            ret = false;
                        }
                        break;
                    case DayOfWeek.Thursday:
                        if (rule.Substring(3, 1) == "0")
                        {
                            ret = false;
                        }
                        break;
                    case DayOfWeek.Friday:
                        if (rule.Substring(4, 1) == "0")
                        {
                            ret = false;
                        }
                        break;
                    case DayOfWeek.Saturday:
                        if (rule.Substring(5, 1) == "0")
                        {
                            ret = false;
                        }
                        break;
                    default:
                        break;
                }
                intime = intime.AddDays(1);
                i++;
            }
            return ret && before;
        }

        /// <summary>
        /// Province restriction for the plate. When UserLimitByPrivence is "1", the plate's first
        /// character is searched for in the InLimit text, and a hit returns false, which makes
        /// SaveRecordInfo ask for manual confirmation. Every other case, including an empty plate,
        /// returns true.
        /// </summary>
        private bool LimiByPrivence(park_recordin recordIn, ElsaFen.Common.Entities.park_channel deviceInfo)
        {
            try
            {
                if (EnvironmentInfo.UserLimitByPrivence == "1")  //判断是否开启了限行区功能
                {
                    if (!string.IsNullOrEmpty(recordIn.car_number))
                    {
                        // Only the first character is tested; for example, with InLimit holding
                        // that character anywhere, the result is false.
                        string sheng = recordIn.car_number.Substring(0, 1);
                        if (!string.IsNullOrEmpty(EnvironmentInfo.InLimit))
                        {
                            if (EnvironmentInfo.InLimit.Contains(sheng))
                            {
                                return false;
                            }
                        }
                    }
                    return true;
                }
                return true;
            }
            catch (Exception)
            {
                return true;//判断异常，按本地入场
            }

        }
        //打开闸机
        private void OpenGateComfirm(park_recordin recordIn, IssueManage cardInfo, park_channel deviceInfo)
        {
            // Opens the barrier according to CarNOWitness. Value 0 always opens. Values 1 and 2
            // open when WitnessIn is off, or for a month card with WitnessMonth off or a temporary
            // card with WitnessTemp off. Only value 2 raises WitnessOpenGate for a witnessed card;
            // value 1 leaves the gate shut without a callback, and any other value opens nothing.
            if (EnvironmentInfo.CurrentSystemInfo.CarNOWitness == 0)
            {
                ToolFillDriver.openGate(deviceInfo.OpenGateDevice, recordIn.imageTimeStamp);
            }
            //为1观察开启并且当前卡类型需要观察
            else if (EnvironmentInfo.CurrentSystemInfo.CarNOWitness == 1)
            {
                if (!EnvironmentInfo.CurrentSystemInfo.WitnessIn)
                {
                    ToolFillDriver.openGate(deviceInfo.OpenGateDevice, recordIn.imageTimeStamp);
                }
                else
                {
                    if ((cardInfo.park_car_type.enumtype == enumCardTypeType.Month && !EnvironmentInfo.CurrentSystemInfo.WitnessMonth)
                        || (cardInfo.park_car_type.enumtype == enumCardTypeType.Temporary && !EnvironmentInfo.CurrentSystemInfo.WitnessTemp))
                    {
                        ToolFillDriver.openGate(deviceInfo.OpenGateDevice, recordIn.imageTimeStamp);
                    }
                }
            }
            else if (EnvironmentInfo.CurrentSystemInfo.CarNOWitness == 2)
            {
                if (!EnvironmentInfo.CurrentSystemInfo.WitnessIn)
                {
                    ToolFillDriver.openGate(deviceInfo.OpenGateDevice, recordIn.imageTimeStamp);
                }
                else
                {
                    if ((cardInfo.park_car_type.enumtype == enumCardTypeType.Month && !EnvironmentInfo.CurrentSystemInfo.WitnessMonth)
                        || (cardInfo.park_car_type.enumtype == enumCardTypeType.Temporary && !EnvironmentInfo.CurrentSystemInfo.WitnessTemp))
                    {
                        ToolFillDriver.openGate(deviceInfo.OpenGateDevice, recordIn.imageTimeStamp);
                    }
                    else
                    {
                        RecordCallback(enumRecordCallbackEvent.WitnessOpenGate, recordIn, cardInfo, "");
                    }
                }
            }
        }
        /// <summary>
        /// Returns false when the car type may not use this lane at this time. A type with
        /// channellimitflag 1 is checked against its lane list, and then ruletype 1 or 3 applies
        /// the time windows in rule. Any parse failure or missing rule permits entry.
        /// </summary>
        private bool CheckLimi(IssueManage cardInfo, park_recordin park_Recordin)
        {
            if (park_Recordin.enumEventType == enumEventTypeTC.MonthCarAreaRefuse || park_Recordin.enumEventType == enumEventTypeTC.MonthCarAreaRefuse)
            {
                // A converted month card is judged by the default temporary card. Reassigning the
                // parameter leaves the caller's card unchanged.
                cardInfo = ToolCardInfo.getDefaultCardInfoByColor("", "");
            }
            // A channellimitrule listing this lane id as a whole entry followed by a comma bars the
            // car type from the lane. For example, "5," in the rule bars lane 5.
            if (cardInfo.park_car_type.channellimitflag == 1)
            {
                if (("," + cardInfo.park_car_type.channellimitrule).Contains("," + CurrentChannelLocalInfo.id.ToString() + ","))
                {
                    return false;
                }
            }

            // Other ruletype values skip the time windows, so only the lane list can refuse them.
            if (cardInfo.park_car_type.ruletype == 1 || cardInfo.park_car_type.ruletype == 3)
            {
                bool timeresult = true;
                try
                {
                    string Limitrule = cardInfo.park_car_type.rule;
                    // An empty rule places no time restriction.
                    if (string.IsNullOrEmpty(Limitrule))
                        return true;
                    //每一小时内 时间段
                    if (cardInfo.park_car_type.limttype == 1)
                    {
                        // limttype 1: rule is a "/"-separated list of "start*end" windows applied
                        // every day. Convert.ToDateTime of a time-only string gives today's date
                        // at that time, so "07:00*09:00/17:00*19:00" refuses entry at 08:15 and
                        // allows it at 12:00. Both boundaries are inclusive.
                        string[] Limitruledate = Limitrule.Split('/');


                        foreach (string value in Limitruledate)
                        {
                            string[] Limitdate = value.Split('*');
                            //按小时限
                            DateTime starttime = Convert.ToDateTime(Limitdate[0]);
                            DateTime endtime = Convert.ToDateTime(Limitdate[1]);

                            if (DateTime.Now >= starttime && DateTime.Now <= endtime)
                                return false;

                        }
                    }
                    else if (cardInfo.park_car_type.limttype == 2)
                    {
                        // limttype 2: rule holds weekly entries separated by "#", position 0
                        // Monday through 6 Sunday, each a "/"-list of "start*end" windows.
                        // DayOfWeek numbers Sunday 0, so it is mapped to position 6, and Monday
                        // (1) through Saturday (6) map to positions 0 through 5.
                        string[] Limitweek = Limitrule.Split('#');
                        DayOfWeek day = DateTime.Now.DayOfWeek;
                        string Limitrulehour = "";
                        if (day == DayOfWeek.Sunday)
                        {
                            Limitrulehour = Limitweek[6];
                        }
                        else
                        {
                            Limitrulehour = Limitweek[(int)day - 1];
                        }
                        // An empty entry for today places no restriction.
                        if (Limitrulehour.Length < 1)
                            return true;
                        if ( string.IsNullOrEmpty( Limitrulehour ) )
                            return true;
                        string[] Limitruledate = Limitrulehour.Split( '/' );


                        foreach (string value in Limitruledate)
                        {
                            string[] Limitdate = value.Split('*');
                            DateTime starttime = Convert.ToDateTime(Limitdate[0]);
                            DateTime endtime = Convert.ToDateTime(Limitdate[1]);
                            if (DateTime.Now >= starttime && DateTime.Now <= endtime)
                                return false;

                        }
                    }
                    else
                        return true;

                }
                catch (Exception)
                {
                    // A rule with fewer than seven weekly entries or a window missing "*" throws,
                    // and this catch permits entry.
                    return true;
                }

                return timeresult;
            }
            return true;
        }

        /// <summary>
        /// 检查停车场满位类型
        /// </summary>
        /// <param name="park_Car_Type"></param>
        /// <returns></returns>
        private bool CheckFullType(park_car_type park_Car_Type)
        {
            // Reports whether the per-type full flag is set for codes "01" to "08"; other codes
            // are never full. When the lane is not flagged full and parkLotTmpNum exceeds
            // parkLotAllTmpNum, it returns false without consulting the type flags.
            if (!CurrentChannelFullflag)
            {
                if (parkLotTmpNum > parkLotAllTmpNum)
                    return false;
            }
            
            switch (park_Car_Type.code)
            {
                case "01":
                    return enumDeviceFullStatusTA;
                case "02":
                    return enumDeviceFullStatusTB;
                case "03":
                    return enumDeviceFullStatusTC;
                case "04":
                    return enumDeviceFullStatusTD;
                case "05":
                    return enumDeviceFullStatusMA;
                case "06":
                    return enumDeviceFullStatusMB;
                case "07":
                    return enumDeviceFullStatusMC;
                case "08":
                    return enumDeviceFullStatusMD;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Area billing for the local path, run from SaveRecordInfo before saving. Like the cloud
        /// block, it links a stay that began in this area, or closes one from another area with a
        /// synthetic exit, a charge and coupon handling. It also chooses the charge from the
        /// earlier entry's event type and marks consumed coupons as used.
        /// </summary>
        private void CheckRecord(ElsaFen.Common.Entities.park_recordin recordIn, IssueManage cardInfo, ElsaFen.Common.Entities.park_channel deviceInfo)
        {
            if (deviceInfo.chareaid != null && deviceInfo.chareaid.id > 0 && deviceInfo.chareaid.arearoup != null && deviceInfo.chareaid.arearoup.id > 0)
            {
                string log = "";
                foreach (var channel in deviceInfo.chareaid.listchannel)
                {
                    if (channel.EntryName == enumDeviceEntryType.BigIn)
                    {
                        log = log + channel.id + ",";
                    }
                }
                if (log.Length > 1)
                {
                    log = log.TrimEnd(',');
                }

                // The area's big-in lanes are listed and trimmed exactly as in YunprocessTempCar
                // before the earlier entry is fetched.
                park_recordin Mypark_Recordin = ToolFillInRecord.AreaCheckInOutValidBigIn(cardInfo, deviceInfo, recordIn, log);
                if (Mypark_Recordin != null && Mypark_Recordin.id > 0)
                {
                    if (deviceInfo.chareaid.listchannel.FirstOrDefault(v => v.id == Mypark_Recordin.channel_in_id) != null)
                    {
                        //写入场车牌
                        recordIn.Parkingserial = Mypark_Recordin.Parkingserial;
                        recordIn.F_Verified = Mypark_Recordin.id;
                        if (Mypark_Recordin.enumEventType == enumEventTypeTC.MonthCarAreaRefuse)
                        {
                            //入场回调月租车转临时车  出场本应是月租车处理-返回0
                        }
                        else
                        {
                            recordIn.enumEventType = Mypark_Recordin.enumEventType;
                        }

                        recordIn.car_number_babk = Mypark_Recordin.car_number_babk;
                        recordIn.check_in_timebak = Mypark_Recordin.check_in_timebak;

                    }
                    else
                    {
                        recordIn.Parkingserial = Mypark_Recordin.Parkingserial;
                        recordIn.F_Verified = Mypark_Recordin.id;
                        park_parking_meter mypark_Parking_Out = new park_parking_meter();
                        mypark_Parking_Out.WorkStationIP = EnvironmentInfo.CurrentWorkStationName;
                        mypark_Parking_Out.OrderState = 1;
                        mypark_Parking_Out.payment_method = (int)payment_method.noneed;
                        mypark_Parking_Out.charge_time = recordIn.check_in_time;
                        mypark_Parking_Out.OutTradNo = recordIn.Parkingserial;


                        mypark_Parking_Out.Park_recordin = Mypark_Recordin;
                        mypark_Parking_Out.check_in_id = Mypark_Recordin.id;
                        mypark_Parking_Out.Park_recordout = new park_recordout();
                        // user_id reads the first logged-in user, so an operator must be logged in
                        // when an earlier stay in another area is closed.
                        mypark_Parking_Out.Park_recordout.user_id = LoginManagement.loginUser.FirstOrDefault().id;
                        mypark_Parking_Out.Park_recordout.ParkID = EnvironmentInfo.ParkID;
                        mypark_Parking_Out.Park_recordout.Parkingserial = recordIn.Parkingserial;
                        // The earlier event type is carried onto the exit for TempVisitCarIn,
                        // MonthCarAreaRefuse, ACardAndFreeOutCharge and ABCardAndFreePreCharge;
                        // anything else exits as TempVisitCarOut. The car-type coupon lookup later
                        // uses this exit event type.
                        if (Mypark_Recordin.enumEventType == enumEventTypeTC.TempVisitCarIn
                            || Mypark_Recordin.enumEventType == enumEventTypeTC.MonthCarAreaRefuse
                            || Mypark_Recordin.enumEventType == enumEventTypeTC.ACardAndFreeOutCharge
                            || Mypark_Recordin.enumEventType == enumEventTypeTC.ABCardAndFreePreCharge)
                        {
                            mypark_Parking_Out.Park_recordout.enumEventType = Mypark_Recordin.enumEventType;
                        }
                        else
                            mypark_Parking_Out.Park_recordout.enumEventType = enumEventTypeTC.TempVisitCarOut;
                        mypark_Parking_Out.Park_recordout.channel_out_id = recordIn.channel_in_id;
                        mypark_Parking_Out.Park_recordout.channel_Out_Name = recordIn.channel_in_Name;
                        mypark_Parking_Out.Park_recordout.channel_state = recordIn.channel_state;
                        mypark_Parking_Out.Park_recordout.car_number = Mypark_Recordin.car_number;
                        mypark_Parking_Out.Park_recordout.check_out_time = recordIn.check_in_time;
                        mypark_Parking_Out.Park_recordout.CarType = recordIn.CarType;
                        mypark_Parking_Out.ParkID = EnvironmentInfo.ParkID;
                        // The exit row is written first so its id can be placed in check_out_id.
                        Env.bizRecordOut.UpdateRecordOut(mypark_Parking_Out.Park_recordout);
                        mypark_Parking_Out.check_out_id = mypark_Parking_Out.Park_recordout.id;
                        
                        ChannelBLL channelBLL = new ChannelBLL();
                        park_channel park_channel = channelBLL.Get().FirstOrDefault(v => v.id == Mypark_Recordin.channel_in_id);
                        // Without the earlier lane, a FailureCalculation meter with zero amounts
                        // is written and the method returns, skipping the coupon lookup and the
                        // marking.
                        if (park_channel == null)
                        {
                            mypark_Parking_Out.receivable_amount = 0;
                            mypark_Parking_Out.receive_amount = 0;
                            mypark_Parking_Out.relief_amount = 0;
                            mypark_Parking_Out.discount_amount = 0;
                            mypark_Parking_Out.enumChargingType = enumChargingType.FailureCalculation;
                            WriteException.PrintLog("无法查找场进场通道" + Mypark_Recordin.channel_in_id);
                            Env.bizRecordOut.UpdateRecordMeter(mypark_Parking_Out);
                            return;
                        }
                        if (park_channel != null)
                        {
                            if (park_channel != null)
                            {
                                if (park_channel.state == (int)enumChannelState.FreeIn)
                                    mypark_Parking_Out.HasCharge = true;
                            }
                        }
                        // MultiTempInOut 1 zeroes the stay as NoNeedUntilDate without calling
                        // GetChargeInfo, unlike the cloud block, which charges first.
                        if (EnvironmentInfo.CurrentSystemInfo.MultiTempInOut == 1)
                        {
                            mypark_Parking_Out.receivable_amount = 0;
                            mypark_Parking_Out.receive_amount = 0;
                            mypark_Parking_Out.relief_amount = 0;
                            mypark_Parking_Out.discount_amount = 0;
                            mypark_Parking_Out.enumChargingType = enumChargingType.NoNeedUntilDate;
                        }
                        else
                        {
                            // Earlier entries tagged as temporary or converted are charged.
                            // MonthCarAreaRefuse and TempVisitCarIn switch to the default card so
                            // the temporary tariff applies, and NoNeed is preset before
                            // GetChargeInfo fills the meter.
                            if (Mypark_Recordin.enumEventType == enumEventTypeTC.TempVisitCarIn
                                || Mypark_Recordin.enumEventType == enumEventTypeTC.ACardAndFreeOutCharge
                                || Mypark_Recordin.enumEventType == enumEventTypeTC.ABCardAndFreePreCharge
                                || Mypark_Recordin.enumEventType == enumEventTypeTC.MonthCarTemp
                                || Mypark_Recordin.enumEventType == enumEventTypeTC.MonthCarAreaRefuse)
                            {
                                if(Mypark_Recordin.enumEventType == enumEventTypeTC.MonthCarAreaRefuse || Mypark_Recordin.enumEventType == enumEventTypeTC.TempVisitCarIn )
                                cardInfo = ToolCardInfo.getDefaultCardInfoByColor("", recordIn.car_number);
                                mypark_Parking_Out.enumChargingType = enumChargingType.NoNeed;
                                mypark_Parking_Out = ToolGetCharge.GetChargeInfo(mypark_Parking_Out.HasCharge, recordIn.ParkID, mypark_Parking_Out, cardInfo, park_channel, false);
                            }
                            else
                            {
                                // Otherwise the stay is free when this record has NeedCharge
                                // false, when the card type field is 1 and the earlier event was
                                // normalCarway, RecognitionError or CarLeaveForApp, when the
                                // earlier event was PersonOpenTempcar, or when the earlier entry's
                                // CarType has type 1. The event exclusions in that last test
                                // always hold inside this branch. Anything else is charged at the
                                // earlier lane.
                                if (!recordIn.NeedCharge
                                    || (cardInfo.park_car_type.type == 1 && Mypark_Recordin.enumEventType == enumEventTypeTC.normalCarway)
                                    || (cardInfo.park_car_type.type == 1 && Mypark_Recordin.enumEventType == enumEventTypeTC.RecognitionError)
                                    || Mypark_Recordin.enumEventType == enumEventTypeTC.PersonOpenTempcar
                                    || (cardInfo.park_car_type.type == 1 && Mypark_Recordin.enumEventType == enumEventTypeTC.CarLeaveForApp)
                                    || (Mypark_Recordin.CarType.type == 1
                                    && Mypark_Recordin.enumEventType != enumEventTypeTC.MonthCarAreaRefuse
                                    && Mypark_Recordin.enumEventType != enumEventTypeTC.TempVisitCarIn
                                    && Mypark_Recordin.enumEventType != enumEventTypeTC.MonthCarTemp
                                    && Mypark_Recordin.enumEventType != enumEventTypeTC.ABCardAndFreePreCharge
                                     && Mypark_Recordin.enumEventType != enumEventTypeTC.ACardAndFreeOutCharge))
                                {

                                    mypark_Parking_Out.receivable_amount = 0;
                                    mypark_Parking_Out.receive_amount = 0;
                                    mypark_Parking_Out.relief_amount = 0;
                                    mypark_Parking_Out.discount_amount = 0;
                                    mypark_Parking_Out.enumChargingType = enumChargingType.NoNeed;
                                }
                                else
                                {
                                    mypark_Parking_Out = ToolGetCharge.GetChargeInfo(mypark_Parking_Out.HasCharge, recordIn.ParkID, mypark_Parking_Out, cardInfo, park_channel, false);
                                }
                            }

                            

                        }

                        // A stripped copy for coupon type 2, as in YunprocessTempCar.
                        park_parking_meter par_Parking_Out = new park_parking_meter();
                        par_Parking_Out.Park_recordin = new park_recordin();
                        par_Parking_Out.Park_recordin.car_number = mypark_Parking_Out.Park_recordin.car_number;
                        par_Parking_Out.Park_recordin.check_in_time = mypark_Parking_Out.Park_recordin.check_in_time;
                        par_Parking_Out.Park_recordout = new park_recordout();
                        par_Parking_Out.Park_recordout.car_number = mypark_Parking_Out.Park_recordout.car_number;
                        par_Parking_Out.Park_recordout.check_out_time = mypark_Parking_Out.Park_recordout.check_out_time;
                        par_Parking_Out.Park_recordout.CarType = mypark_Parking_Out.Park_recordout.CarType;



                        PPyunDisCountBLL bPPyunDisCount = new PPyunDisCountBLL();

                        // Same four-step coupon lookup and the same type rules as the cloud block.
                        ElsaFen.Common.Entities.PPyunDisCount ppyunDischare = bPPyunDisCount.GetPPyunDisCountByParkserial(mypark_Parking_Out.Park_recordin.Parkingserial);
                        if (ppyunDischare == null || ppyunDischare.id < 1)
                        {
                            IList<ElsaFen.Common.Entities.PPyunDisCount> list = bPPyunDisCount.GetPPyunDisCountByCarno(mypark_Parking_Out.Park_recordout.car_number);
                            if (list != null && list.Count > 0)
                            {
                                ppyunDischare = GetBestDisCount(par_Parking_Out.Park_recordin.check_in_time, list);
                            }
                        }
                        if (ppyunDischare == null || ppyunDischare.id < 1)
                        {
                            IList<ElsaFen.Common.Entities.PPyunDisCount> list = bPPyunDisCount.GetPPyunDisCountByCarType(mypark_Parking_Out.Park_recordout.CarType.code, mypark_Parking_Out.Park_recordout.enumEventType);
                            if (list != null && list.Count > 0)
                            {
                                ppyunDischare = GetBestDisCount(par_Parking_Out.Park_recordin.check_in_time, list);
                            }
                        }
                        if (ppyunDischare == null || ppyunDischare.id < 1)
                        {
                            IList<ElsaFen.Common.Entities.PPyunDisCount> list = bPPyunDisCount.GetPPyunDisCountByCarType("00", mypark_Parking_Out.Park_recordout.enumEventType);
                            if (list != null && list.Count > 0)
                            {
                                ppyunDischare = GetBestDisCount(par_Parking_Out.Park_recordin.check_in_time, list);
                            }
                        }
                        if (ppyunDischare != null && ppyunDischare.ppstate == 0)
                        {
                            if (ppyunDischare.pptype == 3)
                            {
                                //什么也不做
                            }
                            else if (ppyunDischare.pptype == 1)
                            {
                                if (mypark_Parking_Out.receive_amount * 100 - ppyunDischare.ppvalue <= 0)
                                    mypark_Parking_Out.receive_amount = 0;
                                else
                                {
                                    int temp = Convert.ToInt32(mypark_Parking_Out.receive_amount * 100 - ppyunDischare.ppvalue);
                                    mypark_Parking_Out.receive_amount = Convert.ToDouble(centToelement(temp));
                                }
                                mypark_Parking_Out.discount_amount = Convert.ToDouble(centToelement(ppyunDischare.ppvalue));//减免费用=本应付-实际应付
                                mypark_Parking_Out.PPyunGrantserial = ppyunDischare.ppgrantserial;
                                mypark_Parking_Out.Park_recordout.remark = mypark_Parking_Out.Park_recordout.remark + string.Format("优惠来源：使用优惠券编号为:{0}", ppyunDischare.ppgrantserial);
                            }
                            else if (ppyunDischare.pptype == 2)
                            {
                                int minites = ppyunDischare.ppvalue;
                                DateTime intime = par_Parking_Out.Park_recordin.check_in_time;
                                par_Parking_Out.Park_recordin.check_in_time = par_Parking_Out.Park_recordin.check_in_time.AddMinutes(minites);
                                // Type 2 recomputes at CurrentParkID and the current lane, while
                                // the main charge used recordIn.ParkID and the earlier lane.
                                par_Parking_Out = ToolGetCharge.GetChargeInfo(par_Parking_Out.HasCharge, CurrentParkID, par_Parking_Out, cardInfo, CurrentChannelLocalInfo, false);
                                mypark_Parking_Out.discount_amount = mypark_Parking_Out.receivable_amount - par_Parking_Out.receivable_amount;
                                mypark_Parking_Out.receive_amount = mypark_Parking_Out.receivable_amount - mypark_Parking_Out.discount_amount;
                                mypark_Parking_Out.PPyunGrantserial = ppyunDischare.ppgrantserial;
                                par_Parking_Out.Park_recordin.check_in_time = intime;
                                mypark_Parking_Out.Park_recordout.remark = mypark_Parking_Out.Park_recordout.remark + string.Format("优惠来源：使用优惠券编号为:{0}", ppyunDischare.ppgrantserial);
                            }
                            else if (ppyunDischare.pptype == 5)
                            {
                                //入场时间晚于停车开始时间，出场时间不晚于某个时间可以全免
                                if (mypark_Parking_Out.Park_recordout.check_out_time <= ppyunDischare.endtime && mypark_Parking_Out.Park_recordin != null && mypark_Parking_Out.Park_recordin.id > 0 && mypark_Parking_Out.Park_recordin.check_in_time > ppyunDischare.starttime)
                                {
                                    mypark_Parking_Out.discount_amount = mypark_Parking_Out.receivable_amount;//减免费用=本应付-实际应付
                                    mypark_Parking_Out.receive_amount = 0;
                                    mypark_Parking_Out.PPyunGrantserial = ppyunDischare.ppgrantserial;
                                    mypark_Parking_Out.Park_recordout.remark = mypark_Parking_Out.Park_recordout.remark + string.Format("优惠来源：使用优惠券编号为:{0}", ppyunDischare.ppgrantserial);
                                }
                            }
                            else if (ppyunDischare.pptype == 6)
                            {
                                //入场时间晚于停车开始时间，出场时间不晚于某个时间可以全免
                                if (mypark_Parking_Out.Park_recordout.check_out_time <= ppyunDischare.endtime && mypark_Parking_Out.Park_recordin.check_in_time > ppyunDischare.starttime)
                                {
                                    mypark_Parking_Out.discount_amount = mypark_Parking_Out.receivable_amount;//减免费用=本应付-实际应付
                                    mypark_Parking_Out.receive_amount = 0;
                                    mypark_Parking_Out.PPyunGrantserial = ppyunDischare.ppgrantserial;
                                    mypark_Parking_Out.Park_recordout.remark = mypark_Parking_Out.Park_recordout.remark + string.Format("优惠来源：使用优惠券编号为:{0}", ppyunDischare.ppgrantserial);
                                }
                            }
                            else if (ppyunDischare.pptype == 7)
                            {
                                if (ppyunDischare.ppchargerule != null && ppyunDischare.ppchargerule.Length >= 6)
                                {
                                    if (IsNeedDisCoupon(mypark_Parking_Out.Park_recordin.check_in_time, mypark_Parking_Out.Park_recordout.check_out_time, ppyunDischare.ppchargerule))
                                    {
                                        mypark_Parking_Out.discount_amount = mypark_Parking_Out.receivable_amount;//减免费用=本应付-实际应付
                                        mypark_Parking_Out.receive_amount = 0;
                                        mypark_Parking_Out.PPyunGrantserial = ppyunDischare.ppgrantserial;
                                        mypark_Parking_Out.Park_recordout.remark = mypark_Parking_Out.Park_recordout.remark + string.Format("优惠来源：使用优惠券编号为:{0}", ppyunDischare.ppgrantserial);
                                    }
                                }
                            }
                        }
                        // The meter is written before the coupon is marked, so the marking reads
                        // the grant serial from the meter just stored.
                        Env.bizRecordOut.UpdateRecordMeter(mypark_Parking_Out);
                        //已使用的优惠券标记为已用
                        if (!string.IsNullOrEmpty(mypark_Parking_Out.PPyunGrantserial))
                        {
                            PPyunDisCountBLL usedDisCountBLL = new PPyunDisCountBLL();
                            ElsaFen.Common.Entities.PPyunDisCount usedDisCount = usedDisCountBLL.GetPPyunDisCount(mypark_Parking_Out.PPyunGrantserial);
                            // Types 1 and 2 are marked used with the exit time. Types 5, 6 and 7
                            // stay unused, so they can cover later stays within their window, and
                            // type 3 never sets a grant serial.
                            if (usedDisCount != null && usedDisCount.id > 0 && usedDisCount.pptype != 6 && usedDisCount.pptype != 7 && usedDisCount.pptype != 5)
                            {
                                usedDisCount.ppstate = 1;
                                usedDisCount.usetime = mypark_Parking_Out.Park_recordout.check_out_time;
                                usedDisCountBLL.UpdatePPyunDisCount(usedDisCount);
                            }
                        }
                    }

                }
            }
        }
    }
}
