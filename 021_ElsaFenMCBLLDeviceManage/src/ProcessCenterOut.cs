/*
 * Decides what happens when a vehicle reaches an exit channel. A recognised plate or a manual
 * gate-open request becomes a park_recordout wrapped in a park_parking_meter. That meter passes
 * through processRecord, processRecogniseSuccess or processRecogniseFail, processJudge, and
 * processMonthCar or processTempCar, and SaveRecordInfo then writes the records and opens the
 * gate. Most failed checks end the chain after announcing the reason on the gate device and, when
 * enabled, on the FinIPC device. Cases that need an operator are handed out through
 * RecordCallback, and processSetThread continues a pending record by type. Most methods read
 * device and setting state from the shared CurrentChannelLocalInfo and EnvironmentInfo.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Framework.Utility;
using ElsaFen.Common.Entities;
using ElsaFen.Common.Image;
using ElsaFen.Common.Model;
using ElsaFen.Common.Model.Enum;
using ElsaFen.MC.BLL.ChargingStandard;
using ElsaFen.MC.BLL.HR;

namespace ElsaFen.MC.BLL.DeviceManage
{
    /// <summary>
    /// Exit-side subclass of ProcessBase. Its three overrides, processNormal, processOpenByHand and
    /// processSetThread, are the entry points. The public methods below them form one chain in
    /// which each step either ends the exit with a device message or hands the same
    /// park_parking_meter to the next step.
    /// </summary>
    public class ProcessCenterOut : ProcessBase
    {
        #region 普通出场

        /// <summary>
        /// 进出识别后正常出场处理
        /// </summary>
        public override void processNormal(RecogniseResultInfo rec)
        {
            // The meter object wraps the exit record. Later steps attach the entry record and the
            // fee fields to it, so it is the one carrier of state through the whole chain.
            park_parking_meter recordCharge = new park_parking_meter();
            park_recordout recordInfo = new park_recordout();
            // Stamps the exit with the id of the first user in the login list and with the current
            // channel's id and state, so the saved record shows which lane and operator handled
            // it.
            recordInfo.user_id = SystemSetting.LoginManagement.loginUser.FirstOrDefault().id;
            recordInfo.channel_out_id = CurrentChannelLocalInfo.id;
            recordInfo.channel_state = CurrentChannelLocalInfo.state;
            // The exit time is taken once, here. processRecogniseSuccess may later copy it into a
            // missing entry time, and processTempCar passes it to UpdateDefault.
            recordInfo.check_out_time = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
            recordInfo.ParkID = EnvironmentInfo.ParkID;
            recordInfo.WorkStationIP = EnvironmentInfo.CurrentWorkStationName;
            // COMMON marks an exit driven by recognition. Later steps may overwrite it with
            // MONTOTEM, MONTH_TO_TEMP or NOIN_NOOUT, and processTempCar and SaveRecordInfo branch
            // on some of these values.
            recordInfo.enumEventType = enumEventTypeTC.COMMON;
             recordInfo.car_number = rec.CarNo;
             recordInfo.PICCarNO = rec.PICCarNO; //屏幕图片车牌
            // The image is processed with the screen plate PICCarNO rather than CarNo, and only
            // the JPG path of the result is kept on the record.
            ImageProcessInfo imageProcessInfo = processImage(recordInfo.PICCarNO,rec.CapturePictureSavePath, null);
            recordInfo.photo_path_out = imageProcessInfo.ImagePathJPG;
            recordCharge.Park_recordout = recordInfo;
            // Hands off with the channel this instance is bound to; from here on, everything works
            // on recordCharge.
            processRecord(recordCharge, CurrentChannelLocalInfo);
        }
        /// <summary>
        /// 出场处理
        /// </summary>
        private void processRecord(park_parking_meter recordCharge, park_channel DeviceInfo)
        {
            // A plate equal to string.Empty is sent down the failure path. A null plate does not
            // match this comparison and takes the lookup branch instead.
            if (recordCharge.Park_recordout.car_number == string.Empty)
            {
                // A default card is fetched even without a plate, so the failure path and
                // processSetThread type 2 still have a card object and a car type to work with.
                ElsaFen.Common.Entities.IssueManage cardNuber = ToolCardInfo.getDefaultCardInfo(recordCharge.Park_recordout.car_number);
                if (cardNuber.park_car_type!=null)
                    recordCharge.Park_recordout.CarType = cardNuber.park_car_type;
                // processRecogniseFail receives the default card, and the exit record keeps its
                // empty plate.
                processRecogniseFail(recordCharge, cardNuber, DeviceInfo);
            }
            else
            {
                // The blacklist check runs before any card lookup. When it returns true, the exit
                // is abandoned here and this method sends no message of its own.
                if (CheckBlackSheet(recordCharge.Park_recordout.car_number, recordCharge.Park_recordout.PICCarNO, recordCharge.Park_recordout.photo_path_out, "未知", false))
                {
                    return;
                }
                ElsaFen.Common.Entities.IssueManage cardInfo = ToolCardInfo.getCardInfo(recordCharge.Park_recordout.car_number);
                // When a registered card is found (id > 0), its stored plate replaces the
                // recognised one, so later records and screens use the card's plate.
                if (cardInfo.id > 0)
                {
                    recordCharge.Park_recordout.car_number = cardInfo.ParkCarNO.car_number;
                }
                if (cardInfo.id == 0)   //查无此卡
                {
                    // Falls back to the default card for this plate, so the success path still has
                    // a car type and permission data for an unregistered car.
                    cardInfo = ToolCardInfo.getDefaultCardInfo(recordCharge.Park_recordout.car_number);
                    if (cardInfo != null)
                    {
                        cardInfo.ParkCarNO.car_number = recordCharge.Park_recordout.car_number;   //因为没有卡信息，这里备份车牌号
                    }
                }
              
                // The exit record's car type is overwritten only when the card carries one;
                // otherwise the record keeps the type it already had.
                if (cardInfo.park_car_type!=null)
                    recordCharge.Park_recordout.CarType = cardInfo.park_car_type;
                // Every non-empty plate that passes the blacklist continues to
                // processRecogniseSuccess, whether or not it belongs to a registered card.
                processRecogniseSuccess(recordCharge, cardInfo, DeviceInfo);
            }
        }
        #endregion

        #region 手工开闸
        /// <summary>
        /// 手工开闸
        /// </summary>
        protected override void processOpenByHand(RecogniseResultInfo rec)
        {
            // A manual opening needs a configured default device. Without one, the operator is
            // notified and nothing is captured or recorded.
            park_device mianDevice = getDefaultDevice();     //得到默认设备
            if (mianDevice == null)
            {
                // MsgDeviceNOInit goes out through the Notify callback together with the
                // recognition result; returning here skips the capture and the whole record chain.
                RecordCallback(enumRecordCallbackEvent.Notify, rec,null,crm.GetString("MsgDeviceNOInit"));//设备没有初始化，请先设置通道！
                return;
            }
            park_recordout recordInfo = new park_recordout();
            recordInfo.user_id = SystemSetting.LoginManagement.loginUser.FirstOrDefault().id;
            recordInfo.channel_out_id = CurrentChannelLocalInfo.id;
            recordInfo.channel_state = CurrentChannelLocalInfo.state;
            recordInfo.check_out_time = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
            // For a manual opening, the typed plate CarNo fills both car_number and PICCarNO, and
            // the operator's message becomes the remark.
            recordInfo.car_number = rec.CarNo;
            recordInfo.PICCarNO = rec.CarNo;
            recordInfo.remark = rec.Message;
            // HANDOVER_DO marks the exit as triggered by an operator; it stays unless a later step
            // overwrites the event type.
            recordInfo.enumEventType = enumEventTypeTC.HANDOVER_DO;
            recordInfo.ParkID = EnvironmentInfo.ParkID;
            recordInfo.WorkStationIP = EnvironmentInfo.CurrentWorkStationName;
            // A fresh snapshot from the main camera replaces rec's capture path, so the image
            // stored with the record is taken at the moment of the manual opening.
            rec.CapturePictureSavePath=Capture(CurrentChannelLocalInfo.MianIPC); //抓拍一张照片

            ImageProcessInfo imageProcessInfo = processImage(recordInfo.car_number, rec.CapturePictureSavePath, null);
            recordInfo.photo_path_out = imageProcessInfo.ImagePathJPG;
            park_parking_meter recordCharge = new park_parking_meter();
            recordCharge.Park_recordout = recordInfo;

            // The plate is shown through the default device's avoption. The record then goes
            // through the same processRecord chain as a recognised exit, so a manual opening still
            // passes the blacklist, permission, status and fee checks before the gate opens.
            ShowCarNO(mianDevice.avoption,rec);
            processRecord(recordCharge, CurrentChannelLocalInfo);
        }
        #endregion

        #region 多线程处理函数
        /// <summary>
        /// 线程实际调用的方法
        /// </summary>
        /// <param name="record">出场数据记录</param>
        /// <param name="type">类型：1识别成功，2识别失败，3修改车牌后继续</param>
        /// <param name="cardInfo">卡信息</param>
        public override void processSetThread(object record, int type, ElsaFen.Common.Entities.IssueManage cardInfo)
        {
            // The record arrives as object and is cast back; any other type throws
            // InvalidCastException here.
            park_parking_meter recordCharge = (park_parking_meter)record;
            // Type 1 does nothing. Type 2 finishes a record that went to a manual query (no entry
            // record or no plate), and type 3 continues after the exit plate was revised. Any
            // other value matches no case and does nothing.
            switch (type)
            {
                case 1:
                    break;
                case 2:
                    // QueryByPersonCancel is set to true by this class when manual query is off,
                    // and the exit then proceeds without an entry record. When it is false, the
                    // record is handled as it came back from the query, possibly with
                    // Park_recordin filled.
                    if (recordCharge.QueryByPersonCancel)
                    {
                        if (EnvironmentInfo.CurrentSystemInfo.UnMarchChargeFlag)//无入场记录车辆未离场
                        {
                            // With UnMarchChargeFlag on, a car without an entry record is still
                            // judged, and processTempCar later charges it the no-entry fee;
                            // NOIN_NOOUT records that case.
                            recordCharge.Park_recordout.enumEventType = enumEventTypeTC.NOIN_NOOUT;
                            processJudge(recordCharge, cardInfo, CurrentChannelLocalInfo);
                        }
                        else
                        {
                            // Without the flag the exit is refused. The card is marked NotIn, the
                            // refusal is announced on the gate device and, if enabled, on FinIPC,
                            // and an error is logged; the gate is not opened.
                            cardInfo.InOutValid = enumCardInOutValid.NotIn;
                            ToolFillDriver.soundCardInOutInvalid(CurrentChannelLocalInfo.OpenGateDevice, recordCharge.Park_recordout.car_number, enumCardInOutValid.NotIn, "");
                            // A 200 ms pause separates the voice command from the screen command
                            // on the gate device, and most announcements in this class repeat this
                            // pattern.
                            Thread.Sleep(200);
                            // Screen choice used throughout: a DisplayScreenType of 2, 3, 4, or 6
                            // and above gets the four-line call with company name and timestamp,
                            // while 5 or anything below 2 gets the two-line ScreenShow.
                            if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5) //四行屏
                            {
                                ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice, EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), recordCharge.Park_recordout.car_number, crm.GetString("NoRecordInCar"), false, "");
                            }
                            else
                            {
                                ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice, recordCharge.Park_recordout.car_number, crm.GetString("NoRecordInCar"), false, "");//此车无入场记录
                            }
                            // The second device is driven only when FinipcPaly is set and FinIPC
                            // exists. It gets the same sound and text, with a shorter 100 ms
                            // pause.
                            if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                            {
                                ToolFillDriver.soundCardInOutInvalid(CurrentChannelLocalInfo.FinIPC, recordCharge.Park_recordout.car_number, enumCardInOutValid.NotIn, "");
                                Thread.Sleep(100);
                                if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5) //四行屏
                                {
                                    ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC, EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), recordCharge.Park_recordout.car_number, crm.GetString("NoRecordInCar"), false, "");
                                }
                                else
                                {
                                    ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC, recordCharge.Park_recordout.car_number, crm.GetString("NoRecordInCar"), false, ""); //此车无入场记录
                                }
                            }
                            getMessageInfo(enumSystemMessageType.Error, enumSystemEventType.CarRecognised, recordCharge.Park_recordout.car_number + crm.GetString("NoParkedRecord"));//无停车记录
                        }
                    }
                    else
                    {
                        // If the exit plate is null or empty but the attached entry record has a
                        // plate, the entry plate is adopted and the card lookup from processRecord
                        // is repeated for it.
                        if ((recordCharge.Park_recordout.car_number == null || recordCharge.Park_recordout.car_number == "") && (recordCharge.Park_recordin.car_number != null && recordCharge.Park_recordin.car_number != ""))
                        {
                            recordCharge.Park_recordout.car_number = recordCharge.Park_recordin.car_number;

                            cardInfo = ToolCardInfo.getCardInfo(recordCharge.Park_recordout.car_number);
                            if (cardInfo.id > 0)
                            {
                                recordCharge.Park_recordout.car_number = cardInfo.ParkCarNO.car_number;
                            }
                            if (cardInfo.id == 0)   //查无此卡
                            {
                                cardInfo = ToolCardInfo.getDefaultCardInfo(recordCharge.Park_recordout.car_number);
                                cardInfo.ParkCarNO.car_number = recordCharge.Park_recordout.car_number;   //因为没有卡信息，这里备份车牌号
                            }
                        }
                        if (cardInfo.park_car_type!=null)
                            recordCharge.Park_recordout.CarType = cardInfo.park_car_type;
                        // From here on, the card counts as having a valid in/out state, even when
                        // no entry record is attached.
                        cardInfo.InOutValid = enumCardInOutValid.Ok;

                        // When the workstation requires exit-plate revision (revise_carno_out ==
                        // 1), judging is left to the ReviseCarNO callback instead of running
                        // processJudge now.
                        if (CurrentChannelLocalInfo.park_workStation.revise_carno_out == 1)//出场修改车牌
                        {
                            RecordCallback(enumRecordCallbackEvent.ReviseCarNO, recordCharge, cardInfo, "");
                        }
                        else processJudge(recordCharge, cardInfo, CurrentChannelLocalInfo);
                    }
                    break;
                case 3:
                    // Case 3 flags the record as revised, then copies the revised exit plate onto
                    // the current card before looking that plate up.
                    recordCharge.HasResiseCarNO = true;//已修改车牌

                    cardInfo.ParkCarNO.car_number = recordCharge.Park_recordout.car_number;
                    // If the revised plate belongs to a registered card, that card replaces the
                    // old one along with its car type and stored plate. Otherwise the old card is
                    // kept, now carrying the new plate.
                    ElsaFen.Common.Entities.IssueManage cardInfoResise = ToolCardInfo.getCardInfo(recordCharge.Park_recordout.car_number);
                    if (cardInfoResise.id > 0)
                    {
                        cardInfo = cardInfoResise;
                        recordCharge.Park_recordout.CarType = cardInfo.park_car_type;
                        recordCharge.Park_recordout.car_number = cardInfo.ParkCarNO.car_number;
                    }
                    // The blacklist check is repeated because the plate has changed; a hit stops
                    // the exit before processJudge.
                    if (CheckBlackSheet(recordCharge.Park_recordout.car_number, recordCharge.Park_recordout.PICCarNO, recordCharge.Park_recordout.photo_path_out, "未知", false))
                    {
                        return;
                    }
                    processJudge(recordCharge, cardInfo, CurrentChannelLocalInfo);
                    break;
            }
        }
        #endregion

        #region 成功识别处理

        /// <summary>
        /// 正常出场处理
        /// </summary>
        /// <param name="recordCharge">出场记录</param>
        /// <param name="cardInfo">卡信息</param>
        /// <param name="deviceInfo">通道信息</param>
        public void processRecogniseSuccess(park_parking_meter recordCharge, ElsaFen.Common.Entities.IssueManage cardInfo, park_channel deviceInfo)
        {
            // Permission is checked against the channel. A fixed car (park_car_type.type == 1)
            // without permission is not refused when montotem == 1; instead it continues with the
            // MONTOTEM event type and the remark set.
            bool result = true;
            result = ToolCardInfo.CheckPermissionOK(cardInfo, deviceInfo);
            if(cardInfo.park_car_type.type==1&&!result&&EnvironmentInfo.CurrentSystemInfo.montotem==1)
            {
                recordCharge.Park_recordout.enumEventType = enumEventTypeTC.MONTOTEM;
                recordCharge.Park_recordout.remark = "固定车进入未授权区域转临时车";
            }
            else if (!ToolCardInfo.CheckPermissionOK(cardInfo, deviceInfo))//检查卡类与通道的定义是否相同
            {
                getMessageInfo(enumSystemMessageType.Error, enumSystemEventType.CarRecognised, recordCharge.Park_recordout.car_number + crm.GetString("MsgNOPermission"));//无权限
                ToolFillDriver.soundCardPropertyInvalid(CurrentChannelLocalInfo.OpenGateDevice, recordCharge.Park_recordout.car_number, enumCardPropertyValid.NoPermission, "");
                Thread.Sleep(200);
                ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice, recordCharge.Park_recordout.car_number, crm.GetString("TheCarNotAuthor"), false, "");//此车无权限进出此通道
                RecordCallback(enumRecordCallbackEvent.Notify, null, null, recordCharge.Park_recordout.car_number + ":" + crm.GetString("MsgNOPermission"));
                return;
            }
            // GetRecordInfoBigIn returns the meter with the entry record attached, and the code
            // treats Park_recordin.id == 0 as having no entry record.
            recordCharge = ToolFillInRecord.GetRecordInfoBigIn(cardInfo, deviceInfo, recordCharge);//读取入场记录
            if (recordCharge.Park_recordin.id == 0)
            {
                // A missing entry is tolerated for a fixed car (type 1) when MultiMonthInOut == 1,
                // or for a temporary car (type 2) when MultiTempInOut == 1. Because && binds
                // tighter than ||, the condition reads as exactly those two pairs.
                if (EnvironmentInfo.CurrentSystemInfo.MultiMonthInOut == 1 && cardInfo.park_car_type.type == 1 || (EnvironmentInfo.CurrentSystemInfo.MultiTempInOut == 1 && cardInfo.park_car_type.type == 2))  //月货临时出入不入场(4不需要，2需要的)
                {
                    // An entry time with a year up to 2000, such as 0001, is replaced by the exit
                    // time, so the entry and exit times of the pair become equal.
                    if (recordCharge.Park_recordin.check_in_time.Year <= 2000)
                    {
                        recordCharge.Park_recordin.check_in_time = recordCharge.Park_recordout.check_out_time;
                    }
                    // With no entry channel name, the exit channel's id and name are written into
                    // the entry side as well.
                    if (recordCharge.Park_recordin.channel_in_Name == null)
                    {
                        recordCharge.Park_recordin.channel_in_id = recordCharge.Park_recordout.channel_out_id;
                        recordCharge.Park_recordin.channel_in_Name = recordCharge.Park_recordout.channel_Out_Name;
                    }
                    cardInfo.InOutValid = enumCardInOutValid.Ok;
                    processJudge(recordCharge, cardInfo, deviceInfo);
                }
                else
                {
                    // Otherwise the car needs manual handling. With ShowQueryByPerson on, both
                    // devices show the processing notice and the record goes to the operator
                    // through the QueryByPerson callback. With it off, the record goes straight to
                    // processSetThread type 2, marked as cancelled.
                    if (EnvironmentInfo.ShowQueryByPerson)
                    {
                        ToolFillDriver.soundCardInOutInvalid(CurrentChannelLocalInfo.OpenGateDevice, recordCharge.Park_recordout.car_number, enumCardInOutValid.QueryByPerson, "");//系统正在处理中，请看人工处理界面
                        Thread.Sleep(200);
                        if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5) //四行屏
                        {
                            ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice, EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), recordCharge.Park_recordout.car_number, crm.GetString("SystemIsProcess", "系统正在处理中,请稍候..."), false, "");
                        }
                        else
                        {
                            ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice, recordCharge.Park_recordout.car_number, crm.GetString("SystemIsProcess", "系统正在处理中,请稍候..."), false, "");
                        }
                        if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                        {
                            ToolFillDriver.soundCardInOutInvalid(CurrentChannelLocalInfo.FinIPC, recordCharge.Park_recordout.car_number, enumCardInOutValid.QueryByPerson, "");
                            Thread.Sleep(100);
                            if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5) //四行屏
                            {
                                ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC, EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), recordCharge.Park_recordout.car_number, crm.GetString("SystemIsProcess", "系统正在处理中,请稍候..."), false, "");
                            }
                            else
                            {
                                ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC, recordCharge.Park_recordout.car_number, crm.GetString("SystemIsProcess", "系统正在处理中,请稍候..."), false, "");
                            }
                        }
                        RecordCallback(enumRecordCallbackEvent.QueryByPerson, recordCharge, cardInfo, "");
                    }
                    else
                    {
                        recordCharge.QueryByPersonCancel = true;
                        processSetThread(recordCharge, 2, cardInfo);
                    }
                }

            }
            else processJudge(recordCharge, cardInfo, deviceInfo);

        }

        /// <summary>
        /// 判断卡的有效性
        /// </summary>
        /// <param name="recordCharge">出场记录</param>
        /// <param name="cardInfo">卡信息</param>
        /// <param name="deviceInfo">通道信息</param>
        private void processJudge(park_parking_meter recordCharge, ElsaFen.Common.Entities.IssueManage cardInfo, park_channel deviceInfo)
        {
            // processJudge repeats the permission rule from processRecogniseSuccess because it is
            // also entered from processSetThread, where that earlier check may not have run, for
            // example after an empty plate.
            bool result = true;
            result = ToolCardInfo.CheckPermissionOK(cardInfo, deviceInfo);
            if(cardInfo.park_car_type.type==1&&!result&&EnvironmentInfo.CurrentSystemInfo.montotem==1)
            {
                recordCharge.Park_recordout.enumEventType = enumEventTypeTC.MONTOTEM;
                recordCharge.Park_recordout.remark = "固定车进入未授权区域转临时车";
            }
            else if (!ToolCardInfo.CheckPermissionOK(cardInfo, deviceInfo))
            {
                getMessageInfo(enumSystemMessageType.Error, enumSystemEventType.CarRecognised, recordCharge.Park_recordout.car_number + crm.GetString("MsgNOPermission"));//无权限
                ToolFillDriver.soundCardPropertyInvalid(CurrentChannelLocalInfo.OpenGateDevice, recordCharge.Park_recordout.car_number, enumCardPropertyValid.NoPermission, "");
                Thread.Sleep(200);
                if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5) //四行屏
                {
                    ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice, EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), recordCharge.Park_recordout.car_number, crm.GetString("TheCarNotAuthor"), false, "");
                }
                else
                {
                    ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice, recordCharge.Park_recordout.car_number, crm.GetString("TheCarNotAuthor"), false, "");  //此车无权限进出此通道
                }

                if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                {
                    ToolFillDriver.soundCardPropertyInvalid(CurrentChannelLocalInfo.FinIPC, recordCharge.Park_recordout.car_number, enumCardPropertyValid.NoPermission, "");
                    Thread.Sleep(100);
                    if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5) //四行屏
                    {
                        ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC, EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), recordCharge.Park_recordout.car_number, crm.GetString("TheCarNotAuthor"), false, "");
                    }
                    else
                    {
                        ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC, recordCharge.Park_recordout.car_number, crm.GetString("TheCarNotAuthor"), false, ""); //此车无权限进出此通道
                    }
                }
                RecordCallback(enumRecordCallbackEvent.Notify, null, null, recordCharge.Park_recordout.car_number + ":" + crm.GetString("MsgNOPermission"));
                return;
            }
            // Card status is checked only after permission passes. A failed status announces the
            // WriteOffInSystem text on both devices, logs MsgCarNOIsQuit, and ends without opening
            // the gate.
            if (!ToolCardInfo.CheckCardStatusOK(cardInfo, deviceInfo))
            {
                ToolFillDriver.soundCardPropertyInvalid(CurrentChannelLocalInfo.OpenGateDevice, recordCharge.Park_recordout.car_number, enumCardPropertyValid.NoPermission, "");
                Thread.Sleep(100);
                getMessageInfo(enumSystemMessageType.Error, enumSystemEventType.CarRecognised, recordCharge.Park_recordout.car_number + crm.GetString("MsgCarNOIsQuit"));//车牌已注销
                if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5) //四行屏
                {
                    ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice, EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), recordCharge.Park_recordout.car_number, crm.GetString("WriteOffInSystem"), false, "");
                }
                else
                {
                    ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice, recordCharge.Park_recordout.car_number, crm.GetString("WriteOffInSystem"), false, "");
                }
                if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                {
                    ToolFillDriver.soundCardPropertyInvalid(CurrentChannelLocalInfo.FinIPC, recordCharge.Park_recordout.car_number, enumCardPropertyValid.NoPermission, "");
                    Thread.Sleep(100);
                    if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5) //四行屏
                    {
                        ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC, EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), recordCharge.Park_recordout.car_number, crm.GetString("WriteOffInSystem"), false, "");
                    }
                    else
                    {
                        ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC, recordCharge.Park_recordout.car_number, crm.GetString("WriteOffInSystem"), false, "");
                    }
                }
            }
            else
            {
                // Only month cards with MultiMonthInOut == 1 take the month path. Month cards
                // without that setting, and all other card types, go through processTempCar and
                // its fee logic.
                if (cardInfo.park_car_type.enumtype == enumCardTypeType.MonthCard && EnvironmentInfo.CurrentSystemInfo.MultiMonthInOut == 1)//多月卡多次出入
                {
                    processMonthCar(recordCharge, cardInfo, deviceInfo);
                }
                else
                {
                    processTempCar(recordCharge, cardInfo, deviceInfo);
                }
                
            }
        }

        #endregion 成功识别处理

        #region 失败识别处理
        /// <summary>
        /// 失败识别处理
        /// </summary>
        /// <param name="rec">出场记录</param>
        /// <param name="cardInfo">卡信息</param>
        /// <param name="deviceInfo">通道信息</param>
        public void processRecogniseFail(park_parking_meter rec, ElsaFen.Common.Entities.IssueManage cardInfo, park_channel deviceInfo)
        {
            if (EnvironmentInfo.ShowQueryByPerson)
            {
                // Both devices get the same processing notice as in processRecogniseSuccess before
                // the record is passed out through the QueryByPerson callback.
                ToolFillDriver.soundCardInOutInvalid(CurrentChannelLocalInfo.OpenGateDevice, rec.Park_recordout.car_number, enumCardInOutValid.QueryByPerson, "");//系统正在处理中，请看人工处理界面
                Thread.Sleep(200);
                if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5) //四行屏
                {
                    ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice, EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), rec.Park_recordout.car_number, crm.GetString("SystemIsProcess", "系统正在处理中,请稍候..."), false, "");
                }
                else
                {
                    ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice, rec.Park_recordout.car_number, crm.GetString("SystemIsProcess", "系统正在处理中,请稍候..."), false, "");
                }
                if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                {
                    ToolFillDriver.soundCardInOutInvalid(CurrentChannelLocalInfo.FinIPC, rec.Park_recordout.car_number, enumCardInOutValid.QueryByPerson, "");
                    Thread.Sleep(100);
                    if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5) //四行屏
                    {
                        ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC, EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), rec.Park_recordout.car_number, crm.GetString("SystemIsProcess", "系统正在处理中,请稍候..."), false, "");
                    }
                    else
                    {
                        ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC, rec.Park_recordout.car_number, crm.GetString("SystemIsProcess", "系统正在处理中,请稍候..."), false, "");
                    }
                }
                RecordCallback(enumRecordCallbackEvent.QueryByPerson, rec, cardInfo, "");
            }
            else
            {
                // QueryByPersonCancel is set here, so type 2 takes the no-entry branch
                // instead of the entry-plate branch.
                rec.QueryByPersonCancel = true;
                processSetThread(rec, 2, cardInfo);
            }
        }
        #endregion 失败识别处理

        #region 正常月卡处理

        /// <summary>
        /// 月卡正常出场处理
        /// </summary>
        /// <param name="rec">出场记录</param>
        /// <param name="cardInfo">卡信息</param>
        /// <param name="deviceInfo">通道信息</param>
        public void processMonthCar(park_parking_meter rec, ElsaFen.Common.Entities.IssueManage cardInfo, park_channel deviceInfo)
        {
            // checkCardInfoOvertime returns the card with PropertyValid set. Only ExpireDate is
            // acted on here; any other value sends the month car straight to SaveRecordInfo with
            // no fee calculation.
            cardInfo = ToolCardInfo.checkCardInfoOvertime(cardInfo);//判断卡是否过期
            if (cardInfo.PropertyValid == enumCardPropertyValid.ExpireDate)
            {
                // With Monthcar_To_Tempcar_Flag == 1, an expired month card is charged as a
                // temporary car. MONTH_TO_TEMP makes processTempCar use car type id 1 and makes
                // SaveRecordInfo skip the remaining-days notice.
                if (EnvironmentInfo.CurrentSystemInfo.Monthcar_To_Tempcar_Flag == 1)
                {
                    rec.Park_recordout.enumEventType = enumEventTypeTC.MONTH_TO_TEMP; //出场事件类型，月卡转入临时车
                    processTempCar(rec, cardInfo, deviceInfo);   //作为临时车处理
                }
                else
                {
                    // Otherwise the expired card is refused on both devices and a warning is
                    // logged; the gate stays closed.
                    ToolFillDriver.soundCardPropertyInvalid(deviceInfo.OpenGateDevice, rec.Park_recordout.car_number, cardInfo.PropertyValid, "");
                    Thread.Sleep(200);
                    if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5) //四行屏
                    {
                        ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice, EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), rec.Park_recordout.car_number, crm.GetString("BeyondAaliableDate"), false, "");
                    }
                    else
                    {
                        ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice, rec.Park_recordout.car_number, crm.GetString("BeyondAaliableDate"), false, "");
                    }
                    if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                    {
                        ToolFillDriver.soundCardPropertyInvalid(deviceInfo.FinIPC, rec.Park_recordout.car_number, cardInfo.PropertyValid, "");
                        Thread.Sleep(100);
                        if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5) //四行屏
                        {
                            ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC, EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), rec.Park_recordout.car_number, crm.GetString("BeyondAaliableDate"), false, "");
                        }
                        else
                        {
                            ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC, rec.Park_recordout.car_number, crm.GetString("BeyondAaliableDate"), false, "");
                        }
                    }
                    getMessageInfo(enumSystemMessageType.Warning, enumSystemEventType.CarRecognised, rec.Park_recordout.car_number + crm.GetString("MsgCarNOExpires"));//车牌已过期                    
                }
            }
            else SaveRecordInfo(rec, cardInfo, deviceInfo);
        }
        #endregion 正常月卡处理

        #region 正常临时卡处理

        /// <summary>
        /// 临时卡正常出场处理
        /// </summary>
        /// <param name="rec">出场记录</param>
        /// <param name="cardInfo">卡信息</param>
        /// <param name="deviceInfo">通道信息</param>
        public void processTempCar(park_parking_meter rec, ElsaFen.Common.Entities.IssueManage cardInfo, park_channel deviceInfo)
        {
            // The fee standard is looked up by car type id. Normally this is the record's own
            // type; it becomes 1 for MONTH_TO_TEMP and the type id minus 4 for MARCH_MONTH_STOREY,
            // so an id of 6 becomes 2.
            int carTypeID = rec.Park_recordout.CarType.id;//处理绑定车类
            if (rec.Park_recordout.enumEventType == enumEventTypeTC.MONTH_TO_TEMP) carTypeID = 1;
            if (rec.Park_recordout.enumEventType == enumEventTypeTC.MARCH_MONTH_STOREY) carTypeID = rec.Park_recordout.CarType.id - 4; //处理绑定车类
            // When ChargingStandardSetFlag returns false, the exit cannot be settled and the gate
            // stays closed. HasCharge only decides which text is shown and logged.
            if (!ToolGetCharge.ChargingStandardSetFlag(CurrentParkID, carTypeID, rec.HasCharge, deviceInfo))
            {

                // This voice prompt plays in both branches; in the HasCharge = false branch, the
                // gate device gets no second sound.
                ToolFillDriver.soundCardInOutInvalid(deviceInfo.OpenGateDevice, rec.Park_recordout.car_number, enumCardInOutValid.ChargeStanderNotSetOverTime, "");
                if (rec.HasCharge)
                {
                    if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5) //四行屏
                    {
                        ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice, EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), rec.Park_recordout.car_number, crm.GetString("ChargeStanderNotSetOverTime"), false, "");
                    }
                    else
                    {
                        ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice, rec.Park_recordout.car_number, crm.GetString("ChargeStanderNotSetOverTime"), false, "");
                    }
                    if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                    {
                        ToolFillDriver.soundCardInOutInvalid(deviceInfo.FinIPC, rec.Park_recordout.car_number, enumCardInOutValid.ChargeStanderNotSetOverTime, "");
                        Thread.Sleep(100);
                        if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5) //四行屏
                        {
                            ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC, EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), rec.Park_recordout.car_number, crm.GetString("ChargeStanderNotSetOverTime"), false, "");
                        }
                        else
                        {
                            ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC, rec.Park_recordout.car_number, crm.GetString("ChargeStanderNotSetOverTime"), false, "");
                        }
                    }
                    getMessageInfo(enumSystemMessageType.Warning, enumSystemEventType.CarRecognised, crm.GetString("ChargeStanderNotSetOverTime"));//收费标准未设置，无法结算收费，请手工开闸
                }
                else
                {
                    if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5) //四行屏
                    {
                        ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice, EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), rec.Park_recordout.car_number, crm.GetString("ChargeStanderNotSet"), false, "");
                    }
                    else
                    {
                        ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice, rec.Park_recordout.car_number, crm.GetString("ChargeStanderNotSet"), false, "");
                    }
                    if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                    {
                        ToolFillDriver.soundCardInOutInvalid(deviceInfo.FinIPC, rec.Park_recordout.car_number, enumCardInOutValid.ChargeStanderNotSetOverTime, "");
                        Thread.Sleep(100);
                        if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5) //四行屏
                        {
                            ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC, EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), rec.Park_recordout.car_number, crm.GetString("ChargeStanderNotSet"), false, "");
                        }
                        else
                        {
                            ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC, rec.Park_recordout.car_number, crm.GetString("ChargeStanderNotSet"), false, "");
                        }
                    }
                    getMessageInfo(enumSystemMessageType.Warning, enumSystemEventType.CarRecognised, crm.GetString("ChargingStandardUnSet"));//收费标准未设置，请手工开闸
                }
            }
            else
            {
                
                // No-entry charging applies when there is no entry record (null or id 0) and
                // UnMarchChargeFlag is on. Otherwise the multi-entry rule or the normal charging
                // standard decides the fee.
                if ((rec.Park_recordin == null || rec.Park_recordin.id == 0) && EnvironmentInfo.CurrentSystemInfo.UnMarchChargeFlag) //无入场记录车辆  
                {
                    park_car_type carTypeInfo = null;
                    // Only for MONTOTEM or MONTH_TO_TEMP exits is the card type with code "01"
                    // consulted. An exception during that lookup is swallowed and leaves
                    // carTypeInfo null, which falls through to the system-wide fee.
                    if(rec.Park_recordout.enumEventType==enumEventTypeTC.MONTOTEM||rec.Park_recordout.enumEventType == enumEventTypeTC.MONTH_TO_TEMP)//无入场的固定车转临时车
                    {
                        try
                        {
                            carTypeInfo = EnvironmentInfo.ListCardTypeInfo.Find(v => v.code=="01");
                        }
                        catch (Exception)
                        {

                        }
                        
                    }
                    if (carTypeInfo != null && carTypeInfo.enableunmach)//临时车有按特殊车类计费的单独收费标准
                    {
                        // With enableunmach set, that type's own carunmarch amount is charged in
                        // full, with no relief or discount, and enumChargingType is left unchanged
                        // in this branch.
                        rec.receivable_amount = carTypeInfo.carunmarch;
                        rec.receive_amount = rec.receivable_amount;
                        rec.relief_amount = 0;
                        rec.discount_amount = 0;
                    }
                    else//临时车没有
                    {
                        // Otherwise the system-wide UnMarchChargeMoney is charged in full and the
                        // charging type is set to UnMarch; a setting of 10 gives receivable and
                        // receive of 10, with relief and discount of 0.
                        rec.receivable_amount = EnvironmentInfo.CurrentSystemInfo.UnMarchChargeMoney;
                        rec.receive_amount = rec.receivable_amount;
                        rec.relief_amount = 0;
                        rec.discount_amount = 0;
                        rec.enumChargingType = enumChargingType.UnMarch;
                    }
                }
                else
                {
                    // When the no-entry rule does not apply and MultiTempInOut == 1, all amounts
                    // are zero, and the charging type marks this case, so the car leaves through
                    // SaveRecordInfo.
                    if (EnvironmentInfo.CurrentSystemInfo.MultiTempInOut == 1) //临时车多次出入
                    {
                        rec.receivable_amount = 0;
                        rec.receive_amount = 0;
                        rec.relief_amount = 0;
                        rec.discount_amount = 0;
                        rec.enumChargingType = enumChargingType.MultiTempInOut;//MultiTempInOut1区分临时车多次出入
                    }
                    else//正常临时车计算收费
                    {
                        // GetChargeInfo returns the meter with its fee fields filled from the
                        // charging standard, and its result replaces rec.
                        rec = ToolGetCharge.GetChargeInfo(rec.HasCharge, CurrentParkID, rec, cardInfo, deviceInfo);
                    }
                }
                // Any positive amount still due keeps the gate closed and SaveRecordInfo is not
                // called. A receive_amount of 0 or less saves the record and opens the gate.
                if (rec.receive_amount > 0)   //还有钱
                {
                    // HasCharge picks the handling. True plays and shows BeyondTimePleaseCharge.
                    // False first calls UpdateDefault with the exit time and plate, then announces
                    // BackAndChargeAgin.
                    if (rec.HasCharge)
                    {
                        ToolFillDriver.soundCardInOutInvalid(deviceInfo.OpenGateDevice, rec.Park_recordout.car_number, enumCardInOutValid.BeyondTimePleaseCharge, "");
                        Thread.Sleep(200);
                        if (deviceInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5) //四行屏
                        {
                            // Screens here show the card's plate (cardInfo.ParkCarNO), while the
                            // voice prompts use the exit record's plate; for a registered card,
                            // processRecord made the two equal.
                            ToolFillDriver.ScreenShowFour(deviceInfo.OpenGateDevice, EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), cardInfo.ParkCarNO.car_number, crm.GetString("BeyondTimePleaseCharge"), false, "");
                        }
                        else
                        {
                            ToolFillDriver.ScreenShow(deviceInfo.OpenGateDevice, cardInfo.ParkCarNO.car_number, crm.GetString("BeyondTimePleaseCharge"), false, "");
                        }
                        if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                        {
                            ToolFillDriver.soundCardInOutInvalid(deviceInfo.FinIPC, rec.Park_recordout.car_number, enumCardInOutValid.BeyondTimePleaseCharge, "");
                            Thread.Sleep(100);
                            if (deviceInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5) //四行屏
                            {
                                ToolFillDriver.ScreenShowFour(deviceInfo.FinIPC, EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), cardInfo.ParkCarNO.car_number, crm.GetString("BeyondTimePleaseCharge"), false, "");
                            }
                            else
                            {
                                ToolFillDriver.ScreenShow(deviceInfo.FinIPC, cardInfo.ParkCarNO.car_number, crm.GetString("BeyondTimePleaseCharge"), false, "");
                            }
                        }
                        getMessageInfo(enumSystemMessageType.Warning, enumSystemEventType.CarRecognised, crm.GetString("BeyondTimePleaseCharge"));//超时，请缴费后离场
                    }
                    else
                    {
                        Env.bizRecordOut.UpdateDefault(rec.Park_recordout.check_out_time, rec.Park_recordout.car_number);//更新当日免费出场记录为已缴费
                        ToolFillDriver.soundCardInOutInvalid(deviceInfo.OpenGateDevice, rec.Park_recordout.car_number, enumCardInOutValid.BackAndChargeAgin, "");
                        Thread.Sleep(200);
                        if (deviceInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5) //四行屏
                        {
                            ToolFillDriver.ScreenShowFour(deviceInfo.OpenGateDevice, EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), cardInfo.ParkCarNO.car_number, crm.GetString("BackAndChargeAgin"), false, "");
                        }
                        else
                        {
                            ToolFillDriver.ScreenShow(deviceInfo.OpenGateDevice, cardInfo.ParkCarNO.car_number, crm.GetString("BackAndChargeAgin"), false, "");
                        }
                        if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                        {
                            ToolFillDriver.soundCardInOutInvalid(deviceInfo.FinIPC, rec.Park_recordout.car_number, enumCardInOutValid.BackAndChargeAgin, "");
                            Thread.Sleep(100);
                            if (deviceInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5) //四行屏
                            {
                                ToolFillDriver.ScreenShowFour(deviceInfo.FinIPC, EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), cardInfo.ParkCarNO.car_number, crm.GetString("BackAndChargeAgin"), false, "");
                            }
                            else
                            {
                                ToolFillDriver.ScreenShow(deviceInfo.FinIPC, cardInfo.ParkCarNO.car_number, crm.GetString("BackAndChargeAgin"), false, "");
                            }
                        }
                        getMessageInfo(enumSystemMessageType.Warning, enumSystemEventType.CarRecognised, crm.GetString("BackAndChargeAgin"));//已返回，请缴费后离场
                    }
                }
                else SaveRecordInfo(rec, cardInfo, deviceInfo);
            }
        }
        #endregion 正常临时卡处理

        #region  保存出场明细记录
        /// <summary>
        /// 保存出场记录
        /// </summary>
        /// <param name="recordCharge">出场记录</param>
        /// <param name="cardInfo">卡信息</param>
        /// <param name="deviceInfo">通道信息</param>
        /// <returns>保存成功返回True</returns>
        public bool SaveRecordInfo(park_parking_meter recordCharge, ElsaFen.Common.Entities.IssueManage cardInfo, park_channel deviceInfo)
        {
            // Writes in this order: the exit record, then the meter row that links exit and entry
            // by id, then the entry record, closed as matched. Only after that is the gate opened
            // and the devices notified.
            recordCharge.WorkStationIP = EnvironmentInfo.CurrentWorkStationName;
            
            
            Env.bizRecordOut.UpdateRecordOut(recordCharge.Park_recordout);
            // check_in_id and check_out_id fall back to 0 when a record is missing. check_out_id
            // is read after UpdateRecordOut, so it holds whatever id the exit record has once that
            // call returns.
            recordCharge.check_in_id = recordCharge.Park_recordin != null ? recordCharge.Park_recordin.id : 0;
            recordCharge.check_out_id = recordCharge.Park_recordout != null ? recordCharge.Park_recordout.id : 0;
            recordCharge.ParkID = EnvironmentInfo.ParkID;
            // car_type comes from the card's park_car_type, not from the exit record's CarType
            // field.
            recordCharge.car_type = cardInfo.park_car_type.id;
            recordCharge.charge_time = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
            recordCharge.payment_method = 1;//结算状态_现金
            recordCharge.WorkStationIP = EnvironmentInfo.CurrentWorkStationName;

            // UpdateRecordMeter receives the meter only after its ids, park, car type, charge time
            // and payment method have been set.
            Env.bizRecordOut.UpdateRecordMeter(recordCharge);
            // The entry record is closed only when one exists (id > 0). Status 0, the first
            // logged-in user and HasMarch true mark it as matched to this exit.
            if (recordCharge.Park_recordin != null && recordCharge.Park_recordin.id > 0)
            {
                recordCharge.Park_recordin.status = 0;//出场正常
                recordCharge.Park_recordin.UserAuth = SystemSetting.LoginManagement.loginUser.FirstOrDefault();
                recordCharge.Park_recordin.HasMarch = true;//完全匹配
                Env.bizRecord.Update(recordCharge.Park_recordin);
            }
            // The gate-open command is sent before the Normal callback and before the exit sounds
            // on the gate device and on FinIPC.
            ToolFillDriver.openGate(deviceInfo.OpenGateDevice, "");//开闸
            RecordCallback(enumRecordCallbackEvent.Normal, recordCharge, cardInfo, "");
            ToolFillDriver.SoundOut(deviceInfo.OpenGateDevice, cardInfo, recordCharge, "");
            if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
            {
                ToolFillDriver.SoundOut(deviceInfo.FinIPC, cardInfo, recordCharge, "");
            }
            // Default farewell text; for a month card not charged as temporary, it may be replaced
            // by a remaining-days notice.
            string text = crm.GetString("BonVoyage");//一路平安
            if (cardInfo.park_car_type.enumtype == enumCardTypeType.MonthCard)
            {
                if (recordCharge.Park_recordout.enumEventType == enumEventTypeTC.MONTH_TO_TEMP || recordCharge.Park_recordout.enumEventType == enumEventTypeTC.MARCH_MONTH_STOREY)
                {//说明按临时车计费，不用提醒下次月卡时间了
                }
                else if (EnvironmentInfo.CurrentSystemInfo.AlarmDays < (int)(cardInfo.end_time.AddDays(1) - DateTime.Now.Date).TotalDays && cardInfo.end_time.AddDays(1) > DateTime.Now.Date)
                {
                }
                else
                {
                    // Days left counts end_time's whole day: end_time plus one day, minus today at
                    // 00:00, truncated. An end_time two days ahead at 00:00 gives 3, so AlarmDays
                    // 7 shows the notice with 3 while AlarmDays 2 kept the farewell in the branch
                    // above. A past end_time gives a negative value, clamped to 0.
                    int tl = (int)(cardInfo.end_time.AddDays(1) - DateTime.Now.Date).TotalDays;//月卡还有几天到期;
                    if (tl < 0) tl = 0;
                    text = crm.GetString("BonVoyageValidate") + tl + crm.GetString("Day");//提示：月卡有效期还剩{0}天
                }
            }
            // The farewell or notice goes to the gate device and, if enabled, to FinIPC, using the
            // card's plate and the same screen-layout rule as elsewhere.
            if (deviceInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5) //四行屏
            {
                ToolFillDriver.ScreenShowFour(deviceInfo.OpenGateDevice, EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), cardInfo.ParkCarNO.car_number, text, false, "");
            }
            else
            {
                ToolFillDriver.ScreenShow(deviceInfo.OpenGateDevice, cardInfo.ParkCarNO.car_number, text, false, "");
            }
            if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
            {
                if (deviceInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5) //四行屏
                {
                    ToolFillDriver.ScreenShowFour(deviceInfo.FinIPC, EnvironmentInfo.CurrentSystemInfo.CompanyName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), cardInfo.ParkCarNO.car_number, text, false, "");
                }
                else
                {
                    ToolFillDriver.ScreenShow(deviceInfo.FinIPC, cardInfo.ParkCarNO.car_number, text, false, "");
                }
            }
            // Every path that reaches this point returns true; failures inside the update calls
            // are not turned into false here.
            return true;
        }
        #endregion  保存出场明细记录
    }
}
