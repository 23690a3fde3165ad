namespace ElsaFen.MC.Controls.SystemSetting
{
    partial class UCSysOptionSetModule
    {
        /// <summary>
        /// 布局：常规设置（公司、图片路径、匹配精度、车牌监督、月卡车、临时车、车位满时可入场车类型）、
        /// 数据库（备份与还原）、本机参数（写入 Common.Ini）、高级设置（数据保存天数、免费放行、污损车牌）四页。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.table = new DevExpress.XtraTab.XtraTabControl();
            this.tsGeneral = new DevExpress.XtraTab.XtraTabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tbpAndroidSet = new DevExpress.XtraTab.XtraTabPage();
            this.tsIniParams = new DevExpress.XtraTab.XtraTabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tsAdvance = new DevExpress.XtraTab.XtraTabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblCmpName = new DevExpress.XtraEditors.LabelControl();
            this.txt_CompanyName = new DevExpress.XtraEditors.TextEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.lblPictureSavePath = new DevExpress.XtraEditors.LabelControl();
            this.txt_PICPath = new DevExpress.XtraEditors.TextEdit();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblDefaultCarNO = new DevExpress.XtraEditors.LabelControl();
            this.cmb_DefaultCarNO = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblCarnoRecognition_accuracy = new DevExpress.XtraEditors.LabelControl();
            this.cmb_carno_accuracy = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblRecordRecognition_accuracy = new DevExpress.XtraEditors.LabelControl();
            this.cmb_Record_accuracy = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ckbOneLotMultiyCar = new System.Windows.Forms.Label();
            this.cmbOneLotMultiyCar = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblCarNOWitness = new System.Windows.Forms.Label();
            this.cmbCarNOWitness = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.chkEntrance = new System.Windows.Forms.CheckBox();
            this.ckbExport = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.ckbFixCard = new System.Windows.Forms.CheckBox();
            this.ckbTempCard = new System.Windows.Forms.CheckBox();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblServer = new DevExpress.XtraEditors.LabelControl();
            this.txtServerIP = new DevExpress.XtraEditors.TextEdit();
            this.txtPort = new DevExpress.XtraEditors.TextEdit();
            this.ckbShowLot = new DevExpress.XtraEditors.CheckEdit();
            this.ckbRecordFullCoverage = new DevExpress.XtraEditors.CheckEdit();
            this.ckbOffline = new DevExpress.XtraEditors.CheckEdit();
            this.ckbDiscountFlag = new DevExpress.XtraEditors.CheckEdit();
            this.UCGroupMonthCar = new System.Windows.Forms.GroupBox();
            this.lblMonthCarAlarmDays = new DevExpress.XtraEditors.LabelControl();
            this.txt_monthCarAlarmDays = new DevExpress.XtraEditors.SpinEdit();
            this.ckbMonthCarFixed_vehicle_statistics = new DevExpress.XtraEditors.CheckEdit();
            this.ckbMonthCarDeferChargingStandar = new DevExpress.XtraEditors.CheckEdit();
            this.ckbMonthCarToTempCar = new DevExpress.XtraEditors.CheckEdit();
            this.ckbMonthCarMultiInOut = new DevExpress.XtraEditors.CheckEdit();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ckbPrintTicket = new DevExpress.XtraEditors.CheckEdit();
            this.ckbTempCarMultiInOut = new DevExpress.XtraEditors.CheckEdit();
            this.ckbUnMarchCharge = new DevExpress.XtraEditors.CheckEdit();
            this.txtUnMarchMoney = new DevExpress.XtraEditors.SpinEdit();
            this.lblYuan = new DevExpress.XtraEditors.LabelControl();
            this.groupParkFullAllInCarType = new System.Windows.Forms.GroupBox();
            this.lblSetCarTypeEnalbel = new DevExpress.XtraEditors.LabelControl();
            this.lisboxCarTypeAllIn = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.btnSetCarType = new DevExpress.XtraEditors.SimpleButton();
            this.lblMessageEx = new System.Windows.Forms.Label();
            this.FrmSysOptionbtnSave = new ElsaFen.UI.ControlBase.SimpleButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblDBBackPath = new System.Windows.Forms.Label();
            this.txtDBbackPath = new DevExpress.XtraEditors.TextEdit();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pv_BackupDB = new ElsaFen.UI.ControlBase.SimpleButton();
            this.lblDBName = new System.Windows.Forms.Label();
            this.txtDBName = new DevExpress.XtraEditors.TextEdit();
            this.lblDBRestorePath = new System.Windows.Forms.Label();
            this.txtDBstore = new DevExpress.XtraEditors.TextEdit();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pv_RestoreDB = new ElsaFen.UI.ControlBase.SimpleButton();
            this.label5 = new System.Windows.Forms.Label();
            this.txtnewpath = new System.Windows.Forms.TextBox();
            this.newdatapath = new System.Windows.Forms.PictureBox();
            this.lblRemark = new System.Windows.Forms.Label();
            this.lblLocalIP = new System.Windows.Forms.Label();
            this.ipAddress2 = new ElsaFen.UI.ControlBase.IPAddress();
            this.lblOneChannelWaitTime = new System.Windows.Forms.Label();
            this.txtOneChannel = new DevExpress.XtraEditors.SpinEdit();
            this.lblAndroidIntervalUnit1 = new System.Windows.Forms.Label();
            this.lblRePlateWaitTime = new System.Windows.Forms.Label();
            this.txtRePlate = new DevExpress.XtraEditors.SpinEdit();
            this.lblAndroidIntervalUnit2 = new System.Windows.Forms.Label();
            this.lblScreenRefreshTime = new System.Windows.Forms.Label();
            this.txtScreenShowTime = new DevExpress.XtraEditors.SpinEdit();
            this.lblAndroidIntervalUnit3 = new System.Windows.Forms.Label();
            this.lblAssSyncTime = new System.Windows.Forms.Label();
            this.spinEdit1 = new DevExpress.XtraEditors.SpinEdit();
            this.lblTimes = new System.Windows.Forms.Label();
            this.spinEdit2 = new DevExpress.XtraEditors.SpinEdit();
            this.ckbSyncSystemTime = new DevExpress.XtraEditors.CheckEdit();
            this.ckbFirstCharge = new DevExpress.XtraEditors.CheckEdit();
            this.ckbUnFindRecordIn = new DevExpress.XtraEditors.CheckEdit();
            this.ckbScreenMiddle = new DevExpress.XtraEditors.CheckEdit();
            this.ckbShowComparePIC = new DevExpress.XtraEditors.CheckEdit();
            this.btnSave2 = new ElsaFen.UI.ControlBase.SimpleButton();
            this.lblSrvrDataIP = new System.Windows.Forms.Label();
            this.DataSrvIP = new ElsaFen.UI.ControlBase.IPAddress();
            this.lblOffinTBSavedays = new System.Windows.Forms.Label();
            this.TxtOffinTBSavedays = new DevExpress.XtraEditors.SpinEdit();
            this.lblDays1 = new System.Windows.Forms.Label();
            this.lblArciveTBSavedays = new System.Windows.Forms.Label();
            this.TxtArciveTBSavedays = new DevExpress.XtraEditors.SpinEdit();
            this.lblDays2 = new System.Windows.Forms.Label();
            this.lblRecordArciveSavedays = new System.Windows.Forms.Label();
            this.TxtRecordArciveSavedays = new DevExpress.XtraEditors.SpinEdit();
            this.lblDays3 = new System.Windows.Forms.Label();
            this.lblRecordInPicSavedays = new System.Windows.Forms.Label();
            this.TxtRecordInPicSavedays = new DevExpress.XtraEditors.SpinEdit();
            this.lblDays5 = new System.Windows.Forms.Label();
            this.lblLogPicSavedays = new System.Windows.Forms.Label();
            this.TxtLogPicSavedays = new DevExpress.XtraEditors.SpinEdit();
            this.lblDays4 = new System.Windows.Forms.Label();
            this.lblPicSavedays = new System.Windows.Forms.Label();
            this.txtPicSavedays = new DevExpress.XtraEditors.SpinEdit();
            this.lblDays6 = new System.Windows.Forms.Label();
            this.ckLogSavedays = new DevExpress.XtraEditors.CheckEdit();
            this.ckPicSavedays = new DevExpress.XtraEditors.CheckEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.btnDataMaSave = new ElsaFen.UI.ControlBase.SimpleButton();
            this.btnClear = new ElsaFen.UI.ControlBase.SimpleButton();
            this.gbFreeCarNOList = new System.Windows.Forms.GroupBox();
            this.ckbJin = new DevExpress.XtraEditors.CheckEdit();
            this.ckbJun = new DevExpress.XtraEditors.CheckEdit();
            this.ckbShi = new DevExpress.XtraEditors.CheckEdit();
            this.ckbLin = new DevExpress.XtraEditors.CheckEdit();
            this.ckbXNY = new DevExpress.XtraEditors.CheckEdit();
            this.lblCarNOCantian = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lblFreeRemark = new System.Windows.Forms.Label();
            this.gbWUSUN = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.Cardnum = new ElsaFen.UI.ControlBase.txtCarNO();
            this.Carno1 = new ElsaFen.UI.ControlBase.txtCarNO();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.zkDataGridViewWS = new ElsaFen.UI.ControlsBase.ZKDataGridView();
            this.lblWUSUNrmark = new System.Windows.Forms.Label();
            this.btnAdvance = new ElsaFen.UI.ControlsBase.SimpleButton();
            this.rCarNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mCarNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.table.SuspendLayout();
            this.SuspendLayout();
            // 
            // table
            // 
            this.table.Controls.Add(this.tsGeneral);
            this.table.Controls.Add(this.tbpAndroidSet);
            this.table.Controls.Add(this.tsIniParams);
            this.table.Controls.Add(this.tsAdvance);
            this.table.Dock = System.Windows.Forms.DockStyle.Fill;
            this.table.Location = new System.Drawing.Point(0, 0);
            this.table.Name = "table";
            this.table.SelectedIndex = 0;
            this.table.Size = new System.Drawing.Size(880, 580);
            this.table.TabIndex = 0;
            // 
            // tsGeneral
            // 
            this.tsGeneral.Controls.Add(this.panel2);
            this.tsGeneral.Name = "tsGeneral";
            this.tsGeneral.Text = "常规设置";
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.BackColor = System.Drawing.Color.FromArgb(243, 245, 240);
            this.panel2.Controls.Add(this.lblCmpName);
            this.panel2.Controls.Add(this.txt_CompanyName);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.lblPictureSavePath);
            this.panel2.Controls.Add(this.txt_PICPath);
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.lblDefaultCarNO);
            this.panel2.Controls.Add(this.cmb_DefaultCarNO);
            this.panel2.Controls.Add(this.lblCarnoRecognition_accuracy);
            this.panel2.Controls.Add(this.cmb_carno_accuracy);
            this.panel2.Controls.Add(this.lblRecordRecognition_accuracy);
            this.panel2.Controls.Add(this.cmb_Record_accuracy);
            this.panel2.Controls.Add(this.ckbOneLotMultiyCar);
            this.panel2.Controls.Add(this.cmbOneLotMultiyCar);
            this.panel2.Controls.Add(this.lblCarNOWitness);
            this.panel2.Controls.Add(this.cmbCarNOWitness);
            this.panel2.Controls.Add(this.groupBox5);
            this.panel2.Controls.Add(this.groupBox4);
            this.panel2.Controls.Add(this.labelControl1);
            this.panel2.Controls.Add(this.groupBox3);
            this.panel2.Controls.Add(this.ckbShowLot);
            this.panel2.Controls.Add(this.ckbRecordFullCoverage);
            this.panel2.Controls.Add(this.ckbOffline);
            this.panel2.Controls.Add(this.ckbDiscountFlag);
            this.panel2.Controls.Add(this.UCGroupMonthCar);
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Controls.Add(this.groupParkFullAllInCarType);
            this.panel2.Controls.Add(this.lblMessageEx);
            this.panel2.Controls.Add(this.FrmSysOptionbtnSave);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Name = "panel2";
            // 
            // tbpAndroidSet
            // 
            this.tbpAndroidSet.Controls.Add(this.groupBox2);
            this.tbpAndroidSet.Name = "tbpAndroidSet";
            this.tbpAndroidSet.Text = "数据库";
            // 
            // tsIniParams
            // 
            this.tsIniParams.Controls.Add(this.panel1);
            this.tsIniParams.Name = "tsIniParams";
            this.tsIniParams.Text = "本机参数";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.Color.FromArgb(243, 245, 240);
            this.panel1.Controls.Add(this.lblLocalIP);
            this.panel1.Controls.Add(this.ipAddress2);
            this.panel1.Controls.Add(this.lblOneChannelWaitTime);
            this.panel1.Controls.Add(this.txtOneChannel);
            this.panel1.Controls.Add(this.lblAndroidIntervalUnit1);
            this.panel1.Controls.Add(this.lblRePlateWaitTime);
            this.panel1.Controls.Add(this.txtRePlate);
            this.panel1.Controls.Add(this.lblAndroidIntervalUnit2);
            this.panel1.Controls.Add(this.lblScreenRefreshTime);
            this.panel1.Controls.Add(this.txtScreenShowTime);
            this.panel1.Controls.Add(this.lblAndroidIntervalUnit3);
            this.panel1.Controls.Add(this.lblAssSyncTime);
            this.panel1.Controls.Add(this.spinEdit1);
            this.panel1.Controls.Add(this.lblTimes);
            this.panel1.Controls.Add(this.spinEdit2);
            this.panel1.Controls.Add(this.ckbSyncSystemTime);
            this.panel1.Controls.Add(this.ckbFirstCharge);
            this.panel1.Controls.Add(this.ckbUnFindRecordIn);
            this.panel1.Controls.Add(this.ckbScreenMiddle);
            this.panel1.Controls.Add(this.ckbShowComparePIC);
            this.panel1.Controls.Add(this.btnSave2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            // 
            // tsAdvance
            // 
            this.tsAdvance.Controls.Add(this.panel3);
            this.tsAdvance.Name = "tsAdvance";
            this.tsAdvance.Text = "高级设置";
            // 
            // panel3
            // 
            this.panel3.AutoScroll = true;
            this.panel3.BackColor = System.Drawing.Color.FromArgb(243, 245, 240);
            this.panel3.Controls.Add(this.lblSrvrDataIP);
            this.panel3.Controls.Add(this.DataSrvIP);
            this.panel3.Controls.Add(this.lblOffinTBSavedays);
            this.panel3.Controls.Add(this.TxtOffinTBSavedays);
            this.panel3.Controls.Add(this.lblDays1);
            this.panel3.Controls.Add(this.lblArciveTBSavedays);
            this.panel3.Controls.Add(this.TxtArciveTBSavedays);
            this.panel3.Controls.Add(this.lblDays2);
            this.panel3.Controls.Add(this.lblRecordArciveSavedays);
            this.panel3.Controls.Add(this.TxtRecordArciveSavedays);
            this.panel3.Controls.Add(this.lblDays3);
            this.panel3.Controls.Add(this.lblRecordInPicSavedays);
            this.panel3.Controls.Add(this.TxtRecordInPicSavedays);
            this.panel3.Controls.Add(this.lblDays5);
            this.panel3.Controls.Add(this.lblLogPicSavedays);
            this.panel3.Controls.Add(this.TxtLogPicSavedays);
            this.panel3.Controls.Add(this.lblDays4);
            this.panel3.Controls.Add(this.lblPicSavedays);
            this.panel3.Controls.Add(this.txtPicSavedays);
            this.panel3.Controls.Add(this.lblDays6);
            this.panel3.Controls.Add(this.ckLogSavedays);
            this.panel3.Controls.Add(this.ckPicSavedays);
            this.panel3.Controls.Add(this.label7);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.btnDataMaSave);
            this.panel3.Controls.Add(this.btnClear);
            this.panel3.Controls.Add(this.gbFreeCarNOList);
            this.panel3.Controls.Add(this.gbWUSUN);
            this.panel3.Controls.Add(this.btnAdvance);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Name = "panel3";
            // 
            // lblCmpName
            // 
            this.lblCmpName.Location = new System.Drawing.Point(20, 23);
            this.lblCmpName.Name = "lblCmpName";
            this.lblCmpName.TabIndex = 0;
            this.lblCmpName.Text = "公司名称";
            // 
            // txt_CompanyName
            // 
            this.txt_CompanyName.Location = new System.Drawing.Point(140, 20);
            this.txt_CompanyName.Name = "txt_CompanyName";
            this.txt_CompanyName.Size = new System.Drawing.Size(220, 22);
            this.txt_CompanyName.TabIndex = 1;
            this.txt_CompanyName.EditValueChanged += new System.EventHandler(this.txt_CompanyName_EditValueChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(366, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(12, 18);
            this.label1.TabIndex = 2;
            this.label1.Text = "*";
            this.label1.ForeColor = System.Drawing.Color.Red;
            // 
            // lblPictureSavePath
            // 
            this.lblPictureSavePath.Location = new System.Drawing.Point(20, 55);
            this.lblPictureSavePath.Name = "lblPictureSavePath";
            this.lblPictureSavePath.TabIndex = 3;
            this.lblPictureSavePath.Text = "图片保存路径";
            // 
            // txt_PICPath
            // 
            this.txt_PICPath.Location = new System.Drawing.Point(140, 52);
            this.txt_PICPath.Name = "txt_PICPath";
            this.txt_PICPath.Size = new System.Drawing.Size(220, 22);
            this.txt_PICPath.TabIndex = 4;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(366, 52);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(22, 22);
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.Image = global::ElsaFen.MC.Controls.Properties.Resources.Find;
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(392, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(12, 18);
            this.label2.TabIndex = 6;
            this.label2.Text = "*";
            this.label2.ForeColor = System.Drawing.Color.Red;
            // 
            // lblDefaultCarNO
            // 
            this.lblDefaultCarNO.Location = new System.Drawing.Point(20, 87);
            this.lblDefaultCarNO.Name = "lblDefaultCarNO";
            this.lblDefaultCarNO.TabIndex = 7;
            this.lblDefaultCarNO.Text = "默认车牌头";
            // 
            // cmb_DefaultCarNO
            // 
            this.cmb_DefaultCarNO.Location = new System.Drawing.Point(140, 84);
            this.cmb_DefaultCarNO.Name = "cmb_DefaultCarNO";
            this.cmb_DefaultCarNO.Size = new System.Drawing.Size(100, 22);
            this.cmb_DefaultCarNO.TabIndex = 8;
            // 
            // lblCarnoRecognition_accuracy
            // 
            this.lblCarnoRecognition_accuracy.Location = new System.Drawing.Point(20, 119);
            this.lblCarnoRecognition_accuracy.Name = "lblCarnoRecognition_accuracy";
            this.lblCarnoRecognition_accuracy.TabIndex = 9;
            this.lblCarnoRecognition_accuracy.Text = "车牌匹配精度";
            // 
            // cmb_carno_accuracy
            // 
            this.cmb_carno_accuracy.Location = new System.Drawing.Point(140, 116);
            this.cmb_carno_accuracy.Name = "cmb_carno_accuracy";
            this.cmb_carno_accuracy.Size = new System.Drawing.Size(100, 22);
            this.cmb_carno_accuracy.TabIndex = 10;
            this.cmb_carno_accuracy.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // lblRecordRecognition_accuracy
            // 
            this.lblRecordRecognition_accuracy.Location = new System.Drawing.Point(20, 151);
            this.lblRecordRecognition_accuracy.Name = "lblRecordRecognition_accuracy";
            this.lblRecordRecognition_accuracy.TabIndex = 11;
            this.lblRecordRecognition_accuracy.Text = "记录匹配精度";
            // 
            // cmb_Record_accuracy
            // 
            this.cmb_Record_accuracy.Location = new System.Drawing.Point(140, 148);
            this.cmb_Record_accuracy.Name = "cmb_Record_accuracy";
            this.cmb_Record_accuracy.Size = new System.Drawing.Size(100, 22);
            this.cmb_Record_accuracy.TabIndex = 12;
            this.cmb_Record_accuracy.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // ckbOneLotMultiyCar
            // 
            this.ckbOneLotMultiyCar.Location = new System.Drawing.Point(20, 183);
            this.ckbOneLotMultiyCar.Name = "ckbOneLotMultiyCar";
            this.ckbOneLotMultiyCar.Size = new System.Drawing.Size(110, 18);
            this.ckbOneLotMultiyCar.TabIndex = 13;
            this.ckbOneLotMultiyCar.Text = "一位多车";
            // 
            // cmbOneLotMultiyCar
            // 
            this.cmbOneLotMultiyCar.Location = new System.Drawing.Point(140, 180);
            this.cmbOneLotMultiyCar.Name = "cmbOneLotMultiyCar";
            this.cmbOneLotMultiyCar.Size = new System.Drawing.Size(150, 22);
            this.cmbOneLotMultiyCar.TabIndex = 14;
            this.cmbOneLotMultiyCar.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cmbOneLotMultiyCar.Properties.Items.AddRange(new object[] { "不启用", "禁止入场", "按临时车收费" });
            // 
            // lblCarNOWitness
            // 
            this.lblCarNOWitness.Location = new System.Drawing.Point(20, 215);
            this.lblCarNOWitness.Name = "lblCarNOWitness";
            this.lblCarNOWitness.Size = new System.Drawing.Size(110, 18);
            this.lblCarNOWitness.TabIndex = 15;
            this.lblCarNOWitness.Text = "车牌监督";
            // 
            // cmbCarNOWitness
            // 
            this.cmbCarNOWitness.Location = new System.Drawing.Point(140, 212);
            this.cmbCarNOWitness.Name = "cmbCarNOWitness";
            this.cmbCarNOWitness.Size = new System.Drawing.Size(150, 22);
            this.cmbCarNOWitness.TabIndex = 16;
            this.cmbCarNOWitness.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cmbCarNOWitness.Properties.Items.AddRange(new object[] { "不启用", "人工确认放行", "语音提醒" });
            this.cmbCarNOWitness.SelectedIndexChanged += new System.EventHandler(this.cmbCarNOWitness_SelectedIndexChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.chkEntrance);
            this.groupBox5.Controls.Add(this.ckbExport);
            this.groupBox5.Location = new System.Drawing.Point(20, 240);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(170, 50);
            this.groupBox5.TabIndex = 17;
            this.groupBox5.Text = "出入口";
            // 
            // chkEntrance
            // 
            this.chkEntrance.Location = new System.Drawing.Point(10, 20);
            this.chkEntrance.Name = "chkEntrance";
            this.chkEntrance.Size = new System.Drawing.Size(75, 20);
            this.chkEntrance.TabIndex = 18;
            this.chkEntrance.Text = "入口";
            // 
            // ckbExport
            // 
            this.ckbExport.Location = new System.Drawing.Point(88, 20);
            this.ckbExport.Name = "ckbExport";
            this.ckbExport.Size = new System.Drawing.Size(75, 20);
            this.ckbExport.TabIndex = 19;
            this.ckbExport.Text = "出口";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.ckbFixCard);
            this.groupBox4.Controls.Add(this.ckbTempCard);
            this.groupBox4.Location = new System.Drawing.Point(200, 240);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(170, 50);
            this.groupBox4.TabIndex = 20;
            this.groupBox4.Text = "车类型";
            // 
            // ckbFixCard
            // 
            this.ckbFixCard.Location = new System.Drawing.Point(10, 20);
            this.ckbFixCard.Name = "ckbFixCard";
            this.ckbFixCard.Size = new System.Drawing.Size(75, 20);
            this.ckbFixCard.TabIndex = 21;
            this.ckbFixCard.Text = "月卡车";
            // 
            // ckbTempCard
            // 
            this.ckbTempCard.Location = new System.Drawing.Point(88, 20);
            this.ckbTempCard.Name = "ckbTempCard";
            this.ckbTempCard.Size = new System.Drawing.Size(75, 20);
            this.ckbTempCard.TabIndex = 22;
            this.ckbTempCard.Text = "临时车";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(20, 296);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.TabIndex = 23;
            this.labelControl1.Text = "";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lblServer);
            this.groupBox3.Controls.Add(this.txtServerIP);
            this.groupBox3.Controls.Add(this.txtPort);
            this.groupBox3.Location = new System.Drawing.Point(20, 318);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(370, 58);
            this.groupBox3.TabIndex = 24;
            this.groupBox3.Text = "服务器";
            // 
            // lblServer
            // 
            this.lblServer.Location = new System.Drawing.Point(10, 26);
            this.lblServer.Name = "lblServer";
            this.lblServer.TabIndex = 25;
            this.lblServer.Text = "IP/端口";
            // 
            // txtServerIP
            // 
            this.txtServerIP.Location = new System.Drawing.Point(120, 23);
            this.txtServerIP.Name = "txtServerIP";
            this.txtServerIP.Size = new System.Drawing.Size(150, 22);
            this.txtServerIP.TabIndex = 26;
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(280, 23);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(70, 22);
            this.txtPort.TabIndex = 27;
            // 
            // ckbShowLot
            // 
            this.ckbShowLot.Location = new System.Drawing.Point(20, 386);
            this.ckbShowLot.Name = "ckbShowLot";
            this.ckbShowLot.Size = new System.Drawing.Size(370, 20);
            this.ckbShowLot.TabIndex = 28;
            this.ckbShowLot.Text = "显示屏显示剩余车位";
            // 
            // ckbRecordFullCoverage
            // 
            this.ckbRecordFullCoverage.Location = new System.Drawing.Point(20, 410);
            this.ckbRecordFullCoverage.Name = "ckbRecordFullCoverage";
            this.ckbRecordFullCoverage.Size = new System.Drawing.Size(370, 20);
            this.ckbRecordFullCoverage.TabIndex = 29;
            this.ckbRecordFullCoverage.Text = "记录满时覆盖最早的记录";
            // 
            // ckbOffline
            // 
            this.ckbOffline.Location = new System.Drawing.Point(20, 434);
            this.ckbOffline.Name = "ckbOffline";
            this.ckbOffline.Size = new System.Drawing.Size(370, 20);
            this.ckbOffline.TabIndex = 30;
            this.ckbOffline.Text = "设备脱机收费";
            // 
            // ckbDiscountFlag
            // 
            this.ckbDiscountFlag.Location = new System.Drawing.Point(20, 458);
            this.ckbDiscountFlag.Name = "ckbDiscountFlag";
            this.ckbDiscountFlag.Size = new System.Drawing.Size(370, 20);
            this.ckbDiscountFlag.TabIndex = 31;
            this.ckbDiscountFlag.Text = "启用优惠";
            // 
            // UCGroupMonthCar
            // 
            this.UCGroupMonthCar.Controls.Add(this.lblMonthCarAlarmDays);
            this.UCGroupMonthCar.Controls.Add(this.txt_monthCarAlarmDays);
            this.UCGroupMonthCar.Controls.Add(this.ckbMonthCarFixed_vehicle_statistics);
            this.UCGroupMonthCar.Controls.Add(this.ckbMonthCarDeferChargingStandar);
            this.UCGroupMonthCar.Controls.Add(this.ckbMonthCarToTempCar);
            this.UCGroupMonthCar.Controls.Add(this.ckbMonthCarMultiInOut);
            this.UCGroupMonthCar.Location = new System.Drawing.Point(420, 10);
            this.UCGroupMonthCar.Name = "UCGroupMonthCar";
            this.UCGroupMonthCar.Size = new System.Drawing.Size(430, 150);
            this.UCGroupMonthCar.TabIndex = 32;
            this.UCGroupMonthCar.Text = "月卡车";
            // 
            // lblMonthCarAlarmDays
            // 
            this.lblMonthCarAlarmDays.Location = new System.Drawing.Point(12, 25);
            this.lblMonthCarAlarmDays.Name = "lblMonthCarAlarmDays";
            this.lblMonthCarAlarmDays.TabIndex = 33;
            this.lblMonthCarAlarmDays.Text = "到期提醒天数";
            // 
            // txt_monthCarAlarmDays
            // 
            this.txt_monthCarAlarmDays.Location = new System.Drawing.Point(140, 22);
            this.txt_monthCarAlarmDays.Name = "txt_monthCarAlarmDays";
            this.txt_monthCarAlarmDays.Size = new System.Drawing.Size(80, 22);
            this.txt_monthCarAlarmDays.TabIndex = 34;
            // 
            // ckbMonthCarFixed_vehicle_statistics
            // 
            this.ckbMonthCarFixed_vehicle_statistics.Location = new System.Drawing.Point(12, 52);
            this.ckbMonthCarFixed_vehicle_statistics.Name = "ckbMonthCarFixed_vehicle_statistics";
            this.ckbMonthCarFixed_vehicle_statistics.Size = new System.Drawing.Size(400, 20);
            this.ckbMonthCarFixed_vehicle_statistics.TabIndex = 35;
            this.ckbMonthCarFixed_vehicle_statistics.Text = "月卡车计入车位统计";
            // 
            // ckbMonthCarDeferChargingStandar
            // 
            this.ckbMonthCarDeferChargingStandar.Location = new System.Drawing.Point(12, 76);
            this.ckbMonthCarDeferChargingStandar.Name = "ckbMonthCarDeferChargingStandar";
            this.ckbMonthCarDeferChargingStandar.Size = new System.Drawing.Size(400, 20);
            this.ckbMonthCarDeferChargingStandar.TabIndex = 36;
            this.ckbMonthCarDeferChargingStandar.Text = "月卡延期按收费标准";
            // 
            // ckbMonthCarToTempCar
            // 
            this.ckbMonthCarToTempCar.Location = new System.Drawing.Point(12, 100);
            this.ckbMonthCarToTempCar.Name = "ckbMonthCarToTempCar";
            this.ckbMonthCarToTempCar.Size = new System.Drawing.Size(400, 20);
            this.ckbMonthCarToTempCar.TabIndex = 37;
            this.ckbMonthCarToTempCar.Text = "月卡过期按临时车收费";
            // 
            // ckbMonthCarMultiInOut
            // 
            this.ckbMonthCarMultiInOut.Location = new System.Drawing.Point(12, 124);
            this.ckbMonthCarMultiInOut.Name = "ckbMonthCarMultiInOut";
            this.ckbMonthCarMultiInOut.Size = new System.Drawing.Size(400, 20);
            this.ckbMonthCarMultiInOut.TabIndex = 38;
            this.ckbMonthCarMultiInOut.Text = "月卡车允许多次进出";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ckbPrintTicket);
            this.groupBox1.Controls.Add(this.ckbTempCarMultiInOut);
            this.groupBox1.Controls.Add(this.ckbUnMarchCharge);
            this.groupBox1.Controls.Add(this.txtUnMarchMoney);
            this.groupBox1.Controls.Add(this.lblYuan);
            this.groupBox1.Location = new System.Drawing.Point(420, 166);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(430, 104);
            this.groupBox1.TabIndex = 39;
            this.groupBox1.Text = "临时车";
            // 
            // ckbPrintTicket
            // 
            this.ckbPrintTicket.Location = new System.Drawing.Point(12, 22);
            this.ckbPrintTicket.Name = "ckbPrintTicket";
            this.ckbPrintTicket.Size = new System.Drawing.Size(400, 20);
            this.ckbPrintTicket.TabIndex = 40;
            this.ckbPrintTicket.Text = "出场打印小票";
            // 
            // ckbTempCarMultiInOut
            // 
            this.ckbTempCarMultiInOut.Location = new System.Drawing.Point(12, 46);
            this.ckbTempCarMultiInOut.Name = "ckbTempCarMultiInOut";
            this.ckbTempCarMultiInOut.Size = new System.Drawing.Size(400, 20);
            this.ckbTempCarMultiInOut.TabIndex = 41;
            this.ckbTempCarMultiInOut.Text = "临时车允许多次进出";
            // 
            // ckbUnMarchCharge
            // 
            this.ckbUnMarchCharge.Location = new System.Drawing.Point(12, 72);
            this.ckbUnMarchCharge.Name = "ckbUnMarchCharge";
            this.ckbUnMarchCharge.Size = new System.Drawing.Size(230, 20);
            this.ckbUnMarchCharge.TabIndex = 42;
            this.ckbUnMarchCharge.Text = "无入场记录出场收费";
            this.ckbUnMarchCharge.CheckedChanged += new System.EventHandler(this.ckbUnMarchCharge_CheckedChanged);
            // 
            // txtUnMarchMoney
            // 
            this.txtUnMarchMoney.Location = new System.Drawing.Point(250, 70);
            this.txtUnMarchMoney.Name = "txtUnMarchMoney";
            this.txtUnMarchMoney.Size = new System.Drawing.Size(80, 22);
            this.txtUnMarchMoney.TabIndex = 43;
            this.txtUnMarchMoney.Properties.Mask.EditMask = "f2";
            this.txtUnMarchMoney.Enabled = false;
            // 
            // lblYuan
            // 
            this.lblYuan.Location = new System.Drawing.Point(336, 73);
            this.lblYuan.Name = "lblYuan";
            this.lblYuan.TabIndex = 44;
            this.lblYuan.Text = "元";
            // 
            // groupParkFullAllInCarType
            // 
            this.groupParkFullAllInCarType.Controls.Add(this.lblSetCarTypeEnalbel);
            this.groupParkFullAllInCarType.Controls.Add(this.lisboxCarTypeAllIn);
            this.groupParkFullAllInCarType.Controls.Add(this.btnSetCarType);
            this.groupParkFullAllInCarType.Location = new System.Drawing.Point(420, 276);
            this.groupParkFullAllInCarType.Name = "groupParkFullAllInCarType";
            this.groupParkFullAllInCarType.Size = new System.Drawing.Size(430, 200);
            this.groupParkFullAllInCarType.TabIndex = 45;
            this.groupParkFullAllInCarType.Text = "车位满时允许入场的车类型";
            // 
            // lblSetCarTypeEnalbel
            // 
            this.lblSetCarTypeEnalbel.Location = new System.Drawing.Point(12, 24);
            this.lblSetCarTypeEnalbel.Name = "lblSetCarTypeEnalbel";
            this.lblSetCarTypeEnalbel.TabIndex = 46;
            this.lblSetCarTypeEnalbel.Text = "勾选车类型";
            // 
            // lisboxCarTypeAllIn
            // 
            this.lisboxCarTypeAllIn.Location = new System.Drawing.Point(12, 44);
            this.lisboxCarTypeAllIn.Name = "lisboxCarTypeAllIn";
            this.lisboxCarTypeAllIn.Size = new System.Drawing.Size(260, 145);
            this.lisboxCarTypeAllIn.TabIndex = 47;
            this.lisboxCarTypeAllIn.CheckOnClick = true;
            // 
            // btnSetCarType
            // 
            this.btnSetCarType.Location = new System.Drawing.Point(290, 44);
            this.btnSetCarType.Name = "btnSetCarType";
            this.btnSetCarType.Size = new System.Drawing.Size(120, 28);
            this.btnSetCarType.TabIndex = 48;
            this.btnSetCarType.Text = "设置车类型";
            this.btnSetCarType.Click += new System.EventHandler(this.btnSetCarType_Click);
            // 
            // lblMessageEx
            // 
            this.lblMessageEx.Location = new System.Drawing.Point(20, 500);
            this.lblMessageEx.Name = "lblMessageEx";
            this.lblMessageEx.Size = new System.Drawing.Size(600, 18);
            this.lblMessageEx.TabIndex = 49;
            this.lblMessageEx.Text = "";
            this.lblMessageEx.ForeColor = System.Drawing.Color.Red;
            // 
            // FrmSysOptionbtnSave
            // 
            this.FrmSysOptionbtnSave.Location = new System.Drawing.Point(760, 492);
            this.FrmSysOptionbtnSave.Name = "FrmSysOptionbtnSave";
            this.FrmSysOptionbtnSave.Size = new System.Drawing.Size(90, 30);
            this.FrmSysOptionbtnSave.TabIndex = 50;
            this.FrmSysOptionbtnSave.Text = "保存";
            this.FrmSysOptionbtnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.FrmSysOptionbtnSave.ChangeUICues += new System.Windows.Forms.UICuesEventHandler(this.FrmSysOptionbtnSave_ChangeUICues);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblDBBackPath);
            this.groupBox2.Controls.Add(this.txtDBbackPath);
            this.groupBox2.Controls.Add(this.pictureBox2);
            this.groupBox2.Controls.Add(this.pv_BackupDB);
            this.groupBox2.Controls.Add(this.lblDBName);
            this.groupBox2.Controls.Add(this.txtDBName);
            this.groupBox2.Controls.Add(this.lblDBRestorePath);
            this.groupBox2.Controls.Add(this.txtDBstore);
            this.groupBox2.Controls.Add(this.pictureBox3);
            this.groupBox2.Controls.Add(this.pv_RestoreDB);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.txtnewpath);
            this.groupBox2.Controls.Add(this.newdatapath);
            this.groupBox2.Controls.Add(this.lblRemark);
            this.groupBox2.Location = new System.Drawing.Point(20, 20);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(640, 230);
            this.groupBox2.TabIndex = 51;
            this.groupBox2.Text = "数据库备份与还原";
            // 
            // lblDBBackPath
            // 
            this.lblDBBackPath.Location = new System.Drawing.Point(15, 33);
            this.lblDBBackPath.Name = "lblDBBackPath";
            this.lblDBBackPath.Size = new System.Drawing.Size(110, 18);
            this.lblDBBackPath.TabIndex = 52;
            this.lblDBBackPath.Text = "备份文件";
            // 
            // txtDBbackPath
            // 
            this.txtDBbackPath.Location = new System.Drawing.Point(130, 30);
            this.txtDBbackPath.Name = "txtDBbackPath";
            this.txtDBbackPath.Size = new System.Drawing.Size(320, 22);
            this.txtDBbackPath.TabIndex = 53;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(456, 30);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(22, 22);
            this.pictureBox2.TabIndex = 54;
            this.pictureBox2.Image = global::ElsaFen.MC.Controls.Properties.Resources.Find;
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // pv_BackupDB
            // 
            this.pv_BackupDB.Location = new System.Drawing.Point(500, 27);
            this.pv_BackupDB.Name = "pv_BackupDB";
            this.pv_BackupDB.Size = new System.Drawing.Size(90, 28);
            this.pv_BackupDB.TabIndex = 55;
            this.pv_BackupDB.Text = "备份";
            this.pv_BackupDB.Click += new System.EventHandler(this.pv_BackupDB_Click);
            // 
            // lblDBName
            // 
            this.lblDBName.Location = new System.Drawing.Point(15, 73);
            this.lblDBName.Name = "lblDBName";
            this.lblDBName.Size = new System.Drawing.Size(110, 18);
            this.lblDBName.TabIndex = 56;
            this.lblDBName.Text = "数据库名";
            // 
            // txtDBName
            // 
            this.txtDBName.Location = new System.Drawing.Point(130, 70);
            this.txtDBName.Name = "txtDBName";
            this.txtDBName.Size = new System.Drawing.Size(200, 22);
            this.txtDBName.TabIndex = 57;
            // 
            // lblDBRestorePath
            // 
            this.lblDBRestorePath.Location = new System.Drawing.Point(15, 113);
            this.lblDBRestorePath.Name = "lblDBRestorePath";
            this.lblDBRestorePath.Size = new System.Drawing.Size(110, 18);
            this.lblDBRestorePath.TabIndex = 58;
            this.lblDBRestorePath.Text = "还原文件";
            // 
            // txtDBstore
            // 
            this.txtDBstore.Location = new System.Drawing.Point(130, 110);
            this.txtDBstore.Name = "txtDBstore";
            this.txtDBstore.Size = new System.Drawing.Size(320, 22);
            this.txtDBstore.TabIndex = 59;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(456, 110);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(22, 22);
            this.pictureBox3.TabIndex = 60;
            this.pictureBox3.Image = global::ElsaFen.MC.Controls.Properties.Resources.Find;
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
            // 
            // pv_RestoreDB
            // 
            this.pv_RestoreDB.Location = new System.Drawing.Point(500, 107);
            this.pv_RestoreDB.Name = "pv_RestoreDB";
            this.pv_RestoreDB.Size = new System.Drawing.Size(90, 28);
            this.pv_RestoreDB.TabIndex = 61;
            this.pv_RestoreDB.Text = "还原";
            this.pv_RestoreDB.Click += new System.EventHandler(this.pv_RestoreDB_Click);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(15, 153);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(110, 18);
            this.label5.TabIndex = 62;
            this.label5.Text = "数据文件路径";
            this.label5.Visible = false;
            // 
            // txtnewpath
            // 
            this.txtnewpath.Location = new System.Drawing.Point(130, 150);
            this.txtnewpath.Name = "txtnewpath";
            this.txtnewpath.Size = new System.Drawing.Size(320, 22);
            this.txtnewpath.TabIndex = 63;
            this.txtnewpath.Visible = false;
            // 
            // newdatapath
            // 
            this.newdatapath.Location = new System.Drawing.Point(456, 150);
            this.newdatapath.Name = "newdatapath";
            this.newdatapath.Size = new System.Drawing.Size(22, 22);
            this.newdatapath.TabIndex = 64;
            this.newdatapath.Image = global::ElsaFen.MC.Controls.Properties.Resources.Find;
            this.newdatapath.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.newdatapath.Cursor = System.Windows.Forms.Cursors.Hand;
            this.newdatapath.Visible = false;
            this.newdatapath.Click += new System.EventHandler(this.newdatapath_Click);
            // 
            // lblRemark
            // 
            this.lblRemark.Location = new System.Drawing.Point(15, 195);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(342, 20);
            this.lblRemark.TabIndex = 65;
            this.lblRemark.Text = "";
            this.lblRemark.ForeColor = System.Drawing.Color.Red;
            // 
            // lblLocalIP
            // 
            this.lblLocalIP.Location = new System.Drawing.Point(20, 23);
            this.lblLocalIP.Name = "lblLocalIP";
            this.lblLocalIP.Size = new System.Drawing.Size(150, 18);
            this.lblLocalIP.TabIndex = 66;
            this.lblLocalIP.Text = "本机IP";
            // 
            // ipAddress2
            // 
            this.ipAddress2.Location = new System.Drawing.Point(180, 20);
            this.ipAddress2.Name = "ipAddress2";
            this.ipAddress2.Size = new System.Drawing.Size(170, 22);
            this.ipAddress2.TabIndex = 67;
            // 
            // lblOneChannelWaitTime
            // 
            this.lblOneChannelWaitTime.Location = new System.Drawing.Point(20, 55);
            this.lblOneChannelWaitTime.Name = "lblOneChannelWaitTime";
            this.lblOneChannelWaitTime.Size = new System.Drawing.Size(150, 18);
            this.lblOneChannelWaitTime.TabIndex = 68;
            this.lblOneChannelWaitTime.Text = "同车道重复识别间隔";
            // 
            // txtOneChannel
            // 
            this.txtOneChannel.Location = new System.Drawing.Point(180, 52);
            this.txtOneChannel.Name = "txtOneChannel";
            this.txtOneChannel.Size = new System.Drawing.Size(90, 22);
            this.txtOneChannel.TabIndex = 69;
            // 
            // lblAndroidIntervalUnit1
            // 
            this.lblAndroidIntervalUnit1.Location = new System.Drawing.Point(276, 55);
            this.lblAndroidIntervalUnit1.Name = "lblAndroidIntervalUnit1";
            this.lblAndroidIntervalUnit1.Size = new System.Drawing.Size(40, 18);
            this.lblAndroidIntervalUnit1.TabIndex = 70;
            this.lblAndroidIntervalUnit1.Text = "秒";
            // 
            // lblRePlateWaitTime
            // 
            this.lblRePlateWaitTime.Location = new System.Drawing.Point(20, 87);
            this.lblRePlateWaitTime.Name = "lblRePlateWaitTime";
            this.lblRePlateWaitTime.Size = new System.Drawing.Size(150, 18);
            this.lblRePlateWaitTime.TabIndex = 71;
            this.lblRePlateWaitTime.Text = "同车牌重复识别间隔";
            // 
            // txtRePlate
            // 
            this.txtRePlate.Location = new System.Drawing.Point(180, 84);
            this.txtRePlate.Name = "txtRePlate";
            this.txtRePlate.Size = new System.Drawing.Size(90, 22);
            this.txtRePlate.TabIndex = 72;
            // 
            // lblAndroidIntervalUnit2
            // 
            this.lblAndroidIntervalUnit2.Location = new System.Drawing.Point(276, 87);
            this.lblAndroidIntervalUnit2.Name = "lblAndroidIntervalUnit2";
            this.lblAndroidIntervalUnit2.Size = new System.Drawing.Size(40, 18);
            this.lblAndroidIntervalUnit2.TabIndex = 73;
            this.lblAndroidIntervalUnit2.Text = "秒";
            // 
            // lblScreenRefreshTime
            // 
            this.lblScreenRefreshTime.Location = new System.Drawing.Point(20, 119);
            this.lblScreenRefreshTime.Name = "lblScreenRefreshTime";
            this.lblScreenRefreshTime.Size = new System.Drawing.Size(150, 18);
            this.lblScreenRefreshTime.TabIndex = 74;
            this.lblScreenRefreshTime.Text = "显示屏刷新间隔";
            // 
            // txtScreenShowTime
            // 
            this.txtScreenShowTime.Location = new System.Drawing.Point(180, 116);
            this.txtScreenShowTime.Name = "txtScreenShowTime";
            this.txtScreenShowTime.Size = new System.Drawing.Size(90, 22);
            this.txtScreenShowTime.TabIndex = 75;
            // 
            // lblAndroidIntervalUnit3
            // 
            this.lblAndroidIntervalUnit3.Location = new System.Drawing.Point(276, 119);
            this.lblAndroidIntervalUnit3.Name = "lblAndroidIntervalUnit3";
            this.lblAndroidIntervalUnit3.Size = new System.Drawing.Size(40, 18);
            this.lblAndroidIntervalUnit3.TabIndex = 76;
            this.lblAndroidIntervalUnit3.Text = "秒";
            // 
            // lblAssSyncTime
            // 
            this.lblAssSyncTime.Location = new System.Drawing.Point(20, 151);
            this.lblAssSyncTime.Name = "lblAssSyncTime";
            this.lblAssSyncTime.Size = new System.Drawing.Size(150, 18);
            this.lblAssSyncTime.TabIndex = 77;
            this.lblAssSyncTime.Text = "从主机同步时间";
            // 
            // spinEdit1
            // 
            this.spinEdit1.Location = new System.Drawing.Point(180, 148);
            this.spinEdit1.Name = "spinEdit1";
            this.spinEdit1.Size = new System.Drawing.Size(50, 22);
            this.spinEdit1.TabIndex = 78;
            this.spinEdit1.Properties.MaxValue = new decimal(23);
            // 
            // lblTimes
            // 
            this.lblTimes.Location = new System.Drawing.Point(234, 151);
            this.lblTimes.Name = "lblTimes";
            this.lblTimes.Size = new System.Drawing.Size(10, 18);
            this.lblTimes.TabIndex = 79;
            this.lblTimes.Text = ":";
            // 
            // spinEdit2
            // 
            this.spinEdit2.Location = new System.Drawing.Point(248, 148);
            this.spinEdit2.Name = "spinEdit2";
            this.spinEdit2.Size = new System.Drawing.Size(50, 22);
            this.spinEdit2.TabIndex = 80;
            this.spinEdit2.Properties.MaxValue = new decimal(59);
            // 
            // ckbSyncSystemTime
            // 
            this.ckbSyncSystemTime.Location = new System.Drawing.Point(20, 185);
            this.ckbSyncSystemTime.Name = "ckbSyncSystemTime";
            this.ckbSyncSystemTime.Size = new System.Drawing.Size(400, 20);
            this.ckbSyncSystemTime.TabIndex = 81;
            this.ckbSyncSystemTime.Text = "自动同步本机时间";
            // 
            // ckbFirstCharge
            // 
            this.ckbFirstCharge.Location = new System.Drawing.Point(20, 209);
            this.ckbFirstCharge.Name = "ckbFirstCharge";
            this.ckbFirstCharge.Size = new System.Drawing.Size(400, 20);
            this.ckbFirstCharge.TabIndex = 82;
            this.ckbFirstCharge.Text = "显示首段收费";
            // 
            // ckbUnFindRecordIn
            // 
            this.ckbUnFindRecordIn.Location = new System.Drawing.Point(20, 233);
            this.ckbUnFindRecordIn.Name = "ckbUnFindRecordIn";
            this.ckbUnFindRecordIn.Size = new System.Drawing.Size(400, 20);
            this.ckbUnFindRecordIn.TabIndex = 83;
            this.ckbUnFindRecordIn.Text = "无入场记录时人工查询";
            // 
            // ckbScreenMiddle
            // 
            this.ckbScreenMiddle.Location = new System.Drawing.Point(20, 257);
            this.ckbScreenMiddle.Name = "ckbScreenMiddle";
            this.ckbScreenMiddle.Size = new System.Drawing.Size(400, 20);
            this.ckbScreenMiddle.TabIndex = 84;
            this.ckbScreenMiddle.Text = "界面居中显示";
            // 
            // ckbShowComparePIC
            // 
            this.ckbShowComparePIC.Location = new System.Drawing.Point(20, 281);
            this.ckbShowComparePIC.Name = "ckbShowComparePIC";
            this.ckbShowComparePIC.Size = new System.Drawing.Size(400, 20);
            this.ckbShowComparePIC.TabIndex = 85;
            this.ckbShowComparePIC.Text = "显示入场对比图片";
            // 
            // btnSave2
            // 
            this.btnSave2.Location = new System.Drawing.Point(330, 315);
            this.btnSave2.Name = "btnSave2";
            this.btnSave2.Size = new System.Drawing.Size(90, 30);
            this.btnSave2.TabIndex = 86;
            this.btnSave2.Text = "保存";
            this.btnSave2.Click += new System.EventHandler(this.btnSave2_Click);
            // 
            // lblSrvrDataIP
            // 
            this.lblSrvrDataIP.Location = new System.Drawing.Point(20, 23);
            this.lblSrvrDataIP.Name = "lblSrvrDataIP";
            this.lblSrvrDataIP.Size = new System.Drawing.Size(150, 18);
            this.lblSrvrDataIP.TabIndex = 87;
            this.lblSrvrDataIP.Text = "数据归档服务器";
            // 
            // DataSrvIP
            // 
            this.DataSrvIP.Location = new System.Drawing.Point(180, 20);
            this.DataSrvIP.Name = "DataSrvIP";
            this.DataSrvIP.Size = new System.Drawing.Size(170, 22);
            this.DataSrvIP.TabIndex = 88;
            // 
            // lblOffinTBSavedays
            // 
            this.lblOffinTBSavedays.Location = new System.Drawing.Point(20, 58);
            this.lblOffinTBSavedays.Name = "lblOffinTBSavedays";
            this.lblOffinTBSavedays.Size = new System.Drawing.Size(150, 18);
            this.lblOffinTBSavedays.TabIndex = 89;
            this.lblOffinTBSavedays.Text = "脱机记录保存";
            // 
            // TxtOffinTBSavedays
            // 
            this.TxtOffinTBSavedays.Location = new System.Drawing.Point(180, 55);
            this.TxtOffinTBSavedays.Name = "TxtOffinTBSavedays";
            this.TxtOffinTBSavedays.Size = new System.Drawing.Size(80, 22);
            this.TxtOffinTBSavedays.TabIndex = 90;
            this.TxtOffinTBSavedays.Value = new decimal(90);
            // 
            // lblDays1
            // 
            this.lblDays1.Location = new System.Drawing.Point(266, 58);
            this.lblDays1.Name = "lblDays1";
            this.lblDays1.Size = new System.Drawing.Size(30, 18);
            this.lblDays1.TabIndex = 91;
            this.lblDays1.Text = "天";
            // 
            // lblArciveTBSavedays
            // 
            this.lblArciveTBSavedays.Location = new System.Drawing.Point(20, 90);
            this.lblArciveTBSavedays.Name = "lblArciveTBSavedays";
            this.lblArciveTBSavedays.Size = new System.Drawing.Size(150, 18);
            this.lblArciveTBSavedays.TabIndex = 92;
            this.lblArciveTBSavedays.Text = "归档记录保存";
            // 
            // TxtArciveTBSavedays
            // 
            this.TxtArciveTBSavedays.Location = new System.Drawing.Point(180, 87);
            this.TxtArciveTBSavedays.Name = "TxtArciveTBSavedays";
            this.TxtArciveTBSavedays.Size = new System.Drawing.Size(80, 22);
            this.TxtArciveTBSavedays.TabIndex = 93;
            this.TxtArciveTBSavedays.Value = new decimal(365);
            // 
            // lblDays2
            // 
            this.lblDays2.Location = new System.Drawing.Point(266, 90);
            this.lblDays2.Name = "lblDays2";
            this.lblDays2.Size = new System.Drawing.Size(30, 18);
            this.lblDays2.TabIndex = 94;
            this.lblDays2.Text = "天";
            // 
            // lblRecordArciveSavedays
            // 
            this.lblRecordArciveSavedays.Location = new System.Drawing.Point(20, 122);
            this.lblRecordArciveSavedays.Name = "lblRecordArciveSavedays";
            this.lblRecordArciveSavedays.Size = new System.Drawing.Size(150, 18);
            this.lblRecordArciveSavedays.TabIndex = 95;
            this.lblRecordArciveSavedays.Text = "出场记录保存";
            // 
            // TxtRecordArciveSavedays
            // 
            this.TxtRecordArciveSavedays.Location = new System.Drawing.Point(180, 119);
            this.TxtRecordArciveSavedays.Name = "TxtRecordArciveSavedays";
            this.TxtRecordArciveSavedays.Size = new System.Drawing.Size(80, 22);
            this.TxtRecordArciveSavedays.TabIndex = 96;
            this.TxtRecordArciveSavedays.Value = new decimal(180);
            // 
            // lblDays3
            // 
            this.lblDays3.Location = new System.Drawing.Point(266, 122);
            this.lblDays3.Name = "lblDays3";
            this.lblDays3.Size = new System.Drawing.Size(30, 18);
            this.lblDays3.TabIndex = 97;
            this.lblDays3.Text = "天";
            // 
            // lblRecordInPicSavedays
            // 
            this.lblRecordInPicSavedays.Location = new System.Drawing.Point(20, 154);
            this.lblRecordInPicSavedays.Name = "lblRecordInPicSavedays";
            this.lblRecordInPicSavedays.Size = new System.Drawing.Size(150, 18);
            this.lblRecordInPicSavedays.TabIndex = 98;
            this.lblRecordInPicSavedays.Text = "入场记录保存";
            // 
            // TxtRecordInPicSavedays
            // 
            this.TxtRecordInPicSavedays.Location = new System.Drawing.Point(180, 151);
            this.TxtRecordInPicSavedays.Name = "TxtRecordInPicSavedays";
            this.TxtRecordInPicSavedays.Size = new System.Drawing.Size(80, 22);
            this.TxtRecordInPicSavedays.TabIndex = 99;
            this.TxtRecordInPicSavedays.Value = new decimal(180);
            // 
            // lblDays5
            // 
            this.lblDays5.Location = new System.Drawing.Point(266, 154);
            this.lblDays5.Name = "lblDays5";
            this.lblDays5.Size = new System.Drawing.Size(30, 18);
            this.lblDays5.TabIndex = 100;
            this.lblDays5.Text = "天";
            // 
            // lblLogPicSavedays
            // 
            this.lblLogPicSavedays.Location = new System.Drawing.Point(20, 186);
            this.lblLogPicSavedays.Name = "lblLogPicSavedays";
            this.lblLogPicSavedays.Size = new System.Drawing.Size(150, 18);
            this.lblLogPicSavedays.TabIndex = 101;
            this.lblLogPicSavedays.Text = "日志保存";
            // 
            // TxtLogPicSavedays
            // 
            this.TxtLogPicSavedays.Location = new System.Drawing.Point(180, 183);
            this.TxtLogPicSavedays.Name = "TxtLogPicSavedays";
            this.TxtLogPicSavedays.Size = new System.Drawing.Size(80, 22);
            this.TxtLogPicSavedays.TabIndex = 102;
            this.TxtLogPicSavedays.Value = new decimal(30);
            // 
            // lblDays4
            // 
            this.lblDays4.Location = new System.Drawing.Point(266, 186);
            this.lblDays4.Name = "lblDays4";
            this.lblDays4.Size = new System.Drawing.Size(30, 18);
            this.lblDays4.TabIndex = 103;
            this.lblDays4.Text = "天";
            // 
            // lblPicSavedays
            // 
            this.lblPicSavedays.Location = new System.Drawing.Point(20, 218);
            this.lblPicSavedays.Name = "lblPicSavedays";
            this.lblPicSavedays.Size = new System.Drawing.Size(150, 18);
            this.lblPicSavedays.TabIndex = 104;
            this.lblPicSavedays.Text = "图片保存";
            // 
            // txtPicSavedays
            // 
            this.txtPicSavedays.Location = new System.Drawing.Point(180, 215);
            this.txtPicSavedays.Name = "txtPicSavedays";
            this.txtPicSavedays.Size = new System.Drawing.Size(80, 22);
            this.txtPicSavedays.TabIndex = 105;
            this.txtPicSavedays.Value = new decimal(30);
            // 
            // lblDays6
            // 
            this.lblDays6.Location = new System.Drawing.Point(266, 218);
            this.lblDays6.Name = "lblDays6";
            this.lblDays6.Size = new System.Drawing.Size(30, 18);
            this.lblDays6.TabIndex = 106;
            this.lblDays6.Text = "天";
            // 
            // ckLogSavedays
            // 
            this.ckLogSavedays.Location = new System.Drawing.Point(300, 183);
            this.ckLogSavedays.Name = "ckLogSavedays";
            this.ckLogSavedays.Size = new System.Drawing.Size(80, 20);
            this.ckLogSavedays.TabIndex = 107;
            this.ckLogSavedays.Text = "清理";
            // 
            // ckPicSavedays
            // 
            this.ckPicSavedays.Location = new System.Drawing.Point(300, 215);
            this.ckPicSavedays.Name = "ckPicSavedays";
            this.ckPicSavedays.Size = new System.Drawing.Size(80, 20);
            this.ckPicSavedays.TabIndex = 108;
            this.ckPicSavedays.Text = "清理";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(20, 260);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(380, 18);
            this.label7.TabIndex = 109;
            this.label7.Text = "日志和图片至少保留10天；勾选“清理”后点“应用”删除更早的目录。";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(20, 280);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(380, 18);
            this.label6.TabIndex = 110;
            this.label6.Text = "数据归档服务器和保存天数点“保存”后生效。";
            // 
            // btnDataMaSave
            // 
            this.btnDataMaSave.Location = new System.Drawing.Point(180, 305);
            this.btnDataMaSave.Name = "btnDataMaSave";
            this.btnDataMaSave.Size = new System.Drawing.Size(90, 30);
            this.btnDataMaSave.TabIndex = 111;
            this.btnDataMaSave.Text = "保存";
            this.btnDataMaSave.Click += new System.EventHandler(this.btnDataMaSave_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(280, 305);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(90, 30);
            this.btnClear.TabIndex = 112;
            this.btnClear.Text = "应用";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // gbFreeCarNOList
            // 
            this.gbFreeCarNOList.Controls.Add(this.ckbJin);
            this.gbFreeCarNOList.Controls.Add(this.ckbJun);
            this.gbFreeCarNOList.Controls.Add(this.ckbShi);
            this.gbFreeCarNOList.Controls.Add(this.ckbLin);
            this.gbFreeCarNOList.Controls.Add(this.ckbXNY);
            this.gbFreeCarNOList.Controls.Add(this.lblCarNOCantian);
            this.gbFreeCarNOList.Controls.Add(this.textBox1);
            this.gbFreeCarNOList.Controls.Add(this.label3);
            this.gbFreeCarNOList.Controls.Add(this.lblFreeRemark);
            this.gbFreeCarNOList.Location = new System.Drawing.Point(420, 10);
            this.gbFreeCarNOList.Name = "gbFreeCarNOList";
            this.gbFreeCarNOList.Size = new System.Drawing.Size(430, 150);
            this.gbFreeCarNOList.TabIndex = 113;
            this.gbFreeCarNOList.Text = "免费放行车牌";
            // 
            // ckbJin
            // 
            this.ckbJin.Location = new System.Drawing.Point(12, 24);
            this.ckbJin.Name = "ckbJin";
            this.ckbJin.Size = new System.Drawing.Size(70, 20);
            this.ckbJin.TabIndex = 114;
            this.ckbJin.Text = "警车";
            // 
            // ckbJun
            // 
            this.ckbJun.Location = new System.Drawing.Point(86, 24);
            this.ckbJun.Name = "ckbJun";
            this.ckbJun.Size = new System.Drawing.Size(70, 20);
            this.ckbJun.TabIndex = 115;
            this.ckbJun.Text = "军车";
            // 
            // ckbShi
            // 
            this.ckbShi.Location = new System.Drawing.Point(160, 24);
            this.ckbShi.Name = "ckbShi";
            this.ckbShi.Size = new System.Drawing.Size(70, 20);
            this.ckbShi.TabIndex = 116;
            this.ckbShi.Text = "使馆车";
            // 
            // ckbLin
            // 
            this.ckbLin.Location = new System.Drawing.Point(234, 24);
            this.ckbLin.Name = "ckbLin";
            this.ckbLin.Size = new System.Drawing.Size(70, 20);
            this.ckbLin.TabIndex = 117;
            this.ckbLin.Text = "领馆车";
            // 
            // ckbXNY
            // 
            this.ckbXNY.Location = new System.Drawing.Point(308, 24);
            this.ckbXNY.Name = "ckbXNY";
            this.ckbXNY.Size = new System.Drawing.Size(100, 20);
            this.ckbXNY.TabIndex = 118;
            this.ckbXNY.Text = "新能源车";
            // 
            // lblCarNOCantian
            // 
            this.lblCarNOCantian.Location = new System.Drawing.Point(12, 58);
            this.lblCarNOCantian.Name = "lblCarNOCantian";
            this.lblCarNOCantian.Size = new System.Drawing.Size(100, 18);
            this.lblCarNOCantian.TabIndex = 119;
            this.lblCarNOCantian.Text = "指定车牌";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(112, 55);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(300, 22);
            this.textBox1.TabIndex = 120;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(112, 82);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(300, 18);
            this.label3.TabIndex = 121;
            this.label3.Text = "多个车牌用逗号分隔";
            // 
            // lblFreeRemark
            // 
            this.lblFreeRemark.Location = new System.Drawing.Point(12, 110);
            this.lblFreeRemark.Name = "lblFreeRemark";
            this.lblFreeRemark.Size = new System.Drawing.Size(400, 36);
            this.lblFreeRemark.TabIndex = 122;
            this.lblFreeRemark.Text = "勾选的车牌类型和指定车牌出场免费放行";
            // 
            // gbWUSUN
            // 
            this.gbWUSUN.Controls.Add(this.label4);
            this.gbWUSUN.Controls.Add(this.Cardnum);
            this.gbWUSUN.Controls.Add(this.Carno1);
            this.gbWUSUN.Controls.Add(this.labelControl3);
            this.gbWUSUN.Controls.Add(this.labelControl4);
            this.gbWUSUN.Controls.Add(this.zkDataGridViewWS);
            this.gbWUSUN.Controls.Add(this.lblWUSUNrmark);
            this.gbWUSUN.Location = new System.Drawing.Point(420, 166);
            this.gbWUSUN.Name = "gbWUSUN";
            this.gbWUSUN.Size = new System.Drawing.Size(430, 320);
            this.gbWUSUN.TabIndex = 123;
            this.gbWUSUN.Text = "污损车牌对照";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 26);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(200, 18);
            this.label4.TabIndex = 124;
            this.label4.Text = "识别车牌 → 实际车牌";
            // 
            // Cardnum
            // 
            this.Cardnum.Location = new System.Drawing.Point(170, 46);
            this.Cardnum.Name = "Cardnum";
            this.Cardnum.Size = new System.Drawing.Size(150, 24);
            this.Cardnum.TabIndex = 126;
            // 
            // Carno1
            // 
            this.Carno1.Location = new System.Drawing.Point(12, 46);
            this.Carno1.Name = "Carno1";
            this.Carno1.Size = new System.Drawing.Size(150, 24);
            this.Carno1.TabIndex = 125;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(330, 50);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.TabIndex = 127;
            this.labelControl3.Text = "添加";
            this.labelControl3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelControl3.Click += new System.EventHandler(this.labelControl3_Click);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(375, 50);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.TabIndex = 128;
            this.labelControl4.Text = "删除";
            this.labelControl4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelControl4.Click += new System.EventHandler(this.labelControl4_Click);
            // 
            // zkDataGridViewWS
            // 
            this.zkDataGridViewWS.Location = new System.Drawing.Point(12, 78);
            this.zkDataGridViewWS.Name = "zkDataGridViewWS";
            this.zkDataGridViewWS.Size = new System.Drawing.Size(406, 200);
            this.zkDataGridViewWS.TabIndex = 129;
            this.zkDataGridViewWS.AllowUserToAddRows = false;
            this.zkDataGridViewWS.AutoGenerateColumns = false;
            this.zkDataGridViewWS.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.zkDataGridViewWS.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.mCarNO,
            this.rCarNO});
            this.zkDataGridViewWS.RowHeadersVisible = false;
            this.zkDataGridViewWS.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // lblWUSUNrmark
            // 
            this.lblWUSUNrmark.Location = new System.Drawing.Point(12, 286);
            this.lblWUSUNrmark.Name = "lblWUSUNrmark";
            this.lblWUSUNrmark.Size = new System.Drawing.Size(406, 36);
            this.lblWUSUNrmark.TabIndex = 130;
            this.lblWUSUNrmark.Text = "识别为左列车牌时按右列车牌处理";
            // 
            // btnAdvance
            // 
            this.btnAdvance.Location = new System.Drawing.Point(760, 492);
            this.btnAdvance.Name = "btnAdvance";
            this.btnAdvance.Size = new System.Drawing.Size(90, 30);
            this.btnAdvance.TabIndex = 131;
            this.btnAdvance.Text = "保存";
            this.btnAdvance.Click += new System.EventHandler(this.btnAdvance_Click);
            // 
            // rCarNO
            // 
            this.rCarNO.DataPropertyName = "rCarno";
            this.rCarNO.HeaderText = "实际车牌";
            this.rCarNO.Name = "rCarno";
            this.rCarNO.Width = 190;
            // 
            // mCarNO
            // 
            this.mCarNO.DataPropertyName = "mCarno";
            this.mCarNO.HeaderText = "识别车牌";
            this.mCarNO.Name = "mCarno";
            this.mCarNO.Width = 190;
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageSize = new System.Drawing.Size(16, 16);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // UCSysOptionSetModule
            // 
            this.Controls.Add(this.table);
            this.Name = "UCSysOptionSetModule";
            this.Size = new System.Drawing.Size(880, 580);
            this.Load += new System.EventHandler(this.SysOptionSetModule_Load);
            this.table.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
