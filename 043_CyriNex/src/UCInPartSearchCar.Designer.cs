namespace CyriNex
{
    partial class UCInPartSearchCar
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
            this.components = new System.ComponentModel.Container();
            this.pnlHead = new System.Windows.Forms.Panel();
            this.lblTopName = new System.Windows.Forms.Label();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.tlpSearch = new System.Windows.Forms.TableLayoutPanel();
            this.lblDataSearchNum = new System.Windows.Forms.Label();
            this.txtSearchCarNum = new System.Windows.Forms.TextBox();
            this.btnSearch = new Controls_ZHW.CustomeButton();
            this.lblIndistinctCarNo = new System.Windows.Forms.Label();
            this.lvInPartCars = new System.Windows.Forms.ListView();
            this.clhCarNum = new System.Windows.Forms.ColumnHeader();
            this.clhCarType = new System.Windows.Forms.ColumnHeader();
            this.clhInTime = new System.Windows.Forms.ColumnHeader();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.tlpLeft = new System.Windows.Forms.TableLayoutPanel();
            this.tlpManual = new System.Windows.Forms.TableLayoutPanel();
            this.txtCarNum = new System.Windows.Forms.TextBox();
            this.lblManual = new System.Windows.Forms.Label();
            this.cmbCarTop = new System.Windows.Forms.ComboBox();
            this.pnlOutImage = new System.Windows.Forms.Panel();
            this.lblMsg = new System.Windows.Forms.Label();
            this.btnSure = new Controls_ZHW.CustomeButton();
            this.btnNoMatching = new Controls_ZHW.CustomeButton();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlHead.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.tlpSearch.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.tlpLeft.SuspendLayout();
            this.tlpManual.SuspendLayout();
            this.pnlOutImage.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHead
            // 
            this.pnlHead.Controls.Add(this.lblTopName);
            this.pnlHead.Controls.Add(this.picClose);
            this.pnlHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHead.Location = new System.Drawing.Point(0, 0);
            this.pnlHead.Name = "pnlHead";
            this.pnlHead.Size = new System.Drawing.Size(720, 36);
            this.pnlHead.TabIndex = 9;
            this.pnlHead.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlHead_MouseDown);
            this.pnlHead.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlHead_MouseMove);
            this.pnlHead.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlHead_MouseUp);
            // 
            // lblTopName
            // 
            this.lblTopName.AutoSize = true;
            this.lblTopName.Font = new System.Drawing.Font("黑体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTopName.ForeColor = System.Drawing.Color.White;
            this.lblTopName.Location = new System.Drawing.Point(8, 9);
            this.lblTopName.Name = "lblTopName";
            this.lblTopName.Size = new System.Drawing.Size(89, 19);
            this.lblTopName.TabIndex = 1;
            this.lblTopName.Text = "车辆检索";
            // 
            // picClose
            // 
            this.picClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picClose.BackgroundImage = global::CyriNex.Properties.Resources.CloseMenu;
            this.picClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picClose.Location = new System.Drawing.Point(684, 1);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(34, 34);
            this.picClose.TabIndex = 0;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // tlpSearch
            // 
            this.tlpSearch.BackColor = System.Drawing.Color.White;
            this.tlpSearch.ColumnCount = 4;
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpSearch.Controls.Add(this.lblDataSearchNum, 3, 0);
            this.tlpSearch.Controls.Add(this.txtSearchCarNum, 1, 0);
            this.tlpSearch.Controls.Add(this.btnSearch, 2, 0);
            this.tlpSearch.Controls.Add(this.lblIndistinctCarNo, 0, 0);
            this.tlpSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSearch.Location = new System.Drawing.Point(0, 0);
            this.tlpSearch.Margin = new System.Windows.Forms.Padding(0);
            this.tlpSearch.Name = "tlpSearch";
            this.tlpSearch.RowCount = 1;
            this.tlpSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSearch.Size = new System.Drawing.Size(372, 30);
            this.tlpSearch.TabIndex = 0;
            // 
            // lblDataSearchNum
            // 
            this.lblDataSearchNum.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDataSearchNum.AutoSize = true;
            this.lblDataSearchNum.ForeColor = System.Drawing.Color.Black;
            this.lblDataSearchNum.Location = new System.Drawing.Point(295, 9);
            this.lblDataSearchNum.Name = "lblDataSearchNum";
            this.lblDataSearchNum.Size = new System.Drawing.Size(53, 12);
            this.lblDataSearchNum.TabIndex = 15;
            this.lblDataSearchNum.Text = "记录个数";
            // 
            // txtSearchCarNum
            // 
            this.txtSearchCarNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSearchCarNum.Font = new System.Drawing.Font("宋体", 11F);
            this.txtSearchCarNum.Location = new System.Drawing.Point(103, 3);
            this.txtSearchCarNum.Name = "txtSearchCarNum";
            this.txtSearchCarNum.Size = new System.Drawing.Size(126, 24);
            this.txtSearchCarNum.TabIndex = 5;
            this.txtSearchCarNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCarNum_KeyPress);
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSearch.FlatAppearance.BorderSize = 0;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSearch.Location = new System.Drawing.Point(237, 3);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.r = 5;
            this.btnSearch.Size = new System.Drawing.Size(50, 24);
            this.btnSearch.TabIndex = 4;
            this.btnSearch.Text = "检索";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lblIndistinctCarNo
            // 
            this.lblIndistinctCarNo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblIndistinctCarNo.AutoSize = true;
            this.lblIndistinctCarNo.Font = new System.Drawing.Font("宋体", 10F);
            this.lblIndistinctCarNo.Location = new System.Drawing.Point(3, 8);
            this.lblIndistinctCarNo.Name = "lblIndistinctCarNo";
            this.lblIndistinctCarNo.Size = new System.Drawing.Size(70, 14);
            this.lblIndistinctCarNo.TabIndex = 6;
            this.lblIndistinctCarNo.Text = "车牌号码:";
            // 
            // lvInPartCars
            // 
            this.lvInPartCars.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clhCarNum,
            this.clhCarType,
            this.clhInTime});
            this.lvInPartCars.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvInPartCars.Font = new System.Drawing.Font("宋体", 10F);
            this.lvInPartCars.FullRowSelect = true;
            this.lvInPartCars.Location = new System.Drawing.Point(0, 30);
            this.lvInPartCars.Margin = new System.Windows.Forms.Padding(0);
            this.lvInPartCars.Name = "lvInPartCars";
            this.lvInPartCars.Size = new System.Drawing.Size(372, 182);
            this.lvInPartCars.TabIndex = 10;
            this.lvInPartCars.UseCompatibleStateImageBehavior = false;
            this.lvInPartCars.View = System.Windows.Forms.View.Details;
            this.lvInPartCars.SelectedIndexChanged += new System.EventHandler(this.lvInPartCars_SelectedIndexChanged);
            this.lvInPartCars.Click += new System.EventHandler(this.lvInPartCars_Click);
            // 
            // clhCarNum
            // 
            this.clhCarNum.Text = "车牌号";
            this.clhCarNum.Width = 81;
            // 
            // clhCarType
            // 
            this.clhCarType.Text = "车辆类型";
            this.clhCarType.Width = 90;
            // 
            // clhInTime
            // 
            this.clhInTime.Text = "入场时间";
            this.clhInTime.Width = 180;
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 342F));
            this.tlpMain.Controls.Add(this.tlpLeft, 0, 0);
            this.tlpMain.Controls.Add(this.pnlOutImage, 1, 0);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpMain.Location = new System.Drawing.Point(0, 38);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.tlpMain.RowCount = 1;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 242F));
            this.tlpMain.Size = new System.Drawing.Size(720, 245);
            this.tlpMain.TabIndex = 12;
            // 
            // tlpLeft
            // 
            this.tlpLeft.ColumnCount = 1;
            this.tlpLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLeft.Controls.Add(this.tlpManual, 0, 2);
            this.tlpLeft.Controls.Add(this.tlpSearch, 0, 0);
            this.tlpLeft.Controls.Add(this.lvInPartCars, 0, 1);
            this.tlpLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpLeft.Location = new System.Drawing.Point(3, 0);
            this.tlpLeft.Margin = new System.Windows.Forms.Padding(0);
            this.tlpLeft.Name = "tlpLeft";
            this.tlpLeft.RowCount = 3;
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpLeft.Size = new System.Drawing.Size(372, 242);
            this.tlpLeft.TabIndex = 0;
            // 
            // tlpManual
            // 
            this.tlpManual.BackColor = System.Drawing.Color.White;
            this.tlpManual.ColumnCount = 5;
            this.tlpManual.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpManual.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tlpManual.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpManual.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpManual.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpManual.Controls.Add(this.txtCarNum, 2, 0);
            this.tlpManual.Controls.Add(this.lblManual, 0, 0);
            this.tlpManual.Controls.Add(this.cmbCarTop, 1, 0);
            this.tlpManual.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpManual.Location = new System.Drawing.Point(0, 212);
            this.tlpManual.Margin = new System.Windows.Forms.Padding(0);
            this.tlpManual.Name = "tlpManual";
            this.tlpManual.RowCount = 1;
            this.tlpManual.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpManual.Size = new System.Drawing.Size(372, 30);
            this.tlpManual.TabIndex = 11;
            // 
            // txtCarNum
            // 
            this.txtCarNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCarNum.Font = new System.Drawing.Font("宋体", 10F);
            this.txtCarNum.Location = new System.Drawing.Point(148, 3);
            this.txtCarNum.Name = "txtCarNum";
            this.txtCarNum.Size = new System.Drawing.Size(81, 23);
            this.txtCarNum.TabIndex = 25;
            this.txtCarNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCarNum_KeyPress_1);
            // 
            // lblManual
            // 
            this.lblManual.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblManual.AutoSize = true;
            this.lblManual.Font = new System.Drawing.Font("宋体", 10F);
            this.lblManual.Location = new System.Drawing.Point(3, 8);
            this.lblManual.Name = "lblManual";
            this.lblManual.Size = new System.Drawing.Size(84, 14);
            this.lblManual.TabIndex = 6;
            this.lblManual.Text = "校正车牌号:";
            // 
            // cmbCarTop
            // 
            this.cmbCarTop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbCarTop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCarTop.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmbCarTop.Font = new System.Drawing.Font("宋体", 10F);
            this.cmbCarTop.FormattingEnabled = true;
            this.cmbCarTop.IntegralHeight = false;
            this.cmbCarTop.Location = new System.Drawing.Point(103, 4);
            this.cmbCarTop.MaxDropDownItems = 5;
            this.cmbCarTop.Name = "cmbCarTop";
            this.cmbCarTop.Size = new System.Drawing.Size(39, 21);
            this.cmbCarTop.TabIndex = 24;
            // 
            // pnlOutImage
            // 
            this.pnlOutImage.BackColor = System.Drawing.Color.Black;
            this.pnlOutImage.BackgroundImage = global::CyriNex.Properties.Resources.DefaultCar;
            this.pnlOutImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnlOutImage.Controls.Add(this.lblMsg);
            this.pnlOutImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOutImage.Location = new System.Drawing.Point(376, 1);
            this.pnlOutImage.Margin = new System.Windows.Forms.Padding(1);
            this.pnlOutImage.Name = "pnlOutImage";
            this.pnlOutImage.Size = new System.Drawing.Size(340, 240);
            this.pnlOutImage.TabIndex = 1;
            // 
            // lblMsg
            // 
            this.lblMsg.BackColor = System.Drawing.Color.Transparent;
            this.lblMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMsg.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.lblMsg.ForeColor = System.Drawing.Color.LightGray;
            this.lblMsg.Location = new System.Drawing.Point(0, 0);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Padding = new System.Windows.Forms.Padding(5);
            this.lblMsg.Size = new System.Drawing.Size(340, 240);
            this.lblMsg.TabIndex = 2;
            this.lblMsg.Text = "提示消息";
            this.lblMsg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblMsg.Visible = false;
            // 
            // btnSure
            // 
            this.btnSure.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSure.FlatAppearance.BorderSize = 0;
            this.btnSure.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSure.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSure.ForeColor = System.Drawing.Color.White;
            this.btnSure.Location = new System.Drawing.Point(207, 294);
            this.btnSure.Name = "btnSure";
            this.btnSure.r = 5;
            this.btnSure.Size = new System.Drawing.Size(135, 24);
            this.btnSure.TabIndex = 5;
            this.btnSure.Text = "确定";
            this.btnSure.UseVisualStyleBackColor = false;
            this.btnSure.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnNoMatching
            // 
            this.btnNoMatching.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnNoMatching.FlatAppearance.BorderSize = 0;
            this.btnNoMatching.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNoMatching.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnNoMatching.ForeColor = System.Drawing.Color.White;
            this.btnNoMatching.Location = new System.Drawing.Point(378, 294);
            this.btnNoMatching.Name = "btnNoMatching";
            this.btnNoMatching.r = 5;
            this.btnNoMatching.Size = new System.Drawing.Size(135, 24);
            this.btnNoMatching.TabIndex = 13;
            this.btnNoMatching.Text = "未匹配";
            this.btnNoMatching.UseVisualStyleBackColor = false;
            this.btnNoMatching.Click += new System.EventHandler(this.btnNoMatching_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 36);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(720, 2);
            this.panel1.TabIndex = 14;
            // 
            // UCInPartSearchCar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.Controls.Add(this.tlpMain);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnNoMatching);
            this.Controls.Add(this.pnlHead);
            this.Controls.Add(this.btnSure);
            this.DoubleBuffered = true;
            this.Name = "UCInPartSearchCar";
            this.Size = new System.Drawing.Size(720, 328);
            this.Load += new System.EventHandler(this.UCInPartSearchCar_Load);
            this.SizeChanged += new System.EventHandler(this.UCInPartSearchCar_SizeChanged);
            this.pnlHead.ResumeLayout(false);
            this.pnlHead.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.tlpSearch.ResumeLayout(false);
            this.tlpSearch.PerformLayout();
            this.tlpMain.ResumeLayout(false);
            this.tlpLeft.ResumeLayout(false);
            this.tlpManual.ResumeLayout(false);
            this.tlpManual.PerformLayout();
            this.pnlOutImage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnlHead;
        private System.Windows.Forms.PictureBox picClose;
        private System.Windows.Forms.ListView lvInPartCars;
        private System.Windows.Forms.ColumnHeader clhCarNum;
        private System.Windows.Forms.ColumnHeader clhCarType;
        private System.Windows.Forms.ColumnHeader clhInTime;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private Controls_ZHW.CustomeButton btnSearch;
        private System.Windows.Forms.TextBox txtSearchCarNum;
        private System.Windows.Forms.TableLayoutPanel tlpSearch;
        private Controls_ZHW.CustomeButton btnSure;
        private Controls_ZHW.CustomeButton btnNoMatching;
        private System.Windows.Forms.Label lblTopName;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tlpLeft;
        private System.Windows.Forms.Label lblIndistinctCarNo;
        private System.Windows.Forms.TableLayoutPanel tlpManual;
        private System.Windows.Forms.Label lblManual;
        private System.Windows.Forms.Label lblDataSearchNum;
        private System.Windows.Forms.TextBox txtCarNum;
        private System.Windows.Forms.ComboBox cmbCarTop;
        private System.Windows.Forms.Panel pnlOutImage;
        private System.Windows.Forms.Label lblMsg;
    }
}
