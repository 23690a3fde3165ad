/*
 * Declares the managed entry points into the native AlprSDK.dll for plate-recognition devices, as
 * static extern functions using the stdcall convention plus nested delegate types that the native
 * library calls back into. Every device operation is addressed by an integer handle id. The
 * comments lay out a lifecycle of Startup, then InitHandle, then ConnectDev or ConnectDevEx, with
 * UnInitHandle and Cleanup undoing it. Settings travel in ref structs that native code reads or
 * fills in. Bulk data uses arrays the caller allocates, marked In/Out where results must copy
 * back. Delegates handed to native code must stay referenced from managed code for as long as
 * native code may call them, because the garbage collector does not see the native copy.
 */
using System;
using System.Runtime.InteropServices;

namespace DeviceSDK
{
    /// <summary>
    /// Holds only static declarations, so it is never instantiated for state. Every import returns
    /// an int status that callers must check themselves. What each value means is defined by the
    /// native library, not here, so this layer never throws on a device error.
    /// </summary>
    public class AlprSDK
    {
        //启动SDK
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention= CallingConvention.StdCall)]
        public static extern int AlprSDK_Startup(IntPtr hNotifyWnd, uint nCommandID);//调用的WindowsAPI：“PostMessage(hWnd, nCommand, 0, 0);”，参见MFC的CWnd类说明，和wParam说明

        //关闭SDK，设备的操作行为将停止
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_Cleanup();

        //搜索同一网络中的所有车牌识别设备
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_SearchAllCameras(uint nTimeout, ServerFindCallback callback);

        //初始化设备操作句柄，一个窗口可以创建多个句柄，也可以多个窗口共用一个句柄，注意：参数ID要注意不同窗口之间的区分，在整个程序内部ID要保证唯一
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_InitHandle(int nHandleID, IntPtr hVideoWnd);

        //清除句柄，清除之后车牌识别设备将不能使用，如要重新使用设备，必须重新执行初始化
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_UnInitHandle(int nHandleID);

        //连接设备，设备必须是局域网类型的，串口设备，AlprSDK_OpenCom来连接
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention= CallingConvention.StdCall)]
        public static extern int AlprSDK_ConnectDev(int nHandleID, ref DEVINFO pDev, EAPIClientType type);

        //连接局域网设备扩展 ver8.35
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_ConnectDevEx(int nHandleID, ref DEVINFO pDev, RecogResultCallbackEx callback, IntPtr pUserData);

        //断开设备
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode,CallingConvention= CallingConvention.StdCall)]
        public static extern int AlprSDK_DisConnectDev(int nHandleID);

        //开始播放视频
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_StartVideo(int nHandleID);

        //停止播放视频
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_StopVideo(int nHandleID);

        //获取视频的高度和宽度，如果AlprSDK_StartVideo未执行或执行不成功，则nHeight和nWidth为0
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_GetVideoSize(int nHandleID,out int pWidth,out int pHeight);

        //在视频上绘制一个矩形，可以画多个，最多MAX_RECTNUM个，超过MAX_RECTNUM个，之前的被擦除，最新的被绘制
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_DrawRectOnVideo(int nHandleID, XRect rect, int lineWidth);

        //擦除所有绘制的矩形
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_ClearRectOnVideo(int nHandleID);

        //设置ROI
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_SetRoi(int nHandleID, ref XRect pROI);

        //获取ROI
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_GetRoi(int nHandleID, ref XRect pROI);

        //设置设备的连接信息，此函数为局域网设备专用，SDK内部目前未使用
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_SetDevInfo(int nHandleID, ref DEVINFO pdev);

        //获得设备的连接信息，局域网设备为IP、Port，串口设备为串口参数，此函数为局域网设备专用，SDK内部目前未使用
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_GetDevInfo(int nHandleID, ref DEVINFO pdev);

        //设置镜头的配置
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_SetCameraCfg(int nHandleID, ref CAMERA_CONFIG pCamera);

        //获得镜头的配置
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_GetCameraCfg(int nHandleID, ref CAMERA_CONFIG pCamera);

        //设置闸门配置
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_SetGateCfg(int nHandleID, ref GATE_CONFIG pGate);

        //获得闸门配置
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_GetGateCfg(int nHandleID, ref GATE_CONFIG pGate);

        //设置算法相关参数，需要对应设备要打开算法API"ALPR_API",
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_SetAlprCfg(int nHandleID, ref ALPR_CONFIG pAlpr);

        //获得算法相关参数，需要对应设备要打开算法API"ALPR_API",
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_GetAlprCfg(int nHandleID, ref ALPR_CONFIG pAlpr);

        //设置485参数
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_SetRS485Cfg(int nHandleID, ref RS485_CONFIG pRS485);

        //获得485参数
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_GetRS485Cfg(int nHandleID, ref RS485_CONFIG pRS485);

        //串口设备发送开闸指令
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_OpenGate(int nHandleID);

        //发送开闸命令扩展
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_OpenGateByJpgID(int nHandleID, [In, Out] Byte[] jPgID);

        //抓拍图片，第一次调用pBmpBuf传入的值为NULL，返回所需要的内存长度，在调用一次函数传入内存指针与长度，将第二次指针的内容拷贝出来
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_CaptureBmp(int nHandleID, IntPtr pBmpBuf, ref int len);

        //导入黑白名单列表
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_ImportPlateList(int nHandleID, int type, PLATE_INFO[] pPlateList, int count);

        //导出黑白名单列表
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_ExportPlateList(int nHandleID, int type, [In, Out] PLATE_INFO[] pPlateList, ref int pCount);

        //添加黑白名单列表
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_AddPlateList(int nHandleID, int t, PLATE_INFO[] pPlateList, int count);

        /// <summary>
        /// Overload that passes a single PLATE_INFO by value rather than an array. The count
        /// argument still travels separately, so it must agree with what is actually passed.
        /// </summary>
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_AddPlateList(int nHandleID, int t, PLATE_INFO pPlate, int count);

        //删除黑白名单列表
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_DelPlateList(int nHandleID, int t, PLATE_INFO[] pPlateList, int count);

        //设备转发基础协议串口数据接口,pdata 为原始串口数据 len 串口数据长度
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_CommTransparentTransfer(int nHandleID, [In] Byte[] pdata, int len);

        //与AlprSDK_CommTransparentTransfer相同,添加JpgId、满足多路输出要求.
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_CommTransparentTransferByJpgID(int nHandleID, [In, Out] Byte[] pJpgID, [In] Byte[] pdata, int len);

        //创建一个车牌识别的任务，如果设备有视频抓拍能力，设备自动触发识别，识别的抓拍视频帧会回调给上层，如果设备没有视频抓拍能力，那么触发识别需要调用AlprSDK_TriggerRecog，还需要业务层进行抓拍
        // 任务建立以后，SDK内部自动开启线程，对视频进行输出，并判断是否有车牌进入了识别区域（该区域由AlprSDK_GetRecogFrm得到），如果有车牌则自动触发识经结果通过callback回调给业务层。
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_CreateJPGTask(int nHandleID, RecogJPGCallback callback, IntPtr pUserData);

        /// <summary>
        /// Counterpart to AlprSDK_CreateJPGTask for the same handle id. The RecogJPGCallback
        /// delegate given to the create call must stay referenced from managed code at least until
        /// this returns. Otherwise the garbage collector may free it while native code still holds
        /// its function pointer.
        /// </summary>
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_ClearJPGTask(int nHandleID);

        //手动触发识别，识别完成后，触发上文中创建的车牌识别的任务到回调
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_RecogByManual(int nHandleID);

        //设置 ROI
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_SetRoiEx(int nHandleID, [In] XPoint[] rgnRoi);

        //获取 ROI
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_GetRoiEx(int nHandleID, [In, Out] XPoint[] rgnRoi);

        //在视频上描绘区域.描绘最新的区域,同时擦除眼前所有描绘的区域
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_DrawRgnOnVideo(int nHandleID, [In] XPoint[] rgnRoi, int lineWidth);

        //创建一个设备信息的任务，如果设备有视频抓拍能力，设备自动触发识别，识别的抓拍视频帧会回调给上层，如果设备没有视频抓拍能力，那么触发识别需要调用AlprSDK_TriggerRecog，还需要业务层进行抓拍
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_CreateRecogAllInfoTask(int nHandleID, RecogAllInfoCallback callback, IntPtr pUserData);

        /// <summary>
        /// Registers a connection-status callback per handle. The callback has no user-data
        /// pointer, but it receives nHandleID. One delegate can therefore serve several handles by
        /// switching on that id. As with the other registrations, the delegate instance must be
        /// kept alive in a managed field.
        /// </summary>
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_SetDevConnStatusCallBack(int nHandleID, DevConnStatusCallback callback);

        //发送心跳包。在设备断线以后可用于让设备检测是否重连
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_SendHeartBeat(int nHandleID);

        /// <summary>
        /// Counterpart to AlprSDK_CreateRecogAllInfoTask. The RecogAllInfoCallback delegate given
        /// there must stay referenced until this call has returned.
        /// </summary>
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_ClearRecogAllInfoTask(int nHandleID);

        //设置OSD变电参数
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_SetOSD(int nHandleID, ref OSD_CTRL pOsdCtrl);

        //设备视频配置参数
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_SetVideoConfig(int nHandleID, ref ALPR_VIDEO_CONFIG pVideoCtrl);

        /// <summary>
        /// Reads the current video settings into the struct passed by ref. A typical edit is read,
        /// change fields, then write back with AlprSDK_SetVideoConfig. This keeps the untouched
        /// fields at their device values instead of zero.
        /// </summary>
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_GetVideoConfig(int nHandleID, ref ALPR_VIDEO_CONFIG pVideoCtrl);

        //恢复出厂设置。ResetType,决定回复那种类型的参数.参见RESET_FACTORY_TYPE_E
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_ResetFactory(int nHandleID, int nResetType);

        //清除黑白名单
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_ClearPlateList(int nHandleID, int type);


        /// <summary>
        /// Array overload: the runtime marshals the TempCarChargeRule array as a pointer to its
        /// first element, and nCount says how many elements native code may read. For example, an
        /// array of 5 with nCount 5 sends all five rules. nCount must not exceed the array length.
        /// </summary>
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_SetDeviceData(int nHandleID, DATA_TABLE_TYPE_E tType, TempCarChargeRule[] tempCharges, int nCount);

        /// <summary>
        /// Single-record overload. The ref passes the address of one TempCarChargeRule, so nCount
        /// should be 1 here. A larger count would let native code read past the one struct.
        /// </summary>
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_SetDeviceData(int nHandleID, DATA_TABLE_TYPE_E tType, ref TempCarChargeRule tempCharge, int nCount);

        /// <summary>
        /// Same single-record form for GenChargeRule. The managed element type only decides how the
        /// buffer is marshalled, so tType and the struct type passed should describe the same
        /// table.
        /// </summary>
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_SetDeviceData(int nHandleID, DATA_TABLE_TYPE_E tType, ref GenChargeRule tempCharge, int nCount);

        /// <summary>
        /// Array form for GenChargeRule records. It follows the same pointer-plus-count rule as the
        /// TempCarChargeRule array overload.
        /// </summary>
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_SetDeviceData(int nHandleID, DATA_TABLE_TYPE_E tType, GenChargeRule[] tempCharges, int nCount);

        //获取设备的版本信息
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_GetDevVerInfo(int nHandleID, ref DEV_VER_INFO pDevVerInfo);

        /// <summary>
        /// Writes a record count for the table selected by tType into nCount through the ref
        /// parameter. bNewData is an int flag passed as-is. A count obtained here is the natural
        /// length for the array handed to AlprSDK_GetDeviceData with the same tType and flag.
        /// </summary>
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_GetDeviceDataCount(int nHandleID, DATA_TABLE_TYPE_E tType, int bNewData, ref int nCount);

        /// <summary>
        /// Caller-allocated array of TempCarChargeRule. [In, Out] makes the runtime copy what
        /// native code wrote back into the managed elements. Without it, a non-blittable struct
        /// array would come back unchanged. nCount is passed by reference so native code can report
        /// a count back.
        /// </summary>
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_GetDeviceData(int nHandleID, DATA_TABLE_TYPE_E tType, int bNewData, [In, Out] TempCarChargeRule[] pBuf, ref int nCount);

        /// <summary>
        /// Single-struct read: the ref gives native code the address of one TempCarChargeRule to
        /// fill. The caller should size nCount for one record.
        /// </summary>
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_GetDeviceData(int nHandleID, DATA_TABLE_TYPE_E tType, int bNewData, ref TempCarChargeRule pBuf, ref int nCount);

        /// <summary>
        /// Array read for GenChargeRule. It follows the same In/Out copy-back and by-reference
        /// count as the TempCarChargeRule array read.
        /// </summary>
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_GetDeviceData(int nHandleID, DATA_TABLE_TYPE_E tType, int bNewData, [In, Out] GenChargeRule[] pBuf, ref int nCount);


        /// <summary>
        /// From here on, the int after tType is named indexData rather than bNewData. It is still a
        /// plain int passed by value into the same native export. Rows are copied back into the
        /// caller's TRecordInOutLog array.
        /// </summary>
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_GetDeviceData(int nHandleID, DATA_TABLE_TYPE_E tType, int indexData, [In, Out] TRecordInOutLog[] pBuf, ref int nCount);


        /// <summary>
        /// Here native code writes a pointer into pBuf rather than filling a managed array. The
        /// caller reads the data behind it with Marshal methods such as Copy or PtrToStructure,
        /// using the value written into nCount. The memory belongs to the native side.
        /// </summary>
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_GetDeviceData(int nHandleID, DATA_TABLE_TYPE_E tType, int indexData, ref IntPtr pBuf, ref int nCount);

        /// <summary>
        /// Raw byte form: a byte array is blittable, so the runtime pins it and native code writes
        /// straight into it. nCount carries the count in and out. The caller decodes the bytes
        /// according to tType.
        /// </summary>
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_GetDeviceData(int nHandleID, DATA_TABLE_TYPE_E tType, int indexData, [In, Out] byte[] pBuf, ref int nCount);

        /// <summary>
        /// Array read for TChargeLog records, with the same In/Out copy-back and by-reference count
        /// as the other array overloads.
        /// </summary>
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_GetDeviceData(int nHandleID, DATA_TABLE_TYPE_E tType, int indexData, [In, Out] TChargeLog[] pBuf, ref int nCount);

        //  设置离线缴费参数
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_SetOfflineParam(int nHandleID, ref POfflineParam pOfflineParam);
        //获取离线缴费参数
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_GetOfflineParam(int nHandleID, ref POfflineParam pOfflineParam);

        //设置设备系统时间
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_SetSysTime(int nHandleID, ref PSYS_TIME pSysTime);

        /// <summary>
        /// Sets a per-handle connection timeout as a plain int. The unit is decided by the native
        /// library.
        /// </summary>
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_SetConnectTimeout(int nHandleID, int nTimeout);

        //创建一个设备记录的通知机制 callback
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_CreateRecordCallback(int nHandleID, RecordCallback callback, IntPtr pUserData);

        /// <summary>
        /// Counterpart to AlprSDK_CreateRecordCallback. Keep the RecordCallback delegate referenced
        /// until this returns.
        /// </summary>
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_ClearRecordCallback(int nHandleID);

        //  仅用于跟踪 设备传感器的状态.触发时会回调buf.
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_CreateDevStatusCallback(int nHandleID, DevStatusCallback callback, IntPtr pUserData);

        /// <summary>
        /// Counterpart to AlprSDK_CreateDevStatusCallback. Keep the DevStatusCallback delegate
        /// referenced until this returns.
        /// </summary>
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_ClearDevStatusCallback(int nHandleID);

        /// <summary>
        /// Clears the table selected by tType on the device behind the handle. It takes no buffer
        /// or count.
        /// </summary>
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_ClearDeviceData(int nHandleID, DATA_TABLE_TYPE_E tType);

        /// <summary>
        /// The caller allocates devFunList, and len tells native code how many bytes it may write.
        /// For example, new byte[64] with len 64. Because a byte array is pinned, the result
        /// appears in the array directly.
        /// </summary>
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_GetDeviceFunList(int nHandleID, [In, Out] byte[] devFunList, int len);

        /// <summary>
        /// Sends the signal value as a plain int. AlprSDK_GetCarTeamSignal reads it back through a
        /// ref int.
        /// </summary>
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_SetCarTeamSignal(int nHandleID, int signal);

        /// <summary>
        /// pSignal is passed by reference, so the native side writes the current signal back into
        /// it through this signature.
        /// </summary>
        [DllImport("AlprSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int AlprSDK_GetCarTeamSignal(int nHandleID, ref int pSignal);

        /// <summary>
        /// Delegate whose ref LICENSE_PLATE maps the native struct pointer to a managed reference.
        /// Fields are read through it inside the callback. No user-data pointer is passed.
        /// </summary>
        public delegate void RecogResultCallback(ref LICENSE_PLATE plateInfo);
        /// <summary>
        /// Callback type for AlprSDK_ConnectDevEx. Its pUserData matches that call's IntPtr
        /// parameter. A GCHandle turned into an IntPtr is a common way to reach a managed object
        /// from inside the callback.
        /// </summary>
        public delegate void RecogResultCallbackEx(ref LICENSE_PLATE plateInfo, IntPtr pUserData);
        /// <summary>
        /// pUserData is the pointer value given to AlprSDK_CreateJPGTask, matching its IntPtr
        /// parameter.
        /// </summary>
        public delegate void RecogJPGCallback(ref JPG_BYTES pJpgBytes, IntPtr pUserData);
        /// <summary>
        /// Callback type for AlprSDK_CreateRecogAllInfoTask, with the same user-data pairing as
        /// that call's IntPtr parameter.
        /// </summary>
        public delegate void RecogAllInfoCallback(ref RECOG_ALL_INFO pRecogAllInfo, IntPtr pUserData);
        /// <summary>
        /// Gets the handle id along with an int status, so one delegate can route events for
        /// several handles. The status values are defined natively.
        /// </summary>
        public delegate void DevConnStatusCallback(int nHandleID, int status);
        /// <summary>
        /// pBuf is a raw native pointer and len its length, both passed in by native code. Copy the
        /// data during the callback, for example new byte[len] then Marshal.Copy(pBuf, arr, 0,
        /// len): with len 128 that is a 128-byte array. nType tells how to interpret the bytes.
        /// </summary>
        public delegate void RecordCallback(ref int nType, IntPtr pBuf, ref int len, IntPtr pUserData);
        /// <summary>
        /// Same pointer-and-length pattern as RecordCallback but without a type. Copy len bytes
        /// from pBuf before returning.
        /// </summary>
        public delegate void DevStatusCallback(IntPtr pBuf, ref int len, IntPtr pUserData);
        /// <summary>
        /// Discovery callback invoked by AlprSDK_SearchAllCameras; strings arrive marshalled as
        /// ANSI because of the delegate's default marshalling, and macAddr is a raw pointer that
        /// must be copied out during the callback.
        /// </summary>
        public delegate void ServerFindCallback(int nDeviceType, string pDeviceName, string pIP, IntPtr macAddr, UInt16 wPortWeb, UInt16 wPortListen, string pSubMask, string pGateway, string pMultiAddr, string pDnsAddr, UInt16 wMultiPort, int nChannelNum, int nFindCount, int dwDeviceID);

    }

}
