/*
 * Handles vehicles leaving through an exit channel. Recognition, manual opening and manual writing
 * each build an out record stamped with the first logged-in user, channel, station and current
 * time, attach a processed capture, and resolve the plate to an issued card or a default card.
 * processRecord sends recognised and manual exits to processRecogniseSuccess, or an empty plate to
 * processRecogniseFail. Both check permission and card status before SaveRecordInfo saves the out
 * and charge records, then opens the gate, asks for charge confirmation or reports a delay, and
 * drives voice and screens. processWrite skips those checks and always opens the gate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using ElsaFen.Common.Entities;
using ElsaFen.Common.Model;
using ElsaFen.Common.Model.Enum;
using Framework.Utility;
using ElsaFen.MC.BLL.SystemSetting;

using ElsaFen.MC.BLL.ChargingStandard;
using System.Windows.Forms;

namespace ElsaFen.MC.BLL.DeviceManage
{
    using IssueManage = ElsaFen.Common.Entities.IssueManage;

    /// <summary>
    /// Overrides the normal, manual-open, set-thread and write entry points of ProcessBase; all
    /// device output goes to CurrentChannelLocalInfo.OpenGateDevice and, when enabled, FinIPC.
    /// </summary>
    public class ProcessSmallOut : ProcessBase
    {
  

        /// <summary>
        /// Entry for an automatic recognition: the out record is tagged NormalOut, keeps both the
        /// recognised plate and PICCarNO, and uses the image the recogniser already saved instead
        /// of capturing a new one.
        /// </summary>
        public override void processNormal(RecogniseResultInfo rec)
        {
            park_parking_meter recordCharge = new park_parking_meter();
            // FirstOrDefault() gives null when no user is logged in, so reading .id here needs at
            // least one logged-in user; the same holds wherever this class builds or closes
            // records.
            park_recordout recordOut = new park_recordout
            {

                user_id = LoginManagement.loginUser.FirstOrDefault().id,
                channel_out_id = CurrentChannelLocalInfo.id,
                channel_state = CurrentChannelLocalInfo.state,
                check_out_time = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now),
                ParkID = EnvironmentInfo.ParkID,
                WorkStationIP = EnvironmentInfo.CurrentWorkStationName,
                enumEventType = enumEventTypeTC.NormalOut,     // 正常車
                car_number = rec.CarNo,
                PICCarNO=rec.PICCarNO
            };

            // processImage turns the saved capture into the stored picture; only its ImagePathJPG
            // is kept on the out record.
            ImageProcessInfo imaeg= this.processImage(recordOut.PICCarNO,rec.CapturePictureSavePath,null);
            recordOut.photo_path_out = imaeg.ImagePathJPG;
            recordCharge.Park_recordout = recordOut;

            // Only Park_recordout is set on the new charge record here; the matching entry record
            // and the charge fields come from later steps.
            processRecord(recordCharge, CurrentChannelLocalInfo);
        }

        /// <summary>
        /// 处理出场记录
        /// </summary>
        /// <param name="recordCharge"></param>
        /// <param name="DeviceInfo"></param>
        private void processRecord(park_parking_meter recordCharge, park_channel DeviceInfo)
        {
            // An empty plate means recognition failed: a default card is built for it and the
            // record goes to processRecogniseFail, which does no entry-record matching. A null
            // plate does not equal string.Empty, so it continues to the card lookup below.
            if (recordCharge.Park_recordout.car_number == string.Empty)
            {
                var arCard = ToolCardInfo.getDefaultCardInfo(recordCharge.Park_recordout.car_number);
                processRecogniseFail(recordCharge, arCard, DeviceInfo);
                return;
            }

            // For manual exits the stored photo is reprocessed and its JPG path kept, then Capture
            // is called again on the main camera with that path, after processOpenByHand has
            // already captured once.
            if (recordCharge.Park_recordout.enumEventType == enumEventTypeTC.Manual)
            {
                //重新抓拍
                //如果是手动开闸，抓拍图片
                ImageProcessInfo imaeg = this.processImage(recordCharge.Park_recordout.PICCarNO, recordCharge.Park_recordout.photo_path_out, null);
                recordCharge.Park_recordout.photo_path_out = imaeg.ImagePathJPG;
                // The list passed to Capture holds, in this order, the plate, the operator
                // username, the exit time as yyyy-MM-dd HH:mm:ss and the channel name.
                List<string> ls = new List<string>();
                ls.Add(recordCharge.Park_recordout.car_number);
                ls.Add(LoginManagement.loginUser.FirstOrDefault().username);
                ls.Add(recordCharge.Park_recordout.check_out_time.ToString("yyyy-MM-dd HH:mm:ss"));
                ls.Add(CurrentChannelLocalInfo.name);
                this.Capture(CurrentChannelLocalInfo.MianIPC, recordCharge.Park_recordout.photo_path_out,ls);
            }
            //根据车牌号获取卡片信息
            IssueManage cardInfo = ToolCardInfo.getCardInfo(recordCharge.Park_recordout.car_number);

            // An id above zero means an issued card was found; the out record then takes the
            // card's stored plate text instead of the recognised one.
            if (cardInfo.id > 0)
            {
                 
                recordCharge.Park_recordout.car_number = cardInfo.ParkCarNO.car_number;
            }
            // With no issued card a default card is used and given the recognised plate; a
            // negative id falls through both branches and keeps the first lookup result.
            if (cardInfo.id == 0)
            {
                //如果发卡表里没有车牌，就到临时车  里看有没有   
                cardInfo = ToolCardInfo.getDefaultCardInfo(recordCharge.Park_recordout.car_number);
                if (cardInfo != null)
                {
                    cardInfo.ParkCarNO.car_number = recordCharge.Park_recordout.car_number;
                }
            }
            //为了处理遥控时车辆类型的保存问题
            if (cardInfo.park_car_type != null)
                recordCharge.Park_recordout.CarType = cardInfo.park_car_type;
        
            // Every non-empty plate, whether found or defaulted, continues to entry-record
            // matching and the permission and status checks.
            processRecogniseSuccess(recordCharge, cardInfo, DeviceInfo);

     
             
        }

        //手动开闸
        protected override void processOpenByHand(RecogniseResultInfo rec)
        { 
            //因為只使用一個出口的設備驅動進行識別和開閘.
            //所以可以取出出口設備抽象封包AbstraceDevice.OpenGateDevice來進行開閘.
            var result = this.getDefaultDevice();
            // Without a default device there is nothing to open with, so the caller gets an Err
            // callback with the MsgDeviceNOInit text and no record is written.
            if (result == null)
            {
                //回調關閉手動輸入開閘窗口方法
                this.RecordCallback(enumRecordCallbackEvent.Err, rec, null, crm.GetString("MsgDeviceNOInit"));
                return;
            }
            // The typed plate is stored as both car_number and PICCarNO and the operator's message
            // as remark; the Manual event type is what makes processRecord recapture the photo.
            park_recordout recordOut = new park_recordout
            {
                user_id = LoginManagement.loginUser.FirstOrDefault().id,
                channel_out_id = CurrentChannelLocalInfo.id,
                channel_state = CurrentChannelLocalInfo.state,
                check_out_time = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now),
                car_number = rec.CarNo,
                PICCarNO=rec.CarNo,
                remark = rec.Message,
                enumEventType = enumEventTypeTC.Manual,
                ParkID = EnvironmentInfo.ParkID,              
                WorkStationIP = EnvironmentInfo.CurrentWorkStationName
              
                
            };
          

            // A new capture is taken from the main camera and its path is saved back into rec
            // before processing, so the caller's rec also carries the new picture path.
            rec.CapturePictureSavePath = this.Capture(CurrentChannelLocalInfo.MianIPC);
            ImageProcessInfo imaeg = this.processImage(recordOut.PICCarNO, rec.CapturePictureSavePath, null);
             
            recordOut.photo_path_out = imaeg.ImagePathJPG;
            park_parking_meter recordCharge = new park_parking_meter();
            recordCharge.Park_recordout = recordOut;

            //手动开闸时状态栏显示车牌
            this.ShowCarNO(result.avoption, rec);
            // ShowCarNO runs before processRecord, so the plate is shown even when later checks
            // reject the exit.
            processRecord(recordCharge, CurrentChannelLocalInfo);
           
        }
        /// <summary>
        /// Required override with no work for exits; calling it has no effect.
        /// </summary>
        public override void processSetThread(object record, int type, IssueManage cardInfo)
        {
        }

        /// <summary>
        /// Writes an exit directly for the given plate, tagged MultipleOut, with no permission or
        /// card-status check, and always opens the gate. An empty CarNO is not diverted here, the
        /// colour argument is stored on the out record, and IsOPenbyperson is not read.
        /// </summary>
        public override void processWrite(string CarNO, string PICCarNO, string ImagePath, string color, bool IsOPenbyperson = false)
        {
            park_parking_meter recordCharge = new park_parking_meter();
            park_recordout recordOut = new park_recordout
            {
                //修补车牌偏色问题
                color=color,
                user_id = LoginManagement.loginUser.FirstOrDefault().id,
                channel_out_id = CurrentChannelLocalInfo.id,
                channel_state = CurrentChannelLocalInfo.state,
                check_out_time = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now),
                ParkID = EnvironmentInfo.ParkID,
                WorkStationIP = EnvironmentInfo.CurrentWorkStationName,


                car_number = CarNO,

            };

            ImageProcessInfo imaeg = this.processImage(PICCarNO, ImagePath, null);
         
            recordOut.photo_path_out = imaeg.ImagePathJPG;
            recordCharge.Park_recordout = recordOut;


            // Same card resolution as processRecord, except that the default card is used without
            // a null check and park_car_type is read at CarType and car_type below, so
            // getDefaultCardInfo is relied on to return a card with ParkCarNO and park_car_type
            // set.
            IssueManage cardInfo = ToolCardInfo.getCardInfo(CarNO);

            if (cardInfo.id > 0)
            {

                recordCharge.Park_recordout.car_number = cardInfo.ParkCarNO.car_number;
            }
            if (cardInfo.id == 0)
            {
                //如果发卡表里没有车牌，就到临时车  里看有没有   
                cardInfo = ToolCardInfo.getDefaultCardInfo(recordCharge.Park_recordout.car_number);
                cardInfo.ParkCarNO.car_number = recordCharge.Park_recordout.car_number;
            }


            // MultipleOut and the car type are set before CheckInOutValidSmallOut, so that call
            // receives them.
            recordCharge.Park_recordout.enumEventType = enumEventTypeTC.MultipleOut;
            recordCharge.Park_recordout.CarType = cardInfo.park_car_type;
             
            // CheckInOutValidSmallOut returns the record to continue with; it replaces
            // recordCharge and everything after uses the returned object.
            recordCharge = ToolFillInRecord.CheckInOutValidSmallOut(cardInfo, CurrentChannelLocalInfo, recordCharge);


            // A matched entry record (id above zero) is closed with status 0 and HasMarch and
            // saved; a null or id-0 entry is left alone and check_in_id becomes 0 below.
            if (recordCharge.Park_recordin!=null&&recordCharge.Park_recordin.id > 0)
            {
                recordCharge.Park_recordin.status = 0;
                recordCharge.Park_recordin.HasMarch = true;
                Env.bizRecord.Update(recordCharge.Park_recordin);
            }
            // The out record is saved before its id is copied into check_out_id, and the charge
            // record is saved last with the in and out ids, car type id, current time and
            // payment_method 1.
            Env.bizRecordOut.UpdateRecordOut(recordCharge.Park_recordout);

            recordCharge.check_in_id = recordCharge.Park_recordin != null ? recordCharge.Park_recordin.id : 0;
            recordCharge.check_out_id = recordCharge.Park_recordout != null ? recordCharge.Park_recordout.id : 0;
            recordCharge.ParkID = EnvironmentInfo.ParkID;
            recordCharge.car_type = cardInfo.park_car_type.id;
            recordCharge.charge_time = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
            recordCharge.payment_method = 1;
            recordCharge.WorkStationIP = EnvironmentInfo.CurrentWorkStationName;


            //保存收费记录
            Env.bizRecordOut.UpdateRecordMeter(recordCharge);
         
            // The gate opens unconditionally before any prompt, then the WriteSuccess sound plays
            // and a 200 ms pause separates it from the screen text.
            ToolFillDriver.openGate(CurrentChannelLocalInfo.OpenGateDevice, "");
            ToolFillDriver.soundCardInOutInvalid(CurrentChannelLocalInfo.OpenGateDevice, CarNO, enumCardInOutValid.WriteSuccess,"");
            Thread.Sleep(200);
            // Layout choice used throughout: DisplayScreenType 2, 3, 4 or 6 and above gets
            // ScreenShowFour with company name, current time and two texts; 0, 1, 5 or negative
            // values get the two-text ScreenShow.
            if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
            {
                ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice, EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), crm.GetString("VIPCar"), crm.GetString("BonVoyage"), false,"");
            }
            else
            {
                ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice, crm.GetString("VIPCar"), crm.GetString("BonVoyage"), false, "");
            }
            


            // FinIPC repeats the sound and text only when FinipcPaly is on and FinIPC exists, with
            // a 100 ms pause instead of 200.
            if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
            {
                //写卡成功提示-已成功写入系统
                ToolFillDriver.soundCardInOutInvalid(CurrentChannelLocalInfo.FinIPC, CarNO, enumCardInOutValid.WriteSuccess,"");
                Thread.Sleep(100);
                if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                {
                    ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC,EnvironmentInfo.CurrentSystemInfo.CompanyName,DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), crm.GetString("VIPCar"),  crm.GetString("BonVoyage"), false,"");
                }
                else
                {
                    ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC, crm.GetString("VIPCar"), crm.GetString("BonVoyage"), false, "");
              
                }
            }

            // The callback receives the record returned by CheckInOutValidSmallOut and the
            // resolved card.
            RecordCallback(enumRecordCallbackEvent.Ok, recordCharge, cardInfo, "");
        }


        /// <summary>
        /// 处理合格的卡
        /// </summary>
        /// <param name="recordCharge"></param>
        /// <param name="cardInfo"></param>
        /// <param name="deviceInfo"></param>
        public void processRecogniseSuccess(park_parking_meter recordCharge, IssueManage cardInfo, park_channel deviceInfo)
        {
            // The returned object replaces recordCharge, and Park_recordin.id is read below
            // without a null check, so this call is relied on to supply a Park_recordin even when
            // nothing matched, with id 0 meaning no entry found.
            recordCharge = ToolFillInRecord.CheckInOutValidSmallOut(cardInfo, deviceInfo, recordCharge);

            /*--------特殊车放行规则--------*/
            //系统开启多月入或多临入且多出
            //车辆入场记录为无，并且系统开启多月入和多出或者多临入和多出，则以出场时间和出场通道补全入场时间和入场通道。
            if (recordCharge.Park_recordin.id == 0)
            {
                // Gap filling applies only when the multi in/out setting for the car type is 1:
                // MultiMonthInOut for type 1 or MultiTempInOut for type 2; any other type keeps
                // the entry data as it is.
                if ((EnvironmentInfo.CurrentSystemInfo.MultiMonthInOut == 1 && cardInfo.park_car_type.type == 1)
                    ||
                    (EnvironmentInfo.CurrentSystemInfo.MultiTempInOut == 1 && cardInfo.park_car_type.type == 2))
                {

                    // A year of 2000 or earlier counts as no entry time; for example a default
                    // DateTime (year 1) is replaced by the exit time, making entry and exit equal.
                    if (recordCharge.Park_recordin.check_in_time.Year<=2000)
                    {
                        recordCharge.Park_recordin.check_in_time = recordCharge.Park_recordout.check_out_time;
                    }

                    // An empty channel_in_Name marks a missing entry channel, which is copied from
                    // the exit channel id and name; the name is expected to be non-null because
                    // its Length is read.
                    if (recordCharge.Park_recordin.channel_in_Name.Length == 0)
                    {
                        recordCharge.Park_recordin.channel_in_id = recordCharge.Park_recordout.channel_out_id;
                        recordCharge.Park_recordin.channel_in_Name = recordCharge.Park_recordout.channel_Out_Name;
                    }

                }
            }
            /*---------------------------*/



            cardInfo.InOutValid = enumCardInOutValid.Valid;
            #region 车牌的权限验证
            //在发卡中的车牌。检查权限
            if (!ToolCardInfo.CheckPermissionOK(cardInfo, deviceInfo))
            {

                // Permission refusal: a system message is logged, the NOAuth sound plays, and
                // after 200 ms the screen shows the plate with TheCarNotAuthor; the method returns
                // without saving a record or opening the gate.
                getMessageInfo(enumSystemMessageType.Security, enumSystemEventType.Information, recordCharge.Park_recordout.car_number + crm.GetString("MsgNOPermission"));
                ToolFillDriver.soundCardPropertyInvalid(CurrentChannelLocalInfo.OpenGateDevice, recordCharge.Park_recordout.car_number, enumCardPropertyValid.NOAuth, "");
                Thread.Sleep(200);
                if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
                {
                    ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice, EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),recordCharge.Park_recordout.car_number, crm.GetString("TheCarNotAuthor"),false,"");
                }
                else
                {
                    ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice, recordCharge.Park_recordout.car_number, crm.GetString("TheCarNotAuthor"), false, "");
                }
                

                // The secondary device repeats the refusal only when FinipcPaly is on and FinIPC
                // exists, after a 100 ms pause.
                if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                {

                    ToolFillDriver.soundCardPropertyInvalid(CurrentChannelLocalInfo.FinIPC, recordCharge.Park_recordout.car_number, enumCardPropertyValid.NOAuth, "");
                    Thread.Sleep(100);

                    if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                    {
                        ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC, EnvironmentInfo.CurrentSystemInfo.CompanyName,DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),recordCharge.Park_recordout.car_number, crm.GetString("TheCarNotAuthor"), false, "");
                    }
                    else
                    {
                        ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC, recordCharge.Park_recordout.car_number, crm.GetString("TheCarNotAuthor"), false, "");
                   
                    }
                }

                // The Err callback passes a null record and card, so the handler gets only the
                // plate and the MsgNOPermission text.
                this.RecordCallback(enumRecordCallbackEvent.Err, null, null, recordCharge.Park_recordout.car_number + ":" + crm.GetString("MsgNOPermission"));
                return;
            }
            #endregion

            #region 卡作废验证
            // Card-status refusal shows WriteOffInSystem on both devices with the same NOAuth
            // sound but no pauses.
            if (!ToolCardInfo.CheckCardStatusOK(cardInfo, deviceInfo))
            {
                ToolFillDriver.soundCardPropertyInvalid(CurrentChannelLocalInfo.OpenGateDevice, recordCharge.Park_recordout.car_number, enumCardPropertyValid.NOAuth, "");
                if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
                {
                    ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice, EnvironmentInfo.CurrentSystemInfo.CompanyName,DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),recordCharge.Park_recordout.car_number, crm.GetString("WriteOffInSystem"),false,"");
                }
                else
                {
                    ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice, recordCharge.Park_recordout.car_number, crm.GetString("WriteOffInSystem"), false, "");
                }
             

                if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                {

                    ToolFillDriver.soundCardPropertyInvalid(CurrentChannelLocalInfo.FinIPC, recordCharge.Park_recordout.car_number, enumCardPropertyValid.NOAuth, "");

                    if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                    {
                        ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC, EnvironmentInfo.CurrentSystemInfo.CompanyName,DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), recordCharge.Park_recordout.car_number, crm.GetString("WriteOffInSystem"), false, "");
                    }
                    else
                    {
                        ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC, recordCharge.Park_recordout.car_number, crm.GetString("WriteOffInSystem"), false, "");
                   
                    }
                }
               // Unlike the permission branch this one raises no RecordCallback; the caller learns
               // of it only through the MsgCarNOIsQuit system message, and nothing is saved.
               getMessageInfo(enumSystemMessageType.Security, enumSystemEventType.Information, recordCharge.Park_recordout.car_number + crm.GetString("MsgCarNOIsQuit"));
                return;
            }
            #endregion
            
            // Only an exit that passes both checks is saved and may open the gate.
            SaveRecordInfo(recordCharge, cardInfo, deviceInfo);

        }
        //识别失败
        public void processRecogniseFail(park_parking_meter rec, IssueManage cardInfo, park_channel deviceInfo)
        {
            // Runs the same permission and status checks as processRecogniseSuccess but without
            // entry-record matching or gap filling, so rec.Park_recordin stays as the caller
            // supplied it; SaveRecordInfo writes check_in_id 0 when it is null.
            cardInfo.InOutValid = enumCardInOutValid.Valid;

            #region 车牌的权限验证
            //在发卡中的车牌。检查权限
            if (!ToolCardInfo.CheckPermissionOK(cardInfo, deviceInfo))
            {

                // Refusal mirrors processRecogniseSuccess: message, NOAuth sound, 200 ms pause,
                // screen text, secondary device after 100 ms, then an Err callback with no record.
                getMessageInfo(enumSystemMessageType.Security, enumSystemEventType.Information, rec.Park_recordout.car_number + crm.GetString("MsgNOPermission"));
                ToolFillDriver.soundCardPropertyInvalid(CurrentChannelLocalInfo.OpenGateDevice, rec.Park_recordout.car_number, enumCardPropertyValid.NOAuth, "");
                Thread.Sleep(200);
                if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
                {
                    ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice, EnvironmentInfo.CurrentSystemInfo.CompanyName,DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                        rec.Park_recordout.car_number, crm.GetString("TheCarNotAuthor"),false,"");
                }
                else
                {
                    ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice, rec.Park_recordout.car_number, crm.GetString("TheCarNotAuthor"), false, "");
               
                }

                if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                {

                    ToolFillDriver.soundCardPropertyInvalid(CurrentChannelLocalInfo.FinIPC, rec.Park_recordout.car_number, enumCardPropertyValid.NOAuth, "");
                    Thread.Sleep(100);

                    if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                    {
                        ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC, EnvironmentInfo.CurrentSystemInfo.CompanyName,DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), 
                            rec.Park_recordout.car_number, crm.GetString("TheCarNotAuthor"), false,"");
                    }
                    else
                    {
                        ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC, rec.Park_recordout.car_number, crm.GetString("TheCarNotAuthor"), false, "");
                   
                    }
                }
                this.RecordCallback(enumRecordCallbackEvent.Err, null, null, rec.Park_recordout.car_number + ":" + crm.GetString("MsgNOPermission"));
                return;
            }
            #endregion

            #region 卡作废验证
            // Status refusal also mirrors processRecogniseSuccess, ending with a system message
            // and no callback.
            if (!ToolCardInfo.CheckCardStatusOK(cardInfo, deviceInfo))
            {
                ToolFillDriver.soundCardPropertyInvalid(CurrentChannelLocalInfo.OpenGateDevice, rec.Park_recordout.car_number, enumCardPropertyValid.NOAuth, "");
                if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
                {
                    ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice, EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                        rec.Park_recordout.car_number, crm.GetString("WriteOffInSystem"),false,"");
                }
                else
                {
                    ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice, rec.Park_recordout.car_number, crm.GetString("WriteOffInSystem"), false, "");
                }
                if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                {

                    ToolFillDriver.soundCardPropertyInvalid(CurrentChannelLocalInfo.FinIPC, rec.Park_recordout.car_number, enumCardPropertyValid.NOAuth, "");
                  
                    if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                    {
                        ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC, EnvironmentInfo.CurrentSystemInfo.CompanyName,DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), rec.Park_recordout.car_number, crm.GetString("WriteOffInSystem"),false,"");
                    }
                    else
                    {
                        ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC, rec.Park_recordout.car_number, crm.GetString("WriteOffInSystem"), false, "");
                    }
                }
                getMessageInfo(enumSystemMessageType.Security, enumSystemEventType.Information, rec.Park_recordout.car_number + crm.GetString("MsgCarNOIsQuit"));
                return;
            }
            #endregion

            SaveRecordInfo(rec, cardInfo, deviceInfo);

        }
        
        //保存记录
        public bool SaveRecordInfo(park_parking_meter recordCharge, IssueManage cardInfo, park_channel deviceInfo)
        {

            // The out and charge records are saved for every exit that reaches this point, before
            // the gate decision, so a record exists even when the exit ends up waiting for payment
            // or delayed.
            recordCharge.WorkStationIP = EnvironmentInfo.CurrentWorkStationName;

            Env.bizRecordOut.UpdateRecordOut(recordCharge.Park_recordout);

            // The ids are copied after UpdateRecordOut, so check_out_id reads the out record as it
            // stands after saving; a null entry record gives check_in_id 0.
            recordCharge.check_in_id = recordCharge.Park_recordin != null ? recordCharge.Park_recordin.id : 0;
            recordCharge.check_out_id = recordCharge.Park_recordout != null ? recordCharge.Park_recordout.id : 0;
            recordCharge.ParkID = EnvironmentInfo.ParkID;
            recordCharge.car_type = cardInfo.park_car_type.id;
            recordCharge.charge_time = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
            recordCharge.payment_method = 1;
            recordCharge.WorkStationIP = EnvironmentInfo.CurrentWorkStationName;

            //保存收费记录
            Env.bizRecordOut.UpdateRecordMeter(recordCharge);


            // Three outcomes: AutoOpenGate closes the entry record, reports Ok and opens the gate;
            // otherwise a qualifying temporary car does the same; any other case asks the caller
            // to update the charge and reports ErrDelay without opening the gate here.
            if (GetOpenGateStyle(deviceInfo, cardInfo,recordCharge.Park_recordout.enumEventType) == enumOpenGateStyle.AutoOpenGate)
            {
                if (recordCharge.Park_recordin != null && recordCharge.Park_recordin.id > 0)
                {
                    recordCharge.Park_recordin.status = 0;
                    recordCharge.Park_recordin.UserAuth =LoginManagement.loginUser.FirstOrDefault();
                    recordCharge.Park_recordin.HasMarch = true;
                    Env.bizRecord.Update(recordCharge.Park_recordin);
                }
                // Here the Ok callback fires before the gate opens, whereas the quick-exit branch
                // below opens first.
                this.RecordCallback(enumRecordCallbackEvent.Ok, recordCharge, cardInfo, "");


                ToolFillDriver.openGate(deviceInfo.OpenGateDevice, "");
   
            }
            else
            {
                // Quick exit needs all three conditions: tempcar_quickout_flag 1 on the
                // workstation, receive_amount exactly 0 and enumtype Temp; for example a temporary
                // car with receive_amount 5 falls to the update branch.
                if (CurrentChannelLocalInfo.park_workStation.tempcar_quickout_flag == 1 && recordCharge.receive_amount == 0 && cardInfo.park_car_type.enumtype == enumCardTypeType.Temp)
                {
                    if (recordCharge.Park_recordin != null && recordCharge.Park_recordin.id > 0)
                    {
                        recordCharge.Park_recordin.status = 0;
                        recordCharge.Park_recordin.UserAuth = LoginManagement.loginUser.FirstOrDefault();
                        recordCharge.Park_recordin.HasMarch = true;

                        Env.bizRecord.Update(recordCharge.Park_recordin);
                    }
                    ToolFillDriver.openGate(deviceInfo.OpenGateDevice, "");
                    this.RecordCallback(enumRecordCallbackEvent.Ok, recordCharge, cardInfo, "");
                }
                else
                {
                    //通知修改收费
                    this.RecordCallback(enumRecordCallbackEvent.Update, recordCharge, cardInfo, "");                   
                    // The entry record is still closed in this branch even though the gate is not
                    // opened here; a failed update is only logged and does not stop the ErrDelay
                    // callback.
                    if (recordCharge.Park_recordin != null && recordCharge.Park_recordin.id > 0)
                    {
                        recordCharge.Park_recordin.status = 0;
                        recordCharge.Park_recordin.HasMarch = true;
                        recordCharge.Park_recordin.UserAuth =LoginManagement.loginUser.FirstOrDefault();
                        bool updatehuiModery = Env.bizRecord.Update(recordCharge.Park_recordin);
                        if (!updatehuiModery)
                        {
                            WriteException.PrintLog(recordCharge.Park_recordout.car_number + " - save record failed!");

                        }
                    }
                    RecordCallback(enumRecordCallbackEvent.ErrDelay, recordCharge, cardInfo, "");

                }

            }

            //出口出场声音播报
            ToolFillDriver.SoundOut(deviceInfo.OpenGateDevice, cardInfo, recordCharge, "");

            //如果出口有辅助显示屏的话 就调用此方法
            if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
            {
                // The enabling check reads CurrentChannelLocalInfo while the sound goes to
                // deviceInfo.FinIPC; every caller in this class passes CurrentChannelLocalInfo as
                // deviceInfo, so both refer to the same channel. The announcement plays for every
                // outcome, including delayed ones.
                ToolFillDriver.SoundOut(deviceInfo.FinIPC,cardInfo,recordCharge,"");
            }
            
            //显示屏调用前加个延时，出场时显示屏说话停一下再看到屏显示
            Thread.Sleep(200);
            // BonVoyage is the default text, and the pauses add up to 350 ms between the sound and
            // the screen.
            string displayStr =  crm.GetString("BonVoyage");
          
            Thread.Sleep(150);
            // FlowerMonthly cards may get a remaining-days notice instead; it is skipped when the
            // out record's event type is NormalIn or LeaveBeforePayment, or when the days left
            // exceed AlarmDays and the card has not yet expired.
            if (cardInfo.park_car_type.enumtype == enumCardTypeType.FlowerMonthly)
            {
                //仅出场会校验有效期
                if (recordCharge.Park_recordout.enumEventType == enumEventTypeTC.NormalIn
                    || recordCharge.Park_recordout.enumEventType == enumEventTypeTC.LeaveBeforePayment
                    || (EnvironmentInfo.CurrentSystemInfo.AlarmDays < (int)(cardInfo.end_time.AddDays(1) - DateTime.Now.Date).TotalDays && cardInfo.end_time.AddDays(1) > DateTime.Now.Date))
                {
                }
                else
                {
                    // Days left count through the end date: with end_time at midnight two days
                    // from today, end_time plus one day minus today is 3, so AlarmDays 5 shows 3
                    // days while AlarmDays 2 keeps BonVoyage. The int cast truncates any
                    // time-of-day fraction toward zero.
                    var day = (int)(cardInfo.end_time.AddDays(1) - DateTime.Now.Date).TotalDays;
                    // An expired card, for example end_time three days ago giving -2, is shown as
                    // 0 days.
                    if (day < 0) day = 0;
                    displayStr = crm.GetString("BonVoyageValidate") + day + crm.GetString("Day");
                }
                
            }
            // The final text goes to the main device with the usual layout choice, then to FinIPC
            // when enabled.
            if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)
            {
                ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice, EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    recordCharge.Park_recordout.car_number, displayStr,false,"");
            }
            else
            {
                ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice, recordCharge.Park_recordout.car_number, displayStr, false, "");
            }

            if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
            {
                if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)
                {
                    ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC, EnvironmentInfo.CurrentSystemInfo.CompanyName,  DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                        recordCharge.Park_recordout.car_number, displayStr,false,"");
                }
                else
                {
                    ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC, recordCharge.Park_recordout.car_number, displayStr, false, "");
                }
            }

            // The only return is true, so the result does not show whether the gate opened or the
            // exit was delayed.
            return true;
        }
    }
}
