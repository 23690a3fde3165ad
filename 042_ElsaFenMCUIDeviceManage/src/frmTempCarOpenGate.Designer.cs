namespace ElsaFen.MC.UI.DeviceManage
{
    partial class frmTempCarOpenGate
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panel81 = new System.Windows.Forms.Panel();
            this.btnmotorcade = new ElsaFen.UI.ControlBase.SimpleButton2();
            this.btncancelmotorcade = new ElsaFen.UI.ControlBase.SimpleButton2();
            this.CreatCode = new ElsaFen.UI.ControlBase.SimpleButton2();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btnOpenGate = new ElsaFen.UI.ControlBase.SimpleButton2();
            this.lblCarType_ = new DevExpress.XtraEditors.ComboBoxEdit();
            this.dg = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcTicketNO = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDelete = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemHyperLinkEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.cboDiscount = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboStore = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtDiscount = new DevExpress.XtraEditors.TextEdit();
            this.cmbOutDevice = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtRemark = new DevExpress.XtraEditors.TextEdit();
            this.lblRemark = new DevExpress.XtraEditors.LabelControl();
            this.lblCharge4 = new DevExpress.XtraEditors.LabelControl();
            this.lblCarOutDevice = new DevExpress.XtraEditors.LabelControl();
            this.lblCharge3 = new DevExpress.XtraEditors.LabelControl();
            this.lblCharge1 = new DevExpress.XtraEditors.LabelControl();
            this.lblStatyTime = new DevExpress.XtraEditors.LabelControl();
            this.lblCarOutTime = new DevExpress.XtraEditors.LabelControl();
            this.lblCarInTime = new DevExpress.XtraEditors.LabelControl();
            this.lblCarNO_ = new DevExpress.XtraEditors.LabelControl();
            this.lblCarNO = new DevExpress.XtraEditors.LabelControl();
            this.lblCarType = new DevExpress.XtraEditors.LabelControl();
            this.btnCancel = new ElsaFen.UI.ControlBase.SimpleButton2();
            this.btnZHCarType = new ElsaFen.UI.ControlBase.SimpleButton2();
            this.btnSoundCharge = new ElsaFen.UI.ControlBase.SimpleButton2();
            this.btnOpenGateFree = new ElsaFen.UI.ControlBase.SimpleButton2();
            this.btnOpenGate2 = new ElsaFen.UI.ControlBase.SimpleButton2();
            this.lblOverStayTime = new System.Windows.Forms.Label();
            this.lblOverTime = new System.Windows.Forms.Label();
            this.line1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblTicketNO = new System.Windows.Forms.Label();
            this.lblPolicy = new System.Windows.Forms.Label();
            this.lblShop = new System.Windows.Forms.Label();
            this.lblInTime_ = new System.Windows.Forms.Label();
            this.lblOutTime_ = new System.Windows.Forms.Label();
            this.lblStayTime_ = new System.Windows.Forms.Label();
            this.lblCharge1_ = new System.Windows.Forms.Label();
            this.lblYH_ = new System.Windows.Forms.Label();
            this.lblCharge4_ = new System.Windows.Forms.Label();
            this.panel81.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCarType_.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDiscount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboStore.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiscount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbOutDevice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panel81
            // 
            this.panel81.BackColor = System.Drawing.Color.Transparent;
            this.panel81.Controls.Add(this.btnmotorcade);
            this.panel81.Controls.Add(this.btncancelmotorcade);
            this.panel81.Controls.Add(this.CreatCode);
            this.panel81.Controls.Add(this.textEdit1);
            this.panel81.Controls.Add(this.labelControl1);
            this.panel81.Controls.Add(this.btnOpenGate);
            this.panel81.Controls.Add(this.lblCarType_);
            this.panel81.Controls.Add(this.dg);
            this.panel81.Controls.Add(this.cboDiscount);
            this.panel81.Controls.Add(this.cboStore);
            this.panel81.Controls.Add(this.txtDiscount);
            this.panel81.Controls.Add(this.cmbOutDevice);
            this.panel81.Controls.Add(this.txtRemark);
            this.panel81.Controls.Add(this.lblRemark);
            this.panel81.Controls.Add(this.lblCharge4);
            this.panel81.Controls.Add(this.lblCarOutDevice);
            this.panel81.Controls.Add(this.lblCharge3);
            this.panel81.Controls.Add(this.lblCharge1);
            this.panel81.Controls.Add(this.lblStatyTime);
            this.panel81.Controls.Add(this.lblCarOutTime);
            this.panel81.Controls.Add(this.lblCarInTime);
            this.panel81.Controls.Add(this.lblCarNO_);
            this.panel81.Controls.Add(this.lblCarNO);
            this.panel81.Controls.Add(this.lblCarType);
            this.panel81.Controls.Add(this.btnCancel);
            this.panel81.Controls.Add(this.btnZHCarType);
            this.panel81.Controls.Add(this.btnSoundCharge);
            this.panel81.Controls.Add(this.btnOpenGateFree);
            this.panel81.Controls.Add(this.btnOpenGate2);
            this.panel81.Controls.Add(this.lblOverStayTime);
            this.panel81.Controls.Add(this.lblOverTime);
            this.panel81.Controls.Add(this.line1);
            this.panel81.Controls.Add(this.groupBox1);
            this.panel81.Controls.Add(this.lblTicketNO);
            this.panel81.Controls.Add(this.lblPolicy);
            this.panel81.Controls.Add(this.lblShop);
            this.panel81.Controls.Add(this.lblInTime_);
            this.panel81.Controls.Add(this.lblOutTime_);
            this.panel81.Controls.Add(this.lblStayTime_);
            this.panel81.Controls.Add(this.lblCharge1_);
            this.panel81.Controls.Add(this.lblYH_);
            this.panel81.Controls.Add(this.lblCharge4_);
            this.panel81.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel81.Location = new System.Drawing.Point(3, 31);
            this.panel81.Name = "panel81";
            this.panel81.Size = new System.Drawing.Size(665, 490);
            this.panel81.TabIndex = 1;
            // 
            // btnmotorcade
            // 
            this.btnmotorcade.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnmotorcade.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnmotorcade.Appearance.Options.UseBackColor = true;
            this.btnmotorcade.Appearance.Options.UseForeColor = true;
            this.btnmotorcade.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnmotorcade.Location = new System.Drawing.Point(531, 244);
            this.btnmotorcade.Name = "btnmotorcade";
            this.btnmotorcade.Size = new System.Drawing.Size(125, 23);
            this.btnmotorcade.TabIndex = 57;
            this.btnmotorcade.Visible = false;
            this.btnmotorcade.Click += new System.EventHandler(this.btnmotorcade_Click);
            // 
            // btncancelmotorcade
            // 
            this.btncancelmotorcade.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btncancelmotorcade.Appearance.ForeColor = System.Drawing.Color.White;
            this.btncancelmotorcade.Appearance.Options.UseBackColor = true;
            this.btncancelmotorcade.Appearance.Options.UseForeColor = true;
            this.btncancelmotorcade.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btncancelmotorcade.Location = new System.Drawing.Point(531, 277);
            this.btncancelmotorcade.Name = "btncancelmotorcade";
            this.btncancelmotorcade.Size = new System.Drawing.Size(125, 23);
            this.btncancelmotorcade.TabIndex = 56;
            this.btncancelmotorcade.Visible = false;
            this.btncancelmotorcade.Click += new System.EventHandler(this.btncancelmotorcade_Click);
            // 
            // CreatCode
            // 
            this.CreatCode.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.CreatCode.Appearance.ForeColor = System.Drawing.Color.White;
            this.CreatCode.Appearance.Options.UseBackColor = true;
            this.CreatCode.Appearance.Options.UseForeColor = true;
            this.CreatCode.DialogResult = System.Windows.Forms.DialogResult.None;
            this.CreatCode.Location = new System.Drawing.Point(152, 273);
            this.CreatCode.Name = "CreatCode";
            this.CreatCode.Size = new System.Drawing.Size(100, 23);
            this.CreatCode.TabIndex = 53;
            this.CreatCode.Visible = false;
            this.CreatCode.Click += new System.EventHandler(this.simpleButton21_Click);
            // 
            // textEdit1
            // 
            this.textEdit1.Location = new System.Drawing.Point(154, 247);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Size = new System.Drawing.Size(143, 20);
            this.textEdit1.TabIndex = 52;
            this.textEdit1.Visible = false;
            this.textEdit1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit1_KeyDown);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Location = new System.Drawing.Point(25, 244);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(65, 14);
            this.labelControl1.TabIndex = 51;
            this.labelControl1.Text = "微信授权码";
            this.labelControl1.Visible = false;
            // 
            // btnOpenGate
            // 
            this.btnOpenGate.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnOpenGate.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnOpenGate.Appearance.Options.UseBackColor = true;
            this.btnOpenGate.Appearance.Options.UseForeColor = true;
            this.btnOpenGate.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOpenGate.Location = new System.Drawing.Point(533, 16);
            this.btnOpenGate.Margin = new System.Windows.Forms.Padding(2);
            this.btnOpenGate.Name = "btnOpenGate";
            this.btnOpenGate.Size = new System.Drawing.Size(125, 24);
            this.btnOpenGate.TabIndex = 50;
            this.btnOpenGate.Click += new System.EventHandler(this.btnOpenGateNormal_Click);
            // 
            // lblCarType_
            // 
            this.lblCarType_.EditValue = "";
            this.lblCarType_.Location = new System.Drawing.Point(350, 13);
            this.lblCarType_.Name = "lblCarType_";
            this.lblCarType_.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lblCarType_.Properties.DropDownRows = 4;
            this.lblCarType_.Properties.Items.AddRange(new object[] {
            "临时车A",
            "临时车B",
            "临时车C",
            "临时车D"});
            this.lblCarType_.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lblCarType_.Size = new System.Drawing.Size(100, 20);
            this.lblCarType_.TabIndex = 10;
            this.lblCarType_.SelectedIndexChanged += new System.EventHandler(this.lblCarType__SelectedIndexChanged);
            // 
            // dg
            // 
            this.dg.Cursor = System.Windows.Forms.Cursors.Default;
            this.dg.Location = new System.Drawing.Point(269, 313);
            this.dg.MainView = this.gridView1;
            this.dg.Name = "dg";
            this.dg.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemHyperLinkEdit1});
            this.dg.Size = new System.Drawing.Size(386, 114);
            this.dg.TabIndex = 9;
            this.dg.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcTicketNO,
            this.gcType,
            this.gcValue,
            this.gcDelete});
            this.gridView1.GridControl = this.dg;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // gcTicketNO
            // 
            this.gcTicketNO.Caption = "票号";
            this.gcTicketNO.FieldName = "ticket_number";
            this.gcTicketNO.Name = "gcTicketNO";
            this.gcTicketNO.OptionsColumn.AllowEdit = false;
            this.gcTicketNO.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gcTicketNO.Visible = true;
            this.gcTicketNO.VisibleIndex = 0;
            this.gcTicketNO.Width = 112;
            // 
            // gcType
            // 
            this.gcType.Caption = "类型";
            this.gcType.FieldName = "DiscountPolicy.enumDiscountType";
            this.gcType.Name = "gcType";
            this.gcType.OptionsColumn.AllowEdit = false;
            this.gcType.Visible = true;
            this.gcType.VisibleIndex = 1;
            this.gcType.Width = 81;
            // 
            // gcValue
            // 
            this.gcValue.Caption = "优惠值";
            this.gcValue.FieldName = "DiscountPolicy";
            this.gcValue.Name = "gcValue";
            this.gcValue.OptionsColumn.AllowEdit = false;
            this.gcValue.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.gcValue.Visible = true;
            this.gcValue.VisibleIndex = 2;
            this.gcValue.Width = 80;
            // 
            // gcDelete
            // 
            this.gcDelete.Caption = "删除";
            this.gcDelete.ColumnEdit = this.repositoryItemHyperLinkEdit1;
            this.gcDelete.FieldName = "Delete";
            this.gcDelete.Name = "gcDelete";
            this.gcDelete.OptionsColumn.AllowEdit = false;
            this.gcDelete.OptionsColumn.FixedWidth = true;
            this.gcDelete.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gcDelete.Visible = true;
            this.gcDelete.VisibleIndex = 3;
            this.gcDelete.Width = 60;
            // 
            // repositoryItemHyperLinkEdit1
            // 
            this.repositoryItemHyperLinkEdit1.AutoHeight = false;
            this.repositoryItemHyperLinkEdit1.Name = "repositoryItemHyperLinkEdit1";
            // 
            // cboDiscount
            // 
            this.cboDiscount.Location = new System.Drawing.Point(140, 396);
            this.cboDiscount.Name = "cboDiscount";
            this.cboDiscount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboDiscount.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboDiscount.Size = new System.Drawing.Size(123, 20);
            this.cboDiscount.TabIndex = 8;
            this.cboDiscount.SelectedIndexChanged += new System.EventHandler(this.cboDiscount_SelectedIndexChanged);
            this.cboDiscount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboDiscount_KeyDown);
            this.cboDiscount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboDiscount_KeyPress);
            // 
            // cboStore
            // 
            this.cboStore.Location = new System.Drawing.Point(140, 361);
            this.cboStore.Name = "cboStore";
            this.cboStore.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboStore.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboStore.Size = new System.Drawing.Size(123, 20);
            this.cboStore.TabIndex = 7;
            this.cboStore.SelectedIndexChanged += new System.EventHandler(this.cboStore_SelectedIndexChanged);
            // 
            // txtDiscount
            // 
            this.txtDiscount.Enabled = false;
            this.txtDiscount.Location = new System.Drawing.Point(140, 324);
            this.txtDiscount.Name = "txtDiscount";
            this.txtDiscount.Size = new System.Drawing.Size(123, 20);
            this.txtDiscount.TabIndex = 6;
            // 
            // cmbOutDevice
            // 
            this.cmbOutDevice.Location = new System.Drawing.Point(350, 178);
            this.cmbOutDevice.Name = "cmbOutDevice";
            this.cmbOutDevice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbOutDevice.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbOutDevice.Size = new System.Drawing.Size(100, 20);
            this.cmbOutDevice.TabIndex = 49;
            this.cmbOutDevice.Visible = false;
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(154, 214);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(303, 20);
            this.txtRemark.TabIndex = 0;
            // 
            // lblRemark
            // 
            this.lblRemark.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblRemark.Location = new System.Drawing.Point(38, 217);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(52, 14);
            this.lblRemark.TabIndex = 47;
            this.lblRemark.Text = "入场时间";
            // 
            // lblCharge4
            // 
            this.lblCharge4.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblCharge4.Location = new System.Drawing.Point(38, 184);
            this.lblCharge4.Name = "lblCharge4";
            this.lblCharge4.Size = new System.Drawing.Size(52, 14);
            this.lblCharge4.TabIndex = 47;
            this.lblCharge4.Text = "入场时间";
            // 
            // lblCarOutDevice
            // 
            this.lblCarOutDevice.Location = new System.Drawing.Point(281, 181);
            this.lblCarOutDevice.Name = "lblCarOutDevice";
            this.lblCarOutDevice.Size = new System.Drawing.Size(36, 14);
            this.lblCarOutDevice.TabIndex = 47;
            this.lblCarOutDevice.Text = "放行口";
            this.lblCarOutDevice.Visible = false;
            // 
            // lblCharge3
            // 
            this.lblCharge3.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblCharge3.Location = new System.Drawing.Point(38, 155);
            this.lblCharge3.Name = "lblCharge3";
            this.lblCharge3.Size = new System.Drawing.Size(52, 14);
            this.lblCharge3.TabIndex = 47;
            this.lblCharge3.Text = "入场时间";
            // 
            // lblCharge1
            // 
            this.lblCharge1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblCharge1.Location = new System.Drawing.Point(38, 127);
            this.lblCharge1.Name = "lblCharge1";
            this.lblCharge1.Size = new System.Drawing.Size(52, 14);
            this.lblCharge1.TabIndex = 47;
            this.lblCharge1.Text = "入场时间";
            // 
            // lblStatyTime
            // 
            this.lblStatyTime.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblStatyTime.Location = new System.Drawing.Point(38, 99);
            this.lblStatyTime.Name = "lblStatyTime";
            this.lblStatyTime.Size = new System.Drawing.Size(52, 14);
            this.lblStatyTime.TabIndex = 47;
            this.lblStatyTime.Text = "入场时间";
            // 
            // lblCarOutTime
            // 
            this.lblCarOutTime.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblCarOutTime.Location = new System.Drawing.Point(38, 71);
            this.lblCarOutTime.Name = "lblCarOutTime";
            this.lblCarOutTime.Size = new System.Drawing.Size(52, 14);
            this.lblCarOutTime.TabIndex = 47;
            this.lblCarOutTime.Text = "入场时间";
            // 
            // lblCarInTime
            // 
            this.lblCarInTime.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblCarInTime.Location = new System.Drawing.Point(38, 44);
            this.lblCarInTime.Name = "lblCarInTime";
            this.lblCarInTime.Size = new System.Drawing.Size(52, 14);
            this.lblCarInTime.TabIndex = 47;
            this.lblCarInTime.Text = "入场时间";
            // 
            // lblCarNO_
            // 
            this.lblCarNO_.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblCarNO_.Appearance.Font = new System.Drawing.Font("Tahoma", 11.5F, System.Drawing.FontStyle.Bold);
            this.lblCarNO_.Location = new System.Drawing.Point(154, 13);
            this.lblCarNO_.Name = "lblCarNO_";
            this.lblCarNO_.Size = new System.Drawing.Size(88, 19);
            this.lblCarNO_.TabIndex = 46;
            this.lblCarNO_.Text = "粤B123456";
            // 
            // lblCarNO
            // 
            this.lblCarNO.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblCarNO.Location = new System.Drawing.Point(38, 16);
            this.lblCarNO.Name = "lblCarNO";
            this.lblCarNO.Size = new System.Drawing.Size(52, 14);
            this.lblCarNO.TabIndex = 45;
            this.lblCarNO.Text = "车牌号码";
            // 
            // lblCarType
            // 
            this.lblCarType.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblCarType.Location = new System.Drawing.Point(281, 16);
            this.lblCarType.Name = "lblCarType";
            this.lblCarType.Size = new System.Drawing.Size(26, 14);
            this.lblCarType.TabIndex = 44;
            this.lblCarType.Text = "车型";
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Appearance.Options.UseBackColor = true;
            this.btnCancel.Appearance.Options.UseForeColor = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.Location = new System.Drawing.Point(533, 135);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(125, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnZHCarType
            // 
            this.btnZHCarType.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnZHCarType.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnZHCarType.Appearance.Options.UseBackColor = true;
            this.btnZHCarType.Appearance.Options.UseForeColor = true;
            this.btnZHCarType.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnZHCarType.Location = new System.Drawing.Point(533, 173);
            this.btnZHCarType.Name = "btnZHCarType";
            this.btnZHCarType.Size = new System.Drawing.Size(125, 23);
            this.btnZHCarType.TabIndex = 5;
            this.btnZHCarType.Visible = false;
            this.btnZHCarType.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSoundCharge
            // 
            this.btnSoundCharge.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnSoundCharge.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnSoundCharge.Appearance.Options.UseBackColor = true;
            this.btnSoundCharge.Appearance.Options.UseForeColor = true;
            this.btnSoundCharge.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSoundCharge.Location = new System.Drawing.Point(533, 95);
            this.btnSoundCharge.Name = "btnSoundCharge";
            this.btnSoundCharge.Size = new System.Drawing.Size(125, 23);
            this.btnSoundCharge.TabIndex = 3;
            this.btnSoundCharge.Click += new System.EventHandler(this.btnSound_Click);
            // 
            // btnOpenGateFree
            // 
            this.btnOpenGateFree.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnOpenGateFree.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnOpenGateFree.Appearance.Options.UseBackColor = true;
            this.btnOpenGateFree.Appearance.Options.UseForeColor = true;
            this.btnOpenGateFree.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOpenGateFree.Location = new System.Drawing.Point(533, 57);
            this.btnOpenGateFree.Name = "btnOpenGateFree";
            this.btnOpenGateFree.Size = new System.Drawing.Size(125, 23);
            this.btnOpenGateFree.TabIndex = 2;
            this.btnOpenGateFree.Click += new System.EventHandler(this.btnOpenGateFree_Click);
            // 
            // btnOpenGate2
            // 
            this.btnOpenGate2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnOpenGate2.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnOpenGate2.Appearance.Options.UseBackColor = true;
            this.btnOpenGate2.Appearance.Options.UseForeColor = true;
            this.btnOpenGate2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOpenGate2.Location = new System.Drawing.Point(533, 208);
            this.btnOpenGate2.Name = "btnOpenGate2";
            this.btnOpenGate2.Size = new System.Drawing.Size(125, 23);
            this.btnOpenGate2.TabIndex = 6;
            this.btnOpenGate2.Visible = false;
            // 
            // lblOverStayTime
            // 
            this.lblOverStayTime.AutoSize = true;
            this.lblOverStayTime.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold);
            this.lblOverStayTime.ForeColor = System.Drawing.Color.Red;
            this.lblOverStayTime.Location = new System.Drawing.Point(335, 95);
            this.lblOverStayTime.Name = "lblOverStayTime";
            this.lblOverStayTime.Size = new System.Drawing.Size(115, 15);
            this.lblOverStayTime.TabIndex = 41;
            this.lblOverStayTime.Text = "(2010-10-10)";
            this.lblOverStayTime.Visible = false;
            // 
            // lblOverTime
            // 
            this.lblOverTime.AutoSize = true;
            this.lblOverTime.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold);
            this.lblOverTime.ForeColor = System.Drawing.Color.Red;
            this.lblOverTime.Location = new System.Drawing.Point(335, 45);
            this.lblOverTime.Name = "lblOverTime";
            this.lblOverTime.Size = new System.Drawing.Size(115, 15);
            this.lblOverTime.TabIndex = 40;
            this.lblOverTime.Text = "(2010-10-10)";
            this.lblOverTime.Visible = false;
            // 
            // line1
            // 
            this.line1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.line1.Location = new System.Drawing.Point(3, 306);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(666, 1);
            this.line1.TabIndex = 39;
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(4, 422);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(601, 54);
            this.groupBox1.TabIndex = 38;
            this.groupBox1.TabStop = false;
            // 
            // lblTicketNO
            // 
            this.lblTicketNO.AutoSize = true;
            this.lblTicketNO.Location = new System.Drawing.Point(26, 330);
            this.lblTicketNO.Name = "lblTicketNO";
            this.lblTicketNO.Size = new System.Drawing.Size(63, 14);
            this.lblTicketNO.TabIndex = 35;
            this.lblTicketNO.Text = "小票号码";
            this.lblTicketNO.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPolicy
            // 
            this.lblPolicy.AutoSize = true;
            this.lblPolicy.Location = new System.Drawing.Point(26, 399);
            this.lblPolicy.Name = "lblPolicy";
            this.lblPolicy.Size = new System.Drawing.Size(63, 14);
            this.lblPolicy.TabIndex = 34;
            this.lblPolicy.Text = "优惠策略";
            this.lblPolicy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblShop
            // 
            this.lblShop.AutoSize = true;
            this.lblShop.Location = new System.Drawing.Point(27, 367);
            this.lblShop.Name = "lblShop";
            this.lblShop.Size = new System.Drawing.Size(35, 14);
            this.lblShop.TabIndex = 33;
            this.lblShop.Text = "商铺";
            this.lblShop.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblInTime_
            // 
            this.lblInTime_.AutoSize = true;
            this.lblInTime_.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold);
            this.lblInTime_.Location = new System.Drawing.Point(150, 45);
            this.lblInTime_.Name = "lblInTime_";
            this.lblInTime_.Size = new System.Drawing.Size(178, 15);
            this.lblInTime_.TabIndex = 13;
            this.lblInTime_.Text = "2016-01-01 10:10:20";
            // 
            // lblOutTime_
            // 
            this.lblOutTime_.AutoSize = true;
            this.lblOutTime_.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold);
            this.lblOutTime_.Location = new System.Drawing.Point(150, 72);
            this.lblOutTime_.Name = "lblOutTime_";
            this.lblOutTime_.Size = new System.Drawing.Size(178, 15);
            this.lblOutTime_.TabIndex = 12;
            this.lblOutTime_.Text = "2016-01-01 10:10:20";
            // 
            // lblStayTime_
            // 
            this.lblStayTime_.AutoSize = true;
            this.lblStayTime_.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold);
            this.lblStayTime_.Location = new System.Drawing.Point(150, 99);
            this.lblStayTime_.Name = "lblStayTime_";
            this.lblStayTime_.Size = new System.Drawing.Size(48, 15);
            this.lblStayTime_.TabIndex = 14;
            this.lblStayTime_.Text = "2小时";
            // 
            // lblCharge1_
            // 
            this.lblCharge1_.AutoSize = true;
            this.lblCharge1_.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCharge1_.ForeColor = System.Drawing.Color.Red;
            this.lblCharge1_.Location = new System.Drawing.Point(150, 126);
            this.lblCharge1_.Name = "lblCharge1_";
            this.lblCharge1_.Size = new System.Drawing.Size(31, 20);
            this.lblCharge1_.TabIndex = 10;
            this.lblCharge1_.Text = "50";
            // 
            // lblYH_
            // 
            this.lblYH_.AutoSize = true;
            this.lblYH_.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblYH_.ForeColor = System.Drawing.Color.Red;
            this.lblYH_.Location = new System.Drawing.Point(150, 156);
            this.lblYH_.Name = "lblYH_";
            this.lblYH_.Size = new System.Drawing.Size(31, 20);
            this.lblYH_.TabIndex = 6;
            this.lblYH_.Text = "10";
            // 
            // lblCharge4_
            // 
            this.lblCharge4_.AutoSize = true;
            this.lblCharge4_.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCharge4_.ForeColor = System.Drawing.Color.Red;
            this.lblCharge4_.Location = new System.Drawing.Point(150, 186);
            this.lblCharge4_.Name = "lblCharge4_";
            this.lblCharge4_.Size = new System.Drawing.Size(31, 20);
            this.lblCharge4_.TabIndex = 5;
            this.lblCharge4_.Text = "40";
            // 
            // frmTempCarOpenGate
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(671, 524);
            this.ControlBox = false;
            this.Controls.Add(this.panel81);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmTempCarOpenGate";
            this.Text = "收费窗口";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmOpenGateTempCard_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmTempCarOpenGate_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmTempCarOpenGate_KeyUp);
            this.Controls.SetChildIndex(this.panel81, 0);
            this.panel81.ResumeLayout(false);
            this.panel81.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCarType_.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDiscount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboStore.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiscount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbOutDevice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblCharge4_;
        private System.Windows.Forms.Label lblYH_;
        private System.Windows.Forms.Label lblCharge1_;
        private System.Windows.Forms.Label lblStayTime_;
        private System.Windows.Forms.Label lblOutTime_;
        private System.Windows.Forms.Label lblInTime_;
        private System.Windows.Forms.Label lblPolicy;
        private System.Windows.Forms.Label lblShop;
        private System.Windows.Forms.Label lblTicketNO;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel line1;
        private System.Windows.Forms.Label lblOverStayTime;
        private System.Windows.Forms.Label lblOverTime;
        private System.Windows.Forms.Panel panel81;
        private ElsaFen.UI.ControlBase.SimpleButton2 btnOpenGate2;
        private ElsaFen.UI.ControlBase.SimpleButton2 btnOpenGateFree;
        private ElsaFen.UI.ControlBase.SimpleButton2 btnSoundCharge;
        private ElsaFen.UI.ControlBase.SimpleButton2 btnZHCarType;
        private DevExpress.XtraEditors.LabelControl lblCarNO;
        private DevExpress.XtraEditors.LabelControl lblCarNO_;
        private DevExpress.XtraEditors.LabelControl lblCarType;
        private DevExpress.XtraEditors.LabelControl lblCarInTime;
        private DevExpress.XtraEditors.LabelControl lblRemark;
        private DevExpress.XtraEditors.LabelControl lblCharge4;
        private DevExpress.XtraEditors.LabelControl lblCharge3;
        private DevExpress.XtraEditors.LabelControl lblCharge1;
        private DevExpress.XtraEditors.LabelControl lblStatyTime;
        private DevExpress.XtraEditors.LabelControl lblCarOutTime;
        private DevExpress.XtraEditors.TextEdit txtRemark;
        private DevExpress.XtraEditors.LabelControl lblCarOutDevice;
        private DevExpress.XtraEditors.ComboBoxEdit cmbOutDevice;
        private DevExpress.XtraEditors.TextEdit txtDiscount;
        private DevExpress.XtraEditors.ComboBoxEdit cboStore;
        private DevExpress.XtraEditors.ComboBoxEdit cboDiscount;
        private DevExpress.XtraGrid.GridControl dg;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gcTicketNO;
        private DevExpress.XtraGrid.Columns.GridColumn gcType;
        private DevExpress.XtraGrid.Columns.GridColumn gcValue;
        private DevExpress.XtraGrid.Columns.GridColumn gcDelete;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;
        private ElsaFen.UI.ControlBase.SimpleButton2 btnCancel;
        private DevExpress.XtraEditors.ComboBoxEdit lblCarType_;
        private ElsaFen.UI.ControlBase.SimpleButton2 btnOpenGate;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private ElsaFen.UI.ControlBase.SimpleButton2 CreatCode;
        private ElsaFen.UI.ControlBase.SimpleButton2 btnmotorcade;
        private ElsaFen.UI.ControlBase.SimpleButton2 btncancelmotorcade;
    }
}
