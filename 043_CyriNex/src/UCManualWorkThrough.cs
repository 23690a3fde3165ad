/*
 * Manual-pass panel for one lane. ShowDevice binds it to a device, fills the reason list from
 * StaticHelper.m_HandMessages, and centres it in its parent. On Sure it requires a plate and a
 * reason, logs the action, calls DeviceOperation.OpenDoorDevice, and passes a hand-marked entry or
 * exit record to the main view before hiding. Cancel only clears hints and hides. Reason indexes
 * match m_HandMessages, so that list must stay unchanged between ShowDevice and Sure.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Model;

namespace CyriNex.UCForms
{
    /// <summary>
    /// 人工过车：为某个通道填写车牌与放行原因，开闸并登记为人工出入场
    /// </summary>
    public class UCManualWorkThrough : UserControl
    {
        /// <summary>
        /// Set by ShowDevice and used by btnSure_Click without a null check, so the panel must be
        /// opened through ShowDevice.
        /// </summary>
        private LoginDeviceVO device = null;
        private Label lblTitle, lblChannel, lblCarNum, lblDesc;
        private TextBox txtCarNum;
        private ComboBox cmbReason;
        private Button btnSure, btnCannel;

        public UCManualWorkThrough()
        {
            BackColor = Color.FromArgb(64, 64, 64);
            ForeColor = Color.White;
            BorderStyle = BorderStyle.FixedSingle;
            Size = new Size(360, 190);
            Name = "UCManualWorkThrough";
            lblTitle = NewLabel(10, 10);
            lblChannel = NewLabel(10, 40);
            lblCarNum = NewLabel(10, 75);
            lblDesc = NewLabel(10, 110);
            txtCarNum = new TextBox();
            txtCarNum.Name = "txtCarNum";
            txtCarNum.Location = new Point(130, 72);
            txtCarNum.Width = 200;
            cmbReason = new ComboBox();
            cmbReason.Name = "cmbReason";
            // DropDownList prevents free typing, so SelectedIndex is either -1 or an index into
            // the items ShowDevice added.
            cmbReason.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbReason.Location = new Point(130, 107);
            cmbReason.Width = 200;
            btnSure = new Button();
            btnSure.Location = new Point(90, 148);
            btnSure.Size = new Size(80, 28);
            btnSure.BackColor = Color.FromArgb(122, 193, 67);
            btnSure.Click += btnSure_Click;
            btnCannel = new Button();
            btnCannel.Location = new Point(190, 148);
            btnCannel.Size = new Size(80, 28);
            btnCannel.BackColor = Color.White;
            btnCannel.ForeColor = Color.DarkOliveGreen;
            btnCannel.Click += (s, e) => { StaticHelper.ConcealException(this); Visible = false; };
            Controls.AddRange(new Control[] { txtCarNum, cmbReason, btnSure, btnCannel });
            Load += (s, e) => Globalization();
        }

        private Label NewLabel(int x, int y)
        {
            Label lbl = new Label();
            lbl.AutoSize = true;
            lbl.Location = new Point(x, y);
            Controls.Add(lbl);
            return lbl;
        }

        public void Globalization()
        {
            lblTitle.Text = LangeHelper.GetText("UCManualWorkThrough");
            lblCarNum.Text = LangeHelper.GetText("lblCarNum");
            lblDesc.Text = LangeHelper.GetText("lblDesc");
            btnSure.Text = LangeHelper.GetText("btnSure");
            btnCannel.Text = LangeHelper.GetText("btnCannel");
        }

        /// <summary>
        /// 为通道打开人工过车界面
        /// </summary>
        public void ShowDevice(LoginDeviceVO dev)
        {
            device = dev;
            lblChannel.Text = dev.m_Cannel.m_ChannelName;
            txtCarNum.Text = "";
            // Rebuilt on every showing, in m_HandMessages order, which btnSure_Click relies on.
            // Clearing also resets the selection to -1, so a reason must be picked again each
            // time.
            cmbReason.Items.Clear();
            foreach (HandMessageVO hand in StaticHelper.m_HandMessages)
            {
                cmbReason.Items.Add(hand.m_Name);
            }
            if (Parent != null)
            {
                // Centred on the parent's outer size. For example, a 1000 by 600 parent puts the
                // 360 by 190 panel at (320, 205).
                Location = new Point((Parent.Width - Width) / 2, (Parent.Height - Height) / 2);
            }
            Visible = true;
            BringToFront();
            txtCarNum.Focus();
        }

        private void btnSure_Click(object sender, EventArgs e)
        {
            // Old hints are removed first, so only the current failure shows.
            StaticHelper.ConcealException(this);
            // A whitespace-only plate counts as empty. The plate format is not checked, so any
            // non-blank text is accepted.
            if ("".Equals(txtCarNum.Text.Trim()))
            {
                StaticHelper.ShowException(this, txtCarNum, LangeHelper.GetText("inportNotNull"));
                return;
            }
            if (cmbReason.SelectedIndex == -1)
            {
                StaticHelper.ShowException(this, cmbReason, LangeHelper.GetText("inportSelect"));
                return;
            }
            NoteOperation.WriteNote("操作", "人工过车", GetType().Name, "btnSure_Click", NoteOperation.LineNum);
            AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "人工过车:" + GetType().Name), GetType().Name);
            // The selected index maps straight into m_HandMessages because the items were added in
            // the same order.
            string handId = StaticHelper.m_HandMessages[cmbReason.SelectedIndex].m_ID;
            // The gate is opened before the record is built and passed to the main view.
            DeviceOperation.OpenDoorDevice(device);
            UCMainView mainView = StaticHelper.m_FrmMain.ucMainView;
            // Every direction other than IN falls into the exit branch.
            if (device.e_InOrOut == E_InOrOut.IN)
            {
                InPartVO inPart = new InPartVO();
                inPart.m_Car = new CarVO();
                inPart.m_Car.m_CarNo = txtCarNum.Text.Trim();
                inPart.m_InTime = StaticHelper.getCurTime();
                inPart.m_InDevice = device;
                // The manual flag and the chosen reason's id travel with the record to the main
                // view.
                inPart.isHand = true;
                inPart.handMessage = handId;
                mainView.InsertInPartMessageInfo(inPart);
            }
            else
            {
                OutPartVO outPart = new OutPartVO();
                outPart.m_Car = new CarVO();
                outPart.m_Car.m_CarNo = txtCarNum.Text.Trim();
                outPart.m_OutTime = StaticHelper.getCurTime();
                outPart.m_OutDevice = device;
                outPart.isHand = true;
                outPart.handMessage = handId;
                mainView.InsertOutPartMessageInfo(outPart);
            }
            Visible = false;
        }
    }
}
