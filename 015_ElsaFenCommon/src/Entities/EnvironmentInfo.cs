/*
 * Holds process-wide state as public static fields: lists and objects loaded from the database,
 * options read from the configuration file, and flags, screen settings and lookup dictionaries
 * changed at run time. Any code can read or replace any field at any moment, and the initializers
 * here are only the values seen before anything assigns them. Two helpers resolve the machine's
 * IPv4 addresses through DNS and use them to decide whether an address string refers to this
 * computer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using ElsaFen.Common.Model;
using ElsaFen.Common.Model.Enum;

namespace ElsaFen.Common.Entities
{
    /// <summary>
    /// 运行环境：系统设置、本机岗亭及其设备、配置文件选项等全局信息。
    /// 数据库部分由ElsaFen.Common.SetEnvironment.Enviroment.Set填入，配置文件部分由其GetFromINIFile填入
    /// </summary>
    public static class EnvironmentInfo
    {
        #region 数据库中的设置
        /// <summary>
        /// These objects and lists start empty rather than null, so reading them before loading
        /// yields no entries instead of a null reference.
        /// </summary>
        public static SystemInfo CurrentSystemInfo = new SystemInfo();
        public static List<park_car_type> ListCardTypeInfo = new List<park_car_type>();
        public static List<park_parking_area> ListAllParkingArea = new List<park_parking_area>();
        public static List<park_workStation> ListWorkStationInfo = new List<park_workStation>();
        /// <summary>
        /// 本机岗亭，没有与本机地址相同的岗亭时为null
        /// </summary>
        public static park_workStation LocalInfo;
        public static List<park_device> LocalDeviceInfoList = new List<park_device>();
        /// <summary>
        /// ParkID, DefaultPayTypeInfo and DefaultCurrencyInfo have no initializer, so they are 0 or
        /// null until assigned.
        /// </summary>
        public static int ParkID;
        public static PayTypeInfo DefaultPayTypeInfo;
        public static CurrencyInfo DefaultCurrencyInfo;
        public static string CurrentUserName = "";
        public static string CurrentWorkStationName = "127.0.0.1";
        #endregion

        #region 配置文件中的选项
        public static bool CheckVersion;
        public static bool UseMSMQ;
        public static bool PushMessage;
        public static bool Debug;
        public static bool AutoSetLocalTime;
        public static bool CheckConfigFile;
        public static string AppointedLocalIP = "";
        /// <summary>
        /// 数据访问层：PostgresDAL或MSSQLDAL（ElsaFen.MC.{DALType}.*）
        /// </summary>
        public static string DALType = "PostgresDAL";
        public static string NSyncTimeFromMaster = "";
        public static string NDisplayRefreshInterval = "";
        public static string strCarNORegex = "";
        public static bool ShowFirstCharge;
        public static bool CenteredDisplay;
        public static bool ShowComparePIC;
        public static enumDeviceAddress ScreenType = enumDeviceAddress.Phone;
        public static int CountryCode = 86;
        public static int CacheNum = 100;
        public static int MovingDirection = 33;
        public static int MovingSpeed = 100;
        public static int ShowTime = 30;
        public static bool ShowQueryByPerson;
        public static int OneChannelWaitTime = 30;
        public static int NormalModelWaitTime = 120;
        public static int DeviceRecordCount = 10000;
        public static int DeviceChargeStandardCount = 4;
        /// <summary>
        /// 语音编码：车牌、金额字符对应的语音序号
        /// </summary>
        public static Dictionary<string, int> DicProvinceCarNO = new Dictionary<string, int>();
        #endregion

        #region 运行时状态
        /// <summary>
        /// 业务语言资源名，空为当前界面语言
        /// </summary>
        public static string BusinessLanguageType = "";
        /// <summary>
        /// 显示屏欢迎语方式（enumSight、enumSightControl、enumCarShowType）
        /// </summary>
        public static int Sight;
        /// <summary>
        /// 屏幕四行的颜色
        /// </summary>
        public static int onecolor = 1;
        public static int twocolor = 2;
        public static int threecolor = 3;
        public static int fourcolor = 1;
        public static string InScrennThird = "";
        public static string InScrennFourth = "";
        public static string OutScrennThird = "";
        public static string OutScrennFourth = "";
        public static bool AllShowLot;
        public static bool AlarmPlate;
        public static bool isuseupdate;
        /// <summary>
        /// "1"：允许断开超时的设备连接
        /// </summary>
        public static string CanDisconnect = "1";
        /// <summary>
        /// 限行：开启标志"1"、限行省份简称、每日限行次数
        /// </summary>
        public static string UserLimitByPrivence = "0";
        public static string InLimit = "";
        public static string LimtCount = "";
        public static bool HasInitZSIPC;
        public static bool HasInitQYIPC;
        public static bool HasInitBRALENO;
        /// <summary>
        /// 设备IP→设备版本信息
        /// </summary>
        public static Dictionary<string, string> DeviceList = new Dictionary<string, string>();
        /// <summary>
        /// 主相机IP→车道状态（1：由应用放行）
        /// </summary>
        public static Dictionary<string, int> Devcicestatus = new Dictionary<string, int>();
        /// <summary>
        /// 尚无入场记录的脱机收费记录，键为入场设备IP+入场记录号
        /// </summary>
        public static Dictionary<string, park_parking_meter> noRecordinMetr = new Dictionary<string, park_parking_meter>();
        /// <summary>
        /// VZ设备的语音编码
        /// </summary>
        public static Dictionary<string, int> VZDicProvinceCarNO = new Dictionary<string, int>();
        public static List<string> MonthCarList = new List<string>();
        public static List<IssueManage> IssueList = new List<IssueManage>();
        #endregion

        /// <summary>
        /// 本机的IPv4地址
        /// </summary>
        public static IList<string> GetIPAddress()
        {
            // Resolves the local host name through DNS and keeps only InterNetwork (IPv4) entries
            // as strings, building a new list on each call. IPv6 addresses are dropped, and a
            // failed lookup surfaces as a SocketException.
            return Dns.GetHostAddresses(Dns.GetHostName())
                .Where(a => a.AddressFamily == AddressFamily.InterNetwork)
                .Select(a => a.ToString()).ToList();
        }

        /// <summary>
        /// 是否本机地址（回环地址、本机名或本机的IPv4地址）
        /// </summary>
        public static bool IsLocalPCIP(string ip)
        {
            // Null or empty input is never treated as local.
            if (string.IsNullOrEmpty(ip)) return false;
            if (ip == "127.0.0.1" || string.Equals(ip, "localhost", StringComparison.OrdinalIgnoreCase)
                || string.Equals(ip, Dns.GetHostName(), StringComparison.OrdinalIgnoreCase))
                return true;
            try
            {
                return GetIPAddress().Contains(ip);
            }
            catch (SocketException)
            {
                return false;
            }
        }
    }
}
