namespace CyriNex
{
    partial class UCTempCarMessage
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false</param>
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
            this.tlpBack = new System.Windows.Forms.TableLayoutPanel();
            this.tlpCarNum = new System.Windows.Forms.TableLayoutPanel();
            this.lblCarNumInfo = new System.Windows.Forms.Label();
            this.lblCarNum = new System.Windows.Forms.Label();
            this.tlpMessage = new System.Windows.Forms.TableLayoutPanel();
            this.lblStopTimeLengthInfo = new System.Windows.Forms.Label();
            this.lblStopTimeLength = new System.Windows.Forms.Label();
            this.lblInTime = new System.Windows.Forms.Label();
            this.lblOutTime = new System.Windows.Forms.Label();
            this.lblInPart = new System.Windows.Forms.Label();
            this.lblOutPart = new System.Windows.Forms.Label();
            this.lblChargeMoney = new System.Windows.Forms.Label();
            this.lblInTimeInfo = new System.Windows.Forms.Label();
            this.lblOutTimeInfo = new System.Windows.Forms.Label();
            this.lblInPartInfo = new System.Windows.Forms.Label();
            this.lblOutPartInfo = new System.Windows.Forms.Label();
            this.lblChargeMoneyInfo = new System.Windows.Forms.Label();
            this.tlpBack.SuspendLayout();
            this.tlpCarNum.SuspendLayout();
            this.tlpMessage.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpBack
            // 
            this.tlpBack.ColumnCount = 1;
            this.tlpBack.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBack.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpBack.Controls.Add(this.tlpCarNum, 0, 0);
            this.tlpBack.Controls.Add(this.tlpMessage, 0, 1);
            this.tlpBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBack.Location = new System.Drawing.Point(0, 0);
            this.tlpBack.Margin = new System.Windows.Forms.Padding(0);
            this.tlpBack.Name = "tlpBack";
            this.tlpBack.RowCount = 2;
            this.tlpBack.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpBack.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tlpBack.Size = new System.Drawing.Size(406, 160);
            this.tlpBack.TabIndex = 0;
            // 
            // tlpCarNum
            // 
            this.tlpCarNum.ColumnCount = 2;
            this.tlpCarNum.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tlpCarNum.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tlpCarNum.Controls.Add(this.lblCarNumInfo, 0, 0);
            this.tlpCarNum.Controls.Add(this.lblCarNum, 0, 0);
            this.tlpCarNum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpCarNum.Location = new System.Drawing.Point(0, 0);
            this.tlpCarNum.Margin = new System.Windows.Forms.Padding(0);
            this.tlpCarNum.Name = "tlpCarNum";
            this.tlpCarNum.RowCount = 1;
            this.tlpCarNum.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCarNum.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tlpCarNum.Size = new System.Drawing.Size(406, 64);
            this.tlpCarNum.TabIndex = 0;
            // 
            // lblCarNumInfo
            // 
            this.lblCarNumInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCarNumInfo.Font = new System.Drawing.Font("宋体", 24F, System.Drawing.FontStyle.Bold);
            this.lblCarNumInfo.ForeColor = System.Drawing.Color.Red;
            this.lblCarNumInfo.Location = new System.Drawing.Point(124, 0);
            this.lblCarNumInfo.Name = "lblCarNumInfo";
            this.lblCarNumInfo.Size = new System.Drawing.Size(279, 64);
            this.lblCarNumInfo.TabIndex = 82;
            this.lblCarNumInfo.Text = "车牌号码";
            this.lblCarNumInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCarNum
            // 
            this.lblCarNum.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblCarNum.Font = new System.Drawing.Font("宋体", 14F);
            this.lblCarNum.Location = new System.Drawing.Point(8, 0);
            this.lblCarNum.Name = "lblCarNum";
            this.lblCarNum.Size = new System.Drawing.Size(110, 64);
            this.lblCarNum.TabIndex = 75;
            this.lblCarNum.Text = "车牌号码：";
            this.lblCarNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tlpMessage
            // 
            this.tlpMessage.ColumnCount = 4;
            this.tlpMessage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpMessage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpMessage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpMessage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpMessage.Controls.Add(this.lblStopTimeLengthInfo, 0, 2);
            this.tlpMessage.Controls.Add(this.lblStopTimeLength, 0, 2);
            this.tlpMessage.Controls.Add(this.lblInTime, 0, 0);
            this.tlpMessage.Controls.Add(this.lblOutTime, 0, 1);
            this.tlpMessage.Controls.Add(this.lblInPart, 2, 0);
            this.tlpMessage.Controls.Add(this.lblOutPart, 2, 1);
            this.tlpMessage.Controls.Add(this.lblChargeMoney, 2, 2);
            this.tlpMessage.Controls.Add(this.lblInTimeInfo, 1, 0);
            this.tlpMessage.Controls.Add(this.lblOutTimeInfo, 1, 1);
            this.tlpMessage.Controls.Add(this.lblInPartInfo, 3, 0);
            this.tlpMessage.Controls.Add(this.lblOutPartInfo, 3, 1);
            this.tlpMessage.Controls.Add(this.lblChargeMoneyInfo, 3, 2);
            this.tlpMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMessage.Location = new System.Drawing.Point(0, 64);
            this.tlpMessage.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMessage.Name = "tlpMessage";
            this.tlpMessage.RowCount = 3;
            this.tlpMessage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpMessage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpMessage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpMessage.Size = new System.Drawing.Size(406, 96);
            this.tlpMessage.TabIndex = 1;
            // 
            // lblStopTimeLengthInfo
            // 
            this.lblStopTimeLengthInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStopTimeLengthInfo.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.lblStopTimeLengthInfo.Location = new System.Drawing.Point(104, 64);
            this.lblStopTimeLengthInfo.Name = "lblStopTimeLengthInfo";
            this.lblStopTimeLengthInfo.Size = new System.Drawing.Size(95, 32);
            this.lblStopTimeLengthInfo.TabIndex = 87;
            this.lblStopTimeLengthInfo.Text = "0天0小时0分";
            this.lblStopTimeLengthInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblStopTimeLength
            // 
            this.lblStopTimeLength.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblStopTimeLength.Font = new System.Drawing.Font("宋体", 12F);
            this.lblStopTimeLength.Location = new System.Drawing.Point(8, 64);
            this.lblStopTimeLength.Name = "lblStopTimeLength";
            this.lblStopTimeLength.Size = new System.Drawing.Size(90, 32);
            this.lblStopTimeLength.TabIndex = 80;
            this.lblStopTimeLength.Text = "停车时长：";
            this.lblStopTimeLength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInTime
            // 
            this.lblInTime.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblInTime.Font = new System.Drawing.Font("宋体", 12F);
            this.lblInTime.Location = new System.Drawing.Point(8, 0);
            this.lblInTime.Name = "lblInTime";
            this.lblInTime.Size = new System.Drawing.Size(90, 32);
            this.lblInTime.TabIndex = 76;
            this.lblInTime.Text = "入场时间：";
            this.lblInTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOutTime
            // 
            this.lblOutTime.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblOutTime.Font = new System.Drawing.Font("宋体", 12F);
            this.lblOutTime.Location = new System.Drawing.Point(8, 32);
            this.lblOutTime.Name = "lblOutTime";
            this.lblOutTime.Size = new System.Drawing.Size(90, 32);
            this.lblOutTime.TabIndex = 78;
            this.lblOutTime.Text = "出场时间：";
            this.lblOutTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInPart
            // 
            this.lblInPart.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblInPart.Font = new System.Drawing.Font("宋体", 12F);
            this.lblInPart.Location = new System.Drawing.Point(210, 0);
            this.lblInPart.Name = "lblInPart";
            this.lblInPart.Size = new System.Drawing.Size(90, 32);
            this.lblInPart.TabIndex = 81;
            this.lblInPart.Text = "入场地点：";
            this.lblInPart.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOutPart
            // 
            this.lblOutPart.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblOutPart.Font = new System.Drawing.Font("宋体", 12F);
            this.lblOutPart.Location = new System.Drawing.Point(210, 32);
            this.lblOutPart.Name = "lblOutPart";
            this.lblOutPart.Size = new System.Drawing.Size(90, 32);
            this.lblOutPart.TabIndex = 82;
            this.lblOutPart.Text = "出场地点：";
            this.lblOutPart.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblChargeMoney
            // 
            this.lblChargeMoney.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblChargeMoney.Font = new System.Drawing.Font("宋体", 12F);
            this.lblChargeMoney.Location = new System.Drawing.Point(210, 64);
            this.lblChargeMoney.Name = "lblChargeMoney";
            this.lblChargeMoney.Size = new System.Drawing.Size(90, 32);
            this.lblChargeMoney.TabIndex = 83;
            this.lblChargeMoney.Text = "收费金额：";
            this.lblChargeMoney.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInTimeInfo
            // 
            this.lblInTimeInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInTimeInfo.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.lblInTimeInfo.Location = new System.Drawing.Point(104, 0);
            this.lblInTimeInfo.Name = "lblInTimeInfo";
            this.lblInTimeInfo.Size = new System.Drawing.Size(95, 32);
            this.lblInTimeInfo.TabIndex = 84;
            this.lblInTimeInfo.Text = "00/00 00:00";
            this.lblInTimeInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOutTimeInfo
            // 
            this.lblOutTimeInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOutTimeInfo.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.lblOutTimeInfo.Location = new System.Drawing.Point(104, 32);
            this.lblOutTimeInfo.Name = "lblOutTimeInfo";
            this.lblOutTimeInfo.Size = new System.Drawing.Size(95, 32);
            this.lblOutTimeInfo.TabIndex = 85;
            this.lblOutTimeInfo.Text = "00/00 00:00";
            this.lblOutTimeInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInPartInfo
            // 
            this.lblInPartInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInPartInfo.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.lblInPartInfo.Location = new System.Drawing.Point(306, 0);
            this.lblInPartInfo.Name = "lblInPartInfo";
            this.lblInPartInfo.Size = new System.Drawing.Size(97, 32);
            this.lblInPartInfo.TabIndex = 88;
            this.lblInPartInfo.Text = "停车场入口";
            this.lblInPartInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOutPartInfo
            // 
            this.lblOutPartInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOutPartInfo.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.lblOutPartInfo.Location = new System.Drawing.Point(306, 32);
            this.lblOutPartInfo.Name = "lblOutPartInfo";
            this.lblOutPartInfo.Size = new System.Drawing.Size(97, 32);
            this.lblOutPartInfo.TabIndex = 89;
            this.lblOutPartInfo.Text = "停车场出口";
            this.lblOutPartInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblChargeMoneyInfo
            // 
            this.lblChargeMoneyInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblChargeMoneyInfo.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.lblChargeMoneyInfo.Location = new System.Drawing.Point(306, 64);
            this.lblChargeMoneyInfo.Name = "lblChargeMoneyInfo";
            this.lblChargeMoneyInfo.Size = new System.Drawing.Size(97, 32);
            this.lblChargeMoneyInfo.TabIndex = 90;
            this.lblChargeMoneyInfo.Text = "000.00";
            this.lblChargeMoneyInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UCTempCarMessage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tlpBack);
            this.DoubleBuffered = true;
            this.Name = "UCTempCarMessage";
            this.Size = new System.Drawing.Size(406, 160);
            this.Load += new System.EventHandler(this.UCTempCarMessage_Load);
            this.tlpBack.ResumeLayout(false);
            this.tlpCarNum.ResumeLayout(false);
            this.tlpMessage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpBack;
        private System.Windows.Forms.TableLayoutPanel tlpCarNum;
        private System.Windows.Forms.TableLayoutPanel tlpMessage;
        private System.Windows.Forms.Label lblCarNum;
        private System.Windows.Forms.Label lblCarNumInfo;
        private System.Windows.Forms.Label lblInTime;
        private System.Windows.Forms.Label lblOutTime;
        private System.Windows.Forms.Label lblStopTimeLength;
        private System.Windows.Forms.Label lblInPart;
        private System.Windows.Forms.Label lblOutPart;
        private System.Windows.Forms.Label lblChargeMoney;
        private System.Windows.Forms.Label lblInTimeInfo;
        private System.Windows.Forms.Label lblOutTimeInfo;
        private System.Windows.Forms.Label lblStopTimeLengthInfo;
        private System.Windows.Forms.Label lblInPartInfo;
        private System.Windows.Forms.Label lblOutPartInfo;
        private System.Windows.Forms.Label lblChargeMoneyInfo;
    }
}
