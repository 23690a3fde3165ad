/*
 * Holds process-wide static state for the parking device layer: business-logic objects for
 * charging standards, entry and exit records, the blacklist, staff, workstations and channels,
 * plus shared flags, recognition-result tables and lists that callers read and write directly.
 * Every field is public and static and is set when the class is first used, in declaration order,
 * so callers share one instance of each. The class does not synchronise access to any of the
 * tables or lists. The local workstation record is read through to EnvironmentInfo on each access
 * rather than cached here.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using ElsaFen.Common.Entities;
using ElsaFen.MC.BLL.ChargingStandard;
using ElsaFen.MC.BLL.DeviceRecord;
using ElsaFen.MC.BLL.HR;
using ElsaFen.MC.BLL.SystemSetting;
using ElsaFen.MC.IBIZ;

namespace ElsaFen.MC.BLL.DeviceManage
{
	/// <summary>
	/// Env 的摘要说明
	/// </summary>
	public class Env
	{
		public static TempChargingStandard bizChargeStand = new TempChargingStandard(); //临时费率对象
		public static AreaChargingStandard areaChargingStandard = new AreaChargingStandard(); //区域费率收费标准
		public static ElectronationBLL ElectronationBLL = new ElectronationBLL(); //人员业务
		public static RecordIn bizRecord = new RecordIn();//入口记录业务类
		public static RecordOut bizRecordOut = new RecordOut();//出口记录业务类
		public static BlackSheetBLL bizBlackSheet = new BlackSheetBLL();//黑名单业务
		/// <summary>
		/// Unlike its neighbours, this one is built through a factory call and held through the
		/// IIssueManage interface, so the concrete type is chosen outside this class.
		/// </summary>
		public static IIssueManage IssueManage = TC.IBIZ.FactoryTC.CreateIIssueManage(); //时制卡业务逻辑
		//临时停放加班费收费标准
		public static OverTimeChargingStandard bizChargeStandOverTime = new OverTimeChargingStandard();
        public static List<Int32> listParkStandardCardType = new List<Int32>();
        /// <summary>
        /// Starts false; this class never sets it.
        /// </summary>
        public static bool IsOnWatch=false;//是否看门狗
        public static WorkStationBLL workStationBLL = new WorkStationBLL();
        /// <summary>
        /// 是否使用了语音设备,一旦用之,表明本次的软件正常启动过
        /// </summary>
        public static bool hasSound = false;
        /// <summary>
        /// 是否使用了开闸设备
        /// </summary>
        public static bool hasOpenGate = false;
        /// <summary>
        /// 保存十秒内起，站收费亭看到的车牌号
        /// </summary>
        public static Hashtable ht_RecongiseCarNO = new Hashtable();
        /// <summary>
        ///  保存十秒内起，一体机看到的车牌号
        /// </summary>
        public static Hashtable ht_OneChannelCarNO = new Hashtable();
        /// <summary>
        /// Stays null until some caller assigns it, so readers must check for null before using it.
        /// </summary>
        public static ElsaFen.Common.Entities.IssueManage TempCardInfo = null; //时制卡卡号信息
        public static object obj = new object();//GC管理内存的对象
        /// <summary>
        /// Starts empty; nothing in this class fills it or removes from it.
        /// </summary>
        public static List<string> TempCarList = new List<string>();
        public static List<ParkBlackSheet> ListBlackInfo = new List<ParkBlackSheet>();//车牌黑名单
        public static ChannelBLL channelBLL = new ChannelBLL();
        /// <summary>
        /// 本机工作站信息
        /// </summary>
        public static park_workStation LocalInfo { get { return EnvironmentInfo.LocalInfo; } }
    }
}
