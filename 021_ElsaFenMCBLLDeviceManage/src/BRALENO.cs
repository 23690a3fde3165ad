/*
 * Drives a networked plate-recognition camera through the native VLPRSDK library. Connect sets the
 * SDK up once per process, logs in, starts a live view into an off-screen PictureBox and sends a
 * CGI configuration string. OpenGate and SendData then send further CGI requests through
 * GetCommand, which does nothing unless the login ID is positive, so Connect must succeed before
 * either has any effect. Disconnect stops the live view, logs out and sets a closing flag, so
 * repeated calls do nothing until Connect clears the flag. ZKIPCSDK holds the P/Invoke
 * declarations and packed interop structs for four native libraries, of which BRALENO calls only
 * the VLPR functions.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ElsaFen.Common.Entities;
using Framework.Utility;
using Framework.Delegate;
using ElsaFen.MC.IBIZ;

namespace ElsaFen.MC.BLL.DeviceManage
{
    /// <summary>
    /// Fills the IRecognise contract for this camera type; several members return fixed values, and
    /// all real work goes through the login and play handles kept below.
    /// </summary>
    class BRALENO : RecogniseBase, IRecognise
    {
        #region
        /// <summary>
        /// Login handle returned by VLPR_Open. Zero or negative means no session; Connect,
        /// SendData, GetCommand and Close all test for a positive value.
        /// </summary>
        int m_dwLoginID = 0;
        /// <summary>
        /// Device port passed to VLPR_Open; CGI requests do not use it and rely on the default port
        /// of VLPR_CGIValue.
        /// </summary>
        readonly int m_Port = 90;
        /// <summary>
        /// Default login name and password, used both for VLPR_Open and for every CGI request;
        /// Connect replaces each with the value from m_deviceInfo when that value is not null.
        /// </summary>
        string m_LoginName = "admin";
        string m_LoginPassword = "admin";
        /// <summary>
        /// Set by Disconnect and cleared by Connect after VLPR_Open. It stops a second Disconnect
        /// from calling Close again, and it stops ReadPortData from reporting status after a
        /// disconnect.
        /// </summary>
        bool m_closeFlag = false;
        /// <summary>
        /// Live-view handle from VLPR_StartRealPlay; a positive value means video is playing. Close
        /// sets it to -1 and Disconnect then sets it to 0.
        /// </summary>
        int m_nPlayHandle = 0;
        /// <summary>
        /// Render target for the live view: reading its Handle creates the window, and Connect
        /// hands the control to m_AVCallback so the host can place it on screen.
        /// </summary>
        PictureBox m_pic = new PictureBox();
        public event ThreeParamsHandler<string, int, ushort> OnCallBackDeviceList;
        public event FourParamsHandler<string,int, ushort,ushort> NewOnCallBackDeviceList;
        #endregion
		/// <summary>
		/// 是否是初始化成功
		/// </summary>
		/// <returns><c>true</c>, 登录成功; <c>false</c>, 登录不成功.</returns>
        public bool GetDeviceState()
        {
            // Reports the InitOK flag of m_deviceInfo, not the login state; Connect never sets
            // that flag.
            return m_deviceInfo.InitOK;
        }
        /// <summary>
        /// 登录硬件
        /// </summary>
        /// <returns></returns>
        public override bool Connect()
        {
            // Any exception from the native calls is logged and Connect falls through to return
            // false.
            try
            {
                // A session that is already open is reused, so calling Connect twice does not log
                // in a second time.
                if (m_dwLoginID > 0)
                {
                    return true;
                }
                // VLPR_Setup runs once per process, guarded by the shared EnvironmentInfo flag, so
                // several camera instances share one setup. A nonzero result leaves the flag
                // false, so the next Connect retries the setup.
                if (!EnvironmentInfo.HasInitBRALENO)
                {
                    if (ZKIPCSDK.VLPR_Setup() != 0)
                    {
                        return false;
                    }
                    EnvironmentInfo.HasInitBRALENO = true;
                }

                // A null value keeps the default, while an empty string replaces it.
                if (m_deviceInfo.username != null)
                    m_LoginName = m_deviceInfo.username;
                if (m_deviceInfo.userpwd != null)
                    m_LoginPassword = m_deviceInfo.userpwd;

                // A non-positive result skips the block below and Connect returns false. That
                // value stays in m_dwLoginID, which is not positive, so the next Connect tries to
                // log in again.
                m_dwLoginID = ZKIPCSDK.VLPR_Open(m_MachineIP, m_Port, m_LoginName, m_LoginPassword);
                // Cleared here so that a later Disconnect runs Close for this session.
                m_closeFlag = false;
                if (m_dwLoginID > 0)
                {
                    // Starts the live view with stream mode 0, drawn into the hidden PictureBox.
                    m_nPlayHandle = ZKIPCSDK.VLPR_StartRealPlay(m_dwLoginID, 0, m_pic.Handle);
                    // Configures the camera over CGI. The parameters are sent as written, and the
                    // alarm server address is the local IP that GetIp chooses for the camera's
                    // subnet. The configuration is sent before the play handle is checked, and the
                    // result of GetCommand is ignored.
                    string sendBuf = string.Format("Group=Vlpr&AlarmUart=1&AlarmManual=1&UartBaudrate=7&UartMode=1&AlarmSwitch=1&AlarmServerip={0}", GetIp(m_MachineIP));
                    GetCommand(sendBuf);
                    // A negative play handle fails Connect, but the login stays open, so the next
                    // Connect returns true at the early check without starting video again.
                    if (m_nPlayHandle < 0)
                    {
                        return false;
                    }
                    // A play handle of zero still returns true, but m_AVCallback is not called.
                    if (m_nPlayHandle > 0)
                        if (m_AVCallback != null) m_AVCallback(m_avopsion, m_pic);
                    return true;
                }
            }
            catch (Exception ex)
            {
                WriteException.Write(ex);
            }
            return false;
        }
        /// <summary>
        /// 播放视频
        /// </summary>
        /// <returns></returns>
        public bool StartVideo()
        {
            // Always returns false; the live view is started by Connect, not here.
            bool _ret = false;
            return _ret;
        }

        public bool CallbackPictrueBox()
        {
            return false;
        }
        /// <summary>
        /// 判断是否支持副相机
        /// </summary>
        /// <returns></returns>
        public bool IsAuxiliaryCameraFlag()
        {
            return false;
        }
        /// <summary>
        /// 获取设备的车队信号灯状态(顺序防递归设备)
        /// </summary>
        /// <returns></returns>
        public int GetCarTeamSignal()
        {
            return -1;
        }
        /// <summary>
        /// 断开硬件
        /// </summary>
        /// 
        public void Disconnect()
        {
            // Only the first Disconnect after a Connect calls Close. Both handles then end at 0,
            // so the next Connect logs in again.
            if (!this.m_closeFlag)
            {
                Close();
                this.m_closeFlag = true;
                this.m_dwLoginID = 0;
                this.m_nPlayHandle = 0;
            }            
        }
        /// <summary>
        /// 获取支持功能列表
        /// </summary>
        public string GetFunList()
        {
            return string.Empty;
        }
        /// <summary>
        /// 清除Alprsdk
        /// </summary>
        public void CleanupAlprSDK()
        {
            // Releases the AlprSDK library; the VLPRSDK setup done in Connect is left as it is.
            AlprSDK.AlprSDK_Cleanup();
        }
        public static bool m_bIsInitIPCSDK = false;

        /// <summary>
        /// Stops the live view before logging out, and each step runs only when its handle is
        /// positive, so calling Close with no session does nothing.
        /// </summary>
        private void Close()
        {
            if (m_nPlayHandle > 0)
            {
                int ret = ZKIPCSDK.VLPR_StopRealPlay(m_nPlayHandle);
                m_nPlayHandle = -1;
            }
            if (m_dwLoginID > 0)
            {
                ZKIPCSDK.VLPR_Close(m_dwLoginID);
                m_dwLoginID = 0;
            }
        }
        /// <summary>
        /// 搜索接口：异步
        /// </summary>
        public void SearchDevice()
        {
        }
        public void StopFindDevice()
        {
        }
        /// <summary>
        /// Writes a BMP snapshot of the live view to picPath. When no live view is running, it does
        /// nothing.
        /// </summary>
        public void Capture(string picPath,List<string> vs)
        {
            if (m_nPlayHandle > 0)
            {
                ZKIPCSDK.VLPR_CapturePicture(m_nPlayHandle, picPath, ZKIPCSDK.E_PIC_TYPE.PIC_BMP);
            }
        }

        //开闸
        public override int OpenGate(string imageTimeStamp = "")
        {
            // Asks the camera over CGI to fire alarm output 2. It returns -1 without any request
            // when there is no session, because GetCommand checks the login first.
            string sendBuf = string.Format("Group=VlprManualAlarmOut&" +
                                           "AlarmOutNum=2");

            // Returns 0 when the CGI request succeeds and -1 otherwise, including when not
            // logged in.
            return GetCommand(sendBuf) ? 0 : -1;
        }
        //触发识别
        public override int RecogByManual()
        {
            return -1;
        }
        /// <summary>
        /// send data to LED Board
        /// </summary>
        /// <param name="data"></param>
        /// <param name="port"></param>
        /// <returns></returns>
        public override int SendData(byte[] data, int port,bool SendhexFlag, string imageTimeStamp = "")
        {
            // With no session it returns -1 and sends nothing. Note that the success value here is
            // 1, while OpenGate returns 0 on success.
            if (m_dwLoginID > 0)
            {
                string _sendData = string.Empty;
                // The bytes are hex-encoded as two uppercase digits each, so {0x1A, 0xFF} becomes
                // "1AFF". Null data sends an empty TextContent, and the request still goes out.
                if (data != null)
                {
                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < data.Length; i++)
                    {
                        sb.Append(data[i].ToString("X2"));
                    }
                    _sendData = sb.ToString();
                }
                string sendBuf = string.Format("Group=VlprUartTransfer&TextMode=1&TextContent={0}", _sendData);

                return GetCommand(sendBuf) ? 1 : -1;
            }
            return -1;
        }

        private bool GetCommand(string SendData)
        {
            if (!(m_dwLoginID > 0))
                return false;
            byte[] rbuf = new byte[1024];
            // Blocks the calling thread for 120 ms before every CGI request, including the
            // configuration request made during Connect.
            System.Threading.Thread.Sleep(120);
            bool bRet = ZKIPCSDK.VLPR_CGIValue(string.Format("http://{0}/cgi/vlpr_set?{1}", m_MachineIP, SendData), rbuf, m_LoginName, m_LoginPassword);
            return bRet;
        }
        /// <summary>
        /// Reads the camera's UART transfer group over CGI and passes the raw 1024-byte buffer,
        /// together with the login ID, to CallBackStatus. The buffer is passed even when the
        /// request fails, but nothing is passed once Disconnect has set the closing flag.
        /// </summary>
        private bool ReadPortData()
        {
            //Group=VlprUartTransfer
            byte[] rbuf = new byte[1024];
            bool bRet = ZKIPCSDK.VLPR_CGIValue(string.Format(@"http://{0}:115200/cgi/vlpr_get?Group=VlprUartTransfer", m_MachineIP),
                rbuf, m_LoginName, m_LoginPassword);
            if (!m_closeFlag)
            {
                base.CallBackStatus(m_dwLoginID, rbuf);
            }
            return bRet;
        }
        /// <summary>
        /// 获取Ip
        /// </summary>
        /// <param name="appointedLocalIP"></param>
        /// <returns></returns>
        private string GetIp(string appointedLocalIP)
        {
            string ip = "127.0.0.1";
            try
            {
                IList<string> list = EnvironmentInfo.GetIPAddress();
                foreach (var item in list)
                {
                    if (getIpNum(item) == getIpNum(appointedLocalIP))
                    {
                        return item;
                    }
                }
            }
            catch (Exception)
            {
            }
            return ip;
        }
        /// <summary>
        /// 转换Ip
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <returns></returns>
        private long getIpNum(string ipAddress)
        {
            //将目标ip地址字符串ipAddress transfer long
            try
            {
                string[] ip = ipAddress.Split('.');
                long a = int.Parse(ip[0]);
                long b = int.Parse(ip[1]);
                long c = int.Parse(ip[2]);
                long d = int.Parse(ip[3]);

                long ipNum = a * 256 * 256 * 256 + b * 256 * 256 + c * 256;
                return ipNum;
            }
            catch (Exception ex)
            {
                WriteException.Write(ex);
                return 0;
            }
        }

    }

    /// <summary>
    /// Static P/Invoke declarations for IPCSDK_Net, VLPRSDK, IPCSDK_CGI and HDVSDK_Play. The
    /// structs use sequential layout with Pack = 1, so their fields sit back to back with no
    /// padding, as the native side expects.
    /// </summary>
    public class ZKIPCSDK
    {
        #region 全局
        //关闭流布控
        [DllImport("IPCSDK_Net.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern bool IPCNET_StopVLPRListen();

        //初始化IpcsdkNet
        [DllImport("IPCSDK_Net.dll")]
        public static extern bool IPCNET_Init();
        //关闭IpcsdkNet
        [DllImport("IPCSDK_Net.dll")]
        public static extern bool IPCNET_Cleanup();
        //登陆摄像头
        [DllImport("IPCSDK_Net.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int IPCNET_Login(string sDevIP, int nDevPort, string sUserName, string sPassword, bool bIsValidation = false);
        //登出摄像头
        [DllImport("IPCSDK_Net.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern bool IPCNET_Logout(int lLoginID);
        /// <summary>
        /// 打开码流
        /// </summary>
        /// <param name="lLoginID">登陆设备句柄</param>
        /// <param name="pRealDataInfo">预览信息参数</param>
        /// <param name="fRealData">码流状态回调</param>
        /// <param name="pUserData">用户数据，回调中获取</param>
        /// <returns></returns>
        [DllImport("IPCSDK_Net.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int IPCNET_StartRealData(int lLoginID, ref S_REALDATA_INFO pRealDataInfo, CBRealData fRealData, IntPtr pUserData);
        /// <summary>
        /// 关闭码流
        /// </summary>
        /// <param name="lRealHandle">码流句柄</param>
        /// <returns></returns>
        [DllImport("IPCSDK_Net.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern bool IPCNET_StopRealData(int lRealHandle);
        /// <summary>
        /// 搜索摄像头
        /// </summary>
        /// <param name="info">[out] 搜索结果数组</param>
        /// <param name="nArrayLen">[in] 数组的长度, 最多能搜索到多少个摄像头,  建议初始化为128</param>
        /// <param name="nWaitTimeMs">[in] 等待时间（毫秒)</param>
        /// <returns>true 成功，false 失败</returns>
        [DllImport("IPCSDK_Net.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern bool IPCNET_Lan_Search(ref S_LANSEARCH_INFO info, int nArrayLen, int nWaitTimeMs);
        //码流回调函数类型
        public delegate void CBHeartbeat(int lHeartHandle, S_HEARTBEAT_INFO pHeartbeat, IntPtr pUserData);
        /// <summary>
        /// When an instance of this delegate is handed to native code, the caller must keep it
        /// referenced for as long as it stays registered; otherwise the garbage collector may
        /// reclaim it while native code still calls it.
        /// </summary>
        public delegate void CBRealData(int lRealHandle, E_REALDATA_TYPE eDataType, IntPtr pBuffer, uint lBufSize, IntPtr pUserData);
        //码流数据类型
        public enum E_REALDATA_TYPE : uint
        {
            /// <summary>
            /// Implicit values 0, 1 and 2, passed as a uint.
            /// </summary>
            REALDATA_HEAD,
            REALDATA_VIDEO,
            REALDATA_AUDIO
        }
        //图片类型
        public enum E_PIC_TYPE : uint
        {
            /// <summary>
            /// PIC_JPEG is 0 and PIC_BMP is 1; Capture always asks for PIC_BMP.
            /// </summary>
            PIC_JPEG,
            PIC_BMP
        }
        //帧类型
        public enum E_FRAME_TYPE : uint
        {
            FT_UYVY
        }
        //码流编码
        public enum E_ENCODE_TYPE : int
        {
            /// <summary>
            /// Explicit values start at 1, so 0 matches no member.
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
            /// Passed by ref to IPCNET_StartRealData; with Pack = 1 the three 4-byte fields take 12
            /// bytes.
            /// </summary>
            public int lChannel;
            public int lStreamMode;                          // 码流类型参数，见E_STREAM_MODE定义
            public E_ENCODE_TYPE eEncodeType;                // 码流编码，见E_ENCODE_TYPE 定义
        }
        //搜索信息结构
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct S_LANSEARCH_INFO
        {
            public int nDevType;                                // 设备类型
            /// <summary>
            /// Each ByValArray field is marshaled inline with exactly SizeConst bytes. Counting 4 +
            /// 4×4 + 6 + 3×4 + 1 gives a 39-byte struct.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] ucSoftWareVersion;                   // 软件版本
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] ucDeviceIP;                           // IP地址
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] ucSubnetIP;                           // 子网掩码
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] ucGateway;                                // 网关
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] ucDevMac;                             // MAC地址
            public int nHttpPort;                               // Http服务端口
            public int nVideoPort;                              // 视频服务端口
            public int nRtspPort;                               // RTspv端口
            public byte ucReserved;                         // 是否被登陆(0:否，1:是)
        }

        //请求串口类型
        public enum E_REQ_SERIAL_TYPE : uint
        {
            /// <summary>
            /// Values 0 to 3, passed as the request type to IPCNET_SendTransparantSerialControl.
            /// </summary>
            SERIAL_SWITCH_TYPE,
            SERIAL_CONNECT_TYPE,
            SERIAL_SET_TYPE,
            SERIAL_SEND_TYPE
        };
        //视频帧信息
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct S_FRAMEINFO
        {
            /// <summary>
            /// Five 4-byte fields, since E_FRAME_TYPE is a uint, so the struct takes 20 bytes.
            /// </summary>
            public int nWidth;
            public int nHeight;
            public int nStamp;
            public E_FRAME_TYPE eFrameType;
            public int nFrameRate;
        }
        //视频初始化头
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct S_MEDIAINFO
        {
            /// <summary>
            /// With Pack = 1, the two uints, two bytes, one uint and one byte take 15 bytes, with
            /// no padding after the single-byte fields.
            /// </summary>
            public uint wWidth;
            public uint wHeight;
            // 视频帧率
            public byte byFrameRate;
            // 音频通道 
            public byte byChannels;
            // 采样率 
            public uint wSamplesPerSec;
            // 视频编码
            public byte cVideoCodec;
        }
        //心跳事件
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct S_HEARTBEAT_INFO
        {
            /// <summary>
            /// A one-byte live flag followed by a fixed 19-byte reserved block, 20 bytes in total.
            /// </summary>
            public Byte cLive;
            /*保留位*/
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 19)]
            public byte[] cReserved;
        }

        //透明串口
        public delegate void CBTransparantSerial(int result, IntPtr pdata, int ndatalen, byte[] pUserData);
        /// <summary>
        /// 打开透明串口
        /// </summary>
        /// <param name="lLoginID">登陆设备句柄</param>
        /// <param name="nChannel">摄像头通道</param>
        /// <param name="fTransparantSerial">回调函数</param>
        /// <param name="pUserData"></param>
        /// <returns></returns>
        [DllImport("IPCSDK_Net.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern bool IPCNET_OpenTransparantSerialControl(int lLoginID, int nChannel, CBTransparantSerial fTransparantSerial, byte[] pUserData = null);
        /// <summary>
        /// Sends a request on the transparent serial channel opened above; pdata holds ndatalen
        /// bytes, and the four integer parameters are passed through unchanged.
        /// </summary>
        [DllImport("IPCSDK_Net.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern bool IPCNET_SendTransparantSerialControl(int lLoginID, E_REQ_SERIAL_TYPE eSerialReqType, int iParam1, int iParam2, int iParam3, int iParam4, byte[] pdata, int ndatalen);
        /// <summary>
        /// Closes the transparent serial channel for the given login handle.
        /// </summary>
        [DllImport("IPCSDK_Net.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern bool IPCNET_CloseTransparantSerialControl(int lLoginID);
        #endregion
        /*硬件识别*/
        /// <summary>
        /// 硬件初始化
        /// </summary>
        /// <returns></returns>
        [DllImport("VLPRSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int VLPR_Setup();
        /// <summary>
        /// 硬件释放
        /// </summary>
        [DllImport("VLPRSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void VLPR_Cleanup();
        /// <summary>
        /// 登陆摄像机
        /// </summary>
        /// <param name="sDevIP"></param>
        /// <param name="nDevPort"></param>
        /// <param name="sUserName"></param>
        /// <param name="sPassword"></param>
        /// <returns></returns>
        [DllImport("VLPRSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int VLPR_Open(string sDevIP, int nDevPort, string sUserName, string sPassword);
        /// <summary>
        /// 登出摄像机
        /// </summary>
        /// <param name="lLoginID"></param>
        /// <returns></returns>
        [DllImport("VLPRSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern bool VLPR_Close(int lLoginID);
        /// <summary>
        /// 开始视频显示
        /// </summary>
        /// <param name="nLoginID"></param>
        /// <param name="nStreamMode"></param>
        /// <param name="hWnd"></param>
        /// <returns></returns>
        [DllImport("VLPRSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int VLPR_StartRealPlay(int nLoginID, int nStreamMode, System.IntPtr hWnd);
        /// <summary>
        /// 关闭视频显示
        /// </summary>
        /// <param name="nPlayHandle"></param>
        /// <returns></returns>
        [DllImport("VLPRSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int VLPR_StopRealPlay(int nPlayHandle);
        /// <summary>
        /// 发送http请求
        /// </summary>
        /// <param name="sUrl"></param>
        /// <param name="sValue"></param>
        /// <param name="sUsername"></param>
        /// <param name="sPassword"></param>
        /// <param name="iWaitTime"></param>
        /// <param name="nPort"></param>
        /// <returns></returns>
        [DllImport("VLPRSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern bool VLPR_CGIValue(string sUrl, byte[] sValue, string sUsername, string sPassword, int iWaitTime = 800, int nPort = 80);
        /// <summary>
        /// Same signature and defaults as VLPR_CGIValue, but taken from IPCSDK_CGI.dll. As with all
        /// C# optional parameters, the 800 ms wait and port 80 are filled in at each call site.
        /// </summary>
        [DllImport("IPCSDK_CGI.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern bool IPCCGI_SetValue(string sUrl, byte[] sValue, string sUsername, string sPassword, int iWaitTime = 800, int nPort = 80);
        /// <summary>
        /// 抓图（.bpm只支持成员板抓图，其他抓jpg格式）
        /// </summary>
        /// <param name="nPlayHandle"></param>
        /// <param name="sPicFileName"></param>
        /// <param name="ePicType"></param>
        /// <returns></returns>
        [DllImport("VLPRSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern bool VLPR_CapturePicture(int nPlayHandle, string sPicFileName, E_PIC_TYPE ePicType);


        #region 视频播放
        /// <summary>
        /// 初始化SDK
        /// </summary>
        /// <returns></returns>
        [DllImport("HDVSDK_Play.dll")]
        public static extern bool HDVPLAY_Init();
        /// <summary>
        /// 关闭SDK
        /// </summary>
        /// <returns></returns>
        [DllImport("HDVSDK_Play.dll")]
        public static extern bool HDVPLAY_Cleanup();
        /// <summary>
        /// 获取SDK错误
        /// </summary>
        /// <returns></returns>
        [DllImport("HDVSDK_Play.dll")]
        public static extern int HDVPLAY_GetLastError();
        /// <summary>
        /// 打开视频流
        /// </summary>
        /// <param name="pStreamHead"></param>
        /// <param name="lStreamHeadSize"></param>
        /// <returns></returns>
        [DllImport("HDVSDK_Play.dll")]
        public static extern int HDVPLAY_OpenStream(IntPtr pStreamHead, uint lStreamHeadSize);
        /// <summary>
        /// 输入码流
        /// </summary>
        /// <param name="lPlayHandle"></param>
        /// <param name="pStreamBuf"></param>
        /// <param name="lStreamBufSize"></param>
        /// <returns></returns>
        [DllImport("HDVSDK_Play.dll")]
        public static extern bool HDVPLAY_InputData(int lPlayHandle, IntPtr pStreamBuf, UInt32 lStreamBufSize);
        /// <summary>
        /// 播放起
        /// </summary>
        /// <param name="lPlayHandle"></param>
        /// <param name="hPlayWnd"></param>
        /// <param name="bCloseSound"></param>
        /// <returns></returns>
        [DllImport("HDVSDK_Play.dll")]
        public static extern bool HDVPLAY_Play(int lPlayHandle, IntPtr hPlayWnd, bool bCloseSound = false);
        /// <summary>
        /// 图片抓取
        /// </summary>
        /// <param name="lPlayHandle"></param>
        /// <param name="sPicFileName"></param>
        /// <param name="ePicType"></param>
        /// <returns></returns>
        [DllImport("HDVSDK_Play.dll")]
        public static extern bool HDVPLAY_CapturePicture(int lPlayHandle, string sPicFileName, E_PIC_TYPE ePicType);
        #endregion


    }
}
