/*
 * Wraps the AlprSDK plate-recognition camera library for the parking client. DeviceInit starts the
 * SDK, SearchDevices fills the shared LisDevices list through the ServerFind callback, and
 * LoginDevice binds a device's control handle to a window, starts its video and registers the
 * RecogAllInfo and DevConnStatus callbacks. Both callbacks find their LoginDeviceVO in
 * StaticHelper.m_Devices by control handle, so a device must sit in that list under the same
 * handle used at login. Recognised plates become entry or exit records handed to the main view,
 * while OpenDoorDevice, SongData with SoundMessage, and the two print methods drive the gate, the
 * voice module and the ticket printer. Most public methods catch exceptions and pass them to Note
 * rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using DeviceSDK;
using Model;

namespace CyriNex
{
    /// <summary>
    /// 车牌识别设备操作（AlprSDK）：初始化、搜索、登录/登出（视频与识别回调）、开闸、语音、打印票据
    /// </summary>
    public class DeviceOperation
    {
        //搜索到的设备
        public static List<CallBack_DeviceInfoVO> LisDevices = new List<CallBack_DeviceInfoVO>();
        //放大预览使用的句柄号（与通道句柄错开）
        private const int maxViewHandleBase = 1000;
        //搜索设备的超时（毫秒）
        private const uint searchTimeout = 3000;
        //语音码：数字 1-9 为 0x01-0x09、0 为 0x0A，字母 A-Z 为 0x0B-0x24；省份简称从 SoundJing51 起，顺序按 SoundKey 中的名称（读不出的记为 ?）
        private const string soundChars = "1234567890ABCDEFGHIJKLMNOPQRSTUVWXYZ";
        /// <summary>
        /// The index of a character in this string is the offset added to SoundKey.SoundJing51, so
        /// inserting or reordering characters shifts the code of every province after that point.
        /// </summary>
        private const string soundProvinces = "京?沪渝?宁新藏蒙?吉辽冀黑苏浙皖闽赣鲁豫鄂湘粤琼川贵云陕甘青学桂领使港澳警空军北沈兰济南广成";
        //回调委托须一直被引用，避免被回收
        private static AlprSDK.ServerFindCallback serverFindCallback = new AlprSDK.ServerFindCallback(ServerFind);
        private static AlprSDK.RecogAllInfoCallback recogAllInfoCallback = new AlprSDK.RecogAllInfoCallback(RecogAllInfo);
        private static AlprSDK.DevConnStatusCallback devConnStatusCallback = new AlprSDK.DevConnStatusCallback(DevConnStatus);

        /// <summary>
        /// 设备SDK初始化
        /// </summary>
        public static void DeviceInit()
        {
            // Starts the AlprSDK library that every other SDK call in this class goes through.
            AlprSDK.AlprSDK_Startup(IntPtr.Zero, 0);
        }

        /// <summary>
        /// 搜索局域网内的设备，结果放入 LisDevices
        /// </summary>
        public static void SearchDevices()
        {
            try
            {
                // Uses the same lock as the add in ServerFind, so clearing and adding never
                // interleave.
                lock (LisDevices)
                {
                    LisDevices.Clear();
                }
                // Results are not returned here; each camera found within searchTimeout (3000 ms)
                // is reported through serverFindCallback, that is ServerFind.
                AlprSDK.AlprSDK_SearchAllCameras(searchTimeout, serverFindCallback);
            }
            catch (Exception ex)
            {
                Note(ex);
            }
        }

        /// <summary>
        /// Search callback: copies one reported camera into a CallBack_DeviceInfoVO and adds it to
        /// LisDevices unless a device with the same IP is already there, so a camera answering
        /// twice keeps its first record.
        /// </summary>
        private static void ServerFind(int nDeviceType, string pDeviceName, string pIP, IntPtr macAddr, UInt16 wPortWeb, UInt16 wPortListen, string pSubMask, string pGateway, string pMultiAddr, string pDnsAddr, UInt16 wMultiPort, int nChannelNum, int nFindCount, int dwDeviceID)
        {
            CallBack_DeviceInfoVO device = new CallBack_DeviceInfoVO();
            device.nDeviceType = nDeviceType;
            device.pDeviceName = pDeviceName;
            device.pIP = pIP;
            //MAC 只在回调期间有效，复制到一直有效的内存
            device.macAddr = Marshal.AllocHGlobal(6);
            // A zeroed managed buffer is filled only when the SDK gives a MAC pointer, so a null
            // pointer still leaves six zero bytes in the copied block.
            byte[] mac = new byte[6];
            if (macAddr != IntPtr.Zero)
            {
                Marshal.Copy(macAddr, mac, 0, mac.Length);
            }
            Marshal.Copy(mac, 0, device.macAddr, mac.Length);
            device.wPortWeb = wPortWeb;
            device.wPortListen = wPortListen;
            device.pSubMask = pSubMask;
            device.pGateway = pGateway;
            device.pMultiAddr = pMultiAddr;
            device.pDnsAddr = pDnsAddr;
            device.wMultiPort = wMultiPort;
            device.nChannelNum = nChannelNum;
            device.nFindCount = nFindCount;
            device.dwDeviceID = dwDeviceID;
            lock (LisDevices)
            {
                if (!LisDevices.Exists(d => d.pIP == pIP))
                {
                    LisDevices.Add(device);
                }
            }
        }

        /// <summary>
        /// 登录设备：连接、在窗口中播放视频、接收识别结果
        /// </summary>
        public static bool LoginDevice(LoginDeviceVO dev, IntPtr hWnd)
        {
            try
            {
                // The control handle serves as the SDK handle for connection, video, recognition
                // and gate control, and it is also the key both callbacks use to look the device
                // up.
                int handle = dev.m_ControlHandle;
                dev.m_WinHandle = hWnd;
                // The handle is bound to the window that shows the video, and the status callback
                // is registered before the connection is attempted.
                AlprSDK.AlprSDK_InitHandle(handle, hWnd);
                AlprSDK.AlprSDK_SetDevConnStatusCallBack(handle, devConnStatusCallback);
                DEVINFO devInfo = dev.m_Device;
                // ConnectDev returns 0 on success; on any other result the handle is released and
                // no recognition task or video is started.
                if (AlprSDK.AlprSDK_ConnectDev(handle, ref devInfo, EAPIClientType.E_CLIENT_NORMAL) != 0)
                {
                    AlprSDK.AlprSDK_UnInitHandle(handle);
                    return false;
                }
                // Keeping the delegate on the device record as well as in the static field keeps
                // it reachable while the SDK holds it.
                dev.recogAllInfoCallback = recogAllInfoCallback;
                // The handle is passed as user data and comes back as pUserData in RecogAllInfo,
                // which converts it to int to find this device.
                AlprSDK.AlprSDK_CreateRecogAllInfoTask(handle, recogAllInfoCallback, new IntPtr(handle));
                AlprSDK.AlprSDK_StartVideo(handle);
                // Login ID and play handle are both the control handle; LogoutDevice sets them
                // back to -1.
                dev.m_dwLoginID = handle;
                dev.m_nPlayHandle = handle;
                // The heartbeat time starts at login; DevConnStatus refreshes it afterwards.
                dev.m_LastHeartbeat = StaticHelper.getCurTime();
                return true;
            }
            catch (Exception ex)
            {
                Note(ex);
                return false;
            }
        }

        /// <summary>
        /// 登出设备
        /// </summary>
        public static void LogoutDevice(LoginDeviceVO dev)
        {
            try
            {
                int handle = dev.m_ControlHandle;
                // Recognition and video are stopped before disconnecting, and the handle is
                // released last.
                AlprSDK.AlprSDK_ClearRecogAllInfoTask(handle);
                AlprSDK.AlprSDK_StopVideo(handle);
                AlprSDK.AlprSDK_DisConnectDev(handle);
                AlprSDK.AlprSDK_UnInitHandle(handle);
                // -1 in both fields and a false line state mark the device as logged out.
                dev.m_dwLoginID = -1;
                dev.m_nPlayHandle = -1;
                dev.m_LineState = false;
            }
            catch (Exception ex)
            {
                Note(ex);
            }
        }

        /// <summary>
        /// 放大预览：另开一个句柄在窗口中播放视频，返回播放句柄，失败为 -1
        /// </summary>
        public static int LoginDeviceMax(LoginDeviceVO dev, IntPtr hWnd)
        {
            try
            {
                // The enlarged view uses its own handle offset by maxViewHandleBase, e.g. control
                // handle 3 opens handle 1003, separate from handle 3 used by LoginDevice; it gets
                // its own connection with video only and no recognition task.
                int handle = maxViewHandleBase + dev.m_ControlHandle;
                AlprSDK.AlprSDK_InitHandle(handle, hWnd);
                DEVINFO devInfo = dev.m_Device;
                // || short-circuits, so StartVideo is tried only after a successful connection;
                // either non-zero result releases the handle and returns -1.
                if (AlprSDK.AlprSDK_ConnectDev(handle, ref devInfo, EAPIClientType.E_CLIENT_NORMAL) != 0 || AlprSDK.AlprSDK_StartVideo(handle) != 0)
                {
                    AlprSDK.AlprSDK_UnInitHandle(handle);
                    return -1;
                }
                // The caller keeps this value and passes it back to LogoutDeviceMax.
                return handle;
            }
            catch (Exception ex)
            {
                Note(ex);
                return -1;
            }
        }

        /// <summary>
        /// 关闭放大预览
        /// </summary>
        public static void LogoutDeviceMax(LoginDeviceVO dev, int playHandle)
        {
            try
            {
                // -1 is what LoginDeviceMax returns on failure, so there is nothing to close.
                if (playHandle == -1)
                {
                    return;
                }
                AlprSDK.AlprSDK_StopVideo(playHandle);
                AlprSDK.AlprSDK_DisConnectDev(playHandle);
                AlprSDK.AlprSDK_UnInitHandle(playHandle);
            }
            catch (Exception ex)
            {
                Note(ex);
            }
        }

        /// <summary>
        /// 开闸
        /// </summary>
        public static bool OpenDoorDevice(LoginDeviceVO dev)
        {
            try
            {
                // Uses the control handle set up by LoginDevice; only a 0 result from the SDK
                // counts as success.
                return AlprSDK.AlprSDK_OpenGate(dev.m_ControlHandle) == 0;
            }
            catch (Exception ex)
            {
                Note(ex);
                return false;
            }
        }

        /// <summary>
        /// 语音播报：把语音数据经设备串口透传给语音模块
        /// </summary>
        public static bool SoundMessage(LoginDeviceVO dev, byte[] songData)
        {
            try
            {
                if (songData == null || songData.Length == 0)
                {
                    return false;
                }
                // The bytes go out unchanged over the device's pass-through, e.g. the buffer built
                // by SongData; only a 0 result counts as success.
                return AlprSDK.AlprSDK_CommTransparentTransfer(dev.m_ControlHandle, songData, songData.Length) == 0;
            }
            catch (Exception ex)
            {
                Note(ex);
                return false;
            }
        }

        /// <summary>
        /// 出场收费的语音数据：车牌（按岗亭设置报省份与号码）、请缴费、金额、元，每个语音码两字节（低字节在前）
        /// </summary>
        public static byte[] SongData(string carNo, double money)
        {
            // The booth settings are read on each call: m_VioceProvince allows province
            // characters, and m_VioceCarNumber decides whether any plate sound is added at all.
            WatchhouseVO watchhouse = StaticHelper.m_Watchhouse;
            List<byte> song = new List<byte>();
            foreach (char c in carNo)
            {
                // Digits and letters map to their index in soundChars plus one, e.g. '1' gives 1,
                // '0' gives 10 (0x0A) and 'A' gives 11 (0x0B); any other character gives 0.
                int code = soundChars.IndexOf(c) + 1;
                // Only characters that are not digits or letters are looked up as provinces; the
                // first character of soundProvinces maps to SoundJing51 itself, the next to
                // SoundJing51 + 1, and so on.
                if (code == 0 && watchhouse.m_VioceProvince && soundProvinces.IndexOf(c) >= 0)
                {
                    code = SoundKey.SoundJing51 + soundProvinces.IndexOf(c);
                }
                // Characters still at 0 are dropped, and with m_VioceCarNumber off no plate sound
                // is added, so the message starts at the charge prompt.
                if (code > 0 && watchhouse.m_VioceCarNumber)
                {
                    song.AddRange(ToolfunOperation.intToBytes2Ex(code));
                }
            }
            song.AddRange(ToolfunOperation.intToBytes2Ex(SoundKey.SoundPleaseCharge));
            // '0.##' keeps at most two decimals and drops trailing zeros, e.g. 12.50 becomes
            // "12.5" and is spoken as 1, 2, SoundDian, 5, then SoundYuan; 0 becomes "0", code 10.
            foreach (char c in money.ToString("0.##"))
            {
                song.AddRange(ToolfunOperation.intToBytes2Ex(c == '.' ? SoundKey.SoundDian : soundChars.IndexOf(c) + 1));
            }
            song.AddRange(ToolfunOperation.intToBytes2Ex(SoundKey.SoundYuan));
            return song.ToArray();
        }

        /// <summary>
        /// 打印收费票据
        /// </summary>
        public static void PrintBill(ParkNoteVO parkNote)
        {
            // The keys are the fixed field names handed to TicketPrinterOperation;
            // PrintCurWorkInfo fills the same set of keys with shift data.
            Dictionary<string, string> content = new Dictionary<string, string>();
            content["收费票据"] = LangeHelper.GetText("ParkOutChargeTicket");
            content["打印时间"] = StaticHelper.getCurTime().ToString("yyyy-MM-dd HH:mm:ss");
            content["岗亭名称"] = parkNote.m_WatchhouseName;
            content["车牌号码"] = parkNote.m_Car.m_CarNo;
            content["入场时间"] = parkNote.m_InTime.ToString("yyyy-MM-dd HH:mm:ss");
            content["出场时间"] = parkNote.m_OutTime.ToString("yyyy-MM-dd HH:mm:ss");
            content["停留时间"] = StaticHelper.TimeStr(parkNote.m_InTime, parkNote.m_OutTime);
            // '0.00' always gives two decimals, e.g. 5 becomes "5.00".
            content["应收金额"] = parkNote.m_FullMoney.ToString("0.00");
            content["优惠金额"] = parkNote.m_DiscountsMoney.ToString("0.00");
            content["实收金额"] = parkNote.m_PracticalMoney.ToString("0.00");
            content["操作员"] = parkNote.m_Manager.m_Name;
            new TicketPrinterOperation(new List<string>(), content).PrintTicket();
        }

        /// <summary>
        /// 打印当前操作员的交班票据（上班时间到现在的营业情况）
        /// </summary>
        public static void PrintCurWorkInfo()
        {
            // Reports the signed-in operator from StaticHelper.m_Manager, with the fee totals of
            // the current shift.
            ManagerVO manager = StaticHelper.m_Manager;
            FeeChargingManagerVO fee = manager.m_WorkMessage.m_FeeChargingManager;
            DateTime now = StaticHelper.getCurTime();
            Dictionary<string, string> content = new Dictionary<string, string>();
            // The same keys as PrintBill are reused for shift data: the plate field carries the
            // work number, entry time is the clock-in time, exit time is now, and the three
            // amounts are the shift totals.
            content["收费票据"] = LangeHelper.GetText("lblChangeManager");
            content["打印时间"] = now.ToString("yyyy-MM-dd HH:mm:ss");
            // Only the booth is null-checked; a missing booth prints an empty name.
            content["岗亭名称"] = StaticHelper.m_Watchhouse == null ? "" : StaticHelper.m_Watchhouse.m_Name;
            content["车牌号码"] = manager.m_WorkMessage.m_CurWorkNum;
            content["入场时间"] = manager.m_WorkMessage.m_ClockInTime.ToString("yyyy-MM-dd HH:mm:ss");
            content["出场时间"] = now.ToString("yyyy-MM-dd HH:mm:ss");
            content["停留时间"] = StaticHelper.TimeStr(manager.m_WorkMessage.m_ClockInTime, now);
            content["应收金额"] = fee.m_AllMoney.ToString("0.00");
            content["优惠金额"] = fee.m_SaleMoney.ToString("0.00");
            content["实收金额"] = fee.m_VirtualAllMoney.ToString("0.00");
            content["操作员"] = manager.m_Name;
            new TicketPrinterOperation(new List<string>(), content).PrintTicket();
        }

        /// <summary>
        /// 识别结果回调：入口交给入场处理，出口交给出场处理（在主界面线程上执行）
        /// </summary>
        private static void RecogAllInfo(ref RECOG_ALL_INFO info, IntPtr pUserData)
        {
            try
            {
                // pUserData is the control handle that LoginDevice passed to
                // CreateRecogAllInfoTask, so it identifies which device fired.
                int handle = pUserData.ToInt32();
                LoginDeviceVO dev = StaticHelper.m_Devices.Find(d => d.m_ControlHandle == handle);
                // Results with no plate, for an unknown handle or before the main form exists are
                // dropped; when several plates come in, only pPlate[0] is used.
                if (dev == null || info.PlateInfo.nPlateNum <= 0 || StaticHelper.m_FrmMain == null)
                {
                    return;
                }
                byte[] license = info.PlateInfo.pPlate[0].szLicense;
                // The plate buffer is NUL-terminated: the text runs up to the first 0 byte, or
                // covers the whole array if there is none, and is decoded with Encoding.Default.
                int len = Array.IndexOf(license, (byte)0);
                string carNo = Encoding.Default.GetString(license, 0, len < 0 ? license.Length : len);
                string imgBase64 = null;
                // The snapshot is copied from native memory into a managed array and kept as
                // Base64; with no image, imgBase64 stays null.
                if (info.JpgBytes.nBytesLen > 0 && info.JpgBytes.pJpgBytes != IntPtr.Zero)
                {
                    byte[] jpg = new byte[info.JpgBytes.nBytesLen];
                    Marshal.Copy(info.JpgBytes.pJpgBytes, jpg, 0, jpg.Length);
                    imgBase64 = Convert.ToBase64String(jpg);
                }
                // One timestamp serves both the message's recognitionTime ticks and the entry or
                // exit time.
                DateTime now = StaticHelper.getCurTime();
                InOutCarMessageVO carMessage = new InOutCarMessageVO();
                carMessage.carNum = carNo;
                carMessage.devIP = dev.m_Device.szIP;
                carMessage.recognitionTime = now.Ticks;
                UCMainView mainView = StaticHelper.m_FrmMain.ucMainView;
                // Any direction other than IN is treated as an exit.
                if (dev.e_InOrOut == E_InOrOut.IN)
                {
                    StaticHelper.lstInCars.Add(carMessage);
                    InPartVO inPart = new InPartVO();
                    inPart.m_Car = new CarVO();
                    inPart.m_Car.m_CarNo = carNo;
                    inPart.m_InTime = now;
                    inPart.m_InImgBase64 = imgBase64;
                    inPart.m_InDevice = dev;
                    // The view update is routed through StaticHelper.OnUI with the view as target
                    // rather than being called directly from this callback.
                    StaticHelper.OnUI(mainView, () => mainView.InPartMessageInfo(inPart));
                }
                else
                {
                    StaticHelper.lstOutCars.Add(carMessage);
                    OutPartVO outPart = new OutPartVO();
                    outPart.m_Car = new CarVO();
                    outPart.m_Car.m_CarNo = carNo;
                    outPart.m_OutTime = now;
                    outPart.m_OutImgBase64 = imgBase64;
                    outPart.m_OutDevice = dev;
                    StaticHelper.OnUI(mainView, () => mainView.OutPartMessageInfo(outPart));
                }
            }
            catch (Exception ex)
            {
                Note(ex);
            }
        }

        /// <summary>
        /// 设备连接状态回调：记录线路状态与心跳时间
        /// </summary>
        private static void DevConnStatus(int nHandleID, int status)
        {
            LoginDeviceVO dev = StaticHelper.m_Devices.Find(d => d.m_ControlHandle == nHandleID);
            if (dev != null)
            {
                // The previous state is kept in m_OldLineState, so a change shows as the two flags
                // differing; only status 1 counts as connected, and every callback, up or down,
                // refreshes the heartbeat time.
                dev.m_OldLineState = dev.m_LineState;
                dev.m_LineState = status == 1;
                dev.m_LastHeartbeat = StaticHelper.getCurTime();
            }
        }

        /// <summary>
        /// Logs the exception locally through NoteOperation and uploads it through
        /// AllWebSocketFunctions; GetCurrentMethod is evaluated inside Note, so the recorded type
        /// and method are DeviceOperation and Note rather than the method that caught the
        /// exception.
        /// </summary>
        private static void Note(Exception ex)
        {
            NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
            AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
        }
    }
}
