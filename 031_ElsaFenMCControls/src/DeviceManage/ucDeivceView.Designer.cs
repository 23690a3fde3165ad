namespace ElsaFen.MC.Controls.DeviceManage
{
    partial class ucDeivceView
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

        private void InitializeComponent()
        {
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCarType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CarTypeRemark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcOption = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.panelleftEx = new System.Windows.Forms.Panel();
            this.errorProvider = new System.Windows.Forms.ErrorProvider();
            this.panelALL = new System.Windows.Forms.Panel();
            this.panelUcMain = new System.Windows.Forms.Panel();
            this.tbPageDevice = new System.Windows.Forms.TabControl();
            this.tbSearchDevice = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBoxAdd = new System.Windows.Forms.GroupBox();
            this.ipAddressName = new ElsaFen.UI.ControlBase.IPAddress();
            this.txtPwd = new DevExpress.XtraEditors.TextEdit();
            this.txtUserName = new DevExpress.XtraEditors.TextEdit();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.lblScreenType = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.cmbOption = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbPWForDevice = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblUserName = new DevExpress.XtraEditors.LabelControl();
            this.lblDeviceType = new DevExpress.XtraEditors.LabelControl();
            this.lblDeviceName = new DevExpress.XtraEditors.LabelControl();
            this.IP = new DevExpress.XtraEditors.LabelControl();
            this.cmbDeviceType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.pictureBoxFind = new ElsaFen.UI.ControlsBase.SimpleButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBoxFind1 = new System.Windows.Forms.PictureBox();
            this.lbSearchDevice = new System.Windows.Forms.Label();
            this.listBoxDevice = new System.Windows.Forms.ListBox();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.ucButtonList1 = new ElsaFen.UI.ControlBase.ucButtonList();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            this.panelleftEx.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.panelALL.SuspendLayout();
            this.panelUcMain.SuspendLayout();
            this.tbPageDevice.SuspendLayout();
            this.tbSearchDevice.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBoxAdd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPwd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbOption.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDeviceType.Properties)).BeginInit();
            this.groupBox.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFind1)).BeginInit();
            this.panelLeft.SuspendLayout();
            this.SuspendLayout();
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Caption = "Check";
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.Tag = true;
            this.repositoryItemCheckEdit1.ValueUnchecked = ((short)(0));
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // gridView1
            // 
            this.gridView1.Appearance.HeaderPanel.FontSizeDelta = 1;
            this.gridView1.Appearance.HeaderPanel.Options.UseFont = true;
            this.gridView1.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gridView1.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridView1.Appearance.HeaderPanel.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gridView1.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridView1.Appearance.Row.Options.UseTextOptions = true;
            this.gridView1.Appearance.Row.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.id,
            this.gcName,
            this.gcCarType,
            this.CarTypeRemark,
            this.gcOption});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDown;
            this.gridView1.OptionsSelection.CheckBoxSelectorColumnWidth = 25;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.True;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridView1_SelectionChanged);
            this.gridView1.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridView1_CustomColumnDisplayText);
            // 
            // id
            // 
            this.id.Caption = "id";
            this.id.FieldName = "id";
            this.id.Name = "id";
            this.id.Width = 40;
            // 
            // gcName
            // 
            this.gcName.Caption = "名称";
            this.gcName.ColumnEdit = this.repositoryItemTextEdit1;
            this.gcName.FieldName = "name";
            this.gcName.Name = "gcName";
            this.gcName.OptionsColumn.AllowEdit = false;
            this.gcName.OptionsColumn.ReadOnly = true;
            this.gcName.Visible = true;
            this.gcName.VisibleIndex = 0;
            this.gcName.Width = 85;
            // 
            // gcCarType
            // 
            this.gcCarType.Caption = "类型";
            this.gcCarType.FieldName = "device_type";
            this.gcCarType.Name = "gcCarType";
            this.gcCarType.OptionsColumn.AllowEdit = false;
            this.gcCarType.OptionsColumn.ReadOnly = true;
            this.gcCarType.Visible = true;
            this.gcCarType.VisibleIndex = 1;
            this.gcCarType.Width = 69;
            // 
            // CarTypeRemark
            // 
            this.CarTypeRemark.Caption = "IP";
            this.CarTypeRemark.FieldName = "ip_address";
            this.CarTypeRemark.Name = "CarTypeRemark";
            this.CarTypeRemark.OptionsColumn.AllowEdit = false;
            this.CarTypeRemark.OptionsColumn.ReadOnly = true;
            this.CarTypeRemark.Visible = true;
            this.CarTypeRemark.VisibleIndex = 2;
            this.CarTypeRemark.Width = 128;
            // 
            // gcOption
            // 
            this.gcOption.Caption = "视频口位置";
            this.gcOption.FieldName = "avoption";
            this.gcOption.Name = "gcOption";
            this.gcOption.OptionsColumn.AllowEdit = false;
            this.gcOption.Width = 97;
            // 
            // gridControl1
            // 
            this.gridControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1,
            this.repositoryItemTextEdit1,
            this.repositoryItemCheckEdit2});
            this.gridControl1.Size = new System.Drawing.Size(320, 519);
            this.gridControl1.TabIndex = 11;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // repositoryItemCheckEdit2
            // 
            this.repositoryItemCheckEdit2.AutoHeight = false;
            this.repositoryItemCheckEdit2.Caption = "Check";
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            // 
            // panelleftEx
            // 
            this.panelleftEx.Controls.Add(this.gridControl1);
            this.panelleftEx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelleftEx.Location = new System.Drawing.Point(0, 0);
            this.panelleftEx.Name = "panelleftEx";
            this.panelleftEx.Size = new System.Drawing.Size(320, 519);
            this.panelleftEx.TabIndex = 13;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // panelALL
            // 
            this.panelALL.Controls.Add(this.panelUcMain);
            this.panelALL.Controls.Add(this.panelLeft);
            this.panelALL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelALL.Location = new System.Drawing.Point(0, 0);
            this.panelALL.Name = "panelALL";
            this.panelALL.Size = new System.Drawing.Size(1187, 519);
            this.panelALL.TabIndex = 1;
            // 
            // panelUcMain
            // 
            this.panelUcMain.BackColor = System.Drawing.Color.FromArgb(243, 245, 249);
            this.panelUcMain.Controls.Add(this.tbPageDevice);
            this.panelUcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelUcMain.Location = new System.Drawing.Point(320, 0);
            this.panelUcMain.Name = "panelUcMain";
            this.panelUcMain.Size = new System.Drawing.Size(867, 519);
            this.panelUcMain.TabIndex = 1;
            // 
            // tbPageDevice
            // 
            this.tbPageDevice.Controls.Add(this.tbSearchDevice);
            this.tbPageDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbPageDevice.Location = new System.Drawing.Point(0, 0);
            this.tbPageDevice.Name = "tbPageDevice";
            this.tbPageDevice.SelectedIndex = 0;
            this.tbPageDevice.Size = new System.Drawing.Size(867, 519);
            this.tbPageDevice.TabIndex = 67;
            // 
            // tbSearchDevice
            // 
            this.tbSearchDevice.Controls.Add(this.groupBox1);
            this.tbSearchDevice.Location = new System.Drawing.Point(4, 23);
            this.tbSearchDevice.Name = "tbSearchDevice";
            this.tbSearchDevice.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.tbSearchDevice.Size = new System.Drawing.Size(859, 492);
            this.tbSearchDevice.TabIndex = 0;
            this.tbSearchDevice.Text = "Device Information";
            this.tbSearchDevice.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.FromArgb(243, 245, 249);
            this.groupBox1.Controls.Add(this.groupBoxAdd);
            this.groupBox1.Controls.Add(this.groupBox);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(853, 486);
            this.groupBox1.TabIndex = 67;
            this.groupBox1.TabStop = false;
            // 
            // groupBoxAdd
            // 
            this.groupBoxAdd.Controls.Add(this.ipAddressName);
            this.groupBoxAdd.Controls.Add(this.txtPwd);
            this.groupBoxAdd.Controls.Add(this.txtUserName);
            this.groupBoxAdd.Controls.Add(this.txtName);
            this.groupBoxAdd.Controls.Add(this.lblScreenType);
            this.groupBoxAdd.Controls.Add(this.labelControl2);
            this.groupBoxAdd.Controls.Add(this.cmbOption);
            this.groupBoxAdd.Controls.Add(this.lbPWForDevice);
            this.groupBoxAdd.Controls.Add(this.labelControl4);
            this.groupBoxAdd.Controls.Add(this.labelControl3);
            this.groupBoxAdd.Controls.Add(this.labelControl1);
            this.groupBoxAdd.Controls.Add(this.lblUserName);
            this.groupBoxAdd.Controls.Add(this.lblDeviceType);
            this.groupBoxAdd.Controls.Add(this.lblDeviceName);
            this.groupBoxAdd.Controls.Add(this.IP);
            this.groupBoxAdd.Controls.Add(this.cmbDeviceType);
            this.groupBoxAdd.Location = new System.Drawing.Point(47, 233);
            this.groupBoxAdd.Name = "groupBoxAdd";
            this.groupBoxAdd.Size = new System.Drawing.Size(730, 188);
            this.groupBoxAdd.TabIndex = 67;
            this.groupBoxAdd.TabStop = false;
            this.groupBoxAdd.Text = "添加设备";
            // 
            // ipAddressName
            // 
            this.ipAddressName.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ipAddressName.BackColor = System.Drawing.Color.White;
            this.ipAddressName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ipAddressName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipAddressName.IPValue = "...";
            this.ipAddressName.Location = new System.Drawing.Point(398, 51);
            this.ipAddressName.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ipAddressName.Name = "ipAddressName";
            this.ipAddressName.Size = new System.Drawing.Size(190, 25);
            this.ipAddressName.TabIndex = 1;
            // 
            // txtPwd
            // 
            this.txtPwd.EditValue = "admin";
            this.txtPwd.Location = new System.Drawing.Point(398, 96);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.Properties.UseSystemPasswordChar = true;
            this.txtPwd.Size = new System.Drawing.Size(190, 20);
            this.txtPwd.TabIndex = 3;
            // 
            // txtUserName
            // 
            this.txtUserName.EditValue = "admin";
            this.txtUserName.Location = new System.Drawing.Point(117, 99);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(157, 20);
            this.txtUserName.TabIndex = 2;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(117, 55);
            this.txtName.Name = "txtName";
            this.txtName.Properties.MaxLength = 15;
            this.txtName.Size = new System.Drawing.Size(157, 20);
            this.txtName.TabIndex = 0;
            // 
            // lblScreenType
            // 
            this.lblScreenType.Location = new System.Drawing.Point(302, 141);
            this.lblScreenType.Name = "lblScreenType";
            this.lblScreenType.Size = new System.Drawing.Size(60, 14);
            this.lblScreenType.TabIndex = 12;
            this.lblScreenType.Text = "显示屏类型";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl2.Location = new System.Drawing.Point(640, 57);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(7, 14);
            this.labelControl2.TabIndex = 12;
            this.labelControl2.Text = "*";
            // 
            // cmbOption
            // 
            this.cmbOption.EditValue = "双色";
            this.cmbOption.Location = new System.Drawing.Point(398, 136);
            this.cmbOption.Name = "cmbOption";
            this.cmbOption.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbOption.Properties.Items.AddRange(new object[] {
            "单色",
            "双色"});
            this.cmbOption.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbOption.Size = new System.Drawing.Size(159, 20);
            this.cmbOption.TabIndex = 5;
            // 
            // lbPWForDevice
            // 
            this.lbPWForDevice.Location = new System.Drawing.Point(341, 103);
            this.lbPWForDevice.Name = "lbPWForDevice";
            this.lbPWForDevice.Size = new System.Drawing.Size(24, 14);
            this.lbPWForDevice.TabIndex = 12;
            this.lbPWForDevice.Text = "密码";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl4.Location = new System.Drawing.Point(640, 105);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(7, 14);
            this.labelControl4.TabIndex = 12;
            this.labelControl4.Text = "*";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl3.Location = new System.Drawing.Point(285, 144);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(7, 14);
            this.labelControl3.TabIndex = 12;
            this.labelControl3.Text = "*";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl1.Location = new System.Drawing.Point(285, 58);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(7, 14);
            this.labelControl1.TabIndex = 12;
            this.labelControl1.Text = "*";
            // 
            // lblUserName
            // 
            this.lblUserName.Location = new System.Drawing.Point(25, 103);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(48, 14);
            this.lblUserName.TabIndex = 12;
            this.lblUserName.Text = "用户名称";
            // 
            // lblDeviceType
            // 
            this.lblDeviceType.Location = new System.Drawing.Point(25, 144);
            this.lblDeviceType.Name = "lblDeviceType";
            this.lblDeviceType.Size = new System.Drawing.Size(48, 14);
            this.lblDeviceType.TabIndex = 12;
            this.lblDeviceType.Text = "设备类型";
            // 
            // lblDeviceName
            // 
            this.lblDeviceName.Location = new System.Drawing.Point(25, 58);
            this.lblDeviceName.Name = "lblDeviceName";
            this.lblDeviceName.Size = new System.Drawing.Size(48, 14);
            this.lblDeviceName.TabIndex = 12;
            this.lblDeviceName.Text = "设备名称";
            // 
            // IP
            // 
            this.IP.Location = new System.Drawing.Point(325, 58);
            this.IP.Name = "IP";
            this.IP.Size = new System.Drawing.Size(39, 14);
            this.IP.TabIndex = 12;
            this.IP.Text = "IP 地址";
            // 
            // cmbDeviceType
            // 
            this.cmbDeviceType.Location = new System.Drawing.Point(117, 138);
            this.cmbDeviceType.Name = "cmbDeviceType";
            this.cmbDeviceType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbDeviceType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbDeviceType.Size = new System.Drawing.Size(157, 20);
            this.cmbDeviceType.TabIndex = 4;
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.pictureBoxFind);
            this.groupBox.Controls.Add(this.panel1);
            this.groupBox.Controls.Add(this.listBoxDevice);
            this.groupBox.Location = new System.Drawing.Point(47, 33);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(730, 194);
            this.groupBox.TabIndex = 0;
            this.groupBox.TabStop = false;
            this.groupBox.Text = "设备搜索";
            // 
            // pictureBoxFind
            // 
            this.pictureBoxFind.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxFind.DialogResult = System.Windows.Forms.DialogResult.None;
            this.pictureBoxFind.ForeColor = System.Drawing.Color.White;
            this.pictureBoxFind.Location = new System.Drawing.Point(388, 21);
            this.pictureBoxFind.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pictureBoxFind.Name = "pictureBoxFind";
            this.pictureBoxFind.Size = new System.Drawing.Size(113, 19);
            this.pictureBoxFind.TabIndex = 67;
            this.pictureBoxFind.Click += new System.EventHandler(this.pictureBoxFind_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.panel1.Controls.Add(this.pictureBoxFind1);
            this.panel1.Controls.Add(this.lbSearchDevice);
            this.panel1.Location = new System.Drawing.Point(398, 157);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(75, 30);
            this.panel1.TabIndex = 66;
            this.panel1.Visible = false;
            // 
            // pictureBoxFind1
            // 
            this.pictureBoxFind1.BackColor = System.Drawing.Color.FromArgb(122, 193, 67);
            this.pictureBoxFind1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxFind1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBoxFind1.Image = ElsaFen.MC.Controls.Properties.Resources.Find;
            this.pictureBoxFind1.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxFind1.Name = "pictureBoxFind1";
            this.pictureBoxFind1.Size = new System.Drawing.Size(27, 30);
            this.pictureBoxFind1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxFind1.TabIndex = 64;
            this.pictureBoxFind1.TabStop = false;
            this.pictureBoxFind1.Click += new System.EventHandler(this.pictureBoxFind_Click);
            this.pictureBoxFind1.MouseLeave += new System.EventHandler(this.pictureBoxFind_MouseLeave);
            this.pictureBoxFind1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxFind_MouseMove);
            // 
            // lbSearchDevice
            // 
            this.lbSearchDevice.BackColor = System.Drawing.Color.FromArgb(122, 193, 67);
            this.lbSearchDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbSearchDevice.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbSearchDevice.Location = new System.Drawing.Point(0, 0);
            this.lbSearchDevice.Name = "lbSearchDevice";
            this.lbSearchDevice.Size = new System.Drawing.Size(75, 30);
            this.lbSearchDevice.TabIndex = 65;
            this.lbSearchDevice.Text = "搜索  ";
            this.lbSearchDevice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbSearchDevice.Click += new System.EventHandler(this.pictureBoxFind_Click);
            this.lbSearchDevice.MouseLeave += new System.EventHandler(this.pictureBoxFind_MouseLeave);
            this.lbSearchDevice.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxFind_MouseMove);
            // 
            // listBoxDevice
            // 
            this.listBoxDevice.BackColor = System.Drawing.Color.FromArgb(243, 245, 249);
            this.listBoxDevice.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.listBoxDevice.FormattingEnabled = true;
            this.listBoxDevice.ItemHeight = 16;
            this.listBoxDevice.Location = new System.Drawing.Point(25, 21);
            this.listBoxDevice.Name = "listBoxDevice";
            this.listBoxDevice.ScrollAlwaysVisible = true;
            this.listBoxDevice.Size = new System.Drawing.Size(349, 164);
            this.listBoxDevice.TabIndex = 0;
            // 
            // panelLeft
            // 
            this.panelLeft.Controls.Add(this.panelleftEx);
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft.Location = new System.Drawing.Point(0, 0);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(320, 519);
            this.panelLeft.TabIndex = 0;
            // 
            // ucButtonList1
            // 
            this.ucButtonList1.Location = new System.Drawing.Point(0, 0);
            this.ucButtonList1.Margin = new System.Windows.Forms.Padding(0);
            this.ucButtonList1.Name = "ucButtonList1";
            this.ucButtonList1.Size = new System.Drawing.Size(447, 39);
            this.ucButtonList1.TabIndex = 0;
            // 
            // ucDeivceView
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelALL);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ucDeivceView";
            this.Size = new System.Drawing.Size(1187, 519);
            this.Load += new System.EventHandler(this.frmCardType_Load);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            this.panelleftEx.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.panelALL.ResumeLayout(false);
            this.panelUcMain.ResumeLayout(false);
            this.tbPageDevice.ResumeLayout(false);
            this.tbSearchDevice.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBoxAdd.ResumeLayout(false);
            this.groupBoxAdd.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPwd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbOption.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDeviceType.Properties)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFind1)).EndInit();
            this.panelLeft.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gcName;
        private DevExpress.XtraGrid.Columns.GridColumn CarTypeRemark;
        private DevExpress.XtraGrid.Columns.GridColumn gcCarType;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Columns.GridColumn id;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn gcOption;
        private System.Windows.Forms.Panel panelleftEx;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.Panel panelALL;
        private System.Windows.Forms.Panel panelLeft;
        private System.Windows.Forms.Panel panelUcMain;
        private ElsaFen.UI.ControlBase.ucButtonList ucButtonList1;
        private System.Windows.Forms.TabControl tbPageDevice;
        private System.Windows.Forms.TabPage tbSearchDevice;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBoxAdd;
        private ElsaFen.UI.ControlBase.IPAddress ipAddressName;
        private DevExpress.XtraEditors.TextEdit txtPwd;
        private DevExpress.XtraEditors.TextEdit txtUserName;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.LabelControl lblScreenType;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ComboBoxEdit cmbOption;
        private DevExpress.XtraEditors.LabelControl lbPWForDevice;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lblUserName;
        private DevExpress.XtraEditors.LabelControl lblDeviceType;
        private DevExpress.XtraEditors.LabelControl lblDeviceName;
        private DevExpress.XtraEditors.LabelControl IP;
        private DevExpress.XtraEditors.ComboBoxEdit cmbDeviceType;
        private System.Windows.Forms.GroupBox groupBox;
        private System.Windows.Forms.Label lbSearchDevice;
        private System.Windows.Forms.ListBox listBoxDevice;
        private System.Windows.Forms.PictureBox pictureBoxFind1;
        private System.Windows.Forms.Panel panel1;
        private ElsaFen.UI.ControlsBase.SimpleButton pictureBoxFind;
    }
}
