/*
 * Opens as a topmost tool window whose fixed notice text comes from the resource strings. OnShown
 * moves it to the bottom-right of the primary screen's working area, sets the shared
 * GlobaVaribles.FrmPopupNotifyShowed flag and starts the close timer. OnFormClosed stops the timer
 * and clears the flag, so the flag is true exactly while this window is open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Framework.Global.Enviroment;

namespace ElsaFen.ParkingCommon.Resources
{
    /// <summary>
    /// 屏幕右下角的提示窗：设备参数改动后提醒到“数据同步”界面把参数、收费标准和名单同步到设备。
    /// 显示期间 GlobaVaribles.FrmPopupNotifyShowed 为 true，点“关闭”或 10 秒后关闭。
    /// </summary>
    public class FrmPopupNotify : BelviFen.UI.Base.FrmBase
    {
        private Label lblMessage;
        private ElsaFen.UI.ControlBase.SimpleButton2 btnClose;
        private Timer timerClose;

        public FrmPopupNotify()
        {
            InitializeComponent();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            // Uses the outer Width and Height after sizing, so the frame ends flush with the
            // working area's corner instead of running under the taskbar.
            this.Location = new Point(area.Right - this.Width, area.Bottom - this.Height);
            GlobaVaribles.FrmPopupNotifyShowed = true;
            timerClose.Start();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            timerClose.Stop();
            GlobaVaribles.FrmPopupNotifyShowed = false;
            base.OnFormClosed(e);
        }

        private void InitializeComponent()
        {
            this.lblMessage = new Label();
            this.btnClose = new ElsaFen.UI.ControlBase.SimpleButton2();
            this.timerClose = new Timer();
            this.SuspendLayout();
            this.lblMessage.Location = new Point(12, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(276, 60);
            this.lblMessage.Text = crm.GetString("DataSyncNotify", "设备参数已修改，请到“数据同步”界面把系统参数、收费标准和名单同步到设备。");
            this.btnClose.Location = new Point(198, 78);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(90, 28);
            this.btnClose.Text = crm.GetString("btnClose.Text", "关闭");
            this.btnClose.Click += new EventHandler((s, e) => this.Close());
            this.timerClose.Interval = 10000;
            this.timerClose.Tick += new EventHandler((s, e) => this.Close());
            this.ClientSize = new Size(300, 118);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "FrmPopupNotify";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = crm.GetString("MsgCaptionInformation", "提示");
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
