namespace CyriNex
{
    partial class FrmAbout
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAbout));
            this.picClose = new System.Windows.Forms.PictureBox();
            this.lblSoftVersion = new System.Windows.Forms.Label();
            this.lblSDKVersion = new System.Windows.Forms.Label();
            this.lblSoftVersionInfo = new System.Windows.Forms.Label();
            this.lblSDKVersionInfo = new System.Windows.Forms.Label();
            this.lblSoftRunEnvironment = new System.Windows.Forms.Label();
            this.lblResolution = new System.Windows.Forms.Label();
            this.lblLicenseInformation = new System.Windows.Forms.Label();
            this.lblSoftRunEnvironmentInfo = new System.Windows.Forms.Label();
            this.lblResolutionInfo = new System.Windows.Forms.Label();
            this.lblWatchhouseName = new System.Windows.Forms.Label();
            this.lblRegisterCode = new System.Windows.Forms.Label();
            this.lblRegeditState = new System.Windows.Forms.Label();
            this.lblRegeditStateInfo = new System.Windows.Forms.Label();
            this.lblRegisterCodeInfo = new System.Windows.Forms.Label();
            this.lblWatchhouseNameInfo = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // picClose
            // 
            this.picClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picClose.BackColor = System.Drawing.Color.Transparent;
            this.picClose.BackgroundImage = global::CyriNex.Properties.Resources.CloseWhite;
            this.picClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picClose.Location = new System.Drawing.Point(394, 7);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(12, 12);
            this.picClose.TabIndex = 1;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // lblSoftVersion
            // 
            this.lblSoftVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblSoftVersion.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSoftVersion.ForeColor = System.Drawing.Color.White;
            this.lblSoftVersion.Location = new System.Drawing.Point(82, 197);
            this.lblSoftVersion.Name = "lblSoftVersion";
            this.lblSoftVersion.Size = new System.Drawing.Size(128, 18);
            this.lblSoftVersion.TabIndex = 2;
            this.lblSoftVersion.Text = "软件版本号:";
            this.lblSoftVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSDKVersion
            // 
            this.lblSDKVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblSDKVersion.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSDKVersion.ForeColor = System.Drawing.Color.White;
            this.lblSDKVersion.Location = new System.Drawing.Point(82, 221);
            this.lblSDKVersion.Name = "lblSDKVersion";
            this.lblSDKVersion.Size = new System.Drawing.Size(128, 14);
            this.lblSDKVersion.TabIndex = 3;
            this.lblSDKVersion.Text = "SDK版本号:";
            this.lblSDKVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSoftVersionInfo
            // 
            this.lblSoftVersionInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblSoftVersionInfo.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSoftVersionInfo.ForeColor = System.Drawing.Color.White;
            this.lblSoftVersionInfo.Location = new System.Drawing.Point(216, 197);
            this.lblSoftVersionInfo.Name = "lblSoftVersionInfo";
            this.lblSoftVersionInfo.Size = new System.Drawing.Size(128, 18);
            this.lblSoftVersionInfo.TabIndex = 4;
            this.lblSoftVersionInfo.Text = "软件版本号:";
            this.lblSoftVersionInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSDKVersionInfo
            // 
            this.lblSDKVersionInfo.AutoSize = true;
            this.lblSDKVersionInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblSDKVersionInfo.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSDKVersionInfo.ForeColor = System.Drawing.Color.White;
            this.lblSDKVersionInfo.Location = new System.Drawing.Point(216, 221);
            this.lblSDKVersionInfo.Name = "lblSDKVersionInfo";
            this.lblSDKVersionInfo.Size = new System.Drawing.Size(77, 14);
            this.lblSDKVersionInfo.TabIndex = 5;
            this.lblSDKVersionInfo.Text = "SDK版本号:";
            // 
            // lblSoftRunEnvironment
            // 
            this.lblSoftRunEnvironment.BackColor = System.Drawing.Color.Transparent;
            this.lblSoftRunEnvironment.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSoftRunEnvironment.ForeColor = System.Drawing.Color.White;
            this.lblSoftRunEnvironment.Location = new System.Drawing.Point(16, 66);
            this.lblSoftRunEnvironment.Name = "lblSoftRunEnvironment";
            this.lblSoftRunEnvironment.Size = new System.Drawing.Size(109, 29);
            this.lblSoftRunEnvironment.TabIndex = 6;
            this.lblSoftRunEnvironment.Text = "软件运行环境:";
            // 
            // lblResolution
            // 
            this.lblResolution.BackColor = System.Drawing.Color.Transparent;
            this.lblResolution.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblResolution.ForeColor = System.Drawing.Color.White;
            this.lblResolution.Location = new System.Drawing.Point(16, 98);
            this.lblResolution.Name = "lblResolution";
            this.lblResolution.Size = new System.Drawing.Size(109, 29);
            this.lblResolution.TabIndex = 7;
            this.lblResolution.Text = "显示分辨率:";
            // 
            // lblLicenseInformation
            // 
            this.lblLicenseInformation.BackColor = System.Drawing.Color.Transparent;
            this.lblLicenseInformation.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLicenseInformation.ForeColor = System.Drawing.Color.White;
            this.lblLicenseInformation.Location = new System.Drawing.Point(16, 130);
            this.lblLicenseInformation.Name = "lblLicenseInformation";
            this.lblLicenseInformation.Size = new System.Drawing.Size(109, 29);
            this.lblLicenseInformation.TabIndex = 8;
            this.lblLicenseInformation.Text = "许可信息:";
            // 
            // lblSoftRunEnvironmentInfo
            // 
            this.lblSoftRunEnvironmentInfo.AutoSize = true;
            this.lblSoftRunEnvironmentInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblSoftRunEnvironmentInfo.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSoftRunEnvironmentInfo.ForeColor = System.Drawing.Color.White;
            this.lblSoftRunEnvironmentInfo.Location = new System.Drawing.Point(128, 66);
            this.lblSoftRunEnvironmentInfo.Name = "lblSoftRunEnvironmentInfo";
            this.lblSoftRunEnvironmentInfo.Size = new System.Drawing.Size(252, 14);
            this.lblSoftRunEnvironmentInfo.TabIndex = 9;
            this.lblSoftRunEnvironmentInfo.Text = "Windows 7, Windows 8/8.1, Windows10";
            // 
            // lblResolutionInfo
            // 
            this.lblResolutionInfo.AutoSize = true;
            this.lblResolutionInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblResolutionInfo.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblResolutionInfo.ForeColor = System.Drawing.Color.White;
            this.lblResolutionInfo.Location = new System.Drawing.Point(128, 98);
            this.lblResolutionInfo.Name = "lblResolutionInfo";
            this.lblResolutionInfo.Size = new System.Drawing.Size(133, 14);
            this.lblResolutionInfo.TabIndex = 10;
            this.lblResolutionInfo.Text = "1280*768及以上像素";
            // 
            // lblWatchhouseName
            // 
            this.lblWatchhouseName.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblWatchhouseName.AutoSize = true;
            this.lblWatchhouseName.BackColor = System.Drawing.Color.Transparent;
            this.lblWatchhouseName.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblWatchhouseName.ForeColor = System.Drawing.Color.White;
            this.lblWatchhouseName.Location = new System.Drawing.Point(16, 4);
            this.lblWatchhouseName.Name = "lblWatchhouseName";
            this.lblWatchhouseName.Size = new System.Drawing.Size(67, 14);
            this.lblWatchhouseName.TabIndex = 11;
            this.lblWatchhouseName.Text = "岗亭名称";
            // 
            // lblRegisterCode
            // 
            this.lblRegisterCode.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblRegisterCode.AutoSize = true;
            this.lblRegisterCode.BackColor = System.Drawing.Color.Transparent;
            this.lblRegisterCode.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRegisterCode.ForeColor = System.Drawing.Color.White;
            this.lblRegisterCode.Location = new System.Drawing.Point(123, 4);
            this.lblRegisterCode.Name = "lblRegisterCode";
            this.lblRegisterCode.Size = new System.Drawing.Size(52, 14);
            this.lblRegisterCode.TabIndex = 12;
            this.lblRegisterCode.Text = "注册码";
            // 
            // lblRegeditState
            // 
            this.lblRegeditState.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblRegeditState.AutoSize = true;
            this.lblRegeditState.BackColor = System.Drawing.Color.Transparent;
            this.lblRegeditState.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRegeditState.ForeColor = System.Drawing.Color.White;
            this.lblRegeditState.Location = new System.Drawing.Point(207, 4);
            this.lblRegeditState.Name = "lblRegeditState";
            this.lblRegeditState.Size = new System.Drawing.Size(67, 14);
            this.lblRegeditState.TabIndex = 13;
            this.lblRegeditState.Text = "注册状态";
            // 
            // lblRegeditStateInfo
            // 
            this.lblRegeditStateInfo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblRegeditStateInfo.AutoSize = true;
            this.lblRegeditStateInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblRegeditStateInfo.Font = new System.Drawing.Font("宋体", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRegeditStateInfo.ForeColor = System.Drawing.Color.White;
            this.lblRegeditStateInfo.Location = new System.Drawing.Point(221, 28);
            this.lblRegeditStateInfo.Name = "lblRegeditStateInfo";
            this.lblRegeditStateInfo.Size = new System.Drawing.Size(38, 11);
            this.lblRegeditStateInfo.TabIndex = 16;
            this.lblRegeditStateInfo.Text = "未注册";
            // 
            // lblRegisterCodeInfo
            // 
            this.lblRegisterCodeInfo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblRegisterCodeInfo.AutoSize = true;
            this.lblRegisterCodeInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblRegisterCodeInfo.Font = new System.Drawing.Font("宋体", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRegisterCodeInfo.ForeColor = System.Drawing.Color.White;
            this.lblRegisterCodeInfo.Location = new System.Drawing.Point(107, 28);
            this.lblRegisterCodeInfo.Name = "lblRegisterCodeInfo";
            this.lblRegisterCodeInfo.Size = new System.Drawing.Size(83, 11);
            this.lblRegisterCodeInfo.TabIndex = 15;
            this.lblRegisterCodeInfo.Text = "0000000000000";
            // 
            // lblWatchhouseNameInfo
            // 
            this.lblWatchhouseNameInfo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblWatchhouseNameInfo.AutoSize = true;
            this.lblWatchhouseNameInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblWatchhouseNameInfo.Font = new System.Drawing.Font("宋体", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblWatchhouseNameInfo.ForeColor = System.Drawing.Color.White;
            this.lblWatchhouseNameInfo.Location = new System.Drawing.Point(8, 28);
            this.lblWatchhouseNameInfo.Name = "lblWatchhouseNameInfo";
            this.lblWatchhouseNameInfo.Size = new System.Drawing.Size(82, 11);
            this.lblWatchhouseNameInfo.TabIndex = 14;
            this.lblWatchhouseNameInfo.Text = "岗亭名称岗亭名";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tableLayoutPanel1.Controls.Add(this.lblWatchhouseName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblRegeditStateInfo, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblRegisterCode, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblRegisterCodeInfo, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblRegeditState, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblWatchhouseNameInfo, 0, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(123, 126);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(282, 47);
            this.tableLayoutPanel1.TabIndex = 17;
            // 
            // FrmAbout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::CyriNex.Properties.Resources.BackImg;
            this.ClientSize = new System.Drawing.Size(420, 250);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.lblResolutionInfo);
            this.Controls.Add(this.lblSoftRunEnvironmentInfo);
            this.Controls.Add(this.lblLicenseInformation);
            this.Controls.Add(this.lblResolution);
            this.Controls.Add(this.lblSoftRunEnvironment);
            this.Controls.Add(this.lblSDKVersionInfo);
            this.Controls.Add(this.lblSoftVersionInfo);
            this.Controls.Add(this.lblSDKVersion);
            this.Controls.Add(this.lblSoftVersion);
            this.Controls.Add(this.picClose);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmAbout";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmAbout";
            this.Load += new System.EventHandler(this.FrmAbout_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlHead_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlHead_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlHead_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox picClose;
        private System.Windows.Forms.Label lblSoftVersion;
        private System.Windows.Forms.Label lblSDKVersion;
        private System.Windows.Forms.Label lblSoftVersionInfo;
        private System.Windows.Forms.Label lblSDKVersionInfo;
        private System.Windows.Forms.Label lblSoftRunEnvironment;
        private System.Windows.Forms.Label lblResolution;
        private System.Windows.Forms.Label lblLicenseInformation;
        private System.Windows.Forms.Label lblSoftRunEnvironmentInfo;
        private System.Windows.Forms.Label lblResolutionInfo;
        private System.Windows.Forms.Label lblWatchhouseName;
        private System.Windows.Forms.Label lblRegisterCode;
        private System.Windows.Forms.Label lblRegeditState;
        private System.Windows.Forms.Label lblRegeditStateInfo;
        private System.Windows.Forms.Label lblRegisterCodeInfo;
        private System.Windows.Forms.Label lblWatchhouseNameInfo;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
