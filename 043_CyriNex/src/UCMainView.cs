/*
 * Builds and runs a main monitoring view: a grid of 1, 4 or 9 display cells inside pnlMainView, a
 * full-size image overlay on top of that grid, and hosted sub-controls for in/out images, entry
 * confirmation and manual pass-through. UCMainView_Load creates these pieces in a fixed order,
 * then picks the grid size from the global device count. Grid building is done only by
 * ConstantLayout, which the radio-button handlers and pnlMainView_SizeChanged call; lstMainView
 * records the current cells and pnlInOutMax is kept apart from them. Fonts and one panel height
 * are scaled by the main form's width against StaticHelper.primevalWidth. Each method catches its
 * own exceptions, writes them with NoteOperation.WriteNote and uploads them through
 * AllWebSocketFunctions, so a failing step never reaches the caller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Reflection;
using System.Windows.Forms;
using DeviceSDK;
using CyriNex.Properties;
using System.Media;
using System.IO.Ports;
using Model;
using CyriNex.UCForms;

namespace CyriNex
{
    public partial class UCMainView : UserControl
    {
        /// <summary>
        /// Captured once in UCMainView_Load after the sub-controls are docked; ConstantLayout and
        /// pnlMainView_SizeChanged read the live pnlMainView size instead of this value.
        /// </summary>
        private Size mainViewSize = new Size();//原始pnlMainView大小
        /// <summary>
        /// Cells built by the latest ConstantLayout, in row-major order: for 2x2, indices 0 to 3
        /// are maxView_0_0, maxView_0_1, maxView_1_0, maxView_1_1. Its count of 1, 4 or 9 is what
        /// pnlMainView_SizeChanged uses to rebuild the same grid.
        /// </summary>
        private List<Panel> lstMainView = new List<Panel>(); //主监视界面显示的Panle
        /// <summary>
        /// ViewFunction shows or hides picHandOpen on every UCView in this list.
        /// </summary>
        public List<UCView> lstMonitorView = new List<UCView>();
        private double magnification = 1;
        public Panel pnlInOutMax;
        /// <summary>
        /// With 0 the cells touch; a value n shrinks each cell by 3n in width and height and moves
        /// it n pixels in from its slot corner (see ConstantLayout).
        /// </summary>
        private int viewInterval = 0;//视频与视频的间距
        private int minViewWidth = 160;//mainView的宽度
        /// <summary>
        /// Null until ManualWorkThrough runs near the end of UCMainView_Load; case 1 of
        /// ViewFunction dereferences it.
        /// </summary>
        public UCManualWorkThrough ucManualWorkThrough = null;
        public UCInOutImage ucInOutImage = null;
        public UCInSure ucInSure = null;
        public UCInPartSearchCar ucInPartSearchCar = null;
        public UCMainView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The steps run in a fixed order inside one try block, so an exception in any step stops
        /// the sequence there and the later steps are not run.
        /// </summary>
        private void UCMainView_Load(object sender, EventArgs e)
        {
            try
            {
                ReplacementData();
                // This static switch turns off the cross-thread access check for every control in
                // the process, not only for this view.
                Control.CheckForIllegalCrossThreadCalls = false;
                this.EventPlanning();
                this.OpenPrint();
                this.InOutImage();
                this.InSure();
                this.DoubleRefresh();
                GetCurManageDevices();
                // Taken here, after InOutImage and InSure have docked their sub-controls into the
                // layout.
                mainViewSize = new Size(pnlMainView.Width, pnlMainView.Height);
                magnification = 1;
                // LayoutInit only picks a radio button; the grid itself is built by
                // ConstantLayout.
                LayoutInit();
                LoadWatchhouseInof();
                SelectOutPartControlLoad();
                Globalization();
                SetCarType();
                LoadTruckSpaceMessage();
                ViewFunction();
                LoadShopDiscount();
                BntSetting();
                // The enlarged-image panel is added to pnlMainView only after LayoutInit has built
                // the grid. Any later ConstantLayout call clears pnlMainView and removes this
                // panel from it; MaxInOutImage_View adds it back when an image is shown.
                MaxInOutImage_Init();
                ManualWorkThrough();
                // Only a value of exactly 1 passes true; 0 and any other value pass false. The
                // call goes through the main form's ucMainView reference rather than this
                // instance.
                if (StaticHelper.m_Watchhouse.m_WeChatPay == 1)
                {
                    StaticHelper.m_FrmMain.ucMainView.changeWeixinPayImg(true);
                }
                else
                {
                    StaticHelper.m_FrmMain.ucMainView.changeWeixinPayImg(false);
                }
            }
            catch (Exception ex)
            {
                // Logs the failure locally, then uploads the same message with the class name
                // prepended; the same pair of calls is repeated in every catch block of this
                // control.
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new Model.ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        public void SetListView()
        {
            // Hands this control's list view to the shared helper, which does the actual setup.
            StaticHelper.SetListView(lvCarInOutInfo);
        } 

        /// <summary>
        /// 最大化图像初始化
        /// </summary>
        private void MaxInOutImage_Init()
        {
            // Created once per load and kept in a field, so it can be re-added after
            // ConstantLayout clears pnlMainView. Zoom scales the image to fit inside the panel
            // while keeping its aspect ratio.
            pnlInOutMax = new Panel();
            pnlInOutMax.BackColor = Color.Black;
            pnlInOutMax.BackgroundImageLayout = ImageLayout.Zoom;
            pnlInOutMax.Visible = false;
            pnlMainView.Controls.Add(pnlInOutMax);
        }

        /// <summary>
        /// 最大化图像
        /// </summary>
        /// <param name="bmp"></param>
        public void MaxInOutImage_View(Bitmap bmp)
        {
            // A layout change clears pnlMainView, so the panel is put back into it first. It is
            // brought to the front of pnlMainView so it covers the grid cells while shown.
            if (pnlInOutMax.Parent != pnlMainView)
            {
                pnlMainView.Controls.Add(pnlInOutMax);
            }
            pnlInOutMax.BringToFront();
            // The previous image is disposed before the new one is set, so repeated calls do not
            // keep older bitmaps alive.
            if (pnlInOutMax.BackgroundImage != null) { pnlInOutMax.BackgroundImage.Dispose(); pnlInOutMax.BackgroundImage = null; }
            // Fill makes the panel cover the whole of pnlMainView, whatever grid is shown.
            pnlInOutMax.Dock = DockStyle.Fill;
            // From here the panel owns bmp: it is disposed by the next MaxInOutImage_View or by
            // MaxInOutImage_Hidden, so the caller must not dispose or reuse it.
            pnlInOutMax.BackgroundImage = bmp;
            pnlInOutMax.Visible = true;
        }

        /// <summary>
        /// 隐藏最大化图像
        /// </summary>
        public void MaxInOutImage_Hidden()
        {
            // Hidden first, then the image is released, leaving the panel empty until the next
            // MaxInOutImage_View.
            pnlInOutMax.Visible = false;
            if (pnlInOutMax.BackgroundImage != null)
            {
                pnlInOutMax.BackgroundImage.Dispose();
                pnlInOutMax.BackgroundImage = null;
            }
            //把有背景图的图层放到上层
            for (int i = 0; i < lstMainView.Count; i++)
            {
                // Done in list order, so the last cell ends up in front; the cells do not overlap
                // each other, so this mainly places them all above pnlInOutMax.
                lstMainView[i].BringToFront();
            }
        }

        private void BntSetting()
        {
            try
            {
                // All three buttons get the same green background, RGB 122/193/67, with white as
                // the second color.
                btnFree.SettingBackColor(Color.FromArgb(122, 193, 67), Color.White);
                btnSure.SettingBackColor(Color.FromArgb(122, 193, 67), Color.White);
                btnChannel.SettingBackColor(Color.FromArgb(122, 193, 67), Color.White);
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new Model.ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        public void LayoutInit()
        {
            try
            {
                // Maps the global device count to a grid: 0 or 1 gives 1x1, 2 to 4 gives 2x2, and
                // 5 or more gives 3x3. For example, 6 devices select rb3_3.
                int view_count = StaticHelper.m_Devices.Count;
                if (view_count <= 1)
                {
                    // A RadioButton raises CheckedChanged only when its Checked value actually
                    // changes, so setting an already checked button to true raises no event.
                    rb1_1.Checked = true;
                }
                else if (view_count <= 4)
                {
                    rb2_2.Checked = true;
                }
                else if (view_count <= 9)
                {
                    rb3_3.Checked = true;
                }
                else
                {
                    // Counts above 9 also select the 3x3 grid, which has nine cells.
                    rb3_3.Checked = true;
                }
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new Model.ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        private void ViewLayout()
        {
            try
            {
                UCLayoutMain ucLayoutMain = new UCLayoutMain();
                // Places the new control 50 px left of pnlMainView's right edge and 5 px below its
                // top, using pnlMainView.Location, which is relative to pnlMainView's parent. Each
                // call adds another instance.
                ucLayoutMain.Location = new Point(pnlMainView.Location.X + pnlMainView.Width - 50, pnlMainView.Location.Y + 5);
                this.Controls.Add(ucLayoutMain);
                ucLayoutMain.BringToFront();
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new Model.ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        public void ViewFunction()
        {
            try
            {
                // 0 shows the hand-open picture on every monitor view and 1 hides it; any other
                // value changes nothing.
                switch (StaticHelper.m_Watchhouse.m_ManualRelease)
                {
                    case 0:
                        if (lstMonitorView != null)
                        {
                            for (int i = 0; i < lstMonitorView.Count; i++)
                            {
                                UCView ucView = lstMonitorView[i];
                                ucView.picHandOpen.Visible = true;
                            }
                        }
                        break;
                    case 1:
                        if (lstMonitorView != null)
                        {
                            for (int i = 0; i < lstMonitorView.Count; i++)
                            {
                                UCView ucView = lstMonitorView[i];
                                ucView.picHandOpen.Visible = false;
                            }
                            // Requires ManualWorkThrough to have run first; while
                            // ucManualWorkThrough is null this throws and the exception goes to
                            // the catch block below.
                            ucManualWorkThrough.Visible = false;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new Model.ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        public void LoadShopDiscount()
        {
            try
            {
                // Both combo boxes are emptied, but only cmbSeller is filled again here, so
                // cmbAbatementType is left empty.
                cmbSeller.Items.Clear();
                cmbSeller.Text = "";
                cmbAbatementType.Items.Clear();
                cmbAbatementType.Text = "";

                if (StaticHelper.m_LstDiscount != null)
                {
                    // Shop names are added as they are, in list order, so duplicate names appear
                    // twice. A null list leaves cmbSeller empty.
                    foreach (DiscountInfoJSon info in StaticHelper.m_LstDiscount)
                    {
                        cmbSeller.Items.Add(info.shopName);
                    }
                }
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new Model.ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        private void Control_AutoSize()
        {
            try
            {
                // Scale factor of the current form width to the original width. For example, 1920
                // / 1440 = 1.333, which turns a 150 px pnlMinView into 200 px.
                float waf = ((StaticHelper.m_FrmMain.Width * 1.0f) / StaticHelper.primevalWidth);
                // The factor is applied to the current height, so calling this twice compounds it
                // (150 becomes 200, then 267). A primevalWidth of 0 gives an infinite factor, and
                // Convert.ToInt32 then throws an OverflowException, which is caught below.
                pnlMinView.Height = System.Convert.ToInt32(pnlMinView.Height * waf);
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new Model.ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        private void Control_AutoFontSize()
        {
            try
            {
                // Same factor as in Control_AutoSize. With 1.25, the 12-point labels become 15
                // points and the 22-point amount labels become 27.5 points.
                float waf = ((StaticHelper.m_FrmMain.Width * 1.0f) / StaticHelper.primevalWidth);

                //input
                lblCarNumInfo.Font = new Font("宋体", 22f * waf, FontStyle.Bold);
                txtFreeCode.Font = new Font("宋体", 10f * waf, FontStyle.Regular, GraphicsUnit.Point, 134);
                cmbAbatementType.Font = new Font("宋体", 10f * waf, FontStyle.Regular, GraphicsUnit.Point, 134);
                cmbCarType.Font = new Font("宋体", 10f * waf, FontStyle.Regular, GraphicsUnit.Point, 134);
                cmbSeller.Font = new Font("宋体", 10f * waf, FontStyle.Regular, GraphicsUnit.Point, 134);

                //lable
                lblCarType.Font = new Font("宋体", 12f * waf, FontStyle.Regular, GraphicsUnit.Point, 134);
                lblInTime.Font = new Font("宋体", 12f * waf, FontStyle.Regular, GraphicsUnit.Point, 134);
                lblOutTime.Font = new Font("宋体", 12f * waf, FontStyle.Regular, GraphicsUnit.Point, 134);
                lblStopTime.Font = new Font("宋体", 12f * waf, FontStyle.Regular, GraphicsUnit.Point, 134);
                lblSeller.Font = new Font("宋体", 12f * waf, FontStyle.Regular, GraphicsUnit.Point, 134);
                lblAbatementType.Font = new Font("宋体", 12f * waf, FontStyle.Regular, GraphicsUnit.Point, 134);
                lblFreeCode.Font = new Font("宋体", 12f * waf, FontStyle.Regular, GraphicsUnit.Point, 134);
                lblOrderMoney.Font = new Font("宋体", 12f * waf, FontStyle.Regular, GraphicsUnit.Point, 134);
                lblAbatementMoney.Font = new Font("宋体", 12f * waf, FontStyle.Regular, GraphicsUnit.Point, 134);

                lblReceivableMoney.Font = new Font("宋体", 22f * waf);
                lblReceivableMoneyInfo.Font = new Font("宋体", 22f * waf, FontStyle.Bold);

                //lable
                lblInTimeInfo.Font = new Font("宋体", 12f * waf, FontStyle.Bold, GraphicsUnit.Point, 134);
                lblOutTimeInfo.Font = new Font("宋体", 12f * waf, FontStyle.Bold, GraphicsUnit.Point, 134);
                lblStopTimeInfo.Font = new Font("宋体", 12f * waf, FontStyle.Bold, GraphicsUnit.Point, 134);

                lblOrderMoneyInfo.Font = new Font("宋体", 12f * waf, FontStyle.Bold, GraphicsUnit.Point, 134);
                lblAbatementMoneyInfo.Font = new Font("宋体", 12f * waf, FontStyle.Bold, GraphicsUnit.Point, 134);
                lblMoneyState.Font = new Font("宋体", 12f * waf, FontStyle.Bold, GraphicsUnit.Point, 134);

                lvCarInOutInfo.Font = new Font("宋体", 10f * waf, FontStyle.Regular, GraphicsUnit.Point, 134);

                //控件居中
                int aHeight = cmbAbatementType.Parent.Height;
                cmbAbatementType.Location = new Point(cmbAbatementType.Location.X, (aHeight - cmbAbatementType.Height) / 2);

                int cHeight = cmbCarType.Parent.Height;
                cmbCarType.Location = new Point(cmbCarType.Location.X, (cHeight - cmbCarType.Height) / 2);

                int sHeight = cmbSeller.Parent.Height;
                cmbSeller.Location = new Point(cmbSeller.Location.X, (sHeight - cmbSeller.Height) / 2);

                int cnHeight = lblCarNumInfo.Parent.Height;
                lblCarNumInfo.Location = new Point(lblCarNumInfo.Location.X, (cnHeight - lblCarNumInfo.Height) / 2);
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new Model.ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 人工过车界面加载
        /// </summary>
        private void ManualWorkThrough()
        {
            try
            {
                // Created hidden and kept in a field, so ViewFunction and other callers can show
                // or hide it later; each call replaces the field with a new instance.
                ucManualWorkThrough = new UCManualWorkThrough();
                ucManualWorkThrough.Visible = false;
                // Added to this control rather than to pnlMainView, so it survives ConstantLayout
                // clearing the grid; BringToFront places it above the controls already present.
                this.Controls.Add(ucManualWorkThrough);
                ucManualWorkThrough.BringToFront();
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new Model.ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 出入口图片
        /// </summary>
        private void InOutImage()
        {
            try
            {
                ucInOutImage = new UCInOutImage();
                // Fill makes the image control take the whole of pnlRightTop.
                ucInOutImage.Dock = DockStyle.Fill;
                pnlRightTop.Controls.Add(ucInOutImage);
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new Model.ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 入场确认
        /// </summary>
        private void InSure()
        {
            try
            {
                ucInSure = new UCInSure();
                // Fill makes the confirmation control take the whole of pnlInSure.
                ucInSure.Dock = DockStyle.Fill;
                pnlInSure.Controls.Add(ucInSure);
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new Model.ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        private void DoubleRefresh()
        {
            try
            {
                // Paints this control through an off-screen buffer and skips separate background
                // erasing, which reduces flicker during redraws. These styles apply to this
                // UserControl only, not to its child controls.
                SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new Model.ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        public void pnlMainView_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // The grid of 1, 4 or 9 cells is laid out again at the new size. The cells are
                // counted in lstMainView, as pnlMainView may also hold the enlarged-image panel.
                int view_count = lstMainView.Count;
                // Any other count, such as 0 before the first layout, leaves the panel as it is.
                if (view_count == 1)
                {
                    ConstantLayout(1, 1);
                }
                else if (view_count == 4)
                {
                    ConstantLayout(2, 2);
                }
                else if (view_count == 9)
                {
                    ConstantLayout(3, 3);
                }
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new Model.ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        private void rb1_1_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The choice is written to the local log and uploaded before the grid is rebuilt.
                // The handler does not read rb1_1.Checked, so every call rebuilds the grid as 1x1.
                NoteOperation.WriteNote("操作", "监测1*1", MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new Model.OperationNoteVO(StaticHelper.m_Manager, "监测1*1:" + MethodBase.GetCurrentMethod().DeclaringType.Name), MethodBase.GetCurrentMethod().DeclaringType.Name);
                ConstantLayout(1, 1);
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "监测1*1：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new Model.ExceptionNoteVO("监测1*1:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        private void rb2_2_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Same pattern as the 1x1 handler: log, upload, then rebuild as 2x2 without
                // checking rb2_2.Checked.
                NoteOperation.WriteNote("操作", "监测2*2", MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new Model.OperationNoteVO(StaticHelper.m_Manager, "监测2*2:" + MethodBase.GetCurrentMethod().DeclaringType.Name), MethodBase.GetCurrentMethod().DeclaringType.Name);
                ConstantLayout(2, 2);
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "监测2*2：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new Model.ExceptionNoteVO("监测2*2:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        private void rb3_3_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Same pattern as the 1x1 handler: log, upload, then rebuild as 3x3 without
                // checking rb3_3.Checked.
                NoteOperation.WriteNote("操作", "监测3*3", MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new Model.OperationNoteVO(StaticHelper.m_Manager, "监测3*3:" + MethodBase.GetCurrentMethod().DeclaringType.Name), MethodBase.GetCurrentMethod().DeclaringType.Name);
                ConstantLayout(3, 3);
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "监测3*3：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new Model.ExceptionNoteVO("监测3*3:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 固定布局视频界面
        /// </summary>
        /// <param name="rowsCount">行</param>
        /// <param name="culomnsCount">列</param>
        public void ConstantLayout(int rowsCount, int culomnsCount)
        {
            try
            {
                // The list is rebuilt from scratch, so earlier cell panels are no longer
                // referenced here.
                lstMainView.Clear();
                Size mvSize = new Size(pnlMainView.Width, pnlMainView.Height);
                // Integer division: an 800x600 panel in 3x3 gives 266x200 cells, and the 2 px left
                // over stay empty at the right edge. A rowsCount or culomnsCount of 0 throws
                // DivideByZeroException before anything is added.
                int viewWidth = mvSize.Width / culomnsCount;
                int viewHeight = mvSize.Height / rowsCount;
                for (int i = 0; i < rowsCount; i++)
                {
                    for (int j = 0; j < culomnsCount; j++)
                    {
                        Panel pnlMainViewChild = new Panel();

                        pnlMainViewChild.Name = "maxView_" + i.ToString() + "_" + j.ToString();
                        // Each cell is 3 * viewInterval smaller than its slot in both width and
                        // height; with the default 0 it fills the slot exactly.
                        pnlMainViewChild.Width = viewWidth - viewInterval * 3;
                        pnlMainViewChild.Height = viewHeight - viewInterval * 3;
                        pnlMainViewChild.BorderStyle = BorderStyle.FixedSingle;
                        pnlMainViewChild.BackColor = Color.Black;
                        pnlMainViewChild.BackgroundImageLayout = ImageLayout.Center;
                        // Every new cell starts with the logo, centered and not scaled, on a black
                        // background.
                        pnlMainViewChild.BackgroundImage = Resources.public_logo;
                        // Column j and row i give the slot corner. For example, cell (1,2) in the
                        // 800x600 3x3 case sits at (532, 200).
                        pnlMainViewChild.Location = new Point(j * viewWidth + viewInterval, i * viewHeight + viewInterval);

                        lstMainView.Add(pnlMainViewChild);
                    }
                }

                // Clear detaches the previous cells and pnlInOutMax without disposing them, which
                // is why pnlInOutMax can be added back by MaxInOutImage_View.
                pnlMainView.Controls.Clear();
                if (lstMainView != null)
                {
                    foreach (Panel pnl in lstMainView)
                    {
                        pnl.BringToFront();
                        pnlMainView.Controls.Add(pnl);
                    }
                    // Removes any child of pnlMainView that is not one of the new cells. The i--
                    // keeps the index on the control that moves into the removed slot, so none is
                    // skipped.
                    for (int i = 0; i < pnlMainView.Controls.Count; i++)
                    {
                        bool is_in = false;
                        foreach (Panel pnl in lstMainView)
                        {
                            if (pnl == pnlMainView.Controls[i])
                            {
                                is_in = true;
                                break;
                            }
                        }
                        if (!is_in)
                        {
                            pnlMainView.Controls.RemoveAt(i--);
                        }
                    }
                    // Called only after the new cells are both in lstMainView and inside
                    // pnlMainView.
                    BufferView();
                }
            }
            catch (Exception ex)
            {
                // On failure, lstMainView may already be cleared or partly filled while
                // pnlMainView still holds the old cells, so the two can disagree until the next
                // successful call.
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new Model.ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

    }

}
