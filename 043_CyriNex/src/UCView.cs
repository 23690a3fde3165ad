/*
 * One lane's video tile, with the lane device taken from Tag, so Tag must be set before Load. The
 * hand button logs the action and opens the main view's manual-pass panel for that device. The
 * view button logs the device out, or logs it in with this control's window handle, then sets the
 * tile background, the button image and the tooltip to match the result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CyriNex.Properties;
using Model;

namespace CyriNex
{
    /// <summary>
    /// 单个通道的监视窗口：视频画在控件上（Tag 为通道设备），右上角有人工开闸和打开/关闭视频按钮
    /// </summary>
    public class UCView : UserControl
    {
        public PictureBox picHandOpen;
        public PictureBox picOpenCloseView;
        public ToolTip toolTip;
        private Label lblChannelName;

        public UCView()
        {
            toolTip = new ToolTip();
            picHandOpen = NewButton(Resources.handOpen, 24);
            picHandOpen.Click += picHandOpen_Click;
            picOpenCloseView = NewButton(Resources.OpenView, 4);
            picOpenCloseView.Click += picOpenCloseView_Click;
            lblChannelName = new Label();
            lblChannelName.AutoSize = true;
            lblChannelName.BackColor = Color.Transparent;
            lblChannelName.ForeColor = Color.White;
            lblChannelName.Location = new Point(4, 4);
            Controls.Add(lblChannelName);
            Name = "UCView";
            Load += UCView_Load;
        }

        private PictureBox NewButton(Image image, int right)
        {
            PictureBox pic = new PictureBox();
            pic.BackgroundImage = image;
            pic.BackgroundImageLayout = ImageLayout.Stretch;
            pic.BackColor = Color.Transparent;
            pic.Cursor = Cursors.Hand;
            pic.Size = new Size(16, 16);
            pic.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            // Placed from the current Width, which is the default size at construction. The Top
            // and Right anchor keeps the offset when the tile is resized. At the default 150-pixel
            // width, the view button spans 130 to 146 and the hand button 110 to 126.
            pic.Location = new Point(Width - right - 16, 4);
            Controls.Add(pic);
            return pic;
        }

        private void UCView_Load(object sender, EventArgs e)
        {
            // A missing or non-device Tag gives null here and leaves the lane name blank.
            LoginDeviceVO dev = Tag as LoginDeviceVO;
            if (dev != null)
            {
                lblChannelName.Text = dev.m_Cannel.m_ChannelName;
            }
            toolTip.SetToolTip(picHandOpen, LangeHelper.GetText("handOpen"));
            toolTip.SetToolTip(picOpenCloseView, LangeHelper.GetText("OpenView"));
        }

        //人工开闸：出入口都打开人工过车界面，登记后开闸
        private void picHandOpen_Click(object sender, EventArgs e)
        {
            LoginDeviceVO dev = Tag as LoginDeviceVO;
            // Needs both a device and the main form, because the main form's manual-pass panel
            // does the rest.
            if (dev == null || StaticHelper.m_FrmMain == null)
            {
                return;
            }
            NoteOperation.WriteNote("操作", "人工开闸", GetType().Name, "picHandOpen_Click", NoteOperation.LineNum);
            AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "人工开闸:" + GetType().Name), GetType().Name);
            // The gate is not opened here; the manual-pass panel opens it once a plate and reason
            // are entered.
            StaticHelper.m_FrmMain.ucMainView.ucManualWorkThrough.ShowDevice(dev);
        }

        //打开/关闭视频
        private void picOpenCloseView_Click(object sender, EventArgs e)
        {
            LoginDeviceVO dev = Tag as LoginDeviceVO;
            if (dev == null)
            {
                return;
            }
            if (dev.m_LineState)
            {
                DeviceOperation.LogoutDevice(dev);
                BackgroundImage = Resources.public_logo;
                picOpenCloseView.BackgroundImage = Resources.CloseView;
                toolTip.SetToolTip(picOpenCloseView, LangeHelper.GetText("CloseView"));
            }
            else
            {
                // The login result becomes the device's state. On success the background is
                // cleared; on failure it shows the error picture, the button shows the closed
                // image, and the tooltip shows the error text.
                dev.m_LineState = DeviceOperation.LoginDevice(dev, Handle);
                BackgroundImage = dev.m_LineState ? null : Resources.LinkError;
                picOpenCloseView.BackgroundImage = dev.m_LineState ? Resources.OpenView : Resources.CloseView;
                toolTip.SetToolTip(picOpenCloseView, LangeHelper.GetText(dev.m_LineState ? "OpenView" : "OpenViewError"));
            }
        }
    }
}
