/*
 * Runs the client's whole request and reply cycle with the server over one outbound queue. Each
 * *_JSon method packs its data with a funcId and a msgId that starts with the caller's name, then
 * adds it to a BlockingCollection that a single background thread drains in order through
 * WebSocketSend. OpenReceiveData must run first to start that thread and a 30-second heartbeat.
 * Incoming packets reach DisposeResData, which switches on funcId, deserializes the data and hands
 * it to form callbacks through StaticHelper.OnUI. Where one funcId serves several screens, it
 * picks the screen by the msgId prefix. Shared state is read from and written to StaticHelper's
 * static fields.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FilesHelper;
using Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CyriNex
{
    /// <summary>
    /// 与服务器交互的全部 WebSocket 功能：每个 *_JSon 方法把数据包成 BaseSendJSon（funcId 为方法名去掉 _JSon）
    /// 放入发送队列，由发送线程经 WebSocketSend 发出；DisposeResData 按返回的 funcId 把数据交给等待它的界面。
    /// msgId 以调用者类名开头，同一功能有多个调用者时按它区分。
    /// </summary>
    public class AllWebSocketFunctions
    {
        //发送队列与发送线程
        private static BlockingCollection<BaseSendJSon> sendQueue = new BlockingCollection<BaseSendJSon>();
        /// <summary>
        /// Null until the first OpenReceiveData call; it doubles as the started flag.
        /// </summary>
        private static Thread sendThread = null;
        //心跳定时器（保持连接，断线后重连）
        private static System.Threading.Timer heartbeatTimer = null;
        /// <summary>
        /// Heartbeat period in seconds, multiplied by 1000 for the timer.
        /// </summary>
        private static int heartbeatSeconds = 30;
        /// <summary>
        /// Shared by all threads and raised with Interlocked, so two packets built in the same
        /// millisecond still get different msgIds.
        /// </summary>
        private static int msgIndex = 0;

        #region 发送

        /// <summary>
        /// 打开与服务器的连接：启动发送线程并定时发送心跳，服务器下发的数据由 WebSocketSend 接收
        /// </summary>
        public static void OpenReceiveData()
        {
            // Locking the queue makes the start-once check atomic, so concurrent or repeated calls
            // start only one sender thread and one timer.
            lock (sendQueue)
            {
                if (sendThread != null)
                {
                    return;
                }
                sendThread = new Thread(SendLoop);
                // A background thread does not keep the process running after the forms close.
                sendThread.IsBackground = true;
                sendThread.Start();
                // A due time of 0 sends the first heartbeat at once, then one every 30000 ms. The
                // static field keeps the timer referenced so it is not collected. Heartbeat
                // replies fall to the default case of DisposeResData.
                heartbeatTimer = new System.Threading.Timer(s => Send("heartbeat", LocalMessage(), "AllWebSocketFunctions"), null, 0, heartbeatSeconds * 1000);
            }
        }

        private static void SendLoop()
        {
            // GetConsumingEnumerable blocks while the queue is empty, so packets go out one at a
            // time in the order they were added.
            foreach (BaseSendJSon sendJSon in sendQueue.GetConsumingEnumerable())
            {
                WebSocketSend.SendMessage(sendJSon);
            }
        }

        /// <summary>
        /// 组包并放入发送队列，返回消息编号
        /// </summary>
        private static string Send(string funcId, object data, string className)
        {
            BaseSendJSon sendJSon = Pack(funcId, data, className);
            // The msgId is returned as soon as the packet is queued, before it is actually sent.
            sendQueue.Add(sendJSon);
            return sendJSon.msgId;
        }

        private static BaseSendJSon Pack(string funcId, object data, string className)
        {
            BaseSendJSon sendJSon = new BaseSendJSon();
            sendJSon.ver = "1.0";
            sendJSon.funcId = funcId;
            // The format is className_time_counter, for example FrmLogin_ followed by the 17-digit
            // local time and _5. DisposeResData takes only the text before the first "_" as the
            // caller, so a class name containing "_" would be cut there.
            sendJSon.msgId = className + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + "_" + Interlocked.Increment(ref msgIndex);
            sendJSon.data = data;
            try
            {
                // Both values are read for every packet. If the ini read throws, channelId is
                // skipped too and the packet goes out without either.
                sendJSon.key = IniFileHelper.IniReadValue(StaticHelper.SoftPath + "IRegeditSetting.ini", "RegeditMessage", "RegeditKey");
                sendJSon.channelId = LocalMessageHelper.GetClientLocalIPv4Address();
            }
            catch (Exception)
            {
                //取不到注册关键字或本机地址时照常发送
            }
            return sendJSon;
        }

        private static LocalMessageJSon LocalMessage()
        {
            LocalMessageJSon localMessageJSon = new LocalMessageJSon();
            // Registration number plus MAC identify this client; the heartbeat and
            // LocalhostRegedit both send this object.
            localMessageJSon.code = RegeditSetting.Get_RegeditNum();
            localMessageJSon.mac = LocalMessageHelper.GetMacAddress();
            return localMessageJSon;
        }

        //注册：用本机保存的注册码与 MAC 向服务器验证
        public static void LocalhostRegedit_JSon(string className)
        {
            Send("LocalhostRegedit", LocalMessage(), className);
        }

        //注册：用设置界面填写的注册码
        public static void regedit_JSon(LocalMessageJSon localMessage, string className)
        {
            Send("regedit", localMessage, className);
        }

        //测试连接（立即发送，返回是否已发出）
        public static bool linkTest_JSon(LocalMessageJSon localMessage, string className)
        {
            // Bypasses the queue and the sender thread: the packet is sent on the calling thread
            // and the result of that send is returned. The reply still arrives through
            // DisposeResData.
            return WebSocketSend.SendMessageTmp(Pack("linkTest", localMessage, className));
        }

        public static void GetWatchhouse_JSon(WatchhouseUploadJSon watchhouseUpload, string className)
        {
            Send("GetWatchhouse", watchhouseUpload, className);
        }

        public static void GetSystemTime_JSon(long time, string className)
        {
            // The time is wrapped in an object; the reply's dateTime later sets the local clock in
            // DisposeResData.
            Send("GetSystemTime", new SynchronizationTimeJSon { dateTime = time }, className);
        }

        public static void csLogin_JSon(WatchhouseLoginInfoJSon loginInfo, string className)
        {
            Send("csLogin", loginInfo, className);
        }

        public static void csLogout_JSon(WatchhouseLoginInfoJSon logoutInfo, string className)
        {
            Send("csLogout", logoutInfo, className);
        }

        public static void LoginVerification_JSon(WatchhouseLoginInfoJSon loginInfo, string className)
        {
            Send("LoginVerification", loginInfo, className);
        }

        public static void GetChangeShift_JSon(ChanageManageVO changeManage, string className)
        {
            Send("GetChangeShift", changeManage, className);
        }

        public static void SaveChangeShift_JSon(SaveChangeShiftJSon saveChange, string className)
        {
            Send("SaveChangeShift", saveChange, className);
        }

        public static void sendPasswordEdit_JSon(EditPasswordJSon editPassword, string className)
        {
            Send("sendPasswordEdit", editPassword, className);
        }

        public static void LimitInMode_JSon(LimitInModeJSon limitInMode, string className)
        {
            Send("LimitInMode", limitInMode, className);
        }

        //上传搜索到的设备
        public static void SearchDevUpload_JSon(List<CallBack_DeviceInfoVO> devices, string className)
        {
            List<UpLoadDeviceJSon> upLoads = new List<UpLoadDeviceJSon>();
            foreach (CallBack_DeviceInfoVO device in devices)
            {
                // Exactly six bytes are copied from the native MAC pointer. A zero pointer leaves
                // them zero, which BitConverter formats as 00-00-00-00-00-00.
                byte[] mac = new byte[6];
                if (device.macAddr != IntPtr.Zero)
                {
                    System.Runtime.InteropServices.Marshal.Copy(device.macAddr, mac, 0, mac.Length);
                }
                upLoads.Add(new UpLoadDeviceJSon
                {
                    lprDevType = device.nDeviceType, portWeb = device.wPortWeb, portListen = device.wPortListen, multiPort = device.wMultiPort,
                    channelNum = device.nChannelNum, findCount = device.nFindCount, deviceID = device.dwDeviceID, deviceName = device.pDeviceName,
                    ip = device.pIP, macAddr = BitConverter.ToString(mac), subMask = device.pSubMask, gateway = device.pGateway,
                    multiAddr = device.pMultiAddr, dnsAddr = device.pDnsAddr, vendorsType = device.vendorsType
                });
            }
            // The whole list goes out as one packet, even when it is empty.
            Send("SearchDevUpload", upLoads, className);
        }

        public static void getTruckSpace_JSon(WatchhouseVO watchhouse, string className)
        {
            // Only the watchhouse's parking area id is sent; the reply updates the space counters.
            Send("getTruckSpace", new ParkingLotAreaJSon { parkingAreaId = watchhouse.m_ParkingAreaId }, className);
        }

        //车辆出入场（返回消息编号，回复时按它对应当前车辆）
        public static string checkinOut_JSon(CarInOutPartInfoJSon carInOutPartInfo, string className)
        {
            // The caller keeps this msgId. CarMessage compares a reply's msgId with the current
            // entry record's msgId to tell entry replies from exit replies.
            return Send("checkinOut", carInOutPartInfo, className);
        }

        public static void checkoutOk_JSon(CarOutPartSureInfoJSon sureInfo, string className)
        {
            Send("checkoutOk", sureInfo, className);
        }

        public static void checkoutCancel_JSon(PartOutCannelJSon partOutCannel, string className)
        {
            Send("checkoutCancel", partOutCannel, className);
        }

        public static void CheckouFree_JSon(CheckouFreeJSon checkouFree, string className)
        {
            Send("CheckouFree", checkouFree, className);
        }

        public static string ManualCorrect_JSon(ManualCorrectJSon manualCorrect, string className)
        {
            // Also returns the msgId; its reply goes through CarMessage like checkinOut.
            return Send("ManualCorrect", manualCorrect, className);
        }

        public static void ManualCorrectFree_JSon(ManualCorrectFreeJSon manualCorrectFree, string className)
        {
            Send("ManualCorrectFree", manualCorrectFree, className);
        }

        public static void ManualCorrectCharge_JSon(ManualCorrectChargeJSon manualCorrectCharge, string className)
        {
            Send("ManualCorrectCharge", manualCorrectCharge, className);
        }

        public static void ChangeCarType_JSon(ChangeCarTypeJSon changeCarType, string className)
        {
            Send("ChangeCarType", changeCarType, className);
        }

        public static void FreeTime_JSon(FreeTimeJSon freeTime, string className)
        {
            Send("FreeTime", freeTime, className);
        }

        public static void GetViewInfo_JSon(GetViewInfoJSon viewInfo, string className)
        {
            Send("GetViewInfo", viewInfo, className);
        }

        public static void IsWechatPay_JSon(SendWeixinJSon sendWeixin, string className)
        {
            Send("IsWechatPay", sendWeixin, className);
        }

        public static void SearchCarNumber_JSon(SearchCarNumJSon searchCarNum, string className)
        {
            Send("SearchCarNumber", searchCarNum, className);
        }

        //取图片，uuid 作为消息编号，回复时按它找到显示图片的控件
        public static void getPhotoData_JSon(string photoPath, string uuid)
        {
            // Pack is called with an empty class name and the msgId is then replaced by uuid, so
            // the uuid's text before the first "_" decides which screen shows the photo.
            BaseSendJSon sendJSon = Pack("getPhotoData", new ImageInfoJSon { photoData = photoPath }, "");
            sendJSon.msgId = uuid;
            sendQueue.Add(sendJSon);
        }

        public static void getOnSiteVehiclePaging_JSon(DutyPagingJSon dutyPaging, string className)
        {
            Send("getOnSiteVehiclePaging", dutyPaging, className);
        }

        public static void getCheckoutDataPaging_JSon(DutyPagingJSon dutyPaging, string className)
        {
            Send("getCheckoutDataPaging", dutyPaging, className);
        }

        public static void getEntryAndExitDetails_JSon(GetEntryAndExitDetailsJSon getEntryAndExit, string className)
        {
            Send("getEntryAndExitDetails", getEntryAndExit, className);
        }

        //上传操作日志
        public static void OperNoteUpLoad_JSon(OperationNoteVO operationNote, string className)
        {
            // Sends an anonymous object, so the field names are chosen here. A missing manager
            // sends an empty id and name, and the time is converted by CSharpToJavaTime.
            Send("OperNoteUpLoad", new
            {
                dutyId = operationNote.m_Manager == null ? "" : operationNote.m_Manager.m_ID,
                dutyName = operationNote.m_Manager == null ? "" : operationNote.m_Manager.m_Name,
                operationTime = StaticHelper.CSharpToJavaTime(operationNote.m_OperationTime),
                operationMessage = operationNote.m_OperationMessage
            }, className);
        }

        //上传异常日志
        public static void ExceNoteUpLoad_JSon(ExceptionNoteVO exceptionNote, string className)
        {
            // Same shape as the operation log, without the duty fields.
            Send("ExceNoteUpLoad", new
            {
                operationTime = StaticHelper.CSharpToJavaTime(exceptionNote.m_OperationTime),
                exceptionMessage = exceptionNote.m_ExceptionMessage
            }, className);
        }

        //测试按钮：补发服务器未能接收而保存下来的数据
        public static void sdfsdf()
        {
            WebServiceSend.GetAllNoUpData();
        }

        #endregion

        #region 接收

        /// <summary>
        /// 处理服务器发来的数据：按 funcId 交给对应界面的回调（在界面线程上执行）
        /// </summary>
        public static void DisposeResData(BaseReceiveJSon res)
        {
            // A reply without a funcId cannot be routed and is dropped.
            if (res == null || res.funcId == null)
            {
                return;
            }
            int ret = 0;
            // A missing or non-numeric ret parses to 0, which every ret == 1 test below treats as
            // failure.
            int.TryParse(res.ret, out ret);
            // For example a msgId starting UCChangeManager_ gives the caller UCChangeManager. A
            // null msgId gives an empty caller, which matches no named branch.
            string caller = res.msgId == null ? "" : res.msgId.Split('_')[0];
            FrmMain frmMain = StaticHelper.m_FrmMain;
            // The message case uses a null main form to send the text to the login form instead.
            UCMainView mainView = frmMain == null ? null : frmMain.ucMainView;
            switch (res.funcId)
            {
                case "LocalhostRegedit":
                case "regedit":
                    // Both registration replies go to the login form with the parsed ret and the
                    // whole reply.
                    StaticHelper.OnUI(StaticHelper.m_FrmLogin, () => StaticHelper.m_FrmLogin.GetRegisterInfo(ret, res));
                    break;
                case "linkTest":
                    StaticHelper.OnUI(StaticHelper.frmUpLoadManage, () => StaticHelper.frmUpLoadManage.regiditSuccess(ret, Text(res)));
                    break;
                case "GetWatchhouse":
                    // Deserialized on the receiving thread; only the form calls run through OnUI.
                    ReceiveSettingMessageJSon setting = Data<ReceiveSettingMessageJSon>(res);
                    //第一次收到时建立设备列表（WatchhouseMessage 按 isFirstWatchhouseInfo 判断），之后为编辑
                    StaticHelper.OnUI(StaticHelper.m_FrmLogin, () =>
                    {
                        if (StaticHelper.isFirstWatchhouseInfo) StaticHelper.m_FrmLogin.WatchhouseMessage(setting);
                        else StaticHelper.m_FrmLogin.WatchhouseMessageEdit(setting);
                        // The flag is cleared inside the UI callback, after the first call, so its
                        // read and write both happen on the UI thread.
                        StaticHelper.isFirstWatchhouseInfo = false;
                    });
                    break;
                case "settingInfo":
                    // Settings are written into m_Watchhouse directly on the receiving thread,
                    // with no form refresh.
                    SetWatchhouse(Data<DownloadSettingInfoJSon>(res));
                    break;
                case "carType":
                    // The lists are replaced before the main view is told to refresh its car
                    // types.
                    SetCarTypes(Data<List<CarTypeJSon>>(res));
                    StaticHelper.OnUI(frmMain, () => mainView.SetCarType());
                    break;
                case "discountInfo":
                    // Stored before the main view is told to reload shop discounts.
                    StaticHelper.m_LstDiscount = Data<List<DiscountInfoJSon>>(res);
                    StaticHelper.OnUI(frmMain, () => mainView.LoadShopDiscount());
                    break;
                case "GetSystemTime":
                    // The server's time is converted with JavaToCSharpTime before the local date
                    // is set.
                    TimeIsochronousOperation.SetDate(StaticHelper.JavaToCSharpTime(Data<SynchronizationTimeJSon>(res).dateTime));
                    break;
                case "csLogin":
                    // Login data is deserialized only on success; a failed login passes null along
                    // with its ret.
                    WatchhouseLoginReturnJSon login = ret == 1 ? Data<WatchhouseLoginReturnJSon>(res) : null;
                    // A login sent from UCChangeManager goes to its VerityResult; any other
                    // caller's reply goes to the login form's InMainForm.
                    if (caller == "UCChangeManager")
                        StaticHelper.OnUI(frmMain, () => frmMain.ucChangeManager.VerityResult(ret, login));
                    else
                        StaticHelper.OnUI(StaticHelper.m_FrmLogin, () => StaticHelper.m_FrmLogin.InMainForm(ret, login));
                    break;
                case "LoginVerification":
                    // Success continues the shift-change login; any other ret shows the server's
                    // message text.
                    if (ret == 1)
                        StaticHelper.OnUI(frmMain, () => frmMain.ucChangeManager.loginVerification());
                    else
                        StaticHelper.OnUI(frmMain, () => frmMain.ucChangeManager.LoginMessage(Text(res)));
                    break;
                case "GetChangeShift":
                    StaticHelper.OnUI(frmMain, () => frmMain.ucChangeManager.ChangeShift(Data<ChangeShiftJSon>(res)));
                    break;
                case "SaveChangeShift":
                    // Only a successful save prints; a failed save has no handler.
                    if (ret == 1) StaticHelper.OnUI(frmMain, () => frmMain.ucChangeManager.PrintTick());
                    break;
                case "sendPasswordEdit":
                    StaticHelper.OnUI(frmMain, () => frmMain.ucSettings.ucPasswordEdit.EditPassword(ret == 1));
                    break;
                case "getTruckSpace":
                    // Free spaces are total minus occupied; for example parkingLot 200 and count
                    // 150 give 50. The counters change off the UI thread, and ParkingLog then runs
                    // on it.
                    ParkingLotAreaJSon lot = Data<ParkingLotAreaJSon>(res);
                    StaticHelper.m_Watchhouse.m_AllTruckSpaceNum = lot.parkingLot;
                    StaticHelper.m_Watchhouse.m_SurplusSpaceNum = lot.parkingLot - lot.count;
                    StaticHelper.m_Watchhouse.m_OccupiedTruckSpaceNum = lot.count;
                    StaticHelper.OnUI(frmMain, () => frmMain.ParkingLog());
                    break;
                case "checkinOut":
                case "ManualCorrect":
                case "ManualCorrectFree":
                case "ManualCorrectCharge":
                case "CheckouFree":
                case "checkoutOk":
                    // Six vehicle funcIds share one handler. It runs on the UI thread because it
                    // updates the main view and the current vehicle records.
                    StaticHelper.OnUI(frmMain, () => CarMessage(mainView, res, ret));
                    break;
                case "ChangeCarType":
                    // The reply is copied field by field into a TempCarChargeJSon and shown
                    // through MonthPartOutCarMessage, the same call used for charge replies.
                    ChangeCarTypeReturnJSon change = Data<ChangeCarTypeReturnJSon>(res);
                    // An empty haveFees becomes "0" before conversion, since converting an empty
                    // string to double throws. parkingTime is the span from check-in to check-out,
                    // formatted by TimeStr.
                    TempCarChargeJSon temp = new TempCarChargeJSon
                    {
                        parkingMeterId = change.parkingMeterId, license = change.carNumber, carTypeId = change.carTypeId, carTypeName = change.carTypeName,
                        recordinTime = change.checkinTime, recordoutTime = change.checkoutTime, amountDiscount = change.amountDiscount,
                        amountReceiveble = change.amountReceiveble, amountReceivable = change.amountReceivable, lastTime = change.lastTime,
                        haveFees = Convert.ToDouble("".Equals(change.haveFees) ? "0" : change.haveFees), pavilioIP = change.pavilioIp, ipAddress = change.devIp,
                        state = change.status, _event = change._event, discount = StaticHelper.m_Watchhouse.m_ConsDiscount,
                        parkingTime = StaticHelper.TimeStr(StaticHelper.JavaToCSharpTime(change.checkinTime), StaticHelper.JavaToCSharpTime(change.checkoutTime))
                    };
                    StaticHelper.OnUI(frmMain, () => mainView.MonthPartOutCarMessage(temp));
                    break;
                case "FreeTime":
                    StaticHelper.OnUI(frmMain, () => mainView.TimeFreeMoneyReturm(Data<FreeTimeReturnJSon>(res)));
                    break;
                case "IsWechatPay":
                    JObject pay = Data<JObject>(res);
                    // isPay is cast to int and carNumber to string straight from the JObject.
                    StaticHelper.OnUI(frmMain, () => mainView.MoneyState((int)pay["isPay"], (string)pay["carNumber"]));
                    break;
                case "SearchCarNumber":
                    StaticHelper.OnUI(frmMain, () => mainView.ucInPartSearchCar.SearchedInsertData(Data<List<SearchCarNumReturnJSon>>(res)));
                    break;
                case "getPhotoData":
                    GetImageInfoJSon image = Data<GetImageInfoJSon>(res);
                    image.msgId = res.msgId;
                    // Photo replies are routed by the uuid's prefix: the search-car control, the
                    // in/out note screen, or by default the in/out image view. The full uuid goes
                    // along with the data.
                    if (caller == "UCInPartSearchCar")
                        StaticHelper.OnUI(frmMain, () => mainView.ucInPartSearchCar.PhotoLoad(image));
                    else if (caller == "UCInOutNoteManage")
                        StaticHelper.OnUI(frmMain, () => frmMain.ucInOutNoteManage.PhotoLoad(image.msgId, image.imageBase64, image.msg));
                    else
                        StaticHelper.OnUI(frmMain, () => mainView.ucInOutImage.ImageView(image.msgId, image.imageBase64, image.msg));
                    break;
                case "getOnSiteVehiclePaging":
                    StaticHelper.OnUI(frmMain, () => frmMain.ucInOutNoteManage.PartInPagingNoteData(Data<PartInHeadNoteJSon>(res)));
                    break;
                case "getCheckoutDataPaging":
                    StaticHelper.OnUI(frmMain, () => frmMain.ucInOutNoteManage.PartOutPagingNoteData(Data<PartOutHeadNoteJSon>(res)));
                    break;
                case "getEntryAndExitDetails":
                    StaticHelper.OnUI(frmMain, () => frmMain.ucInOutNoteManage.ViewCarInfo(Data<EntryAndExitDetailsJSon>(res)));
                    break;
                case "deviceEdit":
                    DeviceEditJSon edit = Data<DeviceEditJSon>(res);
                    StaticHelper.OnUI(frmMain, () => mainView.EditDevice(edit.id, edit.ip, edit.deviceName, edit.userName, edit.passWord, edit.displayType, edit.port, edit.lprDeviceType, edit.DevUd, edit.UseP2PConn));
                    break;
                case "openDoor":
                    // The device is found by the reply's IP; an unknown IP opens nothing.
                    LoginDeviceVO door = FindDevice(Data<DownLoadInOpenDoorInfoJSon>(res).devIP);
                    if (door != null) DeviceOperation.OpenDoorDevice(door);
                    break;
                case "message":
                    if (frmMain != null) StaticHelper.OnUI(frmMain, () => frmMain.OpenMessageInfo(Text(res), false));
                    else StaticHelper.OnUI(StaticHelper.m_FrmLogin, () => StaticHelper.m_FrmLogin.LoginMessage(Text(res)));
                    break;
                default:
                    //心跳、日志上传、取消出场等只需服务器确认的回复
                    break;
            }
        }

        /// <summary>
        /// 车辆出入场的回复：按 msgType 交给界面（入口直接放行、各类收费、需人工匹配、告警、完成）
        /// </summary>
        private static void CarMessage(UCMainView mainView, BaseReceiveJSon res, int ret)
        {
            // isIn, passed to PrintMessage, is true only when the reply's msgId equals that of the
            // current entry record.
            bool isIn = StaticHelper.m_CurInPart != null && res.msgId == StaticHelper.m_CurInPart.msgId;
            JObject data = res.data as JObject;
            // Data that is not a JSON object gives an empty msgType, which goes to the default
            // case.
            string msgType = data == null ? "" : (string)data["msgType"];
            switch (msgType)
            {
                case "direct":
                    mainView.InPartManage(Data<DirectJSon>(res));
                    break;
                // The three charge types share one display method, each deserialized to its own
                // type.
                case "fixCarCharge":
                    mainView.MonthPartOutCarMessage(Data<FixCarChargeJSon>(res));
                    break;
                case "tempCarCharge":
                    mainView.MonthPartOutCarMessage(Data<TempCarChargeJSon>(res));
                    break;
                case "overTimeCharge":
                    mainView.MonthPartOutCarMessage(Data<OverTimeChargeJSon>(res));
                    break;
                case "check":
                    mainView.ViewUCInPartSearchCar(Data<CheckJSon>(res));
                    break;
                case "warning":
                    mainView.PrintMessage(Data<WarningJSon>(res).msgInfo, isIn);
                    break;
                case "carInfo":
                    CarInfoJSon carInfo = Data<CarInfoJSon>(res);
                    // A car-info reply with state "in" but no current entry record falls through
                    // to the exit branch; with neither record, nothing changes.
                    if ("in".Equals(carInfo.state) && StaticHelper.m_CurInPart != null)
                    {
                        StaticHelper.m_CurInPart.m_EventDesc = carInfo._event;
                        StaticHelper.m_CurInPart.m_Car.m_CarType.m_Name = carInfo.carTypeName;
                        mainView.ViewMessage_In(StaticHelper.m_CurInPart);
                    }
                    else if (StaticHelper.m_CurOutPart != null)
                    {
                        StaticHelper.m_CurOutPart.m_EventDesc = carInfo._event;
                        mainView.ViewMessage_Out(StaticHelper.m_CurOutPart);
                    }
                    break;
                default:
                    // Unknown msgTypes show the server's text only on failure; successful ones are
                    // silent.
                    if (ret != 1)
                    {
                        mainView.PrintMessage(Text(res), isIn);
                    }
                    break;
            }
            //出场收费时播报车牌与应收金额，语音数据留在出场记录中供重播
            if (msgType.EndsWith("Charge") && StaticHelper.m_CurOutPart != null)
            {
                OutPartVO outPart = StaticHelper.m_CurOutPart;
                outPart.m_SongData = DeviceOperation.SongData(outPart.m_Car.m_CarNo, msgType == "fixCarCharge" ? 0 : ((double?)data["amountReceiveble"] ?? 0));
                // Plays on the exit record's own device.
                DeviceOperation.SoundMessage(outPart.m_OutDevice, outPart.m_SongData);
            }
        }

        /// <summary>
        /// 把数据转成指定类型（服务器的 event、operator、params 对应本地的 _event、_operator、_params）
        /// </summary>
        private static T Data<T>(BaseReceiveJSon res)
        {
            // Compact serialization writes keys with no space before the colon, which the exact
            // text replacements below rely on.
            string json = res.data is JToken ? ((JToken)res.data).ToString(Formatting.None) : JsonConvert.SerializeObject(res.data);
            // For example {"event":"x"} becomes {"_event":"x"}, so it binds to the _event member.
            json = json.Replace("\"event\":", "\"_event\":").Replace("\"operator\":", "\"_operator\":").Replace("\"params\":", "\"_params\":");
            return JsonConvert.DeserializeObject<T>(json);
        }

        //回复中的说明文字
        private static string Text(BaseReceiveJSon res)
        {
            JObject data = res.data as JObject;
            // An object reply gives its msg field or an empty string. Any other data is converted
            // whole, with null becoming an empty string.
            return data != null ? (string)data["msg"] ?? "" : Convert.ToString(res.data);
        }

        private static void SetCarTypes(List<CarTypeJSon> carTypes)
        {
            List<CarTypeVO> all = new List<CarTypeVO>();
            foreach (CarTypeJSon carType in carTypes)
            {
                // Only flag 1 marks a type as enabled.
                all.Add(new CarTypeVO { m_ID = carType.carTypeId, m_Name = carType.carTypeName, m_Type = carType.carType, m_Enable_flag = carType.flag == 1 });
            }
            StaticHelper.m_AllCarTypes = all;
            // m_AllCarTypes keeps every type and m_CarTypes only the enabled ones; both lists are
            // replaced, not edited.
            StaticHelper.m_CarTypes = all.FindAll(v => v.m_Enable_flag);
        }

        private static void SetWatchhouse(DownloadSettingInfoJSon setting)
        {
            // The first settingInfo creates the watchhouse record; later ones overwrite its fields
            // in place.
            if (StaticHelper.m_Watchhouse == null)
            {
                StaticHelper.m_Watchhouse = new WatchhouseVO();
            }
            WatchhouseVO w = StaticHelper.m_Watchhouse;
            // Switch fields are true only for the exact string "1"; any other value, including
            // null, gives false.
            w.m_ConsDiscount = "1".Equals(setting.consDiscount);
            w.m_PringReceipts = "1".Equals(setting.pringReceipts);
            w.m_Shift = "1".Equals(setting.shift);
            w.m_Pass = setting.pass;
            w.m_ManualProcess = setting.manualProcess;
            // An empty string gives 0; otherwise the text is parsed, so chargeOpen "5" gives 5.0.
            w.m_ChargeOpen = "".Equals(setting.chargeOpen) ? 0 : Convert.ToDouble(setting.chargeOpen);
            w.m_ShowParkingLot = "1".Equals(setting.showParkingLot);
            w.m_LedTimeInterval = "".Equals(setting.ledTimeInterval) ? 0 : Convert.ToInt64(setting.ledTimeInterval);
            w.m_Province = setting.lstProvince;
            w.m_DefaultPlate = setting.defaultPlate;
            w.m_MoneyUnit = setting.customCurrency;
            w.m_DisplayContentIn = setting.displayContentIn;
            w.m_DisplayContentOut = setting.displayContentOut;
            w.m_WeChatPay = "".Equals(setting.weChatPay) ? 0 : Convert.ToInt32(setting.weChatPay);
            w.m_VioceProvince = "1".Equals(setting.vioceProvince);
            w.m_VioceCarNumber = "1".Equals(setting.vioceCarNumber);
            w.m_FirstLineColor = setting.firstLineColor;
            w.m_SecondLineColor = setting.secondLineColor;
            w.m_Language = setting.language;
            w.m_OneChanWaitTime = setting.oneChanWaitTime;
            w.m_NormalModelWaitTime = setting.normalModelWaitTime;
        }

        private static LoginDeviceVO FindDevice(string ip)
        {
            // Returns the first device whose IP matches exactly, or null if none does.
            return StaticHelper.m_Devices.Find(d => d.m_Device.szIP == ip);
        }

        #endregion
    }
}
