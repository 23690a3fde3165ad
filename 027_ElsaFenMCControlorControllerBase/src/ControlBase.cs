/*
 * Generic base controller that keeps a list of entities of type T, calls a business object to
 * load, add, edit and delete them, and drives the view only by raising events. Loading runs on a
 * BackgroundWorker: GetAll stores the filter and starts the worker, DoWork calls Biz.GetAll, and
 * the completed handler binds the list and selects its last row. Add, Edit and Delete call Biz
 * first, and only when it returns a positive result do they update listT and ListAll, raise
 * events, write the event log and show a success message. currentIndex is the shared cursor that
 * navigation, Edit, Delete and PerformEdit read. Biz must be assigned before any data call, and
 * each event is checked for null before it is raised.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using ElsaFen.Common.Model;
using ElsaFen.Common.Model.Enum;
using ElsaFen.MC.BLL.SystemSetting;
using Framework.Delegate;
using Framework.IBIZBase;
using Framework.Language;
using Framework.Utility;

namespace ElsaFen.MC.Controlor.ControllerBase
{
    /// <summary>
    /// T must derive from BasicInfo because the code reads id, IsSystemData and Model2String on
    /// every entity it handles.
    /// </summary>
    public abstract class ControlBase<T> where T : Framework.ModelBase.BasicInfo
    {
        /// <summary>
        /// 关闭窗体
        /// </summary>
        public event NoParamsHandler OnClose;
        /// <summary>
        /// 新增数据后调用事件
        /// </summary>
        public event BindModelHandler<T> OnAfterAdd;
        /// <summary>
        /// Raised by Edit after a successful save, with the row that replaced the old entry in
        /// ListT.
        /// </summary>
        public event BindModelHandler<T> OnAfterEdit;
        /// <summary>
        /// 删除数据后调用事件
        /// </summary>
        public event BindModelHandler<T> OnAfterDelete;
        /// <summary>
        /// 控制界面按钮状态
        /// </summary>
        public event BindModelHandler<enumOperationType> OnSetUIStatus;
        /// <summary>
        /// 加载数据前事件
        /// </summary>
        public event NoParamsHandler OnBeforeLoad;
        /// <summary>
        /// 加载数据后事件
        /// </summary>
        public event NoParamsHandler OnAfterLoad;
        /// <summary>
        /// 数据绑定
        /// </summary>
        public event BindModelHandler<T> OnSetModel;
        /// <summary>
        /// 绑定数据源
        /// </summary>
        public event BindDataSourceHandler<T> OnBindDataSource;
        /// <summary>
        /// 设置集合位置
        /// </summary>
        public event BindModelHandler<int> OnSetCurrentIndex;
        /// <summary>
        /// 显示消息
        /// </summary>
        public event BindModelHandler<string> OnShowMessage;
        /// <summary>
        /// 显示错误信息
        /// </summary>
        public event BindModelHandler<string> OnShowErrorMessage;
        /// <summary>
        /// 设置按钮状态
        /// </summary>
        public event BindModelHandler<bool> OnSetButtonStatus;
        /// <summary>
        /// 客户端操作增加数据
        /// </summary>
        public event NoParamsHandler OnPerformAdd;
        /// <summary>
        /// 客户端操作修改数据
        /// </summary>
        public event NoParamsHandler OnPerformEdit;
        /// <summary>
        /// 客户端操作删除数据
        /// </summary>
        public event NoParamsHandler OnPerformDelete;
        /// <summary>
        /// 设置焦点
        /// </summary>
        public event BindModelHandler<int> OnPerfromFocus;
        /// <summary>
        /// 设置 导航栏第一行
        /// </summary>
        public event BindModelHandler<Boolean> OnSetMoveFirst;
        /// <summary>
        /// 设置 导航栏上一行
        /// </summary>
        public event BindModelHandler<Boolean> OnSetMovePrevious;
        /// <summary>
        /// 设置 导航栏下一行
        /// </summary>
        public event BindModelHandler<Boolean> OnSetMoveNext;
        /// <summary>
        /// 设置 导航栏最后一行
        /// </summary>
        public event BindModelHandler<Boolean> OnSetMoveLast;

        /// <summary>
        /// Business object behind every data call (GetAll, GetByID, Add, Edit, Delete); it starts
        /// as null and must be assigned before any of them runs.
        /// </summary>
        public IBIZBasicBase<T> Biz = null;
        /// <summary>
        /// A completed load points ListAll at the same list as listT. If something assigns a
        /// different list, Add, BatchAddOne, Edit and Delete also apply their change to it,
        /// matching rows by id.
        /// </summary>
        public List<T> ListAll = null;
        /// <summary>
        /// Resource lookup for localized messages such as "OperationSuccess" and "PlSelectItem".
        /// </summary>
        protected ResourcesManagement crm = Language.GetLanguageRes();

        /// <summary>
        /// Single worker for loading; GetAll checks IsBusy so that only one load runs at a time.
        /// </summary>
        BackgroundWorker bgw = new BackgroundWorker();

        /// <summary>
        /// Cursor into ListT. It becomes -1 after loading an empty list (Count - 1), which is why
        /// Edit and Delete check its range first.
        /// </summary>
        int currentIndex = 0; //当前行索引
        /// <summary>
        /// Chooses the path in PerformSave and PerformSetModel; PerformAdd and PerformEdit set it.
        /// </summary>
        public enumOperationType operationType = enumOperationType.Add;

        public ControlBase()
        {

            // DoWork copies CancellationPending into e.Cancel after the fetch.
            bgw.WorkerSupportsCancellation = true;
            bgw.WorkerReportsProgress = true;

            bgw.DoWork += new DoWorkEventHandler(bgw_DoWork);
            bgw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgw_RunWorkerCompleted);
        }

        /// <summary>
        /// The list bound to the view. Assigning ListT replaces the reference that every other
        /// method works on.
        /// </summary>
        List<T> listT = new List<T>();

        public List<T> ListT
        {
            get { return listT; }
            set { listT = value; }
        }

        public int CurrentIndex
        {
            get { return currentIndex; }
            set { currentIndex = value; }
        }
        /// <summary>
        /// Written by GetAll on the caller's thread and read by bgw_DoWork on the worker thread.
        /// </summary>
        string filter = "";
        /// <summary>
        /// 多线程读取数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void bgw_DoWork(object sender, DoWorkEventArgs e)
        {

            // Runs on a worker thread. An exception is logged and leaves e.Result null, which the
            // completed handler turns into an empty list. OnShowErrorMessage is raised here on the
            // worker thread, not on the thread that started the load.
            try
            {
                WriteException.PrintLog("线程开始执行。。。");
                e.Result = Biz.GetAll(filter);
                e.Cancel = bgw.CancellationPending;
            }
            catch (Exception ex)
            {
                WriteException.Write(ex);
                if (OnShowErrorMessage != null) OnShowErrorMessage(ex.Message);
            }

        }
        /// <summary>
        /// 获取数据完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void bgw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A null result becomes a new empty list, and ListAll is aliased to the same list
            // before the view is bound and the buttons are enabled or disabled by count.
            ListT = (List<T>)e.Result;
            if (null == listT) listT = new List<T>();
            ListAll = listT;
            if (OnBindDataSource != null) OnBindDataSource(listT);
            if (OnAfterLoad != null) OnAfterLoad();
            if (OnSetButtonStatus != null) OnSetButtonStatus(listT.Count > 0 ? true : false);

            // Selects the last row: with 5 rows currentIndex becomes 4 and row 4 is pushed to the
            // form. With 0 rows it becomes -1 and neither OnSetCurrentIndex nor OnSetModel is
            // raised.
            currentIndex = ListT.Count - 1;
            if (ListT.Count > 0 && OnSetCurrentIndex != null) OnSetCurrentIndex(currentIndex);
            if (ListT.Count > 0 && OnSetModel != null) OnSetModel(ListT[currentIndex]);
        }

        /// <summary>
        /// 获取初始化数据
        /// </summary>
        /// <returns></returns>
        public virtual T GetInitModel()
        {
            // Default blank model for new entry is null. Add and ChangeStateAfterAdd use it to
            // clear the form, and so does PerformSetModel in Add mode, so overriders supply the
            // empty entity here.
            return null;
        }
        #region 提示类方法



        /// <summary>
        /// 显示错误消息
        /// </summary>
        /// <param name="Message"></param>
        public void ShowErrorMessage(string Message)
        {
            if (null != OnShowErrorMessage)
                OnShowErrorMessage(Message);
        }

        public void ShowMessage(string Message)
        {
            if (null != OnShowMessage)
                OnShowMessage(Message);
        }
        /// <summary>
        /// 设置焦点
        /// </summary>
        /// <param name="Index"></param>
        public void Focus(int Index)
        {
            if (null != OnPerfromFocus)
                OnPerfromFocus(Index);
        }
        #endregion


        /// <summary>
        /// Rebinds the current ListT without reloading and selects its last row, just as a
        /// completed load does.
        /// </summary>
        public void BindView()
        {
            if (null != OnBindDataSource)
                OnBindDataSource(ListT);

            currentIndex = ListT.Count - 1;
            if (ListT.Count > 0 && OnSetCurrentIndex != null) OnSetCurrentIndex(currentIndex);
            if (ListT.Count > 0 && OnSetModel != null) OnSetModel(ListT[currentIndex]);
        }

        /// <summary>
        /// 新增完一个数据之后，进行的状态变更
        /// </summary>
        /// <param name="t"></param>
        public void ChangeStateAfterAdd(T t)
        {

            // Used for an entity that has already been saved. It shows t, appends it and moves the
            // cursor to it, then replaces the form with GetInitModel so the view is ready for the
            // next entry. Unlike Add, it does not touch ListAll, raise OnAfterAdd or write a log.
            if (null != OnSetModel)
                OnSetModel(t);




            listT.Add(t);

            currentIndex = listT.Count - 1;

            if (null != OnSetModel)
                OnSetModel(GetInitModel());



            // Forwards the value 1 unchanged to OnPerfromFocus.
            Focus(1);

            if (null != OnBindDataSource)
                OnBindDataSource(ListT);

            if (null != OnSetCurrentIndex)
            {
                OnSetCurrentIndex(currentIndex);
            }

            if (null != OnSetButtonStatus)
            {
                OnSetButtonStatus(true);
            }
        }

        /// <summary>
        /// Adds one item of a batch without raising any view events. The entity is reloaded by id
        /// so the list holds the stored version. Call CHangeStateAfterBatchAdd once after the batch
        /// to refresh the view.
        /// </summary>
        public void BatchAddOne(T t)
        {
            t = Biz.GetByID(t.id);
            listT.Add(t);
            if (ListAll != listT && ListAll != null) ListAll.Add(t);
            currentIndex = listT.Count - 1;
            // Logging failures are swallowed so that one failing log entry cannot stop the rest of
            // the batch.
            try
            {
                EventLogBLL.CreateLog(t.GetType().ToString(), "新增", string.Format("增加信息({0}) 操作员:{1}", t.Model2String(), LoginManagement.CurrentLoginUserName));
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Finishes a batch of BatchAddOne calls. It binds once and selects currentIndex, which
        /// BatchAddOne left on the last added row.
        /// </summary>
        public void CHangeStateAfterBatchAdd()
        {
            if (null != OnBindDataSource)
                OnBindDataSource(ListT);
            Focus(1);
            if (ListT.Count > 0 && null != OnSetCurrentIndex)
            {
                OnSetCurrentIndex(currentIndex);
            }

            if (ListT.Count > 0 && null != OnSetModel)
            {
                OnSetModel(ListT[currentIndex]);
            }
        }



        /// <summary>
        /// 修改实体数据完成后，进行的状态改变
        /// </summary>
        /// <param name="t"></param>
        public void ChangeStateAfterEdit(T t)
        {
            // Replaces the list entry whose id matches t. If no id matches, the list is unchanged
            // and newIndex stays 0. currentIndex and ListAll are not updated here.
            if (null != OnSetModel)
                OnSetModel(t);

            int newIndex = 0;
            for (int i = 0; i < ListT.Count; i++)
            {
                if (ListT[i].id == t.id)
                {
                    ListT[i] = t;
                    newIndex = i;
                    break;
                }
            }

            if (null != OnBindDataSource)
                OnBindDataSource(ListT);


            Focus(1);

            if (null != OnSetCurrentIndex)
            {
                OnSetCurrentIndex(newIndex);
            }
        }

        /// <summary>
        /// 数据加载前
        /// </summary>
        public void BeforeLoad()
        {
            if (OnBeforeLoad != null) OnBeforeLoad();
        }
        /// <summary>
        /// 数据加载后
        /// </summary>
        public void AfterLoad()
        {
            if (OnAfterLoad != null) OnAfterLoad();
        }

        /// <summary>
        /// 根据ID取得对象
        /// </summary>
        /// <param name="SID">安全ID</param>
        /// <param name="ID">对象的ID</param>
        /// <returns></returns>
        public T GetByID(int SID, int ID)
        {
            // Fetches by ID and pushes the entity to the form; the list and the cursor are left
            // unchanged.
            T t = Biz.GetByID(ID);
            if (null != OnSetModel)
                OnSetModel(t);

            return t;
        }

        /// <summary>
        /// 获取所有数据
        /// </summary>
        /// <param name="CurrentPageIndex"></param>
        public virtual void GetAll(int CurrentPageIndex, string Filter)
        {
            // If a load is already running, it shows the busy message and returns without starting
            // another. OnBeforeLoad is raised only after the worker has been started.
            filter = Filter;
            if (bgw.IsBusy)
            {
                if (null != OnShowErrorMessage)
                    OnShowErrorMessage("对不起，系统繁忙！");
                return;
            }
            WriteException.PrintLog("线程开始启动。。。" + typeof(T).ToString());
            bgw.RunWorkerAsync();

            if (OnBeforeLoad != null) OnBeforeLoad();
        }
        /// <summary>
        /// 根据页数获取数据
        /// </summary>
        /// <param name="CurrentPageIndex"></param>
        /// <returns></returns>
        public virtual void GetAll(int CurrentPageIndex)
        {
            // Loads with an empty filter.
            GetAll(CurrentPageIndex, "");
        }

        #region 增删改的操作
        /// <summary>
        /// 处理返回的结果类型
        /// </summary>
        /// <param name="resultInfo">返回结果集</param>
        public virtual void ProcessResultType(ResultInfo ResultInfo)
        {

        }

        /// <summary>
        /// Maps negative result codes from Biz to error types: -1 to NoPermissions, -2 to
        /// UnknownError, -3 to NotExist and -4 to Exist. Any other value keeps the ErrorType
        /// default. The result goes to the virtual overload, whose base body does nothing; in this
        /// class only Delete calls this mapping.
        /// </summary>
        void ProcessResultType(int ResultInfo)
        {
            ResultInfo resultInfo = new ResultInfo();
            switch (ResultInfo)
            {
                case -1:
                    resultInfo.ErrorType = enumErrorType.NoPermissions;
                    break;
                case -2:
                    resultInfo.ErrorType = enumErrorType.UnknownError;
                    break;
                case -3:
                    resultInfo.ErrorType = enumErrorType.NotExist;
                    break;
                case -4:
                    resultInfo.ErrorType = enumErrorType.Exist;
                    break;
            }
            ProcessResultType(resultInfo);
        }

        /// <summary>
        /// 新增数据
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public virtual bool Add(T t)
        {
            // id is reset to 0 so Biz sees a new entity. If Biz does not write the new id back,
            // the positive result is used as the id: a result of 57 with t.id still 0 gives t.id =
            // 57, then the row is reloaded by that id.
            t.id = 0;
            int result = Biz.Add(t);
            // A result of zero or less returns false with no message and no change to the list.
            if (result > 0)
            {
                if (t.id == 0) t.id = result;
                t = Biz.GetByID(t.id);

                //设置实体
                if (null != OnSetModel)
                    OnSetModel(t);


                listT.Add(t);
                if (ListAll != listT && ListAll != null) ListAll.Add(t);

                currentIndex = listT.Count - 1;
                //添加后事件;
                if (null != OnAfterAdd)
                    OnAfterAdd(t);
                Focus(1);

                //UI绑定数据
                if (null != OnBindDataSource)
                    OnBindDataSource(ListT);

                // After OnAfterAdd and the rebind, the form is cleared with GetInitModel while the
                // cursor still points at the new last row.
                if (null != OnSetModel)
                    OnSetModel(GetInitModel());

                //控制UI 导航栏位置
                if (null != OnSetCurrentIndex)
                {
                    OnSetCurrentIndex(currentIndex);
                }

                if (null != OnSetButtonStatus)
                {
                    OnSetButtonStatus(true);
                }
                // Logging and the success message come last, after the view has been updated.
                EventLogBLL.CreateLog(t.GetType().ToString(), "增加", string.Format("增加信息({0}) 操作员:{1}", t.Model2String(), LoginManagement.CurrentLoginUserName));
                ShowMessage(crm.GetString("OperationSuccess"));
                return true;
            }
            {
                return false;
            }
        }


        /// <summary>
        /// 修改数据
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public bool Edit(T t)
        {
            // Edit uses the selected row, not t's own id, to decide which record changes.
            if (currentIndex < 0 || currentIndex >= listT.Count)
            {
                ShowErrorMessage(crm.GetString("PlSelectItem"));
                return false;
            }
            T oldModel = ListT[currentIndex];
            // Copies the selected row's id onto t: if currentIndex is 2 and that row has id 15, t
            // is saved as id 15.
            t.id = oldModel.id;
            int result = Biz.Edit(t);
            if (result > 0)
            {
                // Finds the row by id, defaulting to index 0, then swaps in t in ListT and, when
                // it is a different list, in ListAll.
                int newIndex = 0;
                for (int i = 0; i < ListT.Count; i++)
                {
                    if (ListT[i].id == t.id)
                    {
                        ListT[i] = t;
                        newIndex = i;
                        break;
                    }
                }
                if (ListAll != listT && ListAll != null)
                {
                    for (int i = 0; i < ListAll.Count; i++)
                    {
                        if (ListAll[i].id == t.id)
                        {
                            ListAll[i] = t;
                            break;
                        }
                    }
                }

                //UI绑定
                if (null != OnBindDataSource)
                    OnBindDataSource(ListT);

                if (null != OnAfterEdit)
                    OnAfterEdit(ListT[newIndex]);
                // Reselects the edited row, which pushes it to the form and refreshes the
                // navigation button states.
                this.setCurrentIndex(newIndex);
                Focus(1);
                EventLogBLL.CreateLog(t.GetType().ToString(), "修改", string.Format("修改信息({0}) 操作员:{1}", t.Model2String(), LoginManagement.CurrentLoginUserName));
                ShowMessage(crm.GetString("OperationSuccess"));
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// 删除数据
        /// </summary>
        /// <returns></returns>
        public bool Delete()
        {
            // The selected row is the one deleted, so an out-of-range cursor stops here with a
            // "select an item" message.
            if (currentIndex < 0 || currentIndex >= listT.Count)
            {
                ShowErrorMessage(crm.GetString("PlSelectItem"));
                return false;
            }
            T model = ListT[currentIndex];
            // Rows flagged IsSystemData are refused before Biz is called.
            if (model.IsSystemData)
            {
                ShowErrorMessage("对不起，系统数据，不能删除！");
                return false;
            }
            int result = Biz.Delete(model);
            if (result > 0)
            {
                // Finds the position of the deleted row in ListT by id.
                int index = 0;
                for (int i = 0; i < ListT.Count; i++)
                {
                    if (ListT[i].id == model.id)
                    {
                        ListT[i] = model;
                        index = i;
                        break;
                    }
                }
                // A separate ListAll loses the row by id as well; if no id matches (n stays -1),
                // nothing is removed.
                if (ListAll != listT && ListAll != null)
                {
                    int n = -1;
                    for (int i = 0; i < ListAll.Count; i++)
                    {
                        if (ListAll[i].id == model.id)
                        {
                            n = i;
                            break;
                        }
                    }
                    if (n >= 0) ListAll.RemoveAt(n);
                }


                //触发事件
                if (null != OnAfterDelete)
                    OnAfterDelete(ListT[index]);
                // OnAfterDelete above still sees the row, because it is removed only here.
                ListT.RemoveAt(index);
                //绑定数据
                if (null != OnBindDataSource)
                    OnBindDataSource(ListT);
                if (ListT.Count > 0)
                {
                    // Clamps the selection after removal: deleting index 2 of 3 rows leaves 2
                    // rows, so index becomes 1. Deleting index 0 keeps index 0, which is now the
                    // next row.
                    if (index > ListT.Count - 1) index = ListT.Count - 1;
                    if (null != OnSetCurrentIndex)
                        OnSetCurrentIndex(index);
                    if (null != OnSetModel)
                        OnSetModel(listT[index]);
                    if (OnSetButtonStatus != null) OnSetButtonStatus(true);
                    EventLogBLL.CreateLog(model.GetType().ToString(), "删除", string.Format("删除信息({0}) 操作员:{1}", model.Model2String(), LoginManagement.CurrentLoginUserName));

                    ShowMessage(crm.GetString("OperationSuccess"));
                }
                else
                {
                    // The list is now empty, so buttons are disabled and nothing is selected.
                    if (null != OnSetButtonStatus)
                        OnSetButtonStatus(false);
                    EventLogBLL.CreateLog(model.GetType().ToString(), "删除", string.Format("删除信息({0}) 操作员:{1}", model.Model2String(), LoginManagement.CurrentLoginUserName));

                    ShowMessage(crm.GetString("OperationSuccess"));

                }
                currentIndex = index;
                return true;
            }
            {
                // On failure the Biz code is mapped through ProcessResultType(int) before
                // returning false.
                ProcessResultType(result);
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Only raises OnClose; closing the form is left to the handler.
        /// </summary>
        public void Close()
        {
            if (null != OnClose)
                OnClose();
        }






        #region 导航栏操作
        /// <summary>
        /// 设置 第一行
        /// </summary>
        public void MoveFirst()
        {
            // currentIndex is set even when the list is empty; setCurrentIndex then ignores the
            // out-of-range value and raises nothing.
            currentIndex = 0;
            setCurrentIndex(currentIndex);
        }
        /// <summary>
        /// 设置 上一行
        /// </summary>
        public void MovePrevious()
        {
            // Stays on row 0 at the top, but still re-raises the current row's state.
            if (currentIndex > 0)
                currentIndex--;
            setCurrentIndex(currentIndex);
        }
        /// <summary>
        /// 设置 下一行
        /// </summary>
        public void MoveNext()
        {
            // Stays on the last row at the bottom, but still re-raises the current row's state.
            if (currentIndex < ListT.Count - 1)
                currentIndex++;
            setCurrentIndex(currentIndex);
        }
        /// <summary>
        /// 设置 最后一行
        /// </summary>
        public void MoveLast()
        {
            currentIndex = ListT.Count - 1;
            setCurrentIndex(currentIndex);
        }
        /// <summary>
        /// 根据index 修改当前MODEL和 导航栏文本
        /// </summary>
        /// <param name="CurrentIndex"></param>
        void setCurrentIndex(int CurrentIndex)
        {
            // Indexes outside 0..Count-1 are ignored. For row 0 of 3, first and previous are
            // disabled and next and last are enabled; for row 2 of 3, the reverse.
            if (CurrentIndex >= 0 && CurrentIndex <= ListT.Count - 1)
            {
                currentIndex = CurrentIndex;
                if (null != OnSetModel)
                    OnSetModel(ListT[currentIndex]);
                if (null != OnSetCurrentIndex)
                    OnSetCurrentIndex(currentIndex);
                if (null != OnSetMoveFirst)
                    OnSetMoveFirst(currentIndex > 0 ? true : false);
                if (null != OnSetMovePrevious)
                    OnSetMovePrevious(currentIndex > 0 ? true : false);
                if (null != OnSetMoveNext)
                    OnSetMoveNext(currentIndex < ListT.Count - 1 ? true : false);
                if (null != OnSetMoveLast)
                    OnSetMoveLast(currentIndex == ListT.Count - 1 ? false : true);

            }
        }
        /// <summary>
        /// 设置CURRENT INDEX
        /// </summary>
        /// <param name="CurrentIndex"></param>
        public void SetCurrentIndex(int CurrentIndex)
        {
            // Same as setCurrentIndex except that OnSetCurrentIndex is not raised; only the model
            // and the four navigation flags are pushed.
            if (CurrentIndex >= 0 && CurrentIndex <= ListT.Count - 1)
            {
                currentIndex = CurrentIndex;
                if (null != OnSetModel)
                    OnSetModel(ListT[currentIndex]);
                if (null != OnSetMoveFirst)
                    OnSetMoveFirst(currentIndex > 0 ? true : false);
                if (null != OnSetMovePrevious)
                    OnSetMovePrevious(currentIndex > 0 ? true : false);
                if (null != OnSetMoveNext)
                    OnSetMoveNext(currentIndex < ListT.Count - 1 ? true : false);
                if (null != OnSetMoveLast)
                    OnSetMoveLast(currentIndex == ListT.Count - 1 ? false : true);

            }
        }
        #endregion


        #region 按钮操作事件
        /// <summary>
        /// 用户操作增加按钮，要进行的操作
        /// </summary>
        public void PerformSetModel()
        {
            // In Add mode the form gets the blank model; otherwise it shows the selected row in
            // Edit mode. Both paths then forward focus value 1.
            if (operationType == enumOperationType.Add)
            {
                if (null != OnSetModel)
                    OnSetModel(GetInitModel());
                if (null != OnSetUIStatus)
                    OnSetUIStatus(enumOperationType.Add);
            }
            else
            {
                if (null != OnSetUIStatus)
                    OnSetUIStatus(enumOperationType.Edit);
                setCurrentIndex(currentIndex);
            }
            Focus(1);
        }

        /// <summary>
        /// 执行增加操作
        /// </summary>
        public void PerformAdd()
        {
            // The mode is set before OnPerformAdd so that a later PerformSave goes to Add.
            operationType = enumOperationType.Add;
            if (null != OnPerformAdd)
                OnPerformAdd();
        }

        /// <summary>
        /// 执行修改操作
        /// </summary>
        public void PerformEdit()
        {
            // Requires a valid selection: ListT[currentIndex] throws for an out-of-range cursor
            // before the mode changes to Edit.
            T t = ListT[currentIndex];

            operationType = enumOperationType.Edit;
            if (null != OnPerformEdit)
                OnPerformEdit();
        }

        /// <summary>
        /// 执行删除操作
        /// </summary>
        public void PerformDelete()
        {
            if (null != OnPerformDelete)
                OnPerformDelete();
        }

        /// <summary>
        /// 执行保存操作
        /// </summary>
        public virtual bool PerformSave(T t)
        {

            // Sends the entity to Add or Edit according to the last PerformAdd or PerformEdit
            // call. The mode starts as Add.
            if (operationType == enumOperationType.Add)
            {
                return Add(t);
            }
            else
            {
                return Edit(t);
            }

        }
        #endregion
    }
}
