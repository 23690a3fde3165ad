/*
 * Downloads new records from a list of parking devices on a BackgroundWorker and turns them into
 * parking entries, exits and charges. StartSyncData hands a device list to bgw_DoWork, which runs
 * DownloadSyncData. For each device, SaveDeviceRecord fetches entry and exit records and stores
 * them. For exit-side devices, SaveDeviceRecordMeter then fetches charge records and links them to
 * the stored entries and exits. Progress text goes through ReportProgress to bgw_ProgressChanged,
 * which passes it to the Message and MessageCount events. The shared m_running flag is checked
 * between steps, so Close stops a run at the next check rather than at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using ElsaFen.Common.Entities;
using ElsaFen.Common.Model;
using ElsaFen.Common.Model.Enum;


using ElsaFen.MC.IDAL;
using ElsaFen.MC.BLL.DeviceRecord;
using ElsaFen.MC.IBIZ;
using ElsaFen.MC.BLL.SystemSetting;
using ElsaFen.TC.IBIZ;
using Framework.Delegate;
using Framework.Utility;

namespace ElsaFen.MC.BLL.DeviceMonitor
{
    /// <summary>
    /// 主要是同步设备数据
    /// </summary>
    public class DeviceSyncData
    {
        /// <summary>
        /// 后台进度变化事件
        /// </summary>
        public event TwoParamsHandler<string, string> Message;
        /// <summary>
        /// Raised for each record handled, with progress text such as "x/y". bgw_ProgressChanged
        /// fills the other two arguments with "" and 1.
        /// </summary>
        public event ThreeParamsHandler<string, string, int> MessageCount;
        /// <summary>
        /// Raised from RunWorkerCompleted after every run. Exceptions are caught inside bgw_DoWork,
        /// so a failed run ends here too.
        /// </summary>
        public event NoParamsHandler OnEventCommplete;
        /// <summary>
        /// 调用到api
        /// </summary>
        private ElsaFen.MC.IBIZ.IDeviceCommon ibiz = ElsaFen.TC.IBIZ.FactoryTC.CreateIDeviceCommon();
        /// <summary>
        /// 是否停止下载
        /// </summary>
        bool m_running = false;
        /// <summary>
        /// 记录dal
        /// </summary>
        IRecordIn dalRecordIn = ElsaFen.MC.IDAL.FactoryTC.CreateRecordIn();
        /// <summary>
        /// The DAL objects write entries and exits and run the duplicate lookups. The BLL objects
        /// below look up existing park records and the stored raw device records.
        /// </summary>
        IRecordOut dalRecordOut = ElsaFen.MC.IDAL.FactoryTC.CreateRecordOut();
        /// <summary>
        /// bizRecord and bizRecordOut are reloaded after each device in DownloadSyncData. Lookups
        /// made through them in later steps therefore come after that device's records were
        /// written.
        /// </summary>
        RecordIn bizRecord = new RecordIn();
        RecordOut bizRecordOut = new RecordOut();
        /// <summary>
        /// Holds the raw in/out device records. Its highest stored device id per device sets where
        /// the next fetch starts.
        /// </summary>
        DeviceRecordInOutBLL bizRecordInOut = new DeviceRecordInOutBLL();
        /// <summary>
        /// Holds the raw charge records and, like bizRecordInOut, gives the starting id for the
        /// next charge fetch.
        /// </summary>
        DeviceChargeRecordBLL bizRecordCharge = new DeviceChargeRecordBLL();
        /// <summary>
        /// 后台操作设备数据
        /// </summary>
        private BackgroundWorker bgw = new BackgroundWorker();
        /// <summary>
        /// 同步数据类
        /// </summary>
        public DeviceSyncData()
        {
            // Cancellation is requested in Close, but the work loops stop only by reading
            // m_running.
            bgw.WorkerSupportsCancellation = true;
            bgw.WorkerReportsProgress = true;
            // Progress handlers run on the thread that started the worker when that thread has a
            // synchronization context, which lets listeners update a UI from them.
            bgw.ProgressChanged += new ProgressChangedEventHandler(bgw_ProgressChanged);
            bgw.DoWork += new DoWorkEventHandler(bgw_DoWork);
            bgw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Bgw_RunWorkerCompleted);

        }

        /// <summary>
        /// Runs after every run, whether it finished all devices, was stopped early or hit an
        /// exception.
        /// </summary>
        private void Bgw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (OnEventCommplete != null)
            {
                OnEventCommplete();
            }
        }

        /// <summary>
        /// 进度变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                // Reports handled after Close has cleared m_running are dropped, including the
                // cancel messages the loops send as they stop.
                if (!m_running)
                    return;
                // Percentage 1 carries milestone text such as start, finish and failure messages.
                // Percentage 2 carries the per-record count updates. Any other value is ignored,
                // and every call in this class passes a string as UserState.
                switch (e.ProgressPercentage)
                {
                    case 1:
                        if (Message != null)
                            Message(e.UserState.ToString(), "");
                        break;
                    case 2:
                        if (MessageCount != null)
                            MessageCount(e.UserState.ToString(), "", 1);
                        break;
                    default:
                        break;
                }
            }
            finally
            {
            }
        }
        /// <summary>
        /// 下载数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgw_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The argument must be the Tuple built by the caller of StartSyncData, or the cast
                // in DownloadSyncData throws. That is caught below and only logged.
                DownloadSyncData(e.Argument);
            }
            catch (Exception ex)
            {
                WriteException.PrintLog(ex.Message);
            }
            // An exception thrown anywhere in DownloadSyncData ends the loop for all remaining
            // devices, not just the one that failed.
            System.Threading.Thread.Sleep(10);
        }
        /// <summary>
        /// 停止下载
        /// </summary>
        public void Close()
        {
            //线程退出
            m_running = false;
            // CancelAsync only sets CancellationPending, which this class never reads. The running
            // steps stop when they next see m_running false.
            if (bgw.IsBusy)
                bgw.CancelAsync();
        }
        /// <summary>
        /// 开始下载
        /// </summary>
        /// <param name="paramters"></param>
        public void StartSyncData(object paramters)
        {
            // A call while a run is in progress starts nothing new, but m_running is still set
            // back to true. It is set first, so the worker that it starts finds it set.
            m_running = true;
            // While a run is in progress, the new parameters are ignored rather than queued.
            if (!bgw.IsBusy)//确认服务器处于空闲状态
                bgw.RunWorkerAsync(paramters);
        }

        /// <summary>
        /// 下载同步数据
        /// </summary>
        /// <param name="paramters"></param>
        private void DownloadSyncData(object  paramters)
        {
            // Item1 is the device list, handled in order, one device at a time.
            Tuple<List<park_device>, int> argument = (Tuple<List<park_device>, int>)paramters;
            foreach (var deviceinfo in argument.Item1)
            {
                // UserState is always a string here because bgw_ProgressChanged calls ToString on
                // it.
                bgw.ReportProgress(1, string.Format("{0}提取设备新记录开始", deviceinfo.ip_address));
                //下载记录
                bool saved = SaveDeviceRecord(deviceinfo);
                //获取带缴费记录标志
                bool isIn = GerInOutDeviceInFlag(deviceinfo);
                // isIn comes from the local workstation's channel settings, not from the records
                // just fetched. A device missing from those channels counts as exit-side.
                Thread.Sleep(50);
                //重新加载
                bizRecord.reLoadData();
                // The reload must come after SaveDeviceRecord and before SaveDeviceRecordMeter.
                // Charge matching reads park entries and exits through these two objects.
                bizRecordOut.reLoadData();
                //如果是出口设备还需要进行设备缴费记录保存
                // Charges are matched to the raw exit records, so they wait until those are saved.
                if (!isIn && saved)
                {
                    //下载缴费记录
                    SaveDeviceRecordMeter(deviceinfo);
                }
                // The finish message is sent even when SaveDeviceRecord failed or was stopped.
                // Only the failure messages inside show that.
                bgw.ReportProgress(1, string.Format("{0}提取设备新记录完成", deviceinfo.ip_address));
                System.Threading.Thread.Sleep(50);
            }

        }
        #region 缴费数据下载

        /// <summary>
        /// 保存设备记录
        /// </summary>
        /// <param name="deviceinfo"></param>
        /// <returns></returns>
        private bool SaveDeviceRecord(park_device deviceinfo)
        {
            List<object> listModel = new List<object>();
            List<DeviceRecordInOut> deviceRecordInOut = new List<DeviceRecordInOut>();
            CResponse res = null;
            // The fetch resumes just past the highest device record id already stored. For
            // example, a stored maximum of 120 for this device asks the device for records from
            // 121, up to EnvironmentInfo.DeviceRecordCount of them.
            int maxId = bizRecordInOut.GetMaxDeviceInOrOutID(deviceinfo.id, deviceinfo.ip_address);
            maxId += 1;
            // Stopping here, before anything is fetched, makes the caller skip the charge download
            // for this device as well.
            if (!m_running)
                return false;
            // The false argument selects entry and exit records. SaveDeviceRecordMeter passes true
            // for charge records. Both answers come back as a List<DeviceRecordCharge> in
            // Params[0].
            res = ibiz.GetRecordEx(deviceinfo, false, maxId, EnvironmentInfo.DeviceRecordCount);
            if (res.Result != enumResultType.Success)
            {
                bgw.ReportProgress(1, string.Format("{0}获取出入场记录失败", deviceinfo.ip_address));
                return false;
            }
            //获取的记录
            List<DeviceRecordCharge> result = (List<DeviceRecordCharge>)((object[])res.Params)[0];
            //true,车尾离开进入入口，false,车头离开进入出口
            bool resIn = GerInOutDeviceInFlag(deviceinfo);
            // This sets the wording "入" or "出" in the message and a plate camera read's
            // InOutState. The split below is by each record's InOutState.
            bgw.ReportProgress(1, string.Format("获取{2}口{0}出入记录数【{1}】", deviceinfo.ip_address, result.Count, resIn ? "入" : "出"));
            // Every record goes into both lists. listModel keeps all of them for the raw insert,
            // and deviceRecordInOut is split by direction below.
            foreach (var item in result)
            {
                DeviceRecordInOut record = item.DeviceRecordInOut;
                // A plate camera's read carries its plate, time, camera and id in the VZ fields;
                // its direction is that of the camera's lane.
                if (item.VZCarNumber != null)
                {
                    record.CarNumber = item.VZCarNumber;
                    record.TimeSecond = item.VZInOrOutTime;
                    record.EventAddr = item.VZIP;
                    record.DeviceInOrOutID = Convert.ToInt32(item.VZUid);
                    record.InOutState = resIn ? 0 : 1;
                }
                // DeviceID and DeviceIP are what GetMaxDeviceInOrOutID and SaveOfflineCharge later
                // use to find these records again.
                record.DeviceID = deviceinfo.id;
                record.DeviceIP = deviceinfo.ip_address;
                listModel.Add(record);
                deviceRecordInOut.Add(record);
            }
            //保存到停车缴费记录
            //根据类型,处理离线记录补记
            bgw.ReportProgress(1, string.Format("{0}开始处理入场记录", deviceinfo.ip_address));
            // Records with an InOutState other than 0 or 1 are in neither list. They are still
            // stored raw below, but they make no entry or exit.
            var resultInList = deviceRecordInOut.FindAll(lrp => lrp.InOutState.Equals(0));
            // Entries are written before exits, so exits in the same batch can find and close
            // entries from it.
            bool inDone = SaveRecordInOffLine(resultInList, deviceinfo);
            bgw.ReportProgress(1, string.Format("{0}开始处理出场记录", deviceinfo.ip_address));
            // The exit handling runs even when entry handling returned false. Only the raw insert
            // below is skipped in that case.
            var resultOutlist = deviceRecordInOut.FindAll(lop => lop.InOutState.Equals(1));
            bool outDone = SaveRecordOutOffLine(resultOutlist, deviceinfo);
            // The raw device records are stored only after the entry and exit handling. The next
            // run's starting id depends on them. If that handling was stopped or failed, or this
            // insert fails, the same records are fetched again next run, and the duplicate checks
            // in UpdateIn and UpdateOut absorb the repeats.
            if (!inDone || !outDone)
                return false;
            // A false result also blocks the charge download for this device, since
            // DownloadSyncData needs saved to be true.
            var eventResult = bizRecordInOut.AddBatchDeviceInOut(listModel);
            if (eventResult)
            {
                bgw.ReportProgress(1, string.Format("{0}记录处理完成", deviceinfo.ip_address));
            }
            else
            {
                bgw.ReportProgress(1, string.Format("{0}记录处理失败", deviceinfo.ip_address));
            }
            return eventResult;
        }


        /// <summary>
        /// 保存入场记录
        /// </summary>
        /// <param name="listRecordIn"></param>
        /// <param name="deviceinfo"></param>
        private bool SaveRecordInOffLine(List<DeviceRecordInOut> listRecordIn, park_device deviceinfo)
        {
            try
            {
                var listrecordInOffline = listRecordIn;
                List<object> listModel = new List<object>();
                // Each ToList call makes a new copy of the same list, so the count and index
                // always read the same contents.
                for (int i = 0; i < listrecordInOffline.ToList().Count; i++)
                {
                    // Returning false here makes SaveDeviceRecord skip the raw insert, so the
                    // whole batch is fetched again next run.
                    if (!m_running)
                    {
                        bgw.ReportProgress(1, string.Format("取消获取入场记录"));
                        return false;
                    }
                    var recordIn = listrecordInOffline.ToList()[i];
                    var recordCar = new park_recordin();
                    recordCar.id = 0;
                    // The first logged-in user is attached to each entry. If none is logged in,
                    // this stays null.
                    recordCar.UserAuth = LoginManagement.loginUser.FirstOrDefault();
                    // The channel is found from the reading's EventAddr. For plate camera reads,
                    // that is the camera address copied in SaveDeviceRecord.
                    var channelInfo = GetCurrentParkChannel(recordIn.EventAddr);
                    recordCar.channel_in_id = channelInfo.id;
                    recordCar.channel_state = channelInfo.state;
                    recordCar.check_in_time = recordIn.TimeSecond;
                    recordCar.channel_in_Name = channelInfo.name;
                    //按照设备提供数据,0x65,0x67,0x69
                    recordCar.CarType = EnvironmentInfo.ListCardTypeInfo.Find(v => v.id == 1);
                    // The device event code sets the event type, and for 109 and 110 also the card
                    // type with id 5. Code 109 leaves the event type as the new record holds it.
                    // Any unknown code counts as a normal entry.
                    switch (recordIn.EventType)
                    {
                        case 101:
                            recordCar.enumEventType = enumEventTypeTC.MonthCarIn;
                            break;
                        case 103:
                            recordCar.enumEventType = enumEventTypeTC.IN;
                            break;
                        case 105:
                            recordCar.enumEventType = enumEventTypeTC.OUT;
                            break;
                        case 108:
                            recordCar.enumEventType = enumEventTypeTC.WhiteCarIn;
                            break;
                        case 109:
                            recordCar.CarType = EnvironmentInfo.ListCardTypeInfo.Find(v => v.id == 5);
                            break;
                        case 110:
                            recordCar.CarType = EnvironmentInfo.ListCardTypeInfo.Find(v => v.id == 5);
                            recordCar.enumEventType = enumEventTypeTC.OUT;
                            break;
                        default:
                            recordCar.enumEventType = enumEventTypeTC.IN;
                            break;
                    }
                    recordCar.ParkID = EnvironmentInfo.ParkID;
                    recordCar.WorkStationIP = EnvironmentInfo.CurrentWorkStationName;
                    recordCar.car_number = recordIn.CarNumber;
                    recordCar.photo_path_in = recordIn.PhotoPath;
                    recordCar.ParkID = EnvironmentInfo.ParkID;
                    // A reading the device already marks as left is stored as a closed entry
                    // (status 0), so it never shows as a car still inside.
                    if (recordIn.IsLeave)
                    {
                        recordCar.HasMarch = true;
                        recordCar.status = 0;
                    }
                    else
                    {
                        recordCar.status = 1;
                        recordCar.HasMarch = false;
                    }
                    // An entry is written only when none exists for this park, plate and check-in
                    // time. This is how repeated downloads are skipped. The lookup answers an empty
                    // record (id 0) when there is none.
                    var res1 = dalRecordIn.GetTCCarIn(recordCar.ParkID, recordCar.car_number, recordCar.check_in_time);

                    // For example, a plate with the same check-in time that was already stored on
                    // an earlier run returns a record with a nonzero id, and nothing is written.
                    if (null == res1 || res1.id == 0)
                        UpdateIn(recordCar);
                    // A count message is sent for each record, and the last record also sends the
                    // same text as a milestone so that listeners of Message see the final count.
                    bgw.ReportProgress(2, string.Format("{0}处理入场记录进度{1}/{2}", deviceinfo.ip_address, i + 1, listrecordInOffline.ToList().Count));
                    if ((i + 1) == listrecordInOffline.ToList().Count)
                    {
                        bgw.ReportProgress(1, string.Format("{0}处理入场记录进度{1}/{2}", deviceinfo.ip_address, i + 1, listrecordInOffline.ToList().Count));
                    }
                }
                // An empty list still sends a 0/0 milestone, so the listener sees that entries for
                // this device were handled.
                if (0 == listrecordInOffline.ToList().Count)
                {
                    bgw.ReportProgress(1, string.Format("{0}处理入场记录进度{1}/{2}", deviceinfo.ip_address, 0, 0));
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception aborts the remaining entries and returns false. Entries already
                // created stay in the database.
                Framework.Utility.WriteException.Write(ex);
                return false;
            }
        }

        /// <summary>
        /// 更新入场记录
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        private bool UpdateIn(park_recordin info)
        {
            // Result is true when a row was created, or when an identical closed entry already
            // exists. It is false for a still-inside entry without a plate, or on any exception.
            bool res = false;
            try
            {
                if (info.status == 1)
                {
                    // Without a plate, a still-inside entry could not be matched by the delete
                    // below, so it is not stored at all.
                    if (info.car_number == null || info.car_number == "")
                        return res;

                    // Before a new still-inside entry is stored, every open entry for the same
                    // park, plate and channel state is removed, except channel state 5. This
                    // leaves at most one open entry per plate on that channel state. Single quotes
                    // in the plate are doubled to keep the SQL literal intact, so O'B becomes
                    // 'O''B'.
                    string sql = string.Format(@"delete  from park_park_recordin where parkid={0} 
                                            and car_number = '{1}'
                                            and channel_state<>5 and channel_state={2}  and status=1 ", info.ParkID, info.car_number.Replace("'", "''"), info.channel_state, info.check_in_time);
                    dalRecordIn.CreateSQLQuery(sql, null);
                    WriteException.PrintLog("update carNO:" + info.car_number);
                    // Create returns null on failure, which is read here as false.
                    res = dalRecordIn.Create(info) != null;
                }
                else
                {
                    // A closed entry without a plate skips the duplicate check and is always
                    // created.
                    if (info.car_number != null && info.car_number != "")
                    {
                        // An identical closed entry counts as success, so a repeated download
                        // writes nothing new.
                        if (dalRecordIn.HasSameRecord(info.ParkID, info.car_number, info.check_in_time))
                        {
                            return true;
                        }
                        // Reached only when HasSameRecord answered false. Rows of the same park,
                        // plate and time are cleared before the create.
                        dalRecordIn.DeleteSameRecord(info.ParkID, info.car_number, info.check_in_time);
                    }
                    WriteException.PrintLog("add carNO:" + info.car_number);
                    res = dalRecordIn.Create(info) != null;
                }
                return res;
            }
            catch (Exception ex)
            {
                WriteException.Write(ex);
                return false;
            }

        }

        /// <summary>
        /// 保存离线出场记录
        /// </summary>
        /// <param name="listRecordOut"></param>
        /// <param name="deviceinfo"></param>
        private bool SaveRecordOutOffLine(List<DeviceRecordInOut> listRecordOut, park_device deviceinfo)
        {
            try
            {
                var listrecordOutOffline = listRecordOut;
                List<object> listModel = new List<object>();
                // The loop mirrors SaveRecordInOffLine: it checks m_running per record, sends
                // per-record and final-count messages, and returns false on stop or exception.
                for (int i = 0; i < listrecordOutOffline.ToList().Count; i++)
                {
                    if (!m_running)
                    {
                        bgw.ReportProgress(1, string.Format("取消获取出场记录"));
                        return false;
                    }
                    var recordOut = listrecordOutOffline.ToList()[i];
                    var recordOutInfo = new park_recordout();
                    // The first logged-in user must exist. If none does, reading id throws, which
                    // the catch turns into false for the whole exit batch.
                    recordOutInfo.user_id = LoginManagement.loginUser.FirstOrDefault().id;
                    var channelInfo = GetCurrentParkChannel(recordOut.EventAddr);
                    recordOutInfo.channel_out_id = channelInfo.id;
                    recordOutInfo.channel_state = channelInfo.state;
                    recordOutInfo.check_out_time = recordOut.TimeSecond;
                    recordOutInfo.channel_Out_Name = channelInfo.name;
                    recordOutInfo.ParkID = EnvironmentInfo.ParkID;
                    recordOutInfo.WorkStationIP = EnvironmentInfo.CurrentWorkStationName;
                    recordOutInfo.car_number = recordOut.CarNumber;
                    recordOutInfo.photo_path_out = recordOut.PhotoPath;
                    //按照设备提供数据,0x65,0x67,0x69
                    recordOutInfo.CarType = EnvironmentInfo.ListCardTypeInfo.Find(v => v.id == 1);
                    switch (recordOut.EventType)
                    {
                        case 101:
                            recordOutInfo.enumEventType = enumEventTypeTC.MonthCarIn;
                            break;
                        case 103:
                            recordOutInfo.enumEventType = enumEventTypeTC.IN;
                            break;
                        case 105:
                            recordOutInfo.enumEventType = enumEventTypeTC.OUT;
                            break;
                        case 108:
                            recordOutInfo.enumEventType = enumEventTypeTC.WhiteCarIn;
                            break;
                        case 109:
                            recordOutInfo.CarType = EnvironmentInfo.ListCardTypeInfo.Find(v => v.id == 5);
                            break;
                        case 110:
                            recordOutInfo.CarType = EnvironmentInfo.ListCardTypeInfo.Find(v => v.id == 5);
                            recordOutInfo.enumEventType = enumEventTypeTC.OUT;
                            break;
                        default:
                            recordOutInfo.enumEventType = enumEventTypeTC.IN;
                            break;
                    }
                    // The result is not checked. If the exit already existed, UpdateOut returns
                    // without creating it, and recordOutInfo.id keeps the value the new object
                    // started with.
                    UpdateOut(recordOutInfo);
                    // && binds before ||, so a zero charge is made for any MonthCarIn exit, or for
                    // a card type of type 1 on any event except OUT. A normal entry-code exit with
                    // the default card type (id 1) makes one only if that card type's type is 1.
                    if (recordOutInfo.enumEventType == enumEventTypeTC.MonthCarIn || recordOutInfo.CarType.type == 1 && recordOutInfo.enumEventType != enumEventTypeTC.OUT)
                    {
                        var recordCharge = new park_parking_meter();
                        recordCharge.ParkID = EnvironmentInfo.ParkID;
                        recordCharge.receive_amount = 0;
                        recordCharge.discount_amount = 0;
                        recordCharge.receivable_amount = 0;
                        //离线月票无缴费标准,因此月票默认车辆类型为2
                        recordCharge.car_type = 2;
                        // The zero charge takes the exit time as its charge time, and its
                        // check_out_id is whatever id recordOutInfo holds after UpdateOut.
                        recordCharge.charge_time = recordOutInfo.check_out_time;//----缴费时间
                        recordCharge.charging_type = 1;
                        recordCharge.payment_method = 1;
                        recordCharge.isprint = 0;
                        recordCharge.WorkStationIP = EnvironmentInfo.CurrentWorkStationName;
                        recordCharge.ParkID = EnvironmentInfo.ParkID;
                        recordCharge.Park_recordout = recordOutInfo;
                        // Logged so that the exit id used for the link can be checked against the
                        // one in the exit table.
                        recordCharge.check_out_id = recordOutInfo.id;
                        WriteException.PrintLog("出场ID:" + recordOutInfo.id + "number:" + recordOutInfo.car_number);
                        park_recordin recordInInfo = null;
                        // The plate lookup runs first. The device's source id and IP are used only
                        // when it finds nothing.
                        recordInInfo = bizRecord.GetRecordInModelByCarNo(recordOutInfo.car_number);
                        //如果根据车牌查询的记录未找到,则按照出场时间与车牌进行查;如果没有记录则默认为车辆不进入规则计算
                        if (null == recordInInfo)
                        {
                            // Without a plate match, the device's own source id and IP are used to
                            // find the raw entry record, and the entry found through it is linked
                            // and closed in the same way.
                            DeviceRecordInOut record = bizRecordInOut.GetDeviceInOrOut(recordOut.InSrcID, recordOut.InIP);
                            // Without a stored raw entry record for that source id and IP, no
                            // entry is linked and the charge is saved with only the exit.
                            if (null != record)
                            {
                                recordInInfo = bizRecord.GetRecordInModelByTimeAndCarNo(record.TimeSecond, record.CarNumber);
                            }
                        }
                        // An entry already closed keeps its state and is only linked to the
                        // charge.
                        if (null != recordInInfo)
                        {
                            recordCharge.Park_recordin = recordInInfo;
                            recordCharge.check_in_id = recordInInfo.id;
                            //把入场记录变成不在场内
                            if (recordInInfo.status == 1)
                            {
                                recordInInfo.HasMarch = true;
                                recordInInfo.status = 0;
                                bizRecord.Update(recordInInfo);
                            }
                        }

                        // The result is not checked, and the next record is handled either way.
                        var resMeter = bizRecordOut.UpdateRecordMeter(recordCharge);
                    }
                    bgw.ReportProgress(2, string.Format("{0}处理出场记录进度{1}/{2}", deviceinfo.ip_address, i + 1, listrecordOutOffline.ToList().Count));
                    if ((i + 1) == listrecordOutOffline.ToList().Count)
                    {
                        bgw.ReportProgress(1, string.Format("{0}处理出场记录进度{1}/{2}", deviceinfo.ip_address, i + 1, listrecordOutOffline.ToList().Count));
                    }
                }
                // As with entries, an empty exit list still sends a 0/0 milestone.
                if (listrecordOutOffline.ToList().Count == 0)
                {
                    bgw.ReportProgress(1, string.Format("{0}处理出场记录进度{1}/{2}", deviceinfo.ip_address, 0, 0));
                }
                return true;
            }
            catch (Exception ex)
            {
                // Exits already created before the exception stay in the database, but the false
                // result keeps the raw batch from being stored. The next run fetches the same
                // records again and relies on UpdateOut's duplicate check.
                Framework.Utility.WriteException.Write(ex);
                return false;
            }
        }

        /// <summary>
        /// 更新出场记录
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public bool UpdateOut(park_recordout info)
        {
            try
            {

                // An exit without a plate skips the duplicate check and is always created, so
                // repeated downloads of such a record add a new row each time.
                if (info.car_number != null && info.car_number != "")
                {
                    // An identical exit counts as success without a write. Because of this, a
                    // repeated record leaves the caller's recordOutInfo.id unset.
                    if (dalRecordOut.HasSameRecord(info.ParkID, info.car_number, info.check_out_time))
                    {
                        return true;
                    }
                }
                // The id is logged before and after Create so that it shows whether Create filled
                // in the new row's id.
                WriteException.PrintLog("update out ID befor:" + info.id);
                var res=dalRecordOut.Create(info) != null;
                WriteException.PrintLog("update out ID after:" + info.id);
                return res;

            }
            catch (Exception ex)
            {
                WriteException.Write(ex);
                return false;
            }

        }
        #endregion

        #region 下载缴费记录
        /// <summary>
        /// 保存设备缴费记录
        /// </summary>
        /// <param name="deviceinfo"></param>
        private void SaveDeviceRecordMeter(park_device deviceinfo)
        {
           
                // This works like SaveDeviceRecord but reads the charge records' own highest
                // stored id. For example, a stored maximum of 40 fetches charges from 41. This
                // method has no try/catch, so an exception here ends the run for the remaining
                // devices.
                int maxId = bizRecordCharge.GetMaxDeviceChargeID(deviceinfo.id, deviceinfo.ip_address);
                maxId += 1;
                // Stopping before the fetch leaves the charge ids untouched, so the next run
                // starts from the same id.
                if (!m_running)
                    return;
                CResponse res = null;
                res = ibiz.GetRecordEx(deviceinfo, true, maxId, EnvironmentInfo.DeviceRecordCount);
                // A successful answer with a null list counts as a failure too, so the cast below
                // always gets a list.
                if (res.Result != enumResultType.Success || ((object[])res.Params)[0] == null)
                {
                    bgw.ReportProgress(1, string.Format("{0}获取缴费记录失败", deviceinfo.ip_address));
                    return;
                }
                List<DeviceRecordCharge> result = (List<DeviceRecordCharge>)((object[])res.Params)[0];

                List<object> listModel = new List<object>();
                bgw.ReportProgress(1, string.Format("{0}获取缴费记录数【{1}】", deviceinfo.ip_address, result.Count));
                // The device id and IP are stamped on each charge before matching, because
                // SaveOfflineCharge filters the stored raw records by this DeviceID.
                foreach (var item in result)
                {
                    item.DeviceID = deviceinfo.id;
                    item.DeviceIP = deviceinfo.ip_address;
                    listModel.Add(item);
                }              
                bgw.ReportProgress(1, string.Format("{0}开始处理缴费记录", deviceinfo.ip_address));
                // SaveOfflineCharge catches its own exceptions and returns nothing. The raw
                // charges below are stored even when matching stopped partway.
                SaveOfflineCharge(result, deviceinfo);
                // A stop during matching leaves the raw charges unstored, so they are fetched
                // again next run. The time-and-amount check in SaveOfflineCharge keeps them from
                // being charged twice.
                if (!m_running)
                    return;
                // The raw charge records are stored last. Their ids set where the next charge
                // fetch begins.
                var rest = bizRecordCharge.AddBatchDeviceChargeRecord(listModel);
                if (rest)
                {
                    bgw.ReportProgress(1, string.Format("{0}缴费记录处理完成", deviceinfo.ip_address));
                }
                else
                {
                    bgw.ReportProgress(1, string.Format("{0}缴费记录处理失败", deviceinfo.ip_address));
                }            

        }

        /// <summary>
        /// 保存离线缴费记录
        /// </summary>
        /// <param name="listOfflineCharge"></param>
        /// <param name="deviceinfo"></param>
        private void SaveOfflineCharge(List<DeviceRecordCharge> listOfflineCharge, park_device deviceinfo)
        {
            try
            {
                // All stored raw in/out records are loaded once for the whole batch. Because
                // SaveDeviceRecord runs first, this includes records stored for this device in the
                // current run.
                var offLineRecordListOut = bizRecordInOut.GetAllInOutInDB();
                List<object> listModel = new List<object>();
                // Charges are handled in device order. Any exception ends the whole loop, and
                // failed saves collected in listModel are then not retried.
                for (var i = 0; i < listOfflineCharge.ToList().Count; i++)
                {
                    if (!m_running)
                    {
                        bgw.ReportProgress(1, string.Format("取消获取缴费记录"));
                        return;
                    }
                    var offLineCharge = listOfflineCharge.ToList()[i];
                    var recordCharge = new park_parking_meter();
                    recordCharge.ParkID = EnvironmentInfo.ParkID;
                    recordCharge.charging_type = 1;
                    // Device amounts are converted to double for the meter record. charging_type
                    // and ParkID are simply assigned twice with the same values.
                    recordCharge.receive_amount = (double)offLineCharge.ActualAmount;
                    recordCharge.discount_amount = (double)offLineCharge.DiscountAmount;
                    recordCharge.receivable_amount = (double)offLineCharge.ReceivableAmount;
                    recordCharge.car_type = offLineCharge.CarTypeID;
                    recordCharge.charge_time = offLineCharge.ChargeTime;
                    recordCharge.charging_type = 1;
                    recordCharge.payment_method = 1;
                    recordCharge.isprint = 0;
                    recordCharge.WorkStationIP = EnvironmentInfo.CurrentWorkStationName;
                    recordCharge.ParkID = EnvironmentInfo.ParkID;
                    //缴费记录对应的进出场
                    var readRecordInOut = offLineRecordListOut.FindAll(o=>o.DeviceID.Equals(offLineCharge.DeviceID));
                    if(readRecordInOut.Count>0)
                    {
                        // The charge refers to the device's own record ids: DeviceOutID to the
                        // exit reading and DeviceInID to the entry reading, both matched against
                        // DeviceInOrOutID.
                        var readRecordOut = readRecordInOut.Find(o => o.DeviceInOrOutID.Equals(offLineCharge.DeviceOutID));
                        var readRecordIn = readRecordInOut.Find(o => o.DeviceInOrOutID.Equals(offLineCharge.DeviceInID));
                        // Without its exit reading, the charge is skipped entirely. It sends no
                        // progress message and is not saved, even as a failed one.
                        if (null != readRecordOut)
                        {
                            var tParkRecordOut = bizRecordOut.GetParkRecordOutByTimeAndCarNo(readRecordOut.TimeSecond,
                                readRecordOut.CarNumber);
                            // The park exit is found by the reading's time and plate. If it is
                            // missing, the charge keeps no exit link but goes on to entry matching
                            // and saving.
                            if (null != tParkRecordOut)
                            {
                                recordCharge.check_out_id = tParkRecordOut.id;
                                recordCharge.Park_recordout = tParkRecordOut;
                                // Month car exits become month charges, and normal and white-list
                                // entries become temporary charges. OUT and ManualGetCarOut become
                                // manual charges. Any other event type leaves the charging type as
                                // the new record holds it.
                                switch (tParkRecordOut.enumEventType)
                                {
                                    case enumEventTypeTC.MonthCarIn:
                                        recordCharge.enumChargingType = enumChargingType.MonthCar;
                                        break;
                                    case enumEventTypeTC.IN:
                                        recordCharge.enumChargingType = enumChargingType.TempCar;
                                        break;
                                    case enumEventTypeTC.OUT:
                                    case enumEventTypeTC.ManualGetCarOut:
                                        recordCharge.enumChargingType = enumChargingType.ManualGetCarOut;
                                        break;
                                    case enumEventTypeTC.WhiteCarIn:
                                        recordCharge.enumChargingType = enumChargingType.TempCar;
                                        break;
                                }
                            }
                        }
                        else
                        {
                            // Logged with the charge time so that the skipped charge can be found.
                            WriteException.PrintLog("no out record recordCharge.charge_time:" + recordCharge.charge_time);
                            continue;
                        }
                        //中间车的出场时间与入场时间不一致
                        park_recordin tParkRecordIn = null;
                        // Without the device's entry reading, the latest entry found by plate
                        // alone is used, so a plate-only match can pick a different visit.
                        if (null == readRecordIn)
                        {
                            tParkRecordIn = bizRecord.GetRecordInModelByCarNo(readRecordOut.CarNumber);
                        }
                        else
                        {
                            tParkRecordIn = bizRecord.GetRecordInModelByTimeAndCarNo(readRecordIn.TimeSecond, readRecordIn.CarNumber);
                        }
                        if (null != tParkRecordIn)
                        {
                            recordCharge.check_in_id = tParkRecordIn.id;
                            // An entry is closed only if it began no later than this exit. For
                            // example, an entry at 10:05 is not closed by an exit at 10:00, which
                            // keeps a car that came back in marked as inside.
                            if (tParkRecordIn.check_in_time <= readRecordOut.TimeSecond)
                            {
                                //把入场记录变成不在场内
                                if (tParkRecordIn.status == 1)
                                {
                                    tParkRecordIn.HasMarch = true;
                                    tParkRecordIn.status = 0;
                                    bizRecord.Update(tParkRecordIn);
                                }
                            }
                        }

                    }
                    // The count is sent before the save, so it advances even for charges that then
                    // fail or are found as duplicates.
                    bgw.ReportProgress(2, string.Format("{0}处理缴费记录进度{1}/{2}", deviceinfo.ip_address, i + 1, listOfflineCharge.ToList().Count));
                    if ((i + 1) == listOfflineCharge.ToList().Count)
                    {
                        bgw.ReportProgress(1, string.Format("{0}处理缴费记录进度{1}/{2}", deviceinfo.ip_address, i + 1, listOfflineCharge.ToList().Count));
                    }
                    //避免表单重复提交
                    park_parking_meter para = bizRecordOut.GetParkRecordChargeByTimeAndCarNo(recordCharge.charge_time, recordCharge.receive_amount);
                    // The duplicate lookup is by charge time and received amount, with no plate
                    // involved. Two different cars charged the same amount at the same time count
                    // as one charge.
                    if (null == para || para.id <= 0)
                    {
                        // A failed single save is kept in listModel for one batch attempt after
                        // the loop.
                        var Res = bizRecordOut.UpdateRecordMeter(recordCharge);
                        string carNumber = recordCharge.Park_recordout != null ? recordCharge.Park_recordout.car_number : "";
                        if (!Res)
                        {
                            WriteException.PrintLog("add recordcharge error carNO:" + carNumber);
                            // The car number in the log comes from the linked exit, or is empty
                            // when no exit was found.
                            listModel.Add(recordCharge);
                        }
                        else
                        {
                            WriteException.PrintLog("add recordcharge success carNO:" + carNumber);
                        }
                    }
                }
                // The batch runs only when some single saves failed, and its own failure is only
                // reported.
                if (listModel.Count > 0)
                {
                    var ress = bizRecordOut.BatchAddParkMeter(listModel);
                    if (!ress)
                    {
                        bgw.ReportProgress(1, string.Format("批量保存缴费记录失败"));
                    }
                }
                // An empty charge list still sends a 0/0 milestone, like entries and exits do.
                if (listOfflineCharge.ToList().Count == 0)
                {
                    bgw.ReportProgress(1, string.Format("{0}处理缴费记录进度{1}/{2}", deviceinfo.ip_address, 0, 0));
                }
            }
            catch (Exception ex)
            {
                Framework.Utility.WriteException.Write(ex);
            }
        }
        #endregion

       

        /// <summary>
        /// Returns the channel whose device list holds deviceIP, searching every workstation in
        /// EnvironmentInfo and taking the first match. If none matches, it returns the local
        /// workstation's first channel, or a new empty channel (id 0, no name) when the local
        /// workstation has no channels. It never returns null.
        /// </summary>
        private park_channel GetCurrentParkChannel(string deviceIP)
        {
            park_channel channelInfo = new park_channel();

            park_workStation tWorkStation = EnvironmentInfo.LocalInfo;
            // The local channel list is copied up front, for the fallback after the search.
            var listCWS = tWorkStation.list_park_channel.ToList();
            // Workstations and channels are searched in list order. The same IP on two channels
            // resolves to the one listed first.
            foreach (var controlServiceInfo in EnvironmentInfo.ListWorkStationInfo)
                foreach (var channel in controlServiceInfo.list_park_channel)
                    foreach (var curdevice in channel.listParkDevice)
                    {
                        if (deviceIP == curdevice.ip_address)
                        {
                            WriteException.PrintLog(string.Format("find workstation ,deviceip={0},channelInfo.name={1}", deviceIP, channel.name));
                            return channel;
                        }

                    }

            // Reaching here means no device matched. The log line tells the found case from this
            // fallback.
            if (channelInfo.id == 0 && listCWS.Count > 0)
                channelInfo = listCWS[0];
            WriteException.PrintLog(string.Format("Not find workstation ,deviceip={0},channelInfo.name={1}", deviceIP, channelInfo.name));
            return channelInfo;
        }


        /// <summary>
        /// 根据车牌获取车辆类型
        /// </summary>
        /// <param name="CarNO"></param>
        /// <returns></returns>
        private park_car_type GetCardInfo(string CarNO)
        {
            // Answers the enabled card type of type 1 when GetCarNumberIsMonthCar returns any row
            // for the plate, and otherwise the enabled type 2. If several match, the first in the
            // list wins. If none is enabled, the answer is null.
            var cardTypeInfoBll = new CardTypeBLL();
            System.Data.DataTable carTypeResult = cardTypeInfoBll.GetCarNumberIsMonthCar(CarNO);
            if (carTypeResult.Rows.Count > 0)
            {
                return cardTypeInfoBll.Get().Find(ct => ct.type == 1 && ct.enable_flag);
            }

            //月票或者临时车
            return cardTypeInfoBll.Get().Find(ct => ct.type == 2 && ct.enable_flag);
        }

        /// <summary>
        /// 获取缴费标记
        /// </summary>
        /// <param name="deviceInfo"></param>
        /// <returns>true 入场标记，false 出场标记</returns>
        private bool GerInOutDeviceInFlag(park_device deviceInfo)
        {
            // The search covers only the local workstation's channels, and repeats once per entry
            // in ListWorkStationInfo. With an empty workstation list, the answer is false.
            foreach (var controlServiceInfo in EnvironmentInfo.ListWorkStationInfo)
            {
                foreach (var channel in EnvironmentInfo.LocalInfo.list_park_channel)
                {
                    foreach (var curdevice in channel.listParkDevice)
                    {
                        if (deviceInfo.ip_address == curdevice.ip_address)
                        {
                            // Entry and EntryExit channels count as entry side. The first local
                            // channel holding the device's IP decides.
                            return channel.EntryName.Equals(enumDeviceEntryType.Entry) || channel.EntryName.Equals(enumDeviceEntryType.EntryExit);
                        }
                    }
                }
            }
            // A device on an exit-only channel, or on no local channel, counts as exit side. In
            // DownloadSyncData this makes its charges downloaded after its records are saved.
            return false;
        }
    }
}
