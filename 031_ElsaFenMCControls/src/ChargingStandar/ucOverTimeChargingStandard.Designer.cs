namespace ElsaFen.MC.Controls.ChargingStandar
{
    partial class ucOverTimeChargingStandard
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.panelEx = new System.Windows.Forms.Panel();
            this.btnSave = new ElsaFen.UI.ControlBase.SimpleButton2();
            this.gpOverTimeSet = new System.Windows.Forms.GroupBox();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.cmbPark = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblPark = new DevExpress.XtraEditors.LabelControl();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.ckbContainStayTime3 = new DevExpress.XtraEditors.CheckEdit();
            this.lblFenZhongPre3 = new DevExpress.XtraEditors.LabelControl();
            this.lblYuan = new DevExpress.XtraEditors.LabelControl();
            this.txtTimePre4 = new DevExpress.XtraEditors.SpinEdit();
            this.txtStayTime4 = new DevExpress.XtraEditors.SpinEdit();
            this.txtUnit4 = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.lblCarTypeD = new DevExpress.XtraEditors.LabelControl();
            this.lblStayTime3 = new DevExpress.XtraEditors.LabelControl();
            this.lblFenZhong3 = new DevExpress.XtraEditors.LabelControl();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ckbContainStayTime2 = new DevExpress.XtraEditors.CheckEdit();
            this.lblFenZhongPre2 = new DevExpress.XtraEditors.LabelControl();
            this.lblYuan3 = new DevExpress.XtraEditors.LabelControl();
            this.txtTimePre3 = new DevExpress.XtraEditors.SpinEdit();
            this.txtStayTime3 = new DevExpress.XtraEditors.SpinEdit();
            this.txtUnit3 = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.lblCarTypeC = new DevExpress.XtraEditors.LabelControl();
            this.lblStayTime2 = new DevExpress.XtraEditors.LabelControl();
            this.lblFenZhong2 = new DevExpress.XtraEditors.LabelControl();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ckbContainStayTime1 = new DevExpress.XtraEditors.CheckEdit();
            this.lblFenZhongPre1 = new DevExpress.XtraEditors.LabelControl();
            this.lblYuan2 = new DevExpress.XtraEditors.LabelControl();
            this.txtTimePre2 = new DevExpress.XtraEditors.SpinEdit();
            this.txtStayTime2 = new DevExpress.XtraEditors.SpinEdit();
            this.txtUnit2 = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlx = new DevExpress.XtraEditors.LabelControl();
            this.lblCarTypeB = new DevExpress.XtraEditors.LabelControl();
            this.lblStayTime1 = new DevExpress.XtraEditors.LabelControl();
            this.lblFenZhong1 = new DevExpress.XtraEditors.LabelControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ckbContainStayTime = new DevExpress.XtraEditors.CheckEdit();
            this.lblFenZhongPre = new DevExpress.XtraEditors.LabelControl();
            this.lblYuan1 = new DevExpress.XtraEditors.LabelControl();
            this.txtTimePre = new DevExpress.XtraEditors.SpinEdit();
            this.txtStayTime = new DevExpress.XtraEditors.SpinEdit();
            this.txtUnit = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblCarTypeA = new DevExpress.XtraEditors.LabelControl();
            this.lblStayTime = new DevExpress.XtraEditors.LabelControl();
            this.lblFenZhong = new DevExpress.XtraEditors.LabelControl();
            this.lblName = new DevExpress.XtraEditors.LabelControl();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.panelEx.SuspendLayout();
            this.gpOverTimeSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPark.Properties)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ckbContainStayTime3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimePre4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStayTime4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnit4.Properties)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ckbContainStayTime2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimePre3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStayTime3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnit3.Properties)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ckbContainStayTime1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimePre2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStayTime2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnit2.Properties)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ckbContainStayTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimePre.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStayTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.panelEx);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1080, 633);
            this.panelControl1.TabIndex = 21;
            // 
            // panelEx
            // 
            this.panelEx.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(245)))), ((int)(((byte)(249)))));
            this.panelEx.Controls.Add(this.btnSave);
            this.panelEx.Controls.Add(this.gpOverTimeSet);
            this.panelEx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx.Location = new System.Drawing.Point(2, 2);
            this.panelEx.Name = "panelEx";
            this.panelEx.Size = new System.Drawing.Size(1076, 629);
            this.panelEx.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnSave.Appearance.Options.UseBackColor = true;
            this.btnSave.Appearance.Options.UseForeColor = true;
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSave.Location = new System.Drawing.Point(791, 571);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(129, 25);
            this.btnSave.TabIndex = 16;
            this.btnSave.Click += new System.EventHandler(this.ucButtonList1_OnClickBtnUpdate);
            // 
            // gpOverTimeSet
            // 
            this.gpOverTimeSet.Controls.Add(this.labelControl3);
            this.gpOverTimeSet.Controls.Add(this.labelControl2);
            this.gpOverTimeSet.Controls.Add(this.txtName);
            this.gpOverTimeSet.Controls.Add(this.cmbPark);
            this.gpOverTimeSet.Controls.Add(this.lblPark);
            this.gpOverTimeSet.Controls.Add(this.groupBox2);
            this.gpOverTimeSet.Controls.Add(this.lblName);
            this.gpOverTimeSet.Location = new System.Drawing.Point(40, 26);
            this.gpOverTimeSet.Name = "gpOverTimeSet";
            this.gpOverTimeSet.Size = new System.Drawing.Size(1007, 529);
            this.gpOverTimeSet.TabIndex = 15;
            this.gpOverTimeSet.TabStop = false;
            this.gpOverTimeSet.Text = "超时收费标准设置";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl3.Location = new System.Drawing.Point(666, 27);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(7, 14);
            this.labelControl3.TabIndex = 32;
            this.labelControl3.Text = "*";
            this.labelControl3.Visible = false;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl2.Location = new System.Drawing.Point(322, 27);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(7, 14);
            this.labelControl2.TabIndex = 32;
            this.labelControl2.Text = "*";
            // 
            // txtName
            // 
            this.txtName.EditValue = "超时收费";
            this.txtName.Location = new System.Drawing.Point(526, 21);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(130, 20);
            this.txtName.TabIndex = 1;
            this.txtName.Visible = false;
            this.txtName.Leave += new System.EventHandler(this.txtName_Leave);
            // 
            // cmbPark
            // 
            this.cmbPark.EditValue = "park1";
            this.cmbPark.Location = new System.Drawing.Point(206, 21);
            this.cmbPark.Name = "cmbPark";
            this.cmbPark.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbPark.Properties.DropDownItemHeight = 28;
            this.cmbPark.Properties.DropDownRows = 3;
            this.cmbPark.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbPark.Size = new System.Drawing.Size(100, 20);
            this.cmbPark.TabIndex = 0;
            this.cmbPark.Leave += new System.EventHandler(this.cmbPark_Leave);
            // 
            // lblPark
            // 
            this.lblPark.Location = new System.Drawing.Point(114, 24);
            this.lblPark.Name = "lblPark";
            this.lblPark.Size = new System.Drawing.Size(24, 14);
            this.lblPark.TabIndex = 28;
            this.lblPark.Text = "车场";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.panel5);
            this.groupBox2.Controls.Add(this.panel4);
            this.groupBox2.Controls.Add(this.panel3);
            this.groupBox2.Controls.Add(this.panel2);
            this.groupBox2.Location = new System.Drawing.Point(18, 65);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(964, 369);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.ckbContainStayTime3);
            this.panel5.Controls.Add(this.lblFenZhongPre3);
            this.panel5.Controls.Add(this.lblYuan);
            this.panel5.Controls.Add(this.txtTimePre4);
            this.panel5.Controls.Add(this.txtStayTime4);
            this.panel5.Controls.Add(this.txtUnit4);
            this.panel5.Controls.Add(this.labelControl17);
            this.panel5.Controls.Add(this.lblCarTypeD);
            this.panel5.Controls.Add(this.lblStayTime3);
            this.panel5.Controls.Add(this.lblFenZhong3);
            this.panel5.Enabled = false;
            this.panel5.Location = new System.Drawing.Point(6, 271);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(933, 44);
            this.panel5.TabIndex = 34;
            // 
            // ckbContainStayTime3
            // 
            this.ckbContainStayTime3.Location = new System.Drawing.Point(671, 14);
            this.ckbContainStayTime3.Name = "ckbContainStayTime3";
            this.ckbContainStayTime3.Properties.Caption = "包含滞留时间";
            this.ckbContainStayTime3.Size = new System.Drawing.Size(200, 19);
            this.ckbContainStayTime3.TabIndex = 3;
            // 
            // lblFenZhongPre3
            // 
            this.lblFenZhongPre3.Location = new System.Drawing.Point(571, 19);
            this.lblFenZhongPre3.Name = "lblFenZhongPre3";
            this.lblFenZhongPre3.Size = new System.Drawing.Size(24, 14);
            this.lblFenZhongPre3.TabIndex = 32;
            this.lblFenZhongPre3.Text = "分钟";
            // 
            // lblYuan
            // 
            this.lblYuan.Location = new System.Drawing.Point(474, 19);
            this.lblYuan.Name = "lblYuan";
            this.lblYuan.Size = new System.Drawing.Size(12, 14);
            this.lblYuan.TabIndex = 33;
            this.lblYuan.Text = "元";
            // 
            // txtTimePre4
            // 
            this.txtTimePre4.EditValue = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.txtTimePre4.Location = new System.Drawing.Point(516, 13);
            this.txtTimePre4.Name = "txtTimePre4";
            this.txtTimePre4.Properties.Increment = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.txtTimePre4.Properties.Mask.EditMask = "d";
            this.txtTimePre4.Properties.MaxLength = 4;
            this.txtTimePre4.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.txtTimePre4.Properties.NullText = "30";
            this.txtTimePre4.Size = new System.Drawing.Size(37, 20);
            this.txtTimePre4.TabIndex = 2;
            // 
            // txtStayTime4
            // 
            this.txtStayTime4.EditValue = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.txtStayTime4.Location = new System.Drawing.Point(254, 13);
            this.txtStayTime4.Name = "txtStayTime4";
            this.txtStayTime4.Properties.Mask.EditMask = "d";
            this.txtStayTime4.Properties.MaxLength = 4;
            this.txtStayTime4.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.txtStayTime4.Properties.NullText = "30";
            this.txtStayTime4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtStayTime4.Size = new System.Drawing.Size(75, 20);
            this.txtStayTime4.TabIndex = 0;
            // 
            // txtUnit4
            // 
            this.txtUnit4.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtUnit4.Location = new System.Drawing.Point(416, 13);
            this.txtUnit4.Name = "txtUnit4";
            this.txtUnit4.Properties.Mask.EditMask = "d";
            this.txtUnit4.Properties.MaxLength = 4;
            this.txtUnit4.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.txtUnit4.Properties.NullText = "30";
            this.txtUnit4.Size = new System.Drawing.Size(52, 20);
            this.txtUnit4.TabIndex = 1;
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(496, 19);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(5, 14);
            this.labelControl17.TabIndex = 32;
            this.labelControl17.Text = "/";
            // 
            // lblCarTypeD
            // 
            this.lblCarTypeD.Location = new System.Drawing.Point(3, 17);
            this.lblCarTypeD.Name = "lblCarTypeD";
            this.lblCarTypeD.Size = new System.Drawing.Size(44, 14);
            this.lblCarTypeD.TabIndex = 29;
            this.lblCarTypeD.Text = "临时车D";
            // 
            // lblStayTime3
            // 
            this.lblStayTime3.Location = new System.Drawing.Point(100, 17);
            this.lblStayTime3.Name = "lblStayTime3";
            this.lblStayTime3.Size = new System.Drawing.Size(72, 14);
            this.lblStayTime3.TabIndex = 31;
            this.lblStayTime3.Text = "允许滞留时间";
            // 
            // lblFenZhong3
            // 
            this.lblFenZhong3.Location = new System.Drawing.Point(342, 19);
            this.lblFenZhong3.Name = "lblFenZhong3";
            this.lblFenZhong3.Size = new System.Drawing.Size(24, 14);
            this.lblFenZhong3.TabIndex = 32;
            this.lblFenZhong3.Text = "分钟";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.ckbContainStayTime2);
            this.panel4.Controls.Add(this.lblFenZhongPre2);
            this.panel4.Controls.Add(this.lblYuan3);
            this.panel4.Controls.Add(this.txtTimePre3);
            this.panel4.Controls.Add(this.txtStayTime3);
            this.panel4.Controls.Add(this.txtUnit3);
            this.panel4.Controls.Add(this.labelControl11);
            this.panel4.Controls.Add(this.lblCarTypeC);
            this.panel4.Controls.Add(this.lblStayTime2);
            this.panel4.Controls.Add(this.lblFenZhong2);
            this.panel4.Enabled = false;
            this.panel4.Location = new System.Drawing.Point(6, 196);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(933, 44);
            this.panel4.TabIndex = 34;
            // 
            // ckbContainStayTime2
            // 
            this.ckbContainStayTime2.Location = new System.Drawing.Point(671, 14);
            this.ckbContainStayTime2.Name = "ckbContainStayTime2";
            this.ckbContainStayTime2.Properties.Caption = "包含滞留时间";
            this.ckbContainStayTime2.Size = new System.Drawing.Size(200, 19);
            this.ckbContainStayTime2.TabIndex = 3;
            // 
            // lblFenZhongPre2
            // 
            this.lblFenZhongPre2.Location = new System.Drawing.Point(571, 19);
            this.lblFenZhongPre2.Name = "lblFenZhongPre2";
            this.lblFenZhongPre2.Size = new System.Drawing.Size(24, 14);
            this.lblFenZhongPre2.TabIndex = 32;
            this.lblFenZhongPre2.Text = "分钟";
            // 
            // lblYuan3
            // 
            this.lblYuan3.Location = new System.Drawing.Point(474, 19);
            this.lblYuan3.Name = "lblYuan3";
            this.lblYuan3.Size = new System.Drawing.Size(12, 14);
            this.lblYuan3.TabIndex = 33;
            this.lblYuan3.Text = "元";
            // 
            // txtTimePre3
            // 
            this.txtTimePre3.EditValue = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.txtTimePre3.Location = new System.Drawing.Point(516, 13);
            this.txtTimePre3.Name = "txtTimePre3";
            this.txtTimePre3.Properties.Increment = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.txtTimePre3.Properties.Mask.EditMask = "d";
            this.txtTimePre3.Properties.MaxLength = 4;
            this.txtTimePre3.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.txtTimePre3.Size = new System.Drawing.Size(37, 20);
            this.txtTimePre3.TabIndex = 2;
            // 
            // txtStayTime3
            // 
            this.txtStayTime3.EditValue = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.txtStayTime3.Location = new System.Drawing.Point(254, 13);
            this.txtStayTime3.Name = "txtStayTime3";
            this.txtStayTime3.Properties.Mask.EditMask = "d";
            this.txtStayTime3.Properties.MaxLength = 4;
            this.txtStayTime3.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.txtStayTime3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtStayTime3.Size = new System.Drawing.Size(75, 20);
            this.txtStayTime3.TabIndex = 0;
            // 
            // txtUnit3
            // 
            this.txtUnit3.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtUnit3.Location = new System.Drawing.Point(416, 13);
            this.txtUnit3.Name = "txtUnit3";
            this.txtUnit3.Properties.Mask.EditMask = "d";
            this.txtUnit3.Properties.MaxLength = 4;
            this.txtUnit3.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.txtUnit3.Size = new System.Drawing.Size(52, 20);
            this.txtUnit3.TabIndex = 1;
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(496, 19);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(5, 14);
            this.labelControl11.TabIndex = 32;
            this.labelControl11.Text = "/";
            // 
            // lblCarTypeC
            // 
            this.lblCarTypeC.Location = new System.Drawing.Point(3, 19);
            this.lblCarTypeC.Name = "lblCarTypeC";
            this.lblCarTypeC.Size = new System.Drawing.Size(43, 14);
            this.lblCarTypeC.TabIndex = 29;
            this.lblCarTypeC.Text = "临时车C";
            // 
            // lblStayTime2
            // 
            this.lblStayTime2.Location = new System.Drawing.Point(100, 19);
            this.lblStayTime2.Name = "lblStayTime2";
            this.lblStayTime2.Size = new System.Drawing.Size(72, 14);
            this.lblStayTime2.TabIndex = 31;
            this.lblStayTime2.Text = "允许滞留时间";
            // 
            // lblFenZhong2
            // 
            this.lblFenZhong2.Location = new System.Drawing.Point(342, 19);
            this.lblFenZhong2.Name = "lblFenZhong2";
            this.lblFenZhong2.Size = new System.Drawing.Size(24, 14);
            this.lblFenZhong2.TabIndex = 32;
            this.lblFenZhong2.Text = "分钟";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.ckbContainStayTime1);
            this.panel3.Controls.Add(this.lblFenZhongPre1);
            this.panel3.Controls.Add(this.lblYuan2);
            this.panel3.Controls.Add(this.txtTimePre2);
            this.panel3.Controls.Add(this.txtStayTime2);
            this.panel3.Controls.Add(this.txtUnit2);
            this.panel3.Controls.Add(this.labelControlx);
            this.panel3.Controls.Add(this.lblCarTypeB);
            this.panel3.Controls.Add(this.lblStayTime1);
            this.panel3.Controls.Add(this.lblFenZhong1);
            this.panel3.Enabled = false;
            this.panel3.Location = new System.Drawing.Point(6, 127);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(933, 44);
            this.panel3.TabIndex = 34;
            // 
            // ckbContainStayTime1
            // 
            this.ckbContainStayTime1.Location = new System.Drawing.Point(671, 14);
            this.ckbContainStayTime1.Name = "ckbContainStayTime1";
            this.ckbContainStayTime1.Properties.Caption = "包含滞留时间";
            this.ckbContainStayTime1.Size = new System.Drawing.Size(200, 19);
            this.ckbContainStayTime1.TabIndex = 4;
            // 
            // lblFenZhongPre1
            // 
            this.lblFenZhongPre1.Location = new System.Drawing.Point(571, 19);
            this.lblFenZhongPre1.Name = "lblFenZhongPre1";
            this.lblFenZhongPre1.Size = new System.Drawing.Size(24, 14);
            this.lblFenZhongPre1.TabIndex = 32;
            this.lblFenZhongPre1.Text = "分钟";
            // 
            // lblYuan2
            // 
            this.lblYuan2.Location = new System.Drawing.Point(474, 19);
            this.lblYuan2.Name = "lblYuan2";
            this.lblYuan2.Size = new System.Drawing.Size(12, 14);
            this.lblYuan2.TabIndex = 2;
            this.lblYuan2.Text = "元";
            // 
            // txtTimePre2
            // 
            this.txtTimePre2.EditValue = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.txtTimePre2.Location = new System.Drawing.Point(516, 13);
            this.txtTimePre2.Name = "txtTimePre2";
            this.txtTimePre2.Properties.Increment = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.txtTimePre2.Properties.Mask.EditMask = "d";
            this.txtTimePre2.Properties.MaxLength = 4;
            this.txtTimePre2.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.txtTimePre2.Size = new System.Drawing.Size(37, 20);
            this.txtTimePre2.TabIndex = 3;
            // 
            // txtStayTime2
            // 
            this.txtStayTime2.EditValue = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.txtStayTime2.Location = new System.Drawing.Point(254, 13);
            this.txtStayTime2.Name = "txtStayTime2";
            this.txtStayTime2.Properties.Mask.EditMask = "d";
            this.txtStayTime2.Properties.MaxLength = 4;
            this.txtStayTime2.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.txtStayTime2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtStayTime2.Size = new System.Drawing.Size(75, 20);
            this.txtStayTime2.TabIndex = 0;
            // 
            // txtUnit2
            // 
            this.txtUnit2.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtUnit2.Location = new System.Drawing.Point(416, 13);
            this.txtUnit2.Name = "txtUnit2";
            this.txtUnit2.Properties.Mask.EditMask = "d";
            this.txtUnit2.Properties.MaxLength = 4;
            this.txtUnit2.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.txtUnit2.Size = new System.Drawing.Size(52, 20);
            this.txtUnit2.TabIndex = 1;
            // 
            // labelControlx
            // 
            this.labelControlx.Location = new System.Drawing.Point(496, 19);
            this.labelControlx.Name = "labelControlx";
            this.labelControlx.Size = new System.Drawing.Size(5, 14);
            this.labelControlx.TabIndex = 32;
            this.labelControlx.Text = "/";
            // 
            // lblCarTypeB
            // 
            this.lblCarTypeB.Location = new System.Drawing.Point(3, 19);
            this.lblCarTypeB.Name = "lblCarTypeB";
            this.lblCarTypeB.Size = new System.Drawing.Size(43, 14);
            this.lblCarTypeB.TabIndex = 29;
            this.lblCarTypeB.Text = "临时车B";
            // 
            // lblStayTime1
            // 
            this.lblStayTime1.Location = new System.Drawing.Point(100, 19);
            this.lblStayTime1.Name = "lblStayTime1";
            this.lblStayTime1.Size = new System.Drawing.Size(72, 14);
            this.lblStayTime1.TabIndex = 31;
            this.lblStayTime1.Text = "允许滞留时间";
            // 
            // lblFenZhong1
            // 
            this.lblFenZhong1.Location = new System.Drawing.Point(342, 19);
            this.lblFenZhong1.Name = "lblFenZhong1";
            this.lblFenZhong1.Size = new System.Drawing.Size(24, 14);
            this.lblFenZhong1.TabIndex = 32;
            this.lblFenZhong1.Text = "分钟";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ckbContainStayTime);
            this.panel2.Controls.Add(this.lblFenZhongPre);
            this.panel2.Controls.Add(this.lblYuan1);
            this.panel2.Controls.Add(this.txtTimePre);
            this.panel2.Controls.Add(this.txtStayTime);
            this.panel2.Controls.Add(this.txtUnit);
            this.panel2.Controls.Add(this.labelControl1);
            this.panel2.Controls.Add(this.lblCarTypeA);
            this.panel2.Controls.Add(this.lblStayTime);
            this.panel2.Controls.Add(this.lblFenZhong);
            this.panel2.Enabled = false;
            this.panel2.Location = new System.Drawing.Point(6, 58);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(933, 44);
            this.panel2.TabIndex = 34;
            // 
            // ckbContainStayTime
            // 
            this.ckbContainStayTime.Location = new System.Drawing.Point(671, 14);
            this.ckbContainStayTime.Name = "ckbContainStayTime";
            this.ckbContainStayTime.Properties.Caption = "包含滞留时间";
            this.ckbContainStayTime.Size = new System.Drawing.Size(200, 19);
            this.ckbContainStayTime.TabIndex = 3;
            // 
            // lblFenZhongPre
            // 
            this.lblFenZhongPre.Location = new System.Drawing.Point(571, 19);
            this.lblFenZhongPre.Name = "lblFenZhongPre";
            this.lblFenZhongPre.Size = new System.Drawing.Size(24, 14);
            this.lblFenZhongPre.TabIndex = 32;
            this.lblFenZhongPre.Text = "分钟";
            // 
            // lblYuan1
            // 
            this.lblYuan1.Location = new System.Drawing.Point(474, 19);
            this.lblYuan1.Name = "lblYuan1";
            this.lblYuan1.Size = new System.Drawing.Size(12, 14);
            this.lblYuan1.TabIndex = 33;
            this.lblYuan1.Text = "元";
            // 
            // txtTimePre
            // 
            this.txtTimePre.EditValue = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.txtTimePre.Location = new System.Drawing.Point(516, 13);
            this.txtTimePre.Name = "txtTimePre";
            this.txtTimePre.Properties.Increment = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.txtTimePre.Properties.Mask.EditMask = "d";
            this.txtTimePre.Properties.MaxLength = 4;
            this.txtTimePre.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.txtTimePre.Size = new System.Drawing.Size(37, 20);
            this.txtTimePre.TabIndex = 2;
            // 
            // txtStayTime
            // 
            this.txtStayTime.EditValue = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.txtStayTime.Location = new System.Drawing.Point(254, 13);
            this.txtStayTime.Name = "txtStayTime";
            this.txtStayTime.Properties.Mask.EditMask = "d";
            this.txtStayTime.Properties.MaxLength = 4;
            this.txtStayTime.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.txtStayTime.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtStayTime.Size = new System.Drawing.Size(75, 20);
            this.txtStayTime.TabIndex = 0;
            // 
            // txtUnit
            // 
            this.txtUnit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtUnit.Location = new System.Drawing.Point(416, 13);
            this.txtUnit.Name = "txtUnit";
            this.txtUnit.Properties.Mask.EditMask = "d";
            this.txtUnit.Properties.MaxLength = 4;
            this.txtUnit.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.txtUnit.Size = new System.Drawing.Size(52, 20);
            this.txtUnit.TabIndex = 1;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(496, 19);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(5, 14);
            this.labelControl1.TabIndex = 32;
            this.labelControl1.Text = "/";
            // 
            // lblCarTypeA
            // 
            this.lblCarTypeA.Location = new System.Drawing.Point(3, 19);
            this.lblCarTypeA.Name = "lblCarTypeA";
            this.lblCarTypeA.Size = new System.Drawing.Size(44, 14);
            this.lblCarTypeA.TabIndex = 29;
            this.lblCarTypeA.Text = "临时车A";
            // 
            // lblStayTime
            // 
            this.lblStayTime.Location = new System.Drawing.Point(100, 19);
            this.lblStayTime.Name = "lblStayTime";
            this.lblStayTime.Size = new System.Drawing.Size(72, 14);
            this.lblStayTime.TabIndex = 31;
            this.lblStayTime.Text = "允许滞留时间";
            // 
            // lblFenZhong
            // 
            this.lblFenZhong.Location = new System.Drawing.Point(342, 19);
            this.lblFenZhong.Name = "lblFenZhong";
            this.lblFenZhong.Size = new System.Drawing.Size(24, 14);
            this.lblFenZhong.TabIndex = 32;
            this.lblFenZhong.Text = "分钟";
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(438, 24);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(24, 14);
            this.lblName.TabIndex = 12;
            this.lblName.Text = "名称";
            this.lblName.Visible = false;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // ucOverTimeChargingStandard
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl1);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ucOverTimeChargingStandard";
            this.Size = new System.Drawing.Size(1080, 633);
            this.Load += new System.EventHandler(this.frmCardType_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelEx.ResumeLayout(false);
            this.gpOverTimeSet.ResumeLayout(false);
            this.gpOverTimeSet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPark.Properties)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ckbContainStayTime3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimePre4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStayTime4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnit4.Properties)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ckbContainStayTime2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimePre3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStayTime3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnit3.Properties)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ckbContainStayTime1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimePre2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStayTime2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnit2.Properties)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ckbContainStayTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimePre.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStayTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private System.Windows.Forms.Panel panelEx;
        private DevExpress.XtraEditors.LabelControl lblName;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.SpinEdit txtUnit;
        private DevExpress.XtraEditors.SpinEdit txtTimePre;
        private System.Windows.Forms.GroupBox gpOverTimeSet;
        private System.Windows.Forms.GroupBox groupBox2;
        private DevExpress.XtraEditors.ComboBoxEdit cmbPark;
        private DevExpress.XtraEditors.LabelControl lblPark;
        private DevExpress.XtraEditors.SpinEdit txtStayTime;
        private DevExpress.XtraEditors.LabelControl lblFenZhong;
        private DevExpress.XtraEditors.LabelControl lblStayTime;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lblYuan1;
        private DevExpress.XtraEditors.LabelControl lblFenZhongPre;
        private DevExpress.XtraEditors.LabelControl lblCarTypeA;
        private System.Windows.Forms.Panel panel2;
        private DevExpress.XtraEditors.CheckEdit ckbContainStayTime;
        private System.Windows.Forms.Panel panel5;
        private DevExpress.XtraEditors.CheckEdit ckbContainStayTime3;
        private DevExpress.XtraEditors.LabelControl lblFenZhongPre3;
        private DevExpress.XtraEditors.LabelControl lblYuan;
        private DevExpress.XtraEditors.SpinEdit txtTimePre4;
        private DevExpress.XtraEditors.SpinEdit txtStayTime4;
        private DevExpress.XtraEditors.SpinEdit txtUnit4;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl lblCarTypeD;
        private DevExpress.XtraEditors.LabelControl lblStayTime3;
        private DevExpress.XtraEditors.LabelControl lblFenZhong3;
        private System.Windows.Forms.Panel panel4;
        private DevExpress.XtraEditors.CheckEdit ckbContainStayTime2;
        private DevExpress.XtraEditors.LabelControl lblFenZhongPre2;
        private DevExpress.XtraEditors.LabelControl lblYuan3;
        private DevExpress.XtraEditors.SpinEdit txtTimePre3;
        private DevExpress.XtraEditors.SpinEdit txtStayTime3;
        private DevExpress.XtraEditors.SpinEdit txtUnit3;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl lblCarTypeC;
        private DevExpress.XtraEditors.LabelControl lblStayTime2;
        private DevExpress.XtraEditors.LabelControl lblFenZhong2;
        private System.Windows.Forms.Panel panel3;
        private DevExpress.XtraEditors.CheckEdit ckbContainStayTime1;
        private DevExpress.XtraEditors.LabelControl lblFenZhongPre1;
        private DevExpress.XtraEditors.LabelControl lblYuan2;
        private DevExpress.XtraEditors.SpinEdit txtTimePre2;
        private DevExpress.XtraEditors.SpinEdit txtStayTime2;
        private DevExpress.XtraEditors.SpinEdit txtUnit2;
        private DevExpress.XtraEditors.LabelControl labelControlx;
        private DevExpress.XtraEditors.LabelControl lblCarTypeB;
        private DevExpress.XtraEditors.LabelControl lblStayTime1;
        private DevExpress.XtraEditors.LabelControl lblFenZhong1;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private ElsaFen.UI.ControlBase.SimpleButton2 btnSave;
    }
}
