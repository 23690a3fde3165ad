/*
 * Checks serial-number licenses through two native functions in checkzklic.dll. CheckCreateLicense
 * forwards calls to them. ZKLicense chains these steps: GetUPK reads a serial from a file, strips
 * hyphens and passes it to Check, which decodes the native output as an ASCII UPK. GetInfo fills a
 * LicenseInfo from a UPK, and GetLicenseType turns that info into a license state. GetLicenseType
 * also rewrites the static expiredDate and ModuleID, which every caller shares.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using System.Reflection;
using System.Xml.Linq;
using System.Linq;
using Framework.Utility;
using Framework.Global.Enviroment;


namespace Framework.Premission
{
	/// <summary>
	/// 检查序列号License
	/// </summary>
	public class CheckCreateLicense : ICreateLicenseable
	{
		#region ICreateLicenseable 成员
		//校验序列号的方法
		[DllImport("checkzklic.dll")]
		private static extern int ZKCheckLicense(String license, int licenseLen, ref Byte upk);
		//获取序列号License信息
		[DllImport("checkzklic.dll")]
		private static extern int ZKGetLicenseInfo(string upk, int length, ref int LicenseID, ref int Major,
			ref int Minor, ref int LicenseType, ref int LimitNumberOfDays, ref int Module, ref int CountModule,
			ref int ProductCode);

		/// <summary>
		/// Passing ref to the first buffer byte gives the native side the start of the caller's
		/// array. Check uses this with a 1024-byte buffer.
		/// </summary>
		public int CheckLicense(string license, int licenseLen, ref byte upk)
		{
			return ZKCheckLicense(license, licenseLen, ref upk);
		}

		public int GetLicenseInfo(string upk, ref LicenseInfo licenseInfo)
		{
			// The native side fills the LicenseInfo fields through the refs. upk.Length is sent as
			// the length, and ProductModule receives the native ProductCode value.
			return ZKGetLicenseInfo(upk, upk.Length, ref licenseInfo.LicenseID,
				ref licenseInfo.Major, ref licenseInfo.Minor, ref licenseInfo.LicenseType,
				ref licenseInfo.LimitNumberOfDays, ref licenseInfo.Module, ref licenseInfo.CountModule, ref licenseInfo.ProductModule);
		}

		#endregion
	}

	/// <summary>
	/// 序列号的各种操作
	/// </summary>
	public class ZKLicense
	{
		//默认设计的序列号文件名
		public const string snXMLFileName = "SN-File-SN.xml";
		//考勤模块的Module ID
		public const int DalneVelModuleID = 27;

		/// <summary>
		/// Days left on the license. Starts at 30, is rewritten by GetLicenseType, and is set to -1
		/// there once the license has expired.
		/// </summary>
		private static int expiredDate = 30;
		/// <summary>
		/// Starts as the Module ID 27 and is replaced by the module read from a license in
		/// GetLicenseType.
		/// </summary>
		private static int moduleID = DalneVelModuleID;

		/// <summary>
		/// 序列号到期日
		/// </summary>
		public static int ExpiredDate
		{
			get { return ZKLicense.expiredDate; }
			set { ZKLicense.expiredDate = value; }
		}
		/// <summary>
		/// 模块ID
		/// </summary>
		public static int ModuleID
		{
			get { return ZKLicense.moduleID; }
			set { ZKLicense.moduleID = value; }
		}

		/// <summary>
		/// 根据SN获取UPK
		/// </summary>
		/// <returns>UPK</returns>
		public static string GetUPK(string fileName)
		{
			string upk = string.Empty;
			// A null or empty file name gives an empty serial.
			string sn = string.IsNullOrEmpty(fileName) ? string.Empty : Framework.Utility.TextReader.GetText(fileName);
			// Hyphens are removed when the first one comes after the first character, e.g.
			// ABCD-EFGH becomes ABCDEFGH.
			if (sn.IndexOf("-") > 0) sn = sn.Replace("-", "");

			try
			{
				Check(sn, out upk);
			}
			catch (Exception ex) { throw ex; }
			return upk.InsertMinus(6);
		}

		/// <summary>
		/// 检测SN是否合法
		/// </summary>
		/// <param name="sn">SN</param>
		/// <param name="upk">UPK</param>
		/// <returns>int</returns>
		public static int Check(string sn, out string upk)
		{
			// The native result is the UPK length. When it is positive, that many leading bytes
			// are decoded as ASCII, e.g. 20 gives a 20-character UPK; zero or less leaves upk
			// empty.
			byte[] appKey = new byte[1024];
			upk = string.Empty;
			ICreateLicenseable myCreate = new CheckCreateLicense();

			int upklen = myCreate.CheckLicense(sn, sn.Length, ref appKey[0]);
			if (upklen > 0) upk = Encoding.ASCII.GetString(appKey, 0, upklen);
			return upklen;
		}

		/// <summary>
		/// 从XML中取得指定的图片名称的license
		/// 也可以取到图片的序列数量
		/// </summary>
		/// <param name="snXMLPath">XML文件路径+名称</param>
		/// <param name="serialNumber">返回：某个License的序列号</param>
		/// <param name="snID">返回：序列号的ID</param>
		/// <returns></returns>
		public static string GetSN(string snXMLPath, out string serialNumber, out int snID)
		{
			string snXMLModuleID = string.Empty;
			serialNumber = string.Empty;
			//载入XML文件
			XElement xmlRoot = XElement.Load(snXMLPath);
			//取到license节点
			IEnumerable<XElement> licenseNode = from e1 in xmlRoot.Elements("license") select e1;
			//取到license节点下的module节点
			IEnumerable<XElement> xep = from el in licenseNode.Elements("module") select el;
			// snID comes from the first id element anywhere in the document, with newlines
			// trimmed. First throws if there is none, and a value that won't parse gives 0.
			string snNo = (
							from eID in xmlRoot.Descendants("id")
							select eID
						  ).First().Value;
			// Each module under each license overwrites the two values, so the last module wins.
			// With no module, both results stay empty.
			int.TryParse(snNo.Trim(new char[] { '\n' }), out snID);
			//遍历取到节点的值
			foreach (XElement xe in xep)
			{
				//module节点的ID值
				snXMLModuleID = xe.Element("id").Value.Trim(new char[] { '\n' });
				//序列号数量
				serialNumber = xe.Element("serialNumber").Value.Trim(new char[] { '\n' });
			}
			return snXMLModuleID;
		}



		/// <summary>
		/// 根据UPK获取License信息
		/// </summary>
		/// <param name="upk"></param>
		/// <param name="licInfo"></param>
		/// <returns></returns>
		public static int GetInfo(string upk, ref LicenseInfo licInfo)
		{

			ICreateLicenseable myCreate = new CheckCreateLicense();

			return myCreate.GetLicenseInfo(upk, ref licInfo);
		}

		/// <summary>
		/// 把Int型日期转换为DateTime
		/// </summary>
		/// <param name="dateTimeFormate">整形的日期格式</param>
		/// <returns>DateTime</returns>
		public static DateTime Int2DateTime(int dateTimeFormate)
		{
			// Reads the digits as YYYYMMDD: four for the year, then two each for month and day.
			// Too few digits or an invalid date falls back to DateTime.Now, time of day included.
			string intDate = dateTimeFormate.ToString();
			DateTime dtDatetime = DateTime.Now;
			try
			{
				dtDatetime = new DateTime(int.Parse(intDate.Substring(0, 4)),
				int.Parse(intDate.Substring(4, 2)), int.Parse(intDate.Substring(6, 2)));
			}
			catch { }
			return dtDatetime;
		}

		public static int CheckSN(string sn)
		{
			// The string goes straight to GetInfo as a UPK; the native return code is ignored and
			// only Module is returned.
			LicenseInfo info = new LicenseInfo();
			int upklen = GetInfo(sn, ref info);
			return info.Module;
		}
		/// <summary>
		/// 通过License获取license的状态，并返回试用日期
		/// </summary>
		/// <param name="licenseStr"></param>
		/// <param name="installDate"></param>
		/// <returns></returns>
		public static Framework.Global.Enviroment.LicenseType GetLicenseType(string licenseStr, DateTime installDate)
		{
			// Demo is the default state. It is kept when no license is given, or when the native
			// call returns zero or less.
			Framework.Global.Enviroment.LicenseType state = Framework.Global.Enviroment.LicenseType.DEMO; //试用版（Demo version）
			DateTime currDate = DateTime.Now.Date;
			int upklen = 0;
			if (string.IsNullOrEmpty(licenseStr))
			{
				// With no license, the license expires once the days since install exceed the
				// current expiredDate. For example, with 30 days and an install 31 days ago, it
				// becomes -1. Earlier calls may already have changed the compared value.
				TimeSpan ts = currDate - installDate;
				if (ts.TotalDays > expiredDate) expiredDate = -1; //已过期 ;
			}
			else
			{
				LicenseInfo info = new LicenseInfo();
				upklen = GetInfo(licenseStr, ref info);
				// ModuleID is updated even when the license later proves invalid.
				ZKLicense.ModuleID = info.Module;
				// Values up to 120 are taken as a day count. Larger values are read as a YYYYMMDD
				// expiry date, and expiredDate becomes the days left from today, e.g. 45, or 0
				// once that date has passed.
				if (info.LimitNumberOfDays <= 120)
				{
					TimeSpan ts = currDate - installDate;
					//以天计算
					expiredDate = info.LimitNumberOfDays;
				}
				else
				{//模块的到期日等于序列号中的日期
					TimeSpan ts = ZKLicense.Int2DateTime(info.LimitNumberOfDays) - currDate;
					if (ts.TotalDays > 0.0)
					{
						expiredDate = Convert.ToInt32(ts.TotalDays);
					}
					else expiredDate = 0;
				}
				if (upklen > 0)
				{
					// For a valid license, zero days left is stored as -1, and the state is the
					// native LicenseType cast to the enum.
					if (expiredDate <= 0)
					{
						expiredDate = -1; //已过期 ;
					}
					state = (Framework.Global.Enviroment.LicenseType)info.LicenseType;
				}
				else state = Framework.Global.Enviroment.LicenseType.DEMO;
			}
			return state;
		}
	}
}
