/*
 * Builds the management centre's main window from three parts: a menu bar filtered by the
 * logged-in user's rights, one tab that hosts a single function module at a time, and a
 * lane-monitoring tab for this workstation's devices. Choosing a menu item creates the module by
 * class name through reflection and closes and disposes the previous one. For record-editing
 * modules it also adds a record grid and Add/Save/Delete/Cancel buttons wired to the module's
 * IActionBase methods. On load, each local device gets a status block and a video view, and a
 * RealTimeWatch is started whose callbacks are marshaled onto the UI thread. Closing runs the
 * shift handover first and then stops the watch.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ElsaFen.Common.Entities;
using ElsaFen.Common.Model;
using ElsaFen.Common.Model.Enum;
using ElsaFen.MC.BLL.ChargingStandard;
using ElsaFen.MC.BLL.DeviceManage;
using ElsaFen.MC.BLL.SystemSetting;
using ElsaFen.MC.Controls.DeviceManage;
using ElsaFen.MC.UI.DeviceManage;
using ElsaFen.UI.ControlBase;
using ElsaFen.UI.Controls.DeviceManage;
using ElsaFen.UI.Interfaces;
using Framework.Global.Enviroment;
using Framework.Language;
using Framework.Utility;

namespace ElsaFen.UI.Main
{
    using IssueManage = ElsaFen.Common.Entities.IssueManage;
    using Menu = ElsaFen.Common.Entities.Menu;

    /// <summary>
    /// 主窗体：菜单（按登录用户的权限）打开的功能模块，及本工作站车道的实时监控
    /// </summary>
    public class FrmMain : Form
    {
        /// <summary>
        /// 界面模块所在的程序集（菜单的ModelName没有以程序集名开头时在其中查找）
        /// </summary>
        private static readonly string[] moduleAssemblies = { "ElsaFen.MC.Controls", "ElsaFen.MC.UI.Report", "ElsaFen.MC.UI.SystemSetting", "ElsaFen.MC.UI.DeviceManage" };

        private ResourcesManagement crm = Language.GetLanguageRes();
        private MenuStrip menuStrip = new MenuStrip();
        private TabControl tabMain = new TabControl();
        private TabPage pageMonitor = new TabPage();
        private TabPage pageModule = new TabPage();
        private FlowLayoutPanel pnlDeviceStatus = new FlowLayoutPanel();
        private ListBox lstRecord = new ListBox();
        /// <summary>
        /// Holds the module shown on pageModule, which stays null until the first menu choice and
        /// is closed and disposed before the next module replaces it.
        /// </summary>
        private Control currentModule;
        private DataGridView gridRecord = new DataGridView();
        private FlowLayoutPanel pnlFunction = new FlowLayoutPanel();
        private RealTimeWatch realTimeWatch;
        /// <summary>
        /// Status blocks are keyed by park_device.id so that status callbacks can find their block.
        /// If a device id appears twice, only the last block stays in the map, although both are
        /// shown.
        /// </summary>
        private Dictionary<int, DeviceStatusTC> deviceStatus = new Dictionary<int, DeviceStatusTC>();
        private FlowLayoutPanel pnlAV = new FlowLayoutPanel();
        private FlowLayoutPanel pnlLaneFunction = new FlowLayoutPanel();
        /// <summary>
        /// 设备的视图号(park_device.avoption) → 视图
        /// </summary>
        private Dictionary<int, AVCapture> avCaptures = new Dictionary<int, AVCapture>();

        public FrmMain()
        {
            Text = CommonString.ProductName + " - " + LoginManagement.CurrentLoginUserName;
            Size = Screen.PrimaryScreen.WorkingArea.Size;
            WindowState = FormWindowState.Maximized;
            pageMonitor.Text = crm.GetString("RealTimeMonitor", "Lane monitor");
            pnlDeviceStatus.Dock = DockStyle.Top;
            pnlDeviceStatus.AutoSize = true;
            lstRecord.Dock = DockStyle.Fill;
            pnlAV.Dock = pnlLaneFunction.Dock = DockStyle.Top;
            pnlAV.AutoSize = pnlLaneFunction.AutoSize = true;
            // WinForms docks controls from the last added to the first. So pnlLaneFunction takes
            // the top edge, pnlDeviceStatus and pnlAV stack beneath it, and lstRecord, added
            // first, fills what remains.
            pageMonitor.Controls.Add(lstRecord);
            pageMonitor.Controls.Add(pnlAV);
            pageMonitor.Controls.Add(pnlDeviceStatus);
            pageMonitor.Controls.Add(pnlLaneFunction);
            tabMain.Dock = DockStyle.Fill;
            tabMain.TabPages.Add(pageMonitor);
            // Adding menuStrip after tabMain lets the menu claim the top edge first, while the tab
            // fills the rest.
            Controls.Add(tabMain);
            Controls.Add(menuStrip);
            MainMenuStrip = menuStrip;
            // The menus are built in the constructor, so LoginManagement must already hold the
            // logged-in user when the form is created.
            LoadMenu();
        }

        /// <summary>
        /// 读菜单文件，只列出登录用户有查看权限的菜单
        /// </summary>
        private void LoadMenu()
        {
            // The menu file is read from the startup folder every time the form is built, and
            // GetFirstMenu is called before SystemMenuList is enumerated.
            MenuBLL.LoadMenuFile(Path.Combine(INI.AppStartupPath, "Menu.xml"));
            MenuBLL.GetFirstMenu();
            foreach (Menu firstMenu in MenuBLL.SystemMenuList)
            {
                // A first-level menu without rights is skipped together with all its children. One
                // whose children are all filtered out still appears, with an empty drop-down.
                if (!CheckAction.GetRightWithFirstMenu(LoginManagement.loginUser, firstMenu.MenuNo))
                    continue;
                ToolStripMenuItem item = new ToolStripMenuItem(crm.GetString(firstMenu.MenuFlag, firstMenu.Remark));
                foreach (Menu secondMenu in firstMenu.childMenuList)
                {
                    if (!CheckAction.GetRightWithSecondMenu(LoginManagement.loginUser, secondMenu.MenuFlag))
                        continue;
                    // Each drop-down handler captures its own local copy, so a click opens the
                    // menu that item was built for.
                    Menu menu = secondMenu;
                    item.DropDownItems.Add(crm.GetString(menu.MenuFlag, menu.Remark), null, (sender, e) => OpenModule(menu));
                }
                menuStrip.Items.Add(item);
            }
        }

        /// <summary>
        /// 按类名创建菜单的功能模块，放入工作区
        /// </summary>
        private void OpenModule(Menu menu)
        {
            MenuBLL.CurrentMenu = menu;
            // The new module is created before the current one is touched, so if creation throws,
            // the old module stays open. The assembly name comes from GetAssemblyName and is null
            // when no candidate assembly holds the class.
            Control module = (Control)fun.CreateObj(menu.ModelName, GetAssemblyName(menu.ModelName));
            //切换模块时先关闭（注销订阅、停止线程）再释放
            if (currentModule is ModuleBase)
                ((ModuleBase)currentModule).Close();
            if (currentModule != null)
                currentModule.Dispose();
            currentModule = module;
            currentModule.Dock = DockStyle.Fill;
            pageModule.Text = crm.GetString(menu.MenuFlag, menu.Remark);
            // Clearing the page also removes the previous record grid and button panel, which are
            // added back only for modules that get a record frame.
            pageModule.Controls.Clear();
            pageModule.Controls.Add(currentModule);
            // Only modules implementing IActionBase whose menu has parameters get the record
            // frame; any other module fills the page on its own.
            if (module is IActionBase && menu.menuparaList != null)
                ShowRecordFrame(menu, (IActionBase)module);
            // The module page is added to the tabs on the first opening and reused after that.
            if (!tabMain.TabPages.Contains(pageModule))
                tabMain.TabPages.Add(pageModule);
            tabMain.SelectedTab = pageModule;
        }

        /// <summary>
        /// 记录编辑模块的外框：左边按菜单参数列出记录（选中即显示在模块中），上边是新增、保存、删除、取消按钮
        /// </summary>
        private void ShowRecordFrame(Menu menu, IActionBase module)
        {
            // Only the first menu parameter describes the grid, and an empty menuparaList makes
            // this index throw.
            Menupara para = menu.menuparaList[0];
            //每个模块一个新的记录列表，旧列表的选择事件不再调用已关闭的模块
            gridRecord.Dispose();
            gridRecord = new DataGridView();
            gridRecord.Dock = DockStyle.Left;
            // The grid width is three times the first column's width, so a column width of 80
            // gives a 240-pixel grid.
            gridRecord.Width = para.field1_columnwidth * 3;
            gridRecord.ReadOnly = true;
            gridRecord.AllowUserToAddRows = false;
            gridRecord.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridRecord.AutoGenerateColumns = false;
            gridRecord.Columns.Clear();
            gridRecord.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = para.field1_name, HeaderText = crm.GetString(para.field1_caption, para.field1_caption), Visible = para.field1_visible, Width = para.field1_columnwidth });
            // The first column keeps its configured width, and the second stretches over the rest
            // of the grid.
            gridRecord.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = para.field2_name, HeaderText = crm.GetString(para.field2_caption, para.field2_caption), Visible = para.field2_visible, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            // Looks up the public static FactoryTC method named by menu_dal_name, calls it with no
            // arguments, and calls FindAll on the result through dynamic binding. A name FactoryTC
            // lacks makes GetMethod return null and the call throw. It is kept as a function so
            // Save and Delete can re-query the list.
            Func<System.Collections.IList> records = () => (System.Collections.IList)((dynamic)typeof(ElsaFen.MC.IDAL.FactoryTC).GetMethod(para.menu_dal_name).Invoke(null, null)).FindAll();
            gridRecord.DataSource = records();
            // Selecting a row hands the record object bound to that row to the module for display.
            gridRecord.SelectionChanged += (sender, e) => { if (gridRecord.CurrentRow != null) module.LoadData(gridRecord.CurrentRow.DataBoundItem); };
            pnlFunction.Controls.Clear();
            pnlFunction.Dock = DockStyle.Top;
            pnlFunction.AutoSize = true;
            bool isNew;
            AddFunction(pnlFunction, menu, "Add", "Add", () => module.AppendNewData());
            // The list is reloaded only when SaveData returns a non-null result, and after Delete
            // only when DeleteData returns true.
            AddFunction(pnlFunction, menu, "Edit", "Save", () => { if (module.SaveData(out isNew) != null) gridRecord.DataSource = records(); });
            AddFunction(pnlFunction, menu, "Delete", "Delete", () => { if (module.DeleteData()) gridRecord.DataSource = records(); });
            // Cancel passes no menu, so AddFunction leaves it enabled for every user.
            AddFunction(pnlFunction, null, null, "Cancel", () => module.DeleteData(true));
            pnlFunction.Visible = menu.FunctionBtnVisiable;
            gridRecord.Visible = menu.GridListVisiable;
            // These are added after the module, so the button panel docks at the top first, the
            // grid takes the left edge below it, and the module fills the remaining space.
            pageModule.Controls.Add(gridRecord);
            pageModule.Controls.Add(pnlFunction);
        }

        /// <summary>
        /// 功能按钮，只在登录用户有该操作权限时可用（取消和车道操作按钮没有菜单，总可用）
        /// </summary>
        private void AddFunction(FlowLayoutPanel panel, Menu menu, string action, string text, Action click)
        {
            Button button = new Button { Text = crm.GetString(text, text), AutoSize = true };
            // The button is enabled when there is no menu, or when the user holds this action's
            // right under the menu's MenuFlag.
            button.Enabled = menu == null || CheckAction.GetRightWithActionButton(LoginManagement.loginUser, menu.MenuFlag, action);
            button.Click += (sender, e) => click();
            panel.Controls.Add(button);
        }

        /// <summary>
        /// 类所在的程序集：类名中能加载的最长命名空间，否则为含有该类的界面程序集
        /// </summary>
        private static string GetAssemblyName(string className)
        {
            List<string> names = new List<string>();
            // Collects each namespace prefix of the class name, longest first, so "A.B.C.D" yields
            // "A.B.C", "A.B" and "A". A name without dots yields none, and the loop stops before a
            // dot at index 0.
            for (int i = className.LastIndexOf('.'); i > 0; i = className.LastIndexOf('.', i - 1))
                names.Add(className.Substring(0, i));
            // The fixed UI assemblies are tried only after every prefix has been tried.
            names.AddRange(moduleAssemblies);
            foreach (string name in names)
            {
                try
                {
                    // The first name whose assembly loads and contains the class is returned. A
                    // missing assembly file is skipped, while any other load error propagates.
                    if (Assembly.Load(name).GetType(className) != null)
                        return name;
                }
                catch (FileNotFoundException)
                {
                }
            }
            // Reached only when no candidate assembly held the class.
            return null;
        }

        #region 实时监控
        /// <summary>
        /// 为本工作站的车道启动实时监控，每个设备一个状态块和一个视图（视频、抓拍图和车牌）；登录用户在本工作站还没有上班记录时开始上班
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Without local workstation info, no devices are monitored and realTimeWatch stays
            // null, so closing skips the handover.
            if (EnvironmentInfo.LocalInfo == null)
                return;
            foreach (park_device device in EnvironmentInfo.LocalDeviceInfoList)
            {
                DeviceStatusTC status = new DeviceStatusTC();
                status.DeviceInfo = device;
                deviceStatus[device.id] = status;
                pnlDeviceStatus.Controls.Add(status);
                // Each device view is a 360×300 group box titled with the device name.
                GroupBox box = new GroupBox { Text = device.name, Size = new Size(360, 300) };
                // Tag holds the avoption, which AV_MouseDoubleClick casts back to int when it
                // opens the big-picture window.
                AVCapture av = new AVCapture { Dock = DockStyle.Fill, ShowCarNO = true, Tag = device.avoption };
                av.MouseDoubleClick += AV_MouseDoubleClick;
                box.Controls.Add(av);
                pnlAV.Controls.Add(box);
                // Views are keyed by avoption so that video and plate callbacks can find them. If
                // an avoption repeats, only the last view stays reachable.
                avCaptures[device.avoption] = av;
            }
            //上班：未交班的记录结束时间为GetFirstDateTime()，交班时由frmUserWork结束
            UserWorkRecord workRecord = new UserWorkRecord();
            // A work record is started only when GetLastUserID finds none for this workstation
            // name.
            if (workRecord.GetLastUserID(EnvironmentInfo.CurrentWorkStationName) == null)
                workRecord.Update(new ParkUserWorkRecord { UserID = LoginManagement.loginUser.First().id, UserName = LoginManagement.CurrentLoginUserName,
                    WorkStationName = EnvironmentInfo.CurrentWorkStationName, pavilio_id = EnvironmentInfo.LocalInfo.id, StartDate = DateTime.Now, EndDate = ReportDateTimeFormat.GetFirstDateTime() });
            realTimeWatch = new RealTimeWatch();
            // The watch's callbacks may arrive on another thread. BeginInvoke queues each handler
            // on the form's UI thread without blocking the caller.
            realTimeWatch.OnRecordCallback += (eventType, record, cardInfo, message) => BeginInvoke(new Action(() => ShowRecord(eventType, record, cardInfo, message)));
            realTimeWatch.OnSetStatusCallback += (device, status) => BeginInvoke(new Action(() => SetDeviceStatus(device, status)));
            realTimeWatch.OnAVCallback += (avoption, control) => BeginInvoke(new Action(() => AddAV(avoption, (Control)control)));
            // Plate text for an avoption without a view is dropped.
            realTimeWatch.OnSetCarNOCallback += (avoption, carNO) => BeginInvoke(new Action(() => { AVCapture av; if (avCaptures.TryGetValue(avoption, out av)) av.CarNO = carNO; }));
            // The watch is started only after all four handlers are attached.
            realTimeWatch.Start();
            // The lane buttons pass no menu, so they are enabled for every user.
            AddFunction(pnlLaneFunction, null, null, "frmOpenGateVisitTC", () => new frmOpenGateVisitTC(realTimeWatch).Show(this));
            AddFunction(pnlLaneFunction, null, null, "QueryCarOutMonitor", () => new frmQueryCarCharge().Show(this));
            AddFunction(pnlLaneFunction, null, null, "frmUserWork", () => new frmUserWork(false).Show(this));
        }

        /// <summary>
        /// 设备的视频控件放入它的视图；双击视频同双击视图
        /// </summary>
        private void AddAV(int avoption, Control control)
        {
            AVCapture av;
            if (!avCaptures.TryGetValue(avoption, out av))
                return;
            // Removing the handler before adding it keeps it from being attached twice when the
            // same control is handed over again.
            control.MouseDoubleClick -= AV_MouseDoubleClick;
            control.MouseDoubleClick += AV_MouseDoubleClick;
            av.AddAV(control);
        }

        /// <summary>
        /// 双击监控页上的视图：在大图窗口中显示，关闭大图时放回原处
        /// </summary>
        private void AV_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The sender is either the view itself or a video control placed inside it, whose
            // parent is the view.
            AVCapture av = sender as AVCapture ?? (AVCapture)((Control)sender).Parent;
            // A view that is currently shown in the big-picture window belongs to another form and
            // is ignored.
            if (av.FindForm() != this)
                return;
            Control box = av.Parent;
            frmBigPic bigPic = new frmBigPic((int)av.Tag, av) { FormCaption = box.Text };
            // When the big-picture window hands the control back, it goes into the group box the
            // view came from.
            bigPic.OnAVCallBack += (avoption, control) => box.Controls.Add((Control)control);
            bigPic.Show(this);
        }

        /// <summary>
        /// 车道运行时退出前先交班（交班后frmUserWork退出程序）
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The handover dialog runs modally before the base closing logic, and only while
            // monitoring is running.
            if (realTimeWatch != null)
                new frmUserWork(true).ShowDialog(this);
            base.OnFormClosing(e);
            // The watch is stopped only when no handler has cancelled the close.
            if (!e.Cancel && realTimeWatch != null)
            {
                realTimeWatch.Stop();
                realTimeWatch = null;
            }
        }

        private void SetDeviceStatus(park_device device, DeviceStatusInfo status)
        {
            DeviceStatusTC control;
            // Statuses for devices that have no block are ignored.
            if (deviceStatus.TryGetValue(device.id, out control))
                control.SetDeviceStatus(status);
        }

        /// <summary>
        /// 列出车道的记录，需要收费员处理时弹出相应的开闸窗口
        /// </summary>
        private void ShowRecord(enumRecordCallbackEvent eventType, object record, IssueManage cardInfo, string message)
        {
            // Each line shows the current time as yyyy-MM-dd HH:mm:ss, the event, the plate from
            // GetCarNO and the message, with the newest line at the top.
            lstRecord.Items.Insert(0, string.Format("{0:yyyy-MM-dd HH:mm:ss}  {1}  {2}  {3}", DateTime.Now, eventType, GetCarNO(record), message));
            // Only these three events open a gate window; every other event is only listed.
            switch (eventType)
            {
                case enumRecordCallbackEvent.出场收费显示:
                    new frmTempCarOpenGate(realTimeWatch, (park_parking_meter)record, cardInfo).Show(this);
                    break;
                case enumRecordCallbackEvent.ReviseCarNO:
                    // The third argument tells the window whether the record is an entry record.
                    new frmResviseCarNO(realTimeWatch, record, record is park_recordin, cardInfo).Show(this);
                    break;
                case enumRecordCallbackEvent.VisitorOpenGate:
                    new frmMonthCarOpenGate(realTimeWatch, record, cardInfo).Show(this);
                    break;
            }
        }

        private static string GetCarNO(object record)
        {
            if (record is park_recordin)
                return ((park_recordin)record).car_number;
            // An exit charge record takes its plate from the linked exit record.
            if (record is park_parking_meter)
                return ((park_parking_meter)record).Park_recordout.car_number;
            if (record is RecogniseResultInfo)
                return ((RecogniseResultInfo)record).CarNo;
            // Any other record type, including null, gives an empty plate.
            return string.Empty;
        }
        #endregion
    }
}
