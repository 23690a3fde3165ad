/*
 * Runs the logout confirmation panel. It shows the current watchhouse and manager name and asks
 * the manager to re-enter their password. On a match it sends a logout message, cancels any
 * checkout in progress and closes the main form. It shares its state with the rest of the program
 * through static fields on StaticHelper (m_Manager, m_Watchhouse, m_CurOutPart, m_WaitOutParts,
 * m_FrmMain). Most methods catch their own exceptions, write a local note and upload an exception
 * note, so errors do not reach the caller.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using FilesHelper;
using Model;
using Controls_ZHW;

namespace CyriNex
{
    /// <summary>
    /// A fixed-size 420x250 panel with a background image; AutoScaleMode is None, so the designer
    /// pixel positions are used unscaled.
    /// </summary>
    public class UCClose : UserControl
    {
        /// <summary>
        /// Last screen position of the cursor during a drag; each move resets it, so every step
        /// moves the control only by the distance since the previous event.
        /// </summary>
        private Point mouseDownPosition;
        private PictureBox picClose;
        private TextBox txtLoginName;
        private Label lblWatchhouseInfo;
        private Label lblWatchhouse;
        private Label lblPasswordVerity;
        private TextBox txtLoginPassword;
        private Label lblLoginPassword;
        private Label lblLoginUser;
        private CustomeButton btnLogout;
        /// <summary>
        /// Set on left-button down and cleared on left-button up; the move handler only relocates
        /// the control while this is true.
        /// </summary>
        private bool isMouseDown = false;
        /// <summary>
        /// Designer container released in Dispose; InitializeComponent never assigns it, so it
        /// stays null unless components are added.
        /// </summary>
        private IContainer components = null;

        public UCClose()
        {
            InitializeComponent();
        }

        private void pnlHead_MouseDown(object sender, MouseEventArgs e)
        {
            //窗口拖动
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    this.isMouseDown = true;
                    // Uses screen coordinates rather than e.Location, because moving the control
                    // shifts its client coordinates and would distort the next delta.
                    this.mouseDownPosition = new Point(Control.MousePosition.X, Control.MousePosition.Y);
                }
            }
            catch (Exception ex)
            {
                // Each catch block follows the same pattern: it writes a local note with the type
                // and method names and the stack trace, then uploads a shorter exception note
                // through the socket helper.
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        private void pnlHead_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    // Only the left button ends a drag, matching the button that starts it.
                    this.isMouseDown = false;
                }
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        private void pnlHead_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                //窗口拖动
                if (this.isMouseDown && e.Button == MouseButtons.Left)
                {
                    int mouseX = Control.MousePosition.X;
                    int mouseY = Control.MousePosition.Y;
                    // Example: the drag is at (500,300) and the cursor moves to (510,295), so
                    // xSpan is 10 and ySpan is -5, and a Location of (40,60) becomes (50,55).
                    int xSpan = mouseX - this.mouseDownPosition.X;
                    int ySpan = mouseY - this.mouseDownPosition.Y;
                    this.Location = new Point(this.Location.X + xSpan, this.Location.Y + ySpan);
                    // Resetting the anchor here keeps the deltas incremental; without it, each
                    // move would add the total distance from the press point again.
                    this.mouseDownPosition = new Point(mouseX, mouseY);
                }
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// Runs once when the control loads: it records the load, then sets up painting, the
        /// rounded region, localized text, the manager fields and the button colours, all in one
        /// try block, so a failure skips the remaining steps.
        /// </summary>
        private void UCClose_Load(object sender, EventArgs e)
        {
            try
            {
                //操作记录
                NoteOperation.WriteNote("操作", "加载界面", MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "加载界面:" + MethodBase.GetCurrentMethod().DeclaringType.Name), MethodBase.GetCurrentMethod().DeclaringType.Name);
                //双缓存刷新
                DoubleRefresh();
                //边框圆角化
                BitmapRegion.CreateControlRegion(this);
                //国际化
                Globalization();
                //管理员信息
                InitCurManagerInfo();
                //设置按钮样式
                BntSetting();
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "加载界面:" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("加载界面:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// Applies the two colours to the custom logout button; any exception is logged and
        /// ignored.
        /// </summary>
        private void BntSetting()
        {
            try
            {
                //设置按钮样式
                this.btnLogout.SettingBackColor(Color.White, Color.FromArgb(122, 193, 67));
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 开启双缓存刷新
        /// </summary>
        private void DoubleRefresh()
        {
            // Paints through an off-screen buffer and erases the background inside WM_PAINT, which
            // reduces flicker over the background image.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }

        /// <summary>
        /// 国际化
        /// </summary>
        public void Globalization()
        {
            try
            {
                this.lblWatchhouse.Text = Model.LangeHelper.GetText("lblWatchhouse");
                this.lblLoginUser.Text = Model.LangeHelper.GetText("lblLoginUser");
                this.lblLoginPassword.Text = Model.LangeHelper.GetText("lblLoginPassword");
                this.btnLogout.Text = Model.LangeHelper.GetText("btnLogout");
                this.Text = Model.LangeHelper.GetText(this.Name);
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// Also runs on every VisibleChanged event, so the labels follow the current StaticHelper
        /// values rather than those at load time.
        /// </summary>
        private void InitCurManagerInfo()
        {
            try
            {
                // A null watchhouse means none is registered: the label turns red and shows the
                // localized "noRegist" text. Otherwise it turns white and shows the name.
                if (StaticHelper.m_Watchhouse != null)
                {
                    this.lblWatchhouseInfo.ForeColor = Color.White;
                    this.lblWatchhouseInfo.Text = StaticHelper.m_Watchhouse.m_Name;
                }
                else
                {
                    this.lblWatchhouseInfo.ForeColor = Color.Red;
                    this.lblWatchhouseInfo.Text = Model.LangeHelper.GetText("noRegist");
                }
                // The name box is disabled in the designer, so it only displays the logged-in
                // manager.
                this.txtLoginName.Text = StaticHelper.m_Manager.m_Name;
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// The logout path: log the action, clear the shown error hints, check the password, then
        /// notify the server, cancel a pending checkout and close the main form. If the password
        /// check fails, the method returns early and the panel stays open.
        /// </summary>
        public void btnLogout_Click(object sender, EventArgs e)
        {
            try
            {
                //操作记录
                NoteOperation.WriteNote("操作", "退出程序", MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "退出程序:" + MethodBase.GetCurrentMethod().DeclaringType.Name), MethodBase.GetCurrentMethod().DeclaringType.Name);
                this.lblWatchhouse.Focus();
                // Clears hints from an earlier attempt before VerifyMessage may show a new one.
                StaticHelper.ConcealException(this);
                if (!VerifyMessage())
                {
                    return;
                }
                //发送消息 打印岗亭注销通知
                WatchhouseLoginInfoJSon WatchhouseLogoutInfoJSon = new WatchhouseLoginInfoJSon();
                // The logout payload carries the trimmed name and password plus the disk ID and
                // MAC address of this machine.
                WatchhouseLogoutInfoJSon.userName = txtLoginName.Text.Trim();
                WatchhouseLogoutInfoJSon.passWord = txtLoginPassword.Text.Trim();
                WatchhouseLogoutInfoJSon.code = LocalMessageHelper.GetDiskID();
                WatchhouseLogoutInfoJSon.mac = LocalMessageHelper.GetMacAddress();
                AllWebSocketFunctions.csLogout_JSon(WatchhouseLogoutInfoJSon, MethodBase.GetCurrentMethod().DeclaringType.Name);
                // A checkout is only cancelled when one is current; the waiting list is emptied
                // first, then a cancel is sent for the current meter ID.
                if (StaticHelper.m_CurOutPart != null)
                {
                    StaticHelper.m_WaitOutParts.Clear();
                    PartOutCannelJSon OutCannelJSon = new PartOutCannelJSon();
                    OutCannelJSon.parkingMeterId = StaticHelper.m_CurOutPart.m_ParkingMeterId;
                    AllWebSocketFunctions.checkoutCancel_JSon(OutCannelJSon, MethodBase.GetCurrentMethod().DeclaringType.Name);
                }
                StaticHelper.m_FrmMain.ForbiddenMainWinCloseOtherWin(E_WinType.Login);
                // The main form is hidden before Close is called, after the window type is set to
                // Login.
                StaticHelper.m_FrmMain.Visible = false;
                StaticHelper.m_FrmMain.Close();
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "退出程序：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("退出程序:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 检查数据有效性
        /// </summary>
        private bool VerifyMessage()
        {
            bool bflag = true;
            try
            {
                // Because the text is trimmed, input made only of spaces counts as empty.
                if ("".Equals(this.txtLoginPassword.Text.Trim()))
                {
                    StaticHelper.ShowException(this, this.txtLoginPassword, Model.LangeHelper.GetText("inportNotNull"));
                    // bflag is still true at this point, so focus always moves to the password
                    // box.
                    if (bflag) { this.txtLoginPassword.Focus(); }
                    bflag = false;
                }
                else if (!StaticHelper.m_Manager.m_Password.Equals(this.txtLoginPassword.Text.Trim()))
                {
                    StaticHelper.ShowException(this, this.txtLoginPassword, Model.LangeHelper.GetText("passwordIsWrong"));
                    if (bflag) { this.txtLoginPassword.Focus(); }
                    bflag = false;
                }
                //操作记录
                NoteOperation.WriteNote("操作", "验证", MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "验证:" + MethodBase.GetCurrentMethod().DeclaringType.Name), MethodBase.GetCurrentMethod().DeclaringType.Name);
                return bflag;
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "验证:" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("验证:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
                return false;
            }
        }

        /// <summary>
        /// Backs out of logout without closing anything: it logs, clears hints and sets the main
        /// window type back to Login. Unlike picClose_Click, it leaves the typed password in place.
        /// </summary>
        public void btnCannel_Click(object sender, EventArgs e)
        {
            try
            {
                //操作记录
                NoteOperation.WriteNote("操作", "取消退出", MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "取消退出:" + MethodBase.GetCurrentMethod().DeclaringType.Name), MethodBase.GetCurrentMethod().DeclaringType.Name);
                this.lblWatchhouse.Focus();
                StaticHelper.ConcealException(this);
                StaticHelper.m_FrmMain.ForbiddenMainWinCloseOtherWin(E_WinType.Login);
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "取消退出：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("取消退出:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// Closing the panel clears the password box, so the next time it is shown the password
        /// starts empty, then the main window type is set back to Login.
        /// </summary>
        public void picClose_Click(object sender, EventArgs e)
        {
            try
            {
                //操作记录
                NoteOperation.WriteNote("操作", "关闭退出窗口", MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "关闭退出窗口:" + MethodBase.GetCurrentMethod().DeclaringType.Name), MethodBase.GetCurrentMethod().DeclaringType.Name);
                this.txtLoginPassword.Text = "";
                StaticHelper.m_FrmMain.ForbiddenMainWinCloseOtherWin(E_WinType.Login);
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "关闭退出窗口：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("关闭退出窗口:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        #region 按钮样式

        /// <summary>
        /// Restores the designer's resting colours, white background with dark olive text. A sender
        /// that is not a Control throws on the cast, and the exception is caught and logged.
        /// </summary>
        private void Control_MouseLeave(Object sender, EventArgs e)
        {
            try
            {
                Control control = (Control)sender;
                control.BackColor = System.Drawing.Color.White;
                control.ForeColor = System.Drawing.Color.DarkOliveGreen;
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// The hover state swaps the resting colours: dark olive background with white text.
        /// </summary>
        private void Control_MouseEnter(Object sender, EventArgs e)
        {
            try
            {
                Control control = (Control)sender;
                control.BackColor = System.Drawing.Color.DarkOliveGreen;
                control.ForeColor = System.Drawing.Color.White;
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }
        #endregion

        private void tmVerify_Tick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shared by the name and password boxes: setting Handled drops a typed space key. Pasted
        /// text is not filtered here, but VerifyMessage trims leading and trailing spaces.
        /// </summary>
        private void txtLoginName_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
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

        private void txtLoginPassword_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears the error hint tied to the clicked box only, leaving any other hints
                // visible.
                StaticHelper.ConcealExceptionByConExc(this, (Control)sender);
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// Fires on both show and hide; InitCurManagerInfo handles its own exceptions.
        /// </summary>
        private void UCClose_VisibleChanged(object sender, EventArgs e)
        {
            InitCurManagerInfo();
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only during explicit disposal; the base call then
            // disposes the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.picClose = new System.Windows.Forms.PictureBox();
            this.txtLoginName = new System.Windows.Forms.TextBox();
            this.lblWatchhouseInfo = new System.Windows.Forms.Label();
            this.lblWatchhouse = new System.Windows.Forms.Label();
            this.lblPasswordVerity = new System.Windows.Forms.Label();
            this.txtLoginPassword = new System.Windows.Forms.TextBox();
            this.lblLoginPassword = new System.Windows.Forms.Label();
            this.lblLoginUser = new System.Windows.Forms.Label();
            this.btnLogout = new Controls_ZHW.CustomeButton();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.SuspendLayout();
            // 
            // picClose
            // 
            this.picClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picClose.BackColor = System.Drawing.Color.Transparent;
            this.picClose.BackgroundImage = global::CyriNex.Properties.Resources.CloseWhite;
            this.picClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picClose.Location = new System.Drawing.Point(397, 7);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(12, 12);
            this.picClose.TabIndex = 0;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // txtLoginName
            // 
            this.txtLoginName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(53)))), ((int)(((byte)(53)))));
            this.txtLoginName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLoginName.Enabled = false;
            this.txtLoginName.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtLoginName.ForeColor = System.Drawing.Color.White;
            this.txtLoginName.Location = new System.Drawing.Point(171, 97);
            this.txtLoginName.Name = "txtLoginName";
            this.txtLoginName.Size = new System.Drawing.Size(182, 26);
            this.txtLoginName.TabIndex = 16;
            this.txtLoginName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLoginName_KeyPress);
            // 
            // lblWatchhouseInfo
            // 
            this.lblWatchhouseInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblWatchhouseInfo.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblWatchhouseInfo.ForeColor = System.Drawing.Color.White;
            this.lblWatchhouseInfo.Location = new System.Drawing.Point(171, 64);
            this.lblWatchhouseInfo.Name = "lblWatchhouseInfo";
            this.lblWatchhouseInfo.Size = new System.Drawing.Size(120, 24);
            this.lblWatchhouseInfo.TabIndex = 15;
            this.lblWatchhouseInfo.Text = "岗亭信息";
            this.lblWatchhouseInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblWatchhouse
            // 
            this.lblWatchhouse.BackColor = System.Drawing.Color.Transparent;
            this.lblWatchhouse.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblWatchhouse.ForeColor = System.Drawing.Color.White;
            this.lblWatchhouse.Location = new System.Drawing.Point(66, 64);
            this.lblWatchhouse.Name = "lblWatchhouse";
            this.lblWatchhouse.Size = new System.Drawing.Size(99, 24);
            this.lblWatchhouse.TabIndex = 14;
            this.lblWatchhouse.Text = "岗亭信息：";
            this.lblWatchhouse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPasswordVerity
            // 
            this.lblPasswordVerity.AutoSize = true;
            this.lblPasswordVerity.BackColor = System.Drawing.Color.Transparent;
            this.lblPasswordVerity.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPasswordVerity.ForeColor = System.Drawing.Color.Red;
            this.lblPasswordVerity.Location = new System.Drawing.Point(359, 138);
            this.lblPasswordVerity.Name = "lblPasswordVerity";
            this.lblPasswordVerity.Size = new System.Drawing.Size(16, 16);
            this.lblPasswordVerity.TabIndex = 12;
            this.lblPasswordVerity.Text = "*";
            // 
            // txtLoginPassword
            // 
            this.txtLoginPassword.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(53)))), ((int)(((byte)(53)))));
            this.txtLoginPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLoginPassword.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtLoginPassword.ForeColor = System.Drawing.Color.White;
            this.txtLoginPassword.Location = new System.Drawing.Point(171, 134);
            this.txtLoginPassword.Name = "txtLoginPassword";
            this.txtLoginPassword.PasswordChar = '*';
            this.txtLoginPassword.Size = new System.Drawing.Size(182, 26);
            this.txtLoginPassword.TabIndex = 0;
            this.txtLoginPassword.Click += new System.EventHandler(this.txtLoginPassword_Click);
            this.txtLoginPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLoginName_KeyPress);
            // 
            // lblLoginPassword
            // 
            this.lblLoginPassword.BackColor = System.Drawing.Color.Transparent;
            this.lblLoginPassword.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLoginPassword.ForeColor = System.Drawing.Color.White;
            this.lblLoginPassword.Location = new System.Drawing.Point(66, 135);
            this.lblLoginPassword.Name = "lblLoginPassword";
            this.lblLoginPassword.Size = new System.Drawing.Size(99, 24);
            this.lblLoginPassword.TabIndex = 6;
            this.lblLoginPassword.Text = "登录密码：";
            this.lblLoginPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLoginUser
            // 
            this.lblLoginUser.BackColor = System.Drawing.Color.Transparent;
            this.lblLoginUser.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLoginUser.ForeColor = System.Drawing.Color.White;
            this.lblLoginUser.Location = new System.Drawing.Point(66, 99);
            this.lblLoginUser.Name = "lblLoginUser";
            this.lblLoginUser.Size = new System.Drawing.Size(99, 24);
            this.lblLoginUser.TabIndex = 6;
            this.lblLoginUser.Text = "登录账户：";
            this.lblLoginUser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnLogout
            // 
            this.btnLogout.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnLogout.BackColor = System.Drawing.Color.White;
            this.btnLogout.FlatAppearance.BorderColor = System.Drawing.Color.DarkOliveGreen;
            this.btnLogout.FlatAppearance.BorderSize = 0;
            this.btnLogout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLogout.Font = new System.Drawing.Font("宋体", 14F);
            this.btnLogout.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.btnLogout.Location = new System.Drawing.Point(149, 199);
            this.btnLogout.Name = "btnLogout";
            this.btnLogout.r = 5;
            this.btnLogout.Size = new System.Drawing.Size(122, 32);
            this.btnLogout.TabIndex = 10;
            this.btnLogout.Text = "退出";
            this.btnLogout.UseVisualStyleBackColor = false;
            this.btnLogout.Click += new System.EventHandler(this.btnLogout_Click);
            this.btnLogout.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.btnLogout.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            // 
            // UCClose
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::CyriNex.Properties.Resources.BackImg;
            this.Controls.Add(this.txtLoginName);
            this.Controls.Add(this.picClose);
            this.Controls.Add(this.lblWatchhouseInfo);
            this.Controls.Add(this.lblWatchhouse);
            this.Controls.Add(this.btnLogout);
            this.Controls.Add(this.lblPasswordVerity);
            this.Controls.Add(this.txtLoginPassword);
            this.Controls.Add(this.lblLoginUser);
            this.Controls.Add(this.lblLoginPassword);
            this.DoubleBuffered = true;
            this.Name = "UCClose";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(420, 250);
            this.Load += new System.EventHandler(this.UCClose_Load);
            this.VisibleChanged += new System.EventHandler(this.UCClose_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }

}
