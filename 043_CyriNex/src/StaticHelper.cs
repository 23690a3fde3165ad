/*
 * Keeps the booth client's process-wide state in static fields, so any form or control can read
 * and replace the same operator, watchhouse, devices, car lists and open forms without passing
 * them around. It also holds shared helpers. They convert between Java epoch milliseconds and
 * local DateTime, build localized duration text, and check IPv4 addresses and plates. Others set
 * list row height, place hint controls under input controls, and run an action on a control's UI
 * thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Model;

namespace CyriNex
{
    /// <summary>
    /// 全局共享的状态（当前操作员、岗亭、设备、出入场车辆、窗体）与公共方法
    /// </summary>
    public class StaticHelper
    {
        //程序所在目录（以目录分隔符结尾）
        public static string SoftPath = AppDomain.CurrentDomain.BaseDirectory;

        //断线自动重启时保存登录用户的文件（内容为 用户名$密码）
        public static string disconnectSaveDir = SoftPath;
        public static string disconnectSaveFile = "DisconnectSave.ini";

        //窗体
        public static FrmLogin m_FrmLogin = null;
        /// <summary>
        /// Each form field stays null until that form is created. UCManualWorkThrough and UCView
        /// reach the main view through m_FrmMain.ucMainView, and only UCView checks it for null
        /// first.
        /// </summary>
        public static FrmMain m_FrmMain = null;
        public static FrmAbout m_FrmAbout = null;
        public static FrmUpLoadManage frmUpLoadManage = null;

        //当前操作员与交班前的操作员
        public static ManagerVO m_Manager = new ManagerVO();
        public static List<ManagerVO> m_OldLstManager = new List<ManagerVO>();

        //岗亭（未绑定时为 null）
        public static WatchhouseVO m_Watchhouse = null;
        //第一次收到岗亭信息时建立设备列表
        public static bool isFirstWatchhouseInfo = true;

        //注册状态与显示文字
        public static bool isRegedit = false;
        public static string m_Register = "";

        //登录次数、程序运行状态、同步服务器时间的间隔（秒）
        public static int loginIndex = 0;
        public static bool softRunState = true;
        public static long m_SynchronizationTime = 3600;

        //岗亭管理的设备
        public static List<LoginDeviceVO> m_Devices = new List<LoginDeviceVO>();

        //当前与等待处理的出入场车辆
        public static InPartVO m_CurInPart = null;
        public static OutPartVO m_CurOutPart = null;
        public static List<InPartVO> m_WaitInParts = new List<InPartVO>();
        public static List<OutPartVO> m_WaitOutParts = new List<OutPartVO>();

        //最近识别的入场、出场车辆（重启时由 IInCars.ini、IOutCars.ini 恢复）
        public static List<InOutCarMessageVO> lstInCars = new List<InOutCarMessageVO>();
        public static List<InOutCarMessageVO> lstOutCars = new List<InOutCarMessageVO>();

        //车辆类型（启用的与全部）、商家优惠、手动放行原因
        public static List<CarTypeVO> m_CarTypes = new List<CarTypeVO>();
        public static List<CarTypeVO> m_AllCarTypes = new List<CarTypeVO>();
        public static List<DiscountInfoJSon> m_LstDiscount = new List<DiscountInfoJSon>();
        public static List<HandMessageVO> m_HandMessages = new List<HandMessageVO>();

        //界面：设计时主窗体宽度（按比例缩放字体）、列表行高与隔行颜色、菜单每次滑动的距离
        public static int primevalWidth = 1366;
        /// <summary>
        /// SetListView uses this as the height of its placeholder image, and that image sets the
        /// list row height.
        /// </summary>
        public static int itemHeigth = 26;
        public static Color rowBackColor1 = Color.White;
        public static Color rowBackColor2 = Color.FromArgb(235, 245, 228);
        public static int m_moveWidth = 20;

        /// <summary>
        /// UTC midnight of 1 January 1970, the zero point of Java millisecond timestamps. It is
        /// marked Utc so both conversions measure from the same instant whatever the local time
        /// zone.
        /// </summary>
        private static readonly DateTime javaEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// 当前时间
        /// </summary>
        public static DateTime getCurTime()
        {
            // Local clock, not UTC. The manual entry and exit times in UCManualWorkThrough come
            // from here.
            return DateTime.Now;
        }

        /// <summary>
        /// Java 时间（1970 年起的毫秒数）转本地时间
        /// </summary>
        public static DateTime JavaToCSharpTime(long javaTime)
        {
            // Adds the milliseconds to the UTC epoch and only then converts to local time. For
            // example, 3600000 is 01:00 UTC on 1 January 1970, shown as 09:00 on a machine at
            // UTC+8.
            return javaEpoch.AddMilliseconds(javaTime).ToLocalTime();
        }

        /// <summary>
        /// 本地时间转 Java 时间（1970 年起的毫秒数）
        /// </summary>
        public static long CSharpToJavaTime(DateTime time)
        {
            // ToUniversalTime treats a DateTime of unspecified kind as local. The cast to long
            // drops any fraction of a millisecond, so 00:00:01.0009 UTC on the epoch day gives
            // 1000.
            return (long)(time.ToUniversalTime() - javaEpoch).TotalMilliseconds;
        }

        /// <summary>
        /// 两个时间之间的时长文字
        /// </summary>
        public static string TimeStr(DateTime start, DateTime end)
        {
            // The span is negative when end precedes start. Then none of the tests below pass, and
            // because every component of a negative span is zero or less, Math.Max turns the
            // seconds into 0.
            TimeSpan ts = end - start;
            // Picks the largest unit reached. 1 h 2 min 5 s fails this test and passes the hour
            // test, formatting as 1, 2, 5. A span of 26 h 3 min gives days 1 and hours 2, because
            // Hours is the remainder after whole days.
            if (ts.TotalDays >= 1)
            {
                return string.Format(LangeHelper.GetText("days_hours_minutes_seconds"), (int)ts.TotalDays, ts.Hours, ts.Minutes, ts.Seconds);
            }
            if (ts.TotalHours >= 1)
            {
                return string.Format(LangeHelper.GetText("hours_minutes_seconds"), ts.Hours, ts.Minutes, ts.Seconds);
            }
            if (ts.TotalMinutes >= 1)
            {
                return string.Format(LangeHelper.GetText("minutes_seconds"), ts.Minutes, ts.Seconds);
            }
            return string.Format(LangeHelper.GetText("seconds"), Math.Max(0, ts.Seconds));
        }

        /// <summary>
        /// 是否为 IPv4 地址
        /// </summary>
        public static bool IsIPAddress(string ip)
        {
            IPAddress address;
            // The regex limits the text to four dot-separated groups of one to three digits, so
            // other forms IPAddress.TryParse would accept, such as IPv6 text, are rejected.
            // TryParse then checks the address itself. A null argument makes Regex.IsMatch throw.
            return Regex.IsMatch(ip, @"^\d{1,3}(\.\d{1,3}){3}$") && IPAddress.TryParse(ip, out address);
        }

        /// <summary>
        /// 是否为车牌号（省份简称 + 字母 + 5 到 6 位字母数字）
        /// </summary>
        public static bool IsCarNum(string carNum)
        {
            // Whole-string match of 7 or 8 characters: province character, capital letter, 4 or 5
            // letters or digits, then a final letter, digit or one of the listed suffix
            // characters. For example, 京A12345 matches, while a lowercase letter or a missing
            // province character fails.
            return Regex.IsMatch(carNum, @"^[京津沪渝冀豫云辽黑湘皖鲁新苏浙赣鄂桂甘晋蒙陕吉闽贵粤青藏川宁琼使领][A-Z][A-Z0-9]{4,5}[A-Z0-9挂学警港澳]$");
        }

        /// <summary>
        /// 设置列表行高（用一个只有高度的图像列表撑开行）
        /// </summary>
        public static void SetListView(ListView lv)
        {
            ImageList imgList = new ImageList();
            // A ListView row grows to fit its small image, so a blank image 1 pixel wide and
            // itemHeigth high sets the row height without showing anything. A new ImageList is
            // made on every call.
            imgList.ImageSize = new Size(1, itemHeigth);
            lv.SmallImageList = imgList;
        }

        /// <summary>
        /// 在控件下方显示提示信息
        /// </summary>
        public static void ShowException(Control parent, Control con, string message)
        {
            // Drops any hint already attached to this control, so repeated failed checks leave one
            // hint per control rather than a stack.
            ConcealExceptionByConExc(parent, con);
            UCException ucException = new UCException();
            ucException.Name = "exc_" + con.Name;
            // Tag links the hint back to its control, and ConcealExceptionByConExc finds it by
            // comparing references with this value.
            ucException.Tag = con;
            // con.Location is relative to con.Parent, so it is mapped through screen coordinates
            // into parent's client space. This lets con sit inside nested panels while the hint
            // goes directly into parent, just below con's bottom edge. con.Parent must not be
            // null.
            Point pt = parent.PointToClient(con.Parent.PointToScreen(con.Location));
            ucException.Location = new Point(pt.X, pt.Y + con.Height);
            //先排好文字再加入窗体，加载时按文字定高
            ucException.ShowMessage(message);
            parent.Controls.Add(ucException);
            ucException.BringToFront();
        }

        /// <summary>
        /// 隐藏窗体内所有提示信息
        /// </summary>
        public static void ConcealException(Control parent)
        {
            // Walks backward because RemoveAt shifts later children down, and a forward index
            // would skip the child after each removed one. Only direct children of parent are
            // checked.
            for (int i = parent.Controls.Count - 1; i >= 0; i--)
            {
                if (parent.Controls[i] is UCException)
                {
                    Control c = parent.Controls[i];
                    parent.Controls.RemoveAt(i);
                    // Removing a control from a collection does not dispose it, so each removed
                    // hint is disposed here to free its handle.
                    c.Dispose();
                }
            }
        }

        /// <summary>
        /// 隐藏某个控件的提示信息
        /// </summary>
        public static void ConcealExceptionByConExc(Control parent, Control con)
        {
            for (int i = parent.Controls.Count - 1; i >= 0; i--)
            {
                // Tag == con compares references, so a hint made for a different control with the
                // same name is kept.
                if (parent.Controls[i] is UCException && parent.Controls[i].Tag == con)
                {
                    Control c = parent.Controls[i];
                    parent.Controls.RemoveAt(i);
                    c.Dispose();
                }
            }
        }

        /// <summary>
        /// 在控件所在的界面线程上执行（控件尚无句柄时直接执行）
        /// </summary>
        internal static void OnUI(Control control, Action action)
        {
            // Any exception from action is written to the note log and not rethrown, so neither
            // the caller nor the UI message loop sees it.
            Action safe = () =>
            {
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                }
            };
            // A null control means the action never runs, not even on the calling thread.
            if (control == null)
            {
                return;
            }
            // BeginInvoke queues the call and returns at once, so the action may run after OnUI
            // has returned. With no handle yet, or when already on the UI thread, it runs
            // synchronously here.
            if (control.IsHandleCreated && control.InvokeRequired)
            {
                control.BeginInvoke(safe);
            }
            else
            {
                safe();
            }
        }
    }
}
