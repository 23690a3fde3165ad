/*
 * Asks the operator to confirm a gate opening for a vehicle record, then either carries the
 * opening out or cancels it. The record is a park_recordin for an entry lane; any other record is
 * cast to park_parking_meter for an exit lane. Load fills the labels from that record and creates
 * the SetNOTempCard that does the work. Confirming with the button, Space or Enter calls
 * processSetThread(true). Closing without confirming calls processSetThread(false) and cancels the
 * opening through RealTimeWatch. The isProcessRectify flag lets only the first of these two paths
 * run.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Data;
using ElsaFen.Common.Image;
using ElsaFen.MC.Controlor.DeviceManage;
using ElsaFen.MC.BLL.DeviceManage;
using ElsaFen.Common.Entities;
using ElsaFen.Common.Model.Enum;
using Framework.Delegate;

namespace ElsaFen.MC.UI.DeviceManage
{
    public class frmMonthCarOpenGate : BelviFen.UI.Base.FrmBase
    {
        private System.Windows.Forms.Label lblDeviceName;
        private System.Windows.Forms.Label lblDeviceName_;
        private System.Windows.Forms.Label lblCardTypeName_;
        private System.Windows.Forms.Label lblCarType;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label lblSheetType;
        private System.Windows.Forms.Label lblCarNO;
        private System.Windows.Forms.Label lblVistorCar;
        private System.Windows.Forms.Panel panel81;
        private ElsaFen.UI.ControlBase.SimpleButton btnOK;
        private System.ComponentModel.IContainer components = null;

        RealTimeWatch ctrl = null;
        park_channel CurrentChannel = new park_channel();
        /// <summary>
        /// Either a park_recordin or a park_parking_meter. Load, FormClosing and the SetNOTempCard
        /// all branch on this type.
        /// </summary>
        object record = null;

        IssueManage cardInfo = new IssueManage();

        /// <summary>
        /// Created only in Load. The closing and confirm handlers call it, so Load must run before
        /// either of them.
        /// </summary>
        SetNOTempCard tempCtrl = null;
        public frmMonthCarOpenGate(RealTimeWatch RealTimeWatchTC, object obj,IssueManage CardInfo)
        {
            InitializeComponent();
            cardInfo = CardInfo;
            record = obj;
            ctrl = RealTimeWatchTC;
            FormCaption = crm.GetString("InSureOpenToll", "");
            btnOK.Focus();
            btnOK.Select();

            btnOK.KeyDown += new KeyEventHandler(btnOK_KeyDown);
            this.DoubleClick += new EventHandler(frmMonthCarOpenGate_DoubleClick);
            this.ShowInTaskbar = true;
            this.TopLevel = true;
        }

        void frmMonthCarOpenGate_DoubleClick(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Normal;
            this.TopMost = true;
            this.TopLevel = true;
        }

        /// <summary>
        /// Space and Return go through the same path as a mouse click, so the keyboard confirms
        /// only while the focused button has focus.
        /// </summary>
        void btnOK_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space || e.KeyCode == Keys.Return)
            {
                btnOK_Click(sender, e);
            }
        }


        public void ReloadLanguage()
        {
        }
        private void frmOpenGateNonTempCard_Load(object sender, EventArgs e)
        {
            // The closing handler is attached here, after tempCtrl exists a few lines below,
            // rather than in InitializeComponent.
            this.FormClosing += new FormClosingEventHandler(frmMonthCarOpenGate_FormClosing);
            if (record is park_recordin)
            {
                park_recordin _d = (park_recordin)record;
                CurrentChannel.id = _d.channel_in_id;

                lblCardTypeName_.Text = _d.CarType.name;
                lblDeviceName_.Text = _d.channel_in_Name;

                // An empty plate string is replaced with localized placeholder text. For example,
                // car_number "" is shown as the NoCarnumberDefault resource.
                lblCarNO.Text = _d.car_number == ""?crm.GetString("NoCarnumberDefault",""): _d.car_number;
                if (_d.enumEventType == enumEventTypeTC.VistorCarFree)
                {
                    lblVistorCar.Visible = true;
                    lblVistorCar.Text = crm.GetString("VistorCarFree", "");
                }
                lblDeviceName.Text = crm.GetString("lblChannelNameIn.Text", ""); //入口名称
            }
            else
            {
                park_parking_meter _d = (park_parking_meter)record;
                // Exit records keep their channel, car type and plate in the nested Park_recordout
                // rather than on the meter object itself.
                CurrentChannel.id = _d.Park_recordout.channel_out_id;
                lblCardTypeName_.Text = _d.Park_recordout.CarType.name;
                lblDeviceName_.Text = _d.Park_recordout.channel_Out_Name;
                lblCarNO.Text = _d.Park_recordout.car_number == "" ? crm.GetString("NoCarnumberDefault", "") : _d.Park_recordout.car_number;
                if (_d.Park_recordout.enumEventType == enumEventTypeTC.VistorCarFree)
                {
                    lblVistorCar.Visible = true;
                    lblVistorCar.Text = crm.GetString("VistorCarFree", ""); 
                }
                lblDeviceName.Text = crm.GetString("lblChannelNameOut.Text", ""); //出口名称
            }

            // The channel id set above in either branch is passed along with the same record and
            // card data.
            tempCtrl = new SetNOTempCard(ctrl, CurrentChannel.id, record,cardInfo);
            tempCtrl.OnClose += new NoParamsHandler(tempCtrl_OnClose);
        }

        /// <summary>
        /// SetNOTempCard closes the form when it finishes. If OK was pressed first,
        /// isProcessRectify is already true, so FormClosing does not cancel the opening.
        /// </summary>
        void tempCtrl_OnClose()
        {
            this.Close();
        }
        /// <summary>
        /// Shared by the confirm and closing handlers. Whichever runs first sets it, and the other
        /// then does nothing.
        /// </summary>
        bool isProcessRectify = false;
        private void frmMonthCarOpenGate_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!isProcessRectify)
            {
                isProcessRectify = true;

                // Closing without confirming tells SetNOTempCard not to proceed, then cancels the
                // pending opening on the matching entry or exit path.
                tempCtrl.processSetThread(false);
                if (record is park_recordin)
                {
                    ctrl.CancelOpenGateRecordIn((park_recordin)record);
                }
                else //出口
                {
                    ctrl.CancelOpenGate((park_parking_meter)record);
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!isProcessRectify)
            {
                isProcessRectify = true;

                // Passing true starts the gate-opening work. The form stays open until tempCtrl
                // raises OnClose.
                tempCtrl.processSetThread(true);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMonthCarOpenGate));
            this.panel81 = new System.Windows.Forms.Panel();
            this.btnOK = new ElsaFen.UI.ControlBase.SimpleButton();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.lblSheetType = new System.Windows.Forms.Label();
            this.lblCarNO = new System.Windows.Forms.Label();
            this.lblVistorCar = new System.Windows.Forms.Label();
            this.lblCardTypeName_ = new System.Windows.Forms.Label();
            this.lblCarType = new System.Windows.Forms.Label();
            this.lblDeviceName_ = new System.Windows.Forms.Label();
            this.lblDeviceName = new System.Windows.Forms.Label();
            this.panel81.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // panel81
            // 
            this.panel81.Controls.Add(this.btnOK);
            this.panel81.Controls.Add(this.pictureBox2);
            this.panel81.Controls.Add(this.lblSheetType);
            this.panel81.Controls.Add(this.lblCarNO);
            this.panel81.Controls.Add(this.lblVistorCar);
            this.panel81.Controls.Add(this.lblCardTypeName_);
            this.panel81.Controls.Add(this.lblCarType);
            this.panel81.Controls.Add(this.lblDeviceName_);
            this.panel81.Controls.Add(this.lblDeviceName);
            this.panel81.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel81.Location = new System.Drawing.Point(3, 33);
            this.panel81.Name = "panel81";
            this.panel81.Size = new System.Drawing.Size(473, 283);
            this.panel81.TabIndex = 11;
            // 
            // btnOK
            // 
            this.btnOK.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnOK.Appearance.Options.UseBackColor = true;
            this.btnOK.Appearance.Options.UseForeColor = true;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOK.Location = new System.Drawing.Point(158, 225);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(125, 25);
            this.btnOK.TabIndex = 0;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(340, 21);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(40, 35);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 6;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Visible = false;
            // 
            // lblSheetType
            // 
            this.lblSheetType.AutoSize = true;
            this.lblSheetType.BackColor = System.Drawing.Color.Transparent;
            this.lblSheetType.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSheetType.ForeColor = System.Drawing.Color.Red;
            this.lblSheetType.Location = new System.Drawing.Point(389, 21);
            this.lblSheetType.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblSheetType.Name = "lblSheetType";
            this.lblSheetType.Size = new System.Drawing.Size(76, 21);
            this.lblSheetType.TabIndex = 5;
            this.lblSheetType.Text = "灰名单";
            this.lblSheetType.Visible = false;
            // 
            // lblCarNO
            // 
            this.lblCarNO.AutoSize = true;
            this.lblCarNO.BackColor = System.Drawing.Color.ForestGreen;
            this.lblCarNO.Font = new System.Drawing.Font("宋体", 32F, System.Drawing.FontStyle.Bold);
            this.lblCarNO.ForeColor = System.Drawing.Color.White;
            this.lblCarNO.Location = new System.Drawing.Point(126, 141);
            this.lblCarNO.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblCarNO.Name = "lblCarNO";
            this.lblCarNO.Size = new System.Drawing.Size(201, 43);
            this.lblCarNO.TabIndex = 4;
            this.lblCarNO.Text = "粤B88888";
            // 
            // lblVistorCar
            // 
            this.lblVistorCar.AutoSize = true;
            this.lblVistorCar.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblVistorCar.ForeColor = System.Drawing.Color.ForestGreen;
            this.lblVistorCar.Location = new System.Drawing.Point(156, 197);
            this.lblVistorCar.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblVistorCar.Name = "lblVistorCar";
            this.lblVistorCar.Size = new System.Drawing.Size(127, 16);
            this.lblVistorCar.TabIndex = 3;
            this.lblVistorCar.Text = "贵宾车免费通行";
            this.lblVistorCar.Visible = false;
            // 
            // lblCardTypeName_
            // 
            this.lblCardTypeName_.AutoSize = true;
            this.lblCardTypeName_.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.lblCardTypeName_.Location = new System.Drawing.Point(224, 32);
            this.lblCardTypeName_.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblCardTypeName_.Name = "lblCardTypeName_";
            this.lblCardTypeName_.Size = new System.Drawing.Size(68, 16);
            this.lblCardTypeName_.TabIndex = 2;
            this.lblCardTypeName_.Text = "固定车A";
            // 
            // lblCarType
            // 
            this.lblCarType.AutoSize = true;
            this.lblCarType.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.lblCarType.Location = new System.Drawing.Point(108, 31);
            this.lblCarType.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblCarType.Name = "lblCarType";
            this.lblCarType.Size = new System.Drawing.Size(59, 16);
            this.lblCarType.TabIndex = 1;
            this.lblCarType.Text = "车类型";
            // 
            // lblDeviceName_
            // 
            this.lblDeviceName_.AutoSize = true;
            this.lblDeviceName_.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.lblDeviceName_.Location = new System.Drawing.Point(224, 82);
            this.lblDeviceName_.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblDeviceName_.Name = "lblDeviceName_";
            this.lblDeviceName_.Size = new System.Drawing.Size(76, 16);
            this.lblDeviceName_.TabIndex = 2;
            this.lblDeviceName_.Text = "东门入口";
            // 
            // lblDeviceName
            // 
            this.lblDeviceName.AutoSize = true;
            this.lblDeviceName.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.lblDeviceName.Location = new System.Drawing.Point(91, 81);
            this.lblDeviceName.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblDeviceName.Name = "lblDeviceName";
            this.lblDeviceName.Size = new System.Drawing.Size(76, 16);
            this.lblDeviceName.TabIndex = 1;
            this.lblDeviceName.Text = "通道名称";
            // 
            // frmMonthCarOpenGate
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(479, 319);
            this.Controls.Add(this.panel81);
            this.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "frmMonthCarOpenGate";
            this.Text = "确认开闸";
            this.Load += new System.EventHandler(this.frmOpenGateNonTempCard_Load);
            this.Controls.SetChildIndex(this.panel81, 0);
            this.panel81.ResumeLayout(false);
            this.panel81.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
