using System;
using System.Diagnostics;

namespace Framework.Utility
{
	public sealed class WriteException
	{
		private static bool debug = false;
		private static object objLog = new object();
		private static object objPrintText = new object();
		/// <summary>
		/// Taken from the main module of the current process when the type is first used.
		/// </summary>
		public static string appName = Process.GetCurrentProcess().MainModule.ModuleName;
		private static LogAgent m_LogAgent = LogAgent.Instance();

		static WriteException()
		{
			try
			{
				INI ini = new INI();
				string v = ini.Read("Options", "Debug");
				// Debug output is on only when Options/Debug is exactly "1".
				debug = (v == "1");
			}
			catch (Exception e)
			{
				// A failed INI read escapes the static constructor, so every later use of this
				// type throws TypeInitializationException.
				throw e;
			}
		}
		/// <summary>
		/// 写入错误日志debug=1时写入
		/// </summary>
		public static void Debug(Exception ex, string source)
		{
			// The Debug overloads do nothing unless the debug flag is set.
			if (debug)
			{
				Write(ex, source);
			}
		}
		/// <summary>
		/// 写入错误日志debug=1时写入
		/// </summary>
		public static void Debug(Exception ex)
		{
			if (debug)
			{
				Write(ex);
			}
		}
		/// <summary>
		/// 写入错误日志debug=1时写入
		/// </summary>
		public static void Debug(string msg)
		{
			if (debug)
			{
				PrintLog(msg);
			}
		}

		/// <summary>
		/// 写入错误日志
		/// </summary>
		/// <param name="ex">错误</param>
		public static void Write(Exception ex)
		{
			Write(ex, null, null);
		}
		/// <summary>
		/// 写入错误日志
		/// </summary>
		/// <param name="ex">错误</param>
		/// <param name="source">被引用控件的名称与位置</param>
		public static void Write(Exception ex, string source)
		{
			Write(ex, source, null);
		}
		/// <summary>
		/// 写入错误日志
		/// </summary>
		/// <param name="ex">错误</param>
		/// <param name="source">被引用控件的名称与位置</param>
		/// <param name="fileNameExtension">文件名拓展字符串</param>
		public static void Write(Exception ex, string source, string fileNameExtension)
		{
			// Write always logs at error level; PrintLog logs at info level.
			m_LogAgent.Error(source, ex);
		}

		/// <summary>
		/// 打印日志
		/// </summary>
		/// <param name="msg"></param>
		public static void PrintLog(string msg)
		{
			PrintLog(msg, null);
		}
		/// <summary>
		/// 打印日志
		/// </summary>
		/// <param name="msg">要打印日志的信息</param>
		/// <param name="fileNameExtension">文件名拓展字符串</param>
		public static void PrintLog(string msg, string fileNameExtension)
		{
			m_LogAgent.Info(msg);
		}
	}
}
