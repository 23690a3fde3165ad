/*
 * Handles user input on the login form: closing, switching the display language, registration and
 * the About window, hover colours, a press-and-hold password reveal, and prefilling the password
 * when a remembered user name is typed. Every method except the two password-reveal handlers and
 * the empty FormClosing handler catches any exception. It writes the exception to a local note
 * through NoteOperation.WriteNote and uploads it with AllWebSocketFunctions.ExceNoteUpLoad_JSon.
 * User actions are logged and uploaded the same way before they run. StaticHelper.m_FrmAbout is
 * shared: picAbout_Click creates it on first use, and the language handler re-translates it only
 * when it already exists.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Model;


namespace CyriNex
{
    public partial class FrmLogin : Form
    {
        /// <summary>
        /// 取消登陆关闭
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                // The action is recorded both locally and as an uploaded operation note tagged
                // with StaticHelper.m_Manager, the same two-step logging the other action handlers
                // use.
                NoteOperation.WriteNote("操作", "关闭页面", MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "关闭页面:" + MethodBase.GetCurrentMethod().DeclaringType.Name), MethodBase.GetCurrentMethod().DeclaringType.Name);
                lblWatchhouse.Focus();
                //隐藏CMB控件中的父控件异常
                StaticHelper.ConcealException(this);
                // DialogResult is set to Cancel before Close, so a caller waiting on ShowDialog
                // sees the login as abandoned. If an earlier step throws, the catch logs it and
                // Close is never reached, so the form stays open.
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "关闭页面：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("关闭页面:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }



        /// <summary>
        /// 输入框输入空格控制
        /// </summary>
        private void cmbLoginName_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // The key is rejected only when it is a space. IndexOf gives 0 for a space and -1
                // for any other character, and Handled = true stops the typed space from reaching
                // the combo box.
                if (" ".IndexOf(e.KeyChar) != -1)
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 更改登录账号触发
        /// </summary>
        private void cmbLoginName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The typed name is compared with each remembered user's m_Name by exact,
                // case-sensitive string equality.
                ManagerVO lastLoginUser = null;

                // With no history list nothing below runs, so the last-login label keeps whatever
                // it showed before.
                if (LstHistoryUser != null)
                {
                    foreach (ManagerVO user in LstHistoryUser)
                    {
                        //账号是否已存在用户表中
                        if (user.m_Name.Equals(cmbLoginName.Text))
                        {
                            //判断密码是否为空
                            if ("".Equals(user.m_Password) || null == user.m_Password)
                            {
                                // The scan stops at the first matching entry whose password is
                                // empty or null, and later entries are never checked. A match
                                // found before that point stays in lastLoginUser. Example: entries
                                // [A with "x", A with "", A with "y"] yield the first entry;
                                // without the empty one, the later match "y" would overwrite it
                                // and win.
                                break;
                            }

                            lastLoginUser = user;
                        }
                    }

                   //存在显示上次登录时间
                    if (lastLoginUser != null)
                    {
                        // The stored password is copied into the password box. The label shows
                        // m_WorkMessage.m_LoginTime, formatted as year-month-day and 24-hour time,
                        // inserted where the localized lastLoginTime template has {0}.
                        lblLoginTime.Text = string.Format(LangeHelper.GetText("lastLoginTime"), lastLoginUser.m_WorkMessage.m_LoginTime.ToString("yyyy-MM-dd HH:mm:ss"));
                        txtLoginPassword.Text = lastLoginUser.m_Password;
                        lblLoginTime.Visible = true;
                    }
                    else
                    {
                        // A name that is unknown, or whose matching entry has an empty password,
                        // shows no login time. The password box is left as it was.
                        lblLoginTime.Visible = false;
                        lblLoginTime.Text = "";
                    }
                }
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 国际化
        /// </summary>
        public void Globalization()
        {
            try
            {
                // Each caption is read from LangeHelper by key. The remember-info label uses the
                // chkRememberInfo key, and the window title uses the form's own Name as its key.
                lblWatchhouse.Text = LangeHelper.GetText("lblWatchhouse");
                lblLoginUser.Text = LangeHelper.GetText("lblLoginUser");
                lblLoginPassword.Text = LangeHelper.GetText("lblLoginPassword");
                lblRememberInfo.Text = LangeHelper.GetText("chkRememberInfo");
                btnLogin.Text = LangeHelper.GetText("btnLogin");
                this.Text = LangeHelper.GetText(this.Name);

                //授权码
                switch (regeditRet)
                {
                    // Only regeditRet equal to 1 enables the main panel and shows the registered
                    // caption. Any other value disables pnlMain, so its controls cannot be used,
                    // and shows the not-registered caption. Because this runs on every language
                    // change, the panel state is re-applied each time.
                    case 1:
                        pnlMain.Enabled = true;
                        lblRegister.Text = LangeHelper.GetText("lblRegister");
                        break;
                    default:
                        pnlMain.Enabled = false;
                        lblRegister.Text = LangeHelper.GetText("lblNoRegister");
                        break;
                }

            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 语言切换
        /// </summary>
        private void cmbLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                NoteOperation.WriteNote("操作", "显示语言选择", MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "显示语言选择:" + MethodBase.GetCurrentMethod().DeclaringType.Name), MethodBase.GetCurrentMethod().DeclaringType.Name);
                // Combo indices 0 to 4 map to CN, EN, PT, RU and JP in that order. Any other
                // index, such as -1 when nothing is selected, leaves m_Nation unchanged, but the
                // refresh below still runs. Reordering the combo items changes this mapping.
                switch (cmbLanguage.SelectedIndex)
                {
                    case 0:
                        LangeHelper.m_Nation = E_Nation.CN;
                        break;
                    case 1:
                        LangeHelper.m_Nation = E_Nation.EN;
                        break;
                    case 2:
                        LangeHelper.m_Nation = E_Nation.PT;
                        break;
                    case 3:
                        LangeHelper.m_Nation = E_Nation.RU;
                        break;
                    case 4:
                        LangeHelper.m_Nation = E_Nation.JP;
                        break;
                    default:
                        break;
                }
                //该语言的车牌首字符
                LanguageSetting.Get_CarTops();

                // The captions are refreshed only after m_Nation has been assigned. The About form
                // is refreshed only if picAbout_Click has already created it.
                Globalization();
                if (StaticHelper.m_FrmAbout != null) StaticHelper.m_FrmAbout.Globalization();
                // The saved setting is the enum's integer value, not the combo index.
                LanguageSetting.Set_Language(Convert.ToInt32(LangeHelper.m_Nation));
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "显示语言选择：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("显示语言选择:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }

        }

        
       //注册
        private void lblRegister_Click(object sender, EventArgs e)
        {
            try
            {
                NoteOperation.WriteNote("操作", "进行注册", MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "进行注册:" + MethodBase.GetCurrentMethod().DeclaringType.Name), MethodBase.GetCurrentMethod().DeclaringType.Name);
                // After the action is logged, the registration request goes out through
                // LocalhostRegedit_JSon, tagged with this form's class name like the other upload
                // calls.
                AllWebSocketFunctions.LocalhostRegedit_JSon(MethodBase.GetCurrentMethod().DeclaringType.Name);

            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "进行注册:" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("进行注册:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 回车登陆
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                // 0x100 and 0x104 are the Windows WM_KEYDOWN and WM_SYSKEYDOWN messages, and only
                // these key-down messages are acted on.
                int WM_KEYDOWN = 0X100;
                int WM_SYSKEYDOWN = 0X104;

                if (msg.Msg == WM_KEYDOWN || msg.Msg == WM_SYSKEYDOWN)
                {
                    switch (keyData)
                    {
                        case Keys.Escape:
                            // Esc logs the action and closes the form directly, skipping the focus
                            // and concealment steps that btnClose_Click performs.
                            NoteOperation.WriteNote("操作", "关闭界面", MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                            AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "关闭界面:" + MethodBase.GetCurrentMethod().DeclaringType.Name), MethodBase.GetCurrentMethod().DeclaringType.Name);

                            Close();
                            break;
                        case Keys.Enter:
                            // Enter runs the login button handler with a null sender and null
                            // arguments.
                            btnLogin_Click(null, null);
                            break;
                    }
                }
                // Returning false every time, even after handling Esc or Enter, reports the key as
                // unprocessed, so normal key handling still continues.
                return false;
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "捕获键盘按键异常：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("捕获键盘按键异常:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
                return false;
            }
        }

        /// <summary>
        /// 设置控件鼠标悬停颜色
        /// </summary>
        private void Control_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // Any control can share these two handlers. A sender that is not a Control makes
                // the cast throw, and the exception is caught and logged. Leave restores a white
                // background with dark olive green text.
                Control control = (Control)sender;
                control.BackColor = Color.White;
                control.ForeColor = Color.DarkOliveGreen;
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }
        /// <summary>
        /// 设置控件鼠标悬停颜色
        /// </summary>
        private void Control_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                Control control = (Control)sender;
                // Enter swaps the Leave colours to highlight the hovered control. Both handlers
                // must be attached to the same control, or it keeps one colour scheme after
                // hovering.
                control.BackColor = Color.DarkOliveGreen;
                control.ForeColor = Color.White;
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 关于
        /// </summary>
        private void picAbout_Click(object sender, EventArgs e)
        {
            try
            {
                // The About form is created once and kept in StaticHelper.m_FrmAbout, so later
                // clicks reuse it. It starts hidden until its message has been filled.
                if (StaticHelper.m_FrmAbout == null)
                {
                    StaticHelper.m_FrmAbout = new FrmAbout();
                    StaticHelper.m_FrmAbout.Visible = false;
                }
                // AboutMessage runs on every click before the form is shown, so its content is
                // refreshed each time. BringToFront raises the form if it was already open behind
                // other windows.
                StaticHelper.m_FrmAbout.AboutMessage();
                StaticHelper.m_FrmAbout.Visible = true;
                StaticHelper.m_FrmAbout.Show();
                StaticHelper.m_FrmAbout.BringToFront();
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }
        //账号点击处理
        private void cmbLoginName_Click(object sender, EventArgs e)
        {
            try
            {
                //隐藏CMB打开时异常
                StaticHelper.ConcealExceptionByConExc(this, (Control)sender);
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        

        }

        private void picPasswordView_MouseDown(object sender, MouseEventArgs e)
        {
            //显示明文
            this.picPasswordView.BackgroundImage = global::CyriNex.Properties.Resources.EyeOpen;
            // The null PasswordChar shows the text as typed. The password stays readable only
            // while the mouse button is held down on the picture.
            this.txtLoginPassword.PasswordChar = '\0';
        }

        private void picPasswordView_MouseUp(object sender, MouseEventArgs e)
        {
            //显示密文
            this.picPasswordView.BackgroundImage = global::CyriNex.Properties.Resources.EyeClose;
            // Releasing the button masks the text again with '*'. WinForms captures the mouse on
            // MouseDown, so this handler still runs when the button is released outside the
            // picture.
            this.txtLoginPassword.PasswordChar = '*';//显示*或者其他填充符号
        }

        /// <summary>
        /// Closing is neither cancelled nor logged here, so Esc and btnClose_Click do their own
        /// logging before they close the form.
        /// </summary>
        private void FrmLogin_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

    }
}
