/*
 * Holds one process-wide copy of application state as static members: display formats, flags,
 * folder paths, label tables and defaults that any code can read or overwrite. Static initializers
 * run once, when the class is first touched, so values taken from the environment then, such as
 * the photo folders, stay fixed afterward. The file also has a serializable task-plan record with
 * its own value comparison, a set of feature switches, and string constants that name permission
 * operations.
 */
using System;
using System.Collections.Generic;

namespace Framework.Global.Enviroment
{
    /// <summary>
    /// Every member is static, so a setter changes the value for all forms and threads in the
    /// process, and the shown members take no lock when they do so.
    /// </summary>
    public class GlobaVaribles
    {
        public const string EncryptKey = "<ENCRYPT_KEY>";

        /// <summary>
        /// Uses the same layout as the DateFormatStr default, with digit groups of four, two and
        /// two split by hyphens. Changing one of the two without the other lets the input mask and
        /// the format string differ.
        /// </summary>
        private static string _MaskStr = "0000-00-00";

        public static string MaskStr
        {
            get { return _MaskStr; }
            set { _MaskStr = value; }
        }
        /// <summary>
        /// This is a .NET custom format string, where MM means month and mm would mean minutes, so
        /// the letter case matters.
        /// </summary>
        private static string _dateFormatStr = "yyyy-MM-dd";

        public static string DateFormatStr
        {
            get { return _dateFormatStr; }
            set { _dateFormatStr = value; }
        }
        /// <summary>
        /// HH is the 24-hour clock, so half past two in the afternoon formats as 14:30:00, whereas
        /// hh would give 02:30:00.
        /// </summary>
        private static string _timeFormatStr = "HH:mm:ss";

        public static string TimeFormatStr
        {
            get { return _timeFormatStr; }
            set { _timeFormatStr = value; }
        }
        private static int _MininumTime = 5;

        public static int MininumTime
        {
            get { return _MininumTime; }
            set { _MininumTime = value; }
        }
        private static bool _DeletePunches = false;

        public static bool DeletePunches
        {
            get { return _DeletePunches; }
            set { _DeletePunches = value; }
        }
        /// <summary>
        /// This field is public alongside the CalendType property, so callers can read or write the
        /// value through either one. Both reach the same storage.
        /// </summary>
        public static CalendarType _CalendType = CalendarType.Normal;
        public static CalendarType CalendType
        {
            get { return _CalendType; }
            set { _CalendType = value; }
        }

        /// <summary>
        /// Sunday comes first, in the same order as System.DayOfWeek values 0 to 6. For example,
        /// (int)DayOfWeek.Wednesday is 3, which gives "Wednesday".
        /// </summary>
        public static string[] strDays = new string[] { "Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday" };
        /// <summary>
        /// The abbreviations differ in length ("Sun" has three letters, "Tues" and "Thur" have
        /// four), so text built from them has no fixed width.
        /// </summary>
        public static string[] strDaysAbbr = new string[] { "Sun", "Mon", "Tues", "Wed", "Thur", "Fri", "Sat" };
        /// <summary>
        /// January sits at index 0, so month number m maps to index m - 1. For example, month 12
        /// gives index 11, which is "December".
        /// </summary>
        public static string[] strMonths = new string[]{"January", "February", "March",
                                                      "April", "May", "June", "July",
                                                      "August", "September","October",
                                                      "November", "December"};
        /// <summary>
        /// Every abbreviation ends with a period, including "May.", so callers that add their own
        /// punctuation will double it.
        /// </summary>
        public static string[] strMonthsAbbr = new string[]{"Jan.", "Feb.", "Mar.",
                                                  "Apr.", "May.", "Jun.", "Jul.",
                                                  "Aug.", "Sep.", "Oct.", "Nov.", "Dec."};
        /// <summary>
        /// The table holds only six ordinals, "1st" to "6th", at indexes 0 to 5. Asking for index 6
        /// or higher throws IndexOutOfRangeException.
        /// </summary>
        public static string[] strMonth = new string[]{"1st", "2nd", "3rd",
                                                             "4th", "5th", "6th"};

        /// <summary>
        /// Until code assigns them, licenseType holds its enum's zero value and LicenseStr is null.
        /// </summary>
        public static LicenseType licenseType;
        public static string LicenseStr;
        public static bool IsDownloading = false;
        public static bool OpenedRealTimeMonitor = false;
        public static bool IsManagerDB = false;
        public static bool FrmPopupNotifyShowed = false;
        public static bool NeedDistinct = true;
        public static bool IsAndroid = false;
        /// <summary>
        /// This is a plain object instance that holds no data. Only its identity is shared.
        /// </summary>
        public static object obj = new object();

        public static bool IsFirstStart = false;

        /// <summary>
        /// This path is built once from Environment.CurrentDirectory when the class initializes,
        /// joined with a backslash. A later change of working directory does not move it, and the
        /// folder is not created here.
        /// </summary>
        public static string UserPhotoDirectory = System.Environment.CurrentDirectory + "\\UserPhoto";
        public static string AttPhotoDirectory = System.Environment.CurrentDirectory + "\\AttPhoto";
        public static string FontDirectory = System.Environment.CurrentDirectory + "\\Fonts";

        /// <summary>
        /// This field is writable, but GetPushContentsize below returns its own literal and does
        /// not read it. Changing PushContentsize therefore does not change what that method
        /// returns.
        /// </summary>
        public static int PushContentsize = 50;

        private static string _productName = "BelviFen";

        /// <summary>
        /// There are 21 labels, and their position is their only key. Inserting or removing one
        /// shifts the index of every label after it.
        /// </summary>
        public static string[] VerifyStyles = {"FP/PW/RF/FACE",
												"FP"  ,
                                              "PIN" ,
                                              "PW" ,
                                              "RF",
                                              "FP/PW" ,
                                              "FP/RF" ,
                                              "PW/RF",
                                              "PIN&FP" ,
                                              "FP&PW" ,
                                              "FP&RF",
                                              "PW&RF",
                                              "FP&PW&RF",
                                              "PIN&FP&PW",
                                              "FP&RF/PIN",
                                              "FACE",
                                              "FACE&FP",
                                              "FACE&PW",
                                              "FACE&RF",
                                              "FACE&FP&RF",
                                              "FACE&FP&PW"};
    

        /// <summary>
        /// Index 0 is string.Empty, and indexes 1 to 53 step by half an hour from UTC-12:30 to
        /// UTC+13:30, so the list has 54 entries. An offset of h hours sits at index 1 + (h + 12.5)
        /// * 2. For example, UTC is at 1 + 25 = 26 and UTC+08:00 is at 1 + 41 = 42.
        /// </summary>
        public static List<string> TimeZoneList = new List<string>() { string.Empty,
                                                                       "UTC-12:30","UTC-12:00","UTC-11:30","UTC-11:00",
                                                                       "UTC-10:30","UTC-10:00","UTC-09:30","UTC-09:00",
                                                                       "UTC-08:30","UTC-08:00","UTC-07:30","UTC-07:00",
                                                                       "UTC-06:30", "UTC-06:00","UTC-05:30","UTC-05:00",
                                                                       "UTC-04:30","UTC-04:00","UTC-03:30", "UTC-03:00",
                                                                       "UTC-02:30","UTC-02:00","UTC-01:30","UTC-01:00",
                                                                       "UTC-00:30", "UTC", "UTC+00:30", "UTC+01:00",
                                                                       "UTC+01:30","UTC+02:00","UTC+02:30", "UTC+03:00",
                                                                       "UTC+03:30","UTC+04:00","UTC+04:30","UTC+05:00",
                                                                       "UTC+05:30", "UTC+06:00","UTC+06:30","UTC+07:00",
                                                                       "UTC+07:30","UTC+08:00","UTC+08:30", "UTC+09:00",
                                                                       "UTC+09:30","UTC+10:00","UTC+10:30","UTC+11:00",
                                                                       "UTC+11:30", "UTC+12:00","UTC+12:30","UTC+13:00",
                                                                       "UTC+13:30"};

        /// <summary>
        /// The current language starts as us and changes only when code assigns this field.
        /// </summary>
        public static Framework.Global.Enviroment.Languages currentLanguage = Framework.Global.Enviroment.Languages.us;
        //主要用于权限控制时，判断是否是系统管理员登录的定义变量
        public static int CurrentRoleID = 0;

        public static bool RTMRunningBackground = false;
        public static bool ShowRunningBackground = false;

        public static bool CheckZKDevice = true;

        public static bool supportP2P = false;
        public static int supportP2PMax = 10;

        public static string DefaultUserName = "admin";

        public static string AFDFilePath = "C:\\";

        public static int devicePort = 4370;

        public static string deviceAESPWD = "<DEVICE_AES_PASSWORD>";

        /// <summary>
        /// As an auto-property it starts as false until set.
        /// </summary>
        public static bool UsePunchState
        {
            get;
            set;
        }

        /// <summary>
        /// Always returns the literal 50, whatever value PushContentsize currently holds.
        /// </summary>
        public static int GetPushContentsize()
        {
            return 50;
        }

        /// <summary>
        /// Reads and writes _productName, so a value set here replaces the initial name for the
        /// whole process.
        /// </summary>
        public static string ProductName
        {
            get { return _productName; }
            set { _productName = value; }
        }

        /// <summary>
        /// 供应商email信息
        /// </summary>
        public static string SupportEmail
        {
            // Stays null until code assigns a value.
            get;
            set;
        }

        /// <summary>
        /// Despite its name, this property is a string, not a bool, and it stays null until set.
        /// </summary>
        public static string ShowChangedPrompt
        {
            get;
            set;
        }
    }

    /// <summary>
    /// This record is serializable and compares by value only through its own Equals overload.
    /// </summary>
    [Serializable]
    public class LocalTaskPlan
    {
        //开机自动下载
        public bool StartUpEnable { get; set; }

        //开启自动复核
        public bool ReCheckEnable { get; set; }

        //下载间隔
        public int MinutesInterval { get; set; }

        /// <summary>
        /// 判断两个LocalTaskPlan实体对象的值是否相同
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool Equals(LocalTaskPlan entity)
        {
            // Returns true only when all three settings match, and any single difference returns
            // false. The method reads entity directly, so a null argument throws
            // NullReferenceException. Because this overload does not override object.Equals or
            // GetHashCode, collections and dictionaries still compare instances by reference.
            if (this.StartUpEnable != entity.StartUpEnable || this.ReCheckEnable != entity.ReCheckEnable || this.MinutesInterval != entity.MinutesInterval)
            {
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// 功能扩展配置参数
    /// </summary>
    public class FunctionOption
    {
        /// <summary>
        /// 是否启用门禁功能
        /// </summary>
        public bool allowAccessControl { get; set; }

        /// <summary>
        /// 是否启用短信功能
        /// </summary>
        public bool allowShortMessage { get; set; }

        /// <summary>
        /// 是否启用工号绑定功能
        /// </summary>
        public bool allowWorkcode { get; set; }

        /// <summary>
        /// 是否启用邮件功能
        /// </summary>
        public bool allowEmail { get; set; }

        /// <summary>
        /// 是否启用推送员工照片功能
        /// </summary>
        public bool allowPushPhoto { get; set; }

        /// <summary>
        /// 是否启用薪酬系统接口
        /// </summary>
        public bool allowSalaryInterface { get; set; }

        /// <summary>
        /// 是否启用UDisk功能
        /// </summary>
        public bool allowUDisk { get; set; }

        /// <summary>
        /// 是否启用下载照片功能
        /// </summary>
        public bool allowDownloadAttPhoto { get; set; }
    }

    /// <summary>
    /// 权限操作类型的英文名称
    /// </summary>
    public class PrivilageNamed
    {

        /// <summary>
        /// 查看
        /// </summary>
        public const string Select = "Select";

        /// <summary>
        /// 修改
        /// </summary>
        public const string Update = "Update";

        /// <summary>
        /// 删除
        /// </summary>
        public const string Delete = "Delete";

        /// <summary>
        /// 导入
        /// </summary>
        public const string Import = "Import";

        /// <summary>
        /// 导出
        /// </summary>
        public const string Export = "Export";

        /// <summary>
        /// 批量修改
        /// </summary>
        public const string BatchUpdate = "BatchUpdate";

        /// <summary>
        /// 下传
        /// </summary>
        public const string Assign2Device = "Assign2Device";

        /// <summary>
        /// 同步
        /// </summary>
        public const string DataSync = "DataSync";

        /// <summary>
        /// 上传
        /// </summary>
        public const string Upload = "Upload";

        /// <summary>
        /// 下载考勤
        /// </summary>
        public const string DownloadPunches = "DownloadPunches";

        /// <summary>
        /// 分配人员
        /// </summary>
        public const string AssignEmployee = "AssignEmployee";

        /// <summary>
        /// 分配设备
        /// </summary>
        public const string AssignDevice = "AssignDevice";

        /// <summary>
        /// 搜索设备
        /// </summary>
        public const string SearchTerminal = "SearchTerminal";

        /// <summary>
        /// 报表
        /// </summary>
        public const string ViewReport = "View";

        /// <summary>
        /// 分配/取消
        /// </summary>
        public const string Assign = "Assign";

        /// <summary>
        /// 搜索
        /// </summary>
        public const string Search = "Search";

        /// <summary>
        /// 配置
        /// </summary>
        public const string ConfigInterface = "Config";

        /// <summary>
        /// 下载照片
        /// </summary>
        public const string DownloadPhotos = "DownloadPhotos";

        /// <summary>
        /// 初始化
        /// </summary>
        public const string InitialDB = "InitialDB";

        /// <summary>
        /// 备份数据库
        /// </summary>
        public const string BackupDB = "BackupDB";

        /// <summary>
        /// 还原数据库
        /// </summary>
        public const string RestoreDB = "RestoreDB";

        /// <summary>
        /// 下载设备日志
        /// </summary>
        public const string DownloadDvLog = "DownloadDvLog";

        /// <summary>
        /// 下载考勤日志
        /// </summary>
        public const string DownloadTimeLog = "DownloadTimeLog";

        /// <summary>
        /// 下载人员变更日志
        /// </summary>
        public const string DownloadUserLog = "DownloadUserLog";

        /// <summary>
        /// 下载人员变更日志
        /// </summary>
        public const string DownloadEmrLog = "DownloadEmrLog";
    }
}
