/*
 * Declares the managed bindings for a native licence-plate recognition camera library and for an
 * RTSP player library. These are value types that copy native memory layouts, enums of codes kept
 * in those types, delegate signatures for native callbacks, and static extern entry points.
 * Per-device calls are linked only by the integer handle the caller passes, and all state lives in
 * the native libraries, not in this class. Two managed helpers wrap the player's snapshot and
 * recording calls and create the target folder first. Delegates handed to native registration
 * calls must stay referenced by the caller for as long as native code may invoke them, or the
 * garbage collector can reclaim them.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using ElsaFen.Common.Image;
using System.Drawing;
using System.Threading;
using System.IO;

namespace ElsaFen.MC.BLL.DeviceManage
{
    /// <summary>
    /// Holds only nested declarations and static members, so nothing here needs an instance; every
    /// member is reached as AlprSDK.Member.
    /// </summary>
    public class AlprSDK
    {
        #region 常量
        /// <summary>
        /// Every camera import below binds to this file name through the constant; the player
        /// imports further down name their own relative path instead.
        /// </summary>
        private const String dllname = "AlprSDK.dll";
        #endregion

        /// <summary>
        /// Declared without a calling-convention attribute, so native code must call it with the
        /// platform default, which is stdcall on 32-bit Windows. The String parameters are built by
        /// the marshaller from native character pointers, but macAddr stays a raw pointer whose
        /// bytes must be read with Marshal.Copy. AlprSDK_SearchAllCameras takes this type.
        /// </summary>
        public delegate void ServerFindCallback(Int32 nDeviceType, String pDeviceName, String pIP, IntPtr macAddr,
                                    UInt16 wPortWeb, UInt16 wPortListen,
                                    String pSubMask, String pGateway, String pMultiAddr, String pDnsAddr,
                                    UInt16 wMultiPort, Int32 nChannelNum,
                                    Int32 nFindCount, Int32 dwDeviceID);

        /// <summary>
        /// plateInfo refers to a native LICENSE_PLATE and is read through the marshaller.
        /// AlprSDK_ConnectDevEx takes this delegate type together with a pUserData pointer, which
        /// lets one handler serve several devices.
        /// </summary>
        public delegate void RecogResultCallbackEx([In]ref LICENSE_PLATE plateInfo, IntPtr pUserData);

        /// <summary>
        /// Same payload as RecogResultCallbackEx, but without the user-data pointer.
        /// </summary>
        public delegate void RecogResultCallback([In]ref LICENSE_PLATE plateInfo);

        /// <summary>
        /// len is passed by reference, so the handler reads the buffer size from it and copies that
        /// many bytes from pBmpBuf with Marshal.Copy. AlprSDK_CreateCaptureJpgCallback registers
        /// this type.
        /// </summary>
        public delegate void DeviceCaptureCallback([In]IntPtr pBmpBuf, [In]ref Int32 len);

        /// <summary>
        /// Registered through AlprSDK_CreateJPGTask. JPG_BYTES carries only a pointer and a length,
        /// not a managed copy, so a handler that keeps the image must copy the bytes out itself.
        /// </summary>
        public delegate void RecogJPGCallback([In]ref JPG_BYTES pJpgBytes, IntPtr pUserData);
        /// <summary>
        /// Registered through AlprSDK_CreateRecogAllInfoTask. RECOG_ALL_INFO pairs the plate result
        /// with the JPEG pointer and length.
        /// </summary>
        public delegate void RecogAllInfoCallback([In]ref RECOG_ALL_INFO pRecogAllInfo, IntPtr pUserData);
        /// <summary>
        /// Registered through AlprSDK_CreateRecogCarInfoTask. The parameter type is
        /// LICENSE_AND_CAR_RECOG_INFO, which adds CAR_INFO vehicle features to the plate and JPEG
        /// data.
        /// </summary>
        public delegate void RecogInfoCallback([In]ref LICENSE_AND_CAR_RECOG_INFO pRecogAllInfo, IntPtr pUserData);

        /// <summary>
        /// Registered per handle with AlprSDK_SetDevConnStatusCallBack. nHandleID is passed back,
        /// so one delegate instance can be shared by several handles.
        /// </summary>
        public delegate void DevConnStatusCallback(Int32 nHandleID, Int32 status);
        /// <summary>
        /// Registered through AlprSDK_CreateDevStatusCallback. pBuf and len describe a raw native
        /// buffer that the handler must decode itself.
        /// </summary>
        public delegate void DevStatusCallback(IntPtr pBuf, [In]ref Int32 len, IntPtr pUserData);

        #region struct define

        /// <summary>
        /// SPAIN to THAILAND run 0 to 3 in declaration order, and CHINA is set apart at 0xFF (255).
        /// That is still within one byte, so every member fits the single-byte
        /// ALPR_CONFIG.nCountryCode after a cast.
        /// </summary>
        public enum CountryCode_E
        {
            SPAIN = 0, USA, MEXICO, THAILAND,
            CHINA = 0xFF,
        };

        /// <summary>
        /// Zero-based codes, small enough for the single-byte RS485_CONFIG.nRS485WorkModeID.
        /// </summary>
        public enum RS485WorkMode
        {
            rsModeLEDOutput = 0,
            rsModeOffRecogOutput = 1,
            rsModeOffLEDOutput = 2,
        };

        /// <summary>
        /// These are list positions, not baud rates. For example, 9600 baud is rsBitrate9600 = 6
        /// (110=0, 300=1, 600=2, 1200=3, 2400=4, 4800=5, 9600=6), and 115200 is 11. Cast to Byte to
        /// store in RS485_CONFIG.nBitrateID.
        /// </summary>
        public enum RS485Bitrate
        {
            rsBitrate110 = 0,
            rsBitrate300,
            rsBitrate600,
            rsBitrate1200,
            rsBitrate2400,
            rsBitrate4800,
            rsBitrate9600,
            rsBitrate14400,
            rsBitrate19200,
            rsBitrate38400,
            rsBitrate57600,
            rsBitrate115200,
        };

        /// <summary>
        /// Also list positions: 8 data bits is rsDataBit8 = 3, not 8.
        /// </summary>
        public enum RS485Databit
        {
            rsDataBit5 = 0,
            rsDataBit6,
            rsDataBit7,
            rsDataBit8,
        };

        /// <summary>
        /// Position order: None 0, Odd 1, Even 2, Mark 3, Space 4.
        /// </summary>
        public enum RS485Checksum
        {
            rsChecksumNone = 0,
            rsChecksumOdd,
            rsChecksumEven,
            rsChecksumMark,
            rsChecksumSpace,
        };

        /// <summary>
        /// Position order: rsStopbit1 0, rsStopbit15 1, rsStopbit2 2. The stored value is the
        /// position, not the stop-bit count.
        /// </summary>
        public enum RS485Stopbit
        {
            rsStopbit1 = 0,
            rsStopbit15,
            rsStopbit2,
        };

        /// <summary>
        /// The values are sparse (0, 20, 30, 50, 255), so a byte such as stColorResult.u8Color can
        /// hold a number with no named member. Enum.IsDefined shows whether a cast result is one of
        /// these five.
        /// </summary>
        public enum ePlateColor
        {
            COLOR_BLACK = 0,
            COLOR_GREEN = 20,
            COLOR_BLUE = 30,
            COLOR_YELLOW = 50,
            COLOR_WHITE = 255,
        };

        // 车牌类型和颜色识别结果
        public struct stColorResult
        {
            /// <summary>
            /// ByValTStr embeds a fixed 24-character buffer inline. These structs declare no
            /// CharSet, so the default Ansi applies, and a longer string is cut to 23 characters
            /// plus a terminator when sent to native code. The same rule holds for every ByValTStr
            /// field below with its own SizeConst.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 24)]
            public String label;	// 文字内容
            public Int32 index;	//下标
            public Single score;			// 可信度[0,1]
            public byte u8Color;	//颜色，参考ePlateColor， 0 黑 20 绿 30 蓝 50 黄 255 白
            /// <summary>
            /// Reserved characters kept so that the struct's total size matches the native
            /// definition; the code here never reads them.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 3)]
            public String u8Reserve;
        };

        // 车标型号识别结果
        public struct stLogoResult
        {
            /// <summary>
            /// AlprSDK_SmartALPR_RecogLogo and AlprSDK_SmartALPR_RecogCarType both fill this one
            /// type by reference, so it serves as both the logo result and the car-type result.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 24)]
            public String szLogoDescr;
            public Int32 s32LetterCount;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 24)]
            public String label;	// 文字内容
            public Int32 index;	//下标
            public Single score;			// 可信度[0,1]
            /// <summary>
            /// Uses XRect's own field order, left, right, top, bottom.
            /// </summary>
            public XRect rtPos;   	//    检测到的车牌位置
            public byte u8Color;	//颜色，参考ePlateColor， 0 黑 20 绿 30 蓝 50 黄 255 白
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 3)]
            public String u8Reserve;
        };

        // 车辆特征
        public struct VEHICLEFEATURE
        {
            /// <summary>
            /// Nested structs are embedded by value, not by pointer. VEHICLEFEATURE's native size
            /// is therefore two stLogoResult, one stColorResult and the 512-character reserve laid
            /// out in sequence, plus alignment.
            /// </summary>
            public stLogoResult typeResult;
            public stLogoResult logoResult;
            public stColorResult colorResult;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
            public String reserve;// 保留
        };

        /// <summary>
        /// Numbered 0 to 3 in declaration order. GATE_CONFIG.nWorkMode is an Int32, so a member can
        /// be cast straight into it.
        /// </summary>
        public enum GateWorkMode
        {
            mOpenByRecog = 0,
            mColoseByBlackList = 1,
            mOpenByWhiteList = 2,
            mOpenByManual = 3,
        }

        /// <summary>
        /// 0 and 1 only; stored as a byte in the one-byte mode fields of ALPR_CONFIG after a cast.
        /// </summary>
        public enum tRecogMode
        {
            RecogBySingleFrame = 0,
            RecogByMultiFrame = 1
        }

        /// <summary>
        /// Numbered 0 to 2 in declaration order.
        /// </summary>
        public enum tOutputMode
        {
            OutputAll = 0,
            OutputFilterGoAwayCar = 1,
            OutputFilterComeCloseCar = 2
        }

        /// <summary>
        /// Numbered 0 to 2 in declaration order.
        /// </summary>
        public enum tTriggerMode
        {
            TriggerByVideo = 0,
            TriggerBySensor = 1,
            TriggerByAll = 2
        }

        /// <summary>
        /// Numbered 0 to 3 in declaration order.
        /// </summary>
        public enum tUploadMode
        {
            UploadByFTP = 0,
            UploadBySDK = 1,
            UploadByJSON = 2,
            UploadByUDisk = 3
        }

        /// <summary>
        /// A UInt16 followed by two bytes gives 4 bytes with no padding, so a full year number fits
        /// in nYear, unlike PSYS_TIME's one-byte year.
        /// </summary>
        public struct XDate
        {
            public UInt16 nYear;
            public Byte nMonth;
            public Byte nDay;
        };

        /// <summary>
        /// The field order is left, right, top, bottom, which differs from tagRECT further down
        /// (left, top, right, bottom). Copying between the two by position swaps right and top.
        /// Width is right - left; for example, left 100 and right 300 give 200.
        /// </summary>
        public struct XRect
        {
            public Int32 left;
            public Int32 right;
            public Int32 top;
            public Int32 bottom;
        };

        /// <summary>
        /// Arrays of XPoint are what the region calls take (SetRoiEx, GetRoiEx, GetVirtualCoil,
        /// DrawRgnOnVideo). No count travels with them, so the array the caller passes must be
        /// large enough for whatever the native side reads or writes.
        /// </summary>
        public struct XPoint
        {
            public Int32 x;
            public Int32 y;
        };

        /// <summary>
        /// Inside AlprSDK this name hides System.Drawing.Point, which is imported at the top, so an
        /// unqualified Point here means this two-Int32 struct. Write System.Drawing.Point for the
        /// GDI type. The layout is identical to XPoint.
        /// </summary>
        public struct Point
        {
            public Int32 x;
            public Int32 y;
        };

        /// <summary>
        /// Numbered 0 to 4, which fits the byte ALPR_CONFIG.nInstallDistID after a cast.
        /// </summary>
        public enum tInstallDist
        {
            DistLT35 = 0,
            DistLT45 = 1,
            DistLT5 = 2,
            DistLT6 = 3,
            DistMT6 = 4
        };

        /// <summary>
        /// Numbered 0 to 2. DEVINFO.lprDevType is a UInt16, so a cast is needed either way.
        /// </summary>
        public enum LPR_DEV_TYPE_E
        {
            LPR_DEV_UNKNOWN = 0,
            LPR_DEV_JL = 1,
            LPR_DEV_GZ = 2
        };

        /// <summary>
        /// 31 members numbered 0 to 30 with no gaps, so any integer in that range can be cast
        /// straight back to a named member.
        /// </summary>
        public enum tPLATE_SYM_ID
        {
            PLATE_SYM_BEIJING = 0,
            PLATE_SYM_TIANJIN = 1,
            PLATE_SYM_SANXI = 2,
            PLATE_SYM_HEBEI = 3,
            PLATE_SYM_MENG = 4,
            PLATE_SYM_LIAO = 5,
            PLATE_SYM_JI = 6,
            PLATE_SYM_HEI = 7,
            PLATE_SYM_HU = 8,
            PLATE_SYM_SU = 9,
            PLATE_SYM_ZHE = 10,
            PLATE_SYM_WAN = 11,
            PLATE_SYM_MIN = 12,
            PLATE_SYM_JIANGXI = 13,
            PLATE_SYM_LU = 14,
            PLATE_SYM_YU = 15,
            PLATE_SYM_HUBEI = 16,
            PLATE_SYM_XIANG = 17,
            PLATE_SYM_YUE = 18,
            PLATE_SYM_GUI = 19,
            PLATE_SYM_QIONG = 20,
            PLATE_SYM_CHUAN = 21,
            PLATE_SYM_GUIZHOU = 22,
            PLATE_SYM_YUN = 23,
            PLATE_SYM_ZANG = 24,
            PLATE_SYM_SHAN = 25,
            PLATE_SYM_GANSU = 26,
            PLATE_SYM_QING = 27,
            PLATE_SYM_NING = 28,
            PLATE_SYM_XIN = 29,
            PLATE_SYM_CHONGQING = 30,
        };

        /// <summary>
        /// All members fit in one byte, so they can be compared with the byte-sized
        /// TDevStatus.GateSwitchStatus after a cast.
        /// </summary>
        public enum GATE_SWITCH_STATUS_E
        {
            GATE_CLOSED = 0,  /**< 0 关闭 */
            GATE_CLOSING = 1,  /**< 关闭中 */
            GATE_OPENING = 2,  /**< 打开中 */
            GATE_OPENED = 3,  /**< 打开 */
            GATE_STOP = 4,  /**< 停止 */
        }

        /// <summary>
        /// Values 0 to 2, one byte wide, matching TDevStatus.GateRunStatus.
        /// </summary>
        public enum GATE_RUN_STATUS_E
        {
            GATE_NORMAL = 0, /**< 正常 */
            GATE_OPEN_TIMEOUT = 1, /**< 打开超时 */
            GATE_OFF_TIMEOUT = 2
        }

        /// <summary>
        /// 0 or 1, matching the byte TDevStatus.FeelStatus.
        /// </summary>
        public enum FEEL_STATUS_E
        {
            FEEL_NONE = 0,
            FEEL_HAVE = 1,
        }

        // 设备返回的工作状态
        public struct TDevStatus
        {
            /// <summary>
            /// When sent to native code, an array in this field must have exactly 16 elements, or
            /// marshalling throws. When read back, the marshaller creates a new 16-byte array.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public Byte[] auxCameraStatusAarry; // 辅助摄像头状态
            /// <summary>
            /// Sits at offset 16 right after the 16-byte array, so no padding is inserted before
            /// it.
            /// </summary>
            public Int32 HeartBeatStatus;
            /// <summary>
            /// These three status bytes follow HeartBeatStatus at offsets 20, 21 and 22, and the
            /// 17-character reserve completes the struct.
            /// </summary>
            public Byte GateSwitchStatus;
            public Byte GateRunStatus;
            public Byte FeelStatus;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
            public String Reserve;
        };

        public struct AuxCameraStatus
        {
            private Int32 IP;
            private Int32 Status;
        }

        /// <summary>
        /// Every setting is one byte, so enum values must be cast to Byte and must be below 256.
        /// The 19 byte fields take offsets 0 to 18, one padding byte follows, and the private
        /// Single threshold sits at offset 20, for 24 bytes in all. The struct is blittable, so
        /// even an [In] ref call passes the caller's own memory.
        /// </summary>
        public struct ALPR_CONFIG
        {
            public Byte nInstallDistID;
            public Byte nDefaultProvinceID;	// 默认省份
            public Byte nLaneCount;		// 车道数 1/2
            public Byte nMaxRecogCount;		// 同一个车在线圈内的最大识别次数
            public Byte nOutputInterval;		// 同一车牌识别输出间隔时间
            public Byte nTriggerMode;		// 触发模式
            public Byte nRecogMode;			// 识别模式
            public Byte nUploadMode;		// 上传FTP的方式：0不传、1向FTP上传识别图片
            public Byte nOutputMode;		// 输出模式
            public Byte bRecogEmbassyLic;		// 允许识别大使馆
            public Byte bRecogDoubleLic;		// 允许识别双层车牌
            public Byte bRecogSameLicOneTime;	// 允许识别同一车牌
            public Byte bRecogOverlayChars;	// 允许识别叠加车牌
            public Byte bRecogOverlayRect;		// 允许识别编筐车牌
            public Byte bSamePosFilter;		// 允许同一车辆位置识别过滤
            public Byte bVirtualCoilTrigger;	// 线圈触发方式
            public Byte nReserve1;
            // 国家编码
            public Byte nCountryCode;
            public Byte nReserve2;
            // 识别阈值
            private Single fRecogThreshold;
        }

        public struct ALPR_VIDEO_CONFIG
        {
            /// <summary>
            /// An Int32 plus 60 reserved bytes make 64 bytes. nReserve must be a 60-element array
            /// whenever the struct is sent to native code.
            /// </summary>
            public Int32 nEncFormat;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
            public Byte[] nReserve;
        };

        // APP使用的识别配置参数
        public struct APP_ALPR_CONFIG
        {
            /// <summary>
            /// nLaneCount plus the 23 reserve bytes fill 24 bytes. The two Int16 widths therefore
            /// land at offsets 24 and 26 and the Int32 at 28, for 32 bytes with no padding.
            /// </summary>
            public Byte nLaneCount;		// 车道数 1/2
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 23)]
            public Byte[] nReserve;      // 保留字段
            public Int16 nMaxPlateWidth;     // 最大车牌宽度(pixels)   
            public Int16 nMinPlateWidth;     // 最小车牌宽度
            // 未交费车辆允许超时出口的时间(分)
            public Int32 nUnlicensedCarTimeoutNum;
        }

        /// <summary>
        /// The widest member is two bytes, so there is no padding to four. Four bytes, then the
        /// 16-character IP (offset 4), the two bytes at 20 and 21, four UInt16 at 22 to 29, two
        /// bytes at 30 and 31, the 12-character version at 32 and the 6 reserve bytes at 44 add up
        /// to 50 bytes.
        /// </summary>
        public struct BASE_PARAM
        {
            public Byte byte1;		// 生效标志， 1 有效
            public Byte nImageSwitchType;	// 0 60HZ   1 50HZ     2 自动
            public Byte nFillLightBrightness;	// 补光灯亮度  0 强； 1 弱
            public Byte nAuxiliaryCameraFlag;	//主摄像头(0),辅助摄像头(1);

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public String sServerIP;	//监控中心IP

            public Byte ledCharacterEncoding;	//LED字符编码格式:0GB2312/1UTF-8;
            public Byte onlyShowLic; // 车牌不优先只显示车牌
            /// <summary>
            /// Two bytes here against one byte in ALPR_CONFIG.nCountryCode, so the same code needs
            /// a different cast in each struct.
            /// </summary>
            public UInt16 nCountryCode; // 国家编码
            public UInt16 nStartTime; // 补光灯开始时间
            public UInt16 nEndTime; // 补光灯结束时间
            public UInt16 nPhotosensitiveThreshold; // 光敏感度阈值
            public Byte nOfflineLevel; // 设备离线维持级别
            public Byte bOnlySwitchByTime; // 值为1时，仅在指定时间段内用补光灯亮度切换

            /// <summary>
            /// Filled only when the struct is read back through AlprSDK_GetBaseParam, whose
            /// [In][Out] copies strings back to the caller.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 12)]
            public String szMCUVer;           // mcu版本号

            /// <summary>
            /// Must be a 6-element array when the struct is sent to native code.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public Byte[] nReserve;	//保留
        };

        // 摄像机配置结构体
        public struct CAMERA_CONFIG
        {
            /// <summary>
            /// Four Int32 make a blittable 16-byte struct. An [In] ref call therefore pins the
            /// caller's variable, and native writes in AlprSDK_GetCameraCfg land in it directly.
            /// </summary>
            public Int32 nMinExposureTime;		// 最小曝光时间
            public Int32 nMaxExposureTime;		// 最大曝光时间
            public Int32 bInverseSignal;		// 反相输出
            public Int32 nReverse;			// 备用
        };

        // gate_config       门控配置
        public struct GATE_CONFIG
        {
            public Int32 nWorkMode;			// 0：默认不关，1：默认关闭车进来时打开    2：默认打开车到1分钟后关闭    3， 栏杆自动控制完全手动控制
            /// <summary>
            /// Also blittable and 16 bytes, so the same pinning applies to AlprSDK_GetGateCfg.
            /// </summary>
            public Int32 nLatency;			// ms
            public Int32 bInverseSignal;		// 反相输出
            public Int32 nReverse;			// 备用
        };

        public struct RS485_CONFIG
        {
            /// <summary>
            /// The six single-byte IDs hold the zero-based positions from the RS485 enums above;
            /// for example, 9600 baud with 8 data bits is nBitrateID 6 and nDatabitID 3.
            /// </summary>
            public Byte nRS485WorkModeID;
            public Byte nBitrateID;
            public Byte nDatabitID;
            public Byte nChecksumID;
            public Byte nStopbitID;
            public Byte nRS485ScreenID;
            /// <summary>
            /// The three Int16 fields sit at offsets 6, 8 and 10. The four 24-character banners
            /// then start at 12, for 108 bytes in all.
            /// </summary>
            public Int16 bEnableWhitelist;		// 触发白名单显示开关
            public Int16 bEnableBlacklsit;		// 触发黑名单显示开关
            public Int16 nReserve;
            // RS485屏显示内容
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 24)]
            public String szWhitelistBannerA;	// 白名单第一行
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 24)]
            public String szWhitelistBannerB;	// 白名单第二行
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 24)]
            public String szWelcomeBannerA;		// 欢迎词第一行
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 24)]
            public String szWelcomeBannerB;		// 欢迎词第二行
        };

        public struct OSD_PARAM
        {
            /// <summary>
            /// Int32 followed by two Int16 gives 8 bytes. x and y are Int16, so positions above
            /// 32767 cannot be expressed.
            /// </summary>
            public Int32 bShow;
            public Int16 x;
            public Int16 y;
        };

        public struct OSD_CTRL
        {
            /// <summary>
            /// Five embedded OSD_PARAM take 40 bytes and the 64-character title follows, for 104
            /// bytes.
            /// </summary>
            public OSD_PARAM stDateOSD;
            public OSD_PARAM stTimeOSD;
            public OSD_PARAM stWeekOSD;
            public OSD_PARAM stBitrateOSD;
            public OSD_PARAM stTitleOSD;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public String szTitle;
        };

        public struct LedScreenConfig
        {
            /// <summary>
            /// Four bytes, two UInt16 at offsets 4 and 6, nReserve1 at 8 and 127 reserve bytes give
            /// 136 bytes. The 127-element array must be exactly that length when sent.
            /// </summary>
            public Byte nWhisperModeVolume;
            public Byte nLoudModeVolume;
            public Byte nShowTimer;
            public Byte nMoveSpeed;
            public UInt16 nStartTime;
            public UInt16 nEndTime;
            public Byte nReserve1;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 127)]
            public Byte[] nReserve;
        };

        public enum cIMAGE_DATA_FORMAT
        {
            /// <summary>
            /// Starts at 1, so default(cCOLOR_IMAGE_I).enPixelFormat is 0, which names no member.
            /// E_MAX_IMG_FORMAT (8) is one greater than the last other member.
            /// </summary>
            E_YUV_PLANAR_422 = 1,
            E_YUV_SEMIPLANAR_422 = 2,
            E_YUV_SEMIPLANAR_420 = 3,
            E_YUV_PLANAR_420 = 4,
            E_BGR_DATA = 5,
            E_YUV_SEMIPLANAR_420_NV21 = 6,
            E_YUV_PLANAR_420_YV12 = 7,
            E_MAX_IMG_FORMAT = 8,
        };

        public struct cCOLOR_IMAGE_I
        {
            /// <summary>
            /// The enum marshals as a 4-byte integer. pu8BGRData is a native pointer, so the struct
            /// holds no pixels itself. AlprSDK_CreateColorImageI and AlprSDK_SwitchJpgToRGB take it
            /// by ref, and so do the recognition calls and AlprSDK_DestroyColorImageI.
            /// </summary>
            public cIMAGE_DATA_FORMAT enPixelFormat;
            public Int32 Width;
            public Int32 Height;
            public IntPtr pu8BGRData;
        };

        public struct LICENSE_PLATE
        {
            /// <summary>
            /// szTime is a fixed 20-character text field. pPlate always marshals as exactly 4
            /// entries, and nPlateNum tells how many of them carry results. Read indices below
            /// Math.Min(nPlateNum, 4); for example, nPlateNum 1 means only pPlate[0].
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
            public String szTime;		//识别时间
            public UInt32 nProcessTime;	//识别算法耗时
            public Int32 nPlateNum;		//识别到的车牌个数
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public PLATERESULT[] pPlate;//最多支持4个车牌
        };

        public struct CAR_INFO
        {
            /// <summary>
            /// Same counting rule as LICENSE_PLATE: pCar always has 4 entries, and the count field
            /// says how many to read.
            /// </summary>
            public UInt32 nProcessTime;	//识别算法耗时
            public Int32 nPlateNum;		//识别到的车牌个数
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public VEHICLEFEATURE[] pCar;
        };

        public struct PARAMETERS
        {
            /// <summary>
            /// RoiRect uses XRect's left, right, top, bottom order.
            /// </summary>
            public XRect RoiRect;			//识别区域
            public Int32 nMinPlateHeight;	//车牌最小高度，可以快速过滤掉远处的车牌
            public Int32 nMaxPlateHeight;	//车牌最大高度，可以快速过滤掉近处的车牌
        };

        public struct JPG_BYTES
        {
            /// <summary>
            /// To keep the image, copy it: allocate new byte[nBytesLen] and call
            /// Marshal.Copy(pJpgBytes, buffer, 0, nBytesLen). Check that pJpgBytes is not
            /// IntPtr.Zero and that nBytesLen is positive first.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
            public String szTime;
            public Int32 nBytesLen;
            public IntPtr pJpgBytes;
        };

        public struct LICENSE_AND_CAR_RECOG_INFO
        {
            /// <summary>
            /// The three parts are embedded by value in this order, followed by a 1024-character
            /// reserve, so the struct is large and is best passed by ref as the delegates do.
            /// </summary>
            public LICENSE_PLATE PlateInfo;
            public CAR_INFO Carinfo;
            public JPG_BYTES JpgBytes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public String nReserve;
        };

        public struct RECOG_ALL_INFO
        {
            /// <summary>
            /// Plate result and JPEG pointer embedded by value, then a 32-character reserve.
            /// </summary>
            public LICENSE_PLATE PlateInfo;
            public JPG_BYTES JpgBytes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public String nReserve;
        }

        /// <summary>
        /// szLicense is raw bytes, not a string, so turning it into text with the right encoding is
        /// up to the caller. nLetterCount gives the character count that the recogniser reports.
        /// </summary>
        public struct PLATERESULT
        {
            // 车牌内容
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
            public byte[] szLicense;
            // 或车牌字符数
            public Int32 nLetterCount;
            // 置信度
            public Single fConfidence;
            // 车牌在图像中的位置
            public XRect rect;
            // 车牌的颜色
            public byte plateColor;
            // 是否双层车牌
            public byte bDoublePlates;
            // 0 左行车辆 1 右行车辆
            public byte nDirection;
            //保留
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
            public String reserve;
        };

        /// <summary>
        /// 16 bytes plus two 4-byte XDate give 24 bytes. szPlate must be exactly new byte[16] when
        /// sent, or marshalling throws, so copy the encoded plate into a 16-byte array. Arrays of
        /// this type go to the Import, Add, Del and Export plate-list calls.
        /// </summary>
        public struct PLATE_INFO
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public Byte[] szPlate;
            public XDate fromDate;
            public XDate toDate;
        };

        /// <summary>
        /// Strings fill most of this struct. Because hPullHandle is pointer-sized, the total size
        /// differs between 32-bit and 64-bit processes, and the native definition must match the
        /// process. Since it is a struct, Init and Reset must be called on a variable, not on a
        /// copy returned by a property, or the changes are lost.
        /// </summary>
        public struct DEVINFO
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public String szIP;		// 设备IP
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public String szDevName;		// 设备名称
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public String szDevUid;		// 设备P2P UID

            public UInt16 uUseP2PConn;		// 是否要使用P2P连接，0:不使用 1:跟随云端设置
            public UInt16 u16Port;		// 主控句柄
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public String szUser;		// 用户名
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public String szPwd;		// 密码
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public String szPicturesSavePath;	// 图片保存路径
            public UInt16 u16AlprPort;
            public UInt16 lprDevType;		// 设备类型 0xFF:未知, 0:捷顺, 1:捷稳 参见LPR_DEV_TYPE_E定义

            /// <summary>
            /// Nothing in this class assigns it; it stays part of the layout, so native code sees a
            /// pointer-sized slot at the end.
            /// </summary>
            private IntPtr hPullHandle;

            /// <summary>
            /// Copies the arguments in and fixes u16AlprPort at 5000 and the picture path at an
            /// empty string. uUseP2PConn is set to 0 and then overwritten, so its final value is
            /// p2pConn.
            /// </summary>
            public void Init(String devName,
                       String ip,
                       UInt16 port,
                       String userName,
                       String password,
                       UInt16 Devtype,
                       String deviceUid,
                       UInt16 p2pConn)
            {
                szIP = ip;
                szDevName = devName;
                u16Port = port;
                szUser = userName;
                szPwd = password;
                szPicturesSavePath = "";
                lprDevType = Devtype;
                u16AlprPort = 5000;
                uUseP2PConn = 0;
                szDevUid = deviceUid;
                uUseP2PConn = p2pConn;
            }

            /// <summary>
            /// Clears only the listed fields. u16AlprPort, szDevUid, uUseP2PConn and hPullHandle
            /// keep their earlier values, so use Init when every field must be set.
            /// </summary>
            public void Reset()
            {
                szIP = "";			   // 设备IP
                szDevName = "";		   // 设备名称

                u16Port = 0;		   // 主控句柄
                szUser = "";		   // 用户名
                szPwd = "";			   // 密码
                szPicturesSavePath = "";	// 图片保存路径
                lprDevType = 0;  // 设备类型 0:闪拍, 1:AlarmJudege, 2:捷稳FH03
            }
        };

        public struct POfflineParam
        {
            /// <summary>
            /// Byte fields mixed with UInt32 make the marshaller pad to 4-byte boundaries. After
            /// the 16-character IP, nServerPort is at 16 and nParkID at 20, the eight flag bytes
            /// fill 24 to 31, and fMinCharge is at 32. nTempCarEnterFlag at 36 is followed by three
            /// padding bytes, so nSyncTimeFromMaster is at 40.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public String sServerIP;//监控中心IP
            public UInt32 nServerPort;//监控中心PORT
            public UInt32 nParkID;	//停车场ID
            public Byte nRecordIsCover;	//出入记录复写规则
            public Byte nParkInOutFlag;	//场内机 场外机
            public Byte nMonthcarAlarmDays;//月租车到期多少天可告警
            public Byte nRecognitionAccuracy;//识别精度
            public Byte nRecordMatchAccuracy;//出入记录是否启用车牌匹配
            public Byte nMonthCarToTempcarFlag;//月转临时车方式
            public Byte nMonthCarOpenType;// 月转临时车收费否
            public Byte nTempCarOpenType;//临时车收费否
            public Single fMinCharge;//最低收费
            public Byte nTempCarEnterFlag;	//临时车入场标志
            public UInt32 nSyncTimeFromMaster;// 从主机同步时间
            public Byte nOnlineFlag;//下机在线标识
            public Byte nOneChannelMode;//一道进出模式
            public UInt32 nOneChannelWaitTime;//无牌车识别等待时间
            public UInt32 nNormalModeWaitTime;//正常模式道闸开闸时间
            public Byte nMinChargeFlag;
            public Byte nDisplayRefreshInterval;//屏显时间
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public Byte[] sPropertyLogo;
            public Byte nScreenType;//大本营用此设置字体
            public Byte nZeroQuickOut;
            public Byte nSceneMode;//情景模式
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 29)]
            public String nReserve;	//保留
        };

        public struct PSYS_TIME
        {
            /// <summary>
            /// Every field is one byte, so the year can only hold 0 to 255, and the whole struct is
            /// 7 bytes.
            /// </summary>
            public Byte year;
            public Byte month;
            public Byte day;
            public Byte week;
            public Byte hour;
            public Byte minute;
            public Byte second;
        };
        public enum ParkEvent
        {
            /// <summary>
            /// Later members count up from 100 with no gaps: E_WHITE_LIST_CAR 101,
            /// E_BLACK_LIST_CAR_REFUSED 102, E_TEMP_CAR 103, and so on up to E_FIXED_EXPIRED 111.
            /// </summary>
            E_DEV_EVENT_START = 100, /**< 启动 */
            E_WHITE_LIST_CAR, /**< 合法白名单车 */
            E_BLACK_LIST_CAR_REFUSED, /**< 非法黑名单车 */
            E_TEMP_CAR, /**< 合法临时车 */
            E_TEMP_CAR_REFUSED, /**< 非法临时车 */
            E_WHITE_TO_TEMP_CAR, /**< 过期月卡车， 车变为临时车 */
            E_WHITE_EXPIRED, /**< 过期月卡车， 黑名单 */
            E_TEMP_CAR_NO_MATCH_IN, /**< 出场车辆 出入场匹配异常 */
            E_TEMP_CAR_MIN_CHARGE, /**< 临时车未满最低收费免费进场 */
            E_FIXED_LIST_CAR, /**< 合法固定车辆 */
            E_FIXED_TO_TEMP_CAR, /**< 固定车过期 继续收费 */
            E_FIXED_EXPIRED, /**< 固定车过期 黑名单 */
        };

        public enum DATA_TABLE_TYPE_E
        {
            /// <summary>
            /// The values are 3, 4, 5 and 7, with no 6. The enum marshals as an Int32 for the tType
            /// parameter of the device-data calls.
            /// </summary>
            FCT_TEMP_CAR_CHARGE_RULE = 3,
            FCT_GEN_CHARGE_RULE      = 4,
            FCT_RECORD_LOG           = 5,
            FCT_CHARGE_LOG           = 7
        }

        // 临时车收费规则
        public struct TempCarChargeRule
        {
            /// <summary>
            /// The two SBytes sit at offsets 8 and 9 and two padding bytes follow, so MaxFeePerDay
            /// lands at 12 and the 64-byte array at 16, for 80 bytes. GenChargeRuleIDs must be
            /// exactly 64 bytes when sent.
            /// </summary>
            public UInt32 id;//自增ID
            public UInt32 FreeMinutes;
            public SByte IncludeFreeMinFlag;
            public SByte CrosstimeSpitFlag;
            public Single MaxFeePerDay;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public Byte[] GenChargeRuleIDs;
        };

        public struct PeriodRule
        {
            /// <summary>
            /// The SByte at offset 4 is followed by three padding bytes, so UnitTimeMin is at 8,
            /// for 20 bytes in all.
            /// </summary>
            public UInt32 Min;
            public SByte PayPerViewFlag;
            public UInt32 UnitTimeMin;
            public Single UnitTimeCharge;
            public Single MaxCharge;
        };

        // 时段收费规则
        public struct TimezoneRule
        {
            /// <summary>
            /// Two UInt32, an SByte at offset 8 padded to 12, then UInt32 and two Single give 24
            /// bytes.
            /// </summary>
            public UInt32 StartTime;
            public UInt32 EndTime;
            public SByte PayPerViewFlag;
            public UInt32 UnitTimeMin;
            public Single UnitTimeCharge;
            public Single MaxCharge;
        };

        public struct VirtualRule
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public Char reserve;
        };

        // 收费规则包
        public struct GenChargeRuleIDs
        {
            /// <summary>
            /// rule is 64 raw bytes whose meaning depends on eMode. The array must be exactly 64
            /// elements when sent.
            /// </summary>
            public UInt32 id;
            public UInt32 eMode;   // 1 周期收费； 2 时段收费; 3 虚拟收费
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public Byte[] rule;         // 最大容量 64 bytes
        };

        // 设备历史车流记录
        public struct TRecordInOutLog
        {
            /// <summary>
            /// id and TimeSecond take 0 to 7 and the 32-byte CarNumber takes 8 to 39, so the 8-byte
            /// CardNo starts at 40 without padding. CarNumber and PhotoPath are raw bytes for the
            /// caller to decode.
            /// </summary>
            public UInt32 id;
            public UInt32 TimeSecond;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public Byte[] CarNumber;
            public UInt64 CardNo;
            // 出入标记
            // 1 入； 0 出
            public Byte InOutState;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public String EventAddr;
            public UInt32 EventType;
            //照片存储相对目录， 全路径： 程序安装目录 ＋  相对目录
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public Byte[] PhotoPath;
            public Byte IsUploadFlag;
            public Byte IsLeave;
            public UInt32 InID;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public String InAddr;
        };

        // 临时停车记录
        public struct TChargeLog
        {
            // 自增
            public UInt32 id;
            // 设备InOutLog 的 id
            public UInt32 InID;
            // 出场记录 未出场前为 0
            public UInt32 OutID;
            // 应收
            public Single ReceivableAmount;
            // 优免
            public Single DiscountAmount;
            // 实收
            public Single ActualAmount;
            // 车辆类型
            public UInt32 CarTypeID;
            // 计费时间
            public UInt32 ChargeTime;
            // 入场来源　０　设备本身，　1 云端
            public UInt32 InSrcID;
            // 入场出入口名
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public String InAddr;
        };

        // 设备版本信息
        public struct DEV_VER_INFO
        {
            //车牌识别算法版本
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
            public String Algorithm_Ver;
            //主控固件版本
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
            public String Firm_Ver;
        };

        #endregion

        #region DLL 接口定义

        /// <summary>
        /// Library-wide set-up, paired with AlprSDK_Cleanup. Each AlprSDK import returns an Int32
        /// status instead of throwing, so callers must check the result.
        /// </summary>
        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_Startup(IntPtr hNotifyWnd, UInt32 nCommandID);

        /// <summary>
        /// Counterpart of AlprSDK_Startup.
        /// </summary>
        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_Cleanup();

        /// <summary>
        /// The delegate passed must stay referenced at least until the search has finished
        /// delivering results.
        /// </summary>
        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_SearchAllCameras(UInt32 nTimeout, ServerFindCallback callback);

        /// <summary>
        /// nHandleID is chosen by the caller and becomes the key that every later per-device call
        /// passes. hVideoWnd is the window handle given to the native side.
        /// </summary>
        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_InitHandle(Int32 nHandleID, IntPtr hVideoWnd);

        /// <summary>
        /// Counterpart of AlprSDK_InitHandle for the same nHandleID.
        /// </summary>
        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_UnInitHandle(Int32 nHandleID);

        /// <summary>
        /// Per-handle switch; AlprSDK_DisableP2PReconnect undoes it.
        /// </summary>
        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_EnableP2PReconnect(Int32 nHandleID);

        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_DisableP2PReconnect(Int32 nHandleID);

        /// <summary>
        /// DEVINFO holds strings, so [In] ref makes the marshaller copy it into native memory, and
        /// nothing native writes reaches the caller's copy. EAPIClientType is declared just below.
        /// </summary>
        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_ConnectDev(Int32 nHandleID, [In]ref DEVINFO pDev, EAPIClientType type);

        /// <summary>
        /// Connects and registers the result callback in one call. The delegate must stay
        /// referenced for as long as the connection can deliver results.
        /// </summary>
        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_ConnectDevEx(Int32 nHandleID, [In]ref DEVINFO pDev, [In]RecogResultCallbackEx callback, IntPtr pUserData);

        /// <summary>
        /// Numbered 0 to 2 in declaration order.
        /// </summary>
        public enum EAPIClientType
        {
            E_CLIENT_NORMAL = 0,
            E_CLIENT_DEV_OCX,
            E_CLIENT_DEMO
        };

        /// <summary>
        /// Takes only the handle used for AlprSDK_ConnectDev or AlprSDK_ConnectDevEx.
        /// </summary>
        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_DisConnectDev(Int32 nHandleID);

        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_StartVideo(Int32 nHandleID);

        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_StopVideo(Int32 nHandleID);

        /// <summary>
        /// rtsp_url is a byte array, not a string, so the caller encodes the URL. With no length
        /// passed, the bytes should end with a zero byte.
        /// </summary>
        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_StartRTSPVideo(Int32 nHandleID, byte[] rtsp_url, IntPtr hVideoWnd);

        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_StopRTSPVideo(Int32 nHandleID);

        /// <summary>
        /// Both sizes come back through out Int32, which needs no copying.
        /// </summary>
        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_GetVideoSize(Int32 nHandleID, out Int32 pWidth, out Int32 pHeight);

        /// <summary>
        /// XRect is passed by value here, not by pointer as in AlprSDK_SetRoi.
        /// </summary>
        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_DrawRectOnVideo(Int32 nHandleID, XRect rect, Int32 lineWidth);

        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_ClearRectOnVideo(Int32 nHandleID);

        /// <summary>
        /// [In][Out] makes the marshaller copy the native result, strings included, back into the
        /// caller's BASE_PARAM.
        /// </summary>
        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_GetBaseParam(Int32 nHandleID, [In][Out] ref BASE_PARAM bASE_PARAM);

        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_SetRoi(Int32 nHandleID, [In]ref XRect pROI);

        /// <summary>
        /// XRect is blittable, so even with only [In] the caller's variable is pinned and native
        /// writes land in it.
        /// </summary>
        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_GetRoi(Int32 nHandleID, [In]ref XRect pROI);

        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_SetDevInfo(Int32 nHandleID, [In]ref DEVINFO pdev);

        /// <summary>
        /// [In][Out] is what lets the string fields filled by native code reach the caller.
        /// </summary>
        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_GetDevInfo(Int32 nHandleID, [In][Out] ref DEVINFO pdev);

        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_SetCameraCfg(Int32 nHandleID, [In]ref CAMERA_CONFIG pCamera);

        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_GetCameraCfg(Int32 nHandleID, [In]ref CAMERA_CONFIG pCamera);

        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_SetGateCfg(Int32 nHandleID, [In]ref GATE_CONFIG pGate);

        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_GetGateCfg(Int32 nHandleID, [In]ref GATE_CONFIG pGate);

        /// <summary>
        /// ALPR_CONFIG is blittable, so both this call and AlprSDK_GetAlprCfg work on the caller's
        /// memory directly.
        /// </summary>
        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_SetAlprCfg(Int32 nHandleID, [In] ref ALPR_CONFIG pAlpr);

        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_GetAlprCfg(Int32 nHandleID, [In]ref ALPR_CONFIG pAlpr);

        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_SetRS485Cfg(Int32 nHandleID, [In]ref RS485_CONFIG pRS485);

        /// <summary>
        /// RS485_CONFIG holds strings, so [In][Out] is what copies the banners back.
        /// </summary>
        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_GetRS485Cfg(Int32 nHandleID, [In][Out] ref RS485_CONFIG pRS485);

        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_OpenGate(Int32 nHandleID);

        /// <summary>
        /// The byte array is pinned and shared with native code, so any native change to it is
        /// visible in the caller's array.
        /// </summary>
        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_OpenGateByJpgID(Int32 nHandleID, [In][Out]Byte[] jPgID);

        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_SetAppAlprCfg(Int32 nHandleID, [In]ref APP_ALPR_CONFIG pAlpr);

        /// <summary>
        /// The struct holds a byte array and is not blittable, so [In][Out] is needed for the
        /// result to be copied back.
        /// </summary>
        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_GetAppAlprCfg(Int32 nHandleID, [In][Out] ref APP_ALPR_CONFIG pAlpr);

        /// <summary>
        /// A first call with pBmpBuf null gives the length needed; a second call fills the buffer
        /// that the caller passes with that length.
        /// </summary>
        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_CaptureBmp(Int32 nHandleID, IntPtr pBmpBuf, [In][Out]ref Int32 len);

        /// <summary>
        /// Takes only the handle, so no image comes back through this call's parameters.
        /// </summary>
        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_CaptureJpg(Int32 nHandleID);

        /// <summary>
        /// count should match the number of PLATE_INFO entries passed, since native code receives
        /// only a pointer to the first element.
        /// </summary>
        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_ImportPlateList(Int32 nHandleID, Int32 type, PLATE_INFO[] pPlateList, Int32 count);

        /// <summary>
        /// pCount goes in by reference with pPlateList's capacity and can be updated by native
        /// code. [In][Out] copies each element back into the caller's array.
        /// </summary>
        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_ExportPlateList(Int32 nHandleID, Int32 type, [In][Out]PLATE_INFO[] pPlateList, [In][Out]ref Int32 pCount);

       
        ////////////////////////////////////////////////////////////////////////////
        // 功  能: 增量添加车牌
        // 输入参数: nHandleID	句柄ID
        // type，触发触发类型 0 白名单 1 FIXED 2 月租
        // Plate_Info	需要增量的车牌结构体数组
        // count		大小
        // 输出参数:
        // 返 回 值:  0 于成功   -1 失败
        ////////////////
        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_AddPlateList(Int32 nHandleID, Int32 t, [In]PLATE_INFO[] pPlateList, Int32 count);

        /// <summary>
        /// Same shape as AlprSDK_AddPlateList: t selects the list and count gives the number of
        /// entries.
        /// </summary>
        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_DelPlateList(Int32 nHandleID, Int32 t, [In] PLATE_INFO[] pPlateList, Int32 count);

        /// <summary>
        /// len is the number of bytes in pdata to send, and it should not exceed pdata.Length.
        /// </summary>
        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_CommTransparentTransfer(Int32 nHandleID, [In]Byte[] pdata, Int32 len);

        /// <summary>
        /// Combines the raw-data send with a JPEG ID array, which is shared both ways.
        /// </summary>
        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_CommTransparentTransferByJpgID(Int32 nHandleID, [In][Out]Byte[] pJpgID, [In]Byte[] pdata, Int32 len);

        /// <summary>
        /// The delegate must stay referenced until AlprSDK_ClearCaptureJpgCallback is called for
        /// the same handle.
        /// </summary>
        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_CreateCaptureJpgCallback(Int32 nHandleId, DeviceCaptureCallback deviceCaptureCallback);

        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_ClearCaptureJpgCallback(Int32 nHandleId);

        /// <summary>
        /// The delegate must stay referenced until AlprSDK_ClearJPGTask is called for the same
        /// handle.
        /// </summary>
        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_CreateJPGTask(Int32 nHandleID, RecogJPGCallback callback, IntPtr pUserData);

        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_ClearJPGTask(Int32 nHandleID);

        /// <summary>
        /// Takes only the handle; any result arrives through the callbacks registered for that
        /// handle.
        /// </summary>
        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_RecogByManual(Int32 nHandleID);

        //将圈选区域同步到相机
        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_SetRoiEx(Int32 nHandleID, [In]XPoint[] rgnRoi);

        /// <summary>
        /// [In][Out] copies the points native code writes back into the caller's array.
        /// </summary>
        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_GetRoiEx(Int32 nHandleID, [In][Out]XPoint[] rgnRoi);

        //获取相机的虚拟线圈
        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_GetVirtualCoil(Int32 nHandleID, [In][Out]XPoint[] rgnRoi);

        /// <summary>
        /// The points are drawn with the given line width; the array is only read.
        /// </summary>
        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_DrawRgnOnVideo(Int32 nHandleID, [In]XPoint[] rgnRoi, Int32 lineWidth);

        /// <summary>
        /// Keep the delegate referenced until AlprSDK_ClearRecogAllInfoTask is called.
        /// </summary>
        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_CreateRecogAllInfoTask(Int32 nHandleID, RecogAllInfoCallback callback, IntPtr pUserData);

        /// <summary>
        /// Keep the delegate referenced while the task can still deliver car information.
        /// </summary>
        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_CreateRecogCarInfoTask(Int32 nHandleID, RecogInfoCallback callback, IntPtr pUserData);

        /// <summary>
        /// Keep the delegate referenced for as long as the handle can report connection changes.
        /// </summary>
        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_SetDevConnStatusCallBack(Int32 nHandleID, DevConnStatusCallback callback);

        /// <summary>
        /// Takes only the handle and returns the status code.
        /// </summary>
        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_SendHeartBeat(Int32 nHandleID);

        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_ClearRecogAllInfoTask(Int32 nHandleID);

        /// <summary>
        /// OSD_CTRL is sent in only; the 64-character title follows the ByValTStr truncation rule.
        /// </summary>
        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_SetOSD(Int32 nHandleID, [In]ref OSD_CTRL pOsdCtrl);

        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_SetVideoConfig(Int32 nHandleID, [In]ref ALPR_VIDEO_CONFIG pVideoCtrl);

        /// <summary>
        /// ALPR_VIDEO_CONFIG holds a byte array, so [In][Out] is needed for the result to be copied
        /// back.
        /// </summary>
        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_GetVideoConfig(Int32 nHandleID, [In][Out] ref ALPR_VIDEO_CONFIG pVideoCtrl);

        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_ResetFactory(Int32 nHandleID, Int32 nResetType);

        /// <summary>
        /// type selects which plate list to clear, with the same numbering as the other plate-list
        /// calls.
        /// </summary>
        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_ClearPlateList(Int32 nHandleID, Int32 type);

        /// <summary>
        /// One native entry with two overloads; only the struct type differs. ref passes the
        /// address of a single record.
        /// </summary>
        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_SetDeviceData(Int32 nHandleID, DATA_TABLE_TYPE_E tType, [In]ref TempCarChargeRule tempCharge, Int32 nCount);

        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_SetDeviceData(Int32 nHandleID, DATA_TABLE_TYPE_E tType, [In]ref GenChargeRuleIDs tempCharge, Int32 nCount);

        /// <summary>
        /// DEV_VER_INFO holds only strings, so [In][Out] is what returns the two version texts.
        /// </summary>
        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_GetDevVerInfo(Int32 nHandleID, [In][Out] ref DEV_VER_INFO pDevVerInfo);

        /// <summary>
        /// Int32 is blittable, so the count native code writes through this [In] ref reaches the
        /// caller's variable.
        /// </summary>
        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_GetDeviceDataCount(Int32 nHandleID, DATA_TABLE_TYPE_E tType, Int32 bNewData, [In]ref Int32 nCount);

        /// <summary>
        /// All four GetDeviceData overloads share one native entry. Native code gets only a
        /// pointer, so the array's element type must match the table tType names. nCount travels
        /// both ways.
        /// </summary>
        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_GetDeviceData(Int32 nHandleID, DATA_TABLE_TYPE_E tType, Int32 bNewData, [In][Out] TempCarChargeRule[] pBuf, [In][Out]ref Int32 nCount);

        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_GetDeviceData(Int32 nHandleID, DATA_TABLE_TYPE_E tType, Int32 bNewData, [In][Out] GenChargeRuleIDs[] pBuf, [In][Out]ref Int32 nCount);

        /// <summary>
        /// The log overloads call their third argument indexData instead of bNewData. The array and
        /// nCount are handled as above.
        /// </summary>
        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_GetDeviceData(Int32 nHandleID, DATA_TABLE_TYPE_E tType, Int32 indexData, [In][Out] TRecordInOutLog[] pBuf, [In][Out]ref Int32 nCount);

        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_GetDeviceData(Int32 nHandleID, DATA_TABLE_TYPE_E tType, Int32 indexData, [In][Out] TChargeLog[] pBuf, [In][Out]ref Int32 nCount);

        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_SetOfflineParam(Int32 nHandleID, [In]ref POfflineParam pOfflineParam);

        /// <summary>
        /// [In][Out] brings back the strings and the 64-byte logo array.
        /// </summary>
        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_GetOfflineParam(Int32 nHandleID, [In][Out] ref POfflineParam pOfflineParam);

        /// <summary>
        /// PSYS_TIME is seven single bytes, sent in only.
        /// </summary>
        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_SetSysTime(Int32 nHandleID, [In]ref PSYS_TIME pSysTime);

        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_SetConnectTimeout(Int32 nHandleID, Int32 nTimeout);

        /// <summary>
        /// Keep the delegate referenced until AlprSDK_ClearRecordCallback is called.
        /// </summary>
        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_CreateRecordCallback(Int32 nHandleID, RecordCallback callback, IntPtr pUserData);

        /// <summary>
        /// nType and len are passed by reference and pBuf is a raw pointer, so the handler reads
        /// the size from len and copies from pBuf.
        /// </summary>
        public delegate void RecordCallback([In][Out]ref Int32 nType, IntPtr pBuf, [In][Out]ref Int32 len, IntPtr pUserData);

        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_ClearRecordCallback(Int32 nHandleID);

        /// <summary>
        /// Keep the delegate referenced until AlprSDK_ClearDevStatusCallback is called.
        /// </summary>
        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_CreateDevStatusCallback(Int32 nHandleID, DevStatusCallback callback, IntPtr pUserData);

        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_ClearDevStatusCallback(Int32 nHandleID);

        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_ClearDeviceData(Int32 nHandleID, DATA_TABLE_TYPE_E tType);

        /// <summary>
        /// The caller allocates devFunList and passes its length as len, so native code writes at
        /// most that many bytes.
        /// </summary>
        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_GetDeviceFunList(Int32 nHandleID, [In][Out] Byte[] devFunList, Int32 len);

        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_SetCarTeamSignal(Int32 nHandleID, Int32 signal);

        /// <summary>
        /// The signal comes back through an out Int32.
        /// </summary>
        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_GetCarTeamSignal(Int32 nHandleID, out Int32 pSignal);
        
        [DllImport(dllname, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_RebootDevice(Int32 nHandleID);

        // 将图片转换为大华标准图片
        [DllImport(dllname, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_SwitchJpgToRGB([In] Byte[] pJpg, [In][Out] ref cCOLOR_IMAGE_I pstImageData);

        // 识别车辆颜色 和 车标型号
        [DllImport(dllname, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_CreateColorImageI(String filename, [In][Out] ref cCOLOR_IMAGE_I pstImageData);

        //识别logo
        [DllImport(dllname, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_SmartALPR_RecogLogo(Int32 nHandleID, [In][Out] ref cCOLOR_IMAGE_I pstImageData, [In][Out] ref XRect pPlatePos,
                                   [In][Out] ref stLogoResult pLogoResult);

        //识别color
        [DllImport(dllname, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_SmartALPR_RecogColor(Int32 nHandleID, [In][Out] ref cCOLOR_IMAGE_I pstImageData, [In][Out] ref XRect pPlatePos,
                                   [In][Out] ref stColorResult pColorResult);

        //识别car type
        [DllImport(dllname, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_SmartALPR_RecogCarType(Int32 nHandleID, [In][Out] ref cCOLOR_IMAGE_I pstImageData, [In][Out] ref XRect pPlatePos,
                                   [In][Out] ref stLogoResult pLogoResult);

        /// <summary>
        /// Takes the same cCOLOR_IMAGE_I that a create or convert call filled. Do not reuse its
        /// pointer afterwards.
        /// </summary>
        [DllImport(dllname, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_DestroyColorImageI([In][Out] ref cCOLOR_IMAGE_I pstImageData);

        /// <summary>
        /// Ansi marshalling turns the String into narrow characters in the current code page before
        /// the call.
        /// </summary>
        [DllImport(dllname, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_SetP2PServerAddress(String pP2PServerAddress);

        // 光字牌显示器
        [DllImport(dllname, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_GetLedScreenConfig(Int32 nHandleID, [In][Out] ref LedScreenConfig LedScreenConfigData);

        /// <summary>
        /// Takes the struct [In][Out] just like the getter, so any change native code makes is
        /// copied back.
        /// </summary>
        [DllImport(dllname, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 AlprSDK_SetLedScreenConfig(Int32 nHandleID, [In][Out] ref LedScreenConfig LedScreenConfigData);


        /// 以上为SDK接口

        /// =======================EasyPlayer==================================================


        [StructLayout(LayoutKind.Sequential)]
        public struct tagRECT
        {
            /// <summary>
            /// The order is left, top, right, bottom, unlike XRect, so convert field by field and
            /// not by position.
            /// </summary>
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

        /// <summary>
        /// The error codes run from -1000 up to -990 in steps of one; OS_NoErr is 0.
        /// </summary>
        public enum ErrCode
        {
            OS_NoErr = 0,
            OS_BadURLFormat = -1000,            // URL格式错误
            OS_NotEnoughSpace = -999,           // 没有足够空间
            OS_CannotOpenSocket = -998,         // 不能建立  socket
            OS_CannotConnect = -997,            // 不能连接到主机
            OS_InvalidArgument = -996,          // 不正确的参数
            OS_CannotSendData = -995,           // 不能发送数据
            OS_TRYAGAIN = -994,                 // 再试一次
            OS_OperationErr = -993,             // 执行错误
            OS_CannotOpenChn = -992,            // 不能打开视频通道
            OS_VideoNotOpen = -991,             // 视频通道状态异常
            OS_ConnectExist = -990,             // 已经建立连接
        };

        /// <summary>
        /// Sequential layout puts the one-byte fps at offset 8 and one padding byte after it. width
        /// is at 10, height at 12, and two padding bytes follow, so reserved1 starts at 16.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct EASY_FRAME_INFO
        {
            public UInt32 codec; /* 编码类型 */
            public UInt32 type; /* I, P, B, J, A等 */
            public Byte fps; /* 当前帧率 */
            public UInt16 width; /* 视频宽 */
            public UInt16 height; /* 视频高 */
            public UInt32 reserved1; /* 保留 */
            public UInt32 reserved2; /* 保留 */
            public UInt32 sample_rate; /* 音频采样率 */
            public UInt32 channels; /* 音频通道数 */
            public UInt32 bits_per_sample; /* 音频采样精度 */
            public UInt32 length; /* 数据帧长度 */
            public UInt32 timestamp_usec; /* 时间戳毫秒 */
            public UInt32 timestamp_sec; /* 时间戳秒s */
            public Single bitrate;	/*视频编码码率*/
            public Single losspacket;		/*视频丢包率*/
        };

        /// <summary>
        /// The first three members pack four characters into an int, with the last character in the
        /// highest byte. For YV12: '2' 0x32, '1' 0x31, 'V' 0x56, 'Y' 0x59 give 0x32315659.
        /// </summary>
        public enum RENDER_FORMAT
        {
            /* YUV formats    */
            DISPLAY_FORMAT_YV12 = '2' << 24 | '1' << 16 | 'V' << 8 | 'Y',
            DISPLAY_FORMAT_YUY2 = '2' << 24 | 'Y' << 16 | 'U' << 8 | 'Y',
            DISPLAY_FORMAT_UYVY = 'Y' << 24 | 'V' << 16 | 'Y' << 8 | 'U',

            /* Packed RGB formats */
            DISPLAY_FORMAT_A8R8G8B8 = 0x15,
            // unused,for compatible purpose
            DISPLAY_FORMAT_X8R8G8B8 = 0x16,
            // unused,for compatible purpose
            DISPLAY_FORMAT_RGB565 = 0x17,
            /// <summary>
            /// Plain numeric codes; 0x18 is not used in this enum.
            /// </summary>
            DISPLAY_FORMAT_RGB555 = 0x19,
            DISPLAY_FORMAT_RGB24_GDI = 0x1a, // bmp

        };

        // callback
        public delegate int MediaSourceCallBack(int _channelId,
											  //色IntPtr是字符串指针，测试，适用IntPtr
												IntPtr _channelPtr,
											  
												int _frameType,//色IntPtr是字符串指针，测试，适用IntPtr
												IntPtr pBuf, //色IntPtr是字符串指针，测试，适用IntPtr
												ref EASY_FRAME_INFO _frameInfo);


        /// <summary>
        /// EntryPoint names the exact exported symbol, so the binding depends on that export and
        /// not on the C# method name. The key has a default value, so the function can be called
        /// with no arguments.
        /// </summary>
        [DllImport("Lib\\libEasyPlayer-RTSP.dll", EntryPoint = "?EasyPlayer_Init@@YAHPAD@Z", CallingConvention = CallingConvention.Cdecl)]
        public static extern int
            EasyPlayer_Init(string key = "YOUR_EASYPLAYER_LICENSE_KEY");

        /// <summary>
        /// Library-wide counterpart of EasyPlayer_Init.
        /// </summary>
        [DllImport("Lib\\libEasyPlayer-RTSP.dll",
            EntryPoint = "?EasyPlayer_Release@@YAXXZ",
            CallingConvention = CallingConvention.StdCall)]
        public static extern void EasyPlayer_Release();


        /// <summary>
        /// The callback delegate must stay referenced for as long as the stream is open. The
        /// parameters after userPtr have defaults: hardware decoding on, no start or end time,
        /// scale 1.0.
        /// </summary>
        [DllImport("Lib\\libEasyPlayer-RTSP.dll",
            EntryPoint = "?EasyPlayer_OpenStream@@YAHPBDPAUHWND__@@W4__RENDER_FORMAT@@H00P6GHHPAHHPADPAUtagEASY_FRAME_INFO@@@ZPAX_N44M@Z",
            CallingConvention = CallingConvention.Cdecl)]
        public static extern int EasyPlayer_OpenStream(string url,
            IntPtr hWnd,
            RENDER_FORMAT renderFormat,
            int rtpovertcp,
            string username,
            string password,
            MediaSourceCallBack callback,
            IntPtr userPtr,
            bool bHardDecode = true,
            String startTime = null,
            String endTime = null,
            Single fScale = 1.0f);
            

        /// <summary>
        /// Takes the channelId that the other per-stream player calls use.
        /// </summary>
        [DllImport("Lib\\libEasyPlayer-RTSP.dll",
            EntryPoint = "?EasyPlayer_CloseStream@@YAXH@Z",
            CallingConvention = CallingConvention.Cdecl)]
        public static extern int EasyPlayer_CloseStream(int channelId);

        /// <summary>
        /// cache is passed as given to the native call.
        /// </summary>
        [DllImport("Lib\\libEasyPlayer-RTSP.dll",
            EntryPoint = "?EasyPlayer_SetFrameCache@@YAHHH@Z",
            CallingConvention = CallingConvention.Cdecl)]
        public static extern int EasyPlayer_SetFrameCache(int channelId,
            int cache);

        [DllImport("Lib\\libEasyPlayer-RTSP.dll",
            EntryPoint = "?EasyPlayer_SetShownToScale@@YAHHH@Z",
            CallingConvention = CallingConvention.Cdecl)]
        public static extern int EasyPlayer_SetShownToScale(int channelId,
            int shownToScale); //0:按源视频矩形输出，1：按显示区域矩形输出

        [DllImport("Lib\\libEasyPlayer-RTSP.dll",
            EntryPoint = "?EasyPlayer_SetDecodeType@@YAHHH@Z",
            CallingConvention = CallingConvention.Cdecl)]
        public static extern int EasyPlayer_SetDecodeType(int channelId,
            int decodeKeyframeOnly);  //0：解码所有帧，1：仅解码关键帧


        /// <summary>
        /// Private and takes a raw pointer, so a tagRECT must first be copied to unmanaged memory
        /// with Marshal.StructureToPtr and freed afterwards.
        /// </summary>
        [DllImport("Lib\\libEasyPlayer-RTSP.dll",
            EntryPoint = "?EasyPlayer_SetRenderRect@@YAHHPAUtagRECT@@@Z",
            CallingConvention = CallingConvention.Cdecl)]
        private static extern int EasyPlayer_SetRenderRect(int channelId,
            IntPtr lpSrcRect);

        [DllImport("Lib\\libEasyPlayer-RTSP.dll",
            EntryPoint = "?EasyPlayer_ShowStatisticalInfo@@YAHHH@Z",
            CallingConvention = CallingConvention.Cdecl)]
        public static extern int
            EasyPlayer_ShowStatisticalInfo(int channelId, int show);

        [DllImport("Lib\\libEasyPlayer-RTSP.dll",
            EntryPoint = "?EasyPlayer_PlaySound@@YAHH@Z",
            CallingConvention = CallingConvention.Cdecl)]
        public static extern int EasyPlayer_PlaySound(int channelId);

        /// <summary>
        /// Takes no channel, unlike EasyPlayer_PlaySound.
        /// </summary>
        [DllImport("Lib\\libEasyPlayer-RTSP.dll",
            EntryPoint = "?EasyPlayer_StopSound@@YAHXZ",
            CallingConvention = CallingConvention.Cdecl)]
        public static extern int EasyPlayer_StopSound();


        /// <summary>
        /// Private, reached only through EasyPlayer_PicShot, which sets the folder before each
        /// shot.
        /// </summary>
        [DllImport("Lib\\libEasyPlayer-RTSP.dll",
            EntryPoint = "?EasyPlayer_SetManuPicShotPath@@YAHHPBD@Z",
            CallingConvention = CallingConvention.Cdecl)]
        private static extern int EasyPlayer_SetManuPicShotPath(int channelId, String shotPath);

        [DllImport("Lib\\libEasyPlayer-RTSP.dll",
            EntryPoint = "?EasyPlayer_StartManuPicShot@@YAHH@Z",
            CallingConvention = CallingConvention.Cdecl)]
        private static extern int EasyPlayer_StartManuPicShot(int channelId);

        [DllImport("Lib\\libEasyPlayer-RTSP.dll",
            EntryPoint = "?EasyPlayer_StopManuPicShot@@YAHH@Z",
            CallingConvention = CallingConvention.Cdecl)]
        private static extern int EasyPlayer_StopManuPicShot(int channelId);

        /// <summary>
        /// Takes a snapshot by opening a 200 ms capture window: it sets the folder, starts manual
        /// shots, sleeps and stops. The calling thread blocks for those 200 ms.
        /// </summary>
        public static int EasyPlayer_PicShot(int channelId, String shotPath = null)
        {
            int ret = -99;
            // With no path given, the default is a shotPath folder under the application base
            // directory, ending in a backslash.
            String path = null == shotPath ? AppDomain.CurrentDomain.BaseDirectory + "shotPath\\": shotPath;
            
            if (!Directory.Exists(path))
            {
                // CreateDirectory also creates any missing parent folders, so a nested custom path
                // works.
                Directory.CreateDirectory(path);
            }

            ret = EasyPlayer_SetManuPicShotPath(channelId, path);
            // Starting only after the path call ensures the shot goes to the folder just set.
            ret = EasyPlayer_StartManuPicShot(channelId);
            Thread.Sleep(200);
            ret = EasyPlayer_StopManuPicShot(channelId);
            // Each step overwrites ret, so the value returned is the stop call's result.
            return ret;
        }

        [DllImport("Lib\\libEasyPlayer-RTSP.dll",
            EntryPoint = "?EasyPlayer_StartManuRecording@@YAHH@Z",
            CallingConvention = CallingConvention.Cdecl)]
        private static extern int EasyPlayer_StartManuRecording(int channelId);

        /// <summary>
        /// Public overload of the private one-argument extern of the same name. Inside this method,
        /// the one-argument call binds to the extern, because C# prefers the candidate that needs
        /// no default argument, so there is no recursion. Recording continues until
        /// EasyPlayer_StopManuRecording is called.
        /// </summary>
        public static int EasyPlayer_StartManuRecording(int channelId, String recordPath = null)
        {
            int ret = -99;
            // With no path given, the default is a record folder under the application base
            // directory.
            String path = null == recordPath ? AppDomain.CurrentDomain.BaseDirectory + "record\\" : recordPath;

            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            // The folder is set before recording starts so the file goes there.
            ret = EasyPlayer_SetManuRecordPath(channelId, path);
            ret = EasyPlayer_StartManuRecording(channelId);
            return ret;
        }

        [DllImport("Lib\\libEasyPlayer-RTSP.dll",
            EntryPoint = "?EasyPlayer_SetManuRecordPath@@YAHHPBD@Z",
            CallingConvention = CallingConvention.Cdecl)]
        private static extern int EasyPlayer_SetManuRecordPath(int channelId, String recordPath);

        /// <summary>
        /// Public and separate from the start wrapper; call it with the same channelId to end a
        /// recording.
        /// </summary>
        [DllImport("Lib\\libEasyPlayer-RTSP.dll",
            EntryPoint = "?EasyPlayer_StopManuRecording@@YAHH@Z",
            CallingConvention = CallingConvention.Cdecl)]
        public static extern int EasyPlayer_StopManuRecording(int channelId);


        #endregion
    }


}
