/*
 * Lets the logged-in manager change their password from three masked text boxes, using the shared
 * StaticHelper.m_Manager as the source of the current name, ID and password. On load, labels are
 * localized through LangeHelper, and InitPage fills in the manager's name. Pressing the button
 * runs UploadPassword, which checks the input in PasswordVerity and, if it passes, sends the
 * manager ID and new password over the web socket. The local copy of the password is only changed
 * when EditPassword receives a true result, which it then saves and reports. Every handler catches
 * its own exceptions, writes a local note and uploads an exception note, so a failure never leaves
 * the control.
 */
#region << 引用区域 >>

using Model;
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

#endregion
namespace CyriNex
{
    /// <summary>
    /// 修改密码
    /// </summary>
    public class UCPasswordEdit : UserControl
    {
        private Label lblCurMamagerInfo;
        private Label lblCurManager;
        private Label lblOldPasswordVerity;
        private TextBox txtOldPassword;
        private Label lblOldPassword;
        private Label lblNewPasswordVerity;
        private TextBox txtNewPassword;
        private Label lblNewPassword;
        private Label lblSurePasswordVerity;
        private TextBox txtSurePassword;
        private Controls_ZHW.CustomeButton btnSure;
        private Label lblSurePassword;
        private Timer timer1;
        private PictureBox picPasswordView;
        /// <summary>
        /// Owns timer1, which is created with this container, and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 密码验证规则
        /// </summary>
        String verificationChar = "0123456789qwertyuiopasdfghjklzxcvbnmQWERTYUIOPASDFGHJKLZXCVBNM";

        #region  ***  构造函数  ***
        /// <summary>
        /// 构造函数
        /// </summary>
        public UCPasswordEdit()
        {
            // Builds every control field, so it must run before any method here touches them.
            InitializeComponent();
        }
        #endregion
        #region  ***  权限管理操作  ***
        /// <summary>
        /// Shows the current manager's name; if StaticHelper.m_Manager is not set, the resulting
        /// exception is logged and the label keeps its previous text.
        /// </summary>
        public void InitPage()
        {
            try
            {
                lblCurMamagerInfo.Text = StaticHelper.m_Manager.m_Name;
            }
            catch (Exception ex)
            {
                // Same error pattern as the other methods: a local note with the type name, method
                // name and stack trace, then an uploaded exception note carrying the type name and
                // message.
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }
        /// <summary>
        /// Each caption is looked up with a key equal to the control's own name, so renaming a
        /// control also means renaming its text key.
        /// </summary>
        public void Globalization()
        {
            try
            {
                lblCurManager.Text = LangeHelper.GetText("lblCurManager");
                lblOldPassword.Text = LangeHelper.GetText("lblOldPassword");
                lblNewPassword.Text = LangeHelper.GetText("lblNewPassword");
                lblSurePassword.Text = LangeHelper.GetText("lblSurePassword");
                btnSure.Text = LangeHelper.GetText("btnSure");
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }
        /// <summary>
        /// 密码验证
        /// </summary>
        /// <returns></returns>
        private Boolean PasswordVerity()
        {
            // Validates in stages and returns after any stage that failed, so later checks only
            // run on input that passed earlier ones. Within a stage, every failing box gets an
            // error marker, but only the first one gets focus. For example, with the old box empty
            // and new "ab", only the old box is flagged and the method returns false before
            // lengths are checked.
            try
            {
                // Serves as both the result and a "no error yet" flag, so focus goes to the
                // topmost failing box and any flagged error makes the result false.
                Boolean bolFirst = true;
                // All three values are trimmed, so leading and trailing spaces never count toward
                // length or matching; the same trimmed new value is what UploadPassword sends.
                String strOldPassword = txtOldPassword.Text.Trim();
                if ("".Equals(strOldPassword))
                {
                    StaticHelper.ShowException(this, txtOldPassword, LangeHelper.GetText("inportNotNull"));
                    if (bolFirst)
                    {
                        txtOldPassword.Focus();
                    }
                    bolFirst = false;
                }
                else
                {
                    // Ordinal, case-sensitive comparison with the password cached on the shared
                    // manager object; "Abc1" does not match "abc1".
                    if (!StaticHelper.m_Manager.m_Password.Equals(strOldPassword))
                    {
                        StaticHelper.ShowException(this, txtOldPassword, LangeHelper.GetText("inportExp"));
                        if (bolFirst)
                        {
                            txtOldPassword.Focus();
                        }
                        bolFirst = false;
                    }
                }
                String strNewPassword = txtNewPassword.Text.Trim();
                String strSurePassword = txtSurePassword.Text.Trim();
                if ("".Equals(strNewPassword))
                {
                    StaticHelper.ShowException(this, txtNewPassword, LangeHelper.GetText("inportNotNull"));
                    if (bolFirst)
                    {
                        txtNewPassword.Focus();
                    }
                    bolFirst = false;
                }
                if ("".Equals(strSurePassword))
                {
                    StaticHelper.ShowException(this, txtSurePassword, LangeHelper.GetText("inportNotNull"));
                    if (bolFirst)
                    {
                        txtSurePassword.Focus();
                    }
                    bolFirst = false;
                }
                // Stage one ends here; length checks below assume neither new value is empty.
                if (!bolFirst)
                {
                    return bolFirst;
                }
                // The length must be 4 to 18 after trimming, inclusive: "abc" (3) fails and "abcd"
                // (4) passes. The boxes' MaxLength of 18 already stops longer typed input.
                if (strNewPassword.Length < 4 || strNewPassword.Length > 18)
                {
                    StaticHelper.ShowException(this, txtNewPassword, LangeHelper.GetText("passwordLength"));
                    if (bolFirst)
                    {
                        txtNewPassword.Focus();
                    }
                    bolFirst = false;
                }
                if (strSurePassword.Length < 4 || strSurePassword.Length > 18)
                {
                    StaticHelper.ShowException(this, txtSurePassword, LangeHelper.GetText("passwordLength"));
                    if (bolFirst)
                    {
                        txtSurePassword.Focus();
                    }
                    bolFirst = false;
                }
                // 验证是否超出密码长度规定
                if (!bolFirst)
                {
                    return bolFirst;
                }
                if (!"".Equals(strNewPassword) && !"".Equals(strSurePassword))
                {
                    // A mismatch is reported on the confirm box only, leaving the new box
                    // unmarked.
                    if (!strNewPassword.Equals(strSurePassword))
                    {
                        StaticHelper.ShowException(this, txtSurePassword, LangeHelper.GetText("inportPassNoSave"));
                        if (bolFirst)
                        {
                            txtSurePassword.Focus();
                        }
                        bolFirst = false;
                    }
                }
                // 新密码和密码确认验证
                if (!bolFirst)
                {
                    return bolFirst;
                }
                // 用系统规则，密码限制字符验证
                foreach (char ch in strNewPassword.ToCharArray())
                {
                    // IndexOf returns -1 for any character outside the ASCII digits and letters in
                    // verificationChar. "abc_12" fails at '_', and the loop breaks so each box
                    // shows one message.
                    if (verificationChar.IndexOf(ch) == -1)
                    {
                        StaticHelper.ShowException(this, txtNewPassword, LangeHelper.GetText("passwordCharVerification"));
                        if (bolFirst)
                        {
                            txtNewPassword.Focus();
                        }
                        bolFirst = false;
                        break;
                    }
                }
                // By this point the two strings are equal, so a bad character flags the confirm
                // box as well as the new box.
                foreach (char ch in strSurePassword.ToCharArray())
                {
                    if (verificationChar.IndexOf(ch) == -1)
                    {
                        StaticHelper.ShowException(this, txtSurePassword, LangeHelper.GetText("passwordCharVerification"));
                        if (bolFirst)
                        {
                            txtSurePassword.Focus();
                        }
                        bolFirst = false;
                        break;
                    }
                }
                return bolFirst;
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
                // Any exception during validation counts as a failed check, so no request is sent.
                return false;
            }
        }
        /// <summary>
        /// 非空文本框,显示错误提示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NotNull_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // The search string holds a single space, so only the space key is matched;
                // setting Handled drops the keystroke. Text that is pasted in does not go through
                // this check.
                if (" ".IndexOf(e.KeyChar) != -1)
                {
                    e.Handled = true;
                    return;
                }
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }
        /// <summary>
        /// 密码修改
        /// </summary>
        private void btnSure_Click(object sender, EventArgs e)
        {
            UploadPassword();
        }
        /// <summary>
        /// Logs the action, clears earlier error markers, and validates the input. Only when
        /// validation passes does it send the request, so nothing is sent for bad input. The cached
        /// password is not changed here; that waits for EditPassword.
        /// </summary>
        public void UploadPassword()
        {
            try
            {
                NoteOperation.WriteNote("操作", "密码修改", MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);// 操作日志记录
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "密码修改:" + MethodBase.GetCurrentMethod().DeclaringType.Name), MethodBase.GetCurrentMethod().DeclaringType.Name);
                lblCurManager.Focus();
                // Clears markers left by a previous attempt, so only errors from this validation
                // run are shown.
                StaticHelper.ConcealException(this);
                if (PasswordVerity())
                {
                    EditPasswordJSon m = new EditPasswordJSon();
                    // The request carries the manager's ID and the trimmed new password, in fields
                    // named as the message type defines them.
                    m.dutyId = StaticHelper.m_Manager.m_ID;
                    m.passWrod = txtNewPassword.Text.Trim();
                    // 通过WebSock向工作站发送密码修改请求
                    AllWebSocketFunctions.sendPasswordEdit_JSon(m, MethodBase.GetCurrentMethod().DeclaringType.Name);
                    StaticHelper.ConcealException(this);
                    // Interval is 3000 ms; the tick handler only stops the timer.
                    timer1.Start();// 启动定时器
                }
                else
                {
                }
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "密码修改：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("密码修改:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }
        /// <summary>
        /// 密码修改, 返回结果显示
        /// </summary>
        public void EditPassword(Boolean res)
        {
            // Applies the result of a change request. On true, the new password is taken from
            // txtNewPassword, so that box must still hold the value that was sent.
            try
            {
                if (res)
                {
                    // Must run before the boxes are cleared below, since it reads the new password
                    // from the text box.
                    StaticHelper.m_Manager.m_Password = txtNewPassword.Text.Trim();
                    // Saves the updated manager through LoginUsersSetting, so the new password
                    // also applies after this session.
                    LoginUsersSetting.Set_LoginUser(StaticHelper.m_Manager, false);
                    txtOldPassword.Text = "";
                    txtNewPassword.Text = "";
                    txtSurePassword.Text = "";
                    // Passes this control's window type to the main form before the success
                    // message is shown.
                    StaticHelper.m_FrmMain.ForbiddenMainWinCloseOtherWin(E_WinType.UcPasswordEdit);
                    StaticHelper.m_FrmMain.OpenMessageInfo(LangeHelper.GetText("lblEditPasswordSuccess"), false);
                }
                else
                {
                    StaticHelper.m_FrmMain.OpenMessageInfo(LangeHelper.GetText("lblEditPasswordError"), false);
                }
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }
        #endregion
        #region  ***  页面加载  ***
        /// <summary>
        /// 画面加载事件，在画面载入前，可对数据表格进行初始化，以及对画面的权限进行明确
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UCPasswordEdit_Load(object sender, EventArgs e)
        {
            // Only runs the load-time setup; the manager's name is filled in separately by
            // InitPage.
            try
            {
                NoteOperation.WriteNote("操作", "加载界面", MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);// 操作日志记录
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "加载界面:" + MethodBase.GetCurrentMethod().DeclaringType.Name), MethodBase.GetCurrentMethod().DeclaringType.Name);
                // 界面双缓冲
                DoubleRefresh();
                // 控件国际化设置
                Globalization();
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "加载界面：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("加载界面:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }
        /// <summary>
        /// 防止屏幕刷新闪烁
        /// </summary>
        private void DoubleRefresh()
        {
            // Turning on UserPaint, AllPaintingInWmPaint and DoubleBuffer together makes painting
            // go through an off-screen buffer, which stops flicker while redrawing.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }
        #endregion
        #region  ***  处理分辨率  ***
        /// <summary>
        /// 控件自动变换字体大小
        /// </summary>
        private void Control_AutoFontSize()
        {
            try
            {
                float scaleWidth = StaticHelper.m_FrmMain.Width * 1.0f / StaticHelper.primevalWidth;
                lblCurMamagerInfo.Font = new Font("宋体", 14 * scaleWidth, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                lblCurManager.Font = new Font("宋体", 14 * scaleWidth, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                txtOldPassword.Font = new Font("宋体", 14 * scaleWidth);
                lblOldPassword.Font = new Font("宋体", 14 * scaleWidth);
                txtNewPassword.Font = new Font("宋体", 14 * scaleWidth);
                lblNewPassword.Font = new Font("宋体", 14 * scaleWidth);
                txtSurePassword.Font = new Font("宋体", 14 * scaleWidth);
                lblSurePassword.Font = new Font("宋体", 14 * scaleWidth);
                int widthTemp = txtOldPassword.Parent.Height;
                txtOldPassword.Location = new Point(txtOldPassword.Location.X, (widthTemp - txtOldPassword.Height) / 2);
                widthTemp = txtNewPassword.Parent.Height;
                txtNewPassword.Location = new Point(txtNewPassword.Location.X, (widthTemp - txtNewPassword.Height) / 2);
                widthTemp = txtSurePassword.Parent.Height;
                txtSurePassword.Location = new Point(txtSurePassword.Location.X, (widthTemp - txtSurePassword.Height) / 2);
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }
        #endregion

        /// <summary>
        /// Stopping on the first tick makes each Start fire a single time, 3000 ms after the
        /// request was sent.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                timer1.Stop();
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// Shared Click handler for all three boxes; it clears the error marker of the clicked box
        /// only, leaving the other markers visible.
        /// </summary>
        private void txtOldPassword_Click(object sender, EventArgs e)
        {
            try
            {
                StaticHelper.ConcealExceptionByConExc(this, (Control)sender);
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// While the eye picture is held down, a PasswordChar of '\0' shows all three boxes in
        /// plain text.
        /// </summary>
        private void picPasswordView_MouseDown(object sender, MouseEventArgs e)
        {
            picPasswordView.BackgroundImage = Properties.Resources.EyeOpen;
            txtOldPassword.PasswordChar = '\0';
            txtNewPassword.PasswordChar = '\0';
            txtSurePassword.PasswordChar = '\0';
        }

        /// <summary>
        /// Releasing the mouse restores the '*' mask and the closed-eye image, so passwords are
        /// only shown while the button is pressed.
        /// </summary>
        private void picPasswordView_MouseUp(object sender, MouseEventArgs e)
        {
            picPasswordView.BackgroundImage = Properties.Resources.EyeClose;
            txtOldPassword.PasswordChar = '*';
            txtNewPassword.PasswordChar = '*';
            txtSurePassword.PasswordChar = '*';
        }

        /// <summary>
        /// Disposing components also disposes timer1, which was registered with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. All three text boxes share the same Click and KeyPress handlers and
        /// have MaxLength 18, matching the upper bound in PasswordVerity. Labels ending in "Verity"
        /// are red asterisks beside each box, and timer1 is set to 3000 ms.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblCurMamagerInfo = new Label();
            this.lblCurManager = new Label();
            this.lblOldPasswordVerity = new Label();
            this.txtOldPassword = new TextBox();
            this.lblOldPassword = new Label();
            this.lblNewPasswordVerity = new Label();
            this.txtNewPassword = new TextBox();
            this.lblNewPassword = new Label();
            this.lblSurePasswordVerity = new Label();
            this.txtSurePassword = new TextBox();
            this.lblSurePassword = new Label();
            this.timer1 = new Timer(this.components);
            this.picPasswordView = new PictureBox();
            this.btnSure = new Controls_ZHW.CustomeButton();
            ((System.ComponentModel.ISupportInitialize)(this.picPasswordView)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCurMamagerInfo
            // 
            this.lblCurMamagerInfo.Font = new Font("宋体", 14F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblCurMamagerInfo.ForeColor = Color.White;
            this.lblCurMamagerInfo.Location = new Point(139, 2);
            this.lblCurMamagerInfo.Name = "lblCurMamagerInfo";
            this.lblCurMamagerInfo.Size = new Size(137, 22);
            this.lblCurMamagerInfo.TabIndex = 51;
            this.lblCurMamagerInfo.Text = "manager";
            this.lblCurMamagerInfo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblCurManager
            // 
            this.lblCurManager.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblCurManager.ForeColor = Color.White;
            this.lblCurManager.Location = new Point(11, 2);
            this.lblCurManager.Name = "lblCurManager";
            this.lblCurManager.Size = new Size(122, 22);
            this.lblCurManager.TabIndex = 50;
            this.lblCurManager.Text = "当班人员";
            this.lblCurManager.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblOldPasswordVerity
            // 
            this.lblOldPasswordVerity.AutoSize = true;
            this.lblOldPasswordVerity.ForeColor = Color.Red;
            this.lblOldPasswordVerity.Location = new Point(322, 35);
            this.lblOldPasswordVerity.Name = "lblOldPasswordVerity";
            this.lblOldPasswordVerity.Size = new Size(11, 12);
            this.lblOldPasswordVerity.TabIndex = 57;
            this.lblOldPasswordVerity.Text = "*";
            this.lblOldPasswordVerity.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtOldPassword
            // 
            this.txtOldPassword.BackColor = Color.FromArgb(53, 53, 53);
            this.txtOldPassword.BorderStyle = BorderStyle.FixedSingle;
            this.txtOldPassword.Font = new Font("宋体", 12F);
            this.txtOldPassword.ForeColor = Color.White;
            this.txtOldPassword.Location = new Point(139, 27);
            this.txtOldPassword.MaxLength = 18;
            this.txtOldPassword.Name = "txtOldPassword";
            this.txtOldPassword.PasswordChar = '*';
            this.txtOldPassword.Size = new Size(175, 26);
            this.txtOldPassword.TabIndex = 55;
            this.txtOldPassword.Click += new EventHandler(this.txtOldPassword_Click);
            this.txtOldPassword.KeyPress += new KeyPressEventHandler(this.NotNull_KeyPress);
            // 
            // lblOldPassword
            // 
            this.lblOldPassword.Font = new Font("Microsoft Sans Serif", 14F);
            this.lblOldPassword.ForeColor = Color.White;
            this.lblOldPassword.Location = new Point(11, 29);
            this.lblOldPassword.Name = "lblOldPassword";
            this.lblOldPassword.Size = new Size(122, 22);
            this.lblOldPassword.TabIndex = 56;
            this.lblOldPassword.Text = "旧的密码";
            this.lblOldPassword.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblNewPasswordVerity
            // 
            this.lblNewPasswordVerity.AutoSize = true;
            this.lblNewPasswordVerity.ForeColor = Color.Red;
            this.lblNewPasswordVerity.Location = new Point(322, 64);
            this.lblNewPasswordVerity.Name = "lblNewPasswordVerity";
            this.lblNewPasswordVerity.Size = new Size(11, 12);
            this.lblNewPasswordVerity.TabIndex = 60;
            this.lblNewPasswordVerity.Text = "*";
            this.lblNewPasswordVerity.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtNewPassword
            // 
            this.txtNewPassword.BackColor = Color.FromArgb(53, 53, 53);
            this.txtNewPassword.BorderStyle = BorderStyle.FixedSingle;
            this.txtNewPassword.Font = new Font("宋体", 12F);
            this.txtNewPassword.ForeColor = Color.White;
            this.txtNewPassword.Location = new Point(139, 56);
            this.txtNewPassword.MaxLength = 18;
            this.txtNewPassword.Name = "txtNewPassword";
            this.txtNewPassword.PasswordChar = '*';
            this.txtNewPassword.Size = new Size(175, 26);
            this.txtNewPassword.TabIndex = 58;
            this.txtNewPassword.Click += new EventHandler(this.txtOldPassword_Click);
            this.txtNewPassword.KeyPress += new KeyPressEventHandler(this.NotNull_KeyPress);
            // 
            // lblNewPassword
            // 
            this.lblNewPassword.Font = new Font("Microsoft Sans Serif", 14F);
            this.lblNewPassword.ForeColor = Color.White;
            this.lblNewPassword.Location = new Point(11, 58);
            this.lblNewPassword.Name = "lblNewPassword";
            this.lblNewPassword.Size = new Size(122, 22);
            this.lblNewPassword.TabIndex = 59;
            this.lblNewPassword.Text = "新的密码";
            this.lblNewPassword.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblSurePasswordVerity
            // 
            this.lblSurePasswordVerity.AutoSize = true;
            this.lblSurePasswordVerity.ForeColor = Color.Red;
            this.lblSurePasswordVerity.Location = new Point(322, 93);
            this.lblSurePasswordVerity.Name = "lblSurePasswordVerity";
            this.lblSurePasswordVerity.Size = new Size(11, 12);
            this.lblSurePasswordVerity.TabIndex = 63;
            this.lblSurePasswordVerity.Text = "*";
            this.lblSurePasswordVerity.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtSurePassword
            // 
            this.txtSurePassword.BackColor = Color.FromArgb(53, 53, 53);
            this.txtSurePassword.BorderStyle = BorderStyle.FixedSingle;
            this.txtSurePassword.Font = new Font("宋体", 12F);
            this.txtSurePassword.ForeColor = Color.White;
            this.txtSurePassword.Location = new Point(139, 85);
            this.txtSurePassword.MaxLength = 18;
            this.txtSurePassword.Name = "txtSurePassword";
            this.txtSurePassword.PasswordChar = '*';
            this.txtSurePassword.Size = new Size(175, 26);
            this.txtSurePassword.TabIndex = 61;
            this.txtSurePassword.Click += new EventHandler(this.txtOldPassword_Click);
            this.txtSurePassword.KeyPress += new KeyPressEventHandler(this.NotNull_KeyPress);
            // 
            // lblSurePassword
            // 
            this.lblSurePassword.Font = new Font("Microsoft Sans Serif", 14F);
            this.lblSurePassword.ForeColor = Color.White;
            this.lblSurePassword.Location = new Point(11, 87);
            this.lblSurePassword.Name = "lblSurePassword";
            this.lblSurePassword.Size = new Size(122, 22);
            this.lblSurePassword.TabIndex = 62;
            this.lblSurePassword.Text = "密码确认";
            this.lblSurePassword.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // timer1
            // 
            this.timer1.Interval = 3000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // picPasswordView
            // 
            this.picPasswordView.BackColor = Color.Transparent;
            this.picPasswordView.BackgroundImage = Properties.Resources.EyeClose;
            this.picPasswordView.BackgroundImageLayout = ImageLayout.Center;
            this.picPasswordView.Location = new Point(287, 1);
            this.picPasswordView.Name = "picPasswordView";
            this.picPasswordView.Size = new Size(27, 25);
            this.picPasswordView.TabIndex = 64;
            this.picPasswordView.TabStop = false;
            this.picPasswordView.MouseDown += new MouseEventHandler(this.picPasswordView_MouseDown);
            this.picPasswordView.MouseUp += new MouseEventHandler(this.picPasswordView_MouseUp);
            // 
            // btnSure
            // 
            this.btnSure.BackColor = Color.FromArgb(122, 193, 67);
            this.btnSure.FlatAppearance.BorderSize = 0;
            this.btnSure.FlatStyle = FlatStyle.Flat;
            this.btnSure.ForeColor = Color.White;
            this.btnSure.Location = new Point(214, 113);
            this.btnSure.Name = "btnSure";
            this.btnSure.r = 5;
            this.btnSure.Size = new Size(100, 24);
            this.btnSure.Text = "确定";
            this.btnSure.UseVisualStyleBackColor = false;
            this.btnSure.Click += new EventHandler(this.btnSure_Click);
            // 
            // UCPasswordEdit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.picPasswordView);
            this.Controls.Add(this.btnSure);
            this.Controls.Add(this.lblSurePasswordVerity);
            this.Controls.Add(this.lblCurMamagerInfo);
            this.Controls.Add(this.lblOldPasswordVerity);
            this.Controls.Add(this.lblNewPasswordVerity);
            this.Controls.Add(this.txtSurePassword);
            this.Controls.Add(this.lblCurManager);
            this.Controls.Add(this.lblOldPassword);
            this.Controls.Add(this.txtOldPassword);
            this.Controls.Add(this.txtNewPassword);
            this.Controls.Add(this.lblSurePassword);
            this.Controls.Add(this.lblNewPassword);
            this.DoubleBuffered = true;
            this.Margin = new Padding(0);
            this.Name = "UCPasswordEdit";
            this.Size = new Size(350, 137);
            this.Load += new EventHandler(this.UCPasswordEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picPasswordView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
