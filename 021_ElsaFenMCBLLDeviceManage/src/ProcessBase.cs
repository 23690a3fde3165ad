/*
 * Runs the business flow for one parking lane (a park_channel) and its cameras. Init connects each
 * device through FactoryTC, pushes attributes and a charge standard to it, and starts the workers.
 * Plate results arrive in RecogniseCallback, which removes repeats per camera and queues them.
 * bwProcess hands each queued result to Process, which applies the single-lane filter, the
 * blacklist and free-plate lists and the lane's passage hours before calling the virtual
 * processNormal. Offline records from devices take a second queue into ProcessOfflineRecord, which
 * writes entry, exit and meter records. bwScreen refreshes screens and device status, bwReConnect
 * retries the devices flagged in htStatusNeedConnect, and every worker loop ends once Cancel
 * clears m_running.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Threading;
using Framework.Language;
using Framework.ModelBase;
using Framework.Utility;
using PYun.API;
using PYun.API.Reply;
using PYun.Utils;
using ElsaFen.Common.Entities;
using ElsaFen.Common.Image.Process;
using ElsaFen.Common.Model;
using ElsaFen.Common.Model.Enum;
using ElsaFen.MC.BLL.ChargingStandard;
using ElsaFen.MC.BLL.DeviceRecord;
using ElsaFen.MC.BLL.HR;
using ElsaFen.MC.BLL.IssueManage;
using ElsaFen.MC.BLL.SystemSetting;
using ElsaFen.MC.IBIZ;
using ElsaFen.TC.IBIZ;

namespace ElsaFen.MC.BLL.DeviceManage
{
    using IssueManage = ElsaFen.Common.Entities.IssueManage;

    /// <summary>
    /// Base lane processor. Derived classes fill in the virtual hooks (processNormal,
    /// processOpenByHand, processOpenByPPYun and the PPYun reply builders), while this class owns
    /// the device connections, the queues, the workers and the shared offline-record bookkeeping.
    /// One instance serves the one channel passed to Init, and the channel's devices are looked up
    /// by IP in FactoryTC.m_recogniseBiz.
    /// </summary>
    public class ProcessBase : IProcess
    {
        /// <summary>
        /// Raised by AVCallback, which the recognisers receive through SetCallBack, so subscribers
        /// get each device's avopsion and its video payload unchanged.
        /// </summary>
        public event Action<int, object> OnAVCallback;
        /// <summary>
        /// Raised by ShowCarNO with the result's AVPosion and plate text, only on paths where a
        /// result is accepted, passes the blacklist or free-list check, or is in passage hours.
        /// </summary>
        public event Action<int, string> OnSetCarNOCallback;
        /// <summary>
        /// Raised by CallbackStatus only for the first status of an IP or when IsSame reports a
        /// change, so repeated identical status reports reach subscribers once.
        /// </summary>
        public event Action<park_device, DeviceStatusInfo> OnSetStatusCallback;
        /// <summary>
        /// Raised by RecordCallbackThread on a thread created per call, so handlers run away from
        /// the caller and may see events out of order.
        /// </summary>
        public event Action<enumRecordCallbackEvent, object, IssueManage, string> OnRecordCallback;

        //开启线程
        BackgroundWorker bwProcess = null;
        /// <summary>
        /// Drains queueRecoffline into ProcessOfflineRecord, one record per 500 ms pass.
        /// </summary>
        BackgroundWorker OfflinrProcess = null;
        /// <summary>
        /// Screen and status worker. The constructor replaces this instance with a new one before
        /// attaching bwScreen_DoWork, so only the constructor's instance is ever started.
        /// </summary>
        BackgroundWorker bwScreen = new BackgroundWorker();
        /// <summary>
        /// Retry worker for devices whose IP is flagged true in htStatusNeedConnect. Init starts it
        /// before any device is touched, so it runs even when Init later returns false.
        /// </summary>
        BackgroundWorker bwReConnect = new BackgroundWorker();
        /// <summary>
        /// Polls the main IPC through ToolFillDriver once a second. Init starts it only when the
        /// main IPC's DisplayScreenType is greater than 4.
        /// </summary>
        BackgroundWorker backgroundWorker_485 = new BackgroundWorker();
        /// <summary>
        /// Created unsignalled. Cancel sets this event and the two below on every pass of its wait
        /// loop, so any thread blocked on one of them is released while the lane shuts down.
        /// </summary>
        protected AutoResetEvent m_WaitEvent = new AutoResetEvent(false);
        protected AutoResetEvent m_WaitEventQuery = new AutoResetEvent(false);
        protected AutoResetEvent m_WaitEventRegist = new AutoResetEvent(false);

        /// <summary>
        /// 定义一个资源管理字符串对象
        /// </summary>
        protected ResourcesManagement crm = fun.GetLanageResouse();
        /// <summary>
        /// Gate for bwScreen, which skips every pass until this is true. It is set at the end of a
        /// successful Init and again after a successful ReConnect(1) in bwReConnect.
        /// </summary>
        bool currentChannelInfoInitOK = false;
        /// <summary>
        /// Set when a main-priority device cannot be created, when a device's video fails to start,
        /// or when Init throws.
        /// </summary>
        bool NeedReconnect = false;
        /// <summary>
        /// Handshake with Cancel. It starts true, is set false when bwProcess or OfflinrProcess
        /// begins its loop, and is set true again when bwProcess leaves its loop. Cancel spins
        /// until it reads true.
        /// </summary>
        bool settleThreadExitFlag = true;
        /// <summary>
        /// Permits reconnects of lpr_dev_type 3 devices. Init sets it when such a device fails.
        /// Both CheckReConnect and the bwReConnect path for an existing recogniser skip type 3
        /// devices while it is false, and a successful ReConnect(1) of any device clears it.
        /// </summary>
        bool VzIsNeedReConnect = false;
        /// <summary>
        /// Stores the raw device in/out rows of offline exit records (Logtype 1).
        /// </summary>
        DeviceRecordInOutBLL bizRecordInOut = new DeviceRecordInOutBLL();
        /// <summary>
        /// Stores the device charge rows of offline charge records (Logtype 2), stamped with the
        /// main IPC's id.
        /// </summary>
        DeviceChargeRecordBLL bizRecordCharge = new DeviceChargeRecordBLL();
        /// <summary>
        /// Offline exit records (Logtype 1) that were not settled on arrival. Each waits for a
        /// charge record (Logtype 2) whose DeviceOutID equals its DeviceInOrOutID, and is removed
        /// when that match is made.
        /// </summary>
        List<RecogniseResultInfo> recoginofflinelist = new List<RecogniseResultInfo>();

        #region 构造函数
        /// <summary>
        /// Wires the handlers of all five workers without starting any of them. Init starts
        /// bwReConnect and the 485 poller, and Start starts bwProcess, bwScreen and OfflinrProcess.
        /// </summary>
        public ProcessBase()
        {
            // Progress reporting carries recognised plates from this worker's loop to Process, and
            // cancellation support is set although the loop stops on m_running, not on
            // CancellationPending.
            bwProcess = new BackgroundWorker();
            this.bwProcess.WorkerReportsProgress = true;
            this.bwProcess.WorkerSupportsCancellation = true;
            this.bwProcess.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwProcess_DoWork);
            // ProgressChanged is raised through the synchronization context that was current when
            // RunWorkerAsync was called, so Process runs there rather than on the worker thread.
            this.bwProcess.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwProcess_ProgressChanged);
         
            // Screen worker. Its loop ends when m_running goes false.
            bwScreen = new BackgroundWorker();
            this.bwScreen.WorkerReportsProgress = true;
            this.bwScreen.WorkerSupportsCancellation = true;
            this.bwScreen.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwScreen_DoWork);
           
            // Its progress events (code 1 with a text) become TwinkleLog tips in
            // bwReConnect_ProgressChanged.
            bwReConnect = new BackgroundWorker();
            this.bwReConnect.WorkerReportsProgress = true;
            this.bwReConnect.WorkerSupportsCancellation = true;
            this.bwReConnect.DoWork += new DoWorkEventHandler(this.bwReConnect_DoWork);
            this.bwReConnect.ProgressChanged += new ProgressChangedEventHandler(this.bwReConnect_ProgressChanged);
          
            // No progress events, so it reports nothing back. Its loop checks only m_running.
            this.backgroundWorker_485.WorkerSupportsCancellation = true;
            this.backgroundWorker_485.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackgroundWorker_485_DoWork);
            this.backgroundWorker_485.WorkerReportsProgress = false;
           
            this.m_WaitEvent.Reset();
            this.m_WaitEventQuery.Reset();
            this.m_WaitEventRegist.Reset();
          
            // The offline worker reports no progress and calls ProcessOfflineRecord directly from
            // its own thread.
            OfflinrProcess = new BackgroundWorker();
            this.OfflinrProcess.WorkerReportsProgress = true;
            this.OfflinrProcess.WorkerSupportsCancellation = true;
            this.OfflinrProcess.DoWork += new System.ComponentModel.DoWorkEventHandler(this.OfflinrProcess_DoWork);

        }
        #endregion

        #region  485
        /// <summary>
        /// Polls once a second while m_running is true, and only while the main IPC's InitOK is
        /// set, so a main camera that failed to start is not polled until a reconnect marks it OK.
        /// </summary>
        private void BackgroundWorker_485_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            while (m_running)
            {
                // No try block surrounds this call. An exception ends the worker, and it starts
                // again only if Init runs again while it is not busy.
                if (CurrentChannelLocalInfo.MianIPC.InitOK)
                    ToolFillDriver.Polling(CurrentChannelLocalInfo.MianIPC);
               
                Thread.Sleep(1000);
            }
        }

        #endregion

        #region 离线处理
        /// <summary>
        ///离线
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OfflinrProcess_DoWork(object sender, DoWorkEventArgs e)
        {
            // Offline queue consumer. Each pass takes at most one record under the queue lock and
            // processes it outside the lock, so RecogniseCallback can keep enqueuing while a slow
            // database write runs.
            RecogniseResultInfo result = null;
            // Shared with bwProcess. Cancel waits for it to become true, and only bwProcess sets
            // it back when its loop ends.
            settleThreadExitFlag = false;
            while (m_running)
            {
                try
                {
                    // Locks on the same queue object that RecogniseCallback locks when it enqueues
                    // offline records.
                    lock (queueRecoffline)
                    {
                        if (queueRecoffline.Count > 0)
                        {
                            result = queueRecoffline.Dequeue();
                        }
                    }
                    // Resetting result to null after processing stops the same record from being
                    // handled again on the next pass when the queue is empty.
                    if (result != null)
                    {
                        ProcessOfflineRecord(result);
                        result = null;
                    }
                    // At most two offline records are handled per second, so a burst from a
                    // reconnecting device drains gradually.
                    Thread.Sleep(500);
                }
                catch (Exception ex)
                {
                    // Errors are logged and the loop goes on, so one failing record does not stop
                    // later ones.
                    WriteException.PrintLog(crm.GetString("OfflinrProcess_DoWork", "") + ex.Message);
                }
            }
        }
        #endregion
        /// <summary>
        /// Sets up one lane and returns true on success. A central-exit lane or a lane with no
        /// device list returns true at once after a tip. Otherwise devices are visited in
        /// MainPriorities order, each gets a recogniser, callbacks, video and, unless the
        /// monitoring or offline-charge settings say otherwise, attributes and a charge standard. A
        /// creation failure on the main device (MainPriorities 1) returns false, any exception
        /// returns false, and reaching the end marks the lane ready for bwScreen.
        /// </summary>
        public bool Init(park_channel ChannelInfo)
        {
            bool result = false;
            try
            {
                // Setting m_running here lets Init run again after Cancel, so the worker loops can
                // restart.
                m_running = true;
                CurrentChannelLocalInfo = ChannelInfo;
                // Started before device setup so devices that fail below are retried later from
                // htStatusNeedConnect.
                if (!this.bwReConnect.IsBusy)
                    this.bwReConnect.RunWorkerAsync();

                // Central-exit lanes drive no devices here, so Init only posts the loaded tip and
                // stops.
                if (CurrentChannelLocalInfo.EntryName == enumDeviceEntryType.CentralExit)
                {
                    getMessageInfo(enumSystemMessageType.Tips, enumSystemEventType.Tips, crm.GetString("CentralTollLoaded", ""));
                    return true;
                }
                // A lane with no device list still counts as initialised but leaves
                // currentChannelInfoInitOK false, so bwScreen stays idle.
                if (CurrentChannelLocalInfo.listParkDevice == null)
                {
                    WriteException.PrintLog("初始化：TollNotAddedDevice");
                    getMessageInfo(enumSystemMessageType.Tips, enumSystemEventType.Tips, CurrentChannelLocalInfo.name + crm.GetString("TollNotAddedDevice", ""));
                    return true;
                }
                // Trace marker in the log showing that device setup has begun.
                WriteException.PrintLog("Line233");
                // Distinct uses park_device's equality, then the order puts lower MainPriorities
                // first, so the main camera (priority 1) is normally set up before auxiliaries.
                foreach (var deviceInfo in CurrentChannelLocalInfo.listParkDevice.Distinct().OrderBy(v => v.MainPriorities))
                {
                    // Start is launched on a new thread once per device. Start only runs a worker
                    // that is not already busy.
                    new Thread(this.Start).Start();
                    // A recogniser is created only when none is registered for this IP, so a
                    // repeated Init reuses the existing connection object.
                    if (!FactoryTC.m_recogniseBiz.ContainsKey(deviceInfo.ip_address))
                    {
                        WriteException.PrintLog("初始化：" + deviceInfo.ip_address);

                        // A null result means creation failed. The device is marked not OK,
                        // flagged for bwReConnect and given a status timestamp, then cleaned up
                        // through the registry entry.
                        var r = FactoryTC.CreateIRecognise(deviceInfo);
                        if (r == null)
                        {
                            WriteException.PrintLog("初始化：" + deviceInfo.ip_address + "失败");
                            deviceInfo.InitOK = false;
                            // Flagging the IP here makes bwReConnect take it on its next pass.
                            if (!htStatusNeedConnect.ContainsKey(deviceInfo.ip_address))
                            {
                                htStatusNeedConnect.Add(deviceInfo.ip_address, true);
                            }
                            else
                            {
                                htStatusNeedConnect[deviceInfo.ip_address] = true;
                            }

                            // Stamping the time gives CheckReConnect's 15-second offline rule a
                            // start point for this IP.
                            if (!htStatus.ContainsKey(deviceInfo.ip_address))
                            {
                                htStatus.Add(deviceInfo.ip_address, System.DateTime.Now);
                            }
                            else
                            {
                                htStatus[deviceInfo.ip_address] = System.DateTime.Now;
                            }

                            ((IRecognise)FactoryTC.m_recogniseBiz[deviceInfo.ip_address]).Disconnect();
                            ((IRecognise)FactoryTC.m_recogniseBiz[deviceInfo.ip_address]).SetCallBack(RecogniseCallback, AVCallback, StatusCallback);
                            ((IRecognise)FactoryTC.m_recogniseBiz[deviceInfo.ip_address]).CallbackPictrueBox();
                            // A failed main device aborts the whole Init with false, so later
                            // devices are not set up and currentChannelInfoInitOK stays false. A
                            // failed auxiliary device is only skipped.
                            if (deviceInfo.MainPriorities == 1)
                            {
                                NeedReconnect = true;
                                // Failed lpr_dev_type 3 devices are permitted to reconnect from
                                // now on.
                                if (deviceInfo.lpr_dev_type == 3)
                                    VzIsNeedReConnect = true;
                                return false;

                            }
                            // Moves on to the next device without starting video for the failed
                            // one.
                            continue;
                        }
                    }

                    ((IRecognise)FactoryTC.m_recogniseBiz[deviceInfo.ip_address]).SetCallBack(RecogniseCallback, AVCallback, StatusCallback);
                    // Callbacks are bound just before video starts, so plates, video and status
                    // from this device reach this instance.
                    bool flag = ((IRecognise)FactoryTC.m_recogniseBiz[deviceInfo.ip_address]).StartVideo();
                    // InitOK records whether video started. bwScreen only drives screens of
                    // devices with InitOK set.
                    deviceInfo.InitOK = flag;
                    if (flag)
                    {
                        // A main-priority device whose recogniser reports the auxiliary-camera
                        // flag gets a status-error message, though setup continues.
                        if (((IRecognise)FactoryTC.m_recogniseBiz[deviceInfo.ip_address]).IsAuxiliaryCameraFlag() && deviceInfo.MainPriorities == 1)
                        {
                            getMessageInfo(enumSystemMessageType.StausError, enumSystemEventType.Tips, string.Format("【{0}】{1}...", deviceInfo.ip_address, crm.GetString("DeviceStausError", "")));
                        }
                    }

                    // Logs the IP followed by the StartVideo result, True or False.
                    WriteException.PrintLog("打开视频：" + deviceInfo.ip_address + flag);
                    if (flag)
                    {
                        // The first command after video starts. Its response is overwritten by
                        // later commands and not checked.
                        var response = ((IRecognise)FactoryTC.m_recogniseBiz[deviceInfo.ip_address]).Execute(new CRequest(enumCommandType.SettingRAMPOpen, new object[] { deviceInfo, System.DateTime.Now }));

                        // Devices are configured only when Env.LocalInfo exists and openmoinit is
                        // not 1. Otherwise, including when LocalInfo is null, a tip says the
                        // monitoring room mode is on and the software handles no business.
                        if (Env.LocalInfo != null && Env.LocalInfo.openmoinit != 1)
                        {
                            // DeviceChargeOffine 0 means the software does the charging, so
                            // attributes and the charge standard are pushed. Any other value only
                            // posts a tip saying offline device charging is on.
                            if (EnvironmentInfo.CurrentSystemInfo.DeviceChargeOffine == 0)
                            {
                                DeviceAttributesInfo info = new DeviceAttributesInfo();
                                // The attributes come from the channel and the system info, then
                                // are marked online with id 1 and the device's own screen type.
                                info = FactoryTC.GetAttrInfo(CurrentChannelLocalInfo, EnvironmentInfo.CurrentSystemInfo);
                                info.NOnlineFlag = 1;
                                info.id = 1;
                                info.NScreenType = deviceInfo.DisplayScreenType;
                                // Sight 1 and 2 are swapped for the device and other values pass
                                // through. For example, Sight 1 sends NscreenMode 2, Sight 2 sends
                                // 1, and Sight 3 sends 3.
                                if (EnvironmentInfo.Sight == 1)
                                    info.NscreenMode = 2;
                                else if (EnvironmentInfo.Sight == 2)
                                    info.NscreenMode = 1;
                                else
                                    info.NscreenMode = EnvironmentInfo.Sight;
                                // The result only decides which tip is posted. Setup continues
                                // either way.
                                response = ((IRecognise)FactoryTC.m_recogniseBiz[deviceInfo.ip_address]).Execute(new CRequest(enumCommandType.SetTCDevAttributes, new object[] { deviceInfo, info }));
                                if (response.Result == enumResultType.Success)
                                {
                                    getMessageInfo(enumSystemMessageType.Tips, enumSystemEventType.Tips, string.Format("【{0}】{1}...", deviceInfo.ip_address, crm.GetString("AddDeviceAttriSuccess", "")));
                                }
                                else
                                {
                                    // For lpr_dev_type 3 the failure tip adds a note that the
                                    // device type is not supported.
                                    if (deviceInfo.lpr_dev_type == 3)
                                    {
                                        getMessageInfo(enumSystemMessageType.Tips, enumSystemEventType.Tips, string.Format("【{0}】{1}...", deviceInfo.ip_address, crm.GetString("AddDeviceAttriFailure", "") + "不支持的设备类型"));
                                    }
                                    else
                                    {
                                        getMessageInfo(enumSystemMessageType.Tips, enumSystemEventType.Tips, string.Format("【{0}】{1}...", deviceInfo.ip_address, crm.GetString("AddDeviceAttriFailure", "")));
                                    }

                                }
                                // Picks which temporary charge standard is pushed. Card type 1's
                                // standard is read first. If it exists and has DayOrNight 1 or
                                // ChargeModel above 2, card type 9's standard is pushed instead.
                                // Otherwise card type 1's own standard is used.
                                ParkTempChargingStandard standardinfo1 = Env.bizChargeStand.GetLogByCardTypeID(CurrentParkID, 1);
                                // Reduces to: standardinfo1 is not null and (DayOrNight == 1 or
                                // ChargeModel > 2). For example, DayOrNight 0 with ChargeModel 1
                                // keeps card type 1, while ChargeModel 3 switches to card type 9.
                                if (
                                   !(standardinfo1 == null || standardinfo1.DayOrNight != 1) ||
                                    (standardinfo1 != null && standardinfo1.ChargeModel > 2))
                                {
                                    // Card type 9's standard. When it is missing, no standard is
                                    // pushed and only a failure tip is posted.
                                    ParkTempChargingStandard standardinfo = Env.bizChargeStand.GetLogByCardTypeID(CurrentParkID, 9);
                                    if (standardinfo == null)
                                    {
                                        // In this branch lpr_dev_type 3 devices never receive a
                                        // standard, only a tip that offline charging is not
                                        // supported. The card type 1 branch below pushes to any
                                        // device type.
                                        if (deviceInfo.lpr_dev_type == 3)
                                        {
                                            getMessageInfo(enumSystemMessageType.Tips, enumSystemEventType.Tips, string.Format("【{0}】{1}...", deviceInfo.ip_address, crm.GetString("AddChargeStandardFailure", "") + "此设备不支持脱机收费"));
                                        }
                                        else
                                            getMessageInfo(enumSystemMessageType.Tips, enumSystemEventType.Tips, string.Format("【{0}】{1}...", deviceInfo.ip_address, crm.GetString("AddChargeStandardFailure", "") + "不支持的收费标准"));
                                    }
                                    else
                                    {
                                        if (deviceInfo.lpr_dev_type == 3)
                                        {
                                            getMessageInfo(enumSystemMessageType.Tips, enumSystemEventType.Tips, string.Format("【{0}】{1}...", deviceInfo.ip_address, crm.GetString("AddChargeStandardFailure", "") + "此设备不支持脱机收费"));
                                        }
                                        else
                                        {
                                            // Pushes the chosen standard. On success the
                                            // decimal-billing capability is checked against the
                                            // device's DeviceList entry.
                                            response = ((IRecognise)FactoryTC.m_recogniseBiz[deviceInfo.ip_address]).Execute(new CRequest(enumCommandType.AddOrUpdateChargeStandard, new object[] { deviceInfo, standardinfo }));
                                            if (response.Result == enumResultType.Success)
                                            {
                                                bool decimalmode = false;
                                                string list;
                                                // Decimal billing counts as supported only when the
                                                // IP's DeviceList string has at least 20 characters
                                                // and its character at index 9 is not "0". For
                                                // example, a 20-character entry with '1' at index 9
                                                // is supported, and a missing or 19-character entry
                                                // is not.
                                                EnvironmentInfo.DeviceList.TryGetValue(deviceInfo.ip_address, out list);
                                                if (string.IsNullOrEmpty(list) || list.Length < 20)
                                                    decimalmode = false;
                                                else
                                                {
                                                    decimalmode = list.Substring(9, 1) != "0";
                                                }
                                                if (!decimalmode)
                                                {
                                                    // The warning says decimal charging is not supported
                                                    // and precision is lost after the sync. It is posted
                                                    // before the success tip.
                                                    getMessageInfo(enumSystemMessageType.Tips, enumSystemEventType.Tips, string.Format("【{0}】{1}...", deviceInfo.ip_address, "不支持小数点计费，同步后精度将丢失"));
                                                }
                                                getMessageInfo(enumSystemMessageType.Tips, enumSystemEventType.Tips, string.Format("【{0}】{1}...", deviceInfo.ip_address, crm.GetString("AddChargeStandardSuccess", "")));
                                            }
                                            else
                                            {
                                                getMessageInfo(enumSystemMessageType.Tips, enumSystemEventType.Tips, string.Format("【{0}】{1}...", deviceInfo.ip_address, crm.GetString("AddChargeStandardFailure", "")));
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Without a card type 1 standard, nothing is pushed and a
                                    // failure tip names the cause.
                                    if (standardinfo1 == null)
                                    {
                                        if (deviceInfo.lpr_dev_type == 3)
                                        {
                                            getMessageInfo(enumSystemMessageType.Tips, enumSystemEventType.Tips, string.Format("【{0}】{1}...", deviceInfo.ip_address, crm.GetString("AddChargeStandardFailure", "") + "此设备不支持脱机收费"));
                                        }
                                        else
                                        {
                                            getMessageInfo(enumSystemMessageType.Tips, enumSystemEventType.Tips, string.Format("【{0}】{1}...", deviceInfo.ip_address, crm.GetString("AddChargeStandardFailure","") + "未设置收费标准"));
                                        }
                                        // Skips the rest of this device's setup: the 300 ms pause,
                                        // the controller version query and the scoreboard write.
                                        continue;
                                    }
                                    // Card type 1's standard is pushed to any device type here. On
                                    // failure, lpr_dev_type 3 gets the
                                    // offline-charging-not-supported note.
                                    response = ((IRecognise)FactoryTC.m_recogniseBiz[deviceInfo.ip_address]).Execute(new CRequest(enumCommandType.AddOrUpdateChargeStandard, new object[] { deviceInfo, standardinfo1 }));
                                    if (response.Result == enumResultType.Success)
                                    {
                                        bool decimalmode = false;
                                        string list;
                                        EnvironmentInfo.DeviceList.TryGetValue(deviceInfo.ip_address, out list);
                                        if (string.IsNullOrEmpty(list) || list.Length < 20)
                                            decimalmode = false;
                                        else
                                        {
                                            decimalmode = list.Substring(9, 1) != "0";
                                        }
                                        if (!decimalmode)
                                        {
                                            getMessageInfo(enumSystemMessageType.Tips, enumSystemEventType.Tips, string.Format("【{0}】{1}...", deviceInfo.ip_address, "不支持小数点计费，同步后精度将丢失"));
                                        }
                                        getMessageInfo(enumSystemMessageType.Tips, enumSystemEventType.Tips, string.Format("【{0}】{1}...", deviceInfo.ip_address, crm.GetString("AddChargeStandardSuccess", "")));
                                    }
                                    else
                                    {
                                        if (deviceInfo.lpr_dev_type == 3)
                                        {
                                            getMessageInfo(enumSystemMessageType.Tips, enumSystemEventType.Tips, string.Format("【{0}】{1}...", deviceInfo.ip_address, crm.GetString("AddChargeStandardFailure", "") + "此设备不支持脱机收费"));
                                        }
                                        else
                                        {
                                            getMessageInfo(enumSystemMessageType.Tips, enumSystemEventType.Tips, string.Format("【{0}】{1}...", deviceInfo.ip_address, crm.GetString("AddChargeStandardFailure", "")));
                                        }
                                    }

                                }
                                // Short pause after the charge-standard exchange before the
                                // controller version query.
                                Thread.Sleep(300);
                                // Screen types 3 and 4 skip the query and others run it. For
                                // example, type 2 or 5 queries and type 3 does not. The query
                                // targets the lane's main IPC, not the device in the loop.
                                if (deviceInfo.DisplayScreenType < 3 || deviceInfo.DisplayScreenType > 4)
                                    ToolFillDriver.GetControlVer(CurrentChannelLocalInfo.MianIPC);
                            }
                            else
                            {
                                getMessageInfo(enumSystemMessageType.Tips, enumSystemEventType.Tips, string.Format("【{0}】{1}...", deviceInfo.ip_address, "启用了设备脱机收费，软件将不处理任何业务"));
                            }
                            // The scoreboard attributes are written for this screen type whether
                            // or not offline charging is enabled, as long as the monitoring-room
                            // check passed.
                            if (EnvironmentInfo.ScreenType == enumDeviceAddress.LedScreen_JuLi_Gray)
                            {
                                response = ((IRecognise)FactoryTC.m_recogniseBiz[deviceInfo.ip_address]).Execute(new CRequest(enumCommandType.WriteScoreboardAttr, new object[] { deviceInfo, EnvironmentInfo.CountryCode, EnvironmentInfo.MovingDirection, EnvironmentInfo.MovingSpeed, EnvironmentInfo.CurrentSystemInfo.CompanyName, EnvironmentInfo.ShowTime }));
                            }
                        }
                        else
                        {
                            // Posted when Env.LocalInfo is null or openmoinit is 1. No settings
                            // are sent to the device then.
                            getMessageInfo(enumSystemMessageType.Tips, enumSystemEventType.Tips, string.Format("【{0}】{1}...", deviceInfo.ip_address, "启用了监控室功能，软件将不处理任何业务"));
                        }
                    }
                    else
                    {
                        ((IRecognise)FactoryTC.m_recogniseBiz[deviceInfo.ip_address]).CallbackPictrueBox();
                        ((IRecognise)FactoryTC.m_recogniseBiz[deviceInfo.ip_address]).Disconnect();
                        // After a video failure the picture box callback is released and the
                        // device disconnected. Unlike the creation failure above, this path does
                        // not add the IP to htStatusNeedConnect, and Init moves on to the next
                        // device.
                        NeedReconnect = true;
                        if (deviceInfo.lpr_dev_type == 3)
                            VzIsNeedReConnect = true;
                    }
                }
                WriteException.PrintLog("Line415");
                // From here bwScreen starts refreshing screens and checking statuses.
                currentChannelInfoInitOK = true;
                // Only main IPCs with a screen type above 4 get the one-second 485 polling loop.
                // For example, type 5 starts it and type 4 does not.
                if (CurrentChannelLocalInfo.MianIPC.DisplayScreenType > 4)
                    if (!this.backgroundWorker_485.IsBusy)
                        this.backgroundWorker_485.RunWorkerAsync();
                result = true;
            }
            catch (Exception ex)
            {
                // Workers already started keep running after an exception, and the caller sees
                // false.
                NeedReconnect = true;
                WriteException.PrintLog("初始化时发生错误：" + ex.ToString());
                result = false;
            }
            return result;
        }
        #region  接受车牌信息  队列
        /// <summary>
        /// 接受车牌信息
        /// </summary>
        /// <param name="result">当前车牌识别实体</param>
        public void RecogniseCallback(RecogniseResultInfo result)
        {

            // Entry point for every recognition result. Offline records go straight to the offline
            // queue. Live results may be dropped by the licence check or by the per-camera repeat
            // filter, and those that pass are bound to this lane and queued for bwProcess. The
            // queue is capped at CacheNum plus one.
            if (result.IsOfflingRecord)//离线记录
            {
                // The same lock the offline worker uses to dequeue.
                lock (queueRecoffline)
                {
                    queueRecoffline.Enqueue(result);
                    WriteException.PrintLog("get offlinerecod from device");
                }
                return;
            }

            // With licensecheck on, only results whose bFakePlate is set go further. Any other
            // result is logged as a warning and dropped.
            if (EnvironmentInfo.CurrentSystemInfo.licensecheck && !result.bFakePlate)
            {
                getMessageInfo(enumSystemMessageType.Warning, enumSystemEventType.TwinkleLog, crm.GetString("Licenseplateillegal", "") + result.CarNo);
                return;
            }
            //车牌合并
            try
            {
                // If the result came from some lane's FinIPC, its MachineIP is replaced with that
                // lane's MianIPC address. The repeat filter below then treats both cameras of a
                // lane as one source. Lookup errors are only logged and the original IP is kept.
                var temp = EnvironmentInfo.LocalInfo.list_park_channel.FirstOrDefault(x => (x.FinIPC != null) && (x.FinIPC.ip_address == result.MachineIP));
                if (temp != null)
                {
                    result.MachineIP = temp.MianIPC.ip_address;
                }
            }
            catch (Exception ex)
            {
                WriteException.PrintLog(ex.ToString());
            }

            #region 通道识别内容过滤
            // Env.ht_RecongiseCarNO keeps the last accepted result per camera IP. The stored
            // result changes only when a new one is accepted, so the wait window is measured from
            // the last accepted read, not from the last dropped one.
            if (Env.ht_RecongiseCarNO.Contains(result.MachineIP))
            {
                RecogniseResultInfo oldresult = (RecogniseResultInfo)Env.ht_RecongiseCarNO[result.MachineIP];
                // Results whose plate text contains the unlicensed-vehicle marker also need the
                // same AutoLogos and Color to count as a repeat, so different unplated vehicles
                // arriving close together are not merged.
                if (result.CarNo.Contains("无牌车"))
                {
                    // A repeat is the same plate text within NormalModelWaitTime seconds of the
                    // stored result. For example, with a 10-second wait a reread after 3 seconds
                    // is dropped, and one after 12 seconds is accepted and replaces the stored
                    // result.
                    if (oldresult.CarNo == result.CarNo && (result.DataArriveTime - oldresult.DataArriveTime).TotalSeconds < EnvironmentInfo.NormalModelWaitTime && oldresult.AutoLogos == result.AutoLogos && oldresult.Color == result.Color)
                    {
                        getMessageInfo(enumSystemMessageType.Tips, enumSystemEventType.TwinkleLog, crm.GetString("RepeatIdentityFilter", "") + result.CarNo);
                        return;
                    }
                    else
                    {
                        lock (Env.obj)
                        {
                            Env.ht_RecongiseCarNO[result.MachineIP] = result;
                        }
                    }

                }
                else
                {
                    // Ordinary plates only need identical text inside the wait window to be
                    // dropped.
                    if (oldresult.CarNo == result.CarNo && (result.DataArriveTime - oldresult.DataArriveTime).TotalSeconds < EnvironmentInfo.NormalModelWaitTime)
                    {
                        getMessageInfo(enumSystemMessageType.Tips, enumSystemEventType.TwinkleLog, crm.GetString("RepeatIdentityFilter", "") + result.CarNo);
                        return;
                    }
                    else
                    {
                        lock (Env.obj)
                        {
                            Env.ht_RecongiseCarNO[result.MachineIP] = result;
                        }
                    }
                }
            }
            else
            {
                lock (Env.obj)
                {
                    // The first result from a camera is always accepted and becomes its stored
                    // result.
                    Env.ht_RecongiseCarNO.Add(result.MachineIP, result);
                }
            }
            #endregion
            // When more than CacheNum results are waiting, the oldest one is dropped before the
            // new one is added, so the queue holds at most CacheNum + 1. For example, with
            // CacheNum 10 and 11 waiting, one is dropped and the new one makes 11 again.
            if (queueRec.Count > EnvironmentInfo.CacheNum)
            {
                WriteException.PrintLog(string.Format("get carno from device :{0},cache num:{1} is full", result.CarNo, queueRec.Count));

                lock (queueRec)
                {
                    queueRec.Dequeue();
                }
            }
            // Process reads the lane's passage hours and id from this field, so each result
            // carries the channel of the lane that queued it.
            result.ParkChannel = CurrentChannelLocalInfo;
            queueRec.Enqueue(result);
            WriteException.PrintLog(string.Format("get carno from device :{0},cache num:{1}", result.CarNo, queueRec.Count));
        }
        #endregion
        #region  开启线程方法
        /// <summary>
        /// Starts the three workers this lane needs for processing and display, each only when it
        /// is not already busy. Init calls it once per device on a new thread.
        /// </summary>
        public void Start()
        {
            WriteException.PrintLog("流程处理开始");
            if (!this.bwProcess.IsBusy)
                this.bwProcess.RunWorkerAsync();

            if (!bwScreen.IsBusy)
                bwScreen.RunWorkerAsync();


            if (!this.OfflinrProcess.IsBusy)
                this.OfflinrProcess.RunWorkerAsync();
        }
        #endregion

        #region  单通道模式
        /// <summary>
        /// 处理单通道模式
        /// </summary>
        /// <param name="result">当前识别内容</param>
        /// <returns>重复识别返回FALSE，非重复返回TRUE</returns>
        private bool ProcessChannelMode(RecogniseResultInfo result)
        {
            // Returns false only for a null result or when the single-lane filter rejects it.
            // Without Env.LocalInfo, or with onechannel_flag other than 1, every result passes.
            if (result == null)
                return false;
            if (Env.LocalInfo != null)
            {
                var flag = true;
                if (Env.LocalInfo.onechannel_flag == 1)
                {
                    var Onechannelflag = ProcessOneChannel(result);
                    if (!Onechannelflag)
                        return Onechannelflag;
                }
                return true;
            }
            else
                return true;
        }

        /// <summary>
        /// Drops a plate that another camera read within OneChannelWaitTime seconds. Every lane's
        /// recent results in Env.ht_OneChannelCarNO are scanned for a plate matching under
        /// RecordRecognition_Accuracy from a different MachineIP. The current result is then added
        /// to its own lane's history whether it matched or not. Errors return the flag as it
        /// stands, so processing goes on.
        /// </summary>
        private bool ProcessOneChannel(RecogniseResultInfo result)
        {
            var flag = true;
            try
            {
                // Every entry holding a result queue is scanned, including this lane's own.
                // Results from the same MachineIP are never counted as matches.
                foreach (DictionaryEntry entry in Env.ht_OneChannelCarNO)
                {
                    if (entry.Value is Queue<RecogniseResultInfo>)
                    {
                        try
                        {
                            var q = (Queue<RecogniseResultInfo>)entry.Value;
                            foreach (var obj in q.ToList())
                            {
                                // A match needs the stored DataArriveTime plus OneChannelWaitTime
                                // to be later than the converted current time. For example, with a
                                // 30-second wait a read 20 seconds ago on another camera blocks
                                // this one, and a read 40 seconds ago does not.
                                if (Toolfun.CompareCarNO(obj.CarNo, result.CarNo, EnvironmentInfo.CurrentSystemInfo.RecordRecognition_Accuracy) && obj.MachineIP != result.MachineIP && (obj.DataArriveTime.AddSeconds((double)EnvironmentInfo.OneChannelWaitTime) > ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now)))
                                {
                                    WriteException.PrintLog("Filter License Plate: Single Channel -" + result.CarNo);
                                    getMessageInfo(enumSystemMessageType.Tips, enumSystemEventType.TwinkleLog, crm.GetString("SingleTollFilter", "") + result.CarNo);
                                    flag = false;
                                    break;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // An error inside the scan returns at once, before this result is
                            // added to the lane history.
                            WriteException.Write(ex);
                            return flag;
                        }
                    }
                }
                // Histories are keyed by channel id. When more than five are stored one is dropped
                // before adding, so each lane keeps up to six recent results.
                if (Env.ht_OneChannelCarNO.ContainsKey(result.ParkChannel.id))
                {
                    Queue<RecogniseResultInfo> q = (Queue<RecogniseResultInfo>)Env.ht_OneChannelCarNO[result.ParkChannel.id];
                    if (q.Count > 5)
                    {
                        q.Dequeue();
                    }
                    q.Enqueue(result);
                }
                else
                {
                    Queue<RecogniseResultInfo> q = new Queue<RecogniseResultInfo>();
                    q.Enqueue(result);
                    Env.ht_OneChannelCarNO.Add(result.ParkChannel.id, q);
                }
            }
            catch (Exception ex)
            {
                // The outer catch returns the flag as it stands. That is true unless a match was
                // found before the failure.
                WriteException.PrintLog("Single channel filtering error, continue the process behind -" + result.CarNo);
                WriteException.Write(ex);
                return flag;
            }
            return flag;
        }
        #endregion
        /// <summary>
        /// Receives raw status from a recogniser. The avopsion and IP are stamped on the status
        /// object, it is kept as the latest status for that IP, and it is passed on for
        /// change-based notification. The device lookup gives null when the IP is not on this lane.
        /// </summary>
        private void StatusCallback(string IP, int avopsion, DeviceStatusInfo obj)
        {
            obj.avopsion = avopsion;
            obj.ip_address = IP;
            #region  设备状态数据
            // htLastStatusNew keeps every latest report, and bwScreen rereads it every 8 seconds
            // for the reconnect check.
            if (htLastStatusNew.ContainsKey(obj.ip_address))
            {
                htLastStatusNew[obj.ip_address] = obj;
            }
            else
            {
                htLastStatusNew.Add(obj.ip_address, obj);
            }
            #endregion
            park_device deviceInfo = CurrentChannelLocalInfo.listParkDevice.FirstOrDefault(v => v.ip_address == obj.ip_address);
            CallbackStatus(deviceInfo, obj);
        }
        /// <summary>
        /// Decides from one status report whether to reconnect a device at once. Devices with
        /// connecttype 1 are ignored. An online report only refreshes the IP's timestamp. An
        /// offline report may trigger ReConnect(0), but only after more than 15 seconds since the
        /// timestamp, while CanDisconnect is "1", and while the IP is not already queued for
        /// bwReConnect.
        /// </summary>
        private void CheckReConnect(park_device deviceInfo, DeviceStatusInfo obj)
        {
            if (deviceInfo.connecttype == 1)
                return;
            if (obj.DeviceStatus == enumDeviceStatus.OffLine && obj.DeviceStatus != enumDeviceStatus.OnLine)
            {
                // For example, a device last stamped online at 10:00:00 that reports offline at
                // 10:00:20 is 20 seconds out and qualifies. At 10:00:10 it does not.
                if (htStatus.ContainsKey(obj.ip_address) && htStatus[obj.ip_address].AddSeconds(15) < ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now) && EnvironmentInfo.CanDisconnect == "1")
                {
                    // IPs already flagged true are left to bwReConnect.
                    if (!htStatusNeedConnect.ContainsKey(obj.ip_address) || !htStatusNeedConnect[obj.ip_address])
                    {
                        // CanDisconnect is a global marker string. "0" tells bwReConnect and the
                        // other lanes' checks that a reconnect is in progress, and "1" lets them
                        // start one.
                        lock (EnvironmentInfo.CanDisconnect)
                        {
                            EnvironmentInfo.CanDisconnect = "0";
                        }
                        getMessageInfo(enumSystemMessageType.Error, enumSystemEventType.TwinkleLog, obj.ip_address + "-断开时间：" + htStatus[obj.ip_address]);
                        // Devices of lpr_dev_type 9 are never reconnected here. Type 3 devices are
                        // reconnected only while VzIsNeedReConnect is set.
                        if (deviceInfo.lpr_dev_type != 9)
                        {
                            if (deviceInfo.lpr_dev_type == 3 && !VzIsNeedReConnect)
                                return;
                            // After ReConnect(0) the timestamp is refreshed whatever the outcome,
                            // so the next attempt waits another 15 seconds.
                            bool flag = ((IRecognise)FactoryTC.m_recogniseBiz[obj.ip_address]).ReConnect(0);
                            htStatus[obj.ip_address] = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
                            if (flag)
                            {
                                // A successful ReConnect(0) flags the IP, and bwReConnect then
                                // runs its own ReConnect(1) on its next pass.
                                if (!htStatusNeedConnect.ContainsKey(obj.ip_address))
                                {
                                    htStatusNeedConnect.Add(obj.ip_address, true);
                                }
                                else
                                {
                                    htStatusNeedConnect[obj.ip_address] = true;
                                }

                            }
                            lock (EnvironmentInfo.CanDisconnect)
                            {
                                EnvironmentInfo.CanDisconnect = "1";
                            }
                        }
                    }
                }
                // The first offline report for an unknown IP only stamps the time, so the 15
                // seconds count from that report.
                if (!htStatus.ContainsKey(obj.ip_address))
                {
                    htStatus.Add(obj.ip_address, ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now));
                }
            }
            else
            {
                // Any status other than OffLine counts as alive and restarts the 15-second count.
                // The indexer adds the IP when it is missing.
                htStatus[obj.ip_address] = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
            }
        }
        /// <summary>
        /// Raises OnSetStatusCallback once per IP for its first status and afterwards only when
        /// IsSame says the new status differs. The change is recorded before subscribers run.
        /// Exceptions from the comparison or from subscribers are written to the log.
        /// </summary>
        private void CallbackStatus(park_device deviceInfo, DeviceStatusInfo obj)
        {
            try
            {
                if (!htLastStatus.ContainsKey(obj.ip_address))
                {
                    htLastStatus.Add(obj.ip_address, obj);
                    if (OnSetStatusCallback != null)
                        OnSetStatusCallback(deviceInfo, obj);
                }
                else
                {
                    if (!htLastStatus[obj.ip_address].IsSame(obj))
                    {
                        htLastStatus[obj.ip_address] = obj;
                        if (OnSetStatusCallback != null)
                            OnSetStatusCallback(deviceInfo, obj);
                    }
                }
            }
            catch (Exception ex)
            {
                WriteException.Write(ex);
            }
        }
        /// <summary>
        /// Passes the plate text to subscribers together with the camera position from the caller.
        /// </summary>
        protected void ShowCarNO(int avopsion, RecogniseResultInfo result)
        {
            if (OnSetCarNOCallback != null)
                OnSetCarNOCallback(avopsion, result.CarNo);
        }
        /// <summary>
        /// Passed to recognisers through SetCallBack, so video payloads reach OnAVCallback
        /// subscribers.
        /// </summary>
        private void AVCallback(int avopsion, object obj)
        {
            if (OnAVCallback != null)
                OnAVCallback(avopsion, obj);
        }

        /// <summary>
        /// Bundles the event into a tuple and raises it on a new thread. getMessageInfo and the
        /// processing paths therefore never wait for subscribers. The message defaults to an empty
        /// string.
        /// </summary>
        protected void RecordCallback(enumRecordCallbackEvent eventType, object record, IssueManage CardInfo, string message = "")
        {
            Tuple<enumRecordCallbackEvent, object, IssueManage, string> tuple = new Tuple<enumRecordCallbackEvent, object, IssueManage, string>(eventType, record, CardInfo, message);
            new Thread(new ParameterizedThreadStart(RecordCallbackThread)).Start(tuple);
        }


        /// <summary>
        /// The null check happens when the thread runs, so a subscriber removed in the meantime is
        /// not called.
        /// </summary>
        private void RecordCallbackThread(object parm)
        {
            Tuple<enumRecordCallbackEvent, object, IssueManage, string> tuple = (Tuple<enumRecordCallbackEvent, object, IssueManage, string>)parm;
            if (OnRecordCallback != null)
                OnRecordCallback(tuple.Item1, tuple.Item2, tuple.Item3, tuple.Item4);
        }
        #region 销毁
        /// <summary>
        /// Stops the lane. A second call returns true at once. Clearing m_running ends every worker
        /// loop at its next check. The queues are emptied, and the call spins until bwProcess
        /// reports it has left its loop, setting the three wait events on every pass.
        /// Env.TempCardInfo is then cleared. It always returns true.
        /// </summary>
        public bool Cancel()
        {
            if (!m_running)
                return true;

            m_running = false;
            // None of the DoWork loops here read CancellationPending, so these calls only mark the
            // workers. m_running is what stops them.
            if (this.bwProcess.IsBusy)
                this.bwProcess.CancelAsync();

            if (this.OfflinrProcess.IsBusy)
                this.OfflinrProcess.CancelAsync();

            if (this.bwScreen.IsBusy)
                this.bwScreen.CancelAsync();

            if (this.bwReConnect.IsBusy)
                this.bwReConnect.CancelAsync();

            if (this.backgroundWorker_485.IsBusy)
                this.backgroundWorker_485.CancelAsync();

            // Results still waiting are discarded without being processed.
            queueRec.Clear();
            queueRecoffline.Clear();
            // Busy wait with no sleep. It ends only when bwProcess_DoWork sets
            // settleThreadExitFlag on leaving its loop, which can take up to one 200 ms pause.
            while (!settleThreadExitFlag)
            {
                m_WaitEvent.Set();
                m_WaitEventQuery.Set();
                m_WaitEventRegist.Set();
            }
            // Cleared only after the processing worker has stopped.
            Env.TempCardInfo = null;
            return true;
        }
        #endregion 销毁

        #region  车位满处理
        /// <summary>
        /// Stores the lane-full flag for the current card type in CurrentChannelFullflag.
        /// </summary>
        public void SetFull(bool FullFLag)
        {
            CurrentChannelFullflag = FullFLag;//设置当前通道当前类型是否已满位标准
        }
        /// <summary>
        /// Stores a single temporary-space count in parkLotTmpNum.
        /// </summary>
        public void SetLotTemNum(int num)
        {
            parkLotTmpNum = num;
        }
        /// <summary>
        /// Sums the given counts into parkLotAllTmpNum. For example, [3, 5, 2] stores 10 and an
        /// empty list stores 0. A null list throws.
        /// </summary>
        public void SetAllNumbet(List<int> list)
        {
            int allnum = 0;
            foreach (var li in list)
            {
                allnum += li;
            }
            parkLotAllTmpNum = allnum;
        }
        /// <summary>
        /// 设置指定类型设备是否显示车位满
        /// </summary>
        /// <param name="keyValuePairs"></param>
        public void SetCartypeFull(Dictionary<string, bool> keyValuePairs)
        {
            // An empty dictionary clears all eight per-card-type full flags. A non-empty one sets
            // only the flags whose keys "01" to "08" appear, leaving the others as they were, and
            // any other key is ignored. A null dictionary skips the clearing check and then throws
            // in the loop.
            if (keyValuePairs != null && keyValuePairs.Count <= 0)
            {
                enumDeviceFullStatusTA = false;
                enumDeviceFullStatusTB = false;
                enumDeviceFullStatusTC = false;
                enumDeviceFullStatusTD = false;
                enumDeviceFullStatusMA = false;
                enumDeviceFullStatusMB = false;
                enumDeviceFullStatusMC = false;
                enumDeviceFullStatusMD = false;
            }
            foreach (var tmFull in keyValuePairs)
            {
                switch (tmFull.Key)
                {
                    case "01"://临时卡A车位满
                        enumDeviceFullStatusTA = tmFull.Value;
                        break;
                    case "02"://临时B卡
                        enumDeviceFullStatusTB = tmFull.Value;
                        break;
                    case "03"://临时C卡
                        enumDeviceFullStatusTC = tmFull.Value;
                        break;
                    case "04"://临时D卡
                        enumDeviceFullStatusTD = tmFull.Value;
                        break;
                    case "05"://月租A卡
                        enumDeviceFullStatusMA = tmFull.Value;
                        break;
                    case "06"://月租B卡
                        enumDeviceFullStatusMB = tmFull.Value;
                        break;
                    case "07"://月租C卡
                        enumDeviceFullStatusMC = tmFull.Value;
                        break;
                    case "08"://月租D卡
                        enumDeviceFullStatusMD = tmFull.Value;
                        break;
                }
            }
        }
        #endregion  车位满处理

        #region  液晶屏界面控制
        /// <summary>
        /// Set by SetFull.
        /// </summary>
        protected bool CurrentChannelFullflag = false;
        /// <summary>
        /// These eight flags are set by SetCartypeFull, one per key from "01" to "08".
        /// </summary>
        protected bool enumDeviceFullStatusTA = false;
        protected bool enumDeviceFullStatusTB = false;
        protected bool enumDeviceFullStatusTC = false;
        protected bool enumDeviceFullStatusTD = false;
        protected bool enumDeviceFullStatusMA = false;
        protected bool enumDeviceFullStatusMB = false;
        protected bool enumDeviceFullStatusMC = false;
        protected bool enumDeviceFullStatusMD = false;
        /// <summary>
        /// Set by SetLotTemNum and SetAllNumbet.
        /// </summary>
        protected int parkLotTmpNum = 0;
        protected int parkLotAllTmpNum = 0;
        /// <summary>
        /// Read once when the object is built, so a later change to EnvironmentInfo.ParkID does not
        /// reach this lane. Used for the charge-standard lookups in Init and bwReConnect.
        /// </summary>
        protected int CurrentParkID = EnvironmentInfo.ParkID;
        /// <summary>
        /// Last non-zero remaining-space count that bwScreen showed for this lane's area, or -1
        /// until one is shown.
        /// </summary>
        public int FreePleace = -1;
        /// <summary>
        /// Per-IP timestamp from the last online status, reconnect attempt or setup failure.
        /// CheckReConnect measures its 15-second offline rule from it.
        /// </summary>
        Dictionary<string, DateTime> htStatus = new Dictionary<string, DateTime>();
        /// <summary>
        /// Per-IP retry flag for bwReConnect. It becomes true after a creation failure in Init,
        /// after a successful ReConnect(0) in CheckReConnect, or after a failed rebuild, and false
        /// after a successful reconnect.
        /// </summary>
        Dictionary<string, bool> htStatusNeedConnect = new Dictionary<string, bool>();
        /// <summary>
        /// Last status raised to subscribers for each IP, used only for change detection.
        /// </summary>
        Dictionary<string, DeviceStatusInfo> htLastStatus = new Dictionary<string, DeviceStatusInfo>();
        /// <summary>
        /// Latest status received for each IP, whether or not it was raised.
        /// </summary>
        Dictionary<string, DeviceStatusInfo> htLastStatusNew = new Dictionary<string, DeviceStatusInfo>();

        /// <summary>
        /// Every 500 ms once the lane is initialised, the loop does one of two jobs. When the
        /// refresh interval has passed it redraws every working device's screen. Otherwise, no more
        /// than once every 8 seconds, it runs the reconnect check and status notification for each
        /// latest status and polls device status. The two jobs never run in the same pass.
        /// </summary>
        private void bwScreen_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            string CompanyName = "";
            string dateTime = "";
            // Default third and fourth lines, replaced below by the configured entry and exit
            // screen texts when those are set.
            string str_16 = "自动识别";
            string str_17 = "减速慢行";
            string str_18 = "自动识别";
            string str_19 = "减速慢行";
            if (!string.IsNullOrEmpty(EnvironmentInfo.InScrennThird))
            {
                str_16 = EnvironmentInfo.InScrennThird;
            }
            if (!string.IsNullOrEmpty(EnvironmentInfo.InScrennFourth))
            {
                str_17 = EnvironmentInfo.InScrennFourth;
            }
            if (!string.IsNullOrEmpty(EnvironmentInfo.OutScrennThird))
            {
                str_18 = EnvironmentInfo.OutScrennThird;
            }
            if (!string.IsNullOrEmpty(EnvironmentInfo.OutScrennFourth))
            {
                str_19 = EnvironmentInfo.OutScrennFourth;
            }
            // These two hold the third and fourth lines sent to four-line screens. Each device
            // pass overwrites them with the entry or exit settings, even when those settings are
            // empty.
            string str_20 = "自动识别";
            string str_21 = "减速慢行";
            // Both timers start 30 seconds in the past, so the first pass after init redraws
            // screens at once for any interval up to 30 seconds. For example, with 15: now - 30 +
            // 15 is earlier than now.
            DateTime nextShowScreen = DateTime.Now.AddSeconds(-30);
            DateTime nextShowStatus = DateTime.Now.AddSeconds(-30);
            while (m_running)
            {
                try
                {
                    Thread.Sleep(500);
                    // Nothing happens until Init finishes successfully or a reconnect sets the
                    // flag.
                    if (!currentChannelInfoInitOK)
                    {
                        continue;
                    }
                    // A recogniser released by another part of the program (FactoryTC.ClearIrecognise)
                    // is rebuilt with this lane's callbacks, video and settings before this worker's
                    // screen and status calls would cache one without them. A lane that Cancel has
                    // stopped (RealTimeWatch.Stop then releases its recognisers) is not started again.
                    if (m_running && CurrentChannelLocalInfo.listParkDevice.Any(v => !FactoryTC.m_recogniseBiz.ContainsKey(v.ip_address)))
                        Init(CurrentChannelLocalInfo);
                    // The interval comes from a configuration string. A value that does not parse
                    // falls back to 15 seconds, while "0" parses and redraws on every 500 ms pass.
                    int displayRefreshInterval = 15;
                    if (!int.TryParse(EnvironmentInfo.NDisplayRefreshInterval, out displayRefreshInterval))
                    {
                        displayRefreshInterval = 15;
                    }

                    // If the clock is moved back, the stored time would be ahead of now. Without
                    // this clamp, setting the clock back an hour would hold off the next redraw
                    // for that hour plus the interval.
                    if (nextShowScreen > DateTime.Now)
                        nextShowScreen = DateTime.Now;//防止调整系统时间导致的频繁屏显
                    // A redraw is due once the interval has passed since the end of the previous
                    // redraw.
                    if (nextShowScreen.AddSeconds(displayRefreshInterval) < DateTime.Now)
                    {//定时屏显
                        // Devices whose video did not start are skipped.
                        foreach (var deviceInfo in CurrentChannelLocalInfo.listParkDevice.Distinct())
                        {
                            if (!deviceInfo.InitOK)
                            { continue; }

                            // Entry and lift lanes switch between a company-and-time view and a
                            // remaining-space view through deviceInfo.ShowCompany. Starting from
                            // false, the device shows spaces and flips to true unless AllShowLot
                            // is set. From true it shows the company and flips back to false only
                            // when ShowLotInScreen is set, so the views alternate only with
                            // ShowLotInScreen on and AllShowLot off.
                            if (CurrentChannelLocalInfo.EntryName == enumDeviceEntryType.Entry || CurrentChannelLocalInfo.EntryName == enumDeviceEntryType.Lift)
                            {
                                
                                if (deviceInfo.ShowCompany)
                                {
                                    if (EnvironmentInfo.CurrentSystemInfo.ShowLotInScreen)//全部显示余位
                                        deviceInfo.ShowCompany = false;
                                    CompanyName = EnvironmentInfo.CurrentSystemInfo.CompanyName;
                                    dateTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                    str_20 = EnvironmentInfo.InScrennThird;
                                    str_21 = EnvironmentInfo.InScrennFourth;
                                }
                                else
                                {
                                    deviceInfo.ShowCompany = true;
                                    if (EnvironmentInfo.AllShowLot)//全部显示余位
                                        deviceInfo.ShowCompany = false;
                                    CompanyName = crm.GetString("Remainingparkingspaces", "");
                                    dateTime = " ";

                                    // The lane is matched against every area channel configured as
                                    // a remaining-space screen. Each match draws directly on the
                                    // screen and then holds the whole worker for 5 seconds.
                                    bool foundlot = false;
                                    foreach (var area in EnvironmentInfo.ListAllParkingArea)
                                    {
                                        foreach (var areachannel in area.ListParkAreaChannel)
                                        {
                                            if (CurrentChannelLocalInfo.id == areachannel.park_channel.id && areachannel.enumGuideType == enumFreePlaceScreenAddType.YuWeiScreen)
                                            {
                                                // A full area shows its name with the full-spaces
                                                // text. Otherwise it shows the name with the
                                                // remaining-spaces text and a four-digit count, so
                                                // 37 free spaces become "0037".
                                                if (area.FreePlace == 0)
                                                {
                                                    CompanyName = area.name;
                                                    dateTime = crm.GetString("FullParkingSpaces", "");
                                                }
                                                else
                                                {
                                                    CompanyName = area.name + crm.GetString("Remainingparkingspaces", "");
                                                    dateTime = area.FreePlace.ToString().PadLeft(4, '0');
                                                    FreePleace = area.FreePlace;
                                                }
                                                // Four-line screens (type 2 and above, except 5) get
                                                // the company, the time and the two area lines.
                                                // Other types get the two area lines only.
                                                if (deviceInfo.DisplayScreenType >= 2 && deviceInfo.DisplayScreenType != 5)
                                                {
                                                    ToolFillDriver.ScreenShowFour(deviceInfo, EnvironmentInfo.CurrentSystemInfo.CompanyName, System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), CompanyName, dateTime, true);
                                                }
                                                else
                                                {
                                                    ToolFillDriver.ScreenShow(deviceInfo, CompanyName, dateTime, true);
                                                }
                                                foundlot = true;
                                                // The 5-second hold also delays the other devices
                                                // and the status pass.
                                                Thread.Sleep(5000);//指定区域显示余位5秒
                                                // Leaves only the channel loop. The area loop goes
                                                // on, so a lane listed in several areas shows each
                                                // of them in turn, 5 seconds apiece.
                                                break;
                                            }
                                        }
                                    }
                                    // After an area was shown, the common company display below is
                                    // skipped for this device.
                                    if (foundlot)//找到指定区域且已显示区域余位信息退出循环。
                                    {
                                        continue;
                                    }

                                }

                            }
                            else
                            {
                                // Non-entry lanes always show the company, the time and the
                                // exit-screen third and fourth lines.
                                CompanyName = EnvironmentInfo.CurrentSystemInfo.CompanyName;
                                dateTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                str_20 = EnvironmentInfo.OutScrennThird;
                                str_21 = EnvironmentInfo.OutScrennFourth;
                            }
                             // For every device not skipped above, the text is reset to company
                             // and time. When a lane in the remaining-space view found no matching
                             // area, its space text is replaced here before anything is drawn.
                             CompanyName = EnvironmentInfo.CurrentSystemInfo.CompanyName;
                             dateTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            // This common display counts type 5 as four-line, unlike the area
                            // display above.
                            if (deviceInfo.DisplayScreenType >= 2)
                            {
                                ToolFillDriver.ScreenShowFour(deviceInfo, EnvironmentInfo.CurrentSystemInfo.CompanyName, System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), str_20, str_21, true);
                            }
                            else
                            {
                                ToolFillDriver.ScreenShow(deviceInfo, CompanyName, dateTime, true);
                            }
                        }
                        // Taken after all devices, so the next interval counts from the end of
                        // this pass, including any 5-second holds.
                        nextShowScreen = DateTime.Now;
                    }
                    else
                    { 
                        //设备状态维护
                        if (nextShowStatus.AddSeconds(8) < DateTime.Now)
                        {//处理设备状态
                            // Each latest status first goes through the reconnect rule and then
                            // the change-only notification, so a device that stays offline is
                            // checked every 8 seconds, not only when it reports.
                            foreach (var obj in htLastStatusNew)
                            {
                                park_device deviceInfo = CurrentChannelLocalInfo.listParkDevice.FirstOrDefault(v => v.ip_address == obj.Key);
                                CheckReConnect(deviceInfo, obj.Value);
                                CallbackStatus(deviceInfo, obj.Value);
                            }
                            // Status is polled for working devices, and for lpr_dev_type 3 devices
                            // whether or not they are marked OK.
                            foreach (var deviceInfo in CurrentChannelLocalInfo.listParkDevice.Distinct())
                            {
                                if (deviceInfo.InitOK || deviceInfo.lpr_dev_type == 3)//Vz 设备不标记
                                {
                                    ToolFillDriver.GetDeviceStatus(deviceInfo);
                                }
                            }
                            nextShowStatus = DateTime.Now;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Only the message is logged, and the loop goes on.
                    WriteException.PrintLog(ex.Message);
                }
            }
        }

        #endregion

        #region  ！重连

        /// <summary>
        /// Every pass visits each device flagged in htStatusNeedConnect. When the IP has no
        /// recogniser, one is created and fully set up as in Init, and a failed creation removes
        /// the registry entry so the next pass rebuilds it. When a recogniser exists, ReConnect(1)
        /// is tried, but only while no other reconnect holds CanDisconnect. Success clears the
        /// flag. Failure leaves it set for the next pass, 45 seconds later.
        /// </summary>
        private void bwReConnect_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            while (m_running)
            {

                try
                {
                    foreach (var deviceInfo in CurrentChannelLocalInfo.listParkDevice.Distinct())
                    {
                        if (htStatusNeedConnect.ContainsKey(deviceInfo.ip_address) && htStatusNeedConnect[deviceInfo.ip_address])
                        {
                            bool flag = true;

                            // Progress code 1 turns this text into a TwinkleLog tip on the
                            // progress handler's context.
                            bwReConnect.ReportProgress(1, deviceInfo.ip_address + crm.GetString("DeviceReconnection", "") + deviceInfo.ip_address + " " + System.DateTime.Now.ToString());
                            // No registry entry means the connection object must be built again,
                            // as in Init.
                            if (!FactoryTC.m_recogniseBiz.ContainsKey(deviceInfo.ip_address))
                            {
                                WriteException.PrintLog("初始化：" + deviceInfo.ip_address);
                                var r = FactoryTC.CreateIRecognise(deviceInfo);
                                // On failure the flag stays true and the else branch below removes
                                // the registry entry, so the next pass tries creation again.
                                if (r == null)
                                {
                                    WriteException.PrintLog("初始化：" + deviceInfo.ip_address + "失败");
                                    deviceInfo.InitOK = false;
                                    if (!htStatusNeedConnect.ContainsKey(deviceInfo.ip_address))
                                    {
                                        htStatusNeedConnect.Add(deviceInfo.ip_address, true);
                                    }
                                    else
                                    {
                                        htStatusNeedConnect[deviceInfo.ip_address] = true;
                                    }
                                    flag = false;
                                }
                                if (flag)
                                {
                                    ((IRecognise)FactoryTC.m_recogniseBiz[deviceInfo.ip_address]).SetCallBack(RecogniseCallback, AVCallback, StatusCallback);
                                    // Same setup sequence as Init: callbacks, video, the
                                    // auxiliary-camera check, then settings if the monitoring and
                                    // offline-charge options allow.
                                    flag = ((IRecognise)FactoryTC.m_recogniseBiz[deviceInfo.ip_address]).StartVideo();
                                    deviceInfo.InitOK = flag;
                                    if (flag)
                                    {
                                        bwReConnect.ReportProgress(1, deviceInfo.ip_address + crm.GetString("DeviceReconnectionSuccess", "") + htStatus[deviceInfo.ip_address]);
                                        if (((IRecognise)FactoryTC.m_recogniseBiz[deviceInfo.ip_address]).IsAuxiliaryCameraFlag() && deviceInfo.MainPriorities == 1)
                                        {
                                            getMessageInfo(enumSystemMessageType.StausError, enumSystemEventType.Tips, string.Format("【{0}】{1}...", deviceInfo.ip_address, crm.GetString("DeviceStausError", "")));
                                        }
                                    }

                                    WriteException.PrintLog("打开视频：" + deviceInfo.ip_address + flag);
                                    if (flag)
                                    {
                                        var response = ((IRecognise)FactoryTC.m_recogniseBiz[deviceInfo.ip_address]).Execute(new CRequest(enumCommandType.SettingRAMPOpen, new object[] { deviceInfo, System.DateTime.Now }));

                                        // As in Init, settings are only sent when Env.LocalInfo
                                        // exists and openmoinit is not 1.
                                        if (Env.LocalInfo != null && Env.LocalInfo.openmoinit != 1)
                                        {
                                            if (EnvironmentInfo.CurrentSystemInfo.DeviceChargeOffine == 0)
                                            {
                                                DeviceAttributesInfo info = new DeviceAttributesInfo();
                                                info = FactoryTC.GetAttrInfo(CurrentChannelLocalInfo, EnvironmentInfo.CurrentSystemInfo);
                                                info.NOnlineFlag = 1;
                                                info.id = 1;
                                                info.NScreenType = deviceInfo.DisplayScreenType;
                                                // Same Sight swap as in Init: 1 becomes 2, 2 becomes
                                                // 1, and other values are kept.
                                                if (EnvironmentInfo.Sight == 1)
                                                    info.NscreenMode = 2;
                                                else if (EnvironmentInfo.Sight == 2)
                                                    info.NscreenMode = 1;
                                                else
                                                    info.NscreenMode = EnvironmentInfo.Sight;
                                                response = ((IRecognise)FactoryTC.m_recogniseBiz[deviceInfo.ip_address]).Execute(new CRequest(enumCommandType.SetTCDevAttributes, new object[] { deviceInfo, info }));
                                                if (response.Result == enumResultType.Success)
                                                {
                                                    getMessageInfo(enumSystemMessageType.Tips, enumSystemEventType.Tips, string.Format("【{0}】{1}...", deviceInfo.ip_address, crm.GetString("AddDeviceAttriSuccess", "")));
                                                }
                                                else
                                                {
                                                    // Unlike Init, the failure tips here add no
                                                    // device-type note.
                                                    getMessageInfo(enumSystemMessageType.Tips, enumSystemEventType.Tips, string.Format("【{0}】{1}...", deviceInfo.ip_address, crm.GetString("AddDeviceAttriFailure","")));
                                                }
                                                // Same rule as Init: card type 9's standard replaces
                                                // card type 1's when card type 1's exists and has
                                                // DayOrNight 1 or ChargeModel above 2.
                                                ParkTempChargingStandard standardinfo1 = Env.bizChargeStand.GetLogByCardTypeID(CurrentParkID, 1);
                                                if (!(standardinfo1 == null || standardinfo1.DayOrNight != 1) ||
                                                    (standardinfo1 != null && standardinfo1.ChargeModel > 2))
                                                {
                                                    ParkTempChargingStandard standardinfo = Env.bizChargeStand.GetLogByCardTypeID(CurrentParkID, 9);
                                                    if (standardinfo == null)
                                                    {
                                                        getMessageInfo(enumSystemMessageType.Tips, enumSystemEventType.Tips, string.Format("【{0}】{1}...", deviceInfo.ip_address, crm.GetString("AddChargeStandardFailure","")));
                                                    }
                                                    else
                                                    {
                                                        // Here card type 9's standard is pushed to every
                                                        // device type, including lpr_dev_type 3, which Init
                                                        // skips in this branch.
                                                        response = ((IRecognise)FactoryTC.m_recogniseBiz[deviceInfo.ip_address]).Execute(new CRequest(enumCommandType.AddOrUpdateChargeStandard, new object[] { deviceInfo, standardinfo }));
                                                        if (response.Result == enumResultType.Success)
                                                        {
                                                            bool decimalmode = false;
                                                            string list;
                                                            // Same decimal-billing check as Init: at least 20
                                                            // characters in the IP's DeviceList entry and not
                                                            // "0" at index 9.
                                                            EnvironmentInfo.DeviceList.TryGetValue(deviceInfo.ip_address, out list);
                                                            if (string.IsNullOrEmpty(list) || list.Length < 20)
                                                                decimalmode = false;
                                                            else
                                                            {
                                                                decimalmode = list.Substring(9, 1) != "0";
                                                            }
                                                            if (!decimalmode)
                                                            {
                                                                getMessageInfo(enumSystemMessageType.Tips, enumSystemEventType.Tips, string.Format("【{0}】{1}...", deviceInfo.ip_address, "不支持小数点计费，同步后精度将丢失"));
                                                            }
                                                            getMessageInfo(enumSystemMessageType.Tips, enumSystemEventType.Tips, string.Format("【{0}】{1}...", deviceInfo.ip_address, crm.GetString("AddChargeStandardSuccess","")));
                                                        }
                                                        else
                                                        {
                                                            getMessageInfo(enumSystemMessageType.Tips, enumSystemEventType.Tips, string.Format("【{0}】{1}...", deviceInfo.ip_address, crm.GetString("AddChargeStandardFailure","")));
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // This branch does not check card type 1's standard
                                                    // for null before pushing it, unlike Init, which
                                                    // posts a tip and stops.
                                                    response = ((IRecognise)FactoryTC.m_recogniseBiz[deviceInfo.ip_address]).Execute(new CRequest(enumCommandType.AddOrUpdateChargeStandard, new object[] { deviceInfo, standardinfo1 }));
                                                    if (response.Result == enumResultType.Success)
                                                    {
                                                        bool decimalmode = false;
                                                        string list;
                                                        EnvironmentInfo.DeviceList.TryGetValue(deviceInfo.ip_address, out list);
                                                        if (string.IsNullOrEmpty(list) || list.Length < 20)
                                                        {
                                                            decimalmode = false;
                                                        }
                                                        else
                                                        {
                                                            decimalmode = list.Substring(9, 1) != "0";
                                                        }
                                                        if (!decimalmode)
                                                        {
                                                            getMessageInfo(enumSystemMessageType.Tips, enumSystemEventType.Tips, string.Format("【{0}】{1}...", deviceInfo.ip_address, "不支持小数点计费，同步后精度将丢失"));
                                                        }
                                                        getMessageInfo(enumSystemMessageType.Tips, enumSystemEventType.Tips, string.Format("【{0}】{1}...", deviceInfo.ip_address, crm.GetString("AddChargeStandardSuccess","")));
                                                    }
                                                    else
                                                    {
                                                        getMessageInfo(enumSystemMessageType.Tips, enumSystemEventType.Tips, string.Format("【{0}】{1}...", deviceInfo.ip_address, crm.GetString("AddChargeStandardFailure", "")));
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                getMessageInfo(enumSystemMessageType.Tips, enumSystemEventType.Tips, string.Format("【{0}】{1}...", deviceInfo.ip_address, "启用了设备脱机收费，软件将不处理任何业务"));
                                            }
                                            // The scoreboard write happens after the charge
                                            // settings whenever the screen type matches, as in
                                            // Init. There is no controller version query on this
                                            // path.
                                            if (EnvironmentInfo.ScreenType == enumDeviceAddress.LedScreen_JuLi_Gray)
                                            {
                                                response = ((IRecognise)FactoryTC.m_recogniseBiz[deviceInfo.ip_address]).Execute(new CRequest(enumCommandType.WriteScoreboardAttr, new object[] { deviceInfo, EnvironmentInfo.CountryCode, EnvironmentInfo.MovingDirection, EnvironmentInfo.MovingSpeed, EnvironmentInfo.CurrentSystemInfo.CompanyName, EnvironmentInfo.ShowTime }));
                                            }
                                        }
                                        else
                                        {
                                            getMessageInfo(enumSystemMessageType.Tips, enumSystemEventType.Tips, string.Format("【{0}】{1}...", deviceInfo.ip_address, "启用了监控室功能，软件将不处理任何业务"));
                                        }
                                    }
                                    // A device counts as recovered only when video started. Its
                                    // flag is cleared and the time stamped so CheckReConnect
                                    // restarts its 15-second count.
                                    if (flag)
                                    {
                                        htStatusNeedConnect[deviceInfo.ip_address] = false;
                                        if (!htStatus.ContainsKey(deviceInfo.ip_address))
                                        {
                                            htStatus.Add(deviceInfo.ip_address, System.DateTime.Now);
                                        }
                                        else
                                        {
                                            htStatus[deviceInfo.ip_address] = System.DateTime.Now;
                                        }
                                        bwReConnect.ReportProgress(1, deviceInfo.ip_address + crm.GetString("DeviceReconnectionSuccess", "") + htStatus[deviceInfo.ip_address]);
                                    }
                                    else
                                    {
                                        // Video failure leaves the flag set, so the same device is
                                        // tried again on the next pass.
                                        bwReConnect.ReportProgress(1, deviceInfo.ip_address + crm.GetString("DeviceReconnectionFails", "") + htStatus[deviceInfo.ip_address]);
                                    }
                                }
                                else
                                {
                                    // Dropping the failed entry makes the ContainsKey test above
                                    // false next time, so the recogniser is rebuilt from scratch.
                                    FactoryTC.m_recogniseBiz.Remove(deviceInfo.ip_address);//摘除当前对象，以便重建
                                    htStatusNeedConnect[deviceInfo.ip_address] = true;
                                    if (!htStatus.ContainsKey(deviceInfo.ip_address))
                                    {
                                        htStatus.Add(deviceInfo.ip_address, System.DateTime.Now);
                                    }
                                    else
                                    {
                                        htStatus[deviceInfo.ip_address] = System.DateTime.Now;
                                    }
                                    bwReConnect.ReportProgress(1, deviceInfo.ip_address + crm.GetString("DeviceReconnectionFails", "") + htStatus[deviceInfo.ip_address]);
                                }
                            }
                            else
                            {
                                {
                                    // Same exclusions as CheckReConnect: type 9 devices are never
                                    // reconnected, and type 3 devices only while VzIsNeedReConnect
                                    // is set.
                                    if (deviceInfo.lpr_dev_type == 9)
                                        continue;
                                    if (deviceInfo.lpr_dev_type == 3 && !VzIsNeedReConnect)
                                        continue;

                                    // If a CheckReConnect elsewhere holds the marker at "0", this
                                    // device is skipped until the next pass.
                                    if (EnvironmentInfo.CanDisconnect == "1")
                                    {
                                        lock (EnvironmentInfo.CanDisconnect)
                                        {
                                            EnvironmentInfo.CanDisconnect = "0";
                                        }
                                        // The marker stays "0" only for the duration of
                                        // ReConnect(1), and is set back to "1" whatever the
                                        // result.
                                        flag = ((IRecognise)FactoryTC.m_recogniseBiz[deviceInfo.ip_address]).ReConnect(1);
                                        lock (EnvironmentInfo.CanDisconnect)
                                        {
                                            EnvironmentInfo.CanDisconnect = "1";
                                        }
                                        if (flag)
                                        {
                                            // A successful reconnect of any device clears the type
                                            // 3 permission, so type 3 devices are retried only
                                            // after a new failure sets it again.
                                            VzIsNeedReConnect = false;
                                            htStatusNeedConnect[deviceInfo.ip_address] = false;
                                            if (!htStatus.ContainsKey(deviceInfo.ip_address))
                                            {
                                                htStatus.Add(deviceInfo.ip_address, System.DateTime.Now);
                                            }
                                            else
                                            {
                                                htStatus[deviceInfo.ip_address] = System.DateTime.Now;
                                            }
                                            bwReConnect.ReportProgress(1, deviceInfo.ip_address + crm.GetString("DeviceReconnectionSuccess", "") + htStatus[deviceInfo.ip_address]);
                                            // Re-enables bwScreen for the lane and screen updates
                                            // for this device, even if Init had stopped before
                                            // reaching the end.
                                            currentChannelInfoInitOK = true;
                                            deviceInfo.InitOK = true;
                                        }
                                        else
                                        {
                                            // A failed attempt only restamps the time and reports.
                                            // The flag stays true for the next pass.
                                            if (!htStatus.ContainsKey(deviceInfo.ip_address))
                                            {
                                                htStatus.Add(deviceInfo.ip_address, System.DateTime.Now);
                                            }
                                            else
                                            {
                                                htStatus[deviceInfo.ip_address] = System.DateTime.Now;
                                            }
                                            bwReConnect.ReportProgress(1, deviceInfo.ip_address + crm.GetString("DeviceReconnectionFails", "") + htStatus[deviceInfo.ip_address]);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // A full pass is followed by 45 seconds of sleep, so after Cancel this worker
                    // may take that long to notice m_running is false.
                    Thread.Sleep(45000);
                }
                catch (Exception ex)
                {
                    WriteException.PrintLog(ex.Message);
                }
            }
        }

        /// <summary>
        /// Turns progress code 1 from bwReConnect into a TwinkleLog tip with the reported text.
        /// Other codes and any event after Cancel are ignored.
        /// </summary>
        private void bwReConnect_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (!m_running)
                return;
            int progress = e.ProgressPercentage;//进度
            switch (progress)
            {
                case 1:
                    getMessageInfo(enumSystemMessageType.Tips, enumSystemEventType.TwinkleLog, e.UserState.ToString());
                    break;
            }
        }
        #endregion

        #region  队列处理

        /// <summary>
        /// True from construction. Init sets it again and Cancel clears it. Every worker loop
        /// checks it.
        /// </summary>
        private bool m_running = true;
        /// <summary>
        /// Live recognition results waiting for bwProcess, filled by RecogniseCallback.
        /// </summary>
        private Queue<RecogniseResultInfo> queueRec = new Queue<RecogniseResultInfo>();
        /// <summary>
        /// Offline device records waiting for OfflinrProcess, filled by RecogniseCallback.
        /// </summary>
        Queue<RecogniseResultInfo> queueRecoffline = new Queue<RecogniseResultInfo>();
        /// <summary>
        /// An empty channel until Init assigns the real one. Every worker and processing path reads
        /// the lane's devices and settings from it.
        /// </summary>
        protected park_channel CurrentChannelLocalInfo = new park_channel();
        /// <summary>
        /// Runs Process for each result that bwProcess reports with code 1. An exception from one
        /// result is written to the log, so later results are still processed.
        /// </summary>
        private void bwProcess_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (!m_running)
                return;
            try
            {
                int progress = e.ProgressPercentage;//进度
                switch (progress)
                {
                    case 1://收到识别信息
                        if (e.UserState is RecogniseResultInfo)
                            Process((RecogniseResultInfo)e.UserState);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                WriteException.Write(ex);
            }
        }

        /// <summary>
        /// Takes at most one live result every 200 ms, about five per second, and hands it on
        /// through ReportProgress. On leaving the loop it sets settleThreadExitFlag, which ends
        /// Cancel's wait.
        /// </summary>
        private void bwProcess_DoWork(object sender, DoWorkEventArgs e)
        {
            bool bGetItem = false;
            RecogniseResultInfo result = null;
            settleThreadExitFlag = false;
            while (m_running)
            {
                try
                {
                    bGetItem = false;
                    lock (queueRec)
                    {
                        if (queueRec.Count > 0)
                        {
                            result = queueRec.Dequeue();
                            bGetItem = true;
                        }
                        else
                        {
                            bGetItem = false;
                        }
                    }
                    if (bGetItem)
                    {
                        // ReportProgress posts the result and returns without waiting for Process,
                        // so this loop keeps draining while a result is still being handled.
                        bwProcess.ReportProgress(1, result);
                    }
                    Thread.Sleep(200);
                }
                catch (Exception ex)
                {
                    WriteException.PrintLog(crm.GetString("TCProcessThreadEx", "") + ex.Message);
                }
            }
            settleThreadExitFlag = true;
        }

        /// <summary>
        /// Applies the live-plate rules in order. Offline records are sent to ProcessOfflineRecord.
        /// A live plate must pass the single-lane filter. If CheckBlackSheet handles it, only the
        /// plate is shown. Otherwise the lane's passage hours decide between processNormal and the
        /// out-of-hours feedback on the gate device and, when enabled, the FinIPC.
        /// </summary>
        public void Process(RecogniseResultInfo result)
        {
            WriteException.PrintLog("The process begins:" + result.CarNo);
            // RecogniseCallback already sends offline records to their own queue, so this branch
            // only serves callers that pass them to Process directly.
            if (result.IsOfflingRecord)
            {
                WriteException.PrintLog("The OfflingRecord begins:" + result.CarNo); 
                ProcessOfflineRecord(result);
            }
            else
            {
                WriteException.PrintLog("Single channel begins:" + result.CarNo); 
                // A result dropped by the single-lane filter ends here with only the
                // end-of-process log line.
                var singlechannelflag = ProcessChannelMode(result);
                if (singlechannelflag)
                {
                    WriteException.PrintLog("Single channel end:" + result.CarNo); 
                    // True means the plate was handled: a permanent blacklist entry was refused,
                    // or a temporary blacklist entry or free plate was let out. Either way only
                    // the plate display remains.
                    if (CheckBlackSheet(result.CarNo, result.PICCarNO, result.CapturePictureSavePath, result.Color, false))//检查黑名单
                    {
                        ShowCarNO(result.AVPosion, result);
                        return;
                    }
                    else
                    {
                        WriteException.PrintLog("Check Black license plate:" + result.CarNo); 
          
                        bool flag = false;
                        DateTime now = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
                        // Today's date is joined with the lane's configured start and end times of
                        // day. For example, a start time of 06:00:00 becomes today at 06:00, which
                        // CompareCurHourInTimeSpan then tests against the converted current time.
                        DateTime begin = System.DateTime.Parse(now.ToShortDateString() + " " + result.ParkChannel.PassBeginTime.ToLongTimeString());//通行开始时段
                        DateTime end = System.DateTime.Parse(now.ToShortDateString() + " " + result.ParkChannel.PassEndTime.ToLongTimeString());//通行结束时段
                        flag = fun.CompareCurHourInTimeSpan(begin, end, now);
                        if (flag)//通行时段判断
                        {
                            ShowCarNO(result.AVPosion, result);
                            WriteException.PrintLog("Show the license plate:" + result.CarNo); 
                            // processNormal does nothing in this class. A derived lane puts its
                            // entry or exit handling there.
                            processNormal(result);
                        }
                        else
                        {
                            // Out of hours: an error message, a voice prompt and a screen message
                            // on the gate device, the same on the FinIPC when FinipcPaly is set,
                            // then a refresh event and a log line.
                            getMessageInfo(enumSystemMessageType.Error, enumSystemEventType.TwinkleLog, result.CarNo + "未到通行时段");
                            ToolFillDriver.soundCardPropertyInvalid(CurrentChannelLocalInfo.OpenGateDevice, result.CarNo, enumCardPropertyValid.NoArrivalTime, result.imageTimeStamp);
                            // Four-line screens (type 2 and above, except 5) get the company and
                            // time lines as well.
                            if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 && (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5))
                            {
                                ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice, EnvironmentInfo.CurrentSystemInfo.CompanyName, System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), result.CarNo, "车辆限行，未到通行时段", false, result.imageTimeStamp);
                            }
                            else
                            {
                                ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice, result.CarNo, "车辆限行，未到通行时段", false, result.imageTimeStamp);
                            }
                            // The second camera repeats the prompt only when FinipcPaly is on and
                            // a FinIPC exists.
                            if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                            {
                                ToolFillDriver.soundCardPropertyInvalid(CurrentChannelLocalInfo.FinIPC, result.CarNo, enumCardPropertyValid.NoArrivalTime, result.imageTimeStamp);
                                if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2 && (CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5))
                                {
                                    ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC, EnvironmentInfo.CurrentSystemInfo.CompanyName, System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), result.CarNo, "未到通行时段", false, result.imageTimeStamp);
                                }
                                else
                                {
                                    ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC, result.CarNo, "未到通行时段", false, result.imageTimeStamp);
                                }
                            }
                            RecordCallback(enumRecordCallbackEvent.Refresh, null, null, result.CarNo + ":未到通行时段");
                            WriteException.PrintLog("NoArrivalTime:" + result.CarNo);
                        }
                    }
                } 
                WriteException.PrintLog("The process end:" + result.CarNo+System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss fff")); 
            }
        }
        /// <summary>
        /// Turns an offline device record into database records by Logtype. 2 is a charge, matched
        /// to a pending exit and settled into a meter. 1 is an exit, settled at once for some event
        /// codes or left pending. 0 is an entry, which may complete a meter that was waiting for
        /// it. Other Logtype values do nothing. Errors are logged and never passed to the caller.
        /// </summary>
        public virtual void ProcessOfflineRecord(RecogniseResultInfo recordInfo)
        {
            IssueManage info = new IssueManage();
            try
            {
                // A charge record only takes effect when a pending exit (Logtype 1) with
                // DeviceInOrOutID equal to this record's DeviceOutID arrived first. Otherwise it
                // is logged and dropped without saving anything.
                if (recordInfo.Logtype == 2)//缴费记录
                {
                     
                    try
                    {
                         WriteException.PrintLog("脱机收费记录 开始:"); 
                        park_parking_meter meter = new park_parking_meter();
                        // The new meter has no linked records yet, so both ids start at 0 and are
                        // filled in after the lookups below.
                        meter.check_in_id = meter.Park_recordin != null ? meter.Park_recordin.id : 0;
                        meter.check_out_id = meter.Park_recordout != null ? meter.Park_recordout.id : 0;
                        meter.ParkID = EnvironmentInfo.ParkID;
                        // Amounts are rounded to two decimals. An actual amount above 1000 zeroes
                        // all three. For example, 12.345 becomes 12.35, and 1234.5 is logged and
                        // stored as 0.
                        meter.receive_amount = Math.Round((double)recordInfo.DeviceRecordCharge.ActualAmount,2);
                        meter.receivable_amount = Math.Round((double)recordInfo.DeviceRecordCharge.ReceivableAmount,2);
                        meter.discount_amount = Math.Round((double)recordInfo.DeviceRecordCharge.DiscountAmount,2);
                        if (meter.receive_amount >1000)
                        {
                             WriteException.PrintLog("脱机收费记录 收费金额异常:" + recordInfo.DeviceRecordCharge.ActualAmount.ToString()); 
                            meter.receive_amount = 0;
                            meter.receivable_amount = 0;
                            meter.discount_amount = 0;
                        }
                        meter.payment_method = 1;
                        meter.ParkID = EnvironmentInfo.ParkID;
                        meter.WorkStationIP = EnvironmentInfo.CurrentWorkStationName;
                        meter.OrderState=1;
                        meter.enumChargingType = enumChargingType.ManualCollection;
                        meter.isoffline = 1; 
                        // The charging type follows the device event code. Codes not listed keep
                        // ManualCollection.
                        switch (recordInfo.DeviceRecordCharge.DeviceRecordInOut.EventType)
                        {
                            case 101://vip 
                                meter.enumChargingType = enumChargingType.VitCardCharge;
                                break;
                            case 103://fixedcar
                                meter.enumChargingType = enumChargingType.ManualCollection;
                                break;
                            case 105://freecar
                                meter.enumChargingType = enumChargingType.ExemptionManually;
                                break;
                            case 108://unMatch
                                meter.enumChargingType = enumChargingType.ManualCollection;
                                break;
                        }
                        // Finds the pending exit whose device record id equals this charge's
                        // DeviceOutID.
                        var rt = recoginofflinelist.Find(x => x.DeviceRecordCharge.DeviceRecordInOut.DeviceInOrOutID == recordInfo.DeviceRecordCharge.DeviceOutID);
                        if (rt != null)
                        {
                            // The exit record is rebuilt from the pending exit and saved here. The
                            // pending entry is removed, so a second charge with the same
                            // DeviceOutID finds nothing.
                            var _Recordout = new park_recordout();
                            _Recordout.user_id = LoginManagement.loginUser.FirstOrDefault().id;
                            _Recordout.channel_out_id = CurrentChannelLocalInfo.id;
                            _Recordout.channel_state = CurrentChannelLocalInfo.state;
                            _Recordout.channel_Out_Name = CurrentChannelLocalInfo.name;
                            try
                            {
                                // If reading the device time throws, the local current time is
                                // used instead.
                                _Recordout.check_out_time = rt.DeviceRecordCharge.DeviceRecordInOut.TimeSecond;
                            }
                            catch (Exception ex)
                            {
                                WriteException.PrintLog(ex.ToString()+"默认时间");
                                _Recordout.check_out_time = System.DateTime.Now;
                            }
        
                            _Recordout.ParkID = EnvironmentInfo.ParkID;
                            _Recordout.WorkStationIP = EnvironmentInfo.CurrentWorkStationName;
                            _Recordout.offlineid = rt.DeviceRecordCharge.DeviceRecordInOut.DeviceInOrOutID;
                            _Recordout.car_number = rt.DeviceRecordCharge.DeviceRecordInOut.CarNumber;
                            recoginofflinelist.Remove(rt);
                            // Event codes map to exit event types. Codes 109 and 110 also preset
                            // car type id 5, and unknown codes become FixedCardOut.
                            switch (rt.DeviceRecordCharge.DeviceRecordInOut.EventType)
                            {
                                case 101:
                                    _Recordout.enumEventType = enumEventTypeTC.VitCardOut;
                                    break;
                                case 103://fixedcar
                                    _Recordout.enumEventType = enumEventTypeTC.FixedCardOut;
                                    break;
                                case 105://freecar
                                    _Recordout.enumEventType = enumEventTypeTC.FreeCardTempOut;
                                    break;
                                case 108://unMatch
                                    _Recordout.enumEventType = enumEventTypeTC.UnMarchOut;
                                    break;
                                case 109:
                                    _Recordout.CarType = EnvironmentInfo.ListCardTypeInfo.Find(v => v.id == 5);
                                    _Recordout.enumEventType = enumEventTypeTC.FixedCardOut;
                                    break;
                                case 110:
                                    _Recordout.CarType = EnvironmentInfo.ListCardTypeInfo.Find(v => v.id == 5);
                                    _Recordout.enumEventType = enumEventTypeTC.FreeCardTempOut;
                                    break;
                                default:
                                    _Recordout.enumEventType = enumEventTypeTC.FixedCardOut;
                                    break;
                            }
                             
                            // A registered card replaces the device plate with the card's plate
                            // text. An unregistered plate is given the temporary card type with
                            // code "01" and the temporary-staff name.
                            info =  ToolCardInfo.getCardInfo(_Recordout.car_number);
                            if (info != null && info.id > 0)
                            {
                                  _Recordout.car_number = info.ParkCarNO.car_number;
                            }

                            if (info == null || info.id == 0)
                            {
                                info.ParkCarNO = new park_car_number(_Recordout.car_number);
                                info.park_car_type = EnvironmentInfo.ListCardTypeInfo.Find(v => v.code == "01");
                                info.ParkCarNO.employee = new Employee(crm.GetString("Temporarystaff",""), "");
                            }
                             
                            _Recordout.ParkID = EnvironmentInfo.ParkID;
                            _Recordout.WorkStationIP = EnvironmentInfo.CurrentWorkStationName;
                            // The card's type always overwrites any car type preset by codes 109
                            // and 110.
                            _Recordout.CarType = info.park_car_type;
                            Env.bizRecordOut.UpdateRecordOut(_Recordout);


                        }
                        else
                        {
                            WriteException.PrintLog("no find _Recordout of id =" + recordInfo.DeviceRecordCharge.DeviceOutID);
                            return;
                        }
                        //脱机记录即时记账
                        var _outrecord = Env.bizRecordOut.GetTCCarOutByOfflineID(EnvironmentInfo.LocalInfo.parkDeviceArea.park_parking_area.Park.id, "", recordInfo.DeviceRecordCharge.DeviceOutID);
                        // The saved exit is read back by its offline id. Without it nothing more
                        // is written for this charge.
                        if (_outrecord == null || _outrecord.id <= 0)
                        {
                            WriteException.PrintLog("* can't find _Recordout of id =" + recordInfo.DeviceRecordCharge.DeviceOutID);
                            return;
                        }
                        park_recordin _Recordin = new park_recordin();
                        // The entry is first looked up by the device's InSrcID when DeviceInID is
                        // positive. Otherwise, or when that finds nothing, the latest entry for
                        // the plate before the exit time is used.
                        if (recordInfo.DeviceRecordCharge.DeviceInID > 0)
                            _Recordin = Env.bizRecord.GetTCCarInByOfflineID(EnvironmentInfo.LocalInfo.parkDeviceArea.park_parking_area.Park.id, "", recordInfo.DeviceRecordCharge.InSrcID);
                        if (_Recordin != null && _Recordin.id > 0)
                        {
                            WriteException.PrintLog("*  find _Recordin of offlineid =" + recordInfo.DeviceRecordCharge.InSrcID);
                            meter.Park_recordin = _Recordin;
                            meter.check_in_id = _Recordin.id;
                        }
                        else
                        {
                            _Recordin = Env.bizRecord.OfflineGetTCCarIn(EnvironmentInfo.LocalInfo.parkDeviceArea.park_parking_area.Park.id, _outrecord.car_number, _outrecord.check_out_time);
                            if (_Recordin != null && _Recordin.id > 0)
                            {
                                WriteException.PrintLog("*  find _Recordin of time  =" + _outrecord.check_out_time + ":" + _outrecord.car_number);
                                meter.Park_recordin = _Recordin;
                                meter.check_in_id = _Recordin.id;
                            }
                        }
                        // The meter takes its exit link, car type and charge time from the saved
                        // exit, so the charge time is the exit time, not the time the record
                        // arrived.
                        meter.Park_recordout = _outrecord;
                        meter.check_out_id = _outrecord.id;
                        meter.car_type = _outrecord.CarType.id;
                        meter.charge_time = _outrecord.check_out_time;
                        // Same card lookup as above, this time applied to the saved exit's plate.
                        info = ToolCardInfo.getCardInfo(_outrecord.car_number);
                        if (info != null && info.id > 0)
                        {
                            meter.Park_recordout.car_number = info.ParkCarNO.car_number;
                        }

                        if (info == null || info.id == 0)
                        {
                            info.ParkCarNO = new park_car_number(meter.Park_recordout.car_number);
                            info.park_car_type = EnvironmentInfo.ListCardTypeInfo.Find(v => v.code == "01");
                            info.ParkCarNO.employee = new Employee(crm.GetString("Temporarystaff", ""), "");
                        }
                        // The meter is saved before the entry is closed. A matched entry is then
                        // marked left (status 0) and matched.
                        Env.bizRecordOut.UpdateRecordMeter(meter);
                        if (meter.Park_recordin != null && meter.Park_recordin.id > 0)
                        {
                             meter.Park_recordin.status = 0;
                             meter.Park_recordin.HasMarch = true;
                             meter.Park_recordin.UserAuth = LoginManagement.loginUser.FirstOrDefault();
                            Env.bizRecord.Update(meter.Park_recordin);
                        }
                        else
                        {
                            try
                            {
                                WriteException.PrintLog("no find _Recordin of id =" + recordInfo.DeviceRecordCharge.InSrcID);
                                // With no entry found, non-unmatched exits park the meter in
                                // EnvironmentInfo.noRecordinMetr. A later offline entry whose
                                // device address and record id produce the same key attaches to
                                // it.
                                if (meter.Park_recordout.enumEventType != enumEventTypeTC.UnMarchOut)
                                {
                                    if (!string.IsNullOrEmpty(recordInfo.DeviceRecordCharge.InIP) && recordInfo.DeviceRecordCharge.InSrcID > 0)
                                    {
                                        // The key is the trimmed InIP text followed by the InSrcID
                                        // digits. For example, InSrcID 57 appends "57". The first
                                        // meter stored under a key is kept and later ones are
                                        // ignored.
                                        string key = recordInfo.DeviceRecordCharge.InIP.TrimEnd() + recordInfo.DeviceRecordCharge.InSrcID.ToString().TrimEnd();
                                        WriteException.PrintLog("add key =" + key);
                                        lock (EnvironmentInfo.noRecordinMetr)
                                        {
                                            if (!EnvironmentInfo.noRecordinMetr.ContainsKey(key))
                                            {
                                                EnvironmentInfo.noRecordinMetr.Add(key, meter);
                                            }
                                            WriteException.PrintLog("**********" + (EnvironmentInfo.noRecordinMetr.Count).ToString());
                                        }
                                    }
                                }
                            }
                            catch
                            {

                            }
                        }

                        // The charge row is stamped with the main IPC's id whichever device sent
                        // it.
                        recordInfo.DeviceRecordCharge.DeviceID = CurrentChannelLocalInfo.MianIPC.id;
                        bizRecordCharge.AddBatchDeviceChargeRecord(new List<object>() { recordInfo.DeviceRecordCharge });


                        getMessageInfo(enumSystemMessageType.Tips, enumSystemEventType.TwinkleLog, string.Format("收到通道{0}设备{1}的出场记录,车牌{2}-时间{3}", CurrentChannelLocalInfo.name, rt.DeviceRecordCharge.DeviceRecordInOut.EventAddr, rt.DeviceRecordCharge.DeviceRecordInOut.CarNumber, rt.DeviceRecordCharge.DeviceRecordInOut.TimeSecond));
                        // Subscribers receive the settled meter with the card information as an
                        // Out event.
                        RecordCallback(enumRecordCallbackEvent.Out, meter, info);

                        return;
                    }
                    catch (Exception ex)
                    {
                        WriteException.PrintLog(" recordChargeoffline" + ex.ToString());
                        return;
                    }
                }
                // An offline exit: the raw device row is saved first, then an exit record is
                // built. It is settled at once only for car type id 5 (except FreeCardTempOut),
                // for VIP exits (code 101) and for unmatched exits (code 108). Every other exit
                // waits in recoginofflinelist for its charge record.
                if (recordInfo.Logtype == 1)//出场记录
                {
                    WriteException.PrintLog("脱机出场记录 开始:"); 
                    DeviceRecordInOut inoutinfo = new DeviceRecordInOut();
                    // The raw row takes its device address from EventAddr and the main IPC's id.
                    recordInfo.DeviceRecordCharge.DeviceRecordInOut.DeviceIP = recordInfo.DeviceRecordCharge.DeviceRecordInOut.EventAddr;
                    recordInfo.DeviceRecordCharge.DeviceRecordInOut.DeviceID = CurrentChannelLocalInfo.MianIPC.id;
                    bizRecordInOut.AddDeviceInOut(new List<object>() { recordInfo.DeviceRecordCharge.DeviceRecordInOut });
                    park_recordout recordout = new park_recordout();
                    recordout.user_id = LoginManagement.loginUser.FirstOrDefault().id;
                    recordout.channel_out_id = CurrentChannelLocalInfo.id;
                    recordout.channel_state = CurrentChannelLocalInfo.state;
                    recordout.channel_Out_Name = CurrentChannelLocalInfo.name;
                    try
                    {
                        // A device time that cannot be read is replaced by the converted current
                        // time.
                        recordout.check_out_time = recordInfo.DeviceRecordCharge.DeviceRecordInOut.TimeSecond;
                    }
                    catch (Exception ex)
                    {
                        WriteException.PrintLog(ex.ToString() + "使用当前时间");
                        recordout.check_out_time = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
                    }
                   
                    recordout.ParkID = EnvironmentInfo.ParkID;
                    recordout.WorkStationIP = EnvironmentInfo.CurrentWorkStationName;
                    recordout.offlineid = recordInfo.DeviceRecordCharge.DeviceRecordInOut.DeviceInOrOutID;
                    recordout.car_number = recordInfo.DeviceRecordCharge.DeviceRecordInOut.CarNumber;
                    recordout.isoffline = 1;
                    // Same event-code table as for charges: 109 and 110 preset car type id 5, and
                    // unknown codes become FixedCardOut.
                    switch (recordInfo.DeviceRecordCharge.DeviceRecordInOut.EventType)
                    {
                        case 101:
                            recordout.enumEventType = enumEventTypeTC.VitCardOut;
                            break;
                        case 103://fixedcar
                            recordout.enumEventType = enumEventTypeTC.FixedCardOut;
                            break;
                        case 105://freecar
                            recordout.enumEventType = enumEventTypeTC.FreeCardTempOut;
                            break;
                        case 108://unMatch
                            recordout.enumEventType = enumEventTypeTC.UnMarchOut;
                            break;
                        case 109:
                            recordout.CarType = EnvironmentInfo.ListCardTypeInfo.Find(v => v.id == 5);
                            recordout.enumEventType = enumEventTypeTC.FixedCardOut;
                            break;
                        case 110:
                            recordout.CarType = EnvironmentInfo.ListCardTypeInfo.Find(v => v.id == 5);
                            recordout.enumEventType = enumEventTypeTC.FreeCardTempOut;
                            break;
                        default:
                            recordout.enumEventType = enumEventTypeTC.FixedCardOut;
                            break;
                    }

                    // Unregistered plates are treated as temporary cards with code "01" and the
                    // temporary-staff name, as in the charge branch.
                    info = ToolCardInfo.getCardInfo(recordout.car_number);
                    if (info != null && info.id > 0)
                    {
                        recordout.car_number = info.ParkCarNO.car_number;
                    }

                    if (info == null || info.id == 0)
                    {
                        info.ParkCarNO = new park_car_number(recordout.car_number);
                        info.park_car_type = EnvironmentInfo.ListCardTypeInfo.Find(v => v.code == "01");
                        info.ParkCarNO.employee = new Employee(crm.GetString("Temporarystaff",""), "");
                    }
                    
                    recordout.ParkID = EnvironmentInfo.ParkID;
                    recordout.WorkStationIP = EnvironmentInfo.CurrentWorkStationName;
                    // The card's type decides the car type used in the settlement test below.
                    recordout.CarType = info.park_car_type;
                    // For example, code 103 on a card with type id 2 is left pending, code 101 is
                    // settled at once, and a type id 5 card is settled unless its event is
                    // FreeCardTempOut.
                    if ((recordout.CarType.id == 5 && recordout.enumEventType != enumEventTypeTC.FreeCardTempOut) || recordout.enumEventType == enumEventTypeTC.VitCardOut || recordInfo.DeviceRecordCharge.DeviceRecordInOut.EventType == 108)
                    {
                        //允许免费车、酬宾车脱机处理
                        getMessageInfo(enumSystemMessageType.Tips, enumSystemEventType.TwinkleLog, string.Format("收到通道{0}设备{1}的出场记录,车牌{2}-时间{3}", CurrentChannelLocalInfo.name, recordInfo.DeviceRecordCharge.DeviceRecordInOut.EventAddr, recordInfo.DeviceRecordCharge.DeviceRecordInOut.CarNumber, recordInfo.DeviceRecordCharge.DeviceRecordInOut.TimeSecond));
                        // The exit is saved before the meter is built, and the meter reads the
                        // exit's id afterwards.
                        Env.bizRecordOut.UpdateRecordOut(recordout);
                        WriteException.PrintLog("*fixcard recordOutoffline  add offlineid is " + recordout.offlineid);
                        //脱机记录即时记账
                        var thisfee = new park_parking_meter();
                        thisfee.Park_recordout = recordout;
                        thisfee.check_out_id = recordout.id;
                        thisfee.enumChargingType = enumChargingType.ExemptionManually;
                        // Unmatched exits (code 108) skip the entry lookup. The others try
                        // GetRecordInfoBigIn first, then the entry with the device's InSrcID.
                        if (recordInfo.DeviceRecordCharge.DeviceRecordInOut.EventType != 108)
                        {
                            thisfee = ToolFillInRecord.GetRecordInfoBigIn(info, CurrentChannelLocalInfo, thisfee);
                            if (thisfee.Park_recordin.id <= 0 && recordInfo.DeviceRecordCharge.DeviceRecordInOut.InSrcID > 0)
                            {
                                thisfee.Park_recordin = ToolFillInRecord.Get_Recordin(info, recordInfo.DeviceRecordCharge.DeviceRecordInOut.InSrcID);
                            }
                        }
                        
                        thisfee.check_in_id = thisfee.Park_recordin != null ? thisfee.Park_recordin.id : 0;
                        thisfee.ParkID = EnvironmentInfo.ParkID;
                        // Here the device amounts are copied without the rounding and the 1000
                        // limit used in the charge branch.
                        thisfee.receive_amount = (double)recordInfo.DeviceRecordCharge.ActualAmount;
                        thisfee.receivable_amount = (double)recordInfo.DeviceRecordCharge.ReceivableAmount;
                        thisfee.discount_amount = (double)recordInfo.DeviceRecordCharge.DiscountAmount;
                        thisfee.car_type = recordout.CarType.id;
                        thisfee.charge_time = recordout.check_out_time;
                        thisfee.payment_method = 1;
                        thisfee.ParkID = EnvironmentInfo.ParkID;
                        thisfee.WorkStationIP = EnvironmentInfo.CurrentWorkStationName;
                        thisfee.OrderState = 1;
                        // Code 101 makes the meter a full privilege and sets the card holder's
                        // display name to the VIP text. Code 108 replaces both amounts with
                        // UnMarchChargeMoney, whatever the device sent.
                        switch (recordInfo.DeviceRecordCharge.DeviceRecordInOut.EventType)
                        {
                            case 101://vip 
                                thisfee.enumChargingType = enumChargingType.FullPrivilege;
                                info.ParkCarNO.employee.name = new EmployeeName("", crm.GetString("VIPCar",""));
                                break;
                            case 103://fixedcar
                                thisfee.enumChargingType = enumChargingType.ManualCollection;
                                break;
                            case 105://freecar
                                thisfee.enumChargingType = enumChargingType.ExemptionManually;
                                break;
                            case 108://unMatch
                                thisfee.enumChargingType = enumChargingType.ManualCollection;
                                thisfee.receivable_amount = EnvironmentInfo.CurrentSystemInfo.UnMarchChargeMoney;
                                thisfee.receive_amount = EnvironmentInfo.CurrentSystemInfo.UnMarchChargeMoney;
                                break;
                        }
                        Env.bizRecordOut.UpdateRecordMeter(thisfee);
                        //计费单维护结束

                        if (thisfee.Park_recordin != null && thisfee.Park_recordin.id > 0)
                        {
                            thisfee.Park_recordin.CarType = info.park_car_type;
                            thisfee.Park_recordin.status = 0;
                            thisfee.Park_recordin.HasMarch = true;
                            thisfee.Park_recordin.UserAuth = LoginManagement.loginUser.FirstOrDefault();
                            Env.bizRecord.Update(thisfee.Park_recordin);
                        }
                        else
                        {
                            try
                            {
                                // As in the charge branch, a meter without an entry is parked in
                                // noRecordinMetr unless the exit is unmatched. Here the key is
                                // built from the raw row's InIP and InSrcID.
                                if (thisfee.Park_recordout.enumEventType != enumEventTypeTC.UnMarchOut)
                                {

                                    if (!string.IsNullOrEmpty(recordInfo.DeviceRecordCharge.DeviceRecordInOut.InIP) && recordInfo.DeviceRecordCharge.DeviceRecordInOut.InSrcID > 0)
                                    {
                                        string key = recordInfo.DeviceRecordCharge.DeviceRecordInOut.InIP.TrimEnd() + recordInfo.DeviceRecordCharge.DeviceRecordInOut.InSrcID.ToString().TrimEnd();
                                        WriteException.PrintLog("fix car add key =" + key);
                                        lock (EnvironmentInfo.noRecordinMetr)
                                        {
                                            if (!EnvironmentInfo.noRecordinMetr.ContainsKey(key))
                                            {
                                                EnvironmentInfo.noRecordinMetr.Add(key, thisfee);
                                            }
                                            WriteException.PrintLog("fixcar " + (EnvironmentInfo.noRecordinMetr.Count).ToString());
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                WriteException.PrintLog("固定车脱机出场记录" + ex.ToString());
                            }
                        }

                        // Subscribers receive the meter and card information as an Out event.
                        RecordCallback(enumRecordCallbackEvent.Out, thisfee, info);
                    }
                    else
                    {
                        // Kept until a charge record with matching DeviceOutID settles it. Nothing
                        // here removes it otherwise.
                        recoginofflinelist.Add(recordInfo);
                    }

                    // The exit branch never goes on to the entry branch.
                    return;
                }
                // An offline entry is saved as an entry record and then used to complete any meter
                // already waiting under this device's key.
                if (recordInfo.Logtype == 0)
                {
                    try
                    {
                        WriteException.PrintLog("* 脱机入场记录 IP" + recordInfo.DeviceRecordCharge.DeviceRecordInOut.EventAddr + "  " + recordInfo.DeviceRecordCharge.DeviceRecordInOut.CarNumber);
                        getMessageInfo(enumSystemMessageType.Tips, enumSystemEventType.TwinkleLog, string.Format("收到通道{0}设备{1}的入场记录,车牌{2}-时间{3}", CurrentChannelLocalInfo.name, recordInfo.DeviceRecordCharge.DeviceRecordInOut.EventAddr, recordInfo.DeviceRecordCharge.DeviceRecordInOut.CarNumber, recordInfo.DeviceRecordCharge.DeviceRecordInOut.TimeSecond));
                        park_recordin recordin = new park_recordin();
                        Thread.Sleep(50);
                        recordin.UserAuth = LoginManagement.loginUser.FirstOrDefault();
                        recordin.channel_in_id = CurrentChannelLocalInfo.id;
                        recordin.channel_state = CurrentChannelLocalInfo.state;
                        recordin.check_in_time = recordInfo.DeviceRecordCharge.DeviceRecordInOut.TimeSecond;
                        recordin.channel_in_Name = CurrentChannelLocalInfo.name;
                        recordin.car_number = recordInfo.DeviceRecordCharge.DeviceRecordInOut.CarNumber;
                        recordin.ParkID = EnvironmentInfo.ParkID;
                        recordin.WorkStationIP = EnvironmentInfo.CurrentWorkStationName;
                        recordin.isoffline = 1;
                        // Entries use the same event-code table as exits, so they receive the
                        // exit-named event types. Codes 109 and 110 preset car type id 5.
                        switch (recordInfo.DeviceRecordCharge.DeviceRecordInOut.EventType)
                        {
                            case 101:
                                recordin.enumEventType = enumEventTypeTC.VitCardOut;
                                break;
                            case 103://fixedcar
                                recordin.enumEventType = enumEventTypeTC.FixedCardOut;
                                break;
                            case 105://freecar
                                recordin.enumEventType = enumEventTypeTC.FreeCardTempOut;
                                break;
                            case 108://unMatch
                                recordin.enumEventType = enumEventTypeTC.UnMarchOut;
                                break;
                            case 109:
                                recordin.CarType = EnvironmentInfo.ListCardTypeInfo.Find(v => v.id == 5);
                                recordin.enumEventType = enumEventTypeTC.FixedCardOut;
                                break;
                            case 110:
                                recordin.CarType = EnvironmentInfo.ListCardTypeInfo.Find(v => v.id == 5);
                                recordin.enumEventType = enumEventTypeTC.FreeCardTempOut;
                                break;
                            default:
                                recordin.enumEventType = enumEventTypeTC.FixedCardOut;
                                break;
                        }
                        // Only a card that has a ParkCarNO and a positive id replaces the plate.
                        // An unregistered plate gets the temporary card built from the result's
                        // CarNo, not from the device row's plate.
                        IssueManage cardInfo = ToolCardInfo.getCardInfo(recordin.car_number);
                        if (cardInfo != null && cardInfo.ParkCarNO != null && cardInfo.id > 0)
                        {
                            recordin.car_number = cardInfo.ParkCarNO.car_number;
                        }

                        if (cardInfo == null || cardInfo.id == 0)
                        {
                            cardInfo.ParkCarNO = new park_car_number(recordInfo.CarNo);
                            cardInfo.park_car_type = EnvironmentInfo.ListCardTypeInfo.Find(v => v.code == "01");
                            cardInfo.ParkCarNO.employee = new Employee(crm.GetString("Temporarystaff",""), "");
                        }
                        
                        // An entry the device already marks as left is saved with status 0,
                        // otherwise 1.
                        recordin.status = recordInfo.DeviceRecordCharge.DeviceRecordInOut.IsLeave ? 0 : 1;
                        recordin.CarType = cardInfo.park_car_type;
                        recordin.offlineid = recordInfo.DeviceRecordCharge.DeviceRecordInOut.DeviceInOrOutID;
                        // The parking serial is the local time to the millisecond followed by four
                        // random digits, 21 characters in all.
                        recordin.Parkingserial = System.DateTime.Now.ToString("yyyyMMddHHmmssfff") + RandomUtil.RandomNumeric(4);
                        Env.bizRecord.Update(recordin);
                        // The lookup key is the trimmed EventAddr followed by DeviceInOrOutID, the
                        // same shape as the keys parked by the exit and charge branches, so an
                        // exit's InIP and InSrcID must equal this entry's address and record id.
                        if (!string.IsNullOrEmpty(recordInfo.DeviceRecordCharge.DeviceRecordInOut.EventAddr) && recordInfo.DeviceRecordCharge.DeviceRecordInOut.DeviceInOrOutID > 0)
                        {
                            string key = recordInfo.DeviceRecordCharge.DeviceRecordInOut.EventAddr.TrimEnd() + recordInfo.DeviceRecordCharge.DeviceRecordInOut.DeviceInOrOutID.ToString().TrimEnd();
                            WriteException.PrintLog("inkey " + key);
                            lock (EnvironmentInfo.noRecordinMetr)
                            {
                                WriteException.PrintLog("###**********###" + (EnvironmentInfo.noRecordinMetr.Count).ToString());
                                if (EnvironmentInfo.noRecordinMetr.ContainsKey(key))
                                {
                                    WriteException.PrintLog("try fine key " + key);
                                    park_parking_meter val = new park_parking_meter();
                                    EnvironmentInfo.noRecordinMetr.TryGetValue(key, out val);
                                    // && binds tighter than ||, so this reads (val not null,
                                    // val.id > 0 and no Park_recordin) or (Park_recordin.id < 1).
                                    // The meter is updated when either part holds.
                                    if (val != null && val.id > 0 && val.Park_recordin == null || val.Park_recordin.id < 1)
                                    {
                                        WriteException.PrintLog("try fine key recordIn" + recordin.id);
                                        // The meter is linked to this entry by id and saved again.
                                        // The key stays in noRecordinMetr after use.
                                        val.check_in_id = recordin.id;
                                        Env.bizRecordOut.UpdateRecordMeter(val);
                                    }
                                    else
                                    {
                                        WriteException.PrintLog("can't fine key recordIn" + recordin.id);
                                    }
                                }
                                else
                                {
                                    WriteException.PrintLog("noRecordinMetr no this key " + key);
                                }
                            }
                        }

                        WriteException.PrintLog("入场记录ID " + recordin.offlineid);
                        // Offline entries are reported with the Out event type, with the entry
                        // record and card information.
                        RecordCallback(enumRecordCallbackEvent.Out, recordin, cardInfo);
                    }
                    catch (Exception ex)
                    {
                        WriteException.Write(ex);
                    }
                }
            }
            catch (Exception ex)
            {
                WriteException.Write(ex);
            }
        }
        /// <summary>
        /// Number-coded blacklist check without the free-plate lists. It returns 1 for a permanent
        /// entry (after processBlack shows the refusal), 2 for a temporary entry inside its window,
        /// and 0 otherwise, including for an empty plate. The list is reloaded from the database on
        /// every call.
        /// </summary>
        protected int APICheckBlackSheet(string CarNO, string PICCarNO, string ImagePath, string color = "未知", bool IsOPenbyperson = false)
        {
            if (CarNO != "")
            {
                // Refreshing the shared list here means an edit to the blacklist applies on the
                // next plate without calling ReloadData.
                Env.ListBlackInfo = Env.bizBlackSheet.GetAll();
                var blackinfo = Env.ListBlackInfo.Find(v => v.CarNO == CarNO);
                if (blackinfo != null && blackinfo.id > 0)//黑名单车辆
                {
                    if (blackinfo.enumState == enumBlackSheetType.Forever)//永久黑名单
                    {
                        processBlack(CarNO);
                        return 1;
                    }
                    // The window opens at midnight of the start day and closes at the exact end
                    // time. For example, a start of 15:00 on a day opens the window from that
                    // day's 00:00.
                    if (blackinfo.enumState == enumBlackSheetType.Temporary && DateTime.Now > blackinfo.StartTime.Date && DateTime.Now < blackinfo.EndTime)//时间段黑名单
                    {
                        return 2;
                    }
                }
            }
            return 0;
        }
        /// <summary>
        /// Returns true when the plate has been handled. A permanent blacklist entry is refused
        /// through processBlack. A temporary entry inside its window, or any free-plate rule that
        /// matches, is let out through processWrite. The rules run in order, and the first match
        /// ends the check. An empty plate returns false.
        /// </summary>
        protected bool CheckBlackSheet(string CarNO, string PICCarNO, string ImagePath, string color = "未知", bool IsOPenbyperson = false)
        {
            if (CarNO != "")
            {
                // Reloads the whole blacklist from the database for each live plate, as
                // APICheckBlackSheet does.
                Env.ListBlackInfo = Env.bizBlackSheet.GetAll();
                var blackinfo = Env.ListBlackInfo.Find(v => v.CarNO == CarNO);
                if (blackinfo != null && blackinfo.id > 0)//黑名单车辆
                {
                    if (blackinfo.enumState == enumBlackSheetType.Forever)//永久黑名单
                    {
                        processBlack(CarNO);
                        return true;
                    }
                    // A temporary blacklist entry inside its window lets the car out through the
                    // same path as free plates.
                    if (blackinfo.enumState == enumBlackSheetType.Temporary && DateTime.Now > blackinfo.StartTime.Date && DateTime.Now < blackinfo.EndTime)//时间段黑名单
                    {
                        processWrite(CarNO, PICCarNO, ImagePath, color, IsOPenbyperson);
                        return true;
                    }
                }
                bool flag = false;
                var free = EnvironmentInfo.CurrentSystemInfo.FreeOutCarNO;
                // The police rule matches plates containing 警 or starting with "WJ".
                if (free.Jing && (CarNO.Contains("警") || CarNO.IndexOf("WJ") == 0))
                {
                    int a = CarNO.IndexOf("WJ");
                    flag = true;
                    processWrite(CarNO, PICCarNO, ImagePath, color, IsOPenbyperson);
                    return true; 
                }
                if (free.Jun)
                {
                    // The military rule matches any plate whose first two characters are Latin
                    // letters after upper-casing. For example, "AB12345" matches. A plate shorter
                    // than two characters makes Substring throw.
                    System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"(^[A-Z]{2}$)");
                    if (reg.IsMatch(CarNO.ToUpper().Substring(0, 2)))
                    {
                        flag = true;
                        processWrite(CarNO, PICCarNO, ImagePath, color, IsOPenbyperson);
                        return true;
                    }
                }
                // Plates containing 领 or 使 each pass under their own switch.
                if (free.Ling && CarNO.Contains("领"))
                {
                    flag = true;
                    processWrite(CarNO, PICCarNO, ImagePath, color, IsOPenbyperson);
                    return true;
                }
                if (free.Shi && CarNO.Contains("使"))
                {
                    flag = true;
                    processWrite(CarNO, PICCarNO, ImagePath, color, IsOPenbyperson);
                    return true;
                }
                // The XNY rule passes any plate of eight or more characters.
                if (free.XNY && CarNO.Length >= 8)
                {
                    flag = true;
                    processWrite(CarNO, PICCarNO, ImagePath, color, IsOPenbyperson);
                    return true;
                }
                // AccuracyCarNO is trimmed only as a whole. With a comma each item is matched as
                // written, so "A1, B2" gives the items "A1" and " B2", the second including its
                // space. Empty items are skipped.
                if (free.AccuracyCarNO.Trim().Length > 0)
                {
                    if (free.AccuracyCarNO.Trim().Contains(',')){
                        string[] str = free.AccuracyCarNO.Trim().Split(',');
                        foreach (string item in str)
                        {
                            if (CarNO.Contains(item) && !string.IsNullOrEmpty(item))
                            {
                                flag = true;
                                processWrite(CarNO, PICCarNO, ImagePath, color, IsOPenbyperson);
                                return true;
                            }
                        }
                    }else{
                        // Without a comma, the whole trimmed setting must occur in the plate.
                        if (CarNO.Contains(free.AccuracyCarNO.Trim()))
                        {
                            flag = true;
                            processWrite(CarNO, PICCarNO, ImagePath, color, IsOPenbyperson);
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Refuses a blacklisted plate without opening the gate. The gate device shows the
        /// blacklist text and plays the invalid-card prompt if it exists. Then an event log entry,
        /// a refresh event and a warning message follow.
        /// </summary>
        public void processBlack(string CarNO)
        {
            if (CurrentChannelLocalInfo != null && CurrentChannelLocalInfo.OpenGateDevice != null)
            {
                if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 && (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5))
                {
                    ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice, EnvironmentInfo.CurrentSystemInfo.CompanyName, System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), CarNO, crm.GetString("BlackTabelCar",""), false);
                }
                else
                {
                    ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice, CarNO, crm.GetString("BlackTabelCar", ""), false);
                }
                ToolFillDriver.soundCardInOutInvalid(CurrentChannelLocalInfo.OpenGateDevice, CarNO, enumCardInOutValid.BlackTabelCard);
            }
            // The log records the plate and the current operator name.
            EventLogBLL.CreateLog("黑名单", "黑名单", string.Format("黑名单车辆未开闸(车牌号码:{0}) 操作员:{1}", CarNO, LoginManagement.CurrentLoginUserName));
            RecordCallback(enumRecordCallbackEvent.Refresh, null, null, CarNO + ":" + crm.GetString("MsgCarNOBlackSheet", ""));
            getMessageInfo(enumSystemMessageType.Warning, enumSystemEventType.TwinkleLog, CarNO + crm.GetString("MsgCarNOBlackSheet", ""));
        }
        /// <summary>
        /// Lets a free-list or temporary-blacklist plate out as a VIP exit. It saves an exit and a
        /// meter, closes the matching entry, opens the gate, shows and speaks the farewell, and
        /// raises an Out event. When the lane's area is not the group's charging area, it also
        /// writes an entry record for the next area.
        /// </summary>
        public virtual void processWrite(string CarNO, string PICCarNO, string ImagePath, string color, bool IsOPenbyperson = false)//黑名单写入
        {
            park_parking_meter meter = new park_parking_meter();
            meter.NeedNowCharge = true;
            var RecordOut = new park_recordout();
            RecordOut.ipccar_number = PICCarNO;
            RecordOut.color = color;
            RecordOut.user_id = LoginManagement.loginUser.FirstOrDefault().id;
            RecordOut.channel_out_id = CurrentChannelLocalInfo.id;
            RecordOut.channel_state = CurrentChannelLocalInfo.state;
            RecordOut.check_out_time = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
            RecordOut.ParkID = EnvironmentInfo.ParkID;
            RecordOut.WorkStationIP = EnvironmentInfo.CurrentWorkStationName;
            RecordOut.car_number = CarNO;
            RecordOut.PICCarNO = PICCarNO;
            // The image is processed before the record is saved so the JPG path can be stored on
            // the exit.
            ImageProcessInfo processinfo = processImage(RecordOut.PICCarNO, ImagePath);
            RecordOut.photo_path_out = processinfo.ImagePathJPG;
            // For an operator-opened exit, the main IPC captures to the same JPG path with the
            // plate, the operator, the exit time and the lane name.
            if (IsOPenbyperson)
            {
                List<string> CurrentCheckInfo = new List<string>();
                CurrentCheckInfo.Add(RecordOut.car_number);
                CurrentCheckInfo.Add(LoginManagement.loginUser.FirstOrDefault().username);
                CurrentCheckInfo.Add(RecordOut.check_out_time.ToString("yyyy-MM-dd HH:mm:ss"));
                CurrentCheckInfo.Add(CurrentChannelLocalInfo.name);
                Capture(CurrentChannelLocalInfo.MianIPC, RecordOut.photo_path_out, CurrentCheckInfo);
            }
            meter.Park_recordout = RecordOut;
            // A default card for the plate is marked VIP and given car type and event type
            // VitCardOut.
            var cardInfo = ToolCardInfo.getDefaultCardInfo(meter.Park_recordout.car_number);
            cardInfo.ParkCarNO.car_number = meter.Park_recordout.car_number;
            cardInfo.ParkCarNO.employee.name = new EmployeeName("", crm.GetString("VIPCar",""));
            meter.Park_recordout.enumEventType = enumEventTypeTC.VitCardOut;
            meter.Park_recordout.CarType = cardInfo.park_car_type;

            // Exit lanes close the entry through GetRecordInfoBigIn and copy its parking serial to
            // the exit and the meter's trade number. Other lanes use GetRecordInfoSmallIn. Either
            // way a found entry is marked left (status 0) and matched.
            if (CurrentChannelLocalInfo.EntryName == enumDeviceEntryType.Exit)
            {
                meter = ToolFillInRecord.GetRecordInfoBigIn(cardInfo, CurrentChannelLocalInfo, meter);
                if (meter.Park_recordin != null && meter.Park_recordin.id > 0)
                {
                    meter.Park_recordout.Parkingserial = meter.Park_recordin.Parkingserial;
                    meter.OutTradNo = meter.Park_recordin.Parkingserial;
                    meter.Park_recordin.status = 0;
                    meter.Park_recordin.HasMarch = true;
                    Env.bizRecord.Update(meter.Park_recordin);
                }
            }
            else
            {
                meter = ToolFillInRecord.GetRecordInfoSmallIn(cardInfo, CurrentChannelLocalInfo, meter);
                if (meter.Park_recordin != null && meter.Park_recordin.id > 0)
                {
                    meter.Park_recordin.status = 0;
                    meter.Park_recordin.HasMarch = true;
                    Env.bizRecord.Update(meter.Park_recordin);
                }
            }
            // NeedNowCharge stays true unless the lane's area group names a remarkb different from
            // the lane's own area id.
            if (CurrentChannelLocalInfo.chareaid != null && CurrentChannelLocalInfo.chareaid.arearoup != null)
            {
                if (!(CurrentChannelLocalInfo.chareaid.arearoup.remarkb == CurrentChannelLocalInfo.chareaid.id))
                {
                    meter.NeedNowCharge = false;
                }
            }
            // The exit is saved first, so the meter can take its id on the next lines.
            Env.bizRecordOut.UpdateRecordOut(meter.Park_recordout);
            meter.check_in_id = meter.Park_recordin != null ? meter.Park_recordin.id : 0;
            meter.check_out_id = meter.Park_recordout != null ? meter.Park_recordout.id : 0;
            meter.ParkID = EnvironmentInfo.ParkID;
            meter.car_type = cardInfo.park_car_type.id;
            meter.charge_time = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
            meter.payment_method = 1;
            meter.WorkStationIP = EnvironmentInfo.CurrentWorkStationName;
            meter.OrderState = 1;
            Env.bizRecordOut.UpdateRecordMeter(meter);
            //显示车牌，开闸，小喇叭
            ToolFillDriver.openGate(CurrentChannelLocalInfo.OpenGateDevice);
            string tip = crm.GetString("BonVoyage", "");
            // Sight 3 gives the VIP farewell, Sight 2 the welcome-back text, and any other value
            // the default farewell.
            switch (EnvironmentInfo.Sight)
            {
                case 3:
                    tip = crm.GetString("VIPCarOut", "");
                    break;
                case 2:
                    tip = crm.GetString("WelcomeGoback", "");
                    break;
            }
            // Same screen choice as elsewhere: four lines for type 2 and above except 5, otherwise
            // two lines.
            if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 && (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5))
            {
                ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice, EnvironmentInfo.CurrentSystemInfo.CompanyName, System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), CarNO, tip, false);
            }
            else
            {
                ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice, CarNO, tip, false);
            }
            EventLogBLL.CreateLog("白名单", "白名单", string.Format("白名单车辆出场自动开闸(车牌号码:{0}) 操作员:{1}", CarNO, LoginManagement.CurrentLoginUserName));
            ToolFillDriver.SoundOut(CurrentChannelLocalInfo.OpenGateDevice, cardInfo, meter);
           RecordCallback(enumRecordCallbackEvent.Out, meter, cardInfo);
            // When the charge is not taken now, the car is treated as moving on into another area
            // of the group, and a new open entry starting at this exit time is written for it.
            if (!meter.NeedNowCharge)
            {//不需要及时记账
                // If the closed entry has F_Verified set, that entry is loaded and saved again as
                // a new open entry (id 0, status 1) with the check-in time set to this exit time.
                if (meter.Park_recordin.F_Verified > 0)
                {
                    var rin = ToolFillInRecord.Get_Recordin(meter.Park_recordin.F_Verified);
                    if (rin != null && rin.id > 0)
                    {
                        // rin2 refers to the same object as rin, so the loaded record itself is
                        // changed before it is saved.
                        var rin2 = rin;
                        rin2.check_in_time = meter.Park_recordout.check_out_time;
                        rin2.id = 0;
                        rin2.status = 1;
                        ToolFillInRecord.UpdateRecordIn(rin2);
                    }
                }
                else
                {
                    // Otherwise an entry is built for the first other area in the group, using
                    // that area's first channel with state 1, or channel id 0 and an empty name if
                    // there is none.
                    if (CurrentChannelLocalInfo.chareaid != null && CurrentChannelLocalInfo.chareaid.arearoup != null)
                    {
                        var rarea = CurrentChannelLocalInfo.chareaid.arearoup.listarea.FirstOrDefault(v => v.id != CurrentChannelLocalInfo.chareaid.id);
                        var rchannel = rarea == null ? null : rarea.listchannel.FirstOrDefault(v => v.state == 1);
                        park_recordin info = new park_recordin();
                        info.status = 1;
                        info.check_in_time = meter.Park_recordout.check_out_time;
                        // The backup check-in time is set 30 years before now.
                        info.check_in_timebak = DateTime.Now.AddYears(-30);
                        info.channel_state = 1;
                        info.car_number = meter.Park_recordout.car_number;
                        info.channel_in_id = rchannel == null ? 0 : rchannel.id;
                        info.channel_in_Name = rchannel == null ? "" : rchannel.name;
                        if (meter.Park_recordin != null && meter.Park_recordin.id > 0)
                        {
                            info.enumEventType = meter.Park_recordin.enumEventType;
                        }
                        else
                        {
                            info.enumEventType = enumEventTypeTC.UserNumberIn;
                        }
                        info.Parkingserial = meter.Park_recordout.Parkingserial;
                        info.WorkStationIP = EnvironmentInfo.CurrentWorkStationName;
                        info.CarType = meter.Park_recordout.CarType;
                        info.HasMarch = false;
                        info.UserAuth = LoginManagement.loginUser.FirstOrDefault();
                        info.ParkID = meter.Park_recordout.ParkID;
                        info.UserAuth = LoginManagement.loginUser.FirstOrDefault();
                        info.CarType = cardInfo.park_car_type;
                        ToolFillInRecord.UpdateRecordIn(info);
                    }
                }
            }
        }
        /// <summary>
        /// 处理类型（防止车辆异常断开）
        /// </summary>
        /// <param name="rec">当前识别内容</param>
        public void processOpenByHandBase(RecogniseResultInfo rec)
        {
            // Operator-open path. It applies the same passage-hours test as Process before calling
            // processOpenByHand. Out of hours it gives the same error message, prompts, screens
            // and refresh event as Process.
            bool flag = false;
            DateTime now = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
            DateTime begin = System.DateTime.Parse(now.ToShortDateString() + " " + rec.ParkChannel.PassBeginTime.ToLongTimeString());//通行开始时段
            DateTime end = System.DateTime.Parse(now.ToShortDateString() + " " + rec.ParkChannel.PassEndTime.ToLongTimeString());//通行结束时段
            flag = fun.CompareCurHourInTimeSpan(begin, end, now);
            if (flag)//通行时段判断
            {
                processOpenByHand(rec);
            }
            else
            {
                getMessageInfo(enumSystemMessageType.Error, enumSystemEventType.TwinkleLog, rec.CarNo + "未到通行时段");
                ToolFillDriver.soundCardPropertyInvalid(CurrentChannelLocalInfo.OpenGateDevice, rec.CarNo, enumCardPropertyValid.NoArrivalTime, rec.imageTimeStamp);
                if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 && (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5))
                {
                    ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice, EnvironmentInfo.CurrentSystemInfo.CompanyName, System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), rec.CarNo, "车辆限行，未到通行时段", false, rec.imageTimeStamp);
                }
                else
                {
                    ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice, rec.CarNo, "车辆限行，未到通行时段", false, rec.imageTimeStamp);
                }

              
                if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                {
                    ToolFillDriver.soundCardPropertyInvalid(CurrentChannelLocalInfo.FinIPC, rec.CarNo, enumCardPropertyValid.NoArrivalTime, rec.imageTimeStamp);
                    if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2 && (CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5))
                    {
                        ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC, EnvironmentInfo.CurrentSystemInfo.CompanyName, System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), rec.CarNo, "未到通行时段",false, rec.imageTimeStamp);
                    }
                    else
                    {
                        ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC, rec.CarNo, "未到通行时段", false, rec.imageTimeStamp);
                    }
                }
                
                RecordCallback(enumRecordCallbackEvent.Refresh, null, null, rec.CarNo + ":未到通行时段");
                WriteException.PrintLog("NoArrivalTime:" + rec.CarNo);
            }
        }
        /// <summary>
        /// Same passage-hours test for a PPYun open request before calling processOpenByPPYun, with
        /// the same out-of-hours feedback as Process.
        /// </summary>
        public void processOpenByPPYunBase(RecogniseResultInfo rec)
        {
            bool flag = false;
            DateTime now = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
            DateTime begin = System.DateTime.Parse(now.ToShortDateString() + " " + rec.ParkChannel.PassBeginTime.ToLongTimeString());//通行开始时段
            DateTime end = System.DateTime.Parse(now.ToShortDateString() + " " + rec.ParkChannel.PassEndTime.ToLongTimeString());//通行结束时段
            flag = fun.CompareCurHourInTimeSpan(begin, end, now);
            if (flag)//通行时段判断
            {
                processOpenByPPYun(rec);
            }
            else
            {
                getMessageInfo(enumSystemMessageType.Error, enumSystemEventType.TwinkleLog, rec.CarNo + "未到通行时段");
                ToolFillDriver.soundCardPropertyInvalid(CurrentChannelLocalInfo.OpenGateDevice, rec.CarNo, enumCardPropertyValid.NoArrivalTime, rec.imageTimeStamp);
                if (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType >= 2 && (CurrentChannelLocalInfo.OpenGateDevice.DisplayScreenType != 5))
                {
                    ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.OpenGateDevice, EnvironmentInfo.CurrentSystemInfo.CompanyName, System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), rec.CarNo, "车辆限行，未到通行时段", false, rec.imageTimeStamp);
                }
                else
                {
                    ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.OpenGateDevice, rec.CarNo, "车辆限行，未到通行时段", false, rec.imageTimeStamp);
                }


                if (CurrentChannelLocalInfo.FinipcPaly && CurrentChannelLocalInfo.FinIPC != null)
                {
                    ToolFillDriver.soundCardPropertyInvalid(CurrentChannelLocalInfo.FinIPC, rec.CarNo, enumCardPropertyValid.NoArrivalTime, rec.imageTimeStamp);
                    if (CurrentChannelLocalInfo.FinIPC.DisplayScreenType >= 2 && (CurrentChannelLocalInfo.FinIPC.DisplayScreenType != 5))
                    {
                        ToolFillDriver.ScreenShowFour(CurrentChannelLocalInfo.FinIPC, EnvironmentInfo.CurrentSystemInfo.CompanyName, System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), rec.CarNo, "未到通行时段", false, rec.imageTimeStamp);
                    }
                    else
                    {
                        ToolFillDriver.ScreenShow(CurrentChannelLocalInfo.FinIPC, rec.CarNo, "未到通行时段", false, rec.imageTimeStamp);
                    }
                }

                RecordCallback(enumRecordCallbackEvent.Refresh, null, null, rec.CarNo + ":未到通行时段");
                WriteException.PrintLog("NoArrivalTime:" + rec.CarNo);
            }
        }
        /// <summary>
        /// Does nothing here. A derived lane supplies the operator-open handling.
        /// </summary>
        protected virtual void processOpenByHand(RecogniseResultInfo rec)
        {
        }
        /// <summary>
        /// Does nothing here. A derived lane supplies the PPYun open handling.
        /// </summary>
        protected virtual void processOpenByPPYun(RecogniseResultInfo rec)
        {
        }
        /// <summary>
        /// Default reply with result code "1002" and an empty ParkingBilling payload, returned when
        /// a derived lane does not override it.
        /// </summary>
        public virtual APIReply<object> processOutOpenByPPYunBase(RecogniseResultInfo rec)
        {
            ParkingBilling detail = new ParkingBilling();

            return APIReply<object>.newBuilder()
                .setResultCode("1002")
                .setPayload(detail)
                .Build();
        }
        /// <summary>
        /// Default reply with result code "1002" and a message saying the lane is not set up. No
        /// payload is attached.
        /// </summary>
        public virtual APIReply<ParkingDetail> processInOpenByPPYunBase(RecogniseResultInfo rec)
        {
            ParkingDetail detail = new ParkingDetail();

            return APIReply<ParkingDetail>.newBuilder()
                .setResultCode("1002")
                .setMessage("通道未设置")
                .Build();
        }
        /// <summary>
        /// Default billing reply with result code "1002" and an empty billing payload.
        /// </summary>
        public virtual APIReply<ParkingBilling> processCreatBilling(RecogniseResultInfo rec)
        {
            ParkingBilling detail = new ParkingBilling();
            return APIReply<ParkingBilling>.newBuilder()
                .setResultCode("1002")
                .setPayload(detail)
                .Build();
        }
        /// <summary>
        /// Called by Process for a plate that passed every check. Empty here, so a base lane only
        /// shows the plate.
        /// </summary>
        public virtual void processNormal(RecogniseResultInfo rec)
        {
            

        }
        /// <summary>
        /// Empty hook.
        /// </summary>
        public virtual void processSetThread(object record, int type, IssueManage cardInfo)
        {
        }
        /// <summary>
        /// Every tip, warning and error in this class goes through here. It builds the message with
        /// the workstation and current user, raises a Message record event on its own thread,
        /// writes an event log entry under the real-time monitoring category, and returns the
        /// message.
        /// </summary>
        protected SystemMessageInfo getMessageInfo(enumSystemMessageType messageType, enumSystemEventType eventType, string message)
        {
            SystemMessageInfo messageInfo = new SystemMessageInfo();
            messageInfo.Type = messageType;
            messageInfo.Message = message;
            messageInfo.WorkStationIP = EnvironmentInfo.CurrentWorkStationName;
            messageInfo.UserName = LoginManagement.CurrentLoginUserName;
            messageInfo.EventType = eventType;
            // Each call starts a new thread through RecordCallback, so a burst of tips (as during
            // Init) starts one thread per message.
            RecordCallback(enumRecordCallbackEvent.Message, messageInfo, null, message);
            EventLogBLL.CreateLog("实时监控", eventType.ToString(), message);
            return messageInfo;
        }
        /// <summary>
        /// Captures nothing. It only returns the temporary picture path for the device id with 0,
        /// or an empty string when the device or its IP is missing.
        /// </summary>
        protected string Capture(park_device deviceInfo)
        {
            if (deviceInfo == null || deviceInfo.ip_address == null)
                return "";
            else
            {
                string path = ImageProcessFun.GetTempPictureSavePath(deviceInfo.id, 0);
                return path;
            }
        }
        /// <summary>
        /// Asks the registered recogniser to capture to Path with the given overlay texts. Path is
        /// returned even when no recogniser is registered for the IP, and an empty string when the
        /// device or IP is missing.
        /// </summary>
        protected string Capture(park_device deviceInfo, string Path, List<string> vs)
        {
            if (deviceInfo == null || deviceInfo.ip_address == null)
                return "";
            else
            {
                if (FactoryTC.m_recogniseBiz.ContainsKey(deviceInfo.ip_address))
                {
                    ((IRecognise)FactoryTC.m_recogniseBiz[deviceInfo.ip_address]).Capture(Path, vs);
                }
                return Path;
            }
        }
        /// <summary>
        /// The lane's gate-opening device, used as the default target for prompts and screens.
        /// </summary>
        protected park_device getDefaultDevice()
        {
            return CurrentChannelLocalInfo.OpenGateDevice;

        }
        /// <summary>
        /// Chooses IP_TTS when the relevant lane flag is set, otherwise IP_Option. For temporary
        /// cards, the four listed event types use tempcar_open_type and all other events use
        /// monthcar_open_type. Monthly cards use tempcar_open_type. Any other card type gets
        /// IP_Option.
        /// </summary>
        protected enumOpenGateStyle GetOpenGateStyle(park_channel deviceInfo, IssueManage cardInfo, enumEventTypeTC eventType)
        {

            switch (cardInfo.park_car_type.enumtype)
            {
                //临时卡
                case enumCardTypeType.TemporaryCard:
                    if (eventType == enumEventTypeTC.FreeCardTempOut || eventType == enumEventTypeTC.VitCardEntry || eventType==enumEventTypeTC.FixedCardTempEntry || eventType == enumEventTypeTC.FixedCardTempOut)
                        return deviceInfo.tempcar_open_type ? enumOpenGateStyle.IP_TTS : enumOpenGateStyle.IP_Option;
                    else
                        return deviceInfo.monthcar_open_type ? enumOpenGateStyle.IP_TTS : enumOpenGateStyle.IP_Option;
                case enumCardTypeType.MonthlyCard:
                    return deviceInfo.tempcar_open_type ? enumOpenGateStyle.IP_TTS : enumOpenGateStyle.IP_Option;
            }
            return enumOpenGateStyle.IP_Option;
        }
        /// <summary>
        /// 已满判断 是否允许送入本类型 无借位 返回1
        /// </summary>
        /// <param name="CarTypeID"></param>
        /// <returns></returns>
        protected bool CheckParkFullCanInByCarType(int CarTypeID)
        {
            try
            {
                // Reads one character of Parkfull_Allowin_Car_Type, with position CarTypeID - 1,
                // and "1" means allowed. For example, with "0110", id 2 is allowed and id 4 is
                // not. Id 5 runs past the end and the catch returns false, and id 0 returns false
                // at once.
                if (CarTypeID == 0)
                    return false;
                return EnvironmentInfo.CurrentSystemInfo.Parkfull_Allowin_Car_Type.Substring(CarTypeID - 1, 1) == "1";
            }
            catch (Exception ex)
            {
                WriteException.Write(ex);
                return false;
            }
        }
        /// <summary>
        /// Builds the image job for a plate. The direction is Input for entry and lift lanes and
        /// Output otherwise, and recognition details are copied when a result is given. The JPG
        /// path is computed before the job runs, so the caller can read it from the returned
        /// object.
        /// </summary>
        protected ImageProcessInfo processImage(string CarNO, string bmpPath, RecogniseResultInfo rec = null)
        {
            var imageInfo = new ImageProcessInfo()
            {
                CarNO = CarNO,
                ImagePathBMP = bmpPath,
                InOutType = ((CurrentChannelLocalInfo.EntryName == enumDeviceEntryType.Entry || CurrentChannelLocalInfo.EntryName==enumDeviceEntryType.Lift) ? enumDeviceInOutType.Input : enumDeviceInOutType.Output).ToString(),
                UserName = LoginManagement.CurrentLoginUserName,
                DeviceName = CurrentChannelLocalInfo.name
            };
            // Without a result only plate, path, direction, user and lane name are set.
            if (rec != null)
            {
                imageInfo.AutoLogos = rec.AutoLogos;
                imageInfo.bAlarmPlate = rec.bAlarmPlate;
                imageInfo.bFakePlate = rec.bFakePlate;
                imageInfo.left = rec.left;
                imageInfo.right = rec.right;
                imageInfo.top = rec.top;
                imageInfo.bottom = rec.bottom;
                imageInfo.VehicleType = rec.VehicleType;
                imageInfo.Color = rec.Color;
            }
            // The JPG path comes from the filled-in details, so it is computed after the optional
            // copy above.
            imageInfo.ImagePathJPG = ImageProcessFun.GetBMP2JPGSavePath(imageInfo);
            ImageProcess.GetInstance().Process(imageInfo);
            return imageInfo;
        }
        #endregion

        #region 通用

        /// <summary>
        /// Refreshes the shared blacklist cache that CheckBlackSheet and APICheckBlackSheet also
        /// reload on each call.
        /// </summary>
        public void ReloadData()
        {
            Env.ListBlackInfo = Env.bizBlackSheet.GetAll();
        }
        /// <summary>
        /// Returns an empty new device when the lane or its device list is missing, and null when
        /// the list has no device with this IP.
        /// </summary>
        protected park_device getDeviceInfoByIP(string IP)
        {
            if (CurrentChannelLocalInfo == null || CurrentChannelLocalInfo.listParkDevice == null)
                return new park_device();
            else
                return CurrentChannelLocalInfo.listParkDevice.FirstOrDefault(v => v.ip_address == IP);
        }
        #endregion
    }

}
