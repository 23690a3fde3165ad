/*
 * Drives one networked licence-plate camera through VzClientSDK. Connect followed by StartVideo,
 * or HeartConnect alone, sets up the SDK once per process, opens a session whose positive ID in
 * m_dwLoginID gates many later device calls, registers the plate callback, starts live view and
 * starts a background worker. OnPlateResult runs on SDK threads: it saves the full image, drops
 * malformed plates and enqueues results under a lock. Background_DoWork takes one result per pass,
 * filters it through ToolPolicy and hands it to m_RecogniseCallback. HeartBeat and the
 * serial-frame parser report online and gate state through m_StatusCallback, sharing the last gate
 * state in dwStatebak. The remaining members cover device search, the camera's vehicle list,
 * pass-record queries, clock, baud rate, gate output and reboot.
 */
using Framework.Delegate;
using Framework.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ElsaFen.Common.Entities;
using ElsaFen.Common.Image.Process;
using ElsaFen.Common.Model;
using ElsaFen.MC.BLL.SystemSetting;
using ElsaFen.MC.BLL.DeviceRecord;
using ElsaFen.MC.IBIZ;

namespace ElsaFen.MC.BLL.DeviceManage
{
    /// <summary>
    /// m_MachineIP, m_avopsion, m_deviceInfo, m_RecogniseCallback, m_StatusCallback, m_AVCallback
    /// and CallBackStatus are not declared in this class, so they come from VZRecogniseBase. The
    /// camera address and video slot must be in place before Connect or HeartConnect runs, because
    /// both methods read them.
    /// </summary>
    class VZLPR:VZRecogniseBase, IRecognise
    {
        #region 变量

        /// <summary>
        /// Sizes both m_bufSerialRecv and the copy buffer in UpdateSerialEdit, so at most 48 bytes
        /// can be copied there; Buffer.BlockCopy throws if m_uSizeSerialRecv ever exceeds this
        /// value.
        /// </summary>
        private const int MAX_SERIAL_RECV_SIZE = 48;

        private byte[] m_bufSerialRecv = new byte[MAX_SERIAL_RECV_SIZE]; //串口接收缓存

        /// <summary>
        /// Session ID from VzLPRClient_Open. Zero means no session (initially, and after Close or
        /// Disconnect), a positive value is a live session, and -1 is written after a failed open
        /// in StartVideo and HeartConnect. Many device calls here first check for a value above
        /// zero. Connect and HeartConnect return at once while the ID is positive, so a new open
        /// only happens after it drops to zero or below.
        /// </summary>
        int m_dwLoginID = 0;



        /// <summary>
        /// This port and the two credentials that follow are passed unchanged to VzLPRClient_Open
        /// by both Connect and HeartConnect. Because they are readonly, they cannot change after
        /// construction.
        /// </summary>
        readonly ushort m_Port = 80;
        readonly string m_LoginName = "admin";
        readonly string m_LoginPassword = "admin";
        /// <summary>
        /// Guards Disconnect so that Close runs once per session. Each open attempt clears it, and
        /// Disconnect and ReConnect set it.
        /// </summary>
        private bool m_closeFlag = false;     //关闭标志
        /// <summary>
        /// Number of bytes UpdateSerialEdit copies out of m_bufSerialRecv. It must stay between 0
        /// and MAX_SERIAL_RECV_SIZE for that copy to succeed.
        /// </summary>
        private int m_uSizeSerialRecv = 0;//存储数据长度
        /// <summary>
        /// Holds whichever serial handle SerialStart opened most recently. The per-channel handles
        /// below are the ones SerialStop and SendData actually use.
        /// </summary>
        private int m_nLastSerialHandle = 0;        // 打开的最后一个串口
        /// <summary>
        /// Handle for serial channel 0; the next field is the handle for channel 1. A value of 0
        /// means closed: SerialStop then skips the SDK call and SendData refuses to send on that
        /// channel.
        /// </summary>
        private int nSerialHandle1 = 0;              // 串口句柄
        private int nSerialHandle2 = 0;              // 串口句柄
        /// <summary>
        /// 串口1是否已经打开
        /// </summary>
        bool serialport1_opened = false;
        /// <summary>
        /// 串口2是否已经打开
        /// </summary>
        bool serialport2_opened = false;

        #region 视频
        /// <summary>
        /// Live-view handle from VzLPRClient_StartRealPlay. Capture only takes a snapshot, and
        /// Close only stops playback, while this is above zero; the paths without a video slot
        /// reset it to 0.
        /// </summary>
        int m_nPlayHandle = 0;//通道1的视频播放句柄

        #endregion

        #endregion
        /// <summary>
        /// Discovered camera addresses in the order they were first seen; timerSearch_Tick reports
        /// them in this order.
        /// </summary>
        private List<string> lisIP = new List<string>();
        /// <summary>
        /// Marks which addresses have already been seen during a search. FIND_DEVICE_CALLBACK_EX
        /// stores 3 as every value, and timerSearch_Tick passes that stored value on as the third
        /// event argument.
        /// </summary>
        private Dictionary<string, ushort> dictionary = new Dictionary<string, ushort>();
        /// <summary>
        /// First reported port (usPort1) per address, passed by timerSearch_Tick as the last event
        /// argument.
        /// </summary>
        private Dictionary<string, ushort> listportdic = new Dictionary<string, ushort>();
        /// <summary>
        /// Addresses reported more than once in one search, with one entry per repeat; they are
        /// listed in the duplicate-address warning.
        /// </summary>
        private List<string> redev = new List<string>();
        /// <summary>
        /// Raised for each discovered address at the end of a search with the address, 0, the value
        /// from dictionary and the port from listportdic.
        /// </summary>
        public event FourParamsHandler<string, int, ushort, ushort> NewOnCallBackDeviceList;
        /// <summary>
        /// Window whose handle the SDK draws live video into. It is handed to m_AVCallback with
        /// deviceMessageTag in its Tag, and HeartConnect marshals the StartRealPlay call onto the
        /// thread that owns it.
        /// </summary>
        System.Windows.Forms.PictureBox m_pic = new PictureBox();//图像控件
        /// <summary>
        /// 车牌结果队列
        /// </summary>
        Queue<RecogniseResultInfo> m_queueResult = new Queue<RecogniseResultInfo>();
        /// <summary>
        /// Pass records collected by gOnQueryPlateInfo. GetRecordCharge replaces this with a new
        /// list before each query and returns that same list.
        /// </summary>
        List<DeviceRecordCharge> deviceRecordCharges = new List<DeviceRecordCharge>();
        /// <summary>
        /// Vehicle-list rows collected by OnWlistQueryResult during GetCard. GetCard starts a fresh
        /// list on every call and filters it by State at the end.
        /// </summary>
        List<AddCardModel> ZVinfo;
        /// <summary>
        /// The three SDK callback delegates are held in fields so they stay reachable while native
        /// code keeps their function pointers; a delegate collected by the garbage collector would
        /// leave the SDK calling into freed code. serialRECV is created only in the channel 0
        /// branch of SerialStart, and the channel 1 branch passes the same field.
        /// </summary>
        private VzClientSDK.VZDEV_SERIAL_RECV_DATA_CALLBACK serialRECV = null;
        private VzClientSDK.VZLPRC_PLATE_INFO_CALLBACK m_PlateResultCB = null;
        private VzClientSDK.VZLPRC_WLIST_QUERY_CALLBACK m_wlistCB = null;
        /// <summary>
        /// SearchDevice calls timerSearch_Tick directly after its five-second wait, and the tick
        /// handler disables this timer.
        /// </summary>
        private System.Windows.Forms.Timer timerSearch = new System.Windows.Forms.Timer();
        /// <summary>
        /// Extra data attached to m_pic.Tag before m_pic is passed to m_AVCallback. StartVideo sets
        /// CarTeamSignal to -3 and, for display types above 4, sets the two support flags.
        /// </summary>
        public DeviceMessageTag deviceMessageTag = new DeviceMessageTag();
        /// <summary>
        /// Last gate state decoded from serial frames by AnalyseSeriaData. HeartBeat copies it into
        /// its status reports, except for display types up to 4 while offline, where the gate is
        /// always reported offline.
        /// </summary>
        private DeviceStatusInfo dwStatebak = new DeviceStatusInfo();
        /// <summary>
        /// Updated by HeartBeat only when DisplayScreenType is above 4.
        /// </summary>
        private bool deviceisonline = false;
        /// <summary>
        /// For display types above 4, HeartBeat reports the online state only on the first online
        /// beat while this is true. An offline beat sets it back to true, so the next recovery is
        /// reported again.
        /// </summary>
        private bool NeedCallStatus = true;
        /// <summary>
        /// Loop condition of Background_DoWork. It becomes true after each successful open and
        /// false in Close, which ends the loop after its current pass.
        /// </summary>
        private bool Runing = false;
        /// <summary>
        /// Set when an open attempt in Connect or StartVideo fails.
        /// </summary>
        private bool NeedToConnect = false;
        private BackgroundWorker background = new BackgroundWorker();
        /// <summary>
        /// Plate filter used by the worker. CompareSendCarNO can rewrite the plate through its ref
        /// argument, and its result decides whether the plate is passed on.
        /// </summary>
        private ToolPolicy policy = new ToolPolicy();
        /// <summary>
        /// Only wires up the worker; no SDK call is made until Connect or HeartConnect.
        /// Cancellation is enabled so Close can call CancelAsync, but the loop itself ends when
        /// Runing turns false.
        /// </summary>
        public VZLPR()
        {
            background.WorkerSupportsCancellation = true;
            background.DoWork += Background_DoWork;
            background.WorkerReportsProgress = true;
        }

        /// <summary>
        /// Consumer side of the plate queue. OnPlateResult enqueues on an SDK thread; this loop
        /// takes one result per pass, checks the plate format, runs the plate through ToolPolicy,
        /// fills in the descriptive fields and calls m_RecogniseCallback. It runs until Runing is
        /// false. Each pass that does not leave early pauses 500 ms, so at most about two results
        /// are handed off per second while the queue is busy.
        /// </summary>
        private void Background_DoWork(object sender, DoWorkEventArgs e)
        {
            while (Runing)
            {
                try
                {
                    bool needLog = false;
                    RecogniseResultInfo resultInfo = new RecogniseResultInfo();
                    // Uses the same lock object as OnPlateResult, so an enqueue and a dequeue
                    // never interleave. Only one item is taken per pass; an empty queue leaves
                    // needLog false, and the pass just sleeps.
                    lock (m_queueResult)
                    {
                        if (m_queueResult.Count > 0)
                        {
                            resultInfo = m_queueResult.Dequeue();
                            needLog = true;
                        }
                    }

                    if (needLog)
                    {
                        string imageTimeStamp = "";
                        string numberPlate = "";
                        // numberPlate keeps the plate as recognised, while carNo below may be
                        // rewritten by CompareSendCarNO. Both end up in resultInfo, as PICCarNO
                        // and CarNo.
                        string carNumber = numberPlate = resultInfo.CarNo;
                        WriteException.PrintLog("License plate "+ carNumber);

                        // An empty plate skips the format check and goes on, while a non-empty
                        // plate that fails CheckCarNO is dropped. The continue skips the 500 ms
                        // pause, so the next queued result is taken at once.
                        if (carNumber != "" && !Framework.Utility.fun.CheckCarNO(carNumber))
                        {
                            WriteException.PrintLog("License plate format is incorrect, license plate is abandoned -" + carNumber);
                            continue;
                        }

                        string carNo = carNumber;
                        int mont = -1;
                        // Looks up the park channel whose main camera address equals this
                        // camera's. The first match wins, and no match leaves mont at -1.
                        var my_channel = EnvironmentInfo.LocalInfo.list_park_channel.FirstOrDefault(v => v.MianIPC != null && v.MianIPC.ip_address == m_MachineIP);
                        if (my_channel != null) {
                            // Translates the channel's montaccy code into the second argument of
                            // CompareSendCarNO. For example, montaccy 3 gives mont 6 and montaccy
                            // 1 gives 99; code 0 and any value outside 1 to 5 give -1.
                            switch (my_channel.montaccy) {
                                case 0:
                                    mont = -1;
                                    break;
                                case 1:
                                    mont = 99;
                                    break;
                                case 2:
                                    mont = 7;
                                    break;
                                case 3:
                                    mont = 6;
                                    break;
                                case 4:
                                    mont = 5;
                                    break;
                                case 5:
                                    mont = 4;
                                    break;
                                default:
                                    mont = -1;
                                    break;
                            }
                        }
                        // A false result drops the plate. On true, carNo may now differ from
                        // carNumber, and the logs below show both forms.
                        if (policy.CompareSendCarNO(ref carNo, mont) == false)
                        {
                            WriteException.PrintLog("CompareSendCarNO -" + carNo);
                            continue;
                        }

                        WriteException.PrintLog("Upload license plate -" + carNumber);
                        

                        #region 车牌颜色
                        // These are fixed placeholder values. The plate colour set in
                        // OnPlateResult stays in resultInfo.Color, because the worker does not
                        // overwrite it.
                        string VehicleType = "未知";
                        string AutoLogos = "未知";
                        string VehColor = "未知";
                        #endregion


                        string filePath = ImageProcessFun.GetTempPictureSavePath(m_MachineIP, 0, carNumber + "zklpr");

                        // The queued object is updated in place. Fields set in OnPlateResult
                        // (camera address, image path, colour) are kept, and only the fields
                        // assigned here change.
                        resultInfo.CarNo = carNo;
                        resultInfo.imageTimeStamp = imageTimeStamp;
                        resultInfo.VehicleType = VehicleType;
                        resultInfo.AutoLogos = AutoLogos;
                        resultInfo.PICCarNO = numberPlate;
                        // The arrival time is stamped when the worker dispatches the result, not
                        // when the camera reported it. It can therefore lag by the time the item
                        // spent waiting in the queue.
                        resultInfo.DataArriveTime = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
                        resultInfo.AVPosion = m_avopsion;

                        // m_RecogniseCallback runs on the worker thread. While it blocks,
                        // OnPlateResult keeps adding to the queue.
                        if (m_RecogniseCallback != null) m_RecogniseCallback(resultInfo);
                        WriteException.PrintLog("Upload license plate end -" + carNo);
                    }
                    Thread.Sleep(500);
                }
                catch (Exception ex)
                {
                    // An exception ends only the current pass, and the item taken in that pass is
                    // lost. The loop then goes on without the 500 ms pause.
                    WriteException.PrintLog(ex.Message);
                }
            }

        }

        /// <summary>
        /// 超时返回，表明扫描已经结束
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerSearch_Tick(object sender, EventArgs e)
        {
            // Ends a search. With the timer stopped, each address in lisIP is reported through
            // NewOnCallBackDeviceList, and then duplicates are shown in one warning. For an
            // address first found with usPort1 80, the event receives (address, 0, 3, 80), because
            // dictionary holds 3 and listportdic holds the first port. TryGetValue always assigns
            // its out value, so the initial 5000 is replaced. Listed addresses are present in both
            // dictionaries because FIND_DEVICE_CALLBACK_EX adds all three entries together.
            timerSearch.Enabled = false;
            foreach (string ip in lisIP)
            {
                if (ip != null)
                {
                    ushort nPort;
                    ushort nWebPort = 5000;
                    dictionary.TryGetValue(ip, out nPort);
                    listportdic.TryGetValue(ip, out nWebPort);
                    if (NewOnCallBackDeviceList != null) NewOnCallBackDeviceList(ip, 0, nPort, nWebPort);
                }
            }

            // Each repeated address is followed by two spaces. MessageBox.Show blocks the calling
            // thread until the warning is closed, so SearchDevice does not return before then.
            if (redev.Count > 0)
            {
                string ipstr = "";
                foreach (string ip in redev)
                {
                    ipstr = ipstr + ip + "  ";
                }
                MessageBox.Show("存在相同IP的相机：" + ipstr, "IP冲突", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
        }

        /// <summary>
        /// Returns the InitOK flag that Connect, StartVideo, HeartConnect, HeartBeat and Close keep
        /// up to date; it does not query the camera.
        /// </summary>
        public bool GetDeviceState()
        {
            return m_deviceInfo.InitOK;
        }

        /// <summary>
        /// First half of the normal start-up. It sets up the SDK once per process, opens the
        /// session, starts the worker, creates the plate callback delegate and enables offline
        /// checking. The delegate is registered with the SDK only in StartVideo or HeartConnect, so
        /// StartVideo must follow a successful Connect. Returns true at once if a session already
        /// exists.
        /// </summary>
        public override bool Connect()//用于管理器的连接
        {
            try
            {
                if (m_dwLoginID > 0)
                {
                    return true;
                }
                // HasInitZSIPC is shared through EnvironmentInfo, so VzLPRClient_Setup runs once
                // for all camera objects. A non-zero setup result returns false without opening
                // the session and without setting NeedToConnect.
                if (!EnvironmentInfo.HasInitZSIPC)
                {
                    //初始化设备SDK
                    int nRet = VzClientSDK.VzLPRClient_Setup();
                    if (nRet != 0)
                    {
                        WriteException.PrintLog("VzLPRClient_Setup ——" + nRet.ToString());
                        return false;
                    }
                    WriteException.PrintLog("VzLPRClient_Setup ——" + nRet.ToString());
                    EnvironmentInfo.HasInitZSIPC = true;
                }
                //打开
                m_dwLoginID = VzClientSDK.VzLPRClient_Open(m_MachineIP, m_Port, m_LoginName, m_LoginPassword);
                WriteException.PrintLog(string.Format("VzLPRClient_Open ——{0},{1}", m_MachineIP, m_dwLoginID.ToString()));
                m_closeFlag = false;
                if (m_dwLoginID > 0)
                {
                    m_closeFlag = false;
                    Runing = true;
                    // RunWorkerAsync throws while the worker is still busy. This check makes a
                    // reopen that follows a Close, before the old loop has exited, keep that loop;
                    // the loop then sees Runing true again and carries on.
                    if (!background.IsBusy)
                        background.RunWorkerAsync();
                    //设置识别结果回调，此处设置在登录后处理
                    // 告知sdk开启车辆离线检测功能，此后SDK 对指定设备(优先查询识别界面中选中的相机设备)，进行离线状态检测
                    // 若设备离线，将不会抓拍识别上传图片
                    m_PlateResultCB = new VzClientSDK.VZLPRC_PLATE_INFO_CALLBACK(OnPlateResult);
                    // Offline checking is enabled right after login, and Close cancels it before
                    // closing the session.
                    VzClientSDK.VzLPRClient_SetOfflineCheck(m_dwLoginID);
                    m_deviceInfo.InitOK = true;
                    return true;
                }
               
            }
            catch (System.Exception ex)
            {
                WriteException.Write(ex);
            }
            // Reached on any exception, or when the open returned zero or a negative ID.
            // m_dwLoginID keeps that value, so the next Connect tries to open again.
            NeedToConnect = true;
            return false;
        }

        /// <summary>
        /// Second half of start-up: registers OnPlateResult with the SDK and, when the video slot
        /// is from 1 to 16, starts live view into m_pic. m_PlateResultCB is created by Connect, so
        /// calling this method first would register a null delegate. With openmoinit equal to 1 the
        /// plate callback is not registered at all.
        /// </summary>
        public bool StartVideo()
        {
            WriteException.PrintLog("创建回调 --:");
            if (EnvironmentInfo.LocalInfo != null && EnvironmentInfo.LocalInfo.openmoinit == 1)
            {
            }
            else
            {
                VzClientSDK.VzLPRClient_SetPlateInfoCallBack(m_dwLoginID, m_PlateResultCB, IntPtr.Zero, 1);
            }
            // Only a positive ID from a successful open takes this branch. 0 after a failed open
            // or a negative ID from a failed HeartConnect reaches the else.
            if (m_dwLoginID > 0)
            {

                // 1、登录成功后，若有使用到相机视频获取的功能，需要开启相机视频功能

                if (m_avopsion > 0 && m_avopsion < 17)
                {
                    // The outer range test is repeated here together with the callback check.
                    // Without m_AVCallback no live view is started, but the method still logs
                    // success and returns true.
                    if (m_dwLoginID > 0 && m_AVCallback != null && m_avopsion > 0 && m_avopsion < 17)
                    {
                        WriteException.PrintLog("回调视频 m_AVCallback--m_pic.Handle:" + m_pic.Handle.ToString());
                        // The play handle is kept so that Capture and Close can use it; the SDK
                        // renders into m_pic's window handle.
                        m_nPlayHandle = VzClientSDK.VzLPRClient_StartRealPlay(m_dwLoginID, m_pic.Handle);
                        deviceMessageTag.CarTeamSignal = -3;
                        if (m_deviceInfo.DisplayScreenType > 4)// type等于5 6 7 8的时候设置此值
                        {
                            deviceMessageTag.IsSuppostColseRealy = true;
                            deviceMessageTag.IsSuppstOpenRealy = true;//是否支持队列
                        }

                        // m_AVCallback receives the slot number and the PictureBox, with
                        // deviceMessageTag attached through Tag.
                        m_pic.Tag = deviceMessageTag;
                        m_AVCallback(m_avopsion, m_pic);

                    }

                    WriteException.PrintLog(string.Format("***打开视频成功 VzLPRClient_StartRealPlay--HandleID ={0}:hVideoWnd={1}", m_avopsion, m_pic.Handle));
                    return true;
                }
                else
                {
                    // A slot of 0 or above 16 means no video for this camera, but the session
                    // still counts as initialised.
                    m_nPlayHandle = 0;//未设置窗口，播放句柄设置为0
                    m_deviceInfo.InitOK = true;
                    return true;
                }
            }
            else
            {
                // -1 marks the failed state. The checks elsewhere accept only positive IDs, so
                // Connect and HeartConnect will open again on their next call.
                m_dwLoginID = -1;
                m_deviceInfo.InitOK = false;
                NeedToConnect = true;
                return false;
            }
        }

        /// <summary>
        /// Hands m_pic to m_AVCallback again with the current tag, for example after
        /// deviceMessageTag has changed. m_AVCallback must be set, because it is called without a
        /// null check.
        /// </summary>
        public bool CallbackPictrueBox()
        {
            m_pic.Tag = deviceMessageTag;
            m_AVCallback(m_avopsion, m_pic);
            return true;
        }

        /// <summary>
        /// Always false: this camera type never reports itself as an auxiliary camera.
        /// </summary>
        public bool IsAuxiliaryCameraFlag()//副相机
        {
            return false;
        }

        /// <summary>
        /// Always -1, whatever the camera state.
        /// </summary>
        public int GetCarTeamSignal()
        {
            return -1;
        }

        /// <summary>
        /// Tears down in this order: mark as not initialised, stop serial channel 0, stop the
        /// worker loop, stop live view, then cancel offline checking and close the session. Each
        /// SDK release runs only while its handle is above zero, and the handle is reset to 0
        /// afterwards, so a second Close makes no second SDK call.
        /// </summary>
        private void Close()
        {
            m_deviceInfo.InitOK = false;
            SerialStop(0);
            if (background.IsBusy)
                background.CancelAsync();
            // Clearing Runing is what ends Background_DoWork; CancelAsync only sets the worker's
            // pending flag.
            Runing = false;

            if (m_nPlayHandle>0)
            {
                VzClientSDK.VzLPRClient_StopRealPlay(m_nPlayHandle);
                m_nPlayHandle = 0;
                WriteException.PrintLog(string.Format("***断开相机连接 --VzLPRClient_StopRealPlay ={0}:hVideoWnd={1}", m_avopsion, m_nPlayHandle));
            }
            if (m_dwLoginID > 0)
            {
                VzClientSDK.VzLPRClient_CancelOfflineCheck(m_dwLoginID);
                VzClientSDK.VzLPRClient_Close(m_dwLoginID);
                WriteException.PrintLog(string.Format("***断开相机连接 --VzLPRClient_Close ={0}:hVideoWnd={1}", m_avopsion, m_dwLoginID));
                m_dwLoginID = 0;
            }
        }

        public event ThreeParamsHandler<string, int, ushort> OnCallBackDeviceList;

        /// <summary>
        /// SDK plate callback and producer side of the queue. It converts the native result and
        /// skips results of type VZ_LPRC_TRIG_RESULT_EOF. It then builds the plate text, saves the
        /// full image as a JPEG, drops non-empty plates that fail CheckCarNO and enqueues the rest
        /// for Background_DoWork. It always returns 0.
        /// </summary>
        private int OnPlateResult(int handle, IntPtr pUserData, IntPtr pResult, uint uNumPlates, VzClientSDK.VZ_LPRC_RESULT_TYPE eResultType, IntPtr pImgFull, IntPtr pImgPlateClip)
        {
            VzClientSDK.TH_PlateResult struRecogResult = (VzClientSDK.TH_PlateResult)Marshal.PtrToStructure(pResult, typeof(VzClientSDK.TH_PlateResult));

            if (eResultType != VzClientSDK.VZ_LPRC_RESULT_TYPE.VZ_LPRC_TRIG_RESULT_EOF)
            {
                #region 新回调结构

                String platenumber = "";
                // An all-zero location rectangle is treated as no plate found. The plate then
                // stays empty, which passes the format check below, so an empty result is still
                // saved and queued.
                if (struRecogResult.rcLocation.left == 0 && struRecogResult.rcLocation.right == 0 &&
                    struRecogResult.rcLocation.top == 0 && struRecogResult.rcLocation.bottom == 0)
                {

                }
                else
                {
                    // license is a fixed-size char array. The NUL padding and surrounding spaces
                    // are removed just below, so a buffer holding the plate followed by zeros
                    // becomes just the plate text.
                    platenumber = new string(struRecogResult.license);
                }
                var result = new VzClientSDK.VZ_LPR_MSG_PLATE_INFO
                {
                    plate = platenumber.Replace("\0", "").Trim(),
                };

                // The image is saved at quality 100 before the plate is validated, so a plate
                // rejected below still leaves its image file. The file name is built from the
                // plate text plus "VZ".
                string path = ImageProcessFun.GetTempPictureSavePath(this.m_MachineIP, 0, result.plate + "VZ");//随机生成缓存图片
                var ret = VzClientSDK.VzLPRClient_ImageSaveToJpeg(pImgFull, path, 100);
                result.img_path = path;

                Framework.Utility.WriteException.PrintLog("Received license plate information:" + result.plate + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss fff"));

                if (!Framework.Utility.fun.CheckCarNO(result.plate)&&!string.IsNullOrEmpty(result.plate))
                {
                    Framework.Utility.WriteException.PrintLog("License plate information is discarded, license plate format is not correct");
                    return 0;
                }

                // The plate colour comes from the same native result and is cleaned the same way.
                // It travels in rinfo.Color, which the worker leaves unchanged.
                string platecolor = new string(struRecogResult.color).Replace("\0", "").Trim();
                RecogniseResultInfo rinfo = new RecogniseResultInfo(m_MachineIP, 0, result.plate, path);
                rinfo.Color = platecolor;
                rinfo.AVPosion = m_avopsion;
                // Shares the lock with Background_DoWork, because this runs on an SDK thread while
                // the worker dequeues on its own thread.
                lock (m_queueResult)
                {
                    m_queueResult.Enqueue(rinfo);
                }
                #endregion
            }
            return 0;
        }

        /// <summary>
        /// Runs Close only while m_closeFlag is false. Repeated calls therefore do nothing until
        /// the next open attempt clears the flag.
        /// </summary>
        public void Disconnect()//用于取消连接
        {
            if (!m_closeFlag)
            {
                Close();
                m_closeFlag = true;
                m_dwLoginID = 0;
                m_nPlayHandle = 0;
            }

        }

        public string GetFunList()
        {
            return string.Empty;
        }
        /// <summary>
        /// Polls the session on each call and reports through m_StatusCallback; nothing happens
        /// without a positive session ID. Online: display types above 4 report only the first
        /// online beat, tracked by NeedCallStatus, with the gate offline; other types report every
        /// beat with the gate state from dwStatebak. Offline: every beat is reported, with types
        /// above 4 using the gate state from dwStatebak and the rest reporting the gate offline.
        /// </summary>
        public override void HeartBeat()
        {
            try
            {
                #region 查询当前设备在线状态

                if (m_dwLoginID > 0)
                {
                    byte check = 0;
                    // The SDK writes the connection state into check. The return code is not
                    // tested, so a failed query that leaves check at 0 counts as offline.
                    int nRet = VzClientSDK.VzLPRClient_IsConnected(m_dwLoginID, ref check);
                    DeviceStatusInfo DwState = new DeviceStatusInfo();//新的上传机制

                    if (check > 0 && m_dwLoginID >= 0)//在线
                    {
                        m_deviceInfo.InitOK = true;
                        if (m_deviceInfo.DisplayScreenType > 4)
                        {
                            deviceisonline = true;
                            if (NeedCallStatus)//第一次返回
                            {
                                DwState.DeviceStatus = Common.Model.Enum.enumDeviceStatus.enuOnLine;
                                DwState.DGStatus = Common.Model.Enum.enumDGStatus.enuDGUnKnown;
                                DwState.AssistStatus = Common.Model.Enum.enumAssistStatus.enuAssistUnknown;
                                DwState.AssistIP = "";
                                DwState.GateStatus = Common.Model.Enum.enumGateStatus.enuGateOffline;
                                if (m_StatusCallback != null) m_StatusCallback(m_MachineIP, m_avopsion, DwState);
                                NeedCallStatus = false;
                            }
                        }
                        else
                        {
                            DwState.DeviceStatus = Common.Model.Enum.enumDeviceStatus.enuOnLine;
                            DwState.DGStatus = Common.Model.Enum.enumDGStatus.enuDGUnKnown;
                            DwState.AssistStatus = Common.Model.Enum.enumAssistStatus.enuAssistUnknown;
                            DwState.AssistIP = "";
                            // Carries the last gate state decoded from the serial line. For
                            // example, after a frame reported the gate opened, each online beat
                            // reports it opened until a later frame changes dwStatebak.
                            if (dwStatebak.GateStatus == Common.Model.Enum.enumGateStatus.enuGateOffline)
                                DwState.GateStatus = Common.Model.Enum.enumGateStatus.enuGateOffline;
                            else
                                DwState.GateStatus = dwStatebak.GateStatus;
                            if (!m_deviceInfo.InitOK)
                                m_deviceInfo.InitOK = true;
                            if (m_StatusCallback != null) m_StatusCallback(m_MachineIP, m_avopsion, DwState);
                        }
                    }
                    else//离线
                    {
                        if (m_deviceInfo.DisplayScreenType > 4)
                        {
                            // Re-arms the one-time online report for display types above 4.
                            NeedCallStatus = true;
                            deviceisonline = false;
                            DwState.DeviceStatus = Common.Model.Enum.enumDeviceStatus.enuOffLine;
                            DwState.DGStatus = Common.Model.Enum.enumDGStatus.enuDGUnKnown;
                            DwState.AssistStatus = Common.Model.Enum.enumAssistStatus.enuAssistUnknown;
                            DwState.AssistIP = "";
                            if (dwStatebak.GateStatus == Common.Model.Enum.enumGateStatus.enuGateOffline)
                                DwState.GateStatus = Common.Model.Enum.enumGateStatus.enuGateOffline;
                            else
                                DwState.GateStatus = dwStatebak.GateStatus;
                            if (m_deviceInfo.InitOK)
                                m_deviceInfo.InitOK = false;
                            if (m_StatusCallback != null) m_StatusCallback(m_MachineIP, m_avopsion, DwState);

                        }
                        else
                        {
                            DwState.DeviceStatus = Common.Model.Enum.enumDeviceStatus.enuOffLine;
                            DwState.DGStatus = Common.Model.Enum.enumDGStatus.enuDGUnKnown;
                            DwState.AssistStatus = Common.Model.Enum.enumAssistStatus.enuAssistUnknown;
                            DwState.AssistIP = "";
                            DwState.GateStatus = Common.Model.Enum.enumGateStatus.enuGateOffline;
                            if (m_deviceInfo.InitOK)
                                m_deviceInfo.InitOK = false;
                            if (m_StatusCallback != null) m_StatusCallback(m_MachineIP, m_avopsion, DwState);

                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                WriteException.Write(ex);
            }
        }

        #region UDP搜索设备部分
        /// <summary>
        /// 关闭 VzDeviceSDK
        /// </summary>
        public void CleanupAlprSDK()
        {

            // Releases the SDK for the whole process, which affects every camera object that
            // shares it.
            VzClientSDK.VzLPRClient_Cleanup();
        }

        /// <summary>
        /// Keeps the search delegate reachable while the SDK search runs.
        /// </summary>
        private VzClientSDK.VZLPRC_FIND_DEVICE_CALLBACK_EX find_DeviceCB = null;
        /// <summary>
        /// 相机查询设备callback
        /// </summary>
        private void FIND_DEVICE_CALLBACK(string pStrDevName, string pStrIPAddr, ushort usPort1, ushort usPort2, uint SL, uint SH, IntPtr pUserData)
        {
            try
            {
                String telnetIP = pStrIPAddr.ToString() + ":" + usPort1.ToString();
                // Reports the device address, its first port and 0 through OnCallBackDeviceList.
                // Any exception in the handler is swallowed, so it does not reach the SDK.
                if (OnCallBackDeviceList != null)
                    OnCallBackDeviceList(pStrIPAddr, (int)usPort1, 0);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 停止扫描设备
        /// </summary>
        public void StopFindDevice()
        {
            VzClientSDK.VZLPRClient_StopFindDevice();
        }
        /// <summary>
        /// 扫描设备
        /// </summary>
        public void SearchDevice()
        {
            // Runs one blocking search. It clears the previous results, sets up the SDK if needed,
            // restarts the device search with FIND_DEVICE_CALLBACK_EX and waits five seconds while
            // the callback collects answers. It then reports them through timerSearch_Tick. A
            // failed setup returns silently, leaving the results empty.
            try
            {
                // redev gets a new list while the other collections are cleared in place; either
                // way, each search starts with no recorded addresses or duplicates.
                redev = new List<string>();
                dictionary.Clear();
                listportdic.Clear();
                lisIP.Clear();
                if (!EnvironmentInfo.HasInitZSIPC)
                {
                    //初始化设备SDK
                    int nRet = VzClientSDK.VzLPRClient_Setup();
                    if (nRet != 0)
                    {
                        return;
                    }
                    else { EnvironmentInfo.HasInitZSIPC = true; }
                }
                // 设定搜索回调函数
                VzClientSDK.VZLPRClient_StopFindDevice();
                // Any earlier search is stopped first. The new delegate replaces the field, so it
                // stays alive for the whole search.
                find_DeviceCB = new VzClientSDK.VZLPRC_FIND_DEVICE_CALLBACK_EX(FIND_DEVICE_CALLBACK_EX);
                // 开始搜索
                int bRet = VzClientSDK.VZLPRClient_StartFindDeviceEx(find_DeviceCB, System.IntPtr.Zero);

                // The calling thread sleeps for the full five seconds. If that is the UI thread,
                // the window does not respond until the report is done.
                Thread.Sleep(5000);// 5秒后开始
                // Called directly rather than through the timer. The handler ignores its sender
                // and arguments, so null is passed for both.
                timerSearch_Tick(null, null);
            }
            catch (Exception ex)
            {
                WriteException.Write(ex);
            }
        }
        /// <summary>
        /// 搜索回调
        /// </summary>
        /// <param name="pStrDevName"></param>
        /// <param name="pStrIPAddr"></param>
        /// <param name="usPort1"></param>
        /// <param name="usPort2"></param>
        /// <param name="SL"></param>
        /// <param name="SH"></param>
        /// <param name="netmask"></param>
        /// <param name="gateway"></param>
        /// <param name="pUserData"></param>
        private void FIND_DEVICE_CALLBACK_EX(String pStrDevName, String pStrIPAddr, ushort usPort1, ushort usPort2, uint SL, uint SH, string netmask, String gateway, System.IntPtr pUserData)
        {
            // The combined "address:port" text, and the SL, SH, netmask and gateway values joined
            // with colons, go into a VZ_LPR_DEVICE_INFO that is copied into unmanaged memory. Only
            // pStrIPAddr and usPort1 feed the search results below.
            string ip = pStrIPAddr.ToString() + ":" + usPort1.ToString();
            string sn = SL.ToString()+":"+SH.ToString()+":"+netmask+":"+gateway;
            var result = new VzClientSDK.VZ_LPR_DEVICE_INFO
            {
                device_ip = ip,
                serial_no = sn,
            };
            var length = Marshal.SizeOf(result);
            IntPtr intPtr = Marshal.AllocHGlobal(length);
            Marshal.StructureToPtr(result, intPtr, true);
            // The first sighting of an address records it in all three collections, and each later
            // sighting adds one entry to redev. An address that answers three times appears once
            // in lisIP and twice in redev, so it is listed twice in the warning.
            if (pStrIPAddr != null)
            {
                if (dictionary.ContainsKey(pStrIPAddr))
                {
                    redev.Add(pStrIPAddr);
                }
                else
                {
                    listportdic.Add(pStrIPAddr, usPort1);
                    lisIP.Add(pStrIPAddr);
                    dictionary.Add(pStrIPAddr, (ushort)3);
                }
             }
        }
        #endregion
        public void Capture(string picPath, List<string> vs)
        {
            // Saves a JPEG snapshot from the live view at quality 90 to Pic_Save_Path followed by
            // picPath. Without a live-view handle, nothing is saved.
            if (m_nPlayHandle > 0)
            {
                picPath = EnvironmentInfo.CurrentSystemInfo.Pic_Save_Path + picPath;
                VzClientSDK.VzLPRClient_GetSnapShootToJpeg2(m_nPlayHandle, picPath, 90);
            }
        }
        /// <summary>
        /// Opens serial channel 0 or 1, as given by SerialPort, once; while the opened flag is set,
        /// later calls return at once. Each branch first runs SerialStop on the same channel, so a
        /// leftover handle is released before a new one is requested. Other argument values do
        /// nothing.
        /// </summary>
        public void SerialStart(int SerialPort)
        {
            if (SerialPort == 0)
            {
                #region 打开串口1
                if (serialport1_opened)
                {
                    return;
                }
                SerialStop(0);
                // The receive delegate is created here and kept in serialRECV; the channel 1
                // branch below passes the same field.
                serialRECV = new VzClientSDK.VZDEV_SERIAL_RECV_DATA_CALLBACK(OnserialRECV);


                // 打开串口
                m_nLastSerialHandle = VzClientSDK.VzLPRClient_SerialStart(m_dwLoginID, 0, serialRECV, System.IntPtr.Zero);

                // The opened flag is set whatever handle comes back. SendData and SerialStop look
                // at the handle, not at the flag.
                nSerialHandle1 = m_nLastSerialHandle;
                serialport1_opened = true;//赋值串口状态
                #endregion
            }

            if (SerialPort == 1)
            {
                #region 打开串口2

                if (serialport2_opened)
                {
                    return;
                }
                SerialStop(1);
                // 打开串口
                m_nLastSerialHandle = VzClientSDK.VzLPRClient_SerialStart(m_dwLoginID, 1, serialRECV, System.IntPtr.Zero);

                nSerialHandle2 = m_nLastSerialHandle;
                serialport2_opened = true;//赋值串口状态
                #endregion
            }
        }

        /// <summary>
        /// Releases one serial channel. For channel 0 the opened flag is cleared before the handle
        /// check, so it is reset even when nothing was open. For channel 1 the flag is cleared only
        /// after an open handle has been stopped.
        /// </summary>
        public void SerialStop(int SerialPort)
        {
            if (SerialPort == 0)
            {
                //重置串口状态
                serialport1_opened = false;
                //串口未打开 不用关闭
                if (nSerialHandle1 == 0) return;
                // 关闭串口
                VzClientSDK.VzLPRClient_SerialStop(nSerialHandle1);
                nSerialHandle1 = 0;
            }

            if (SerialPort == 1)
            {
                //串口未打开 不用关闭
                if (nSerialHandle2 == 0) return;
                // 关闭串口
                VzClientSDK.VzLPRClient_SerialStop(nSerialHandle2);
                nSerialHandle2 = 0;
                //重置串口状态
                serialport2_opened = false;
            }
        }
        /// <summary>
        /// Type 1 reopens through HeartConnect and returns its result. Any other type closes the
        /// session and always returns true, leaving m_closeFlag set so a later Disconnect does
        /// nothing.
        /// </summary>
        public override bool ReConnect(int type)
        {
            if (type == 1)
            {
                return HeartConnect();
            }
            Disconnect();
            m_closeFlag = true;
            return true;
        }

        /// <summary>
        /// Reconnect path that does in one call what Connect and StartVideo do together. It opens
        /// the session, starts the worker, registers offline checking and the plate callback
        /// (unless openmoinit is 1) and starts live view. It returns true only when the session
        /// opens and the video slot is from 1 to 16. With a slot outside that range the session
        /// stays open and the worker runs, yet the code reaches the final return false and InitOK
        /// is not set.
        /// </summary>
        private bool HeartConnect()
        {
            try
            {
                if (m_dwLoginID > 0)
                {
                    return true;
                }
                if (!EnvironmentInfo.HasInitZSIPC)
                {
                    //初始化设备SDK
                    int nRet = VzClientSDK.VzLPRClient_Setup();
                    if (nRet != 0)
                    {
                        WriteException.PrintLog("VzLPRClient_Setup ——" + nRet.ToString());
                        return false;
                    }
                    WriteException.PrintLog("VzLPRClient_Setup ——" + nRet.ToString());
                    EnvironmentInfo.HasInitZSIPC = true;
                }
                //打开
                m_dwLoginID = VzClientSDK.VzLPRClient_Open(m_MachineIP, m_Port, m_LoginName, m_LoginPassword);
                WriteException.PrintLog(string.Format("VzLPRClient_Open ——{0},{1}", m_MachineIP, m_dwLoginID.ToString()));
                m_closeFlag = false;
                if (m_dwLoginID > 0)
                {
                    m_closeFlag = false;
                    Runing = true;
                    if (!background.IsBusy)
                        background.RunWorkerAsync();
                    //设置识别结果回调，此处设置在登录后处理
                    m_PlateResultCB = new VzClientSDK.VZLPRC_PLATE_INFO_CALLBACK(OnPlateResult);

                    #region 判断初始化摄像机是否正常
                    if (EnvironmentInfo.LocalInfo != null && EnvironmentInfo.LocalInfo.openmoinit == 1)
                    {
                    }
                    else
                    {
                        VzClientSDK.VzLPRClient_SetOfflineCheck(m_dwLoginID);
                        VzClientSDK.VzLPRClient_SetPlateInfoCallBack(m_dwLoginID, m_PlateResultCB, IntPtr.Zero, 1);
                    }

                    if (m_avopsion > 0 && m_avopsion < 17)
                    {

                        // 1、登录成功后，若有使用到相机视频获取的功能，需要开启相机视频功能
                        if (m_dwLoginID > 0)
                        {
                            if (m_AVCallback != null && m_avopsion > 0 && m_avopsion < 17)
                            {
                                // StartRealPlay is run through m_pic.Invoke on the thread that
                                // owns the PictureBox, and this call waits until it finishes.
                                // Invoke throws if the control has no window handle yet; that
                                // exception is caught below, and the method returns false.
                                m_pic.Invoke(new MethodInvoker(() =>
                                {
                                    WriteException.PrintLog("回调视频 m_AVCallback--m_pic.Handle:" + m_pic.Handle.ToString());
                                    m_nPlayHandle = VzClientSDK.VzLPRClient_StartRealPlay(m_dwLoginID, m_pic.Handle);
                                }));
                                m_AVCallback(m_avopsion, m_pic);
                            }

                            m_deviceInfo.InitOK = true;
                            return true;
                        }
                    }
                    else
                    {
                        m_nPlayHandle = 0;//未设置窗口，播放句柄设置为0
                    }
                    #endregion
                }
                else
                {
                    // The failed open is marked with -1, so the checks elsewhere treat the camera
                    // as unconnected and the next call opens again.
                    m_dwLoginID = -1;
                    m_deviceInfo.InitOK = false;
                    return false;
                }
            }
            catch (Exception ex)
            {
                WriteException.Write(ex);
            }
            return false;
        }

        /// <summary>
        /// 发送485数据
        /// </summary>
        /// <param name="data"></param>
        /// <param name="port">表示的串口地址</param>
        public override int SendData(byte[] data, int port, bool SendhexFlag, string imageTimeStamp = "")
        {
            // Sends raw bytes on serial channel 0 or 1. Channel 0 is always opened first, which
            // does nothing when it is already open; then the array is pinned so the SDK can read
            // it in place, and a 150 ms pause comes before the send. Returns the SDK result, or -1
            // when there is no session, the port is neither 0 nor 1, or that channel has no
            // handle. Channel 1 is never opened here.
            if (m_dwLoginID > 0)
            {
                SerialStart(0);
                GCHandle handle = GCHandle.Alloc(data, GCHandleType.Pinned);
                IntPtr currstrptr = handle.AddrOfPinnedObject();
                int ret = -1;
                Thread.Sleep(150);
                if (port == 0 && nSerialHandle1 != 0)
                {
                    ret = VzClientSDK.VzLPRClient_SerialSend(nSerialHandle1, currstrptr, data.Length);
                }
                else if (port == 1 && nSerialHandle2 != 0)
                {
                    ret = VzClientSDK.VzLPRClient_SerialSend(nSerialHandle2, currstrptr, data.Length);
                }

                // The pin is released before returning.
                if (handle.IsAllocated) handle.Free();
                return ret;
            }
            else return -1;
        }

        public override int OpenGate(string imageTimeStamp = "")
        {
            // Calls VzLPRClient_SetIOOutputAuto with output 0 and 500 as its last argument.
            // Without a session, no call is made and 0 is returned.
            if (m_dwLoginID > 0)
                return VzClientSDK.VzLPRClient_SetIOOutputAuto(m_dwLoginID, 0, 500);
            else
                return 0;
        }

        public override int RecogByManual()
        { 
            return -1;
        }

        /// <summary>
        /// 解析相机返回数据
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        private void UpdateSerialEdit(Object source, System.Timers.ElapsedEventArgs e)
        {
            int uNumChars = 145;

            char[] temp = new char[uNumChars];
            byte[] data = new byte[MAX_SERIAL_RECV_SIZE];

            // 接受的数据长度
            int size = m_uSizeSerialRecv;

            // 拷贝到时接受数据
            Buffer.BlockCopy(m_bufSerialRecv, 0, data, 0, size);

            // m_uSizeSerialRecv bytes have been copied into a zeroed 48-byte array, so the bytes
            // after that count stay 0, and the array goes with the session ID to CallBackStatus.
            // The receive buffer is then replaced with a fresh zeroed array, and m_uSizeSerialRecv
            // is left as it is.
            CallBackStatus(m_dwLoginID, data);

            // 重新计数，收集数据
            m_bufSerialRecv = new byte[MAX_SERIAL_RECV_SIZE];
            return;
        }

        /// <summary>
        /// 串口数据回调函数
        /// </summary>
        /// <param name="nSerialHandle"></param>
        /// <param name="pRecvData"></param>
        /// <param name="uRecvSize"></param>
        /// <param name="pUserData"></param>
        /// <returns></returns>
        private int OnserialRECV(int nSerialHandle, IntPtr pRecvData, int uRecvSize, IntPtr pUserData)
        {
            try
            {
                // Copies uRecvSize bytes out of the native buffer into a managed array before
                // parsing. A short or malformed frame that makes AnalyseSeriaData throw is logged
                // here and answered with 0.
                byte[] buffs = new byte[uRecvSize];
                Marshal.Copy(pRecvData, buffs, 0, uRecvSize);
                return AnalyseSeriaData(buffs);
            }
            catch (Exception ex)
            {
                WriteException.PrintLog("AnalyseSeriaData 485 error:" + ex.ToString());
                return 0;
            }
        }
        /// <summary>
        /// 解析485数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private int AnalyseSeriaData(byte[] data)
        {
            try
            {
                String text = "";
                if (data != null)
                {
                    // Builds a hex dump of the frame, with two upper-case digits and a space per
                    // byte; bytes 0x1E and 0x01 give "1E 01 ". A failure here is ignored, so
                    // parsing still goes on.
                    System.Text.StringBuilder builder = new System.Text.StringBuilder();

                    for (int i = 0; i < data.Length; i++)
                    {
                        builder.Append(data[i].ToString("X2") + " ");
                    }
                    text = builder.ToString();
                }
            }
            catch (Exception)
            {
            }

            int length = 0;
            // Frame layout as read here: byte 4 must be 0xC8, bytes 5 and 6 give the payload
            // length low byte first, and the payload starts at byte 7. For bytes 10 00 the length
            // is 16. Any other marker leaves the length at 0 and the frame is ignored. Frames
            // shorter than 7 bytes throw, and the exception is caught in OnserialRECV.
            if (data[4] == 0xC8)
            {
                byte b0 = data[5];
                byte b1 = data[6];
                byte[] arrInt = new byte[2] { b1, b0 };
                length = byteArr2Int(arrInt);
            }
            // With a length taken from the header, that many payload bytes are copied from offset
            // 7. If the frame holds fewer than 7 + length bytes, Array.Copy throws and
            // OnserialRECV catches the exception.
            if (length > 0)
            {
                byte[] strData = new byte[length];
                Array.Copy(data, 7, strData, 0, length);

                // A 16-byte payload is read as UTF-8 text describing the display type. A "V" in it
                // with DisplayScreenType above 4, or an "N" with DisplayScreenType below 3, shows
                // an error box, and MessageBox.Show blocks the serial callback thread until it is
                // closed. Parsing then goes on, because a 16-byte payload can still match the gate
                // checks below.
                if (length == 16)
                {
                    string dispType = System.Text.Encoding.UTF8.GetString(strData);
                    if (dispType.Contains("V") && m_deviceInfo.DisplayScreenType > 4)
                    {
                        MessageBox.Show(m_deviceInfo.ip_address + "显示屏类型选择错误，请选择不带NV/RT 标识的屏幕类型", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    if (dispType.Contains("N") && m_deviceInfo.DisplayScreenType < 3)
                    {
                        MessageBox.Show(m_deviceInfo.ip_address + "显示屏类型选择错误，请选择带NV标识的屏幕类型", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                // Payloads of four bytes or more are decoded as gate state by their first byte.
                // Each decoded case reports through m_StatusCallback with the device online and
                // stores the gate state in dwStatebak for HeartBeat.
                if (strData.Length > 3)
                {

                    if (strData[0] == 0x1e)
                    {
                        // First byte 0x1E: byte 3 equal to 1 means opened. Otherwise, when the
                        // payload has at least 8 bytes and bytes 4 and 7 are 0x1F and 1, it means
                        // closed; anything else reports the gate offline. For example, payload 1E
                        // 00 00 01 reports opened, and 1E 00 00 00 1F 00 00 01 reports closed.
                        if (strData[3] == 0x01)
                        {
                            DeviceStatusInfo DwState = new DeviceStatusInfo();


                            DwState.DeviceStatus = Common.Model.Enum.enumDeviceStatus.enuOnLine;
                            DwState.DGStatus = Common.Model.Enum.enumDGStatus.enuDGUnKnown;
                            DwState.GateStatus = Common.Model.Enum.enumGateStatus.enuGateOffline;
                            DwState.AssistStatus = Common.Model.Enum.enumAssistStatus.enuAssistUnknown;
                            DwState.AssistIP = "";
                            DwState.GateStatus = Common.Model.Enum.enumGateStatus.enuGateOpend;
                            if (m_StatusCallback != null) m_StatusCallback(m_MachineIP, m_avopsion, DwState);

                            if (dwStatebak.GateStatus != Common.Model.Enum.enumGateStatus.enuGateOpend)
                            {
                                dwStatebak.GateStatus = Common.Model.Enum.enumGateStatus.enuGateOpend;
                            }
                        }
                        else if (strData.Length > 7 && strData[4] == 0x1F && strData[7] == 0x01)
                        {
                            DeviceStatusInfo DwState = new DeviceStatusInfo();


                            DwState.DeviceStatus = Common.Model.Enum.enumDeviceStatus.enuOnLine;
                            DwState.DGStatus = Common.Model.Enum.enumDGStatus.enuDGUnKnown;
                            DwState.GateStatus = Common.Model.Enum.enumGateStatus.enuGateClosed;
                            dwStatebak.GateStatus = Common.Model.Enum.enumGateStatus.enuGateClosed;
                            DwState.AssistStatus = Common.Model.Enum.enumAssistStatus.enuAssistUnknown;
                            DwState.AssistIP = "";

                            DwState.GateStatus = Common.Model.Enum.enumGateStatus.enuGateClosed;
                            if (m_StatusCallback != null) m_StatusCallback(m_MachineIP, m_avopsion, DwState);

                            if (dwStatebak.GateStatus != Common.Model.Enum.enumGateStatus.enuGateClosed)
                            {
                                dwStatebak.GateStatus = Common.Model.Enum.enumGateStatus.enuGateClosed;
                            }
                        }
                        else
                        {
                            DeviceStatusInfo DwState = new DeviceStatusInfo();

                            DwState.DeviceStatus = Common.Model.Enum.enumDeviceStatus.enuOnLine;
                            DwState.DGStatus = Common.Model.Enum.enumDGStatus.enuDGUnKnown;
                            DwState.AssistStatus = Common.Model.Enum.enumAssistStatus.enuAssistUnknown;
                            DwState.AssistIP = "";
                            DwState.GateStatus = Common.Model.Enum.enumGateStatus.enuGateOffline;
                            if (m_StatusCallback != null) m_StatusCallback(m_MachineIP, m_avopsion, DwState);

                            if (dwStatebak.GateStatus != Common.Model.Enum.enumGateStatus.enuGateOffline)
                            {
                                dwStatebak.GateStatus = Common.Model.Enum.enumGateStatus.enuGateOffline;
                            }
                        }
                    }
                    else if (strData[0] == 0x1F)
                    {
                        // First byte 0x1F mirrors the 0x1E case with the meanings swapped. Byte 3
                        // equal to 1 means closed; bytes 4 and 7 equal to 0x1E and 1, in a payload
                        // of 8 bytes or more, mean opened; anything else reports the gate offline.
                        if (strData[3] == 0x01)
                        {
                            DeviceStatusInfo DwState = new DeviceStatusInfo();


                            DwState.DeviceStatus = Common.Model.Enum.enumDeviceStatus.enuOnLine;
                            DwState.DGStatus = Common.Model.Enum.enumDGStatus.enuDGUnKnown;
                            DwState.GateStatus = Common.Model.Enum.enumGateStatus.enuGateOffline;
                            DwState.AssistStatus = Common.Model.Enum.enumAssistStatus.enuAssistUnknown;
                            DwState.AssistIP = "";
                            DwState.GateStatus = Common.Model.Enum.enumGateStatus.enuGateClosed;
                            if (m_StatusCallback != null) m_StatusCallback(m_MachineIP, m_avopsion, DwState);

                            if (dwStatebak.GateStatus != Common.Model.Enum.enumGateStatus.enuGateClosed)
                            {
                                dwStatebak.GateStatus = Common.Model.Enum.enumGateStatus.enuGateClosed;
                            }
                        }
                        else if (strData.Length > 7 && strData[4] == 0x1E && strData[7] == 0x01)
                        {
                            DeviceStatusInfo DwState = new DeviceStatusInfo();

                            DwState.DeviceStatus = Common.Model.Enum.enumDeviceStatus.enuOnLine;
                            DwState.DGStatus = Common.Model.Enum.enumDGStatus.enuDGUnKnown;
                            DwState.AssistStatus = Common.Model.Enum.enumAssistStatus.enuAssistUnknown;
                            DwState.AssistIP = "";
                            DwState.GateStatus = Common.Model.Enum.enumGateStatus.enuGateOpend;
                            if (m_StatusCallback != null) m_StatusCallback(m_MachineIP, m_avopsion, DwState);

                            if (dwStatebak.GateStatus != Common.Model.Enum.enumGateStatus.enuGateOpend)
                            {
                                dwStatebak.GateStatus = Common.Model.Enum.enumGateStatus.enuGateOpend;
                            }
                        }
                        else
                        {
                            DeviceStatusInfo DwState = new DeviceStatusInfo();

                            DwState.DeviceStatus = Common.Model.Enum.enumDeviceStatus.enuOnLine;
                            DwState.DGStatus = Common.Model.Enum.enumDGStatus.enuDGUnKnown;
                            DwState.AssistStatus = Common.Model.Enum.enumAssistStatus.enuAssistUnknown;
                            DwState.AssistIP = "";
                            DwState.GateStatus = Common.Model.Enum.enumGateStatus.enuGateOffline;
                            if (m_StatusCallback != null) m_StatusCallback(m_MachineIP, m_avopsion, DwState);

                            if (dwStatebak.GateStatus != Common.Model.Enum.enumGateStatus.enuGateOffline)
                            {
                                dwStatebak.GateStatus = Common.Model.Enum.enumGateStatus.enuGateOffline;
                            }
                        }

                    }
                }
                else
                {
                    // A payload of one to three bytes carries no gate state and is ignored. Every
                    // path returns 0, so the return value never tells the SDK whether a frame was
                    // understood.
                    return 0;
                }
            }
            return 0;
        }
        /// <summary>
        /// Reads arr[0] as the high byte and arr[1] as the low byte: {0x00, 0x10} gives 16 and
        /// {0x01, 0x00} gives 256. Arrays shorter than two bytes throw.
        /// </summary>
        public static int byteArr2Int(byte[] arr)
        {
            return (arr[0] & 0xFF) << 8 | (arr[1] & 0xFF);
        }


        /// <summary>
        /// 设置摄像机时间
        /// </summary>
        /// <returns></returns>
        public override int SetDeviceTime(DateTime dt)
        {
            // Copies the calendar fields of dt, down to the second, into VZ_DATE_TIME_INFO and
            // passes the struct by reference. Returns -1 without a session. The one-second pause
            // after the call holds the caller before it returns.
            int ret = -1;
            if (m_dwLoginID > 0)
            {

                var result = new VzClientSDK.VZ_DATE_TIME_INFO
                {
                    uYear = (uint)dt.Year,
                    uMonth = (uint)dt.Month,
                    uMDay = (uint)dt.Day,
                    uHour = (uint)dt.Hour,
                    uMin = (uint)dt.Minute,
                    uSec = (uint)dt.Second
                };

                var length = Marshal.SizeOf(result);
                IntPtr intPtr = Marshal.AllocHGlobal(length);
                Marshal.StructureToPtr(result, intPtr, true);
                ret = VzClientSDK.VzLPRClient_SetDateTime(m_dwLoginID, ref result);
                Marshal.FreeHGlobal(intPtr);
                Thread.Sleep(1000);
            }
            return ret;
        }
        /// <summary>
        /// 重启设备
        /// </summary>
        /// <returns></returns>
        public override int RebootDevice()
        {
            // Returns -1 without a session; otherwise returns the SDK's own result.
            int ret = -1;
            if (m_dwLoginID > 0)
            {
                ret = VzClientSDK.VzLPRClient_RebootDVR(m_dwLoginID);
            }
            return ret;
        }

        public override int ClearCard(int type)
        {
            int ret = -1;

            // Only the requested list type is deleted, plate by plate. AddCard writes code "01"
            // for all three types, so deleting by code would empty the other lists as well.
            if (type == 2)
            {
                // GetCard returns the list for this type: type 2 gives fixed cars, and any other
                // type gives white and black cars. An empty list gives 0. The first negative
                // delete result is returned at once, and plates already deleted stay deleted;
                // otherwise ret is the result of the last delete.
                List<AddCardModel> fixedcarlist =new List<AddCardModel>();
                GetCard(out fixedcarlist, type);
                if (fixedcarlist.Count < 1) ret = 0;

                foreach (AddCardModel model in fixedcarlist)
                {
                    ret = VzClientSDK.VzLPRClient_WhiteListDeleteVehicleByPlateID(m_dwLoginID, model.CardNumber);
                    if (ret < 0)
                    {
                        return ret;
                    }
                }
                WriteException.PrintLog("清除车类型2 VzLPRClient_WhiteListDeleteVehicleByCode 返回结果:" + ret.ToString());
            }
            else
            {
                List<AddCardModel> fixedcarlist = new List<AddCardModel>();
                GetCard(out fixedcarlist, type);
                if (fixedcarlist.Count < 1) ret = 0;

                foreach (AddCardModel model in fixedcarlist)
                {
                    ret = VzClientSDK.VzLPRClient_WhiteListDeleteVehicleByPlateID(m_dwLoginID, model.CardNumber);
                    if (ret < 0)
                    {
                        return ret;
                    }
                }
                WriteException.PrintLog("清除车类型0 VzLPRClient_WhiteListDeleteVehicleByCode 返回结果:" + ret.ToString());

            }
            return ret;
        }
        public override int AddCard(List<AddCardModel> lstInfo)
        {

            // Splits the input by State: 0 is white, 1 is black and 2 is fixed; entries with any
            // other State are not sent. The SDK arrays are laid out white first, then black, then
            // fixed. With 2 white, 1 black and 3 fixed entries, white takes indices 0 and 1, black
            // takes index 2 and fixed takes 3 to 5, and six rows are imported.
            List<AddCardModel> blacklist = lstInfo.FindAll(ls => ls.State.Equals(1));
            List<AddCardModel> whitelist = lstInfo.FindAll(ls => ls.State.Equals(0));
            List<AddCardModel> fixedcarlist = lstInfo.FindAll(ls => ls.State.Equals(2));
            var m = new VzClientSDK.VZ_LPR_WLIST_VEHICLE[fixedcarlist.Count + blacklist.Count + whitelist.Count];
            var rows = new VzClientSDK.VZ_LPR_WLIST_ROW[fixedcarlist.Count + blacklist.Count + whitelist.Count];
            var importResult = new VzClientSDK.VZ_LPR_WLIST_IMPORT_RESULT[fixedcarlist.Count + blacklist.Count + whitelist.Count];
            //白名单
            int s = 0;
            for (int i = 0; i < whitelist.Count; i++)
            {
                //开始对白名单结构体赋值  
                m[i].bEnableTMOverdule = 1;
                // White rows keep the entry's own start and end times. strComment "03" is what
                // OnWlistQueryResult reads back as a white card.
                m[i].bEnableTMEnable = 1;
                m[i].struTMEnable.nYear = Convert.ToInt16(whitelist[s].StartDate.Year);
                m[i].struTMEnable.nMonth = Convert.ToInt16(whitelist[s].StartDate.Month);
                m[i].struTMEnable.nMDay = Convert.ToInt16(whitelist[s].StartDate.Day);
                m[i].struTMEnable.nHour = Convert.ToInt16(whitelist[s].StartDate.Hour);
                m[i].struTMEnable.nMin = Convert.ToInt16(whitelist[s].StartDate.Minute);
                m[i].struTMEnable.nSec = Convert.ToInt16(whitelist[s].StartDate.Second);
                m[i].struTMOverdule.nYear = Convert.ToInt16(whitelist[s].EndDate.Year);
                m[i].struTMOverdule.nMonth = Convert.ToInt16(whitelist[s].EndDate.Month);
                m[i].struTMOverdule.nMDay = Convert.ToInt16(whitelist[s].EndDate.Day);
                m[i].struTMOverdule.nHour = Convert.ToInt16(whitelist[s].EndDate.Hour);
                m[i].struTMOverdule.nMin = Convert.ToInt16(whitelist[s].EndDate.Minute);
                m[i].struTMOverdule.nSec = Convert.ToInt16(whitelist[s].EndDate.Second);
                m[i].strPlateID = whitelist[i].CardNumber;
                m[i].bAlarm = 0;
                m[i].bEnable = 1;
                m[i].iPlateType = 0;
                m[i].strCode = "01";
                m[i].strComment = "03";//白名单
                s = s + 1;
            }

            s = 0;
            //黑名单
            for (int i = whitelist.Count; i < whitelist.Count + blacklist.Count; i++)
            {
                // Black rows get the fixed validity window given by the literal values below,
                // whatever the input dates. They also get bAlarm 1, which OnWlistQueryResult reads
                // back as black before it looks at the comment.
                m[i].bEnableTMOverdule = 1;
                m[i].bEnableTMEnable = 1;
                m[i].struTMEnable.nYear = 1990;
                m[i].struTMEnable.nMonth = 01;
                m[i].struTMEnable.nMDay = 01;
                m[i].struTMEnable.nHour = 01;
                m[i].struTMEnable.nMin = 01;
                m[i].struTMEnable.nSec = 01;
                m[i].struTMOverdule.nYear = 2050;
                m[i].struTMOverdule.nMonth = 1;
                m[i].struTMOverdule.nMDay = 1;
                m[i].struTMOverdule.nHour = 1;
                m[i].struTMOverdule.nMin = 1;
                m[i].struTMOverdule.nSec = 1;
                m[i].strPlateID = blacklist[s].CardNumber;
                m[i].bAlarm = 1;
                m[i].bEnable = 1;
                m[i].iPlateType = 0;
                m[i].strCode = "01";
                m[i].strComment = "04";//黑名单
                s = s + 1;
            }

            s = 0;
            // A customer record with code "07" and ID 7 is inserted on every call, before any rows
            // are imported.
            var fixcar = new VzClientSDK.VZ_LPR_WLIST_CUSTOMER();
            fixcar.strCode = "07";
            fixcar.strName = "固定车";//区分固定车
            fixcar.uCustomerID = 7;
            fixcar.reserved = "MonthCar";
            int ret = VzClientSDK.VzLPRClient_WhiteListInsertCustomer(m_dwLoginID, ref fixcar);//创建客户ID
            ret = VzClientSDK.VzLPRClient_GetLastError();
            s = 0;

            //固定车
            for (int i = whitelist.Count + blacklist.Count; i < whitelist.Count + blacklist.Count + fixedcarlist.Count; i++)
            {
                // Fixed rows keep their start time. The end date gets one extra day while keeping
                // the end time of day, so GetCard later reads back an EndDate one day after the
                // one sent.
                m[i].bEnableTMOverdule = 1;
                m[i].bEnableTMEnable = 1;
                m[i].struTMEnable.nYear = Convert.ToInt16(fixedcarlist[s].StartDate.Year);
                m[i].struTMEnable.nMonth = Convert.ToInt16(fixedcarlist[s].StartDate.Month);
                m[i].struTMEnable.nMDay = Convert.ToInt16(fixedcarlist[s].StartDate.Day);
                m[i].struTMEnable.nHour = Convert.ToInt16(fixedcarlist[s].StartDate.Hour);
                m[i].struTMEnable.nMin = Convert.ToInt16(fixedcarlist[s].StartDate.Minute);
                m[i].struTMEnable.nSec = Convert.ToInt16(fixedcarlist[s].StartDate.Second);
                // The end date is moved on by one day, carrying into the next month or year
                // where needed, so the stored date always exists.
                DateTime overdue = fixedcarlist[s].EndDate.AddDays(1);
                m[i].struTMOverdule.nYear = Convert.ToInt16(overdue.Year);
                m[i].struTMOverdule.nMonth = Convert.ToInt16(overdue.Month);
                m[i].struTMOverdule.nMDay = Convert.ToInt16(overdue.Day);
                m[i].struTMOverdule.nHour = Convert.ToInt16(fixedcarlist[s].EndDate.Hour);
                m[i].struTMOverdule.nMin = Convert.ToInt16(fixedcarlist[s].EndDate.Minute);
                m[i].struTMOverdule.nSec = Convert.ToInt16(fixedcarlist[s].EndDate.Second);
                m[i].strPlateID = fixedcarlist[s].CardNumber;
                m[i].bAlarm = 0;
                m[i].bEnable = 1;
                m[i].iPlateType = 0;
                m[i].strCode = "01";
                // Comment "01" with bAlarm 0 reads back as a fixed card, because it matches
                // neither the black test nor the white test.
                m[i].strComment = "01";//固定车
                m[i].uCustomerID = 1;
                s = s + 1;
            }

            int result = -1;
            try
            {
                // With no rows, nothing is imported and the method returns -1.
                if (fixedcarlist.Count + blacklist.Count + whitelist.Count > 0)
                {
                    uint uRowCount = (uint)(fixedcarlist.Count + blacklist.Count + whitelist.Count);
                    for (int i = 0; i < uRowCount; i++)
                    {
                        // Each vehicle struct is copied into its own unmanaged block, which its
                        // row points to. Passing rows[0] and importResult[0] by reference gives
                        // the SDK the start of each contiguous array.
                        rows[i].pVehicle = (IntPtr)Marshal.AllocHGlobal(Marshal.SizeOf(typeof(VzClientSDK.VZ_LPR_WLIST_VEHICLE)));
                        Marshal.StructureToPtr(m[i], rows[i].pVehicle, true);
                    }
                    result = VzClientSDK.VzLPRClient_WhiteListImportRows(m_dwLoginID, uRowCount, ref rows[0], ref importResult[0]);
                    WriteException.PrintLog("同步固定车结果AlprSDK_AddPlateList, avoptiong:" + m_avopsion + "," + result.ToString());
                    WriteException.PrintLog("uploaded plateMonthList:ret" + result);
                }
            }
            catch (Exception ex)
            {
                WriteException.Write(ex);
            }
            
            return result;
        }
        public override int GetCard(out List<AddCardModel> info, int type)
        {
            // Reads the whole vehicle list from the camera page by page and returns the subset for
            // type: 2 gives fixed cards, and any other value gives white and black cards. Rows
            // arrive through OnWlistQueryResult into ZVinfo, which is reset first. The returned
            // code is the result of the last SDK call made.
            info = new List<AddCardModel>();
            ZVinfo = new List<AddCardModel>();
            int ret = -1;
            try
            {
                int pagecounts= 0;//页码
                int recordCount = 0;//记录数
                VzClientSDK.VZ_LPR_WLIST_SEARCH_CONSTRAINT search_constraint = new VzClientSDK.VZ_LPR_WLIST_SEARCH_CONSTRAINT()
                {
                    key = "PlateID",
                    search_string = "",
                };

                VzClientSDK.VZ_LPR_WLIST_SEARCH_WHERE search_where = new VzClientSDK.VZ_LPR_WLIST_SEARCH_WHERE()
                {
                    pSearchConstraints = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(VzClientSDK.VZ_LPR_WLIST_SEARCH_CONSTRAINT))),
                    searchConstraintCount = 1,
                    searchType = VzClientSDK.VZ_LPR_WLIST_SEARCH_TYPE.VZ_LPR_WLIST_SEARCH_TYPE_LIKE
                };
                Marshal.StructureToPtr(search_constraint, search_where.pSearchConstraints, true);
                uint uResult = 0;
                ret = VzClientSDK.VzLPRClient_WhiteListGetVehicleCount(m_dwLoginID, ref uResult, ref search_where);
                // Ceiling division into pages of 500. For example, 1201 rows give PageCount 2 with
                // remainder 201, so 3 pages start at 0, 500 and 1000. Exactly 1000 rows give 2
                // pages, and 0 rows give none, in which case the result is the count call's code.
                int PageCount = (int)(uResult / 500);
                int curPageCount = (uResult % 500 == 0) ? PageCount : PageCount + 1;
                recordCount = (int)uResult;
                pagecounts = curPageCount;
                //循环请求页码
                for (int pageIndex = 0; pageIndex < curPageCount; pageIndex++)
                {
                    // The query callback is set again for each page and kept in m_wlistCB, so it
                    // stays reachable.
                    m_wlistCB = new VzClientSDK.VZLPRC_WLIST_QUERY_CALLBACK(OnWlistQueryResult);
                    VzClientSDK.VzLPRClient_WhiteListSetQueryCallBack(m_dwLoginID, m_wlistCB, IntPtr.Zero);
                    VzClientSDK.VZ_LPR_WLIST_LIMIT limit = new VzClientSDK.VZ_LPR_WLIST_LIMIT()
                    {
                        limitType = VzClientSDK.VZ_LPR_WLIST_LIMIT_TYPE.VZ_LPR_WLIST_LIMIT_TYPE_ALL
                    };
                    VzClientSDK.VZ_LPR_WLIST_RANGE_LIMIT rangeLimit = new VzClientSDK.VZ_LPR_WLIST_RANGE_LIMIT()
                    {
                        startIndex = pageIndex * 500,
                        count = 500,
                    };
                    limit.pRangeLimit = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(VzClientSDK.VZ_LPR_WLIST_RANGE_LIMIT)));
                    Marshal.StructureToPtr(rangeLimit, limit.pRangeLimit, true);
                    VzClientSDK.VZ_LPR_WLIST_SEARCH_CONSTRAINT search_constraint1 = new VzClientSDK.VZ_LPR_WLIST_SEARCH_CONSTRAINT()
                    {
                        key = "PlateID",
                        search_string = "",
                    };

                    VzClientSDK.VZ_LPR_WLIST_SEARCH_WHERE search_where1 = new VzClientSDK.VZ_LPR_WLIST_SEARCH_WHERE()
                    {
                        pSearchConstraints = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(VzClientSDK.VZ_LPR_WLIST_SEARCH_CONSTRAINT))),
                        searchConstraintCount = 1,
                        searchType = VzClientSDK.VZ_LPR_WLIST_SEARCH_TYPE.VZ_LPR_WLIST_SEARCH_TYPE_LIKE
                    };

                    Marshal.StructureToPtr(search_constraint1, search_where1.pSearchConstraints, true);
                    VzClientSDK.VZ_LPR_WLIST_LOAD_CONDITIONS load_condition = new VzClientSDK.VZ_LPR_WLIST_LOAD_CONDITIONS();
                    load_condition.pLimit = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(VzClientSDK.VZ_LPR_WLIST_LIMIT)));
                    Marshal.StructureToPtr(limit, load_condition.pLimit, true);
                    load_condition.pSearchWhere = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(VzClientSDK.VZ_LPR_WLIST_SEARCH_WHERE)));
                    Marshal.StructureToPtr(search_where1, load_condition.pSearchWhere, true);
                    ret = VzClientSDK.VzLPRClient_WhiteListLoadVehicle(m_dwLoginID, ref load_condition);
                    // The blocks for this page's limit, constraint and search condition are freed
                    // once the load call returns.
                    Marshal.FreeHGlobal(load_condition.pLimit);
                    Marshal.FreeHGlobal(search_where1.pSearchConstraints);
                    Marshal.FreeHGlobal(load_condition.pSearchWhere);
                }
                 
                  
                // The filter reads whatever OnWlistQueryResult has added to ZVinfo by this point.
                if (type == 2)
                {
                    info = ZVinfo.FindAll(v => v.State == 2);//2 固定2车牌识别设置
                }
                else
                {
                    info = ZVinfo.FindAll(v => v.State == 1 || v.State == 0);//0白1黑
                }
            }
            catch (Exception ex)
            {
                WriteException.Write(ex);
            }
            return ret;
        }

        private void OnWlistQueryResult(VzClientSDK.VZLPRC_WLIST_CB_TYPE type, IntPtr pLP, IntPtr pCustomer, IntPtr pUserData)
        {
            // Turns one native vehicle row into an AddCardModel and adds it to ZVinfo; rows with a
            // null vehicle pointer are skipped. State is decided in order: bAlarm 1 makes the row
            // black even when the comment holds "03", then a comment containing "03" makes it
            // white, and everything else is fixed.
            if (pLP != IntPtr.Zero)
            {
                VzClientSDK.VZ_LPR_WLIST_VEHICLE lp_result = (VzClientSDK.VZ_LPR_WLIST_VEHICLE)Marshal.PtrToStructure(pLP, typeof(VzClientSDK.VZ_LPR_WLIST_VEHICLE));
                AddCardModel model = new AddCardModel();
                if (lp_result.bAlarm == 1)
                {
                    model.State = (int)Common.Entities.Enum.enCardState.BlackCard;
                }
                else if (lp_result.strComment.Contains("03"))
                {
                    model.State = (int)Common.Entities.Enum.enCardState.WhiteCard;
                }
                else
                {
                    model.State = (int)Common.Entities.Enum.enCardState.FixedCard;
                }
                ((Framework.ModelBase.BasicInfo)model).id = (int)lp_result.uVehicleID;
                model.CardNumber = lp_result.strPlateID.ToString();
                // The DateTime constructors throw if the camera stores an impossible date, such as
                // month 0.
                model.EndDate = new DateTime((int)lp_result.struTMOverdule.nYear, (int)lp_result.struTMOverdule.nMonth, (int)lp_result.struTMOverdule.nMDay, (int)lp_result.struTMOverdule.nHour, (int)lp_result.struTMOverdule.nMin, (int)lp_result.struTMOverdule.nSec);
                model.StartDate = new DateTime((int)lp_result.struTMEnable.nYear, (int)lp_result.struTMEnable.nMonth, (int)lp_result.struTMEnable.nMDay, (int)lp_result.struTMEnable.nHour, (int)lp_result.struTMEnable.nMin, (int)lp_result.struTMEnable.nSec);
                ZVinfo.Add(model);
            }
        }

        public override int GetVer(out string VerDevice, out string VerEx)
        {
           
            int mu = -1;
            VerEx = "";
            VerDevice = "";
            int dwVersionMajor1 = 0;
            int dwVersionMinor1 = 0;
            int dwVersionSubMajor1 = 0;
            int dwVersionSubMinor1 = 0;
            
            mu = VzClientSDK.VzLPRClient_GetRemoteSoftWareVersion(m_dwLoginID, ref dwVersionMajor1, ref dwVersionMinor1, ref dwVersionSubMajor1, ref dwVersionSubMinor1);

            if (mu == 0)
            {
                VerDevice = $"{dwVersionMajor1}.{dwVersionMinor1}.{dwVersionSubMajor1}.{dwVersionSubMinor1}";
                VerEx = "不支持获取算法版本";
            }
            return mu;
        }

        public override int SetButarate(int nrate)
        {
            int mu = -2;
            // Reads the current settings of serial channel 0 and changes only the baud rate, so
            // the other fields go back to the camera as they were read. nrate 1 selects
            // 0x0001c200, and any other value selects 0x00002580. The method returns the result of
            // the set call.
            VzClientSDK.VZ_SERIAL_PARAMETER pSetting = new VzClientSDK.VZ_SERIAL_PARAMETER();
            VzClientSDK.VzLPRClient_GetSerialParameter(m_dwLoginID,0, ref pSetting);
            if (nrate == 1)
                pSetting.uBaudRate = 0x0001c200;
            else
                pSetting.uBaudRate = 0x00002580;
            mu = VzClientSDK.VzLPRClient_SetSerialParameter(m_dwLoginID, 0, ref pSetting);
            return mu;
        }

        private int gOnQueryPlateInfo(int handle, IntPtr pUserData, IntPtr pResult, uint uNumPlates, VzClientSDK.VZ_LPRC_RESULT_TYPE eResultType, 
            IntPtr pImgFull, IntPtr pImgPlateClip)
        {
            // Callback for pass-record queries. It builds a DeviceRecordCharge with the plate (NUL
            // padding removed), the record ID, the camera address and the pass time, and appends
            // it to deviceRecordCharges for GetRecordCharge. The pass time is built from the
            // broken-down time fields, so invalid fields make the DateTime constructor throw.
            // Always returns 0.
            bool bContinue = true;
            // 将识别结果结构体进行类型转换
            VzClientSDK.TH_PlateResult struRecogResult = (VzClientSDK.TH_PlateResult)Marshal.PtrToStructure(pResult, typeof(VzClientSDK.TH_PlateResult));

            bool needlog = true;//是否记录回调日志
            DeviceRecordCharge model = new DeviceRecordCharge();
            // 获得识别结果

            model.VZCarNumber = new string(struRecogResult.license).TrimEnd().Replace("\0", "");
            model.VZUid = struRecogResult.uId.ToString();
            string datetimestr1 = struRecogResult.struBDTime.bdt_year + "-" + struRecogResult.struBDTime.bdt_mon.ToString().PadLeft(2, '0') +
               "-" + struRecogResult.struBDTime.bdt_mday.ToString().PadLeft(2, '0') + " " + struRecogResult.struBDTime.bdt_hour.ToString().PadLeft(2, '0') +
               ":" + struRecogResult.struBDTime.bdt_min.ToString().PadLeft(2, '0') + ":" + struRecogResult.struBDTime.bdt_sec.ToString().PadLeft(2, '0');
            model.VZInOrOutTime = new DateTime((int)(struRecogResult.struBDTime.bdt_year), (int)(struRecogResult.struBDTime.bdt_mon), (int)(struRecogResult.struBDTime.bdt_mday), (int)(struRecogResult.struBDTime.bdt_hour), (int)(struRecogResult.struBDTime.bdt_min), (int)(struRecogResult.struBDTime.bdt_sec));
            model.VZIP=m_MachineIP;
                deviceRecordCharges.Add(model);

            return 0;
        }
        public override int GetRecordCharge(bool TbType, int indexData, int GetCount, DateTime starttime, out List<DeviceRecordCharge> meters)
        {
            // Fetches pass records from just after starttime up to now, 50 per page, through
            // gOnQueryPlateInfo. Returns -2 when the count call fails, the first negative page
            // result if a page fails, and otherwise the last page result, or 0 when there are no
            // records.
            deviceRecordCharges = new List<DeviceRecordCharge>();
            int ret = -2;
            GetCount = 10000;
            meters = new List<DeviceRecordCharge>();
            int recordCount = 0;//查询到的记录数
            int pageCount = 0; //查询到的页数
            int pageIndex = 0;//从第几页提取数据
            int pageNum = 50;//每页的记录数

            // 卡的过车记录查询回调
            VzClientSDK.VZLPRC_PLATE_INFO_CALLBACK gOnCardQuery_CB = null;
            // The query callback delegate is registered for this session before the count and page
            // queries run.
            gOnCardQuery_CB = new VzClientSDK.VZLPRC_PLATE_INFO_CALLBACK(gOnQueryPlateInfo);
            VzClientSDK.VzLPRClient_SetQueryPlateCallBack(m_dwLoginID, gOnCardQuery_CB, IntPtr.Zero);

            // The start text is starttime in yyyy-MM-dd HH:mm:ss form with one added to its
            // seconds value, and the end text is the current time in the same form. The empty
            // plate string puts no limit on the plate.
            string datatimebegin = starttime.Year + "-" + starttime.Month.ToString().PadLeft(2, '0') +
                                  "-" + starttime.Day.ToString().PadLeft(2, '0') + " " + starttime.Hour.ToString().PadLeft(2, '0') +
                                  ":" + starttime.Minute.ToString().PadLeft(2, '0') + ":" + (starttime.Second + 1).ToString().PadLeft(2, '0');
            string datatimeend = DateTime.Now.Year + "-" + DateTime.Now.Month.ToString().PadLeft(2, '0') +
                "-" + DateTime.Now.Day.ToString().PadLeft(2, '0') + " " + DateTime.Now.Hour.ToString().PadLeft(2, '0') +
                ":" + DateTime.Now.Minute.ToString().PadLeft(2, '0') + ":" + DateTime.Now.Second.ToString().PadLeft(2, '0');

            int resul = VzClientSDK.VzLPRClient_QueryCountByTimeAndPlate(m_dwLoginID, datatimebegin, datatimeend, "");
            if (resul >= 0)
            {
                ret = 0;
            }
            if (resul > 0)
            {
                // Ceiling division into pages of 50. For example, 120 records give 2 full pages
                // plus 20, so 3 pages are requested as 0 to 50, 50 to 100 and 100 to 150.
                int pagecounts = resul / pageNum;
                int curPageCount = resul % pageNum == 0 ? pagecounts : pagecounts + 1;
                recordCount = resul;
                pageCount = curPageCount;

                for (int i = 0; i < curPageCount; i++)
                {
                    ret = VzClientSDK.VzLPRClient_QueryPageRecordByTimeAndPlate(m_dwLoginID, datatimebegin, datatimeend, "", i * pageNum, (i + 1) * pageNum);
                    // A failed page returns at once, and meters stays the empty list created
                    // above.
                    if (ret < 0)
                    {
                        return ret;
                    }
                    // A two-second pause follows each page, so 3 pages take at least six seconds.
                    Thread.Sleep(2000);
                }

                // meters is the same list that gOnQueryPlateInfo appends to, and GetCount is set
                // to its size.
                meters = deviceRecordCharges;
                GetCount = meters.Count;
            }

            if (ret < 0) GetCount = 0;
            return ret;
        }



    }
}
