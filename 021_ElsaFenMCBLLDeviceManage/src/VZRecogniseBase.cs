/*
 * Turns generic CRequest commands into byte frames for a parking device's gate, lights, LED screen
 * and voice unit, and turns status bytes from the device into a DeviceStatusInfo for a callback.
 * Execute picks a branch by command type and by the device's DisplayScreenType, and hands some
 * type ranges to ZKControlCard, which mostly sends through ExcuteCommandData's address-based
 * frames. The builders below add headers, lengths and CRC16 checksums and end in the virtual
 * SendData, which a subclass overrides along with the other virtual device operations. Both
 * command switches run under one lock, and a few fields carry screen-throttling and green-light
 * state between calls.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using static ElsaFen.MC.BLL.DeviceManage.AlprSDK;
using Framework.Global.Utilities;
using Framework.Utility;
using ElsaFen.Common.Entities;
using ElsaFen.Common.Model;
using ElsaFen.Common.Model.Enum;

#endregion

namespace ElsaFen.MC.BLL.DeviceManage
{
    /// <summary>
    /// Base for one controlled device. Its virtual members return fixed codes until a subclass
    /// overrides them: Connect, ReConnect and SetAlprCfg give true, SendData gives 1, and most
    /// others give -1 or -26 with empty out values. Execute casts those ints to byte, so in C#'s
    /// default unchecked context -1 is reported as 255 and -26 as 230. The private frame builders
    /// reach a device only through an overriding SendData.
    /// </summary>
    [Serializable]
    class VZRecogniseBase
    {
        /// <summary>
        ///     设备IP 用于判断设备状态
        /// </summary>
        protected string m_MachineIP = "";

        /// <summary>
        /// Protected, so subclasses can raise recognition results through it once SetCallBack has
        /// stored one; it is null before that, and invoking a null delegate directly throws
        /// NullReferenceException.
        /// </summary>
        protected Action<RecogniseResultInfo> m_RecogniseCallback;
        /// <summary>
        /// Holds the second callback from SetCallBack and is null until that runs; being protected,
        /// it is available to subclasses.
        /// </summary>
        protected Action<int, object> m_AVCallback;

        /// <summary>
        /// Starts as an empty park_device so the log lines in Execute and ZKControlCard, which read
        /// ip_address, have an object to read before Init runs. Init replaces it with the caller's
        /// own object.
        /// </summary>
        protected park_device m_deviceInfo = new park_device();

        /// <summary>
        /// Paired with NeedCloseGreenLight: records when ControlEntrance, for screen types above 4,
        /// sent the green-light-on payload. The ControlDevice branch in ZKControlCard compares
        /// DateTime.Now against it on each call, so the light is turned off by the first
        /// ControlDevice request arriving more than five seconds later, not by a timer.
        /// </summary>
        private DateTime NeedCloseGreenLightTime = DateTime.Now;
        /// <summary>
        /// True from the moment a green light is turned on until the turn-off payload has been
        /// sent. A second ControlEntrance before then only moves the start time forward, so the
        /// five seconds count from the latest one.
        /// </summary>
        private bool NeedCloseGreenLight = false;

        /// <summary>
        /// Lock for the command switches in Execute and ZKControlCard. Monitor locks are
        /// re-entrant, so Execute can call ZKControlCard while holding it without deadlocking;
        /// other threads stay blocked until Execute's own block exits, which includes
        /// ZKControlCard's closing 100 ms sleep and the 200 ms pause before a green-light shutoff.
        /// </summary>
        private readonly object obj = new object();

        /// <summary>
        /// Option value from Init; within this class CallBackStatus reads it and passes it
        /// unchanged as the second argument of the status callback.
        /// </summary>
        protected int m_avopsion = 0;

        /// <summary>
        /// Status callback receiving m_MachineIP, m_avopsion and the decoded DeviceStatusInfo.
        /// CallBackStatus checks it for null first, so status frames arriving before SetCallBack
        /// are decoded and then dropped.
        /// </summary>
        protected Action<string, int, DeviceStatusInfo> m_StatusCallback;

        /// <summary>
        /// Screen throttle for SendContent. A message sent with showTime false sets it true, one
        /// sent with showTime true sets it false. While it is true, a showTime message arriving
        /// within ten seconds of LastShow is not sent; messages with showTime false are never held
        /// back by it.
        /// </summary>
        protected bool CurrentScreenIsbusy = false;
        /// <summary>
        /// Time of the last SendContent frame that was actually sent. It and the current time both
        /// pass through ReportDateTimeFormat.convertToWDSDateTime before the ten-second comparison,
        /// so the two values are compared on the same terms.
        /// </summary>
        protected DateTime LastShow = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);

        /// <summary>
        /// Stores the option value, the IP and the device record before calling Connect, so an
        /// overriding Connect can already read m_MachineIP and m_deviceInfo; the method returns
        /// whatever Connect returns, which is true in this base class.
        /// </summary>
        public bool Init(park_device deviceInfo, int avopsion)
        {
            m_avopsion = avopsion;
            // A null deviceInfo throws NullReferenceException here, after m_avopsion has been set
            // but before the IP and device record change.
            m_MachineIP = deviceInfo.ip_address;
            m_deviceInfo = deviceInfo;
            // Connect is virtual, so this runs the subclass's version when one exists and Init
            // reports its outcome.
            return Connect();
        }

        /// <summary>
        /// Replaces all three callbacks in one call; passing null for any of them clears that one.
        /// Execute does not read them, so this may run before or after Init.
        /// </summary>
        public void SetCallBack(Action<RecogniseResultInfo> recogniseCallback, Action<int, object> AVCallback,
            Action<string, int, DeviceStatusInfo> StatusCallback)
        {
            m_RecogniseCallback = recogniseCallback;
            m_AVCallback = AVCallback;
            m_StatusCallback = StatusCallback;
        }

        /// <returns>连接状态 true:成功 </returns>
        public virtual bool Connect()
        {
            // The base connection reports success without contacting anything; a subclass that
            // opens a real connection overrides this and so decides Init's result.
            return true;
        }
        /// <summary>
        /// Reconnect hook with a caller-chosen type code; the base version does nothing and reports
        /// success.
        /// </summary>
        public virtual bool ReConnect(int type)
        {
            return true;
        }

        /// <summary>
        /// Recognition configuration hook keyed by a type code; like Connect, the base version
        /// reports true without doing anything.
        /// </summary>
        public virtual bool SetAlprCfg(int type)
        {
            return true;
        }

        /// <summary>
        ///     控制设备
        /// </summary>
        public virtual CResponse Execute(CRequest CRequest,string imageTimeSatap = "")
        {
            // Dispatcher for one request. Each Params[n] access below unboxes with a cast, which
            // throws InvalidCastException for a differently boxed value and
            // IndexOutOfRangeException for a short array; the catch turns both into ExceptionErr
            // with the exception message. SendCard reports addCardResult instead of the byte
            // result.
            var CResponse = new CResponse();
            // 2 is what gets reported when a command or sub-case matches nothing, when
            // ControlEntrance gets a mode other than Temp, and when the screen throttle holds a
            // message back.
            byte result = 2;
            int addCardResult = 0;
            try
            {
                // Params[0] carries the device record for this request. Any other object, or null,
                // counts as no device: showtype becomes 0 and the screen address comes from
                // EnvironmentInfo.ScreenType instead. A null or empty Params array throws here and
                // is reported as ExceptionErr.
                var deviceInfo = CRequest.Params[0] is park_device
                    ? (park_device)CRequest.Params[0]
                    : null;
                // showtype picks the protocol. For SetVolume, SendContent, SendVoiceNormal,
                // SendVoice and ControlDevice_5, only types 3 and 4 stay here and every other type
                // goes to ZKControlCard; for ControlDevice and ControlDevice_1 to _4, only types
                // above 4 go there. With no device it is 0, so those first five commands go to
                // ZKControlCard.
                int showtype = 0;
                if (deviceInfo != null)
                    showtype = deviceInfo.DisplayScreenType;
                // Shared scratch buffer for the payload or finished frame of whichever branch
                // runs; nothing reads it after the switch.
                byte[] bytsData = null;
                // All building and sending happens inside this lock, including the early returns
                // into ZKControlCard; the lock is released whether the block ends normally, by
                // return or by an exception.
                lock (obj)
                {
                    // The raw DisplayScreenType is the address given to the frame senders.
                    // ExcuteCommandData subtracts 4 from values above 4, so type 6 lands on
                    // address 2 and type 5 on address 1.
                    var iCharAddress = deviceInfo == null ? (int) EnvironmentInfo.ScreenType : deviceInfo.DisplayScreenType;
                    switch (CRequest.CommandType)
                    {
                        // The rate must be a boxed int in Params[1]; the base SetButarate returns
                        // -1, which the byte cast reports as 255.
                        case enumCommandType.SetButarate:
                            {
                                var nrate = (int)CRequest.Params[1];
                                result = (byte)SetButarate(nrate);
                            }
                            break;
                        // For screen types up to 4 this command reports 0 without contacting the
                        // device. Above 4, ZKControlCard sends command 0x97 with a single zero
                        // byte and, if due, turns off a green light left on by ControlEntrance.
                        case enumCommandType.ControlDevice:
                            {
                                if (showtype > 4)
                                {
                                    return ZKControlCard(CRequest, imageTimeSatap);//致闯道闸控制
                                }
                                else
                                {
                                    result = (byte)0;
                                }
                            }
                            break;
                        // Unlike ControlDevice, types up to 4 leave result at 2 for this command,
                        // and the same holds for ControlDevice_2, _3 and _4; only types above 4
                        // send the gate payloads in ZKControlCard.
                        case enumCommandType.ControlDevice_1:
                            {
                                if (showtype > 4)
                                {
                                    return ZKControlCard(CRequest, imageTimeSatap);//致闯道闸控制
                                }
                            }
                            break;
                        case enumCommandType.ControlDevice_2:
                            {
                                if (showtype > 4)
                                {
                                    return ZKControlCard(CRequest, imageTimeSatap);//致闯道闸控制
                                }
                            }
                            break;
                        // The one ControlDevice variant that also routes types below 3, including
                        // requests with no device, to ZKControlCard, which sends command 0xB3 with
                        // a zero byte; types 3 and 4 report 2.
                        case enumCommandType.ControlDevice_5:
                            {
                                if (showtype > 4 || showtype < 3)
                                {
                                    return ZKControlCard(CRequest, imageTimeSatap);//致闯道闸控制
                                }
                            }
                            break;
                        case enumCommandType.ControlDevice_3:
                            {
                                if (showtype > 4 )
                                {
                                    return ZKControlCard(CRequest, imageTimeSatap);//致闯道闸控制
                                }
                            }
                            break;
                        case enumCommandType.ControlDevice_4:
                            {
                                if (showtype > 4)
                                {
                                    return ZKControlCard(CRequest, imageTimeSatap);//致闯道闸控制
                                }
                            }
                            break;
                        // Answers locally with 0; this branch sends nothing to the device.
                        case enumCommandType.HeartBeat:
                            {
                                result = 0;
                            }
                            break;
                        // Params[1] is the card type handed to ClearCard; the base ClearCard
                        // returns -1, reported as 255.
                        case enumCommandType.DeleteCard:
                            {
                                var type = (int) CRequest.Params[1];
                                result = (byte)ClearCard(type);
                            }
                            break;
                        // Params[1] must be a boxed int reset type; the base SetDeviceInit returns
                        // -26, reported as 230.
                        case enumCommandType.SetDeviceInit:
                            {
                                var nResetType = (int)CRequest.Params[1];
                                result = (byte)SetDeviceInit(nResetType);
                            }
                            break;
                        // Params[1] must be a boxed DateTime; a time passed as a string throws
                        // InvalidCastException and ends in ExceptionErr. The base SetDeviceTime
                        // returns -1.
                        case enumCommandType.SetTime:
                            {
                                var dt = (DateTime)CRequest.Params[1];
                                result = (byte)SetDeviceTime(dt);
                            }
                            break;
                        // Card results bypass the byte cast: after the switch addCardResult goes
                        // straight into CResponse.Result, so the base AddCard's -1 stays -1 rather
                        // than becoming 255.
                        case enumCommandType.SendCard:
                            {
                                var cardInfoList = (List<AddCardModel>)CRequest.Params[1];
                                addCardResult = AddCard(cardInfoList);
                            }
                            break;
                        // The out list becomes Params[0] of the response even when GetCard fails;
                        // the base version returns -1 with a new empty list, so callers must check
                        // Result before reading it.
                        case enumCommandType.GetCard:
                            {
                                var list = new List<AddCardModel>();
                                result = (byte)GetCard(out list, (int)CRequest.Params[1]);
                                CResponse.Params = new object[] { list };
                            }
                            break;
                        // Params[1] must be a DeviceAttributesInfo; the base SetDeviceAttr returns
                        // -26, reported as 230.
                        case enumCommandType.SetDeviceAttr:
                            {
                                var info = (DeviceAttributesInfo)CRequest.Params[1];
                                result = (byte)SetDeviceAttr(info);
                            }
                            break;
                        // Params[1] must be a ParkTempChargingStandard object; the base
                        // SetChargeStandard returns -26, reported as 230.
                        case enumCommandType.SetChargeStandard:
                            {
                                var info = (ParkTempChargingStandard)CRequest.Params[1];
                                result = (byte)SetChargeStandard(info);
                            }
                            break;
                        // Getter branches like this one pass back whatever the out parameter
                        // holds, so with the base getters the response carries a new empty object
                        // alongside a Result of 230.
                        case enumCommandType.GetChargeStandard:
                            {
                                var info = new List<ParkTempChargingStandard>();
                                result = (byte)GetChargeStandard(out info);
                                CResponse.Params = new object[] { info };
                            }
                            break;
                        case enumCommandType.GetDeviceAttr:
                            {
                                var info = new DeviceAttributesInfo();
                                result = (byte)GetDeviceAttr(out info);
                                CResponse.Params = new object[] { info };
                            }
                            break;

                        // Params[1] to [4] must be a bool, two ints and a DateTime, in that order.
                        // This branch uses the GetRecordCharge overload that takes a start time;
                        // ZKControlCard's GetRecord uses the overload without one and reads only
                        // Params[1] to [3].
                        case enumCommandType.GetRecord:
                            {
                                var ChargeTb = (bool)CRequest.Params[1];
                                var bNewData = (int)CRequest.Params[2];
                                var GetCount = (int)CRequest.Params[3];
                                var starttime = (DateTime)CRequest.Params[4];
                                var info = new List<DeviceRecordCharge>();
                                result = (byte)GetRecordCharge(ChargeTb, bNewData, GetCount, starttime, out info);
                                CResponse.Params = new object[] { info };
                            }
                            break;
                        // Params[1] selects the table through a boxed bool; the count comes back
                        // as the only response parameter, 0 in the base version.
                        case enumCommandType.GetRecordCount:
                            {
                                var ChargeTb = (bool)CRequest.Params[1];
                                var count = 0;
                                result = (byte)GetRecordCount(ChargeTb, out count);
                                CResponse.Params = new object[] { count};
                            }
                            break;
                        // Params[1] must be a boxed int; the base SetMotorcade returns -26,
                        // reported as 230.
                        case enumCommandType.SetMotorcade:
                            {
                                var value = (int)CRequest.Params[1];
                                result = (byte)SetMotorcade(value);
                            }
                            break;
                        // Triggers recognition through RecogByManual; the base version returns -1,
                        // reported as 255.
                        case enumCommandType.ManualTrigger:
                            {
                                result = (byte)RecogByManual();
                            }
                            break;
                        // The first out argument of GetVer, named VerDevice in its signature,
                        // lands in the local VerEx and so in Params[0]; the second lands in
                        // Params[1].
                        case enumCommandType.GetVer:
                            {
                                var VerEx = "";
                                var VerMote = "";
                                result = (byte)GetVer(out VerEx,out VerMote);
                                CResponse.Params = new object[] { VerEx, VerMote };
                            }
                            break; 
                        case enumCommandType.GetAPPALPRCONFIG:
                            {
                                APP_ALPR_CONFIG lpr;
                                result = (byte)GetAPPALPRCONFIG(out lpr);
                                // nLaneCount is read as a bit set: bits 0 to 7, masks 0x01 to
                                // 0x80, each become one bool in that order. For example a value of
                                // 0x05 sets bDetectionCar (bit 0) and bRecogCarLogo (bit 2) and
                                // leaves the other six false.
                                byte nLaneCount = lpr.nLaneCount;

                                bool bDetectionCar = ((nLaneCount & 0x01) == 1);
                                bool bAntifakePlate = ((nLaneCount & 0x02) == 2);
                                bool bRecogCarLogo = ((nLaneCount & 0x04) == 4);
                                bool bRecogCarType = ((nLaneCount & 0x08) == 8);
                                bool bRecogCarColor = ((nLaneCount & 0x10) == 16);
                                bool bUnlicensedCar = ((nLaneCount & 0x20) == 32);
                                bool nPlateColorFilter = ((nLaneCount & 0x40) == 64);
                                bool bPlateAlarmFilter = ((nLaneCount & 0x80) == 128);
                                // Eleven response values in fixed positions: the eight flags in
                                // bit order, then nUnlicensedCarTimeoutNum, nMinPlateWidth and
                                // nMaxPlateWidth; a reader has to index them by position, since
                                // nothing labels them.
                                CResponse.Params = new object[] { bDetectionCar, bAntifakePlate, bRecogCarLogo, bRecogCarType, bRecogCarColor ,bUnlicensedCar ,
                                    nPlateColorFilter ,bPlateAlarmFilter ,lpr.nUnlicensedCarTimeoutNum ,lpr.nMinPlateWidth ,lpr.nMaxPlateWidth };
                            }
                            break;
                        // Returns four values from the out config in this order:
                        // nWhisperModeVolume, nLoudModeVolume, nStartTime and nEndTime.
                        case enumCommandType.GetPLedScreenConfig:
                            {
                                LedScreenConfig ledcfg;
                                result = (byte)GetPLedScreenConfig(out ledcfg);
                                CResponse.Params = new object[] { ledcfg.nWhisperModeVolume, ledcfg.nLoudModeVolume, ledcfg.nStartTime, ledcfg.nEndTime };
                            }
                            break;
                        // Convert.ToInt32 accepts boxed numbers, numeric strings and null (as 0),
                        // unlike the unboxing casts in other branches. The byte result is also
                        // echoed as the only response parameter.
                        case enumCommandType.SetPLedScreenConfig:
                            {
                                int lstime =Convert.ToInt32(CRequest.Params[1]);
                                int lendtime = Convert.ToInt32(CRequest.Params[2]);
                                int lvvalue = Convert.ToInt32(CRequest.Params[3]);
                                int mvalue = Convert.ToInt32(CRequest.Params[4]);
                                result = (byte)SetPLedScreenConfig(lstime, lendtime, lvvalue, mvalue);
                                CResponse.Params = new object[] { result};
                            }
                            break;
                        // Takes seven flags from Params[1] to [7], an int from Params[8] and two
                        // shorts from Params[9] and [10]; each must be boxed as exactly that type,
                        // so a boxed int in a short slot throws InvalidCastException. The filled
                        // config is returned as the only response parameter.
                        case enumCommandType.SetAPPALPRCONFIG:
                            {
                                APP_ALPR_CONFIG lpr = new APP_ALPR_CONFIG();
                                result = (byte)SetAPPALPRCONFIG((bool)CRequest.Params[1], (bool)CRequest.Params[2], (bool)CRequest.Params[3], (bool)CRequest.Params[4],
                                    (bool)CRequest.Params[5],(bool)CRequest.Params[6], (bool)CRequest.Params[7],
                                    (int)CRequest.Params[8], (short)CRequest.Params[9], (short)CRequest.Params[10], out lpr);
                                CResponse.Params = new object[] { lpr };
                            }
                            break;
                        // Params[1] may be null, since casting null to string succeeds; the result
                        // is reported and also echoed in Params.
                        case enumCommandType.SetP2PServerAddress:
                            {
                                result = (byte)SetP2PServerAddress((string)CRequest.Params[1]);
                                CResponse.Params = new object[] { result };
                            }
                            break;
                        // Calls the HeartBeat hook, which does nothing in this base class, and
                        // reports 0 whatever the hook does.
                        case enumCommandType.SendHeartBeat:
                            {
                                HeartBeat();
                                result = 0;
                            }
                            break;
                        // Types 3 and 4 set the volume by dividing the request by three and
                        // sending it as a one-byte frame; other types go to ZKControlCard, which
                        // sends the value unscaled with its own command byte.
                        case enumCommandType.SetVolume:
                            {
                                if (showtype < 3 || showtype > 4)
                                {
                                    return ZKControlCard(CRequest, imageTimeSatap);//数字智能道闸控制
                                }
                                var volume = Convert.ToInt32(CRequest.Params[1]);
                                // Integer division truncates toward zero: 10 becomes 3, 2 becomes
                                // 0, and -2 also becomes 0. IntToByteVoice then needs a result
                                // from 0 to 255, so requests of 768 and above, or of -3 and below,
                                // throw OverflowException there and report ExceptionErr.
                                volume = volume / 3;
                                // The finished frame goes to SendData unchanged through the
                                // one-argument ExcuteCommandData.
                                bytsData = IntToByteVoice(volume);
                                result = (byte)ExcuteCommandData(bytsData);
                            }
                            break;
                        // Only the RebootDevice hook is called; the base version returns -1,
                        // reported as 255.
                        case enumCommandType.Reboot:
                            {
                                byte[] bytData = new byte[2];
                                result = (byte)RebootDevice();
                            }
                            break;
                        // Handled exactly like SendHeartBeat: the HeartBeat hook runs and 0 is
                        // reported. Both are among the commands kept out of the log after the
                        // switch.
                        case enumCommandType.ActiveRequestLogin:
                            {
                                HeartBeat();
                                result = 0;
                            }
                            break;
                        // Only enumSetWorkMode.Temp acts; any other mode leaves result at 2.
                        // Params[1] must be a boxed enumSetWorkMode.
                        case enumCommandType.ControlEntrance:
                            {
                                var workMode = (enumSetWorkMode)CRequest.Params[1];
                                if (workMode != enumSetWorkMode.Temp)
                                {
                                }
                                else
                                {
                                    // The gate is opened first and its return becomes the reported
                                    // result; the light frames that follow do not change result.
                                    result = (byte)OpenGate(imageTimeSatap);

                                    // Types 3 and 4 send the red-green frame from
                                    // ControlRedAndGreen through the raw sender; types above 4
                                    // send a light payload with command 0x99 and arm the delayed
                                    // shutoff; types below 3 send no light frame.
                                    if (showtype >= 3 && showtype < 5)
                                    {
                                        ExcuteCommandData(ControlRedAndGreen());
                                    }
                                    if (showtype > 4)
                                    {
                                        var bytData = new byte[] { 0x26, 0x01, 0x00, 0x01 }; //开绿灯
                                        var bytCommand = (byte)ExcuteCommandData(iCharAddress, 1, 0, bytData, imageTimeSatap, 0x99);
                                        // Flag and timestamp are written together so
                                        // ZKControlCard's ControlDevice branch counts five seconds
                                        // from this moment. The return of the light command above
                                        // stays in bytCommand and does not reach CResponse.
                                        NeedCloseGreenLight = true;
                                        NeedCloseGreenLightTime = DateTime.Now;
                                    }
                                }
                            }
                            break;
                        // Types 3 and 4 get four text rows, Params[1], [2], [4] and [5], each as
                        // its own complete frame with a row number and colour from
                        // EnvironmentInfo, and all four frames go out in one SendData call. A slot
                        // holding something other than a string becomes an empty row, because the
                        // as-cast yields null and StringBuilder treats null as empty.
                        case enumCommandType.SendContent:
                            {
                                if (showtype < 3 || showtype > 4)
                                {
                                    return ZKControlCard(CRequest, imageTimeSatap);//数字智能道闸控制
                                }
                                var arr1 = new StringBuilder(CRequest.Params[1] as string);
                                var arr2 = new StringBuilder(CRequest.Params[2] as string);
                                var arr3 = new StringBuilder();
                                var arr4 = new StringBuilder();
                                // Params[3] must be a boxed bool; it decides whether this message
                                // may be held back and, through CurrentScreenIsbusy, whether the
                                // next one may.
                                var showTime = (bool)CRequest.Params[3];
                                arr3=new StringBuilder( CRequest.Params[4] as string);
                                arr4 = new StringBuilder(CRequest.Params[5] as string);
                                // Padding is inserted before encoding, so the spaces become part
                                // of each row's bytes and of its length field.
                                if (EnvironmentInfo.CenteredDisplay)
                                {
                                    InsertCountByteCenter(arr1);
                                    InsertCountByteCenter(arr2);
                                    InsertCountByteCenter(arr3);
                                    InsertCountByteCenter(arr4);
                                }
                                // Hold-back window, in seconds, for the throttle below.
                                int _outtime = 10;
                                byte[] temp1 = StringToByteOne(arr1.ToString());
                                byte[] temp2 = StringToByteTwo(arr2.ToString());
                                byte[] temp3 = StringToByteThree(arr3.ToString());
                                byte[] temp4 = StringToByteFour(arr4.ToString());
                                // Frames are laid end to end in row order 1 to 4; each keeps its
                                // own header, length, CRC and closing byte.
                                bytsData = new byte[temp1.Length + temp2.Length + temp3.Length + temp4.Length];
                                temp1.CopyTo(bytsData, 0);
                                temp2.CopyTo(bytsData, temp1.Length);
                                temp3.CopyTo(bytsData, temp1.Length + temp2.Length);
                                temp4.CopyTo(bytsData, temp1.Length + temp2.Length + temp3.Length);
                                // Example: a message with showTime false sent at t=0 s sets the
                                // busy flag and LastShow; a showTime message at t=4 s finds 0 + 10
                                // > 4 and is not sent, leaving result at 2; one at t=12 s is sent
                                // and clears the flag.
                                if (!(CurrentScreenIsbusy && showTime && LastShow.AddSeconds(_outtime) > ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now)))
                                {
                                    // Updated only when a frame goes out, so a held-back message
                                    // neither extends the ten-second window nor clears the busy
                                    // flag.
                                    CurrentScreenIsbusy = !showTime;
                                    LastShow = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
                                    result = (byte)ExcuteCommandData(bytsData);
                                }
                            }
                            break;
                            //断网
                        case enumCommandType.OffNetworkOneLine:
                            {
                                // Not filtered by screen type. Params[1] goes out through
                                // StringToByteCode (command 0x5B, fixed colour 0x02) and Params[2]
                                // through StringToByteFour as row 4; the two frames are sent in
                                // one call, with no centering and no throttle.
                                var arr1 = new StringBuilder(CRequest.Params[1] as string);
                                var arr2 = new StringBuilder(CRequest.Params[2] as string);
                                var codeData = StringToByteCode(arr1.ToString());
                                var arr3 = StringToByteFour(arr2.ToString());
                                bytsData = new byte[codeData.Length + arr3.Length];
                                codeData.CopyTo(bytsData, 0);
                                arr3.CopyTo(bytsData, codeData.Length);
                                result = (byte)ExcuteCommandData(bytsData);
                            }
                            break;
                        // All five parameters are cast before the type check, so a malformed
                        // request throws even when the type is not 2; only type 2 calls
                        // SetScreenDefault, and other types report 2.
                        case enumCommandType.DisplayInOut:
                            {
                                var countryCode = (int)CRequest.Params[1];
                                var moveDic = (int)CRequest.Params[2];
                                var moveSpeed = (int)CRequest.Params[3];
                                var defaultData = CRequest.Params[4].ToString();
                                var defaultShowTime = (int)CRequest.Params[5];
                                if (showtype == 2)
                                    result = (byte)SetScreenDefault(countryCode, moveDic, moveSpeed, defaultData, defaultShowTime);
                            }
                            break;
                        // Types 3 and 4: Params[1] is a boxed enumLEDSound and Params[2] the plate
                        // text. Most cases put the plate bytes from VZgetAscllCarNO before a
                        // two-byte code from ZVintToBytes2Ex and send the payload through
                        // ExcuteCommandVoiceData, which wraps it in a frame with command byte
                        // 0x22; a sound with no case reports 2.
                        case enumCommandType.SendVoiceNormal:
                            {
                                if (showtype < 3 || showtype > 4)
                                {
                                    return ZKControlCard(CRequest, imageTimeSatap);//数字智能道闸控制
                                }
                                // Params[2].ToString throws NullReferenceException for a null
                                // slot, which the catch reports as ExceptionErr.
                                string PlateNo = CRequest.Params[2].ToString();
                                // Long words in the plate text are shortened before encoding: 机场,
                                // 应急 and 厂内 keep their first character, and the unlicensed entry
                                // and exit phrases become 入 and 出, so 无牌车入场 turns into 入. Replace
                                // leaves text without these words unchanged, so a plate that skips
                                // this block comes out the same as if the replacements had run.
                                if (!string.IsNullOrEmpty(PlateNo) && PlateNo.Contains("机场") || PlateNo.Contains("应急") || PlateNo.Contains("厂内") ||
                                   PlateNo.Contains("无牌车入场")|| PlateNo.Contains("无牌车出场"))
                                {
                                    PlateNo = PlateNo.Replace("机场", "机");
                                    PlateNo = PlateNo.Replace("应急", "应");
                                    PlateNo = PlateNo.Replace("厂内", "厂");
                                    PlateNo = PlateNo.Replace("无牌车入场", "入");
                                    PlateNo = PlateNo.Replace("无牌车出场", "出");
                                }
                                // What is sent is decided by each case body, not by its label:
                                // several labels send a code with another name, for example
                                // SoundWelcomAgain sends ZVSoundWhiteCarIn and SoundTempCarOut
                                // sends ZVSoundMonthCardCarOut.
                                switch ((enumLEDSound)CRequest.Params[1])
                                {
                                    case enumLEDSound.SoundWelcom:
                                        {
                                            // Payload order: the plate bytes first, then the two
                                            // bytes of the sound code; the voice wrapper adds the
                                            // header, length, CRC and closing byte around them.
                                            bytsData = Toolfun.CombineArray(UtilityDevice.VZgetAscllCarNO(PlateNo), Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundWelcom)).ToArray();
                                            result = (byte)ExcuteCommandVoiceData(iCharAddress, 1, 2, bytsData, imageTimeSatap);
                                        }
                                        break;
                                    case enumLEDSound.SoundWelcomeHome:
                                        {
                                            bytsData = Toolfun.CombineArray(UtilityDevice.VZgetAscllCarNO(PlateNo), Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundWelcomeHome)).ToArray();
                                            result = (byte)ExcuteCommandVoiceData(iCharAddress, 1, 2, bytsData, imageTimeSatap);
                                        }
                                        break;
                                    case enumLEDSound.SoundTempCard_In_NoMsg:
                                        {
                                            // This case and SoundNO_Park_Full send a sound code
                                            // with no plate bytes in front of it.
                                            bytsData = Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundWelcom);
                                            result = (byte)ExcuteCommandVoiceData(iCharAddress, 1, 2, bytsData, imageTimeSatap);
                                        }
                                        break;
                                    case enumLEDSound.SoundMonthCarIn:
                                        {
                                            bytsData = Toolfun.CombineArray(UtilityDevice.VZgetAscllCarNO(PlateNo), Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundMonthCarIn)).ToArray();
                                            result = (byte)ExcuteCommandVoiceData(iCharAddress, 1, 2, bytsData, imageTimeSatap);
                                        }
                                        break;
                                    case enumLEDSound.SoundTempCarInPark:
                                        {
                                            bytsData = Toolfun.CombineArray(UtilityDevice.VZgetAscllCarNO(PlateNo), Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundTempCarInPark)).ToArray();
                                            result = (byte)ExcuteCommandVoiceData(iCharAddress, 1, 2, bytsData, imageTimeSatap);
                                        }
                                        break;
                                    case enumLEDSound.SoundWhiteCarIn:
                                        {
                                            bytsData = Toolfun.CombineArray(UtilityDevice.VZgetAscllCarNO(PlateNo), Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundWhiteCarIn)).ToArray();
                                            result = (byte)ExcuteCommandVoiceData(iCharAddress, 1, 2, bytsData, imageTimeSatap);
                                        }
                                        break;
                                    case enumLEDSound.SoundWelcom_Ond:
                                        {
                                            bytsData = Toolfun.CombineArray(UtilityDevice.VZgetAscllCarNO(PlateNo), Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundWelcom)).ToArray();
                                            result = (byte)ExcuteCommandVoiceData(iCharAddress, 1, 2, bytsData, imageTimeSatap);
                                        }
                                        break;
                                    case enumLEDSound.SoundMonthCard_Out_Byebye:
                                        {
                                            bytsData = Toolfun.CombineArray(UtilityDevice.VZgetAscllCarNO(PlateNo), Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSound_MonthCard_Out_Byebye)).ToArray();
                                            result = (byte)ExcuteCommandVoiceData(iCharAddress, 1, 2, bytsData, imageTimeSatap);
                                        }
                                        break;
                                    case enumLEDSound.SoundCarNOPermission:
                                        {
                                            bytsData = Toolfun.CombineArray(UtilityDevice.VZgetAscllCarNO(PlateNo), Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundCarNOPermission)).ToArray();
                                            result = (byte)ExcuteCommandVoiceData(iCharAddress, 1, 2, bytsData, imageTimeSatap);
                                        }
                                        break;
                                    case enumLEDSound.SoundMonthCardExpries:
                                        {
                                            bytsData = Toolfun.CombineArray(UtilityDevice.VZgetAscllCarNO(PlateNo), Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundMonthCarExpries)).ToArray();
                                            result = (byte)ExcuteCommandVoiceData(iCharAddress, 1, 2, bytsData, imageTimeSatap);
                                        }
                                        break;
                                    case enumLEDSound.SoundCarInPark:
                                        {
                                            bytsData = Toolfun.CombineArray(UtilityDevice.VZgetAscllCarNO(PlateNo), Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundCarInPark)).ToArray();
                                            result = (byte)ExcuteCommandVoiceData(iCharAddress, 1, 2, bytsData, imageTimeSatap);
                                        }
                                        break;
                                    case enumLEDSound.SoundInRecordNull:
                                        {
                                            bytsData = Toolfun.CombineArray(UtilityDevice.VZgetAscllCarNO(PlateNo), Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundInRecordNull)).ToArray();
                                            result = (byte)ExcuteCommandVoiceData(iCharAddress, 1, 2, bytsData, imageTimeSatap);
                                        }
                                        break;
                                    case enumLEDSound.SoundPleaseGoToCharge:
                                        {
                                            bytsData = Toolfun.CombineArray(UtilityDevice.VZgetAscllCarNO(PlateNo), Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundPleaseGoToCharge)).ToArray();
                                            result = (byte)ExcuteCommandVoiceData(iCharAddress, 1, 2, bytsData, imageTimeSatap);
                                        }
                                        break;
                                    case enumLEDSound.SoundProcessing:
                                        {
                                            bytsData = Toolfun.CombineArray(UtilityDevice.VZgetAscllCarNO(PlateNo), Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundProcessing)).ToArray();
                                            result = (byte)ExcuteCommandVoiceData(iCharAddress, 1, 2, bytsData, imageTimeSatap);
                                        }
                                        break;
                                    case enumLEDSound.SoundPleaseGoToChargeOverTime:
                                        {
                                            bytsData = Toolfun.CombineArray(UtilityDevice.VZgetAscllCarNO(PlateNo), Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundPleaseGoToChargeOverTime)).ToArray();
                                            result = (byte)ExcuteCommandVoiceData(iCharAddress, 1, 2, bytsData, imageTimeSatap);
                                        }
                                        break;
                                    case enumLEDSound.SoundCallAdmin:
                                        {
                                            bytsData = Toolfun.CombineArray(UtilityDevice.VZgetAscllCarNO(PlateNo), Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundCallAdmin)).ToArray();
                                            result = (byte)ExcuteCommandVoiceData(iCharAddress, 1, 2, bytsData, imageTimeSatap);
                                        }
                                        break;
                                    case enumLEDSound.SoundParkFull:
                                        {
                                            bytsData = Toolfun.CombineArray(UtilityDevice.VZgetAscllCarNO(PlateNo), Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundParkFull)).ToArray();
                                            result = (byte)ExcuteCommandVoiceData(iCharAddress, 1, 2, bytsData, imageTimeSatap);
                                        }
                                        break;
                                    case enumLEDSound.SoundWelcomAgain:
                                        {
                                            bytsData = Toolfun.CombineArray(UtilityDevice.VZgetAscllCarNO(PlateNo), Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundWhiteCarIn)).ToArray();
                                            result = (byte)ExcuteCommandVoiceData(iCharAddress, 1, 2, bytsData, imageTimeSatap);
                                        }
                                        break;
                                    case enumLEDSound.SoundProcessingAgain:
                                        {
                                            bytsData = Toolfun.CombineArray(UtilityDevice.VZgetAscllCarNO(PlateNo), Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundWhiteCarOut)).ToArray();
                                            result = (byte)ExcuteCommandVoiceData(iCharAddress, 1, 2, bytsData, imageTimeSatap);
                                        }
                                        break;
                                    case enumLEDSound.SoundPleaseCallAdmin:
                                        {
                                            bytsData = Toolfun.CombineArray(UtilityDevice.VZgetAscllCarNO(PlateNo), Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundCallAdmin)).ToArray();
                                            result = (byte)ExcuteCommandVoiceData(iCharAddress, 1, 2, bytsData, imageTimeSatap);
                                        }
                                        break;
                                    case enumLEDSound.SoundNO_Park_Full:
                                        {
                                            bytsData = Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundPleaseWait);
                                            result = (byte)ExcuteCommandVoiceData(iCharAddress, 1, 2, bytsData, imageTimeSatap);
                                        }
                                        break;
                                    case enumLEDSound.Sound_MCardCarOut_Byebye:
                                        {
                                            bytsData = Toolfun.CombineArray(UtilityDevice.VZgetAscllCarNO(PlateNo), Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundWhiteCarOut)).ToArray();
                                            result = (byte)ExcuteCommandVoiceData(iCharAddress, 1, 2, bytsData, imageTimeSatap);
                                        }
                                        break;
                                    case enumLEDSound.SoundMonthCardCarOut:
                                        {
                                            bytsData = Toolfun.CombineArray(UtilityDevice.VZgetAscllCarNO(PlateNo), Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundWelcomAgain)).ToArray();
                                            result = (byte)ExcuteCommandVoiceData(iCharAddress, 1, 2, bytsData, imageTimeSatap);
                                        }
                                        break;
                                    case enumLEDSound.SoundTempCarOut:
                                        {
                                            bytsData = Toolfun.CombineArray(UtilityDevice.VZgetAscllCarNO(PlateNo), Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundMonthCardCarOut)).ToArray();
                                            result = (byte)ExcuteCommandVoiceData(iCharAddress, 1, 2, bytsData, imageTimeSatap);
                                        }
                                        break;
                                    case enumLEDSound.SoundProvincenoEnu:
                                        {
                                            bytsData = Toolfun.CombineArray(UtilityDevice.VZgetAscllCarNO(PlateNo), Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundTempCarOut)).ToArray();
                                            result = (byte)ExcuteCommandVoiceData(iCharAddress, 1, 2, bytsData, imageTimeSatap);
                                        }
                                        break;
                                    case enumLEDSound.Sound_MonthCar_ExpiresWarning:
                                        {
                                            bytsData = Toolfun.CombineArray(UtilityDevice.VZgetAscllCarNO(PlateNo), Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundProvincenoEnu)).ToArray();
                                            result = (byte)ExcuteCommandVoiceData(iCharAddress, 1, 2, bytsData, imageTimeSatap);
                                        }
                                        break;
                                }
                            }
                            break;
                        // Types 3 and 4: Params[1] is a boxed int case number, Params[2] an amount
                        // or a day count, Params[3] the plate and Params[4] the stay-time text
                        // read by case 1. Each case builds either a FillSoundCommand text for the
                        // OUT address or a plate-plus-codes payload for other addresses, and most
                        // send it as a 0x22 voice frame; a number with no case reports 2.
                        case enumCommandType.SendVoice:
                            {

                                if (showtype < 3 || showtype > 4)
                                {
                                    return ZKControlCard(CRequest, imageTimeSatap);//数字智能道闸控制
                                }
                                // Here the plate is Params[3], one slot later than in
                                // SendVoiceNormal, and the same shortening follows.
                                string PlateNo = CRequest.Params[3].ToString();
                                if (!string.IsNullOrEmpty(PlateNo) && PlateNo.Contains("机场") || PlateNo.Contains("应急") || PlateNo.Contains("厂内") ||
                                    PlateNo.Contains("无牌车入场") || PlateNo.Contains("无牌车出场"))
                                {
                                    PlateNo = PlateNo.Replace("机场", "机");
                                    PlateNo = PlateNo.Replace("应急", "应");
                                    PlateNo = PlateNo.Replace("厂内", "厂");
                                    PlateNo = PlateNo.Replace("无牌车入场", "入");
                                    PlateNo = PlateNo.Replace("无牌车出场", "出");
                                }
                                // On addresses other than OUT, cases 2, 3, 27, 28, 29, 30, 32 and
                                // 34 carry an expiry code with a day count, while 1, 4, 38, 39,
                                // 40, 41 and 42 carry an amount; on the OUT address cases other
                                // than 1 build an expiry-and-days text.
                                switch ((int)CRequest.Params[1])
                                {
                                    case 1:
                                        {
                                            // On addresses other than OUT, a non-empty Params[4]
                                            // adds a second frame: the stay-time bytes wrapped by
                                            // GetSountStayTimeCommanData with command 0x2C, passed
                                            // as NumberData so ExcuteCommandSoundVioce appends it
                                            // to the 0x22 frame and both leave in one SendData
                                            // call.
                                            if (iCharAddress == (int)enumDeviceAddress.OUT)
                                            {
                                                bytsData =
                                                    Encoding.Default.GetBytes(FillSoundCommand.PleaseCharge +
                                                        UtilityDevice.getAscllMoney(Convert.ToDouble(CRequest.Params[2].ToString())));
                                            }
                                            else
                                            {
                                                if (CRequest.Params[4].ToString().Length>0)
                                                {
                                                    bytsData = Toolfun.CombineArray(UtilityDevice.VZgetAscllCarNO(PlateNo),
                                                        Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundPleaseCharge),
                                                        UtilityDevice.ZVgetAscllMoneyDouble(Convert.ToDouble(CRequest.Params[2].ToString()))).ToArray();
                                                    var stayTimeData = GetSountStayTimeCommanData(UtilityDevice.VZgetAscllStayTime(CRequest.Params[4].ToString()));
                                                    result = (byte)ExcuteCommandVoiceData(iCharAddress, 1, 2, bytsData, imageTimeSatap, 177, stayTimeData);
                                                }
                                                else
                                                {
                                                    bytsData = Toolfun.CombineArray(UtilityDevice.VZgetAscllCarNO(PlateNo),
                                                        Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundPleaseCharge),
                                                        UtilityDevice.ZVgetAscllMoneyDouble(Convert.ToDouble(CRequest.Params[2].ToString()))).ToArray();
                                                    result = (byte)ExcuteCommandVoiceData(iCharAddress, 1, 2, bytsData, imageTimeSatap);
                                                }
                                            }
                                        }
                                        break;
                                    //临时车进场
                                    case 2:
                                        {
                                            if (iCharAddress == (int)enumDeviceAddress.OUT)
                                            {
                                                // Day counts differ by branch: the OUT text unboxes
                                                // Params[2] with (int), which needs a boxed int
                                                // exactly, while the other branch runs
                                                // Convert.ToInt32 on its text and accepts any value
                                                // that prints as an integer.
                                                bytsData =
                                                    Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome +
                                                        FillSoundCommand.StrExpires +
                                            UtilityDevice.getAscllDays((int)CRequest.Params[2]) + FillSoundCommand.Tian);
                                            }
                                            else
                                            {
                                                // Payload order: plate, welcome code, expiry code,
                                                // day digits from VZGetAscDaysDouble, then the
                                                // day-unit code.
                                                bytsData = Toolfun.CombineArray(UtilityDevice.VZgetAscllCarNO(PlateNo),
                                                    Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundWelcom),
                                                    Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundExpires),
                                                    UtilityDevice.VZGetAscDaysDouble(Convert.ToInt32(CRequest.Params[2].ToString())),
                                                    Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundTian)).ToArray();

                                            }
                                            // Sent for both address branches through the voice
                                            // wrapper, with the default command value.
                                            result = (byte)ExcuteCommandVoiceData(iCharAddress, 1, 2, bytsData, imageTimeSatap);

                                        }
                                        break;
                                    //月卡车出场
                                    case 3:
                                        {
                                            if (iCharAddress == (int)enumDeviceAddress.OUT)
                                            {
                                                bytsData =
                                                    Encoding.Default.GetBytes(FillSoundCommand.Sound_MonthCard_Out_Byebye +
                                                     FillSoundCommand.StrExpires +
                                                        UtilityDevice.getAscllDays((int)CRequest.Params[2]) + FillSoundCommand.Tian);
                                            }
                                            else
                                            {
                                                bytsData = Toolfun.CombineArray(UtilityDevice.VZgetAscllCarNO(PlateNo),
                                                    Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSound_MonthCard_Out_Byebye),
                                                    Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundExpires),
                                                    UtilityDevice.VZGetAscDaysDouble(Convert.ToInt32(CRequest.Params[2].ToString())),
                                                    Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundTian)).ToArray();

                                            }

                                            result = (byte)ExcuteCommandVoiceData(iCharAddress, 1, 2, bytsData, imageTimeSatap);

                                        }
                                        break;
                                    //临时车超时进场
                                    case 4:
                                        {
                                            if (iCharAddress == (int)enumDeviceAddress.OUT)
                                            {
                                                bytsData =
                                                        Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome +
                                                        FillSoundCommand.StrExpires +
                                            UtilityDevice.getAscllDays((int)CRequest.Params[2]) + FillSoundCommand.Tian);
                                            }
                                            else
                                            {
                                                // Case 4 carries an amount instead of days on this
                                                // branch: plate, welcome code, the ZVSoundProvince
                                                // code, then money digits from
                                                // ZVgetAscllMoneyDouble. Its OUT branch still builds
                                                // the same expiry-and-days text as case 2.
                                                bytsData = Toolfun.CombineArray(UtilityDevice.VZgetAscllCarNO(PlateNo),
                                                    Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundWelcom),
                                                    Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundProvince),
                                                    UtilityDevice.ZVgetAscllMoneyDouble(Convert.ToDouble(CRequest.Params[2].ToString()))).ToArray();

                                            }
                                            result = (byte)ExcuteCommandVoiceData(iCharAddress, 1, 2, bytsData, imageTimeSatap);

                                        }
                                        break;
                                    // Case 27 matches case 2 except that the leading code is
                                    // ZVSoundWelcomeHome.
                                    case 27:
                                        {
                                            if (iCharAddress == (int)enumDeviceAddress.OUT)
                                            {
                                                bytsData =
                                                        Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome +
                                                        FillSoundCommand.StrExpires +
                                            UtilityDevice.getAscllDays((int)CRequest.Params[2]) + FillSoundCommand.Tian);
                                            }
                                            else
                                            {
                                                bytsData = Toolfun.CombineArray(UtilityDevice.VZgetAscllCarNO(PlateNo),
                                                    Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundWelcomeHome),
                                                    Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundExpires),
                                                    UtilityDevice.VZGetAscDaysDouble(Convert.ToInt32(CRequest.Params[2].ToString())),
                                                    Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundTian)).ToArray();

                                            }
                                            result = (byte)ExcuteCommandVoiceData(iCharAddress, 1, 2, bytsData, imageTimeSatap);

                                        }
                                        break;
                                    // Case 38 follows case 4's amount layout with
                                    // ZVSoundWelcomeHome as the leading code.
                                    case 38:
                                        {
                                            if (iCharAddress == (int)enumDeviceAddress.OUT)
                                            {
                                                bytsData =
                                                        Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome +
                                                        FillSoundCommand.StrExpires +
                                            UtilityDevice.getAscllDays((int)CRequest.Params[2]) + FillSoundCommand.Tian);
                                            }
                                            else
                                            {
                                                bytsData = Toolfun.CombineArray(UtilityDevice.VZgetAscllCarNO(PlateNo),
                                                    Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundWelcomeHome),
                                                    Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundProvince),
                                                    UtilityDevice.ZVgetAscllMoneyDouble(Convert.ToDouble(CRequest.Params[2].ToString()))).ToArray();

                                            }
                                            result = (byte)ExcuteCommandVoiceData(iCharAddress, 1, 2, bytsData, imageTimeSatap);

                                        }
                                        break;
                                    // Case 39 has no leading greeting: plate, ZVSoundProvince,
                                    // then the amount.
                                    case 39:
                                        {
                                            if (iCharAddress == (int)enumDeviceAddress.OUT)
                                            {
                                                bytsData =
                                                        Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome +
                                                        FillSoundCommand.StrExpires +
                                            UtilityDevice.getAscllDays((int)CRequest.Params[2]) + FillSoundCommand.Tian);
                                            }
                                            else
                                            {
                                                bytsData = Toolfun.CombineArray(UtilityDevice.VZgetAscllCarNO(PlateNo),
                                                    Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundProvince),
                                                    UtilityDevice.ZVgetAscllMoneyDouble(Convert.ToDouble(CRequest.Params[2].ToString()))).ToArray();

                                            }
                                            result = (byte)ExcuteCommandVoiceData(iCharAddress, 1, 2, bytsData, imageTimeSatap);

                                        }
                                        break;
                                    // Cases 28 and 29 build identical payloads: plate, expiry
                                    // code, day digits and the day-unit code, with no leading
                                    // greeting.
                                    case 28:
                                        {
                                            if (iCharAddress == (int)enumDeviceAddress.OUT)
                                            {
                                                bytsData =
                                                        Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome +
                                                        FillSoundCommand.StrExpires +
                                            UtilityDevice.getAscllDays((int)CRequest.Params[2]) + FillSoundCommand.Tian);
                                            }
                                            else
                                            {
                                                bytsData = Toolfun.CombineArray(UtilityDevice.VZgetAscllCarNO(PlateNo),
                                                    Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundExpires),
                                                    UtilityDevice.VZGetAscDaysDouble(Convert.ToInt32(CRequest.Params[2].ToString())),
                                                    Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundTian)).ToArray();

                                            }
                                            result = (byte)ExcuteCommandVoiceData(iCharAddress, 1, 2, bytsData, imageTimeSatap);

                                        }
                                        break;
                                    case 29:
                                        {
                                            if (iCharAddress == (int)enumDeviceAddress.OUT)
                                            {
                                                bytsData =
                                                        Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome +
                                                        FillSoundCommand.StrExpires +
                                            UtilityDevice.getAscllDays((int)CRequest.Params[2]) + FillSoundCommand.Tian);
                                            }
                                            else
                                            {
                                                bytsData = Toolfun.CombineArray(UtilityDevice.VZgetAscllCarNO(PlateNo),
                                                    Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundExpires),
                                                    UtilityDevice.VZGetAscDaysDouble(Convert.ToInt32(CRequest.Params[2].ToString())),
                                                    Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundTian)).ToArray();

                                            }
                                            result = (byte)ExcuteCommandVoiceData(iCharAddress, 1, 2, bytsData, imageTimeSatap);

                                        }
                                        break;
                                    // Case 30 leads with ZVSoundMonthCarIn before the expiry code
                                    // and days.
                                    case 30:
                                        {
                                            if (iCharAddress == (int)enumDeviceAddress.OUT)
                                            {
                                                bytsData =
                                                    Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome +
                                                     FillSoundCommand.StrExpires +
                                                        UtilityDevice.getAscllDays((int)CRequest.Params[2]) + FillSoundCommand.Tian);
                                            }
                                            else
                                            {
                                                bytsData = Toolfun.CombineArray(UtilityDevice.VZgetAscllCarNO(PlateNo),
                                                    Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundMonthCarIn),
                                                    Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundExpires),
                                                    UtilityDevice.VZGetAscDaysDouble(Convert.ToInt32(CRequest.Params[2].ToString())),
                                                    Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundTian)).ToArray();

                                            }
                                            result = (byte)ExcuteCommandVoiceData(iCharAddress, 1, 2, bytsData, imageTimeSatap);

                                        }
                                        break;
                                    // Cases 32 and 34 use the month-card goodbye text on the OUT
                                    // address; elsewhere they lead with ZVSoundWelcomAgain and
                                    // ZVSoundMonthCardCarOut respectively, then expiry and days.
                                    case 32:
                                        {
                                            if (iCharAddress == (int)enumDeviceAddress.OUT)
                                            {
                                                bytsData =
                                                    Encoding.Default.GetBytes(FillSoundCommand.Sound_MonthCard_Out_Byebye +
                                                     FillSoundCommand.StrExpires +
                                                        UtilityDevice.getAscllDays((int)CRequest.Params[2]) + FillSoundCommand.Tian);
                                            }
                                            else
                                            {
                                                bytsData = Toolfun.CombineArray(UtilityDevice.VZgetAscllCarNO(PlateNo),
                                                    Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundWelcomAgain),
                                                    Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundExpires),
                                                    UtilityDevice.VZGetAscDaysDouble(Convert.ToInt32(CRequest.Params[2].ToString())),
                                                    Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundTian)).ToArray();

                                            }

                                            result = (byte)ExcuteCommandVoiceData(iCharAddress, 1, 2, bytsData, imageTimeSatap);

                                        }
                                        break;
                                    case 34:
                                        {
                                            if (iCharAddress == (int)enumDeviceAddress.OUT)
                                            {
                                                bytsData =
                                                    Encoding.Default.GetBytes(FillSoundCommand.Sound_MonthCard_Out_Byebye +
                                                     FillSoundCommand.StrExpires +
                                                        UtilityDevice.getAscllDays((int)CRequest.Params[2]) + FillSoundCommand.Tian);
                                            }
                                            else
                                            {
                                                bytsData = Toolfun.CombineArray(UtilityDevice.VZgetAscllCarNO(PlateNo),
                                                    Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundMonthCardCarOut),
                                                    Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundExpires),
                                                    UtilityDevice.VZGetAscDaysDouble(Convert.ToInt32(CRequest.Params[2].ToString())),
                                                    Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundTian)).ToArray();

                                            }
                                            result = (byte)ExcuteCommandVoiceData(iCharAddress, 1, 2, bytsData, imageTimeSatap);

                                        }
                                        break;
                                    // Cases 40, 41 and 42 use the month-card goodbye text on the
                                    // OUT address and an amount layout elsewhere, led by
                                    // ZVSound_MonthCard_Out_Byebye, ZVSoundWelcomAgain and
                                    // ZVSoundTempCarOut respectively.
                                    case 40:
                                        {
                                            if (iCharAddress == (int)enumDeviceAddress.OUT)
                                            {
                                                bytsData =
                                                    Encoding.Default.GetBytes(FillSoundCommand.Sound_MonthCard_Out_Byebye +
                                                     FillSoundCommand.StrExpires +
                                                        UtilityDevice.getAscllDays((int)CRequest.Params[2]) + FillSoundCommand.Tian);
                                            }
                                            else
                                            {
                                                bytsData = Toolfun.CombineArray(UtilityDevice.VZgetAscllCarNO(PlateNo),
                                                    Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSound_MonthCard_Out_Byebye),
                                                    Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundProvince),
                                                    UtilityDevice.ZVgetAscllMoneyDouble(Convert.ToDouble(CRequest.Params[2].ToString()))).ToArray();
                                            }
                                            result = (byte)ExcuteCommandVoiceData(iCharAddress, 1, 2, bytsData, imageTimeSatap);

                                        }
                                        break;
                                    case 41:
                                        {
                                            if (iCharAddress == (int)enumDeviceAddress.OUT)
                                            {
                                                bytsData =
                                                    Encoding.Default.GetBytes(FillSoundCommand.Sound_MonthCard_Out_Byebye +
                                                     FillSoundCommand.StrExpires +
                                                        UtilityDevice.getAscllDays((int)CRequest.Params[2]) + FillSoundCommand.Tian);
                                            }
                                            else
                                            {
                                                bytsData = Toolfun.CombineArray(UtilityDevice.VZgetAscllCarNO(PlateNo),
                                                    Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundWelcomAgain),
                                                    Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundProvince),
                                                    UtilityDevice.ZVgetAscllMoneyDouble(Convert.ToDouble(CRequest.Params[2].ToString()))).ToArray();
                                            }
                                            result = (byte)ExcuteCommandVoiceData(iCharAddress, 1, 2, bytsData, imageTimeSatap);

                                        }
                                        break;
                                    case 42:
                                        {
                                            if (iCharAddress == (int)enumDeviceAddress.OUT)
                                            {
                                                bytsData =
                                                    Encoding.Default.GetBytes(FillSoundCommand.Sound_MonthCard_Out_Byebye +
                                                     FillSoundCommand.StrExpires +
                                                        UtilityDevice.getAscllDays((int)CRequest.Params[2]) + FillSoundCommand.Tian);
                                            }
                                            else
                                            {
                                                bytsData = Toolfun.CombineArray(UtilityDevice.VZgetAscllCarNO(PlateNo),
                                                    Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundTempCarOut),
                                                    Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundProvince),
                                                    UtilityDevice.ZVgetAscllMoneyDouble(Convert.ToDouble(CRequest.Params[2].ToString()))).ToArray();
                                            }
                                            result = (byte)ExcuteCommandVoiceData(iCharAddress, 1, 2, bytsData,imageTimeSatap);

                                        }
                                        break;
                                }
                            }
                            break;


                    }
                }
                // SendCard reports the AddCard int unchanged; every other command reports the byte
                // result, so a hook returning -1 to -128 shows up as 255 down to 128.
                if (CRequest.CommandType == enumCommandType.SendCard)
                {
                    CResponse.Result = (enumResultType)addCardResult;
                }
                else
                {
                    CResponse.Result = (enumResultType)result;
                }

                //不打印高频率心跳日志
                if (CRequest.CommandType != enumCommandType.ActiveRequestLogin &&
                    CRequest.CommandType != enumCommandType.SendContent &&
                    CRequest.CommandType != enumCommandType.SendHeartBeat
                    && CRequest.CommandType != enumCommandType.ControlDevice)
                {
                    // Skipped for the frequent ActiveRequestLogin, SendContent, SendHeartBeat and
                    // ControlDevice commands. For SendCard the logged value is the untouched
                    // result byte 2, not addCardResult; requests handed to ZKControlCard never
                    // reach this line and are logged there instead.
                    WriteException.PrintLog(string.Format("CommandType:{0} result:{1} ip:{2}", CRequest.CommandType.ToString(), result, m_deviceInfo.ip_address));
                }


            }
            catch (Exception ex)
            {
                // Reached by bad Params, encoding errors and exceptions thrown from the virtual
                // hooks; the response carries ExceptionErr and the exception message, and the full
                // exception text goes to the log.
                CResponse.Result = enumResultType.ExceptionErr;
                CResponse.ExeceptMessage = ex.Message;
                WriteException.PrintLog(ex.ToString());
            }

            // Requests routed to ZKControlCard return that method's response from inside the
            // switch instead of this one.
            return CResponse;
        }

        /// <summary>
        ///     控制设备
        /// </summary>
        private CResponse ZKControlCard(CRequest CRequest, string imageTimeSatap = "")
        {
            // Second dispatcher, entered from Execute for the screen types listed there. It has
            // Execute's shape, with result starting at 2, the same parameter casts and the same
            // catch, but sends most device commands through ExcuteCommandData with explicit
            // command bytes and waits 100 ms before returning.
            var CResponse = new CResponse();
            byte result = 2;
            int addCardResult = 0;
            try
            {
                // Re-reads the device from Params[0]; since Execute chose this route from the same
                // request, showtype and iCharAddress come out as the values Execute computed.
                var deviceInfo = CRequest.Params[0] is park_device
                    ? (park_device)CRequest.Params[0]
                    : null;
                int showtype = 0;
                if (deviceInfo != null)
                    showtype = deviceInfo.DisplayScreenType;
                byte[] bytsData = null;
                // Execute already holds this lock on the calling thread, so this acquisition
                // succeeds at once; the lock is fully released only when Execute's own block
                // exits.
                lock (obj)
                {
                    var iCharAddress = deviceInfo == null ? (int)EnvironmentInfo.ScreenType : deviceInfo.DisplayScreenType;
                    switch (CRequest.CommandType)
                    {
                        case enumCommandType.DeleteCard:
                            {
                                var type = (int)CRequest.Params[1];
                                result = (byte)ClearCard(type);
                            }
                            break;
                        #region 致闯道闸
                        case enumCommandType.HeartBeat:
                            {
                                // An empty payload: on addresses 1 and 2, after
                                // ExcuteCommandData's minus-4 step, the ExcuteCommandDataOwn frame
                                // is just its nine header, length and CRC bytes carrying command
                                // 0xB0.
                                bytsData = new byte[0];
                                result = (byte)ExcuteCommandData(iCharAddress, 1, 2, bytsData, imageTimeSatap, 0xB0);
                            }
                            break;
                        case enumCommandType.ControlDevice_1://关道闸
                            {
                                // The four gate payloads share the leading bytes 0x0B, 0x04, 0x00,
                                // differ in byte 3 (0x01 here and in ControlDevice_2, 0x02 in _3
                                // and _4) and in the last byte (0x00, 0x01 or 0xFF), and all go
                                // out with command 0x99.
                                var bytData = new byte[] { 0x0B, 0x04, 0x00, 0x01, 0x01, 0x01, 0x00 }; //2->1->0
                                result = (byte)ExcuteCommandData(iCharAddress, 1, 0, bytData, imageTimeSatap, 0x99);
                            }
                            break;
                        case enumCommandType.ControlDevice_2://开道闸
                            {
                                var bytData = new byte[] { 0x0B, 0x04, 0x00, 0x01, 0x01, 0x01, 0x01 }; //0->1->2
                                result = (byte)ExcuteCommandData(iCharAddress, 1, 0, bytData, imageTimeSatap, 0x99);
                            }
                            break;
                        case enumCommandType.ControlDevice_3://关闸
                            {
                                var bytData = new byte[] { 0x0B, 0x04, 0x00, 0x02, 0x01, 0x01, 0x00 }; //2->1->0
                                result = (byte)ExcuteCommandData(iCharAddress, 1, 0, bytData, imageTimeSatap, 0x99);
                            }
                            break;
                        case enumCommandType.ControlDevice_4://开闸
                            {
                                var bytData = new byte[] { 0x0B, 0x04, 0x00, 0x02, 0x01, 0x01, 0xFF }; //0->1->2
                                result = (byte)ExcuteCommandData(iCharAddress, 1, 0, bytData, imageTimeSatap, 0x99);
                            }
                            break;
                        case enumCommandType.ControlDevice_5://语音测试
                            {
                                result = (byte)ExcuteCommandData(iCharAddress, 1, 0, new byte[] { 0x00}, imageTimeSatap, 0xB3);
                            }
                            break;
                        #endregion
                        // Sends command 0x97 on every call, then checks the pending green-light
                        // shutoff armed by ControlEntrance in Execute. Both sends and the 200 ms
                        // pause happen under the lock, so other commands wait for them.
                        case enumCommandType.ControlDevice:
                            {
                                result = (byte)ExcuteCommandData(iCharAddress, 1, 0, new byte[] { 0x00 }, imageTimeSatap, 0x97);

                                if (NeedCloseGreenLight)
                                {
                                    // Example: armed at t=0 s, calls at t=3 s send only 0x97 and
                                    // leave the flag set; a call at t=6 s also sends the turn-off
                                    // payload and clears the flag.
                                    if ((DateTime.Now-NeedCloseGreenLightTime).TotalSeconds>5)
                                    {
                                        // Short gap between the 0x97 frame and the light frame,
                                        // taken while the lock is held.
                                        Thread.Sleep(200);
                                        var bytData = new byte[] { 0x26, 0x01, 0x00, 0x02 }; //关绿灯
                                        var result1 = (byte)ExcuteCommandData(iCharAddress, 1, 0, bytData, imageTimeSatap, 0x99);
                                        // Cleared regardless of result1, so later calls send only
                                        // the 0x97 frame.
                                        NeedCloseGreenLight = false;
                                    }
                                }
                            }
                            break;
                        case enumCommandType.SetDeviceInit:
                            {
                                var nResetType = (int)CRequest.Params[1];
                                result = (byte)SetDeviceInit(nResetType);
                            }
                            break;
                        case enumCommandType.SetTime:
                            {
                                var dt = (DateTime)CRequest.Params[1];
                                result = (byte)SetDeviceTime(dt);
                            }
                            break;
                        case enumCommandType.SendCard:
                            {
                                var cardInfoList = (List<AddCardModel>)CRequest.Params[1];
                                addCardResult = AddCard(cardInfoList);
                            }
                            break;
                        case enumCommandType.GetCard:
                            {
                                var list = new List<AddCardModel>();
                                result = (byte)GetCard(out list, (int)CRequest.Params[1]);
                                CResponse.Params = new object[] { list };
                            }
                            break;
                        case enumCommandType.SetDeviceAttr:
                            {
                                var info = (DeviceAttributesInfo)CRequest.Params[1];
                                result = (byte)SetDeviceAttr(info);
                            }
                            break;
                        case enumCommandType.SetChargeStandard:
                            {
                                var info = (ParkTempChargingStandard)CRequest.Params[1];
                                result = (byte)SetChargeStandard(info);
                            }
                            break;
                        case enumCommandType.GetChargeStandard:
                            {
                                var info = new List<ParkTempChargingStandard>();
                                result = (byte)GetChargeStandard(out info);
                                CResponse.Params = new object[] { info };
                            }
                            break;
                        case enumCommandType.GetDeviceAttr:
                            {
                                var info = new DeviceAttributesInfo();
                                result = (byte)GetDeviceAttr(out info);
                                CResponse.Params = new object[] { info };
                            }
                            break;

                        case enumCommandType.GetRecord:
                            {
                                var ChargeTb = (bool)CRequest.Params[1];
                                var bNewData = (int)CRequest.Params[2];
                                var GetCount = (int)CRequest.Params[3];
                                var info = new List<DeviceRecordCharge>();
                                // This overload takes no start time, so Params[4] is not read
                                // here.
                                result = (byte)GetRecordCharge(ChargeTb, bNewData, GetCount, out info);
                                CResponse.Params = new object[] { info };
                            }
                            break;
                        case enumCommandType.GetRecordCount:
                            {
                                var ChargeTb = (bool)CRequest.Params[1];
                                var count = 0;
                                result = (byte)GetRecordCount(ChargeTb, out count);
                                CResponse.Params = new object[] { count};
                            }
                            break;
                        case enumCommandType.SetMotorcade:
                            {
                                var value = (int)CRequest.Params[1];
                                result = (byte)SetMotorcade(value);
                            }
                            break;
                        case enumCommandType.ManualTrigger:
                            {
                                result = (byte)RecogByManual();
                            }
                            break;
                        case enumCommandType.GetVer:
                            {
                                var VerEx ="";
                                var VerMote ="";
                                result = (byte)GetVer(out VerEx, out VerMote);
                                CResponse.Params = new object[] { VerEx, VerMote };
                            }
                            break;
                        case enumCommandType.GetAPPALPRCONFIG:
                            {
                                APP_ALPR_CONFIG lpr;
                                result = (byte)GetAPPALPRCONFIG(out lpr);
                                byte nLaneCount = lpr.nLaneCount;

                                bool bDetectionCar = ((nLaneCount & 0x01) == 1);
                                bool bAntifakePlate = ((nLaneCount & 0x02) == 2);
                                bool bRecogCarLogo = ((nLaneCount & 0x04) == 4);
                                bool bRecogCarType = ((nLaneCount & 0x08) == 8);
                                bool bRecogCarColor = ((nLaneCount & 0x10) == 16);
                                bool bUnlicensedCar = ((nLaneCount & 0x20) == 32);
                                bool nPlateColorFilter = ((nLaneCount & 0x40) == 64);
                                bool bPlateAlarmFilter = ((nLaneCount & 0x80) == 128);
                                CResponse.Params = new object[] { bDetectionCar, bAntifakePlate, bRecogCarLogo, bRecogCarType, bRecogCarColor ,bUnlicensedCar ,
                                    nPlateColorFilter ,bPlateAlarmFilter ,lpr.nUnlicensedCarTimeoutNum ,lpr.nMinPlateWidth ,lpr.nMaxPlateWidth };
                            }
                            break;
                        case enumCommandType.GetPLedScreenConfig:
                            {
                                LedScreenConfig ledcfg;
                                result = (byte)GetPLedScreenConfig(out ledcfg);
                                CResponse.Params = new object[] { ledcfg.nWhisperModeVolume, ledcfg.nLoudModeVolume, ledcfg.nStartTime, ledcfg.nEndTime };
                            }
                            break;
                        case enumCommandType.SetPLedScreenConfig:
                            {
                                int lstime = Convert.ToInt32(CRequest.Params[1]);
                                int lendtime = Convert.ToInt32(CRequest.Params[2]);
                                int lvvalue = Convert.ToInt32(CRequest.Params[3]);
                                int mvalue = Convert.ToInt32(CRequest.Params[4]);
                                result = (byte)SetPLedScreenConfig(lstime, lendtime, lvvalue, mvalue);
                                CResponse.Params = new object[] { result };
                            }
                            break;
                        case enumCommandType.SetAPPALPRCONFIG:
                            {
                                APP_ALPR_CONFIG lpr = new APP_ALPR_CONFIG();
                                result = (byte)SetAPPALPRCONFIG((bool)CRequest.Params[1], (bool)CRequest.Params[2], (bool)CRequest.Params[3], (bool)CRequest.Params[4],
                                    (bool)CRequest.Params[5], (bool)CRequest.Params[6], (bool)CRequest.Params[7],
                                    (int)CRequest.Params[8], (short)CRequest.Params[9], (short)CRequest.Params[10], out lpr);
                                CResponse.Params = new object[] { lpr };
                            }
                            break;
                        case enumCommandType.SetP2PServerAddress:
                            {
                                result = (byte)SetP2PServerAddress((string)CRequest.Params[1]);
                                CResponse.Params = new object[] { result };
                            }
                            break;
                        case enumCommandType.SendHeartBeat:
                            {
                                HeartBeat();
                                result = 0;
                            }
                            break;
                        case enumCommandType.SetVolume:
                            {
                                var iVolume = Convert.ToInt32(CRequest.Params[1]);
                                bytsData = new byte[2];
                                bytsData = new byte[1];
                                // The volume is sent unscaled as one byte with command 0xAF; the
                                // cast keeps the low eight bits, so 300 becomes 44 and -1 becomes
                                // 255, with no exception, unlike Execute's Convert.ToByte path.
                                bytsData[0] = (byte)iVolume;
                                result = (byte)ExcuteCommandData(iCharAddress, 1, 0, bytsData, imageTimeSatap, 0xAF);
                            }
                            break;
                        case enumCommandType.Reboot:
                            {
                                byte[] bytData = new byte[2];
                                result = (byte)RebootDevice();
                            }
                            break;
                        case enumCommandType.ActiveRequestLogin:
                            {
                                HeartBeat();
                                result = 0;
                            }
                            break;
                        // Here Temp mode only calls OpenGate; no light frame is sent and the
                        // green-light shutoff is not armed.
                        case enumCommandType.ControlEntrance:
                            {
                                var workMode = (enumSetWorkMode)CRequest.Params[1];
                                if (workMode != enumSetWorkMode.Temp)
                                {
                                }
                                else result = (byte)OpenGate(imageTimeSatap);
                            }
                            break;
                        // Params[1] and [2] are rows 1 and 2 and Params[3] is showTime; Params[4]
                        // and [5] are read only for screen types 2 and 6.
                        case enumCommandType.SendContent:
                            {
                                var arr1 = new StringBuilder(CRequest.Params[1] as string);
                                var arr2 = new StringBuilder(CRequest.Params[2] as string);
                                var arr3 = new StringBuilder();
                                var arr4 = new StringBuilder();
                                var showTime = (bool)CRequest.Params[3];
                                // Types 2 and 6 both land on address 2 in ExcuteCommandData (6
                                // minus 4 is 2), so this four-row payload travels in an
                                // ExcuteCommandDataOwn frame with 0x43 in byte 1.
                                if (showtype == 2 ||showtype == 6)
                                {
                                    arr3 = new StringBuilder(CRequest.Params[4] as string);
                                    arr4 = new StringBuilder(CRequest.Params[5] as string);
                                    if (EnvironmentInfo.CenteredDisplay)
                                    {
                                        InsertCountByteCenter(arr1);
                                        InsertCountByteCenter(arr2);
                                        InsertCountByteCenter(arr3);
                                        InsertCountByteCenter(arr4);
                                    }
 
                                    // Rows 1 and 2 carry colour bytes 0x01 and 0x01, rows 3 and 4
                                    // carry 0x00 and 0x00; each row is a tagged record of tag,
                                    // length, colour and text, and the two halves are joined into
                                    // one payload.
                                    byte[] temp1 = GetShowByteOnTwo(arr1.ToString(), arr2.ToString(), new byte[] { 0x01, 0x01 });
                                    byte[] temp2 = GetShowThirdFour(arr3.ToString(), arr4.ToString(), new byte[] { 0x00, 0x00 });
                                    bytsData = new byte[temp1.Length + temp2.Length];
                                    temp1.CopyTo(bytsData, 0);
                                    temp2.CopyTo(bytsData, temp1.Length);

                                    int _outtime = 10;
                                    if (!(CurrentScreenIsbusy && showTime && this.LastShow.AddSeconds(_outtime) > ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now)))
                                    {
                                        CurrentScreenIsbusy = !showTime;
                                        LastShow = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
                                        // Sent with cnt 1, device type 1 and command 174 (0xAE)
                                        // under the same ten-second throttle as Execute's
                                        // SendContent; a held-back message leaves result at 2.
                                        result = (byte)ExcuteCommandData(iCharAddress, 1, 1,
                                            bytsData, imageTimeSatap, 174);
                                    }
                                }
                                else
                                {
                                    // Two-row layout for the other types. The centering repeats
                                    // InsertCountByteCenter's formula without its empty check, so
                                    // an empty row gets (8 - 0) / 2 = 4 leading spaces here, while
                                    // rows of 7 bytes or more get a count of 0 and are left alone.
                                    if (EnvironmentInfo.CenteredDisplay)
                                    {
                                        int _outspaceOne = 0;
                                        if (System.Text.Encoding.Default.GetBytes(arr1.ToString()).Length < 7)
                                        {
                                            _outspaceOne = (8 - System.Text.Encoding.Default.GetBytes(arr1.ToString()).Length) / 2;
                                        }
                                        arr1.Insert(0, " ", _outspaceOne);
                                        int _outspaceTwo = 0;
                                        if (System.Text.Encoding.Default.GetBytes(arr2.ToString()).Length < 7)
                                        {
                                            _outspaceTwo = (8 - System.Text.Encoding.Default.GetBytes(arr2.ToString()).Length) / 2;
                                        }
                                        arr2.Insert(0, " ", _outspaceTwo);
                                    }
                                    // For the OUT address the two rows' raw encoded bytes go to
                                    // Toolfun.CopyByte, with no tags, lengths or colours; other
                                    // addresses get GetShowByte's tagged records.
                                    if (iCharAddress == (int)enumDeviceAddress.OUT)
                                    {
                                        byte[] temp1 = Encoding.Default.GetBytes(arr1.ToString());
                                        byte[] temp2 = Encoding.Default.GetBytes(arr2.ToString());
                                        bytsData = Toolfun.CopyByte(temp1, temp2);
                                    }
                                    else
                                    {
                                        bytsData = GetShowByte(arr1.ToString(), arr2.ToString());
                                    }

                                    int _outtime = 10;
                                    if (!(CurrentScreenIsbusy && showTime && this.LastShow.AddSeconds(_outtime) > ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now)))
                                    {
                                        CurrentScreenIsbusy = !showTime;
                                        LastShow = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
                                        result = (byte)ExcuteCommandData(iCharAddress, 1, 1,
                                            bytsData, imageTimeSatap, 174);
                                    }
                                }
                            }
                            break;
                        case enumCommandType.DisplayInOut:
                            {
                                var countryCode = (int)CRequest.Params[1];
                                var moveDic = (int)CRequest.Params[2];
                                var moveSpeed = (int)CRequest.Params[3];
                                var defaultData = CRequest.Params[4].ToString();
                                var defaultShowTime = (int)CRequest.Params[5];
                                if (showtype == 2)
                                    result = (byte)SetScreenDefault(countryCode, moveDic, moveSpeed, defaultData, defaultShowTime);
                            }
                            break;
                        // Uses the getAscllCarNO and intToBytes2Ex helpers rather than Execute's
                        // VZ and ZV ones, and sends through ExcuteCommandData: on addresses 1 and
                        // 2 the payload rides an ExcuteCommandDataOwn frame with command 177
                        // (0xB1), elsewhere it is wrapped by ExcuteCommandDataOut. For the OUT
                        // address each case sends a fixed FillSoundCommand text in
                        // Encoding.Default instead of plate and codes.
                        case enumCommandType.SendVoiceNormal:
                            {
                                string PlateNo = CRequest.Params[2].ToString();
                                if (!string.IsNullOrEmpty(PlateNo) && PlateNo.Contains("机场") || PlateNo.Contains("应急") || PlateNo.Contains("厂内") ||
                                    PlateNo.Contains("无牌车入场")||PlateNo.Contains("无牌车出场"))
                                {
                                    PlateNo = PlateNo.Replace("机场", "机");
                                    PlateNo = PlateNo.Replace("应急", "应");
                                    PlateNo = PlateNo.Replace("厂内", "厂");
                                    PlateNo = PlateNo.Replace("无牌车入场", "入");
                                    PlateNo = PlateNo.Replace("无牌车出场", "出");
                                }
                                switch ((enumLEDSound)CRequest.Params[1])
                                {
                                    case enumLEDSound.SoundWelcom:
                                        {
                                            if (iCharAddress == (int)enumDeviceAddress.OUT)
                                            {
                                                bytsData = Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome);
                                            }
                                            else
                                            {
                                                bytsData =
                                                    Toolfun.CombineArray(UtilityDevice.getAscllCarNO(PlateNo),
                                                        Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundWelcom)).ToArray();
                                            }
                                            // 0xB1 equals the default 177, so this case sends the
                                            // same command byte as the others.
                                            result = (byte)ExcuteCommandData(iCharAddress, 1, 2, bytsData, imageTimeSatap, 0xB1);
                                        }
                                        break;
                                    case enumLEDSound.SoundWelcomeHome:
                                        {
                                            if (iCharAddress == (int)enumDeviceAddress.OUT)
                                            {
                                                bytsData = Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome);
                                            }
                                            else
                                            {
                                                bytsData =
                                                    Toolfun.CombineArray(UtilityDevice.getAscllCarNO(PlateNo), Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundWelcomeHome)).ToArray();
                                            }
                                            result = (byte)ExcuteCommandData(iCharAddress, 1, 2, bytsData, imageTimeSatap);
                                        }
                                        break;
                                    case enumLEDSound.SoundTempCard_In_NoMsg:
                                        {
                                            if (iCharAddress == (int)enumDeviceAddress.OUT)
                                            {
                                                bytsData = Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome);
                                            }
                                            else
                                            {
                                                // CombineArray receives the plate bytes alone, so
                                                // this case sends the plate with no sound code.
                                                bytsData = Toolfun.CombineArray(UtilityDevice.getAscllCarNO(PlateNo)).ToArray();
                                            }
                                            result = (byte)ExcuteCommandData(iCharAddress, 1, 2, bytsData, imageTimeSatap);
                                        }
                                        break;
                                    case enumLEDSound.SoundMonthCarIn:
                                        {
                                            if (iCharAddress == (int)enumDeviceAddress.OUT)
                                            {
                                                bytsData = Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome);
                                            }
                                            else
                                            {
                                                bytsData =
                                                    Toolfun.CombineArray(UtilityDevice.getAscllCarNO(PlateNo), Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundMonthCarIn)).ToArray();
                                            }
                                            result = (byte)ExcuteCommandData(iCharAddress, 1, 2, bytsData, imageTimeSatap);
                                        }
                                        break;
                                    case enumLEDSound.SoundTempCarInPark:
                                        {
                                            if (iCharAddress == (int)enumDeviceAddress.OUT)
                                            {
                                                bytsData = Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome);
                                            }
                                            else
                                            {
                                                bytsData =
                                                    Toolfun.CombineArray(UtilityDevice.getAscllCarNO(PlateNo), Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundTempCarInPark)).ToArray();
                                            }
                                            result = (byte)ExcuteCommandData(iCharAddress, 1, 2, bytsData, imageTimeSatap);
                                        }
                                        break;
                                    case enumLEDSound.SoundWhiteCarIn:
                                        {
                                            if (iCharAddress == (int)enumDeviceAddress.OUT)
                                            {
                                                bytsData = Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome);
                                            }
                                            else
                                            {
                                                bytsData = Toolfun.CombineArray(UtilityDevice.getAscllCarNO(PlateNo),
                                                    Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundWhiteCarIn)).ToArray();
                                            }
                                            result = (byte)ExcuteCommandData(iCharAddress, 1, 2, bytsData, imageTimeSatap);
                                        }
                                        break;
                                    case enumLEDSound.SoundWelcom_Ond:
                                        {
                                            if (iCharAddress == (int)enumDeviceAddress.OUT)
                                            {
                                                bytsData = Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome);
                                            }
                                            else
                                            {
                                                bytsData = Toolfun.CombineArray(UtilityDevice.getAscllCarNO(PlateNo),
                                                    Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundWelcom)).ToArray();
                                            }
                                            result = (byte)ExcuteCommandData(iCharAddress, 1, 2, bytsData, imageTimeSatap);
                                        }
                                        break;
                                    case enumLEDSound.SoundMonthCard_Out_Byebye:
                                        {
                                            if (iCharAddress == (int)enumDeviceAddress.OUT)
                                            {
                                                bytsData = Encoding.Default.GetBytes(FillSoundCommand.Sound_MonthCard_Out_Byebye);
                                            }
                                            else
                                            {
                                                bytsData = Toolfun.CombineArray(UtilityDevice.getAscllCarNO(PlateNo),
                                                    Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.Sound_MonthCard_Out_Byebye)).ToArray();
                                            }
                                            result = (byte)ExcuteCommandData(iCharAddress, 1, 2, bytsData, imageTimeSatap);
                                        }
                                        break;
                                    case enumLEDSound.SoundCarNOPermission:
                                        {
                                            if (iCharAddress == (int)enumDeviceAddress.OUT)
                                            {
                                                bytsData = Encoding.Default.GetBytes(FillSoundCommand.SoundValid);
                                            }
                                            else
                                            {
                                                bytsData = Toolfun.CombineArray(UtilityDevice.getAscllCarNO(PlateNo),
                                                    Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundCarNOPermission)).ToArray();
                                            }
                                            result = (byte)ExcuteCommandData(iCharAddress, 1, 2, bytsData, imageTimeSatap);
                                        }
                                        break;
                                    case enumLEDSound.SoundMonthCardExpries:
                                        {
                                            if (iCharAddress == (int)enumDeviceAddress.OUT)
                                            {
                                                bytsData = Encoding.Default.GetBytes(FillSoundCommand.CardOverDate);
                                            }
                                            else
                                            {
                                                // Three codes follow the plate here: this-car,
                                                // month-card expiry and call-admin.
                                                bytsData = Toolfun.CombineArray(UtilityDevice.getAscllCarNO(PlateNo),
                                                    Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundThisCar),
                                                    Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundMonthCarExpries),
                                                    Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundCallAdmin)).ToArray();
                                            }
                                            result = (byte)ExcuteCommandData(iCharAddress, 1, 2, bytsData, imageTimeSatap);
                                        }
                                        break;
                                    case enumLEDSound.SoundCarInPark:
                                        {
                                            if (iCharAddress == (int)enumDeviceAddress.OUT)
                                            {
                                                bytsData = Encoding.Default.GetBytes(FillSoundCommand.CardHasBeenIn);
                                            }
                                            else
                                            {
                                                // SoundCarInPark and SoundInRecordNull put the
                                                // this-car code between the plate and their own
                                                // code.
                                                bytsData = Toolfun.CombineArray(UtilityDevice.getAscllCarNO(PlateNo),
                                                    Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundThisCar),
                                                    Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundCarInPark)).ToArray();
                                            }
                                            result = (byte)ExcuteCommandData(iCharAddress, 1, 2, bytsData, imageTimeSatap);
                                        }
                                        break;
                                    case enumLEDSound.SoundInRecordNull:
                                        {
                                            if (iCharAddress == (int)enumDeviceAddress.OUT)
                                            {
                                                bytsData = Encoding.Default.GetBytes(FillSoundCommand.CardHasBeenOut);
                                            }
                                            else
                                            {
                                                bytsData =
                                                    Toolfun.CombineArray(UtilityDevice.getAscllCarNO(PlateNo), Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundThisCar),
                                                        Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundInRecordNull)).ToArray();
                                            }
                                            result = (byte)ExcuteCommandData(iCharAddress, 1, 2, bytsData, imageTimeSatap);
                                        }
                                        break;
                                    case enumLEDSound.SoundPleaseGoToCharge:
                                        {
                                            if (iCharAddress == (int)enumDeviceAddress.OUT)
                                            {
                                                bytsData = Encoding.Default.GetBytes(FillSoundCommand.PleaseGoToCharge);
                                            }
                                            else
                                            {
                                                bytsData = Toolfun.CombineArray(UtilityDevice.getAscllCarNO(PlateNo),
                                                    Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundPleaseGoToCharge)).ToArray();
                                            }
                                            result = (byte)ExcuteCommandData(iCharAddress, 1, 2, bytsData, imageTimeSatap);
                                        }
                                        break;
                                    case enumLEDSound.SoundProcessing:
                                        {
                                            if (iCharAddress == (int)enumDeviceAddress.OUT)
                                            {
                                                bytsData = Encoding.Default.GetBytes(FillSoundCommand.ReadCardAtTheRgithPlace);
                                            }
                                            else
                                            {
                                                bytsData = Toolfun.CombineArray(
                                                    UtilityDevice.getAscllCarNO(PlateNo), Toolfun.intToBytes2Ex((int) FillSoundCommandDoubleColor.SoundProcessing))
                                                    .ToArray();
                                            }
                                            result = (byte)ExcuteCommandData(iCharAddress, 1, 2, bytsData, imageTimeSatap);
                                        }
                                        break;
                                    case enumLEDSound.SoundPleaseGoToChargeOverTime:
                                        {
                                            if (iCharAddress == (int)enumDeviceAddress.OUT)
                                            {
                                                bytsData = Encoding.Default.GetBytes(FillSoundCommand.PleaseGoToCharge);
                                            }
                                            else
                                            {
                                                bytsData = Toolfun.CombineArray(UtilityDevice.getAscllCarNO(PlateNo), Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundPleaseGoToChargeOverTime)).ToArray();
                                            }
                                            result = (byte)ExcuteCommandData(iCharAddress, 1, 2, bytsData, imageTimeSatap);
                                        }
                                        break;
                                    case enumLEDSound.SoundCallAdmin:
                                        {
                                            if (iCharAddress == (int)enumDeviceAddress.OUT)
                                            {
                                                bytsData = Encoding.Default.GetBytes(FillSoundCommand.PleaseCallAdmin);
                                            }
                                            else
                                            {
                                                bytsData = Toolfun.CombineArray(UtilityDevice.getAscllCarNO(PlateNo), Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundCallAdmin)).ToArray();
                                            }
                                            result = (byte)ExcuteCommandData(iCharAddress, 1, 2, bytsData, imageTimeSatap);
                                        }
                                        break;
                                    case enumLEDSound.SoundParkFull:
                                        {
                                            if (iCharAddress == (int)enumDeviceAddress.OUT)
                                            {
                                                bytsData = Encoding.Default.GetBytes(FillSoundCommand.SoundParkFull);
                                            }
                                            else
                                            {
                                                bytsData = Toolfun.CombineArray(UtilityDevice.getAscllCarNO(PlateNo), Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundParkFull)).ToArray();
                                            }
                                            result = (byte)ExcuteCommandData(iCharAddress, 1, 2, bytsData, imageTimeSatap);
                                        }
                                        break;
                                    case enumLEDSound.SoundWelcomAgain:
                                        {
                                            if (iCharAddress == (int)enumDeviceAddress.OUT)
                                            {
                                                bytsData = Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome);
                                            }
                                            else
                                            {
                                                bytsData = Toolfun.CombineArray(UtilityDevice.getAscllCarNO(PlateNo),
                                                    Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundWhiteCarIn)).ToArray();
                                            }
                                            result = (byte)ExcuteCommandData(iCharAddress, 1, 2, bytsData, imageTimeSatap);
                                        }
                                        break;
                                    case enumLEDSound.SoundProcessingAgain:
                                        {
                                            if (iCharAddress == (int)enumDeviceAddress.OUT)
                                            {
                                                bytsData = Encoding.Default.GetBytes(FillSoundCommand.Sound_MonthCard_Out_Byebye);
                                            }
                                            else
                                            {
                                                bytsData = Toolfun.CombineArray(UtilityDevice.getAscllCarNO(PlateNo), Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundWhiteCarOut)).ToArray();
                                            }
                                            result = (byte)ExcuteCommandData(iCharAddress, 1, 2, bytsData, imageTimeSatap);
                                        }
                                        break;
                                    case enumLEDSound.SoundPleaseCallAdmin:
                                        {
                                            if (iCharAddress == (int)enumDeviceAddress.OUT)
                                            {
                                                bytsData = Encoding.Default.GetBytes(FillSoundCommand.PleaseCallAdmin);
                                            }
                                            else
                                            {
                                                bytsData = Toolfun.CombineArray(UtilityDevice.getAscllCarNO(PlateNo), Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundCallAdmin)).ToArray();
                                            }
                                            result = (byte)ExcuteCommandData(iCharAddress, 1, 2, bytsData, imageTimeSatap);
                                        }
                                        break;
                                    case enumLEDSound.SoundNO_Park_Full:
                                        {
                                            if (iCharAddress == (int)enumDeviceAddress.OUT)
                                            {
                                                bytsData = Encoding.Default.GetBytes(FillSoundCommand.SystemProssing + FillSoundCommand.PleaseWaiting);
                                            }
                                            else
                                            {
                                                // No plate bytes: the processing code followed by
                                                // the please-wait code.
                                                bytsData = Toolfun.CombineArray(
                                                    Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundProcessing),
                                                    Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundPleaseWait)).ToArray();
                                            }
                                            result = (byte)ExcuteCommandData(iCharAddress, 1, 2, bytsData, imageTimeSatap);
                                        }
                                        break;
                                    case enumLEDSound.Sound_MCardCarOut_Byebye:
                                        {
                                            if (iCharAddress == (int)enumDeviceAddress.OUT)
                                            {
                                                bytsData = Encoding.Default.GetBytes(FillSoundCommand.CardHasBeenIn);
                                            }
                                            else
                                            {
                                                bytsData = Toolfun.CombineArray(UtilityDevice.getAscllCarNO(PlateNo), Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundWhiteCarOut)).ToArray();
                                            }
                                            result = (byte)ExcuteCommandData(iCharAddress, 1, 2, bytsData, imageTimeSatap);
                                        }
                                        break;
                                    case enumLEDSound.SoundMonthCardCarOut:
                                        {
                                            if (iCharAddress == (int)enumDeviceAddress.OUT)
                                            {
                                                bytsData = Encoding.Default.GetBytes(FillSoundCommand.CardHasBeenIn);
                                            }
                                            else
                                            {
                                                bytsData = Toolfun.CombineArray(UtilityDevice.getAscllCarNO(PlateNo), Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundWelcomAgain)).ToArray();
                                            }
                                            result = (byte)ExcuteCommandData(iCharAddress, 1, 2, bytsData, imageTimeSatap);
                                        }
                                        break;
                                    case enumLEDSound.SoundTempCarOut:
                                        {
                                            if (iCharAddress == (int)enumDeviceAddress.OUT)
                                            {
                                                bytsData = Encoding.Default.GetBytes(FillSoundCommand.CardHasBeenIn);
                                            }
                                            else
                                            {
                                                bytsData = Toolfun.CombineArray(UtilityDevice.getAscllCarNO(PlateNo), Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundMonthCardCarOut)).ToArray();
                                            }
                                            result = (byte)ExcuteCommandData(iCharAddress, 1, 2, bytsData, imageTimeSatap);
                                        }
                                        break;
                                    case enumLEDSound.SoundProvincenoEnu:
                                        {
                                            if (iCharAddress == (int)enumDeviceAddress.OUT)
                                            {
                                                bytsData = Encoding.Default.GetBytes(FillSoundCommand.CardHasBeenIn);
                                            }
                                            else
                                            {
                                                bytsData = Toolfun.CombineArray(UtilityDevice.getAscllCarNO(PlateNo), Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundTempCarOut)).ToArray();
                                            }
                                            result = (byte)ExcuteCommandData(iCharAddress, 1, 2, bytsData, imageTimeSatap);
                                        }
                                        break;
                                    case enumLEDSound.Sound_MonthCar_ExpiresWarning:
                                        {
                                            if (iCharAddress == (int)enumDeviceAddress.OUT)
                                            {
                                                bytsData = Encoding.Default.GetBytes(FillSoundCommand.CardHasBeenIn);
                                            }
                                            else
                                            {
                                                bytsData = Toolfun.CombineArray(UtilityDevice.getAscllCarNO(PlateNo), Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundProvincenoEnu)).ToArray();
                                            }
                                            result = (byte)ExcuteCommandData(iCharAddress, 1, 2, bytsData, imageTimeSatap);
                                        }
                                        break;
                                }
                            }
                            break;
                        // Same case numbers and parameter slots as Execute's SendVoice, built with
                        // the getAscll and intToBytes2Ex helpers; every case here sends its
                        // payload through ExcuteCommandData after choosing the OUT text or the
                        // plate-plus-codes form.
                        case enumCommandType.SendVoice:
                            {
                                string PlateNo = CRequest.Params[3].ToString();
                                if (!string.IsNullOrEmpty(PlateNo) && PlateNo.Contains("机场") || PlateNo.Contains("应急") || PlateNo.Contains("厂内") ||
                                    PlateNo.Contains("无牌车入场")|| PlateNo.Contains("无牌车出场"))
                                {
                                    PlateNo = PlateNo.Replace("机场", "机");
                                    PlateNo = PlateNo.Replace("应急", "应");
                                    PlateNo = PlateNo.Replace("厂内", "厂");
                                    PlateNo = PlateNo.Replace("无牌车入场", "入");
                                    PlateNo = PlateNo.Replace("无牌车出场", "出");
                                }
                                switch ((int)CRequest.Params[1])
                                {
                                    case 1:
                                        {
                                            if (iCharAddress == (int)enumDeviceAddress.OUT)
                                            {
                                                bytsData =
                                                    Encoding.Default.GetBytes(FillSoundCommand.PleaseCharge +
                                                            UtilityDevice.getAscllMoney(Convert.ToDouble(CRequest.Params[2].ToString())));
                                            }
                                            else
                                            {
                                                // A non-empty Params[4] appends the park-time code
                                                // and the stay-time digits from getAscllStayTime to
                                                // the same payload, rather than a separate frame as
                                                // in Execute.
                                                if(CRequest.Params[4].ToString().Length>0)
                                                {
                                                    bytsData = Toolfun.CombineArray(UtilityDevice.getAscllCarNO(PlateNo),
                                                    Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundPleaseCharge),
                                                        UtilityDevice.getAscllMoneyDouble(Convert.ToDouble(CRequest.Params[2].ToString())),
                                                            Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundParkTime),
                                                            UtilityDevice.getAscllStayTime(CRequest.Params[4].ToString())
                                                        ).ToArray();
                                                }
                                                else
                                                {
                                                    bytsData = Toolfun.CombineArray(UtilityDevice.getAscllCarNO(PlateNo),
                                                    Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundPleaseCharge),
                                                        UtilityDevice.getAscllMoneyDouble(Convert.ToDouble(CRequest.Params[2].ToString()))
                                                        ).ToArray(); 
                                                }

                                            }
                                            result = (byte)ExcuteCommandData(iCharAddress, 1, 2, bytsData, imageTimeSatap);
                                        }
                                        break;
                                    case 2:
                                        { //临时车进场
                                            if (iCharAddress == (int)enumDeviceAddress.OUT)
                                            {
                                                bytsData =
                                                    Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome +
                                                        FillSoundCommand.StrExpires +
                                            UtilityDevice.getAscllDays((int)CRequest.Params[2]) + FillSoundCommand.Tian);
                                            }
                                            else
                                            {
                                                // Payload order: plate, welcome code, expiry code,
                                                // day digits, day-unit code; the day count passes
                                                // through Convert.ToInt32 of its text, while the OUT
                                                // text unboxes it with (int).
                                                bytsData = Toolfun.CombineArray(UtilityDevice.getAscllCarNO(PlateNo),
                                                    Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundWelcom),
                                                    Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundExpires),
                                            UtilityDevice.getAscllDaysDouble(Convert.ToInt32(CRequest.Params[2].ToString())),
                                            Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundTian)
                                                ).ToArray();

                                            }
                                            result = (byte)ExcuteCommandData(iCharAddress, 1, 2, bytsData, imageTimeSatap);

                                        }
                                        break;
                                    case 3: //月卡车出场
                                        {
                                            if (iCharAddress == (int)enumDeviceAddress.OUT)
                                            {
                                                bytsData =
                                                    Encoding.Default.GetBytes(FillSoundCommand.Sound_MonthCard_Out_Byebye +
                                                            FillSoundCommand.StrExpires +
                                                        UtilityDevice.getAscllDays((int)CRequest.Params[2]) + FillSoundCommand.Tian);
                                            }
                                            else
                                            {
                                                bytsData = Toolfun.CombineArray(UtilityDevice.getAscllCarNO(PlateNo),
                                                    Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.Sound_MonthCard_Out_Byebye), Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundExpires),
                                            UtilityDevice.getAscllDaysDouble(Convert.ToInt32(CRequest.Params[2].ToString())),
                                            Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundTian)
                                                ).ToArray();

                                            }
                                            result = (byte)ExcuteCommandData(iCharAddress, 1, 2, bytsData, imageTimeSatap);

                                        }
                                        break;
                                    case 4: //临时车超时进场
                                        {
                                            if (iCharAddress == (int)enumDeviceAddress.OUT)
                                            {
                                                bytsData =
                                                    Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome +
                                                        FillSoundCommand.StrExpires +
                                            UtilityDevice.getAscllDays((int)CRequest.Params[2]) + FillSoundCommand.Tian);
                                            }
                                            else
                                            {
                                                // Case 4 carries the amount on this branch: plate,
                                                // welcome code, province code and money digits.
                                                bytsData = Toolfun.CombineArray(UtilityDevice.getAscllCarNO(PlateNo),
                                                    Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundWelcom),
                                                    Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundProvince),
                                            UtilityDevice.getAscllMoneyDouble(Convert.ToDouble(CRequest.Params[2].ToString()))
                                                ).ToArray();

                                            }
                                            result = (byte)ExcuteCommandData(iCharAddress, 1, 2, bytsData, imageTimeSatap);

                                        }
                                        break;
                                    case 27:
                                        {
                                            if (iCharAddress == (int)enumDeviceAddress.OUT)
                                            {
                                                bytsData =
                                                    Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome +
                                                        FillSoundCommand.StrExpires +
                                            UtilityDevice.getAscllDays((int)CRequest.Params[2]) + FillSoundCommand.Tian);
                                            }
                                            else
                                            {
                                                bytsData = Toolfun.CombineArray(UtilityDevice.getAscllCarNO(PlateNo),
                                                    Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundWelcomeHome),
                                                    Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundExpires),
                                            UtilityDevice.getAscllDaysDouble(Convert.ToInt32(CRequest.Params[2].ToString())),
                                            Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundTian)
                                                ).ToArray();

                                            }
                                            result = (byte)ExcuteCommandData(iCharAddress, 1, 2, bytsData, imageTimeSatap);

                                        }
                                        break;
                                    case 38:
                                        {
                                            if (iCharAddress == (int)enumDeviceAddress.OUT)
                                            {
                                                bytsData =
                                                    Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome +
                                                        FillSoundCommand.StrExpires +
                                            UtilityDevice.getAscllDays((int)CRequest.Params[2]) + FillSoundCommand.Tian);
                                            }
                                            else
                                            {
                                                bytsData = Toolfun.CombineArray(UtilityDevice.getAscllCarNO(PlateNo),
                                                    Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundWelcomeHome),
                                                    Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundProvince),
                                                    UtilityDevice.getAscllMoneyDouble(Convert.ToDouble(CRequest.Params[2].ToString()))
                                                    ).ToArray();

                                            }
                                            result = (byte)ExcuteCommandData(iCharAddress, 1, 2, bytsData, imageTimeSatap);

                                        }
                                        break;
                                    case 39:
                                        {
                                            if (iCharAddress == (int)enumDeviceAddress.OUT)
                                            {
                                                bytsData =
                                                    Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome +
                                                        FillSoundCommand.StrExpires +
                                            UtilityDevice.getAscllDays((int)CRequest.Params[2]) + FillSoundCommand.Tian);
                                            }
                                            else
                                            {
                                                // Cases 39 and 42 pass a literal number to
                                                // intToBytes2Ex where the other cases name a
                                                // FillSoundCommandDoubleColor member; changing the
                                                // literal changes the code sent.
                                                bytsData = Toolfun.CombineArray(UtilityDevice.getAscllCarNO(PlateNo),
                                                    Toolfun.intToBytes2Ex(126),
                                                    Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundProvince),
                                            UtilityDevice.getAscllMoneyDouble(Convert.ToDouble(CRequest.Params[2].ToString()))
                                                ).ToArray();

                                            }
                                            result = (byte)ExcuteCommandData(iCharAddress, 1, 2, bytsData, imageTimeSatap);

                                        }
                                        break;
                                    case 28:
                                        {
                                            if (iCharAddress == (int)enumDeviceAddress.OUT)
                                            {
                                                bytsData =
                                                    Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome +
                                                        FillSoundCommand.StrExpires +
                                            UtilityDevice.getAscllDays((int)CRequest.Params[2]) + FillSoundCommand.Tian);
                                            }
                                            else
                                            {
                                                bytsData = Toolfun.CombineArray(UtilityDevice.getAscllCarNO(PlateNo),
                                                    Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundExpires),
                                            UtilityDevice.getAscllDaysDouble(Convert.ToInt32(CRequest.Params[2].ToString())),
                                            Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundTian)
                                                ).ToArray();

                                            }
                                            result = (byte)ExcuteCommandData(iCharAddress, 1, 2, bytsData, imageTimeSatap);

                                        }
                                        break;
                                    case 29:
                                        {
                                            if (iCharAddress == (int)enumDeviceAddress.OUT)
                                            {
                                                bytsData =
                                                    Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome +
                                                        FillSoundCommand.StrExpires +
                                            UtilityDevice.getAscllDays((int)CRequest.Params[2]) + FillSoundCommand.Tian);
                                            }
                                            else
                                            {
                                                bytsData = Toolfun.CombineArray(UtilityDevice.getAscllCarNO(PlateNo),
                                                    Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundExpires),
                                            UtilityDevice.getAscllDaysDouble(Convert.ToInt32(CRequest.Params[2].ToString())),
                                            Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundTian)
                                                ).ToArray();

                                            }
                                            result = (byte)ExcuteCommandData(iCharAddress, 1, 2, bytsData, imageTimeSatap);

                                        }
                                        break;
                                    case 30:
                                        {
                                            if (iCharAddress == (int)enumDeviceAddress.OUT)
                                            {
                                                bytsData =
                                                    Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome +
                                                     FillSoundCommand.StrExpires +
                                                        UtilityDevice.getAscllDays((int)CRequest.Params[2]) + FillSoundCommand.Tian);
                                            }
                                            else
                                            {
                                                bytsData = Toolfun.CombineArray(UtilityDevice.getAscllCarNO(PlateNo),
                                                    Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundMonthCarIn),
                                                    Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundExpires),
                                            UtilityDevice.getAscllDaysDouble(Convert.ToInt32(CRequest.Params[2].ToString())),
                                            Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundTian)
                                                ).ToArray();

                                            }
                                            result = (byte)ExcuteCommandData(iCharAddress, 1, 2, bytsData, imageTimeSatap);

                                        }
                                        break;
                                    case 32:
                                        {
                                            if (iCharAddress == (int)enumDeviceAddress.OUT)
                                            {
                                                bytsData =
                                                    Encoding.Default.GetBytes(FillSoundCommand.Sound_MonthCard_Out_Byebye +
                                                     FillSoundCommand.StrExpires +
                                                        UtilityDevice.getAscllDays((int)CRequest.Params[2]) + FillSoundCommand.Tian);
                                            }
                                            else
                                            {
                                                bytsData = Toolfun.CombineArray(UtilityDevice.getAscllCarNO(PlateNo),
                                                    Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundWelcomAgain),
                                                    Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundExpires),
                                            UtilityDevice.getAscllDaysDouble(Convert.ToInt32(CRequest.Params[2].ToString())),
                                            Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundTian)
                                                ).ToArray();

                                            }
                                            result = (byte)ExcuteCommandData(iCharAddress, 1, 2, bytsData, imageTimeSatap);

                                        }
                                        break;
                                    case 34:
                                        {
                                            if (iCharAddress == (int)enumDeviceAddress.OUT)
                                            {
                                                bytsData =
                                                    Encoding.Default.GetBytes(FillSoundCommand.Sound_MonthCard_Out_Byebye +
                                                     FillSoundCommand.StrExpires +
                                                        UtilityDevice.getAscllDays((int)CRequest.Params[2]) + FillSoundCommand.Tian);
                                            }
                                            else
                                            {
                                                bytsData = Toolfun.CombineArray(UtilityDevice.getAscllCarNO(PlateNo),
                                                    Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundMonthCardCarOut),
                                                    Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundExpires),
                                            UtilityDevice.getAscllDaysDouble(Convert.ToInt32(CRequest.Params[2].ToString())),
                                            Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundTian)
                                                ).ToArray();

                                            }
                                            result = (byte)ExcuteCommandData(iCharAddress, 1, 2, bytsData, imageTimeSatap);

                                        }
                                        break;
                                    case 40:
                                        {
                                            if (iCharAddress == (int)enumDeviceAddress.OUT)
                                            {
                                                bytsData =
                                                    Encoding.Default.GetBytes(FillSoundCommand.Sound_MonthCard_Out_Byebye +
                                                     FillSoundCommand.StrExpires +
                                                        UtilityDevice.getAscllDays((int)CRequest.Params[2]) + FillSoundCommand.Tian);
                                            }
                                            else
                                            {
                                                bytsData = Toolfun.CombineArray(UtilityDevice.getAscllCarNO(PlateNo),
                                                    Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.Sound_MonthCard_Out_Byebye),
                                                    Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundProvince),
                                            UtilityDevice.getAscllMoneyDouble(Convert.ToDouble(CRequest.Params[2].ToString()))
                                                ).ToArray();

                                            }
                                            result = (byte)ExcuteCommandData(iCharAddress, 1, 2, bytsData, imageTimeSatap);

                                        }
                                        break;
                                    case 41:
                                        {
                                            if (iCharAddress == (int)enumDeviceAddress.OUT)
                                            {
                                                bytsData =
                                                    Encoding.Default.GetBytes(FillSoundCommand.Sound_MonthCard_Out_Byebye +
                                                     FillSoundCommand.StrExpires +
                                                        UtilityDevice.getAscllDays((int)CRequest.Params[2]) + FillSoundCommand.Tian);
                                            }
                                            else
                                            {
                                                bytsData = Toolfun.CombineArray(UtilityDevice.getAscllCarNO(PlateNo),
                                                    Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundWelcomAgain),
                                                    Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundProvince),
                                            UtilityDevice.getAscllMoneyDouble(Convert.ToDouble(CRequest.Params[2].ToString()))
                                                ).ToArray();

                                            }
                                            result = (byte)ExcuteCommandData(iCharAddress, 1, 2, bytsData, imageTimeSatap);

                                        }
                                        break;
                                    case 42:
                                        {
                                            if (iCharAddress == (int)enumDeviceAddress.OUT)
                                            {
                                                bytsData =
                                                    Encoding.Default.GetBytes(FillSoundCommand.Sound_MonthCard_Out_Byebye +
                                                     FillSoundCommand.StrExpires +
                                                        UtilityDevice.getAscllDays((int)CRequest.Params[2]) + FillSoundCommand.Tian);
                                            }
                                            else
                                            {
                                                bytsData = Toolfun.CombineArray(UtilityDevice.getAscllCarNO(PlateNo),
                                                    Toolfun.intToBytes2Ex(127),
                                                    Toolfun.intToBytes2Ex((int)FillSoundCommandDoubleColor.SoundProvince),
                                            UtilityDevice.getAscllMoneyDouble(Convert.ToDouble(CRequest.Params[2].ToString()))
                                                ).ToArray();

                                            }
                                            result = (byte)ExcuteCommandData(iCharAddress, 1, 2, bytsData, imageTimeSatap);

                                        }
                                        break;
                                }
                            }
                            break;
                    }
                }
                if (CRequest.CommandType == enumCommandType.SendCard)
                {
                    CResponse.Result = (enumResultType)addCardResult;
                }
                else
                {
                    CResponse.Result = (enumResultType)result;
                }
                // Same log filter as Execute; routed requests are logged here with the byte
                // result, which is 2 for SendCard.
                if (CRequest.CommandType != enumCommandType.ActiveRequestLogin &&
                    CRequest.CommandType != enumCommandType.SendContent &&
                    CRequest.CommandType != enumCommandType.SendHeartBeat
                    && CRequest.CommandType != enumCommandType.ControlDevice)
                    WriteException.PrintLog(
                 string.Format("CommandType:{0} result:{1} ip:{2}", CRequest.CommandType.ToString(),
                         result, m_deviceInfo.ip_address)
                        );

            }
            catch (Exception ex)
            {
                // Logs the exception object through WriteException.Write, whereas Execute prints
                // ex.ToString through PrintLog; the response fields are set the same way.
                CResponse.Result = enumResultType.ExceptionErr;
                CResponse.ExeceptMessage = ex.Message;
                WriteException.Write(ex);
            }

            // Runs after success and after a caught exception alike. Since Execute still holds the
            // lock, the next command on this instance cannot enter its lock until this pause is
            // over.
            Thread.Sleep(100);
            return CResponse;
        }

        /// <summary>
        /// Packs rows 1 and 2 as two tagged records: a tag (0x23, then 0x24), a two-byte length
        /// equal to the text's byte count plus one for the colour byte, the colour byte from Color,
        /// then the text. Color needs at least two entries. Example: a 3-byte txt1 and a 5-byte
        /// txt2 give 3 + 5 + 8 = 16 bytes, with the second record's tag at index 7 and its text
        /// from index 11.
        /// </summary>
        private byte[] GetShowByteOnTwo(string txt1, string txt2, byte[] Color)
        {
            byte[] txtByte = null;
            var temp1 = Encoding.Default.GetBytes(txt1);
            var temp2 = Encoding.Default.GetBytes(txt2);
            txtByte = new byte[temp1.Length + temp2.Length + 8];
            txtByte[0] = 0x23;
            // Element 1 of Toolfun.intToBytes2 is written before element 0; the 0xAA 0x55 frames
            // below write element 0 first, so the two layouts order the length halves oppositely
            // and each must be kept as written.
            txtByte[1] = Toolfun.intToBytes2(temp1.Length + 1)[1];
            txtByte[2] = Toolfun.intToBytes2(temp1.Length + 1)[0];
            txtByte[3] = Color[0];
            temp1.CopyTo(txtByte, 4);
            txtByte[temp1.Length + 4] = 0x24;
            txtByte[temp1.Length + 5] = Toolfun.intToBytes2(temp2.Length + 1)[1];
            txtByte[temp1.Length + 6] = Toolfun.intToBytes2(temp2.Length + 1)[0];
            txtByte[temp1.Length + 7] = Color[1];
            temp2.CopyTo(txtByte, temp1.Length + 8);
            return txtByte;
        }

        /// <summary>
        /// Same record layout as GetShowByteOnTwo, tagged 0x25 and 0x26 for rows 3 and 4. Two empty
        /// rows still produce 8 bytes, each length field then holding 1 for the colour byte alone.
        /// </summary>
        private byte[] GetShowThirdFour(string txt3, string txt4, byte[] Color)
        {
            byte[] txtByte = null;
            var temp3 = Encoding.Default.GetBytes(txt3);
            var temp4 = Encoding.Default.GetBytes(txt4);
            txtByte = new byte[temp3.Length + temp4.Length + 8];
            txtByte[0] = 0x25;
            txtByte[1] = Toolfun.intToBytes2(temp3.Length + 1)[1];
            txtByte[2] = Toolfun.intToBytes2(temp3.Length + 1)[0];
            txtByte[3] = Color[0];
            temp3.CopyTo(txtByte, 4);
            txtByte[temp3.Length + 4] = 0x26;
            txtByte[temp3.Length + 5] = Toolfun.intToBytes2(temp4.Length + 1)[1];
            txtByte[temp3.Length + 6] = Toolfun.intToBytes2(temp4.Length + 1)[0];
            txtByte[temp3.Length + 7] = Color[1];
            temp4.CopyTo(txtByte, temp3.Length + 8);
            return txtByte;
        }

        /// <summary>
        /// Centres a short row by prefixing spaces, measured in Encoding.Default bytes: pad = (8 -
        /// bytes) / 2 with integer division. A 2-byte row gets 3 spaces, a 6-byte row 1, and rows
        /// of 7 bytes or more none. Characters count by their encoded length, so a row of multibyte
        /// text pads less than its character count suggests.
        /// </summary>
        private void InsertCountByteCenter(StringBuilder txt)
        {
            // Empty rows stay empty instead of turning into four spaces.
            if (string.IsNullOrEmpty(txt.ToString()))
                return;
            int _outspaceOne = 0;
            byte[] txtbytes1 = null;
            txtbytes1 = Encoding.Default.GetBytes(txt.ToString());
            // The guard keeps the count non-negative: without it a 10-byte row would give (8 - 10)
            // / 2 = -1, and StringBuilder.Insert throws ArgumentOutOfRangeException for a negative
            // count.
            if (txtbytes1.Length < 7)
            {
                _outspaceOne = (8 - txtbytes1.Length) / 2;
            }
            txt.Insert(0, " ", _outspaceOne);
        }

        /// <summary>
        /// Sends three ExcuteCommandDataOwn frames in a fixed order and returns the result of the
        /// third send; the first two results are overwritten. CountryCode is written to the log
        /// first.
        /// </summary>
        public int SetScreenDefault(int CountryCode, int MoveDic, int MoveSpeed, String defaultData, int DefaultShowTime)
        {
            int iresult = -1;
            WriteException.PrintLog("Four Line Screen" + CountryCode.ToString());
            byte[] data =new byte[1];
            int address2 = 0x43;
            data[0]=(byte)address2;
            // First frame: command 0xB8 with the single byte 0x43 as payload.
            iresult = ExcuteCommandDataOwn(0x42, 0, 0,
                data, 0xB8, "");
            data = new byte[2];
            data[0] = (byte)0;
            data[1] = (byte)0;
            // Neither 0x42 nor 0x43 equals 2, so ExcuteCommandDataOwn writes 0x42 into frame byte
            // 1 for all three frames; the address values passed here are not copied into the
            // frame.
            iresult = ExcuteCommandDataOwn(address2, 0, 0, data, 0xB6, "");// 设置主屏
            byte[] pTemp = new byte[2];

            pTemp = Toolfun.intToBytes2Ex(0x42);

            // Third frame: command 0xAA carrying 0x42 as the two bytes from Toolfun.intToBytes2Ex,
            // sent after the two above.
            iresult = ExcuteCommandDataOwn(0x43,  0, 0, pTemp, 0xAA, "");//设置副屏

            return iresult;
        }


        /// <summary>
        /// Routes by address after mapping values above 4 down by 4: 5 becomes 1 and 6 becomes 2,
        /// both going to ExcuteCommandDataOwn with CommondType; 0, 3, 4, 7 and 8 go to
        /// ExcuteCommandDataOut, which builds its own 0x27 frame and does not receive CommondType.
        /// A value of 9 maps to 5 and also goes there.
        /// </summary>
        private int ExcuteCommandData(int DeviceAddress, int cnt, int DeviceType, byte[] Data, string iamgeTimeStamp = "", int CommondType = 177)
        {
            var iresult = -1;
            if (DeviceAddress > 4) DeviceAddress -= 4;
            if (DeviceAddress == 1 || DeviceAddress == 2)
            {
                iresult = ExcuteCommandDataOwn(DeviceAddress, cnt, DeviceType, Data, CommondType, iamgeTimeStamp);
            }
            else
            {
                iresult = ExcuteCommandDataOut(DeviceAddress, cnt, DeviceType, Data, iamgeTimeStamp);
            }
            return iresult;
        }

        /// <summary>
        /// Pass-through to ExcuteCommandSoundVioce; NumberData, when not null, is a second finished
        /// frame that gets appended after the voice frame.
        /// </summary>
        private int ExcuteCommandVoiceData(int DeviceAddress, int cnt, int DeviceType, byte[] Data, string iamgeTimeStamp = "",int CommondType=177, byte[] NumberData=null)
        {
            var iresult = -1;
            iresult = ExcuteCommandSoundVioce(DeviceAddress, cnt, DeviceType, Data, CommondType, iamgeTimeStamp,NumberData);
            return iresult;
        }

        /// <summary>
        ///     重载函数,为方便使用
        /// </summary>
        private int ExcuteCommandData(byte[] data)
        {
            // Passes the bytes to SendData unchanged on port 0 in hex mode; callers give it
            // finished frames from the builders below.
            return SendData(data, 0, true);
        }

        /// <summary>
        /// Builds the address-based frame: 0xAA, an address byte (0x43 for address 2, else 0x42),
        /// cnt, a zero, the command, a two-byte payload length, the payload and a two-byte CRC from
        /// CRC.getCrc16Code. Example: a 1-byte payload with command 0x97 gives a 10-byte frame
        /// whose CRC covers indices 1 to 7 and sits at indices 8 and 9.
        /// </summary>
        private int ExcuteCommandDataOwn(int DeviceAddress, int cnt, int DeviceType, byte[] Data, int CommondType, string iamgeTimeStamp = "")
        {
            byte[] txtCmd = new byte[Data.Length + 9];
            txtCmd[0] = 0xAA;
            txtCmd[1] = 0x42;

            // Only address 2 switches byte 1 to 0x43; any other value, including 1, 0x42 or 0x43,
            // keeps 0x42.
            if (DeviceAddress == 2) txtCmd[1] = 0x43;
            txtCmd[2] = (byte)cnt;
            txtCmd[3] = 0x00;
            txtCmd[4] = (byte)CommondType;
            // Length halves are written element 1 first, as in GetShowByteOnTwo; the length counts
            // payload bytes only.
            txtCmd[5] = Toolfun.intToBytes2(Data.Length)[1];
            txtCmd[6] = Toolfun.intToBytes2(Data.Length)[0];
            for (var i = 0; i < Data.Length; i++)
            {
                txtCmd[7 + i] = Data[i];
            }

            // The CRC input is everything after the leading 0xAA up to the end of the payload,
            // Data.Length + 6 bytes, so changing any header byte changes the checksum.
            var temp1 = new byte[Data.Length + 6];
            Array.Copy(txtCmd, 1, temp1, 0, Data.Length + 6);
            byte[] temp2 = CRC.getCrc16Code(temp1);
            txtCmd[7 + Data.Length] = temp2[0];
            txtCmd[8 + Data.Length] = temp2[1];

            // Only this sender, none of the 0xAA 0x55 builders, passes the image time stamp on to
            // SendData.
            return SendData(txtCmd, 0, true, iamgeTimeStamp);
        }

        /// <summary>
        /// Wraps a voice payload in the 0xAA 0x55 frame family: six header bytes with command 0x22
        /// at index 5, a two-byte length (element 0 of intToBytes2 first), the payload, a two-byte
        /// CRC16 and a closing 0xAF. Example: a 4-byte payload gives a 15-byte frame with the CRC
        /// at indices 12 and 13 and 0xAF at 14. A non-null Data1 is appended after the frame and
        /// both leave in one SendData call.
        /// </summary>
        private int ExcuteCommandSoundVioce(int DeviceAddress, int cnt, int DeviceType, byte[] Data,int CommondType, string iamgeTimeStamp = "", byte[] Data1=null)
        {
            byte[] txtCmd = new byte[Data.Length + 11];
            txtCmd[0] = 0xAA;
            txtCmd[1] = 0x55;
            txtCmd[2] = 0x03;
            txtCmd[3] = 0x64;
            txtCmd[4] = 0x00;
            txtCmd[5] = 0x22;
            txtCmd[6] = Toolfun.intToBytes2(Data.Length)[0];
            txtCmd[7] = Toolfun.intToBytes2(Data.Length)[1];
            Data.CopyTo(txtCmd, 8);
            var temp1 = new byte[Data.Length + 8];
            // The CRC input is the frame from index 2 through the payload plus two zero bytes at
            // the end: for a 4-byte payload, 10 copied bytes and 2 zeros, 12 in all. The other
            // 0xAA 0x55 builders use the same rule.
            Array.Copy(txtCmd, 2, temp1, 0, temp1.Length - 2);
            temp1[temp1.Length - 2] = 0;
            temp1[temp1.Length - 1] = 0;
            var temp2 = CRC.CalculateCrc16(temp1);
            txtCmd[txtCmd.Length - 3] = temp2[0];
            txtCmd[txtCmd.Length - 2] = temp2[1];
            txtCmd[txtCmd.Length - 1] = 0xAF;

            var sn = string.Empty;
            if (txtCmd != null)
            {
                // Formats the frame as space-separated two-digit uppercase hex, so 0xAA becomes
                // "AA "; the other 0xAA 0x55 builders repeat this step.
                var strReceivebuffer = new StringBuilder();
                for (var i = 0; i < txtCmd.Length; i++)
                {
                    strReceivebuffer.Append(txtCmd[i].ToString("X2") + " ");
                }
                sn = strReceivebuffer.ToString();
            }

            if (Data1 != null)
            {
                return SendData(Toolfun.CombineArray(txtCmd, Data1).ToArray(), 0, true);
            }
            return SendData(txtCmd, 0, true);
        }

        /// <summary>
        /// Base rate setter returns -1; Execute reports it as 255.
        /// </summary>
        public virtual int SetButarate(int nrate)
        {
            return -1;
        }

        /// <summary>
        /// Base status query returns -1.
        /// </summary>
        public virtual int GetStatus()
        {
            return -1;
        }

        /// <summary>
        /// Builds, without sending, a 12-byte 0xAA 0x55 frame with the volume as its single payload
        /// byte. Convert.ToByte throws OverflowException for values below 0 or above 255, which is
        /// why Execute's SetVolume can end in ExceptionErr.
        /// </summary>
        private byte[] IntToByteVoice(int voice)
        {
            var tempData = new byte[] { Convert.ToByte(voice) };
            var result = new byte[tempData.Length + 11];
            result[0] = 0xAA;
            result[1] = 0x55;
            result[2] = 0x03;
            result[3] = 0x64;
            result[4] = 0x00;
            // Command byte 0x05 at index 5 is what sets this frame apart; the five header bytes
            // before it are shared by every 0xAA 0x55 builder.
            result[5] = 0x05;
            result[6] = Toolfun.intToBytes2(tempData.Length)[0];
            result[7] = Toolfun.intToBytes2(tempData.Length)[1];
            tempData.CopyTo(result, 8);
            var temp1 = new byte[tempData.Length + 8];
            Array.Copy(result, 2, temp1, 0, temp1.Length - 2);
            temp1[temp1.Length - 2] = 0;
            temp1[temp1.Length - 1] = 0;
            var temp2 = CRC.CalculateCrc16(temp1);
            result[result.Length - 3] = temp2[0];
            result[result.Length - 2] = temp2[1];
            result[result.Length - 1] = 0xAF;
            var sn = string.Empty;
            if (result != null)
            {
                var strReceivebuffer = new StringBuilder();
                for (var i = 0; i < result.Length; i++)
                {
                    strReceivebuffer.Append(result[i].ToString("X2") + " ");
                }
                sn = strReceivebuffer.ToString();
            }

            return result;
        }

        /// <summary>
        /// Same frame as ExcuteCommandSoundVioce but with command 0xF0 at index 5; it likewise
        /// appends a non-null Data1 and sends the result.
        /// </summary>
        private int ExcuteCommandSetSoundVioce(int DeviceAddress, int cnt, int DeviceType, byte[] Data, int CommondType, string iamgeTimeStamp = "", byte[] Data1 = null)
        {
            byte[] txtCmd = new byte[Data.Length + 11];
            txtCmd[0] = 0xAA;
            txtCmd[1] = 0x55;
            txtCmd[2] = 0x03;
            txtCmd[3] = 0x64;
            txtCmd[4] = 0x00;
            txtCmd[5] = 0xF0;
            txtCmd[6] = Toolfun.intToBytes2(Data.Length)[0];
            txtCmd[7] = Toolfun.intToBytes2(Data.Length)[1];
            Data.CopyTo(txtCmd, 8);
            var temp1 = new byte[Data.Length + 8];
            Array.Copy(txtCmd, 2, temp1, 0, temp1.Length - 2);
            temp1[temp1.Length - 2] = 0;
            temp1[temp1.Length - 1] = 0;
            var temp2 = CRC.CalculateCrc16(temp1);
            txtCmd[txtCmd.Length - 3] = temp2[0];
            txtCmd[txtCmd.Length - 2] = temp2[1];
            txtCmd[txtCmd.Length - 1] = 0xAF;

            var sn = string.Empty;
            if (txtCmd != null)
            {
                var strReceivebuffer = new StringBuilder();
                for (var i = 0; i < txtCmd.Length; i++)
                {
                    strReceivebuffer.Append(txtCmd[i].ToString("X2") + " ");
                }
                sn = strReceivebuffer.ToString();
            }

            if (Data1 != null)
            {
                return SendData(Toolfun.CombineArray(txtCmd, Data1).ToArray(), 0, true);
            }
            return SendData(txtCmd, 0, true);
        }

        /// <summary>
        /// Builds, without sending, a 0xAA 0x55 frame with command 0x2C around the stay-time bytes;
        /// Execute's SendVoice passes it as the extra frame appended after a charge announcement.
        /// An empty Data gives an 11-byte frame with a zero length.
        /// </summary>
        private byte[] GetSountStayTimeCommanData(byte[] Data)
        {
            byte[] txtCmd = new byte[Data.Length + 11];
            txtCmd[0] = 0xAA;
            txtCmd[1] = 0x55;
            txtCmd[2] = 0x03;
            txtCmd[3] = 0x64;
            txtCmd[4] = 0x00;
            txtCmd[5] = 0x2C;
            txtCmd[6] = Toolfun.intToBytes2(Data.Length)[0];
            txtCmd[7] = Toolfun.intToBytes2(Data.Length)[1];
            Data.CopyTo(txtCmd, 8);
            var temp1 = new byte[Data.Length + 8];
            Array.Copy(txtCmd, 2, temp1, 0, temp1.Length - 2);
            temp1[temp1.Length - 2] = 0;
            temp1[temp1.Length - 1] = 0;
            var temp2 = CRC.CalculateCrc16(temp1);
            txtCmd[txtCmd.Length - 3] = temp2[0];
            txtCmd[txtCmd.Length - 2] = temp2[1];
            txtCmd[txtCmd.Length - 1] = 0xAF;

            var sn = string.Empty;
            if (txtCmd != null)
            {
                var strReceivebuffer = new StringBuilder();
                for (var i = 0; i < txtCmd.Length; i++)
                {
                    strReceivebuffer.Append(txtCmd[i].ToString("X2") + " ");
                }
                sn = strReceivebuffer.ToString();
            }
            return txtCmd;
        }

        /// <summary>
        /// Builds, without sending, a 12-byte 0xAA 0x55 frame with command 0x13 and the single
        /// payload byte 0x05; Execute sends it for types 3 and 4 after opening the gate.
        /// </summary>
        private byte[] ControlRedAndGreen()
        {
            var tempData = new byte[] { 0x05 };//开红绿灯
            var result = new byte[tempData.Length + 11];
            result[0] = 0xAA;
            result[1] = 0x55;
            result[2] = 0x03;
            result[3] = 0x64;
            result[4] = 0x00;
            result[5] = 0x13;
            result[6] = Toolfun.intToBytes2(tempData.Length)[0];
            result[7] = Toolfun.intToBytes2(tempData.Length)[1];
            tempData.CopyTo(result, 8);
            var temp1 = new byte[tempData.Length + 8];
            Array.Copy(result, 2, temp1, 0, temp1.Length - 2);
            temp1[temp1.Length - 2] = 0;
            temp1[temp1.Length - 1] = 0;
            var temp2 = CRC.CalculateCrc16(temp1);
            result[result.Length - 3] = temp2[0];
            result[result.Length - 2] = temp2[1];
            result[result.Length - 1] = 0xAF;

            var sn = string.Empty;
            if (result != null)
            {
                var strReceivebuffer = new StringBuilder();
                for (var i = 0; i < result.Length; i++)
                {
                    strReceivebuffer.Append(result[i].ToString("X2") + " ");
                }
                sn = strReceivebuffer.ToString();
            }
            return result;
        }

        /// <summary>
        /// Builds the row-1 text frame: an inner record of row number 0x01, 0x10, the colour from
        /// EnvironmentInfo.onecolor cast to byte, 0x00 and the encoded text, wrapped in a 0xAA 0x55
        /// frame with command 0x27. The length field counts the record, not just the text: "AB"
        /// gives a 6-byte record and a 17-byte frame.
        /// </summary>
        private byte[] StringToByteOne(String text)
        {
            var message = Encoding.Default.GetBytes(text);
            var data = new byte[message.Length + 4];
            data[0] = 0x01;
            data[1] = 0x10;
            // The cast keeps the low eight bits of the configured colour value.
            data[2] = (byte)EnvironmentInfo.onecolor;
            data[3] = 0x00;
            message.CopyTo(data, 4);
            var txtCmd = new byte[data.Length + 11];
            txtCmd[0] = 0xAA;
            txtCmd[1] = 0x55;
            txtCmd[2] = 0x03;
            txtCmd[3] = 0x64;
            txtCmd[4] = 0x00;
            txtCmd[5] = 0x27;//显示文本
            txtCmd[6] = Toolfun.intToBytes2(data.Length)[0];
            txtCmd[7] = Toolfun.intToBytes2(data.Length)[1];
            data.CopyTo(txtCmd, 8);
            var temp1 = new byte[data.Length + 8];
            Array.Copy(txtCmd, 2, temp1, 0, temp1.Length - 2);
            temp1[temp1.Length - 2] = 0;
            temp1[temp1.Length - 1] = 0;
            var temp2 = CRC.CalculateCrc16(temp1);
            txtCmd[txtCmd.Length - 3] = temp2[0];
            txtCmd[txtCmd.Length - 2] = temp2[1];
            txtCmd[txtCmd.Length - 1] = 0xAF;

            var sn = string.Empty;
            if (txtCmd != null)
            {
                var strReceivebuffer = new StringBuilder();
                for (var i = 0; i < txtCmd.Length; i++)
                {
                    strReceivebuffer.Append(txtCmd[i].ToString("X2") + " ");
                }
                sn = strReceivebuffer.ToString();
            }
            return txtCmd;

        }

        /// <summary>
        /// Same layout as StringToByteOne with the colour fixed at 0x02 and command 0x5B instead of
        /// 0x27; OffNetworkOneLine uses it for its first text.
        /// </summary>
        private byte[] StringToByteCode(String text)
        {
            var message = Encoding.Default.GetBytes(text);
            var data = new byte[message.Length + 4];
            data[0] = 0x01;
            data[1] = 0x10;
            data[2] = 0x02;
            data[3] = 0x00;
            message.CopyTo(data, 4);
            var txtCmd = new byte[data.Length + 11];
            txtCmd[0] = 0xAA;
            txtCmd[1] = 0x55;
            txtCmd[2] = 0x03;
            txtCmd[3] = 0x64;
            txtCmd[4] = 0x00;
            txtCmd[5] = 0x5B;//显示文本
            txtCmd[6] = Toolfun.intToBytes2(data.Length)[0];
            txtCmd[7] = Toolfun.intToBytes2(data.Length)[1];
            data.CopyTo(txtCmd, 8);
            var temp1 = new byte[data.Length + 8];
            Array.Copy(txtCmd, 2, temp1, 0, temp1.Length - 2);
            temp1[temp1.Length - 2] = 0;
            temp1[temp1.Length - 1] = 0;
            var temp2 = CRC.CalculateCrc16(temp1);
            txtCmd[txtCmd.Length - 3] = temp2[0];
            txtCmd[txtCmd.Length - 2] = temp2[1];
            txtCmd[txtCmd.Length - 1] = 0xAF;

            var sn = string.Empty;
            if (txtCmd != null)
            {
                var strReceivebuffer = new StringBuilder();
                for (var i = 0; i < txtCmd.Length; i++)
                {
                    strReceivebuffer.Append(txtCmd[i].ToString("X2") + " ");
                }
                sn = strReceivebuffer.ToString();
            }
            return txtCmd;
        }

        /// <summary>
        /// Row-2 variant of StringToByteOne: row number 0x02 and colour from
        /// EnvironmentInfo.twocolor, in the same 0x27 frame.
        /// </summary>
        private byte[] StringToByteTwo(String text)
        {
            var message = Encoding.Default.GetBytes(text);
            var data = new byte[message.Length + 4];
            data[0] = 0x02;
            data[1] = 0x10;
            data[2] = (byte)EnvironmentInfo.twocolor;
            data[3] = 0x00;
            message.CopyTo(data, 4);
            var txtCmd = new byte[data.Length + 11];
            txtCmd[0] = 0xAA;
            txtCmd[1] = 0x55;
            txtCmd[2] = 0x03;
            txtCmd[3] = 0x64;
            txtCmd[4] = 0x00;
            txtCmd[5] = 0x27;
            txtCmd[6] = Toolfun.intToBytes2(data.Length)[0];
            txtCmd[7] = Toolfun.intToBytes2(data.Length)[1];
            data.CopyTo(txtCmd, 8);
            var temp1 = new byte[data.Length + 8];
            Array.Copy(txtCmd, 2, temp1, 0, temp1.Length - 2);
            temp1[temp1.Length - 2] = 0;
            temp1[temp1.Length - 1] = 0;
            var temp2 = CRC.CalculateCrc16(temp1);
            txtCmd[txtCmd.Length - 3] = temp2[0];
            txtCmd[txtCmd.Length - 2] = temp2[1];
            txtCmd[txtCmd.Length - 1] = 0xAF;

            var sn = string.Empty;
            if (txtCmd != null)
            {
                var strReceivebuffer = new StringBuilder();
                for (var i = 0; i < txtCmd.Length; i++)
                {
                    strReceivebuffer.Append(txtCmd[i].ToString("X2") + " ");
                }
                sn = strReceivebuffer.ToString();
            }
            return txtCmd;
        }

        /// <summary>
        /// Row-3 variant: row number 0x03 and colour from EnvironmentInfo.threecolor.
        /// </summary>
        private byte[] StringToByteThree(String text)
        {
            var message = Encoding.Default.GetBytes(text);
            var data = new byte[message.Length + 4];
            data[0] = 0x03;
            data[1] = 0x10;
            data[2] = (byte)EnvironmentInfo.threecolor;
            data[3] = 0x00;
            message.CopyTo(data, 4);
            var txtCmd = new byte[data.Length + 11];
            txtCmd[0] = 0xAA;
            txtCmd[1] = 0x55;
            txtCmd[2] = 0x03;
            txtCmd[3] = 0x64;
            txtCmd[4] = 0x00;
            txtCmd[5] = 0x27;
            txtCmd[6] = Toolfun.intToBytes2(data.Length)[0];
            txtCmd[7] = Toolfun.intToBytes2(data.Length)[1];
            data.CopyTo(txtCmd, 8);
            var temp1 = new byte[data.Length + 8];
            Array.Copy(txtCmd, 2, temp1, 0, temp1.Length - 2);
            temp1[temp1.Length - 2] = 0;
            temp1[temp1.Length - 1] = 0;
            var temp2 = CRC.CalculateCrc16(temp1);
            txtCmd[txtCmd.Length - 3] = temp2[0];
            txtCmd[txtCmd.Length - 2] = temp2[1];
            txtCmd[txtCmd.Length - 1] = 0xAF;

            var sn = string.Empty;
            if (txtCmd != null)
            {
                var strReceivebuffer = new StringBuilder();
                for (var i = 0; i < txtCmd.Length; i++)
                {
                    strReceivebuffer.Append(txtCmd[i].ToString("X2") + " ");
                }
                sn = strReceivebuffer.ToString();
            }
            return txtCmd;
        }

        /// <summary>
        /// Row-4 variant: row number 0x04 and colour from EnvironmentInfo.fourcolor;
        /// OffNetworkOneLine also uses it for its second text.
        /// </summary>
        private byte[] StringToByteFour(String text)
        {
            var message = Encoding.Default.GetBytes(text);
            var data = new byte[message.Length + 4];
            data[0] = 0x04;
            data[1] = 0x10;
            data[2] = (byte)EnvironmentInfo.fourcolor;
            data[3] = 0x00;
            message.CopyTo(data, 4);
            var txtCmd = new byte[data.Length + 11];
            txtCmd[0] = 0xAA;
            txtCmd[1] = 0x55;
            txtCmd[2] = 0x03;
            txtCmd[3] = 0x64;
            txtCmd[4] = 0x00;
            txtCmd[5] = 0x27;
            txtCmd[6] = Toolfun.intToBytes2(data.Length)[0];
            txtCmd[7] = Toolfun.intToBytes2(data.Length)[1];
            data.CopyTo(txtCmd, 8);
            var temp1 = new byte[data.Length + 8];
            Array.Copy(txtCmd, 2, temp1, 0, temp1.Length - 2);
            temp1[temp1.Length - 2] = 0;
            temp1[temp1.Length - 1] = 0;
            var temp2 = CRC.CalculateCrc16(temp1);
            txtCmd[txtCmd.Length - 3] = temp2[0];
            txtCmd[txtCmd.Length - 2] = temp2[1];
            txtCmd[txtCmd.Length - 1] = 0xAF;

            var sn = string.Empty;
            if (txtCmd != null)
            {
                var strReceivebuffer = new StringBuilder();
                for (var i = 0; i < txtCmd.Length; i++)
                {
                    strReceivebuffer.Append(txtCmd[i].ToString("X2") + " ");
                }
                sn = strReceivebuffer.ToString();
            }
            return txtCmd;
        }

        /// <summary>
        /// Builds, without sending, a 19-byte 0xAA 0x55 frame with command 0x22 around a fixed
        /// eight-byte payload.
        /// </summary>
        private byte[] SendSound(String text)
        {
            var message = new byte[] { 0xD4, 0xC1, 0x41, 0x42, 0x33, 0x33, 0x33, 0x33 };
            var txtCmd = new byte[message.Length + 11];
            txtCmd[0] = 0xAA;
            txtCmd[1] = 0x55;
            txtCmd[2] = 0x03;
            txtCmd[3] = 0x64;
            txtCmd[4] = 0x00;
            txtCmd[5] = 0x22;
            txtCmd[6] = Toolfun.intToBytes2(message.Length)[0];
            txtCmd[7] = Toolfun.intToBytes2(message.Length)[1];
            message.CopyTo(txtCmd, 8);
            var temp1 = new byte[message.Length + 8];
            Array.Copy(txtCmd, 2, temp1, 0, temp1.Length - 2);
            temp1[temp1.Length - 2] = 0;
            temp1[temp1.Length - 1] = 0;
            var temp2 = CRC.CalculateCrc16(temp1);
            txtCmd[txtCmd.Length - 3] = temp2[0];
            txtCmd[txtCmd.Length - 2] = temp2[1];
            txtCmd[txtCmd.Length - 1] = 0xAF;

            var sn = String.Empty;
            if (txtCmd != null)
            {
                var strReceivebuffer = new StringBuilder();
                for (var i = 0; i < txtCmd.Length; i++)
                {
                    strReceivebuffer.Append(txtCmd[i].ToString("X2") + " ");
                }
                sn = strReceivebuffer.ToString();
            }
            return txtCmd;
        }

        /// <summary>
        /// Builds, without sending, a 0xAA 0x55 frame with command 0x2C around an inner record of
        /// 0x02, 0x10, 0x02, 0x00 followed by Data1. A 3-byte Data1 gives a 7-byte record and an
        /// 18-byte frame.
        /// </summary>
        private byte[] SoundVoiceCharge(byte[] Data1)
        {
            var data = new byte[Data1.Length + 4];
            data[0] = 0x02;
            data[1] = 0x10;
            data[2] = 0x02;
            data[3] = 0x00;
            Data1.CopyTo(data, 4);
            var txtCmd = new byte[data.Length + 11];
            txtCmd[0] = 0xAA;
            txtCmd[1] = 0x55;
            txtCmd[2] = 0x03;
            txtCmd[3] = 0x64;
            txtCmd[4] = 0x00;
            txtCmd[5] = 0x2C;
            txtCmd[6] = Toolfun.intToBytes2(data.Length)[0];
            txtCmd[7] = Toolfun.intToBytes2(data.Length)[1];
            data.CopyTo(txtCmd, 8);
            var temp1 = new byte[data.Length + 8];
            Array.Copy(txtCmd, 2, temp1, 0, temp1.Length - 2);
            temp1[temp1.Length - 2] = 0;
            temp1[temp1.Length - 1] = 0;
            var temp2 = CRC.CalculateCrc16(temp1);
            txtCmd[txtCmd.Length - 3] = temp2[0];
            txtCmd[txtCmd.Length - 2] = temp2[1];
            txtCmd[txtCmd.Length - 1] = 0xAF;

            var sn = string.Empty;
            if (txtCmd != null)
            {
                var strReceivebuffer = new StringBuilder();
                for (var i = 0; i < txtCmd.Length; i++)
                {
                    strReceivebuffer.Append(txtCmd[i].ToString("X2") + " ");
                }
                sn = strReceivebuffer.ToString();
            }
            return txtCmd;
        }

        /// <summary>
        /// Produces the same bytes as SoundVoiceCharge for the same input: the same inner record
        /// and command 0x2C.
        /// </summary>
        private byte[] VZSoundNumberVoice(byte[] Data1)
        {
            var data = new byte[Data1.Length + 4];
            data[0] = 0x02;
            data[1] = 0x10;
            data[2] = 0x02;
            data[3] = 0x00;
            Data1.CopyTo(data, 4);
            var txtCmd = new byte[data.Length + 11];
            txtCmd[0] = 0xAA;
            txtCmd[1] = 0x55;
            txtCmd[2] = 0x03;
            txtCmd[3] = 0x64;
            txtCmd[4] = 0x00;
            txtCmd[5] = 0x2C;
            txtCmd[6] = Toolfun.intToBytes2(data.Length)[0];
            txtCmd[7] = Toolfun.intToBytes2(data.Length)[1];
            data.CopyTo(txtCmd, 8);
            var temp1 = new byte[data.Length + 8];
            Array.Copy(txtCmd, 2, temp1, 0, temp1.Length - 2);
            temp1[temp1.Length - 2] = 0;
            temp1[temp1.Length - 1] = 0;
            var temp2 = CRC.CalculateCrc16(temp1);
            txtCmd[txtCmd.Length - 3] = temp2[0];
            txtCmd[txtCmd.Length - 2] = temp2[1];
            txtCmd[txtCmd.Length - 1] = 0xAF;

            var sn = string.Empty;
            if (txtCmd != null)
            {
                var strReceivebuffer = new StringBuilder();
                for (var i = 0; i < txtCmd.Length; i++)
                {
                    strReceivebuffer.Append(txtCmd[i].ToString("X2") + " ");
                }
                sn = strReceivebuffer.ToString();
            }
            return txtCmd;
        }

        /// <summary>
        /// Also identical in output to SoundVoiceCharge: inner record 0x02, 0x10, 0x02, 0x00 plus
        /// Data1 in a 0x2C frame.
        /// </summary>
        private byte[] SoundVoiceStayTime(byte[] Data1)
        {
            var data = new byte[Data1.Length + 4];
            data[0] = 0x02;
            data[1] = 0x10;
            data[2] = 0x02;
            data[3] = 0x00;
            Data1.CopyTo(data, 4);
            var txtCmd = new byte[data.Length + 11];
            txtCmd[0] = 0xAA;
            txtCmd[1] = 0x55;
            txtCmd[2] = 0x03;
            txtCmd[3] = 0x64;
            txtCmd[4] = 0x00;
            txtCmd[5] = 0x2C;
            txtCmd[6] = Toolfun.intToBytes2(data.Length)[0];
            txtCmd[7] = Toolfun.intToBytes2(data.Length)[1];
            data.CopyTo(txtCmd, 8);
            var temp1 = new byte[data.Length + 8];
            Array.Copy(txtCmd, 2, temp1, 0, temp1.Length - 2);
            temp1[temp1.Length - 2] = 0;
            temp1[temp1.Length - 1] = 0;
            var temp2 = CRC.CalculateCrc16(temp1);
            txtCmd[txtCmd.Length - 3] = temp2[0];
            txtCmd[txtCmd.Length - 2] = temp2[1];
            txtCmd[txtCmd.Length - 1] = 0xAF;

            var sn = string.Empty;
            if (txtCmd != null)
            {
                var strReceivebuffer = new StringBuilder();
                for (var i = 0; i < txtCmd.Length; i++)
                {
                    strReceivebuffer.Append(txtCmd[i].ToString("X2") + " ");
                }
                sn = strReceivebuffer.ToString();
            }
            return txtCmd;
        }

        /// <summary>
        /// Sender for addresses other than 1 and 2: wraps Data in the inner record StringToByteFour
        /// uses for row 4, with the colour byte fixed at 0x01, then in a 0xAA 0x55 frame with
        /// command 0x27, and sends it. Example: a 4-byte Data gives an 8-byte record and a 19-byte
        /// frame.
        /// </summary>
        private int ExcuteCommandDataOut(int DeviceAddress, int cnt, int DeviceType, byte[] Data, string iamgeTimeStamp = "")
        {
            var data = new byte[Data.Length + 4];
            data[0] = 0x04;
            data[1] = 0x10;
            data[2] = 0x01;
            data[3] = 0x00;
            Data.CopyTo(data, 4);
            var txtCmd = new byte[data.Length + 11];
            txtCmd[0] = 0xAA;
            txtCmd[1] = 0x55;
            txtCmd[2] = 0x03;
            txtCmd[3] = 0x64;
            txtCmd[4] = 0x00;
            txtCmd[5] = 0x27;
            txtCmd[6] = Toolfun.intToBytes2(data.Length)[0];
            txtCmd[7] = Toolfun.intToBytes2(data.Length)[1];
            data.CopyTo(txtCmd, 8);
            var temp1 = new byte[data.Length + 8];
            Array.Copy(txtCmd, 2, temp1, 0, temp1.Length - 2);
            temp1[temp1.Length - 2] = 0;
            temp1[temp1.Length - 1] = 0;
            var temp2 = CRC.CalculateCrc16(temp1);
            txtCmd[txtCmd.Length - 3] = temp2[0];
            txtCmd[txtCmd.Length - 2] = temp2[1];
            txtCmd[txtCmd.Length - 1] = 0xAF;

            var sn = string.Empty;
            if (txtCmd != null)
            {
                var strReceivebuffer = new StringBuilder();
                for (var i = 0; i < txtCmd.Length; i++)
                {
                    strReceivebuffer.Append(txtCmd[i].ToString("X2") + " ");
                }
                sn = strReceivebuffer.ToString();
            }
            return SendData(txtCmd, 0, true);
        }

        /// <summary>
        ///     发送数据
        /// </summary>
        /// <param name="data">数据内容</param>
        /// <param name="port">端口</param>
        /// <param name="SendhexFlag">发送类型 true:hex 发送 false:字符发送</param>
        /// <returns>发送结果</returns>
        public virtual int SendData(byte[] data, int port, bool SendhexFlag, string imageTimeStamp = "")
        {
            // Base transport sends nothing and returns 1, so until a subclass overrides it,
            // commands whose result comes from a send report 1.
            return 1;
        }

        /// <summary>
        ///     接收数据执行函数
        /// </summary>
        /// <param name="m_dwLoginID"></param>
        /// <param name="bufRecv"></param>
        public virtual void CallBackStatus(int m_dwLoginID, byte[] bufRecv)
        {
            // Decodes one status buffer. A login id above 0 counts as online, 0 or below as
            // dropped. When byte 1 is 0x01, byte 6 is split into two hex digits: a high digit of 8
            // means CLOSE for DGStatus and any other OPEN, and the low digit sets GateStatus (0 or
            // 1 STOPPED, 2 or 3 CLOSING, 4 OPENING, others leave its default). Example: 0x82 gives
            // CLOSE and CLOSING; 0x14 gives OPEN and OPENING.
            var o = new DeviceStatusInfo();
            o.AssistStatus = enumAssistStatus.NONE;
            if (m_dwLoginID > 0)
            {
                o.DeviceStatus = enumDeviceStatus.Online;
            }
            else
            {
                o.DeviceStatus = enumDeviceStatus.Drop;
            }
            // Empty buffers are ignored, and so is any buffer whose byte 1 is not 0x01, so online
            // or dropped state is reported only together with a 0x01 status frame. A 1-byte buffer
            // throws on bufRecv[1], a 0x01 frame needs at least eight bytes because byte 7 is
            // read, and a null buffer throws on Length; nothing here catches these.
            if (bufRecv.Length > 0)
            {
                if (bufRecv[1] == 0x01)
                {
                    var info = bufRecv[6];
                    var temp = info.ToString("X2");
                    // ToString("X2") gives two uppercase hex digits, so the first character is the
                    // high four bits: 0x8_ reads as CLOSE, while 0x9_ or 0x0_ read as OPEN.
                    o.DGStatus = temp.Substring(0, 1) == "8" ? enumDGStatus.CLOSE : enumDGStatus.OPEN;
                    switch (temp.Substring(1, 1))
                    {
                        case "0":
                            o.GateStatus =
                                enumGateStatus.STOPPED;
                            break;
                        case "1":
                            o.GateStatus =
                                enumGateStatus.STOPPED;
                            break;
                        case "2":
                            o.GateStatus =
                                enumGateStatus.CLOSING;
                            break;
                        case "3":
                            o.GateStatus =
                                enumGateStatus.CLOSING;
                            break;
                        case "4":
                            o.GateStatus =
                                enumGateStatus.OPENING;
                            break;
                    }
                    info = bufRecv[7];
                    var m_addr485 = info.ToString("X2");

                    // Reported with the IP and option stored by Init; if SetCallBack has not
                    // supplied a callback, the decoded status is dropped.
                    if (m_StatusCallback != null) m_StatusCallback(m_MachineIP, m_avopsion, o);
                }
            }
        }

        /// <summary>
        ///     开门
        /// </summary>
        public virtual int OpenGate(string imageTimeStamp = "")
        {
            // Base gate opener returns -1; ControlEntrance in Temp mode reports whatever this
            // returns.
            return -1;
        }

        /// <summary>
        ///     手动识别
        /// </summary>
        public virtual int RecogByManual()
        {
            // Base manual recognition returns -1.
            return -1;
        }

        /// <summary>
        ///     心跳
        /// </summary>
        public virtual void HeartBeat()
        {
        }

        public virtual int ClearCard(int type)
        {
            return -1;
        }

        /// <summary>
        ///     主动添加卡
        /// </summary>
        public virtual int AddCard(List<AddCardModel> lstInfo)
        {
            // Base card upload returns -1; Execute reports that value unconverted for SendCard.
            var iresult = -1;

            return iresult;
        }

        /// <summary>
        ///     读取卡
        /// </summary>
        /// <param name="lstInfo"> </param>
        public virtual int GetCard(out List<AddCardModel> lstInfo, int type)
        {
            // The base version hands back a new empty list, never null, together with -1.
            var iresult = -1;
            lstInfo = new List<AddCardModel>();
            return iresult;
        }

        /// <summary>
        ///     设置设备属性
        /// </summary>
        /// <param name="info"> </param>
        public virtual int SetDeviceAttr(DeviceAttributesInfo info)
        {
            // Base attribute setter returns -26, reported by Execute as 230.
            var iresult = -26;
            return iresult;
        }

        /// <summary>
        ///     设置收费标准
        /// </summary>
        /// <param name="info"> </param>
        public virtual int SetChargeStandard(ParkTempChargingStandard info)
        {
            return -26;
        }

        /// <summary>
        ///     设置硬件时间
        /// </summary>
        /// <param name="dt"> </param>
        public virtual int SetDeviceTime(DateTime dt)
        {
            // Base clock setter returns -1.
            var iresult = -1;
            return iresult;
        }

        /// <param name="nResetType"> </param>
        public virtual int SetDeviceInit(int nResetType)
        {
            return -26;
        }

        /// <summary>
        ///     获取设备属性
        /// </summary>
        /// <param name="info"> </param>
        public virtual int GetDeviceAttr(out DeviceAttributesInfo info)
        {
            // Base attribute getter returns -26 with a fresh DeviceAttributesInfo.
            var iresult = -26;
            info = new DeviceAttributesInfo();
            return iresult;
        }
        public virtual int GetVer(out string VerDevice, out string VerEx)
        {
            // Base version returns -26 with both strings empty.
            var iresult = -26;
            VerDevice ="";
            VerEx ="" ;
            return iresult;
        }
        public virtual int GetAPPALPRCONFIG(out APP_ALPR_CONFIG aPP_ALPR_CONFIG)
        {
            // Base getter returns -26 with a new APP_ALPR_CONFIG, which Execute still unpacks into
            // eleven response values.
            aPP_ALPR_CONFIG = new APP_ALPR_CONFIG();
            return -26;
        }
        public virtual int GetPLedScreenConfig(out LedScreenConfig ledScreenConfig)
        {
            ledScreenConfig = new LedScreenConfig();
            return -26;
        }
        public virtual int SetAPPALPRCONFIG(bool bDetectionCar, bool bAntifakePlate, bool bRecogCarLogo, bool bRecogCarType, bool bRecogCarColor ,bool bUnlicensedCar ,
            bool bPlateAlarmFilter ,int nUnlicensedCarTimeoutNum ,short min ,short max, out APP_ALPR_CONFIG aPP_ALPR_CONFIG)
        {
            // The base setter returns -26 and a new config without applying the flags.
            aPP_ALPR_CONFIG = new APP_ALPR_CONFIG();
            return -26;
        }
        public virtual int SetPLedScreenConfig(int lstime,int lendtime,int lvvalue,int mvalue)
        {
            return -26;
        }
        public virtual int SetP2PServerAddress(string p2paddress)
        {
            return -26;
        }

        public virtual int SetMotorcade(int VerEx)
        {
            // Base SetMotorcade returns -26 for any value.
            var iresult = -26;
            return iresult;
        }

        /// <summary>
        ///     重启
        /// </summary>
        public virtual int RebootDevice()
        {
            // Base reboot returns -1.
            var iresult = -1;
            return iresult;
        }

        public virtual int SetVoiceValue(int value)
        {
            var iresult = -26;
            return iresult;
        }

        /// <summary>
        ///     获取设置信息
        /// </summary>
        /// <param name="info"> </param>
        public virtual int GetChargeStandard(out List<ParkTempChargingStandard> info)
        {
            // Base getter returns -26 with a new empty list.
            info = new List<ParkTempChargingStandard>();
            return -26;
        }

        /// <summary>
        ///     判断刷卡记录容量
        /// </summary>
        public virtual int GetRecordCount(bool ChargeTb,out int count)
        {
            // Base count returns -26 with count 0.
            count = 0;
            return -26;
        }

        /// <summary>
        ///     获取抬杆记录总容量
        /// </summary>
        public virtual int GetRecordCharge(bool TbType, int bNewData
            , int GetCount,out List<DeviceRecordCharge> meter)
        {
            // Overload without a start time, called by ZKControlCard; the base returns -26 and an
            // empty list.
            meter = new List<DeviceRecordCharge>();
            return -26;
        }

        /// <summary>
        ///     获取抬杆记录总容量
        /// </summary>
        public virtual int GetRecordCharge(bool TbType, int bNewData
            , int GetCount, DateTime starttime,out List<DeviceRecordCharge> meter)
        {
            // Overload with a start time, called by Execute; the base returns -26 and an empty
            // list.
            meter = new List<DeviceRecordCharge>();
            return -26;
        }

        /// <summary>
        ///     十六进制字符串转byte[]
        /// </summary>
        /// <param name="hexString"></param>
        /// <returns></returns>
        private byte[] StrToToHexByte(string hexString)
        {
            // Parses a hex digit string into bytes and reverses their order. Spaces are removed
            // first, an odd-length string gets a trailing space so the last pair holds one digit,
            // and Trim drops that space before parsing. Example: "1A2" becomes "1A2 ", parses to
            // 0x1A, 0x02 and returns 0x02, 0x1A. A non-hex character throws FormatException.
            hexString = hexString.Replace(" ", "");
            if ((hexString.Length % 2) != 0)
                hexString += " ";
            var returnBytes = new byte[hexString.Length / 2];
            for (var i = 0; i < returnBytes.Length; i++)
                returnBytes[i] =
                  Convert.ToByte(hexString.Substring(i * 2, 2).Trim(), 16);
            // Reversal puts the last digit pair first, which GetTimeBCDCode relies on when it
            // takes element 0.
            var resBytes = new byte[returnBytes.Length];
            for (var i = 0; i < returnBytes.Length; i++)
                resBytes[i] = returnBytes[returnBytes.Length - 1 - i];
            return resBytes;
        }

        /// <summary>
        ///     反转byte[]
        /// </summary>
        /// <param name="returnBytes"></param>
        /// <returns></returns>
        private byte[] ReserveByte(byte[] returnBytes)
        {
            // Returns a new array with the elements in reverse order; the input array is left as
            // it was.
            var resBytes = new byte[returnBytes.Length];
            for (var i = 0; i < returnBytes.Length; i++)
                resBytes[i] = returnBytes[returnBytes.Length - 1 - i];
            return resBytes;
        }

        /// <summary>
        /// Two-row layout like GetShowByteOnTwo with colour bytes fixed at 0x01 for row 1 and 0x00
        /// for row 2. Example: two empty rows give 8 bytes, with length fields of 1 and the second
        /// record's tag at index 4.
        /// </summary>
        private byte[] GetShowByte(string txt1, string txt2)
        {
            var nData = 0x01;
            byte[] txtByte = null;

            var temp = Encoding.Default.GetBytes(txt1);
            var temp1 = Encoding.Default.GetBytes(txt2);
            txtByte = new byte[temp.Length + temp1.Length + 8];
            txtByte[0] = 0x23;
            txtByte[1] = Toolfun.intToBytes2(temp.Length + 1)[1];
            txtByte[2] = Toolfun.intToBytes2(temp.Length + 1)[0];
            txtByte[3] = (byte)nData;
            temp.CopyTo(txtByte, 4);
            txtByte[temp.Length + 4] = 0x24;

            txtByte[temp.Length + 5] = Toolfun.intToBytes2(temp1.Length + 1)[1];
            txtByte[temp.Length + 6] = Toolfun.intToBytes2(temp1.Length + 1)[0];
            txtByte[temp.Length + 7] = 0x00;
            temp1.CopyTo(txtByte, temp.Length + 8);

            return txtByte;
        }

        /// <summary>
        /// Packs a date and a time into seven bytes: seconds, minutes, hours, a zero, then the
        /// three date parts from last to first. Each part is read as hex digits, so decimal digits
        /// map straight to BCD: "45" becomes 0x45 and "5" becomes 0x05. Both strings need at least
        /// three parts after splitting on '-' and ':', or indexing throws.
        /// </summary>
        private byte[] GetTimeBCDCode(string strTimeDate, string strTimeMinutes)
        {
            var sDate = strTimeDate.Split('-');
            var seTime = strTimeMinutes.Split(':');
            var resBytes = new byte[7];
            resBytes[0] = StrToToHexByte(seTime[2])[0];
            resBytes[1] = StrToToHexByte(seTime[1])[0];
            resBytes[2] = StrToToHexByte(seTime[0])[0];
            resBytes[3] = 0;
            resBytes[4] = StrToToHexByte(sDate[2])[0];
            resBytes[5] = StrToToHexByte(sDate[1])[0];
            // For a four-digit first date part, StrToToHexByte's reversal puts its last two digits
            // first, so only those survive: digits WXYZ give 0xYZ.
            resBytes[6] = StrToToHexByte(sDate[0])[0];
            return resBytes;
        }
    }
}
