/*
 * A dialog for releasing a vehicle by hand at a chosen entrance or exit channel. On load it fills
 * the plate box from a resource file and the direction combo with two localized items. Choosing a
 * direction rebuilds the channel combo from EnvironmentInfo.LocalInfo.list_park_channel. The OK
 * and no-plate buttons pack the plate (or an empty string), the remark and the selected channel
 * into a RecogniseResultInfo, hand it to the RealTimeWatch passed to the constructor through
 * ProcessOpenByHand, and close the form. The two fleet buttons start hidden; each sends a
 * Motorcade call and logs the result without closing the form.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using ElsaFen.UI.ControlsHelp;
using ElsaFen.Common.Model;
using ElsaFen.Common.Entities;
using Framework.Utility;
using ElsaFen.MC.Controlor.DeviceManage;
using ElsaFen.MC.BLL.DeviceManage;
namespace ElsaFen.MC.UI.DeviceManage
{
    /// <summary>
    /// The constructor must receive a non-null RealTimeWatch, because both release buttons call it
    /// without a null check.
    /// </summary>
    public class frmOpenGateVisitTC : BelviFen.UI.Base.FrmBase
    {
        private RealTimeWatch monitorCtrl;
        private System.Windows.Forms.Label lblCarNO;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Label lblRemark;
        private System.Windows.Forms.Panel pContentEx;
        private DevExpress.XtraEditors.ComboBoxEdit cboEntryName;
        private ElsaFen.UI.ControlBase.txtCarNO txtCarNO1;
        private ElsaFen.UI.ControlBase.SimpleButton btnOK;
        private System.Windows.Forms.Label lblInOut;
        private DevExpress.XtraEditors.ComboBoxEdit cmbInOut;
        private System.Windows.Forms.Label lblChannelName;
        private ElsaFen.UI.ControlBase.SimpleButton btnNoCarnumber;
        private ElsaFen.UI.ControlBase.SimpleButton btnFleetModelClose;
        private ElsaFen.UI.ControlBase.SimpleButton btnFleetModelOpen;

        private object rinfo = new object();
        /// <summary>
        /// Set by the FormClosing handler so that its own nested call to Close returns at once
        /// instead of recursing.
        /// </summary>
        private bool isClosing = false;
        /// <summary>
        /// Created when the form is built and used only by the two fleet buttons to send the
        /// Motorcade command.
        /// </summary>
        ElsaFen.MC.IBIZ.IDeviceCommon ibiz = ElsaFen.TC.IBIZ.FactoryTC.CreateIDeviceCommon();
        private System.ComponentModel.IContainer components = null;
        public frmOpenGateVisitTC(RealTimeWatch RealTimeWatch)
        {
            InitializeComponent();
            monitorCtrl = RealTimeWatch;
            // Fills the channel list before Load runs. Load then sets cmbInOut.SelectedIndex to 0,
            // which raises this handler again and rebuilds the list for entrance channels.
            cmbInOut_SelectedIndexChanged(null, null);
            this.TopLevel = true;
        }

        public void ReloadLanguage()
        {
        }

        /// <summary>
        /// Handler for btnOK. The checks run in order (plate format, then a chosen channel, then
        /// loaded local settings), and the first one that fails shows a message, focuses its field
        /// and returns.
        /// </summary>
        private void btnOpenGate_Click(object sender, EventArgs e)
        {
            string CarNo = this.txtCarNO1.Text;
            if (!fun.CheckCarNO(CarNo))
            {
                XtraMessageBoxHelper.Error(crm.GetString("MsgCarNOError"));
                this.txtCarNO1.Focus();
                return;
            }
            if (this.cboEntryName.Text == "")
            {
                XtraMessageBoxHelper.Error(crm.GetString("MsgChooseDevice"));
                this.cboEntryName.Focus();
                return;
            }

            RecogniseResultInfo RecogniseResult = new RecogniseResultInfo();
            RecogniseResult.CarNo = this.txtCarNO1.Text;
            string Remark = this.txtRemark.Text;

            park_channel pc = new park_channel();
            if (EnvironmentInfo.LocalInfo == null)
            {
                XtraMessageBoxHelper.Error(crm.GetString("NoSettingTollMange"));
                this.txtCarNO1.Focus();
                return;
            }
            // Compares by reference. The combo items are the same objects as those in
            // list_park_channel, so the selected channel is found. If nothing matches, pc stays
            // the empty park_channel created above.
            foreach (park_channel p in EnvironmentInfo.LocalInfo.list_park_channel)
            {
                if (p == this.cboEntryName.SelectedItem)
                {
                    pc = p;
                }
            }

            RecogniseResult.Message = Remark;
            RecogniseResult.ParkChannel = pc;

            // The release itself is done by RealTimeWatch; this form only builds the request and
            // then closes.
            this.monitorCtrl.ProcessOpenByHand(RecogniseResult);
            this.Close();
        }

        private void frmOpenGateVisitTC_Load(object sender, EventArgs e)
        {
            //车牌号码
            string csvFile = TextReader.getAllCountries(Application.StartupPath + "\\Resources\\DefaultCarNO.txt");
            // The resource file path is built from the application startup folder, so the file
            // must sit under Resources beside the executable.
            this.txtCarNO1.bindCmbCarNO(csvFile);


            this.FormCaption = crm.GetString("frmOpenGateVisitTC");
            //出入标志
            this.cmbInOut.Properties.Items.Clear();
            this.cmbInOut.Properties.Items.Add(crm.GetString("cmbInChannel"));
            this.cmbInOut.Properties.Items.Add(crm.GetString("cmbOutChannel"));
            // Setting index 0 raises cmbInOut_SelectedIndexChanged, so the channel combo shows
            // entrance channels as soon as the form opens.
            this.cmbInOut.SelectedIndex = 0;

            //闸机相关按钮
            this.btnFleetModelOpen.Text = crm.GetString("MotorcadeOpen");
            this.btnFleetModelClose.Text = crm.GetString("MotorcadeClose");
        }

        /// <summary>
        /// Calling Close from inside FormClosing raises this event again. On the first pass the
        /// flag is set and Close is called; the nested pass sees the flag and returns, so the chain
        /// stops after one extra call.
        /// </summary>
        private void frmOpenGateVisitTC_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (isClosing)
                return;
            isClosing = true;
            this.Close();
        }

        private void cmbInOut_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo is cleared before the settings check, so with no local settings or channel
            // list it is left empty. The release buttons then refuse with MsgChooseDevice.
            this.cboEntryName.Properties.Items.Clear();
            this.cboEntryName.SelectedIndex = -1;
            this.cboEntryName.Text = "";

            if (ElsaFen.Common.Entities.EnvironmentInfo.LocalInfo == null
                || EnvironmentInfo.LocalInfo.list_park_channel == null)
                return;

            List<park_channel> list = new List<park_channel>();

            //通道相关数据
            foreach (park_channel p in EnvironmentInfo.LocalInfo.list_park_channel)
            {
                // Index 0 keeps only RU channels. Any other index, including -1, keeps Chu and
                // Chu_Ru channels. A Chu_Ru channel therefore appears only under the second
                // direction item.
                if (this.cmbInOut.SelectedIndex == 0) // 入口
                {
                    if (p.EntryName == ElsaFen.Common.Model.Enum.enumDeviceEntryType.RU)
                        list.Add(p);
                }
                else
                {
                    if (p.EntryName == ElsaFen.Common.Model.Enum.enumDeviceEntryType.Chu ||
                        p.EntryName == ElsaFen.Common.Model.Enum.enumDeviceEntryType.Chu_Ru)
                        list.Add(p);
                }
            }
            foreach (park_channel p in list)
            {
                this.cboEntryName.Properties.Items.Add(p);
            }

            // Picking the first channel gives cboEntryName a non-empty Text, which is what the
            // button handlers test before they act.
            if (list.Count > 0)
            {
                this.cboEntryName.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Works like the OK handler but skips the plate-format check and sends an empty CarNo.
        /// </summary>
        private void btnNoCarnumber_Click(object sender, EventArgs e)
        {
            if (this.cboEntryName.Text == "")
            {
                XtraMessageBoxHelper.Error(crm.GetString("MsgChooseDevice"));
                this.cboEntryName.Focus();
                return;
            }
            RecogniseResultInfo RecogniseResult = new RecogniseResultInfo();
            RecogniseResult.CarNo = "";
            string Remark = this.txtRemark.Text;

            park_channel pc = new park_channel();
            if (EnvironmentInfo.LocalInfo == null)
            {
                XtraMessageBoxHelper.Error(crm.GetString("NoSettingTollMange"));
                this.txtCarNO1.Focus();
                return;
            }
            foreach (park_channel p in EnvironmentInfo.LocalInfo.list_park_channel)
            {
                if (p == this.cboEntryName.SelectedItem)
                {
                    pc = p;
                }
            }

            RecogniseResult.Message = Remark;
            RecogniseResult.ParkChannel = pc;

            this.monitorCtrl.ProcessOpenByHand(RecogniseResult);
            this.Close();
        }

        /// <summary>
        /// Both combos must have text, but the Motorcade call is aimed at the first device of the
        /// first configured channel, whatever channel is selected.
        /// </summary>
        private void btnFleetModelOpen_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(this.cmbInOut.Text))
                {
                    XtraMessageBoxHelper.Error(crm.GetString("MsgOutIn"));//提示出入频道
                    this.cmbInOut.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(this.cboEntryName.Text))
                {
                    XtraMessageBoxHelper.Error(crm.GetString("MsgChooseDevice")); //提示选择频道
                    this.cboEntryName.Focus();
                    return;
                }
                RecogniseResultInfo RecogniseResult = new RecogniseResultInfo();
                RecogniseResult.CarNo = this.txtCarNO1.Text;
                string Remark = this.txtRemark.Text;
                park_channel pc = new park_channel();
                if (EnvironmentInfo.LocalInfo == null)
                {
                    XtraMessageBoxHelper.Error(crm.GetString("NoSettingTollMange"));
                    this.txtCarNO1.Focus();
                    return;
                }
                // The two count checks stop empty channel or device lists from throwing. In that
                // case nothing is sent and nothing is logged.
                if (EnvironmentInfo.LocalInfo.list_park_channel.Count > 0)
                {
                    if (EnvironmentInfo.LocalInfo.list_park_channel[0].listParkDevice.Count > 0)
                    {
                        // The second argument is 1 here and 0 in the close handler; only the
                        // ResponseResult OK decides which log line is written.
                        CResponse ret = ibiz.Motorcade(
                            EnvironmentInfo.LocalInfo.list_park_channel[0].listParkDevice[0], 1);
                        if (ret.Result == ElsaFen.Common.Model.Enum.enumResultType.OK)
                        {
                            WriteException.PrintLog(("set the database SetMotorcadeOpen information end:" +
                                EnvironmentInfo.LocalInfo.list_park_channel[0].listParkDevice[0].ip_address) +
                                System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss fff"));
                        }
                        else
                        {
                            WriteException.PrintLog(("set the database not SetMotorcadeOpen information end:" +
                                EnvironmentInfo.LocalInfo.list_park_channel[0].listParkDevice[0].ip_address) +
                                System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss fff"));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the steps above is reduced to a generic ErrData message; the
                // exception itself is neither shown nor logged.
                XtraMessageBoxHelper.Information(crm.GetString("ErrData"));
            }

        }

        /// <summary>
        /// Same checks and target device as the open handler, but it sends 0 to Motorcade.
        /// </summary>
        private void btnFleetModelClose_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(this.cmbInOut.Text))
                {
                    XtraMessageBoxHelper.Error(crm.GetString("MsgOutIn"));//提示出入频道
                    this.cmbInOut.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(this.cboEntryName.Text))
                {
                    XtraMessageBoxHelper.Error(crm.GetString("MsgChooseDevice")); //提示选择频道
                    this.cboEntryName.Focus();
                    return;
                }
                RecogniseResultInfo RecogniseResult = new RecogniseResultInfo();
                RecogniseResult.CarNo = this.txtCarNO1.Text;
                park_channel pc = new park_channel();
                if (EnvironmentInfo.LocalInfo == null)
                {
                    XtraMessageBoxHelper.Error(crm.GetString("NoSettingTollMange"));
                    this.txtCarNO1.Focus();
                    return;
                }

                // There is no count check here. If either list is empty, the indexing throws and
                // the catch below shows the ErrData message.
                CResponse ret = ibiz.Motorcade(
                   EnvironmentInfo.LocalInfo.list_park_channel[0].listParkDevice[0], 0);
                if (ret.Result == ElsaFen.Common.Model.Enum.enumResultType.OK)
                {
                    WriteException.PrintLog(("set the database SetMotorcadeClose information end:" +
                        EnvironmentInfo.LocalInfo.list_park_channel[0].listParkDevice[0].ip_address) +
                        System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss fff"));
                }
                else
                {
                    WriteException.PrintLog(("set the database not SetMotorcadeClose information end:" +
                        EnvironmentInfo.LocalInfo.list_park_channel[0].listParkDevice[0].ip_address) +
                        System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss fff"));
                }
            }
            catch (Exception ex)
            {
                XtraMessageBoxHelper.Information(crm.GetString("ErrData"));
            }
        }

        /// <summary>
        /// Releases the designer component container when it was created, then lets the base form
        /// dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Both fleet buttons start with Visible false, btnOK is wired to
        /// btnOpenGate_Click, and only cmbInOut has a SelectedIndexChanged handler, so changing the
        /// channel combo triggers no code.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCarNO = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.lblRemark = new System.Windows.Forms.Label();
            this.pContentEx = new System.Windows.Forms.Panel();
            this.btnFleetModelClose = new ElsaFen.UI.ControlBase.SimpleButton();
            this.btnFleetModelOpen = new ElsaFen.UI.ControlBase.SimpleButton();
            this.btnNoCarnumber = new ElsaFen.UI.ControlBase.SimpleButton();
            this.lblChannelName = new System.Windows.Forms.Label();
            this.cmbInOut = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnOK = new ElsaFen.UI.ControlBase.SimpleButton();
            this.cboEntryName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtCarNO1 = new ElsaFen.UI.ControlBase.txtCarNO();
            this.lblInOut = new System.Windows.Forms.Label();
            this.pContentEx.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInOut.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboEntryName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCarNO
            // 
            this.lblCarNO.AutoSize = true;
            this.lblCarNO.BackColor = System.Drawing.Color.Transparent;
            this.lblCarNO.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblCarNO.Location = new System.Drawing.Point(49, 12);
            this.lblCarNO.Name = "lblCarNO";
            this.lblCarNO.Size = new System.Drawing.Size(55, 14);
            this.lblCarNO.TabIndex = 47;
            this.lblCarNO.Text = "车牌号码";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(192, 139);
            this.txtRemark.MaxLength = 100;
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(261, 57);
            this.txtRemark.TabIndex = 4;
            // 
            // lblRemark
            // 
            this.lblRemark.AutoSize = true;
            this.lblRemark.BackColor = System.Drawing.Color.Transparent;
            this.lblRemark.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblRemark.Location = new System.Drawing.Point(49, 149);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(31, 14);
            this.lblRemark.TabIndex = 54;
            this.lblRemark.Text = "备注";
            // 
            // pContentEx
            // 
            this.pContentEx.Controls.Add(this.btnFleetModelClose);
            this.pContentEx.Controls.Add(this.btnFleetModelOpen);
            this.pContentEx.Controls.Add(this.btnNoCarnumber);
            this.pContentEx.Controls.Add(this.lblChannelName);
            this.pContentEx.Controls.Add(this.cmbInOut);
            this.pContentEx.Controls.Add(this.btnOK);
            this.pContentEx.Controls.Add(this.cboEntryName);
            this.pContentEx.Controls.Add(this.txtCarNO1);
            this.pContentEx.Controls.Add(this.txtRemark);
            this.pContentEx.Controls.Add(this.lblRemark);
            this.pContentEx.Controls.Add(this.lblInOut);
            this.pContentEx.Controls.Add(this.lblCarNO);
            this.pContentEx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pContentEx.Location = new System.Drawing.Point(3, 31);
            this.pContentEx.Name = "pContentEx";
            this.pContentEx.Size = new System.Drawing.Size(530, 269);
            this.pContentEx.TabIndex = 11;
            // 
            // btnFleetModelClose
            // 
            this.btnFleetModelClose.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnFleetModelClose.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnFleetModelClose.Appearance.Options.UseBackColor = true;
            this.btnFleetModelClose.Appearance.Options.UseForeColor = true;
            this.btnFleetModelClose.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnFleetModelClose.Location = new System.Drawing.Point(339, 240);
            this.btnFleetModelClose.Name = "btnFleetModelClose";
            this.btnFleetModelClose.Size = new System.Drawing.Size(125, 23);
            this.btnFleetModelClose.TabIndex = 58;
            this.btnFleetModelClose.Visible = false;
            this.btnFleetModelClose.Click += new System.EventHandler(this.btnFleetModelClose_Click);
            // 
            // btnFleetModelOpen
            // 
            this.btnFleetModelOpen.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnFleetModelOpen.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnFleetModelOpen.Appearance.Options.UseBackColor = true;
            this.btnFleetModelOpen.Appearance.Options.UseForeColor = true;
            this.btnFleetModelOpen.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnFleetModelOpen.Location = new System.Drawing.Point(192, 240);
            this.btnFleetModelOpen.Name = "btnFleetModelOpen";
            this.btnFleetModelOpen.Size = new System.Drawing.Size(125, 23);
            this.btnFleetModelOpen.TabIndex = 57;
            this.btnFleetModelOpen.Visible = false;
            this.btnFleetModelOpen.Click += new System.EventHandler(this.btnFleetModelOpen_Click);
            // 
            // btnNoCarnumber
            // 
            this.btnNoCarnumber.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnNoCarnumber.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnNoCarnumber.Appearance.Options.UseBackColor = true;
            this.btnNoCarnumber.Appearance.Options.UseForeColor = true;
            this.btnNoCarnumber.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnNoCarnumber.Location = new System.Drawing.Point(339, 202);
            this.btnNoCarnumber.Name = "btnNoCarnumber";
            this.btnNoCarnumber.Size = new System.Drawing.Size(125, 25);
            this.btnNoCarnumber.TabIndex = 56;
            this.btnNoCarnumber.Click += new System.EventHandler(this.btnNoCarnumber_Click);
            // 
            // lblChannelName
            // 
            this.lblChannelName.AutoEllipsis = true;
            this.lblChannelName.AutoSize = true;
            this.lblChannelName.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblChannelName.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblChannelName.Location = new System.Drawing.Point(52, 111);
            this.lblChannelName.MinimumSize = new System.Drawing.Size(80, 14);
            this.lblChannelName.Name = "lblChannelName";
            this.lblChannelName.Size = new System.Drawing.Size(80, 14);
            this.lblChannelName.TabIndex = 55;
            this.lblChannelName.Text = "出入口设备";
            // 
            // cmbInOut
            // 
            this.cmbInOut.Location = new System.Drawing.Point(192, 57);
            this.cmbInOut.Name = "cmbInOut";
            this.cmbInOut.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11F);
            this.cmbInOut.Properties.Appearance.Options.UseFont = true;
            this.cmbInOut.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbInOut.Properties.DropDownItemHeight = 22;
            this.cmbInOut.Properties.DropDownRows = 2;
            this.cmbInOut.Properties.LookAndFeel.SkinName = "Visual Studio 2013 Light";
            this.cmbInOut.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cmbInOut.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cmbInOut.Size = new System.Drawing.Size(148, 24);
            this.cmbInOut.TabIndex = 2;
            this.cmbInOut.SelectedIndexChanged += new System.EventHandler(this.cmbInOut_SelectedIndexChanged);
            // 
            // btnOK
            // 
            this.btnOK.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnOK.Appearance.Options.UseBackColor = true;
            this.btnOK.Appearance.Options.UseForeColor = true;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOK.Location = new System.Drawing.Point(192, 202);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(125, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Click += new System.EventHandler(this.btnOpenGate_Click);
            // 
            // cboEntryName
            // 
            this.cboEntryName.Location = new System.Drawing.Point(192, 100);
            this.cboEntryName.Name = "cboEntryName";
            this.cboEntryName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11F);
            this.cboEntryName.Properties.Appearance.Options.UseFont = true;
            this.cboEntryName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboEntryName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cboEntryName.Size = new System.Drawing.Size(148, 24);
            this.cboEntryName.TabIndex = 3;
            // 
            // txtCarNO1
            // 
            this.txtCarNO1.Location = new System.Drawing.Point(192, 12);
            this.txtCarNO1.Name = "txtCarNO1";
            this.txtCarNO1.Size = new System.Drawing.Size(148, 26);
            this.txtCarNO1.TabIndex = 1;
            // 
            // lblInOut
            // 
            this.lblInOut.AutoSize = true;
            this.lblInOut.BackColor = System.Drawing.Color.Transparent;
            this.lblInOut.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblInOut.Location = new System.Drawing.Point(49, 63);
            this.lblInOut.Name = "lblInOut";
            this.lblInOut.Size = new System.Drawing.Size(85, 14);
            this.lblInOut.TabIndex = 47;
            this.lblInOut.Text = "Entrance & Out";
            // 
            // frmOpenGateVisitTC
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(536, 303);
            this.Controls.Add(this.pContentEx);
            this.Name = "frmOpenGateVisitTC";
            this.Text = "人工放行";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmOpenGateVisitTC_FormClosing);
            this.Load += new System.EventHandler(this.frmOpenGateVisitTC_Load);
            this.Controls.SetChildIndex(this.pContentEx, 0);
            this.pContentEx.ResumeLayout(false);
            this.pContentEx.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInOut.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboEntryName.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
