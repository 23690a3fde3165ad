/*
 * Shift handover screen: the left panel shows the on-duty manager, clock-in time, time on duty,
 * current time and shift money, and the right panel takes the incoming user's name and password.
 * The confirm button checks the inputs and sends a login-verification request. loginVerification
 * uploads the shift record and sends the login. VerityResult handles the result code: it swaps
 * StaticHelper.m_Manager for the new user, logs the old one out and requests fresh shift data.
 * ChangeShift writes that data into the money fields and keeps the raw object in
 * txtAdvancePayment.Tag for UploadChangeShift. State passes between these steps through the
 * _New/_Old credential fields, control Tags and StaticHelper, so the button click must come before
 * the later steps.
 */
using Controls_ZHW;
using FilesHelper;
using Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CyriNex
{
    public partial class UCChangeManager : UserControl
    {
        /// <summary>
        /// Loaded from LoginUsersSetting by GetHistoryLoginUser. It fills the account combo box,
        /// supplies remembered passwords on selection, and is searched and grown in VerityResult;
        /// it stays null if the store returns null.
        /// </summary>
        List<ManagerVO> LstHistoryUser = null;                              //历史登录用户
        /// <summary>
        /// The trimmed name and password captured by btnChangeSure_Click; loginVerification and
        /// VerityResult reuse them, so that click must have run first.
        /// </summary>
        string loginUserName_New = "";                                      //登录用户名
        string loginPassword_New = "";                                      //登录密码
        /// <summary>
        /// Filled in VerityResult from the outgoing manager before StaticHelper.m_Manager is
        /// replaced, and used only to build that manager's logout request.
        /// </summary>
        string loginUserName_Old = "";                                      //登录用户名
        string loginPassword_Old = "";                                      //登录密码
        public UCChangeManager()
        {
            // Creates the controls and wires all the event handlers declared below, including the
            // Load handler that fills the screen.
            InitializeComponent();
        }
        
        /// <summary>
        /// 交班界面加载
        /// 与机器系统挂钩时，需要读取上次登录记录和当前人员信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UCChangeManager_Load(object sender, EventArgs e)
        {
            // Each helper below except DoubleRefresh catches its own exceptions, so a failure in
            // one still lets the later steps run.
            try
            {
                NoteOperation.WriteNote("操作", "加载界面", System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);//操作记录
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "加载界面:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
                DoubleRefresh();                                    //双缓冲刷屏
                // Runs before Globalization, which only sets caption labels, so the value labels
                // already hold the manager's data by the time the screen is shown.
                CurManagerInfo();                                   //当前用户信息
                GetHistoryLoginUser();                              //设置历史登录用户
                Globalization();                                    //多语言
                BntSetting();                                       //设置按钮颜色样式                
            }
            catch(Exception ex)
            {
                NoteOperation.WriteNote("异常", "加载界面：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);//异常记录
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("加载界面:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);//异常日志上传
            }
        }
        /// <summary>
        /// 设置区域按钮样式
        /// </summary>
        private void BntSetting()
        {
            try
            {
                // The colour pair is passed to the custom button's SettingBackColor; the designer
                // gives it a flat style with no border.
                btnChangeSure.SettingBackColor(Color.FromArgb(122, 193, 67), Color.White);     //设置按钮颜色
            }
            catch(Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);//异常记录
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);//异常日志上传
            }
        }
        /// <summary>
        /// 同比例自动字体大小
        /// </summary>
        private void Control_AutoFontSize()
        {
            // Every font is rebuilt at its designer size times one scale factor, so the layout
            // keeps its proportions when the main form is wider or narrower than the base width.
            try
            {
                // The ratio of the main form's current width to StaticHelper.primevalWidth; for
                // example, at 1.5 times the base width a 14pt label becomes 21pt and the 20pt
                // titles become 30pt.
                float f1 = StaticHelper.m_FrmMain.Width * 1.0f / StaticHelper.primevalWidth;         //屏幕比例系数
                lblCurMessage.Font = new Font("宋体", 20f * f1, FontStyle.Bold);                    //当班信息
                lblChangeManager.Font = new Font("宋体", 20f * f1, FontStyle.Bold);                 //交班用户
                lblCurMamagerInfo.Font = new Font("宋体", 14f * f1, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));   //当前登录人员
                lblCurManager.Font = new Font("宋体", 14f * f1, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));    //当前登录人员
                lblBudyTimeInfo.Font = new Font("宋体", 14f * f1, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));     //上班时间
                lblBudyTime.Font = new Font("宋体", 14f * f1, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));      //上班时间
                lblBudyTimeLengthInfo.Font = new Font("宋体", 14f * f1, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));   //上班时长
                lblBudyTimeLength.Font = new Font("宋体", 14f * f1, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));    //上班时长            
                lblCurTimeInfo.Font = new Font("宋体", 14f * f1, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));     //当前时间
                lblCurTime.Font = new Font("宋体", 14f * f1, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));      //当前时间      
                chkRememberInfo.Font = new Font("宋体", 10f * f1);                                  //记住密码                 
                txtLoginPassword.Font = new Font("宋体", 14f * f1);                                 //登录密码
                lblLoginPassword.Font = new Font("宋体", 14f * f1);                                 //登录密码
                lblLoginUser.Font = new Font("宋体", 14f * f1);                                     //登录账户
                btnChangeSure.Font = new Font("宋体", 12f * f1, FontStyle.Bold);                    //确认交班                                        
                cmbLoginName.Font = new Font("宋体", 14f * f1);                                     //登录用户
                lblAdvancePayment.Font = new Font("宋体", 14f * f1, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));  //预付款
                lblBusinessMoney.Font = new Font("宋体", 14f * f1, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));  //营业额金额
                lblSumMoney.Font = new Font("宋体", 14f * f1, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));       //总金额
                lblSaleMoney.Font = new Font("宋体", 14f * f1, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));      //优惠金额
                lblActualMoney.Font = new Font("宋体", 14f * f1, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));    //实际金额

                // These value labels carry the money amounts and get the bold variant, matching
                // their designer fonts.
                lblBusinessMoneyInfo.Font = new Font("宋体", 14f * f1, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));   //营业额金额值
                lblSumMoneyInfo.Font = new Font("宋体", 14f * f1, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));         //总金额值
                lblSaleMoneyInfo.Font = new Font("宋体", 14f * f1, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));        //优惠金额值

                // Centres each box vertically in its parent using y = (parent height − box height)
                // / 2; for example, a 29-pixel box in the 462-pixel panel lands at y = 216. The X
                // position stays unchanged.
                int Point = cmbLoginName.Parent.Height;
                cmbLoginName.Location = new Point(cmbLoginName.Location.X, (Point - cmbLoginName.Height) / 2);      //设置获取更新密码框的高度

                Point = txtLoginPassword.Parent.Height;
                txtLoginPassword.Location = new Point(txtLoginPassword.Location.X, (Point - txtLoginPassword.Height) / 2);      //设置获取更新密码框的高度

                Point = txtAdvancePayment.Parent.Height;
                txtAdvancePayment.Location = new Point(txtAdvancePayment.Location.X, (Point - txtAdvancePayment.Height) / 2);      //设置获取更新预付款金额框的高度
            }
            catch(Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);//异常记录
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);//异常日志上传
            }
        }
        /// <summary>
        /// 双缓冲：平滑
        /// </summary>
        private void DoubleRefresh()
        {
            // UserPaint with AllPaintingInWmPaint and DoubleBuffer makes the control paint
            // off-screen, which cuts flicker when the panels with background images are redrawn.
            this.SetStyle(ControlStyles.UserPaint |
                                  ControlStyles.AllPaintingInWmPaint |
                                  ControlStyles.DoubleBuffer, true);
        }
        /// <summary>
        /// 更新当前用户信息
        /// </summary>
        private void CurManagerInfo()
        {
            // Reads everything from StaticHelper.m_Manager, so calling it again after that
            // reference is replaced shows the new user's data.
            try
            {
                lblCurMamagerInfo.Text = StaticHelper.m_Manager.m_Name;                 //当前登录人员
                lblBudyTimeInfo.Text = StaticHelper.m_Manager.m_WorkMessage.m_ClockInTime.ToString("yyyy-MM-dd HH:mm:ss");            //上班时间
                // Time on duty is computed by StaticHelper.TimeStr from the clock-in time to the
                // value returned by getCurTime; lblCurTimeInfo reads the clock again, so the two
                // labels come from separate calls.
                lblBudyTimeLengthInfo.Text = StaticHelper.TimeStr(StaticHelper.m_Manager.m_WorkMessage.m_ClockInTime, StaticHelper.getCurTime());    //上班时长
                lblCurTimeInfo.Text = StaticHelper.getCurTime().ToString("yyyy-MM-dd HH:mm:ss");               //当前时间
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);//异常记录
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);//异常日志上传
            }
        }
        /// <summary>
        /// 设置历史登录用户
        /// </summary>
        private void GetHistoryLoginUser()
        {
            try
            {
                // Clearing the password box along with the items means a reload never leaves the
                // previous user's password next to an empty name.
                LstHistoryUser = LoginUsersSetting.Get_LoginUsers();//获取登录历史
                cmbLoginName.Items.Clear();
                txtLoginPassword.Text = "";
                if (LstHistoryUser != null)
                {
                    // Names are added in list order, with no de-duplication, so a name stored
                    // twice appears twice.
                    foreach (ManagerVO item in LstHistoryUser)
                    {
                        cmbLoginName.Items.Add(item.m_Name);
                    }
                }
                // Clears both the selection and the typed text so the combo starts empty instead
                // of preselecting the first history entry.
                cmbLoginName.SelectedIndex = -1;
                cmbLoginName.SelectedText = "";
                cmbLoginName.Text = "";
            }
            catch(Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);//异常记录
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);//异常日志上传
            }
        }        
        /// <summary>
        /// 多语言设置
        /// </summary>
        public void Globalization()
        {
            try
            {                                                     
                lblCurMessage.Text = LangeHelper.GetText("lblCurMessage");//当前信息
                lblCurManager.Text = LangeHelper.GetText("lblCurManager");//当前用户
                lblBudyTime.Text = LangeHelper.GetText("lblBudyTime");//上班时间
                lblBudyTimeLength.Text = LangeHelper.GetText("lblBudyTimeLength");//上班时长                
                lblCurTime.Text = LangeHelper.GetText("lblCurTime");//当前时间

                lblChangeManager.Text = LangeHelper.GetText("lblChangeManager");//交班用户
                lblLoginUser.Text = LangeHelper.GetText("lblLoginUser");//登录账户
                lblLoginPassword.Text = LangeHelper.GetText("lblLoginPassword");//登录密码
                chkRememberInfo.Text = LangeHelper.GetText("chkRememberInfo");//记住密码
                btnChangeSure.Text = LangeHelper.GetText("btnChangeSure");//确认交班

                string moneyUnit = StaticHelper.m_Watchhouse.m_MoneyUnit;//获取金额单位
                // A non-empty unit such as 元 is wrapped as (元); an empty unit is left as it is, so
                // the money captions show no brackets.
                if (!"".Equals(moneyUnit))
                    moneyUnit = "(" + moneyUnit + ")";
                // Each money caption is a format string from LangeHelper with the unit as argument
                // {0}.
                lblAdvancePayment.Text = string.Format(LangeHelper.GetText("lblAdvancePayment"), moneyUnit);//预付款金额                
                lblBusinessMoney.Text = string.Format(LangeHelper.GetText("lblBusinessMoney"), moneyUnit);//营业额                
                lblSaleMoney.Text = string.Format(LangeHelper.GetText("lblSaleMoney"), moneyUnit);//优惠金额               
                lblSumMoney.Text = string.Format(LangeHelper.GetText("lblSumMoney"), moneyUnit);//总金额
                lblActualMoney.Text = string.Format(LangeHelper.GetText("lblActualMoney"), moneyUnit);//实际金额

                lblChanageSucceed.Text = LangeHelper.GetText("lblChanageSucceed");//转换成功提示
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);//异常记录
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);//异常日志上传
            }
        }
        /// <summary>
        /// 名称输入框检测禁用空格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbLoginName_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // The search string holds only a space, so this rejects typed spaces and lets
                // every other key through; text pasted in is not filtered by KeyPress.
                if (" ".IndexOf(e.KeyChar) != -1)
                    e.Handled = true;
            }
            catch(Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);//异常记录
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);//异常日志上传
            }
        }
        private void cmbLoginName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Walks the whole list. Every entry whose name equals the combo text and has a
                // password overwrites item1, so the last such entry wins. A matching entry with a
                // null or empty password stops the search at once and keeps any earlier hit. For
                // example, with [A:"x", A:""] the box gets "x", and with [A:"", A:"y"] the box is
                // left unchanged.
                ManagerVO item1 = null;
                if (LstHistoryUser != null)
                {
                    foreach (ManagerVO item in LstHistoryUser)
                    {
                        if (item.m_Name.Equals(cmbLoginName.Text))
                        {
                            if ("".Equals(item.m_Password) || item.m_Password == null)
                                break;
                            item1 = item;
                        }
                    }
                    // If no entry matched, the password box keeps what the user typed.
                    if (item1 != null)
                    {
                        txtLoginPassword.Text = item1.m_Password;//密码
                    }
                }
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);//异常记录
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);//异常日志上传
            }
        }
        /// <summary>
        /// 登录验证
        /// </summary>
        /// <returns></returns>
        private bool LoginVerity()
        {
            try
            {
                // Both fields are always checked, so both error markers can show at once. The
                // still-true success flag sends focus only to the first empty field: the name box
                // when both are empty.
                bool success = true;
                if ("".Equals(cmbLoginName.Text.Trim()))
                {
                    StaticHelper.ShowException(this, cmbLoginName, LangeHelper.GetText("inportNotNull"));
                    if (success)
                        cmbLoginName.Focus();
                    success = false;
                }
                if ("".Equals(txtLoginPassword.Text.Trim()))
                {
                    StaticHelper.ShowException(this, txtLoginPassword, LangeHelper.GetText("inportNotNull"));
                    if (success)
                        txtLoginPassword.Focus();
                    success = false;
                }
                return success;
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);//异常记录
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);//异常日志上传
                // Any exception counts as a failed check, so the caller does not send a login.
                return false;
            }
        }
        /// <summary>
        /// 确认交班按钮
        /// 1:与其他人员班次有冲突则交班失败
        /// 2：修改交班人员的工作记录状态，登录新人员
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnChangeSure_Click(object sender, EventArgs e)
        {
            try
            {
                NoteOperation.WriteNote("操作", "确认交接班", System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);//操作记录
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "确认交接班:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
                lblLoginUser.Focus();
                // Without a bound watchhouse the handover stops before input validation, and only
                // the message box is shown.
                if (StaticHelper.m_Watchhouse == null) { StaticHelper.m_FrmMain.OpenMessageInfo(LangeHelper.GetText("bindingWatchhouse"), false); return; }//未绑定岗亭时，退出
                if (!LoginVerity()) { return; }
                // Stored in fields rather than locals because loginVerification and VerityResult
                // later need the same credentials after the server replies.
                loginUserName_New = cmbLoginName.Text.Trim();
                loginPassword_New = txtLoginPassword.Text.Trim();

                //发送服务器验证
                WatchhouseLoginInfoJSon watchhouseLoginInfoJSon = new WatchhouseLoginInfoJSon();
                watchhouseLoginInfoJSon.userName = loginUserName_New;
                watchhouseLoginInfoJSon.passWord = loginPassword_New;
                // The request carries the disk ID and MAC address from LocalMessageHelper along
                // with the credentials; loginVerification and the logout in VerityResult build
                // theirs the same way.
                watchhouseLoginInfoJSon.code = LocalMessageHelper.GetDiskID();
                watchhouseLoginInfoJSon.mac = LocalMessageHelper.GetMacAddress();
                // This only sends the verification request; no result is read here, and the
                // handover continues in the public methods below.
                AllWebSocketFunctions.LoginVerification_JSon(watchhouseLoginInfoJSon, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);                
                // Hides any validation markers on this control once the request has gone out.
                StaticHelper.ConcealException(this);                      
            }
            catch(Exception ex)
            {
                NoteOperation.WriteNote("异常", "确认交接班：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);//异常记录
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("确认交接班:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);//异常日志上传
            }
        }
        /// <summary>
        /// 登录提示信息
        /// </summary>
        /// <param name="message"></param>
        public void LoginMessage(string message)
        {
            // Shows the text through the main form's message box; false is passed here, as in
            // every OpenMessageInfo call in this class.
            StaticHelper.m_FrmMain.OpenMessageInfo(message, false);//提示信息框
        }
        /// <summary>
        /// 登录验证
        /// </summary>
        public void loginVerification()
        {
            try
            {
                // The shift record is uploaded before the new login is sent. UploadChangeShift
                // catches its own errors, so a failed upload still lets the login request go out.
                UploadChangeShift();    //上传交班记录

                //发送服务器验证
                WatchhouseLoginInfoJSon watchhouseLoginInfoJSon = new WatchhouseLoginInfoJSon();
                // Uses the credentials saved by btnChangeSure_Click, not the current text boxes,
                // so edits made after the click are not sent.
                watchhouseLoginInfoJSon.userName = loginUserName_New;
                watchhouseLoginInfoJSon.passWord = loginPassword_New;
                watchhouseLoginInfoJSon.code = LocalMessageHelper.GetDiskID();
                watchhouseLoginInfoJSon.mac = LocalMessageHelper.GetMacAddress();
                AllWebSocketFunctions.csLogin_JSon(watchhouseLoginInfoJSon, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);

            }
            catch(Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);//异常记录
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);//异常日志上传
            }
        }
        /// <summary>
        /// 登陆验证
        /// </summary>
        /// <param name="res"></param>
        public void VerityResult(int res, WatchhouseLoginReturnJSon data)
        {
            try
            {
                //登录验证结果 0：无此用户 1：登录成功 2：密码错误 -1: 登录出现异常
                switch (res)
                {
                    case 1:
                        ManagerVO managerVO = null;
                        // The list is created when empty so a first-time user can still be looked
                        // up and saved below.
                        if (LstHistoryUser == null) LstHistoryUser = new List<ManagerVO>();
                        if (LstHistoryUser != null)//找到历史用户中是否在
                        {
                            // Takes the first history entry with the same name; if none exists, a
                            // fresh ManagerVO is built with the new credentials.
                            foreach (ManagerVO item in LstHistoryUser)
                            {
                                if (item.m_Name.Equals(loginUserName_New))
                                {
                                    managerVO = item;
                                    break;
                                }
                            }
                            //用户本地不存在
                            if (managerVO == null)
                            {
                                managerVO = new ManagerVO();
                                managerVO.m_Name = loginUserName_New;
                                managerVO.m_Password = loginPassword_New;
                            }
                            else
                            {
                                managerVO.m_Password = loginPassword_New;
                            }

                            // The history store is updated with the remember-password checkbox
                            // state before the list is reloaded further down.
                            LoginUsersSetting.Set_LoginUser(managerVO, chkRememberInfo.Checked);//更新登录状态
                            // The outgoing manager is pushed to the front of m_OldLstManager, and
                            // its name and password are copied before m_Manager is replaced. After
                            // the swap these values would belong to the new user.
                            StaticHelper.m_OldLstManager.Insert(0, StaticHelper.m_Manager);      //保存旧的用户信息
                            loginUserName_Old = StaticHelper.m_Manager.m_Name;
                            loginPassword_Old = StaticHelper.m_Manager.m_Password;

                            // From here the record is filled from the server's shiftsInfo, so the
                            // stored name becomes dutyName even if it differs from the name typed.
                            managerVO.m_ID = data.shiftsInfo.dutyId;  //记录服务器内的用户ID信息，只读                            
                            managerVO.m_Name = data.shiftsInfo.dutyName;//当班人员姓名
                            // The password comes from the text box again, not from
                            // loginPassword_New.
                            managerVO.m_Password = txtLoginPassword.Text.Trim();//登录密码
                            managerVO.m_WorkMessage.m_NoteNum = data.shiftsInfo.workRecordId;//工作记录编号
                            managerVO.m_WorkMessage.m_ClockInTime = StaticHelper.JavaToCSharpTime(data.shiftsInfo.dutyStartTime);//当班人员上班时间
                            managerVO.m_WorkMessage.m_ClockOutTime = StaticHelper.JavaToCSharpTime(data.shiftsInfo.dutyEndTime);//当班时间
                            managerVO.m_WorkMessage.m_CurWorkNum = data.shiftsInfo.shiftDefinitionName;//当班班次信息
                            managerVO.m_WorkMessage.m_FeeChargingManager.m_HandRun = data.shiftsInfo.openByHandNum;//手动放行记录
                            managerVO.m_WorkMessage.m_FeeChargingManager.m_FreeRun = data.shiftsInfo.freeoutCarNum;//出场减免记录
                            managerVO.m_WorkMessage.m_FeeChargingManager.m_SaleMoney = data.shiftsInfo.discountAmount;//优惠金额
                            managerVO.m_WorkMessage.m_FeeChargingManager.m_VirtualAllMoney = data.shiftsInfo.turnover;//营业额
                            // From this point every StaticHelper.m_Manager reader, including
                            // CurManagerInfo and GetChangeShift, sees the new user.
                            StaticHelper.m_Manager = managerVO;                           //设置当前登录人员

                            CurManagerInfo();//更新交班用户
                            //退出服务器
                            WatchhouseLoginInfoJSon logOut = new WatchhouseLoginInfoJSon();
                            logOut.userName = loginUserName_Old;
                            logOut.passWord = loginPassword_Old;
                            logOut.code = LocalMessageHelper.GetDiskID();
                            logOut.mac = LocalMessageHelper.GetMacAddress();
                            // Logs out the previous manager with the credentials saved above; the
                            // new user stays logged in.
                            AllWebSocketFunctions.csLogout_JSon(logOut, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);

                            // Reloading clears the combo box and the password box, so the right
                            // panel is empty again for the next handover.
                            GetHistoryLoginUser();//更新登录用户历史信息
                            // Requests shift data for the new manager's m_ID; the money fields
                            // change only when ChangeShift is given a ChangeShiftJSon.
                            GetChangeShift();   //更新交班信息                         
                            StaticHelper.m_FrmMain.OpenMessageInfo(LangeHelper.GetText("lblChanageSucceed"), false);
                        }
                        break;
                    case 0: StaticHelper.m_FrmMain.OpenMessageInfo(LangeHelper.GetText("noHaveManager"), false); break;
                    case 2: StaticHelper.m_FrmMain.OpenMessageInfo(LangeHelper.GetText("passwordWrong"), false); break;
                    case -1: StaticHelper.m_FrmMain.OpenMessageInfo(LangeHelper.GetText("loginExc"), false); break;
                }
            }
            catch(Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);//异常记录
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);//异常日志上传
            }
            
        }
        /// <summary>
        /// 打印交班信息
        /// </summary>
        public void PrintTick()
        {
            try
            {
                // Printing is delegated entirely to DeviceOperation.PrintCurWorkInfo; nothing from
                // this control is passed in.
                DeviceOperation.PrintCurWorkInfo();//打印交班

            }
            catch(Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);//异常记录
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);//异常日志上传
            }
        }
        /// <summary>
        /// 通用输入框检测禁用空格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NotNull_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Attached by the designer to the password box; like the account box, it blocks
                // typed spaces only.
                if (" ".IndexOf(e.KeyChar) != -1)
                    e.Handled = true;
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);//异常记录
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);//异常日志上传
            }
        }
        /// <summary>
        /// 获取交班信息
        /// </summary>
        public void GetChangeShift()
        {
            try
            {
                ChanageManageVO changeManage = new ChanageManageVO();
                // The request is keyed only by the current manager's m_ID, so it must run after
                // StaticHelper.m_Manager has been set.
                changeManage.persPersonId = StaticHelper.m_Manager.m_ID;
                AllWebSocketFunctions.GetChangeShift_JSon(changeManage,System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
            catch(Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);//异常记录
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);//异常日志上传
            }
        }
        /// <summary>
        /// 交班信息获取值
        /// </summary>
        /// <param name="changeShift"></param>
        public void ChangeShift(ChangeShiftJSon changeShift)
        {
            try
            {
                // The whole reply is kept in txtAdvancePayment.Tag; UploadChangeShift reads its
                // ids, times and counts back from there.
                txtAdvancePayment.Tag = changeShift;
                lblBusinessMoneyInfo.Text = changeShift.turnover.ToString("0.00");
                // The Tags hold boxed doubles that txtAdvancePayment_TextChanged unboxes with a
                // (double) cast. That cast only succeeds when the stored value is exactly a
                // double, and these Tags are set before the advance text changes below.
                lblBusinessMoneyInfo.Tag = changeShift.turnover;
                lblSaleMoneyInfo.Text = changeShift.discountAmount.ToString("0.00");
                lblSaleMoneyInfo.Tag = changeShift.discountAmount;
                // Resetting to "0" fires the advance TextChanged handler if the text differs,
                // which already recomputes the total from the Tags set above.
                txtAdvancePayment.Text = "0";//预付金额
                // The displayed total is turnover plus discount with no advance; for example,
                // turnover 100.5 and discount 20 give "120.50".
                lblSumMoneyInfo.Text = (changeShift.turnover + changeShift.discountAmount).ToString("0.00");
                txtActualMoney.Text = "0";//实际金额
                // m_AllMoney stores turnover plus discount only, while the displayed total adds
                // the advance once the user types one.
                StaticHelper.m_Manager.m_WorkMessage.m_FeeChargingManager.m_AllMoney = changeShift.turnover + changeShift.discountAmount;//总金额
                StaticHelper.m_Manager.m_WorkMessage.m_FeeChargingManager.m_SaleMoney = changeShift.discountAmount;//优惠
                StaticHelper.m_Manager.m_WorkMessage.m_FeeChargingManager.m_VirtualAllMoney = changeShift.turnover;//营业额

            }
            catch(Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);//异常记录
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);//异常日志上传
            }
            
        }
        /// <summary>
        /// 上传交班记录
        /// </summary>
        public void UploadChangeShift()
        {
            try
            {
                // Relies on ChangeShift having stored a ChangeShiftJSon. If the Tag is null, the
                // cast gives null, the next line throws, and the catch logs the error without
                // sending anything.
                ChangeShiftJSon changeShift = (ChangeShiftJSon)txtAdvancePayment.Tag;                       
                SaveChangeShiftJSon saveChange = new SaveChangeShiftJSon();
                saveChange.dutyId = changeShift.dutyId;
                saveChange.dutyName = changeShift.dutyName;
                saveChange.workRecordId = changeShift.workRecordId;
                saveChange.dutyStartTime = changeShift.dutyStartTime;
                // The end time is the current time converted by CSharpToJavaTime at upload, not
                // the dutyEndTime from the server.
                saveChange.dutyEndTime = StaticHelper.CSharpToJavaTime(StaticHelper.getCurTime());
                saveChange.openByHandNum = changeShift.openByHandNum;
                saveChange.freeoutCarNum = changeShift.freeoutCarNum;
                saveChange.discountAmount = changeShift.discountAmount;
                saveChange.turnover = changeShift.turnover;
                saveChange.shiftDefinitionName = changeShift.shiftDefinitionName;
                // The three amounts are parsed from the on-screen text. The TextChanged handlers
                // keep the two boxes from being empty, so "0" is sent when nothing was typed.
                saveChange.advanceAmount = Double.Parse(txtAdvancePayment.Text);
                saveChange.actualAmount = Double.Parse(txtActualMoney.Text);
                // The total is taken from the label, so it includes the advance added by
                // txtAdvancePayment_TextChanged; for example, 120.50 plus an advance of 50 sends
                // 170.50.
                saveChange.totalAmount = Double.Parse(lblSumMoneyInfo.Text);
                AllWebSocketFunctions.SaveChangeShift_JSon(saveChange, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);

            }
            catch(Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);//异常记录
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);//异常日志上传
            }
        }
        private void cmbLoginName_Click(object sender, EventArgs e)
        {
            try
            {
                // Clicking the box clears the validation marker attached to that control only,
                // leaving any marker on the other field.
                StaticHelper.ConcealExceptionByConExc(this, (Control)sender);
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);//异常记录
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);//异常日志上传
            }
        }
        private void txtLoginPassword_Click(object sender, EventArgs e)
        {
            try
            {
                // Same as the account box: only this box's marker is hidden.
                StaticHelper.ConcealExceptionByConExc(this, (Control)sender);
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);//异常记录
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);//异常日志上传
            }
        }
        private void picPasswordView_MouseDown(object sender, MouseEventArgs e)
        {
            // The password shows only while the mouse button is held on the eye icon.
            picPasswordView.BackgroundImage = Properties.Resources.EyeOpen;
            // A PasswordChar of '\0' turns masking off.
            txtLoginPassword.PasswordChar = '\0';
        }
        private void picPasswordView_MouseUp(object sender, MouseEventArgs e)
        {
            picPasswordView.BackgroundImage = Properties.Resources.EyeClose;
            // Releasing restores the '*' mask that the designer sets.
            txtLoginPassword.PasswordChar = '*';
        }
        /// <summary>
        /// 仅允许输入数字和一个小数点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtAdvancePayment_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts digits, backspace and a '.' only when the text has none yet. Every other
            // key, including other control characters, is rejected. The designer caps the length
            // at 5.
            TextBox txt = sender as TextBox;
            //小数点验证
            if (e.KeyChar == '.')
            {
                string strsou = txt.Text;
                // The check looks at the whole current text, not the selection, so a second '.' is
                // refused even when it would replace a selected one.
                if (strsou.IndexOf('.') != -1)
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (e.KeyChar != '\b' && !char.IsDigit(e.KeyChar))//数字验证
            {
                e.Handled = true;
                return;
            }          
        }
        /// <summary>
        /// 更改预付款金额
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtAdvancePayment_TextChanged(object sender, EventArgs e)
        {
            // The handler is detached while it rewrites the Text, so its own assignments do not
            // re-enter it. It is attached again as the last step.
            this.txtAdvancePayment.TextChanged -= new System.EventHandler(this.txtAdvancePayment_TextChanged);
            string payment = txtAdvancePayment.Text.Trim();       
            // An empty box becomes "0" and a lone "." becomes "0.", so the Parse below always gets
            // a number; for example, deleting all digits shows 0 again.
            if ("".Equals(payment))
                txtAdvancePayment.Text = "0";
            else if (".".Equals(payment))
                txtAdvancePayment.Text = "0.";            
            // The rewrite can move the caret, so it is put back at the end; the selection length
            // of 1 is trimmed to the text end.
            txtAdvancePayment.Select(txtAdvancePayment.Text.Length, 1);//把光标定位在文本最后
            // A leading zero is kept in the text but not in the value: typing 5 after "0" gives
            // "05", which parses as 5.
            double moneyStart = Double.Parse(txtAdvancePayment.Text.Trim());
            double moneyBusiness = (double)lblBusinessMoneyInfo.Tag;
            // The total is business plus discount plus advance; for example, 100 + 20 + 50 gives
            // "170.00". Both Tags must already hold doubles from ChangeShift.
            lblSumMoneyInfo.Text = (moneyBusiness + (double)lblSaleMoneyInfo.Tag + moneyStart).ToString("0.00");
            this.txtAdvancePayment.TextChanged += new System.EventHandler(this.txtAdvancePayment_TextChanged);
        }
        /// <summary>
        /// 仅允许输入数字和一个小数点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtActualMoney_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same filter as the advance box; the designer caps this box at 6 characters.
            TextBox txt = sender as TextBox;
            //小数点验证
            if (e.KeyChar == '.')
            {
                string strsou = txt.Text;
                if (strsou.IndexOf('.') != -1)
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (e.KeyChar != '\b' && !char.IsDigit(e.KeyChar))//数字验证
            {
                e.Handled = true;
                return;
            }
        }
        /// <summary>
        /// 实际金额
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtActualMoney_TextChanged(object sender, EventArgs e)
        {
            // Same detach-and-reattach as the advance handler. This box only normalises its text
            // and does not change the total.
            this.txtActualMoney.TextChanged -= new System.EventHandler(this.txtActualMoney_TextChanged);
            string payment = txtActualMoney.Text.Trim();
            // An empty box becomes "0" and a lone "." becomes "0.", so UploadChangeShift can
            // always parse the actual amount.
            if ("".Equals(payment))
                txtActualMoney.Text = "0";
            else if (".".Equals(payment))
                txtActualMoney.Text = "0.";
            txtActualMoney.Select(txtActualMoney.Text.Length, 1);//把光标定位在文本最后
            this.txtActualMoney.TextChanged += new System.EventHandler(this.txtActualMoney_TextChanged);
        }
    }
}
