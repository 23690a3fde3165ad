/*
 * Wraps the plcommpro.dll native library in static P/Invoke methods and drives one networked
 * controller through them, keyed by the integer handle that Connect returns. Connect opens a TCP
 * session to m_MachineIP, then starts a thread whose only job is to launch the BackgroundWorker
 * status loop, which runs until Runing turns false. That loop first raises one progress report,
 * which issues a Download request. It then repeatedly either reports the device offline through
 * m_StatusCallback while no handle is held, or sends a Heartbeat through Execute. Disconnect
 * releases the handle and stops the loop, and ReConnect chains the two. The control, parameter and
 * whitelist helpers wrap their native call in a try block and return -2 when it throws.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ElsaFen.MC.BLL.ChargingStandard;
using ElsaFen.Common.Entities;
using ElsaFen.MC.BLL.HR;
using ElsaFen.MC.BLL.DeviceRecord;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using Image=System.Drawing.Image;
using Framework.Delegate;
using ElsaFen.Common.Model.Enum;
using System.Net.NetworkInformation;
using ElsaFen.MC.BLL.SystemSetting;
using ElsaFen.MC.IBIZ;
namespace ElsaFen.MC.BLL.DeviceManage
{
    /// <summary>
    /// Static entry points into plcommpro.dll with ANSI string marshalling; the handle from Connect
    /// is the first argument of the per-device calls. Methods taking ref byte Buffer are called
    /// with ref array[0], so the native side writes into the managed array, and a BufferSize
    /// argument, where present, tells it the capacity.
    /// </summary>
    public class PullSDK
    {
        /// <summary>
        /// Takes a comma-separated key=value string like the one built in ZKC4.Connect; ZKC4 treats
        /// a result above zero as a valid handle.
        /// </summary>
        [DllImport("plcommpro.dll", CharSet = CharSet.Ansi, EntryPoint = "Connect")]
        public static extern int Connect(string Parameters);

        [DllImport("plcommpro.dll", CharSet = CharSet.Ansi, EntryPoint = "Disconnect")]
        public static extern void Disconnect(int handle);

        [DllImport("plcommpro.dll", CharSet = CharSet.Ansi, EntryPoint = "SetDeviceParam")]
        public static extern int SetDeviceParam(int handle, string ItemValues);

        [DllImport("plcommpro.dll", CharSet = CharSet.Ansi, EntryPoint = "GetDeviceParam")]
        public static extern int GetDeviceParam(int handle, ref byte Buffer, int BufferSize, string Items);

        [DllImport("plcommpro.dll", CharSet = CharSet.Ansi, EntryPoint = "ControlDevice")]
        public static extern int ControlDevice(int handle, int OperationID, int Param1, int Param2, int Param3, int Param4, string Options);

        [DllImport("plcommpro.dll", CharSet = CharSet.Ansi, EntryPoint = "SetDeviceData")]
        public static extern int SetDeviceData(int handle, string TableName, string Data, string Options);

        [DllImport("plcommpro.dll", CharSet = CharSet.Ansi, EntryPoint = "GetDeviceDataCount")]
        public static extern int GetDeviceDataCount(int handle, string TableName, string Filter, string Options);

        [DllImport("plcommpro.dll", CharSet = CharSet.Ansi, EntryPoint = "GetDeviceData")]
        public static extern int GetDeviceData(int handle, ref byte Buffer, int BufferSize, string TableName, string FieldNames, string Filter, string Options);

        [DllImport("plcommpro.dll", CharSet = CharSet.Ansi, EntryPoint = "DeleteDeviceData")]
        public static extern int DeleteDeviceData(int handle, string TableName, string Data, string Options);

        [DllImport("plcommpro.dll", CharSet = CharSet.Ansi, EntryPoint = "GetRTLogExt")]
        public static extern int GetRTLogExt(int handle, ref byte Buffer, int BufferSize);

        /// <summary>
        /// Takes no buffer size; ZKC4.SearchDevice passes a 64 KB array and parses the reply as
        /// CRLF-separated lines of comma-separated key=value pairs.
        /// </summary>
        [DllImport("plcommpro.dll", CharSet = CharSet.Ansi, EntryPoint = "SearchDevice")]
        public static extern int SearchDevice(string CommType, string Address, ref byte Buffer);

        [DllImport("plcommpro.dll", CharSet = CharSet.Ansi, EntryPoint = "ModifyIPAddress")]
        public static extern int ModifyIPAddress(string CommType, string Address, string Buffer);

        [DllImport("plcommpro.dll", CharSet = CharSet.Ansi, EntryPoint = "PullLastError")]
        public static extern int PullLastError();
    

    }
    internal class ZKC4 : RecogniseBase, IRecognise, Framework.IBIZBase.IBizBase
    {
        /// <summary>
        /// Native handle from PullSDK.Connect; above zero means connected and it is passed to every
        /// device call, while Disconnect resets it to 0 so the status loop reports offline.
        /// </summary>
        private int m_dwLoginID = 0;
        /// <summary>
        /// Keeps bgw_DoWork looping; set by Connect and cleared only as the last step of
        /// Disconnect.
        /// </summary>
        private bool Runing = false;
        /// <summary>
        /// One status object reused for every offline report the loop sends, so callbacks receive
        /// the same instance each time.
        /// </summary>
        ElsaFen.Common.Model.DeviceStatusInfo statuInfo1 = new ElsaFen.Common.Model.DeviceStatusInfo();
        BackgroundWorker bgw = new BackgroundWorker();
        /// <summary>
        /// Set by Connect so the worker's next pass raises one progress report, which sends a
        /// Download request; the worker clears it, as does GetOfflineRecordInfo.
        /// </summary>
        private bool IsFirst = false;
        /// <summary>
        /// Created on each Connect; it only starts bgw and then ends.
        /// </summary>
        System.Threading.Thread heartBeadThread = null;
        /// <summary>
        /// Wires the worker so it can report progress; the loop ends through Runing rather than
        /// CancelAsync.
        /// </summary>
        public ZKC4()
        {
            bgw.WorkerSupportsCancellation = true;
            bgw.DoWork += new DoWorkEventHandler(bgw_DoWork);
            bgw.WorkerReportsProgress = true;
            bgw.ProgressChanged += new ProgressChangedEventHandler(bgw_ProgressChanged);
        }

        /// <summary>
        /// Reads the base-class InitOK flag, not m_dwLoginID, so it does not follow the current
        /// handle.
        /// </summary>
        public bool GetDeviceState()
        {
       

            return m_deviceInfo.InitOK;
        }
        /// <summary>
        /// 回调设备列表
        /// </summary>
        public event ThreeParamsHandler<string, int, ushort> OnCallBackDeviceList;


        public event FourParamsHandler<string, int, ushort, ushort> NewOnCallBackDeviceList;
        /// <summary>
        /// Each pass makes up to three attempts. With no handle it sleeps 10 ms and sends an
        /// offline report, so a disconnected device yields three reports per pass. With a handle it
        /// sends a Heartbeat and stops retrying on a null or Success response; otherwise it waits
        /// 20 ms and tries again. Exceptions are logged and the loop continues.
        /// </summary>
        private void bgw_DoWork(object sender, DoWorkEventArgs e)
        {
            while (this.Runing)
            {
                try
                {
                    ElsaFen.Common.Model.CResponse pRetResponse = null;
                    if (IsFirst)
                    {
                        // Raises ProgressChanged once per connect; because RunWorkerAsync is
                        // called from heartBeadThread, the handler is not marshalled onto a UI
                        // thread.
                        bgw.ReportProgress(1);
                        IsFirst = false;
                    }
       
                    int tryCount = 0;
                    while (tryCount < 3)
                    {

                        if (m_dwLoginID <= 0)
                        {
                            Thread.Sleep(10);
                            statuInfo1.DeviceStatus = ElsaFen.Common.Model.Enum.enumDeviceStatus.DeviceStatus_OffLine;
                            //链接断开回调
                            if (m_StatusCallback != null)
                                m_StatusCallback(m_MachineIP, m_avopsion, statuInfo1);
                        }
                        else
                        {

                            pRetResponse = this.Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.Heartbeat));

                            if (pRetResponse != null && pRetResponse.Result != ElsaFen.Common.Model.Enum.enumResultStatus.Success)
                            {
                              
                                Thread.Sleep(20);
                            }
                            else
                            {
                                break;//上传成功表示设备已经在线，不用重试登陆
                            }
                        }

                        tryCount++;//失败重试三次，避免网络闪断等情况发生
                    }

                    // Pause between passes keeps the loop from spinning when the first attempt
                    // breaks at once.
                    Thread.Sleep(10);
                }
                catch (System.Exception ex)
                {
                    Framework.Utility.WriteException.PrintLog(ex.Message);
                }
            }
          
        }


        /// <summary>
        /// Triggered only by the first-pass report; the Download request carries a null payload.
        /// </summary>
        private void bgw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            Execute(new ElsaFen.Common.Model.CRequest(ElsaFen.Common.Model.Enum.enumCommandType.Download, null));
        }


        /// <summary>
        /// Disconnect clears Runing after releasing the handle and Connect sets it again; if the
        /// old worker is still busy, start() skips RunWorkerAsync and the existing loop carries on.
        /// The type argument is ignored.
        /// </summary>
        public override bool ReConnect(int type)
        {
            Disconnect();
            return Connect();
        }
        public bool CallbackPictrueBox()
        {
            return false;
        }
        /// <summary>
        /// Starts the status loop whether or not the native connect succeeds, so a failed connect
        /// produces offline reports until Disconnect. IsFirst is set before the worker starts so
        /// its first pass triggers the download.
        /// </summary>
        public override bool Connect()
        {
            IsFirst = true;
            Runing = true;

            // Port 4370 and a 3000 timeout are fixed; only the IP comes from the instance.
            string strParam = "protocol=TCP,ipaddress=" + this.m_MachineIP + ",port=4370,timeout=3000,passwd=";
            m_dwLoginID = PullSDK.Connect(strParam);

            heartBeadThread = new Thread(new ThreadStart(start));
            heartBeadThread.Start();

            return m_dwLoginID > 0;
        }


        /// <summary>
        /// 启动视频
        /// </summary>
        /// <returns></returns>
        public bool StartVideo()
        {


            bool flag = false;
            return flag;
        }





        /// <summary>
        /// 判断辅助摄像机是否开启
        /// 主要判断证件识别是否开启
        /// </summary>
        /// <returns></returns>
        public bool IsAuxiliaryCameraFlag()
        {
            return false;


        }
       /// <summary>
       /// 获取车队信号
       /// </summary>
       /// <returns></returns>
        public int GetCarTeamSignal()
        {

            return -1;

        }

       /// <summary>
       /// The IsBusy guard keeps a second Connect from starting a second loop while the first is
       /// running.
       /// </summary>
       private void start()
        {
            if (!bgw.IsBusy) bgw.RunWorkerAsync();;
        }

        /// <summary>
        /// Releases the handle first, so any pass still running sees 0 and reports offline. Join
        /// only waits for heartBeadThread, which exits right after starting the worker; the worker
        /// itself ends at its next check of Runing.
        /// </summary>
        public void Disconnect()
        {
            if (m_dwLoginID > 0)
            {
                PullSDK.Disconnect(m_dwLoginID);
                m_dwLoginID = 0;
            }
            if (heartBeadThread != null && heartBeadThread.ThreadState != System.Threading.ThreadState.Stopped)
            {
                heartBeadThread.Join();
            }
            Runing = false;
        }

        public string GetFunList()
        {
            return string.Empty;
        }

        /// <summary>
        /// 清理ALPR SDK应用
        /// </summary>
        public void CleanupAlprSDK()
        {
            AlprSDK.AlprSDK_Cleanup();
        }
        /// <summary>
        /// Broadcasts a UDP search and raises OnCallBackDeviceList once per non-empty reply line,
        /// passing its IP value and zeros for the other two arguments. A negative native result
        /// produces no callbacks.
        /// </summary>
        public  void SearchDevice()
        {

            byte[] Buffer = new byte[65536];
            int ret1 = PullSDK.SearchDevice("UDP", "255.255.255.255", ref Buffer[0]);
            
            if (ret1 >= 0)
            {
                List<Dictionary<string, object>> la=new List<Dictionary<string,object>>() ;
                string strBuffer = Encoding.UTF8.GetString(Buffer);
            
            
                // Example: a reply of two lines "IP=x,SN=y" and "IP=z,SN=w" gives two
                // dictionaries, each with keys IP and SN.
                string[] itemAll = strBuffer.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

                foreach (var item in itemAll)
                {
                    Dictionary<string, object> val = new Dictionary<string, object>();
                    string[] strBuffer1 = item.Split(',');

                    if (strBuffer1!=null)
            {
                for (int i = 0; i < strBuffer1.Length; i++)
                {
                    string[] lv = strBuffer1[i].Split('=');
                    if (lv.Length==2)
                    {
                        // Dictionary.Add throws on a repeated key within one line, and nothing in
                        // this method catches it.
                        val.Add(lv[0], lv[1]);
                    }
                    else if(lv.Length>2)
                    {
                        for (int j = 0; j < lv.Length-2; j++)
                        {
                            lv[1] += '=';
                        }
                        val.Add(lv[0], lv[1]);
                    }
                          
                }
            }
                    la.Add(val);
                }



                foreach (var ser in la)
                {
             
                    // Lines with at least one pair must contain an IP key, or the indexer throws
                    // KeyNotFoundException.
                    if (this.OnCallBackDeviceList != null && ser.Count > 0)
                        OnCallBackDeviceList(ser["IP"].ToString(),
                            0, 0);

                }

            }
       
        }



        public  void StopFindDevice()
        {

        }
        
        /// <summary>
        /// 抓拍, vs标识 1完成抓拍； 2、
        /// </summary>
        /// <param name="picPath"></param>
        /// <param name="vs"></param>
        public void Capture(string picPath, List<string> vs)
        {
        }


      


        /// <summary>
        /// Returns a new CResponse for every request without touching the device, so the heartbeat
        /// loop's outcome depends only on that object's default Result.
        /// </summary>
        public override ElsaFen.Common.Model.CResponse Execute(ElsaFen.Common.Model.CRequest CRequest, string imageTimeSatap = "")
        {
            
            ElsaFen.Common.Model.CResponse pRequest = new ElsaFen.Common.Model.CResponse();

            return pRequest;
        }

   

        /// <summary>
        /// Sends the DaoZa operation with Param1 0, Param2 1 and no options; the result is the
        /// native status, or -2 if the call threw.
        /// </summary>
        public override int OpenGate(string imageTimeStamp = "")
        {
            return ExcuteControlDevice(enumOprationID.DaoZa, 0, 1, 0, 0, null);
        }

        /// <summary>
        /// 手动识别
        /// </summary>
        /// <returns></returns>
        public override int RecogByManual()
        {
            


            return -1;

        }


        #region 设备操作函数
        /// <summary>
        /// 设备心跳（获取设备懈怠状态）
        /// </summary>
        /// <returns></returns>
        private int DeviceHeartBeat()
        {

            // Polls the real-time log into a 1 KB buffer; only a positive result counts as alive.
            // Zero, a negative status or a caught exception (ret stays -2) sends an offline report
            // with DGStatus and GateStatus set to fail, using a new object each time rather than
            // statuInfo1.
            byte[] buffer = new byte[1024];
            int ret = -2; ;
            try
            {
                ret = PullSDK.GetRTLogExt(m_dwLoginID, ref buffer[0], 1024);
            }
            catch (Exception ex)
            {
                Framework.Utility.WriteException.Write(ex);
            }

            if (ret > 0)
            {

            }
            else
            {
                ElsaFen.Common.Model.DeviceStatusInfo statuInfo = new ElsaFen.Common.Model.DeviceStatusInfo();
                statuInfo.DeviceStatus = ElsaFen.Common.Model.Enum.enumDeviceStatus.DeviceStatus_OffLine;
                statuInfo.DGStatus = ElsaFen.Common.Model.Enum.enumDGStatus.DGStatus_Fail;
                statuInfo.GateStatus = ElsaFen.Common.Model.Enum.enumGateStatus.GateStatus_Fail;
                //心跳检测返回设备状态

                if (m_StatusCallback != null)
                    m_StatusCallback(m_MachineIP, m_avopsion, statuInfo);
            }
            return ret;
        }
        /// <summary>
        /// 控制设备
        /// </summary>
        private int ExcuteControlDevice(enumOprationID OperationID, int Param1, int Param2, int Param3,
                                         int Param4, byte[] Data)
        {
            // Data, when present, is decoded as UTF-8 into the options string; null or empty Data
            // sends an empty string. An exception is swallowed and leaves ret at -2.
            string opt = "";
            int ret = -2;
            if (Data != null && Data.Length > 0)
                opt = Encoding.UTF8.GetString(Data);
            try
            {
                ret = PullSDK.ControlDevice(m_dwLoginID, (int)OperationID, Param1, Param2, Param3, Param4, opt);

            }
            catch (Exception ex)
            {
            }
            return ret;

        }
        /// <summary>
        /// 获取设备参数
        /// </summary>
        private int GetDeviceAttr()
        {
            int ret = -2;
            // 10 MB buffer and an empty Items list; the fetched bytes stay in the local array and
            // only the status is returned.
            int buflenth = 10485760;
            byte[] Buffer = new byte[buflenth];
            string Items = "";
            try
            {

                ret = PullSDK.GetDeviceParam(m_dwLoginID, ref Buffer[0], buflenth, Items);
            }
            catch (Exception ex)
            {

            }
            return ret;
        }
        /// <summary>
        /// 设置设备参数
        /// </summary>
        public override int SetDeviceAttr(ElsaFen.Common.Model.DeviceAttributesInfo info)
        {
            // GetString runs outside the try, so a null info or a throwing GetString escapes the
            // method instead of becoming -2.
            string Items = info.GetString();
            int ret = -2;
            try
            {
                ret = PullSDK.SetDeviceParam(m_dwLoginID, Items);

            }
            catch (Exception ex)
            {

            }
            return ret;
        }
        /// <summary>
        /// 添加白名单
        /// </summary>
        private int AddCard(DownLoad info)
        {
            string Data =info.content;
            int ret = -2;
            // The assignment also overwrites the caller's info.app_name; its value, and so the
            // table, is always BlackWhite.
            string Table = info.app_name = "BlackWhite";    
            string Options = "";
            try
            {
                ret =
                PullSDK.SetDeviceData(m_dwLoginID, Table, Data, Options);

            }
            catch (Exception ex)
            {

            }
            return ret;
        }

        /// <summary>
        /// 删除白名单
        /// </summary>
        private int DeleteCard(DownLoad info)
        {
            string Data = info.content;
            int ret = -2;
            // As in AddCard, info.app_name is overwritten and the table is always BlackWhite;
            // content names the rows to delete.
            string Table = info.app_name = "BlackWhite";
            string Options = "";
            try
            {
                ret =
                        PullSDK.DeleteDeviceData(m_dwLoginID, Table, Data, Options);

            }
            catch (Exception ex)
            {

            }
            return ret;
        }

        /// <summary>
        /// 远程获取设备离线记录
        /// </summary>
        private int GetOfflineRecordInfo()
        {
            int ret = -2;
           // Clears IsFirst, so a worker that has not yet run its first pass skips the Download
           // request.
           IsFirst = false;
            int buflenth = 10485760;
            byte[] Buffer = new byte[buflenth];
            try
            {
            }
            catch (Exception ex)
            {
            } 
            if (ret >= 0)
            {
                string strBuffer = Encoding.UTF8.GetString(Buffer);
                string[] itemAll = strBuffer.Trim().Split(new string[]{"\r\n"}, StringSplitOptions.RemoveEmptyEntries);
            }
            return ret;
        }
        #endregion
    }
}
