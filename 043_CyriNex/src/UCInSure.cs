/*
 * Shows the entry being confirmed. A black picture area fills the control above a two-column table
 * of title and value labels for plate, car type, entry time and entry lane. Each display method
 * reads StaticHelper.m_CurInPart when called and does nothing if it is null. TheView_In fills
 * picture, time and lane, ViewCarNumber and TheView fill the plate and type, and ClearData empties
 * everything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FilesHelper;
using Model;

namespace CyriNex
{
    /// <summary>
    /// 入场确认：显示当前入场车辆的抓拍图片、车牌、车辆类型、入场时间与入口
    /// </summary>
    public class UCInSure : UserControl
    {
        private PictureBox picInImage;
        private Label lblCarNum, lblCarNumInfo, lblCarType, lblCarTypeInfo, lblInTime, lblInTimeInfo, lblInPart, lblInPartInfo;

        public UCInSure()
        {
            TableLayoutPanel tlpInfo = new TableLayoutPanel();
            tlpInfo.ColumnCount = 2;
            tlpInfo.Dock = DockStyle.Bottom;
            tlpInfo.Height = 100;
            // AddRow appends the title and then the value, so with two columns each pair shares
            // one row, in the order plate, type, time, lane.
            lblCarNum = AddRow(tlpInfo, out lblCarNumInfo);
            lblCarType = AddRow(tlpInfo, out lblCarTypeInfo);
            lblInTime = AddRow(tlpInfo, out lblInTimeInfo);
            lblInPart = AddRow(tlpInfo, out lblInPartInfo);
            lblCarNumInfo.Font = new Font("宋体", 14F, FontStyle.Bold, GraphicsUnit.Point, 134);
            picInImage = new PictureBox();
            picInImage.Dock = DockStyle.Fill;
            picInImage.BackColor = Color.Black;
            picInImage.BackgroundImageLayout = ImageLayout.Zoom;
            Controls.Add(picInImage);
            // Added after the picture box, so the bottom-docked table is laid out first and the
            // Fill-docked picture takes only the space above it.
            Controls.Add(tlpInfo);
            Name = "UCInSure";
            // Titles are set on Load, so they are empty until the control is first loaded.
            Load += (s, e) => Globalization();
        }

        private Label AddRow(TableLayoutPanel tlp, out Label info)
        {
            Label title = new Label();
            title.AutoSize = true;
            info = new Label();
            info.AutoSize = true;
            tlp.Controls.Add(title);
            tlp.Controls.Add(info);
            return title;
        }

        public void Globalization()
        {
            lblCarNum.Text = LangeHelper.GetText("lblCarNum");
            lblCarType.Text = LangeHelper.GetText("lblCarType");
            lblInTime.Text = LangeHelper.GetText("lblInTime");
            lblInPart.Text = LangeHelper.GetText("lblInPart");
        }

        /// <summary>
        /// 显示入场抓拍图片
        /// </summary>
        public void TheView_In()
        {
            InPartVO inPart = StaticHelper.m_CurInPart;
            if (inPart == null)
            {
                return;
            }
            if (picInImage.BackgroundImage != null)
            {
                // The previous bitmap is disposed before it is replaced, so repeated entries do
                // not keep old images alive.
                picInImage.BackgroundImage.Dispose();
            }
            // A null or empty Base64 string clears the picture instead of being decoded.
            picInImage.BackgroundImage = string.IsNullOrEmpty(inPart.m_InImgBase64) ? null : ImageMutualBase64.Base64StringToImage(inPart.m_InImgBase64);
            lblInTimeInfo.Text = inPart.m_InTime.ToString("MM-dd HH:mm:ss");
            // m_InDevice and its m_Cannel must both be set for this line.
            lblInPartInfo.Text = inPart.m_InDevice.m_Cannel.m_ChannelName;
        }

        /// <summary>
        /// 显示车牌号码
        /// </summary>
        public void ViewCarNumber()
        {
            if (StaticHelper.m_CurInPart != null)
            {
                // Sets only the plate, whereas TheView sets plate and car type together.
                lblCarNumInfo.Text = StaticHelper.m_CurInPart.m_Car.m_CarNo;
            }
        }

        /// <summary>
        /// 显示服务器确认的车辆信息
        /// </summary>
        public void TheView()
        {
            InPartVO inPart = StaticHelper.m_CurInPart;
            if (inPart == null)
            {
                return;
            }
            lblCarNumInfo.Text = inPart.m_Car.m_CarNo;
            // The car type stays blank when the record carries none.
            lblCarTypeInfo.Text = inPart.m_Car.m_CarType == null ? "" : inPart.m_Car.m_CarType.m_Name;
        }

        /// <summary>
        /// 清空显示
        /// </summary>
        public void ClearData()
        {
            if (picInImage.BackgroundImage != null)
            {
                picInImage.BackgroundImage.Dispose();
                // Cleared after disposing so the picture box no longer refers to a disposed image.
                picInImage.BackgroundImage = null;
            }
            lblCarNumInfo.Text = "";
            lblCarTypeInfo.Text = "";
            lblInTimeInfo.Text = "";
            lblInPartInfo.Text = "";
        }
    }
}
