/*
 * Sends commands to parking-lane hardware: LCD text, voice announcements, gate opening, work-mode
 * reset, status queries, polling and version queries. Every public method packs its arguments into
 * a CRequest, whose object array always starts with the park_device, and passes it with an image
 * time stamp to the one static FillPark instance. The sound methods first pick a sound code from
 * the card type, the event type, EnvironmentInfo.Sight and the amounts or days involved, then send
 * it. Most methods wrap the send in a counter loop that logs RequestUnRespose results, but n is 1,
 * so each makes one attempt. SoundIn, SoundOut and openGate also set global Env flags, and SoundIn
 * and SoundOut can rewrite the caller's cardInfo plate.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace ElsaFen.MC.BLL.DeviceManage
{
    /// <summary>
    /// Every member is static, so callers use the methods directly. The only shared state is the
    /// two static fields and the Env flags some methods set.
    /// </summary>
    public class ToolFillDriver
    {
        #region//公共函数
        /// <summary>
        /// Resource lookup created once when the type initializes. ScreenShow and ScreenShowFour
        /// read the NoCarnumberDefault text from it to fill an empty first line.
        /// </summary>
        private static Framework.Language.ResourcesManagement crm = Framework.Utility.fun.GetLanageResouse();


        /// <summary>
        /// 泰国登记牌照号码替换
        /// </summary>
        /// <param name="CarNO"></param>
        /// <returns></returns>
        protected static string getCarNOThailand(string CarNO)
        {

            // Null and empty plates both return an empty string, so callers never receive null.
            if (string.IsNullOrEmpty(CarNO))
            {
                return "";
            }
            // The result is built from right to left by prepending each accepted character.
            string carnoNew = "";
            // Looks at no more than the last four characters and stops at the first non-digit, so
            // only a trailing run of up to four digits is kept. For example, "AB1234" gives
            // "1234", "12345" gives "2345", "AB12C34" gives "34" and "ABC" gives "".
            for (int i = 0; i < 4; i++)
            {
                // Guards plates shorter than four characters. For "12" the loop stops after i = 1
                // and does not index before the start.
                if (CarNO.Length <= i)
                {
                    break;
                }
                // Reads the character at Length - i - 1, which is the last one, then the second
                // last, and so on. Without RegexOptions.ECMAScript, \d matches any Unicode decimal
                // digit, not just 0 to 9.
                bool flag = System.Text.RegularExpressions.Regex.IsMatch(CarNO.Substring(CarNO.Length - i - 1, 1), @"^\d$", RegexOptions.Singleline);
                if (flag)
                {
                    // Prepending keeps the plate's order: after reading '4' and then '3' the
                    // result is "34", not "43".
                    carnoNew = CarNO.Substring(CarNO.Length - i - 1, 1) + carnoNew;
                }
                else
                {
                    // The first non-digit ends the scan, so digits that come before a letter are
                    // never taken.
                    break;
                }
            }
            return carnoNew;
        }
        /// <summary>
        /// The single FillPark instance that every command in this class goes through. Each method
        /// builds a CRequest and hands it to Execute together with an image time stamp.
        /// </summary>
        private static FillPark bizIV = new FillPark();
        #endregion

        #region//屏显
        /// <summary>
        /// 屏显
        /// </summary>
        /// <param name="deviceInfo"></param>
        /// <param name="Header"></param>
        /// <param name="Below"></param>
        /// <param name="imageTimeSatap"></param>
        /// <returns></returns>
        public static ElsaFen.Common.Model.CResponse ScreenShow(ElsaFen.Common.Entities.park_device deviceInfo, string Header, string Below, bool DefaultFLag, string imageTimeSatap = "")
        { int i = 0; int n = 1; ElsaFen.Common.Model.CResponse m = null; while (i < n)
            {
                // Applies only when the caller did not ask for the default display and the header
                // is exactly empty. A null header is sent unchanged, and when DefaultFLag is true
                // an empty header is also sent as it is.
                if (!DefaultFLag && Header == "")
                {
                    // Overwrites the local parameter, so any later pass of the loop would see the
                    // filled text rather than the empty one.
                    Header = crm.GetString("NoCarnumberDefault", "");
                }
                // Arguments travel as an untyped object array, so position matters: device,
                // header, below, flag. ScreenShowFour uses the same command with its two extra
                // lines appended after the flag.
                m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdSendLcdText,
                    new object[] { deviceInfo, Header, Below, DefaultFLag }), imageTimeSatap);
                // Leaves the loop only for a non-null response whose Result is 0. A null response
                // or any other Result falls through to i++. With n = 1 both paths end after one
                // attempt, and the last response, which may be null, is returned.
                if (m != null && m.Result != 0) { }
                else { if (m != null) { break; } }
                i++;
            } return m;
        }
        #endregion

        #region//新屏显
        /// <summary>
        /// 新屏显
        /// </summary>
        /// <param name="deviceInfo"></param>
        /// <param name="lin1txt"></param>
        /// <param name="lin2txt"></param>
        /// <param name="imageTimeSatap"></param>
        /// <returns></returns>
        public static ElsaFen.Common.Model.CResponse ScreenShowFour(ElsaFen.Common.Entities.park_device deviceInfo, string lin1txt, string lin2txt, string lin3txt, string lin4txt, bool DefaultFLag, string imageTimeSatap = "")
        { int i = 0; int n = 1; ElsaFen.Common.Model.CResponse m = null; while (i < n)
            {
                // Same default rule as ScreenShow, applied only to the first of the four lines.
                // Lines two to four are sent exactly as given.
                if (!DefaultFLag && lin1txt == "")
                {
                    lin1txt = crm.GetString("NoCarnumberDefault", "");
                }
                // Lines three and four come after DefaultFLag, so the first four elements keep the
                // ScreenShow layout and the same cmdSendLcdText command carries both forms.
                m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdSendLcdText,
                    new object[] { deviceInfo, lin1txt, lin2txt, DefaultFLag, lin3txt, lin4txt }), imageTimeSatap);
                // Same exit test as ScreenShow: only a non-null response with Result 0 counts as
                // done.
                if (m != null && m.Result != 0) { }
                else { if (m != null) { break; } }
                i++;
            } return m;
        }
        #endregion


        #region//设备状态
        /// <summary>
        /// 获取设备状态
        /// </summary>
        /// <param name="deviceInfo"></param>
        /// <returns></returns>
        public static ElsaFen.Common.Model.CResponse GetDeviceStatus(ElsaFen.Common.Entities.park_device deviceInfo)
        {
            // i counts attempts and n caps them. This pattern repeats in most methods below; with
            // n = 1 exactly one request is sent.
            int i = 0;
            int n = 1;
            ElsaFen.Common.Model.CResponse m = null;
            while (i < n)
            {
                // A status query has no image, so an empty time stamp is passed.
                m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdGetDevicePara, new object[] { deviceInfo }), "");
                // Only RequestUnRespose keeps the loop going and is logged with the attempt index.
                // Any other result, including a failure code or null, is returned at once.
                if (m != null && m.Result == ElsaFen.Common.Model.Enum.enumResultType.RequestUnRespose)
                {
                    Framework.Utility.WriteException.PrintLog("GetDeviceStatus:" + i.ToString());
                }
                else
                {
                    break;
                }
                i++;
            }
            // Can be null when Execute returned null, so callers have to check it before reading
            // Result.
            return m;
        }
        #endregion

        #region polling
        /// <summary>
        /// 轮训
        /// </summary>
        /// <param name="deviceInfo"></param>
        /// <returns></returns>
        public static ElsaFen.Common.Model.CResponse Polling(ElsaFen.Common.Entities.park_device deviceInfo)
        {
            int i = 0;
            int n = 1;
            ElsaFen.Common.Model.CResponse m = null;
            while (i < n)
            {
                // Same single-attempt pattern as GetDeviceStatus, using cmdPolling with only the
                // device as payload.
                m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdPolling, new object[] { deviceInfo }), "");
                if (m != null && m.Result == ElsaFen.Common.Model.Enum.enumResultType.RequestUnRespose)
                {
                    // The log line carries the attempt index, so repeated unanswered polls can be
                    // told apart if n is raised.
                    Framework.Utility.WriteException.PrintLog("Polling result:" + i.ToString());
                }
                else
                {
                    break;
                }
                i++;
            }
            return m;
        }
        #endregion

        #region GetControlVer
        /// <summary>
        /// 获取控制器版本
        /// </summary>
        /// <param name="deviceInfo"></param>
        /// <returns></returns>
        public static ElsaFen.Common.Model.CResponse GetControlVer(ElsaFen.Common.Entities.park_device deviceInfo)
        {
            int i = 0;
            int n = 1;
            ElsaFen.Common.Model.CResponse m = null;
            while (i < n)
            {
                // Uses the ckbGetControlVer command type. The reply is handed back without any of
                // its fields being read here.
                m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.ckbGetControlVer, new object[] { deviceInfo }), "");
                if (m != null && m.Result == ElsaFen.Common.Model.Enum.enumResultType.RequestUnRespose)
                {
                    Framework.Utility.WriteException.PrintLog("GetControlVer result:" + i.ToString());
                }
                else
                {
                    break;
                }
                i++;
            }
            return m;
        }
        #endregion

        #region 声音
        /// <summary>
        /// 入场声音
        /// </summary>
        /// <param name="deviceInfo"></param>
        /// <param name="cardInfo"></param>
        /// <param name="recordInfo"></param>
        /// <param name="iamgeTimeStamp"></param>
        public static void SoundIn(ElsaFen.Common.Entities.park_device deviceInfo, ElsaFen.Common.Entities.IssueManage cardInfo,
            ElsaFen.Common.Entities.park_recordin recordInfo, string iamgeTimeStamp = "")
        {
            // The flag is raised before any request is sent, so it is true even when a branch
            // below sends nothing or gets no reply.
            Env.hasSound = true;
            ElsaFen.Common.Model.CResponse m = null;
            // The announced plate starts as the card's number. This reads ParkCarNO without a null
            // check, so cardInfo and its ParkCarNO must be non-null.
            string carno = cardInfo.ParkCarNO.car_number;
            // Clears the number on the caller's cardInfo when it contains '#'. carno already holds
            // the old value, so the announcement still uses it unless the record supplies a
            // different plate.
            if (cardInfo.ParkCarNO.car_number.Contains("#")) cardInfo.ParkCarNO.car_number = "";
            // A non-empty plate on the entry record that differs from the card's plate wins. For
            // example, card "A123" and record "B456" announce "B456".
            if (!string.IsNullOrEmpty(recordInfo.car_number) && recordInfo.car_number != carno) carno = recordInfo.car_number;
            // An empty plate, or one containing 无, is replaced by the fixed unlicensed-vehicle
            // entry text.
            if (string.IsNullOrEmpty(carno) || carno.Contains("无")) carno = "无牌车入场";
            int i = 0;
            int n = 1;
            while (i < n)
            {
                #region   duty
                // Duty entries skip the card-type logic entirely and return right after their
                // single send, so the retry check at the end never runs for them.
                if (recordInfo.enumEventType == ElsaFen.Common.Model.Enum.enumEventTypeTC.enumEventTypeDutyIn)
                {
                    // Sight selects the voice set: 3 uses enumOnlyLeft, 1 uses enumDut1 and any
                    // other value uses enumWelcome. A similar split on Sight recurs in every
                    // branch below.
                    if (ElsaFen.Common.Entities.EnvironmentInfo.Sight == 3)
                    {
                        m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdSetPlaySoundTxt,
                       new object[] { deviceInfo, ElsaFen.Common.Model.Enum.enumLEDSound.enumOnlyLeft, carno }), iamgeTimeStamp);
                    }
                    else if (ElsaFen.Common.Entities.EnvironmentInfo.Sight == 1)
                    {
                        m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdSetPlaySoundTxt,
                       new object[] { deviceInfo, ElsaFen.Common.Model.Enum.enumLEDSound.enumDut1, carno }), iamgeTimeStamp);
                    }
                    else
                    {
                        m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdSetPlaySoundTxt,
                       new object[] { deviceInfo, ElsaFen.Common.Model.Enum.enumLEDSound.enumWelcome, carno }), iamgeTimeStamp);
                    }
                    // Returning here also skips the RequestUnRespose logging at the bottom of the
                    // loop.
                    return;
                }
                #endregion
                // Card types other than the five handled leave m null. The check after the switch
                // then ends the loop without anything having been sent.
                switch (cardInfo.park_car_type.enumtype)
                {
                    #region   case 4

                    case ElsaFen.Common.Model.Enum.enumCardTypeType.enumCardType4:
                        // Type 4 plays the welcome sound, except when Sight is 3, which uses
                        // enumZanwei.
                        if (ElsaFen.Common.Entities.EnvironmentInfo.Sight != 3)
                            m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdSetPlaySoundTxt,
                       new object[] { deviceInfo, ElsaFen.Common.Model.Enum.enumLEDSound.enumWelcome, carno }), iamgeTimeStamp);
                        else
                            m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdSetPlaySoundTxt,
                       new object[] { deviceInfo, ElsaFen.Common.Model.Enum.enumLEDSound.enumZanwei, carno }), iamgeTimeStamp);
                        break;
                    #endregion
                    #region   case 3
                    case ElsaFen.Common.Model.Enum.enumCardTypeType.enumCardType3:
                        // Type 3 sends a day count with cmdSetPlaySoundTxtwithDay. The second
                        // element is the literal 2, or enumZanwei when Sight is 3. Days are
                        // end_time minus today, truncated: an end_time ten days ahead at 18:00
                        // gives 10.75, which is sent as 10. A past end_time gives a negative
                        // count, which is sent without clamping.
                        if (ElsaFen.Common.Entities.EnvironmentInfo.Sight != 3)
                            m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdSetPlaySoundTxtwithDay,
                       new object[] { deviceInfo, 2, (int)(cardInfo.end_time - System.DateTime.Now.Date).TotalDays, carno }), iamgeTimeStamp);
                        else
                            m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdSetPlaySoundTxtwithDay,
                       new object[] { deviceInfo, ElsaFen.Common.Model.Enum.enumLEDSound.enumZanwei, (int)(cardInfo.end_time - System.DateTime.Now.Date).TotalDays, carno }), iamgeTimeStamp);
                        break;
                    #endregion
                    #region   case 1
                    case ElsaFen.Common.Model.Enum.enumCardTypeType.enumCardType1:
                        // First branch: auto-open cards whose debt is at or below
                        // MonChargeAlarmMoney announce the debt. The decimal debt is cast to
                        // double to compare it with the configured threshold.
                        if (cardInfo.park_car_type.autoopenflag == 1 && (double)cardInfo.debt <= ElsaFen.Common.Entities.EnvironmentInfo.CurrentSystemInfo.MonChargeAlarmMoney)
                        {
                            // tempdebt stays 0 unless the debt is positive, so a credit balance is
                            // announced as 0.00.
                            decimal tempdebt = new decimal();
                            if (cardInfo.debt > decimal.Zero) tempdebt = cardInfo.debt;
                            // The amount is formatted with "#0.00", so a debt of 3.5 becomes
                            // "3.50" and 0 becomes "0.00". Sight 0 and any unlisted Sight both use
                            // the literal code 4, while 1 and 3 use the two arrears sounds.
                            if (0 == ElsaFen.Common.Entities.EnvironmentInfo.Sight)
                                m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdSetPlaySoundTxtwithDay,
                            new object[] { deviceInfo, 4, tempdebt.ToString("#0.00"), carno }), iamgeTimeStamp);
                            else if (1 == ElsaFen.Common.Entities.EnvironmentInfo.Sight)
                                m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdSetPlaySoundTxtwithDay,
                            new object[] { deviceInfo, ElsaFen.Common.Model.Enum.enumLEDSound.enumMonthOnlyArrears1, tempdebt.ToString("#0.00"), carno }), iamgeTimeStamp);
                            else if (ElsaFen.Common.Entities.EnvironmentInfo.Sight == 3)
                                m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdSetPlaySoundTxtwithDay,
                            new object[] { deviceInfo, ElsaFen.Common.Model.Enum.enumLEDSound.enumMonthOnlyArrears2, tempdebt.ToString("#0.00"), carno }), iamgeTimeStamp);
                            else
                                m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdSetPlaySoundTxtwithDay,
                            new object[] { deviceInfo, 4, tempdebt.ToString("#0.00"), carno }), iamgeTimeStamp);

                        }
                        else if (!(recordInfo.enumEventType != ElsaFen.Common.Model.Enum.enumEventTypeTC.enumEventTypeDutyIn &&
                             cardInfo.park_car_type.autoopenflag != 2 && recordInfo.enumEventType != ElsaFen.Common.Model.Enum.enumEventTypeTC.enumEventTypeExempt &&
                            recordInfo.enumEventType != ElsaFen.Common.Model.Enum.enumEventTypeTC.enumEventTypeManual && recordInfo.enumEventType != ElsaFen.Common.Model.Enum.enumEventTypeTC.enumEventTypeLost)
                            || (ElsaFen.Common.Entities.EnvironmentInfo.CurrentSystemInfo.AlarmDays < (int)(cardInfo.end_time.AddDays(1) - System.DateTime.Now.Date).TotalDays
                            && cardInfo.end_time.AddDays(1) > System.DateTime.Now.Date && cardInfo.park_car_type.autoopenflag == 0) ||
                             (cardInfo.park_car_type.autoopenflag == 1 && (double)cardInfo.debt > ElsaFen.Common.Entities.EnvironmentInfo.CurrentSystemInfo.MonChargeAlarmMoney)
                            )
                        {
                            // Reached when any of three tests holds. First, the event is DutyIn,
                            // Exempt, Manual or Lost, or autoopenflag is 2. Second, autoopenflag
                            // is 0, the card is not expired, and the days left (end_time plus one
                            // day minus today) exceed AlarmDays. Third, an auto-open card's debt
                            // is above MonChargeAlarmMoney. DutyIn never arrives here because it
                            // returned earlier. Example: with AlarmDays 7 and end_time 29 days
                            // ahead, 30 days are left and 7 < 30, so a greeting plays with no day
                            // count.
                            if (ElsaFen.Common.Entities.EnvironmentInfo.Sight == 1)
                            {
                                m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdSetPlaySoundTxt,
                                new object[] { deviceInfo, ElsaFen.Common.Model.Enum.enumLEDSound.enumDut1, carno }), iamgeTimeStamp);
                            }
                            else if (ElsaFen.Common.Entities.EnvironmentInfo.Sight == 3)
                            {
                                // Sight 3 uses enumMonthStlhCancelTimeFrame3, Sight 1 uses
                                // enumDut1 and the rest use enumWelcome, each with the plate only.
                                m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdSetPlaySoundTxt,
                                new object[] { deviceInfo, ElsaFen.Common.Model.Enum.enumLEDSound.enumMonthStlhCancelTimeFrame3, carno }), iamgeTimeStamp);
                            }
                            else
                            {
                                m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdSetPlaySoundTxt,
                                new object[] { deviceInfo, ElsaFen.Common.Model.Enum.enumLEDSound.enumWelcome, carno }), iamgeTimeStamp);
                            }
                        }
                        else
                        {
                            // Otherwise the card is near or past expiry, and the remaining days
                            // are spoken. Counting from end_time plus one day makes the last valid
                            // day count as 1: end_time today gives 1, yesterday gives 0, and
                            // anything earlier is clamped to 0.
                            int tem = (int)(cardInfo.end_time.AddDays(1) - System.DateTime.Now.Date).TotalDays; if (tem < 0) tem = 0;
                            // Sight 0 and unlisted values send the literal 2, the same code type 3
                            // cards use outside Sight 3.
                            if (ElsaFen.Common.Entities.EnvironmentInfo.Sight == 0)
                                m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdSetPlaySoundTxtwithDay,
                            new object[] { deviceInfo, 2, tem, carno }), iamgeTimeStamp);
                            else if (ElsaFen.Common.Entities.EnvironmentInfo.Sight == 1)
                                m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdSetPlaySoundTxtwithDay,
                            new object[] { deviceInfo, ElsaFen.Common.Model.Enum.enumLEDSound.enumDut1, tem, carno }), iamgeTimeStamp);
                            else if (ElsaFen.Common.Entities.EnvironmentInfo.Sight == 3)
                                m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdSetPlaySoundTxtwithDay,
                            new object[] { deviceInfo, ElsaFen.Common.Model.Enum.enumLEDSound.enumMonthStlhCancelTimeFrame3, tem, carno }), iamgeTimeStamp);
                            else
                                m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdSetPlaySoundTxtwithDay,
                            new object[] { deviceInfo, 2, tem, carno }), iamgeTimeStamp);
                        }
                        break;
                    #endregion
                    #region   case 2
                    case ElsaFen.Common.Model.Enum.enumCardTypeType.enumCardType2:

                        // Type 2 plays welcome, or enumTempin when Sight is 3.
                        if (ElsaFen.Common.Entities.EnvironmentInfo.Sight != 3)
                            m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdSetPlaySoundTxt,
                         new object[] { deviceInfo, ElsaFen.Common.Model.Enum.enumLEDSound.enumWelcome, carno }), iamgeTimeStamp);
                        else
                            m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdSetPlaySoundTxt,
                         new object[] { deviceInfo, ElsaFen.Common.Model.Enum.enumLEDSound.enumTempin, carno }), iamgeTimeStamp);
                        break;
                    #endregion
                    #region   case 5
                    case ElsaFen.Common.Model.Enum.enumCardTypeType.enumCardType5:
                        // Type 5 follows the type 4 rule: welcome, or enumZanwei when Sight is 3.
                        if (ElsaFen.Common.Entities.EnvironmentInfo.Sight != 3)
                            m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdSetPlaySoundTxt,
                      new object[] { deviceInfo, ElsaFen.Common.Model.Enum.enumLEDSound.enumWelcome, carno }), iamgeTimeStamp);
                        else
                            m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdSetPlaySoundTxt,
                      new object[] { deviceInfo, ElsaFen.Common.Model.Enum.enumLEDSound.enumZanwei, carno }), iamgeTimeStamp);
                        break;
                    #endregion
                }
                // Only RequestUnRespose is logged with the attempt index and allows another pass.
                // With n = 1 the method ends either way, and the response is not returned to the
                // caller.
                if (m != null && m.Result == ElsaFen.Common.Model.Enum.enumResultType.RequestUnRespose)
                {
                    Framework.Utility.WriteException.PrintLog("SoundIn:" + i.ToString());
                }
                else
                {
                    break;
                }
                i++;
            }
        }

        /// <summary>
        /// 出场声音
        /// </summary>
        /// <param name="deviceInfo"></param>
        /// <param name="cardInfo"></param>
        /// <param name="recordInfo"></param>
        /// <param name="imageTimeStamp"></param>
        public static void SoundOut(ElsaFen.Common.Entities.park_device deviceInfo, ElsaFen.Common.Entities.IssueManage cardInfo,
            ElsaFen.Common.Entities.park_parking_meter recordInfo, string imageTimeStamp = "")
        {
            // Fills an empty card plate from the entry record, which changes the caller's
            // cardInfo. The card-type branches below read cardInfo.ParkCarNO.car_number again, so
            // they see the filled value.
            if (string.IsNullOrEmpty(cardInfo.ParkCarNO.car_number))
            {
                cardInfo.ParkCarNO.car_number = recordInfo.Park_recordin.car_number;
            }
            // carNostr is used only for the early goodbye. It is replaced by the fixed
            // unlicensed-vehicle exit text when the plate is empty or contains yun, 无牌 or 无. For
            // example, "yun8" is replaced and "B456" is kept.
            string carNostr = cardInfo.ParkCarNO.car_number;
            if (!(!string.IsNullOrEmpty(cardInfo.ParkCarNO.car_number) &&
                !cardInfo.ParkCarNO.car_number.Contains("yun") && !cardInfo.ParkCarNO.car_number.Contains("无牌")) || cardInfo.ParkCarNO.car_number.Contains("无"))
                carNostr = "无牌车出场";
            // Set before sending, as in SoundIn, so it is true even if no sound is actually
            // played.
            Env.hasSound = true;
            ElsaFen.Common.Model.CResponse m = null;
            int i = 0;
            int n = 1;
            while (i < n)
            {
                #region   duty  lost
                // Duty exits, and records that need no charge now, skip all fee and expiry logic.
                // Sight 3 plays enumGoodbye, 2 plays enumBye and others play enumPleaseDrive, then
                // the method returns without the RequestUnRespose check. Park_recordout must be
                // non-null for this test.
                if (recordInfo.Park_recordout.enumEventType == ElsaFen.Common.Model.Enum.enumEventTypeTC.enumEventTypeDutyIn || recordInfo.NeedNowCharge == false)
                {
                    if (ElsaFen.Common.Entities.EnvironmentInfo.Sight == 3)
                    {
                        m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdSetPlaySoundTxt,
                           new object[] { deviceInfo, ElsaFen.Common.Model.Enum.enumLEDSound.enumGoodbye, carNostr }), imageTimeStamp);
                    }
                    else if (ElsaFen.Common.Entities.EnvironmentInfo.Sight == 2)
                    {
                        m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdSetPlaySoundTxt,
                        new object[] { deviceInfo, ElsaFen.Common.Model.Enum.enumLEDSound.enumBye, carNostr }), imageTimeStamp);
                    }
                    else
                    {
                        m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdSetPlaySoundTxt,
                       new object[] { deviceInfo, ElsaFen.Common.Model.Enum.enumLEDSound.enumPleaseDrive, carNostr }), imageTimeStamp);
                    }
                    return;
                }
                #endregion
                // Declared once because several case blocks of the switch share these locals.
                int tem; string carno;
                switch (cardInfo.park_car_type.enumtype)
                {
                    #region   //case 4
                    case ElsaFen.Common.Model.Enum.enumCardTypeType.enumCardType4:
                        // Type 4 announces receivable_amount together with the stay interval that
                        // GetInterval builds from entry time, exit time and FirstCheckinTime. As
                        // in most branches below, the exit record's time stamp is used instead of
                        // the imageTimeStamp parameter.
                        m = soundCharge4(deviceInfo, recordInfo.receivable_amount, cardInfo.ParkCarNO.car_number,
                        ElsaFen.Common.Fun.GetInterval(recordInfo.Park_recordin.check_in_time, recordInfo.Park_recordout.check_out_time, recordInfo.FirstCheckinTime), recordInfo.Park_recordout.imageTimeStamp);
                        break;
                    #endregion

                    #region   //case 3
                    case ElsaFen.Common.Model.Enum.enumCardTypeType.enumCardType3:
                        // Days left are end_time minus today, truncated and clamped at 0. Unlike
                        // the type 1 count, no extra day is added: end_time tomorrow gives 1 and
                        // end_time today gives 0.
                        tem = (int)(cardInfo.end_time - System.DateTime.Now.Date).TotalDays;
                        if (tem < 0) tem = 0;
                        // The literal code 3 selects the day-count announcement for this card
                        // type.
                        m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdSetPlaySoundTxtwithDay,
                           new object[] { deviceInfo, 3, tem, cardInfo.ParkCarNO.car_number }), recordInfo.Park_recordout.imageTimeStamp);
                        break;
                    #endregion
                    #region   //case 1
                    case ElsaFen.Common.Model.Enum.enumCardTypeType.enumCardType1:
                        // Same debt test as in SoundIn: an auto-open card whose debt is at or
                        // below the threshold, with any negative debt announced as 0.00.
                        if (cardInfo.park_car_type.autoopenflag == 1 && (double)cardInfo.debt <= ElsaFen.Common.Entities.EnvironmentInfo.CurrentSystemInfo.MonChargeAlarmMoney)
                        {
                            decimal tempdebt = new decimal();
                            if (cardInfo.debt > decimal.Zero) tempdebt = cardInfo.debt;
                            // Sight 2 and 3 pick enumGoodbye1 and enumGoodbye2, and any other
                            // value sends the literal code 40.
                            switch (ElsaFen.Common.Entities.EnvironmentInfo.Sight)
                            {
                                case 2:
                                    m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdSetPlaySoundTxtwithDay,
                                    new object[] { deviceInfo, ElsaFen.Common.Model.Enum.enumLEDSound.enumGoodbye1, tempdebt.ToString("#0.00"), cardInfo.ParkCarNO.car_number }), recordInfo.Park_recordout.imageTimeStamp);
                                    break;
                                case 3:
                                    m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdSetPlaySoundTxtwithDay,
                                    new object[] { deviceInfo, ElsaFen.Common.Model.Enum.enumLEDSound.enumGoodbye2, tempdebt.ToString("#0.00"), cardInfo.ParkCarNO.car_number }), recordInfo.Park_recordout.imageTimeStamp);
                                    break;
                                default:
                                    m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdSetPlaySoundTxtwithDay,
                                    new object[] { deviceInfo, 40, tempdebt.ToString("#0.00"), cardInfo.ParkCarNO.car_number }), recordInfo.Park_recordout.imageTimeStamp);
                                    break;
                            }


                        }
                        else if (!(recordInfo.Park_recordout.enumEventType != ElsaFen.Common.Model.Enum.enumEventTypeTC.enumEventTypeDutyIn &&
                            recordInfo.Park_recordout.enumEventType != ElsaFen.Common.Model.Enum.enumEventTypeTC.enumEventTypeManual && recordInfo.Park_recordout.enumEventType != ElsaFen.Common.Model.Enum.enumEventTypeTC.enumEventTypeLost
                            && recordInfo.payment_method != 11 && !(recordInfo.receive_amount > 0)) || (ElsaFen.Common.Entities.EnvironmentInfo.CurrentSystemInfo.AlarmDays < (int)(cardInfo.end_time.AddDays(1) - System.DateTime.Now.Date).TotalDays && cardInfo.end_time.AddDays(1) > System.DateTime.Now.Date))
                        {
                            // The enclosing branch is entered when the exit event is DutyIn,
                            // Manual or Lost, or payment_method is 11, or something was received,
                            // or the card is unexpired with more than AlarmDays days left. Within
                            // it, when nothing was received or the method is 11, Sight 2 and 3
                            // play a plain goodbye, and other Sight values go through
                            // soundCharge4.
                            if (recordInfo.receive_amount == 0 || recordInfo.payment_method == 11)
                            {
                                if (ElsaFen.Common.Entities.EnvironmentInfo.Sight == 2)
                                {
                                    m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdSetPlaySoundTxt,
                                       new object[] { deviceInfo, ElsaFen.Common.Model.Enum.enumLEDSound.enumBye, cardInfo.ParkCarNO.car_number }), imageTimeStamp);
                                }
                                else if (ElsaFen.Common.Entities.EnvironmentInfo.Sight == 3)
                                {
                                    m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdSetPlaySoundTxt,
                                       new object[] { deviceInfo, ElsaFen.Common.Model.Enum.enumLEDSound.enumGoodbyeWithNumber, cardInfo.ParkCarNO.car_number }), imageTimeStamp);
                                }
                                else
                                {
                                    // For payment_method 11 the charge is forced to 0. Otherwise
                                    // receive_amount is passed, and on this path it is 0, so
                                    // soundCharge4 takes its zero-charge goodbye in both cases.
                                    if (recordInfo.payment_method == 11) m = soundCharge4(deviceInfo, 0, cardInfo.ParkCarNO.car_number,
                                    ElsaFen.Common.Fun.GetInterval(recordInfo.Park_recordin.check_in_time, recordInfo.Park_recordout.check_out_time, recordInfo.FirstCheckinTime), recordInfo.Park_recordout.imageTimeStamp);
                                    else m = soundCharge4(deviceInfo, recordInfo.receive_amount, cardInfo.ParkCarNO.car_number,
                                  ElsaFen.Common.Fun.GetInterval(recordInfo.Park_recordin.check_in_time, recordInfo.Park_recordout.check_out_time, recordInfo.FirstCheckinTime), recordInfo.Park_recordout.imageTimeStamp);
                                }
                            }
                            else m = soundCharge4(deviceInfo, recordInfo.receive_amount, cardInfo.ParkCarNO.car_number,
                        ElsaFen.Common.Fun.GetInterval(recordInfo.Park_recordin.check_in_time, recordInfo.Park_recordout.check_out_time, recordInfo.FirstCheckinTime), recordInfo.Park_recordout.imageTimeStamp);
                        }
                        else
                        {
                            // An exit near expiry speaks the remaining days, counted as in SoundIn
                            // with one extra day and clamped at 0. For example, end_time two days
                            // ahead gives 3.
                            tem = (int)(cardInfo.end_time.AddDays(1) - System.DateTime.Now.Date).TotalDays; if (tem < 0) tem = 0;
                            // Sight 2 uses enumBye, 3 uses enumGoodbyeWithNumber and any other
                            // value uses the literal 3, the same code type 3 cards use.
                            switch (ElsaFen.Common.Entities.EnvironmentInfo.Sight)
                            {
                                case 2:
                                    m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdSetPlaySoundTxtwithDay,
                                      new object[] { deviceInfo, ElsaFen.Common.Model.Enum.enumLEDSound.enumBye, tem, cardInfo.ParkCarNO.car_number }), recordInfo.Park_recordout.imageTimeStamp);
                                    break;
                                case 3:
                                    m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdSetPlaySoundTxtwithDay,
                                      new object[] { deviceInfo, ElsaFen.Common.Model.Enum.enumLEDSound.enumGoodbyeWithNumber, tem, cardInfo.ParkCarNO.car_number }), recordInfo.Park_recordout.imageTimeStamp);
                                    break;
                                default:
                                    m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdSetPlaySoundTxtwithDay,
                                      new object[] { deviceInfo, 3, tem, cardInfo.ParkCarNO.car_number }), recordInfo.Park_recordout.imageTimeStamp);
                                    break;
                            }
                        }

                        break;
                    #endregion
                    #region   //case 2
                    case ElsaFen.Common.Model.Enum.enumCardTypeType.enumCardType2:
                        // Type 2 builds its own announced plate, using the same unlicensed-text
                        // rule as carNostr.
                        carno = cardInfo.ParkCarNO.car_number;
                        if (!(!string.IsNullOrEmpty(carno) && !carno.Contains("yun") && !carno.Contains("无牌")) || carno.Contains("无"))
                            carno = "无牌车出场";
                        // A usable plate on the entry record overrides the card's plate. The
                        // record must exist, have a positive id, and carry a non-empty plate
                        // without yun, 无牌 or 无. Example: card plate "yun77" with entry plate
                        // "C789" announces "C789".
                        if (recordInfo.Park_recordin != null && recordInfo.Park_recordin.id > 0 && !string.IsNullOrEmpty(recordInfo.Park_recordin.car_number)
                            && !recordInfo.Park_recordin.car_number.Contains("yun") && !recordInfo.Park_recordin.car_number.Contains("无牌") && !recordInfo.Park_recordin.car_number.Contains("无"))
                            carno = recordInfo.Park_recordin.car_number;
                        // An empty carno falls back to soundCharge4 with the card's own plate.
                        if (string.IsNullOrEmpty(carno))
                            m = soundCharge4(deviceInfo, recordInfo.receive_amount, cardInfo.ParkCarNO.car_number,
                       ElsaFen.Common.Fun.GetInterval(recordInfo.Park_recordin.check_in_time, recordInfo.Park_recordout.check_out_time, recordInfo.FirstCheckinTime), recordInfo.Park_recordout.imageTimeStamp);
                        else
                        {
                            // When nothing was received, a goodbye is chosen by Sight (2 enumBye,
                            // 3 enumTempOut, others enumPleaseDrive) and sent with the
                            // imageTimeStamp parameter. Any received amount is announced through
                            // soundCharge4 with carno.
                            if (recordInfo.receive_amount == 0)
                            {
                                switch (ElsaFen.Common.Entities.EnvironmentInfo.Sight)
                                {
                                    case 2:
                                        m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdSetPlaySoundTxt,
                                       new object[] { deviceInfo, ElsaFen.Common.Model.Enum.enumLEDSound.enumBye, carno }), imageTimeStamp);
                                        break;
                                    case 3:
                                        m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdSetPlaySoundTxt,
                                       new object[] { deviceInfo, ElsaFen.Common.Model.Enum.enumLEDSound.enumTempOut, carno }), imageTimeStamp);
                                        break;
                                    default:
                                        m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdSetPlaySoundTxt,
                                       new object[] { deviceInfo, ElsaFen.Common.Model.Enum.enumLEDSound.enumPleaseDrive, carno }), imageTimeStamp);
                                        break;
                                }
                            }
                            else
                                m = soundCharge4(deviceInfo, recordInfo.receive_amount, carno,
                        ElsaFen.Common.Fun.GetInterval(recordInfo.Park_recordin.check_in_time, recordInfo.Park_recordout.check_out_time, recordInfo.FirstCheckinTime), recordInfo.Park_recordout.imageTimeStamp);
                        }
                        break;
                        #endregion
                }
                // Same single-attempt check as SoundIn: RequestUnRespose is logged, and anything
                // else ends the loop.
                if (m != null && m.Result == ElsaFen.Common.Model.Enum.enumResultType.RequestUnRespose)
                {
                    Framework.Utility.WriteException.PrintLog("SoundOut:" + i.ToString());
                }
                else
                {
                    break;
                }
                i++;
            }
        }

        /// <summary>
        /// 计费器4的声音播报
        /// </summary>
        /// <param name="deviceInfo"></param>
        /// <param name="charge4"></param>
        /// <param name="imageTimeStamp"></param>
        public static ElsaFen.Common.Model.CResponse soundCharge4(ElsaFen.Common.Entities.park_device deviceInfo, double charge4, string car_number, string StayTime, string imageTimeStamp = "")
        { int i = 0; int n = 1; ElsaFen.Common.Model.CResponse m = null; if (StayTime == null) StayTime = "";
            // StayTime was turned from null into empty on the line above, so the payload never
            // carries null for it. A zero charge and a nonzero charge are sent with different
            // commands.
            while (i < n)
            { if (charge4 == 0)
                {
                    // A zero charge plays a goodbye without any amount, chosen by Sight: 2
                    // enumBye, 3 enumTempOut, others enumPleaseDrive.
                    switch (ElsaFen.Common.Entities.EnvironmentInfo.Sight)
                    {
                        case 2: m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdSetPlaySoundTxt,
                      new object[] { deviceInfo, ElsaFen.Common.Model.Enum.enumLEDSound.enumBye, car_number }), imageTimeStamp); break;
                        case 3: m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdSetPlaySoundTxt,
                      new object[] { deviceInfo, ElsaFen.Common.Model.Enum.enumLEDSound.enumTempOut, car_number }), imageTimeStamp); break;
                        default: m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdSetPlaySoundTxt,
                      new object[] { deviceInfo, ElsaFen.Common.Model.Enum.enumLEDSound.enumPleaseDrive, car_number }), imageTimeStamp); break;
                    }
                    // On RequestUnRespose the zero-charge path logs, counts the attempt and
                    // continues. The continue keeps the loop from dropping into the charge
                    // announcement below. Any other result breaks out of the loop and returns m.
                    if (m != null && m.Result == ElsaFen.Common.Model.Enum.enumResultType.RequestUnRespose) { Framework.Utility.WriteException.PrintLog("soundCharge4:" + i.ToString()); i++; continue; } else { break; }
                }
                // Rounds to one decimal and then shows two: 12.34 becomes "12.3" and then "12.30",
                // and 2.06 becomes "2.1" and then "2.10". ToString and decimal.Parse both use the
                // current culture, so the intermediate text parses back.
                string tmptem = decimal.Parse(charge4.ToString("#0.0")).ToString("#0.00");
                // The literal code 1 selects the charge announcement. The stay time travels as the
                // fifth element, after the plate.
                m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdSetPlaySoundTxtwithDay,
                      new object[] { deviceInfo, 1, tmptem, car_number, StayTime }), imageTimeStamp);
                // Same retry rule as the zero-charge path. Here the i++ below counts the attempt
                // instead of the continue.
                if (m != null && m.Result == ElsaFen.Common.Model.Enum.enumResultType.RequestUnRespose) { Framework.Utility.WriteException.PrintLog("soundCharge4:" + i.ToString()); } else { break; }
                i++;
            } return m;
        }
        /// <summary>
        /// 出入场无效播音
        /// </summary>
        /// <param name="deviceInfo"></param>
        /// <param name="CarNO"></param>
        /// <param name="cardInOutValid"></param>
        /// <param name="imageTimeSatp"></param>
        public static void soundCardInOutInvalid(ElsaFen.Common.Entities.park_device deviceInfo, string CarNO,
            ElsaFen.Common.Model.Enum.enumCardInOutValid cardInOutValid, string imageTimeSatp = "")
        {
            ElsaFen.Common.Model.CResponse m = null;
            int i = 0;
            int n = 1;
            while (i < n)
            {
                // Each validity value maps to exactly one sound. Values not listed leave m null,
                // so nothing is sent and the check below ends the loop.
                switch (cardInOutValid)
                {
                    case ElsaFen.Common.Model.Enum.enumCardInOutValid.enumCardInOutValidInOtherCarlot:
                        m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdSetPlaySoundTxt,
                            new object[] { deviceInfo, ElsaFen.Common.Model.Enum.enumLEDSound.enumInOtherPark, CarNO }), imageTimeSatp);
                        break;
                    case ElsaFen.Common.Model.Enum.enumCardInOutValid.enumCardInOutValidOutOtherCarlot:
                        m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdSetPlaySoundTxt,
                            new object[] { deviceInfo, ElsaFen.Common.Model.Enum.enumLEDSound.enumOutOtherPark, CarNO }), imageTimeSatp);
                        break;
                    case ElsaFen.Common.Model.Enum.enumCardInOutValid.enumCardInOutValidInOtherEntrance:
                        m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdSetPlaySoundTxt,
                            new object[] { deviceInfo, ElsaFen.Common.Model.Enum.enumLEDSound.enumInAnotherGate, CarNO }), imageTimeSatp);
                        break;

                    case ElsaFen.Common.Model.Enum.enumCardInOutValid.enumCardInOutValidOutOtherExit:
                        m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdSetPlaySoundTxt,
                            new object[] { deviceInfo, ElsaFen.Common.Model.Enum.enumLEDSound.enumOutAnotherGate, CarNO }), imageTimeSatp);
                        break;
                    case ElsaFen.Common.Model.Enum.enumCardInOutValid.enumCardInOutValidDriverOutExit:
                        m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdSetPlaySoundTxt,
                            new object[] { deviceInfo, ElsaFen.Common.Model.Enum.enumLEDSound.enumDriverNotOutOfPark, CarNO }), imageTimeSatp);
                        break;
                    // These two validity values share the enumCannotcarOut sound.
                    case ElsaFen.Common.Model.Enum.enumCardInOutValid.enumCardInOutValidMonthInOtherEntrance:
                    case ElsaFen.Common.Model.Enum.enumCardInOutValid.enumCardOutInOtherEntrance:
                        m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdSetPlaySoundTxt,
                            new object[] { deviceInfo, ElsaFen.Common.Model.Enum.enumLEDSound.enumCannotcarOut, CarNO }), imageTimeSatp);
                        break;
                    case ElsaFen.Common.Model.Enum.enumCardInOutValid.enumCardInOutValidNoExist:
                        m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdSetPlaySoundTxt,
                            new object[] { deviceInfo, ElsaFen.Common.Model.Enum.enumLEDSound.enumCardNotExist, CarNO }), imageTimeSatp);
                        break;
                    case ElsaFen.Common.Model.Enum.enumCardInOutValid.enumCardInOutValidTempCardIn:
                        m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdSetPlaySoundTxt,
                            new object[] { deviceInfo, ElsaFen.Common.Model.Enum.enumLEDSound.enumTempCardIn, CarNO }), imageTimeSatp);
                        break;
                    case ElsaFen.Common.Model.Enum.enumCardInOutValid.enumCardInOutValidMonthCardIn:
                        m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdSetPlaySoundTxt,
                            new object[] { deviceInfo, ElsaFen.Common.Model.Enum.enumLEDSound.enumMonthCardIn, CarNO }), imageTimeSatp);
                        break;
                    case ElsaFen.Common.Model.Enum.enumCardInOutValid.enumCardInOutValidUnavailable:
                        m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdSetPlaySoundTxt,
                            new object[] { deviceInfo, ElsaFen.Common.Model.Enum.enumLEDSound.enumForbid, CarNO }), imageTimeSatp);
                        break;
                    case ElsaFen.Common.Model.Enum.enumCardInOutValid.enumCardInOutValidMonthInOutEntrance:
                        m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdSetPlaySoundTxt,
                            new object[] { deviceInfo, ElsaFen.Common.Model.Enum.enumLEDSound.enumMonthInvaildNowWithoutVaildCar, CarNO }), imageTimeSatp);
                        break;
                    case ElsaFen.Common.Model.Enum.enumCardInOutValid.enumCardInOutValidLostcardreTriality:
                        m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdSetPlaySoundTxt,
                            new object[] { deviceInfo, ElsaFen.Common.Model.Enum.enumLEDSound.enumLostCardReTriality, CarNO }), imageTimeSatp);
                        break;
                }
                // Logs only when the device gave no reply. Any other outcome, including no send at
                // all, leaves the loop.
                if (m != null && m.Result == ElsaFen.Common.Model.Enum.enumResultType.RequestUnRespose)
                {
                    Framework.Utility.WriteException.PrintLog("soundCardInOutInvalid:" + i.ToString());
                }
                else
                {
                    break;
                }
                i++;
            }
        }

        /// <summary>
        /// 卡属性播音
        /// </summary>
        /// <param name="deviceInfo"></param>
        /// <param name="CarNO"></param>
        /// <param name="cardPropertyValid"></param>
        /// <param name="imageTimeStamp"></param>
        public static void soundCardPropertyInvalid(ElsaFen.Common.Entities.park_device deviceInfo, string CarNO,
            ElsaFen.Common.Model.Enum.enumCardPropertyValid cardPropertyValid, string imageTimeStamp = "")
        {
            ElsaFen.Common.Model.CResponse m = null;
            int i = 0;
            int n = 1;
            while (i < n)
            {
                // Only two property values produce a sound. Any other value sends nothing, and m
                // stays null.
                switch (cardPropertyValid)
                {
                    case ElsaFen.Common.Model.Enum.enumCardPropertyValid.enumCardPropertyValidMonth:
                        m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdSetPlaySoundTxt,
                            new object[] { deviceInfo, ElsaFen.Common.Model.Enum.enumLEDSound.enumOnlyMonth, CarNO }), imageTimeStamp);
                        break;
                    case ElsaFen.Common.Model.Enum.enumCardPropertyValid.enumCardPropertyValidEntranceCheckInMon:
                        m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdSetPlaySoundTxt,
                            new object[] { deviceInfo, ElsaFen.Common.Model.Enum.enumLEDSound.enumExitMon, CarNO }), imageTimeStamp);
                        break;
                }
                if (m != null && m.Result == ElsaFen.Common.Model.Enum.enumResultType.RequestUnRespose)
                {
                    Framework.Utility.WriteException.PrintLog("soundCardPropertyInvalid:" + i.ToString());
                }
                else
                {
                    break;
                }
                i++;
            }
        }

        /// <summary>
        /// 月卡状态不能出入场播音
        /// </summary>
        /// <param name="deviceInfo"></param>
        /// <param name="CarNO"></param>
        /// <param name="cardStatus"></param>
        public static void soundCardStatusInvalid(ElsaFen.Common.Entities.park_device deviceInfo, string CarNO,
            ElsaFen.Common.Model.Enum.enumCardStatus cardStatus)
        {
            ElsaFen.Common.Model.CResponse m = null;
            int i = 0;
            int n = 1;
            while (i < n)
            {
                // The UnRegister, ReturnOrDelay and Loss states all play enumOnlyMonth with an
                // empty time stamp. Other states send nothing.
                switch (cardStatus)
                {
                    case ElsaFen.Common.Model.Enum.enumCardStatus.enumCardStatusUnRegister:
                    case ElsaFen.Common.Model.Enum.enumCardStatus.enumCardStatusReturnOrDelay:
                    case ElsaFen.Common.Model.Enum.enumCardStatus.enumCardStatusLoss:
                        // The response is not stored, so m stays null and the test below always
                        // exits after this single pass.
                        bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdSetPlaySoundTxt,
                            new object[] { deviceInfo, ElsaFen.Common.Model.Enum.enumLEDSound.enumOnlyMonth, CarNO }), "");
                        break;
                }
                if (m != null && m.Result == ElsaFen.Common.Model.Enum.enumResultType.RequestUnRespose)
                {
                    Framework.Utility.WriteException.PrintLog("soundCardStatusInvalid:" + i.ToString());
                }
                else
                {
                    break;
                }
                i++;
            }
        }

        #endregion
        public static void openGate(ElsaFen.Common.Entities.park_device deviceInfo, string imageTimeStap = "")
        {
            // Set before the request is sent, so it records that an open was issued whether or not
            // the device replied.
            Env.hasOpenGate = true;
            ElsaFen.Common.Model.CResponse m = null;
            int i = 0;
            int n = 1;
            while (i < n)
            {
                // Logs the target address on every attempt, before sending.
                Framework.Utility.WriteException.PrintLog("openGate:" + deviceInfo.ip_address);
                // Opening the gate is sent as cmdSetWorkMode with OpenGate. ResetDG uses the same
                // command with a different mode.
                m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdSetWorkMode,
                          new object[] { deviceInfo, ElsaFen.Common.Model.Enum.enumSetWorkMode.OpenGate }), imageTimeStap);
                if (m != null && m.Result == ElsaFen.Common.Model.Enum.enumResultType.RequestUnRespose)
                {
                    Framework.Utility.WriteException.PrintLog("soundCardStatusInvalid:" + i.ToString());
                }
                else
                {
                    break;
                }
                i++;
            }
        }
        /// <summary>
        /// 请重新读卡播音
        /// </summary>
        /// <param name="deviceInfo"></param>
        public static void soundCardReadAgain(ElsaFen.Common.Entities.park_device deviceInfo)
        {
            ElsaFen.Common.Model.CResponse m = null;
            int i = 0;
            int n = 1;
            while (i < n)
            {
                // Carries an empty plate and an empty time stamp, because the read-again prompt is
                // not tied to a vehicle.
                m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdSetPlaySoundTxt,
                new object[] { deviceInfo, ElsaFen.Common.Model.Enum.enumLEDSound.enumReadCardAgain, "" }), "");
                // An unanswered request is not logged here, unlike in the other sound methods.
                if (m != null && m.Result == ElsaFen.Common.Model.Enum.enumResultType.RequestUnRespose)
                {
                }
                else
                {
                    break;
                }
                i++;
            }
        }
        public static void ResetDG(ElsaFen.Common.Entities.park_device deviceInfo, ElsaFen.Common.Model.Enum.enumSetWorkMode enumSetWorkMode)
        {


            // Sends one cmdSetWorkMode request with the ResetDG mode, without the attempt loop.
            // The response is kept in m but is never inspected or returned.
            ElsaFen.Common.Model.CResponse m = bizIV.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.cmdSetWorkMode,
               new object[] { deviceInfo, ElsaFen.Common.Model.Enum.enumSetWorkMode.ResetDG }), "");

        }
    }
}
