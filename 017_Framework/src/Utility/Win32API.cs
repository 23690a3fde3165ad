/*
 * Gets and sets the system local time through Kernel32, converting between DateTime and a
 * marshalled SYSTEMTIME struct. The static constructor subscribes to SystemEvents.TimeChanged and
 * re-raises it as OnLocalTimeChanged with a fresh local time. AppSingleton is created lazily under
 * a double-checked lock. On creation it reads the screen DPI and turns it into dots per
 * centimetre.
 */
using System;
using Microsoft.Win32;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Framework.Delegate;

namespace Framework.Utility
{
	public class Win32API
	{
		
		[DllImport("Kernel32.dll")]
		//设置系统时间,如果成功则返回非0值
		private static extern bool SetLocalTime(ref SYSTEMTIME Time);
		[DllImport("Kernel32.dll")]
		//获取系统时间
		private static extern void GetLocalTime(ref SYSTEMTIME time);
		
		/// <summary>
		/// Sequential layout with eight ushort fields in this order matches the native struct.
		/// Reordering or retyping a field would corrupt the values passed to and from Kernel32.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		/// <summary>
		/// 用于获取与设置系统时间等相关操作的结构体
		/// </summary>
		private struct SYSTEMTIME
		{
			public ushort wYear; //年
			public ushort wMonth; //月
			public ushort wDayOfWeek; //星期几
			public ushort wDay; //日
			public ushort wHour; //时
			public ushort wMinute; //分
			public ushort wSecond; //秒
			public ushort wMilliseconds; //毫秒

			/// <summary>
			/// 将时间结构体转换为DateTime
			/// </summary>
			/// <param name="time">时间结构体</param>
			/// <returns>日期时间类型数据</returns>
			public static DateTime ToDateTime(SYSTEMTIME time)
			{
				return time.ToDateTime();
			}

			/// <summary>
			/// 从DateTime转换为时间结构体
			/// </summary>
			/// <param name="time">日期时间</param>
			public void FromDateTime(DateTime time)
			{
				wYear = (ushort)time.Year;
				wMonth = (ushort)time.Month;
				// DayOfWeek counts from Sunday as 0, the same numbering this field uses.
				wDayOfWeek = (ushort)time.DayOfWeek;
				wDay = (ushort)time.Day;
				wHour = (ushort)time.Hour;
				wMinute = (ushort)time.Minute;
				wSecond = (ushort)time.Second;
				wMilliseconds = (ushort)time.Millisecond;
			}

			/// <summary>
			/// 转换为DateTime类型
			/// </summary>
			/// <returns></returns>
			public DateTime ToDateTime()
			{
				// The DateTime has Kind Unspecified; an invalid field combination throws.
				return new DateTime(wYear, wMonth, wDay, wHour, wMinute, wSecond, wMilliseconds);
			}

		}
		[DllImport("user32")]
		private static extern bool SetForegroundWindow(IntPtr hWnd);
		public static void SetForegroundForm(IntPtr hwnd)
		{
			try
			{
			}
			catch
			{
			}
		}
		static Win32API()
		{
			// Adding a handler to OnLocalTimeChanged first runs this constructor, so the system
			// event is already hooked by then.
			SystemEvents.TimeChanged += new EventHandler(SystemEvents_TimeChanged);
		}
		public static event OneParamHandler<DateTime> OnLocalTimeChanged;

		/// <summary>
		/// 设置系统时间
		/// </summary>
		/// <param name="DateTime">日期时间类</param>
		/// <returns>成功返回true，否则false</returns>
		public static bool SetLocalTime(DateTime DateTime)
		{
			SYSTEMTIME st = new SYSTEMTIME();
			st.FromDateTime(DateTime);
			// Returns the native result, which is false when the OS refuses to change the clock.
			return SetLocalTime(ref st);
		}
		/// <summary>
		/// 获取当前系统时间
		/// </summary>
		/// <returns>日期时间类</returns>
		public static DateTime GetLocalTime()
		{
			SYSTEMTIME st = new SYSTEMTIME();
			GetLocalTime(ref st);
			return st.ToDateTime();
		}

		private static void SystemEvents_TimeChanged(object sender, EventArgs e)
		{
			if (OnLocalTimeChanged != null) OnLocalTimeChanged(GetLocalTime());
		}
	} //class
	
	// singleton class用于读取系统DPI
	public sealed class AppSingleton
	{
		private AppSingleton()
		{
		}
		private static readonly object m_objlock = new object();
		private static AppSingleton m_instance = null;
		public static AppSingleton Instance
		{
			get
			{
				// The second null check inside the lock keeps two threads from both building an
				// instance.
				if (m_instance == null)
				{
					lock (m_objlock)
					{
						if (m_instance == null)
						{
							m_instance = new AppSingleton();
							// A null window handle gives a Graphics for the whole screen; the
							// using block releases it.
							using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
							{
								m_instance.DpiX = g.DpiX;
								m_instance.DpiY = g.DpiY;
								// Must run after DpiX and DpiY are set, because GetScale reads
								// them from m_instance. The scales are computed only once, so
								// setting DpiX or DpiY later does not update them.
								m_instance.GetScale();
							}
						}
					}
				}
				return m_instance;
			}
		}

		private float m_dpix;
		private float m_dpiy;
		public float DpiX
		{
			get { return m_dpix; }
			set { m_dpix = value; }
		}
		public float DpiY
		{
			get { return m_dpiy; }
			set { m_dpiy = value; }
		}

		private decimal m_ScaleX = new decimal(0);

		public decimal ScaleX
		{
			get { return m_ScaleX; }
		}
		private decimal m_ScaleY = new decimal(0);

		public decimal ScaleY
		{
			get { return m_ScaleY; }
		}

		private void GetScale()
		{
			float dpix = m_instance.DpiX;
			float dpiy = m_instance.DpiY;

			// Zero or negative DPI is treated as 96.
			if (dpix <= 0) //无此属性
			{
				dpix = 96;
			}
			if (dpiy <= 0) //无此属性
			{
				dpiy = 96;
			}
			// Divides dots per inch by 2.54 to get dots per centimetre, e.g. 96 DPI gives about
			// 37.795.
			m_ScaleX = (decimal)dpix / 2.54m;
			m_ScaleY = (decimal)dpiy / 2.54m;
		}
	}
}
