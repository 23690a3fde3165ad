/*
 * Shows one lane device as a small tile made of a device image, gate, vehicle-sensor and
 * assist-camera pictures, and a name label. SetDeviceStatus compares each incoming status with the
 * last one it applied and repaints only the sections whose value changed or is 255, then keeps the
 * new status as the baseline. Reset replaces that baseline so the next update redraws whatever
 * differs from default values. Each child picture forwards its mouse events to the control, and
 * hovering shows a tooltip built from the message fields.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ElsaFen.Common.Entities;
using ElsaFen.Common.Model;
using ElsaFen.Common.Model.Enum;
using Framework.Language;

using ElsaFen.MC.BLL.DeviceRecord;
using ElsaFen.MC.Controls.Properties;
using ElsaFen.MC.Controlor.DeviceRecord;

namespace ElsaFen.UI.Controls.DeviceManage
{
    public partial class DeviceStatusTC : UserControl
    {
        /// <summary>
        /// Localized tooltip and status texts are fetched from crm by key.
        /// </summary>
        protected Framework.Language.ResourcesManagement crm = Framework.Utility.fun.GetLanageResouse();
        /// <summary>
        /// Latest applied status; the gate, sensor and assist steps read their values from it.
        /// </summary>
        private DeviceStatusInfo deviceStatus;
        /// <summary>
        /// Device part of the tooltip, copied from lblDevice.Tag on every applied update.
        /// </summary>
        private string msg = "";
        private string msgTicket = "";
        private string msgCardMachine = "";
        /// <summary>
        /// Vehicle-sensor text, followed by the assist-camera text once that exists.
        /// </summary>
        private string msgDG = "";
        /// <summary>
        /// Both flags are only stored and exposed; nothing in this class reads them.
        /// </summary>
        private bool isAlarmingFlag = false;
        private bool accessoryFlag = false;
        private int alarmType = 0; // 0 设备， 1门闸， 2读卡器， 3. UPS, 4. 地感
        private park_device device = new park_device();
        /// <summary>
        /// Baseline that every section of SetDeviceStatus compares against.
        /// </summary>
        private DeviceStatusInfo LastDeviceStatus = new DeviceStatusInfo();
        public DeviceStatusTC()
            : base()
        {
            InitializeComponent();
            // Tag must be set before any update, because SetDeviceStatus reads lblDevice.Tag even
            // when the device status has not changed.
            lblDevice.Tag = crm.GetString("UnkonwDeviceStatus", "");
            Reset();
        }

        /// <summary>
        /// 车道信息
        /// </summary>
        public park_device DeviceInfo
        {
            get
            {
                return device;
            }
            set
            {
                // The length is measured in bytes of the system code page, so a 14-character ASCII
                // name like "NorthEntrance1" (14 bytes) is shown as "North...", while a shorter
                // multibyte name can also exceed 12 bytes.
                if (value.name != null && Encoding.Default.GetBytes(value.name).Length > 12)
                {
                    lblName.Text = value.name.Substring(0, 5) + "...";
                }
                else
                {
                    lblName.Text = value.name;
                }
                device = value;
            }
        }

        public bool IsAlarmingFlag
        {
            get
            {
                return isAlarmingFlag;
            }
            set
            {
                isAlarmingFlag = value;
            }
        }

        /// <summary>
        /// 0=未启用，1=启用
        /// </summary>
        public bool AccessoryFlag
        {
            get
            {
                return accessoryFlag;
            }
            set
            {
                accessoryFlag = value;
            }

        }
        /// 0 设备， 1门闸， 2读卡器， 3. UPS, 4. 地感 
        public int AlarmType
        {
            get
            {
                return alarmType;
            }
            set
            {
                alarmType = value;
            }
        }

        /// <summary>
        /// 设置设备状态
        /// </summary>
        /// <param name="DeviceStatus"></param>
        public void SetDeviceStatus(DeviceStatusInfo DeviceStatus)
        {
             // If all six status fields equal the baseline, nothing is repainted and the baseline
             // is not replaced.
             if (DeviceStatus == null) return;
            
            DeviceStatusInfo old = LastDeviceStatus;
            DeviceStatusInfo nw = DeviceStatus;
            if (old == null || nw == null) return;
            if (old.GetType() != nw.GetType()) return;
            if (old.AssistStatus == nw.AssistStatus && old.DeviceStatus == nw.DeviceStatus &&  old.CardMachineStatus == nw.CardMachineStatus && old.DGStatus == nw.DGStatus && old.GateStatus == nw.GateStatus && old.TicketPrinterStatus == nw.TicketPrinterStatus) return;

            this.deviceStatus = DeviceStatus;
            // The device image and text change only when the device status itself changed; Unknown
            // and Error also hide the gate, card, printer and sensor pictures.
            if (LastDeviceStatus.DeviceStatus!=DeviceStatus.DeviceStatus)
            {
                
                switch (DeviceStatus.DeviceStatus)
                {
                    case enumDeviceStatus.enumUnKnow:
                        lblDevice.Image = Resources.TCDeviceUnKnown;
                        lblGates.Visible = false;
                        lblCardMachine.Visible = false;
                        lblTicketPrinter.Visible = false;
                        lblDG.Visible = false;
                        lblDevice.Tag = crm.GetString("UnkonwDeviceStatus", "");
                        break;
                    case enumDeviceStatus.enumNormal:
                        lblDevice.Image = Resources.TCDeviceNormal;
                        lblDevice.Tag = crm.GetString("DeviceConnectOK", "");
                        break;
                    case enumDeviceStatus.enumError:
                        lblDevice.Image = Resources.TCDeviceError;
                        lblGates.Visible = false;
                        lblCardMachine.Visible = false;
                        lblTicketPrinter.Visible = false;
                        lblDG.Visible = false;
                        lblDevice.Tag = crm.GetString("DeviceConnectError", "");
                        break;
                    case enumDeviceStatus.enumBrushCard:
                        lblDevice.Image = Resources.TCDeviceBrushCard;
                        lblDevice.Tag = crm.GetString("PunchCardDeviceOK", "");
                        break;
                    case enumDeviceStatus.enumInvalidCard:
                        lblDevice.Image = Resources.TCDeviceInvalidCard;
                        lblDevice.Tag = crm.GetString("DeviceCardIlegal", "");
                        break;
                    case enumDeviceStatus.enumHaveAlarm:
                        lblDevice.Image = Resources.TCDeviceWarn;
                        lblDevice.Tag = crm.GetString("DeviceAlarm", "");
                        break;

                }
            
            }
            msg = lblDevice.Tag.ToString();
            // A value of 255 forces this section to run on every applied update. The gate picture
            // is shown again here, even after an Unknown or Error hid it; anything other than
            // Close or Open gets the unknown image.
            if (LastDeviceStatus.GateStatus != deviceStatus.GateStatus || (int)deviceStatus.GateStatus == 255)
            {
                if (!lblGates.Visible) lblGates.Visible = true;
                if (deviceStatus.GateStatus == enumGateStatus.enumClose)
                {
                    lblGates.Image = Resources.TCGateClose;
                }
                else if (deviceStatus.GateStatus == enumGateStatus.enumOpen)
                {
                    lblGates.Image = Resources.TCGateOpen;
                }
                else
                {
                    lblGates.Image = Resources.TCGateUnKnown;
                }
            }

            // The sensor picture is visible only while a car is reported; otherwise it is hidden
            // and only its text changes.
            if (LastDeviceStatus.DGStatus != deviceStatus.DGStatus || (int)deviceStatus.DGStatus == 255)
            {
                if (deviceStatus.DGStatus == enumDGStatus.enumHaveCar)
                {
                    lblDG.Visible = true;
                    lblDG.Image = Resources.TCCarCome;
                    lblDG.Tag = crm.GetString("HaveCar", "");
                }
                else
                {
                    lblDG.Visible = false;
                    lblDG.Tag = crm.GetString("NoCar", "");
                }

            }
            // The tag keeps its last text, so msgDG stays current even when this section is
            // skipped.
            if (lblDG.Tag != null) msgDG = lblDG.Tag.ToString();

            if (LastDeviceStatus.AssistStatus != deviceStatus.AssistStatus || (int)deviceStatus.AssistStatus == 255)
            {
                // 255 hides the assist picture; any other value shows it, with the login image for
                // Normal and the logout image otherwise, and the assist IP is added to the text.
                if ((int)deviceStatus.AssistStatus == 255)
                {
                    picAssist.Visible = false;
                }
                else
                {
                    if (deviceStatus.AssistStatus == enumAssistStatus.enumNormal)
                    {
                        picAssist.Visible = true;
                        picAssist.Image = Resources.cameraLogin;
                        picAssist.Tag = ",辅" + deviceStatus.AssistIP + "连接正常 ";
                    }
                    else
                    {
                        picAssist.Visible = true;
                        picAssist.Image = Resources.cameraLoginOut;
                        picAssist.Tag = ",辅" + deviceStatus.AssistIP + "连接错误 ";
                    }
                }

            }
            // Rebuilt from both tags so the tooltip shows the sensor text before the assist text.
            if (picAssist.Tag != null) msgDG = (lblDG.Tag != null ? lblDG.Tag.ToString() : "") + picAssist.Tag.ToString();


            // Stored only after a real change, because unchanged updates have already returned
            // earlier.
            LastDeviceStatus = DeviceStatus;
            // Processes pending window messages so the new images are painted before the call
            // returns.
            Application.DoEvents();
        }

        /// <summary>
        /// 重置待获取一下状态
        /// </summary>
        public void Reset()
        {
            // Does not hide pictures or change tags; the fresh baseline makes the next
            // SetDeviceStatus redraw any section whose value differs from the defaults.
            lblDevice.Image = Resources.TCDeviceUnKnown;
            LastDeviceStatus = new DeviceStatusInfo();

        }

        private void lblImg_MouseEnter(object sender, EventArgs e)
        {
            // Extra part texts are appended only while the trimmed device message equals the
            // connected-OK text.
            if (msg.Trim() == crm.GetString("DeviceConnectOK", ""))
            {
                if (lblCardMachine.Visible)
                {
                    msg += msgCardMachine;
                }
                if (lblTicketPrinter.Visible)
                {
                    msg += msgTicket;
                }
                msg += msgDG;
            }
            // The tooltip is anchored to the child that raised the event, so each picture and the
            // label show it at their own position.
            toolTip1.Show(DeviceInfo.name + " " + msg, (Control)sender);
            // Raising the control's own event lets handlers attached to DeviceStatusTC react to
            // hovering over any child.
            base.OnMouseEnter(e);
        }

        /// <summary>
        /// The move, down and up handlers relay the child's event as this control's event, so that
        /// code using the control can handle clicks and drags on any part of the tile.
        /// </summary>
        private void lblImg_MouseMove(object sender, MouseEventArgs e)
        {
            base.OnMouseMove(e);
        }

        private void lblImg_MouseDown(object sender, MouseEventArgs e)
        {
            base.OnMouseDown(e);
        }

        private void lblImg_MouseUp(object sender, MouseEventArgs e)
        {
            base.OnMouseUp(e);
        }

        private void lblImg_MouseLeave(object sender, EventArgs e)
        {
            // Hides the tooltip for the child being left; unlike the other handlers, it does not
            // relay the event.
            toolTip1.Hide((Control)sender);
        }
    }
}
