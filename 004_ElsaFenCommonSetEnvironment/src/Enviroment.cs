/*
 * Loads a parking site's runtime environment into the shared static EnvironmentInfo and keeps it
 * loaded. The static constructor hooks Set, Reset, SetResetFlag, GetFromINIFile and
 * GetWorkStationIpOrName onto EnviromentSetting events, so other code drives loading through those
 * events rather than by calling this class. Set pulls system settings, card types, areas and
 * workstations from the business layer once, guarded by m_bolSetted; Reset clears that guard and
 * reloads at once, while SetResetFlag only clears it so the next Set reloads. GetFromINIFile reads
 * configuration values with defaults and range checks and rebuilds a character-to-number lookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Framework.ModelBase;
using Framework.Utility;
using ElsaFen.Common.Entities;
using ElsaFen.Common.Model;
using ElsaFen.MC.BLL.SystemSetting;
using Framework.Language;
using ElsaFen.Common.Model.Enum;
using System.Net;
namespace ElsaFen.Common.SetEnvironment
{
    public class Enviroment
    {
        public static bool hasLoad = false;

        public static bool hasLoadOK = false;

        public static string commonINIPath;

        /// <summary>
        /// 静态构造类
        /// </summary>
        static Enviroment()
        {
            // Being a static constructor, this runs only when Enviroment is first touched, so none
            // of these handlers is attached until then.
            EnviromentSetting.SetEventHandler += Set;
            EnviromentSetting.ResetEventHandler += Reset;
            EnviromentSetting.SetResetFlagEventHandler += SetResetFlag;
            EnviromentSetting.GetFromINIFileEventHandler += GetFromINIFile;

            EnviromentSetting.GetWorkStationIpOrNameHandler += GetWorkStationIpOrName;
        }

        /// <summary>
        /// 表示是否已经加载
        /// </summary>
        private static bool m_bolSetted = false;
        /// <summary>
        /// 将停车场的一些基本信息加载到内存
        /// </summary>
        /// <returns></returns>
        static public bool Set()
        {
            // Once a load has succeeded, later calls return true without touching the database;
            // only Reset or SetResetFlag clears this guard.
            if (m_bolSetted)
                return true;
            bool bolResult = false;
            // Held false for the whole load so readers of hasLoadOK never see a partly filled
            // EnvironmentInfo as ready.
            hasLoadOK = false;
            // The resource manager is used only to give the default pay type a localized "Cash"
            // name, falling back to "Cash".
            ResourcesManagement resManager = Language.GetLanguageRes();
            try
            {
                SystemSettingBLL systemSettingBLL = new SystemSettingBLL();
                if (systemSettingBLL != null)
                {
                    // Takes the first row of the settings list; an empty list throws, which the
                    // outer catch turns into a false result.
                    EnvironmentInfo.CurrentSystemInfo = systemSettingBLL.Get()[0];
                    EnvironmentInfo.CurrentSystemInfo.FreeOutCarNO = systemSettingBLL.getFreeOut();
                    EnvironmentInfo.CurrentSystemInfo.DataManageSettingInfo = systemSettingBLL.GetDataManageSetting();
                    EnvironmentInfo.CurrentSystemInfo.LstWuSun = systemSettingBLL.getAllWuSun();
                }

                CardTypeBLL cardTypeBLL = new CardTypeBLL();
                if (cardTypeBLL != null)
                {
                    EnvironmentInfo.ListCardTypeInfo = cardTypeBLL.Get();
                }

                ParkAreaBLL parkAreaBLL = new ParkAreaBLL();
                EnvironmentInfo.ListAllParkingArea = parkAreaBLL.Get();

                PayTypeInfo payTypeInfo = new PayTypeInfo();
                payTypeInfo.NameEx = resManager.GetString("Cash", "Cash");
                EnvironmentInfo.DefaultPayTypeInfo = payTypeInfo;

                // A workstation load failure is swallowed so the rest of Set still runs;
                // ListWorkStationInfo then keeps whatever it held before.
                try
                {
                    WorkStationBLL wsBLL = new WorkStationBLL();
                    EnvironmentInfo.ListWorkStationInfo = wsBLL.Get();
                }
                catch (Exception exp)
                {
                }

                // Cleared before rebuilding so a reload through Reset does not append the same
                // devices a second time.
                EnvironmentInfo.LocalDeviceInfoList.Clear();
                EnvironmentInfo.CurrentWorkStationName = GetWorkStationIpOrName("127.0.0.1");
                EnvironmentInfo.LocalInfo = null;


                // Every workstation whose IP belongs to this PC is matched. If several match,
                // LocalInfo, ParkID and the name come from the last one, but devices from all of
                // them accumulate in LocalDeviceInfoList.
                foreach (park_workStation ws in EnvironmentInfo.ListWorkStationInfo)
                {
                    if (EnvironmentInfo.IsLocalPCIP(ws.workStationIP))
                    {
                        EnvironmentInfo.LocalInfo = ws;
                        // Walks device area, parking area and park to find the park id; a missing
                        // link throws and makes Set return false.
                        EnvironmentInfo.ParkID = ws.parkDeviceArea.park_parking_area.Park.id;
                        EnvironmentInfo.CurrentWorkStationName = ws.workStationIP;
                        foreach (park_channel cl in EnvironmentInfo.LocalInfo.list_park_channel)
                        {
                            foreach (park_device dl in cl.listParkDevice)
                                EnvironmentInfo.LocalDeviceInfoList.Add(dl);
                        }
                    }
                }



                bolResult = true;

            }
            catch (Exception ex)
            {
                bolResult = false;
                WriteException.Write(ex);
            }
            // The guard is set only on success, so a failed load is retried on the next Set call
            // instead of being cached.
            m_bolSetted = bolResult;
            hasLoadOK = bolResult;
            return bolResult;
        }
        /// <summary>
        /// 将环境变量都设置为未设置，以以后会再一次设置
        /// </summary>
        static public bool Reset()
        {
            // Forces a fresh load from the database and returns its result.
            m_bolSetted = false;
            return Set();
        }
        /// <summary>
        /// 设置重设标志，以后会再一次设置
        /// </summary>
        static public void SetResetFlag()
        {
            // Unlike Reset, nothing is reloaded here; the next Set call does the work.
            m_bolSetted = false;

        }



        /// <summary>
        /// 从配置文件里获得各种环境设置
        /// </summary>
        static public void GetFromINIFile()
        {

            // There is no load-once guard here; every call rereads all values and rebuilds the
            // lookup table.
            INI iniCommon = new INI();
            EnvironmentInfo.DefaultCurrencyInfo = new CurrencyInfo();
            EnvironmentInfo.DefaultCurrencyInfo.NameEx = "RMB";

            // Defaults to on: the flag is true for "1" or for an empty value, so a missing key
            // enables the check.
            EnvironmentInfo.CheckVersion = (iniCommon.Read(enumSystemConfig.SoftConfig, "CheckVersion") == "1" || iniCommon.Read(enumSystemConfig.SoftConfig, "CheckVersion") == "");
            // This and the other boolean settings below are true only for exactly "1"; any other
            // text, including empty, gives false.
            EnvironmentInfo.UseMSMQ = (iniCommon.Read(enumSystemConfig.MSMQ, "UseMSMQ") == "1");
            EnvironmentInfo.Debug = (iniCommon.Read(enumSystemConfig.SoftConfig, "Debug") == "1");
            EnvironmentInfo.AutoSetLocalTime = (iniCommon.Read(enumSystemConfig.SoftConfig, "AutoSetLocalTime") == "1");
            EnvironmentInfo.CheckConfigFile = (iniCommon.Read(enumSystemConfig.SoftConfig, "CheckConfigFile") == "1");
            EnvironmentInfo.AppointedLocalIP = iniCommon.Read(enumSystemConfig.SoftConfig, "AppointedLocalIP").Trim();
            EnvironmentInfo.PushMessage = iniCommon.Read(enumSystemConfig.MSMQ, "PushMessage") == "1";
            // An empty DAL entry falls back to "PostgresDAL".
            EnvironmentInfo.DALType = iniCommon.Read(enumSystemConfig.DB, "DAL");
            if (EnvironmentInfo.DALType == "")
            {
                EnvironmentInfo.DALType = "PostgresDAL";
            }
            // Overwrites the name Set may have chosen. If the configured IP is one of this PC's
            // addresses it is used; otherwise the first local address or the host name is.
            EnvironmentInfo.CurrentWorkStationName = GetWorkStationIpOrName(EnvironmentInfo.AppointedLocalIP);

            EnvironmentInfo.NSyncTimeFromMaster = iniCommon.Read(enumSystemConfig.SoftConfig, "NSyncTimeFromMaster");
            EnvironmentInfo.NDisplayRefreshInterval = iniCommon.Read(enumSystemConfig.SoftConfig, "NDisplayRefreshInterval");

            EnvironmentInfo.strCarNORegex = iniCommon.Read(enumSystemConfig.SoftConfig, "CarNORegex");
            EnvironmentInfo.ShowFirstCharge = iniCommon.Read(enumSystemConfig.SoftConfig, "ShowFirstCharge") == "1";
            EnvironmentInfo.CenteredDisplay = iniCommon.Read(enumSystemConfig.SoftConfig, "CenteredDisplay") == "1";
            EnvironmentInfo.ShowComparePIC = iniCommon.Read(enumSystemConfig.SoftConfig, "ShowComparePIC") == "1";
            // Only "0" selects PC; any other value, including a missing key, selects Phone.
            EnvironmentInfo.ScreenType = iniCommon.Read(enumSystemConfig.Screen, "ScreenType") == "0" ? enumDeviceAddress.PC : enumDeviceAddress.Phone;
            string strCountryCode = iniCommon.Read(enumSystemConfig.Screen, "CountryCode");
            // Each numeric setting below follows the same pattern: a blank value takes a default,
            // and an unparsable value leaves the previous EnvironmentInfo value untouched because
            // the exception is swallowed.
            if (strCountryCode == null || strCountryCode.Trim().Length == 0)
                strCountryCode = "86";
            try
            {
                EnvironmentInfo.CountryCode = int.Parse(strCountryCode);
            }
            catch (Exception ex)
            {
            }

            string strCacheNum = iniCommon.Read(enumSystemConfig.SoftConfig, "CacheNum");
            if (strCacheNum == null || strCacheNum.Trim().Length == 0)
                strCacheNum = "100";
            try
            {
                EnvironmentInfo.CacheNum = int.Parse(strCacheNum);
            }
            catch (Exception ex)
            {
            }

            string strMovingDirection = iniCommon.Read(enumSystemConfig.Screen, "MovingDirection");
            if (strMovingDirection == null || strMovingDirection.Trim().Length == 0)
                strMovingDirection = "33";
            try
            {
                EnvironmentInfo.MovingDirection = int.Parse(strMovingDirection);
            }
            catch (Exception ex)
            {

            }
            // Values outside 11..44 revert to 33. For example "50" parses but becomes 33, and
            // "abc" keeps the old value, which is then checked against the same range.
            if (EnvironmentInfo.MovingDirection > 44 || EnvironmentInfo.MovingDirection < 11)
                EnvironmentInfo.MovingDirection = 33;

            string strMovingSpeed = iniCommon.Read(enumSystemConfig.Screen, "MovingSpeed");
            if (strMovingSpeed == null || strMovingSpeed.Trim().Length == 0)
                strMovingSpeed = "100";
            try
            {
                EnvironmentInfo.MovingSpeed = int.Parse(strMovingSpeed);
            }
            catch (Exception ex)
            {
            }
            // Values outside 50..1000 revert to 100, so "20" or "5000" both give 100.
            if (EnvironmentInfo.MovingSpeed > 1000 || EnvironmentInfo.MovingSpeed < 50)
                EnvironmentInfo.MovingSpeed = 100;


            string strShowTime = iniCommon.Read(enumSystemConfig.SoftConfig, "ShowTime");
            if (strShowTime == null || strShowTime.Trim().Length == 0)
                strShowTime = "30";
            try
            {
                EnvironmentInfo.ShowTime = int.Parse(strShowTime);
            }
            catch (Exception ex)
            {
            }
            // Values outside 5..60 revert to 30; "90" becomes 30, while "5" and "60" are kept.
            if (EnvironmentInfo.ShowTime > 60 || EnvironmentInfo.ShowTime < 5)
                EnvironmentInfo.ShowTime = 30;

            try
            {
                EnvironmentInfo.ShowQueryByPerson = iniCommon.Read(enumSystemConfig.SoftConfig, "ShowQueryByPerson") == "1";
            }
            catch (Exception ex)
            {
            }

            // Unlike the screen settings above, the wait times and counts below get defaults but
            // no range check, so any parsable integer, even zero or negative, is kept.
            string strOneChannelWaitTime = iniCommon.Read(enumSystemConfig.SoftConfig, "OneChannelWaitTime");
            if (strOneChannelWaitTime == null || strOneChannelWaitTime.Trim().Length == 0)
                strOneChannelWaitTime = "30";
            try
            {
                EnvironmentInfo.OneChannelWaitTime = int.Parse(strOneChannelWaitTime);
            }
            catch (Exception ex)
            {
            }

            string strNormalModelWaitTime = iniCommon.Read(enumSystemConfig.SoftConfig, "NormalModelWaitTime");
            if (strNormalModelWaitTime == null || strNormalModelWaitTime.Trim().Length == 0)
                strNormalModelWaitTime = "120";
            try
            {
                EnvironmentInfo.NormalModelWaitTime = int.Parse(strNormalModelWaitTime);
            }
            catch (Exception ex)
            {
            }

            string strRecordCount = iniCommon.Read(enumSystemConfig.SoftConfig, "DeviceRecordCount");
            if (strRecordCount == null || strRecordCount.Trim().Length == 0)
                strRecordCount = "10000";
            try
            {
                EnvironmentInfo.DeviceRecordCount = int.Parse(strRecordCount);
            }
            catch (Exception ex)
            {
            }


            string strChargeStandardCount = iniCommon.Read(enumSystemConfig.SoftConfig, "DeviceChargeStandardCount");
            if (strChargeStandardCount == null || strChargeStandardCount.Trim().Length == 0)
                strChargeStandardCount = "4";
            try
            {
                EnvironmentInfo.DeviceChargeStandardCount = int.Parse(strChargeStandardCount);
            }
            catch (Exception ex)
            {
            }


            // Cleared first so a second call rebuilds the table instead of adding keys that are
            // already present.
            EnvironmentInfo.DicProvinceCarNO.Clear();

            // Digits "0" to "9" map to 1 through 10, one above the digit.
            EnvironmentInfo.DicProvinceCarNO.Add("0", 1);
            EnvironmentInfo.DicProvinceCarNO.Add("1", 2);
            EnvironmentInfo.DicProvinceCarNO.Add("2", 3);
            EnvironmentInfo.DicProvinceCarNO.Add("3", 4);
            EnvironmentInfo.DicProvinceCarNO.Add("4", 5);
            EnvironmentInfo.DicProvinceCarNO.Add("5", 6);
            EnvironmentInfo.DicProvinceCarNO.Add("6", 7);
            EnvironmentInfo.DicProvinceCarNO.Add("7", 8);
            EnvironmentInfo.DicProvinceCarNO.Add("8", 9);
            EnvironmentInfo.DicProvinceCarNO.Add("9", 10);
            // Latin letters "A" to "Z" map to 11 through 36 in alphabetical order.
            EnvironmentInfo.DicProvinceCarNO.Add("A", 11);
            EnvironmentInfo.DicProvinceCarNO.Add("B", 12);
            EnvironmentInfo.DicProvinceCarNO.Add("C", 13);
            EnvironmentInfo.DicProvinceCarNO.Add("D", 14);
            EnvironmentInfo.DicProvinceCarNO.Add("E", 15);
            EnvironmentInfo.DicProvinceCarNO.Add("F", 16);
            EnvironmentInfo.DicProvinceCarNO.Add("G", 17);
            EnvironmentInfo.DicProvinceCarNO.Add("H", 18);
            EnvironmentInfo.DicProvinceCarNO.Add("I", 19);
            EnvironmentInfo.DicProvinceCarNO.Add("J", 20);
            EnvironmentInfo.DicProvinceCarNO.Add("K", 21);
            EnvironmentInfo.DicProvinceCarNO.Add("L", 22);
            EnvironmentInfo.DicProvinceCarNO.Add("M", 23);
            EnvironmentInfo.DicProvinceCarNO.Add("N", 24);
            EnvironmentInfo.DicProvinceCarNO.Add("O", 25);
            EnvironmentInfo.DicProvinceCarNO.Add("P", 26);
            EnvironmentInfo.DicProvinceCarNO.Add("Q", 27);
            EnvironmentInfo.DicProvinceCarNO.Add("R", 28);
            EnvironmentInfo.DicProvinceCarNO.Add("S", 29);
            EnvironmentInfo.DicProvinceCarNO.Add("T", 30);
            EnvironmentInfo.DicProvinceCarNO.Add("U", 31);
            EnvironmentInfo.DicProvinceCarNO.Add("V", 32);
            EnvironmentInfo.DicProvinceCarNO.Add("W", 33);
            EnvironmentInfo.DicProvinceCarNO.Add("X", 34);
            EnvironmentInfo.DicProvinceCarNO.Add("Y", 35);
            EnvironmentInfo.DicProvinceCarNO.Add("Z", 36);
            // Each Chinese character in this block has its own code from 51 to 97.
            EnvironmentInfo.DicProvinceCarNO.Add("京", 51);
            EnvironmentInfo.DicProvinceCarNO.Add("津", 52);
            EnvironmentInfo.DicProvinceCarNO.Add("沪", 53);
            EnvironmentInfo.DicProvinceCarNO.Add("渝", 54);
            EnvironmentInfo.DicProvinceCarNO.Add("桂", 55);
            EnvironmentInfo.DicProvinceCarNO.Add("宁", 56);
            EnvironmentInfo.DicProvinceCarNO.Add("新", 57);
            EnvironmentInfo.DicProvinceCarNO.Add("藏", 58);
            EnvironmentInfo.DicProvinceCarNO.Add("蒙", 59);
            EnvironmentInfo.DicProvinceCarNO.Add("冀", 60);
            EnvironmentInfo.DicProvinceCarNO.Add("晋", 61);
            EnvironmentInfo.DicProvinceCarNO.Add("辽", 62);
            EnvironmentInfo.DicProvinceCarNO.Add("吉", 63);
            EnvironmentInfo.DicProvinceCarNO.Add("黑", 64);
            EnvironmentInfo.DicProvinceCarNO.Add("苏", 65);
            EnvironmentInfo.DicProvinceCarNO.Add("浙", 66);
            EnvironmentInfo.DicProvinceCarNO.Add("皖", 67);
            EnvironmentInfo.DicProvinceCarNO.Add("闽", 68);
            EnvironmentInfo.DicProvinceCarNO.Add("赣", 69);
            EnvironmentInfo.DicProvinceCarNO.Add("鲁", 70);
            EnvironmentInfo.DicProvinceCarNO.Add("豫", 71);
            EnvironmentInfo.DicProvinceCarNO.Add("鄂", 72);
            EnvironmentInfo.DicProvinceCarNO.Add("湘", 73);
            EnvironmentInfo.DicProvinceCarNO.Add("粤", 74);
            EnvironmentInfo.DicProvinceCarNO.Add("琼", 75);
            EnvironmentInfo.DicProvinceCarNO.Add("川", 76);
            EnvironmentInfo.DicProvinceCarNO.Add("贵", 77);
            EnvironmentInfo.DicProvinceCarNO.Add("云", 78);
            EnvironmentInfo.DicProvinceCarNO.Add("陕", 79);
            EnvironmentInfo.DicProvinceCarNO.Add("甘", 80);
            EnvironmentInfo.DicProvinceCarNO.Add("青", 81);
            EnvironmentInfo.DicProvinceCarNO.Add("学", 82);
            EnvironmentInfo.DicProvinceCarNO.Add("挂", 83);
            EnvironmentInfo.DicProvinceCarNO.Add("领", 84);
            EnvironmentInfo.DicProvinceCarNO.Add("使", 85);
            EnvironmentInfo.DicProvinceCarNO.Add("港", 86);
            EnvironmentInfo.DicProvinceCarNO.Add("澳", 87);
            EnvironmentInfo.DicProvinceCarNO.Add("警", 88);
            EnvironmentInfo.DicProvinceCarNO.Add("空", 89);
            EnvironmentInfo.DicProvinceCarNO.Add("军", 90);
            EnvironmentInfo.DicProvinceCarNO.Add("北", 91);
            EnvironmentInfo.DicProvinceCarNO.Add("沈", 92);
            EnvironmentInfo.DicProvinceCarNO.Add("兰", 93);
            EnvironmentInfo.DicProvinceCarNO.Add("济", 94);
            EnvironmentInfo.DicProvinceCarNO.Add("南", 95);
            EnvironmentInfo.DicProvinceCarNO.Add("广", 96);
            EnvironmentInfo.DicProvinceCarNO.Add("成", 97);
            // These characters take codes 37, 38 and 43 to 46, leaving 39 to 42 and 47 to 50
            // unassigned.
            EnvironmentInfo.DicProvinceCarNO.Add("万", 46);
            EnvironmentInfo.DicProvinceCarNO.Add("仟", 45);
            EnvironmentInfo.DicProvinceCarNO.Add("佰", 44);
            EnvironmentInfo.DicProvinceCarNO.Add("拾", 43);
            EnvironmentInfo.DicProvinceCarNO.Add("点", 37);
            EnvironmentInfo.DicProvinceCarNO.Add("圆", 38);

            // These characters reuse codes 1 to 10, the same ones given to "0" to "9", so for
            // example "玖" and "9" both map to 10.
            EnvironmentInfo.DicProvinceCarNO.Add("玖", 10);
            EnvironmentInfo.DicProvinceCarNO.Add("捌", 9);
            EnvironmentInfo.DicProvinceCarNO.Add("柒", 8);
            EnvironmentInfo.DicProvinceCarNO.Add("陆", 7);
            EnvironmentInfo.DicProvinceCarNO.Add("伍", 6);
            EnvironmentInfo.DicProvinceCarNO.Add("肆", 5);
            EnvironmentInfo.DicProvinceCarNO.Add("叁", 4);
            EnvironmentInfo.DicProvinceCarNO.Add("贰", 3);
            EnvironmentInfo.DicProvinceCarNO.Add("壹", 2);
            EnvironmentInfo.DicProvinceCarNO.Add("零", 1);



        }


        /// <summary>
        /// 获取指定ip
        /// </summary>
        /// <returns></returns>
        static string GetWorkStationIpOrName(string appointedLocalIP)
        {
            // Returned unchanged if listing the local addresses throws.
            string strIP = "127.0.0.1";
            try
            {
                IList<string> ipList = ElsaFen.Common.Entities.EnvironmentInfo.GetIPAddress();
                if (ipList != null && ipList.Count > 0)
                {
                    if (ipList.Count(K => K == appointedLocalIP) > 0)
                    {
                        strIP = appointedLocalIP;
                    }
                    else
                    {
                        strIP = ipList[0];
                    }

                }
                else
                {
                    // With no address available, the machine's host name is returned instead, so
                    // callers may get either an IP or a name.
                    strIP=System.Net.Dns.GetHostName();

                }
            }
            catch (Exception e)
            {

            }

            return strIP;
        }

    }
}
