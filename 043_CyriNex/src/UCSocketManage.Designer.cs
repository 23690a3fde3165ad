namespace CyriNex
{
    partial class UCSocketManage
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ckblimitInMode = new System.Windows.Forms.CheckedListBox();
            this.tmVerify = new System.Windows.Forms.Timer(this.components);
            this.tmSucceed = new System.Windows.Forms.Timer(this.components);
            this.lblLimitInMode = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // ckblimitInMode
            // 
            this.ckblimitInMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(53)))), ((int)(((byte)(53)))));
            this.ckblimitInMode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ckblimitInMode.CheckOnClick = true;
            this.ckblimitInMode.ForeColor = System.Drawing.Color.White;
            this.ckblimitInMode.FormattingEnabled = true;
            this.ckblimitInMode.Location = new System.Drawing.Point(155, 11);
            this.ckblimitInMode.Name = "ckblimitInMode";
            this.ckblimitInMode.Size = new System.Drawing.Size(192, 98);
            this.ckblimitInMode.TabIndex = 0;
            this.ckblimitInMode.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.ckblimitInMode_ItemCheck);
            // 
            // tmVerify
            // 
            this.tmVerify.Interval = 200;
            this.tmVerify.Tick += new System.EventHandler(this.tmVerify_Tick);
            // 
            // tmSucceed
            // 
            this.tmSucceed.Interval = 200;
            this.tmSucceed.Tick += new System.EventHandler(this.tmSucceed_Tick);
            // 
            // lblLimitInMode
            // 
            this.lblLimitInMode.BackColor = System.Drawing.Color.Transparent;
            this.lblLimitInMode.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLimitInMode.ForeColor = System.Drawing.Color.White;
            this.lblLimitInMode.Location = new System.Drawing.Point(6, 11);
            this.lblLimitInMode.Name = "lblLimitInMode";
            this.lblLimitInMode.Size = new System.Drawing.Size(143, 22);
            this.lblLimitInMode.TabIndex = 24;
            this.lblLimitInMode.Text = "设置限行模式:";
            this.lblLimitInMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UCSocketManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ckblimitInMode);
            this.Controls.Add(this.lblLimitInMode);
            this.DoubleBuffered = true;
            this.Name = "UCSocketManage";
            this.Size = new System.Drawing.Size(350, 115);
            this.Load += new System.EventHandler(this.ucSocketManage_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckedListBox ckblimitInMode;
        private System.Windows.Forms.Label lblLimitInMode;
    }
}
