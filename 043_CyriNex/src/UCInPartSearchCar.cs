/*
 * Implements a pop-up panel that matches a vehicle at an exit against entry records and reports
 * the operator's choice over the websocket channel. InitData(CheckJSon) must run before any
 * search: it stores the check record in Tag, pre-fills the search box with its license and shows
 * the control at its designer size, centred in the parent. The search button sends a query, and
 * SearchedInsertData fills the list with records passed to it. Clicking a row requests that
 * record's photo and splits its plate into the correction fields, and PhotoLoad displays a photo
 * and message handed to it. Confirming or declaring no match writes into the shared
 * StaticHelper.m_CurOutPart, hides the control by shrinking it to 1×1 and re-enables the main
 * view's outgoing message panel.
 */
using FilesHelper;
using Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CyriNex
{
    public partial class UCInPartSearchCar : UserControl
    {
        #region 变量
        /// <summary>
        /// Screen coordinates of the last drag point. MouseMove takes its offset from here and then
        /// moves it forward, so each move applies only the distance since the previous event.
        /// </summary>
        private Point mouseDownPosition = new Point();

        public String m_CarNum = "";

        /// <summary>
        /// The size the designer laid out, captured in the constructor before the control is
        /// shrunk, so InitData(CheckJSon) can restore it when showing.
        /// </summary>
        private int m_Width = 0;
        private int m_Heigth = 0;
        /// <summary>
        /// Set only by a left-button press on the header; MouseMove ignores motion while it is
        /// false.
        /// </summary>
        private bool isMouseDown = false;

        /// <summary>
        /// Win32 call that WinTop uses to change this control's window z-order.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int SetWindowPos(IntPtr hWnd, int hWndInsertAfter, int x, int y, int Width, int Height, int flags);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr GetForegroundWindow();
        #endregion

        #region 窗体
        public UCInPartSearchCar()
        {
            InitializeComponent();
            m_Width = Width;
            m_Heigth = Height;
            // A 1×1 size is the hidden state used throughout this class. The closing paths shrink
            // back to it, and the SizeChanged handler skips list layout while Width is 1.
            Size = new Size(1, 1);
        }

        /// <summary>
        /// Starts a header drag. It records where the left button went down and switches to the
        /// move cursor.
        /// </summary>
        private void pnlHead_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    isMouseDown = true;
                    pnlHead.Cursor = Cursors.NoMove2D;
                    // Control.MousePosition is in screen coordinates, unlike e.Location. This
                    // keeps offsets correct while the control itself moves under the cursor.
                    mouseDownPosition = new System.Drawing.Point(Control.MousePosition.X, Control.MousePosition.Y);
                }
            }
            catch (System.Exception ex)
            {
                // Every handler in this class catches its own exceptions, writes a local note and
                // uploads the same message over the websocket. A failure is logged and does not
                // propagate to the caller.
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// Ends the drag started in pnlHead_MouseDown.
        /// </summary>
        private void pnlHead_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    isMouseDown = false;
                    pnlHead.Cursor = Cursors.Default;
                    // Repaints the control at its final position once the button is released.
                    Refresh();
                }
            }
            catch (System.Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// Moves the control with the cursor and clamps it so it stays inside its parent.
        /// </summary>
        private void pnlHead_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (isMouseDown && e.Button == MouseButtons.Left)
                {
                    int mouseMovePositionX = Control.MousePosition.X;
                    int mouseMovePositionY = Control.MousePosition.Y;
                    // Cursor movement since the last handled event, in screen pixels.
                    int offsetX = mouseMovePositionX - mouseDownPosition.X;  //偏移量  
                    int offsetY = mouseMovePositionY - mouseDownPosition.Y; //偏移量  

                    // The new position is the current Location plus the offset, first clamped at 0
                    // on the left and top.
                    int nodeX = Location.X + offsetX;
                    int nodeY = Location.Y + offsetY;
                    if (nodeX < 0)
                    {
                        nodeX = 0;
                    }
                    if (nodeY < 0)
                    {
                        nodeY = 0;
                    }

                    // The right and bottom clamps run after the zero clamps, so they win if the
                    // parent is smaller than the control. Example: a parent width of 1000 and a
                    // Width of 720 allow X from 0 to 280, and a drag that computes 300 is set to
                    // 280.
                    if (nodeX > Parent.Width - Width)
                    {
                        nodeX = Parent.Width - Width;
                    }

                    if (nodeY > Parent.Height - Height)
                    {
                        nodeY = Parent.Height - Height;
                    }

                    Location = new System.Drawing.Point(nodeX, nodeY);

                    // Resetting the reference point keeps the next offset incremental. Otherwise
                    // each move would add the whole distance since the button went down again.
                    mouseDownPosition = new System.Drawing.Point(mouseMovePositionX, mouseMovePositionY);
                }
            }
            catch (System.Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// Close button. It hides the control without touching m_CurOutPart.isMatching and without
        /// sending any correction, unlike the confirm and no-match paths.
        /// </summary>
        private void picClose_Click(object sender, EventArgs e)
        {
            try
            {
                NoteOperation.WriteNote("操作", "关闭界面", MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "关闭界面:" + MethodBase.GetCurrentMethod().DeclaringType.Name), MethodBase.GetCurrentMethod().DeclaringType.Name);

                StaticHelper.ConcealException(this);
                Visible = false;
                // Back to the 1×1 hidden state.
                Width = 1;
                Height = 1;

                // The close, confirm and no-match paths all re-enable the main view's outgoing
                // message panel.
                StaticHelper.m_FrmMain.ucMainView.pnlOutMessage.Enabled = true;
            }
            catch (System.Exception ex)
            {
                NoteOperation.WriteNote("异常", "关闭界面：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("关闭界面:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 国际化
        /// </summary>
        public void Globalization()
        {
            try
            {
                // Replaces the designer's column and button captions with text from LangeHelper.
                // The no-match button reads key "btnFixed", and the title label gets a tooltip
                // rather than new text.
                this.clhCarNum.Text = LangeHelper.GetText("clhCarNum");
                this.clhCarType.Text = LangeHelper.GetText("clhCarType");
                this.clhInTime.Text = LangeHelper.GetText("clhInTime");
                this.btnSearch.Text = LangeHelper.GetText("btnSearch");
                this.btnSure.Text = LangeHelper.GetText("btnSure");
                this.btnNoMatching.Text = LangeHelper.GetText("btnFixed");
                this.toolTip.SetToolTip(lblTopName, LangeHelper.GetText("carSearch"));
            }
            catch (System.Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// Load order: double buffering and button colours come first, then WinTop, then the
        /// plate-prefix list.
        /// </summary>
        private void UCInPartSearchCar_Load(object sender, EventArgs e)
        {
            try
            {
                NoteOperation.WriteNote("操作", "加载界面", MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "加载界面:" + MethodBase.GetCurrentMethod().DeclaringType.Name), MethodBase.GetCurrentMethod().DeclaringType.Name);

                DoubleRefresh();
                BntSetting();
                // WinTop reads Handle, which creates the window handle if it does not exist yet.
                WinTop();
                LoadCarTop();
            }
            catch (System.Exception ex)
            {
                NoteOperation.WriteNote("异常", "加载界面：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("加载界面:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 开启双缓冲
        /// </summary>
        private void DoubleRefresh()
        {
            try
            {
                this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            }
            catch (System.Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        private void LoadCarTop()
        {
            try
            {
                // Clearing first keeps a repeated load from adding the prefixes twice.
                this.cmbCarTop.Items.Clear();
                this.cmbCarTop.Items.AddRange(LanguageSetting.CarTops);
            }
            catch (System.Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 按钮设置
        /// </summary>
        private void BntSetting()
        {
            try
            {
                // All three buttons get the same green background with white text through the
                // custom button's SettingBackColor.
                this.btnSearch.SettingBackColor(Color.FromArgb(122, 193, 67), Color.White);
                this.btnSure.SettingBackColor(Color.FromArgb(122, 193, 67), Color.White);
                this.btnNoMatching.SettingBackColor(Color.FromArgb(122, 193, 67), Color.White);
            }
            catch (System.Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }

        }

        private void Control_AutoFontSize()
        {
            try
            {
                float size = (StaticHelper.m_FrmMain.Width * 1f / StaticHelper.primevalWidth);
                this.btnSearch.Font = new Font("宋体", 9 * size);
                this.txtSearchCarNum.Font = new Font("宋体", 14 * size);
                this.lvInPartCars.Font = new Font("宋体", (float)(10 * size), FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            }
            catch (System.Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 让窗体在最前
        /// </summary>
        private void WinTop()
        {
            try
            {
                NoteOperation.WriteNote("操作", "窗体置顶", MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "窗体置顶:" + MethodBase.GetCurrentMethod().DeclaringType.Name), MethodBase.GetCurrentMethod().DeclaringType.Name);

                // -1 is HWND_TOPMOST, and flags 3 combine SWP_NOSIZE and SWP_NOMOVE. The zero
                // position and size arguments are ignored, so only the z-order changes.
                SetWindowPos(Handle, -1, 0, 0, 0, 0, 3);
            }
            catch (System.Exception ex)
            {
                NoteOperation.WriteNote("异常", "窗体置顶：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("窗体置顶:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        public void InitData()
        {
            // This overload shows the control at a fixed 720×290 instead of the stored designer
            // size. It leaves Tag, the search text and the correction fields as they were, so a
            // later search relies on an earlier InitData(CheckJSon) having set Tag.
            try
            {
                Globalization();
                lvInPartCars.Items.Clear();

                Visible = true;
                BringToFront();

                Width = 720;
                Height = 290;
                // Centres the control in its parent, and the cast to int truncates toward zero.
                // Example: a 1001×800 parent with 720×290 gives X = (int)140.5 = 140 and Y = 255.
                int moveX = (int)(0.5 * (Parent.Width - Width));
                int moveY = (int)(0.5 * (Parent.Height - Height));
                Location = new Point(moveX, moveY);
                BringToFront();
            }
            catch (System.Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }
        /// <summary>
        /// 初始化数据
        /// </summary>
        public void InitData(CheckJSon checkJSon)
        {
            // Prepares the control for one check. It resets the labels to their initial text,
            // stores the record, pre-fills the search box, clears the correction and the list,
            // then shows the control centred.
            try
            {
                this.lblDataSearchNum.Text = LangeHelper.GetText("lblDataSearchNumInit");
                this.lblIndistinctCarNo.Text = LangeHelper.GetText("lblIndistinctCarNo");
                this.lblManual.Text = LangeHelper.GetText("lblManual");

                // Tag keeps the check record for later calls. btnSearch_Click reads its
                // parkChannelId, and btnNoMatching_Click reads its authorizeId.
                this.Tag = checkJSon;
                this.txtSearchCarNum.Text = checkJSon.license;
                this.txtSearchCarNum.Tag = checkJSon.license;
                // -1 clears the prefix selection so a previous vehicle's prefix is not carried
                // over.
                this.cmbCarTop.SelectedIndex = -1;
                this.txtCarNum.Text = "";
                Globalization();

                lvInPartCars.Items.Clear();

                Visible = true;

                // Restores the size captured in the constructor, undoing the 1×1 hidden state.
                Width = m_Width;
                Height = m_Heigth;
                // Same centring as the other overload. Example: a 1280×800 parent with a 720×328
                // control gives a location of (280, 236).
                int moveX = (int)(0.5 * (Parent.Width - Width));
                int moveY = (int)(0.5 * (Parent.Height - Height));
                Location = new Point(moveX, moveY);
                BringToFront();
            }
            catch (System.Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        private void lvInPartCars_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                StaticHelper.ConcealException(this);
                SureSelect();
            }
            catch (System.Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// Commits the selected entry record. It validates, marks the current exit as matched,
        /// hides the control, works out the corrected plate and sends a manual-correction message.
        /// </summary>
        private void SureSelect()
        {
            try
            {
                NoteOperation.WriteNote("操作", "选择入场车辆", MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "选择入场车辆:" + MethodBase.GetCurrentMethod().DeclaringType.Name), MethodBase.GetCurrentMethod().DeclaringType.Name);

                // When validation fails nothing changes and the control stays open; VerifyMessage
                // has already shown the reason.
                if (VerifyMessage())
                {
                    // VerifyMessage guarantees at least one selected row here, and only the first
                    // one is used.
                    ListViewItem item = lvInPartCars.SelectedItems[0];

                    // Tag holds the SearchCarNumReturnJSon that SearchedInsertData placed on the
                    // row.
                    SearchCarNumReturnJSon res = (SearchCarNumReturnJSon)item.Tag;

                    // Shared exit state: set true here and false in btnNoMatching_Click.
                    StaticHelper.m_CurOutPart.isMatching = true;
                    Visible = false;
                    Width = 1;
                    Height = 1;

                    // Under zh_Hans_CN the plate is rebuilt from the prefix box plus the text box,
                    // and an empty text box sends an empty plate. Example: prefix "X" and text
                    // "1234" give "X1234". Other locales send the text box as typed.
                    switch (LangeHelper.m_Nation)
                    {
                        case E_Nation.zh_Hans_CN:
                            {
                                //国际化传的是没有汉字的车牌号，有n种车牌号，需要手动加
                                if ("".Equals(this.txtCarNum.Text.Trim()))
                                {
                                    StaticHelper.m_CurOutPart.m_Car.m_CarNo = "";
                                }
                                else
                                {
                                    StaticHelper.m_CurOutPart.m_Car.m_CarNo = this.cmbCarTop.Text + this.txtCarNum.Text;
                                }
                            }
                            break;
                        default:
                            {
                                StaticHelper.m_CurOutPart.m_Car.m_CarNo = this.txtCarNum.Text;
                            }
                            break;
                    }
                    // checkinId identifies the chosen entry record. The manual flag and id, the
                    // exit photo path and the device IP come from m_CurOutPart.
                    ManualCorrectJSon json = new ManualCorrectJSon();
                    json.checkinId = res.checkinId;
                    json.carNumber = StaticHelper.m_CurOutPart.m_Car.m_CarNo;
                    json.isManual = StaticHelper.m_CurOutPart.isHand;
                    json.manualId = StaticHelper.m_CurOutPart.handMessage;
                    json.photoPath = StaticHelper.m_CurOutPart.m_OutPic;
                    json.devIp = StaticHelper.m_CurOutPart.m_OutDevice.m_Device.szIP;
                    // Concatenating with "" turns the channel id into a string.
                    json.channelId = StaticHelper.m_CurOutPart.m_OutDevice.m_Cannel.m_ChannelID + "";
                    // The value returned by ManualCorrect_JSon is kept in m_CurOutPart.msgId.
                    StaticHelper.m_CurOutPart.msgId = AllWebSocketFunctions.ManualCorrect_JSon(json, MethodBase.GetCurrentMethod().DeclaringType.Name);

                    StaticHelper.ConcealException(this);
                    StaticHelper.m_FrmMain.ucMainView.pnlOutMessage.Enabled = true;
                }
            }
            catch (System.Exception ex)
            {
                NoteOperation.WriteNote("异常", "选择入场车辆：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("选择入场车辆:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// Checks every rule and returns false if any failed. Each failure shows its message on its
        /// own control, but only the first failing control takes focus, because focus moves only
        /// while isVerify is still true.
        /// </summary>
        private bool VerifyMessage()
        {
            try
            {
                bool isVerify = true;

                // A row must be selected; running a search alone is not enough.
                if (lvInPartCars.SelectedItems == null || lvInPartCars.SelectedItems.Count == 0)
                {
                    StaticHelper.ShowException(this, lvInPartCars, LangeHelper.GetText("inportSelect"));

                    if (isVerify)
                    {
                        lvInPartCars.Focus();
                    }
                    isVerify = false;
                }

                // The correction is optional: an empty text box skips all the plate rules below.
                if (!"".Equals(this.txtCarNum.Text.Trim()))
                {
                    switch (LangeHelper.m_Nation)
                    {
                        case E_Nation.zh_Hans_CN:
                            {
                                //国际化传的是没有汉字的车牌号，有n种车牌号，需要手动加
                                if (this.cmbCarTop.SelectedIndex == -1)
                                {
                                    // Under zh_Hans_CN a non-empty correction also needs a prefix
                                    // picked in cmbCarTop.
                                    StaticHelper.ShowException(this, cmbCarTop, LangeHelper.GetText("inportSelect"));

                                    if (isVerify)
                                    {
                                        cmbCarTop.Focus();
                                    }
                                    isVerify = false;
                                }

                                if ("".Equals(this.txtCarNum.Text.Trim()))
                                {
                                    StaticHelper.ShowException(this, txtCarNum, LangeHelper.GetText("inportNotNull"));

                                    if (isVerify)
                                    {
                                        txtCarNum.Focus();
                                    }
                                    isVerify = false;
                                }
                                else
                                {
                                    // The plate is checked as prefix plus trimmed text. For
                                    // example, prefix "X" and text "1234 " are passed to
                                    // StaticHelper.IsCarNum as "X1234".
                                    string strResult = this.cmbCarTop.Text + this.txtCarNum.Text.Trim();

                                    if (!StaticHelper.IsCarNum(strResult))
                                    {
                                        StaticHelper.ShowException(this, txtCarNum, LangeHelper.GetText("inportExp"));

                                        if (isVerify)
                                        {
                                            txtCarNum.Focus();
                                        }

                                        isVerify = false;
                                    }
                                }
                                break;
                            }
                        default:
                            {
                                if ("".Equals(this.txtCarNum.Text.Trim()))
                                {
                                    if (isVerify)
                                    {
                                        txtCarNum.Focus();
                                    }
                                    isVerify = false;
                                }
                            }
                            break;
                    }
                }

                // True only when every check passed.
                return isVerify;
            }
            catch (System.Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
                // An exception counts as failed validation, so SureSelect does nothing.
                return false;
            }
        }
        #endregion

        #region 入场匹配查车
        /// <summary>
        /// Row click: requests that record's photo and copies its plate into the correction fields
        /// for editing.
        /// </summary>
        private void lvInPartCars_Click(object sender, EventArgs e)
        {
            try
            {
                NoteOperation.WriteNote("操作", "查看入场车辆信息", MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "查看入场车辆信息:" + MethodBase.GetCurrentMethod().DeclaringType.Name), MethodBase.GetCurrentMethod().DeclaringType.Name);

                StaticHelper.ConcealException(this);

                // Clicking empty space in the list returns without sending a request.
                if (lvInPartCars.SelectedItems == null || lvInPartCars.SelectedItems.Count == 0)
                {
                    return;
                }

                ListViewItem item = lvInPartCars.SelectedItems[0];

                // The record that SearchedInsertData stored on the row.
                SearchCarNumReturnJSon res = (SearchCarNumReturnJSon)item.Tag;

                // A name built from the class name and the current time to the millisecond, sent
                // with the photo path.
                string filerFileGuid = MethodBase.GetCurrentMethod().DeclaringType.Name + "_" + StaticHelper.getCurTime().ToString("yyyyMMddHHmmssfff");

                AllWebSocketFunctions.getPhotoData_JSon(res.photoPath, filerFileGuid);

                // An empty plate clears only the text box; the prefix box keeps its current
                // selection.
                if ("".Equals(res.carNumber) || string.Empty == res.carNumber)
                {
                    this.txtCarNum.Text = "";
                    return;
                }

                switch (LangeHelper.m_Nation)
                {
                    case E_Nation.zh_Hans_CN:
                        {
                            if (!"".Equals(res.carNumber))
                            {
                                // Under zh_Hans_CN the first character goes to the prefix box and
                                // the rest to the text box. "X1234" becomes "X" and "1234", and a
                                // one-character plate leaves the text box empty.
                                string temp_top = res.carNumber.Substring(0, 1);
                                this.cmbCarTop.SelectedItem = temp_top;

                                string temp_carnum = res.carNumber.Substring(1);
                                this.txtCarNum.Text = temp_carnum;

                            }
                            else
                            {
                                this.cmbCarTop.SelectedIndex = -1;
                                this.txtCarNum.Text = "";
                            }
                            break;
                        }
                    default:
                        {
                            // Other locales put the whole plate in the text box.
                            this.txtCarNum.Text = res.carNumber;
                        }
                        break;
                }
            }
            catch (System.Exception ex)
            {
                NoteOperation.WriteNote("异常", "查看入场车辆信息：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("查看入场车辆信息:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }
        #endregion

        #region 检索

        #region 查询车辆信息
        /// <summary>
        /// Sends a plate search for this check's channel. Nothing comes back from the call here;
        /// the list changes only when SearchedInsertData is called.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Resets the photo to the default picture and clears its stored base64 before the
                // new search.
                this.pnlOutImage.BackgroundImage = Properties.Resources.DefaultCar;
                this.pnlOutImage.Tag = null;

                SearchCarNumJSon searchCarNumJSon = new SearchCarNumJSon();

                // Tag must hold the record stored by InitData(CheckJSon). If it is null, reading
                // parkChannelId throws and the catch logs it.
                CheckJSon checkJSon = (CheckJSon)Tag;
                searchCarNumJSon.channelId = checkJSon.parkChannelId;
                // The trimmed text is sent, so an empty box sends an empty carNumber.
                searchCarNumJSon.carNumber = this.txtSearchCarNum.Text.Trim();

                AllWebSocketFunctions.SearchCarNumber_JSon(searchCarNumJSon, MethodBase.GetCurrentMethod().DeclaringType.Name);

                StaticHelper.ConcealException(this);
            }
            catch (System.Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        private void btnNoNum_Click(object sender, EventArgs e)
        {
            try
            {
                SearchCarNumJSon searchCarNumJSon = new SearchCarNumJSon();

                CheckJSon checkJSon = (CheckJSon)Tag;
                searchCarNumJSon.channelId = checkJSon.parkChannelId;

                AllWebSocketFunctions.SearchCarNumber_JSon(searchCarNumJSon, MethodBase.GetCurrentMethod().DeclaringType.Name);

            }
            catch (System.Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 查询信息填充
        /// </summary>
        /// <param name="lstSearchCarNumReturn"></param>
        public void SearchedInsertData(List<SearchCarNumReturnJSon> lstSearchCarNumReturn)
        {
            try
            {
                // The list is always emptied first, so old rows never mix with a new result.
                this.lvInPartCars.Items.Clear();
                // A null list is shown as zero records with an empty list.
                if (lstSearchCarNumReturn == null)
                {
                    this.lblDataSearchNum.Text = string.Format(LangeHelper.GetText("lblDataSearchNum"), 0);
                    return;
                }
                // The localized format string receives the record count as its first argument.
                this.lblDataSearchNum.Text = string.Format(LangeHelper.GetText("lblDataSearchNum"), lstSearchCarNumReturn.Count);

                if (lstSearchCarNumReturn != null)
                {
                    foreach (var item in lstSearchCarNumReturn)
                    {
                        // Columns follow the designer order: plate, type name, and check-in time
                        // converted by StaticHelper.JavaToCSharpTime and shown as yyyy-MM-dd
                        // HH:mm:ss.
                        ListViewItem lvItem = new ListViewItem(new string[] {
                            item.carNumber,
                            item.carTypeName,
                            StaticHelper.JavaToCSharpTime(item.checkinTime).ToString("yyyy-MM-dd HH:mm:ss")
                });

                        // The record stays on the row for lvInPartCars_Click and SureSelect.
                        lvItem.Tag = item;

                        this.lvInPartCars.Items.Add(lvItem);
                    }
                }
            }
            catch (System.Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// Shows a base64 photo with an optional message over it. An empty imageBase64 falls back
        /// to the default car picture.
        /// </summary>
        public void PhotoLoad(GetImageInfoJSon data)
        {
            try
            {
                #region 清空提示消息
                // Clears the previous message first so an old message never stays over a new
                // photo.
                try
                {
                    // Label changes go through Invoke so they run on the control's UI thread. Any
                    // failure there is ignored, and the method continues.
                    this.Invoke(new Action(() =>
                    {
                        this.lblMsg.Text = "";
                        this.lblMsg.Visible = false;
                    }));
                }
                catch
                {
                }
                #endregion

                if (!"".Equals(data.imageBase64))
                {
                    this.pnlOutImage.BackgroundImage = ImageMutualBase64.Base64StringToImage(data.imageBase64);
                    // pnlOutImage.Tag holds the base64 text of the shown photo, or null when the
                    // default picture is up.
                    this.pnlOutImage.Tag = data.imageBase64;
                    #region 添加提示消息
                    try
                    {
                        this.Invoke(new Action(() =>
                        {
                            // The message label appears only for a non-empty msg.
                            if (!"".Equals(data.msg))
                            {
                                this.lblMsg.Text = data.msg;
                                this.lblMsg.Visible = true;
                            }
                        }));
                    }
                    catch
                    {
                    }
                    #endregion
                }
                else
                {
                    // Same message handling as above, shown over the default picture.
                    this.pnlOutImage.BackgroundImage = Properties.Resources.DefaultCar;
                    this.pnlOutImage.Tag = null;

                    #region 添加提示消息
                    try
                    {
                        this.Invoke(new Action(() =>
                        {
                            if (!"".Equals(data.msg))
                            {
                                this.lblMsg.Text = data.msg;
                                this.lblMsg.Visible = true;
                            }
                        }));
                    }
                    catch
                    {
                    }
                    #endregion
                }
            }
            catch (System.Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }
        #endregion

        #endregion

        #region 确定取消
        /// <summary>
        /// Confirm button (btnSure): the same commit path as SureSelect, after clearing shown
        /// messages.
        /// </summary>
        public void btnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                StaticHelper.ConcealException(this);
                SureSelect();
            }
            catch (System.Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        private void UCInPartSearchCar_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // Width 1 is the hidden state, so list layout runs only at a real size. Showing
                // sets Width before Height, so layout runs once while Height is still 1 and again
                // after Height is set.
                if (this.Width != 1)
                {
                    StaticHelper.SetListView(this.lvInPartCars);
                }
            }
            catch (System.Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// No-match path. It marks the current exit as not matched, hides the control and tells the
        /// main view whether the check had an authorization id.
        /// </summary>
        public void btnNoMatching_Click(object sender, EventArgs e)
        {
            try
            {
                StaticHelper.ConcealException(this);
                StaticHelper.m_CurOutPart.isMatching = false;
                Visible = false;
                Width = 1;
                Height = 1;

                StaticHelper.ConcealException(this);

                // Needs the record stored in Tag by InitData(CheckJSon).
                CheckJSon checkJSon = (CheckJSon)Tag;

                // The argument is true only when authorizeId is the empty string; a null
                // authorizeId gives false.
                StaticHelper.m_FrmMain.ucMainView.IsNoMarry("".Equals(checkJSon.authorizeId));

                StaticHelper.m_FrmMain.ucMainView.pnlOutMessage.Enabled = true;
            }
            catch (System.Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }
        #endregion

        /// <summary>
        /// Runs StaticHelper.ConcealException on each selection change, as the click handlers do.
        /// </summary>
        private void lvInPartCars_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                StaticHelper.ConcealException(this);
            }
            catch (System.Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// Despite its name, the designer binds this to the search box (txtSearchCarNum). It blocks
        /// the space key.
        /// </summary>
        private void txtCarNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                //空格无法输入
                if (" ".IndexOf(e.KeyChar) != -1)
                {
                    // Handled = true drops the character before it reaches the text box.
                    e.Handled = true;
                }
            }
            catch (System.Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// Bound to the correction box: blocks spaces and turns lowercase Latin letters into
        /// capitals.
        /// </summary>
        private void txtCarNum_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (" ".IndexOf(e.KeyChar) != -1)
                {
                    e.Handled = true;
                }
                else if (e.KeyChar >= 97 && e.KeyChar <= 122)
                {
                    // Codes 97–122 are 'a' to 'z'. The capital is appended to the end of the text
                    // whatever the caret position, so typing "b" after "A1" gives "A1B".
                    this.txtCarNum.Text = this.txtCarNum.Text + e.KeyChar.ToString().ToUpper();
                    e.Handled = true;
                    // Moves the caret to the end so the next key follows the inserted letter.
                    this.txtCarNum.SelectionStart = this.txtCarNum.Text.Length;
                }
            }
            catch (System.Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }
    }
}
