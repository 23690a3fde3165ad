namespace CyriNex
{
    partial class UCInOutImage
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Drawing.Size oldSize;
  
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
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.pnlInImage = new System.Windows.Forms.Panel();
            this.lblInMsg = new System.Windows.Forms.Label();
            this.pnlOutImage = new System.Windows.Forms.Panel();
            this.lblOutMsg = new System.Windows.Forms.Label();
            this.tlpMain.SuspendLayout();
            this.pnlInImage.SuspendLayout();
            this.pnlOutImage.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.BackColor = System.Drawing.Color.Transparent;
            this.tlpMain.ColumnCount = 3;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.Controls.Add(this.pnlInImage, 1, 1);
            this.tlpMain.Controls.Add(this.pnlOutImage, 1, 3);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 5;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.tlpMain.Size = new System.Drawing.Size(259, 393);
            this.tlpMain.TabIndex = 4;
            // 
            // pnlInImage
            // 
            this.pnlInImage.BackColor = System.Drawing.Color.Black;
            this.pnlInImage.BackgroundImage = global::CyriNex.Properties.Resources.DefaultCar;
            this.pnlInImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnlInImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlInImage.Controls.Add(this.lblInMsg);
            this.pnlInImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInImage.Location = new System.Drawing.Point(2, 2);
            this.pnlInImage.Margin = new System.Windows.Forms.Padding(0);
            this.pnlInImage.Name = "pnlInImage";
            this.pnlInImage.Size = new System.Drawing.Size(255, 193);
            this.pnlInImage.TabIndex = 5;
            this.pnlInImage.MouseEnter += new System.EventHandler(this.pnlInImage_MouseEnter);
            this.pnlInImage.MouseLeave += new System.EventHandler(this.pnlInImage_MouseLeave);
            // 
            // lblInMsg
            // 
            this.lblInMsg.BackColor = System.Drawing.Color.Transparent;
            this.lblInMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInMsg.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.lblInMsg.ForeColor = System.Drawing.Color.LightGray;
            this.lblInMsg.Location = new System.Drawing.Point(0, 0);
            this.lblInMsg.Name = "lblInMsg";
            this.lblInMsg.Padding = new System.Windows.Forms.Padding(5);
            this.lblInMsg.Size = new System.Drawing.Size(253, 191);
            this.lblInMsg.TabIndex = 1;
            this.lblInMsg.Text = "提示消息";
            this.lblInMsg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblInMsg.Visible = false;
            // 
            // pnlOutImage
            // 
            this.pnlOutImage.BackColor = System.Drawing.Color.Black;
            this.pnlOutImage.BackgroundImage = global::CyriNex.Properties.Resources.DefaultCar;
            this.pnlOutImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnlOutImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlOutImage.Controls.Add(this.lblOutMsg);
            this.pnlOutImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOutImage.Location = new System.Drawing.Point(2, 197);
            this.pnlOutImage.Margin = new System.Windows.Forms.Padding(0);
            this.pnlOutImage.Name = "pnlOutImage";
            this.pnlOutImage.Size = new System.Drawing.Size(255, 193);
            this.pnlOutImage.TabIndex = 6;
            this.pnlOutImage.MouseEnter += new System.EventHandler(this.pnlOutImage_MouseEnter);
            this.pnlOutImage.MouseLeave += new System.EventHandler(this.pnlOutImage_MouseLeave);
            // 
            // lblOutMsg
            // 
            this.lblOutMsg.BackColor = System.Drawing.Color.Transparent;
            this.lblOutMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOutMsg.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.lblOutMsg.ForeColor = System.Drawing.Color.LightGray;
            this.lblOutMsg.Location = new System.Drawing.Point(0, 0);
            this.lblOutMsg.Name = "lblOutMsg";
            this.lblOutMsg.Padding = new System.Windows.Forms.Padding(5);
            this.lblOutMsg.Size = new System.Drawing.Size(253, 191);
            this.lblOutMsg.TabIndex = 1;
            this.lblOutMsg.Text = "提示消息";
            this.lblOutMsg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblOutMsg.Visible = false;
            // 
            // UCInOutImage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Controls.Add(this.tlpMain);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UCInOutImage";
            this.Size = new System.Drawing.Size(259, 393);
            this.Load += new System.EventHandler(this.UCInOutImage_Load);
            this.tlpMain.ResumeLayout(false);
            this.pnlInImage.ResumeLayout(false);
            this.pnlOutImage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.Panel pnlInImage;
        private System.Windows.Forms.Panel pnlOutImage;
        private System.Windows.Forms.Label lblInMsg;
        private System.Windows.Forms.Label lblOutMsg;
    }
}
