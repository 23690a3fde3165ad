/*
 * Dialog for entering a connection address and a registration number, saving them through
 * WebSocketSetting and RegeditSetting, and sending a link test through AllWebSocketFunctions. On
 * load it reads the stored values into the text boxes and applies localized captions. When it was
 * built with a message, it shows that message as a failed result. Saving validates the fields,
 * writes them, disables the button and starts timer1. The outcome then comes from the public
 * regiditSuccess, which closes the dialog with OK on res 1, or from the timer giving up after 40
 * ticks. Every method except the constructors and MessageInfo catches its exceptions, writes them
 * with NoteOperation and uploads them as an ExceptionNoteVO.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Model;

namespace CyriNex
{
    public partial class FrmUpLoadManage : Form
    {
        /// <summary>
        /// Set true only by a successful regiditSuccess. timer1_Tick checks it on every tick and
        /// stops early once it is true, and btnSave_Click clears it before each new attempt.
        /// </summary>
        public bool IsOpenState = false;

        /// <summary>
        /// Used when no startup message is needed, so messageInfo stays empty and the Load handler
        /// shows nothing extra.
        /// </summary>
        public FrmUpLoadManage()
        {
            InitializeComponent();
        }

        /// <summary>
        //重启服务特殊页面加载
        /// </summary>
        /// <param name="messageInfo"></param>
        public FrmUpLoadManage(string messageInfo)
        {
            InitializeComponent();
            // Kept until the Load handler runs, because ucMessage does not exist yet at this
            // point. Any non-empty value is then shown through the failure path of regiditSuccess.
            this.messageInfo = messageInfo;
        }

        /// <summary>
        /// 设备检索，请等待
        /// </summary>
        string str_SearchWaiting = "设备检索中，且稍后（{0}）";
        private int num_SearchWaiting = 3;//等待时间

        /// <summary>
        /// Message control created once in the Load handler. regiditSuccess and timer1_Tick both
        /// call SetMessageInfo on it, so both rely on Load having run first.
        /// </summary>
        private UCMessage ucMessage = null;

        /// <summary>
        /// Empty by default, which makes the Load handler skip the startup message; only the
        /// one-argument constructor sets it.
        /// </summary>
        private string messageInfo = "";


        /// <summary>
        /// UC加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucServiceManage_Load(object sender, EventArgs e)
        {
            try
            {
                // Logs the page load locally and uploads the same operation note, using reflection
                // to name this class and method.
                NoteOperation.WriteNote("操作", "加载页面", System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "加载页面:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);

                // Called with the form after InitializeComponent has set the borderless style and
                // the background image.
                BitmapRegion.CreateFormRegion(this);

                DoubleRefresh();

                // The null check keeps a second Load from adding another message control.
                if (ucMessage == null)
                {
                    ucMessage = new UCMessage(true);
                    // Placed at minus its own width and height, up and left of the client area,
                    // and kept hidden until SetMessageInfo is used.
                    ucMessage.Location = new Point(-ucMessage.Width, -ucMessage.Height);
                    this.Controls.Add(ucMessage);
                    ucMessage.Visible = false;
                }

                // Fills the three text boxes from the stored settings. A failure is caught inside
                // GetIniParameter and does not stop the steps below.
                GetIniParameter();//获取参数

                Globalization();//加载多语言

                BntSetting();

                //信息
                if (!"".Equals(messageInfo))
                {
                    // -1 is not 1, so the message takes the failure branch: the button stays
                    // enabled, isRegedit is cleared and the text is shown in ucMessage. This must
                    // come after ucMessage is created above, since regiditSuccess uses it.
                    regiditSuccess(-1, messageInfo);
                }
            }
            catch (Exception ex)
            {
                // The same pair of calls ends each catch block: a local note with the stack trace,
                // then an uploaded ExceptionNoteVO naming this class.
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 信息提示
        /// </summary>
        public void MessageInfo(string strMessage)
        {
            // Empty text shows nothing; any other string opens a standard message box.
            if (!"".Equals(strMessage)) MessageBox.Show(strMessage);
        }

        /// <summary>
        /// 双缓冲
        /// </summary>
        private void DoubleRefresh()
        {
            try
            {
                // UserPaint with AllPaintingInWmPaint makes the form paint only in WM_PAINT,
                // without a separate background erase. DoubleBuffer draws into an off-screen
                // buffer first, which reduces flicker over the image background.
                this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 保存按扭
        /// </summary>
        private void BntSetting()
        {
            try
            {
                // Passes white and a green given as RGB 122, 193, 67 to the custom button; the
                // hover handlers below also set its colors directly.
                btnSetting.SettingBackColor(Color.White, Color.FromArgb(122, 193, 67));
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 自动加载内容字体大小
        /// </summary>
        private void Control_AutoFontSize()
        {
            try
            {
                //按当前界面与设计界面大小比例计算字体
                float xScale = StaticHelper.m_FrmMain.Width * 1.0f / StaticHelper.primevalWidth;
                // xScale is the main form's current width divided by StaticHelper.primevalWidth.
                // For example, a width 1.25 times the base gives 9 × 1.25 = 11.25 pt for the group
                // box, labels and text boxes, and 10 × 1.25 = 12.5 pt for the save button. Each
                // control gets a new Font object.
                gbLinkPer.Font = new Font("宋体", 9.0F * xScale, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                lblVerifyInterface.Font = new Font("宋体", 9.0F * xScale, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                txtInterface.Font = new Font("宋体", 9.0F * xScale, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                lblInterface.Font = new Font("宋体", 9.0F * xScale, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));

                lblVerifyRegeditNum.Font = new Font("宋体", 9.0F * xScale, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                lblVerifyLinkAddress.Font = new Font("宋体", 9.0F * xScale, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                txtRegeditNum.Font = new Font("宋体", 9.0F * xScale, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                txtLinkAddress.Font = new Font("宋体", 9.0F * xScale, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                lblRegeditNum.Font = new Font("宋体", 9.0F * xScale, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                lblLinkAddress.Font = new Font("宋体", 9.0F * xScale, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));

                // The button uses its own base of 10 pt, bold. Unlike the lines above, it uses the
                // Font constructor without a unit or charset.
                btnSetting.Font = new Font("宋体", 10.0F * xScale, FontStyle.Bold);

            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 读取参数
        /// </summary>
        private void GetIniParameter()
        {
            try
            {
                // Values are trimmed on read as well as on write, so surrounding spaces in stored
                // settings never reach the text boxes.
                txtLinkAddress.Text = WebSocketSetting.Get_webAddress().Trim();
                // The port box is hidden in the designer, yet it is still filled here and saved
                // again by SetIniParameter, so its stored value is written back unchanged.
                txtInterface.Text = WebSocketSetting.Get_webInterface().Trim();
                txtRegeditNum.Text = RegeditSetting.Get_RegeditNum().Trim();
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 设置参数
        /// </summary>
        private void SetIniParameter()
        {
            try
            {
                // Writes the three trimmed values in turn. If one setter throws, the later ones
                // are skipped and the success note is not logged.
                WebSocketSetting.Set_webAddress(txtLinkAddress.Text.Trim());
                WebSocketSetting.Set_webInterface(txtInterface.Text.Trim());
                RegeditSetting.Set_RegeditNum(txtRegeditNum.Text.Trim());
                NoteOperation.WriteNote("操作", "设置WebSocket参数", System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "设置WebSocket参数:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "设置WebSocket参数:" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("设置WebSocket参数:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 验证
        /// </summary>
        /// <returns></returns>
        private bool VerifyMessage()
        {
            // success starts true and is only ever lowered, so the "if (success)" checks give
            // focus to the first invalid field only. For example, with both boxes empty both are
            // flagged, but focus stays on the address box.
            bool success = true;
            try
            {
                // An empty address gets the inportNotNull text. Otherwise it must pass
                // StaticHelper.IsIPAddress, or it gets inportExp. The else-if means this box shows
                // at most one message.
                if (txtLinkAddress.Text.Trim().Equals(""))
                {
                    StaticHelper.ShowException(this, txtLinkAddress, LangeHelper.GetText("inportNotNull"));
                    if (success)
                    {
                        txtLinkAddress.Focus();
                    }
                    success = false;
                }
                else if (!StaticHelper.IsIPAddress(txtLinkAddress.Text.Trim()))
                {
                    StaticHelper.ShowException(this, txtLinkAddress, LangeHelper.GetText("inportExp"));
                    if (success)
                    {
                        txtLinkAddress.Focus();
                    }
                    success = false;
                }
                // Checked independently of the address, so both errors can appear together. For
                // the registration number, only emptiness is checked.
                if (txtRegeditNum.Text.Trim().Equals(""))
                {
                    StaticHelper.ShowException(this, txtRegeditNum, LangeHelper.GetText("inportNotNull"));
                    if (success)
                    {
                        txtRegeditNum.Focus();
                    }
                    success = false;
                }
                // The operation note is written on every validation, whether it passed or not.
                NoteOperation.WriteNote("操作", "验证", System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "验证:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "验证:" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("验证:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
                // An exception during validation counts as a failure, so btnSave_Click does not
                // start a test.
                return false;
            }
            return success;
        }

        /// <summary>
        /// 链接测试
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                lblLinkAddress.Focus();
                StaticHelper.ConcealException(this);
                // Cleared before validation so that a success left from an earlier attempt cannot
                // make the next timer tick end the new attempt early.
                IsOpenState = false;
                if (VerifyMessage())
                {
                    //测试
                    timer1.Start();
                    // The timer starts and the button is disabled before the settings are written
                    // and the test is sent, so the 40-tick window covers those steps too. The
                    // button is re-enabled in regiditSuccess or on the timer's timeout.
                    btnSetting.Enabled = false;
                    // Settings are saved before the test is sent, so they are kept even if the
                    // test later fails.
                    SetIniParameter();

                    // The test payload carries the trimmed registration number as code and, as
                    // mac, the value returned by FilesHelper.LocalMessageHelper.GetMacAddress.
                    LocalMessageJSon msgg = new LocalMessageJSon();
                    msgg.code = txtRegeditNum.Text.Trim();
                    msgg.mac = FilesHelper.LocalMessageHelper.GetMacAddress();

                    // This handler applies no result itself; the dialog closes only through
                    // regiditSuccess with res 1.
                    bool success = AllWebSocketFunctions.linkTest_JSon(msgg, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
                }
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 成功后需要进行操作
        /// </summary>
        public void regiditSuccess(int res, string excMessage)
        {
            try
            {

                // Only res == 1 counts as success. The -1 from the Load handler, and any other
                // value, take the failure branch.
                if (res == 1)
                {
                    // Setting IsOpenState makes a still-running timer stop on its next tick
                    // without showing the timeout message.
                    IsOpenState = true;

                    btnSetting.Enabled = true;

                    StaticHelper.ConcealException(this);
                    StaticHelper.isRegedit = true;

                    // DialogResult is set to OK before Close, so a caller using ShowDialog sees
                    // success; picClose_Click uses Cancel instead.
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                }
                else
                {
                    IsOpenState = false;
                    btnSetting.Enabled = true;
                    // Stopping the timer and zeroing index means the next save starts a fresh
                    // 40-tick count. When called from Load, the timer was never started, so
                    // stopping it has no effect.
                    timer1.Stop();
                    index = 0;
                    StaticHelper.isRegedit = false;
                    // excMessage is shown as given, with the same false flag that the timeout path
                    // in timer1_Tick passes.
                    ucMessage.SetMessageInfo(excMessage, false);
                }
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }
        /// <summary>
        /// 文本框输入限制（避免空格）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NotNull_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // The search string holds a single space, so IndexOf is not -1 only when the typed
                // character is a space, and setting Handled drops it. Tabs and other whitespace
                // pass through. This handler is shared by all three text boxes.
                if ((" ".IndexOf(e.KeyChar) != -1))
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picClose_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancel is set before Close so a ShowDialog caller can tell this from a
                // successful registration. The log lines below still run after Close returns.
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                Close();
                NoteOperation.WriteNote("操作", "关闭设置WebSocket参数页面", System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "关闭设置WebSocket参数页面:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// Screen position of the pointer at the last mouse down or move, used as the anchor for
        /// the next drag step.
        /// </summary>
        private Point mouseDownPosition;

        /// <summary>
        /// True between a left-button down and up on the form surface; the form moves only while
        /// this is set.
        /// </summary>
        private bool isMouseDown = false;

        private void pnlHead_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    isMouseDown = true;
                    // Uses screen coordinates from Control.MousePosition rather than e.Location,
                    // because e.Location is relative to the form, which moves during the drag.
                    mouseDownPosition = new Point(Control.MousePosition.X, Control.MousePosition.Y);
                }
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        private void pnlHead_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    isMouseDown = false;
                }
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        private void pnlHead_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (isMouseDown && e.Button == MouseButtons.Left)
                {
                    int x2 = Control.MousePosition.X;
                    int y2 = Control.MousePosition.Y;
                    // The form moves by the change since the previous event, and then the anchor
                    // is reset, so the steps add up. For example, anchor (500, 300) and pointer at
                    // (510, 295) shift the form by (10, -5), and the anchor becomes (510, 295).
                    int x = x2 - mouseDownPosition.X;
                    int y = y2 - mouseDownPosition.Y;
                    this.Location = new Point(this.Location.X + x, this.Location.Y + y);
                    mouseDownPosition = new Point(x2, y2);
                }
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 多语言加载
        /// </summary>
        public void Globalization()
        {
            try
            {
                // Captions come from LangeHelper by key, and the form's title uses its Name,
                // "FrmUpLoadManage", as the key. The hidden port label is localized too. The star
                // labels and lblOnlin keep their designer texts.
                gbLinkPer.Text = LangeHelper.GetText("gbLinkPer");
                lblLinkAddress.Text = LangeHelper.GetText("lblLinkAddress");
                lblInterface.Text = LangeHelper.GetText("lblInterface");
                lblRegeditNum.Text = LangeHelper.GetText("lblRegeditNum");
                btnSetting.Text = LangeHelper.GetText("btnSetting_Save");
                this.Text = LangeHelper.GetText(this.Name);
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 按钮停用样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Control_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // The cast assumes sender is a Control; in the designer, both hover handlers are
                // attached only to btnSetting. Leave restores the designer's colors: white
                // background and dark olive green text.
                Control con = (Control)sender;
                con.BackColor = Color.White;
                con.ForeColor = Color.DarkOliveGreen;
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 按钮进入样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Control_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                // Enter swaps those colors, giving a dark olive green background with white text.
                Control con = (Control)sender;
                con.BackColor = Color.DarkOliveGreen;
                con.ForeColor = Color.White;
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// Tick counter for the link test, reset to 0 whenever the timer is stopped here or in
        /// regiditSuccess.
        /// </summary>
        private int index = 0;

        /// <summary>
        /// With the designer's 50 ms interval, 40 ticks give about 2 seconds. index is raised
        /// before the checks, so the 40th tick ends the wait.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                index++;
                // A success reported through regiditSuccess ends the wait quietly, without the
                // timeout message.
                if (IsOpenState)
                {
                    timer1.Stop();
                    index = 0;
                    return;
                }
                if (index >= 40)
                {
                    timer1.Stop();
                    index = 0;
                    if (IsOpenState == false)
                    {
                        StaticHelper.isRegedit = false;
                        btnSetting.Enabled = true;
                        // On timeout, the registration flag is cleared, the button re-enabled and
                        // the localized testLinkLose text shown. These are the same steps as the
                        // failure branch of regiditSuccess, except that the text comes from
                        // LangeHelper.
                        ucMessage.SetMessageInfo(LangeHelper.GetText("testLinkLose"), false);
                    }
                }
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtLinkAddress_Click(object sender, EventArgs e)
        {
            try
            {
                // Wired in the designer to the click of all three text boxes, so sender is always
                // one of them and the cast holds.
                StaticHelper.ConcealExceptionByConExc(this, (Control)sender);
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }
    }
}
