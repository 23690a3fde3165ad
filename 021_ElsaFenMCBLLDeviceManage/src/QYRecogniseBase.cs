/*
 * A base class for a device driver that turns command requests into byte frames for the screen,
 * voice, gate and configuration functions of one device, and passes each frame to the overridable
 * SendData. Callers first run Init, which stores the device record and calls Connect, and
 * SetCallBack; they then send CRequest objects to Execute. Execute reads the device record from
 * Params[0], takes a per-instance lock and dispatches on CommandType. It returns a CResponse whose
 * Result is the handler's int return code cast to byte. Text and sound requests for devices whose
 * DisplayScreenType is above 2 go to RTControlCard, which builds a different frame layout with its
 * own CRC and trailer byte. The busy flag and last-show time are shared by both paths and limit
 * how often the screen is overwritten.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ElsaFen.Common.Entities;
using ElsaFen.Common.Image;
using ElsaFen.Common.Image.Bean;
using ElsaFen.Common.Image.Enum;
using ElsaFen.Common.Model;
using ElsaFen.Common.Model.Enum;
using ElsaFen.Framework;
using ElsaFen.Framework.Utility;
using ElsaFen.MC.BLL.IssueManage;
using ElsaFen.MC.BLL.SystemSetting;
using ElsaFen.MC.IBIZ;

namespace ElsaFen.MC.BLL.DeviceManage
{
    /// <summary>
    /// 全亿识别基类
    /// </summary>
    [Serializable]
    class QYRecogniseBase
    {
        /// <summary>
        /// Address of the device, copied from park_device.ip_address in Init. CallBackStatus passes
        /// it to the status callback, so a status report carries an empty string until Init has
        /// run.
        /// </summary>
        protected string m_MachineIP = "";
        /// <summary>
        /// Device record kept from the last Init call. It starts as an empty park_device so the
        /// field is never null. Execute does not read it; it takes the device from each request's
        /// Params[0] instead.
        /// </summary>
        protected park_device m_deviceInfo = new park_device();

        //加锁
        private object obj = new object();

        /// <summary>
        /// Busy flag for the screen-text throttle. Each text send that passes the check sets it to
        /// the inverse of the request's wait flag. While it is true, a request whose wait flag is
        /// true is dropped if it arrives within 10 seconds of LastShow.
        /// </summary>
        protected bool CurrentScreenIsbusy = false;
        /// <summary>
        /// Time of the last text actually sent to the screen. It starts at construction time, so
        /// the 10-second window is already running for the first request. Every comparison converts
        /// DateTime.Now with the same ReportDateTimeFormat call, so both sides of the check use one
        /// time basis.
        /// </summary>
        protected DateTime LastShow = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);

        /// <summary>
        /// Stores the channel value, address and device record, then connects, and returns
        /// Connect's result. The fields are set before Connect runs, so an override of Connect can
        /// read m_MachineIP and m_deviceInfo. In the base class Connect returns true, so Init
        /// always succeeds unless it is overridden.
        /// </summary>
        public bool Init(park_device deviceInfo,int avopsion)
        {
            m_avopsion = avopsion;
            m_MachineIP = deviceInfo.ip_address;
            m_deviceInfo = deviceInfo;
            // Connect is virtual. Whether Init really opens a link depends entirely on the
            // subclass; the base version only returns true.
            return this.Connect();
        }
        /// <summary>
        /// The callbacks are assigned together in SetCallBack and are null before it runs. In this
        /// class, only the status callback is invoked, from CallBackStatus, and that call is
        /// null-checked.
        /// </summary>
        protected Action<RecogniseResultInfo> m_RecogniseCallback;
        protected Action<int, object> m_AVCallback;
        protected Action<string, int, DeviceStatusInfo> m_StatusCallback;
        /// <summary>
        /// Channel value passed unchanged to the status callback next to the device address; it is
        /// set by Init and defaults to 0.
        /// </summary>
        protected int m_avopsion = 0;

        /// <summary>
        /// Replaces all three callbacks at once. Passing null for one clears it; CallBackStatus
        /// then skips the status report instead of throwing.
        /// </summary>
        public void SetCallBack(Action<RecogniseResultInfo> recogniseCallback, Action<int,object> AVCallback, Action<string, int, DeviceStatusInfo> StatusCallback)
        {
            m_RecogniseCallback = recogniseCallback;
            m_AVCallback = AVCallback;
            m_StatusCallback = StatusCallback;
        }

        /// <summary>
        /// Base connect that does nothing and reports success. Init returns whatever this returns.
        /// </summary>
        public virtual bool Connect()
        {
            return true;
        }

        /// <summary>
        /// Reconnect hook; the base version ignores the type and reports success.
        /// </summary>
        public virtual bool ReConnect(int type)
        {
            return true;
        }

        /// <summary>
        /// Configuration hook; the base version ignores the type and reports success.
        /// </summary>
        public virtual bool SetAlprCfg(int type)
        {
            return true;
        }

        /// <summary>
        /// Single entry point for device commands. It unpacks the typed arguments from
        /// CRequest.Params by position (Params[0] is always the device record) and calls the
        /// matching virtual or frame-building method under the instance lock. It maps the int
        /// result to CResponse.Result and, for read commands, puts the output objects into
        /// CResponse.Params. Any exception is turned into a FailAgain response, for example from a
        /// wrong Params type or a short Params array. imageTimeSatap is passed through to the frame
        /// senders.
        /// </summary>
        public virtual CResponse Execute(CRequest CRequest,string imageTimeSatap="")
        {
            // A fresh response per call; Params stays unset unless a read branch fills it.
            CResponse CResponse = new CResponse();
            // Default result code 2. It is reported for every branch that does not assign r:
            // Synchronize, OpenGate in any other mode, SetScreenDefaultInfo on a non-four-line
            // screen, a throttled text request, and unknown sound codes.
            byte r = (byte)2;
            // Only AddCard writes this. It is used as the Result instead of r for that command, so
            // AddCard results are not truncated to a byte.
            int add_card_result = 0;
            try
            {
                // The "as" cast yields null, instead of throwing, when Params[0] is not a
                // park_device. Code below must then fall back to the global screen type and log an
                // empty address.
                park_device deviceInfo = CRequest.Params[0] as park_device;

                // Screen type 0 is used when no device record is given. This can differ from
                // DOUBLELCDScreen, which then comes from EnvironmentInfo.ScreenType.
                int DisplayScreenType = 0;
                if (null != deviceInfo)
                {
                    DisplayScreenType = deviceInfo.DisplayScreenType;
                }

                // Frame payload built by the text and sound branches; it stays null for every
                // other command.
                byte[] show = null;
                // Serialises all commands on one instance so that frames and the busy/LastShow
                // state are not interleaved between threads. Logging and exception handling run
                // outside this block.
                lock (obj) { 
                // The same screen-type number both chooses the text layout and becomes the address
                // in ExcuteCommandData. For example, type 1 goes to the short-header layout with
                // second byte 0x42, type 2 to the same layout with 0x43, and any other value to
                // the layout that carries the address byte itself.
                enumDeviceAddress DOUBLELCDScreen = deviceInfo == null ? (enumDeviceAddress)EnvironmentInfo.ScreenType : (enumDeviceAddress)deviceInfo.DisplayScreenType;               
                // Each branch sets r from a handler's int result cast to byte. In C#'s default
                // unchecked context a stub's -1 becomes 255, so unimplemented operations come back
                // as (enumResultType)255 rather than a negative value.
                switch (CRequest.CommandType)
                {
                    //波特率设定
                    case enumCommandType.BaudRate:
                        // Convert.ToInt32 accepts a boxed number or a numeric string. A
                        // non-numeric string throws FormatException, which ends as a FailAgain
                        // response.
                        int nRate = Convert.ToInt32(CRequest.Params[1]);
                        r = (byte)SetButarate(nRate);
                        break;
                    //语音测试
                    case enumCommandType.TestVoice:
                        // Devices with a screen type above 2 report success (0) without sending
                        // anything for the voice test.
                        if (DisplayScreenType > 2)
                        {
                            r = 0;
                            break;
                        }
                        byte[] s1 = new byte[0];
                        // Sends an empty payload with device type 2. The command byte is the
                        // numeric value of enumCommandType.TestVoice instead of the usual 177.
                        // That byte only reaches the wire when the address is 1 or 2.
                        r = (byte)ExcuteCommandData((int)DOUBLELCDScreen, 1, 2, s1, imageTimeSatap, (int)enumCommandType.TestVoice);
                        break;
                    //卡片清空
                    case enumCommandType.ClearCard:
                        // The clear type is passed as an int; the base ClearCard returns -1, so
                        // this reports 255 unless it is overridden.
                        r = (byte)ClearCard(Convert.ToInt32(CRequest.Params[1]));
                        break;
                    //波特率(初始化参数)
                    case enumCommandType.InitDevice:
                        // The reset type is converted like the baud rate and passed to
                        // SetDeviceInit.
                        int nResetType = Convert.ToInt32(CRequest.Params[1]);
                        r = (byte)SetDeviceInit(nResetType);
                        break;
                    //校准时间
                    case enumCommandType.CheckTime:
                        // This is a direct unbox: Params[1] must hold a boxed DateTime. A null or
                        // a date string throws and the call reports FailAgain.
                        DateTime dt = (DateTime)CRequest.Params[1];
                        r = (byte)SetDeviceTime(dt);
                        break;
                    //添加卡片
                    case enumCommandType.AddCard:
                        // A direct cast: Params[1] must be a List<AddCardModel>. The int result
                        // goes into add_card_result, so r stays 2 and the log line shows 2 for
                        // this command.
                        List<AddCardModel> addInfo = (List<AddCardModel>)CRequest.Params[1];
                        add_card_result=AddCard(addInfo);
                        break;
                    //读取卡片
                    case enumCommandType.GetCard:
                        // The out list is returned as the only response parameter, and it is
                        // present even when GetCard fails, because the base version hands back an
                        // empty list.
                        List<AddCardModel>GetCardList = new List<AddCardModel>();
                        r = (byte)GetCard(out GetCardList, Convert.ToInt32(CRequest.Params[1]));
                        CResponse.Params = new object[] { GetCardList };
                        break;
                    //设置设备参数
                    case enumCommandType.SetDeviceParam:
                        // Params[1] must already be a DeviceAttributesInfo; the cast throws for
                        // anything else.
                        DeviceAttributesInfo Attrinfo = (DeviceAttributesInfo)CRequest.Params[1];
                        r = (byte)SetDeviceAttr(Attrinfo);
                        break;
                    //设置收费标准
                    case enumCommandType.SetChargeParam:
                        // Params[1] must already be a ParkTempChargingStandard; the cast throws
                        // for anything else.
                        var chargeinfo = (ParkTempChargingStandard)CRequest.Params[1];
                        r = (byte)SetChargeStandard(chargeinfo);
                        break;
                    //获取收费标准
                    case enumCommandType.GetChargeParam:
                        // The list built here is replaced by the out argument; the response always
                        // carries a list, which is empty from the base implementation.
                        List<ParkTempChargingStandard> getchargelist = new List<ParkTempChargingStandard>();
                        r = (byte)GetChargeStandard(out getchargelist);
                        CResponse.Params = new object[] { getchargelist };
                        break;
                    //获取设备参数
                    case enumCommandType.GetDeviceParam:
                        // Returns the attributes object as Params[0] of the response, whatever the
                        // result code.
                        DeviceAttributesInfo Getinfo = new DeviceAttributesInfo();
                        r = (byte)GetDeviceAttr(out Getinfo);
                        CResponse.Params = new object[] { Getinfo };
                        break;
                    //对时
                    case enumCommandType.Synchronize:
                        // Nothing is sent for Synchronize; the result stays at the default 2.
                        break;
                    //获取进出记录条数
                    case enumCommandType.GetRecordCount:
                        // Params[1] must be a boxed bool. The count comes back as the single
                        // response parameter and is 0 from the base implementation.
                        bool Charge = (bool)CRequest.Params[1];
                        int count = 0;
                        r = (byte)GetRecordCount(Charge, out count);
                        CResponse.Params = new object[] { count };
                        break;
                    //发送车队设置
                    case enumCommandType.MotorcadeSet:
                        // The fleet setting is converted to int and forwarded; the base
                        // SetMotorcade returns -1.
                        int iMotorcade1 = Convert.ToInt32(CRequest.Params[1]);
                        r = (byte)SetMotorcade(iMotorcade1);
                        break;
                    //手动识别
                    case enumCommandType.RecogByManual:
                        // Forwards to the virtual manual-recognition call with no arguments.
                        r = (byte)RecogByManual();
                        break;
                    //获取固件版本
                    case enumCommandType.GetVer:
                        // The two version strings are returned in this order: device first, then
                        // extra. Both are empty from the base implementation.
                        string VerDevice = "";
                        string VerEx = "";
                        r = (byte)GetVer(out VerDevice, out VerEx);
                        CResponse.Params = new object[] { VerDevice, VerEx };
                        break;
                    case enumCommandType.GetAPPALPRCONFIG:
                        // Reads the recognition configuration and unpacks its flag byte. When the
                        // base implementation runs, the struct is all zeros, so every flag is
                        // false and the three numbers are 0.
                        AlprSDK.APP_ALPR_CONFIG aPP_ALPR_CONFIG1;
                        r = (byte)GetAPPALPRCONFIG(out aPP_ALPR_CONFIG1);
                        // Each of the eight bits of nLaneCount becomes one bool, lowest bit first.
                        // For example, 0x05 sets the first and third flags (bits 0x01 and 0x04)
                        // and clears the other six.
                        byte lanecount = aPP_ALPR_CONFIG1.nLaneCount;
                        bool bDetectionCar = (lanecount & 0x01) == 0x01;  //          车辆入场检测
                        bool bAntifakePlate = (lanecount & 0x02) == 0x02;  //            防伪装
                        bool bRecogCarLogo = (lanecount & 0x04) == 0x04;  //            车标识别
                        bool bRecogCarType = (lanecount & 0x08) == 0x08;  //             车型识别
                        bool bRecogCarColor = (lanecount & 0x10) == 0x10;  //             车身颜色识别
                        bool bUnlicensedCar = (lanecount & 0x20) == 0x20;
                        bool bPlateAlarmFilter = (lanecount & 0x40) == 0x40;
                        bool bUnlicensedCarTimeoutAdvance = (lanecount & 0x80) == 0x80;//无牌车超时识别提前     
                        // The response holds eleven values in a fixed order: the eight flags, then
                        // the timeout count and the minimum and maximum plate width. Callers read
                        // them by index.
                        CResponse.Params = new object[] { bDetectionCar, bAntifakePlate, bRecogCarLogo, bRecogCarType, bRecogCarColor, bUnlicensedCar, bPlateAlarmFilter, bUnlicensedCarTimeoutAdvance
                                ,aPP_ALPR_CONFIG1.nUnlicensedCarTimeoutNum,aPP_ALPR_CONFIG1.nMinPlateWidth,aPP_ALPR_CONFIG1.nMaxPlateWidth};
                        break;
                    case enumCommandType.GetPLedScreenConfig:
                        // Returns four fields of the LED screen settings in a fixed order: the two
                        // volumes, then the start and end times.
                        AlprSDK.LedScreenConfig led;
                        r = (byte)GetPLedScreenConfig(out led);
                        CResponse.Params = new object[] { led.nWhisperModeVolume, led.nLoudModeVolume, led.nStartTime, led.nEndTime };
                        break;
                    case enumCommandType.SetPLedScreenConfig:
                        // All four settings are converted with Convert.ToInt32 in parameter order.
                        // The byte result is also echoed as the only response parameter.
                        r = (byte)SetPLedScreenConfig(Convert.ToInt32(CRequest.Params[1]), Convert.ToInt32(CRequest.Params[2]), Convert.ToInt32(CRequest.Params[3]), Convert.ToInt32(CRequest.Params[4]));
                        CResponse.Params = new object[] { r };
                        break;
                    case enumCommandType.SetAPPALPRCONFIG:
                        AlprSDK.APP_ALPR_CONFIG aPP_ALPR_CONFIG;
                        // Params[1] to Params[7] must be boxed bools and Params[8] a boxed int,
                        // because these are direct unboxing casts. A boxed long there throws
                        // InvalidCastException. Params[9] and Params[10] go through
                        // Convert.ToInt16, so values outside -32768..32767 throw
                        // OverflowException; both failures end as FailAgain.
                        r = (byte)SetAPPALPRCONFIG((bool)CRequest.Params[1], (bool)CRequest.Params[2], (bool)CRequest.Params[3], (bool)CRequest.Params[4], (bool)CRequest.Params[5], 
                            (bool)CRequest.Params[6], (bool)CRequest.Params[7],(int)CRequest.Params[8], Convert.ToInt16(CRequest.Params[9]), Convert.ToInt16(CRequest.Params[10]),out aPP_ALPR_CONFIG);
                        CResponse.Params = new object[] { aPP_ALPR_CONFIG };
                        break;
                    case enumCommandType.SetP2PServerAddress:
                        // The address is taken with Convert.ToString, so a null parameter becomes
                        // an empty string instead of throwing. The result byte is echoed in
                        // Params.
                        r = (byte)SetP2PServerAddress(Convert.ToString(CRequest.Params[1]));
                        CResponse.Params = new object[] { r };
                        break;
                    //心跳
                    case enumCommandType.HardWareHeartBeat2:
                        // A heartbeat always reports success (0), whatever HeartBeat does; this
                        // command is also left out of the log.
                        HeartBeat();
                        r = 0;
                        break;
                    case enumCommandType.VoiceValue:
                        // Devices above type 2 take the whole request to RTControlCard, which
                        // builds a different volume frame. The call happens inside the lock;
                        // Monitor locks are re-entrant on the same thread, so RTControlCard's own
                        // lock on the same object does not block. The early return also skips this
                        // method's log line.
                        if (DisplayScreenType > 2)
                        {
                            return RTControlCard(CRequest, imageTimeSatap);
                        }
                        #region 控制音量
                        byte[] vdata2 = new byte[2];
                        vdata2 = new byte[1];
                        // The volume is converted to int and then cast to byte unchecked, so it
                        // wraps: 300 becomes 44 and -1 becomes 255. Only one payload byte is sent.
                        vdata2[0] = (byte)Convert.ToInt32(CRequest.Params[1]);
                        // Uses device type 0 and the VoiceValue command number as the command
                        // byte, unlike the text (174) and sound (177) sends.
                        r = (byte)ExcuteCommandData((int)DOUBLELCDScreen, 1, 0, vdata2, imageTimeSatap, (int)enumCommandType.VoiceValue);
                        #endregion
                        break;
                    case enumCommandType.Reboot:
                        byte[] rData2 = new byte[2];
                        // Restart is left to the virtual RebootDevice, whose base version returns
                        // -1.
                        r = (byte)RebootDevice();
                        break;
                    //心跳
                    case enumCommandType.HardWareHeartBeat:
                        // Same handling as HardWareHeartBeat2: HeartBeat is called and success is
                        // reported without checking anything.
                        HeartBeat();
                        r = 0;
                        break;
                    //开闸
                    case enumCommandType.OpenGate:
                        // The work mode must be a boxed enumSetWorkMode or its underlying type.
                        // Only ScanAndManualUnlock opens the gate; in every other mode r stays 2
                        // and nothing is sent.
                        enumSetWorkMode setWorkMode = (enumSetWorkMode)CRequest.Params[1];
                        if(setWorkMode == enumSetWorkMode.ScanAndManualUnlock) {
                                //手动识别同时手动开闸
                                r = (byte)OpenGate(imageTimeSatap);
                            }
                        break;
                    case enumCommandType.SendSoundNumberCommand:
                        // Four-line and other extended screens above type 2 are drawn by
                        // RTControlCard's four-frame layout instead.
                        if (DisplayScreenType >2)
                        {
                            //音箱另外业务逻辑
                            return RTControlCard(CRequest, imageTimeSatap);                            
                        }
                        // Params[1] and Params[2] are the first two lines. A null string gives an
                        // empty builder, because the StringBuilder(string) constructor accepts
                        // null.
                        StringBuilder Line1Text = new System.Text.StringBuilder((string)CRequest.Params[1]);
                        StringBuilder Line2Text = new System.Text.StringBuilder((string)CRequest.Params[2]);

                        StringBuilder Line3Text = new System.Text.StringBuilder();
                        StringBuilder Line4Text = new System.Text.StringBuilder();

                        // Wait flag: true means this text may be dropped while an earlier text
                        // still holds the screen; false means it always shows and takes the screen
                        // itself.
                        bool waiteorfreeinverstion = (bool)CRequest.Params[3];
                       
                        if (DisplayScreenType == 2)
                        {
                            Line3Text = new System.Text.StringBuilder((string)CRequest.Params[4]);
                            Line4Text = new System.Text.StringBuilder((string)CRequest.Params[5]);
                            // Centring pads each non-empty line with leading spaces according to
                            // its encoded byte length. For example, "AB" (2 bytes) gains (8-2)/2 =
                            // 3 spaces.
                            if (EnvironmentInfo.CenteredDisplay)
                            {
                                InsertCountByteCenter(Line1Text);
                                InsertCountByteCenter(Line2Text);
                                InsertCountByteCenter(Line3Text);
                                InsertCountByteCenter(Line4Text);
                            }

                            // Length in seconds of the busy window used by the check below.
                            var avaliablesec3 = 10;

                            byte[] Data = GetShowByteOnTwo(Line1Text.ToString(), Line2Text.ToString(), new byte[] { 1, 1 });
                            byte[] Data3 = GetShowThirdFour(Line3Text.ToString(), Line4Text.ToString(), new byte[] { 0, 0 });

                            // Both segment pairs are joined into one payload in line order, so a
                            // single frame carries all four lines.
                            show = new byte[Data.Length + Data3.Length];
                            Data.CopyTo(show, 0);
                            Data3.CopyTo(show, Data.Length);
                            // The text is skipped only when all three hold: the screen is busy,
                            // this request may wait, and the last shown text is under 10 seconds
                            // old. Example: a text with wait=false at t=0 is shown and sets busy.
                            // A wait=true text at t=4 is dropped, because 0+10 > 4, and r stays 2.
                            // The same text at t=12 is shown and clears busy.
                            if (!(CurrentScreenIsbusy && waiteorfreeinverstion && LastShow.AddSeconds(avaliablesec3) > ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now)))
                            {
                                // After a send, busy holds the inverse of the wait flag, so a text
                                // with wait=false protects itself from waiting texts for the next
                                // 10 seconds.
                                CurrentScreenIsbusy = !waiteorfreeinverstion;
                                LastShow = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
                                // Text frames use device type 1 and command byte 174; the
                                // timestamp is passed along to SendData.
                                r = (byte)ExcuteCommandData((int)DOUBLELCDScreen, 1, 1, show, imageTimeSatap, 174);
                            }
                        }
                        else
                        {
                            // This path handles screen types up to 1, and devices without a
                            // record. It centres only the first two lines, with the same formula
                            // as InsertCountByteCenter but without its empty check, so an empty
                            // line receives (8-0)/2 = 4 spaces.
                            if (EnvironmentInfo.CenteredDisplay)
                            {
                                var Line1Textadd = 0;
                                // Lines of 7 or more encoded bytes get no padding. A 6-byte line
                                // gets (8-6)/2 = 1 space.
                                if (Encoding.Default.GetBytes(Line1Text.ToString()).Length < 7)
                                {
                                    Line1Textadd = (8 - Encoding.Default.GetBytes(Line1Text.ToString()).Length) / 2;
                                }
                                // Inserting a count of 0 leaves the text unchanged, so long lines
                                // pass through this step untouched.
                                Line1Text.Insert(0, " ", Line1Textadd);


                                var Line2Textadd = 0;
                                if (Encoding.Default.GetBytes(Line2Text.ToString()).Length < 7)
                                {
                                    Line2Textadd = (8 - Encoding.Default.GetBytes(Line2Text.ToString()).Length) / 2;
                                }
                                Line2Text.Insert(0, " ", Line2Textadd);
                            }
                            //单色屏幕处理
                            if (DOUBLELCDScreen == enumDeviceAddress.OutDevice)
                            {
                                // For OutDevice the two lines are sent as their raw encoded bytes,
                                // joined by Toolfun.CopyByte, without segment headers or colour
                                // bytes.
                                byte[] Line1TextArr = Encoding.Default.GetBytes(Line1Text.ToString());
                                byte[] Line2TextArr = Encoding.Default.GetBytes(Line2Text.ToString());

                                show = Toolfun.CopyByte(Line1TextArr, Line2TextArr);
                                
                            }
                            else
                            {
                                // Every other screen gets the two-segment layout with fixed
                                // colours 1 and 0.
                                show = GetShowByte(Line1Text.ToString(), Line2Text.ToString());
                            }
                            var avaliablesec = 10;
                            // Same 10-second busy check as the four-line branch, sharing the same
                            // busy flag and LastShow.
                            if (!(CurrentScreenIsbusy && waiteorfreeinverstion && LastShow.AddSeconds(avaliablesec) > ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now)))
                            {
                                CurrentScreenIsbusy = !waiteorfreeinverstion;
                                LastShow = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
                                r = (byte)ExcuteCommandData((int)DOUBLELCDScreen, 1, 1, show, imageTimeSatap, 174);
                            }
                        }
                        break;
                    case enumCommandType.SetScreenDefaultInfo:
                        // These are direct unboxing casts: Params[1], [2], [3] and [5] must be
                        // boxed ints, and Params[4] must not be null. They are read before the
                        // screen-type check, so a wrongly typed request fails even when nothing
                        // would be sent.
                        var DefaultCountryCode = (int)CRequest.Params[1];
                        var DefaultShowMove = (int)CRequest.Params[2];
                        var DefaultShowspeed = (int)CRequest.Params[3];
                        string DefaultShowData = CRequest.Params[4].ToString();
                        var DefaultShowTime = (int)CRequest.Params[5];
                        // Only four-line screens (type 2) receive the default-display frames; for
                        // other types r stays 2.
                        if (DisplayScreenType == 2)
                        {
                            r = (byte)SetScreenDefault(DefaultCountryCode, DefaultShowMove, DefaultShowspeed, DefaultShowData, DefaultShowTime);
                        }
                        break;
                    case enumCommandType.SendSoundCommand:
                        // Screens above type 2 get the voice frame layout built by RTControlCard.
                        if (DisplayScreenType > 2)
                        {
                            //音箱独立业务处理
                            return RTControlCard(CRequest, imageTimeSatap);
                        }
                        // Params[2] is the spoken text prefix. ToString throws for null, which
                        // ends as FailAgain; an empty string is allowed and skips the shortening
                        // below.
                        string soundHairperson = CRequest.Params[2].ToString();
                        // Five fixed phrases are cut to one character each before the text is
                        // turned into sound bytes. Replace leaves text without those phrases
                        // unchanged, so the Contains guard only saves work.
                        if (!string.IsNullOrEmpty(soundHairperson) && (soundHairperson.Contains("机场") || soundHairperson.Contains("应急") || soundHairperson.Contains("厂内") || soundHairperson.Contains("无牌车入场") || soundHairperson.Contains("无牌车出场")))
                        {
                            soundHairperson = soundHairperson.Replace("机场", "机");
                            soundHairperson = soundHairperson.Replace("应急", "应");
                            soundHairperson = soundHairperson.Replace("厂内", "厂");
                            soundHairperson = soundHairperson.Replace("无牌车入场", "入");
                            soundHairperson = soundHairperson.Replace("无牌车出场", "出");
                        }
                        // Params[1] is unboxed as enumLEDSound. A value with no case below sends
                        // nothing and leaves r at 2.
                        switch ((enumLEDSound)CRequest.Params[1])
                        {
                            // Each sound case follows one pattern. OutDevice screens get a fixed
                            // text from FillSoundCommand encoded with Encoding.Default. Other
                            // screens get the text prefix as sound bytes followed by one or more
                            // two-byte sound codes. Both are sent with device type 2 and command
                            // byte 177.
                            case enumLEDSound.TempCarWelcom:
                                if (DOUBLELCDScreen == enumDeviceAddress.OutDevice)
                                {
                                    show = Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome);
                                }
                                else
                                {
                                    // The prefix bytes come first and the code bytes follow, so
                                    // the device gets the spoken text before the message code.
                                    show = UtilityDevice.getAscllCarNO(soundHairperson).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundWelcom)).ToArray();
                                }
                                r = (byte)ExcuteCommandData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case enumLEDSound.TempCarWelcomeHome:
                                if (DOUBLELCDScreen == enumDeviceAddress.OutDevice)
                                {
                                    show = Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome);
                                }
                                else
                                {
                                    show = UtilityDevice.getAscllCarNO(soundHairperson).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundWelcomeHome)).ToArray();
                                }
                                r = (byte)ExcuteCommandData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case enumLEDSound.TempCarWelcomeHome1:
                                if (DOUBLELCDScreen == enumDeviceAddress.OutDevice)
                                {
                                    show = Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome);
                                }
                                else
                                {
                                    // This case sends only the converted text prefix, with no
                                    // sound code appended.
                                    show = UtilityDevice.getAscllCarNO(soundHairperson).ToArray();
                                }
                                r = (byte)ExcuteCommandData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case enumLEDSound.MonthCarCarinWelcome:
                                if (DOUBLELCDScreen == enumDeviceAddress.OutDevice)
                                {
                                    show = Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome);
                                }
                                else
                                {
                                    show = UtilityDevice.getAscllCarNO(soundHairperson).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundMonthCarIn)).ToArray();
                                }
                                r = (byte)ExcuteCommandData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case enumLEDSound.TempCarCarIn:
                                if (DOUBLELCDScreen == enumDeviceAddress.OutDevice)
                                {
                                    show = Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome);
                                }
                                else
                                {
                                    show = UtilityDevice.getAscllCarNO(soundHairperson).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundTempCarInPark)).ToArray();
                                }
                                r = (byte)ExcuteCommandData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case enumLEDSound.WhiteCarCarIn:
                                if (DOUBLELCDScreen == enumDeviceAddress.OutDevice)
                                {
                                    show = Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome);
                                }
                                else
                                {
                                    show = UtilityDevice.getAscllCarNO(soundHairperson).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundWhiteCarIn)).ToArray();
                                }
                                r = (byte)ExcuteCommandData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case enumLEDSound.MonthCarWelcome:
                                if (DOUBLELCDScreen == enumDeviceAddress.OutDevice)
                                {
                                    show = Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome);
                                }
                                else
                                {
                                    show = UtilityDevice.getAscllCarNO(soundHairperson).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundWelcom)).ToArray();
                                }
                                r = (byte)ExcuteCommandData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case enumLEDSound.MonthCarByebye:
                                if (DOUBLELCDScreen == enumDeviceAddress.OutDevice)
                                {
                                    show = Encoding.Default.GetBytes(FillSoundCommand.Sound_MonthCard_Out_Byebye);
                                }
                                else
                                {
                                    show = UtilityDevice.getAscllCarNO(soundHairperson).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.Sound_MonthCard_Out_Byebye)).ToArray();
                                }
                                r = (byte)ExcuteCommandData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case enumLEDSound.CardPermission:
                                if (DOUBLELCDScreen == enumDeviceAddress.OutDevice)
                                {
                                    show = Encoding.Default.GetBytes(FillSoundCommand.SoundValid);
                                }
                                else
                                {
                                    show = UtilityDevice.getAscllCarNO(soundHairperson).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundCarNOPermission)).ToArray();
                                }
                                r = (byte)ExcuteCommandData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case enumLEDSound.MonthCarCarInPark:
                                if (DOUBLELCDScreen == enumDeviceAddress.OutDevice)
                                {
                                    show = Encoding.Default.GetBytes(FillSoundCommand.CardOverDate);
                                }
                                else
                                {
                                    // Three two-byte codes are chained after the prefix, so the
                                    // payload is the prefix length plus 6 bytes.
                                    show = UtilityDevice.getAscllCarNO(soundHairperson).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundThisCar)).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundMonthCarExpries)).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundCallAdmin)).ToArray();
                                }
                                r = (byte)ExcuteCommandData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case enumLEDSound.CarInPark:
                                if (DOUBLELCDScreen == enumDeviceAddress.OutDevice)
                                {
                                    show = Encoding.Default.GetBytes(FillSoundCommand.CardHasBeenIn);
                                }
                                else
                                {
                                    show = UtilityDevice.getAscllCarNO(soundHairperson).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundThisCar)).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundCarInPark)).ToArray();
                                }
                                r = (byte)ExcuteCommandData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case enumLEDSound.CarOutRecordIsNull:
                                if (DOUBLELCDScreen == enumDeviceAddress.OutDevice)
                                {
                                    show = Encoding.Default.GetBytes(FillSoundCommand.CardHasBeenOut);
                                }
                                else
                                {
                                    show = UtilityDevice.getAscllCarNO(soundHairperson).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundThisCar)).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundInRecordNull)).ToArray();
                                }
                                r = (byte)ExcuteCommandData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case enumLEDSound.GoToCharge:
                                if (DOUBLELCDScreen == enumDeviceAddress.OutDevice)
                                {
                                    show = Encoding.Default.GetBytes(FillSoundCommand.PleaseGoToCharge);
                                }
                                else
                                {
                                    show = UtilityDevice.getAscllCarNO(soundHairperson).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundPleaseGoToCharge)).ToArray();
                                }
                                r = (byte)ExcuteCommandData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case enumLEDSound.Charging:
                                if (DOUBLELCDScreen == enumDeviceAddress.OutDevice)
                                {
                                    show = Encoding.Default.GetBytes(FillSoundCommand.ReadCardAtTheRgithPlace);
                                }
                                else
                                {
                                    show = UtilityDevice.getAscllCarNO(soundHairperson).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundProcessing)).ToArray();
                                }
                                r = (byte)ExcuteCommandData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case enumLEDSound.ChargingTimeOut:
                                if (DOUBLELCDScreen == enumDeviceAddress.OutDevice)
                                {
                                    show = Encoding.Default.GetBytes(FillSoundCommand.PleaseGoToCharge);
                                }
                                else
                                {
                                    show = UtilityDevice.getAscllCarNO(soundHairperson).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundPleaseGoToChargeOverTime)).ToArray();
                                }
                                r = (byte)ExcuteCommandData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case enumLEDSound.CallAdmin:
                                if (DOUBLELCDScreen == enumDeviceAddress.OutDevice)
                                {
                                    show = Encoding.Default.GetBytes(FillSoundCommand.PleaseCallAdmin);
                                }
                                else
                                {
                                    show = UtilityDevice.getAscllCarNO(soundHairperson).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundCallAdmin)).ToArray();
                                }
                                r = (byte)ExcuteCommandData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case enumLEDSound.ParkFull:
                                if (DOUBLELCDScreen == enumDeviceAddress.OutDevice)
                                {
                                    show = Encoding.Default.GetBytes(FillSoundCommand.SoundParkFull);
                                }
                                else
                                {
                                    show = UtilityDevice.getAscllCarNO(soundHairperson).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundParkFull)).ToArray();
                                }
                                r = (byte)ExcuteCommandData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case enumLEDSound.WhiteCarIn:
                                if (DOUBLELCDScreen == enumDeviceAddress.OutDevice)
                                {
                                    show = Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome);
                                }
                                else
                                {
                                    show = UtilityDevice.getAscllCarNO(soundHairperson).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundWhiteCarIn)).ToArray();
                                }
                                r = (byte)ExcuteCommandData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case enumLEDSound.WhiteCarOut:
                                if (DOUBLELCDScreen == enumDeviceAddress.OutDevice)
                                {
                                    show = Encoding.Default.GetBytes(FillSoundCommand.Sound_MonthCard_Out_Byebye);
                                }
                                else
                                {
                                    show = UtilityDevice.getAscllCarNO(soundHairperson).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundWhiteCarOut)).ToArray();
                                }
                                r = (byte)ExcuteCommandData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case enumLEDSound.CallAdmin1:
                                if (DOUBLELCDScreen == enumDeviceAddress.OutDevice)
                                {
                                    show = Encoding.Default.GetBytes(FillSoundCommand.PleaseCallAdmin);
                                }
                                else
                                {
                                    show = UtilityDevice.getAscllCarNO(soundHairperson).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundCallAdmin)).ToArray();
                                }
                                r = (byte)ExcuteCommandData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case enumLEDSound.PleaseWait:
                                if (DOUBLELCDScreen == enumDeviceAddress.OutDevice)
                                {
                                    // The OutDevice text here joins two fixed strings before
                                    // encoding.
                                    show = Encoding.Default.GetBytes(FillSoundCommand.SystemProssing + FillSoundCommand.PleaseWaiting);
                                }
                                else
                                {
                                    // This case sends no text prefix; the payload is exactly two
                                    // sound codes, 4 bytes.
                                    show = Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundProcessing).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundPleaseWait)).ToArray();
                                }
                                r = (byte)ExcuteCommandData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case enumLEDSound.WhiteInCarAgain:
                                if (DOUBLELCDScreen == enumDeviceAddress.OutDevice)
                                {
                                    show = Encoding.Default.GetBytes(FillSoundCommand.CardHasBeenIn);
                                }
                                else
                                {
                                    show = UtilityDevice.getAscllCarNO(soundHairperson).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundWhiteCarOut)).ToArray();
                                }
                                r = (byte)ExcuteCommandData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case enumLEDSound.MonthCarinAgain:
                                if (DOUBLELCDScreen == enumDeviceAddress.OutDevice)
                                {
                                    show = Encoding.Default.GetBytes(FillSoundCommand.CardHasBeenIn);
                                }
                                else
                                {
                                    show = UtilityDevice.getAscllCarNO(soundHairperson).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundWelcomAgain)).ToArray();
                                }
                                r = (byte)ExcuteCommandData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case enumLEDSound.MonthCarCarOut:
                                if (DOUBLELCDScreen == enumDeviceAddress.OutDevice)
                                {
                                    show = Encoding.Default.GetBytes(FillSoundCommand.CardHasBeenIn);
                                }
                                else
                                {
                                    show = UtilityDevice.getAscllCarNO(soundHairperson).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundMonthCardCarOut)).ToArray();
                                }
                                r = (byte)ExcuteCommandData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case enumLEDSound.TempCarCarOut:
                                if (DOUBLELCDScreen == enumDeviceAddress.OutDevice)
                                {
                                    show = Encoding.Default.GetBytes(FillSoundCommand.CardHasBeenIn);
                                }
                                else
                                {
                                    show = UtilityDevice.getAscllCarNO(soundHairperson).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundTempCarOut)).ToArray();
                                }
                                r = (byte)ExcuteCommandData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case enumLEDSound.ChargeInAgain:
                                if (DOUBLELCDScreen == enumDeviceAddress.OutDevice)
                                {
                                    show = Encoding.Default.GetBytes(FillSoundCommand.CardHasBeenIn);
                                }
                                else
                                {
                                    show = UtilityDevice.getAscllCarNO(soundHairperson).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundProvincenoEnu)).ToArray();
                                }
                                r = (byte)ExcuteCommandData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                        }
                        break;
                    case enumCommandType.SendSoundNumberCommand1:
                        if (DisplayScreenType > 2)
                        {
                            //音箱独立业务处理
                            return RTControlCard(CRequest, imageTimeSatap);
                        }

                        // For the numbered sounds, Params[3] holds the text prefix. The same five
                        // phrases are shortened as in SendSoundCommand.
                        string MsgshowSoundHairPerson1 = CRequest.Params[3].ToString();

                        if (!string.IsNullOrEmpty(MsgshowSoundHairPerson1) && (MsgshowSoundHairPerson1.Contains("机场") || MsgshowSoundHairPerson1.Contains("应急") || MsgshowSoundHairPerson1.Contains("厂内") || MsgshowSoundHairPerson1.Contains("无牌车入场") || MsgshowSoundHairPerson1.Contains("无牌车出场")))
                        {
                            MsgshowSoundHairPerson1 = MsgshowSoundHairPerson1.Replace("机场", "机");
                            MsgshowSoundHairPerson1 = MsgshowSoundHairPerson1.Replace("应急", "应");
                            MsgshowSoundHairPerson1 = MsgshowSoundHairPerson1.Replace("厂内", "厂");
                            MsgshowSoundHairPerson1 = MsgshowSoundHairPerson1.Replace("无牌车入场", "入");
                            MsgshowSoundHairPerson1 = MsgshowSoundHairPerson1.Replace("无牌车出场", "出");
                        }
                        // Params[1] must be a boxed int code. Codes 1, 4, 38, 39, 40, 41 and 42
                        // speak an amount read from Params[2] as a double. Codes 2, 3, 27, 28, 29,
                        // 30, 32 and 34 speak a day count read from Params[2] as an int. The rest
                        // send nothing.
                        switch ((int)CRequest.Params[1])
                        {
                            // Code 1: request for payment of the amount in Params[2].
                            case 1:
                                if (DOUBLELCDScreen == enumDeviceAddress.OutDevice)
                                {
                                    show = Encoding.Default.GetBytes(FillSoundCommand.PleaseCharge + UtilityDevice.getAscllMoney(Convert.ToDouble(CRequest.Params[2].ToString())));
                                }
                                else
                                {
                                    //应收费
                                    if (CRequest.Params[4].ToString().Length > 0)
                                    {
                                        // When Params[4] is non-empty, it is read as a stay time
                                        // and appended after a park-time code, following the
                                        // amount. Params[4] must exist for this case even on the
                                        // other branch, because its length is checked.
                                        show = UtilityDevice.getAscllCarNO(MsgshowSoundHairPerson1).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundPleaseCharge)).Concat(UtilityDevice.getAscllMoneyDouble(Convert.ToDouble(CRequest.Params[2].ToString()))).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundParkTime)).Concat(UtilityDevice.getAscllStayTime(CRequest.Params[4].ToString())).ToArray();
                                    }
                                    else
                                    {
                                        // Without a stay time, the payload ends with the amount
                                        // bytes.
                                        show = UtilityDevice.getAscllCarNO(MsgshowSoundHairPerson1).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundPleaseCharge)).Concat(UtilityDevice.getAscllMoneyDouble(Convert.ToDouble(CRequest.Params[2].ToString()))).ToArray();
                                    }
                                }
                                r = (byte)ExcuteCommandData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case 2:
                                //长期欢迎
                                if (DOUBLELCDScreen == enumDeviceAddress.OutDevice)
                                {
                                    // On OutDevice screens the day-count text is built with
                                    // Convert.ToInt32(Params[2]). Here the value must convert to
                                    // an int; a string such as "12.5" throws FormatException.
                                    show = Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome + FillSoundCommand.StrExpires + UtilityDevice.getAscllDays(Convert.ToInt32(CRequest.Params[2])) + FillSoundCommand.Tian);
                                }
                                else
                                {
                                    show = UtilityDevice.getAscllCarNO(MsgshowSoundHairPerson1).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundWelcom)).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundExpires)).Concat(UtilityDevice.getAscllDaysDouble(Convert.ToInt32(CRequest.Params[2].ToString()))).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundTian)).ToArray();
                                }
                                r = (byte)ExcuteCommandData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case 3:
                                //长期再见
                                if (DOUBLELCDScreen == enumDeviceAddress.OutDevice)
                                {
                                    show = Encoding.Default.GetBytes(FillSoundCommand.Sound_MonthCard_Out_Byebye + FillSoundCommand.StrExpires + UtilityDevice.getAscllDays(Convert.ToInt32(CRequest.Params[2])) + FillSoundCommand.Tian);
                                }
                                else
                                {
                                    show = UtilityDevice.getAscllCarNO(MsgshowSoundHairPerson1).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.Sound_MonthCard_Out_Byebye)).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundExpires)).Concat(UtilityDevice.getAscllDaysDouble(Convert.ToInt32(CRequest.Params[2].ToString()))).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundTian)).ToArray();
                                }
                                r = (byte)ExcuteCommandData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case 4:
                                if (DOUBLELCDScreen == enumDeviceAddress.OutDevice)
                                {
                                    show = Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome + FillSoundCommand.StrExpires + UtilityDevice.getAscllDays(Convert.ToInt32(CRequest.Params[2])) + FillSoundCommand.Tian);
                                }
                                else
                                {
                                    // Code 4 speaks an amount on non-OutDevice screens, while its
                                    // OutDevice text still treats Params[2] as a day count.
                                    show = UtilityDevice.getAscllCarNO(MsgshowSoundHairPerson1).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundWelcom)).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundProvince)).Concat(UtilityDevice.getAscllMoneyDouble(Convert.ToDouble(CRequest.Params[2].ToString()))).ToArray();
                                }
                                r = (byte)ExcuteCommandData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case 27:
                                if (DOUBLELCDScreen == enumDeviceAddress.OutDevice)
                                {
                                    show = Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome + FillSoundCommand.StrExpires + UtilityDevice.getAscllDays(Convert.ToInt32(CRequest.Params[2])) + FillSoundCommand.Tian);
                                }
                                else
                                {
                                    show = UtilityDevice.getAscllCarNO(MsgshowSoundHairPerson1).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundWelcomeHome)).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundExpires)).Concat(UtilityDevice.getAscllDaysDouble(Convert.ToInt32(CRequest.Params[2].ToString()))).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundTian)).ToArray();
                                }
                                r = (byte)ExcuteCommandData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            //去国
                            case 38:
                                if (DOUBLELCDScreen == enumDeviceAddress.OutDevice)
                                {
                                    show = Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome + FillSoundCommand.StrExpires + UtilityDevice.getAscllDays(Convert.ToInt32(CRequest.Params[2])) + FillSoundCommand.Tian);
                                }
                                else
                                {
                                    show = UtilityDevice.getAscllCarNO(MsgshowSoundHairPerson1).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundWelcomeHome)).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundProvince)).Concat(UtilityDevice.getAscllMoneyDouble(Convert.ToDouble(CRequest.Params[2].ToString()))).ToArray();
                                }
                                r = (byte)ExcuteCommandData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            //回国
                            case 39:
                                if (DOUBLELCDScreen == enumDeviceAddress.OutDevice)
                                {
                                    show = Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome + FillSoundCommand.StrExpires + UtilityDevice.getAscllDays(Convert.ToInt32(CRequest.Params[2])) + FillSoundCommand.Tian);
                                }
                                else
                                {
                                    // This case uses the literal sound code 126 instead of a named
                                    // constant, followed by the province code and the amount.
                                    show = UtilityDevice.getAscllCarNO(MsgshowSoundHairPerson1).Concat(Toolfun.intToBytes2Ex(126)).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundProvince)).Concat(UtilityDevice.getAscllMoneyDouble(Convert.ToDouble(CRequest.Params[2].ToString()))).ToArray();
                                }
                                r = (byte)ExcuteCommandData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            //欢迎继续使用
                            case 28:
                                if (DOUBLELCDScreen == enumDeviceAddress.OutDevice)
                                {
                                    show = Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome + FillSoundCommand.StrExpires + UtilityDevice.getAscllDays(Convert.ToInt32(CRequest.Params[2])) + FillSoundCommand.Tian);
                                }
                                else
                                {
                                    // Codes 28 and 29 build the same payload: prefix, expiry code,
                                    // day count and day-unit code, without a greeting code.
                                    show = UtilityDevice.getAscllCarNO(MsgshowSoundHairPerson1).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundExpires)).Concat(UtilityDevice.getAscllDaysDouble(Convert.ToInt32(CRequest.Params[2].ToString()))).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundTian)).ToArray();
                                }
                                r = (byte)ExcuteCommandData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            //欢迎光临
                            case 29:
                                if (DOUBLELCDScreen == enumDeviceAddress.OutDevice)
                                {
                                    show = Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome + FillSoundCommand.StrExpires + UtilityDevice.getAscllDays(Convert.ToInt32(CRequest.Params[2])) + FillSoundCommand.Tian);
                                }
                                else
                                {
                                    show = UtilityDevice.getAscllCarNO(MsgshowSoundHairPerson1).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundExpires)).Concat(UtilityDevice.getAscllDaysDouble(Convert.ToInt32(CRequest.Params[2].ToString()))).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundTian)).ToArray();
                                }
                                r = (byte)ExcuteCommandData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            // 长期车辆一去填补空
                            case 30:
                                if (DOUBLELCDScreen == enumDeviceAddress.OutDevice)
                                {
                                    show = Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome + FillSoundCommand.StrExpires + UtilityDevice.getAscllDays(Convert.ToInt32(CRequest.Params[2])) + FillSoundCommand.Tian);
                                }
                                else
                                {
                                    show = UtilityDevice.getAscllCarNO(MsgshowSoundHairPerson1).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundMonthCarIn)).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundExpires)).Concat(UtilityDevice.getAscllDaysDouble(Convert.ToInt32(CRequest.Params[2].ToString()))).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundTian)).ToArray();
                                }
                                r = (byte)ExcuteCommandData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            // 长期车辆最后一次进场欢迎
                            case 32:
                                if (DOUBLELCDScreen == enumDeviceAddress.OutDevice)
                                {
                                    show = Encoding.Default.GetBytes(FillSoundCommand.Sound_MonthCard_Out_Byebye + FillSoundCommand.StrExpires + UtilityDevice.getAscllDays(Convert.ToInt32(CRequest.Params[2])) + FillSoundCommand.Tian);
                                }
                                else
                                {
                                    show = UtilityDevice.getAscllCarNO(MsgshowSoundHairPerson1).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundWelcomAgain)).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundExpires)).Concat(UtilityDevice.getAscllDaysDouble(Convert.ToInt32(CRequest.Params[2].ToString()))).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundTian)).ToArray();
                                }
                                r = (byte)ExcuteCommandData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            // 长期车辆最后再见
                            case 34:
                                if (DOUBLELCDScreen == enumDeviceAddress.OutDevice)
                                {
                                    show = Encoding.Default.GetBytes(FillSoundCommand.Sound_MonthCard_Out_Byebye + FillSoundCommand.StrExpires + UtilityDevice.getAscllDays(Convert.ToInt32(CRequest.Params[2])) + FillSoundCommand.Tian);
                                }
                                else
                                {
                                    show = UtilityDevice.getAscllCarNO(MsgshowSoundHairPerson1).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundMonthCardCarOut)).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundExpires)).Concat(UtilityDevice.getAscllDaysDouble(Convert.ToInt32(CRequest.Params[2].ToString()))).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundTian)).ToArray();
                                }
                                r = (byte)ExcuteCommandData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            // 长期车辆再见补充费用
                            case 40:
                                if (DOUBLELCDScreen == enumDeviceAddress.OutDevice)
                                {
                                    show = Encoding.Default.GetBytes(FillSoundCommand.Sound_MonthCard_Out_Byebye + FillSoundCommand.StrExpires + UtilityDevice.getAscllDays(Convert.ToInt32(CRequest.Params[2])) + FillSoundCommand.Tian);
                                }
                                else
                                {
                                    show = UtilityDevice.getAscllCarNO(MsgshowSoundHairPerson1).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.Sound_MonthCard_Out_Byebye)).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundProvince)).Concat(UtilityDevice.getAscllMoneyDouble(Convert.ToDouble(CRequest.Params[2].ToString()))).ToArray();
                                }
                                r = (byte)ExcuteCommandData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            //长期车辆最后再见补充费用
                            case 41:
                                if (DOUBLELCDScreen == enumDeviceAddress.OutDevice)
                                {
                                    show = Encoding.Default.GetBytes(FillSoundCommand.Sound_MonthCard_Out_Byebye + FillSoundCommand.StrExpires + UtilityDevice.getAscllDays(Convert.ToInt32(CRequest.Params[2])) + FillSoundCommand.Tian);
                                }
                                else
                                {
                                    show = UtilityDevice.getAscllCarNO(MsgshowSoundHairPerson1).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundWelcomAgain)).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundProvince)).Concat(UtilityDevice.getAscllMoneyDouble(Convert.ToDouble(CRequest.Params[2].ToString()))).ToArray();
                                }
                                r = (byte)ExcuteCommandData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            //长期车辆最后再见补充费用
                            case 42:
                                if (DOUBLELCDScreen == enumDeviceAddress.OutDevice)
                                {
                                    show = Encoding.Default.GetBytes(FillSoundCommand.Sound_MonthCard_Out_Byebye + FillSoundCommand.StrExpires + UtilityDevice.getAscllDays(Convert.ToInt32(CRequest.Params[2])) + FillSoundCommand.Tian);
                                }
                                else
                                {
                                    // The literal sound code 127 is used here in place of a named
                                    // constant.
                                    show = UtilityDevice.getAscllCarNO(MsgshowSoundHairPerson1).Concat(Toolfun.intToBytes2Ex(127)).Concat(Toolfun.intToBytes2Ex(FillSoundCommandDoubleColor.SoundProvince)).Concat(UtilityDevice.getAscllMoneyDouble(Convert.ToDouble(CRequest.Params[2].ToString()))).ToArray();
                                }
                                r = (byte)ExcuteCommandData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case 31:
                            case 33:
                            case 35:
                            case 36:
                            case 37:
                            // The listed codes and any unlisted code fall through to a plain
                            // break: nothing is sent and r stays 2.
                            default:
                                {
                                    break;
                                }
                        }
                        break;
                }

                //返回批量数据，NYisOk:0失败1成功
                if (CRequest.CommandType == enumCommandType.AddCard)
                {
                    // AddCard's int result is cast straight to enumResultType, without the byte
                    // truncation that every other command goes through.
                    CResponse.Result = (enumResultType)add_card_result;
                }
                else
                {
                    // For all other commands, Result is the byte code: 0 from the always-success
                    // branches, 2 when nothing ran, 255 for a stub's -1.
                    CResponse.Result = (enumResultType)r;
                }
                }
                // Heartbeats and the frequent screen-text command are kept out of the log. The
                // line shows r even for AddCard, where r is always 2.
                if (CRequest.CommandType != enumCommandType.HardWareHeartBeat && CRequest.CommandType != enumCommandType.SendSoundNumberCommand && CRequest.CommandType != enumCommandType.HardWareHeartBeat2)
                {
                    Framework.Utility.WriteException.PrintLog(string.Format("CommandType:{0} result:{1} ip:{2}", CRequest.CommandType.ToString(), r, deviceInfo == null ? "" : deviceInfo.ip_address));
                }

            }
            catch (Exception e)
            {
                // Any exception, including invalid casts, missing parameters and conversion
                // overflow, is reported as FailAgain with the exception message and written to the
                // error log instead of being rethrown.
                CResponse.Result = enumResultType.FailAgain;
                CResponse.ExeceptMessage = e.Message;
                Framework.Utility.WriteException.Write(e);
            }
            return CResponse;
        }

        /// <summary>
        /// Second dispatcher used for screen types above 2. It builds frames in the layout made by
        /// the StringToByte and voice helpers, with header bytes 0xaa 0x55, a CRC over a
        /// zero-padded copy, and trailer 0xaF. Sound requests go through ExcuteCommandVoiceData,
        /// screen text and volume go straight to SendData, and the result handling, logging and
        /// exception rules match Execute.
        /// </summary>
        private CResponse RTControlCard(CRequest CRequest,string imageTimeSatap="")
        {
            CResponse CResponse = new CResponse();
           
            byte r = (byte)2;
            int add_card_result = 0;
            try
            {
                // Reads the device record again from Params[0]; the same null fallbacks as in
                // Execute apply.
                park_device deviceInfo = CRequest.Params[0] as park_device;
                int DisplayScreenType = 0;
                if (null != deviceInfo)
                {
                    DisplayScreenType = deviceInfo.DisplayScreenType;
                }
                byte[] show = null;
                // Takes the same lock object as Execute. Because the caller already holds it on
                // the same thread, this re-entry succeeds immediately.
                lock (obj)
                {
                // The address is still computed here, because the sound frames and the OutDevice
                // checks use it, even though the 0x55 layout itself carries no address byte.
                enumDeviceAddress DOUBLELCDScreen = deviceInfo == null ? (enumDeviceAddress)EnvironmentInfo.ScreenType : (enumDeviceAddress)deviceInfo.DisplayScreenType;
                switch (CRequest.CommandType)
                {                   
                    //语音测试
                    case enumCommandType.TestVoice:
                        // The voice test here is routed through ExcuteCommandData, so it uses the
                        // address-dependent layout, not the 0x55 layout.
                        byte[] s1 = new byte[0];
                        r = (byte)ExcuteCommandData((int)DOUBLELCDScreen, 1, 2, s1, imageTimeSatap,(int)enumCommandType.TestVoice);
                        break;
                    //音量设置
                    case enumCommandType.VoiceValue:
                        // The requested volume is divided by 3 with integer division, so 9 and 10
                        // both become 3 and 2 becomes 0.
                        int voice = Convert.ToInt32(CRequest.Params[1]);
                        voice = voice / 3;
                        // IntToByteVoice uses Convert.ToByte, which throws OverflowException for
                        // negative results or results above 255. A request of 768 or more
                        // therefore ends as FailAgain.
                        show = IntToByteVoice(voice);
                        // The volume frame is complete with its CRC, so it goes to SendData
                        // unchanged, with no timestamp.
                        r = (byte)ExcuteCommandData(show);
                        break;
                    //reboot
                    case enumCommandType.Reboot:

                        byte[] rData2 = new byte[2];
                        // Restart is delegated to the virtual RebootDevice in the same way as in
                        // Execute.
                        r = (byte)RebootDevice();
                        break;
                    //心跳
                    case enumCommandType.HardWareHeartBeat:
                        HeartBeat();
                        r = 0;
                        break;
                    //开闸
                    case enumCommandType.OpenGate:
                        // Same rule as Execute: only ScanAndManualUnlock opens the gate; other
                        // modes leave r at 2.
                        enumSetWorkMode setWorkMode = (enumSetWorkMode)CRequest.Params[1];
                        if (setWorkMode == enumSetWorkMode.ScanAndManualUnlock)
                        {
                            //手动识别同时手动开闸
                            r = (byte)OpenGate(imageTimeSatap);
                        }
                        break;
                    case enumCommandType.SendSoundNumberCommand:


                        StringBuilder Line1Text = new System.Text.StringBuilder((string)CRequest.Params[1]);
                        StringBuilder Line2Text = new System.Text.StringBuilder((string)CRequest.Params[2]);

                        StringBuilder Line3Text = new System.Text.StringBuilder();
                        StringBuilder Line4Text = new System.Text.StringBuilder();

                        bool waiteorfreeinverstion = (bool)CRequest.Params[3];

                        // The empty builders created above are replaced here by the third and
                        // fourth lines.
                        Line3Text = new System.Text.StringBuilder((string)CRequest.Params[4]);
                        Line4Text = new System.Text.StringBuilder((string)CRequest.Params[5]);
                        // Centring uses InsertCountByteCenter, so empty lines stay empty and short
                        // lines gain (8 - byteLength) / 2 spaces.
                        if (EnvironmentInfo.CenteredDisplay)
                        {
                            InsertCountByteCenter(Line1Text);
                            InsertCountByteCenter(Line2Text);
                            InsertCountByteCenter(Line3Text);
                            InsertCountByteCenter(Line4Text);
                        }
                        var avaliablesec3 = 10;
                        // Each line becomes its own complete frame, with its line number, the
                        // colour from EnvironmentInfo, a length field, a CRC and the trailer byte.
                        byte[] DataOne = StringToByteOne(Line1Text.ToString());
                        byte[] DataTwo = StringToByteTwo(Line2Text.ToString());
                        byte[] DataThree = StringToByteThree(Line3Text.ToString());
                        byte[] DataFour = StringToByteFour(Line4Text.ToString());

                        // The four frames are joined back to back in line order and sent in one
                        // write. For example, with centring off, lines "A", "", "", "" give frames
                        // of 16, 15, 15 and 15 bytes, 61 bytes in all.
                        show = new byte[DataOne.Length + DataTwo.Length + DataThree.Length + DataFour.Length];
                        DataOne.CopyTo(show, 0);
                        DataTwo.CopyTo(show, DataOne.Length);
                        DataThree.CopyTo(show, DataOne.Length + DataTwo.Length);
                        DataFour.CopyTo(show, DataOne.Length + DataTwo.Length + DataThree.Length);
                        // Uses the same 10-second busy check and shared state as Execute, so texts
                        // on both paths throttle each other.
                        if (!(CurrentScreenIsbusy && waiteorfreeinverstion && LastShow.AddSeconds(avaliablesec3) > ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now)))
                        {
                            CurrentScreenIsbusy = !waiteorfreeinverstion;
                            LastShow = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);

                            r = (byte)ExcuteCommandData(show);
                        }
                        break;
                    case enumCommandType.SetScreenDefaultInfo:
                        // Direct unboxing casts as in Execute. With the type check below, frames
                        // are sent only when DisplayScreenType equals 2.
                        int DefaultCountryCode = (int)CRequest.Params[1];
                        int DefaultShowMove = (int)CRequest.Params[2];
                        int DefaultShowspeed = (int)CRequest.Params[3];
                        string DefaultShowData = CRequest.Params[4].ToString();
                        int DefaultShowTime = (int)CRequest.Params[5];
                        if (DisplayScreenType == 2)
                        {
                            r = (byte)SetScreenDefault(DefaultCountryCode, DefaultShowMove, DefaultShowspeed, DefaultShowData, DefaultShowTime);
                        }
                        break;
                    case enumCommandType.SendSoundCommand:
                        // Same prefix handling and phrase shortening as Execute's sound branch.
                        string soundHairperson = CRequest.Params[2].ToString();
                        if (!string.IsNullOrEmpty(soundHairperson) && (soundHairperson.Contains("机场") || soundHairperson.Contains("应急") || soundHairperson.Contains("厂内") || soundHairperson.Contains("无牌车入场") || soundHairperson.Contains("无牌车出场")))
                        {
                            soundHairperson = soundHairperson.Replace("机场", "机");
                            soundHairperson = soundHairperson.Replace("应急", "应");
                            soundHairperson = soundHairperson.Replace("厂内", "厂");
                            soundHairperson = soundHairperson.Replace("无牌车入场", "入");
                            soundHairperson = soundHairperson.Replace("无牌车出场", "出");
                        }
                        switch ((enumLEDSound)CRequest.Params[1])
                        {
                            case enumLEDSound.TempCarWelcom:
                                // Voice-layout sounds use the VZ/ZV converters for both the prefix
                                // and the code, instead of the converters used for the other
                                // screens.
                                show = UtilityDevice.VZgetAscllCarNO(soundHairperson).Concat(Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundWelcom)).ToArray();
                                // ExcuteCommandVoiceData wraps the payload in one 0x55-layout
                                // frame with command byte 0x22. The address, count, device type
                                // and command arguments passed here do not change the frame bytes.
                                r = (byte)ExcuteCommandVoiceData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case enumLEDSound.TempCarWelcomeHome:
                                show = UtilityDevice.VZgetAscllCarNO(soundHairperson).Concat(Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundWelcomeHome)).ToArray();
                                r = (byte)ExcuteCommandVoiceData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case enumLEDSound.TempCarWelcomeHome1:
                                // This case sends only the welcome code, with no text prefix.
                                show = Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundWelcom);
                                r = (byte)ExcuteCommandVoiceData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case enumLEDSound.MonthCarCarinWelcome:
                                show = UtilityDevice.VZgetAscllCarNO(soundHairperson).Concat(Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundMonthCarIn)).ToArray();
                                r = (byte)ExcuteCommandVoiceData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case enumLEDSound.TempCarCarIn:
                                show = UtilityDevice.VZgetAscllCarNO(soundHairperson).Concat(Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundTempCarInPark)).ToArray();
                                r = (byte)ExcuteCommandVoiceData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case enumLEDSound.WhiteCarCarIn:
                                show = UtilityDevice.VZgetAscllCarNO(soundHairperson).Concat(Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundWhiteCarIn)).ToArray();
                                r = (byte)ExcuteCommandVoiceData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case enumLEDSound.MonthCarWelcome:
                                show = UtilityDevice.VZgetAscllCarNO(soundHairperson).Concat(Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundWelcom)).ToArray();
                                r = (byte)ExcuteCommandVoiceData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case enumLEDSound.MonthCarByebye:
                                show = UtilityDevice.VZgetAscllCarNO(soundHairperson).Concat(Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSound_MonthCard_Out_Byebye)).ToArray();
                                r = (byte)ExcuteCommandVoiceData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case enumLEDSound.CardPermission:
                                show = UtilityDevice.VZgetAscllCarNO(soundHairperson).Concat(Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundCarNOPermission)).ToArray();
                                r = (byte)ExcuteCommandVoiceData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case enumLEDSound.MonthCarCarInPark:
                                show = UtilityDevice.VZgetAscllCarNO(soundHairperson).Concat(Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundMonthCarExpries)).ToArray();
                                r = (byte)ExcuteCommandVoiceData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case enumLEDSound.CarInPark:
                                show = UtilityDevice.VZgetAscllCarNO(soundHairperson).Concat(Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundCarInPark)).ToArray();
                                r = (byte)ExcuteCommandVoiceData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case enumLEDSound.CarOutRecordIsNull:
                                show = UtilityDevice.VZgetAscllCarNO(soundHairperson).Concat(Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundInRecordNull)).ToArray();
                                r = (byte)ExcuteCommandVoiceData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case enumLEDSound.GoToCharge:
                                show = UtilityDevice.VZgetAscllCarNO(soundHairperson).Concat(Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundPleaseGoToCharge)).ToArray();
                                r = (byte)ExcuteCommandVoiceData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case enumLEDSound.Charging:
                                show = UtilityDevice.VZgetAscllCarNO(soundHairperson).Concat(Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundProcessing)).ToArray();
                                r = (byte)ExcuteCommandVoiceData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case enumLEDSound.ChargingTimeOut:
                                show = UtilityDevice.VZgetAscllCarNO(soundHairperson).Concat(Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundPleaseGoToChargeOverTime)).ToArray();
                                r = (byte)ExcuteCommandVoiceData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case enumLEDSound.CallAdmin:
                                show = UtilityDevice.VZgetAscllCarNO(soundHairperson).Concat(Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundCallAdmin)).ToArray();
                                r = (byte)ExcuteCommandVoiceData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case enumLEDSound.ParkFull:
                                show = UtilityDevice.VZgetAscllCarNO(soundHairperson).Concat(Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundParkFull)).ToArray();
                                r = (byte)ExcuteCommandVoiceData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                                case enumLEDSound.WhiteCarIn:
                                show = UtilityDevice.VZgetAscllCarNO(soundHairperson).Concat(Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundWhiteCarIn)).ToArray();
                                r = (byte)ExcuteCommandVoiceData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case enumLEDSound.WhiteCarOut:
                                show = UtilityDevice.VZgetAscllCarNO(soundHairperson).Concat(Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundWhiteCarOut)).ToArray();
                                r = (byte)ExcuteCommandVoiceData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case enumLEDSound.CallAdmin1:
                                show = UtilityDevice.VZgetAscllCarNO(soundHairperson).Concat(Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundCallAdmin)).ToArray();
                                r = (byte)ExcuteCommandVoiceData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case enumLEDSound.PleaseWait:
                                // This case sends only the wait code, with no text prefix.
                                show = Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundPleaseWait);
                                r = (byte)ExcuteCommandVoiceData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case enumLEDSound.WhiteInCarAgain:
                                show = UtilityDevice.VZgetAscllCarNO(soundHairperson).Concat(Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundWhiteCarOut)).ToArray();
                                r = (byte)ExcuteCommandVoiceData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case enumLEDSound.MonthCarinAgain:
                                show = UtilityDevice.VZgetAscllCarNO(soundHairperson).Concat(Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundWelcomAgain)).ToArray();
                                r = (byte)ExcuteCommandVoiceData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case enumLEDSound.MonthCarCarOut:
                                show = UtilityDevice.VZgetAscllCarNO(soundHairperson).Concat(Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundMonthCardCarOut)).ToArray();
                                r = (byte)ExcuteCommandVoiceData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case enumLEDSound.TempCarCarOut:
                                show = UtilityDevice.VZgetAscllCarNO(soundHairperson).Concat(Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundTempCarOut)).ToArray();
                                r = (byte)ExcuteCommandVoiceData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case enumLEDSound.ChargeInAgain:
                                show = UtilityDevice.VZgetAscllCarNO(soundHairperson).Concat(Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundProvincenoEnu)).ToArray();
                                r = (byte)ExcuteCommandVoiceData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                        }
                        break;
                    case enumCommandType.SendSoundNumberCommand1:
                        // Params[3] holds the text prefix for the numbered sounds, as in Execute.
                        string MsgshowSoundHairPerson = CRequest.Params[3].ToString();
                        if (!string.IsNullOrEmpty(MsgshowSoundHairPerson) && (MsgshowSoundHairPerson.Contains("机场") || MsgshowSoundHairPerson.Contains("应急") || MsgshowSoundHairPerson.Contains("厂内") || MsgshowSoundHairPerson.Contains("无牌车入场") || MsgshowSoundHairPerson.Contains("无牌车出场")))
                        {
                            MsgshowSoundHairPerson = MsgshowSoundHairPerson.Replace("机场", "机");
                            MsgshowSoundHairPerson = MsgshowSoundHairPerson.Replace("应急", "应");
                            MsgshowSoundHairPerson = MsgshowSoundHairPerson.Replace("厂内", "厂");
                            MsgshowSoundHairPerson = MsgshowSoundHairPerson.Replace("无牌车入场", "入");
                            MsgshowSoundHairPerson = MsgshowSoundHairPerson.Replace("无牌车出场", "出");
                        }
                        // The code list matches Execute's; unlisted codes and 31, 33, 35, 36 and
                        // 37 send nothing and leave r at 2.
                        switch ((int)CRequest.Params[1])
                        {
                            case 1:
                                if (DOUBLELCDScreen == enumDeviceAddress.OutDevice)
                                {
                                    // For OutDevice, this case only builds the payload: no send is
                                    // made in this branch, so r stays 2.
                                    show = Encoding.Default.GetBytes(FillSoundCommand.PleaseCharge + UtilityDevice.getAscllMoney(Convert.ToDouble(CRequest.Params[2].ToString())));
                                }
                                else
                                {
                                    if (CRequest.Params[4].ToString().Length > 0)
                                    {
                                        // The main payload holds the prefix, the payment code and
                                        // the amount; the stay time goes into a separate frame.
                                        show = UtilityDevice.VZgetAscllCarNO(MsgshowSoundHairPerson).Concat(Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundPleaseCharge)).Concat(UtilityDevice.ZVgetAscllMoneyDouble(Convert.ToDouble(CRequest.Params[2].ToString()))).ToArray();
                                        // The stay time gets its own complete frame with command
                                        // byte 0x2c.
                                        byte[] showtime = GetSountStayTimeCommanData(UtilityDevice.VZgetAscllStayTime(CRequest.Params[4].ToString()));
                                        // The stay-time frame is passed as the extra data, so
                                        // ExcuteCommandSoundVioce appends it after the main frame
                                        // and both go out in a single SendData call.
                                        r = (byte)ExcuteCommandVoiceData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177, showtime);
                                    }
                                    else
                                    {
                                        show = UtilityDevice.VZgetAscllCarNO(MsgshowSoundHairPerson).Concat(Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundPleaseCharge)).Concat(UtilityDevice.ZVgetAscllMoneyDouble(Convert.ToDouble(CRequest.Params[2].ToString()))).ToArray();
                                        r = (byte)ExcuteCommandVoiceData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                    }
                                }
                                break;
                            case 2:
                                if (DOUBLELCDScreen == enumDeviceAddress.OutDevice)
                                {
                                    // For OutDevice screens, this encoded text is wrapped in the
                                    // same 0x22 voice frame as the other sounds.
                                    show = Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome + FillSoundCommand.StrExpires + UtilityDevice.getAscllDays(Convert.ToInt32(CRequest.Params[2])) + FillSoundCommand.Tian);
                                }
                                else
                                {
                                    // The day count uses VZGetAscDaysDouble and the day-unit code
                                    // uses VZintToBytes2Ex, so byte conversions from both
                                    // converter families appear in one payload.
                                    show = UtilityDevice.VZgetAscllCarNO(MsgshowSoundHairPerson).Concat(Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundWelcom)).Concat(Toolfun.ZVintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundExpires)).Concat(UtilityDevice.VZGetAscDaysDouble(Convert.ToInt32(CRequest.Params[2].ToString()))).Concat(Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundTian)).ToArray();
                                }
                                r = (byte)ExcuteCommandVoiceData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case 3:
                                if (DOUBLELCDScreen == enumDeviceAddress.OutDevice)
                                {
                                    show = Encoding.Default.GetBytes(FillSoundCommand.Sound_MonthCard_Out_Byebye + FillSoundCommand.StrExpires + UtilityDevice.getAscllDays(Convert.ToInt32(CRequest.Params[2])) + FillSoundCommand.Tian);
                                }
                                else
                                {
                                    show = UtilityDevice.VZgetAscllCarNO(MsgshowSoundHairPerson).Concat(Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSound_MonthCard_Out_Byebye)).Concat(Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundExpires)).Concat(UtilityDevice.VZGetAscDaysDouble(Convert.ToInt32(CRequest.Params[2].ToString()))).Concat(Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundTian)).ToArray();
                                }
                                r = (byte)ExcuteCommandVoiceData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case 4:
                                if (DOUBLELCDScreen == enumDeviceAddress.OutDevice)
                                {
                                    show = Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome + FillSoundCommand.StrExpires + UtilityDevice.getAscllDays(Convert.ToInt32(CRequest.Params[2])) + FillSoundCommand.Tian);
                                }
                                else
                                {
                                    show = UtilityDevice.VZgetAscllCarNO(MsgshowSoundHairPerson).Concat(Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundWelcom)).Concat(Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundProvince)).Concat(UtilityDevice.ZVgetAscllMoneyDouble(Convert.ToDouble(CRequest.Params[2].ToString()))).ToArray();
                                }
                                r = (byte)ExcuteCommandVoiceData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case 27:
                                if (DOUBLELCDScreen == enumDeviceAddress.OutDevice)
                                {
                                    show = Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome + FillSoundCommand.StrExpires + UtilityDevice.getAscllDays(Convert.ToInt32(CRequest.Params[2])) + FillSoundCommand.Tian);
                                }
                                else
                                {
                                    show = UtilityDevice.VZgetAscllCarNO(MsgshowSoundHairPerson).Concat(Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundWelcomeHome)).Concat(Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundExpires)).Concat(UtilityDevice.VZGetAscDaysDouble(Convert.ToInt32(CRequest.Params[2].ToString()))).Concat(Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundTian)).ToArray();
                                }
                                r = (byte)ExcuteCommandVoiceData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case 38:
                                if (DOUBLELCDScreen == enumDeviceAddress.OutDevice)
                                {
                                    show = Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome + FillSoundCommand.StrExpires + UtilityDevice.getAscllDays(Convert.ToInt32(CRequest.Params[2])) + FillSoundCommand.Tian);
                                }
                                else
                                {
                                    show = UtilityDevice.VZgetAscllCarNO(MsgshowSoundHairPerson).Concat(Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundWelcomeHome)).Concat(Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundProvince)).Concat(UtilityDevice.ZVgetAscllMoneyDouble(Convert.ToDouble(CRequest.Params[2].ToString()))).ToArray();
                                }
                                r = (byte)ExcuteCommandVoiceData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case 39:
                                if (DOUBLELCDScreen == enumDeviceAddress.OutDevice)
                                {
                                    show = Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome + FillSoundCommand.StrExpires + UtilityDevice.getAscllDays(Convert.ToInt32(CRequest.Params[2])) + FillSoundCommand.Tian);
                                }
                                else
                                {
                                    // Code 39 here has no greeting code: the payload is the
                                    // prefix, the province code and the amount.
                                    show = UtilityDevice.VZgetAscllCarNO(MsgshowSoundHairPerson).Concat(Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundProvince)).Concat(UtilityDevice.ZVgetAscllMoneyDouble(Convert.ToDouble(CRequest.Params[2].ToString()))).ToArray();
                                }
                                r = (byte)ExcuteCommandVoiceData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case 28:
                                if (DOUBLELCDScreen == enumDeviceAddress.OutDevice)
                                {
                                    show = Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome + FillSoundCommand.StrExpires + UtilityDevice.getAscllDays(Convert.ToInt32(CRequest.Params[2])) + FillSoundCommand.Tian);
                                }
                                else
                                {
                                    show = UtilityDevice.VZgetAscllCarNO(MsgshowSoundHairPerson).Concat(Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundExpires)).Concat(UtilityDevice.VZGetAscDaysDouble(Convert.ToInt32(CRequest.Params[2].ToString()))).Concat(Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundTian)).ToArray();
                                }
                                r = (byte)ExcuteCommandVoiceData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case 29:
                                if (DOUBLELCDScreen == enumDeviceAddress.OutDevice)
                                {
                                    show = Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome + FillSoundCommand.StrExpires + UtilityDevice.getAscllDays(Convert.ToInt32(CRequest.Params[2])) + FillSoundCommand.Tian);
                                }
                                else
                                {
                                    show = UtilityDevice.VZgetAscllCarNO(MsgshowSoundHairPerson).Concat(Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundExpires)).Concat(UtilityDevice.VZGetAscDaysDouble(Convert.ToInt32(CRequest.Params[2].ToString()))).Concat(Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundTian)).ToArray();
                                }
                                r = (byte)ExcuteCommandVoiceData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case 30:
                                if (DOUBLELCDScreen == enumDeviceAddress.OutDevice)
                                {
                                    show = Encoding.Default.GetBytes(FillSoundCommand.Sound_TempCard_In_Welcome + FillSoundCommand.StrExpires + UtilityDevice.getAscllDays(Convert.ToInt32(CRequest.Params[2])) + FillSoundCommand.Tian);
                                }
                                else
                                {
                                    show = UtilityDevice.VZgetAscllCarNO(MsgshowSoundHairPerson).Concat(Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundMonthCarIn)).Concat(Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundExpires)).Concat(UtilityDevice.VZGetAscDaysDouble(Convert.ToInt32(CRequest.Params[2].ToString()))).Concat(Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundTian)).ToArray();
                                }
                                r = (byte)ExcuteCommandVoiceData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case 32:
                                if (DOUBLELCDScreen == enumDeviceAddress.OutDevice)
                                {
                                    show = Encoding.Default.GetBytes(FillSoundCommand.Sound_MonthCard_Out_Byebye + FillSoundCommand.StrExpires + UtilityDevice.getAscllDays(Convert.ToInt32(CRequest.Params[2])) + FillSoundCommand.Tian);
                                }
                                else
                                {
                                    show = UtilityDevice.VZgetAscllCarNO(MsgshowSoundHairPerson).Concat(Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundWelcomAgain)).Concat(Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundExpires)).Concat(UtilityDevice.VZGetAscDaysDouble(Convert.ToInt32(CRequest.Params[2].ToString()))).Concat(Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundTian)).ToArray();
                                }
                                r = (byte)ExcuteCommandVoiceData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case 34:
                                if (DOUBLELCDScreen == enumDeviceAddress.OutDevice)
                                {
                                    show = Encoding.Default.GetBytes(FillSoundCommand.Sound_MonthCard_Out_Byebye + FillSoundCommand.StrExpires + UtilityDevice.getAscllDays(Convert.ToInt32(CRequest.Params[2])) + FillSoundCommand.Tian);
                                }
                                else
                                {
                                    show = UtilityDevice.VZgetAscllCarNO(MsgshowSoundHairPerson).Concat(Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundMonthCardCarOut)).Concat(Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundExpires)).Concat(UtilityDevice.VZGetAscDaysDouble(Convert.ToInt32(CRequest.Params[2].ToString()))).Concat(Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundTian)).ToArray();
                                }
                                r = (byte)ExcuteCommandVoiceData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case 40:
                                if (DOUBLELCDScreen == enumDeviceAddress.OutDevice)
                                {
                                    show = Encoding.Default.GetBytes(FillSoundCommand.Sound_MonthCard_Out_Byebye + FillSoundCommand.StrExpires + UtilityDevice.getAscllDays(Convert.ToInt32(CRequest.Params[2])) + FillSoundCommand.Tian);
                                }
                                else
                                {
                                    show = UtilityDevice.VZgetAscllCarNO(MsgshowSoundHairPerson).Concat(Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSound_MonthCard_Out_Byebye)).Concat(Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundProvince)).Concat(UtilityDevice.ZVgetAscllMoneyDouble(Convert.ToDouble(CRequest.Params[2].ToString()))).ToArray();
                                }
                                r = (byte)ExcuteCommandVoiceData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case 41:
                                if (DOUBLELCDScreen == enumDeviceAddress.OutDevice)
                                {
                                    show = Encoding.Default.GetBytes(FillSoundCommand.Sound_MonthCard_Out_Byebye + FillSoundCommand.StrExpires + UtilityDevice.getAscllDays(Convert.ToInt32(CRequest.Params[2])) + FillSoundCommand.Tian);
                                }
                                else
                                {
                                    show = UtilityDevice.VZgetAscllCarNO(MsgshowSoundHairPerson).Concat(Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundWelcomAgain)).Concat(Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundProvince)).Concat(UtilityDevice.ZVgetAscllMoneyDouble(Convert.ToDouble(CRequest.Params[2].ToString()))).ToArray();
                                }
                                r = (byte)ExcuteCommandVoiceData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case 42:
                                if (DOUBLELCDScreen == enumDeviceAddress.OutDevice)
                                {
                                    show = Encoding.Default.GetBytes(FillSoundCommand.Sound_MonthCard_Out_Byebye + FillSoundCommand.StrExpires + UtilityDevice.getAscllDays(Convert.ToInt32(CRequest.Params[2])) + FillSoundCommand.Tian);
                                }
                                else
                                {
                                    show = UtilityDevice.VZgetAscllCarNO(MsgshowSoundHairPerson).Concat(Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundTempCarOut)).Concat(Toolfun.VZintToBytes2Ex(FillSoundCommandDoubleColor.ZVSoundProvince)).Concat(UtilityDevice.ZVgetAscllMoneyDouble(Convert.ToDouble(CRequest.Params[2].ToString()))).ToArray();
                                }
                                r = (byte)ExcuteCommandVoiceData((int)DOUBLELCDScreen, 1, 2, show, imageTimeSatap, 177);
                                break;
                            case 31:
                            case 33:
                            case 35:
                            case 36:
                            case 37:
                            // Explicitly listed unused codes and any unknown code share the empty
                            // default.
                            default:
                                break;
                        }
                        break;
                }

                //返回批量数据，NYisOk:0失败1成功
                if (CRequest.CommandType == enumCommandType.AddCard)
                {
                    // Kept identical to Execute's result mapping.
                    CResponse.Result = (enumResultType)add_card_result;
                }
                else
                {
                    // The byte code becomes the result in the same way as in Execute.
                    CResponse.Result = (enumResultType)r;
                }
                }
                // Same log filter as Execute.
                if (CRequest.CommandType != enumCommandType.HardWareHeartBeat && CRequest.CommandType != enumCommandType.SendSoundNumberCommand && CRequest.CommandType != enumCommandType.HardWareHeartBeat2)
                {
                    Framework.Utility.WriteException.PrintLog(string.Format("CommandType:{0} result:{1} ip:{2}", CRequest.CommandType.ToString(), r, deviceInfo == null ? "" : deviceInfo.ip_address));
                }

            }
            catch (Exception e)
            {
                // Exceptions are handled in the same way as in Execute.
                CResponse.Result = enumResultType.FailAgain;
                CResponse.ExeceptMessage = e.Message;
                Framework.Utility.WriteException.Write(e);
            }
            return CResponse;
        }
        /// <summary>
        /// 拼接单色双行的显示
        /// </summary>
        /// <returns></returns>
        private byte[] GetShowByteOnTwo(string txt1, string txt2,byte[] Color)
        {
            byte[] show = null;
            byte[] show1 = null;
            byte[] show2 = null;
            // Text is measured and copied in Encoding.Default bytes, so a line's length field
            // counts bytes, not characters.
            show1 = System.Text.Encoding.Default.GetBytes(txt1);
            show2 = System.Text.Encoding.Default.GetBytes(txt2);
             show = new byte[show1.Length + show2.Length+8];
             show[0] = 35;
             // The length is text bytes + 1, which covers the colour byte and the text that
             // follow. The two bytes of intToBytes2 are stored as index 1, then index 0.
             show[1] = Toolfun.intToBytes2(show1.Length + 1)[1];
             show[2] = Toolfun.intToBytes2(show1.Length + 1)[0];
             show[3] = Color[0];
            // Example: "AB" and "XYZ" give 13 bytes: 35, length 3, colour, "AB", then at offset 6:
            // 36, length 4, colour, "XYZ" from offset 10.
            show1.CopyTo(show, 4);

            // The second segment starts right after the first text, at offset text1 bytes + 4.
            show[show1.Length + 4] = 36;
            show[show1.Length + 5] = Toolfun.intToBytes2(show2.Length + 1)[1];            
            show[show1.Length + 6] = Toolfun.intToBytes2(show2.Length + 1)[0];
            show[show1.Length + 7] = Color[1];
            // The second text begins after its 4-byte segment header.
            show2.CopyTo(show, show1.Length + 8);
            return show;
        }


        /// <summary>
        /// 拼接单色双行的显示
        /// </summary>
        /// <returns></returns>
        private byte[] GetShowThirdFour(string txt3, string txt4, byte[] Color)
        {
            byte[] show = null;
            byte[] show1 = null;
            byte[] show2 = null;
            show1 = System.Text.Encoding.Default.GetBytes(txt3);
            show2 = System.Text.Encoding.Default.GetBytes(txt4);
            show = new byte[show1.Length + show2.Length + 8];
            show[0] = 37;
            show[1] = Toolfun.intToBytes2(show1.Length + 1)[1];
            show[2] = Toolfun.intToBytes2(show1.Length + 1)[0];
            show[3] = Color[0];
            show1.CopyTo(show, 4);

            // The offsets match GetShowByteOnTwo: the second header starts at text3 bytes + 4.
            show[show1.Length + 4] = 38;
            show[show1.Length + 5] = Toolfun.intToBytes2(show2.Length + 1)[1];
            show[show1.Length + 6] = Toolfun.intToBytes2(show2.Length + 1)[0];
            show[show1.Length + 7] = Color[1];
            show2.CopyTo(show, show1.Length + 8);
            return show;
        }
        /// <summary>
        /// Centres a line in place by inserting leading spaces, measured in Encoding.Default bytes
        /// against a width of 8. Lines of 7 bytes or more are left unchanged.
        /// </summary>
        private void InsertCountByteCenter(StringBuilder txt)
        {
            // Empty text is returned untouched, so empty lines stay empty instead of becoming 4
            // spaces.
            if (string.IsNullOrEmpty(txt.ToString())) return;
            int add = 0;
            byte[] show = null;
            show = System.Text.Encoding.Default.GetBytes(txt.ToString());
            // Example: 3 bytes gives (8-3)/2 = 2 spaces; 6 bytes gives 1; 7 bytes skips this block
            // and inserts nothing.
            if (show.Length < 7)
            {
                add = (8 - show.Length) / 2;
            }
            // The builder is changed in place; callers rely on this instead of a return value.
            txt.Insert(0, " ", add);
        }


        /// <summary>
        /// 自定义默认显示(预留，多色会用到)
        /// </summary>
        /// <param name="CountryCode">国家码</param>
        /// <param name="MoveDic">移动方向</param>
        /// <param name="MoveSpeed">移动速度</param>
        /// <param name="defaultData"></param>
        /// <param name="DefaultShowTime"></param>
        /// <returns></returns>
        public int SetScreenDefault(int CountryCode, int MoveDic, int MoveSpeed, string defaultData, int DefaultShowTime)
        {
            // Sends three fixed frames to the screen through the short-header layout and logs the
            // country code. The three sends run in sequence, and only the last one's result is
            // returned.
            int r = -1;
            Framework.Utility.WriteException.PrintLog("Four Line Screen" + CountryCode.ToString());
            byte[] s = new byte[1];
            int cnt = 67;
            s[0] = (byte)cnt;
            // The first frame has address 66 and command 184, with one payload byte of 67. Since
            // 66 is not 2, the frame's second byte stays 0x42.
            r = ExcuteCommandDataOwn(66, 0, 0, s, 184);
            s = new byte[2];
            s[0] = 0;
            s[1] = 0;
            // The second frame uses 67 as the address and command 182, with a two-byte zero
            // payload.
            r = ExcuteCommandDataOwn(cnt, 0, 0, s, 182);
            byte[] disdefault = new byte[2];
            // The third payload is the two-byte form of 66 from intToBytes2Ex.
            disdefault = Toolfun.intToBytes2Ex(66);
            r = ExcuteCommandDataOwn(67, 0, 0, disdefault, 170);
            // Results of the first two sends are overwritten, so a failure there is not reported.
            return r;
        }

        #region IntToByte
        /// <summary>
        /// Chooses the frame layout by address. Addresses 1 and 2 use the short-header layout,
        /// which carries the command byte. Every other address uses the layout with the address
        /// byte, where CommondType is not sent and DeviceType is.
        /// </summary>
        private int ExcuteCommandData(int DeviceAddress, int cnt, int DeviceType, byte[] Data, string iamgeTimeStamp = "",int CommondType=177)
        {
            int r = -1;
            // Execute passes the screen type as the address, so screen types 1 and 2 take the
            // short-header route.
            if (DeviceAddress == 1 || DeviceAddress == 2)
            {
                r = ExcuteCommandDataOwn(DeviceAddress, cnt, DeviceType, Data, CommondType, iamgeTimeStamp);
            }
            else
            {
                r = ExcuteCommandDataOut(DeviceAddress, cnt, DeviceType, Data, iamgeTimeStamp);
            }
            return r;
        }


        /// <summary>
        /// Builds a frame of payload + 9 bytes with a 7-byte header and a 2-byte CRC, then sends it
        /// with the timestamp. DeviceType is not written into this layout.
        /// </summary>
        private int ExcuteCommandDataOwn(int DeviceAddress, int cnt, int DeviceType, byte[] Data, int CommondType, string iamgeTimeStamp = "")
        {
            // Example with 3 payload bytes: 12 bytes in all, with the header at 0..6, the payload
            // at 7..9 and the CRC at 10..11.
            byte[] dataByte = new byte[Data.Length + 9];
            dataByte[0] = 0xaa;
            dataByte[1] = 0x42;
            // The second byte is 0x42 for every address except 2, which gets 0x43.
            if (DeviceAddress == 2) dataByte[1] = 0x43;
            dataByte[2] = (byte)cnt;
            dataByte[3] = 0;
            dataByte[4] = (byte)CommondType;
            // The payload length goes in bytes 5 and 6, index 1 of intToBytes2 first.
            dataByte[5] = Toolfun.intToBytes2(Data.Length)[1];
            dataByte[6] = Toolfun.intToBytes2(Data.Length)[0];
            for (int i = 0; i < Data.Length; i++)
            {
                dataByte[7 + i] = Data[i];
            }
            // The CRC covers everything after the first byte up to the end of the payload: payload
            // + 6 bytes. In the 3-byte example that is bytes 1..9.
            byte[] b = new byte[Data.Length + 6];
            Array.Copy(dataByte, 1, b, 0, Data.Length + 6);
            // The two CRC bytes are appended in the order returned by getCrc16Code.
            byte[] crcdata = Framework.Global.Utilities.CRC.getCrc16Code(b);
            dataByte[7 + Data.Length] = crcdata[0];
            dataByte[8 + Data.Length] = crcdata[1];
            var info = string.Empty;
            if (dataByte != null)
            {
                StringBuilder strbuf = new StringBuilder();
                for (int i = 0; i < dataByte.Length; i++)
                {
                    strbuf.Append(dataByte[i].ToString("X2") + " ");
                }
                info = strbuf.ToString();
            }
            // The frame is returned as SendData's result; the base SendData returns -1.
            return SendData(dataByte, 0, true, iamgeTimeStamp);
        }

        // 单色屏幕专用
        private int ExcuteCommandDataOut(int DeviceAddress, int cnt, int DeviceType, byte[] Data, string iamgeTimeStamp = "")
        {
            // Builds a frame of payload + 9 bytes that carries the address itself; CommondType is
            // not part of this layout.
            byte[] dataByte = new byte[Data.Length + 9];
            dataByte[0] = 0xaa;
            dataByte[1] = (byte)DeviceAddress;
            // The third byte is always 5 in this layout.
            dataByte[2] = 5;
            // The length field is the payload length + 2, which counts the cnt and DeviceType
            // bytes at offsets 5 and 6. Example: 4 payload bytes give a length of 6.
            dataByte[3] = Toolfun.intToBytes2(Data.Length + 2)[1];
            dataByte[4] = Toolfun.intToBytes2(Data.Length + 2)[0];
            dataByte[5] = (byte)cnt;
            dataByte[6] = (byte)DeviceType;
            for (int i = 0; i < Data.Length; i++)
            {
                dataByte[7 + i] = Data[i];
            }
            byte[] b = new byte[Data.Length + 6];
            // The CRC covers bytes 1 to 6 + payload length, the same range as the short-header
            // layout.
            Array.Copy(dataByte, 1, b, 0, Data.Length + 6);
            byte[] crcdata = Framework.Global.Utilities.CRC.getCrc16Code(b);
            dataByte[7 + Data.Length] = crcdata[0];
            dataByte[8 + Data.Length] = crcdata[1];
            // Unlike the short-header layout, the frame is sent without a hex dump being built
            // first.
            return SendData(dataByte, 0, true, iamgeTimeStamp);
        }

        /// <summary>
        /// Transport hook that every frame builder ends in. The base version sends nothing and
        /// returns -1, which Execute reports as 255.
        /// </summary>
        public virtual int SendData(byte[] data, int port, bool SendhexFlag, string imageTimeStamp = "")
        {
            return -1;
        }

        /// <summary>
        /// Builds a status from a login ID and a received buffer. The device is online when the ID
        /// is positive. The gate and barrier state are decoded from byte 6 of the buffer, and the
        /// result is reported to the status callback. bufRecv must not be null, and a non-empty
        /// buffer with 0x01 at index 1 must hold at least 8 bytes.
        /// </summary>
        public virtual void CallBackStatus(int m_dwLoginID, byte[] bufRecv)
        {
            DeviceStatusInfo b = new DeviceStatusInfo();
            b.AssistStatus = enumAssistStatus.NoConfig;
            // Only the sign of the login ID matters: 0 or negative means offline.
            if (m_dwLoginID > 0)
            {
                b.DeviceStatus = enumDeviceStatus.Online;
            }
            else
            {
                b.DeviceStatus = enumDeviceStatus.Offline;
            }
            // The status is decoded and reported only when byte 1 is 0x01. Other buffers, and an
            // empty one, produce no callback at all.
            if (bufRecv.Length != 0 && bufRecv[1] == 0x01)
            {
                // Byte 6 is read as two hex digits. Example: 0x82 gives "82": a first digit of 8
                // means Open, and a second digit of 2 means Opening.
                var value = (int)bufRecv[6];
                var str = value.ToString("X2");

                // Any first hex digit other than 8 counts as Closed.
                b.DGStatus = str.Substring(0, 1) == "8" ? enumDGStatus.Open : enumDGStatus.Closed;
                // The second digit maps 0 and 1 to Closed, 2 and 3 to Opening, and 4 to Opend.
                // Other digits leave GateStatus at its default.
                switch (str.Substring(1, 1))
                {
                    case "0":
                        b.GateStatus = enumGateStatus.Closed;
                        break;
                    case "1":
                        b.GateStatus = enumGateStatus.Closed;
                        break;
                    case "2":
                        b.GateStatus = enumGateStatus.Opening;
                        break;
                    case "3":
                        b.GateStatus = enumGateStatus.Opening;
                        break;
                    case "4":
                        b.GateStatus = enumGateStatus.Opend;
                        break;
                }
                value = (int)bufRecv[7];
                var OddStatus = value.ToString("X2");

                // The callback receives the device address and channel value from Init along with
                // the decoded status.
                if (m_StatusCallback != null)
                    m_StatusCallback(m_MachineIP, m_avopsion, b);
            }
        }

        /// <summary>
        /// Gate-open hook used by the OpenGate command in manual-unlock mode; the base version
        /// returns -1.
        /// </summary>
        public virtual int OpenGate(string imageTimeStamp="")
        {
            return -1;
        }

        /// <summary>
        /// Manual recognition hook; the base version returns -1.
        /// </summary>
        public virtual int RecogByManual()
        {
            return -1;
        }

        /// <summary>
        /// Heartbeat hook; the base version does nothing, and callers report success either way.
        /// </summary>
        public virtual void HeartBeat()
        {
        }

        /// <summary>
        /// Card-clearing hook; the base version returns -1.
        /// </summary>
        public virtual int ClearCard(int type)
        {
            return -1;
        }

        /// <summary>
        /// Card upload hook. Its int result becomes the response Result without a byte cast, so -1
        /// from the base version is passed on as -1.
        /// </summary>
        public virtual int AddCard(List<AddCardModel> lstInfo)
        {
            int r = -1;
            return r;
        }

        /// <summary>
        /// Card read hook; it always sets the out list, so Execute can return it even on failure.
        /// </summary>
        public virtual int GetCard(out List<AddCardModel> lstInfo, int type)
        {
            int NYisOk = -1;
            lstInfo = new List<AddCardModel>();
            return NYisOk;
        }

        /// <summary>
        /// Attribute write hook; the base version returns -1.
        /// </summary>
        public virtual int SetDeviceAttr(DeviceAttributesInfo info)
        {
            int r = -1;

            return r;
        }

        /// <summary>
        /// Charging-standard write hook; the base version returns -1.
        /// </summary>
        public virtual int SetChargeStandard(ParkTempChargingStandard info)
        {
            return -1;
        }
        /// <summary>
        /// Clock setting hook for CheckTime; the base version returns -1.
        /// </summary>
        public virtual int SetDeviceTime(DateTime dt)
        {
            int r = -1;

            return r;
        }

        /// <summary>
        /// Device reset hook; the base version returns -1.
        /// </summary>
        public virtual int SetDeviceInit(int nResetType)
        {
            return -1;
        }

        /// <summary>
        /// Baud rate hook; the base version returns -1.
        /// </summary>
        public virtual int SetButarate(int nrate)
        {
            return -1;
        }

        /// <summary>
        /// Attribute read hook; it sets an empty object before returning -1.
        /// </summary>
        public virtual int GetDeviceAttr(out DeviceAttributesInfo info)
        {
            int r = -1;
            info = new DeviceAttributesInfo();
            return r;
        }

        /// <summary>
        /// Version read hook; both strings are set to empty so the response never carries nulls
        /// from the base version.
        /// </summary>
        public virtual int GetVer(out string VerDevice, out string VerEx)
        {
            int r = -1;
            VerDevice = "";
            VerEx = "";
            return r;
        }

        /// <summary>
        /// Reads the recognition configuration; the base version returns a zeroed struct, so every
        /// flag Execute unpacks is false.
        /// </summary>
        public virtual int GetAPPALPRCONFIG(out AlprSDK.APP_ALPR_CONFIG aPP_ALPR_CONFIG)
        {
            aPP_ALPR_CONFIG = new AlprSDK.APP_ALPR_CONFIG();
            return -1;
        }

        /// <summary>
        /// LED screen configuration read; the base version returns a zeroed struct and -1.
        /// </summary>
        public virtual int GetPLedScreenConfig(out AlprSDK.LedScreenConfig ledScreenConfig)
        {
            ledScreenConfig = new AlprSDK.LedScreenConfig();
            return -1;
        }

        /// <summary>
        /// Configuration write with seven flags, a timeout count and a plate width range. The base
        /// version returns a zeroed struct as its out value, and Execute sends that struct back in
        /// the response.
        /// </summary>
        public virtual int SetAPPALPRCONFIG(bool bDetectionCar, bool bAntifakePlate, bool bRecogCarLogo, bool bRecogCarType, bool bRecogCarColor
            , bool bUnlicensedCar, bool bPlateAlarmFilter, int nUnlicensedCarTimeoutNum, Int16 min, Int16 max, out AlprSDK.APP_ALPR_CONFIG aPP_ALPR_CONFIG)
        {
            aPP_ALPR_CONFIG = new AlprSDK.APP_ALPR_CONFIG();
            return -1;
        }

        /// <summary>
        /// LED screen configuration write; the base version returns -1.
        /// </summary>
        public virtual int SetPLedScreenConfig(int lstime, int lendtime, int lvvalue, int mvalue)
        {
            return -1;
        }

        /// <summary>
        /// Server address write; the base version returns -1.
        /// </summary>
        public virtual int SetP2PServerAddress(string p2paddress)
        {
            return -1;
        }

        /// <summary>
        /// 设置车队管理
        /// </summary>
        /// <param name="VerEx"></param>
        /// <returns></returns>
        public virtual int SetMotorcade(int VerEx)
        {
            // Fleet setting hook; the base version returns -1.
            int r = -1;

            return r;
        }
        /// <summary>
        /// 重启
        /// </summary>
        /// <returns></returns>
        public virtual int RebootDevice()
        {
            // Restart hook used by both dispatchers; the base version returns -1.
            int r = -1;

            return r;
        }

        /// <summary>
        /// 语音值
        /// </summary>
        /// <returns></returns>
        public virtual int SetVoiceValue(int value)
        {
            // Volume hook; the base version returns -1.
            int r = -1;

            return r;
        }


        /// <summary>
        /// Charging-standard read hook; the out list is always set to an empty list.
        /// </summary>
        public virtual int GetChargeStandard( out List<ParkTempChargingStandard> info)
        {
            info = new List<ParkTempChargingStandard>();
            return -1;
        }

        /// <summary>
        /// Record count hook; the count is 0 whenever the base version runs.
        /// </summary>
        public virtual int GetRecordCount(bool ChargeTb, out int count)
        {
            count = 0;
            return -1;
        }
        /// <summary>
        /// Charge record read hook; it returns an empty list and -1 in the base version.
        /// </summary>
        public virtual int GetRecordCharge(bool TbType, int indexData, int GetCount, DateTime starttime, out List<DeviceRecordCharge> meters)
        {
            meters = new List<DeviceRecordCharge>();
            return -1;
        }

        /// <summary>
        /// Parses hex text into bytes and returns them in reverse order. Example: "12 34" becomes
        /// "1234", then [0x12, 0x34], then [0x34, 0x12].
        /// </summary>
        private byte[] StrToToHexByte(string hexString)
        {
            // All spaces are removed first, so spacing between pairs does not matter.
            hexString = hexString.Replace(" ", "");
            // Odd-length text gets a trailing space, so the last single digit forms its own byte:
            // "7" becomes 0x07.
            if ((hexString.Length % 2) != 0)
                hexString += " ";
            byte[] returnBytes = new byte[hexString.Length / 2];
            for (int i = 0; i < returnBytes.Length; i++)
                returnBytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2).Trim(), 16);
            byte[] fanzhuanBytes = new byte[returnBytes.Length];
            // Reversal puts the last pair first, so index 0 holds the lowest-order pair of the
            // text.
            for (int k = 0; k < returnBytes.Length; k++)
                fanzhuanBytes[k] = returnBytes[returnBytes.Length - 1 - k];
            return fanzhuanBytes;
        }

        /// <summary>
        /// Returns a reversed copy and leaves the input array unchanged; an empty array gives an
        /// empty array.
        /// </summary>
        private byte[] ReserveByte(byte[] returnBytes)
        {
            byte[] fanzhuanBytes = new byte[returnBytes.Length];
            for (int k = 0; k < returnBytes.Length; k++)
                fanzhuanBytes[k] = returnBytes[returnBytes.Length - 1 - k];
            return fanzhuanBytes;
        }

        /// <summary>
        /// 组装数据
        /// </summary>
        /// <param name="txt1"></param>
        /// <param name="txt2"></param>
        /// <returns></returns>
        private byte[] GetShowByte(string txt1, string txt2)
        {
            int colorfilter = 1;
            byte[] show = null;
            byte[] show1 = null;
            byte[] show2 = null;
            show1 = System.Text.Encoding.Default.GetBytes(txt1);
            show2 = System.Text.Encoding.Default.GetBytes(txt2);
            show = new byte[show1.Length + show2.Length + 8];
            show[0] = 35;
            show[1] = Toolfun.intToBytes2(show1.Length + 1)[1];
            show[2] = Toolfun.intToBytes2(show1.Length + 1)[0];
            show[3] = (byte)colorfilter;
            show1.CopyTo(show, 4);

            show[show1.Length + 4] = 36;
            show[show1.Length + 5] = Toolfun.intToBytes2(show2.Length + 1)[1];
            show[show1.Length + 6] = Toolfun.intToBytes2(show2.Length + 1)[0];
            show[show1.Length + 7] = 0;
            show2.CopyTo(show, show1.Length + 8);
            return show;
        }

        /// <summary>
        /// Packs time and date text into 7 bytes, each field read as hex, so decimal digits come
        /// out as BCD. Example: "12:34:56" gives buf[0]=0x56, buf[1]=0x34, buf[2]=0x12.
        /// </summary>
        private byte[] GetTimeBCDCode(string strTimeDate, string strTimeMinutes)
        {//PC月从0开始，BA单元月从1开始
            // The date is split on '-' and the time on ':'; each needs at least three parts,
            // otherwise indexing throws.
            var date = strTimeDate.Split('-');
            var time = strTimeMinutes.Split(':');
            byte[] buf = new byte[7];
            // Only index 0 of the reversed parse is kept, which is the last two digits of a field.
            // A four-character part "1234" gives 0x34.
            buf[0] = StrToToHexByte(time[2])[0];
            buf[1] = StrToToHexByte(time[1])[0];
            buf[2] = StrToToHexByte(time[0])[0];
            // Byte 3 is always 0 and separates the time fields from the date fields.
            buf[3] = 0;
            buf[4] = StrToToHexByte(date[2])[0];//年
            buf[5] = StrToToHexByte(date[1])[0];//月
            buf[6] = StrToToHexByte(date[0])[0];//日
            return buf;
        }

        private byte[] StringToByteOne(string text)
        {
            // Encoding.Default bytes are sent, so the payload length depends on the platform's
            // default encoding.
            byte[] textByte = System.Text.Encoding.Default.GetBytes(text);
            byte[] data = new byte[textByte.Length + 4];
            // Byte 0 of the payload is the line number: 1 here, then 2, 3 and 4 in the sibling
            // builders.
            data[0] = 0x01;
            data[1] = 0x10;
            data[2] = (byte)EnvironmentInfo.onecolor;
            data[3] = 0;
            textByte.CopyTo(data, 4);

            // The frame is payload + 11 bytes. Example: text "AB" gives a 6-byte payload and a
            // 17-byte frame, with the payload at 8..13, the CRC at 14..15 and 0xaF at 16.
            byte[] dataReal = new byte[data.Length + 11];
            dataReal[0] = 0xaa;
            dataReal[1] = 0x55;
            dataReal[2] = 0x03;
            dataReal[3] = 0x64;
            dataReal[4] = 0;
            dataReal[5] = 0x27;
            // In this layout the length bytes are stored as index 0 of intToBytes2 and then index
            // 1, the reverse of the short-header and address layouts.
            dataReal[6] = Toolfun.intToBytes2(data.Length)[0];
            dataReal[7] = Toolfun.intToBytes2(data.Length)[1];
            data.CopyTo(dataReal, 8);

            // The CRC input is frame bytes 2 through the end of the payload, then two zero bytes.
            // For the "AB" example that is 12 copied bytes plus 2 zeros.
            byte[] b = new byte[data.Length + 8];
            Array.Copy(dataReal, 2, b, 0, b.Length - 2);
            b[b.Length - 2] = 0;
            b[b.Length - 1] = 0;
            // This layout uses CalculateCrc16, not the getCrc16Code used by the short-header and
            // address layouts.
            byte[] crcdata = Framework.Global.Utilities.CRC.CalculateCrc16(b);
            dataReal[dataReal.Length - 3] = crcdata[0];
            dataReal[dataReal.Length - 2] = crcdata[1];
            // Every 0x55-layout frame ends with 0xaF after the two CRC bytes.
            dataReal[dataReal.Length - 1] = 0xaF;
            var info = string.Empty;
            if (dataReal != null)
            {
                StringBuilder strbuf = new StringBuilder();
                for (int i = 0; i < dataReal.Length; i++)
                {
                    strbuf.Append(dataReal[i].ToString("X2") + " ");
                }
                info = strbuf.ToString();
            }
            return dataReal;
        }

        private byte[] StringToByteTwo(string text)
        {
            byte[] textByte = System.Text.Encoding.Default.GetBytes(text);
            byte[] data = new byte[textByte.Length + 4];
            data[0] = 0x02;
            data[1] = 0x10;
            data[2] = (byte)EnvironmentInfo.twocolor;
            data[3] = 0;
            textByte.CopyTo(data, 4);

            byte[] dataReal = new byte[data.Length + 11];
            dataReal[0] = 0xaa;
            dataReal[1] = 0x55;
            dataReal[2] = 0x03;
            dataReal[3] = 0x64;
            dataReal[4] = 0;
            dataReal[5] = 0x27;
            dataReal[6] = Toolfun.intToBytes2(data.Length)[0];
            dataReal[7] = Toolfun.intToBytes2(data.Length)[1];
            data.CopyTo(dataReal, 8);

            byte[] b = new byte[data.Length + 8];
            Array.Copy(dataReal, 2, b, 0, b.Length - 2);
            b[b.Length - 2] = 0;
            b[b.Length - 1] = 0;
            byte[] crcdata = Framework.Global.Utilities.CRC.CalculateCrc16(b);
            dataReal[dataReal.Length - 3] = crcdata[0];
            dataReal[dataReal.Length - 2] = crcdata[1];
            dataReal[dataReal.Length - 1] = 0xaF;
            var info = string.Empty;
            if (dataReal != null)
            {
                StringBuilder strbuf = new StringBuilder();
                for (int i = 0; i < dataReal.Length; i++)
                {
                    strbuf.Append(dataReal[i].ToString("X2") + " ");
                }
                info = strbuf.ToString();
            }
            return dataReal;
        }

        private byte[] StringToByteThree(string text)
        {
            byte[] textByte = System.Text.Encoding.Default.GetBytes(text);
            byte[] data = new byte[textByte.Length + 4];
            data[0] = 0x03;
            data[1] = 0x10;
            data[2] = (byte)EnvironmentInfo.threecolor;
            data[3] = 0;
            textByte.CopyTo(data, 4);

            byte[] dataReal = new byte[data.Length + 11];
            dataReal[0] = 0xaa;
            dataReal[1] = 0x55;
            dataReal[2] = 0x03;
            dataReal[3] = 0x64;
            dataReal[4] = 0;
            dataReal[5] = 0x27;
            dataReal[6] = Toolfun.intToBytes2(data.Length)[0];
            dataReal[7] = Toolfun.intToBytes2(data.Length)[1];
            data.CopyTo(dataReal, 8);

            byte[] b = new byte[data.Length + 8];
            Array.Copy(dataReal, 2, b, 0, b.Length - 2);
            b[b.Length - 2] = 0;
            b[b.Length - 1] = 0;
            byte[] crcdata = Framework.Global.Utilities.CRC.CalculateCrc16(b);
            dataReal[dataReal.Length - 3] = crcdata[0];
            dataReal[dataReal.Length - 2] = crcdata[1];
            dataReal[dataReal.Length - 1] = 0xaF;
            var info = string.Empty;
            if (dataReal != null)
            {
                StringBuilder strbuf = new StringBuilder();
                for (int i = 0; i < dataReal.Length; i++)
                {
                    strbuf.Append(dataReal[i].ToString("X2") + " ");
                }
                info = strbuf.ToString();
            }
            return dataReal;
        }

        private byte[] StringToByteFour(string text)
        {
            byte[] textByte = System.Text.Encoding.Default.GetBytes(text);
            byte[] data = new byte[textByte.Length + 4];
            data[0] = 0x04;
            data[1] = 0x10;
            data[2] = (byte)EnvironmentInfo.fourcolor;
            data[3] = 0;
            textByte.CopyTo(data, 4);

            byte[] dataReal = new byte[data.Length + 11];
            dataReal[0] = 0xaa;
            dataReal[1] = 0x55;
            dataReal[2] = 0x03;
            dataReal[3] = 0x64;
            dataReal[4] = 0;
            dataReal[5] = 0x27;
            dataReal[6] = Toolfun.intToBytes2(data.Length)[0];
            dataReal[7] = Toolfun.intToBytes2(data.Length)[1];
            data.CopyTo(dataReal, 8);

            byte[] b = new byte[data.Length + 8];
            Array.Copy(dataReal, 2, b, 0, b.Length - 2);
            b[b.Length - 2] = 0;
            b[b.Length - 1] = 0;
            byte[] crcdata = Framework.Global.Utilities.CRC.CalculateCrc16(b);
            dataReal[dataReal.Length - 3] = crcdata[0];
            dataReal[dataReal.Length - 2] = crcdata[1];
            dataReal[dataReal.Length - 1] = 0xaF;
            var info = string.Empty;
            if (dataReal != null)
            {
                StringBuilder strbuf = new StringBuilder();
                for (int i = 0; i < dataReal.Length; i++)
                {
                    strbuf.Append(dataReal[i].ToString("X2") + " ");
                }
                info = strbuf.ToString();
            }
            return dataReal;
        }



        /// <summary>
        /// Builds a 12-byte 0x55-layout frame with command byte 0x05 that carries one volume byte.
        /// </summary>
        private byte[] IntToByteVoice(int voice)
        {
            // Convert.ToByte rejects values outside 0..255 with OverflowException instead of
            // wrapping.
            byte[] voices = new byte[] { Convert.ToByte(voice) };
            byte[] dataReal = new byte[voices.Length + 11];
            dataReal[0] = 0xaa;
            dataReal[1] = 0x55;
            dataReal[2] = 0x03;
            dataReal[3] = 0x64;
            dataReal[4] = 0;
            // The command byte here is 0x05; text frames use 0x27 and sound frames 0x22.
            dataReal[5] = 0x05;
            dataReal[6] = Toolfun.intToBytes2(voices.Length)[0];
            dataReal[7] = Toolfun.intToBytes2(voices.Length)[1];
            voices.CopyTo(dataReal, 8);

            byte[] b = new byte[voices.Length + 8];
            Array.Copy(dataReal, 2, b, 0, b.Length - 2);
            b[b.Length - 2] = 0;
            b[b.Length - 1] = 0;
            byte[] crcdata = Framework.Global.Utilities.CRC.CalculateCrc16(b);
            dataReal[dataReal.Length - 3] = crcdata[0];
            dataReal[dataReal.Length - 2] = crcdata[1];
            dataReal[dataReal.Length - 1] = 0xaF;
            var info = string.Empty;
            if (dataReal != null)
            {
                StringBuilder strbuf = new StringBuilder();
                for (int i = 0; i < dataReal.Length; i++)
                {
                    strbuf.Append(dataReal[i].ToString("X2") + " ");
                }
                info = strbuf.ToString();
            }
            return dataReal;
        }
        /// <summary>
        /// 单屏专用、音量大小设置
        /// </summary>
        /// <param name="DeviceAddress"></param>
        /// <param name="cnt"></param>
        /// <param name="DeviceType"></param>
        /// <param name="Data"></param>
        /// <param name="iamgeTimeStamp"></param>
        /// <returns></returns>
        private int ExcuteCommandSetSoundVioce(int DeviceAddress, int cnt, int DeviceType, byte[] Data, int CommondType, string iamgeTimeStamp = "",byte[] Data1 = null)
        {
            // Builds a 0x55-layout frame with command byte 0xf0 around the payload and sends it.
            // When Data1 is given, it is appended after the frame and both go out in one send. The
            // address, count, type, command and timestamp parameters do not change the bytes.
            byte[] dataReal = new byte[Data.Length + 11];
            dataReal[0] = 0xaa;
            dataReal[1] = 0x55;
            dataReal[2] = 0x03;
            dataReal[3] = 0x64;
            dataReal[4] = 0;
            // 0xf0 is the only thing that distinguishes this frame from the sound frame built by
            // ExcuteCommandSoundVioce.
            dataReal[5] = 0xf0;
            dataReal[6] = Toolfun.intToBytes2(Data.Length)[0];
            dataReal[7] = Toolfun.intToBytes2(Data.Length)[1];
            Data.CopyTo(dataReal, 8);

            byte[] b = new byte[Data.Length + 8];
            Array.Copy(dataReal, 2, b, 0, b.Length - 2);
            b[b.Length - 2] = 0;
            b[b.Length - 1] = 0;
            byte[] crcdata = Framework.Global.Utilities.CRC.CalculateCrc16(b);
            dataReal[dataReal.Length - 3] = crcdata[0];
            dataReal[dataReal.Length - 2] = crcdata[1];
            dataReal[dataReal.Length - 1] = 0xaF;
            var info = string.Empty;
            if (dataReal != null)
            {
                StringBuilder strbuf = new StringBuilder();
                for (int i = 0; i < dataReal.Length; i++)
                {
                    strbuf.Append(dataReal[i].ToString("X2") + " ");
                }
                info = strbuf.ToString();
            }
            // Toolfun.CombineArray joins the frame and the extra bytes; SendData always gets an
            // empty timestamp here.
            if (Data1 != null)
            {
                return SendData(Toolfun.CombineArray(dataReal, Data1).ToArray(), 0, true, "");
            }
            else
                return SendData(dataReal, 0, true, "");

        }

        /// <summary>
        /// Sends a frame that is already complete, unchanged and with no timestamp; RTControlCard
        /// uses this for the volume and four-line text frames.
        /// </summary>
        private int ExcuteCommandData(byte[] data)
        {
            return SendData(data, 0, true, "");         
        }

        /// <summary>
        /// Sound-send entry for RTControlCard that forwards everything to ExcuteCommandSoundVioce.
        /// NumberData becomes the trailing frame, such as the stay-time frame of a payment request.
        /// </summary>
        private int ExcuteCommandVoiceData(int DeviceAddress, int cnt, int DeviceType, byte[] Data, string iamgeTimeStamp = "",int CommondType=177, byte[] NumberData=null)
        {
            int r = -1;
           r= ExcuteCommandSoundVioce(DeviceAddress, cnt, DeviceType, Data,CommondType, iamgeTimeStamp, NumberData);
            return r;
        }

        /// <summary>
        /// Wraps stay-time bytes in a 0x55-layout frame with command byte 0x2c. It returns the
        /// frame without sending it, so the caller can append it to the sound frame.
        /// </summary>
        private byte[] GetSountStayTimeCommanData(byte[] Data)
        {
            byte[] dataReal = new byte[Data.Length + 11];
            dataReal[0] = 0xaa;
            dataReal[1] = 0x55;
            dataReal[2] = 0x03;
            dataReal[3] = 0x64;
            dataReal[4] = 0;
            // 0x2c marks this frame as separate from the 0x22 sound frame it follows.
            dataReal[5] = 0x2c;
            dataReal[6] = Toolfun.intToBytes2(Data.Length)[0];
            dataReal[7] = Toolfun.intToBytes2(Data.Length)[1];
            Data.CopyTo(dataReal, 8);

            byte[] b = new byte[Data.Length + 8];
            Array.Copy(dataReal, 2, b, 0, b.Length - 2);
            b[b.Length - 2] = 0;
            b[b.Length - 1] = 0;
            byte[] crcdata = Framework.Global.Utilities.CRC.CalculateCrc16(b);
            dataReal[dataReal.Length - 3] = crcdata[0];
            dataReal[dataReal.Length - 2] = crcdata[1];
            dataReal[dataReal.Length - 1] = 0xaF;
            var info = string.Empty;
            if (dataReal != null)
            {
                StringBuilder strbuf = new StringBuilder();
                for (int i = 0; i < dataReal.Length; i++)
                {
                    strbuf.Append(dataReal[i].ToString("X2") + " ");
                }
                info = strbuf.ToString();
            }
           
            return dataReal;
        }

        /// <summary>
        /// 正式使用方法
        /// </summary>
        /// <param name="DeviceAddress"></param>
        /// <param name="cnt"></param>
        /// <param name="DeviceType"></param>
        /// <param name="Data"></param>
        /// <param name="iamgeTimeStamp"></param>
        /// <returns></returns>
        private int ExcuteCommandSoundVioce(int DeviceAddress, int cnt, int DeviceType, byte[] Data, int CommondType, string iamgeTimeStamp = "",byte[] Data1 = null)
        {
            // Builds the 0x22 sound frame around the payload and sends it, with an optional second
            // frame appended. The timestamp and other address-style arguments are not passed on,
            // and SendData always gets an empty timestamp.
            byte[] dataReal = new byte[Data.Length + 11];
            dataReal[0] = 0xaa;
            dataReal[1] = 0x55;
            dataReal[2] = 0x03;
            dataReal[3] = 0x64;
            dataReal[4] = 0;
            // Command byte 0x22 is shared by every sound request on the 0x55 layout.
            dataReal[5] = 0x22;
            dataReal[6] = Toolfun.intToBytes2(Data.Length)[0];
            dataReal[7] = Toolfun.intToBytes2(Data.Length)[1];
            Data.CopyTo(dataReal, 8);

            byte[] b = new byte[Data.Length + 8];
            Array.Copy(dataReal, 2, b, 0, b.Length - 2);
            b[b.Length - 2] = 0;
            b[b.Length - 1] = 0;
            byte[] crcdata = Framework.Global.Utilities.CRC.CalculateCrc16(b);
            dataReal[dataReal.Length - 3] = crcdata[0];
            dataReal[dataReal.Length - 2] = crcdata[1];
            dataReal[dataReal.Length - 1] = 0xaF;
            var info = string.Empty;
            if (dataReal != null)
            {
                StringBuilder strbuf = new StringBuilder();
                for (int i = 0; i < dataReal.Length; i++)
                {
                    strbuf.Append(dataReal[i].ToString("X2") + " ");
                }
                info = strbuf.ToString();
            }
            // With extra data, both frames go to SendData as one buffer, so the device receives
            // the sound frame first and the extra frame directly after it.
            if (Data1 != null)
            {
                return SendData(Toolfun.CombineArray(dataReal, Data1).ToArray(), 0, true, "");
            }
            else
                return SendData(dataReal, 0, true, "");

        }
        #endregion
    }
}
