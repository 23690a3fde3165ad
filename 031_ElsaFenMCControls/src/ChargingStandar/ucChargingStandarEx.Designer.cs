namespace ElsaFen.MC.Controls.ChargingStandar
{
    partial class ucChargingStandarEx
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.ckbChargeOnce = new DevExpress.XtraEditors.CheckEdit();
            this.txtMaxPreCharge = new DevExpress.XtraEditors.SpinEdit();
            this.txtPreiodHour = new DevExpress.XtraEditors.TextEdit();
            this.txtUnitTime = new DevExpress.XtraEditors.SpinEdit();
            this.txtPreCharge = new DevExpress.XtraEditors.SpinEdit();
            this.lblFenZhongPre = new DevExpress.XtraEditors.LabelControl();
            this.lblFenZhong = new DevExpress.XtraEditors.LabelControl();
            this.lblYuan2 = new DevExpress.XtraEditors.LabelControl();
            this.lblTimePeriod = new DevExpress.XtraEditors.LabelControl();
            this.lblMaxChargePeriod = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.lblPre = new DevExpress.XtraEditors.LabelControl();
            this.lblPreCharge = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lblYuan3 = new DevExpress.XtraEditors.LabelControl();
            this.txtEndTime = new DevExpress.XtraEditors.TimeEdit();
            this.txtBeginTime = new DevExpress.XtraEditors.TimeEdit();
            this.panelEnd = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblFenZhong1 = new DevExpress.XtraEditors.LabelControl();
            this.lblFirstChargeMoney = new DevExpress.XtraEditors.LabelControl();
            this.lblFirstChargeTime = new DevExpress.XtraEditors.LabelControl();
            this.txtFirstChargeTime = new DevExpress.XtraEditors.SpinEdit();
            this.lblYuan = new DevExpress.XtraEditors.LabelControl();
            this.txtFirstChargeMoney = new DevExpress.XtraEditors.SpinEdit();
            this.lblTomorrow = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.ckbChargeOnce.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaxPreCharge.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPreiodHour.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnitTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPreCharge.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBeginTime.Properties)).BeginInit();
            this.panelEnd.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFirstChargeTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFirstChargeMoney.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ckbChargeOnce
            // 
            this.ckbChargeOnce.Location = new System.Drawing.Point(468, 40);
            this.ckbChargeOnce.Name = "ckbChargeOnce";
            this.ckbChargeOnce.Properties.Caption = "按次收费";
            this.ckbChargeOnce.Size = new System.Drawing.Size(98, 19);
            this.ckbChargeOnce.TabIndex = 3;
            this.ckbChargeOnce.CheckedChanged += new System.EventHandler(this.ckbChargeOnce_CheckedChanged);
            // 
            // txtMaxPreCharge
            // 
            this.txtMaxPreCharge.EditValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.txtMaxPreCharge.Location = new System.Drawing.Point(73, 79);
            this.txtMaxPreCharge.Name = "txtMaxPreCharge";
            this.txtMaxPreCharge.Properties.Mask.EditMask = "d";
            this.txtMaxPreCharge.Properties.MaxLength = 5;
            this.txtMaxPreCharge.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.txtMaxPreCharge.Size = new System.Drawing.Size(131, 20);
            this.txtMaxPreCharge.TabIndex = 4;
            // 
            // txtPreiodHour
            // 
            this.txtPreiodHour.EditValue = "30";
            this.txtPreiodHour.Location = new System.Drawing.Point(72, 39);
            this.txtPreiodHour.Name = "txtPreiodHour";
            this.txtPreiodHour.Properties.Mask.EditMask = "d";
            this.txtPreiodHour.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtPreiodHour.Properties.MaxLength = 4;
            this.txtPreiodHour.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtPreiodHour.Size = new System.Drawing.Size(132, 20);
            this.txtPreiodHour.TabIndex = 12;
            this.txtPreiodHour.Visible = false;
            // 
            // txtUnitTime
            // 
            this.txtUnitTime.EditValue = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.txtUnitTime.Location = new System.Drawing.Point(468, 79);
            this.txtUnitTime.Name = "txtUnitTime";
            this.txtUnitTime.Properties.Increment = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.txtUnitTime.Properties.Mask.EditMask = "d";
            this.txtUnitTime.Properties.MaxLength = 5;
            this.txtUnitTime.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.txtUnitTime.Properties.NullText = "0";
            this.txtUnitTime.Size = new System.Drawing.Size(75, 20);
            this.txtUnitTime.TabIndex = 6;
            // 
            // txtPreCharge
            // 
            this.txtPreCharge.EditValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.txtPreCharge.Location = new System.Drawing.Point(351, 79);
            this.txtPreCharge.Name = "txtPreCharge";
            this.txtPreCharge.Properties.AccessibleRole = System.Windows.Forms.AccessibleRole.OutlineButton;
            this.txtPreCharge.Properties.Mask.EditMask = "d";
            this.txtPreCharge.Properties.MaxLength = 5;
            this.txtPreCharge.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.txtPreCharge.Size = new System.Drawing.Size(75, 20);
            this.txtPreCharge.TabIndex = 5;
            // 
            // lblFenZhongPre
            // 
            this.lblFenZhongPre.Location = new System.Drawing.Point(220, 41);
            this.lblFenZhongPre.Name = "lblFenZhongPre";
            this.lblFenZhongPre.Size = new System.Drawing.Size(24, 14);
            this.lblFenZhongPre.TabIndex = 5;
            this.lblFenZhongPre.Text = "分钟";
            this.lblFenZhongPre.Visible = false;
            // 
            // lblFenZhong
            // 
            this.lblFenZhong.Location = new System.Drawing.Point(558, 82);
            this.lblFenZhong.Name = "lblFenZhong";
            this.lblFenZhong.Size = new System.Drawing.Size(24, 14);
            this.lblFenZhong.TabIndex = 5;
            this.lblFenZhong.Text = "分钟";
            // 
            // lblYuan2
            // 
            this.lblYuan2.Location = new System.Drawing.Point(220, 82);
            this.lblYuan2.Name = "lblYuan2";
            this.lblYuan2.Size = new System.Drawing.Size(12, 14);
            this.lblYuan2.TabIndex = 5;
            this.lblYuan2.Text = "元";
            // 
            // lblTimePeriod
            // 
            this.lblTimePeriod.Location = new System.Drawing.Point(12, 41);
            this.lblTimePeriod.Name = "lblTimePeriod";
            this.lblTimePeriod.Size = new System.Drawing.Size(24, 14);
            this.lblTimePeriod.TabIndex = 7;
            this.lblTimePeriod.Text = "时段";
            // 
            // lblMaxChargePeriod
            // 
            this.lblMaxChargePeriod.Location = new System.Drawing.Point(12, 82);
            this.lblMaxChargePeriod.Name = "lblMaxChargePeriod";
            this.lblMaxChargePeriod.Size = new System.Drawing.Size(48, 14);
            this.lblMaxChargePeriod.TabIndex = 7;
            this.lblMaxChargePeriod.Text = "最高收费";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(225, 41);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(12, 14);
            this.labelControl8.TabIndex = 1;
            this.labelControl8.Text = "－";
            // 
            // lblPre
            // 
            this.lblPre.Location = new System.Drawing.Point(12, 42);
            this.lblPre.Name = "lblPre";
            this.lblPre.Size = new System.Drawing.Size(24, 14);
            this.lblPre.TabIndex = 7;
            this.lblPre.Text = "周期";
            this.lblPre.Visible = false;
            // 
            // lblPreCharge
            // 
            this.lblPreCharge.Location = new System.Drawing.Point(309, 82);
            this.lblPreCharge.Name = "lblPreCharge";
            this.lblPreCharge.Size = new System.Drawing.Size(24, 14);
            this.lblPreCharge.TabIndex = 7;
            this.lblPreCharge.Text = "单价";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(445, 82);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(5, 14);
            this.labelControl4.TabIndex = 5;
            this.labelControl4.Text = "/";
            // 
            // lblYuan3
            // 
            this.lblYuan3.Location = new System.Drawing.Point(430, 82);
            this.lblYuan3.Name = "lblYuan3";
            this.lblYuan3.Size = new System.Drawing.Size(12, 14);
            this.lblYuan3.TabIndex = 5;
            this.lblYuan3.Text = "元";
            // 
            // txtEndTime
            // 
            this.txtEndTime.EditValue = "20:00";
            this.txtEndTime.Location = new System.Drawing.Point(258, 38);
            this.txtEndTime.Name = "txtEndTime";
            this.txtEndTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtEndTime.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.txtEndTime.Properties.Mask.EditMask = "t";
            this.txtEndTime.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtEndTime.Size = new System.Drawing.Size(131, 20);
            this.txtEndTime.TabIndex = 2;
            this.txtEndTime.EditValueChanged += new System.EventHandler(this.txtEndTime_EditValueChanged);
            // 
            // txtBeginTime
            // 
            this.txtBeginTime.EditValue = new System.DateTime(2018, 4, 2, 8, 0, 0, 0);
            this.txtBeginTime.Location = new System.Drawing.Point(73, 39);
            this.txtBeginTime.Name = "txtBeginTime";
            this.txtBeginTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtBeginTime.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.txtBeginTime.Properties.Mask.EditMask = "t";
            this.txtBeginTime.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtBeginTime.Size = new System.Drawing.Size(132, 20);
            this.txtBeginTime.TabIndex = 0;
            // 
            // panelEnd
            // 
            this.panelEnd.Controls.Add(this.panel1);
            this.panelEnd.Controls.Add(this.lblTomorrow);
            this.panelEnd.Controls.Add(this.ckbChargeOnce);
            this.panelEnd.Controls.Add(this.txtMaxPreCharge);
            this.panelEnd.Controls.Add(this.txtBeginTime);
            this.panelEnd.Controls.Add(this.txtPreiodHour);
            this.panelEnd.Controls.Add(this.txtEndTime);
            this.panelEnd.Controls.Add(this.txtUnitTime);
            this.panelEnd.Controls.Add(this.lblYuan3);
            this.panelEnd.Controls.Add(this.txtPreCharge);
            this.panelEnd.Controls.Add(this.labelControl4);
            this.panelEnd.Controls.Add(this.lblFenZhongPre);
            this.panelEnd.Controls.Add(this.lblPreCharge);
            this.panelEnd.Controls.Add(this.lblFenZhong);
            this.panelEnd.Controls.Add(this.lblPre);
            this.panelEnd.Controls.Add(this.lblYuan2);
            this.panelEnd.Controls.Add(this.labelControl8);
            this.panelEnd.Controls.Add(this.lblTimePeriod);
            this.panelEnd.Controls.Add(this.lblMaxChargePeriod);
            this.panelEnd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEnd.Location = new System.Drawing.Point(0, 0);
            this.panelEnd.Name = "panelEnd";
            this.panelEnd.Size = new System.Drawing.Size(663, 185);
            this.panelEnd.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblFenZhong1);
            this.panel1.Controls.Add(this.lblFirstChargeMoney);
            this.panel1.Controls.Add(this.lblFirstChargeTime);
            this.panel1.Controls.Add(this.txtFirstChargeTime);
            this.panel1.Controls.Add(this.lblYuan);
            this.panel1.Controls.Add(this.txtFirstChargeMoney);
            this.panel1.Location = new System.Drawing.Point(0, 113);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(661, 52);
            this.panel1.TabIndex = 14;
            this.panel1.Visible = false;
            // 
            // lblFenZhong1
            // 
            this.lblFenZhong1.Location = new System.Drawing.Point(442, 15);
            this.lblFenZhong1.Name = "lblFenZhong1";
            this.lblFenZhong1.Size = new System.Drawing.Size(24, 14);
            this.lblFenZhong1.TabIndex = 5;
            this.lblFenZhong1.Text = "分钟";
            // 
            // lblFirstChargeMoney
            // 
            this.lblFirstChargeMoney.Location = new System.Drawing.Point(12, 15);
            this.lblFirstChargeMoney.Name = "lblFirstChargeMoney";
            this.lblFirstChargeMoney.Size = new System.Drawing.Size(60, 14);
            this.lblFirstChargeMoney.TabIndex = 7;
            this.lblFirstChargeMoney.Text = "首计时收费";
            // 
            // lblFirstChargeTime
            // 
            this.lblFirstChargeTime.Location = new System.Drawing.Point(270, 15);
            this.lblFirstChargeTime.Name = "lblFirstChargeTime";
            this.lblFirstChargeTime.Size = new System.Drawing.Size(60, 14);
            this.lblFirstChargeTime.TabIndex = 7;
            this.lblFirstChargeTime.Text = "首计时时长";
            // 
            // txtFirstChargeTime
            // 
            this.txtFirstChargeTime.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtFirstChargeTime.Location = new System.Drawing.Point(351, 12);
            this.txtFirstChargeTime.Name = "txtFirstChargeTime";
            this.txtFirstChargeTime.Properties.Increment = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.txtFirstChargeTime.Properties.Mask.EditMask = "d";
            this.txtFirstChargeTime.Properties.MaxLength = 4;
            this.txtFirstChargeTime.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.txtFirstChargeTime.Size = new System.Drawing.Size(75, 20);
            this.txtFirstChargeTime.TabIndex = 4;
            // 
            // lblYuan
            // 
            this.lblYuan.Location = new System.Drawing.Point(220, 17);
            this.lblYuan.Name = "lblYuan";
            this.lblYuan.Size = new System.Drawing.Size(12, 14);
            this.lblYuan.TabIndex = 5;
            this.lblYuan.Text = "元";
            // 
            // txtFirstChargeMoney
            // 
            this.txtFirstChargeMoney.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtFirstChargeMoney.Location = new System.Drawing.Point(78, 12);
            this.txtFirstChargeMoney.Name = "txtFirstChargeMoney";
            this.txtFirstChargeMoney.Properties.Mask.EditMask = "d";
            this.txtFirstChargeMoney.Properties.MaxLength = 5;
            this.txtFirstChargeMoney.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.txtFirstChargeMoney.Size = new System.Drawing.Size(126, 20);
            this.txtFirstChargeMoney.TabIndex = 4;
            // 
            // lblTomorrow
            // 
            this.lblTomorrow.AutoSize = true;
            this.lblTomorrow.ForeColor = System.Drawing.Color.Red;
            this.lblTomorrow.Location = new System.Drawing.Point(395, 42);
            this.lblTomorrow.Name = "lblTomorrow";
            this.lblTomorrow.Size = new System.Drawing.Size(31, 14);
            this.lblTomorrow.TabIndex = 13;
            this.lblTomorrow.Text = "次日";
            this.lblTomorrow.Visible = false;
            // 
            // ucChargingStandarEx
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(245)))), ((int)(((byte)(249)))));
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelEnd);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ucChargingStandarEx";
            this.Size = new System.Drawing.Size(663, 185);
            ((System.ComponentModel.ISupportInitialize)(this.ckbChargeOnce.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaxPreCharge.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPreiodHour.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnitTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPreCharge.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBeginTime.Properties)).EndInit();
            this.panelEnd.ResumeLayout(false);
            this.panelEnd.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFirstChargeTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFirstChargeMoney.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.CheckEdit ckbChargeOnce;
        private DevExpress.XtraEditors.SpinEdit txtPreCharge;
        private DevExpress.XtraEditors.LabelControl lblYuan3;
        private DevExpress.XtraEditors.SpinEdit txtMaxPreCharge;
        private DevExpress.XtraEditors.SpinEdit txtUnitTime;
        private DevExpress.XtraEditors.LabelControl lblFenZhong;
        private DevExpress.XtraEditors.LabelControl lblYuan2;
        private DevExpress.XtraEditors.LabelControl lblMaxChargePeriod;
        private DevExpress.XtraEditors.LabelControl lblPreCharge;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TimeEdit txtEndTime;
        private DevExpress.XtraEditors.TimeEdit txtBeginTime;
        private DevExpress.XtraEditors.LabelControl lblTimePeriod;
        private DevExpress.XtraEditors.LabelControl lblFenZhongPre;
        private DevExpress.XtraEditors.TextEdit txtPreiodHour;
        private DevExpress.XtraEditors.LabelControl lblPre;
        private System.Windows.Forms.Panel panelEnd;
        private DevExpress.XtraEditors.SpinEdit txtFirstChargeMoney;
        private DevExpress.XtraEditors.LabelControl lblYuan;
        private DevExpress.XtraEditors.LabelControl lblFirstChargeMoney;
        private DevExpress.XtraEditors.SpinEdit txtFirstChargeTime;
        private DevExpress.XtraEditors.LabelControl lblFenZhong1;
        private DevExpress.XtraEditors.LabelControl lblFirstChargeTime;
        private System.Windows.Forms.Label lblTomorrow;
        private System.Windows.Forms.Panel panel1;
    }
}
