using System;
using System.Runtime.InteropServices;

namespace DeviceSDK
{
    public class ZKIPCSDK
    {
        /// <summary>
        /// 初始化回放解码库
        /// </summary>
        /// <returns></returns>
        [DllImport("HDVSDK_Play.dll")]
        public static extern bool HDVPLAY_Init();

        /// <summary>
        /// 反初始化
        /// </summary>
        /// <returns></returns>
        [DllImport("HDVSDK_Play.dll")]
        public static extern bool HDVPLAY_Cleanup();

        /// <summary>
        /// 获取回放错误
        /// </summary>
        /// <returns></returns>
        [DllImport("HDVSDK_Play.dll")]
        public static extern int HDVPLAY_GetLastError();

        /// <summary>
        /// 创建回放链接
        /// </summary>
        /// <param name="pStreamHead"></param>
        /// <param name="lStreamHeadSize"></param>
        /// <returns></returns>
        [DllImport("HDVSDK_Play.dll")]
        public static extern int HDVPLAY_OpenStream(IntPtr pStreamHead, uint lStreamHeadSize);

        /// <summary>
        /// 送入数据
        /// </summary>
        /// <param name="lPlayHandle"></param>
        /// <param name="pStreamBuf"></param>
        /// <param name="lStreamBufSize"></param>
        /// <returns></returns>
        [DllImport("HDVSDK_Play.dll")]
        public static extern bool HDVPLAY_InputData(int lPlayHandle, IntPtr pStreamBuf, uint lStreamBufSize);

        /// <summary>
        /// 播放
        /// </summary>
        /// <param name="lPlayHandle"></param>
        /// <param name="hPlayWnd"></param>
        /// <param name="bCloseSound"></param>
        /// <returns></returns>
        [DllImport("HDVSDK_Play.dll")]
        public static extern bool HDVPLAY_Play(int lPlayHandle, IntPtr hPlayWnd, bool bCloseSound = false);

        /// <summary>
        /// 回放截图
        /// </summary>
        /// <param name="lPlayHandle"></param>
        /// <param name="sPicFileName"></param>
        /// <param name="ePicType"></param>
        /// <returns></returns>
        [DllImport("HDVSDK_Play.dll")]
        public static extern bool HDVPLAY_CapturePicture(int lPlayHandle, string sPicFileName, E_PIC_TYPE ePicType);


        /// <summary>
        /// 停止VLPR监听
        /// </summary>
        /// <returns></returns>
        [DllImport("IPCSDK_Net.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern bool IPCNET_StopVLPRListen();

        /// <summary>
        /// 初始化
        /// </summary>
        /// <returns></returns>
        [DllImport("IPCSDK_Net.dll")]
        public static extern bool IPCNET_Init();

        /// <summary>
        /// 反初始化
        /// </summary>
        /// <returns></returns>
        [DllImport("IPCSDK_Net.dll")]
        public static extern bool IPCNET_Cleanup();

        /// <summary>
        /// 登录
        /// </summary>
        /// <param name="sDevIP"></param>
        /// <param name="nDevPort"></param>
        /// <param name="sUserName"></param>
        /// <param name="sPassword"></param>
        /// <param name="bIsValidation"></param>
        /// <returns></returns>
        [DllImport("IPCSDK_Net.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int IPCNET_Login(string sDevIP, int nDevPort, string sUserName, string sPassword, bool bIsValidation = false);

        /// <summary>
        /// 登出
        /// </summary>
        /// <param name="lLoginID"></param>
        /// <returns></returns>
        [DllImport("IPCSDK_Net.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern bool IPCNET_Logout(int lLoginID);

        /// <summary>
        /// 开启实时数据
        /// </summary>
        /// <param name="lLoginID"></param>
        /// <param name="pRealDataInfo"></param>
        /// <param name="fRealData"></param>
        /// <param name="pUserData"></param>
        /// <returns></returns>
        [DllImport("IPCSDK_Net.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int IPCNET_StartRealData(int lLoginID, ref S_REALDATA_INFO pRealDataInfo, CBRealData fRealData, IntPtr pUserData);

        /// <summary>
        /// 关闭实时数据
        /// </summary>
        /// <param name="lRealHandle"></param>
        /// <returns></returns>
        [DllImport("IPCSDK_Net.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern bool IPCNET_StopRealData(int lRealHandle);

        /// <summary>
        /// 搜索摄像机
        /// </summary>
        /// <param name="info"></param>
        /// <param name="nArrayLen"></param>
        /// <param name="nWaitTimeMs"></param>
        /// <returns></returns>
        [DllImport("IPCSDK_Net.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern bool IPCNET_Lan_Search(ref S_LANSEARCH_INFO info, int nArrayLen, int nWaitTimeMs);

        /// <summary>
        /// 通用设置CGI
        /// </summary>
        /// <param name="sUrl"></param>
        /// <param name="sValue"></param>
        /// <param name="sUsername"></param>
        /// <param name="sPassword"></param>
        /// <param name="iWaitTime"></param>
        /// <param name="nPort"></param>
        /// <returns></returns>
        [DllImport("IPCSDK_CGI.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern bool IPCCGI_SetValue(string sUrl, byte[] sValue, string sUsername, string sPassword, int iWaitTime = 800, int nPort = 80);

        /// <summary>
        /// 开启透明串口
        /// </summary>
        /// <param name="lLoginID"></param>
        /// <param name="nChannel"></param>
        /// <param name="fTransparantSerial"></param>
        /// <param name="pUserData"></param>
        /// <returns></returns>
        [DllImport("IPCSDK_Net.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern bool IPCNET_OpenTransparantSerialControl(int lLoginID, int nChannel, CBTransparantSerial fTransparantSerial, byte[] pUserData = null);

        /// <summary>
        /// 发送透明串口
        /// </summary>
        /// <param name="lLoginID"></param>
        /// <param name="eSerialReqType"></param>
        /// <param name="iParam1"></param>
        /// <param name="iParam2"></param>
        /// <param name="iParam3"></param>
        /// <param name="iParam4"></param>
        /// <param name="pdata"></param>
        /// <param name="ndatalen"></param>
        /// <returns></returns>
        [DllImport("IPCSDK_Net.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern bool IPCNET_SendTransparantSerialControl(int lLoginID, E_REQ_SERIAL_TYPE eSerialReqType, int iParam1, int iParam2, int iParam3, int iParam4, byte[] pdata, int ndatalen);

        /// <summary>
        /// 关闭透明串口
        /// </summary>
        /// <param name="lLoginID"></param>
        /// <returns></returns>
        [DllImport("IPCSDK_Net.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern bool IPCNET_CloseTransparantSerialControl(int lLoginID);

        /// <summary>
        /// VLPR_Setup
        /// </summary>
        /// <returns></returns>
        [DllImport("VLPRSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int VLPR_Setup();

        /// <summary>
        /// VLPR_Cleanup
        /// </summary>
        [DllImport("VLPRSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void VLPR_Cleanup();

        /// <summary>
        /// 打开
        /// </summary>
        /// <param name="sDevIP"></param>
        /// <param name="nDevPort"></param>
        /// <param name="sUserName"></param>
        /// <param name="sPassword"></param>
        /// <returns></returns>
        [DllImport("VLPRSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int VLPR_Open(string sDevIP, int nDevPort, string sUserName, string sPassword);

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="lLoginID"></param>
        /// <returns></returns>
        [DllImport("VLPRSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern bool VLPR_Close(int lLoginID);

        /// <summary>
        /// VLPR_StartRealPlay
        /// </summary>
        /// <param name="nLoginID"></param>
        /// <param name="nStreamMode"></param>
        /// <param name="hWnd"></param>
        /// <returns></returns>
        [DllImport("VLPRSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int VLPR_StartRealPlay(int nLoginID, int nStreamMode, IntPtr hWnd);

        /// <summary>
        /// 关闭实时预览
        /// </summary>
        /// <param name="nPlayHandle"></param>
        /// <returns></returns>
        [DllImport("VLPRSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int VLPR_StopRealPlay(int nPlayHandle);

        /// <summary>
        /// VLPRSDK CGI通用命令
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
        /// VLPR截图
        /// </summary>
        /// <param name="nPlayHandle"></param>
        /// <param name="sPicFileName"></param>
        /// <param name="ePicType"></param>
        /// <returns></returns>
        [DllImport("VLPRSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern bool VLPR_CapturePicture(int nPlayHandle, string sPicFileName, E_PIC_TYPE ePicType);

        /// <summary>
        /// 心跳回调
        /// </summary>
        /// <param name="lHeartHandle"></param>
        /// <param name="pHeartbeat"></param>
        /// <param name="pUserData"></param>
        public delegate void CBHeartbeat(int lHeartHandle, S_HEARTBEAT_INFO pHeartbeat, IntPtr pUserData);

        /// <summary>
        /// 实时数据回调
        /// </summary>
        /// <param name="lRealHandle"></param>
        /// <param name="eDataType"></param>
        /// <param name="pBuffer"></param>
        /// <param name="lBufSize"></param>
        /// <param name="pUserData"></param>
        public delegate void CBRealData(int lRealHandle, E_REALDATA_TYPE eDataType, IntPtr pBuffer, uint lBufSize, IntPtr pUserData);

        /// <summary>
        /// 透明串口回调
        /// </summary>
        /// <param name="result"></param>
        /// <param name="pdata"></param>
        /// <param name="ndatalen"></param>
        /// <param name="pUserData"></param>
        public delegate void CBTransparantSerial(int result, IntPtr pdata, int ndatalen, byte[] pUserData);
    }
}
