/*
 * Drives a parking-lane display and voice unit. It turns command requests into byte frames and
 * turns received status bytes into gate and device status reports. Execute unpacks a CRequest
 * whose Params is an object array, where element 0 may be a park_device. It picks a branch by
 * command type under one lock, builds a frame and hands it to the virtual SendData, whose base
 * returns -1. Execute reroutes screen types 3 and 4 to RTControlCard, which builds frames in a
 * second layout. Call Init, and SetCallBack for status reports, before Execute; most device
 * operations are virtual stubs that subclasses override.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.Windows.Forms;
using ElsaFen.Common.Model;
using ElsaFen.Common.Model.Enum;
using Framework.Utility;
using ElsaFen.Common.Entities;
using System.Drawing;

using static ElsaFen.MC.BLL.DeviceManage.AlprSDK;
using Framework.Global.Utilities;
using ElsaFen.MC.BLL.DeviceRecord;
using System.Drawing.Imaging;
using ElsaFen.MC.BLL.SystemSetting;
using ElsaFen.MC.BLL.HR;

namespace ElsaFen.MC.BLL.DeviceManage
{
    /// <summary>
    /// Base class for one device connection. It holds the per-instance lock, the screen-write
    /// throttle state and the callbacks, and it provides the framing helpers that subclasses reach
    /// through Execute and the virtual SendData.
    /// </summary>
    [Serializable()]
    class RecogniseBase
    {
        /// <summary>
        /// Init sets this from the device's ip_address. It appears in log lines when a request
        /// carries no park_device, and it is the first argument of the status callback.
        /// </summary>
        protected string m_MachineIP = "";
        /// <summary>
        /// Holds the park_device given to Init. It starts as an empty instance, so it is not null
        /// before Init runs.
        /// </summary>
        protected park_device m_deviceInfo = new park_device();

        /// <summary>
        /// Execute and RTControlCard both lock this object, so one instance builds and sends one
        /// command at a time. Execute can call RTControlCard while it already holds the lock. That
        /// works because a C# lock can be taken again by the thread that already owns it.
        /// </summary>
        private Object obj = new Object();

        protected Action<RecogniseResultInfo> m_RecogniseCallback;

        protected Action<int, Object> m_AVCallback;

        /// <summary>
        /// CallBackStatus invokes this with the machine IP, m_avopsion and the decoded status. It
        /// stays null until SetCallBack runs, and CallBackStatus checks for null before calling it.
        /// </summary>
        protected Action<string, int, DeviceStatusInfo> m_StatusCallback;

        /// <summary>
        /// Init stores this value, and CallBackStatus passes it back unchanged as the second
        /// argument of the status callback.
        /// </summary>
        protected int m_avopsion = 0;

        /// <summary>
        /// Throttle flag shared by every LedWrite path. A write sent with Needcount false sets it
        /// to true, and a write sent with Needcount true clears it. While it is true, a Needcount
        /// write that arrives within 10 seconds of LastShow is dropped.
        /// </summary>
        protected bool CurrentScreenIsbusy = false;
        /// <summary>
        /// Time of the last LedWrite that was actually sent. Both sides of the 10-second comparison
        /// pass through ReportDateTimeFormat.convertToWDSDateTime, so they use the same conversion.
        /// </summary>
        protected DateTime LastShow = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);

        /// <summary>
        /// Stores the option value, the device IP and the device record, then returns whatever
        /// Connect reports. The base Connect always returns true, so the result only carries
        /// meaning once a subclass overrides Connect. Call Init before Execute so that log lines
        /// and status callbacks carry the right IP.
        /// </summary>
        public bool Init(park_device deviceInfo, int avopsion)
        {
            m_avopsion = avopsion;
            m_MachineIP = deviceInfo.ip_address;
            m_deviceInfo = deviceInfo;

            return Connect();
        }
        /// <summary>
        /// Replaces all three callbacks at once. Passing null for the status callback stops
        /// CallBackStatus from reporting, because it checks for null before calling.
        /// </summary>
        public void SetCallBack(Action<RecogniseResultInfo> recogniseCallback, Action<int, Object> AVCallback, Action<string, int, DeviceStatusInfo> StatusCallback)
        {
            m_RecogniseCallback = recogniseCallback;
            m_AVCallback = AVCallback;
            m_StatusCallback = StatusCallback;
        }
        /// <summary>
        /// The base Connect, ReConnect and SetAlprCfg report success without doing any device work.
        /// A subclass supplies the real connection and configuration steps.
        /// </summary>
        public virtual bool Connect()
        {
            return true;
        }
        public virtual bool ReConnect(int type)
        {
            return true;
        }
        public virtual bool SetAlprCfg(int type)
        {
            return true;
        }
        /// <summary>
        /// Dispatches one request and always returns a CResponse instead of throwing. Params must
        /// be an object array with at least one element; later elements are command arguments.
        /// Result holds the branch's byte result, or nResult for AddCard. It is 2 when a branch
        /// sends nothing and -4 when an exception is caught, such as a missing element or a wrong
        /// unboxing cast. In the default unchecked context, helpers that return -1 become 255 when
        /// cast to byte.
        /// </summary>
        public virtual CResponse Execute(CRequest CRequest, string imageTimeSatap = "")
        {
            CResponse CResponse = new CResponse();

            // Default result for every branch that ends without calling a device method, such as a
            // suppressed LedWrite, an unmatched sound code or a command type with no case.
            byte bResult = 2;
            // Only AddCard writes this int. Keeping it apart from bResult lets AddCard report
            // values outside the byte range.
            int nResult = 0;
            try
            {
                // Element 0 is used only if it is a park_device. Any other object, or null, leaves
                // parkInfo null, so devType stays 0 and the screen type falls back to
                // EnvironmentInfo.ScreenType. If Params is not an object array or is empty, this
                // line throws and the response gets -4.
                park_device parkInfo = ((object[])CRequest.Params)[0] is park_device ? (park_device)((object[])CRequest.Params)[0] : null;
                int devType = 0;
                if (parkInfo != null)
                    devType = parkInfo.DisplayScreenType;

                byte[] sendData = null;
                // Everything from address selection to logging runs under obj. Concurrent callers
                // on one instance therefore cannot interleave frames or race on
                // CurrentScreenIsbusy and LastShow.
                lock (obj)
                {
                    // The device address used for framing is the screen type itself. It comes from
                    // the request's park_device or, when there is none, from
                    // EnvironmentInfo.ScreenType. ExcuteCommandData later maps this address to one
                    // of two frame layouts.
                    enumDeviceAddress deviceAddress = (enumDeviceAddress)(parkInfo == null ? (int)EnvironmentInfo.ScreenType : parkInfo.DisplayScreenType);

                    switch (CRequest.CommandType)
                    {
                        case enumCommandType.SetButarate:
                            // Unboxing casts like this one need the argument boxed as exactly int.
                            // A boxed long or short throws InvalidCastException, and the catch
                            // below turns that into result -4.
                            int nrate = (int)((object[])CRequest.Params)[1];
                            bResult = (byte)SetButarate(nrate);
                            break;
                        case enumCommandType.Talk:
                            // For screen types 3 and 4, Talk reports 0 without sending anything.
                            // Other screen types send an empty payload with device type 2.
                            if (devType > 2 && devType < 5)
                            {
                                bResult = 0;
                                break;
                            }
                            // A zero-length payload still yields a complete frame:
                            // ExcuteCommandDataOut gives 9 bytes with a length field of 2, and
                            // ExcuteCommandDataOwn gives 9 bytes with a length field of 0.
                            byte[] voicebyte = new byte[0];
                            bResult = (byte)ExcuteCommandData((int)deviceAddress, 1, 2, voicebyte, imageTimeSatap, (int)enumCommandType.Talk);
                            break;
                        case enumCommandType.ClearCard:
                            bResult = (byte)ClearCard((int)((object[])CRequest.Params)[1]);
                            break;
                        case enumCommandType.ResetDevice:
                            int nResetType = (int)((object[])CRequest.Params)[1];
                            bResult = (byte)SetDeviceInit(nResetType);
                            break;
                        case enumCommandType.SetDeviceTime:
                            DateTime dt = (DateTime)((object[])CRequest.Params)[1];
                            bResult = (byte)SetDeviceTime(dt);
                            break;
                        case enumCommandType.AddCard:
                            // AddCard's int result goes to nResult and becomes Result directly.
                            // The log line further down prints bResult, which stays at its default
                            // for this command.
                            List<AddCardModel> cardList = (List<AddCardModel>)((object[])CRequest.Params)[1];
                            nResult = this.AddCard(cardList);
                            break;
                        case enumCommandType.GetCard:
                            List<AddCardModel> ltainfo = new List<AddCardModel>();
                            // The list is returned as the only element of the response Params.
                            // Params[1] must be a boxed int and is passed on as the card type.
                            bResult = (byte)GetCard(out ltainfo, (int)((object[])CRequest.Params)[1]);
                            CResponse.Params = new object[] { ltainfo };
                            break;
                        case enumCommandType.SetDeviceAttr:
                            DeviceAttributesInfo infodr = (DeviceAttributesInfo)((object[])CRequest.Params)[1];
                            bResult = (byte)SetDeviceAttr(infodr);
                            break;
                        case enumCommandType.SetChargeStandard:
                            ParkTempChargingStandard pInfo = (ParkTempChargingStandard)((object[])CRequest.Params)[1];
                            bResult = (byte)SetChargeStandard(pInfo);
                            break;
                        case enumCommandType.GetChargeStandard:
                            List<ParkTempChargingStandard> ts = new List<ParkTempChargingStandard>();
                            bResult = (byte)GetChargeStandard(out ts);
                            CResponse.Params = new object[] { ts };
                            break;
                        case enumCommandType.GetDeviceAttr:
                            DeviceAttributesInfo att = new DeviceAttributesInfo();
                            bResult = (byte)GetDeviceAttr(out att);
                            CResponse.Params = new object[] { att };
                            break;
                        case enumCommandType.GetChargeRecord:
                            // Params[1] is a bool, and [2] and [3] are ints, in that order. The
                            // records come back as the single response element.
                            bool TBType = (bool)((object[])CRequest.Params)[1];
                            int bNewData = (int)((object[])CRequest.Params)[2];
                            int GetCount = (int)((object[])CRequest.Params)[3];
                            //是否获取所有充值记录 0:否1:是
                            List<DeviceRecordCharge> GetChargeRecord = new List<DeviceRecordCharge>();
                            // The base GetRecordCharge returns an empty list, so the response
                            // holds an empty list rather than null when no subclass overrides it.
                            bResult = (byte)GetRecordCharge(TBType, bNewData, GetCount, out GetChargeRecord);
                            CResponse.Params = new object[] { GetChargeRecord };
                            break;
                        case enumCommandType.GetChargeRecordCount:
                            bool ChargeTb = (bool)((object[])CRequest.Params)[1];
                            //获取记录条数 0:验证车辆收费记录1:验证车辆充值记录
                            int count = 0;
                            // Params[1] must be a boxed bool. The count comes back as the single
                            // response element, and it stays 0 if the override never sets it.
                            bResult = (byte)GetRecordCount(ChargeTb, out count);
                            CResponse.Params = new object[] { count };
                            break;
                        case enumCommandType.SetMotorcade:
                            int VerEX = (int)((object[])CRequest.Params)[1];
                            // The int in Params[1] is passed unchanged to SetMotorcade, and the
                            // response carries only the result.
                            bResult = (byte)SetMotorcade(VerEX);
                            break;
                        case enumCommandType.RecogByManual:
                            // Takes no arguments beyond element 0. The override decides what
                            // manual recognition does, and the base reports -1.
                            bResult = (byte)RecogByManual();
                            break;
                        case enumCommandType.GetVer:
                            string VerDevice = "";
                            string VerEx = "";
                            // Both version strings start empty and come back in the order device
                            // version, then extended version.
                            bResult = (byte)GetVer(out VerDevice, out VerEx);
                            CResponse.Params = new object[] { VerDevice, VerEx };
                            break;
                        case enumCommandType.GetAPPALPRCONFIG:
                            APP_ALPR_CONFIG aPPLPConfigGet;
                            bResult = (byte)GetAPPALPRCONFIG(out aPPLPConfigGet);

                            // The config's nLaneCount byte is read as eight flags, bit 0 first.
                            // For example, 0x05 sets only the first and third flags (auto-process
                            // recognition result and show unlicensed car) and leaves the other six
                            // false.
                            Byte viewByte = aPPLPConfigGet.nLaneCount;

                            bool m_bAutoProcessRecogResult = ((viewByte & 1) == 1);
                            bool m_bAutoProcessInlaneData = ((viewByte & 0x02) == 0x02);
                            bool m_bShowUnlicensedCar = ((viewByte & 0x04) == 0x04);
                            bool m_bEnableRecog = ((viewByte & 0x08) == 0x08);
                            bool bDetectionCar = ((viewByte & 0x10) == 0x10);
                            bool m_bEnableAntiFake = ((viewByte & 0x20) == 0x20);
                            bool m_bPosBackupCollectFlag = ((viewByte & 0x40) == 0x40);
                            bool m_bNoPlateCarInCarOut = ((viewByte & 0x80) == 0x80);

                            // The response holds eleven elements: the eight flags in bit order,
                            // then the unlicensed-car timeout, then the minimum and maximum plate
                            // widths.
                            CResponse.Params = new object[] { m_bAutoProcessRecogResult,
                                    m_bAutoProcessInlaneData,
                                    m_bShowUnlicensedCar,
                                    m_bEnableRecog,
                                    bDetectionCar,
                                    m_bEnableAntiFake,
                                    m_bPosBackupCollectFlag,
                                    m_bNoPlateCarInCarOut,
                                    aPPLPConfigGet.nUnlicensedCarTimeoutNum,
                                    aPPLPConfigGet.nMinPlateWidth,
                                    aPPLPConfigGet.nMaxPlateWidth
                            };
                            break;
                        case enumCommandType.GetPLedScreenConfig:
                            AlprSDK.LedScreenConfig ledScreenConfigget;
                            bResult = (byte)GetPLedScreenConfig(out ledScreenConfigget);
                            // Returns four values in this order: whisper-mode volume, loud-mode
                            // volume, start time, end time.
                            CResponse.Params = new object[] { ledScreenConfigget.nWhisperModeVolume,
                                    ledScreenConfigget.nLoudModeVolume,
                                    ledScreenConfigget.nStartTime,
                                    ledScreenConfigget.nEndTime
                            };
                            break;
                        case enumCommandType.SetPLedScreenConfig:
                            // Params[1] to [4] must all be boxed ints. They are passed in order to
                            // SetPLedScreenConfig, and the byte result is also echoed as the
                            // single response element.
                            bResult = (byte)SetPLedScreenConfig((int)((object[])CRequest.Params)[1],
                                                                    (int)((object[])CRequest.Params)[2],
                                                                    (int)((object[])CRequest.Params)[3],
                                                                    (int)((object[])CRequest.Params)[4]);
                            CResponse.Params = new object[] { bResult };
                            break;
                        case enumCommandType.SetAPPALPRCONFIG:
                            var vAPP_ALPR_CONFIG = new APP_ALPR_CONFIG();
                            // Params[1] to [7] must be boxed bools, [8] a boxed int, and [9] and
                            // [10] boxed shorts. An int boxed where a short is expected throws,
                            // and the response gets -4. The resulting config comes back as the
                            // single response element.
                            bResult = (byte)SetAPPALPRCONFIG((bool)((object[])CRequest.Params)[1],
                                                                (bool)((object[])CRequest.Params)[2],
                                                                (bool)((object[])CRequest.Params)[3],
                                                                (bool)((object[])CRequest.Params)[4],
                                                                (bool)((object[])CRequest.Params)[5],
                                                                (bool)((object[])CRequest.Params)[6],
                                                                (bool)((object[])CRequest.Params)[7],
                                                                (int)((object[])CRequest.Params)[8],
                                                                (short)((object[])CRequest.Params)[9],
                                                                (short)((object[])CRequest.Params)[10],
                                                                out vAPP_ALPR_CONFIG);

                            CResponse.Params = new object[] { vAPP_ALPR_CONFIG };
                            break;
                        case enumCommandType.SetP2PServerAddress:
                            // The address is cast to string rather than converted, so a null
                            // element passes through as null. The byte result is also echoed in
                            // the response.
                            bResult = (byte)SetP2PServerAddress((string)((object[])CRequest.Params)[1]);
                            CResponse.Params = new object[] { bResult };
                            break;
                        case enumCommandType.HeartBeat:
                            // HeartBeat and HeartBeatEx report 0 whatever the override does. Both
                            // are also left out of the log below, so frequent polling does not
                            // fill it.
                            HeartBeat();
                            bResult = 0;
                            break;
                        //光轩达显示屏，或者柏奇显示屏
                        case enumCommandType.Voice:
                            // Returning here leaves the lock block, which releases obj.
                            // RTControlCard takes the same lock again first, which works because
                            // the current thread already holds it.
                            if (devType > 2 && devType < 5)
                            {
                                return RTControlCard(CRequest, imageTimeSatap);
                            }

                            byte[] voiceSend = new byte[2];

                            voiceSend = new byte[1];
                            // The volume goes through Convert.ToInt32, so any convertible value is
                            // accepted, and it is then cut to one byte. In the default unchecked
                            // context, 300 becomes 44. It is sent as a one-byte payload with
                            // device type 0.
                            voiceSend[0] = (byte)Convert.ToInt32(((object[])CRequest.Params)[1]);
                            bResult = (byte)ExcuteCommandData((int)deviceAddress, 1, 0, voiceSend, imageTimeSatap, (int)enumCommandType.Voice);
                            break;
                        //光轩达显示屏，或者柏奇显示屏
                        case enumCommandType.Reboot:
                            byte[] Reboot = new byte[2];
                            // The result comes only from RebootDevice; no frame is built here, so
                            // a type 3 or 4 screen reboots through the same override.
                            bResult = (byte)RebootDevice();
                            break;
                        case enumCommandType.HeartBeatEx:
                            HeartBeat();
                            bResult = 0;
                            break;
                        case enumCommandType.VetifyIdentifyControl5:
                            // Only the OpenGate work mode does anything; other modes leave the
                            // result at 2. The image timestamp given to Execute is passed on to
                            // OpenGate.
                            enumSetWorkMode WorkMode = (enumSetWorkMode)((object[])CRequest.Params)[1];
                            if (WorkMode == enumSetWorkMode.OpenGate)
                            {
                                bResult = (byte)OpenGate(imageTimeSatap);
                            }
                            break;
                        //光轩达显示屏，或者柏奇显示屏
                        case enumCommandType.LedWrite:
                            if (devType > 2 && devType < 5)
                            {
                                return RTControlCard(CRequest, imageTimeSatap);
                            }

                            // Params[1] and [2] are the first two lines, and [3] is the Needcount
                            // flag. Params[4] and [5] are read only for four-line screens of type
                            // 2.
                            StringBuilder lLine1 = new StringBuilder((string)((object[])CRequest.Params)[1]);
                            StringBuilder lLine2 = new StringBuilder((string)((object[])CRequest.Params)[2]);

                            StringBuilder lLine3 = new StringBuilder();
                            StringBuilder lLine4 = new StringBuilder();
                            bool Needcount = (bool)((object[])CRequest.Params)[3];

                            if (devType == 2)
                            {
                                lLine3 = new StringBuilder((string)((object[])CRequest.Params)[4]);
                                lLine4 = new StringBuilder((string)((object[])CRequest.Params)[5]);

                                if (EnvironmentInfo.CenteredDisplay)
                                {
                                    InsertCountByteCenter(lLine1);
                                    InsertCountByteCenter(lLine2);
                                    InsertCountByteCenter(lLine3);
                                    InsertCountByteCenter(lLine4);
                                }

                                // How many seconds a non-counting message keeps the screen. While
                                // CurrentScreenIsbusy is set, a Needcount write within 10 seconds
                                // of LastShow is dropped.
                                int imageCountTime = 10;

                                byte[] sendData12 = GetShowByteOnTwo(lLine1.ToString(), lLine2.ToString(), new byte[] { 1, 1 });
                                byte[] sendData34 = GetShowThirdFour(lLine3.ToString(), lLine4.ToString(), new byte[] { 0, 0 });
                                // The payload is the two blocks back to back. For example, blocks
                                // of 11 and 9 bytes give a 20-byte array, with the second block
                                // starting at index 11.
                                sendData = new byte[sendData12.Length + sendData34.Length];
                                sendData12.CopyTo(sendData, 0);
                                sendData34.CopyTo(sendData, sendData12.Length);

                                // Example: a message sent at t=0 with Needcount false sets
                                // CurrentScreenIsbusy. A Needcount message at t=5 is dropped
                                // because 0+10 is later than 5, and bResult stays 2. At t=12 it is
                                // sent and clears the flag. A message with Needcount false is
                                // never dropped.
                                if (CurrentScreenIsbusy && Needcount && (LastShow.AddSeconds(imageCountTime) > ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now)))
                                {
                                }
                                else
                                {
                                    CurrentScreenIsbusy = !Needcount;
                                    LastShow = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);

                                    // This call uses ExcuteCommandData's default command type 177,
                                    // while the two-line branch below passes the LedWrite command
                                    // type.
                                    bResult = (byte)ExcuteCommandData((int)deviceAddress, 1, 1, sendData, imageTimeSatap);
                                }
                            }
                            else
                            {
                                // Two-line screens are centered inline with the same formula as
                                // InsertCountByteCenter, but empty lines are padded too. An empty
                                // line is 0 bytes, so (8-0)/2 = 4 spaces are inserted, whereas
                                // InsertCountByteCenter returns early on empty text.
                                if (EnvironmentInfo.CenteredDisplay)
                                {
                                    int lineCount = 0;
                                    if (Encoding.Default.GetBytes(lLine1.ToString()).Length < 7)
                                    {
                                        // Lengths are byte counts under Encoding.Default, so a
                                        // multibyte character counts more than once. A 3-byte line
                                        // gets (8-3)/2 = 2 leading spaces, and a line of 7 or more
                                        // bytes gets none.
                                        lineCount = (8 - Encoding.Default.GetBytes(lLine1.ToString()).Length) / 2;
                                    }
                                    lLine1.Insert(0, " ", lineCount);

                                    int count1 = 0;
                                    if (Encoding.Default.GetBytes(lLine2.ToString()).Length < 7)
                                    {
                                        count1 = (8 - Encoding.Default.GetBytes(lLine2.ToString()).Length) / 2;
                                    }
                                    lLine2.Insert(0, " ", count1);
                                }

                                // Address A receives the two lines' raw encoded bytes, joined by
                                // Toolfun.CopyByte. Every other address receives the framed block
                                // from GetShowByte, which adds markers, lengths and color bytes.
                                if (deviceAddress == enumDeviceAddress.A)
                                {
                                    byte[] sendData1 = Encoding.Default.GetBytes(lLine1.ToString());

                                    byte[] sendData2 = Encoding.Default.GetBytes(lLine2.ToString());
                                    sendData = Toolfun.CopyByte(sendData1, sendData2);
                                }
                                else
                                {
                                    sendData = GetShowByte(lLine1.ToString(), lLine2.ToString());
                                }

                                int imageCountTim = 10;
                                if (CurrentScreenIsbusy && Needcount && (LastShow.AddSeconds(imageCountTim) > ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now)))
                                {
                                }
                                else
                                {
                                    CurrentScreenIsbusy = !Needcount;
                                    LastShow = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);

                                    bResult = (byte)ExcuteCommandData((int)deviceAddress, 1, 1, sendData, imageTimeSatap, (int)enumCommandType.LedWrite);
                                }
                            }
                            break;
                        case enumCommandType.SetScreenDefault:
                            // All five arguments are unboxed before the type check. A malformed
                            // request therefore fails with -4 on any screen type. Screens other
                            // than type 2 then send nothing and keep result 2.
                            int CountryCode = (int)((object[])CRequest.Params)[1];
                            int MoveDic = (int)((object[])CRequest.Params)[2];
                            int MoveSpeed = (int)((object[])CRequest.Params)[3];
                            string defaultData = ((object[])CRequest.Params)[4].ToString();
                            int DefaultShowTime = (int)((object[])CRequest.Params)[5];

                            if (devType == 2)
                                bResult = (byte)SetScreenDefault(CountryCode, MoveDic,
                                                                        MoveSpeed, defaultData, DefaultShowTime);
                            break;
                        //光轩达显示屏，或者柏奇显示屏
                        case enumCommandType.Sound:
                            if (devType > 2 && devType < 5)
                            {
                                return RTControlCard(CRequest, imageTimeSatap);
                            }
                            string szSCL = ((object[])CRequest.Params)[2].ToString();
                            // This test is true whenever the text contains any of the five
                            // keywords. Each keyword found is replaced by one character taken from
                            // it; for example, the full 无牌车入场 becomes 入. Text with none of the
                            // keywords is left as it is.
                            if (!((string.IsNullOrEmpty(szSCL) || !szSCL.Contains("机场")) && (!szSCL.Contains("应急") && !szSCL.Contains("厂内") && !szSCL.Contains("无牌车入场"))) || szSCL.Contains("无牌车出场"))
                            {
                                szSCL = szSCL.Replace("机场", "机");
                                szSCL = szSCL.Replace("应急", "应");
                                szSCL = szSCL.Replace("厂内", "厂");
                                szSCL = szSCL.Replace("无牌车入场", "入");
                                szSCL = szSCL.Replace("无牌车出场", "出");
                            }
                            // Params[1] must be a boxed enumLEDSound, or its underlying integer
                            // type. An unmatched value leaves sendData null and the result at 2.
                            // Every case sends with device type 2 and the Sound command type.
                            switch ((enumLEDSound)((object[])CRequest.Params)[1])
                            {
                                case enumLEDSound.Sound_TempCard_In_Welcome:
                                    // Address A sends a fixed text prompt encoded with
                                    // Encoding.Default. Other addresses send the bytes that
                                    // UtilityDevice.getAscllCarNO makes from the text, followed by
                                    // one or more sound codes from Toolfun.intToBytes2Ex, joined
                                    // by Toolfun.CombineArray.
                                    if (deviceAddress == enumDeviceAddress.A)
                                        sendData = Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome);
                                    else
                                        sendData = (Toolfun.CombineArray<byte>(UtilityDevice.getAscllCarNO(szSCL), Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundWelcom))).ToArray();
                                    bResult = (byte)ExcuteCommandData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;

                                // Several address-A cases share the same prompt text. On those
                                // cases only the non-A payloads differ, by the sound code that
                                // follows the plate text.
                                case enumLEDSound.Sound_MonthCard_In_WelcomeHome:
                                    if (deviceAddress == enumDeviceAddress.A)
                                        sendData = Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome);
                                    else
                                        sendData = (Toolfun.CombineArray<byte>(UtilityDevice.getAscllCarNO(szSCL), Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundWelcomeHome))).ToArray();
                                    bResult = (byte)ExcuteCommandData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;

                                case enumLEDSound.Sound_TempCard_In_WelcomeHome:
                                    if (deviceAddress == enumDeviceAddress.A)
                                        sendData = Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome);
                                    else
                                        sendData = (Toolfun.CombineArray<byte>(UtilityDevice.getAscllCarNO(szSCL), Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundWelcom))).ToArray();
                                    bResult = (byte)ExcuteCommandData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case enumLEDSound.Sound_MonthCard_In_Welcome:
                                    if (deviceAddress == enumDeviceAddress.A)
                                        sendData = Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome);
                                    else
                                        sendData = (Toolfun.CombineArray<byte>(UtilityDevice.getAscllCarNO(szSCL), Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundMonthCarIn))).ToArray();
                                    bResult = (byte)ExcuteCommandData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case enumLEDSound.Sound_TempCard_In:
                                    if (deviceAddress == enumDeviceAddress.A)
                                        sendData = Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome);
                                    else
                                        sendData = (Toolfun.CombineArray<byte>(UtilityDevice.getAscllCarNO(szSCL), Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundTempCarInPark))).ToArray();
                                    bResult = (byte)ExcuteCommandData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case enumLEDSound.Temp_White_CardStartShowCard:
                                    if (deviceAddress == enumDeviceAddress.A)
                                        sendData = Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome);
                                    else
                                        sendData = (Toolfun.CombineArray<byte>(UtilityDevice.getAscllCarNO(szSCL), Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundWhiteCarIn))).ToArray();
                                    bResult = (byte)ExcuteCommandData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case enumLEDSound.Sound_Give_Welcome:
                                    if (deviceAddress == enumDeviceAddress.A)
                                        sendData = Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome);
                                    else
                                        sendData = (Toolfun.CombineArray<byte>(UtilityDevice.getAscllCarNO(szSCL), Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundWelcom))).ToArray();
                                    bResult = (byte)ExcuteCommandData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case enumLEDSound.MonthCardOut:
                                    if (deviceAddress == enumDeviceAddress.A)
                                        sendData = Encoding.Default.GetBytes(FillSoundCommand.Sound_MonthCard_Out_Byebye);
                                    else
                                        sendData = (Toolfun.CombineArray<byte>(UtilityDevice.getAscllCarNO(szSCL), Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.Sound_MonthCard_Out_Byebye))).ToArray();
                                    bResult = (byte)ExcuteCommandData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case enumLEDSound.CarNoPermitOut:
                                    if (deviceAddress == enumDeviceAddress.A)
                                        sendData = Encoding.Default.GetBytes(FillSoundCommand.SoundValid);
                                    else
                                        sendData = (Toolfun.CombineArray<byte>(UtilityDevice.getAscllCarNO(szSCL), Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundCarNOPermission))).ToArray();
                                    bResult = (byte)ExcuteCommandData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case enumLEDSound.MonthCarMasterOvertime:
                                    // Multi-part prompts join code pairs in the order they are
                                    // spoken. Here that is the plate text followed by three codes
                                    // (this car, expired, call admin), so the order of the
                                    // arguments is the order heard.
                                    if (deviceAddress == enumDeviceAddress.A)
                                        sendData = Encoding.Default.GetBytes(FillSoundCommand.CardOverDate);
                                    else
                                        sendData = (Toolfun.CombineArray<byte>(UtilityDevice.getAscllCarNO(szSCL),
                                            Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundThisCar),
                                            Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundMonthCarExpries),
                                            Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundCallAdmin))).ToArray();
                                    bResult = (byte)ExcuteCommandData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case enumLEDSound.Giving_NoPay:
                                    // On address A, both Giving cases send their own fixed prompt.
                                    // On other addresses, the this-car code comes before the
                                    // specific reason code.
                                    if (deviceAddress == enumDeviceAddress.A)
                                        sendData = Encoding.Default.GetBytes(FillSoundCommand.CardHasBeenIn);
                                    else
                                        sendData = (Toolfun.CombineArray<byte>(UtilityDevice.getAscllCarNO(szSCL),
                                            Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundThisCar),
                                            Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundCarInPark))).ToArray();
                                    bResult = (byte)ExcuteCommandData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case enumLEDSound.Giving_NoRecord:
                                    if (deviceAddress == enumDeviceAddress.A)
                                        sendData = Encoding.Default.GetBytes(FillSoundCommand.CardHasBeenOut);
                                    else
                                        sendData = (Toolfun.CombineArray<byte>(UtilityDevice.getAscllCarNO(szSCL),
                                            Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundThisCar),
                                            Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundInRecordNull))).ToArray();
                                    bResult = (byte)ExcuteCommandData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case enumLEDSound.PlesenCharge:
                                    if (deviceAddress == enumDeviceAddress.A)
                                        sendData = Encoding.Default.GetBytes(FillSoundCommand.PleaseGoToCharge);
                                    else
                                        sendData = (Toolfun.CombineArray<byte>(UtilityDevice.getAscllCarNO(szSCL),
                                            Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundPleaseGoToCharge))).ToArray();
                                    bResult = (byte)ExcuteCommandData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case enumLEDSound.ChargeSwipeCar:
                                    if (deviceAddress == enumDeviceAddress.A)
                                        sendData = Encoding.Default.GetBytes(FillSoundCommand.ReadCardAtTheRgithPlace);
                                    else
                                        sendData = (Toolfun.CombineArray<byte>(UtilityDevice.getAscllCarNO(szSCL),
                                            Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundProcessing))).ToArray();
                                    bResult = (byte)ExcuteCommandData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case enumLEDSound.ChargeOverTime:
                                    if (deviceAddress == enumDeviceAddress.A)
                                        sendData = Encoding.Default.GetBytes(FillSoundCommand.PleaseGoToCharge);
                                    else
                                        sendData = (Toolfun.CombineArray<byte>(UtilityDevice.getAscllCarNO(szSCL),
                                            Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundPleaseGoToChargeOverTime))).ToArray();
                                    bResult = (byte)ExcuteCommandData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case enumLEDSound.CarNOUnknow:
                                    if (deviceAddress == enumDeviceAddress.A)
                                        sendData = Encoding.Default.GetBytes(FillSoundCommand.PleaseCallAdmin);
                                    else
                                        sendData = (Toolfun.CombineArray<byte>(UtilityDevice.getAscllCarNO(szSCL),
                                            Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundCallAdmin))).ToArray();
                                    bResult = (byte)ExcuteCommandData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case enumLEDSound.Alarm:
                                    if (deviceAddress == enumDeviceAddress.A)
                                        sendData = Encoding.Default.GetBytes(FillSoundCommand.SoundParkFull);
                                    else
                                        sendData = (Toolfun.CombineArray<byte>(UtilityDevice.getAscllCarNO(szSCL),
                                            Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundParkFull))).ToArray();
                                    bResult = (byte)ExcuteCommandData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case enumLEDSound.Sound_Temp_In_White:
                                    if (deviceAddress == enumDeviceAddress.A)
                                        sendData = Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome);
                                    else
                                        sendData = (Toolfun.CombineArray<byte>(UtilityDevice.getAscllCarNO(szSCL),
                                            Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundWhiteCarIn))).ToArray();
                                    bResult = (byte)ExcuteCommandData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case enumLEDSound.WhiteCarOut:
                                    if (deviceAddress == enumDeviceAddress.A)
                                        sendData = Encoding.Default.GetBytes(FillSoundCommand.Sound_MonthCard_Out_Byebye);
                                    else
                                        sendData = (Toolfun.CombineArray<byte>(UtilityDevice.getAscllCarNO(szSCL),
                                            Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundWhiteCarOut))).ToArray();
                                    bResult = (byte)ExcuteCommandData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;

                                case enumLEDSound.CallAdmin:
                                    if (deviceAddress == enumDeviceAddress.A)
                                        sendData = Encoding.Default.GetBytes(FillSoundCommand.PleaseCallAdmin);
                                    else
                                        sendData = (Toolfun.CombineArray<byte>(UtilityDevice.getAscllCarNO(szSCL),
                                            Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundCallAdmin))).ToArray();
                                    bResult = (byte)ExcuteCommandData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case enumLEDSound.Sound_Om:
                                    // Sound_Om is the one non-A sound in this switch without plate
                                    // text. It sends just the processing and please-wait codes; on
                                    // address A, the two prompt strings are joined before
                                    // encoding.
                                    if (deviceAddress == enumDeviceAddress.A)
                                        sendData = Encoding.Default.GetBytes(FillSoundCommand.SystemProssing + FillSoundCommand.PleaseWaiting);
                                    else
                                        sendData = (Toolfun.CombineArray<byte>(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundProcessing),
                                            Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundPleaseWait))).ToArray();
                                    bResult = (byte)ExcuteCommandData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;

                                case enumLEDSound.Giving_NoPayWhite:
                                    if (deviceAddress == enumDeviceAddress.A)
                                        sendData = Encoding.Default.GetBytes(FillSoundCommand.CardHasBeenIn);
                                    else
                                        sendData = (Toolfun.CombineArray<byte>(UtilityDevice.getAscllCarNO(szSCL),
                                            Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundWhiteCarOut))).ToArray();
                                    bResult = (byte)ExcuteCommandData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;

                                case enumLEDSound.Sound_Agin_Welcome:
                                    if (deviceAddress == enumDeviceAddress.A)
                                        sendData = Encoding.Default.GetBytes(FillSoundCommand.CardHasBeenIn);
                                    else
                                        sendData = (Toolfun.CombineArray<byte>(UtilityDevice.getAscllCarNO(szSCL),
                                            Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundWelcomAgain))).ToArray();
                                    bResult = (byte)ExcuteCommandData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case enumLEDSound.MonthCardOut_Welcome:
                                    if (deviceAddress == enumDeviceAddress.A)
                                        sendData = Encoding.Default.GetBytes(FillSoundCommand.CardHasBeenIn);
                                    else
                                        sendData = (Toolfun.CombineArray<byte>(UtilityDevice.getAscllCarNO(szSCL),
                                            Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundMonthCardCarOut))).ToArray();
                                    bResult = (byte)ExcuteCommandData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case enumLEDSound.MonthCardOut_Expires:
                                    if (deviceAddress == enumDeviceAddress.A)
                                        sendData = Encoding.Default.GetBytes(FillSoundCommand.CardHasBeenIn);
                                    else
                                        sendData = (Toolfun.CombineArray<byte>(UtilityDevice.getAscllCarNO(szSCL),
                                            Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundTempCarOut))).ToArray();
                                    bResult = (byte)ExcuteCommandData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case enumLEDSound.Sound_ProvincenoEnu:
                                    if (deviceAddress == enumDeviceAddress.A)
                                        sendData = Encoding.Default.GetBytes(FillSoundCommand.CardHasBeenIn);
                                    else
                                        sendData = (Toolfun.CombineArray<byte>(UtilityDevice.getAscllCarNO(szSCL),
                                            Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundProvincenoEnu))).ToArray();
                                    bResult = (byte)ExcuteCommandData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                            }
                            break;
                        //光轩达显示屏，或者柏奇显示屏
                        case enumCommandType.MoneyExpires:
                            if (devType > 2 && devType < 5)
                            {
                                return RTControlCard(CRequest, imageTimeSatap);
                            }
                            // Params[1] selects the message and [2] carries an amount or a day
                            // count. Params[3] is the plate text, and for selector 1 on non-A
                            // addresses, [4] is an optional stay time.
                            string szJD = ((object[])CRequest.Params)[3].ToString();
                            //当传的信息是机场进入,无牌车入场,应急车入场,厂内入场的时候修改代码 20130315
                            if (!((string.IsNullOrEmpty(szJD) || !szJD.Contains("机场")) && (!szJD.Contains("应急") && !szJD.Contains("厂内") && !szJD.Contains("无牌车入场"))) || szJD.Contains("无牌车出场"))
                            {
                                szJD = szJD.Replace("机场", "机");
                                szJD = szJD.Replace("应急", "应");
                                szJD = szJD.Replace("厂内", "厂");
                                szJD = szJD.Replace("无牌车入场", "入");
                                szJD = szJD.Replace("无牌车出场", "出");
                            }

                            // Selector 1 announces a charge. Selectors 2, 3, 27, 28, 29, 30, 32
                            // and 34 announce days remaining. Selectors 4 and 38 to 42 use the
                            // province code with an amount, and 37 plays the province code alone.
                            // Selectors 31, 33, 35 and 36, and any unlisted value, send nothing
                            // and keep result 2.
                            switch ((int)((object[])CRequest.Params)[1])
                            {
                                case 1:
                                    // On address A, the amount is read through its string form, so
                                    // any convertible value works. It is appended as text after
                                    // the charge prompt.
                                    if (deviceAddress == enumDeviceAddress.A)
                                        sendData = Encoding.Default.GetBytes(FillSoundCommand.PleaseCharge +
                                                                UtilityDevice.getAscllMoney(Convert.ToDouble(((object[])CRequest.Params)[2].ToString())));
                                    else
                                    {
                                        // On other addresses, a non-empty Params[4] appends the
                                        // park-time code and the stay-time bytes after the amount.
                                        // An empty string sends only the plate text, the charge
                                        // code and the amount.
                                        if (((object[])CRequest.Params)[4].ToString().Length > 0)
                                        {
                                            sendData = (Toolfun.CombineArray<byte>(UtilityDevice.getAscllCarNO(szJD),
                                                Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundPleaseCharge),
                                                UtilityDevice.getAscllMoneyDouble(Convert.ToDouble(((object[])CRequest.Params)[2].ToString())),
                                                Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundParkTime),
                                                UtilityDevice.getAscllStayTime(((object[])CRequest.Params)[4].ToString()))).ToArray();
                                        }
                                        else
                                        {
                                            sendData = (Toolfun.CombineArray<byte>(UtilityDevice.getAscllCarNO(szJD),
                                                Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundPleaseCharge),
                                                UtilityDevice.getAscllMoneyDouble(Convert.ToDouble(((object[])CRequest.Params)[2].ToString())))).ToArray();
                                        }
                                    }
                                    bResult = (byte)ExcuteCommandData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case 2:
                                    // For every selector except 1, address A uses a direct (int)
                                    // unbox of Params[2]. On A, a value boxed as anything but int
                                    // therefore throws and gives -4. Other addresses convert it
                                    // through its string form instead.
                                    if (deviceAddress == enumDeviceAddress.A)
                                        sendData = Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome +
                                                                FillSoundCommand.StrExpires +
                                                                UtilityDevice.getAscllDays(((int)((object[])CRequest.Params)[2])) +
                                                                FillSoundCommand.Tian);
                                    else
                                        sendData = (Toolfun.CombineArray<byte>(UtilityDevice.getAscllCarNO(szJD),
                                            Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundWelcom),
                                            Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundExpires),
                                            UtilityDevice.getAscllDaysDouble(Convert.ToInt32(((object[])CRequest.Params)[2].ToString())),
                                            Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundTian))).ToArray();
                                    bResult = (byte)ExcuteCommandData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case 3:
                                    if (deviceAddress == enumDeviceAddress.A)
                                        sendData = Encoding.Default.GetBytes(FillSoundCommand.Sound_MonthCard_Out_Byebye +
                                                                FillSoundCommand.StrExpires +
                                                                UtilityDevice.getAscllDays(((int)((object[])CRequest.Params)[2])) +
                                                                FillSoundCommand.Tian);
                                    else
                                        sendData = (Toolfun.CombineArray<byte>(UtilityDevice.getAscllCarNO(szJD),
                                            Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.Sound_MonthCard_Out_Byebye),
                                            Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundExpires),
                                            UtilityDevice.getAscllDaysDouble(Convert.ToInt32(((object[])CRequest.Params)[2].ToString())),
                                            Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundTian))).ToArray();
                                    bResult = (byte)ExcuteCommandData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case 4:
                                    // On address A, selectors 4 and 38 to 42 still speak the
                                    // expiry prompt with Params[2] as a day count. Other addresses
                                    // treat Params[2] as an amount placed after the province code.
                                    if (deviceAddress == enumDeviceAddress.A)
                                        sendData = Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome +
                                                                FillSoundCommand.StrExpires +
                                                                UtilityDevice.getAscllDays(((int)((object[])CRequest.Params)[2])) +
                                                                FillSoundCommand.Tian);
                                    else
                                        sendData = (Toolfun.CombineArray<byte>(UtilityDevice.getAscllCarNO(szJD),
                                            Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundWelcom),
                                            Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundProvince),
                                            UtilityDevice.getAscllMoneyDouble(Convert.ToDouble(((object[])CRequest.Params)[2].ToString())))).ToArray();
                                    bResult = (byte)ExcuteCommandData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case 27:
                                    if (deviceAddress == enumDeviceAddress.A)
                                        sendData = Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome +
                                                                FillSoundCommand.StrExpires +
                                                                UtilityDevice.getAscllDays(((int)((object[])CRequest.Params)[2])) +
                                                                FillSoundCommand.Tian);
                                    else
                                        sendData = (Toolfun.CombineArray<byte>(UtilityDevice.getAscllCarNO(szJD),
                                            Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundWelcomeHome),
                                            Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundExpires),
                                            UtilityDevice.getAscllDaysDouble(Convert.ToInt32(((object[])CRequest.Params)[2].ToString())),
                                            Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundTian))).ToArray();
                                    bResult = (byte)ExcuteCommandData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case 38:
                                    if (deviceAddress == enumDeviceAddress.A)
                                        sendData = Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome +
                                                                FillSoundCommand.StrExpires +
                                                                UtilityDevice.getAscllDays(((int)((object[])CRequest.Params)[2])) +
                                                                FillSoundCommand.Tian);
                                    else
                                        sendData = (Toolfun.CombineArray<byte>(UtilityDevice.getAscllCarNO(szJD),
                                            Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundWelcomeHome),
                                            Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundProvince),
                                            UtilityDevice.getAscllMoneyDouble(Convert.ToDouble(((object[])CRequest.Params)[2].ToString())))).ToArray();
                                    bResult = (byte)ExcuteCommandData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case 39:
                                    if (deviceAddress == enumDeviceAddress.A)
                                        sendData = Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome +
                                                                FillSoundCommand.StrExpires +
                                                                UtilityDevice.getAscllDays(((int)((object[])CRequest.Params)[2])) +
                                                                FillSoundCommand.Tian);
                                    else
                                        sendData = (Toolfun.CombineArray<byte>(UtilityDevice.getAscllCarNO(szJD),
                                            Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundProvince),
                                            UtilityDevice.getAscllMoneyDouble(Convert.ToDouble(((object[])CRequest.Params)[2].ToString())))).ToArray();
                                    bResult = (byte)ExcuteCommandData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case 28:
                                    if (deviceAddress == enumDeviceAddress.A)
                                        sendData = Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome +
                                                                FillSoundCommand.StrExpires +
                                                                UtilityDevice.getAscllDays(((int)((object[])CRequest.Params)[2])) +
                                                                FillSoundCommand.Tian);
                                    else
                                        sendData = (Toolfun.CombineArray<byte>(UtilityDevice.getAscllCarNO(szJD),
                                            Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundExpires),
                                            UtilityDevice.getAscllDaysDouble(Convert.ToInt32(((object[])CRequest.Params)[2].ToString())),
                                            Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundTian))).ToArray();
                                    bResult = (byte)ExcuteCommandData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case 29:
                                    if (deviceAddress == enumDeviceAddress.A)
                                        sendData = Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome +
                                                                FillSoundCommand.StrExpires +
                                                                UtilityDevice.getAscllDays(((int)((object[])CRequest.Params)[2])) +
                                                                FillSoundCommand.Tian);
                                    else
                                        sendData = (Toolfun.CombineArray<byte>(UtilityDevice.getAscllCarNO(szJD),
                                            Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundExpires),
                                            UtilityDevice.getAscllDaysDouble(Convert.ToInt32(((object[])CRequest.Params)[2].ToString())),
                                            Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundTian))).ToArray();
                                    bResult = (byte)ExcuteCommandData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case 30:
                                    if (deviceAddress == enumDeviceAddress.A)
                                        sendData = Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome +
                                                                FillSoundCommand.StrExpires +
                                                                UtilityDevice.getAscllDays(((int)((object[])CRequest.Params)[2])) +
                                                                FillSoundCommand.Tian);
                                    else
                                        sendData = (Toolfun.CombineArray<byte>(UtilityDevice.getAscllCarNO(szJD),
                                            Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundMonthCarIn),
                                            Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundExpires),
                                            UtilityDevice.getAscllDaysDouble(Convert.ToInt32(((object[])CRequest.Params)[2].ToString())),
                                            Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundTian))).ToArray();
                                    bResult = (byte)ExcuteCommandData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case 32:
                                    if (deviceAddress == enumDeviceAddress.A)
                                        sendData = Encoding.Default.GetBytes(FillSoundCommand.Sound_MonthCard_Out_Byebye +
                                                                FillSoundCommand.StrExpires +
                                                                UtilityDevice.getAscllDays(((int)((object[])CRequest.Params)[2])) +
                                                                FillSoundCommand.Tian);
                                    else
                                        sendData = (Toolfun.CombineArray<byte>(UtilityDevice.getAscllCarNO(szJD),
                                            Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundWelcomAgain),
                                            Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundExpires),
                                            UtilityDevice.getAscllDaysDouble(Convert.ToInt32(((object[])CRequest.Params)[2].ToString())),
                                            Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundTian))).ToArray();

                                    bResult = (byte)ExcuteCommandData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case 34:
                                    if (deviceAddress == enumDeviceAddress.A)
                                        sendData = Encoding.Default.GetBytes(FillSoundCommand.Sound_MonthCard_Out_Byebye +
                                                                FillSoundCommand.StrExpires +
                                                                UtilityDevice.getAscllDays(((int)((object[])CRequest.Params)[2])) +
                                                                FillSoundCommand.Tian);
                                    else
                                        sendData = (Toolfun.CombineArray<byte>(UtilityDevice.getAscllCarNO(szJD),
                                            Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundMonthCardCarOut),
                                            Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundExpires),
                                            UtilityDevice.getAscllDaysDouble(Convert.ToInt32(((object[])CRequest.Params)[2].ToString())),
                                            Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundTian))).ToArray();
                                    bResult = (byte)ExcuteCommandData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case 40:
                                    if (deviceAddress == enumDeviceAddress.A)
                                        sendData = Encoding.Default.GetBytes(FillSoundCommand.Sound_MonthCard_Out_Byebye +
                                                                FillSoundCommand.StrExpires +
                                                                UtilityDevice.getAscllDays(((int)((object[])CRequest.Params)[2])) +
                                                                FillSoundCommand.Tian);
                                    else
                                        sendData = (Toolfun.CombineArray<byte>(UtilityDevice.getAscllCarNO(szJD),
                                            Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.Sound_MonthCard_Out_Byebye),
                                            Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundProvince),
                                            UtilityDevice.getAscllMoneyDouble(Convert.ToDouble(((object[])CRequest.Params)[2].ToString())))).ToArray();
                                    bResult = (byte)ExcuteCommandData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case 41:
                                    if (deviceAddress == enumDeviceAddress.A)
                                        sendData = Encoding.Default.GetBytes(FillSoundCommand.Sound_MonthCard_Out_Byebye +
                                                                FillSoundCommand.StrExpires +
                                                                UtilityDevice.getAscllDays(((int)((object[])CRequest.Params)[2])) +
                                                                FillSoundCommand.Tian);
                                    else
                                        sendData = (Toolfun.CombineArray<byte>(UtilityDevice.getAscllCarNO(szJD),
                                            Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundWelcomAgain),
                                            Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundProvince),
                                            UtilityDevice.getAscllMoneyDouble(Convert.ToDouble(((object[])CRequest.Params)[2].ToString())))).ToArray();
                                    bResult = (byte)ExcuteCommandData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case 42:
                                    if (deviceAddress == enumDeviceAddress.A)
                                        sendData = Encoding.Default.GetBytes(FillSoundCommand.Sound_MonthCard_Out_Byebye +
                                                                FillSoundCommand.StrExpires +
                                                                UtilityDevice.getAscllDays(((int)((object[])CRequest.Params)[2])) +
                                                                FillSoundCommand.Tian);
                                    else
                                        sendData = (Toolfun.CombineArray<byte>(UtilityDevice.getAscllCarNO(szJD),
                                            Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundTempCarOut),
                                            Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundProvince),
                                            UtilityDevice.getAscllMoneyDouble(Convert.ToDouble(((object[])CRequest.Params)[2].ToString())))).ToArray();
                                    bResult = (byte)ExcuteCommandData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case 31:
                                    break;
                                case 33:
                                    break;
                                case 35:
                                    break;
                                case 36:
                                    break;
                                case 37:
                                    // On address A, selector 37 sends the welcome prompt followed
                                    // by the day word and does not read Params[2]. Other addresses
                                    // send the plate text and the province code.
                                    if (deviceAddress == enumDeviceAddress.A)
                                        sendData = Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome +
                                                                FillSoundCommand.Tian);
                                    else
                                    {
                                        sendData = (Toolfun.CombineArray<byte>(UtilityDevice.getAscllCarNO(szJD),
                                            Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundProvincenoEnu))).ToArray();
                                    }
                                    bResult = (byte)ExcuteCommandData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                            }

                            break;
                    }

                    // AddCard reports its int result, and every other command reports the byte
                    // result. In the default unchecked context, helpers that return -1 therefore
                    // show up here as 255.
                    if (CRequest.CommandType == enumCommandType.AddCard)
                        CResponse.Result = (enumResultType)nResult;
                    else
                        CResponse.Result = (enumResultType)bResult;

                    // Frequent commands (both heartbeats and screen writes) are not logged. The IP
                    // comes from the request's park_device when there is one, otherwise from Init.
                    if (CRequest.CommandType != enumCommandType.HeartBeat && CRequest.CommandType != enumCommandType.LedWrite && CRequest.CommandType != enumCommandType.HeartBeatEx)
                    {
                        WriteException.PrintLog(string.Format("CommandType:{0} result:{1} ip:{2}", CRequest.CommandType.ToString(), bResult, parkInfo == null ? m_MachineIP : parkInfo.ip_address));
                    }

                }
            }
            catch (Exception ex)
            {
                // -4 marks any exception in argument unpacking, framing or sending. The message is
                // returned to the caller, and the exception is also written out.
                CResponse.Result = (enumResultType)(-4);
                CResponse.ExeceptMessage = ex.Message;
                WriteException.Write(ex);
            }

            return CResponse;
        }


        /// <summary>
        /// Handles screen types 3 and 4; Execute calls it for Voice, LedWrite, Sound and
        /// MoneyExpires. It uses the same argument layout as Execute, but its helpers build
        /// complete frames. Those frames go to SendData without ExcuteCommandData's address
        /// mapping. Results, logging and exception handling follow Execute, including result 2 when
        /// nothing is sent.
        /// </summary>
        private CResponse RTControlCard(CRequest CRequest, string imageTimeSatap = "")
        {
            CResponse CResponse = new CResponse();

            byte bResult = 2;
            int nResult = 0;
            try
            {
                park_device parkInfo = ((object[])CRequest.Params)[0] is park_device ? (park_device)((object[])CRequest.Params)[0] : null;
                int devType = 0;
                if (parkInfo != null)
                    devType = parkInfo.DisplayScreenType;

                byte[] sendData = null;
                // Taken again even though Execute already holds obj when it calls here; the same
                // thread can re-enter the lock.
                lock (obj)
                {
                    enumDeviceAddress deviceAddress = (enumDeviceAddress)(parkInfo == null ? (int)EnvironmentInfo.ScreenType : parkInfo.DisplayScreenType);

                    switch (CRequest.CommandType)
                    {
                        case enumCommandType.Talk:
                            byte[] voicebyte1 = new byte[0];
                            bResult = (byte)ExcuteCommandData((int)deviceAddress, 1, 2, voicebyte1, imageTimeSatap, (int)enumCommandType.Talk);
                            break;
                        case enumCommandType.Voice:
                            // The requested volume is divided by 3 with integer division, so 30
                            // becomes 10, 100 becomes 33 and 2 becomes 0. IntToByteVoice then
                            // needs the result in the range 0 to 255, or Convert.ToByte throws and
                            // the response gets -4.
                            int iVolume = Convert.ToInt32(((object[])CRequest.Params)[1]);
                            iVolume = iVolume / 3;
                            sendData = IntToByteVoice(iVolume);

                            bResult = (byte)ExcuteCommandData(sendData);
                            break;
                        case enumCommandType.Reboot:
                            byte[] Reboot = new byte[2];
                            bResult = (byte)RebootDevice();
                            break;
                        case enumCommandType.HeartBeatEx:
                            HeartBeat();
                            bResult = 0;
                            break;
                        case enumCommandType.VetifyIdentifyControl5:
                            enumSetWorkMode WorkMode = (enumSetWorkMode)((object[])CRequest.Params)[1];
                            if (WorkMode == enumSetWorkMode.OpenGate)
                            {
                                bResult = (byte)OpenGate(imageTimeSatap);
                            }
                            break;
                        case enumCommandType.LedWrite:

                            // Unlike Execute, every screen here gets four lines, so Params[4] and
                            // [5] are always required.
                            StringBuilder lLine1 = new StringBuilder((string)((object[])CRequest.Params)[1]);
                            StringBuilder lLine2 = new StringBuilder((string)((object[])CRequest.Params)[2]);

                            StringBuilder lLine3 = new StringBuilder();
                            StringBuilder lLine4 = new StringBuilder();
                            bool Needcount = (bool)((object[])CRequest.Params)[3];

                            lLine3 = new StringBuilder((string)((object[])CRequest.Params)[4]);
                            lLine4 = new StringBuilder((string)((object[])CRequest.Params)[5]);

                            if (EnvironmentInfo.CenteredDisplay)
                            {
                                InsertCountByteCenter(lLine1);
                                InsertCountByteCenter(lLine2);
                                InsertCountByteCenter(lLine3);
                                InsertCountByteCenter(lLine4);
                            }

                            int imageCountTime = 10;

                            // Each line becomes its own complete frame, carrying its line number
                            // and the color from EnvironmentInfo. The four frames are sent
                            // together in one SendData call.
                            byte[] sendData1 = StringToByteOne(lLine1.ToString());
                            byte[] sendData2 = StringToByteTwo(lLine2.ToString());
                            byte[] sendData3 = StringToByteThree(lLine3.ToString());
                            byte[] sendData4 = StringToByteFour(lLine4.ToString());
                            sendData = new byte[sendData1.Length + sendData2.Length + sendData3.Length + sendData4.Length];

                            sendData1.CopyTo(sendData, 0);
                            sendData2.CopyTo(sendData, sendData1.Length);
                            sendData3.CopyTo(sendData, sendData1.Length + sendData2.Length);
                            sendData4.CopyTo(sendData, sendData1.Length + sendData2.Length + sendData3.Length);

                            // Same 10-second throttle as in Execute, using the same
                            // CurrentScreenIsbusy and LastShow fields, so writes through either
                            // path hold each other back.
                            if (CurrentScreenIsbusy && Needcount && (LastShow.AddSeconds(imageCountTime) > ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now)))
                            {
                            }
                            else
                            {
                                CurrentScreenIsbusy = !Needcount;
                                LastShow = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);

                                bResult = (byte)ExcuteCommandData(sendData);
                            }
                            break;
                        case enumCommandType.SetScreenDefault:
                            int CountryCode = (int)((object[])CRequest.Params)[1];
                            int MoveDic = (int)((object[])CRequest.Params)[2];
                            int MoveSpeed = (int)((object[])CRequest.Params)[3];
                            string defaultData = ((object[])CRequest.Params)[4].ToString();
                            int DefaultShowTime = (int)((object[])CRequest.Params)[5];
                            break;
                        //光轩达显示屏，或者柏奇显示屏
                        case enumCommandType.Sound:
                            string szSCL = ((object[])CRequest.Params)[2].ToString();
                            if (!((string.IsNullOrEmpty(szSCL) || !szSCL.Contains("机场")) && (!szSCL.Contains("应急") && !szSCL.Contains("厂内") && !szSCL.Contains("无牌车入场"))) || szSCL.Contains("无牌车出场"))
                            {
                                szSCL = szSCL.Replace("机场", "机");
                                szSCL = szSCL.Replace("应急", "应");
                                szSCL = szSCL.Replace("厂内", "厂");
                                szSCL = szSCL.Replace("无牌车入场", "入");
                                szSCL = szSCL.Replace("无牌车出场", "出");
                            }
                            // Every sound here goes through ExcuteCommandVoiceData, whose frame
                            // depends only on the payload. The payloads use the VZ and ZV helper
                            // variants rather than the helpers Execute uses, and there is no
                            // separate address-A text form.
                            switch ((enumLEDSound)((object[])CRequest.Params)[1])
                            {
                                case enumLEDSound.Sound_TempCard_In_Welcome:
                                    sendData = (Toolfun.CombineArray<byte>(UtilityDevice.VZgetAscllCarNO(szSCL), Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundWelcom))).ToArray();
                                    bResult = (byte)ExcuteCommandVoiceData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;

                                case enumLEDSound.Sound_MonthCard_In_WelcomeHome:
                                    sendData = (Toolfun.CombineArray<byte>(UtilityDevice.VZgetAscllCarNO(szSCL), Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundWelcomeHome))).ToArray();
                                    bResult = (byte)ExcuteCommandVoiceData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;

                                case enumLEDSound.Sound_TempCard_In_WelcomeHome:
                                    // Sound_TempCard_In_WelcomeHome sends only the welcome code,
                                    // with no plate text in front of it.
                                    sendData = Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundWelcom);
                                    bResult = (byte)ExcuteCommandVoiceData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case enumLEDSound.Sound_MonthCard_In_Welcome:
                                    sendData = (Toolfun.CombineArray<byte>(UtilityDevice.VZgetAscllCarNO(szSCL), Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundMonthCarIn))).ToArray();
                                    bResult = (byte)ExcuteCommandVoiceData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case enumLEDSound.Sound_TempCard_In:
                                    sendData = (Toolfun.CombineArray<byte>(UtilityDevice.VZgetAscllCarNO(szSCL), Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundTempCarInPark))).ToArray();
                                    bResult = (byte)ExcuteCommandVoiceData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;

                                case enumLEDSound.Temp_White_CardStartShowCard:
                                    sendData = (Toolfun.CombineArray<byte>(UtilityDevice.VZgetAscllCarNO(szSCL), Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundWhiteCarIn))).ToArray();
                                    bResult = (byte)ExcuteCommandVoiceData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;

                                case enumLEDSound.Sound_Give_Welcome:
                                    sendData = (Toolfun.CombineArray<byte>(UtilityDevice.VZgetAscllCarNO(szSCL), Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundWelcom))).ToArray();
                                    bResult = (byte)ExcuteCommandVoiceData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;

                                case enumLEDSound.MonthCardOut:
                                    sendData = (Toolfun.CombineArray<byte>(UtilityDevice.VZgetAscllCarNO(szSCL), Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSound_MonthCard_Out_Byebye))).ToArray();
                                    bResult = (byte)ExcuteCommandVoiceData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case enumLEDSound.CarNoPermitOut:
                                    sendData = (Toolfun.CombineArray<byte>(UtilityDevice.VZgetAscllCarNO(szSCL), Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundCarNOPermission))).ToArray();
                                    bResult = (byte)ExcuteCommandVoiceData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case enumLEDSound.MonthCarMasterOvertime:
                                    sendData = (Toolfun.CombineArray<byte>(UtilityDevice.VZgetAscllCarNO(szSCL), Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundMonthCarExpries))).ToArray();
                                    bResult = (byte)ExcuteCommandVoiceData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case enumLEDSound.Giving_NoPay:
                                    sendData = (Toolfun.CombineArray<byte>(UtilityDevice.VZgetAscllCarNO(szSCL), Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundCarInPark))).ToArray();
                                    bResult = (byte)ExcuteCommandVoiceData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case enumLEDSound.Giving_NoRecord:
                                    sendData = (Toolfun.CombineArray<byte>(UtilityDevice.VZgetAscllCarNO(szSCL), Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundInRecordNull))).ToArray();
                                    bResult = (byte)ExcuteCommandVoiceData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case enumLEDSound.PlesenCharge:
                                    sendData = (Toolfun.CombineArray<byte>(UtilityDevice.VZgetAscllCarNO(szSCL), Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundPleaseGoToCharge))).ToArray();
                                    bResult = (byte)ExcuteCommandVoiceData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case enumLEDSound.ChargeSwipeCar:
                                    sendData = (Toolfun.CombineArray<byte>(UtilityDevice.VZgetAscllCarNO(szSCL), Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundProcessing))).ToArray();
                                    bResult = (byte)ExcuteCommandVoiceData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case enumLEDSound.ChargeOverTime:
                                    sendData = (Toolfun.CombineArray<byte>(UtilityDevice.VZgetAscllCarNO(szSCL), Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundPleaseGoToChargeOverTime))).ToArray();
                                    bResult = (byte)ExcuteCommandVoiceData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case enumLEDSound.CarNOUnknow:
                                    sendData = (Toolfun.CombineArray<byte>(UtilityDevice.VZgetAscllCarNO(szSCL), Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundCallAdmin))).ToArray();
                                    bResult = (byte)ExcuteCommandVoiceData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case enumLEDSound.Alarm:
                                    sendData = (Toolfun.CombineArray<byte>(UtilityDevice.VZgetAscllCarNO(szSCL), Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundParkFull))).ToArray();
                                    bResult = (byte)ExcuteCommandVoiceData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;

                                case enumLEDSound.Sound_Temp_In_White:
                                    sendData = (Toolfun.CombineArray<byte>(UtilityDevice.VZgetAscllCarNO(szSCL), Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundWhiteCarIn))).ToArray();
                                    bResult = (byte)ExcuteCommandVoiceData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case enumLEDSound.WhiteCarOut:
                                    sendData = (Toolfun.CombineArray<byte>(UtilityDevice.VZgetAscllCarNO(szSCL), Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundWhiteCarOut))).ToArray();
                                    bResult = (byte)ExcuteCommandVoiceData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;

                                case enumLEDSound.CallAdmin:
                                    sendData = (Toolfun.CombineArray<byte>(UtilityDevice.VZgetAscllCarNO(szSCL), Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundCallAdmin))).ToArray();
                                    bResult = (byte)ExcuteCommandVoiceData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case enumLEDSound.Sound_Om:
                                    // Sound_Om sends a single please-wait code and no plate text.
                                    sendData = (Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundPleaseWait));
                                    bResult = (byte)ExcuteCommandVoiceData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;

                                case enumLEDSound.Giving_NoPayWhite:
                                    sendData = (Toolfun.CombineArray<byte>(UtilityDevice.VZgetAscllCarNO(szSCL), Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundWhiteCarOut))).ToArray();
                                    bResult = (byte)ExcuteCommandVoiceData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;

                                case enumLEDSound.Sound_Agin_Welcome:
                                    sendData = (Toolfun.CombineArray<byte>(UtilityDevice.VZgetAscllCarNO(szSCL), Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundWelcomAgain))).ToArray();
                                    bResult = (byte)ExcuteCommandVoiceData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case enumLEDSound.MonthCardOut_Welcome:
                                    sendData = (Toolfun.CombineArray<byte>(UtilityDevice.VZgetAscllCarNO(szSCL), Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundMonthCardCarOut))).ToArray();
                                    bResult = (byte)ExcuteCommandVoiceData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case enumLEDSound.MonthCardOut_Expires:
                                    sendData = (Toolfun.CombineArray<byte>(UtilityDevice.VZgetAscllCarNO(szSCL), Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundTempCarOut))).ToArray();
                                    bResult = (byte)ExcuteCommandVoiceData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case enumLEDSound.Sound_ProvincenoEnu:
                                    sendData = (Toolfun.CombineArray<byte>(UtilityDevice.VZgetAscllCarNO(szSCL), Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundProvincenoEnu))).ToArray();
                                    bResult = (byte)ExcuteCommandVoiceData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                            }
                            break;
                        //光轩达显示屏，或者柏奇显示屏
                        case enumCommandType.MoneyExpires:
                            // Same argument layout as Execute's MoneyExpires, except that
                            // Params[4] is not read, so selector 1 never adds a stay time here.
                            string szJD = ((object[])CRequest.Params)[3].ToString();
                            //当传的信息是机场进入,无牌车入场,应急车入场,厂内入场的时候修改代码 20130315
                            if (!((string.IsNullOrEmpty(szJD) || !szJD.Contains("机场")) && (!szJD.Contains("应急") && !szJD.Contains("厂内") && !szJD.Contains("无牌车入场"))) || szJD.Contains("无牌车出场"))
                            {
                                szJD = szJD.Replace("机场", "机");
                                szJD = szJD.Replace("应急", "应");
                                szJD = szJD.Replace("厂内", "厂");
                                szJD = szJD.Replace("无牌车入场", "入");
                                szJD = szJD.Replace("无牌车出场", "出");
                            }

                            // Every selector reads Params[2] through its string form, so any
                            // convertible value works for both day counts and amounts. The same
                            // selector groups as in Execute apply, and 31, 33, 35 and 36 send
                            // nothing.
                            switch ((int)((object[])CRequest.Params)[1])
                            {
                                case 1:
                                    sendData = (Toolfun.CombineArray<byte>(UtilityDevice.VZgetAscllCarNO(szJD),
                                        Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundPleaseCharge),
                                            UtilityDevice.ZVgetAscllMoneyDouble(Convert.ToDouble(((object[])CRequest.Params)[2].ToString())))).ToArray();
                                    bResult = (byte)ExcuteCommandVoiceData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);


                                    break;
                                case 2:
                                    sendData = (Toolfun.CombineArray<byte>(UtilityDevice.VZgetAscllCarNO(szJD),
                                        Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundWelcom),
                                        Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundExpires),
                                        UtilityDevice.VZGetAscDaysDouble(Convert.ToInt32(((object[])CRequest.Params)[2].ToString())),
                                        Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundTian))).ToArray();
                                    bResult = (byte)ExcuteCommandVoiceData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case 3:
                                    sendData = (Toolfun.CombineArray<byte>(UtilityDevice.VZgetAscllCarNO(szJD),
                                        Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSound_MonthCard_Out_Byebye),
                                        Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundExpires),
                                        UtilityDevice.VZGetAscDaysDouble(Convert.ToInt32(((object[])CRequest.Params)[2].ToString())),
                                        Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundTian))).ToArray();
                                    bResult = (byte)ExcuteCommandVoiceData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case 4:
                                    sendData = (Toolfun.CombineArray<byte>(UtilityDevice.VZgetAscllCarNO(szJD),
                                        Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundWelcom),
                                        Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundProvince),
                                        UtilityDevice.ZVgetAscllMoneyDouble(Convert.ToDouble(((object[])CRequest.Params)[2].ToString())))).ToArray();
                                    bResult = (byte)ExcuteCommandVoiceData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case 27:
                                    sendData = (Toolfun.CombineArray<byte>(UtilityDevice.VZgetAscllCarNO(szJD),
                                        Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundWelcomeHome),
                                        Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundExpires),
                                        UtilityDevice.VZGetAscDaysDouble(Convert.ToInt32(((object[])CRequest.Params)[2].ToString())),
                                        Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundTian))).ToArray();
                                    bResult = (byte)ExcuteCommandVoiceData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case 38:
                                    sendData = (Toolfun.CombineArray<byte>(UtilityDevice.VZgetAscllCarNO(szJD),
                                        Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundWelcomeHome),
                                        Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundProvince),
                                        UtilityDevice.ZVgetAscllMoneyDouble(Convert.ToDouble(((object[])CRequest.Params)[2].ToString())))).ToArray();
                                    bResult = (byte)ExcuteCommandVoiceData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case 39:
                                    sendData = (Toolfun.CombineArray<byte>(UtilityDevice.VZgetAscllCarNO(szJD),
                                        Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundProvince),
                                        UtilityDevice.ZVgetAscllMoneyDouble(Convert.ToDouble(((object[])CRequest.Params)[2].ToString())))).ToArray();
                                    bResult = (byte)ExcuteCommandVoiceData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case 28:
                                    sendData = (Toolfun.CombineArray<byte>(UtilityDevice.VZgetAscllCarNO(szJD),
                                        Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundExpires),
                                        UtilityDevice.VZGetAscDaysDouble(Convert.ToInt32(((object[])CRequest.Params)[2].ToString())),
                                        Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundTian))).ToArray();
                                    bResult = (byte)ExcuteCommandVoiceData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case 29:
                                    sendData = (Toolfun.CombineArray<byte>(UtilityDevice.VZgetAscllCarNO(szJD),
                                        Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundExpires),
                                        UtilityDevice.VZGetAscDaysDouble(Convert.ToInt32(((object[])CRequest.Params)[2].ToString())),
                                        Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundTian))).ToArray();
                                    bResult = (byte)ExcuteCommandVoiceData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case 30:
                                    sendData = (Toolfun.CombineArray<byte>(UtilityDevice.VZgetAscllCarNO(szJD),
                                        Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundMonthCarIn),
                                        Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundExpires),
                                        UtilityDevice.VZGetAscDaysDouble(Convert.ToInt32(((object[])CRequest.Params)[2].ToString())),
                                        Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundTian))).ToArray();
                                    bResult = (byte)ExcuteCommandVoiceData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case 32:
                                    sendData = (Toolfun.CombineArray<byte>(UtilityDevice.VZgetAscllCarNO(szJD),
                                        Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundWelcomAgain),
                                        Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundExpires),
                                        UtilityDevice.VZGetAscDaysDouble(Convert.ToInt32(((object[])CRequest.Params)[2].ToString())),
                                        Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundTian))).ToArray();

                                    bResult = (byte)ExcuteCommandVoiceData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case 34:
                                    sendData = (Toolfun.CombineArray<byte>(UtilityDevice.VZgetAscllCarNO(szJD),
                                        Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundMonthCardCarOut),
                                        Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundExpires),
                                        UtilityDevice.VZGetAscDaysDouble(Convert.ToInt32(((object[])CRequest.Params)[2].ToString())),
                                        Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundTian))).ToArray();
                                    bResult = (byte)ExcuteCommandVoiceData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case 40:
                                    sendData = (Toolfun.CombineArray<byte>(UtilityDevice.VZgetAscllCarNO(szJD),
                                        Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSound_MonthCard_Out_Byebye),
                                        Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundProvince),
                                        UtilityDevice.ZVgetAscllMoneyDouble(Convert.ToDouble(((object[])CRequest.Params)[2].ToString())))).ToArray();
                                    bResult = (byte)ExcuteCommandVoiceData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case 41:
                                    sendData = (Toolfun.CombineArray<byte>(UtilityDevice.VZgetAscllCarNO(szJD),
                                        Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundWelcomAgain),
                                        Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundProvince),
                                        UtilityDevice.ZVgetAscllMoneyDouble(Convert.ToDouble(((object[])CRequest.Params)[2].ToString())))).ToArray();
                                    bResult = (byte)ExcuteCommandVoiceData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case 42:
                                    sendData = (Toolfun.CombineArray<byte>(UtilityDevice.VZgetAscllCarNO(szJD),
                                        Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundTempCarOut),
                                        Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundProvince),
                                        UtilityDevice.ZVgetAscllMoneyDouble(Convert.ToDouble(((object[])CRequest.Params)[2].ToString())))).ToArray();
                                    bResult = (byte)ExcuteCommandVoiceData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                                case 31:
                                    break;
                                case 33:
                                    break;
                                case 35:
                                    break;
                                case 36:
                                    break;
                                case 37:
                                    sendData = (Toolfun.CombineArray<byte>(UtilityDevice.VZgetAscllCarNO(szJD),
                                        Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundProvincenoEnu))).ToArray();
                                    bResult = (byte)ExcuteCommandVoiceData((int)deviceAddress, 1, 2, sendData, imageTimeSatap, (int)enumCommandType.Sound);
                                    break;
                            }

                            break;
                    }

                    // AddCard has no case in this switch, so nResult stays 0 and the byte result
                    // decides Result for every command that reaches here.
                    if (CRequest.CommandType == enumCommandType.AddCard)
                        CResponse.Result = (enumResultType)nResult;
                    else
                        CResponse.Result = (enumResultType)bResult;

                    if (CRequest.CommandType != enumCommandType.HeartBeat && CRequest.CommandType != enumCommandType.LedWrite && CRequest.CommandType != enumCommandType.HeartBeatEx)
                    {
                        WriteException.PrintLog(string.Format("CommandType:{0} result:{1} ip:{2}", CRequest.CommandType.ToString(), bResult, parkInfo == null ? m_MachineIP : parkInfo.ip_address));
                    }

                }
            }
            catch (Exception ex)
            {
                CResponse.Result = (enumResultType)(-4);
                CResponse.ExeceptMessage = ex.Message;
                WriteException.Write(ex);
            }

            return CResponse;
        }

        #region 两行电子显示屏
        byte[] GetShowByteOnTwo(string txt1, string txt2, byte[] Color)
        {
            byte[] sendData = null;
            byte[] byteTemp1 = null;
            byte[] byteTemp2 = null;

            byteTemp1 = Encoding.Default.GetBytes(txt1);
            byteTemp2 = Encoding.Default.GetBytes(txt2);
            sendData = new byte[byteTemp1.Length + byteTemp2.Length + 8];

            sendData[0] = 0x23; //#
            // The two bytes from Toolfun.intToBytes2 are stored element 1 first, then element 0.
            // Every length in these screen blocks uses that same order.
            sendData[1] = Toolfun.intToBytes2(byteTemp1.Length + 1)[1];
            sendData[2] = Toolfun.intToBytes2(byteTemp1.Length + 1)[0];
            sendData[3] = Color[0];
            byteTemp1.CopyTo(sendData, 4);

            sendData[byteTemp1.Length + 4] = 0x24; //$
            sendData[byteTemp1.Length + 5] = Toolfun.intToBytes2(byteTemp2.Length + 1)[1];
            sendData[byteTemp1.Length + 6] = Toolfun.intToBytes2(byteTemp2.Length + 1)[0];
            sendData[byteTemp1.Length + 7] = Color[1];
            byteTemp2.CopyTo(sendData, byteTemp1.Length + 8);

            return sendData;
        }
        byte[] GetShowThirdFour(string txt3, string txt4, byte[] Color)
        {
            byte[] sendData = null;
            byte[] byteTemp1 = null;
            byte[] byteTemp2 = null;

            byteTemp1 = Encoding.Default.GetBytes(txt3);
            byteTemp2 = Encoding.Default.GetBytes(txt4);
            sendData = new byte[byteTemp1.Length + byteTemp2.Length + 8];

            sendData[0] = 0x25; //%
            sendData[1] = Toolfun.intToBytes2(byteTemp1.Length + 1)[1];
            sendData[2] = Toolfun.intToBytes2(byteTemp1.Length + 1)[0];
            sendData[3] = Color[0];
            byteTemp1.CopyTo(sendData, 4);

            sendData[byteTemp1.Length + 4] = 0x26; //&
            sendData[byteTemp1.Length + 5] = Toolfun.intToBytes2(byteTemp2.Length + 1)[1];
            sendData[byteTemp1.Length + 6] = Toolfun.intToBytes2(byteTemp2.Length + 1)[0];
            sendData[byteTemp1.Length + 7] = Color[1];
            byteTemp2.CopyTo(sendData, byteTemp1.Length + 8);

            return sendData;
        }
        /// <summary>
        /// Pads a line in place with leading spaces so a short line sits near the middle of an
        /// 8-byte width. Below 7 bytes, count = (8 - bytes) / 2 with integer division: 1 byte gets
        /// 3 spaces, 4 bytes get 2, 6 bytes get 1, and 7 or more get none. Empty text is left as it
        /// is.
        /// </summary>
        private void InsertCountByteCenter(StringBuilder txt)
        {

            if (string.IsNullOrEmpty(txt.ToString()))
                return;
            int count = 0;
            byte[] byteTemp1 = null;
            byteTemp1 = Encoding.Default.GetBytes(txt.ToString());
            if (byteTemp1.Length < 7)
            {
                count = (8 - byteTemp1.Length) / 2;
            }
            // Insert with a count of 0 changes nothing, so long lines pass through unchanged. The
            // caller's StringBuilder is changed in place, which is how the padding reaches the
            // frame.
            txt.Insert(0, " ", count);
        }
        #endregion
        /// <summary>
        /// 光轩达显示屏
        /// </summary>
        public int SetScreenDefault(int CountryCode, int MoveDic, int MoveSpeed, string defaultData, int DefaultShowTime)
        {
            // Sends three fixed frames through ExcuteCommandDataOwn in a row. Each send overwrites
            // result, so the caller sees only the third send's outcome. Neither address 66 nor 67
            // equals 2, so all three frames carry 0x42 as their second byte.
            int result = -1;

            WriteException.PrintLog("Four Line Screen" + CountryCode.ToString());

            //CopyRightControl
            byte[] viewByte = new byte[1];
            int deviceType = 0x43;
            viewByte[0] = (byte)deviceType;
            // The first frame carries the single byte 0x43 with command type 184. The same value
            // 0x43 is then reused as the address of the second frame.
            result = ExcuteCommandDataOwn(66, 0, 0, viewByte, 184);

            //ScreenPowerControl 电源灯控制
            viewByte = new byte[2];

            viewByte[0] = 0x00; //关灯
            viewByte[1] = 0x00;
            result = ExcuteCommandDataOwn(deviceType, 0, 0, viewByte, 182);

            byte[] DefSetData = new byte[2];

            // The array from the line above is replaced by the result of
            // Toolfun.intToBytes2Ex(66), which becomes the payload of the third frame with command
            // type 170.
            DefSetData = Toolfun.intToBytes2Ex(66);

            result = ExcuteCommandDataOwn(67, 0, 0, DefSetData, 170);

            return result;
        }

        /// <summary>
        /// Chooses one of two frame layouts by address. Values above 4 are first reduced by 5. Then
        /// 1, 2 and anything still above 4 go to ExcuteCommandDataOwn with the command type, while
        /// 0, 3, 4 and negatives go to ExcuteCommandDataOut, which takes no command type. For
        /// example, 6 becomes 1 (Own), 5 becomes 0 (Out), 3 stays 3 (Out) and 12 becomes 7 (Own).
        /// </summary>
        private int ExcuteCommandData(int DeviceAddress, int cnt, int DeviceType, byte[] Data, string iamgeTimeStamp = "", int CommondType = 177)
        {
            int result = -1;

            if (DeviceAddress > 4)
                DeviceAddress -= 5;

            if (DeviceAddress == 1 || DeviceAddress == 2 || DeviceAddress > 4)
            {
                result = ExcuteCommandDataOwn(DeviceAddress, cnt, DeviceType, Data, CommondType, iamgeTimeStamp);
            }
            else
            {
                result = ExcuteCommandDataOut(DeviceAddress, cnt, DeviceType, Data,iamgeTimeStamp);
            }

            return result;
        }
        #region ExcuteCommandDataOwn
        /// <param name="DeviceAddress">设备地址</param>
        /// <param name="DeviceType">设备类型</param>
        /// <param name="Data">8~</param>
        private int ExcuteCommandDataOwn(int DeviceAddress, int cnt, int DeviceType, byte[] Data, int CommondType, string iamgeTimeStamp = "")
        {
            // The frame is the payload plus 9 bytes: a fixed first byte, 0x42 (0x43 for address
            // 2), cnt, a zero, the command type as one byte, and a two-byte payload length. The
            // payload starts at index 7, and a two-byte checksum ends the frame.
            byte[] sendData = new byte[Data.Length + 9];

            sendData[0] = 0xAA;
            sendData[1] = 0x42;
            if (DeviceAddress == 2) sendData[1] = 0x43;
            sendData[2] = (byte)cnt;
            sendData[3] = 0x00;

            // Only the low byte of the command type is kept. 177 stays 177, and in the default
            // unchecked context a value above 255 wraps around.
            sendData[4] = (byte)CommondType;

            sendData[5] = Toolfun.intToBytes2(Data.Length)[1];
            sendData[6] = Toolfun.intToBytes2(Data.Length)[0];

            for (int index = 0; index < Data.Length; index++)
            {
                sendData[7 + index] = Data[index];
            }
            byte[] copyData = new byte[Data.Length + 6];
            // The checksum covers indices 1 through 6 plus the payload length, which is everything
            // except the first byte and the checksum itself. For example, a 1-byte payload gives a
            // 10-byte frame, a 7-byte checksum input and checksum bytes at indices 8 and 9.
            System.Array.Copy(sendData, 1, copyData, 0, Data.Length + 6);

            byte[] crcValue = CRC.getCrc16Code(copyData);
            // CRC.getCrc16Code must return at least two bytes; element 0 is written first.
            sendData[7 + Data.Length] = crcValue[0];
            sendData[8 + Data.Length] = crcValue[1];


            string temp = string.Empty;
            if (sendData != null)
            {
                StringBuilder sb = new StringBuilder();
                for (int n = 0; n < sendData.Length; n++)
                {
                    sb.Append(sendData[n].ToString("X2") + " ");
                }

                temp = sb.ToString();
            }

            // Sent with port 0 and the hex flag set; the image timestamp is passed on to SendData.
            return SendData(sendData, 0, true, iamgeTimeStamp);
        }
        #endregion

        #region ExcuteCommandDataOut
        /// <summary>
        /// Second frame layout, also the payload plus 9 bytes: a fixed first byte, the address
        /// itself, 0x05, and a length equal to the payload plus 2, which counts the cnt and device
        /// type bytes. Then come cnt, the device type, the payload from index 7, and a checksum
        /// over indices 1 to 6 plus the payload length. For example, a 3-byte payload gives a
        /// length field of 5 and a 12-byte frame.
        /// </summary>
        private int ExcuteCommandDataOut(int DeviceAddress, int cnt, int DeviceType, byte[] Data, string iamgeTimeStamp = "")
        {
            byte[] sendData = new byte[Data.Length + 9];

            sendData[0] = 0xAA;
            // The address is cut to one byte here, so the values ExcuteCommandData sends this way
            // (0, 3, 4 or negatives) appear directly in the frame.
            sendData[1] = (byte)DeviceAddress;
            sendData[2] = (byte)0x05;
            sendData[3] = Toolfun.intToBytes2(Data.Length + 2)[1];
            sendData[4] = Toolfun.intToBytes2(Data.Length + 2)[0];

            sendData[5] = (byte)cnt;
            sendData[6] = (byte)DeviceType;

            for (int index = 0; index < Data.Length; index++)
            {
                sendData[7 + index] = Data[index];
            }

            byte[] copyData = new byte[Data.Length + 6];
            System.Array.Copy(sendData, 1, copyData, 0, Data.Length + 6);

            byte[] crcValue = CRC.getCrc16Code(copyData);
            sendData[7 + Data.Length] = crcValue[0];
            sendData[8 + Data.Length] = crcValue[1];

            return SendData(sendData, 0, true, iamgeTimeStamp);
        }
        #endregion

        /// <summary>
        /// Transport hook for every frame built in this class. The base returns -1, so without an
        /// override every send reports -1, which Execute shows as 255.
        /// </summary>
        public virtual int SendData(byte[] data, int port, bool SendhexFlag, string imageTimeStamp = "")
        {
            return -1;
        }

        #region CallBackStatus
        /// <summary>
        /// Decodes a status packet and reports it through the status callback. The login ID alone
        /// sets DeviceStatus: positive means normal. The gate details are read, and the callback
        /// fired, only when bufRecv is non-empty and bufRecv[1] is 1. Those packets need at least 8
        /// bytes, because indices 6 and 7 are read.
        /// </summary>
        public virtual void CallBackStatus(int m_dwLoginID, byte[] bufRecv)
        {
            DeviceStatusInfo rt_StatusInfo = new DeviceStatusInfo();
            // AssistStatus is always reported as Invalid. DGStatus and GateStatus keep their
            // defaults unless byte 6 sets them below.
            rt_StatusInfo.AssistStatus = enumAssistStatus.Invalid;
            if (m_dwLoginID > 0)
            {
                rt_StatusInfo.DeviceStatus = enumDeviceStatus.Normal;
            }
            else
            {
                rt_StatusInfo.DeviceStatus = enumDeviceStatus.NotNormal;
            }
            if (bufRecv.Length != 0 && bufRecv[1] == 1)
            {
                //闸机状态
                int i = Convert.ToInt32(bufRecv[6]);
                // Byte 6 is formatted as exactly two hex digits. A first digit of 8 means DG
                // normal, and anything else means not normal. A second digit of 0 or 1 gives
                // Close, 2 or 3 gives Open, 4 gives Kong, and other digits keep the default. For
                // example, 0x82 gives normal and Open, and 0x41 gives not normal and Close.
                string imessage = i.ToString("X2");
                rt_StatusInfo.DGStatus = imessage.Substring(0, 1) == "8" ? enumDGStatus.Normal : enumDGStatus.NotNormal;

                switch (imessage.Substring(1, 1))
                {
                    case "0":
                        rt_StatusInfo.GateStatus = enumGateStatus.Close;
                        break;
                    case "1":
                        rt_StatusInfo.GateStatus = enumGateStatus.Close;
                        break;
                    case "2":
                        rt_StatusInfo.GateStatus = enumGateStatus.Open;
                        break;
                    case "3":
                        rt_StatusInfo.GateStatus = enumGateStatus.Open;
                        break;
                    case "4":
                        rt_StatusInfo.GateStatus = enumGateStatus.Kong;
                        break;
                    default:
                        break;
                }
                i = Convert.ToInt32(bufRecv[7]);
                imessage = i.ToString("X2");
                // The callback runs synchronously on the calling thread, with m_MachineIP and
                // m_avopsion taken from Init.
                if (m_StatusCallback != null) m_StatusCallback(m_MachineIP, m_avopsion, rt_StatusInfo);
            }
        }
        #endregion
        /// <summary>
        /// The base device operations from here on return -1 and fill any out parameters with empty
        /// values. A device class overrides the ones its hardware supports, and Execute reports the
        /// rest as failures.
        /// </summary>
        public virtual int OpenGate(string imageTimeStamp = "")
        {
            return -1;
        }

        public virtual int RecogByManual()
        {
            return -1;
        }

        /// <summary>
        /// 柏奇心跳
        /// </summary>
        public virtual void HeartBeat()
        {
            return;
        }

        public virtual int ClearCard(int type)
        {
            return -1;
        }

        #region AddCard
        public virtual int AddCard(List<AddCardModel> lstInfo)
        {
            int result = -1;

            return result;
        }
        #endregion

        public virtual int GetCard(out List<AddCardModel> lstInfo, int type)
        {
            int result = -1;
            // The out list is created even in the base version, so Execute never puts null into
            // its response.
            lstInfo = new List<AddCardModel>();

            return result;
        }

        #region 设置设备属性：显示屏，声音，语言
        public virtual int SetDeviceAttr(DeviceAttributesInfo info)
        {
            int result = -1;

            return result;
        }
        #endregion
        #region ParkTempChargingStandard
        public virtual int SetChargeStandard(ParkTempChargingStandard info)
        {
            return -1;
        }
        #endregion


        #region SetDeviceTime
        public virtual int SetDeviceTime(DateTime dt)
        {
            int result = -1;

            return result;
        }
        #endregion

        #region SetDeviceInit
        public virtual int SetDeviceInit(int nResetType)
        {
            return -1;
        }
        #endregion
        public virtual int SetButarate(int nrate)
        {
            return -1;
        }


        #region 获取设置参数
        public virtual int GetDeviceAttr(out DeviceAttributesInfo info)
        {
            int result = -1;

            // A new empty DeviceAttributesInfo is returned, so GetDeviceAttr responses always
            // carry an object.
            info = new DeviceAttributesInfo();
            return result;
        }

        public virtual int GetVer(out string VerDevice, out string VerEx)
        {
            int result = -1;

            VerDevice = "";
            VerEx = "";

            return result;
        }

        /// <summary>
        /// 获取算法参数设置
        /// </summary>
        public virtual int GetAPPALPRCONFIG(out AlprSDK.APP_ALPR_CONFIG aPP_ALPR_CONFIG)
        {
            // Execute unpacks its eight flags and three numbers from this default-constructed
            // config when a subclass does not override the method.
            aPP_ALPR_CONFIG = new AlprSDK.APP_ALPR_CONFIG();
            return -1;
        }
        /// <summary>
        /// 获取进门屏前屏配置
        /// </summary>
        public virtual int GetPLedScreenConfig(out AlprSDK.LedScreenConfig ledScreenConfig)
        {
            ledScreenConfig = new AlprSDK.LedScreenConfig();
            return -1;
        }

        /// <summary>
        /// 设置算法参数设置
        /// </summary>
        public virtual int SetAPPALPRCONFIG(bool bDetectionCar, bool bAntifakePlate, bool bRecogCarLogo, bool bRecogCarType, bool bRecogCarColor, bool bUnlicensedCar, bool bPlateAlarmFilter, int nUnlicensedCarTimeoutNum, short min, short max, out AlprSDK.APP_ALPR_CONFIG aPP_ALPR_CONFIG)
        {
            // Execute passes Params[1] to [10] in this parameter order, from bDetectionCar through
            // max. The out config becomes the response's single element.
            aPP_ALPR_CONFIG = new AlprSDK.APP_ALPR_CONFIG();
            return -1;
        }
        /// <summary>
        /// 设置进门屏前屏配置
        /// </summary>
        public virtual int SetPLedScreenConfig(int lstime, int lendtime, int lvvalue, int mvalue)
        {
            // Receives Params[1] to [4] in this parameter order; Execute echoes the cast result
            // back in the response.
            return -1;
        }
        /// <summary>
        /// 平台服务器地址
        /// </summary>
        public virtual int SetP2PServerAddress(string p2paddress)
        {
            return -1;
        }


        /// <summary>
        /// 设置车队权限
        /// </summary>
        public virtual int SetMotorcade(int VerEx)
        {
            int result = -1;

            return result;
        }


        /// <summary>
        /// 热启
        /// </summary>
        public virtual int RebootDevice()
        {
            int result = -1;

            return result;
        }

        /// <summary>
        /// 声音设置
        /// </summary>
        /// <param name="value">0-100</param>
        /// <returns>1成功，0失败</returns>
        public virtual int SetVoiceValue(int value)
        {
            int result = -1;

            return result;
        }

        /// <summary>
        /// 获取设置收费标准
        /// </summary>
        public virtual int GetChargeStandard(out List<ParkTempChargingStandard> info)
        {
            // The empty list keeps GetChargeStandard responses non-null when the base version
            // runs.
            info = new List<ParkTempChargingStandard>();

            return -1;
        }

        /// <summary>
        /// 设置记录中查询某段范围的记录
        /// </summary>
        public virtual int GetRecordCount(bool ChargeTb, out int count)
        {
            count = 0;
            return -1;
        }
        /// <summary>
        /// 收费统计记录
        /// </summary>
        public virtual int GetRecordCharge(bool TbType, int bNewData, int GetCount, out List<DeviceRecordCharge> meter)
        {
            meter = new List<DeviceRecordCharge>();
            return -1;
        }
        #endregion
        #region DataConversion
        /// <summary>
        /// 16进制字符串转字节(倒序)
        /// </summary>
        private byte[] StrToToHexByte(string hexString)
        {
            // Parses pairs of hex digits and returns them last pair first, so "1234" gives 0x34,
            // 0x12. Spaces are removed first. An odd-length string gets a trailing space so its
            // last single digit parses alone: "123" splits into "12" and "3" and returns 0x03,
            // 0x12. A non-hex character throws FormatException.
            hexString = hexString.Replace(" ", "");
            if ((hexString.Length % 2) != 0)
                hexString += " ";
            byte[] returnBytes = new byte[hexString.Length / 2];
            for (int i = 0; i < returnBytes.Length; i++)
                returnBytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2).Trim(), 16);
            byte[] r = new byte[returnBytes.Length];
            for (int i = 0; i < returnBytes.Length; i++)
            {
                r[i] = returnBytes[returnBytes.Length - 1 - i];
            }
            return r;
        }

        /// <summary>
        /// Returns a new array with the bytes in reverse order; the input array is left as it was.
        /// </summary>
        private byte[] ReserveByte(byte[] returnBytes)
        {
            byte[] r = new byte[returnBytes.Length];
            for (int i = 0; i < returnBytes.Length; i++)
            {
                r[i] = returnBytes[returnBytes.Length - 1 - i];
            }
            return r;
        }
        #endregion

        #region GetShowByte
        /// <summary>
        /// 获取显示的Byte
        /// </summary>
        private byte[] GetShowByte(string txt1, string txt2)
        {
            // Same block layout as GetShowByteOnTwo, with the color fixed at 1 for the first line
            // and 0 for the second. Execute sends this to two-line screens on every address except
            // A.
            int tmp = 1; //红

            byte[] sendData = null;

            byte[] byteTemp1 = Encoding.Default.GetBytes(txt1);
            byte[] byteTemp2 = Encoding.Default.GetBytes(txt2);
            sendData = new byte[byteTemp1.Length + byteTemp2.Length + 8];

            sendData[0] = 0x23; //#

            sendData[1] = Toolfun.intToBytes2(byteTemp1.Length + 1)[1];
            sendData[2] = Toolfun.intToBytes2(byteTemp1.Length + 1)[0];
            sendData[3] = (byte)tmp;
            byteTemp1.CopyTo(sendData, 4);

            sendData[byteTemp1.Length + 4] = 0x24; //$

            sendData[byteTemp1.Length + 5] = Toolfun.intToBytes2(byteTemp2.Length + 1)[1];
            sendData[byteTemp1.Length + 6] = Toolfun.intToBytes2(byteTemp2.Length + 1)[0];
            sendData[byteTemp1.Length + 7] = 0x00;
            byteTemp2.CopyTo(sendData, byteTemp1.Length + 8);

            return sendData;
        }

        /// <summary>
        /// Builds 7 bytes: seconds, minutes, hours, a zero, then the three date parts in reverse
        /// split order. Each part goes through StrToToHexByte and keeps element 0, which is its
        /// last digit pair read as hex. So "45" becomes 0x45, and a four-digit part "1234" keeps
        /// only 0x34. Both strings need at least three parts, or indexing throws.
        /// </summary>
        private byte[] GetTimeBCDCode(string strTimeDate, string strTimeMinutes)
        {

            string[] sDate = strTimeDate.Split('-');
            string[] sTime = strTimeMinutes.Split(':');

            byte[] returnBCD = new byte[7];
            returnBCD[0] = StrToToHexByte(sTime[2])[0];
            returnBCD[1] = StrToToHexByte(sTime[1])[0];
            returnBCD[2] = StrToToHexByte(sTime[0])[0];
            returnBCD[3] = 0x00;
            returnBCD[4] = StrToToHexByte(sDate[2])[0];
            returnBCD[5] = StrToToHexByte(sDate[1])[0];
            returnBCD[6] = StrToToHexByte(sDate[0])[0];

            return returnBCD;
        }
        private byte[] StringToByteOne(string text)
        {
            byte[] byteData = Encoding.Default.GetBytes(text);

            byte[] data1 = new byte[byteData.Length + 4];
            data1[0] = 0x01;
            data1[1] = 0x10;
            data1[2] = (byte)EnvironmentInfo.onecolor;
            data1[3] = 0x00;

            byteData.CopyTo(data1, 4);
            byte[] data = new byte[data1.Length + 11];
            data[0] = 0xAA;
            data[1] = 0x55;
            data[2] = 0x03;
            data[3] = 100; //100;

            data[4] = 0x00;
            data[5] = 0x27;
            // The length bytes here go element 0 first. That is the opposite order from the screen
            // blocks and the ExcuteCommandDataOwn and ExcuteCommandDataOut frames.
            data[6] = Toolfun.intToBytes2(data1.Length)[0];
            data[7] = Toolfun.intToBytes2(data1.Length)[1];
            data1.CopyTo(data, 8);


            // The checksum input is the frame from index 2 through the end of the inner block,
            // plus two zero bytes where the checksum will go. For example, text "AB" gives a
            // 6-byte inner block, a 17-byte frame and a 14-byte checksum input, with the checksum
            // at indices 14 and 15 and 0xAF at 16.
            byte[] copyData = new byte[data1.Length + 8];
            System.Array.Copy(data, 2, copyData, 0, copyData.Length - 2);
            copyData[copyData.Length - 2] = 0x00;
            copyData[copyData.Length - 1] = 0x00;
            // CRC.CalculateCrc16 must return at least two bytes; element 0 lands three bytes from
            // the end and element 1 two bytes from the end.
            byte[] crcValue = CRC.CalculateCrc16(copyData);
            data[data.Length - 3] = crcValue[0];
            data[data.Length - 2] = crcValue[1];
            data[data.Length - 1] = 0xAF;

            string temp = string.Empty;
            if (data != null)
            {
                StringBuilder sb = new StringBuilder();
                for (int n = 0; n < data.Length; n++)
                {
                    sb.Append(data[n].ToString("X2") + " ");
                }

                temp = sb.ToString();
            }

            return data;
        }
        private byte[] StringToByteTwo(string text)
        {
            byte[] byteData = Encoding.Default.GetBytes(text);

            byte[] data1 = new byte[byteData.Length + 4];
            data1[0] = 0x02;
            data1[1] = 0x10;
            data1[2] = (byte)EnvironmentInfo.twocolor;
            data1[3] = 0x00;

            byteData.CopyTo(data1, 4);
            byte[] data = new byte[data1.Length + 11];
            data[0] = 0xAA;
            data[1] = 0x55;
            data[2] = 0x03;
            data[3] = 100; //100;

            data[4] = 0x00;
            data[5] = 0x27;
            data[6] = Toolfun.intToBytes2(data1.Length)[0];
            data[7] = Toolfun.intToBytes2(data1.Length)[1];
            data1.CopyTo(data, 8);


            byte[] copyData = new byte[data1.Length + 8];
            System.Array.Copy(data, 2, copyData, 0, copyData.Length - 2);
            copyData[copyData.Length - 2] = 0x00;
            copyData[copyData.Length - 1] = 0x00;
            byte[] crcValue = CRC.CalculateCrc16(copyData);
            data[data.Length - 3] = crcValue[0];
            data[data.Length - 2] = crcValue[1];
            data[data.Length - 1] = 0xAF;

            string temp = string.Empty;
            if (data != null)
            {
                StringBuilder sb = new StringBuilder();
                for (int n = 0; n < data.Length; n++)
                {
                    sb.Append(data[n].ToString("X2") + " ");
                }

                temp = sb.ToString();
            }

            return data;
        }

        private byte[] StringToByteThree(string text)
        {
            byte[] byteData = Encoding.Default.GetBytes(text);

            byte[] data1 = new byte[byteData.Length + 4];
            data1[0] = 0x03;
            data1[1] = 0x10;
            data1[2] = (byte)EnvironmentInfo.threecolor;
            data1[3] = 0x00;

            byteData.CopyTo(data1, 4);
            byte[] data = new byte[data1.Length + 11];
            data[0] = 0xAA;
            data[1] = 0x55;
            data[2] = 0x03;
            data[3] = 100; //100;

            data[4] = 0x00;
            data[5] = 0x27;
            data[6] = Toolfun.intToBytes2(data1.Length)[0];
            data[7] = Toolfun.intToBytes2(data1.Length)[1];
            data1.CopyTo(data, 8);


            byte[] copyData = new byte[data1.Length + 8];
            System.Array.Copy(data, 2, copyData, 0, copyData.Length - 2);
            copyData[copyData.Length - 2] = 0x00;
            copyData[copyData.Length - 1] = 0x00;
            byte[] crcValue = CRC.CalculateCrc16(copyData);
            data[data.Length - 3] = crcValue[0];
            data[data.Length - 2] = crcValue[1];
            data[data.Length - 1] = 0xAF;

            string temp = string.Empty;
            if (data != null)
            {
                StringBuilder sb = new StringBuilder();
                for (int n = 0; n < data.Length; n++)
                {
                    sb.Append(data[n].ToString("X2") + " ");
                }

                temp = sb.ToString();
            }

            return data;
        }

        private byte[] StringToByteFour(string text)
        {
            byte[] byteData = Encoding.Default.GetBytes(text);

            byte[] data1 = new byte[byteData.Length + 4];
            data1[0] = 0x04;
            data1[1] = 0x10;
            data1[2] = (byte)EnvironmentInfo.fourcolor;
            data1[3] = 0x00;

            byteData.CopyTo(data1, 4);
            byte[] data = new byte[data1.Length + 11];
            data[0] = 0xAA;
            data[1] = 0x55;
            data[2] = 0x03;
            data[3] = 100; //100;

            data[4] = 0x00;
            data[5] = 0x27;
            data[6] = Toolfun.intToBytes2(data1.Length)[0];
            data[7] = Toolfun.intToBytes2(data1.Length)[1];
            data1.CopyTo(data, 8);


            byte[] copyData = new byte[data1.Length + 8];
            System.Array.Copy(data, 2, copyData, 0, copyData.Length - 2);
            copyData[copyData.Length - 2] = 0x00;
            copyData[copyData.Length - 1] = 0x00;
            byte[] crcValue = CRC.CalculateCrc16(copyData);
            data[data.Length - 3] = crcValue[0];
            data[data.Length - 2] = crcValue[1];
            data[data.Length - 1] = 0xAF;

            string temp = string.Empty;
            if (data != null)
            {
                StringBuilder sb = new StringBuilder();
                for (int n = 0; n < data.Length; n++)
                {
                    sb.Append(data[n].ToString("X2") + " ");
                }

                temp = sb.ToString();
            }

            return data;
        }

        /// <summary>
        /// Same outer frame with command byte 0x05 and a one-byte payload, 12 bytes in all.
        /// Convert.ToByte throws OverflowException for values outside 0 to 255, so RTControlCard's
        /// volume must land in that range after division by 3.
        /// </summary>
        private byte[] IntToByteVoice(int voice)
        {
            byte[] data1 = new byte[] { Convert.ToByte(voice) };
            byte[] data = new byte[data1.Length + 11];
            data[0] = 0xAA;
            data[1] = 0x55;
            data[2] = 0x03;
            data[3] = 100; //100;

            data[4] = 0x00;
            data[5] = 0x05;
            data[6] = Toolfun.intToBytes2(data1.Length)[0];
            data[7] = Toolfun.intToBytes2(data1.Length)[1];
            data1.CopyTo(data, 8);


            byte[] copyData = new byte[data1.Length + 8];
            System.Array.Copy(data, 2, copyData, 0, copyData.Length - 2);
            copyData[copyData.Length - 2] = 0x00;
            copyData[copyData.Length - 1] = 0x00;
            byte[] crcValue = CRC.CalculateCrc16(copyData);
            data[data.Length - 3] = crcValue[0];
            data[data.Length - 2] = crcValue[1];
            data[data.Length - 1] = 0xAF;

            string temp = string.Empty;
            if (data != null)
            {
                StringBuilder sb = new StringBuilder();
                for (int n = 0; n < data.Length; n++)
                {
                    sb.Append(data[n].ToString("X2") + " ");
                }

                temp = sb.ToString();
            }

            return data;
        }
        /// <summary>
        /// Frames Data with command byte 0xF0 in the same outer layout and sends it. When Data1 is
        /// given, it is appended after the whole frame, outside the checksum, and both go in one
        /// SendData call.
        /// </summary>
        private int ExcuteCommandSetSoundVioce(int DeviceAddress, int cnt, int DeviceType, byte[] Data, int CommondType, string iamgeTimeStamp = "", byte[] Data1 = null)
        {
            byte[] sendData = new byte[Data.Length + 11];

            sendData[0] = 0xAA;
            sendData[1] = 0x55;
            sendData[2] = 0x03;
            sendData[3] = 100; //100;
            sendData[4] = 0x00;
            sendData[5] = 0xF0; //听口令设置

            sendData[6] = Toolfun.intToBytes2(Data.Length)[0];
            sendData[7] = Toolfun.intToBytes2(Data.Length)[1];
            Data.CopyTo(sendData, 8);

            byte[] copyData = new byte[Data.Length + 8];
            System.Array.Copy(sendData, 2, copyData, 0, copyData.Length - 2);
            copyData[copyData.Length - 2] = 0x00;
            copyData[copyData.Length - 1] = 0x00;
            byte[] crcValue = CRC.CalculateCrc16(copyData);
            sendData[sendData.Length - 3] = crcValue[0];
            sendData[sendData.Length - 2] = crcValue[1];
            sendData[sendData.Length - 1] = 0xAF;

            string temp = string.Empty;
            if (sendData != null)
            {
                StringBuilder sb = new StringBuilder();
                for (int n = 0; n < sendData.Length; n++)
                {
                    sb.Append(sendData[n].ToString("X2") + " ");
                }

                temp = sb.ToString();
            }

            if (Data1 != null)
            {
                // CombineArray joins the frame and the extra bytes in that order; the extra bytes
                // keep no framing of their own.
                return SendData(Toolfun.CombineArray<byte>(new byte[][] { sendData, Data1 }).ToArray(), 0, true);
            }
            else
                return SendData(sendData, 0, true);
        }


        /// <summary>
        /// Sends an already complete frame unchanged. RTControlCard uses it for frames from
        /// IntToByteVoice and the StringToByte helpers.
        /// </summary>
        private int ExcuteCommandData(byte[] data)
        {
            return SendData(data, 0, true);
        }

        /// <summary>
        /// 执行语音命令
        /// </summary>
        private int ExcuteCommandVoiceData(int DeviceAddress, int cnt, int DeviceType, byte[] Data, string iamgeTimeStamp = "", int CommondType = 177, byte[] NumberData = null)
        {
            // Forwards all arguments to ExcuteCommandSoundVioce. The resulting frame is built from
            // Data alone, with NumberData appended after it when given, so the address and type
            // arguments do not change the bytes sent.
            int result = -1;

            result = ExcuteCommandSoundVioce(DeviceAddress, cnt, DeviceType, Data, CommondType, iamgeTimeStamp, NumberData);

            return result;
        }

        /// <summary>
        /// 播放停车时间
        /// </summary>
        private byte[] GetSountStayTimeCommanData(byte[] Data)
        {
            // Wraps Data in the same outer frame with command byte 44 (decimal) and returns the
            // frame without sending it.
            byte[] sendData = new byte[Data.Length + 11];

            sendData[0] = 0xAA;
            sendData[1] = 0x55;
            sendData[2] = 0x03;
            sendData[3] = 100; //100;
            sendData[4] = 0x00;
            sendData[5] = 44; //听口令

            sendData[6] = Toolfun.intToBytes2(Data.Length)[0];
            sendData[7] = Toolfun.intToBytes2(Data.Length)[1];
            Data.CopyTo(sendData, 8);

            byte[] copyData = new byte[Data.Length + 8];
            System.Array.Copy(sendData, 2, copyData, 0, copyData.Length - 2);
            copyData[copyData.Length - 2] = 0x00;
            copyData[copyData.Length - 1] = 0x00;
            byte[] crcValue = CRC.CalculateCrc16(copyData);
            sendData[sendData.Length - 3] = crcValue[0];
            sendData[sendData.Length - 2] = crcValue[1];
            sendData[sendData.Length - 1] = 0xAF;

            string temp = string.Empty;
            if (sendData != null)
            {
                StringBuilder sb = new StringBuilder();
                for (int n = 0; n < sendData.Length; n++)
                {
                    sb.Append(sendData[n].ToString("X2") + " ");
                }

                temp = sb.ToString();
            }

            return sendData;
        }


        /// <summary>
        /// Frames Data with command byte 0x22, the layout shared by RTControlCard's Sound and
        /// MoneyExpires branches, then sends it. When Data1 is not null, it follows the frame in
        /// the same SendData call.
        /// </summary>
        private int ExcuteCommandSoundVioce(int DeviceAddress, int cnt, int DeviceType, byte[] Data, int CommondType, string iamgeTimeStamp = "", byte[] Data1 = null)
        {
            byte[] sendData = new byte[Data.Length + 11];

            sendData[0] = 0xAA;
            sendData[1] = 0x55;
            sendData[2] = 0x03;
            sendData[3] = 100; //100;
            sendData[4] = 0x00;
            sendData[5] = 0x22; //听口令

            sendData[6] = Toolfun.intToBytes2(Data.Length)[0];
            sendData[7] = Toolfun.intToBytes2(Data.Length)[1];
            Data.CopyTo(sendData, 8);

            // For example, a 5-byte payload gives a 16-byte frame and a 13-byte checksum input (11
            // bytes copied from index 2 plus two zeros), with the checksum at indices 13 and 14
            // and 0xAF at 15.
            byte[] copyData = new byte[Data.Length + 8];
            System.Array.Copy(sendData, 2, copyData, 0, copyData.Length - 2);
            copyData[copyData.Length - 2] = 0x00;
            copyData[copyData.Length - 1] = 0x00;
            byte[] crcValue = CRC.CalculateCrc16(copyData);
            sendData[sendData.Length - 3] = crcValue[0];
            sendData[sendData.Length - 2] = crcValue[1];
            sendData[sendData.Length - 1] = 0xAF;

            string temp = string.Empty;
            if (sendData != null)
            {
                StringBuilder sb = new StringBuilder();
                for (int n = 0; n < sendData.Length; n++)
                {
                    sb.Append(sendData[n].ToString("X2") + " ");
                }

                temp = sb.ToString();
            }

            if (Data1 != null)
            {
                // The image timestamp is not passed here, so SendData receives its default for
                // every sound frame.
                return SendData(Toolfun.CombineArray<byte>(new byte[][] { sendData, Data1 }).ToArray(), 0, true);
            }
            else
                return SendData(sendData, 0, true);
        }

        #endregion
    }
}
