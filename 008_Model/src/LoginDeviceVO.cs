/*
 * Holds the runtime state of one logged-in device: its channel, ids and handles returned by the
 * SDKs, window handle, in/out role, SDK callback delegates, virtual serial port handles, recent
 * recognitions, heartbeat and line status. It also caches plate lists, charge rules, offline
 * parameters and camera configuration, each paired with an is_ flag. The same file defines small
 * holders for black, white and monthly plate arrays, for temporary and fixed charge rules, and for
 * a plate-with-time record. Clone copies only the handles, the in/out role and the device info.
 */
using DeviceSDK;
using System;
using System.Collections.Generic;

namespace Model
{
    [Serializable]
    public class LoginDeviceVO
    {
        /**
         * 通道对象
         */
        private ChannelVO cannel = null;

        public ChannelVO m_Cannel {
            get {
                // Creates a default ChannelVO when none is set, so m_Cannel never returns null.
                if(this.cannel==null)
                {
                    this.cannel = new ChannelVO();
                }
                return this.cannel;
            }
            set { this.cannel = value; }
        }
        /**
         * 设备id
         */
        private string dwId = "";

        public string m_DwId
        {
            get { return dwId; }
            set { this.dwId = value; }
        }
        /**
         * 登录设备返回的登入ID
         */
        private int dwLoginID = -1;

        /// <summary>
        /// Returns -1 until a login id is stored.
        /// </summary>
        public int m_dwLoginID
        {
            get { return dwLoginID; }
            set { this.dwLoginID = value; }
        }
        /**
         * 登录设备返回的句柄
         */
        private int nPlayHandle = -1;

        /// <summary>
        /// Returns -1 until a play handle is stored.
        /// </summary>
        public int m_nPlayHandle
        {
            get { return nPlayHandle; }
            set { this.nPlayHandle = value; }
        }
        /**
         * Win窗口句柄
         */
        private IntPtr winHandle;

        public IntPtr m_WinHandle
        {
            get { return this.winHandle; }
            set { this.winHandle = value; }
        }

        /**
         * 录入出控制句柄
         */
        private int controlHandle = 1;

        /// <summary>
        /// Defaults to 1, unlike the login and play handles, which default to -1.
        /// </summary>
        public int m_ControlHandle
        {
            get { return controlHandle; }
            set { this.controlHandle = value; }
        }
        /**
         * 录入出类型
         */
        private E_InOrOut inOrOut = E_InOrOut.e_Default;

        public E_InOrOut e_InOrOut
        {
            get { return this.inOrOut; }
            set { this.inOrOut = value; }
        }
        /// <summary>
        /// Backed by displayType, declared near the end of the class, which starts at 0.
        /// </summary>
        public int m_DisplayType//显示画中画的类型
        {
            get => this.displayType;
            set => this.displayType = value;
        }

        /**
         * 接入SDK的句柄
         */
        public AlprSDK.RecogAllInfoCallback recogAllInfoCallback { get; set; }
        /// <summary>
        /// The callback delegates are kept as properties so this object holds a reference to them.
        /// A delegate handed to native code must stay referenced for as long as native code may
        /// call it, or the garbage collector can reclaim it.
        /// </summary>
        public AlprSDK.RecordCallback delegateRecordCallback { get; set; }
        public AlprSDK.DevStatusCallback delegateStatusCallback { get; set; }
        public VzClientSDK.VZLPRC_PLATE_INFO_CALLBACK OnVzlprcPlateInfoCallBack { get; set; }
        public VzClientSDK.VZLPRC_PLATE_INFO_CALLBACK OnQueryPlateInfo { get; set; }
        public VzClientSDK.VZLPRC_WLIST_QUERY_CALLBACK OnWlistQueryResultCallback { get; set; }
        /// <summary>
        /// Serial handles start at 0 and the open flags start false, so a device with no serial
        /// port set up reports both ports closed.
        /// </summary>
        public int nSerialHandle1 = 0;          // 虚拟串口1句柄
        public int nSerialHandle2 = 0;          // 虚拟串口2句柄
        public bool serialport1_opened = false; // 虚拟串口1指示灯
        public bool serialport2_opened = false; // 虚拟串口2指示灯
        public VzClientSDK.VZDEV_SERIAL_RECV_DATA_CALLBACK OnSerialRECVCallBack { get; set; }

        /**
         * 连续抓拍CarNum,DtTime
         */
        private List<CarNumPartTimeVO> lstCarNumPartTime = new List<CarNumPartTimeVO>();
        /// <summary>
        /// Returns the stored list instance itself, so callers append to and trim it in place;
        /// after null is assigned, the getter returns null.
        /// </summary>
        public List<CarNumPartTimeVO> LstCarNumPartTime
        {
            get { return lstCarNumPartTime; }
            set { this.lstCarNumPartTime = value; }
        }

        private byte[] funList;
        public byte[] FunList
        {
            get
            {
                return funList;
            }

            set
            {
                funList = value;
            }
        }

        /**
         * 心跳时间
         */
        private DateTime lastHeartbeat = DateTime.MinValue;

        /// <summary>
        /// Stays at DateTime.MinValue until the first heartbeat time is stored, so any elapsed-time
        /// check against it sees a very large gap before then.
        /// </summary>
        public DateTime m_LastHeartbeat
        {
            get { return lastHeartbeat; }
            set { this.lastHeartbeat = value; }
        }
        /**
         * 设备状态VO
         */
        private TDevStatus devState;

        public TDevStatus m_DevState
        {
            get { return this.devState; }
            set { this.devState = value; }
        }

        /**
         * 线路断线状态
         */
        private bool lineState = false;

        public bool m_LineState
        {
            get { return this.lineState; }
            set { this.lineState = value; }
        }

        /**
         * 线路断线状态备份信息
         */
        private bool oldLineState = false;

        /// <summary>
        /// Holds a second line-state value alongside m_LineState; nothing in this class copies one
        /// into the other.
        /// </summary>
        public bool m_OldLineState
        {
            get { return this.oldLineState; }
            set { this.oldLineState = value; }
        }

        public uint m_MaxLogId { get; set; }

        public Boolean isDeleteRecords = false;
        /// <summary>
        /// Each cached setting below is paired with an is_ flag that starts false. Nothing in this
        /// class sets those flags or checks them against the values.
        /// </summary>
        public POfflineParam m_POfflineParam;
        public Boolean is_POfflineParam = false;
        /// <summary>
        /// The plate-list and charge-rule holders are created up front, so they are non-null until
        /// a caller replaces them; the arrays inside them start null.
        /// </summary>
        public BlackWhiltMonthPlateVO m_BlackWhiltMonthPlate = new BlackWhiltMonthPlateVO();
        public ChargeRuleVO m_ChargeRule = new ChargeRuleVO();
        public int m_RecordNoteID = 0;
        public bool is_RecordNoteID = false;
        public int m_ChargeNoteID = 0;
        public bool is_ChargeNoteID = false;
        public CAMERA_CONFIG m_CarmeraConfig;
        public DEV_VER_INFO m_SDK_Ver = new DEV_VER_INFO();//设备sdk版本号
        public long m_LedTimeIntervalMax = 0;//设备配置信息发大滚动时间
        public Boolean isSetting = false;//是否正在设置灯箱信息
        public DateTime lastTime = DateTime.MinValue;//最后判断超时时间
        public Boolean isUse = false;//是否正在使用

        private int displayType;//显示画中画的类型

        /* 拷贝VO */
        public LoginDeviceVO Clone()
        {
            // Copies only the login handle, play handle, control handle, in/out role and a clone
            // of m_Device. The channel, ids, window handle, callbacks, serial state, capture list,
            // heartbeat, line states and cached settings take their defaults, so the copy's
            // m_Cannel getter produces a new, empty channel.
            LoginDeviceVO loginDeviceVO = new LoginDeviceVO();
            loginDeviceVO.m_dwLoginID = this.m_dwLoginID;
            loginDeviceVO.m_nPlayHandle = this.m_nPlayHandle;
            loginDeviceVO.m_ControlHandle = this.m_ControlHandle;
            loginDeviceVO.e_InOrOut = this.e_InOrOut;
            // Delegates copying the device info to DEVINFO's own Clone method.
            loginDeviceVO.m_Device = this.m_Device.Clone();
            return loginDeviceVO;
        }

        public DEVINFO m_Device;
    }

    /// <summary>
    /// Holds three plate arrays, each null until filled and paired with a flag that starts false.
    /// </summary>
    public class BlackWhiltMonthPlateVO
    {
        /**
         * 黑名单列表
         */
        public PLATE_INFO[] m_LstBlackPlate = null;
        public Boolean is_LstBlackPlate = false;
        /**
         * 白名单列表
         */
        public PLATE_INFO[] m_LstWhiltPlate = null;
        public Boolean is_LstWhiltPlate = false;
        /**
         * 包月车列表
         */
        public PLATE_INFO[] m_LstMonthPlate = null;
        public Boolean is_LstMonthPlate = false;
    }

    /// <summary>
    /// Holds a temporary-car rule and an array of fixed rules, each paired with a flag that starts
    /// false.
    /// </summary>
    public class ChargeRuleVO
    {
        /**
         * 临时收费规则
         */
        public TempCarChargeRule m_TempCarChargeRule;
        public Boolean is_TempCarChargeRules = false;
        /**
         * 固定收费规则
         */
        public GenChargeRule[] m_GenChargeRule = null;
        public Boolean is_GenChargeRule = false;
    }

    /// <summary>
    /// Pairs a plate string with a time; LoginDeviceVO keeps a list of these for consecutive
    /// captures.
    /// </summary>
    public class CarNumPartTimeVO
    {
        private String carNum = "";

        public String CarNum
        {
            get { return carNum; }
            set { this.carNum = value; }
        }
        private DateTime dtTime = DateTime.MinValue;

        public DateTime DtTime
        {
            get { return dtTime; }
            set { this.dtTime = value; }
        }

        /// <summary>
        /// Leaves the plate empty and the time at DateTime.MinValue.
        /// </summary>
        public CarNumPartTimeVO() { }

        public CarNumPartTimeVO(String carNum, DateTime dtTime)
        {
            this.carNum = carNum;
            this.dtTime = dtTime;
        }
    }
}
