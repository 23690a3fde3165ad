namespace CyriNex
{
    partial class UCMainView
    {
        private System.ComponentModel.IContainer components = null;

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tlpRight2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblCarNumInfo = new System.Windows.Forms.Label();
            this.lblCarNum = new System.Windows.Forms.Label();
            this.picCarNum = new System.Windows.Forms.PictureBox();
            this.tlpRight9 = new System.Windows.Forms.TableLayoutPanel();
            this.lblReceivableMoney = new System.Windows.Forms.Label();
            this.lblReceivableMoneyInfo = new System.Windows.Forms.Label();
            this.picPrint = new System.Windows.Forms.PictureBox();
            this.picSong = new System.Windows.Forms.PictureBox();
            this.tlpRight8 = new System.Windows.Forms.TableLayoutPanel();
            this.lblMoneyState = new System.Windows.Forms.Label();
            this.lblAbatementMoney = new System.Windows.Forms.Label();
            this.lblAbatementMoneyInfo = new System.Windows.Forms.Label();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.lblOrderMoneyInfo = new System.Windows.Forms.Label();
            this.lblOrderMoney = new System.Windows.Forms.Label();
            this.picWeixinPay = new System.Windows.Forms.PictureBox();
            this.tlpRight5 = new System.Windows.Forms.TableLayoutPanel();
            this.lblStopTime = new System.Windows.Forms.Label();
            this.lblStopTimeInfo = new System.Windows.Forms.Label();
            this.tlpRight4 = new System.Windows.Forms.TableLayoutPanel();
            this.lblOutTime = new System.Windows.Forms.Label();
            this.lblOutTimeInfo = new System.Windows.Forms.Label();
            this.tlpRight3 = new System.Windows.Forms.TableLayoutPanel();
            this.lblInTime = new System.Windows.Forms.Label();
            this.lblInTimeInfo = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbCarType = new System.Windows.Forms.ComboBox();
            this.lblCarTypeInfo = new System.Windows.Forms.Label();
            this.lblCarType = new System.Windows.Forms.Label();
            this.lblSellerV = new System.Windows.Forms.Label();
            this.lblSeller = new System.Windows.Forms.Label();
            this.cmbSeller = new System.Windows.Forms.ComboBox();
            this.lblAbatementTypeV = new System.Windows.Forms.Label();
            this.lblAbatementType = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.cmbAbatementType = new System.Windows.Forms.ComboBox();
            this.lblFreeCode = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.txtFreeCode = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlMainView = new System.Windows.Forms.Panel();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.tlpBack = new System.Windows.Forms.TableLayoutPanel();
            this.tlpLeft = new System.Windows.Forms.TableLayoutPanel();
            this.pnlMinView = new System.Windows.Forms.Panel();
            this.tableLayoutPanel15 = new System.Windows.Forms.TableLayoutPanel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.lblViewLayout = new System.Windows.Forms.Label();
            this.panel16 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.rb3_3 = new System.Windows.Forms.RadioButton();
            this.rb2_2 = new System.Windows.Forms.RadioButton();
            this.rb1_1 = new System.Windows.Forms.RadioButton();
            this.pnlRight = new System.Windows.Forms.Panel();
            this.tlpRightMain = new System.Windows.Forms.TableLayoutPanel();
            this.lvCarInOutInfo = new System.Windows.Forms.ListView();
            this.clhCarNum = new System.Windows.Forms.ColumnHeader();
            this.clhCarType = new System.Windows.Forms.ColumnHeader();
            this.clhInTime = new System.Windows.Forms.ColumnHeader();
            this.clhOutTime = new System.Windows.Forms.ColumnHeader();
            this.clhEventType = new System.Windows.Forms.ColumnHeader();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblInOutNote = new System.Windows.Forms.Label();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.lblOutSure = new System.Windows.Forms.Label();
            this.lblPriorityOutPart = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cmbPriorityOutPart = new System.Windows.Forms.ComboBox();
            this.pnlInSure = new System.Windows.Forms.Panel();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.lblInSure = new System.Windows.Forms.Label();
            this.lblPriorityInPart = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cmbPriorityInPart = new System.Windows.Forms.ComboBox();
            this.pnlRightBottom = new System.Windows.Forms.Panel();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlRightTop = new System.Windows.Forms.Panel();
            this.pnlOutMessage = new System.Windows.Forms.Panel();
            this.gbSail = new System.Windows.Forms.GroupBox();
            this.cbSail = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lblFreeCodeV = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btnFree = new Controls_ZHW.CustomeButton();
            this.btnSure = new Controls_ZHW.CustomeButton();
            this.btnChannel = new Controls_ZHW.CustomeButton();
            this.btnExceptionOpen = new Controls_ZHW.CustomeButton();
            this.tlpRight2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCarNum)).BeginInit();
            this.tlpRight9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSong)).BeginInit();
            this.tlpRight8.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picWeixinPay)).BeginInit();
            this.tlpRight5.SuspendLayout();
            this.tlpRight4.SuspendLayout();
            this.tlpRight3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            this.tableLayoutPanel12.SuspendLayout();
            this.tableLayoutPanel13.SuspendLayout();
            this.tlpBack.SuspendLayout();
            this.tlpLeft.SuspendLayout();
            this.tableLayoutPanel15.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel16.SuspendLayout();
            this.pnlRight.SuspendLayout();
            this.tlpRightMain.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.panel5.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlRightBottom.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.pnlOutMessage.SuspendLayout();
            this.gbSail.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpRight2
            // 
            this.tlpRight2.ColumnCount = 4;
            this.tlpRight2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpRight2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRight2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpRight2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpRight2.Controls.Add(this.lblCarNumInfo, 0, 0);
            this.tlpRight2.Controls.Add(this.lblCarNum, 0, 0);
            this.tlpRight2.Controls.Add(this.picCarNum, 2, 0);
            this.tlpRight2.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpRight2.Location = new System.Drawing.Point(0, 0);
            this.tlpRight2.Margin = new System.Windows.Forms.Padding(0);
            this.tlpRight2.Name = "tlpRight2";
            this.tlpRight2.RowCount = 1;
            this.tlpRight2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRight2.Size = new System.Drawing.Size(259, 23);
            this.tlpRight2.TabIndex = 34;
            // 
            // lblCarNumInfo
            // 
            this.lblCarNumInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCarNumInfo.Font = new System.Drawing.Font("宋体", 11F);
            this.lblCarNumInfo.ForeColor = System.Drawing.Color.Red;
            this.lblCarNumInfo.Location = new System.Drawing.Point(123, 3);
            this.lblCarNumInfo.Margin = new System.Windows.Forms.Padding(3);
            this.lblCarNumInfo.Name = "lblCarNumInfo";
            this.lblCarNumInfo.Size = new System.Drawing.Size(85, 17);
            this.lblCarNumInfo.TabIndex = 5;
            this.lblCarNumInfo.Text = "--";
            this.lblCarNumInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCarNum
            // 
            this.lblCarNum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCarNum.Font = new System.Drawing.Font("宋体", 11F);
            this.lblCarNum.Location = new System.Drawing.Point(3, 3);
            this.lblCarNum.Margin = new System.Windows.Forms.Padding(3);
            this.lblCarNum.Name = "lblCarNum";
            this.lblCarNum.Size = new System.Drawing.Size(114, 17);
            this.lblCarNum.TabIndex = 4;
            this.lblCarNum.Text = "车牌号码:";
            this.lblCarNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picCarNum
            // 
            this.picCarNum.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picCarNum.BackgroundImage = global::CyriNex.Properties.Resources.Search;
            this.picCarNum.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picCarNum.ImageLocation = "";
            this.picCarNum.Location = new System.Drawing.Point(213, 1);
            this.picCarNum.Margin = new System.Windows.Forms.Padding(0);
            this.picCarNum.Name = "picCarNum";
            this.picCarNum.Size = new System.Drawing.Size(20, 20);
            this.picCarNum.TabIndex = 6;
            this.picCarNum.TabStop = false;
            this.picCarNum.Click += new System.EventHandler(this.picCarNumEdit_Click);
            // 
            // tlpRight9
            // 
            this.tlpRight9.ColumnCount = 4;
            this.tlpRight9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpRight9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRight9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpRight9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpRight9.Controls.Add(this.lblReceivableMoney, 0, 0);
            this.tlpRight9.Controls.Add(this.lblReceivableMoneyInfo, 1, 0);
            this.tlpRight9.Controls.Add(this.picPrint, 3, 0);
            this.tlpRight9.Controls.Add(this.picSong, 2, 0);
            this.tlpRight9.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpRight9.Location = new System.Drawing.Point(0, 161);
            this.tlpRight9.Margin = new System.Windows.Forms.Padding(0);
            this.tlpRight9.Name = "tlpRight9";
            this.tlpRight9.RowCount = 1;
            this.tlpRight9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRight9.Size = new System.Drawing.Size(259, 23);
            this.tlpRight9.TabIndex = 41;
            // 
            // lblReceivableMoney
            // 
            this.lblReceivableMoney.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblReceivableMoney.Font = new System.Drawing.Font("宋体", 11F);
            this.lblReceivableMoney.Location = new System.Drawing.Point(3, 0);
            this.lblReceivableMoney.Name = "lblReceivableMoney";
            this.lblReceivableMoney.Size = new System.Drawing.Size(114, 23);
            this.lblReceivableMoney.TabIndex = 19;
            this.lblReceivableMoney.Text = "实收金额:";
            this.lblReceivableMoney.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblReceivableMoneyInfo
            // 
            this.lblReceivableMoneyInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblReceivableMoneyInfo.Font = new System.Drawing.Font("宋体", 11F);
            this.lblReceivableMoneyInfo.ForeColor = System.Drawing.Color.Red;
            this.lblReceivableMoneyInfo.Location = new System.Drawing.Point(123, 0);
            this.lblReceivableMoneyInfo.Name = "lblReceivableMoneyInfo";
            this.lblReceivableMoneyInfo.Size = new System.Drawing.Size(85, 22);
            this.lblReceivableMoneyInfo.TabIndex = 20;
            this.lblReceivableMoneyInfo.Text = "--";
            this.lblReceivableMoneyInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picPrint
            // 
            this.picPrint.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picPrint.BackgroundImage = global::CyriNex.Properties.Resources.print;
            this.picPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picPrint.ImageLocation = "";
            this.picPrint.Location = new System.Drawing.Point(237, 1);
            this.picPrint.Margin = new System.Windows.Forms.Padding(0);
            this.picPrint.Name = "picPrint";
            this.picPrint.Size = new System.Drawing.Size(20, 20);
            this.picPrint.TabIndex = 23;
            this.picPrint.TabStop = false;
            // 
            // picSong
            // 
            this.picSong.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picSong.BackgroundImage = global::CyriNex.Properties.Resources.Song;
            this.picSong.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picSong.ImageLocation = "";
            this.picSong.Location = new System.Drawing.Point(213, 1);
            this.picSong.Margin = new System.Windows.Forms.Padding(0);
            this.picSong.Name = "picSong";
            this.picSong.Size = new System.Drawing.Size(20, 20);
            this.picSong.TabIndex = 24;
            this.picSong.TabStop = false;
            this.picSong.Click += new System.EventHandler(this.picSong_Click);
            // 
            // tlpRight8
            // 
            this.tlpRight8.ColumnCount = 3;
            this.tlpRight8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpRight8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRight8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tlpRight8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpRight8.Controls.Add(this.lblMoneyState, 2, 0);
            this.tlpRight8.Controls.Add(this.lblAbatementMoney, 0, 0);
            this.tlpRight8.Controls.Add(this.lblAbatementMoneyInfo, 1, 0);
            this.tlpRight8.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpRight8.Location = new System.Drawing.Point(0, 138);
            this.tlpRight8.Margin = new System.Windows.Forms.Padding(0);
            this.tlpRight8.Name = "tlpRight8";
            this.tlpRight8.RowCount = 1;
            this.tlpRight8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRight8.Size = new System.Drawing.Size(259, 23);
            this.tlpRight8.TabIndex = 40;
            // 
            // lblMoneyState
            // 
            this.lblMoneyState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMoneyState.Font = new System.Drawing.Font("宋体", 11F);
            this.lblMoneyState.Location = new System.Drawing.Point(214, 0);
            this.lblMoneyState.Name = "lblMoneyState";
            this.lblMoneyState.Size = new System.Drawing.Size(42, 23);
            this.lblMoneyState.TabIndex = 48;
            this.lblMoneyState.Text = "未付";
            this.lblMoneyState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAbatementMoney
            // 
            this.lblAbatementMoney.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAbatementMoney.Font = new System.Drawing.Font("宋体", 11F);
            this.lblAbatementMoney.Location = new System.Drawing.Point(3, 3);
            this.lblAbatementMoney.Margin = new System.Windows.Forms.Padding(3);
            this.lblAbatementMoney.Name = "lblAbatementMoney";
            this.lblAbatementMoney.Size = new System.Drawing.Size(114, 17);
            this.lblAbatementMoney.TabIndex = 17;
            this.lblAbatementMoney.Text = "优惠金额:";
            this.lblAbatementMoney.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAbatementMoneyInfo
            // 
            this.lblAbatementMoneyInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAbatementMoneyInfo.Font = new System.Drawing.Font("宋体", 11F);
            this.lblAbatementMoneyInfo.Location = new System.Drawing.Point(123, 0);
            this.lblAbatementMoneyInfo.Name = "lblAbatementMoneyInfo";
            this.lblAbatementMoneyInfo.Size = new System.Drawing.Size(85, 22);
            this.lblAbatementMoneyInfo.TabIndex = 18;
            this.lblAbatementMoneyInfo.Text = "--";
            this.lblAbatementMoneyInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 4;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel4.Controls.Add(this.lblOrderMoneyInfo, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.lblOrderMoney, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.picWeixinPay, 2, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 115);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(259, 23);
            this.tableLayoutPanel4.TabIndex = 47;
            // 
            // lblOrderMoneyInfo
            // 
            this.lblOrderMoneyInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOrderMoneyInfo.Font = new System.Drawing.Font("宋体", 11F);
            this.lblOrderMoneyInfo.Location = new System.Drawing.Point(123, 0);
            this.lblOrderMoneyInfo.Name = "lblOrderMoneyInfo";
            this.lblOrderMoneyInfo.Size = new System.Drawing.Size(85, 22);
            this.lblOrderMoneyInfo.TabIndex = 16;
            this.lblOrderMoneyInfo.Text = "--";
            this.lblOrderMoneyInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOrderMoney
            // 
            this.lblOrderMoney.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOrderMoney.Font = new System.Drawing.Font("宋体", 11F);
            this.lblOrderMoney.Location = new System.Drawing.Point(3, 3);
            this.lblOrderMoney.Margin = new System.Windows.Forms.Padding(3);
            this.lblOrderMoney.Name = "lblOrderMoney";
            this.lblOrderMoney.Size = new System.Drawing.Size(114, 17);
            this.lblOrderMoney.TabIndex = 15;
            this.lblOrderMoney.Text = "应收金额:";
            this.lblOrderMoney.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picWeixinPay
            // 
            this.picWeixinPay.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picWeixinPay.BackgroundImage = global::CyriNex.Properties.Resources.weixinPay;
            this.picWeixinPay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picWeixinPay.ImageLocation = "";
            this.picWeixinPay.Location = new System.Drawing.Point(213, 1);
            this.picWeixinPay.Margin = new System.Windows.Forms.Padding(0);
            this.picWeixinPay.Name = "picWeixinPay";
            this.picWeixinPay.Size = new System.Drawing.Size(20, 20);
            this.picWeixinPay.TabIndex = 17;
            this.picWeixinPay.TabStop = false;
            this.picWeixinPay.Click += new System.EventHandler(this.picWeixinPay_Click);
            // 
            // tlpRight5
            // 
            this.tlpRight5.ColumnCount = 3;
            this.tlpRight5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpRight5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRight5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.tlpRight5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpRight5.Controls.Add(this.lblStopTime, 0, 0);
            this.tlpRight5.Controls.Add(this.lblStopTimeInfo, 1, 0);
            this.tlpRight5.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpRight5.Location = new System.Drawing.Point(0, 92);
            this.tlpRight5.Margin = new System.Windows.Forms.Padding(0);
            this.tlpRight5.Name = "tlpRight5";
            this.tlpRight5.RowCount = 1;
            this.tlpRight5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRight5.Size = new System.Drawing.Size(259, 23);
            this.tlpRight5.TabIndex = 37;
            // 
            // lblStopTime
            // 
            this.lblStopTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStopTime.Font = new System.Drawing.Font("宋体", 11F);
            this.lblStopTime.Location = new System.Drawing.Point(3, 3);
            this.lblStopTime.Margin = new System.Windows.Forms.Padding(3);
            this.lblStopTime.Name = "lblStopTime";
            this.lblStopTime.Size = new System.Drawing.Size(114, 17);
            this.lblStopTime.TabIndex = 9;
            this.lblStopTime.Text = "停车时间:";
            this.lblStopTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblStopTimeInfo
            // 
            this.lblStopTimeInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStopTimeInfo.Font = new System.Drawing.Font("宋体", 11F);
            this.lblStopTimeInfo.Location = new System.Drawing.Point(123, 0);
            this.lblStopTimeInfo.Name = "lblStopTimeInfo";
            this.lblStopTimeInfo.Size = new System.Drawing.Size(119, 22);
            this.lblStopTimeInfo.TabIndex = 10;
            this.lblStopTimeInfo.Text = "--";
            // 
            // tlpRight4
            // 
            this.tlpRight4.ColumnCount = 3;
            this.tlpRight4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpRight4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRight4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.tlpRight4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpRight4.Controls.Add(this.lblOutTime, 0, 0);
            this.tlpRight4.Controls.Add(this.lblOutTimeInfo, 1, 0);
            this.tlpRight4.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpRight4.Location = new System.Drawing.Point(0, 69);
            this.tlpRight4.Margin = new System.Windows.Forms.Padding(0);
            this.tlpRight4.Name = "tlpRight4";
            this.tlpRight4.RowCount = 1;
            this.tlpRight4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRight4.Size = new System.Drawing.Size(259, 23);
            this.tlpRight4.TabIndex = 36;
            // 
            // lblOutTime
            // 
            this.lblOutTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOutTime.Font = new System.Drawing.Font("宋体", 11F);
            this.lblOutTime.Location = new System.Drawing.Point(3, 3);
            this.lblOutTime.Margin = new System.Windows.Forms.Padding(3);
            this.lblOutTime.Name = "lblOutTime";
            this.lblOutTime.Size = new System.Drawing.Size(114, 17);
            this.lblOutTime.TabIndex = 7;
            this.lblOutTime.Text = "出场时间:";
            this.lblOutTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOutTimeInfo
            // 
            this.lblOutTimeInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOutTimeInfo.Font = new System.Drawing.Font("宋体", 11F);
            this.lblOutTimeInfo.Location = new System.Drawing.Point(123, 0);
            this.lblOutTimeInfo.Name = "lblOutTimeInfo";
            this.lblOutTimeInfo.Size = new System.Drawing.Size(119, 22);
            this.lblOutTimeInfo.TabIndex = 8;
            this.lblOutTimeInfo.Text = "--";
            this.lblOutTimeInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tlpRight3
            // 
            this.tlpRight3.ColumnCount = 3;
            this.tlpRight3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpRight3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRight3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.tlpRight3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpRight3.Controls.Add(this.lblInTime, 0, 0);
            this.tlpRight3.Controls.Add(this.lblInTimeInfo, 1, 0);
            this.tlpRight3.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpRight3.Location = new System.Drawing.Point(0, 46);
            this.tlpRight3.Margin = new System.Windows.Forms.Padding(0);
            this.tlpRight3.Name = "tlpRight3";
            this.tlpRight3.RowCount = 1;
            this.tlpRight3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRight3.Size = new System.Drawing.Size(259, 23);
            this.tlpRight3.TabIndex = 35;
            // 
            // lblInTime
            // 
            this.lblInTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInTime.Font = new System.Drawing.Font("宋体", 11F);
            this.lblInTime.Location = new System.Drawing.Point(3, 3);
            this.lblInTime.Margin = new System.Windows.Forms.Padding(3);
            this.lblInTime.Name = "lblInTime";
            this.lblInTime.Size = new System.Drawing.Size(114, 17);
            this.lblInTime.TabIndex = 5;
            this.lblInTime.Text = "入场时间:";
            this.lblInTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInTimeInfo
            // 
            this.lblInTimeInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInTimeInfo.Font = new System.Drawing.Font("宋体", 11F);
            this.lblInTimeInfo.Location = new System.Drawing.Point(123, 0);
            this.lblInTimeInfo.Name = "lblInTimeInfo";
            this.lblInTimeInfo.Size = new System.Drawing.Size(119, 22);
            this.lblInTimeInfo.TabIndex = 6;
            this.lblInTimeInfo.Text = "--";
            this.lblInTimeInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 13F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblCarType, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 23);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(259, 23);
            this.tableLayoutPanel1.TabIndex = 45;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmbCarType);
            this.panel1.Controls.Add(this.lblCarTypeInfo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(120, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(126, 23);
            this.panel1.TabIndex = 14;
            // 
            // cmbCarType
            // 
            this.cmbCarType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbCarType.BackColor = System.Drawing.Color.White;
            this.cmbCarType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCarType.Enabled = false;
            this.cmbCarType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmbCarType.Font = new System.Drawing.Font("宋体", 10F);
            this.cmbCarType.FormattingEnabled = true;
            this.cmbCarType.IntegralHeight = false;
            this.cmbCarType.Location = new System.Drawing.Point(3, 1);
            this.cmbCarType.MaxDropDownItems = 5;
            this.cmbCarType.Name = "cmbCarType";
            this.cmbCarType.Size = new System.Drawing.Size(122, 21);
            this.cmbCarType.TabIndex = 13;
            this.cmbCarType.SelectedIndexChanged += new System.EventHandler(this.cmbCarType_SelectedIndexChanged);
            // 
            // lblCarTypeInfo
            // 
            this.lblCarTypeInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCarTypeInfo.Font = new System.Drawing.Font("宋体", 11F);
            this.lblCarTypeInfo.Location = new System.Drawing.Point(3, 1);
            this.lblCarTypeInfo.Name = "lblCarTypeInfo";
            this.lblCarTypeInfo.Size = new System.Drawing.Size(119, 22);
            this.lblCarTypeInfo.TabIndex = 14;
            this.lblCarTypeInfo.Text = "--";
            this.lblCarTypeInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCarType
            // 
            this.lblCarType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCarType.Font = new System.Drawing.Font("宋体", 11F);
            this.lblCarType.Location = new System.Drawing.Point(3, 3);
            this.lblCarType.Margin = new System.Windows.Forms.Padding(3);
            this.lblCarType.Name = "lblCarType";
            this.lblCarType.Size = new System.Drawing.Size(114, 17);
            this.lblCarType.TabIndex = 3;
            this.lblCarType.Text = "车辆类型:";
            this.lblCarType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSellerV
            // 
            this.lblSellerV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSellerV.Font = new System.Drawing.Font("宋体", 9F);
            this.lblSellerV.ForeColor = System.Drawing.Color.Red;
            this.lblSellerV.Location = new System.Drawing.Point(245, 0);
            this.lblSellerV.Name = "lblSellerV";
            this.lblSellerV.Size = new System.Drawing.Size(9, 23);
            this.lblSellerV.TabIndex = 21;
            this.lblSellerV.Text = "*";
            this.lblSellerV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSeller
            // 
            this.lblSeller.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSeller.Font = new System.Drawing.Font("宋体", 11F);
            this.lblSeller.Location = new System.Drawing.Point(3, 3);
            this.lblSeller.Margin = new System.Windows.Forms.Padding(3);
            this.lblSeller.Name = "lblSeller";
            this.lblSeller.Size = new System.Drawing.Size(114, 17);
            this.lblSeller.TabIndex = 46;
            this.lblSeller.Text = "商家:";
            this.lblSeller.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbSeller
            // 
            this.cmbSeller.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSeller.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cmbSeller.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSeller.Enabled = false;
            this.cmbSeller.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmbSeller.Font = new System.Drawing.Font("宋体", 10F);
            this.cmbSeller.FormattingEnabled = true;
            this.cmbSeller.IntegralHeight = false;
            this.cmbSeller.Location = new System.Drawing.Point(3, 1);
            this.cmbSeller.MaxDropDownItems = 5;
            this.cmbSeller.Name = "cmbSeller";
            this.cmbSeller.Size = new System.Drawing.Size(119, 21);
            this.cmbSeller.TabIndex = 33;
            this.cmbSeller.SelectedIndexChanged += new System.EventHandler(this.cmbSeller_SelectedIndexChanged);
            this.cmbSeller.Click += new System.EventHandler(this.cmbSeller_Click);
            // 
            // lblAbatementTypeV
            // 
            this.lblAbatementTypeV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAbatementTypeV.Font = new System.Drawing.Font("宋体", 9F);
            this.lblAbatementTypeV.ForeColor = System.Drawing.Color.Red;
            this.lblAbatementTypeV.Location = new System.Drawing.Point(245, 23);
            this.lblAbatementTypeV.Name = "lblAbatementTypeV";
            this.lblAbatementTypeV.Size = new System.Drawing.Size(9, 23);
            this.lblAbatementTypeV.TabIndex = 21;
            this.lblAbatementTypeV.Text = "*";
            this.lblAbatementTypeV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAbatementType
            // 
            this.lblAbatementType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAbatementType.Font = new System.Drawing.Font("宋体", 11F);
            this.lblAbatementType.Location = new System.Drawing.Point(3, 26);
            this.lblAbatementType.Margin = new System.Windows.Forms.Padding(3);
            this.lblAbatementType.Name = "lblAbatementType";
            this.lblAbatementType.Size = new System.Drawing.Size(114, 17);
            this.lblAbatementType.TabIndex = 13;
            this.lblAbatementType.Text = "策略名称:";
            this.lblAbatementType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.cmbAbatementType);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(120, 23);
            this.panel7.Margin = new System.Windows.Forms.Padding(0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(122, 23);
            this.panel7.TabIndex = 14;
            // 
            // cmbAbatementType
            // 
            this.cmbAbatementType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbAbatementType.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cmbAbatementType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAbatementType.Enabled = false;
            this.cmbAbatementType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmbAbatementType.Font = new System.Drawing.Font("宋体", 10F);
            this.cmbAbatementType.FormattingEnabled = true;
            this.cmbAbatementType.IntegralHeight = false;
            this.cmbAbatementType.Location = new System.Drawing.Point(3, 1);
            this.cmbAbatementType.MaxDropDownItems = 5;
            this.cmbAbatementType.Name = "cmbAbatementType";
            this.cmbAbatementType.Size = new System.Drawing.Size(119, 21);
            this.cmbAbatementType.TabIndex = 14;
            this.cmbAbatementType.SelectedIndexChanged += new System.EventHandler(this.cmbAbatementType_SelectedIndexChanged);
            this.cmbAbatementType.Click += new System.EventHandler(this.cmbAbatementType_Click);
            // 
            // lblFreeCode
            // 
            this.lblFreeCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFreeCode.Font = new System.Drawing.Font("宋体", 11F);
            this.lblFreeCode.Location = new System.Drawing.Point(3, 49);
            this.lblFreeCode.Margin = new System.Windows.Forms.Padding(3);
            this.lblFreeCode.Name = "lblFreeCode";
            this.lblFreeCode.Size = new System.Drawing.Size(114, 17);
            this.lblFreeCode.TabIndex = 47;
            this.lblFreeCode.Text = "小票号:";
            this.lblFreeCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.txtFreeCode);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(120, 46);
            this.panel8.Margin = new System.Windows.Forms.Padding(0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(122, 23);
            this.panel8.TabIndex = 48;
            // 
            // txtFreeCode
            // 
            this.txtFreeCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFreeCode.Enabled = false;
            this.txtFreeCode.Font = new System.Drawing.Font("宋体", 9F);
            this.txtFreeCode.Location = new System.Drawing.Point(3, 1);
            this.txtFreeCode.Name = "txtFreeCode";
            this.txtFreeCode.Size = new System.Drawing.Size(119, 21);
            this.txtFreeCode.TabIndex = 48;
            this.txtFreeCode.Click += new System.EventHandler(this.txtFreeCode_Click);
            this.txtFreeCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFreeCode_KeyPress);
            // 
            // tableLayoutPanel11
            // 
            this.tableLayoutPanel11.ColumnCount = 3;
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 13F));
            this.tableLayoutPanel11.Controls.Add(this.btnFree, 1, 0);
            this.tableLayoutPanel11.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel11.Location = new System.Drawing.Point(0, 272);
            this.tableLayoutPanel11.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            this.tableLayoutPanel11.RowCount = 1;
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel11.Size = new System.Drawing.Size(259, 28);
            this.tableLayoutPanel11.TabIndex = 49;
            // 
            // tableLayoutPanel12
            // 
            this.tableLayoutPanel12.ColumnCount = 3;
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 13F));
            this.tableLayoutPanel12.Controls.Add(this.btnSure, 1, 0);
            this.tableLayoutPanel12.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel12.Location = new System.Drawing.Point(0, 300);
            this.tableLayoutPanel12.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel12.Name = "tableLayoutPanel12";
            this.tableLayoutPanel12.RowCount = 1;
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel12.Size = new System.Drawing.Size(259, 28);
            this.tableLayoutPanel12.TabIndex = 50;
            // 
            // tableLayoutPanel13
            // 
            this.tableLayoutPanel13.ColumnCount = 3;
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 13F));
            this.tableLayoutPanel13.Controls.Add(this.btnChannel, 1, 0);
            this.tableLayoutPanel13.Controls.Add(this.btnExceptionOpen, 0, 0);
            this.tableLayoutPanel13.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel13.Location = new System.Drawing.Point(0, 328);
            this.tableLayoutPanel13.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel13.Name = "tableLayoutPanel13";
            this.tableLayoutPanel13.RowCount = 1;
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel13.Size = new System.Drawing.Size(259, 30);
            this.tableLayoutPanel13.TabIndex = 51;
            // 
            // pnlMainView
            // 
            this.pnlMainView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMainView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMainView.Location = new System.Drawing.Point(0, 24);
            this.pnlMainView.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMainView.Name = "pnlMainView";
            this.pnlMainView.Size = new System.Drawing.Size(833, 552);
            this.pnlMainView.TabIndex = 3;
            this.pnlMainView.SizeChanged += new System.EventHandler(this.pnlMainView_SizeChanged);
            // 
            // tlpBack
            // 
            this.tlpBack.ColumnCount = 2;
            this.tlpBack.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBack.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 520F));
            this.tlpBack.Controls.Add(this.tlpLeft, 0, 0);
            this.tlpBack.Controls.Add(this.pnlRight, 1, 0);
            this.tlpBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBack.Location = new System.Drawing.Point(0, 0);
            this.tlpBack.Margin = new System.Windows.Forms.Padding(0);
            this.tlpBack.Name = "tlpBack";
            this.tlpBack.RowCount = 1;
            this.tlpBack.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBack.Size = new System.Drawing.Size(1353, 668);
            this.tlpBack.TabIndex = 4;
            // 
            // tlpLeft
            // 
            this.tlpLeft.ColumnCount = 1;
            this.tlpLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLeft.Controls.Add(this.pnlMinView, 0, 2);
            this.tlpLeft.Controls.Add(this.pnlMainView, 0, 1);
            this.tlpLeft.Controls.Add(this.tableLayoutPanel15, 0, 0);
            this.tlpLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpLeft.Location = new System.Drawing.Point(0, 0);
            this.tlpLeft.Margin = new System.Windows.Forms.Padding(0);
            this.tlpLeft.Name = "tlpLeft";
            this.tlpLeft.RowCount = 3;
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 92F));
            this.tlpLeft.Size = new System.Drawing.Size(833, 668);
            this.tlpLeft.TabIndex = 5;
            // 
            // pnlMinView
            // 
            this.pnlMinView.AutoScroll = true;
            this.pnlMinView.BackgroundImage = global::CyriNex.Properties.Resources.minView;
            this.pnlMinView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMinView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMinView.Location = new System.Drawing.Point(0, 576);
            this.pnlMinView.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMinView.Name = "pnlMinView";
            this.pnlMinView.Size = new System.Drawing.Size(833, 92);
            this.pnlMinView.TabIndex = 2;
            // 
            // tableLayoutPanel15
            // 
            this.tableLayoutPanel15.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel15.ColumnCount = 3;
            this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanel15.Controls.Add(this.panel12, 0, 0);
            this.tableLayoutPanel15.Controls.Add(this.panel16, 1, 0);
            this.tableLayoutPanel15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel15.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel15.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel15.Name = "tableLayoutPanel15";
            this.tableLayoutPanel15.RowCount = 1;
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel15.Size = new System.Drawing.Size(833, 24);
            this.tableLayoutPanel15.TabIndex = 46;
            // 
            // panel12
            // 
            this.panel12.BackgroundImage = global::CyriNex.Properties.Resources.PartitionLine;
            this.panel12.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel12.Controls.Add(this.lblViewLayout);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel12.Location = new System.Drawing.Point(0, 0);
            this.panel12.Margin = new System.Windows.Forms.Padding(0);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(140, 24);
            this.panel12.TabIndex = 0;
            // 
            // lblViewLayout
            // 
            this.lblViewLayout.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblViewLayout.AutoSize = true;
            this.lblViewLayout.BackColor = System.Drawing.Color.Transparent;
            this.lblViewLayout.Font = new System.Drawing.Font("黑体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblViewLayout.ForeColor = System.Drawing.Color.White;
            this.lblViewLayout.Location = new System.Drawing.Point(18, 5);
            this.lblViewLayout.Name = "lblViewLayout";
            this.lblViewLayout.Size = new System.Drawing.Size(67, 14);
            this.lblViewLayout.TabIndex = 2;
            this.lblViewLayout.Text = "监视布局";
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.button1);
            this.panel16.Controls.Add(this.rb3_3);
            this.panel16.Controls.Add(this.rb2_2);
            this.panel16.Controls.Add(this.rb1_1);
            this.panel16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel16.Location = new System.Drawing.Point(140, 0);
            this.panel16.Margin = new System.Windows.Forms.Padding(0);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(678, 24);
            this.panel16.TabIndex = 2;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(168, 1);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(117, 23);
            this.button1.TabIndex = 3;
            this.button1.Text = "测试接收数据";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // rb3_3
            // 
            this.rb3_3.Dock = System.Windows.Forms.DockStyle.Left;
            this.rb3_3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rb3_3.Location = new System.Drawing.Point(108, 0);
            this.rb3_3.Name = "rb3_3";
            this.rb3_3.Size = new System.Drawing.Size(54, 24);
            this.rb3_3.TabIndex = 2;
            this.rb3_3.TabStop = true;
            this.rb3_3.Text = "3*3";
            this.rb3_3.UseVisualStyleBackColor = true;
            this.rb3_3.CheckedChanged += new System.EventHandler(this.rb3_3_CheckedChanged);
            // 
            // rb2_2
            // 
            this.rb2_2.Dock = System.Windows.Forms.DockStyle.Left;
            this.rb2_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rb2_2.Location = new System.Drawing.Point(54, 0);
            this.rb2_2.Name = "rb2_2";
            this.rb2_2.Size = new System.Drawing.Size(54, 24);
            this.rb2_2.TabIndex = 1;
            this.rb2_2.TabStop = true;
            this.rb2_2.Text = "2*2";
            this.rb2_2.UseVisualStyleBackColor = true;
            this.rb2_2.CheckedChanged += new System.EventHandler(this.rb2_2_CheckedChanged);
            // 
            // rb1_1
            // 
            this.rb1_1.Dock = System.Windows.Forms.DockStyle.Left;
            this.rb1_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rb1_1.Location = new System.Drawing.Point(0, 0);
            this.rb1_1.Name = "rb1_1";
            this.rb1_1.Size = new System.Drawing.Size(54, 24);
            this.rb1_1.TabIndex = 0;
            this.rb1_1.TabStop = true;
            this.rb1_1.Text = "1*1";
            this.rb1_1.UseVisualStyleBackColor = true;
            this.rb1_1.CheckedChanged += new System.EventHandler(this.rb1_1_CheckedChanged);
            // 
            // pnlRight
            // 
            this.pnlRight.Controls.Add(this.tlpRightMain);
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRight.Location = new System.Drawing.Point(833, 0);
            this.pnlRight.Margin = new System.Windows.Forms.Padding(0);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(520, 668);
            this.pnlRight.TabIndex = 7;
            // 
            // tlpRightMain
            // 
            this.tlpRightMain.ColumnCount = 1;
            this.tlpRightMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRightMain.Controls.Add(this.lvCarInOutInfo, 0, 5);
            this.tlpRightMain.Controls.Add(this.tableLayoutPanel7, 0, 4);
            this.tlpRightMain.Controls.Add(this.tableLayoutPanel10, 0, 2);
            this.tlpRightMain.Controls.Add(this.pnlInSure, 0, 1);
            this.tlpRightMain.Controls.Add(this.tableLayoutPanel9, 0, 0);
            this.tlpRightMain.Controls.Add(this.pnlRightBottom, 0, 3);
            this.tlpRightMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpRightMain.Location = new System.Drawing.Point(0, 0);
            this.tlpRightMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpRightMain.Name = "tlpRightMain";
            this.tlpRightMain.RowCount = 6;
            this.tlpRightMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpRightMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 170F));
            this.tlpRightMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpRightMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 440F));
            this.tlpRightMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpRightMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRightMain.Size = new System.Drawing.Size(520, 668);
            this.tlpRightMain.TabIndex = 0;
            // 
            // lvCarInOutInfo
            // 
            this.lvCarInOutInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvCarInOutInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clhCarNum,
            this.clhCarType,
            this.clhInTime,
            this.clhOutTime,
            this.clhEventType});
            this.lvCarInOutInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvCarInOutInfo.Font = new System.Drawing.Font("宋体", 11F);
            this.lvCarInOutInfo.FullRowSelect = true;
            this.lvCarInOutInfo.GridLines = true;
            this.lvCarInOutInfo.HideSelection = false;
            this.lvCarInOutInfo.Location = new System.Drawing.Point(0, 602);
            this.lvCarInOutInfo.Margin = new System.Windows.Forms.Padding(0);
            this.lvCarInOutInfo.Name = "lvCarInOutInfo";
            this.lvCarInOutInfo.Size = new System.Drawing.Size(520, 66);
            this.lvCarInOutInfo.TabIndex = 29;
            this.lvCarInOutInfo.UseCompatibleStateImageBehavior = false;
            this.lvCarInOutInfo.View = System.Windows.Forms.View.Details;
            // 
            // clhCarNum
            // 
            this.clhCarNum.Text = "车牌号码";
            this.clhCarNum.Width = 73;
            // 
            // clhCarType
            // 
            this.clhCarType.Text = "车辆类型";
            this.clhCarType.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clhCarType.Width = 84;
            // 
            // clhInTime
            // 
            this.clhInTime.Text = "入场时间";
            this.clhInTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clhInTime.Width = 112;
            // 
            // clhOutTime
            // 
            this.clhOutTime.Text = "出场时间";
            this.clhOutTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clhOutTime.Width = 102;
            // 
            // clhEventType
            // 
            this.clhEventType.Text = "事件类型";
            this.clhEventType.Width = 88;
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel7.ColumnCount = 3;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanel7.Controls.Add(this.panel5, 0, 0);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(0, 578);
            this.tableLayoutPanel7.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 1;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(520, 24);
            this.tableLayoutPanel7.TabIndex = 45;
            // 
            // panel5
            // 
            this.panel5.BackgroundImage = global::CyriNex.Properties.Resources.PartitionLine;
            this.panel5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel5.Controls.Add(this.lblInOutNote);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Margin = new System.Windows.Forms.Padding(0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(140, 24);
            this.panel5.TabIndex = 0;
            // 
            // lblInOutNote
            // 
            this.lblInOutNote.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblInOutNote.AutoSize = true;
            this.lblInOutNote.BackColor = System.Drawing.Color.Transparent;
            this.lblInOutNote.Font = new System.Drawing.Font("黑体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblInOutNote.ForeColor = System.Drawing.Color.White;
            this.lblInOutNote.Location = new System.Drawing.Point(18, 5);
            this.lblInOutNote.Name = "lblInOutNote";
            this.lblInOutNote.Size = new System.Drawing.Size(67, 14);
            this.lblInOutNote.TabIndex = 2;
            this.lblInOutNote.Text = "进出记录";
            // 
            // tableLayoutPanel10
            // 
            this.tableLayoutPanel10.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel10.ColumnCount = 4;
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanel10.Controls.Add(this.panel13, 0, 0);
            this.tableLayoutPanel10.Controls.Add(this.lblPriorityOutPart, 1, 0);
            this.tableLayoutPanel10.Controls.Add(this.panel3, 2, 0);
            this.tableLayoutPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel10.Location = new System.Drawing.Point(0, 194);
            this.tableLayoutPanel10.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            this.tableLayoutPanel10.RowCount = 1;
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel10.Size = new System.Drawing.Size(520, 24);
            this.tableLayoutPanel10.TabIndex = 50;
            // 
            // panel13
            // 
            this.panel13.BackgroundImage = global::CyriNex.Properties.Resources.PartitionLine;
            this.panel13.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel13.Controls.Add(this.lblOutSure);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel13.Location = new System.Drawing.Point(0, 0);
            this.panel13.Margin = new System.Windows.Forms.Padding(0);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(140, 24);
            this.panel13.TabIndex = 0;
            // 
            // lblOutSure
            // 
            this.lblOutSure.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblOutSure.AutoSize = true;
            this.lblOutSure.BackColor = System.Drawing.Color.Transparent;
            this.lblOutSure.Font = new System.Drawing.Font("黑体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOutSure.ForeColor = System.Drawing.Color.White;
            this.lblOutSure.Location = new System.Drawing.Point(18, 5);
            this.lblOutSure.Name = "lblOutSure";
            this.lblOutSure.Size = new System.Drawing.Size(67, 14);
            this.lblOutSure.TabIndex = 2;
            this.lblOutSure.Text = "出场确认";
            // 
            // lblPriorityOutPart
            // 
            this.lblPriorityOutPart.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPriorityOutPart.AutoSize = true;
            this.lblPriorityOutPart.Font = new System.Drawing.Font("黑体", 10F);
            this.lblPriorityOutPart.Location = new System.Drawing.Point(167, 5);
            this.lblPriorityOutPart.Name = "lblPriorityOutPart";
            this.lblPriorityOutPart.Size = new System.Drawing.Size(70, 14);
            this.lblPriorityOutPart.TabIndex = 1;
            this.lblPriorityOutPart.Text = "优先出场:";
            this.lblPriorityOutPart.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.cmbPriorityOutPart);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(240, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(265, 24);
            this.panel3.TabIndex = 2;
            // 
            // cmbPriorityOutPart
            // 
            this.cmbPriorityOutPart.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbPriorityOutPart.BackColor = System.Drawing.Color.White;
            this.cmbPriorityOutPart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPriorityOutPart.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmbPriorityOutPart.Font = new System.Drawing.Font("宋体", 10F);
            this.cmbPriorityOutPart.FormattingEnabled = true;
            this.cmbPriorityOutPart.IntegralHeight = false;
            this.cmbPriorityOutPart.Location = new System.Drawing.Point(3, 1);
            this.cmbPriorityOutPart.Margin = new System.Windows.Forms.Padding(0);
            this.cmbPriorityOutPart.MaxDropDownItems = 5;
            this.cmbPriorityOutPart.Name = "cmbPriorityOutPart";
            this.cmbPriorityOutPart.Size = new System.Drawing.Size(166, 21);
            this.cmbPriorityOutPart.TabIndex = 35;
            this.cmbPriorityOutPart.SelectedIndexChanged += new System.EventHandler(this.cmbPriorityOutPart_SelectedIndexChanged);
            // 
            // pnlInSure
            // 
            this.pnlInSure.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlInSure.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInSure.Location = new System.Drawing.Point(0, 24);
            this.pnlInSure.Margin = new System.Windows.Forms.Padding(0);
            this.pnlInSure.Name = "pnlInSure";
            this.pnlInSure.Size = new System.Drawing.Size(520, 170);
            this.pnlInSure.TabIndex = 49;
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel9.ColumnCount = 4;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel9.Controls.Add(this.panel9, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.lblPriorityInPart, 1, 0);
            this.tableLayoutPanel9.Controls.Add(this.panel2, 2, 0);
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel9.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 1;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel9.Size = new System.Drawing.Size(520, 24);
            this.tableLayoutPanel9.TabIndex = 47;
            // 
            // panel9
            // 
            this.panel9.BackgroundImage = global::CyriNex.Properties.Resources.PartitionLine;
            this.panel9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel9.Controls.Add(this.lblInSure);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel9.Location = new System.Drawing.Point(0, 0);
            this.panel9.Margin = new System.Windows.Forms.Padding(0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(140, 24);
            this.panel9.TabIndex = 0;
            // 
            // lblInSure
            // 
            this.lblInSure.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblInSure.AutoSize = true;
            this.lblInSure.BackColor = System.Drawing.Color.Transparent;
            this.lblInSure.Font = new System.Drawing.Font("黑体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblInSure.ForeColor = System.Drawing.Color.White;
            this.lblInSure.Location = new System.Drawing.Point(18, 5);
            this.lblInSure.Name = "lblInSure";
            this.lblInSure.Size = new System.Drawing.Size(67, 14);
            this.lblInSure.TabIndex = 2;
            this.lblInSure.Text = "入场确认";
            // 
            // lblPriorityInPart
            // 
            this.lblPriorityInPart.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPriorityInPart.AutoSize = true;
            this.lblPriorityInPart.Font = new System.Drawing.Font("黑体", 10F);
            this.lblPriorityInPart.Location = new System.Drawing.Point(167, 5);
            this.lblPriorityInPart.Name = "lblPriorityInPart";
            this.lblPriorityInPart.Size = new System.Drawing.Size(70, 14);
            this.lblPriorityInPart.TabIndex = 0;
            this.lblPriorityInPart.Text = "优先入场:";
            this.lblPriorityInPart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cmbPriorityInPart);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(240, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(260, 24);
            this.panel2.TabIndex = 1;
            // 
            // cmbPriorityInPart
            // 
            this.cmbPriorityInPart.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbPriorityInPart.BackColor = System.Drawing.Color.White;
            this.cmbPriorityInPart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPriorityInPart.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmbPriorityInPart.Font = new System.Drawing.Font("宋体", 10F);
            this.cmbPriorityInPart.FormattingEnabled = true;
            this.cmbPriorityInPart.IntegralHeight = false;
            this.cmbPriorityInPart.Location = new System.Drawing.Point(3, 1);
            this.cmbPriorityInPart.Margin = new System.Windows.Forms.Padding(0);
            this.cmbPriorityInPart.MaxDropDownItems = 5;
            this.cmbPriorityInPart.Name = "cmbPriorityInPart";
            this.cmbPriorityInPart.Size = new System.Drawing.Size(166, 21);
            this.cmbPriorityInPart.TabIndex = 34;
            this.cmbPriorityInPart.SelectedIndexChanged += new System.EventHandler(this.cmbPriorityInPart_SelectedIndexChanged);
            // 
            // pnlRightBottom
            // 
            this.pnlRightBottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlRightBottom.Controls.Add(this.tableLayoutPanel8);
            this.pnlRightBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRightBottom.Location = new System.Drawing.Point(0, 218);
            this.pnlRightBottom.Margin = new System.Windows.Forms.Padding(0);
            this.pnlRightBottom.Name = "pnlRightBottom";
            this.pnlRightBottom.Size = new System.Drawing.Size(520, 360);
            this.pnlRightBottom.TabIndex = 0;
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.ColumnCount = 2;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel8.Controls.Add(this.pnlRightTop, 1, 0);
            this.tableLayoutPanel8.Controls.Add(this.pnlOutMessage, 0, 0);
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Left;
            this.tableLayoutPanel8.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel8.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 1;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel8.Size = new System.Drawing.Size(518, 358);
            this.tableLayoutPanel8.TabIndex = 0;
            // 
            // pnlRightTop
            // 
            this.pnlRightTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRightTop.Location = new System.Drawing.Point(259, 0);
            this.pnlRightTop.Margin = new System.Windows.Forms.Padding(0);
            this.pnlRightTop.Name = "pnlRightTop";
            this.pnlRightTop.Size = new System.Drawing.Size(259, 358);
            this.pnlRightTop.TabIndex = 1;
            // 
            // pnlOutMessage
            // 
            this.pnlOutMessage.Controls.Add(this.gbSail);
            this.pnlOutMessage.Controls.Add(this.tableLayoutPanel11);
            this.pnlOutMessage.Controls.Add(this.tableLayoutPanel12);
            this.pnlOutMessage.Controls.Add(this.tableLayoutPanel13);
            this.pnlOutMessage.Controls.Add(this.tlpRight9);
            this.pnlOutMessage.Controls.Add(this.tlpRight8);
            this.pnlOutMessage.Controls.Add(this.tableLayoutPanel4);
            this.pnlOutMessage.Controls.Add(this.tlpRight5);
            this.pnlOutMessage.Controls.Add(this.tlpRight4);
            this.pnlOutMessage.Controls.Add(this.tlpRight3);
            this.pnlOutMessage.Controls.Add(this.tableLayoutPanel1);
            this.pnlOutMessage.Controls.Add(this.tlpRight2);
            this.pnlOutMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOutMessage.Location = new System.Drawing.Point(0, 0);
            this.pnlOutMessage.Margin = new System.Windows.Forms.Padding(0);
            this.pnlOutMessage.Name = "pnlOutMessage";
            this.pnlOutMessage.Size = new System.Drawing.Size(259, 358);
            this.pnlOutMessage.TabIndex = 2;
            // 
            // gbSail
            // 
            this.gbSail.Controls.Add(this.cbSail);
            this.gbSail.Controls.Add(this.tableLayoutPanel5);
            this.gbSail.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbSail.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gbSail.Location = new System.Drawing.Point(0, 184);
            this.gbSail.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.gbSail.Name = "gbSail";
            this.gbSail.Padding = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.gbSail.Size = new System.Drawing.Size(259, 87);
            this.gbSail.TabIndex = 0;
            this.gbSail.TabStop = false;
            this.gbSail.Text = "    启用消费打折";
            // 
            // cbSail
            // 
            this.cbSail.AutoSize = true;
            this.cbSail.Checked = true;
            this.cbSail.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbSail.Enabled = false;
            this.cbSail.Location = new System.Drawing.Point(15, 0);
            this.cbSail.Name = "cbSail";
            this.cbSail.Size = new System.Drawing.Size(15, 14);
            this.cbSail.TabIndex = 1;
            this.cbSail.UseVisualStyleBackColor = true;
            this.cbSail.CheckedChanged += new System.EventHandler(this.cbSail_CheckedChanged);
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 3;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanel5.Controls.Add(this.panel8, 1, 2);
            this.tableLayoutPanel5.Controls.Add(this.lblSeller, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.panel7, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.lblAbatementType, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.panel6, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.lblFreeCode, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.lblFreeCodeV, 2, 2);
            this.tableLayoutPanel5.Controls.Add(this.lblSellerV, 2, 0);
            this.tableLayoutPanel5.Controls.Add(this.lblAbatementTypeV, 2, 1);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(1, 14);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 3;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(257, 69);
            this.tableLayoutPanel5.TabIndex = 0;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.cmbSeller);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(120, 0);
            this.panel6.Margin = new System.Windows.Forms.Padding(0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(122, 23);
            this.panel6.TabIndex = 47;
            // 
            // lblFreeCodeV
            // 
            this.lblFreeCodeV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFreeCodeV.Font = new System.Drawing.Font("宋体", 9F);
            this.lblFreeCodeV.ForeColor = System.Drawing.Color.Red;
            this.lblFreeCodeV.Location = new System.Drawing.Point(245, 46);
            this.lblFreeCodeV.Name = "lblFreeCodeV";
            this.lblFreeCodeV.Size = new System.Drawing.Size(9, 23);
            this.lblFreeCodeV.TabIndex = 22;
            this.lblFreeCodeV.Text = "*";
            this.lblFreeCodeV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnFree
            // 
            this.btnFree.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnFree.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnFree.Enabled = false;
            this.btnFree.FlatAppearance.BorderSize = 0;
            this.btnFree.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFree.Font = new System.Drawing.Font("宋体", 11F);
            this.btnFree.Location = new System.Drawing.Point(141, 3);
            this.btnFree.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.btnFree.Name = "btnFree";
            this.btnFree.r = 5;
            this.btnFree.Size = new System.Drawing.Size(100, 22);
            this.btnFree.TabIndex = 32;
            this.btnFree.Text = "免费放行";
            this.btnFree.UseVisualStyleBackColor = false;
            this.btnFree.Click += new System.EventHandler(this.btnFree_Click);
            // 
            // btnSure
            // 
            this.btnSure.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnSure.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSure.Enabled = false;
            this.btnSure.FlatAppearance.BorderSize = 0;
            this.btnSure.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSure.Font = new System.Drawing.Font("宋体", 11F);
            this.btnSure.Location = new System.Drawing.Point(141, 3);
            this.btnSure.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.btnSure.Name = "btnSure";
            this.btnSure.r = 5;
            this.btnSure.Size = new System.Drawing.Size(100, 22);
            this.btnSure.TabIndex = 30;
            this.btnSure.Text = "确认放行";
            this.btnSure.UseVisualStyleBackColor = false;
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // btnChannel
            // 
            this.btnChannel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnChannel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnChannel.Enabled = false;
            this.btnChannel.FlatAppearance.BorderSize = 0;
            this.btnChannel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChannel.Font = new System.Drawing.Font("宋体", 11F);
            this.btnChannel.Location = new System.Drawing.Point(141, 4);
            this.btnChannel.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.btnChannel.Name = "btnChannel";
            this.btnChannel.r = 5;
            this.btnChannel.Size = new System.Drawing.Size(100, 22);
            this.btnChannel.TabIndex = 31;
            this.btnChannel.Text = "取消放行";
            this.btnChannel.UseVisualStyleBackColor = false;
            this.btnChannel.Click += new System.EventHandler(this.btnChannel_Click);
            // 
            // btnExceptionOpen
            // 
            this.btnExceptionOpen.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnExceptionOpen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(193)))), ((int)(((byte)(67)))));
            this.btnExceptionOpen.FlatAppearance.BorderSize = 0;
            this.btnExceptionOpen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExceptionOpen.Font = new System.Drawing.Font("宋体", 11F);
            this.btnExceptionOpen.ForeColor = System.Drawing.Color.White;
            this.btnExceptionOpen.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.btnExceptionOpen.Name = "btnExceptionOpen";
            this.btnExceptionOpen.r = 5;
            this.btnExceptionOpen.Size = new System.Drawing.Size(100, 22);
            this.btnExceptionOpen.Text = "异常开闸";
            this.btnExceptionOpen.UseVisualStyleBackColor = false;
            this.btnExceptionOpen.Click += new System.EventHandler(this.btnExceptionOpen_Click);
            // 
            // UCMainView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tlpBack);
            this.Name = "UCMainView";
            this.Size = new System.Drawing.Size(1353, 668);
            this.Load += new System.EventHandler(this.UCMainView_Load);
            this.tlpRight2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picCarNum)).EndInit();
            this.tlpRight9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picPrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSong)).EndInit();
            this.tlpRight8.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picWeixinPay)).EndInit();
            this.tlpRight5.ResumeLayout(false);
            this.tlpRight4.ResumeLayout(false);
            this.tlpRight3.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.tableLayoutPanel11.ResumeLayout(false);
            this.tableLayoutPanel12.ResumeLayout(false);
            this.tableLayoutPanel13.ResumeLayout(false);
            this.tlpBack.ResumeLayout(false);
            this.tlpLeft.ResumeLayout(false);
            this.tableLayoutPanel15.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel16.ResumeLayout(false);
            this.pnlRight.ResumeLayout(false);
            this.tlpRightMain.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.tableLayoutPanel10.ResumeLayout(false);
            this.tableLayoutPanel10.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.pnlRightBottom.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.pnlOutMessage.ResumeLayout(false);
            this.gbSail.ResumeLayout(false);
            this.gbSail.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpRight2;
        private System.Windows.Forms.TableLayoutPanel tlpRight9;
        private System.Windows.Forms.TableLayoutPanel tlpRight8;
        private System.Windows.Forms.TableLayoutPanel tlpRight5;
        private System.Windows.Forms.TableLayoutPanel tlpRight4;
        private System.Windows.Forms.TableLayoutPanel tlpRight3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblReceivableMoney;
        private System.Windows.Forms.Label lblAbatementMoney;
        private System.Windows.Forms.Label lblOrderMoney;
        private System.Windows.Forms.Label lblStopTime;
        private System.Windows.Forms.Label lblOutTime;
        private System.Windows.Forms.Label lblInTime;
        private System.Windows.Forms.Label lblCarType;
        private System.Windows.Forms.PictureBox picPrint;
        private System.Windows.Forms.PictureBox picSong;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox picWeixinPay;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.PictureBox picCarNum;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel13;
        private Controls_ZHW.CustomeButton btnExceptionOpen;
        private System.Windows.Forms.Panel pnlMainView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.TableLayoutPanel tlpBack;
        private System.Windows.Forms.TableLayoutPanel tlpLeft;
        private System.Windows.Forms.Panel pnlMinView;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel15;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Label lblViewLayout;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.RadioButton rb3_3;
        private System.Windows.Forms.RadioButton rb2_2;
        private System.Windows.Forms.RadioButton rb1_1;
        private System.Windows.Forms.Panel pnlRight;
        private System.Windows.Forms.TableLayoutPanel tlpRightMain;
        private System.Windows.Forms.ListView lvCarInOutInfo;
        private System.Windows.Forms.ColumnHeader clhCarNum;
        private System.Windows.Forms.ColumnHeader clhCarType;
        private System.Windows.Forms.ColumnHeader clhInTime;
        private System.Windows.Forms.ColumnHeader clhOutTime;
        private System.Windows.Forms.ColumnHeader clhEventType;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label lblInOutNote;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Label lblOutSure;
        private System.Windows.Forms.Label lblPriorityOutPart;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel pnlInSure;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Label lblInSure;
        private System.Windows.Forms.Label lblPriorityInPart;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label lblSellerV;
        private System.Windows.Forms.Label lblSeller;
        private System.Windows.Forms.Label lblAbatementTypeV;
        private System.Windows.Forms.Label lblAbatementType;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label lblFreeCode;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel pnlRightBottom;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.Panel pnlRightTop;
        public System.Windows.Forms.Panel pnlOutMessage;
        private System.Windows.Forms.GroupBox gbSail;
        private System.Windows.Forms.Label lblFreeCodeV;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Button button1;
    }
}
