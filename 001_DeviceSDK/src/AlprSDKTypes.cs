/*
 * Declares the enums and structs exchanged with the plate-recognition library and the IP-camera
 * SDK. Each struct describes a native memory layout that the interop marshaler copies field by
 * field, in declaration order. Structs without a StructLayout attribute get C#'s default
 * sequential layout with natural alignment and ANSI strings, so padding can appear between
 * mixed-size fields. The structs in the IPCSDK region use Pack = 1 and have no padding. ByValArray
 * and ByValTStr fields become fixed-size inline buffers, so every size constant is part of the
 * layout, and changing any field type, count or size shifts every later offset.
 */
using System;
using System.Runtime.InteropServices;

namespace DeviceSDK
{
    // AlprSDK.dll 与 IPCSDK 的结构体和枚举（与原生库按字段顺序逐一对应，不可增删或调换字段）

    public enum EAPIClientType
    {
        /// <summary>
        /// Only the first member has an explicit number and the rest count up by position, so
        /// inserting a member renumbers E_CLIENT_DEV_OCX and E_CLIENT_DEMO.
        /// </summary>
        E_CLIENT_NORMAL = 0,
        E_CLIENT_DEV_OCX,
        E_CLIENT_DEMO
    }

    // 设备数据表类型
    public enum DATA_TABLE_TYPE_E
    {
        /// <summary>
        /// The numbers are explicit and have gaps, and each is the value the device uses, so
        /// members must keep these numbers rather than be renumbered.
        /// </summary>
        DT_TEMPORARY_FEE_RULE_TABLE = 3,   // 临时车收费规则
        DT_COMPLEX_CHARGE_RULE_TABLE = 4,  // 收费规则包
        DT_RECORD_LOG_TABLE = 5,           // 出入记录
        DT_CHARGE_LOG_TABLE = 7            // 收费记录
    }

    // 设备返回的工作状态
    public struct TDevStatus
    {
        /// <summary>
        /// The 16-byte array fills offsets 0 to 15 and the Int32 sits at 16. The three Bytes take
        /// 20 to 22 and the 17-byte string starts at 23, giving a 40-byte struct with no padding.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public Byte[] auxCameraStatusAarry; // 辅助摄像头状态
        public Int32 HeartBeatStatus;
        public Byte GateSwitchStatus;
        public Byte GateRunStatus;
        public Byte FeelStatus;
        /// <summary>
        /// ByValTStr reserves 17 bytes, and the marshaler also writes a terminating null into them,
        /// so at most 16 characters of Reserve survive a copy to native memory.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
        public String Reserve;
    }

    public struct ALPR_CONFIG
    {
        /// <summary>
        /// Nineteen Byte fields fill offsets 0 to 18. Under default alignment one padding byte
        /// follows, so fRecogThreshold sits at offset 20 and the struct is 24 bytes.
        /// </summary>
        public Byte nInstallDistID;
        public Byte nDefaultProvinceID;	// 默认省份
        public Byte nLaneCount;		// 车道数 1/2
        public Byte nMaxRecogCount;		// 同一个车在线圈内的最大识别次数
        public Byte nOutputInterval;		// 同一车牌识别输出间隔时间
        public Byte nTriggerMode;		// 触发模式
        public Byte nRecogMode;			// 识别模式
        public Byte nUploadMode;		// 上传方式
        public Byte nOutputMode;		// 输出模式
        public Byte bRecogEmbassyLic;
        public Byte bRecogDoubleLic;
        public Byte bRecogSameLicOneTime;
        public Byte bRecogOverlayChars;
        public Byte bRecogOverlayRect;
        public Byte bSamePosFilter;
        public Byte bVirtualCoilTrigger;
        public Byte nReserve1;
        public Byte nCountryCode;       // 国家编码
        public Byte nReserve2;
        /// <summary>
        /// Because this field is private, managed code can neither read nor set the threshold, yet
        /// it is still marshaled as part of the layout.
        /// </summary>
        private Single fRecogThreshold; // 识别阈值
    }

    public struct ALPR_VIDEO_CONFIG
    {
        public Int32 nEncFormat;
        /// <summary>
        /// After the 4-byte nEncFormat, this array brings the struct to 64 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
        public Byte[] nReserve;
    }

    // 摄像机配置结构体
    public struct CAMERA_CONFIG
    {
        public Int32 nMinExposureTime;		// 最小曝光时间
        public Int32 nMaxExposureTime;		// 最大曝光时间
        public Int32 bInverseSignal;		// 反相输出
        public Int32 nReverse;			// 备用
    }

    // 门控配置
    public struct GATE_CONFIG
    {
        public Int32 nWorkMode;
        public Int32 nLatency;			// ms
        public Int32 bInverseSignal;		// 反相输出
        public Int32 nReverse;			// 备用
    }

    public struct RS485_CONFIG
    {
        /// <summary>
        /// Six Bytes come first, then three Int16 fields at offsets 6, 8 and 10. The four 24-byte
        /// banners therefore start at 12, and the struct is 108 bytes.
        /// </summary>
        public Byte nRS485WorkModeID;
        public Byte nBitrateID;
        public Byte nDatabitID;
        public Byte nChecksumID;
        public Byte nStopbitID;
        public Byte nRS485ScreenID;
        public Int16 bEnableWhitelist;
        public Int16 bEnableBlacklsit;
        public Int16 nReserve;
        /// <summary>
        /// Each banner keeps at most 23 characters plus the null the marshaler adds, and longer
        /// text is cut off.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 24)]
        public String szWhitelistBannerA;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 24)]
        public String szWhitelistBannerB;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 24)]
        public String szWelcomeBannerA;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 24)]
        public String szWelcomeBannerB;
    }

    public struct OSD_PARAM
    {
        /// <summary>
        /// The struct is eight bytes: the Int32 flag followed by the two Int16 coordinates.
        /// </summary>
        public Int32 bShow;
        public Int16 x;
        public Int16 y;
    }

    public struct OSD_CTRL
    {
        /// <summary>
        /// Five 8-byte OSD_PARAM blocks take the first 40 bytes, and the 64-byte title buffer
        /// follows, 104 bytes in all.
        /// </summary>
        public OSD_PARAM stDateOSD;
        public OSD_PARAM stTimeOSD;
        public OSD_PARAM stWeekOSD;
        public OSD_PARAM stBitrateOSD;
        public OSD_PARAM stTitleOSD;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public String szTitle;
    }

    public struct PLATERESULT
    {
        /// <summary>
        /// The licence text arrives as raw bytes rather than a marshaled string, so callers must
        /// convert it themselves, and nLetterCount gives the plate's character count.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        public byte[] szLicense;    // 车牌内容
        public Int32 nLetterCount;  // 车牌字符数
        public Single fConfidence;  // 置信度
        public XRect rect;          // 车牌在图像中的位置
        public byte plateColor;     // 车牌的颜色
        public byte bDoublePlates;  // 是否双层车牌
        public byte nDirection;     // 0 左行车辆 1 右行车辆
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
        public String reserve;
    }

    public struct LICENSE_PLATE
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public String szTime;		//识别时间
        public UInt32 nProcessTime;	//识别算法耗时
        public Int32 nPlateNum;		//识别到的车牌个数
        /// <summary>
        /// All four PLATERESULT structs are embedded inline whatever nPlateNum says, so the whole
        /// array is always part of the layout.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public PLATERESULT[] pPlate;//最多支持4个车牌
    }

    public struct JPG_BYTES
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public String szTime;
        public Int32 nBytesLen;
        /// <summary>
        /// Only the address of the JPEG data is held here. Reading the image means copying
        /// nBytesLen bytes from that address, for example with Marshal.Copy.
        /// </summary>
        public IntPtr pJpgBytes;
    }

    public struct RECOG_ALL_INFO
    {
        /// <summary>
        /// Both structs are nested by value, so their whole layouts, including the four inline
        /// plate results, are part of this struct.
        /// </summary>
        public LICENSE_PLATE PlateInfo;
        public JPG_BYTES JpgBytes;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public String nReserve;
    }

    // 黑白名单
    public struct PLATE_INFO
    {
        /// <summary>
        /// The plate is 16 raw bytes rather than a string, followed by the two dates of its
        /// validity range.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public Byte[] szPlate;
        public XDate fromDate;
        public XDate toDate;
    }

    public struct DEVINFO
    {
        /// <summary>
        /// The string buffers of 32, 128 and 32 bytes fill 192 bytes before the two UInt16 fields.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public String szIP;		// 设备IP
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public String szDevName;		// 设备名称
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public String szDevUid;		// 设备P2P UID
        public UInt16 uUseP2PConn;		// 是否要使用P2P连接，0:不使用 1:跟随云端设置
        public UInt16 u16Port;		// 端口
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public String szUser;		// 用户名
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public String szPwd;		// 密码
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public String szPicturesSavePath;	// 图片保存路径
        public UInt16 u16AlprPort;
        public UInt16 lprDevType;		// 设备类型
        /// <summary>
        /// IntPtr is 4 bytes in a 32-bit process and 8 in a 64-bit one, so the struct's size and
        /// this handle's offset depend on process bitness and must match the native library's
        /// build.
        /// </summary>
        private IntPtr hPullHandle;

        /// <summary>
        /// Fills the connection fields from the arguments. szPicturesSavePath is always set empty
        /// and u16AlprPort always 5000, and hPullHandle is left as it was. Since DEVINFO is a
        /// struct, calling Init on a copy changes only that copy.
        /// </summary>
        public void Init(String devName, String ip, UInt16 port, String userName, String password, UInt16 Devtype, String deviceUid, UInt16 p2pConn)
        {
            szIP = ip;
            szDevName = devName;
            u16Port = port;
            szUser = userName;
            szPwd = password;
            szPicturesSavePath = "";
            lprDevType = Devtype;
            u16AlprPort = 5000;
            szDevUid = deviceUid;
            uUseP2PConn = p2pConn;
        }

        // 结构体按值复制，字符串不可变，复制后互不影响
        public DEVINFO Clone()
        {
            return this;
        }
    }

    // 离线缴费参数
    public struct POfflineParam
    {
        /// <summary>
        /// Mixed Byte and UInt32 fields get padding under the default layout. The IP buffer, the
        /// two UInt32 fields and eight Bytes fill offsets 0 to 31, and fMinCharge sits at 32.
        /// nTempCarEnterFlag is at 36, followed by three padding bytes, so nSyncTimeFromMaster
        /// starts at 40.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public String sServerIP;//监控中心IP
        public UInt32 nServerPort;//监控中心PORT
        public UInt32 nParkID;	//停车场ID
        public Byte nRecordIsCover;
        public Byte nParkInOutFlag;
        public Byte nMonthcarAlarmDays;
        public Byte nRecognitionAccuracy;
        public Byte nRecordMatchAccuracy;
        public Byte nMonthCarToTempcarFlag;
        public Byte nMonthCarOpenType;
        public Byte nTempCarOpenType;
        public Single fMinCharge;//最低收费
        public Byte nTempCarEnterFlag;
        public UInt32 nSyncTimeFromMaster;
        /// <summary>
        /// Two padding bytes follow nOneChannelMode, so nOneChannelWaitTime starts at 48 and
        /// nNormalModeWaitTime at 52.
        /// </summary>
        public Byte nOnlineFlag;
        public Byte nOneChannelMode;//一道进出模式
        public UInt32 nOneChannelWaitTime;
        public UInt32 nNormalModeWaitTime;
        public Byte nMinChargeFlag;
        public Byte nDisplayRefreshInterval;
        /// <summary>
        /// The 64-byte logo starts at 58, right after the two Bytes at 56 and 57, because Byte
        /// arrays need no alignment.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public Byte[] sPropertyLogo;
        public Byte nScreenType;
        public Byte nZeroQuickOut;
        public Byte nSceneMode;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 29)]
        public String nReserve;
    }

    public struct PSYS_TIME
    {
        /// <summary>
        /// Seven single-byte fields make a 7-byte struct with no padding, and each value must fit
        /// in 0 to 255.
        /// </summary>
        public Byte year;
        public Byte month;
        public Byte day;
        public Byte week;
        public Byte hour;
        public Byte minute;
        public Byte second;
    }

    // 临时车收费规则
    public struct TempCarChargeRule
    {
        /// <summary>
        /// Two padding bytes follow the two flag bytes, so MaxFeePerDay sits at offset 12. The
        /// sixteen UInt32 rule ids then take 64 bytes, for 80 bytes in all.
        /// </summary>
        public UInt32 id;
        public UInt32 FreeMinutes;
        public Byte IncludeFreeMinFlag;
        public Byte CrosstimeSpitFlag;
        public Single MaxFeePerDay;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public UInt32[] GenChargeRuleIDs;
    }

    // 周期收费规则
    public struct PeriodRule
    {
        /// <summary>
        /// Three padding bytes after PayPerViewFlag put UnitTimeMin at offset 8, making the struct
        /// 20 bytes, which fits within GenChargeRule.rule.
        /// </summary>
        public UInt32 Min;
        public Byte PayPerViewFlag;
        public UInt32 UnitTimeMin;
        public Single UnitTimeCharge;
        public Single MaxCharge;
    }

    // 时段收费规则
    public struct TimezoneRule
    {
        /// <summary>
        /// The two times and the flag sit at offsets 0, 4 and 8. After three padding bytes,
        /// UnitTimeMin is at 12, giving 24 bytes in all, which also fits the 64-byte rule buffer.
        /// </summary>
        public UInt32 StartTime;
        public UInt32 EndTime;
        public Byte PayPerViewFlag;
        public UInt32 UnitTimeMin;
        public Single UnitTimeCharge;
        public Single MaxCharge;
    }

    // 收费规则包，rule 为 PeriodRule(eMode 0) 或 TimezoneRule(eMode 1) 的字节
    public struct GenChargeRule
    {
        public UInt32 id;
        public UInt32 eMode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public Byte[] rule;
    }

    // 设备历史车流记录
    public struct TRecordInOutLog
    {
        public UInt32 id;
        public UInt32 TimeSecond;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public Byte[] CarNumber;
        /// <summary>
        /// The UInt64 needs 8-byte alignment. The two UInt32 fields and the 32-byte CarNumber end
        /// exactly at 40, so CardNo starts there without padding.
        /// </summary>
        public UInt64 CardNo;
        public Byte InOutState;     // 1 入； 0 出
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public String EventAddr;
        public UInt32 EventType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public Byte[] PhotoPath;
        public Byte IsUploadFlag;
        public Byte IsLeave;
        public UInt32 InID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public String InAddr;
    }

    // 临时停车记录
    public struct TChargeLog
    {
        public UInt32 id;
        public UInt32 InID;
        public UInt32 OutID;
        public Single ReceivableAmount;
        public Single DiscountAmount;
        public Single ActualAmount;
        public UInt32 CarTypeID;
        public UInt32 ChargeTime;
        public UInt32 InSrcID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public String InAddr;
    }

    // 设备版本信息
    public struct DEV_VER_INFO
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
        public String Algorithm_Ver;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
        public String Firm_Ver;
    }

    #region IPCSDK
    /// <summary>
    /// Backed by uint, with the values 0, 1 and 2 taken by position.
    /// </summary>
    public enum E_REALDATA_TYPE : uint
    {
        REALDATA_HEAD,
        REALDATA_VIDEO,
        REALDATA_AUDIO
    }

    //图片类型
    public enum E_PIC_TYPE : uint
    {
        PIC_JPEG,
        PIC_BMP
    }

    //码流编码
    public enum E_ENCODE_TYPE : int
    {
        /// <summary>
        /// Numbering starts at 1 and no member is 0, so a zero-initialised S_REALDATA_INFO holds an
        /// encode type outside the named members.
        /// </summary>
        ENCODE_MPEG4 = 1,
        ENCODE_H264 = 2,
        ENCODE_H264_Hi3510 = 3,
        ENCODE_MJPEG = 4,
        ENCODE_H265 = 5
    }

    //码流信息参数
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct S_REALDATA_INFO
    {
        /// <summary>
        /// With Pack = 1, the three 4-byte fields make a 12-byte struct, and eEncodeType is
        /// marshaled as its int value.
        /// </summary>
        public int lChannel;
        public int lStreamMode;
        public E_ENCODE_TYPE eEncodeType;
    }

    //搜索信息结构
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct S_LANSEARCH_INFO
    {
        /// <summary>
        /// Pack = 1 removes all padding, so 4 + 4×4 + 6 + 3×4 + 1 gives 39 bytes, and nHttpPort
        /// follows the 6-byte MAC directly at offset 26.
        /// </summary>
        public int nDevType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] ucSoftWareVersion;
        /// <summary>
        /// Each IPv4 address arrives as four separate bytes rather than as a string.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] ucDeviceIP;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] ucSubnetIP;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] ucGateway;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] ucDevMac;
        public int nHttpPort;
        public int nVideoPort;
        public int nRtspPort;
        public byte ucReserved;
    }

    //请求串口类型
    public enum E_REQ_SERIAL_TYPE : uint
    {
        /// <summary>
        /// Backed by uint, with the values 0 to 3 taken by position.
        /// </summary>
        SERIAL_SWITCH_TYPE,
        SERIAL_CONNECT_TYPE,
        SERIAL_SET_TYPE,
        SERIAL_SEND_TYPE
    }

    //心跳事件
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct S_HEARTBEAT_INFO
    {
        /// <summary>
        /// One byte followed by 19 reserved bytes, 20 bytes in total with Pack = 1.
        /// </summary>
        public Byte cLive;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 19)]
        public byte[] cReserved;
    }
    #endregion
}
