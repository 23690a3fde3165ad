namespace CyriNex
{
    partial class FrmUpLoadManage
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUpLoadManage));
            this.gbLinkPer = new System.Windows.Forms.GroupBox();
            this.lblVerifyRegeditNum = new System.Windows.Forms.Label();
            this.txtRegeditNum = new System.Windows.Forms.TextBox();
            this.lblRegeditNum = new System.Windows.Forms.Label();
            this.lblOnlin = new System.Windows.Forms.Label();
            this.lblVerifyInterface = new System.Windows.Forms.Label();
            this.txtInterface = new System.Windows.Forms.TextBox();
            this.lblInterface = new System.Windows.Forms.Label();
            this.lblVerifyLinkAddress = new System.Windows.Forms.Label();
            this.txtLinkAddress = new System.Windows.Forms.TextBox();
            this.lblLinkAddress = new System.Windows.Forms.Label();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.btnSetting = new Controls_ZHW.CustomeButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.gbLinkPer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.SuspendLayout();
            // 
            // gbLinkPer
            // 
            this.gbLinkPer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbLinkPer.BackColor = System.Drawing.Color.Transparent;
            this.gbLinkPer.Controls.Add(this.lblVerifyRegeditNum);
            this.gbLinkPer.Controls.Add(this.txtRegeditNum);
            this.gbLinkPer.Controls.Add(this.lblRegeditNum);
            this.gbLinkPer.Controls.Add(this.lblOnlin);
            this.gbLinkPer.Controls.Add(this.lblVerifyInterface);
            this.gbLinkPer.Controls.Add(this.txtInterface);
            this.gbLinkPer.Controls.Add(this.lblInterface);
            this.gbLinkPer.Controls.Add(this.lblVerifyLinkAddress);
            this.gbLinkPer.Controls.Add(this.txtLinkAddress);
            this.gbLinkPer.Controls.Add(this.lblLinkAddress);
            this.gbLinkPer.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gbLinkPer.ForeColor = System.Drawing.Color.White;
            this.gbLinkPer.Location = new System.Drawing.Point(47, 68);
            this.gbLinkPer.Name = "gbLinkPer";
            this.gbLinkPer.Padding = new System.Windows.Forms.Padding(0);
            this.gbLinkPer.Size = new System.Drawing.Size(327, 119);
            this.gbLinkPer.TabIndex = 1;
            this.gbLinkPer.TabStop = false;
            this.gbLinkPer.Text = "WebSocket参数设置";
            // 
            // lblVerifyRegeditNum
            // 
            this.lblVerifyRegeditNum.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVerifyRegeditNum.AutoSize = true;
            this.lblVerifyRegeditNum.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblVerifyRegeditNum.ForeColor = System.Drawing.Color.Red;
            this.lblVerifyRegeditNum.Location = new System.Drawing.Point(303, 76);
            this.lblVerifyRegeditNum.Name = "lblVerifyRegeditNum";
            this.lblVerifyRegeditNum.Size = new System.Drawing.Size(11, 12);
            this.lblVerifyRegeditNum.TabIndex = 7;
            this.lblVerifyRegeditNum.Text = "*";
            // 
            // txtRegeditNum
            // 
            this.txtRegeditNum.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRegeditNum.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(53)))), ((int)(((byte)(53)))));
            this.txtRegeditNum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRegeditNum.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtRegeditNum.ForeColor = System.Drawing.Color.White;
            this.txtRegeditNum.Location = new System.Drawing.Point(153, 70);
            this.txtRegeditNum.Name = "txtRegeditNum";
            this.txtRegeditNum.Size = new System.Drawing.Size(143, 26);
            this.txtRegeditNum.TabIndex = 4;
            this.txtRegeditNum.Click += new System.EventHandler(this.txtLinkAddress_Click);
            this.txtRegeditNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NotNull_KeyPress);
            // 
            // lblRegeditNum
            // 
            this.lblRegeditNum.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRegeditNum.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRegeditNum.ForeColor = System.Drawing.Color.White;
            this.lblRegeditNum.Location = new System.Drawing.Point(23, 69);
            this.lblRegeditNum.Name = "lblRegeditNum";
            this.lblRegeditNum.Size = new System.Drawing.Size(124, 26);
            this.lblRegeditNum.TabIndex = 1;
            this.lblRegeditNum.Text = "注册号：";
            this.lblRegeditNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOnlin
            // 
            this.lblOnlin.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblOnlin.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOnlin.ForeColor = System.Drawing.Color.White;
            this.lblOnlin.Location = new System.Drawing.Point(8, 121);
            this.lblOnlin.Name = "lblOnlin";
            this.lblOnlin.Size = new System.Drawing.Size(310, 19);
            this.lblOnlin.TabIndex = 12;
            this.lblOnlin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblVerifyInterface
            // 
            this.lblVerifyInterface.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVerifyInterface.AutoSize = true;
            this.lblVerifyInterface.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblVerifyInterface.ForeColor = System.Drawing.Color.Red;
            this.lblVerifyInterface.Location = new System.Drawing.Point(303, 59);
            this.lblVerifyInterface.Name = "lblVerifyInterface";
            this.lblVerifyInterface.Size = new System.Drawing.Size(11, 12);
            this.lblVerifyInterface.TabIndex = 11;
            this.lblVerifyInterface.Text = "*";
            this.lblVerifyInterface.Visible = false;
            // 
            // txtInterface
            // 
            this.txtInterface.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInterface.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(53)))), ((int)(((byte)(53)))));
            this.txtInterface.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtInterface.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtInterface.ForeColor = System.Drawing.Color.White;
            this.txtInterface.Location = new System.Drawing.Point(153, 53);
            this.txtInterface.Name = "txtInterface";
            this.txtInterface.Size = new System.Drawing.Size(143, 26);
            this.txtInterface.TabIndex = 10;
            this.txtInterface.Visible = false;
            this.txtInterface.Click += new System.EventHandler(this.txtLinkAddress_Click);
            this.txtInterface.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NotNull_KeyPress);
            // 
            // lblInterface
            // 
            this.lblInterface.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInterface.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblInterface.ForeColor = System.Drawing.Color.White;
            this.lblInterface.Location = new System.Drawing.Point(23, 52);
            this.lblInterface.Name = "lblInterface";
            this.lblInterface.Size = new System.Drawing.Size(124, 26);
            this.lblInterface.TabIndex = 9;
            this.lblInterface.Text = "端口：";
            this.lblInterface.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblInterface.Visible = false;
            // 
            // lblVerifyLinkAddress
            // 
            this.lblVerifyLinkAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVerifyLinkAddress.AutoSize = true;
            this.lblVerifyLinkAddress.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblVerifyLinkAddress.ForeColor = System.Drawing.Color.Red;
            this.lblVerifyLinkAddress.Location = new System.Drawing.Point(303, 37);
            this.lblVerifyLinkAddress.Name = "lblVerifyLinkAddress";
            this.lblVerifyLinkAddress.Size = new System.Drawing.Size(11, 12);
            this.lblVerifyLinkAddress.TabIndex = 6;
            this.lblVerifyLinkAddress.Text = "*";
            // 
            // txtLinkAddress
            // 
            this.txtLinkAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLinkAddress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(53)))), ((int)(((byte)(53)))));
            this.txtLinkAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLinkAddress.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtLinkAddress.ForeColor = System.Drawing.Color.White;
            this.txtLinkAddress.Location = new System.Drawing.Point(153, 31);
            this.txtLinkAddress.Name = "txtLinkAddress";
            this.txtLinkAddress.Size = new System.Drawing.Size(143, 26);
            this.txtLinkAddress.TabIndex = 3;
            this.txtLinkAddress.Click += new System.EventHandler(this.txtLinkAddress_Click);
            this.txtLinkAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NotNull_KeyPress);
            // 
            // lblLinkAddress
            // 
            this.lblLinkAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLinkAddress.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLinkAddress.ForeColor = System.Drawing.Color.White;
            this.lblLinkAddress.Location = new System.Drawing.Point(23, 30);
            this.lblLinkAddress.Name = "lblLinkAddress";
            this.lblLinkAddress.Size = new System.Drawing.Size(124, 26);
            this.lblLinkAddress.TabIndex = 0;
            this.lblLinkAddress.Text = "连接地址：";
            this.lblLinkAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picClose
            // 
            this.picClose.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.picClose.BackColor = System.Drawing.Color.Transparent;
            this.picClose.BackgroundImage = global::CyriNex.Properties.Resources.CloseWhite;
            this.picClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picClose.Location = new System.Drawing.Point(394, 7);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(12, 12);
            this.picClose.TabIndex = 7;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // btnSetting
            // 
            this.btnSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSetting.BackColor = System.Drawing.Color.White;
            this.btnSetting.FlatAppearance.BorderColor = System.Drawing.Color.DarkOliveGreen;
            this.btnSetting.FlatAppearance.BorderSize = 0;
            this.btnSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetting.Font = new System.Drawing.Font("宋体", 14F);
            this.btnSetting.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.btnSetting.Location = new System.Drawing.Point(149, 208);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.r = 5;
            this.btnSetting.Size = new System.Drawing.Size(122, 32);
            this.btnSetting.TabIndex = 3;
            this.btnSetting.Text = "保存";
            this.btnSetting.UseVisualStyleBackColor = false;
            this.btnSetting.Click += new System.EventHandler(this.btnSave_Click);
            this.btnSetting.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.btnSetting.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            // 
            // timer1
            // 
            this.timer1.Interval = 50;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FrmUpLoadManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = global::CyriNex.Properties.Resources.BackImg_Setting;
            this.ClientSize = new System.Drawing.Size(420, 250);
            this.Controls.Add(this.gbLinkPer);
            this.Controls.Add(this.btnSetting);
            this.Controls.Add(this.picClose);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "FrmUpLoadManage";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Load += new System.EventHandler(this.ucServiceManage_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlHead_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlHead_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlHead_MouseUp);
            this.gbLinkPer.ResumeLayout(false);
            this.gbLinkPer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbLinkPer;
        private Controls_ZHW.CustomeButton btnSetting;
        private System.Windows.Forms.Label lblRegeditNum;
        private System.Windows.Forms.Label lblLinkAddress;
        private System.Windows.Forms.TextBox txtRegeditNum;
        private System.Windows.Forms.TextBox txtLinkAddress;
        private System.Windows.Forms.Label lblVerifyRegeditNum;
        private System.Windows.Forms.Label lblVerifyLinkAddress;
        private System.Windows.Forms.PictureBox picClose;
        private System.Windows.Forms.Label lblVerifyInterface;
        private System.Windows.Forms.TextBox txtInterface;
        private System.Windows.Forms.Label lblInterface;
        private System.Windows.Forms.Label lblOnlin;
        private System.Windows.Forms.Timer timer1;
    }
}
