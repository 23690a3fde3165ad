/*
 * Builds an exit billing for a vehicle recognised at the current exit channel and returns it as an
 * APIReply<ParkingBilling>. processCreatBilling fills a park_recordout from the channel, the
 * logged-in user and the recognition result. It then passes that record down a chain.
 * PyunCreatprocessRecord resolves the card record and the plate. PynpCreatrocessRecogniseSuccess
 * checks permission and traffic limits and loads the entry record. PyunCreatprocessTempCar works
 * out charges, applies blacklist and coupon rules and hands off to PyunCreatSaveRecordInfo. One
 * park_parking_meter object is mutated along the whole chain. Later stages can end it early with
 * result code 1400, or with 1002 when no entry record exists.
 */
using Framework.ModelBase;
using Framework.Utility;
using PYun.API;
using PYun.API.Reply;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ElsaFen.Common.Entities;
using ElsaFen.Common.Image;
using ElsaFen.Common.Model;
using ElsaFen.Common.Model.Enum;
using ElsaFen.MC.BLL.ChargingStandard;
using ElsaFen.MC.BLL.HR;
using ElsaFen.MC.BLL.SystemSetting;
using ElsaFen.MC.IBIZ;

namespace ElsaFen.MC.BLL.DeviceManage
{
    using IssueManage = ElsaFen.Common.Entities.IssueManage;

    public partial class ProcessBigOut : ProcessBase
    {

        /// <summary>
        /// yun processcreatbilling
        /// </summary>
        /// <param name="rec"></param>
        /// <returns></returns>
        public override APIReply<ParkingBilling> processCreatBilling(RecogniseResultInfo rec)
        {
            // Without a default recognition device no billing is attempted, and the reply carries
            // code 1400 with an empty ParkingBilling payload, so the payload is not null on this
            // path.
            var d = getDefaultDevice();
            if (d == null)
            {
                ParkingBilling parkingBilling1 = new ParkingBilling();

                return PYun.API.APIReply<ParkingBilling>.newBuilder().setResultCode("1400").setMessage("通道未添加识别摄像机").setPayload(parkingBilling1).Build();

            }
            var recordOut = new park_recordout();

            // Requires at least one logged-in user, since the first entry of loginUser is
            // dereferenced directly here and again for the overlay text below.
            recordOut.user_id = LoginManagement.loginUser.FirstOrDefault().id;
            recordOut.channel_out_id = CurrentChannelLocalInfo.id; //当前通道
            recordOut.channel_Out_Name = CurrentChannelLocalInfo.name;//通道名字
            recordOut.channel_state = CurrentChannelLocalInfo.state;  //该通道状态
            // The check-out time comes from the local clock at the moment of processing. For
            // no-plate vehicles it is also printed into the photo overlay.
            recordOut.check_out_time = ReportDateTimeFormat.convertToWDSDateTime(System.DateTime.Now);      //出场抓拍图片时间    
            recordOut.car_number = rec.CarNo;
            // Both fields start with the recognised plate. PyunCreatprocessRecord may later
            // replace car_number with the registered plate, while PICCarNO keeps the recognised
            // text that is handed to processImage.
            recordOut.PICCarNO = rec.CarNo;
            recordOut.remark = rec.Message;     //备注

            // Only a vehicle without a readable plate gets a new snapshot from the main camera on
            // this path; plated vehicles keep no exit photo path here.
            if (rec.IsEmptyCardnumber)
            {


                recordOut.photo_path_out = Capture(CurrentChannelLocalInfo.MianIPC);
                // processImage receives the recognised plate and the raw capture path, and only
                // the JPG path from its result is kept as the exit photo.
                ImageProcessInfo imageProcessInfo = processImage(recordOut.PICCarNO, recordOut.photo_path_out, null);//处理图片
                recordOut.photo_path_out = imageProcessInfo.ImagePathJPG;
                recordOut.remark = "无牌车获取订单";

                // The overlay lines are, in order, the plate, the operator's username, the
                // check-out time to the second, and the channel name.
                List<string> items = new List<string>();
                items.Add(recordOut.car_number);
                items.Add(LoginManagement.loginUser.FirstOrDefault().username);
                items.Add(recordOut.check_out_time.ToString("yyyy-MM-dd HH:mm:ss"));
                items.Add(CurrentChannelLocalInfo.name);
                // This second Capture call needs photo_path_out to already hold the processed JPG
                // path, so it must stay after the assignment above.
                Capture(CurrentChannelLocalInfo.MianIPC, recordOut.photo_path_out, items);
            }

            // The remark is reset to the no-plate exit text only when the recognition message
            // equals it exactly. Any other no-plate message keeps the remark set in the block
            // above.
            if (rec.IsEmptyCardnumber && rec.Message == "无牌车出场")
            {
                recordOut.remark = "无牌车出场";
            }

            recordOut.enumEventType = enumEventTypeTC.OutRecord;
            recordOut.ParkID = EnvironmentInfo.ParkID;
            recordOut.WorkStationIP = EnvironmentInfo.CurrentWorkStationName;
            // The serial is a 17-digit timestamp down to milliseconds followed by four random
            // digits, 21 characters in all. Two exits in the same millisecond differ only in that
            // random suffix.
            recordOut.Parkingserial = DateTime.Now.ToString("yyyyMMddHHmmssfff") + PYun.Utils.RandomUtil.RandomNumeric(4);

            // The exit record travels wrapped in a park_parking_meter, and the matching entry
            // record is attached to it later, in PynpCreatrocessRecogniseSuccess.
            park_parking_meter recordCharge = new park_parking_meter();
            recordCharge.Park_recordout = recordOut;
            WriteException.PrintLog("yun processCreatBilling" + rec.CarNo + recordOut.remark);
            return PyunCreatprocessRecord(recordCharge, CurrentChannelLocalInfo, rec);
        }

        /// <summary>
        /// PYUN识别出场处理。
        /// </summary>
        /// <param name="recordCharge"></param>
        /// <param name="DeviceInfo"></param>
        /// <param name="rec"></param>
        /// <returns></returns>
        public APIReply<ParkingBilling> PyunCreatprocessRecord(park_parking_meter recordCharge, park_channel DeviceInfo, RecogniseResultInfo rec)
        {
            WriteException.PrintLog("yun PyunCreatprocessRecord start" + rec.CarNo);
            // There are two outcomes here. If a card record exists for the plate (id > 0), the
            // exit record takes the registered plate. If none exists (id == 0), a default card is
            // built only so that a vehicle type can be read from it.
            var cardInfo = ToolCardInfo.getCardInfo(recordCharge.Park_recordout.car_number);
            if (cardInfo.id > 0)//如果查到IssueCardinfo，修正车牌
            {
                recordCharge.Park_recordout.car_number = cardInfo.ParkCarNO.car_number;
            }
            if (cardInfo.id == 0)//如果未查到，建个默认IssueCardinfo，用于后面查出车辆类型
            {
                cardInfo = ToolCardInfo.getDefaultCardInfo(recordCharge.Park_recordout.car_number);
                // The default card's plate is forced to the exit plate, so both objects name the
                // same vehicle further down the chain.
                cardInfo.ParkCarNO.car_number = recordCharge.Park_recordout.car_number;
            }
            // The car type is copied only when the card has one; otherwise the exit record keeps
            // the CarType it already had.
            if (cardInfo.park_car_type != null)
                recordCharge.Park_recordout.CarType = cardInfo.park_car_type;
            WriteException.PrintLog("yun PyunCreatprocessRecord end" + rec.CarNo);
            return PynpCreatrocessRecogniseSuccess(recordCharge, cardInfo, DeviceInfo, rec);
        }

        /// <summary>
        /// 1.pyun出场识别记录处理
        /// </summary>
        /// <param name="recordCharge"></param>
        /// <param name="cardInfo"></param>
        /// <param name="deviceInfo"></param>
        /// <param name="rec"></param>
        public APIReply<ParkingBilling> PynpCreatrocessRecogniseSuccess(park_parking_meter recordCharge,
            IssueManage cardInfo, park_channel deviceInfo, RecogniseResultInfo rec
          )
        {
            try
            {
                // recCarNumber is display text only, used for screens, voice prompts and alerts,
                // while the record keeps car_number. An empty plate, or any plate containing the
                // character 无, is shown as the no-plate exit text.
                string recCarNumber = recordCharge.Park_recordout.car_number;
                if (string.IsNullOrEmpty(recordCharge.Park_recordout.car_number)
                    || recordCharge.Park_recordout.car_number.Contains("无") || recordCharge.Park_recordout.car_number.Contains("无牌"))
                    recCarNumber = "无牌车出场";
                WriteException.PrintLog("yun PynpCreatrocessRecogniseSuccess" + rec.CarNo);
                // On a failed permission check, a voice prompt and screen text are sent to the
                // gate device. They also go to FinIPC when FinipcPaly is set and FinIPC exists.
                // The reply is 1400 with the localized MsgNOPermission text, and no record is
                // saved.
                if (!ToolCardInfo.CheckPermissionOK(cardInfo, deviceInfo))
                {
                    var openGateDevice = CurrentChannelLocalInfo.OpenGateDevice;
                    ToolFillDriver.soundCardPropertyInvalid(deviceInfo: openGateDevice, CarNO: recCarNumber, cardPropertyValid: enumCardPropertyValid.InvalidPermission, imageTimeStamp: recordCharge.Park_recordout.imageTimeStamp);
                    // Screen types 2, 3, 4 and 6 upward get the four-line layout: company name,
                    // current time, plate, message. Types 0, 1 and 5 get the two-line ScreenShow.
                    // Only ScreenShow passes the record's image timestamp; for example, type 5
                    // goes to ScreenShow with that timestamp.
                    if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)                    //四行显示
                    {
                        ToolFillDriver.ScreenShowFour(deviceInfo: openGateDevice, lin1txt: EnvironmentInfo.CurrentSystemInfo.CompanyName, lin2txt: DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), lin3txt: recCarNumber, lin4txt: "车辆未授权", DefaultFLag: false, imageTimeSatap: "");
                    }
                    else
                    {
                        ToolFillDriver.ScreenShow(openGateDevice, recCarNumber, "车辆未授权", false, imageTimeSatap: recordCharge.Park_recordout.imageTimeStamp);
                    }
                    // openGateDevice is reassigned to FinIPC, so the same voice and screen calls
                    // are repeated on the second device.
                    if (CurrentChannelLocalInfo.FinipcPaly)
                    {
                        if (CurrentChannelLocalInfo.FinIPC != null)
                        {
                            openGateDevice = CurrentChannelLocalInfo.FinIPC;
                            ToolFillDriver.soundCardPropertyInvalid(deviceInfo: openGateDevice, CarNO: recCarNumber, cardPropertyValid: enumCardPropertyValid.InvalidPermission, imageTimeStamp: recordCharge.Park_recordout.imageTimeStamp);
                            if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)                    //四行显示
                            {
                                ToolFillDriver.ScreenShowFour(deviceInfo: openGateDevice, lin1txt: EnvironmentInfo.CurrentSystemInfo.CompanyName, lin2txt: DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), lin3txt: recCarNumber, lin4txt: "车辆未授权", DefaultFLag: false, imageTimeSatap: "");
                            }
                            else
                            {
                                ToolFillDriver.ScreenShow(openGateDevice, recCarNumber, "车辆未授权", false, imageTimeSatap: recordCharge.Park_recordout.imageTimeStamp);
                            }
                        }
                    }
                    ParkingBilling parkingBilling1 = new ParkingBilling();
                    return PYun.API.APIReply<ParkingBilling>.newBuilder().setResultCode("1400").setMessage(this.crm.GetString("MsgNOPermission", "")).setPayload(parkingBilling1).Build();

                }
                // A time-window restriction failure follows the same display pattern as the
                // permission failure. It also raises a system alert and a WritePlayListFailed
                // callback, and its 1400 reply sets no payload.
                if (!CheckLimi(cardInfo, recordCharge.Park_recordout))//限行判断
                {
                    getMessageInfo(enumSystemMessageType.AlterMessage, enumSystemEventType.NoLimitTime, recCarNumber + "车辆限行，未到通行时段");
                    ToolFillDriver.soundCardPropertyInvalid(CurrentChannelLocalInfo.OpenGateDevice, recCarNumber, enumCardPropertyValid.InvalidPermission, imageTimeStamp: recordCharge.Park_recordout.imageTimeStamp);
                    if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 && CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5)                    //四行显示
                    {
                        ToolFillDriver.ScreenShowFour(deviceInfo: CurrentChannelLocalInfo.OpenGateDevice, lin1txt: EnvironmentInfo.CurrentSystemInfo.CompanyName, lin2txt: DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), lin3txt: recCarNumber, lin4txt: "车辆限行，未到通行时段", DefaultFLag: false, imageTimeSatap: "");
                    }
                    else
                    {
                        ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice, recCarNumber, "车辆限行，未到通行时段", false, imageTimeSatap: recordCharge.Park_recordout.imageTimeStamp);
                    }
                    if (CurrentChannelLocalInfo.FinipcPaly)
                    {
                        if (CurrentChannelLocalInfo.FinIPC != null)
                        {
                            ToolFillDriver.soundCardPropertyInvalid(CurrentChannelLocalInfo.FinIPC, recCarNumber, enumCardPropertyValid.InvalidPermission, imageTimeStamp: recordCharge.Park_recordout.imageTimeStamp);
                            if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2 && CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5)                    //四行显示
                            {
                                ToolFillDriver.ScreenShowFour(deviceInfo: CurrentChannelLocalInfo.FinIPC, lin1txt: EnvironmentInfo.CurrentSystemInfo.CompanyName, lin2txt: DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), lin3txt: recCarNumber, lin4txt: "车辆限行，未到通行时段", DefaultFLag: false, imageTimeSatap: "");
                            }
                            else
                            {
                                ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC, recCarNumber, "车辆限行，未到通行时段", false, imageTimeSatap: recordCharge.Park_recordout.imageTimeStamp);
                            }
                        }
                    }
                    RecordCallback(enumRecordCallbackEvent.WritePlayListFailed, null, null, recCarNumber + ":" + "车辆限行，未到通行时段");
                    return PYun.API.APIReply<ParkingBilling>.newBuilder().setResultCode("1400").setMessage("车辆限行，未到通行时段").Build();
                }
                // An entry record id of 0 means no entry is attached yet. GetRecordInfoBigIn
                // returns the meter that replaces recordCharge, and if its entry is still missing,
                // PyunCreatprocessTempCar answers with 1002.
                if (recordCharge.Park_recordin.id == 0)
                {
                    recordCharge = ToolFillInRecord.GetRecordInfoBigIn(cardInfo, deviceInfo, recordCharge);
                }

                if (recordCharge.Park_recordin.CarType != null)
                {
                    // Casting to object makes this a reference comparison. Any different instance
                    // is replaced by the entry's type, so billing follows the vehicle type
                    // recorded at entry.
                    if ((object)recordCharge.Park_recordout.CarType != (object)recordCharge.Park_recordin.CarType)
                    {
                        recordCharge.Park_recordout.CarType = recordCharge.Park_recordin.CarType;//按入场车辆类型计费
                    }
                }
                return PyunCreatprocessTempCar(recordCharge, cardInfo, deviceInfo, rec);
            }
            catch (Exception e)
            {
                // Exceptions from the checks above and from the whole chain below, including
                // saving, end here as code 1400 with the exception message. This does not cover
                // the part of PyunCreatprocessTempCar that has its own handler.
                ParkingBilling parkingBilling1 = new ParkingBilling();

                return PYun.API.APIReply<ParkingBilling>.newBuilder().setResultCode("1400").setMessage(e.Message).setPayload(parkingBilling1).Build();
            }
        }

        /// <summary>
        /// 2.
        /// </summary>
        /// <param name="rec"></param>
        /// <param name="cardInfo"></param>
        /// <param name="deviceInfo"></param>
        /// <param name="ResultInfo"></param>
        public APIReply<ParkingBilling> PyunCreatprocessTempCar(park_parking_meter rec, IssueManage cardInfo, park_channel deviceInfo, RecogniseResultInfo ResultInfo)
        {
            // Charging stage. It requires a charging standard and an entry record, then sums
            // earlier payments for the channel's area group. After that, the vehicle is either
            // released free, refused or passed through the blacklist, or charged normally with any
            // coupon applied.
            WriteException.PrintLog("yun Process Temp Car:" + rec.Park_recordout.car_number + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss fff"));
            // Assumes CarType has been set by the earlier stages, from the card or from the entry
            // record.
            int intcartype = rec.Park_recordout.CarType.id;
            // When no charging standard applies, the message key depends on HasCharge:
            // ChargeStanderNotSetOverTime when a charge already exists, ChargingStandardUnSet
            // otherwise.
            if (!ToolGetCharge.ChargingStandardSetFlag(CurrentParkID, intcartype, rec.HasCharge, CurrentChannelLocalInfo))
            {
                if (rec.HasCharge)
                {
                    ParkingBilling parkingBilling1 = new ParkingBilling();

                    return PYun.API.APIReply<ParkingBilling>.newBuilder().setResultCode("1400").setMessage(crm.GetString("ChargeStanderNotSetOverTime", "")).setPayload(parkingBilling1).Build();
                }
                else
                {
                    ParkingBilling parkingBilling1 = new ParkingBilling();

                    return PYun.API.APIReply<ParkingBilling>.newBuilder().setResultCode("1400").setMessage(crm.GetString("ChargingStandardUnSet", "")).setPayload(parkingBilling1).Build();
                }
            }

            // Both branches return the same 1002 reply, which sets a missing entry apart from the
            // 1400 refusals; the no-plate branch only adds a log line.
            if (rec.Park_recordin == null || rec.Park_recordin.id == 0)//临时车出场，无入场记录
            {
                ParkingBilling parkingBilling1 = new ParkingBilling();
                if (ResultInfo.IsEmptyCardnumber)
                {
                    WriteException.PrintLog("yun emptycar PyunCreatprocessTempCar return empty");
                    return PYun.API.APIReply<ParkingBilling>.newBuilder().setResultCode("1002").setMessage("此车无入场记录").setPayload(parkingBilling1).Build();
                }
                else
                    return PYun.API.APIReply<ParkingBilling>.newBuilder().setResultCode("1002").setMessage("此车无入场记录").setPayload(parkingBilling1).Build();
            }




            bool Issziag = false;
            double totalCharge = 0;
            // The group's remarkb is compared with the channel's area id. When they differ,
            // NeedNowCharge is cleared. When they match (next block), NeedNowCharge is set and
            // earlier payments are summed. If chareaid or arearoup is null, NeedNowCharge keeps
            // its incoming value and totalCharge stays 0.
            if (CurrentChannelLocalInfo.chareaid != null)
            {
                if (CurrentChannelLocalInfo.chareaid.arearoup != null)
                {
                    if (CurrentChannelLocalInfo.chareaid.arearoup.remarkb != CurrentChannelLocalInfo.chareaid.id)
                    {
                        rec.NeedNowCharge = false;
                    }
                }
            }


            if (CurrentChannelLocalInfo.chareaid != null)
            {
                if (CurrentChannelLocalInfo.chareaid.arearoup != null)
                {
                    if (CurrentChannelLocalInfo.chareaid.arearoup.remarkb == CurrentChannelLocalInfo.chareaid.id)
                    {
                        Issziag = true;
                        rec.NeedNowCharge = true;
                        // Charge records already filed under the entry serial are summed into
                        // totalCharge, which GetChargeInfo receives with NeedNowCharge. For
                        // example, earlier payments of 5 and 3 give 8.
                        var lstTemp = Env.bizRecordOut.GetParkRecordChargeByOutTradeSerial(rec.Park_recordin.Parkingserial);
                        DateTime date1 = DateTime.Now;
                        // This test always holds here, because a missing entry record already
                        // returned 1002; date1 therefore starts at the entry's check-in time.
                        if (rec.Park_recordin != null && rec.Park_recordin.id != 0)
                        {
                            date1 = rec.Park_recordin.check_in_time;//找到入口记录时间
                        }
                        // date1 becomes the earliest check-in across the entry and the charge
                        // records' entries. For example, 10:30, 09:00 and 10:00 yield 09:00.
                        // FirstCheckinTime is written only when some charge record carries an
                        // entry record.
                        foreach (var v in lstTemp)
                        {
                            totalCharge = totalCharge + v.receive_amount;
                            if (v.Park_recordin != null && v.Park_recordin.id != 0)
                            {

                                if (v.Park_recordin.check_in_time < date1)
                                    date1 = v.Park_recordin.check_in_time;
                                rec.FirstCheckinTime = date1.ToString("yyyy-MM-dd HH:mm:ss");
                            }
                        }

                        //累积收费
                        if (rec.newpark_recordin != null && rec.newpark_recordin.id > 0)
                        {
                            // Payments filed under newpark_recordin's serial are added to the same
                            // accumulated total.
                            var lstTempNew = Env.bizRecordOut.GetParkRecordChargeByOutTradeSerial(rec.newpark_recordin.Parkingserial);
                            foreach (var v in lstTempNew)
                            {

                                totalCharge = totalCharge + v.receive_amount;
                            }

                        }
                    }
                }
            }

            // When MultiTempInOut is 1, all amounts are zeroed and the charging type is Free. This
            // skips the blacklist, fee calculation and coupons, but the record is still saved at
            // the end.
            if (EnvironmentInfo.CurrentSystemInfo.MultiTempInOut == 1)
            {
                rec.receivable_amount = 0;
                rec.receive_amount = 0;
                rec.relief_amount = 0;
                rec.discount_amount = 0;
                rec.enumChargingType = enumChargingType.Free;
            }
            else
            {
                try
                {
                    //记录金额
                    //判断是否1黑名单；2临时有效期
                    Env.ListBlackInfo = Env.bizBlackSheet.GetAll();
                    // The blacklist is reloaded from the store on each exit into the shared
                    // Env.ListBlackInfo. The first entry whose plate equals the exit car_number
                    // exactly is taken, which may be the corrected registered plate.
                    ParkBlackSheet BSInfo =
                        Env.ListBlackInfo.Find(v => v.CarNO == rec.Park_recordout.car_number);
                    // A Stop entry is refused with 1400. A Temp entry is released free inside its
                    // window, which runs from midnight of StartTime's day to the exact EndTime; a
                    // 14:00 start therefore counts from 00:00 that day. Other states, or times
                    // outside the window, fall through to normal charging.
                    if (BSInfo != null && BSInfo.id > 0)//在确认是黑名单之后要判断是否已经可用了
                    {
                        //黑名单车辆
                        if (BSInfo.enumState == enumBlackSheetType.Stop)
                        {
                            ParkingBilling parkingBilling1 = new ParkingBilling();

                            return PYun.API.APIReply<ParkingBilling>.newBuilder().setResultCode("1400").setMessage("黑名单车辆").setPayload(parkingBilling1).Build();
                        }

                        //临时车辆
                        if (BSInfo.enumState == enumBlackSheetType.Temp && DateTime.Now > BSInfo.StartTime.Date && DateTime.Now < BSInfo.EndTime)
                        {
                            //创建临时IssueCard信息
                            rec.receivable_amount = 0;
                            // A valid temporary pass zeroes every amount and is saved directly,
                            // skipping fee calculation and coupons.
                            rec.receive_amount = 0;
                            rec.relief_amount = 0;
                            rec.discount_amount = 0;
                            // The default card is given the localized VIPCar name, and the exit is
                            // recorded as a pass event charged as Local_Coupon_Free.
                            cardInfo = ToolCardInfo.getDefaultCardInfo(rec.Park_recordout.car_number);
                            cardInfo.ParkCarNO.car_number = rec.Park_recordout.car_number;
                            cardInfo.ParkCarNO.employee.name = new EmployeeName("", crm.GetString("VIPCar", ""));

                            rec.Park_recordout.enumEventType = enumEventTypeTC.PassRecord;
                            rec.Park_recordout.CarType = cardInfo.park_car_type;
                            rec.Park_recordout.enumEventType = enumEventTypeTC.PassRecord;
                            //根据相应卡类型，确定收费方式
                            rec.enumChargingType = enumChargingType.Local_Coupon_Free;

                            return PyunCreatSaveRecordInfo(rec, cardInfo, deviceInfo);//往mssql保存出场记录

                        }
                    }

                    // GetChargeInfo receives the accumulated totalCharge and the NeedNowCharge
                    // flag decided above.
                    park_parking_meter newpark_recordout = ToolGetCharge.GetChargeInfo(rec.HasCharge, CurrentParkID, rec, cardInfo, CurrentChannelLocalInfo, rec.NeedNowCharge, totalCharge);
                    // From here on newpark_recordout refers to rec itself, so every amount read
                    // below is the one held on rec.
                    newpark_recordout = rec;

                    #region DriverYun
                    //判断是否有优惠券（停云Parkingserial）
                    PPyunDisCountBLL pPyunDisCountBLL = new PPyunDisCountBLL();
                    // The coupon is looked up by the entry record's serial and applied only when
                    // ppstate is 0. pptype chooses the kind of coupon, and any other pptype leaves
                    // the charge unchanged.
                    PPyunDisCount DisCount = pPyunDisCountBLL.GetPPyunDisCountByParkserial(rec.Park_recordin.Parkingserial);
                    if (DisCount != null && DisCount.ppstate == 0)
                    {
                        // A full-deduction coupon turns the whole receivable into discount, so
                        // nothing is collected.
                        if (DisCount.pptype == 3)//优惠抵扣100%
                        {
                            rec.receive_amount = 0;
                            rec.discount_amount = rec.receivable_amount;
                            rec.PPyunGrantserial = DisCount.ppgrantserial;
                        }
                        else if (DisCount.pptype == 1)//单位优惠金额
                        {
                            // ppvalue is in cents and the receivable is scaled by 100 to match.
                            // For example, 12.5 gives 1250 minus a 500 coupon, leaving 750 cents
                            // to collect. With a receivable of 3.0, 300 minus 500 is negative, so
                            // nothing is collected, yet the discount still records the full 500
                            // cents.
                            if (rec.receivable_amount * 100 - DisCount.ppvalue <= 0)
                            {
                                rec.receive_amount = 0;
                            }
                            else
                            {
                                // Convert.ToInt32 rounds the double to the nearest integer, ties
                                // to even, before centToelement converts the cents back.
                                int newprices = Convert.ToInt32(rec.receivable_amount * 100 - DisCount.ppvalue);
                                rec.receive_amount = Convert.ToDouble(centToelement(newprices));
                            }
                            rec.discount_amount = Convert.ToDouble(centToelement(DisCount.ppvalue));
                            rec.PPyunGrantserial = DisCount.ppgrantserial;

                        }
                        else if (DisCount.pptype == 2)//停车时长
                        {
                            // ppvalue counts free minutes. The check-in time is moved later by
                            // that many minutes and the fee is recomputed with no accumulated
                            // total. For example, 20 before and 15 after gives a discount of 5 and
                            // 15 to collect.
                            int newminutes = DisCount.ppvalue;
                            DateTime oldtime = newpark_recordout.Park_recordin.check_in_time;
                            double oldreceivable = rec.receivable_amount;
                            newpark_recordout.Park_recordin.check_in_time = newpark_recordout.Park_recordin.check_in_time.AddMinutes(newminutes);
                            newpark_recordout = ToolGetCharge.GetChargeInfo(newpark_recordout.HasCharge, CurrentParkID, newpark_recordout, cardInfo, CurrentChannelLocalInfo, false, 0);
                            // The receivable from before the recalculation is kept aside, because
                            // newpark_recordout is rec and the recalculation overwrites it.
                            rec.discount_amount = oldreceivable - newpark_recordout.receivable_amount;
                            // The receivable is restored to the pre-coupon fee, so the record
                            // shows the full fee next to its discount.
                            rec.receivable_amount = oldreceivable;
                            rec.receive_amount = rec.receivable_amount - rec.discount_amount;
                            rec.PPyunGrantserial = DisCount.ppgrantserial;
                            // The check-in time is put back so that the shifted time used for the
                            // recalculation is not what gets saved.
                            newpark_recordout.Park_recordin.check_in_time = oldtime;

                        }


                    }
                    #endregion
                }
                catch (Exception e)
                {
                    // An exception in the blacklist, charging or coupon steps is logged in full
                    // and answered with 1400, setting no payload, and nothing is saved.
                    WriteException.PrintLog("Yun GetChargeInfo: " + e.ToString());
                    return PYun.API.APIReply<ParkingBilling>.newBuilder().setResultCode("1400").setMessage(e.Message).Build();
                }
            }
            // Every charged, coupon-adjusted or MultiTempInOut-free exit ends here; only temporary
            // passes save earlier, through the same call.
            return PyunCreatSaveRecordInfo(rec, cardInfo, deviceInfo);//往mssql保存出场记录
        }


    }
}
