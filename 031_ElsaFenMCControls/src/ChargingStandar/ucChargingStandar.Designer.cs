namespace ElsaFen.MC.Controls.ChargingStandar
{
    partial class ucChargingStandar
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.cmbPark = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbCarType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblCarType = new DevExpress.XtraEditors.LabelControl();
            this.lblPark = new DevExpress.XtraEditors.LabelControl();
            this.ckbBestraddle = new DevExpress.XtraEditors.CheckEdit();
            this.ckbFreeTimeFor = new DevExpress.XtraEditors.CheckEdit();
            this.ckbChargeTimeCantainFreeTime = new DevExpress.XtraEditors.CheckEdit();
            this.txtParkAllDay = new DevExpress.XtraEditors.SpinEdit();
            this.lblParkAllDay = new DevExpress.XtraEditors.LabelControl();
            this.txtFreeTime = new DevExpress.XtraEditors.SpinEdit();
            this.lblYuan = new DevExpress.XtraEditors.LabelControl();
            this.lblFenZhong = new DevExpress.XtraEditors.LabelControl();
            this.lblFreeTime = new DevExpress.XtraEditors.LabelControl();
            this.errorProvider = new System.Windows.Forms.ErrorProvider();
            this.pnlEnd = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panelRight = new System.Windows.Forms.Panel();
            this.btnSave = new ElsaFen.UI.ControlBase.SimpleButton();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.cmbCharge_mode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbNautreDayControl = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ckbRollCharge = new DevExpress.XtraEditors.CheckEdit();
            this.txtRollMaxCharge = new DevExpress.XtraEditors.SpinEdit();
            this.lblYuan3 = new DevExpress.XtraEditors.LabelControl();
            this.lblMuillInOut = new DevExpress.XtraEditors.LabelControl();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBoxLeft = new System.Windows.Forms.GroupBox();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.tableLayoutPanelLeft = new System.Windows.Forms.TableLayoutPanel();
            this.lblDefaultChargeStandard = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblTitle1 = new System.Windows.Forms.Label();
            this.lblDetails1 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lbl_titileTimeExample2 = new System.Windows.Forms.Label();
            this.lblDetail2 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCarType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckbBestraddle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckbFreeTimeFor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckbChargeTimeCantainFreeTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtParkAllDay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFreeTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.pnlEnd.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panelRight.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCharge_mode.Properties)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbNautreDayControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckbRollCharge.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRollMaxCharge.Properties)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBoxLeft.SuspendLayout();
            this.panelLeft.SuspendLayout();
            this.tableLayoutPanelLeft.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbPark
            // 
            this.cmbPark.EditValue = "park1";
            this.cmbPark.Location = new System.Drawing.Point(163, 21);
            this.cmbPark.Name = "cmbPark";
            this.cmbPark.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbPark.Properties.DropDownItemHeight = 28;
            this.cmbPark.Properties.DropDownRows = 3;
            this.cmbPark.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbPark.Size = new System.Drawing.Size(100, 24);
            this.cmbPark.TabIndex = 0;
            // 
            // cmbCarType
            // 
            this.cmbCarType.EditValue = "临时车A";
            this.cmbCarType.Location = new System.Drawing.Point(453, 21);
            this.cmbCarType.Name = "cmbCarType";
            this.cmbCarType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbCarType.Properties.DropDownItemHeight = 28;
            this.cmbCarType.Properties.DropDownRows = 4;
            this.cmbCarType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbCarType.Size = new System.Drawing.Size(118, 24);
            this.cmbCarType.TabIndex = 1;
            this.cmbCarType.SelectedIndexChanged += new System.EventHandler(this.cmbCarType_SelectedIndexChanged);
            // 
            // lblCarType
            // 
            this.lblCarType.Location = new System.Drawing.Point(322, 24);
            this.lblCarType.Name = "lblCarType";
            this.lblCarType.Size = new System.Drawing.Size(45, 18);
            this.lblCarType.TabIndex = 25;
            this.lblCarType.Text = "车类型";
            // 
            // lblPark
            // 
            this.lblPark.Location = new System.Drawing.Point(21, 24);
            this.lblPark.Name = "lblPark";
            this.lblPark.Size = new System.Drawing.Size(30, 18);
            this.lblPark.TabIndex = 25;
            this.lblPark.Text = "车场";
            // 
            // ckbBestraddle
            // 
            this.ckbBestraddle.Location = new System.Drawing.Point(21, 91);
            this.ckbBestraddle.Name = "ckbBestraddle";
            this.ckbBestraddle.Properties.Caption = "是否跨时段折分";
            this.ckbBestraddle.Size = new System.Drawing.Size(196, 22);
            this.ckbBestraddle.TabIndex = 4;
            // 
            // ckbFreeTimeFor
            // 
            this.ckbFreeTimeFor.Location = new System.Drawing.Point(282, 56);
            this.ckbFreeTimeFor.Name = "ckbFreeTimeFor";
            this.ckbFreeTimeFor.Properties.Caption = "免费分钟循环";
            this.ckbFreeTimeFor.Size = new System.Drawing.Size(130, 22);
            this.ckbFreeTimeFor.TabIndex = 2;
            this.ckbFreeTimeFor.Visible = false;
            // 
            // ckbChargeTimeCantainFreeTime
            // 
            this.ckbChargeTimeCantainFreeTime.Location = new System.Drawing.Point(20, 56);
            this.ckbChargeTimeCantainFreeTime.Name = "ckbChargeTimeCantainFreeTime";
            this.ckbChargeTimeCantainFreeTime.Properties.Caption = "计费时间包含免费分钟";
            this.ckbChargeTimeCantainFreeTime.Size = new System.Drawing.Size(273, 22);
            this.ckbChargeTimeCantainFreeTime.TabIndex = 3;
            // 
            // txtParkAllDay
            // 
            this.txtParkAllDay.EditValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.txtParkAllDay.Location = new System.Drawing.Point(163, 18);
            this.txtParkAllDay.Name = "txtParkAllDay";
            this.txtParkAllDay.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.txtParkAllDay.Properties.Mask.EditMask = "d";
            this.txtParkAllDay.Properties.MaxLength = 5;
            this.txtParkAllDay.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.txtParkAllDay.Properties.NullText = "0";
            this.txtParkAllDay.Size = new System.Drawing.Size(83, 24);
            this.txtParkAllDay.TabIndex = 0;
            // 
            // lblParkAllDay
            // 
            this.lblParkAllDay.Location = new System.Drawing.Point(19, 21);
            this.lblParkAllDay.Name = "lblParkAllDay";
            this.lblParkAllDay.Size = new System.Drawing.Size(120, 18);
            this.lblParkAllDay.TabIndex = 25;
            this.lblParkAllDay.Text = "全天最高收费金额";
            // 
            // txtFreeTime
            // 
            this.txtFreeTime.EditValue = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.txtFreeTime.Location = new System.Drawing.Point(504, 18);
            this.txtFreeTime.Name = "txtFreeTime";
            this.txtFreeTime.Properties.Increment = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.txtFreeTime.Properties.Mask.EditMask = "d";
            this.txtFreeTime.Properties.MaxLength = 5;
            this.txtFreeTime.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.txtFreeTime.Properties.NullText = "15";
            this.txtFreeTime.Size = new System.Drawing.Size(83, 24);
            this.txtFreeTime.TabIndex = 1;
            // 
            // lblYuan
            // 
            this.lblYuan.Location = new System.Drawing.Point(313, 21);
            this.lblYuan.Name = "lblYuan";
            this.lblYuan.Size = new System.Drawing.Size(15, 18);
            this.lblYuan.TabIndex = 23;
            this.lblYuan.Text = "元";
            // 
            // lblFenZhong
            // 
            this.lblFenZhong.Location = new System.Drawing.Point(614, 21);
            this.lblFenZhong.Name = "lblFenZhong";
            this.lblFenZhong.Size = new System.Drawing.Size(30, 18);
            this.lblFenZhong.TabIndex = 26;
            this.lblFenZhong.Text = "分钟";
            // 
            // lblFreeTime
            // 
            this.lblFreeTime.Location = new System.Drawing.Point(422, 21);
            this.lblFreeTime.Name = "lblFreeTime";
            this.lblFreeTime.Size = new System.Drawing.Size(60, 18);
            this.lblFreeTime.TabIndex = 21;
            this.lblFreeTime.Text = "免费时间";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // pnlEnd
            // 
            this.pnlEnd.Controls.Add(this.groupBox1);
            this.pnlEnd.Controls.Add(this.groupBoxLeft);
            this.pnlEnd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEnd.Location = new System.Drawing.Point(0, 0);
            this.pnlEnd.Name = "pnlEnd";
            this.pnlEnd.Size = new System.Drawing.Size(979, 643);
            this.pnlEnd.TabIndex = 3;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panelRight);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(251, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(728, 643);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            // 
            // panelRight
            // 
            this.panelRight.BackColor = System.Drawing.Color.FromArgb(243, 245, 245);
            this.panelRight.Controls.Add(this.btnSave);
            this.panelRight.Controls.Add(this.groupBox4);
            this.panelRight.Controls.Add(this.groupBox3);
            this.panelRight.Controls.Add(this.groupBox2);
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRight.Location = new System.Drawing.Point(3, 22);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(722, 618);
            this.panelRight.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnSave.Appearance.Options.UseBackColor = true;
            this.btnSave.Appearance.Options.UseForeColor = true;
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSave.Location = new System.Drawing.Point(422, 564);
            this.btnSave.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(125, 25);
            this.btnSave.TabIndex = 52;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.groupBox4.Controls.Add(this.xtraTabControl1);
            this.groupBox4.Controls.Add(this.pictureEdit1);
            this.groupBox4.Controls.Add(this.cmbCharge_mode);
            this.groupBox4.Location = new System.Drawing.Point(13, 248);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(700, 295);
            this.groupBox4.TabIndex = 50;
            this.groupBox4.TabStop = false;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.xtraTabControl1.Appearance.BackColor = System.Drawing.Color.FromArgb(243, 245, 249);
            this.xtraTabControl1.Appearance.Options.UseBackColor = true;
            this.xtraTabControl1.ClosePageButtonShowMode = DevExpress.XtraTab.ClosePageButtonShowMode.InAllTabPageHeaders;
            this.xtraTabControl1.HeaderOrientation = DevExpress.XtraTab.TabOrientation.Horizontal;
            this.xtraTabControl1.Location = new System.Drawing.Point(18, 41);
            this.xtraTabControl1.LookAndFeel.SkinMaskColor = System.Drawing.Color.Lime;
            this.xtraTabControl1.LookAndFeel.SkinName = "Visual Studio 2013 Light";
            this.xtraTabControl1.LookAndFeel.TouchScaleFactor = 1F;
            this.xtraTabControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.Size = new System.Drawing.Size(516, 222);
            this.xtraTabControl1.TabIndex = 47;
            this.xtraTabControl1.CloseButtonClick += new System.EventHandler(this.xtraTabControl1_CloseButtonClick);
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.EditValue = global::ElsaFen.MC.Controls.Properties.Resources.add;
            this.pictureEdit1.Location = new System.Drawing.Point(139, 11);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit1.Size = new System.Drawing.Size(28, 28);
            this.pictureEdit1.TabIndex = 46;
            this.pictureEdit1.ToolTip = "添加时段";
            this.pictureEdit1.Click += new System.EventHandler(this.pictureEdit1_Click);
            // 
            // cmbCharge_mode
            // 
            this.cmbCharge_mode.EditValue = "添加时段";
            this.cmbCharge_mode.Location = new System.Drawing.Point(18, 15);
            this.cmbCharge_mode.Name = "cmbCharge_mode";
            this.cmbCharge_mode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbCharge_mode.Properties.DropDownRows = 2;
            this.cmbCharge_mode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbCharge_mode.Size = new System.Drawing.Size(100, 24);
            this.cmbCharge_mode.TabIndex = 42;
            this.cmbCharge_mode.SelectedIndexChanged += new System.EventHandler(this.cmbCharge_mode_SelectedIndexChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.groupBox3.Controls.Add(this.lblFenZhong);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.txtParkAllDay);
            this.groupBox3.Controls.Add(this.lblParkAllDay);
            this.groupBox3.Controls.Add(this.lblYuan);
            this.groupBox3.Controls.Add(this.lblFreeTime);
            this.groupBox3.Controls.Add(this.txtFreeTime);
            this.groupBox3.Controls.Add(this.cmbNautreDayControl);
            this.groupBox3.Controls.Add(this.ckbRollCharge);
            this.groupBox3.Controls.Add(this.ckbFreeTimeFor);
            this.groupBox3.Controls.Add(this.txtRollMaxCharge);
            this.groupBox3.Controls.Add(this.ckbChargeTimeCantainFreeTime);
            this.groupBox3.Controls.Add(this.lblYuan3);
            this.groupBox3.Controls.Add(this.ckbBestraddle);
            this.groupBox3.Controls.Add(this.lblMuillInOut);
            this.groupBox3.Location = new System.Drawing.Point(13, 60);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(700, 182);
            this.groupBox3.TabIndex = 49;
            this.groupBox3.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(331, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(16, 18);
            this.label4.TabIndex = 63;
            this.label4.Text = "*";
            // 
            // cmbNautreDayControl
            // 
            this.cmbNautreDayControl.EditValue = "24小时";
            this.cmbNautreDayControl.Enabled = false;
            this.cmbNautreDayControl.Location = new System.Drawing.Point(220, 130);
            this.cmbNautreDayControl.Name = "cmbNautreDayControl";
            this.cmbNautreDayControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbNautreDayControl.Properties.DropDownRows = 2;
            this.cmbNautreDayControl.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbNautreDayControl.Size = new System.Drawing.Size(108, 24);
            this.cmbNautreDayControl.TabIndex = 40;
            // 
            // ckbRollCharge
            // 
            this.ckbRollCharge.Location = new System.Drawing.Point(20, 131);
            this.ckbRollCharge.Name = "ckbRollCharge";
            this.ckbRollCharge.Properties.Caption = "启用同一车牌在";
            this.ckbRollCharge.Size = new System.Drawing.Size(197, 22);
            this.ckbRollCharge.TabIndex = 39;
            this.ckbRollCharge.CheckedChanged += new System.EventHandler(this.ckbRollCharge_CheckedChanged);
            // 
            // txtRollMaxCharge
            // 
            this.txtRollMaxCharge.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtRollMaxCharge.Enabled = false;
            this.txtRollMaxCharge.Location = new System.Drawing.Point(504, 130);
            this.txtRollMaxCharge.Name = "txtRollMaxCharge";
            this.txtRollMaxCharge.Properties.Mask.EditMask = "d";
            this.txtRollMaxCharge.Properties.MaxLength = 5;
            this.txtRollMaxCharge.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.txtRollMaxCharge.Properties.NullText = "0";
            this.txtRollMaxCharge.Size = new System.Drawing.Size(83, 24);
            this.txtRollMaxCharge.TabIndex = 41;
            // 
            // lblYuan3
            // 
            this.lblYuan3.Location = new System.Drawing.Point(614, 133);
            this.lblYuan3.Name = "lblYuan3";
            this.lblYuan3.Size = new System.Drawing.Size(15, 18);
            this.lblYuan3.TabIndex = 45;
            this.lblYuan3.Text = "元";
            // 
            // lblMuillInOut
            // 
            this.lblMuillInOut.Location = new System.Drawing.Point(362, 133);
            this.lblMuillInOut.Name = "lblMuillInOut";
            this.lblMuillInOut.Size = new System.Drawing.Size(135, 18);
            this.lblMuillInOut.TabIndex = 44;
            this.lblMuillInOut.Text = "多次进出有最高收费";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.cmbCarType);
            this.groupBox2.Controls.Add(this.lblCarType);
            this.groupBox2.Controls.Add(this.lblPark);
            this.groupBox2.Controls.Add(this.cmbPark);
            this.groupBox2.Location = new System.Drawing.Point(13, 7);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(700, 49);
            this.groupBox2.TabIndex = 48;
            this.groupBox2.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(612, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(16, 18);
            this.label3.TabIndex = 64;
            this.label3.Text = "*";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(279, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(16, 18);
            this.label2.TabIndex = 63;
            this.label2.Text = "*";
            // 
            // groupBoxLeft
            // 
            this.groupBoxLeft.Controls.Add(this.panelLeft);
            this.groupBoxLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBoxLeft.Location = new System.Drawing.Point(0, 0);
            this.groupBoxLeft.Name = "groupBoxLeft";
            this.groupBoxLeft.Size = new System.Drawing.Size(251, 643);
            this.groupBoxLeft.TabIndex = 2;
            this.groupBoxLeft.TabStop = false;
            // 
            // panelLeft
            // 
            this.panelLeft.BackColor = System.Drawing.Color.FromArgb(243, 245, 249);
            this.panelLeft.Controls.Add(this.tableLayoutPanelLeft);
            this.panelLeft.Controls.Add(this.pictureBox1);
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLeft.Location = new System.Drawing.Point(3, 22);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(245, 618);
            this.panelLeft.TabIndex = 0;
            // 
            // tableLayoutPanelLeft
            // 
            this.tableLayoutPanelLeft.ColumnCount = 1;
            this.tableLayoutPanelLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelLeft.Controls.Add(this.lblDefaultChargeStandard, 0, 0);
            this.tableLayoutPanelLeft.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanelLeft.Controls.Add(this.panel3, 0, 2);
            this.tableLayoutPanelLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelLeft.Location = new System.Drawing.Point(0, 47);
            this.tableLayoutPanelLeft.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tableLayoutPanelLeft.Name = "tableLayoutPanelLeft";
            this.tableLayoutPanelLeft.RowCount = 3;
            this.tableLayoutPanelLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.tableLayoutPanelLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelLeft.Size = new System.Drawing.Size(245, 571);
            this.tableLayoutPanelLeft.TabIndex = 22;
            // 
            // lblDefaultChargeStandard
            // 
            this.lblDefaultChargeStandard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDefaultChargeStandard.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblDefaultChargeStandard.ForeColor = System.Drawing.Color.FromArgb(122, 163, 67);
            this.lblDefaultChargeStandard.Location = new System.Drawing.Point(3, 0);
            this.lblDefaultChargeStandard.Name = "lblDefaultChargeStandard";
            this.lblDefaultChargeStandard.Size = new System.Drawing.Size(239, 39);
            this.lblDefaultChargeStandard.TabIndex = 17;
            this.lblDefaultChargeStandard.Text = "当前收费标准";
            this.lblDefaultChargeStandard.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDefaultChargeStandard.Click += new System.EventHandler(this.lblDefaultChargeStandard_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblTitle1);
            this.panel2.Controls.Add(this.lblDetails1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 41);
            this.panel2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(239, 262);
            this.panel2.TabIndex = 20;
            // 
            // lblTitle1
            // 
            this.lblTitle1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.lblTitle1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblTitle1.ForeColor = System.Drawing.Color.FromArgb(122, 163, 67);
            this.lblTitle1.Location = new System.Drawing.Point(3, 12);
            this.lblTitle1.Name = "lblTitle1";
            this.lblTitle1.Size = new System.Drawing.Size(233, 27);
            this.lblTitle1.TabIndex = 17;
            this.lblTitle1.Text = "按周期收费示例";
            this.lblTitle1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitle1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // lblDetails1
            // 
            this.lblDetails1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.lblDetails1.BackColor = System.Drawing.Color.FromArgb(243, 245, 249);
            this.lblDetails1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblDetails1.Location = new System.Drawing.Point(6, 46);
            this.lblDetails1.Name = "lblDetails1";
            this.lblDetails1.Size = new System.Drawing.Size(230, 149);
            this.lblDetails1.TabIndex = 16;
            this.lblDetails1.Text = "免费30分钟,从开始停车计费\r\n小型车 每小时3元\r\n12小时内,最高收费10元\r\n24小时内,最高收费20元\r\n\r\n大型车 每小时4元\r\n12小时内,最高收费15元\r\n24小时内,最高收费25元";
            this.lblDetails1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDetails1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lbl_titileTimeExample2);
            this.panel3.Controls.Add(this.lblDetail2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 307);
            this.panel3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(239, 262);
            this.panel3.TabIndex = 21;
            // 
            // lbl_titileTimeExample2
            // 
            this.lbl_titileTimeExample2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.lbl_titileTimeExample2.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbl_titileTimeExample2.ForeColor = System.Drawing.Color.FromArgb(122, 163, 67);
            this.lbl_titileTimeExample2.Location = new System.Drawing.Point(6, 12);
            this.lbl_titileTimeExample2.Name = "lbl_titileTimeExample2";
            this.lbl_titileTimeExample2.Size = new System.Drawing.Size(230, 27);
            this.lbl_titileTimeExample2.TabIndex = 15;
            this.lbl_titileTimeExample2.Text = "按时段收费示例";
            this.lbl_titileTimeExample2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_titileTimeExample2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // lblDetail2
            // 
            this.lblDetail2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.lblDetail2.BackColor = System.Drawing.Color.FromArgb(243, 245, 249);
            this.lblDetail2.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblDetail2.Location = new System.Drawing.Point(3, 44);
            this.lblDetail2.Name = "lblDetail2";
            this.lblDetail2.Size = new System.Drawing.Size(233, 182);
            this.lblDetail2.TabIndex = 15;
            this.lblDetail2.Text = "免费分钟15分钟\r\n小型车\r\n白天段 8:00 - 20:00 \r\n3元每30分钟,最高收费55元\r\n晚上段 20:00 - 8:00 \r\n晚上收费10元\r\n大型车\r\n白天段 8:00 - 20:00 \r\n4元每30分钟," +
    "最高收费65元\r\n晚上段 20:00 - 8:00 \r\n晚上收费10元";
            this.lblDetail2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDetail2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox1.Image = global::ElsaFen.MC.Controls.Properties.Resources.QuestionPic;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(245, 47);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 18;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click_1);
            // 
            // ucChargingStandar
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.pnlEnd);
            this.Name = "ucChargingStandar";
            this.Size = new System.Drawing.Size(979, 643);
            this.Load += new System.EventHandler(this.ucChargingStandar_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cmbPark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCarType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckbBestraddle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckbFreeTimeFor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckbChargeTimeCantainFreeTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtParkAllDay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFreeTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.pnlEnd.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panelRight.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCharge_mode.Properties)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbNautreDayControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckbRollCharge.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRollMaxCharge.Properties)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBoxLeft.ResumeLayout(false);
            this.panelLeft.ResumeLayout(false);
            this.tableLayoutPanelLeft.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.ComboBoxEdit cmbPark;
        private DevExpress.XtraEditors.CheckEdit ckbBestraddle;
        private DevExpress.XtraEditors.CheckEdit ckbFreeTimeFor;
        private DevExpress.XtraEditors.CheckEdit ckbChargeTimeCantainFreeTime;
        private DevExpress.XtraEditors.SpinEdit txtParkAllDay;
        private DevExpress.XtraEditors.LabelControl lblParkAllDay;
        private DevExpress.XtraEditors.SpinEdit txtFreeTime;
        private DevExpress.XtraEditors.LabelControl lblYuan;
        private DevExpress.XtraEditors.LabelControl lblFenZhong;
        private DevExpress.XtraEditors.LabelControl lblFreeTime;
        private DevExpress.XtraEditors.LabelControl lblCarType;
        private DevExpress.XtraEditors.ComboBoxEdit cmbCarType;
        private DevExpress.XtraEditors.LabelControl lblPark;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.Panel pnlEnd;
        private System.Windows.Forms.Panel panelLeft;
        private System.Windows.Forms.Panel panelRight;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraEditors.ComboBoxEdit cmbCharge_mode;
        private DevExpress.XtraEditors.ComboBoxEdit cmbNautreDayControl;
        private DevExpress.XtraEditors.CheckEdit ckbRollCharge;
        private DevExpress.XtraEditors.SpinEdit txtRollMaxCharge;
        private DevExpress.XtraEditors.LabelControl lblYuan3;
        private DevExpress.XtraEditors.LabelControl lblMuillInOut;
        private System.Windows.Forms.Label lbl_titileTimeExample2;
        private System.Windows.Forms.Label lblDetail2;
        private System.Windows.Forms.Label lblDetails1;
        private System.Windows.Forms.Label lblTitle1;
        private System.Windows.Forms.Label lblDefaultChargeStandard;
        private System.Windows.Forms.GroupBox groupBoxLeft;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelLeft;
        private ElsaFen.UI.ControlBase.SimpleButton btnSave;
    }
}
