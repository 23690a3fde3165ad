namespace ElsaFen.MC.UI.Report
{
    partial class ReportCardList
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraTab.XtraTabControl Report_xtraTabControl;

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
            this.Report_xtraTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.plBaseButtom = new DevExpress.XtraEditors.PanelControl();
            this.UserLogReportButton = new DevExpress.XtraEditors.SimpleButton();
            this.CarIssueReportButton = new DevExpress.XtraEditors.SimpleButton();
            this.CarDeferReportButton = new DevExpress.XtraEditors.SimpleButton();
            this.UserReportButton = new DevExpress.XtraEditors.SimpleButton();
            this.UserWorkReportButton = new DevExpress.XtraEditors.SimpleButton();
            this.CarChargeTJReportButton = new DevExpress.XtraEditors.SimpleButton();
            this.CarChargeReportButton = new DevExpress.XtraEditors.SimpleButton();
            this.CarInReportButton = new DevExpress.XtraEditors.SimpleButton();
            this.MultiCarMultipleChargesReportButton = new DevExpress.XtraEditors.SimpleButton();
            this.FinancialReportButton = new DevExpress.XtraEditors.SimpleButton();
            this.CarInOutTJReportButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.Report_xtraTabControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.plBaseButtom)).BeginInit();
            this.plBaseButtom.SuspendLayout();
            this.SuspendLayout();
            // 
            // Report_xtraTabControl
            // 
            this.Report_xtraTabControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(245)))), ((int)(((byte)(240)))));
            this.Report_xtraTabControl.Appearance.Options.UseBackColor = true;
            this.Report_xtraTabControl.ClosePageButtonShowMode = DevExpress.XtraTab.ClosePageButtonShowMode.InAllTabPageHeaders;
            this.Report_xtraTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Report_xtraTabControl.Font = new System.Drawing.Font("Tahoma", 12F);
            this.Report_xtraTabControl.Location = new System.Drawing.Point(236, 0);
            this.Report_xtraTabControl.Name = "Report_xtraTabControl";
            this.Report_xtraTabControl.Size = new System.Drawing.Size(964, 900);
            this.Report_xtraTabControl.TabIndex = 0;
            this.Report_xtraTabControl.HotTrackedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.Report_xtraTabControl_HotTrackedPageChanged);
            this.Report_xtraTabControl.CloseButtonClick += new System.EventHandler(this.Report_xtraTabControl_CloseButtonClick);
            this.Report_xtraTabControl.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Report_xtraTabControl_MouseDoubleClick);
            // 
            // plBaseButtom
            // 
            this.plBaseButtom.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(112)))), ((int)(((byte)(193)))), ((int)(((byte)(67)))));
            this.plBaseButtom.Appearance.Options.UseBackColor = true;
            this.plBaseButtom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.plBaseButtom.Controls.Add(this.UserLogReportButton);
            this.plBaseButtom.Controls.Add(this.CarIssueReportButton);
            this.plBaseButtom.Controls.Add(this.CarDeferReportButton);
            this.plBaseButtom.Controls.Add(this.UserReportButton);
            this.plBaseButtom.Controls.Add(this.UserWorkReportButton);
            this.plBaseButtom.Controls.Add(this.CarChargeTJReportButton);
            this.plBaseButtom.Controls.Add(this.CarChargeReportButton);
            this.plBaseButtom.Controls.Add(this.CarInReportButton);
            this.plBaseButtom.Controls.Add(this.MultiCarMultipleChargesReportButton);
            this.plBaseButtom.Controls.Add(this.FinancialReportButton);
            this.plBaseButtom.Controls.Add(this.CarInOutTJReportButton);
            this.plBaseButtom.Dock = System.Windows.Forms.DockStyle.Left;
            this.plBaseButtom.Location = new System.Drawing.Point(0, 0);
            this.plBaseButtom.Name = "plBaseButtom";
            this.plBaseButtom.Size = new System.Drawing.Size(236, 900);
            this.plBaseButtom.TabIndex = 1;
            // 
            // UserLogReportButton
            // 
            this.UserLogReportButton.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(112)))), ((int)(((byte)(193)))), ((int)(((byte)(67)))));
            this.UserLogReportButton.Appearance.Font = new System.Drawing.Font("Tahoma", 11F);
            this.UserLogReportButton.Appearance.Options.UseBackColor = true;
            this.UserLogReportButton.Appearance.Options.UseFont = true;
            this.UserLogReportButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.UserLogReportButton.Location = new System.Drawing.Point(-2, 508);
            this.UserLogReportButton.Name = "UserLogReportButton";
            this.UserLogReportButton.Size = new System.Drawing.Size(238, 52);
            this.UserLogReportButton.TabIndex = 13;
            this.UserLogReportButton.Text = "记录日志查询";
            this.UserLogReportButton.Click += new System.EventHandler(this.ReportButton_Click);
            // 
            // CarIssueReportButton
            // 
            this.CarIssueReportButton.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(112)))), ((int)(((byte)(193)))), ((int)(((byte)(67)))));
            this.CarIssueReportButton.Appearance.Font = new System.Drawing.Font("Tahoma", 11F);
            this.CarIssueReportButton.Appearance.Options.UseBackColor = true;
            this.CarIssueReportButton.Appearance.Options.UseFont = true;
            this.CarIssueReportButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.CarIssueReportButton.Location = new System.Drawing.Point(-2, 92);
            this.CarIssueReportButton.Name = "CarIssueReportButton";
            this.CarIssueReportButton.Size = new System.Drawing.Size(238, 52);
            this.CarIssueReportButton.TabIndex = 1;
            this.CarIssueReportButton.Text = "车辆授权查询";
            this.CarIssueReportButton.Click += new System.EventHandler(this.ReportButton_Click);
            // 
            // CarDeferReportButton
            // 
            this.CarDeferReportButton.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(112)))), ((int)(((byte)(193)))), ((int)(((byte)(67)))));
            this.CarDeferReportButton.Appearance.Font = new System.Drawing.Font("Tahoma", 11F);
            this.CarDeferReportButton.Appearance.Options.UseBackColor = true;
            this.CarDeferReportButton.Appearance.Options.UseFont = true;
            this.CarDeferReportButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.CarDeferReportButton.Location = new System.Drawing.Point(-2, 144);
            this.CarDeferReportButton.Name = "CarDeferReportButton";
            this.CarDeferReportButton.Size = new System.Drawing.Size(238, 52);
            this.CarDeferReportButton.TabIndex = 2;
            this.CarDeferReportButton.Text = "车辆延期查询";
            this.CarDeferReportButton.Click += new System.EventHandler(this.ReportButton_Click);
            // 
            // UserReportButton
            // 
            this.UserReportButton.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(112)))), ((int)(((byte)(193)))), ((int)(((byte)(67)))));
            this.UserReportButton.Appearance.Font = new System.Drawing.Font("Tw Cen MT Condensed Extra Bold", 11F);
            this.UserReportButton.Appearance.Options.UseBackColor = true;
            this.UserReportButton.Appearance.Options.UseFont = true;
            this.UserReportButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.UserReportButton.Location = new System.Drawing.Point(-2, 40);
            this.UserReportButton.Name = "UserReportButton";
            this.UserReportButton.Size = new System.Drawing.Size(238, 52);
            this.UserReportButton.TabIndex = 0;
            this.UserReportButton.Text = "人员报表";
            this.UserReportButton.Click += new System.EventHandler(this.ReportButton_Click);
            // 
            // UserWorkReportButton
            // 
            this.UserWorkReportButton.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(112)))), ((int)(((byte)(193)))), ((int)(((byte)(67)))));
            this.UserWorkReportButton.Appearance.Font = new System.Drawing.Font("Tahoma", 11F);
            this.UserWorkReportButton.Appearance.Options.UseBackColor = true;
            this.UserWorkReportButton.Appearance.Options.UseFont = true;
            this.UserWorkReportButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.UserWorkReportButton.Location = new System.Drawing.Point(-2, 352);
            this.UserWorkReportButton.Name = "UserWorkReportButton";
            this.UserWorkReportButton.Size = new System.Drawing.Size(238, 52);
            this.UserWorkReportButton.TabIndex = 6;
            this.UserWorkReportButton.Text = "上班记录查询";
            this.UserWorkReportButton.Click += new System.EventHandler(this.ReportButton_Click);
            // 
            // CarChargeTJReportButton
            // 
            this.CarChargeTJReportButton.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(112)))), ((int)(((byte)(193)))), ((int)(((byte)(67)))));
            this.CarChargeTJReportButton.Appearance.Font = new System.Drawing.Font("Tahoma", 11F);
            this.CarChargeTJReportButton.Appearance.Options.UseBackColor = true;
            this.CarChargeTJReportButton.Appearance.Options.UseFont = true;
            this.CarChargeTJReportButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.CarChargeTJReportButton.Location = new System.Drawing.Point(-2, 456);
            this.CarChargeTJReportButton.Name = "CarChargeTJReportButton";
            this.CarChargeTJReportButton.Size = new System.Drawing.Size(238, 52);
            this.CarChargeTJReportButton.TabIndex = 8;
            this.CarChargeTJReportButton.Text = "车辆收费统计";
            this.CarChargeTJReportButton.Click += new System.EventHandler(this.ReportButton_Click);
            // 
            // CarChargeReportButton
            // 
            this.CarChargeReportButton.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(112)))), ((int)(((byte)(193)))), ((int)(((byte)(67)))));
            this.CarChargeReportButton.Appearance.Font = new System.Drawing.Font("Tahoma", 11F);
            this.CarChargeReportButton.Appearance.Options.UseBackColor = true;
            this.CarChargeReportButton.Appearance.Options.UseFont = true;
            this.CarChargeReportButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.CarChargeReportButton.Location = new System.Drawing.Point(-2, 248);
            this.CarChargeReportButton.Name = "CarChargeReportButton";
            this.CarChargeReportButton.Size = new System.Drawing.Size(238, 52);
            this.CarChargeReportButton.TabIndex = 4;
            this.CarChargeReportButton.Text = "车辆收费查询";
            this.CarChargeReportButton.Click += new System.EventHandler(this.ReportButton_Click);
            // 
            // CarInReportButton
            // 
            this.CarInReportButton.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(112)))), ((int)(((byte)(193)))), ((int)(((byte)(67)))));
            this.CarInReportButton.Appearance.Font = new System.Drawing.Font("Tahoma", 11F);
            this.CarInReportButton.Appearance.Options.UseBackColor = true;
            this.CarInReportButton.Appearance.Options.UseFont = true;
            this.CarInReportButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.CarInReportButton.Location = new System.Drawing.Point(-2, 196);
            this.CarInReportButton.Name = "CarInReportButton";
            this.CarInReportButton.Size = new System.Drawing.Size(238, 52);
            this.CarInReportButton.TabIndex = 3;
            this.CarInReportButton.Text = "场内车辆查询";
            this.CarInReportButton.Click += new System.EventHandler(this.ReportButton_Click);
            // 
            // MultiCarMultipleChargesReportButton
            // 
            this.MultiCarMultipleChargesReportButton.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(112)))), ((int)(((byte)(193)))), ((int)(((byte)(67)))));
            this.MultiCarMultipleChargesReportButton.Appearance.Font = new System.Drawing.Font("Tahoma", 11F);
            this.MultiCarMultipleChargesReportButton.Appearance.Options.UseBackColor = true;
            this.MultiCarMultipleChargesReportButton.Appearance.Options.UseFont = true;
            this.MultiCarMultipleChargesReportButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.MultiCarMultipleChargesReportButton.Location = new System.Drawing.Point(-2, 560);
            this.MultiCarMultipleChargesReportButton.Name = "MultiCarMultipleChargesReportButton";
            this.MultiCarMultipleChargesReportButton.Size = new System.Drawing.Size(238, 52);
            this.MultiCarMultipleChargesReportButton.TabIndex = 11;
            this.MultiCarMultipleChargesReportButton.Text = "多车多位收费记录报表";
            this.MultiCarMultipleChargesReportButton.Click += new System.EventHandler(this.ReportButton_Click);
            // 
            // FinancialReportButton
            // 
            this.FinancialReportButton.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(112)))), ((int)(((byte)(193)))), ((int)(((byte)(67)))));
            this.FinancialReportButton.Appearance.Font = new System.Drawing.Font("Tahoma", 11F);
            this.FinancialReportButton.Appearance.Options.UseBackColor = true;
            this.FinancialReportButton.Appearance.Options.UseFont = true;
            this.FinancialReportButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.FinancialReportButton.Location = new System.Drawing.Point(-2, 300);
            this.FinancialReportButton.Name = "FinancialReportButton";
            this.FinancialReportButton.Size = new System.Drawing.Size(238, 52);
            this.FinancialReportButton.TabIndex = 5;
            this.FinancialReportButton.Text = "财务对账查询";
            this.FinancialReportButton.Click += new System.EventHandler(this.ReportButton_Click);
            // 
            // CarInOutTJReportButton
            // 
            this.CarInOutTJReportButton.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(112)))), ((int)(((byte)(193)))), ((int)(((byte)(67)))));
            this.CarInOutTJReportButton.Appearance.Font = new System.Drawing.Font("Tahoma", 11F);
            this.CarInOutTJReportButton.Appearance.Options.UseBackColor = true;
            this.CarInOutTJReportButton.Appearance.Options.UseFont = true;
            this.CarInOutTJReportButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.CarInOutTJReportButton.Location = new System.Drawing.Point(-2, 404);
            this.CarInOutTJReportButton.Name = "CarInOutTJReportButton";
            this.CarInOutTJReportButton.Size = new System.Drawing.Size(238, 52);
            this.CarInOutTJReportButton.TabIndex = 7;
            this.CarInOutTJReportButton.Text = "车流量统计";
            this.CarInOutTJReportButton.Click += new System.EventHandler(this.ReportButton_Click);
            // 
            // ReportCardList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Report_xtraTabControl);
            this.Controls.Add(this.plBaseButtom);
            this.Name = "ReportCardList";
            this.Size = new System.Drawing.Size(1200, 900);
            this.Load += new System.EventHandler(this.ReportCardList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Report_xtraTabControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.plBaseButtom)).EndInit();
            this.plBaseButtom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl plBaseButtom;
        private DevExpress.XtraEditors.SimpleButton UserLogReportButton;
        private DevExpress.XtraEditors.SimpleButton CarIssueReportButton;
        private DevExpress.XtraEditors.SimpleButton CarDeferReportButton;
        private DevExpress.XtraEditors.SimpleButton UserReportButton;
        private DevExpress.XtraEditors.SimpleButton UserWorkReportButton;
        private DevExpress.XtraEditors.SimpleButton CarChargeTJReportButton;
        private DevExpress.XtraEditors.SimpleButton CarChargeReportButton;
        private DevExpress.XtraEditors.SimpleButton CarInReportButton;
        private DevExpress.XtraEditors.SimpleButton MultiCarMultipleChargesReportButton;
        private DevExpress.XtraEditors.SimpleButton FinancialReportButton;
        private DevExpress.XtraEditors.SimpleButton CarInOutTJReportButton;
    }
}
