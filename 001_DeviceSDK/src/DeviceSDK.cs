using System;
using System.Runtime.InteropServices;
namespace DeviceSDK
{
    #region 枚举类型

    /// <summary>
    /// 车牌颜色
    /// </summary>
    public enum ePlateColor
    {
        COLOR_BLACK = 0,  //黑色       	  
        /// <summary>
        /// Colour values are sparse codes, not indexes; a new colour needs its explicit value
        /// rather than the next integer.
        /// </summary>
        COLOR_GREEN = 20,  //--绿色       
        COLOR_BLUE = 30,  //-- 蓝色       
        COLOR_YELLOW = 50,  //--黄色
        COLOR_WHITE = 255, //--白色       
    }
    /// <summary>
    /// 设备类型
    /// </summary>
    public enum enumDeviceType
    {
        IPCamera = 1,
        ZK_TC = 2,
        ZK_IPCamera = 3,
        ZK_IPCameraEx = 4,
    }
    /// <summary>
    /// 安装距离
    /// </summary>
    public enum tInstallDist
    {
        /// <summary>
        /// Each value is an index into distance bands, ordered from nearest to farthest; the device
        /// reads the number, so order matters.
        /// </summary>
        DistLT35 = 0,         // 距离小于3.5米
        DistLT45 = 1,        // 距离小于4.5米
        DistLT5 = 2,         // 距离小于5米  
        DistLT6 = 3,         // 距离小于6米
        DistMT6 = 4,         // 距离大于6米
    }
    /// <summary>
    /// 输出模式
    /// </summary>
    public enum tOutputMode
    {
        OutputAll = 0,  //输出所有模式   
        OutputFilterGoAwayCar = 1, //过滤远离车辆模式  
        OutputFilterComeCloseCar = 2  //过滤靠近车辆模式
    }
    /// <summary>
    /// 车牌类型
    /// </summary>
    public enum tPLATE_SYM_ID
    {
        /// <summary>
        /// Values count up implicitly from 0, so inserting or removing a member renumbers every
        /// later province code sent to the device.
        /// </summary>
        PLATE_SYM_BEIJING = 0,
        PLATE_SYM_TIANJIN,
        PLATE_SYM_SANXI,   //山西
        PLATE_SYM_HEBEI,
        PLATE_SYM_MENG,    //内蒙
        PLATE_SYM_LIAO,
        PLATE_SYM_JI,      //吉林
        PLATE_SYM_HEI,      //黑龙江
        PLATE_SYM_HU,      //沪
        PLATE_SYM_SU,      //苏
        PLATE_SYM_ZHE,     //浙
        PLATE_SYM_WAN,
        PLATE_SYM_MIN,
        PLATE_SYM_JIANGXI,
        PLATE_SYM_LU,     //鲁
        PLATE_SYM_YU,
        PLATE_SYM_HUBEI,
        PLATE_SYM_XIANG,
        PLATE_SYM_YUE,    //粤
        PLATE_SYM_GUI,
        PLATE_SYM_QIONG,  //琼
        PLATE_SYM_CHUAN,  //川
        PLATE_SYM_GUIZHOU,
        PLATE_SYM_YUN,
        PLATE_SYM_ZANG,   //藏
        PLATE_SYM_SHAN,
        PLATE_SYM_GANSU,
        PLATE_SYM_QING,
        PLATE_SYM_NING,    //宁
        PLATE_SYM_XIN,     //新
        PLATE_SYM_CHONGQING
    }
    /// <summary>
    /// 触发模式
    /// </summary>
    public enum tTriggerMode
    {
        TriggerByVideo = 0,     //视频触发模式
        TriggerBySensor = 1,     //感应器触发模式
        /// <summary>
        /// TriggerByAll starts from video and also accepts the sensor.
        /// </summary>
        TriggerByAll = 2,        //视频启动和感应触发模式
    }
    /// <summary>
    /// 识别模式
    /// </summary>
    public enum tRecogMode
    {
        RecogBySingleFrame = 0,  //单帧识别
        RecogByMultiFrame = 1,  //多帧识别
    }
    /// <summary>
    /// 图片上传模式
    /// </summary>
    public enum tUploadMode
    {
        UploadByFTP = 0,   //FTP方式存储图像模式
        UploadBySDK = 1,   //SDK方式存储图像模式
        UploadByJSON = 2,   //JSON格式消息
        UploadByUDisk = 3   //直接保存到U盘
    }

    #endregion


    #region 结构体类型

    /// <summary>
    /// Sequential layout keeps the three plane pointers first, then three strides, then width and
    /// height; native frame code reads fields by offset, so reordering or retyping any of them
    /// shifts every later field.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct VzYUV420P
    {
        /// <summary>
        /// Y数据起始地址
        /// </summary>
        public IntPtr pY;
        /// <summary>
        /// U数据起始地址
        /// </summary>
        public IntPtr pU;
        /// <summary>
        /// V数据起始地址
        /// </summary>
        public IntPtr pV;

        /// <summary>
        /// Y数据跨度
        /// </summary>
        private int widthStepY;
        /// <summary>
        /// U数据跨度
        /// </summary>
        private int widthStepU;
        /// <summary>
        /// V数据跨度
        /// </summary>
        private int widthStepV;

        /// <summary>
        /// 数据宽度
        /// </summary>
        private Int32 width;
        /// <summary>
        /// 数据高度
        /// </summary>
        private Int32 height;

    }

    /// <summary>
    /// Two ints in sequence, x then y; the order must match the native point layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct XPoint
    {
        /// <summary>
        /// 横坐标
        /// </summary>
        public int x;
        /// <summary>
        /// 纵坐标
        /// </summary>
        public int y;
    }





    /// <summary>
    /// Sequential layout packs a ushort and two bytes into four bytes; widening nMonth or nDay to
    /// int would change the size native code expects.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct XDate
    {
        /// <summary>
        /// for example 2008
        /// </summary>
        public ushort nYear;                          // 年

        /// <summary>
        /// 月
        /// </summary>
        public byte nMonth;                           // 月

        /// <summary>
        /// 1-31
        /// </summary>
        public byte nDay;                             // 日 1-31
    }


    /// <summary>
    /// Field order is left, right, top, bottom, not left, top, right, bottom; native code reads by
    /// position, so swapping fields silently swaps axes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct XRect
    {
        /// <summary>
        /// 左边界
        /// </summary>
        public int left;

        /// <summary>
        /// 右边界
        /// </summary>
        public int right;

        /// <summary>
        /// 上边界
        /// </summary>
        public int top;

        /// <summary>
        /// 下边界
        /// </summary>
        public int bottom;

    }

    #endregion


}
