/*
 * Controller for issuing month cards. Load fetches monthly charging standards, device areas and
 * card types and passes each list to the view through its bind events. Search narrows ListAll into
 * ListT by car number, owner name or pin. BatchAdd hands a list to a BackgroundWorker that edits
 * or adds each record and sends numeric progress codes, which bgwadd_ProgressChanged turns into
 * view events on the UI thread. m_running is shared between CancelBatchAdd and the worker loop,
 * and the constructor must wire the worker before BatchAdd is called.
 */
using System.Collections.Generic;
using Framework.Delegate;
using ElsaFen.Common.Entities;
using ElsaFen.MC.Controlor.ControllerBase;
using ElsaFen.MC.IBIZ;
using System.ComponentModel;
using Framework.Utility;
using ElsaFen.MC.BLL.BaseBIZ;
using ElsaFen.MC.BLL.ChargingStandard;
using ElsaFen.MC.BLL.SystemSetting;
using Framework;


namespace ElsaFen.MC.Controlor.IssueManage
{
    /// <summary>
    /// 月卡发行业务控制器
    /// </summary>
    public class MonthCarIssue : ControlBase<Common.Entities.IssueManage>
    {
        #region 变量

        /// <summary>
        /// Set true by BatchAdd and false by CancelBatchAdd; the worker checks it before each
        /// record, so a cancel takes effect at the next record rather than during an Edit or Add
        /// call.
        /// </summary>
        private bool m_running;
        private IIssueManage biz;
        private CardTypeBLL carTypeBiz;
        private DeviceAreaBLL deviceBiz;
        private MonthChargingStandard chargeBiz;
        List<ParkMonthChargingStandard> ListMonthStandard;
        List<park_car_type> ListCarType;
        List<park_device_area> ListDeviceArea;

        #endregion

        #region 事件

        /// <summary>
        /// 绑定数据源委托
        /// </summary>
        public event BindDataSourceHandler<park_car_type> OnBindCarType;

        /// <summary>
        /// 绑定数据源委托
        /// </summary>
        public event BindDataSourceHandler<park_device_area> OnBindDeviceArea;

        /// <summary>
        /// 绑定数据源委托
        /// </summary>
        public event BindDataSourceHandler<ParkMonthChargingStandard> OnBindMonthChargeStandard;

        /// <summary>
        /// 月卡结转控制显示
        /// </summary>
        public event BindModelHandler<bool> OnShowMonthChargeStandard;

        /// <summary>
        /// 显示进度委托
        /// </summary>
        public event BindModelHandler<bool> OnShowProgress;

        /// <summary>
        /// 显示进度值委托
        /// </summary>
        public event BindModelHandler<int> OnShowProgressValue;

        #endregion

        #region C-T

        /// <summary>
        /// 月卡业务控制器
        /// </summary>
        public MonthCarIssue()
        {
            biz = TC.IBIZ.FactoryTC.CreateIIssueManage();
            carTypeBiz = new CardTypeBLL();
            deviceBiz = new DeviceAreaBLL();
            chargeBiz = new MonthChargingStandard();
            ListMonthStandard = new List<ParkMonthChargingStandard>();
            ListCarType = new List<park_car_type>();
            ListDeviceArea = new List<park_device_area>();
            bgwadd = new BackgroundWorker();
            // The worker calls Biz rather than biz, so this assignment is what gives the batch
            // loop its data access.
            Biz = biz;
            // ReportProgress throws InvalidOperationException unless WorkerReportsProgress is
            // true, and CancelAsync likewise needs WorkerSupportsCancellation.
            bgwadd.WorkerReportsProgress = true;
            bgwadd.WorkerSupportsCancellation = true;
            bgwadd.DoWork += bgwadd_DoWork;
            bgwadd.ProgressChanged += bgwadd_ProgressChanged;
        }

        #endregion

        #region Function

        #region OPerate

        /// <summary>
        /// 加载系统设置和基础数据
        /// </summary>
        public void Load()
        {
            //绑定系统设置 是否延期计费
            OnShowMonthChargeStandard?.Invoke(EnvironmentInfo.CurrentSystemInfo.Monthcar_Defer_Chargestand_Flag == 1);
            //绑定月卡结转方式
            ListMonthStandard = chargeBiz.GetAll();
            // The fetched list is kept in a field before binding, and each event is raised only
            // when a handler is attached.
            OnBindMonthChargeStandard?.Invoke(ListMonthStandard);
            //绑定设备区域
            ListDeviceArea = deviceBiz.Get();
            OnBindDeviceArea?.Invoke(ListDeviceArea);
            //绑定卡类型
            ListCarType = carTypeBiz.Get();
            OnBindCarType?.Invoke(ListCarType);
        }

        /// <summary>
        /// 按车牌号，姓名关键字搜索
        /// </summary>
        public void Search(string Fillter)
        {
            // An empty filter restores the full list instead of scanning it.
            if (Fillter == "")
            {
                ListT = ListAll;
                BindView();
                return;
            }
            var lst = new List<Common.Entities.IssueManage>();
            for (int i = 0; i < ListAll.Count; i++)
            {
                try
                {
                    // Records without a ParkCarNO cannot match and are skipped.
                    if (ListAll[i] == null || ListAll[i].ParkCarNO == null)
                        continue;
                    // Both sides are upper-cased, so the match ignores case: filter "ab1" matches
                    // car number "XAB123". When the car number does not match, the name and pin
                    // are tested, but only if both are non-null.
                    if (ListAll[i].ParkCarNO.car_number != null && ListAll[i].ParkCarNO.car_number.ToUpper().Contains(Fillter.ToUpper()))
                        lst.Add(ListAll[i]);
                    else if (ListAll[i].ParkCarNO.employee != null && ListAll[i].ParkCarNO.employee.name != null && ListAll[i].ParkCarNO.employee.pin != null && (ListAll[i].ParkCarNO.employee.name.Fullname.ToUpper().Contains(Fillter.ToUpper()) || ListAll[i].ParkCarNO.employee.pin.ToUpper().Contains(Fillter.ToUpper())))
                        lst.Add(ListAll[i]);
                }
                catch (System.Exception ex)
                {
                    // A failure on one record is logged and the loop goes on with the next record.
                    WriteException.Write(ex);
                }
            }
            ListT = lst;
            BindView();
        }

        /// <summary>
        /// 批处理新增卡
        /// </summary>
        /// <param name="lstInfoIssue"></param>
        public void BatchAdd(List<Common.Entities.IssueManage> lstInfoIssue)
        {
            m_running = true;
            // RunWorkerAsync throws InvalidOperationException if the worker is still busy with an
            // earlier batch.
            bgwadd.RunWorkerAsync(lstInfoIssue);
        }

        /// <summary>
        /// 批处理取消
        /// </summary>
        public void CancelBatchAdd()
        {
            m_running = false;
            // CancelAsync is only requested while a batch is running.
            if (bgwadd.IsBusy)
            {
                bgwadd.CancelAsync();
            }
        }

        #endregion

        #region 线程进度

        private BackgroundWorker bgwadd;
        /// <summary>
        /// 线程处理进度变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgwadd_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Codes sent by bgwadd_DoWork: 1 start, 2 percentage, 3 success, 4 failure, 5 one
            // saved record.
            switch (e.ProgressPercentage)
            {
                case 1://开始处理
                    OnShowProgress?.Invoke(true);//显示进度
                    OnShowProgressValue?.Invoke(0);//进度值清0
                    break;
                case 2://处理进度
                    // UserState carries the integer percentage computed in the worker loop.
                    OnShowProgressValue?.Invoke((int)e.UserState);
                    break;
                case 3://处理完成
                    // Runs on the UI thread, so the state change, message and hiding of the
                    // progress display happen after the worker's last report.
                    CHangeStateAfterBatchAdd();
                    ShowMessage(crm.GetString("SaveSuccuss", ""));
                    OnShowProgress?.Invoke(false);//显示进度
                    break;
                case 4://处理失败
                    ShowErrorMessage(crm.GetString("SaveFailure", ""));
                    OnShowProgress?.Invoke(false);//显示进度
                    break;
                case 5://实时显示的进度--根据卡片ID判断是否加载
                    // Each newly added record is handed to BatchAddOne as it is saved, so the view
                    // can add it during the batch.
                    BatchAddOne((Common.Entities.IssueManage)e.UserState);
                    break;
            }
        }

        /// <summary>
        /// 批量处理线程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgwadd_DoWork(object sender, DoWorkEventArgs e)
        {
            // Holds the result of the last Edit or Add call; the success report after the loop
            // depends on it.
            int i_AddResult = 0;//新增判断标志
            var lstInfoIssue = (List<Common.Entities.IssueManage>)e.Argument;
            bgwadd.ReportProgress(1);
            for (int i = 0; i < lstInfoIssue.Count; i++)
            {
                if (!m_running)//for循环内部停止
                    break;
                var info = lstInfoIssue[i];
                if (e.Cancel)
                    break;
                // A positive id marks an existing record, which is edited; any other id is added.
                if (info.id > 0)//更新
                {
                    i_AddResult = Biz.Edit(info);
                    // A result of zero or less stops the whole batch at this record.
                    if (i_AddResult <= 0)//发生错误
                    {
                        bgwadd.ReportProgress(4, 100);
                        break;
                    }
                }
                else
                {
                    i_AddResult = Biz.Add(info);
                    if (i_AddResult > 0)
                    {
                        //防止出现当前ID为0的信息
                        if (info.id == 0)
                        {
                            // The value returned by Add becomes the new record's id only when the
                            // id is still 0.
                            info.id = i_AddResult;
                        }
                        bgwadd.ReportProgress(5, info);
                        // Progress is reported only for added records: the 3rd of 8 records gives
                        // 3*100/8 = 37.
                        bgwadd.ReportProgress(2, (i + 1) * 100 / lstInfoIssue.Count);
                    }
                    else//发生错误
                    {
                        bgwadd.ReportProgress(4, 100);
                        break;
                    }
                }
            }
            // Success is reported only if the last call returned a positive result. For an empty
            // list, neither code 3 nor code 4 is sent, so the progress display stays shown.
            if (i_AddResult > 0)
            {
                bgwadd.ReportProgress(3, 100);
            }
        }

        #endregion

        #endregion
    }
}
