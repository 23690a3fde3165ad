namespace CyriNex
{
    partial class UCInOutNoteManage
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        private void InitializeComponent()
        {
            this.tlpMessageInfo = new System.Windows.Forms.TableLayoutPanel();
            this.pnlOutImage = new System.Windows.Forms.Panel();
            this.pnlInImage = new System.Windows.Forms.Panel();
            this.pnlMessageInfo = new System.Windows.Forms.Panel();
            this.lblCarNum = new System.Windows.Forms.Label();
            this.lblCarType = new System.Windows.Forms.Label();
            this.tlpBack = new System.Windows.Forms.TableLayoutPanel();
            this.pnlData = new System.Windows.Forms.Panel();
            this.pnlListMessage = new System.Windows.Forms.Panel();
            this.tlpData = new System.Windows.Forms.TableLayoutPanel();
            this.pnlInOutNote = new System.Windows.Forms.Panel();
            this.ucPaginationOut = new CyriNex.UCPaginationPaging();
            this.lvCarInOutMessage = new System.Windows.Forms.ListView();
            this.clhCarNum = new System.Windows.Forms.ColumnHeader();
            this.clhCarType = new System.Windows.Forms.ColumnHeader();
            this.clhInTime = new System.Windows.Forms.ColumnHeader();
            this.clhOutTime = new System.Windows.Forms.ColumnHeader();
            this.clhReceivable = new System.Windows.Forms.ColumnHeader();
            this.clhRemission = new System.Windows.Forms.ColumnHeader();
            this.clhPreferential = new System.Windows.Forms.ColumnHeader();
            this.clhProceeds = new System.Windows.Forms.ColumnHeader();
            this.clhEventType = new System.Windows.Forms.ColumnHeader();
            this.clhPaymentType = new System.Windows.Forms.ColumnHeader();
            this.lblTop2 = new System.Windows.Forms.Label();
            this.pnlOnCarNote = new System.Windows.Forms.Panel();
            this.lvOnCarMessage = new System.Windows.Forms.ListView();
            this.clhCarNum1 = new System.Windows.Forms.ColumnHeader();
            this.clhCarType1 = new System.Windows.Forms.ColumnHeader();
            this.clhInTime1 = new System.Windows.Forms.ColumnHeader();
            this.lblTop1 = new System.Windows.Forms.Label();
            this.ucPaginationIn = new CyriNex.UCPaginationPaging();
            this.tlpSearch = new System.Windows.Forms.TableLayoutPanel();
            this.dtpEndTime = new System.Windows.Forms.DateTimePicker();
            this.lblTime = new System.Windows.Forms.Label();
            this.btnSearch = new Controls_ZHW.CustomeButton();
            this.dtpStartTime = new System.Windows.Forms.DateTimePicker();
            this.cmbInOutNote = new System.Windows.Forms.ComboBox();
            this.lblInOutNote = new System.Windows.Forms.Label();
            this.cmbCarType = new System.Windows.Forms.ComboBox();
            this.txtCarNum = new System.Windows.Forms.TextBox();
            this.lblBeginTo = new System.Windows.Forms.Label();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.tlpMessageInfo.SuspendLayout();
            this.tlpBack.SuspendLayout();
            this.pnlData.SuspendLayout();
            this.pnlListMessage.SuspendLayout();
            this.tlpData.SuspendLayout();
            this.pnlInOutNote.SuspendLayout();
            this.pnlOnCarNote.SuspendLayout();
            this.tlpSearch.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMessageInfo
            // 
            this.tlpMessageInfo.ColumnCount = 1;
            this.tlpMessageInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMessageInfo.Controls.Add(this.pnlOutImage, 0, 2);
            this.tlpMessageInfo.Controls.Add(this.pnlInImage, 0, 1);
            this.tlpMessageInfo.Controls.Add(this.pnlMessageInfo, 0, 0);
            this.tlpMessageInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMessageInfo.Location = new System.Drawing.Point(947, 0);
            this.tlpMessageInfo.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMessageInfo.Name = "tlpMessageInfo";
            this.tlpMessageInfo.RowCount = 3;
            this.tlpMessageInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 24F));
            this.tlpMessageInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 38F));
            this.tlpMessageInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 38F));
            this.tlpMessageInfo.Size = new System.Drawing.Size(406, 633);
            this.tlpMessageInfo.TabIndex = 0;
            // 
            // pnlOutImage
            // 
            this.pnlOutImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlOutImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOutImage.Location = new System.Drawing.Point(0, 391);
            this.pnlOutImage.Margin = new System.Windows.Forms.Padding(0);
            this.pnlOutImage.Name = "pnlOutImage";
            this.pnlOutImage.Size = new System.Drawing.Size(406, 242);
            this.pnlOutImage.TabIndex = 2;
            // 
            // pnlInImage
            // 
            this.pnlInImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlInImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInImage.Location = new System.Drawing.Point(0, 151);
            this.pnlInImage.Margin = new System.Windows.Forms.Padding(0);
            this.pnlInImage.Name = "pnlInImage";
            this.pnlInImage.Size = new System.Drawing.Size(406, 240);
            this.pnlInImage.TabIndex = 1;
            // 
            // pnlMessageInfo
            // 
            this.pnlMessageInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMessageInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMessageInfo.Location = new System.Drawing.Point(0, 0);
            this.pnlMessageInfo.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMessageInfo.Name = "pnlMessageInfo";
            this.pnlMessageInfo.Size = new System.Drawing.Size(406, 151);
            this.pnlMessageInfo.TabIndex = 0;
            // 
            // lblCarNum
            // 
            this.lblCarNum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCarNum.Font = new System.Drawing.Font("宋体", 12F);
            this.lblCarNum.Location = new System.Drawing.Point(273, 0);
            this.lblCarNum.Name = "lblCarNum";
            this.lblCarNum.Size = new System.Drawing.Size(104, 35);
            this.lblCarNum.TabIndex = 59;
            this.lblCarNum.Text = "车牌号码:";
            this.lblCarNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCarType
            // 
            this.lblCarType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCarType.Font = new System.Drawing.Font("宋体", 12F);
            this.lblCarType.Location = new System.Drawing.Point(3, 0);
            this.lblCarType.Name = "lblCarType";
            this.lblCarType.Size = new System.Drawing.Size(104, 35);
            this.lblCarType.TabIndex = 56;
            this.lblCarType.Text = "车辆类型:";
            this.lblCarType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tlpBack
            // 
            this.tlpBack.ColumnCount = 2;
            this.tlpBack.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tlpBack.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tlpBack.Controls.Add(this.tlpMessageInfo, 1, 0);
            this.tlpBack.Controls.Add(this.pnlData, 0, 0);
            this.tlpBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBack.Location = new System.Drawing.Point(0, 35);
            this.tlpBack.Margin = new System.Windows.Forms.Padding(0);
            this.tlpBack.Name = "tlpBack";
            this.tlpBack.RowCount = 1;
            this.tlpBack.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBack.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 633F));
            this.tlpBack.Size = new System.Drawing.Size(1353, 633);
            this.tlpBack.TabIndex = 2;
            // 
            // pnlData
            // 
            this.pnlData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlData.Controls.Add(this.pnlListMessage);
            this.pnlData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlData.Location = new System.Drawing.Point(0, 0);
            this.pnlData.Margin = new System.Windows.Forms.Padding(0);
            this.pnlData.Name = "pnlData";
            this.pnlData.Size = new System.Drawing.Size(947, 633);
            this.pnlData.TabIndex = 1;
            // 
            // pnlListMessage
            // 
            this.pnlListMessage.Controls.Add(this.tlpData);
            this.pnlListMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlListMessage.Location = new System.Drawing.Point(0, 0);
            this.pnlListMessage.Margin = new System.Windows.Forms.Padding(0);
            this.pnlListMessage.Name = "pnlListMessage";
            this.pnlListMessage.Size = new System.Drawing.Size(945, 631);
            this.pnlListMessage.TabIndex = 2;
            // 
            // tlpData
            // 
            this.tlpData.ColumnCount = 1;
            this.tlpData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpData.Controls.Add(this.pnlInOutNote, 0, 1);
            this.tlpData.Controls.Add(this.pnlOnCarNote, 0, 0);
            this.tlpData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpData.Location = new System.Drawing.Point(0, 0);
            this.tlpData.Margin = new System.Windows.Forms.Padding(0);
            this.tlpData.Name = "tlpData";
            this.tlpData.RowCount = 2;
            this.tlpData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpData.Size = new System.Drawing.Size(945, 631);
            this.tlpData.TabIndex = 1;
            // 
            // pnlInOutNote
            // 
            this.pnlInOutNote.Controls.Add(this.ucPaginationOut);
            this.pnlInOutNote.Controls.Add(this.lvCarInOutMessage);
            this.pnlInOutNote.Controls.Add(this.lblTop2);
            this.pnlInOutNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInOutNote.Location = new System.Drawing.Point(0, 315);
            this.pnlInOutNote.Margin = new System.Windows.Forms.Padding(0);
            this.pnlInOutNote.Name = "pnlInOutNote";
            this.pnlInOutNote.Size = new System.Drawing.Size(945, 316);
            this.pnlInOutNote.TabIndex = 1;
            // 
            // ucPaginationOut
            // 
            this.ucPaginationOut.BackColor = System.Drawing.Color.White;
            this.ucPaginationOut.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucPaginationOut.EveryNum = 0;
            this.ucPaginationOut.Location = new System.Drawing.Point(0, 288);
            this.ucPaginationOut.Name = "ucPaginationOut";
            this.ucPaginationOut.Size = new System.Drawing.Size(945, 28);
            this.ucPaginationOut.TabIndex = 2;
            // 
            // lvCarInOutMessage
            // 
            this.lvCarInOutMessage.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clhCarNum,
            this.clhCarType,
            this.clhInTime,
            this.clhOutTime,
            this.clhReceivable,
            this.clhRemission,
            this.clhPreferential,
            this.clhProceeds,
            this.clhEventType,
            this.clhPaymentType});
            this.lvCarInOutMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvCarInOutMessage.Font = new System.Drawing.Font("宋体", 11F);
            this.lvCarInOutMessage.FullRowSelect = true;
            this.lvCarInOutMessage.GridLines = true;
            this.lvCarInOutMessage.Location = new System.Drawing.Point(0, 33);
            this.lvCarInOutMessage.Name = "lvCarInOutMessage";
            this.lvCarInOutMessage.Size = new System.Drawing.Size(945, 283);
            this.lvCarInOutMessage.TabIndex = 0;
            this.lvCarInOutMessage.UseCompatibleStateImageBehavior = false;
            this.lvCarInOutMessage.View = System.Windows.Forms.View.Details;
            this.lvCarInOutMessage.Click += new System.EventHandler(this.lvCarInOutMessage_Click);
            // 
            // clhCarNum
            // 
            this.clhCarNum.Tag = "carNumber";
            this.clhCarNum.Text = "车牌号码";
            this.clhCarNum.Width = 80;
            // 
            // clhCarType
            // 
            this.clhCarType.Tag = "carTypeName";
            this.clhCarType.Text = "车辆类型";
            this.clhCarType.Width = 100;
            // 
            // clhInTime
            // 
            this.clhInTime.Tag = "checkInTimeStr";
            this.clhInTime.Text = "入场时间";
            this.clhInTime.Width = 100;
            // 
            // clhOutTime
            // 
            this.clhOutTime.Tag = "checkOutTimeStr";
            this.clhOutTime.Text = "出场时间";
            this.clhOutTime.Width = 100;
            // 
            // clhReceivable
            // 
            this.clhReceivable.Tag = "amountReceivableStr";
            this.clhReceivable.Text = "应收";
            // 
            // clhRemission
            // 
            this.clhRemission.Tag = "reliefAmountStr";
            this.clhRemission.Text = "滚动减免";
            this.clhRemission.Width = 83;
            // 
            // clhPreferential
            // 
            this.clhPreferential.Tag = "discountAmountStr";
            this.clhPreferential.Text = "优惠";
            // 
            // clhProceeds
            // 
            this.clhProceeds.Tag = "chargeStr";
            this.clhProceeds.Text = "实收";
            // 
            // clhEventType
            // 
            this.clhEventType.Tag = "_event";
            this.clhEventType.Text = "事件类型";
            this.clhEventType.Width = 100;
            // 
            // clhPaymentType
            // 
            this.clhPaymentType.Tag = "paymentName";
            this.clhPaymentType.Text = "付款方式";
            this.clhPaymentType.Width = 80;
            // 
            // lblTop2
            // 
            this.lblTop2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(249)))), ((int)(((byte)(254)))));
            this.lblTop2.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTop2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTop2.Location = new System.Drawing.Point(0, 0);
            this.lblTop2.Name = "lblTop2";
            this.lblTop2.Size = new System.Drawing.Size(945, 33);
            this.lblTop2.TabIndex = 1;
            this.lblTop2.Text = "出场车辆信息";
            this.lblTop2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlOnCarNote
            // 
            this.pnlOnCarNote.Controls.Add(this.lvOnCarMessage);
            this.pnlOnCarNote.Controls.Add(this.lblTop1);
            this.pnlOnCarNote.Controls.Add(this.ucPaginationIn);
            this.pnlOnCarNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOnCarNote.Location = new System.Drawing.Point(0, 0);
            this.pnlOnCarNote.Margin = new System.Windows.Forms.Padding(0);
            this.pnlOnCarNote.Name = "pnlOnCarNote";
            this.pnlOnCarNote.Size = new System.Drawing.Size(945, 315);
            this.pnlOnCarNote.TabIndex = 0;
            // 
            // lvOnCarMessage
            // 
            this.lvOnCarMessage.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clhCarNum1,
            this.clhCarType1,
            this.clhInTime1});
            this.lvOnCarMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvOnCarMessage.Font = new System.Drawing.Font("宋体", 11F);
            this.lvOnCarMessage.FullRowSelect = true;
            this.lvOnCarMessage.GridLines = true;
            this.lvOnCarMessage.Location = new System.Drawing.Point(0, 33);
            this.lvOnCarMessage.Name = "lvOnCarMessage";
            this.lvOnCarMessage.Size = new System.Drawing.Size(945, 254);
            this.lvOnCarMessage.TabIndex = 1;
            this.lvOnCarMessage.UseCompatibleStateImageBehavior = false;
            this.lvOnCarMessage.View = System.Windows.Forms.View.Details;
            this.lvOnCarMessage.Click += new System.EventHandler(this.lvOnCarMessage_Click);
            // 
            // clhCarNum1
            // 
            this.clhCarNum1.Tag = "carNumber";
            this.clhCarNum1.Text = "车牌号码";
            this.clhCarNum1.Width = 80;
            // 
            // clhCarType1
            // 
            this.clhCarType1.Tag = "carTypeName";
            this.clhCarType1.Text = "车辆类型";
            this.clhCarType1.Width = 100;
            // 
            // clhInTime1
            // 
            this.clhInTime1.Tag = "checkinTimeStr";
            this.clhInTime1.Text = "入场时间";
            this.clhInTime1.Width = 100;
            // 
            // lblTop1
            // 
            this.lblTop1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(249)))), ((int)(((byte)(254)))));
            this.lblTop1.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTop1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTop1.Location = new System.Drawing.Point(0, 0);
            this.lblTop1.Name = "lblTop1";
            this.lblTop1.Size = new System.Drawing.Size(945, 33);
            this.lblTop1.TabIndex = 0;
            this.lblTop1.Text = "在场车辆信息";
            this.lblTop1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ucPaginationIn
            // 
            this.ucPaginationIn.BackColor = System.Drawing.Color.White;
            this.ucPaginationIn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucPaginationIn.EveryNum = 0;
            this.ucPaginationIn.Location = new System.Drawing.Point(0, 287);
            this.ucPaginationIn.Name = "ucPaginationIn";
            this.ucPaginationIn.Size = new System.Drawing.Size(945, 28);
            this.ucPaginationIn.TabIndex = 2;
            // 
            // tlpSearch
            // 
            this.tlpSearch.ColumnCount = 12;
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 102F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 51F));
            this.tlpSearch.Controls.Add(this.dtpEndTime, 9, 0);
            this.tlpSearch.Controls.Add(this.lblTime, 6, 0);
            this.tlpSearch.Controls.Add(this.btnSearch, 10, 0);
            this.tlpSearch.Controls.Add(this.dtpStartTime, 7, 0);
            this.tlpSearch.Controls.Add(this.cmbInOutNote, 5, 0);
            this.tlpSearch.Controls.Add(this.lblInOutNote, 4, 0);
            this.tlpSearch.Controls.Add(this.cmbCarType, 1, 0);
            this.tlpSearch.Controls.Add(this.lblCarType, 0, 0);
            this.tlpSearch.Controls.Add(this.lblCarNum, 2, 0);
            this.tlpSearch.Controls.Add(this.txtCarNum, 3, 0);
            this.tlpSearch.Controls.Add(this.lblBeginTo, 8, 0);
            this.tlpSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSearch.Location = new System.Drawing.Point(0, 0);
            this.tlpSearch.Margin = new System.Windows.Forms.Padding(0);
            this.tlpSearch.Name = "tlpSearch";
            this.tlpSearch.RowCount = 1;
            this.tlpSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSearch.Size = new System.Drawing.Size(1353, 35);
            this.tlpSearch.TabIndex = 3;
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpEndTime.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtpEndTime.Font = new System.Drawing.Font("宋体", 12F);
            this.dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndTime.Location = new System.Drawing.Point(1023, 4);
            this.dtpEndTime.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.Size = new System.Drawing.Size(174, 26);
            this.dtpEndTime.TabIndex = 1;
            this.dtpEndTime.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dtpEndTime_MouseDown);
            // 
            // lblTime
            // 
            this.lblTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTime.Font = new System.Drawing.Font("宋体", 12F);
            this.lblTime.Location = new System.Drawing.Point(733, 0);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(64, 35);
            this.lblTime.TabIndex = 62;
            this.lblTime.Text = "时间:";
            this.lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSearch.FlatAppearance.BorderSize = 0;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Font = new System.Drawing.Font("宋体", 10F);
            this.btnSearch.Location = new System.Drawing.Point(1209, 5);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.r = 5;
            this.btnSearch.Size = new System.Drawing.Size(83, 24);
            this.btnSearch.TabIndex = 56;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // dtpStartTime
            // 
            this.dtpStartTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpStartTime.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtpStartTime.Font = new System.Drawing.Font("宋体", 12F);
            this.dtpStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartTime.Location = new System.Drawing.Point(803, 4);
            this.dtpStartTime.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.Size = new System.Drawing.Size(174, 26);
            this.dtpStartTime.TabIndex = 0;
            this.dtpStartTime.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dtpStartTime_MouseDown);
            // 
            // cmbInOutNote
            // 
            this.cmbInOutNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbInOutNote.BackColor = System.Drawing.SystemColors.Window;
            this.cmbInOutNote.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInOutNote.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmbInOutNote.Font = new System.Drawing.Font("宋体", 12F);
            this.cmbInOutNote.FormattingEnabled = true;
            this.cmbInOutNote.IntegralHeight = false;
            this.cmbInOutNote.Items.AddRange(new object[] {
            "--全部--",
            "进场记录",
            "出场记录"});
            this.cmbInOutNote.Location = new System.Drawing.Point(613, 5);
            this.cmbInOutNote.MaxDropDownItems = 5;
            this.cmbInOutNote.Name = "cmbInOutNote";
            this.cmbInOutNote.Size = new System.Drawing.Size(114, 24);
            this.cmbInOutNote.TabIndex = 61;
            // 
            // lblInOutNote
            // 
            this.lblInOutNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInOutNote.Font = new System.Drawing.Font("宋体", 12F);
            this.lblInOutNote.Location = new System.Drawing.Point(503, 0);
            this.lblInOutNote.Name = "lblInOutNote";
            this.lblInOutNote.Size = new System.Drawing.Size(104, 35);
            this.lblInOutNote.TabIndex = 57;
            this.lblInOutNote.Text = "进出记录:";
            this.lblInOutNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbCarType
            // 
            this.cmbCarType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbCarType.BackColor = System.Drawing.SystemColors.Window;
            this.cmbCarType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCarType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmbCarType.Font = new System.Drawing.Font("宋体", 12F);
            this.cmbCarType.FormattingEnabled = true;
            this.cmbCarType.IntegralHeight = false;
            this.cmbCarType.Items.AddRange(new object[] {
            "--全部--"});
            this.cmbCarType.Location = new System.Drawing.Point(113, 5);
            this.cmbCarType.MaxDropDownItems = 5;
            this.cmbCarType.Name = "cmbCarType";
            this.cmbCarType.Size = new System.Drawing.Size(154, 24);
            this.cmbCarType.TabIndex = 55;
            this.cmbCarType.SelectedIndexChanged += new System.EventHandler(this.cmbCarType_SelectedIndexChanged);
            // 
            // txtCarNum
            // 
            this.txtCarNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCarNum.Font = new System.Drawing.Font("宋体", 12F);
            this.txtCarNum.Location = new System.Drawing.Point(383, 4);
            this.txtCarNum.Name = "txtCarNum";
            this.txtCarNum.Size = new System.Drawing.Size(114, 26);
            this.txtCarNum.TabIndex = 60;
            this.txtCarNum.Text = "京A00000警";
            this.txtCarNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCarNum_KeyPress);
            // 
            // lblBeginTo
            // 
            this.lblBeginTo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBeginTo.Font = new System.Drawing.Font("宋体", 12F);
            this.lblBeginTo.Location = new System.Drawing.Point(983, 0);
            this.lblBeginTo.Name = "lblBeginTo";
            this.lblBeginTo.Size = new System.Drawing.Size(34, 35);
            this.lblBeginTo.TabIndex = 63;
            this.lblBeginTo.Text = "至";
            this.lblBeginTo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.tlpSearch);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1353, 35);
            this.pnlTop.TabIndex = 3;
            // 
            // UCInOutNoteManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tlpBack);
            this.Controls.Add(this.pnlTop);
            this.DoubleBuffered = true;
            this.Name = "UCInOutNoteManage";
            this.Size = new System.Drawing.Size(1353, 668);
            this.Load += new System.EventHandler(this.UCInOutNoteManage_Load);
            this.tlpMessageInfo.ResumeLayout(false);
            this.tlpBack.ResumeLayout(false);
            this.pnlData.ResumeLayout(false);
            this.pnlListMessage.ResumeLayout(false);
            this.tlpData.ResumeLayout(false);
            this.pnlInOutNote.ResumeLayout(false);
            this.pnlOnCarNote.ResumeLayout(false);
            this.tlpSearch.ResumeLayout(false);
            this.tlpSearch.PerformLayout();
            this.pnlTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
