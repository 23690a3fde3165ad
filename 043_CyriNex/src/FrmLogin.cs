/*
 * Runs a login window for a watchhouse client. On load it checks for a stored registration key,
 * opens the settings dialog when there is none, and sends a registration request through the
 * WebSocket helpers. Public methods (GetRegisterInfo, ReturnRegeditMessage, WatchhouseMessage,
 * WatchhouseMessageEdit, InMainForm) take result codes and JSON objects from outside the form.
 * They enable the input panel, load remembered accounts, fill the shared StaticHelper watchhouse,
 * device and release-reason data, and store the logged-in manager. The login button only sends the
 * credentials; DialogResult.OK is set only in InMainForm, and most state is shared through static
 * StaticHelper fields.
 */
using Controls_ZHW;
using DeviceSDK;
using FilesHelper;
using Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace CyriNex
{
    public partial class FrmLogin : Form
    {
        /// <summary>
        /// Accounts read by GetHistoryLoginUser; it stays null until that method runs, and
        /// InMainForm only looks up or saves the account when it is not null.
        /// </summary>
        private List<ManagerVO> LstHistoryUser;

        /// <summary>
        /// Screen coordinates of the last drag anchor; the head-panel mouse handlers use it to move
        /// the borderless window.
        /// </summary>
        private Point mouseDownPosition;

        private Panel pnlMain;
        private PictureBox picClose;
        private CustomeButton btnLogin;
        private PictureBox picSetting;
        private ComboBox cmbLoginName;
        private TextBox txtLoginPassword;
        private Label lblLoginPassword;
        private Label lblLoginUser;
        private CheckBox chkRememberInfo;
        private Label lblPasswordVerity;
        private Label lblUserVerity;
        private Label lblLoginTime;
        private Label lblWatchhouse;
        private Label lblWatchhouseInfo;
        private ComboBox cmbLanguage;
        private Label lblRegister;
        private Label lblRememberInfo;
        private PictureBox picAbout;
        private PictureBox picPasswordView;
        private Button button1;

        //保存注册请求的结果
        private int regeditRet = -1;

        /// <summary>
        /// Message popup created in FrmLogin_Load only when still null, so a caller may assign one
        /// before the form loads; every result message in this form goes through it.
        /// </summary>
        public UCMessage ucMessage = null;

        //鼠标左键按下标识
        private bool isMouseDown = false;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The credentials are kept for auto-login, which ReturnRegeditMessage performs after a
        /// successful registration result when isAutoLogin is true; the shared
        /// StaticHelper.loginIndex is reset to 0 each time a login form is built.
        /// </summary>
        public FrmLogin(string loginName, string password, bool isAutoLogin = false)
        {
            InitializeComponent();
            StaticHelper.loginIndex = 0;
            this.loginName = loginName;
            this.password = password;
            this.isAutoLogin = isAutoLogin;
        }

        private void picSetting_Click(object sender, EventArgs e)
        {
            try
            {
                NoteOperation.WriteNote("操作", "进入设置界面", MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                //写入操作日志
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "进入设置界面:" + MethodBase.GetCurrentMethod().DeclaringType.Name), MethodBase.GetCurrentMethod().DeclaringType.Name);
                // A new settings dialog replaces whatever StaticHelper.frmUpLoadManage held, so
                // InMainForm closes this latest instance on login.
                StaticHelper.frmUpLoadManage = new FrmUpLoadManage();
                StaticHelper.frmUpLoadManage.StartPosition = FormStartPosition.CenterParent;
                if (StaticHelper.frmUpLoadManage.ShowDialog() == DialogResult.OK)
                {
                    // The panel stays disabled while registration is re-sent; in this class only
                    // GetRegisterInfo or ReturnRegeditMessage with res 1 enable it again.
                    pnlMain.Enabled = false;

                    //注册连接
                    LocalMessageJSon localMessageJSon = new LocalMessageJSon();
                    // The request carries the stored registration number and this machine's MAC
                    // address, the same pair used by GetWatchhouse and the login request.
                    localMessageJSon.code = RegeditSetting.Get_RegeditNum();
                    localMessageJSon.mac = LocalMessageHelper.GetMacAddress();

                    AllWebSocketFunctions.regedit_JSon(localMessageJSon, MethodBase.GetCurrentMethod().DeclaringType.Name);
                }
                else
                {
                    // Cancelling leaves the panel as it was when already registered, but keeps it
                    // disabled otherwise so nothing can be entered without registration.
                    if (!StaticHelper.isRegedit)
                    {
                        pnlMain.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "进行注册：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                //写入异常日志
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("进行注册:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// Closes the login window as a cancel and marks the program as no longer running.
        /// </summary>
        private void picClose_Click(object sender, EventArgs e)
        {
            try
            {
                NoteOperation.WriteNote("操作", "关闭页面", MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                //写入操作日志
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "关闭页面:" + MethodBase.GetCurrentMethod().DeclaringType.Name), MethodBase.GetCurrentMethod().DeclaringType.Name);

                //关闭窗口
                DialogResult = DialogResult.Cancel;
                //外部关闭
                WebSocketSend.webSocket_Close();
                // DialogResult is set to Cancel before Close so the code that showed this form
                // reads Cancel, and the WebSocket is closed before the form goes away.
                Close();

                // Cleared after the form is closed; the rest of the program reads this shared
                // flag.
                StaticHelper.softRunState = false;
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "关闭页面：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                //写入异常日志
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("关闭页面:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// Checks that both the name and the password are non-blank after trimming and shows an
        /// error tip next to each empty field. isHaveFocus doubles as the result and as a "focus
        /// not yet given" flag, so only the first empty field gets focus. Example: with both fields
        /// empty, both tips appear, focus goes to cmbLoginName and the method returns false; with
        /// only the password empty, focus goes to txtLoginPassword. An exception also gives false.
        /// </summary>
        private bool LoginVerity()
        {
            try
            {
                // Starts true; it becomes false at the first empty field and stays false.
                bool isHaveFocus = true;

                if ("".Equals(cmbLoginName.Text.Trim()))
                {
                    StaticHelper.ShowException(this, cmbLoginName, LangeHelper.GetText("inportNotNull"));
                    if (isHaveFocus)
                    {
                        cmbLoginName.Focus();
                    }
                    isHaveFocus = false;
                }
                if ("".Equals(txtLoginPassword.Text.Trim()))
                {
                    StaticHelper.ShowException(this, txtLoginPassword, LangeHelper.GetText("inportNotNull"));
                    if (isHaveFocus)
                    {
                        txtLoginPassword.Focus();
                    }
                    isHaveFocus = false;
                }

                return isHaveFocus;
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                //写入异常日志
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
                return false;
            }
        }

        /// <summary>
        /// Sends a login request and returns without waiting; the outcome is handled in InMainForm,
        /// which sets DialogResult and closes the form. A bound watchhouse is required because the
        /// request needs its parking area id.
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            try
            {
                // The operation is logged before validation, so every click is recorded even when
                // nothing is sent.
                NoteOperation.WriteNote("操作", "登录主页", MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                //写入操作日志
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "登录主页:" + MethodBase.GetCurrentMethod().DeclaringType.Name), MethodBase.GetCurrentMethod().DeclaringType.Name);
                //获取焦点
                lblWatchhouse.Focus();
                //隐藏提示信息
                StaticHelper.ConcealException(this);
                //设置提示
                if (StaticHelper.m_Watchhouse == null)
                {
                    // No watchhouse information has been stored yet (WatchhouseMessage fills it),
                    // so a message is shown and no request is sent.
                    ucMessage.SetMessageInfo(LangeHelper.GetText("bindingWatchhouse"), false);
                    return;
                }
                //判断
                if (!LoginVerity())
                {
                    return;
                }
                //登录
                string loginName = cmbLoginName.Text.Trim();
                // Values are trimmed here and again in InMainForm, so the remembered account uses
                // the same text that was sent.
                string password = txtLoginPassword.Text.Trim();

                WatchhouseLoginInfoJSon watchhouseLoginInfoJSon = new WatchhouseLoginInfoJSon();
                watchhouseLoginInfoJSon.userName = loginName;
                watchhouseLoginInfoJSon.passWord = password;
                watchhouseLoginInfoJSon.code = RegeditSetting.Get_RegeditNum();
                watchhouseLoginInfoJSon.mac = LocalMessageHelper.GetMacAddress();
                // Ties the login to the parking area of the watchhouse that is bound to this
                // machine.
                watchhouseLoginInfoJSon.parkingAreaId = StaticHelper.m_Watchhouse.m_ParkingAreaId;

                AllWebSocketFunctions.csLogin_JSon(watchhouseLoginInfoJSon, MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "登录主页：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                //写入异常日志
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("登录主页:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// Lets code outside the form show a text in this form's message popup; it needs ucMessage,
        /// which FrmLogin_Load creates.
        /// </summary>
        public void LoginMessage(string message)
        {
            try
            {
                //消息提示
                ucMessage.SetMessageInfo(message, false);
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                //写入异常日志
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        //登录
        public void InMainForm(int res, WatchhouseLoginReturnJSon data)
        {
            // res selects the outcome: 1 succeeds, 0 means no such manager, 2 a wrong password, -1
            // a login error. The three failure cases show a localized text and return with the
            // form still open.
            try
            {
                switch (res)
                {
                    case 1:
                        // Name and password are read again from the controls, so they must not be
                        // edited between the click and this result.
                        string loginName = cmbLoginName.Text.Trim();
                        string password = txtLoginPassword.Text.Trim();

                        ManagerVO managerVO = null;
                        //获取历史登录账户是否有输入账户
                        if (LstHistoryUser != null)
                        {
                            // Finds the remembered entry by exact, case-sensitive name match; the
                            // first match wins.
                            foreach (var belowManagerVO in LstHistoryUser)
                            {
                                if (belowManagerVO.m_Name.Equals(loginName))
                                {
                                    managerVO = belowManagerVO;
                                    break;
                                }
                            }
                            //是否存在登录用户
                            if (managerVO == null)
                            {
                                // A name not in the history gets a new record with the typed
                                // password and the current time as its login time.
                                managerVO = new ManagerVO();
                                managerVO.m_Name = loginName;
                                managerVO.m_Password = password;
                                managerVO.m_WorkMessage.m_LoginTime = StaticHelper.getCurTime();
                            }
                            else
                            {
                                // An existing record is changed in place, so the entry in
                                // LstHistoryUser gets the new password and login time as well.
                                managerVO.m_Password = password;
                                managerVO.m_WorkMessage.m_LoginTime = StaticHelper.getCurTime();
                            }

                            //保存登录信息
                            LoginUsersSetting.Set_LoginUser(managerVO, chkRememberInfo.Checked);

                            //赋予班次信息
                            managerVO.m_ID = data.shiftsInfo.dutyId;//班次ID
                            // At this point, after the save call, m_Name is replaced with the duty
                            // person's name, so the login name is what was passed to
                            // Set_LoginUser. m_ID gets the duty id on the line above.
                            managerVO.m_Name = data.shiftsInfo.dutyName;//当班人员姓名
                            managerVO.m_WorkMessage.m_NoteNum = data.shiftsInfo.workRecordId;//班次记录ID
                            // Start and end times arrive in the server's Java time form and are
                            // converted by StaticHelper.JavaToCSharpTime.
                            managerVO.m_WorkMessage.m_ClockInTime = StaticHelper.JavaToCSharpTime(data.shiftsInfo.dutyStartTime); //开始时间
                            managerVO.m_WorkMessage.m_ClockOutTime = StaticHelper.JavaToCSharpTime(data.shiftsInfo.dutyEndTime); //结束时间
                            managerVO.m_WorkMessage.m_CurWorkNum = data.shiftsInfo.shiftDefinitionName; //班次名称

                            // The shift counters (manual releases, free releases, discount,
                            // turnover) are taken as the server reports them, so a new session
                            // continues the shift's totals.
                            managerVO.m_WorkMessage.m_FeeChargingManager.m_HandRun = data.shiftsInfo.openByHandNum;//手动放行次数
                            managerVO.m_WorkMessage.m_FeeChargingManager.m_FreeRun = data.shiftsInfo.freeoutCarNum;//免费放行次数
                            managerVO.m_WorkMessage.m_FeeChargingManager.m_SaleMoney = data.shiftsInfo.discountAmount;//优惠的钱
                            managerVO.m_WorkMessage.m_FeeChargingManager.m_VirtualAllMoney = data.shiftsInfo.turnover;//累计虚拟金额

                            // The about and settings dialogs are closed so no leftover window
                            // stays open once the main form takes over.
                            if (StaticHelper.m_FrmAbout != null)
                            {
                                StaticHelper.m_FrmAbout.Close();
                            }
                            if (StaticHelper.frmUpLoadManage != null)
                            {
                                StaticHelper.frmUpLoadManage.Close();
                            }

                            //账户保存
                            StaticHelper.m_Manager = managerVO;
                        }
                        // When LstHistoryUser is null the block above is skipped,
                        // StaticHelper.m_Manager keeps its old value, and the code still goes on
                        // to close with OK.
                        break;
                    case 0:
                        ucMessage.SetMessageInfo(LangeHelper.GetText("noHaveManager"), false);
                        return;
                    case 2:
                        ucMessage.SetMessageInfo(LangeHelper.GetText("passwordWrong"), false);
                        return;
                    case -1:
                        ucMessage.SetMessageInfo(LangeHelper.GetText("loginExc"), false);
                        return;
                }

                // Any res other than 0, 2 and -1 reaches this point, so a value the switch doesn't
                // list also closes the form with OK.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                //写入异常日志
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// Starts a window drag with the left button and records the cursor's screen position as
        /// the anchor.
        /// </summary>
        private void pnlHead_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                isMouseDown = true;
                // Control.MousePosition is in screen coordinates, unlike e.Location, so the delta
                // stays correct while the window itself moves under the cursor.
                mouseDownPosition = new Point(Control.MousePosition.X, Control.MousePosition.Y);
            }
        }

        private void pnlHead_MouseUp(object sender, MouseEventArgs e)
        {
            //判断是否为鼠标左键按下
            if (e.Button == MouseButtons.Left)
            {
                //修改鼠标左键状态
                isMouseDown = false;
            }
        }

        /// <summary>
        /// Moves the window by how far the cursor moved since the last anchor, then makes the
        /// current position the new anchor. Example: anchor (100,100), cursor now (110,95), window
        /// at (300,200): the window moves to (310,195) and the anchor becomes (110,95), so the next
        /// move adds only its own step.
        /// </summary>
        private void pnlHead_MouseMove(object sender, MouseEventArgs e)
        {
            //判断是否为鼠标左键按下并且
            if (isMouseDown && e.Button == MouseButtons.Left)
            {
                int mouseMoveX = Control.MousePosition.X;
                int mouseMoveY = Control.MousePosition.Y;
                int mouseMoveSpaceX = mouseMoveX - mouseDownPosition.X;
                int mouseMoveSpaceY = mouseMoveY - mouseDownPosition.Y;

                Location = new Point(Location.X + mouseMoveSpaceX, Location.Y + mouseMoveSpaceY);

                mouseDownPosition = new Point(mouseMoveX, mouseMoveY);
            }
        }

        //自动登录标识
        private bool isAutoLogin = false;
        /// <summary>
        /// Login name and password given to the constructor; ReturnRegeditMessage copies them into
        /// the input controls before it triggers the login.
        /// </summary>
        private string loginName = "";
        private string password = "";

        /// <summary>
        /// Prepares the window, then either opens the settings dialog for a missing registration or
        /// goes straight to the registration request. If the settings dialog is cancelled the form
        /// closes without sending anything.
        /// </summary>
        private void FrmLogin_Load(object sender, EventArgs e)
        {
            try
            {
                NoteOperation.WriteNote("操作", "加载界面", MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                //写入操作日志
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "加载界面:" + MethodBase.GetCurrentMethod().DeclaringType.Name), MethodBase.GetCurrentMethod().DeclaringType.Name);
                // Turns off WinForms' cross-thread check for every control in the process.
                Control.CheckForIllegalCrossThreadCalls = false;
                //类全局申明

                StaticHelper.m_FrmAbout = new FrmAbout();

                //提示控件二次实例化
                if (ucMessage == null)
                {
                    // The popup is placed outside the visible area and hidden until SetMessageInfo
                    // is called; it is added to this form's Controls so it is drawn on the form.
                    ucMessage = new UCMessage(true);
                    ucMessage.Location = new Point(-ucMessage.Width, -ucMessage.Height);
                    Controls.Add(ucMessage);
                    ucMessage.Visible = false;
                }
                //获取焦点
                cmbLoginName.Focus();
                //按钮设置
                BntSetting();
                //实现双缓冲
                DoubleRefresh();
                //修改边框
                BitmapRegion.CreateFormRegion(this);
                //初始化语言
                LanguageInit();
                //设置语言
                Globalization();
                // Registration counts as present only when the registration file exists and holds
                // a non-empty number (see IsRegister).
                if (!IsRegister())
                {
                    StaticHelper.frmUpLoadManage = new FrmUpLoadManage();
                    StaticHelper.frmUpLoadManage.StartPosition = FormStartPosition.CenterParent;
                    if (StaticHelper.frmUpLoadManage.ShowDialog() == DialogResult.OK)
                    {
                        //服务端内网测试地址
                        AllWebSocketFunctions.LocalhostRegedit_JSon(MethodBase.GetCurrentMethod().DeclaringType.Name);
                    }
                    else
                    {
                        // Without settings the login cannot go on, so the form closes, and a
                        // dialog shown by the caller returns its current DialogResult.
                        Close();
                    }
                }
                else
                {
                    //服务端内网测试地址
                    AllWebSocketFunctions.LocalhostRegedit_JSon(MethodBase.GetCurrentMethod().DeclaringType.Name);
                }
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "加载界面:" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                //写入异常日志
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("加载界面:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        //登录按键设置
        private void BntSetting()
        {
            // Paints the login button white with a green background shade; only the look changes.
            try
            {
                //登录按键设置
                btnLogin.SettingBackColor(Color.White, Color.FromArgb(122, 193, 67));
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                //写入异常日志
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        //实现双缓冲
        private void DoubleRefresh()
        {
            // UserPaint together with AllPaintingInWmPaint and DoubleBuffer makes the form paint
            // off-screen in WM_PAINT only, which removes flicker on the custom-shaped window.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }

        /// <summary>
        /// Handles a registration result: -1 disables the panel and clears StaticHelper.isRegedit,
        /// and 1 prepares the form for login. Any other value changes nothing.
        /// </summary>
        public void ReturnRegeditMessage(int res)
        {
            try
            {
                switch (res)
                {
                    case -1:
                        pnlMain.Enabled = false;
                        StaticHelper.isRegedit = false;
                        break;
                    // On success the steps run in order: load remembered accounts, enable input,
                    // request the server time, request this watchhouse's information and search
                    // local devices.
                    case 1:
                        //账户加载
                        GetHistoryLoginUser();
                        //设置参数可用
                        pnlMain.Enabled = true;
                        //获取时间
                        AllWebSocketFunctions.GetSystemTime_JSon(0, MethodBase.GetCurrentMethod().DeclaringType.Name);
                        //获取岗亭信息
                        GetWatchhouse();

                        //搜索工控机
                        DeviceOperation.SearchDevices();

                        // Set before the auto-login below, so code run from btnLogin_Click already
                        // sees the machine as registered.
                        StaticHelper.isRegedit = true;
                        if (isAutoLogin)
                        {
                            cmbLoginName.Text = loginName;
                            txtLoginPassword.Text = password;

                            // The handler is called directly with null arguments; it does not read
                            // them. If StaticHelper.m_Watchhouse is still null at this moment, it
                            // only shows the bindingWatchhouse message and sends no login.
                            btnLogin_Click(null, null);
                        }

                        // A leftover disconnect file is removed once registration succeeds again.
                        if (System.IO.File.Exists(StaticHelper.disconnectSaveDir + StaticHelper.disconnectSaveFile))
                        {
                            System.IO.File.Delete(StaticHelper.disconnectSaveDir + StaticHelper.disconnectSaveFile);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                //写入异常日志
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// Returns true only when the registration file exists and its stored number is non-empty;
        /// a missing file, an empty number or any exception gives false.
        /// </summary>
        public bool IsRegister()
        {
            try
            {
                if (RegeditSetting.IsFileHave)
                {
                    string key = RegeditSetting.Get_RegeditNum();

                    if (key == string.Empty)
                    {
                        return false;
                    }
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                //写入异常日志
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
                return false;
            }
        }

        /// <summary>
        /// Handles the answer to a registration request. res 1 stores the new key and runs the same
        /// preparation as ReturnRegeditMessage; any other value disables input, marks the machine
        /// as unregistered and reopens the settings dialog.
        /// </summary>
        public void GetRegisterInfo(int res, BaseReceiveJSon data)
        {
            try
            {
                // The raw result is kept in regeditRet.
                regeditRet = res;
                switch (res)
                {
                    case 1:
                        pnlMain.Enabled = true;
                        StaticHelper.isRegedit = true;
                        StaticHelper.m_Register = LangeHelper.GetText("lblRegister");
                        // Called before the key is saved, so all requests made in
                        // ReturnRegeditMessage read the registration number that was stored before
                        // this result.
                        ReturnRegeditMessage(res);
                        RegeditSetting.Set_RegeditKey(data.key);
                        break;
                    default:
                        pnlMain.Enabled = false;
                        StaticHelper.isRegedit = false;

                        // m_Register holds the localized text that says whether the machine is
                        // registered.
                        StaticHelper.m_Register = LangeHelper.GetText("lblNoRegister");
                        // data.data is shown in the settings dialog; with res other than 1 this
                        // needs data and data.data to be non-null, or the exception handler below
                        // runs.
                        StaticHelper.frmUpLoadManage = new FrmUpLoadManage(data.data.ToString());
                        StaticHelper.frmUpLoadManage.StartPosition = FormStartPosition.CenterParent;
            
                        // Confirming sends registration again with the number and MAC; cancelling
                        // leaves the panel disabled until another result enables it.
                        if (StaticHelper.frmUpLoadManage.ShowDialog() == DialogResult.OK)
                        {
                            pnlMain.Enabled = false;
                            //注册连接
                            LocalMessageJSon localMessageJSon = new LocalMessageJSon();
                            localMessageJSon.code = RegeditSetting.Get_RegeditNum();
                            localMessageJSon.mac =LocalMessageHelper.GetMacAddress();

                            AllWebSocketFunctions.regedit_JSon(localMessageJSon, MethodBase.GetCurrentMethod().DeclaringType.Name);

                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                //写入异常日志
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// Reads the saved language as an int, casts it to E_Nation, and selects the matching entry
        /// in cmbLanguage: CN 0, EN 1, KO 2, TW 3, TH 4. Any other value sets m_Nation but leaves
        /// the combo's selection as it was, so the combo's item order must match this mapping.
        /// </summary>
        private void LanguageInit()
        {
            try
            {
                LangeHelper.m_Nation = (E_Nation)LanguageSetting.Get_Language();

                switch (LangeHelper.m_Nation)
                {
                    case E_Nation.CN:
                        cmbLanguage.SelectedIndex = 0;
                        break;
                    case E_Nation.EN:
                        cmbLanguage.SelectedIndex = 1;
                        break;
                    case E_Nation.KO:
                        cmbLanguage.SelectedIndex = 2;
                        break;
                    case E_Nation.TW:
                        cmbLanguage.SelectedIndex = 3;
                        break;
                    case E_Nation.TH:
                        cmbLanguage.SelectedIndex = 4;
                        break;
                }
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                //写入异常日志
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        //获取担责道岗亭信息
        private void GetWatchhouse()
        {
            try
            {
                WatchhouseUploadJSon watchhouseUploadJSon = new WatchhouseUploadJSon();
                watchhouseUploadJSon.mac = LocalMessageHelper.GetMacAddress();
                watchhouseUploadJSon.code = RegeditSetting.Get_RegeditNum();

                AllWebSocketFunctions.GetWatchhouse_JSon(watchhouseUploadJSon, MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                //写入异常日志
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        //有岗亭信息时执行，岗亭不分配，一个登录窗口只能登录一个岗亭
        public void WatchhouseMessage(ReceiveSettingMessageJSon receiveSettingMessage)
        {
            try
            {
                if (StaticHelper.m_Watchhouse == null)
                {
                    StaticHelper.m_Watchhouse = new WatchhouseVO();
                }
                StaticHelper.m_Watchhouse.m_ID = receiveSettingMessage.pavilioId;
                StaticHelper.m_Watchhouse.m_Name = receiveSettingMessage.pavilioName;

                // int.Parse throws on a missing or non-numeric value; the handler below then logs
                // it, and the fields assigned before the failure stay changed while the rest are
                // left as they were.
                StaticHelper.m_Watchhouse.m_TempCarFree = int.Parse(receiveSettingMessage.tempCarFree);
                StaticHelper.m_Watchhouse.m_Replacement = int.Parse(receiveSettingMessage.replacement);
                StaticHelper.m_Watchhouse.m_ManualRelease = int.Parse(receiveSettingMessage.manualRelease);

                StaticHelper.m_Watchhouse.m_ParkingAreaId = receiveSettingMessage.parkingAreaId;
                StaticHelper.m_Watchhouse.m_ParkingAreaName = receiveSettingMessage.parkingAreaName;
                StaticHelper.m_Watchhouse.m_ParkingAreaLot = receiveSettingMessage.parkingAreaLot;

                lblWatchhouseInfo.Text = StaticHelper.m_Watchhouse.m_Name;


                // The device and release-reason lists are rebuilt only while this flag is set;
                // otherwise only the watchhouse fields above are refreshed.
                if (StaticHelper.isFirstWatchhouseInfo)
                {
                    // Clearing first keeps devices from an earlier message from piling up with the
                    // new ones.
                    StaticHelper.m_Devices.Clear();

                    // Control handles are numbered from 1 across all channels in order. Example: a
                    // channel with two devices followed by one with one device gives handles 1, 2
                    // and 3.
                    int index = 1;
                    if (receiveSettingMessage.parkingChannel != null)
                    {
                        foreach (ResultDeviceJSon resultDeviceJSon in receiveSettingMessage.parkingChannel)
                        {
                            // Each device under a channel becomes its own entry and carries a copy
                            // of its channel's id, name, status and entry limit mode.
                            foreach (DeviceJSon deviceJSon in resultDeviceJSon.devices)
                            {
                                LoginDeviceVO loginDeviceVO = new LoginDeviceVO();
                                loginDeviceVO.m_Cannel.m_ChannelID = resultDeviceJSon.channelId;
                                loginDeviceVO.m_Cannel.m_ChannelName = resultDeviceJSon.channelName;
                                loginDeviceVO.m_Cannel.m_ChannelStatus = resultDeviceJSon.status;
                                loginDeviceVO.m_Cannel.m_LimitInMode = resultDeviceJSon.limitInMode;

                                loginDeviceVO.m_DwId = deviceJSon.deviceId;

                                // Taken from the watchhouse object's current m_LedTimeInterval,
                                // which this method does not set.
                                loginDeviceVO.m_LedTimeIntervalMax = StaticHelper.m_Watchhouse.m_LedTimeInterval;
                                loginDeviceVO.m_ControlHandle = index++;
                                loginDeviceVO.m_DisplayType = deviceJSon.displayType;

                                loginDeviceVO.m_MaxLogId = deviceJSon.maxLogId;

                                // A null or empty fromTime leaves lastTime at its default; other
                                // text must be parseable by Convert.ToDateTime, or the handler
                                // below runs.
                                if (deviceJSon.fromTime != null && !"".Equals(deviceJSon.fromTime))
                                {
                                    loginDeviceVO.lastTime = Convert.ToDateTime(deviceJSon.fromTime);
                                }
                                // Channel status 1 or 3 marks an entry device and 2 or 4 an exit
                                // device; any other status leaves e_InOrOut at its default.
                                if (resultDeviceJSon.status == 1 || resultDeviceJSon.status == 3)
                                {
                                    loginDeviceVO.e_InOrOut = E_InOrOut.IN;
                                }
                                else if (resultDeviceJSon.status == 2 || resultDeviceJSon.status == 4)
                                {
                                    loginDeviceVO.e_InOrOut = E_InOrOut.OUT;
                                }

                                DeviceSDK.DEVINFO devinfo = new DEVINFO();
                                // The device connection data is passed to the SDK's DEVINFO, with
                                // the port narrowed to a 16-bit unsigned value.
                                devinfo.Init(resultDeviceJSon.channelName, deviceJSon.deviceIp, (UInt16)deviceJSon.port, deviceJSon.userName, deviceJSon.passWord, deviceJSon.lprDeviceType,deviceJSon.DevUid,deviceJSon.UseP2PConn);
                                loginDeviceVO.m_Device = devinfo;

                                StaticHelper.m_Devices.Add(loginDeviceVO);
                            }
                        }
                    }



                    // Release reasons are rebuilt the same way, as id and text pairs; a null list
                    // leaves the shared list empty.
                    StaticHelper.m_HandMessages.Clear();
                    if (receiveSettingMessage.releaseReason != null)
                    {
                        foreach (ReleaseReasonJSon releaseReasonJSon in receiveSettingMessage.releaseReason)
                        {
                            HandMessageVO handMessageVO = new HandMessageVO();
                            handMessageVO.m_ID = releaseReasonJSon.id;
                            handMessageVO.m_Name = releaseReasonJSon.value;
                            StaticHelper.m_HandMessages.Add(handMessageVO);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                //写入异常日志
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        //编辑岗亭信息时执行
        public void WatchhouseMessageEdit(ReceiveSettingMessageJSon receiveSettingMessage)
        {
            try
            {
                if (StaticHelper.m_Watchhouse == null)
                {
                    StaticHelper.m_Watchhouse = new WatchhouseVO();
                }
                StaticHelper.m_Watchhouse.m_ID = receiveSettingMessage.pavilioId;
                StaticHelper.m_Watchhouse.m_Name = receiveSettingMessage.pavilioName;

                // Same parsing as in WatchhouseMessage: non-numeric text throws and leaves the
                // later fields unchanged.
                StaticHelper.m_Watchhouse.m_TempCarFree = int.Parse(receiveSettingMessage.tempCarFree);
                StaticHelper.m_Watchhouse.m_Replacement = int.Parse(receiveSettingMessage.replacement);
                StaticHelper.m_Watchhouse.m_ManualRelease = int.Parse(receiveSettingMessage.manualRelease);

                StaticHelper.m_Watchhouse.m_ParkingAreaId = receiveSettingMessage.parkingAreaId;
                StaticHelper.m_Watchhouse.m_ParkingAreaName = receiveSettingMessage.parkingAreaName;

                lblWatchhouseInfo.Text = StaticHelper.m_Watchhouse.m_Name;

                if (StaticHelper.m_FrmMain != null)
                {
                    // Shows the name followed by the free space count in brackets. Example: name
                    // "A" and 12 free spaces give "A【12】".
                    StaticHelper.m_FrmMain.lblWatchhouseInfo.Text = string.Format(StaticHelper.m_Watchhouse.m_Name + "【{0}】", StaticHelper.m_Watchhouse.m_SurplusSpaceNum);

                    if (StaticHelper.m_FrmMain.ucMainView != null)
                    {
                        // Lets the main view update its functions for the new settings.
                        StaticHelper.m_FrmMain.ucMainView.ViewFunction();
                    }
                }
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                //写入异常日志
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        //获取历史登录的账号
        private void GetHistoryLoginUser()
        {
            try
            {
                // The list is cleared first so a repeated call after another registration result
                // does not add names twice; if the settings return null, the drop-down stays
                // empty.
                cmbLoginName.Items.Clear();
                LstHistoryUser = LoginUsersSetting.Get_LoginUsers();
                if (LstHistoryUser != null)
                {
                    foreach (var belowManagerVO in LstHistoryUser)
                    {
                        cmbLoginName.Items.Add(belowManagerVO.m_Name);
                    }
                }
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                //写入异常日志
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }
    }
}
