/*
 * Builds the main window in code: a top bar of status labels, a panel that holds one screen at a
 * time, a slide-out menu, and overlays for the enlarged preview, the logout check and messages.
 * Navigation goes through ShowScreen, which swaps the single child of pnlMain and closes the menu.
 * Popups are opened and closed as pairs through the two ForbiddenMainWin methods, which disable
 * and re-enable pnlMain, and ProcessCmdKey reads that Enabled flag before passing F5–F7 to the
 * monitor view. A close request is cancelled while the form is visible and shown as the logout
 * overlay; once the form is hidden, closing logs out devices, saves pending cars and closes the
 * socket.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Model;

namespace CyriNex
{
    /// <summary>
    /// 主窗体：顶部为岗亭、待处理车辆、操作员与时间，左侧滑出菜单，中间显示监控、出入场记录、交接班、设置界面；
    /// 放大预览和退出登录窗口打开时禁用主界面
    /// </summary>
    public class FrmMain : Form
    {
        public UCMainView ucMainView;
        public UCInOutNoteManage ucInOutNoteManage;
        public UCChangeManager ucChangeManager;
        public UCSettings ucSettings;
        public UCMenu ucMenu;
        public UCClose ucClose;
        public UCMaxView ucMaxView;
        public Label lblWatchhouseInfo;
        public Label lblInOutCarPartMessageIn;
        public Label lblInOutCarPartMessageOut;
        private Label lblCurManager;
        private Label lblCurTime;
        private PictureBox picMenu;
        private Panel pnlTop;
        private Panel pnlMain;
        private UCMessage ucMessage;
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, so its handler can write labels directly;
        /// it is started in Load and stopped in FormClosing.
        /// </summary>
        private Timer tmCurTime;

        public FrmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// WinForms docks the last-added control first, so adding pnlMain (Fill) before picMenu
        /// (Left) and pnlTop (Top) lets the top bar and the 1-pixel menu edge claim their space
        /// before the panel fills the rest. ucMenu is not added here; Load places it once the final
        /// size is known.
        /// </summary>
        private void InitializeComponent()
        {
            pnlTop = new Panel();
            pnlTop.Dock = DockStyle.Top;
            pnlTop.Height = 40;
            pnlTop.BackColor = Color.FromArgb(53, 53, 53);
            pnlTop.ForeColor = Color.White;
            //菜单从窗口左边缘滑出：鼠标碰到左边缘时打开（菜单在鼠标离开其范围时自行收起）
            picMenu = new PictureBox();
            picMenu.BackgroundImage = Properties.Resources.CloseMenu;
            picMenu.BackgroundImageLayout = ImageLayout.Stretch;
            picMenu.Dock = DockStyle.Left;
            picMenu.Width = 1;
            picMenu.MouseEnter += (s, e) => ucMenu.TheViewOpen();
            lblWatchhouseInfo = TopLabel(40, 260);
            lblInOutCarPartMessageIn = TopLabel(310, 180);
            lblInOutCarPartMessageOut = TopLabel(500, 180);
            lblCurManager = TopLabel(690, 260);
            lblCurTime = TopLabel(960, 200);
            pnlMain = new Panel();
            pnlMain.Dock = DockStyle.Fill;
            ucMainView = new UCMainView();
            ucInOutNoteManage = new UCInOutNoteManage();
            ucChangeManager = new UCChangeManager();
            ucSettings = new UCSettings();
            //设置界面的文字为白色，放在深色底上
            ucSettings.BackColor = Color.FromArgb(53, 53, 53);
            ucMenu = new UCMenu();
            ucClose = new UCClose();
            ucClose.Visible = false;
            ucMaxView = new UCMaxView();
            ucMaxView.Visible = false;
            ucMessage = new UCMessage(true);
            ucMessage.Visible = false;
            tmCurTime = new Timer();
            tmCurTime.Interval = 1000;
            tmCurTime.Tick += (s, e) =>
            {
                lblCurTime.Text = StaticHelper.getCurTime().ToString("yyyy-MM-dd HH:mm:ss");
                //交班后显示新的操作员
                lblCurManager.Text = LangeHelper.GetText("lblCurManager") + StaticHelper.m_Manager.m_Name;
            };
            Controls.Add(pnlMain);
            Controls.Add(picMenu);
            Controls.Add(pnlTop);
            Controls.Add(ucClose);
            Controls.Add(ucMaxView);
            Controls.Add(ucMessage);
            BackColor = Color.White;
            ClientSize = new Size(StaticHelper.primevalWidth, 768);
            Name = "FrmMain";
            StartPosition = FormStartPosition.CenterScreen;
            WindowState = FormWindowState.Maximized;
            Load += FrmMain_Load;
            FormClosing += FrmMain_FormClosing;
        }

        /// <summary>
        /// Each label sits at y 10 with height 20 inside the 40-pixel top bar, leaving 10 pixels
        /// above and below.
        /// </summary>
        private Label TopLabel(int x, int width)
        {
            Label lbl = new Label();
            lbl.Location = new Point(x, 10);
            lbl.Size = new Size(width, 20);
            lbl.TextAlign = ContentAlignment.MiddleLeft;
            pnlTop.Controls.Add(lbl);
            return lbl;
        }

        /// <summary>
        /// Any exception is logged and uploaded but not rethrown, so the form still opens, possibly
        /// without the menu or the timer.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            try
            {
                NoteOperation.WriteNote("操作", "加载界面", MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "加载界面:" + MethodBase.GetCurrentMethod().DeclaringType.Name), MethodBase.GetCurrentMethod().DeclaringType.Name);
                //铺满屏幕（没有窗口管理器时最大化不起作用）
                Bounds = Screen.FromControl(this).WorkingArea;
                //菜单从左侧滑出，收起时藏在窗口左边
                ucMenu.Location = new Point(-ucMenu.Width, pnlTop.Height);
                // The menu starts at x = -Width, fully off the left edge, and spans the client
                // height minus the 40-pixel bar. Because it is added after pnlMain and brought to
                // front, it slides over the screens.
                ucMenu.Height = ClientSize.Height - pnlTop.Height;
                Controls.Add(ucMenu);
                ucMenu.BringToFront();
                Globalization();
                tmCurTime.Start();
                //定时补发服务器未能接收的数据
                WebServiceSend.RemovedUpDataRefresh();
                InView();
                ParkingLog();
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "加载界面：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("加载界面:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// The pending in and out counts are reset to 0 in the localized templates.
        /// </summary>
        public void Globalization()
        {
            Text = LangeHelper.GetText(Name);
            lblCurManager.Text = LangeHelper.GetText("lblCurManager") + StaticHelper.m_Manager.m_Name;
            lblInOutCarPartMessageIn.Text = string.Format(LangeHelper.GetText("lblInOutCarPartMessageIn"), 0);
            lblInOutCarPartMessageOut.Text = string.Format(LangeHelper.GetText("lblInOutCarPartMessageOut"), 0);
        }

        /// <summary>
        /// 显示岗亭名称与剩余车位
        /// </summary>
        public void ParkingLog()
        {
            // With no booth loaded the label keeps its previous text. For a booth named A with 12
            // free spaces the label reads A【12】.
            if (StaticHelper.m_Watchhouse != null)
            {
                lblWatchhouseInfo.Text = string.Format(StaticHelper.m_Watchhouse.m_Name + "【{0}】", StaticHelper.m_Watchhouse.m_SurplusSpaceNum);
            }
        }

        //在主区域显示一个界面并收起菜单
        private void ShowScreen(Control screen)
        {
            // An already shown screen is not re-added. Controls.Clear does not dispose the old
            // screen, so the same instances are reused on each switch.
            if (!pnlMain.Controls.Contains(screen))
            {
                pnlMain.Controls.Clear();
                screen.Dock = DockStyle.Fill;
                pnlMain.Controls.Add(screen);
            }
            ucMenu.TheViewClose();
        }

        //监控界面
        public void InView()
        {
            ShowScreen(ucMainView);
        }

        //收费管理：出场收费在监控界面右侧完成
        public void InFeeChargeManage()
        {
            ShowScreen(ucMainView);
        }

        //交接班：先取当班的营业信息
        public void InChangeManager()
        {
            // The shift data is refreshed on every entry, even when this screen is already shown.
            ucChangeManager.GetChangeShift();
            ShowScreen(ucChangeManager);
        }

        //出入场记录：查询条件重置为本班上班时间到现在
        public void InInOutNote()
        {
            ucInOutNoteManage.ResetSearchData();
            ShowScreen(ucInOutNoteManage);
        }

        //设置
        public void InSetting()
        {
            ShowScreen(ucSettings);
        }

        /// <summary>
        /// 打开弹出窗口并禁用主界面，返回窗口是否打开成功
        /// </summary>
        public bool ForbiddenMainWinOpenOtherWin(E_WinType winType, bool isForbidden, object obj)
        {
            // pnlMain is changed before the switch, so an unknown type still toggles it but shows
            // nothing and returns true.
            pnlMain.Enabled = !isForbidden;
            switch (winType)
            {
                case E_WinType.Device:
                    ucMaxView.Dock = DockStyle.Fill;
                    ucMaxView.Visible = true;
                    ucMaxView.BringToFront();
                    return ucMaxView.InsertMax(obj);
                case E_WinType.Login:
                    // The overlay is centred: with a 1366×768 client area and a 400×200 overlay it
                    // lands at (483, 284).
                    ucClose.Location = new Point((ClientSize.Width - ucClose.Width) / 2, (ClientSize.Height - ucClose.Height) / 2);
                    ucClose.Visible = true;
                    ucClose.BringToFront();
                    return true;
            }
            return true;
        }

        /// <summary>
        /// 关闭弹出窗口并恢复主界面
        /// </summary>
        public void ForbiddenMainWinCloseOtherWin(E_WinType winType)
        {
            // Unknown types fall back to the monitor view, and pnlMain is re-enabled in every
            // case.
            switch (winType)
            {
                case E_WinType.Device:
                    ucMaxView.Visible = false;
                    break;
                case E_WinType.Login:
                    ucClose.Visible = false;
                    break;
                default:
                    InView();
                    break;
            }
            pnlMain.Enabled = true;
        }

        /// <summary>
        /// 显示提示信息
        /// </summary>
        public void OpenMessageInfo(string message, bool isKeep)
        {
            ucMessage.SetMessageInfo(message, isKeep);
        }

        //Esc 关闭放大预览；监控界面上 F5 免费放行、F6 确认放行、F7 取消放行（按钮可用时）
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Returning true consumes Esc so no other control receives it.
            if (keyData == Keys.Escape && ucMaxView.Visible)
            {
                ucMaxView.UCMax_Close();
                return true;
            }
            // Shortcuts work only when no popup has disabled pnlMain and the monitor view is
            // showing. Each one checks its button's Enabled state and calls the handler with null
            // sender and args; any other key goes on to the base class.
            if (pnlMain.Enabled && pnlMain.Controls.Contains(ucMainView))
            {
                if (keyData == Keys.F5 && ucMainView.btnFree.Enabled) ucMainView.btnFree_Click(null, null);
                else if (keyData == Keys.F6 && ucMainView.btnSure.Enabled) ucMainView.btnSure_Click(null, null);
                else if (keyData == Keys.F7 && ucMainView.btnChannel.Enabled) ucMainView.btnChannel_Click(null, null);
                else return base.ProcessCmdKey(ref msg, keyData);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        //关闭窗口须经退出登录窗口验证密码；验证通过后（窗口已隐藏）登出设备、保存未处理车辆并断开服务器
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Visible tells the two passes apart: while the form is shown, closing is cancelled
            // and the logout overlay opens, and cleanup runs only on a later close after the form
            // has been hidden.
            if (Visible)
            {
                e.Cancel = true;
                ForbiddenMainWinOpenOtherWin(E_WinType.Login, true, null);
                return;
            }
            tmCurTime.Stop();
            foreach (LoginDeviceVO dev in StaticHelper.m_Devices)
            {
                DeviceOperation.LogoutDevice(dev);
            }
            InCarMessageSetting.Set_InCars();
            OutCarMessageSetting.Set_OutCars();
            WebSocketSend.webSocket_Close();
        }
    }
}
