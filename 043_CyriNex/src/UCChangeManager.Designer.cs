namespace CyriNex
{
    public partial class UCChangeManager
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            lblCurMessage = new System.Windows.Forms.Label();
            lblChangeManager = new System.Windows.Forms.Label();
            lblCurMamagerInfo = new System.Windows.Forms.Label();
            lblCurManager = new System.Windows.Forms.Label();
            lblBudyTimeInfo = new System.Windows.Forms.Label();
            lblBudyTime = new System.Windows.Forms.Label();
            lblBudyTimeLengthInfo = new System.Windows.Forms.Label();
            lblBudyTimeLength = new System.Windows.Forms.Label();
            lblCurTimeInfo = new System.Windows.Forms.Label();
            lblCurTime = new System.Windows.Forms.Label();
            chkRememberInfo = new System.Windows.Forms.CheckBox();
            cmbLoginName = new System.Windows.Forms.ComboBox();
            txtLoginPassword = new System.Windows.Forms.TextBox();
            lblLoginPassword = new System.Windows.Forms.Label();
            lblLoginUser = new System.Windows.Forms.Label();
            lblPasswordVerity = new System.Windows.Forms.Label();
            lblUserVerity = new System.Windows.Forms.Label();
            lblAdvancePayment = new System.Windows.Forms.Label();
            lblActualMoney = new System.Windows.Forms.Label();
            lblSumMoneyInfo = new System.Windows.Forms.Label();
            lblSumMoney = new System.Windows.Forms.Label();
            lblSaleMoneyInfo = new System.Windows.Forms.Label();
            lblSaleMoney = new System.Windows.Forms.Label();
            lblBusinessMoneyInfo = new System.Windows.Forms.Label();
            lblBusinessMoney = new System.Windows.Forms.Label();
            panel2 = new System.Windows.Forms.Panel();
            txtActualMoney = new System.Windows.Forms.TextBox();
            txtAdvancePayment = new System.Windows.Forms.TextBox();
            panel3 = new System.Windows.Forms.Panel();
            picPasswordView = new System.Windows.Forms.PictureBox();
            lblChanageSucceed = new System.Windows.Forms.Label();
            btnChangeSure = new Controls_ZHW.CustomeButton();
            panel2.SuspendLayout();
            panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picPasswordView).BeginInit();
            SuspendLayout();
            // 
            // lblCurMessage
            // 
            lblCurMessage.Anchor = System.Windows.Forms.AnchorStyles.Top;
            lblCurMessage.Font = new System.Drawing.Font("宋体", 20F, System.Drawing.FontStyle.Bold);
            lblCurMessage.Location = new System.Drawing.Point(0, 0);
            lblCurMessage.Name = "lblCurMessage";
            lblCurMessage.Size = new System.Drawing.Size(591, 49);
            lblCurMessage.TabIndex = 34;
            lblCurMessage.Text = "当班信息";
            lblCurMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblChangeManager
            // 
            lblChangeManager.Anchor = System.Windows.Forms.AnchorStyles.Top;
            lblChangeManager.Font = new System.Drawing.Font("宋体", 20F, System.Drawing.FontStyle.Bold);
            lblChangeManager.Location = new System.Drawing.Point(0, 0);
            lblChangeManager.Name = "lblChangeManager";
            lblChangeManager.Size = new System.Drawing.Size(591, 49);
            lblChangeManager.TabIndex = 36;
            lblChangeManager.Text = "交班用户";
            lblChangeManager.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCurMamagerInfo
            // 
            lblCurMamagerInfo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            lblCurMamagerInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lblCurMamagerInfo.Location = new System.Drawing.Point(285, 80);
            lblCurMamagerInfo.Margin = new System.Windows.Forms.Padding(3);
            lblCurMamagerInfo.Name = "lblCurMamagerInfo";
            lblCurMamagerInfo.Size = new System.Drawing.Size(245, 35);
            lblCurMamagerInfo.TabIndex = 39;
            lblCurMamagerInfo.Text = "manager";
            lblCurMamagerInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCurManager
            // 
            lblCurManager.Anchor = System.Windows.Forms.AnchorStyles.Top;
            lblCurManager.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lblCurManager.Location = new System.Drawing.Point(82, 80);
            lblCurManager.Name = "lblCurManager";
            lblCurManager.Size = new System.Drawing.Size(193, 35);
            lblCurManager.TabIndex = 38;
            lblCurManager.Text = "当班人员:";
            lblCurManager.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBudyTimeInfo
            // 
            lblBudyTimeInfo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            lblBudyTimeInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lblBudyTimeInfo.Location = new System.Drawing.Point(285, 118);
            lblBudyTimeInfo.Margin = new System.Windows.Forms.Padding(3);
            lblBudyTimeInfo.Name = "lblBudyTimeInfo";
            lblBudyTimeInfo.Size = new System.Drawing.Size(245, 35);
            lblBudyTimeInfo.TabIndex = 41;
            lblBudyTimeInfo.Text = "2018年12月30日 23:23:23";
            lblBudyTimeInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBudyTime
            // 
            lblBudyTime.Anchor = System.Windows.Forms.AnchorStyles.Top;
            lblBudyTime.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lblBudyTime.Location = new System.Drawing.Point(82, 118);
            lblBudyTime.Name = "lblBudyTime";
            lblBudyTime.Size = new System.Drawing.Size(193, 35);
            lblBudyTime.TabIndex = 40;
            lblBudyTime.Text = "上班时间:";
            lblBudyTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBudyTimeLengthInfo
            // 
            lblBudyTimeLengthInfo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            lblBudyTimeLengthInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lblBudyTimeLengthInfo.Location = new System.Drawing.Point(285, 156);
            lblBudyTimeLengthInfo.Margin = new System.Windows.Forms.Padding(3);
            lblBudyTimeLengthInfo.Name = "lblBudyTimeLengthInfo";
            lblBudyTimeLengthInfo.Size = new System.Drawing.Size(245, 35);
            lblBudyTimeLengthInfo.TabIndex = 43;
            lblBudyTimeLengthInfo.Text = "12天23小时23分钟23秒";
            lblBudyTimeLengthInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBudyTimeLength
            // 
            lblBudyTimeLength.Anchor = System.Windows.Forms.AnchorStyles.Top;
            lblBudyTimeLength.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lblBudyTimeLength.Location = new System.Drawing.Point(82, 156);
            lblBudyTimeLength.Name = "lblBudyTimeLength";
            lblBudyTimeLength.Size = new System.Drawing.Size(193, 35);
            lblBudyTimeLength.TabIndex = 42;
            lblBudyTimeLength.Text = "上班时长:";
            lblBudyTimeLength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCurTimeInfo
            // 
            lblCurTimeInfo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            lblCurTimeInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lblCurTimeInfo.Location = new System.Drawing.Point(285, 194);
            lblCurTimeInfo.Margin = new System.Windows.Forms.Padding(3);
            lblCurTimeInfo.Name = "lblCurTimeInfo";
            lblCurTimeInfo.Size = new System.Drawing.Size(245, 35);
            lblCurTimeInfo.TabIndex = 45;
            lblCurTimeInfo.Text = "2018年12月30日 23:23:23";
            lblCurTimeInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCurTime
            // 
            lblCurTime.Anchor = System.Windows.Forms.AnchorStyles.Top;
            lblCurTime.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lblCurTime.Location = new System.Drawing.Point(82, 194);
            lblCurTime.Name = "lblCurTime";
            lblCurTime.Size = new System.Drawing.Size(193, 35);
            lblCurTime.TabIndex = 44;
            lblCurTime.Text = "当前时间:";
            lblCurTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkRememberInfo
            // 
            chkRememberInfo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            chkRememberInfo.Checked = true;
            chkRememberInfo.CheckState = System.Windows.Forms.CheckState.Checked;
            chkRememberInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            chkRememberInfo.Font = new System.Drawing.Font("宋体", 10F);
            chkRememberInfo.Location = new System.Drawing.Point(151, 202);
            chkRememberInfo.Name = "chkRememberInfo";
            chkRememberInfo.Size = new System.Drawing.Size(126, 53);
            chkRememberInfo.TabIndex = 50;
            chkRememberInfo.Text = "记住密码";
            chkRememberInfo.UseVisualStyleBackColor = true;
            // 
            // cmbLoginName
            // 
            cmbLoginName.Anchor = System.Windows.Forms.AnchorStyles.Top;
            cmbLoginName.Font = new System.Drawing.Font("宋体", 14F);
            cmbLoginName.FormattingEnabled = true;
            cmbLoginName.Location = new System.Drawing.Point(256, 94);
            cmbLoginName.Name = "cmbLoginName";
            cmbLoginName.Size = new System.Drawing.Size(176, 27);
            cmbLoginName.TabIndex = 48;
            cmbLoginName.SelectedIndexChanged += new System.EventHandler(cmbLoginName_SelectedIndexChanged);
            cmbLoginName.Click += new System.EventHandler(cmbLoginName_Click);
            cmbLoginName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(cmbLoginName_KeyPress);
            // 
            // txtLoginPassword
            // 
            txtLoginPassword.Anchor = System.Windows.Forms.AnchorStyles.Top;
            txtLoginPassword.Font = new System.Drawing.Font("宋体", 14F);
            txtLoginPassword.Location = new System.Drawing.Point(256, 155);
            txtLoginPassword.Name = "txtLoginPassword";
            txtLoginPassword.PasswordChar = '*';
            txtLoginPassword.Size = new System.Drawing.Size(176, 29);
            txtLoginPassword.TabIndex = 49;
            txtLoginPassword.Click += new System.EventHandler(txtLoginPassword_Click);
            txtLoginPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(NotNull_KeyPress);
            // 
            // lblLoginPassword
            // 
            lblLoginPassword.Anchor = System.Windows.Forms.AnchorStyles.Top;
            lblLoginPassword.Font = new System.Drawing.Font("宋体", 14F);
            lblLoginPassword.Location = new System.Drawing.Point(84, 141);
            lblLoginPassword.Name = "lblLoginPassword";
            lblLoginPassword.Size = new System.Drawing.Size(166, 53);
            lblLoginPassword.TabIndex = 51;
            lblLoginPassword.Text = "登录密码：";
            lblLoginPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLoginUser
            // 
            lblLoginUser.Anchor = System.Windows.Forms.AnchorStyles.Top;
            lblLoginUser.Font = new System.Drawing.Font("宋体", 14F);
            lblLoginUser.Location = new System.Drawing.Point(84, 80);
            lblLoginUser.Name = "lblLoginUser";
            lblLoginUser.Size = new System.Drawing.Size(166, 53);
            lblLoginUser.TabIndex = 52;
            lblLoginUser.Text = "登录账户：";
            lblLoginUser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPasswordVerity
            // 
            lblPasswordVerity.Anchor = System.Windows.Forms.AnchorStyles.Top;
            lblPasswordVerity.Font = new System.Drawing.Font("宋体", 14F);
            lblPasswordVerity.ForeColor = System.Drawing.Color.Red;
            lblPasswordVerity.Location = new System.Drawing.Point(434, 152);
            lblPasswordVerity.Name = "lblPasswordVerity";
            lblPasswordVerity.Size = new System.Drawing.Size(34, 34);
            lblPasswordVerity.TabIndex = 60;
            lblPasswordVerity.Text = "*";
            lblPasswordVerity.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUserVerity
            // 
            lblUserVerity.Anchor = System.Windows.Forms.AnchorStyles.Top;
            lblUserVerity.Font = new System.Drawing.Font("宋体", 14F);
            lblUserVerity.ForeColor = System.Drawing.Color.Red;
            lblUserVerity.Location = new System.Drawing.Point(434, 89);
            lblUserVerity.Name = "lblUserVerity";
            lblUserVerity.Size = new System.Drawing.Size(34, 34);
            lblUserVerity.TabIndex = 54;
            lblUserVerity.Text = "*";
            lblUserVerity.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAdvancePayment
            // 
            lblAdvancePayment.Anchor = System.Windows.Forms.AnchorStyles.Top;
            lblAdvancePayment.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lblAdvancePayment.Location = new System.Drawing.Point(82, 232);
            lblAdvancePayment.Name = "lblAdvancePayment";
            lblAdvancePayment.Size = new System.Drawing.Size(193, 35);
            lblAdvancePayment.TabIndex = 45;
            lblAdvancePayment.Text = "预付金额:";
            lblAdvancePayment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblActualMoney
            // 
            lblActualMoney.Anchor = System.Windows.Forms.AnchorStyles.Top;
            lblActualMoney.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lblActualMoney.Location = new System.Drawing.Point(82, 384);
            lblActualMoney.Margin = new System.Windows.Forms.Padding(3);
            lblActualMoney.Name = "lblActualMoney";
            lblActualMoney.Size = new System.Drawing.Size(193, 35);
            lblActualMoney.TabIndex = 52;
            lblActualMoney.Text = "实际金额";
            lblActualMoney.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSumMoneyInfo
            // 
            lblSumMoneyInfo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            lblSumMoneyInfo.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lblSumMoneyInfo.Location = new System.Drawing.Point(285, 308);
            lblSumMoneyInfo.Margin = new System.Windows.Forms.Padding(3);
            lblSumMoneyInfo.Name = "lblSumMoneyInfo";
            lblSumMoneyInfo.Size = new System.Drawing.Size(245, 35);
            lblSumMoneyInfo.TabIndex = 51;
            lblSumMoneyInfo.Text = "1";
            lblSumMoneyInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSumMoney
            // 
            lblSumMoney.Anchor = System.Windows.Forms.AnchorStyles.Top;
            lblSumMoney.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lblSumMoney.Location = new System.Drawing.Point(82, 308);
            lblSumMoney.Margin = new System.Windows.Forms.Padding(3);
            lblSumMoney.Name = "lblSumMoney";
            lblSumMoney.Size = new System.Drawing.Size(193, 35);
            lblSumMoney.TabIndex = 50;
            lblSumMoney.Text = "总金额";
            lblSumMoney.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSaleMoneyInfo
            // 
            lblSaleMoneyInfo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            lblSaleMoneyInfo.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lblSaleMoneyInfo.Location = new System.Drawing.Point(285, 346);
            lblSaleMoneyInfo.Margin = new System.Windows.Forms.Padding(3);
            lblSaleMoneyInfo.Name = "lblSaleMoneyInfo";
            lblSaleMoneyInfo.Size = new System.Drawing.Size(245, 35);
            lblSaleMoneyInfo.TabIndex = 49;
            lblSaleMoneyInfo.Text = "1";
            lblSaleMoneyInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSaleMoney
            // 
            lblSaleMoney.Anchor = System.Windows.Forms.AnchorStyles.Top;
            lblSaleMoney.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lblSaleMoney.Location = new System.Drawing.Point(82, 346);
            lblSaleMoney.Margin = new System.Windows.Forms.Padding(3);
            lblSaleMoney.Name = "lblSaleMoney";
            lblSaleMoney.Size = new System.Drawing.Size(193, 35);
            lblSaleMoney.TabIndex = 48;
            lblSaleMoney.Text = "优惠金额";
            lblSaleMoney.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBusinessMoneyInfo
            // 
            lblBusinessMoneyInfo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            lblBusinessMoneyInfo.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lblBusinessMoneyInfo.Location = new System.Drawing.Point(285, 270);
            lblBusinessMoneyInfo.Margin = new System.Windows.Forms.Padding(3);
            lblBusinessMoneyInfo.Name = "lblBusinessMoneyInfo";
            lblBusinessMoneyInfo.Size = new System.Drawing.Size(245, 35);
            lblBusinessMoneyInfo.TabIndex = 47;
            lblBusinessMoneyInfo.Text = "1";
            lblBusinessMoneyInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBusinessMoney
            // 
            lblBusinessMoney.Anchor = System.Windows.Forms.AnchorStyles.Top;
            lblBusinessMoney.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lblBusinessMoney.Location = new System.Drawing.Point(82, 270);
            lblBusinessMoney.Margin = new System.Windows.Forms.Padding(3);
            lblBusinessMoney.Name = "lblBusinessMoney";
            lblBusinessMoney.Size = new System.Drawing.Size(193, 35);
            lblBusinessMoney.TabIndex = 46;
            lblBusinessMoney.Text = "营业额";
            lblBusinessMoney.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            panel2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            panel2.BackgroundImage = Properties.Resources.ChangeUserBack;
            panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            panel2.Controls.Add(txtActualMoney);
            panel2.Controls.Add(txtAdvancePayment);
            panel2.Controls.Add(lblActualMoney);
            panel2.Controls.Add(lblCurTimeInfo);
            panel2.Controls.Add(lblSaleMoneyInfo);
            panel2.Controls.Add(lblSumMoneyInfo);
            panel2.Controls.Add(lblBudyTimeLengthInfo);
            panel2.Controls.Add(lblBudyTimeInfo);
            panel2.Controls.Add(lblCurMamagerInfo);
            panel2.Controls.Add(lblSaleMoney);
            panel2.Controls.Add(lblBusinessMoneyInfo);
            panel2.Controls.Add(lblSumMoney);
            panel2.Controls.Add(lblAdvancePayment);
            panel2.Controls.Add(lblBusinessMoney);
            panel2.Controls.Add(lblCurTime);
            panel2.Controls.Add(lblBudyTimeLength);
            panel2.Controls.Add(lblBudyTime);
            panel2.Controls.Add(lblCurManager);
            panel2.Controls.Add(lblCurMessage);
            panel2.Location = new System.Drawing.Point(75, 77);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(593, 462);
            panel2.TabIndex = 60;
            // 
            // txtActualMoney
            // 
            txtActualMoney.Anchor = System.Windows.Forms.AnchorStyles.Top;
            txtActualMoney.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            txtActualMoney.Location = new System.Drawing.Point(289, 387);
            txtActualMoney.MaxLength = 6;
            txtActualMoney.Name = "txtActualMoney";
            txtActualMoney.Size = new System.Drawing.Size(100, 29);
            txtActualMoney.TabIndex = 55;
            txtActualMoney.Text = "0";
            txtActualMoney.TextChanged += new System.EventHandler(txtActualMoney_TextChanged);
            txtActualMoney.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtActualMoney_KeyPress);
            // 
            // txtAdvancePayment
            // 
            txtAdvancePayment.Anchor = System.Windows.Forms.AnchorStyles.Top;
            txtAdvancePayment.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            txtAdvancePayment.Location = new System.Drawing.Point(289, 235);
            txtAdvancePayment.MaxLength = 5;
            txtAdvancePayment.Name = "txtAdvancePayment";
            txtAdvancePayment.Size = new System.Drawing.Size(100, 29);
            txtAdvancePayment.TabIndex = 54;
            txtAdvancePayment.Text = "0";
            txtAdvancePayment.TextChanged += new System.EventHandler(txtAdvancePayment_TextChanged);
            txtAdvancePayment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtAdvancePayment_KeyPress);
            // 
            // panel3
            // 
            panel3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            panel3.BackgroundImage = Properties.Resources.ChangeUserBack;
            panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            panel3.Controls.Add(picPasswordView);
            panel3.Controls.Add(lblChanageSucceed);
            panel3.Controls.Add(btnChangeSure);
            panel3.Controls.Add(txtLoginPassword);
            panel3.Controls.Add(chkRememberInfo);
            panel3.Controls.Add(cmbLoginName);
            panel3.Controls.Add(lblLoginPassword);
            panel3.Controls.Add(lblPasswordVerity);
            panel3.Controls.Add(lblUserVerity);
            panel3.Controls.Add(lblChangeManager);
            panel3.Controls.Add(lblLoginUser);
            panel3.Location = new System.Drawing.Point(685, 77);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(593, 462);
            panel3.TabIndex = 61;
            // 
            // picPasswordView
            // 
            picPasswordView.Anchor = System.Windows.Forms.AnchorStyles.Top;
            picPasswordView.BackColor = System.Drawing.Color.Transparent;
            picPasswordView.BackgroundImage = Properties.Resources.EyeClose;
            picPasswordView.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            picPasswordView.Location = new System.Drawing.Point(474, 156);
            picPasswordView.Name = "picPasswordView";
            picPasswordView.Size = new System.Drawing.Size(27, 25);
            picPasswordView.TabIndex = 66;
            picPasswordView.TabStop = false;
            picPasswordView.MouseDown += new System.Windows.Forms.MouseEventHandler(picPasswordView_MouseDown);
            picPasswordView.MouseUp += new System.Windows.Forms.MouseEventHandler(picPasswordView_MouseUp);
            // 
            // lblChanageSucceed
            // 
            lblChanageSucceed.Anchor = System.Windows.Forms.AnchorStyles.Top;
            lblChanageSucceed.BackColor = System.Drawing.Color.Transparent;
            lblChanageSucceed.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            lblChanageSucceed.ForeColor = System.Drawing.Color.ForestGreen;
            lblChanageSucceed.Location = new System.Drawing.Point(66, 258);
            lblChanageSucceed.Name = "lblChanageSucceed";
            lblChanageSucceed.Size = new System.Drawing.Size(461, 27);
            lblChanageSucceed.TabIndex = 61;
            lblChanageSucceed.Text = "保存成功";
            lblChanageSucceed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblChanageSucceed.Visible = false;
            // 
            // btnChangeSure
            // 
            btnChangeSure.Anchor = System.Windows.Forms.AnchorStyles.Top;
            btnChangeSure.FlatAppearance.BorderSize = 0;
            btnChangeSure.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnChangeSure.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            btnChangeSure.Location = new System.Drawing.Point(207, 291);
            btnChangeSure.Name = "btnChangeSure";
            btnChangeSure.r = 5;
            btnChangeSure.Size = new System.Drawing.Size(179, 41);
            btnChangeSure.TabIndex = 55;
            btnChangeSure.Text = "确认交班";
            btnChangeSure.UseVisualStyleBackColor = false;
            btnChangeSure.Click += new System.EventHandler(btnChangeSure_Click);
            // 
            // UCChangeManager
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.Transparent;
            Controls.Add(panel3);
            Controls.Add(panel2);
            Name = "UCChangeManager";
            Size = new System.Drawing.Size(1353, 668);
            Load += new System.EventHandler(UCChangeManager_Load);
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)picPasswordView).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblCurMessage;
        private System.Windows.Forms.Label lblChangeManager;
        private System.Windows.Forms.Label lblCurMamagerInfo;
        private System.Windows.Forms.Label lblCurManager;
        private System.Windows.Forms.Label lblBudyTimeInfo;
        private System.Windows.Forms.Label lblBudyTime;
        public System.Windows.Forms.Label lblBudyTimeLengthInfo;
        private System.Windows.Forms.Label lblBudyTimeLength;
        public System.Windows.Forms.Label lblCurTimeInfo;
        private System.Windows.Forms.Label lblCurTime;
        private System.Windows.Forms.CheckBox chkRememberInfo;
        private System.Windows.Forms.ComboBox cmbLoginName;
        private System.Windows.Forms.TextBox txtLoginPassword;
        private System.Windows.Forms.Label lblLoginPassword;
        private System.Windows.Forms.Label lblLoginUser;
        private Controls_ZHW.CustomeButton btnChangeSure;
        private System.Windows.Forms.Label lblAdvancePayment;
        private System.Windows.Forms.Label lblActualMoney;
        private System.Windows.Forms.Label lblSumMoneyInfo;
        private System.Windows.Forms.Label lblSumMoney;
        private System.Windows.Forms.Label lblSaleMoneyInfo;
        private System.Windows.Forms.Label lblSaleMoney;
        private System.Windows.Forms.Label lblBusinessMoneyInfo;
        private System.Windows.Forms.Label lblBusinessMoney;
        private System.Windows.Forms.Label lblPasswordVerity;
        private System.Windows.Forms.Label lblUserVerity;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblChanageSucceed;
        private System.Windows.Forms.PictureBox picPasswordView;
        private System.Windows.Forms.TextBox txtAdvancePayment;
        private System.Windows.Forms.TextBox txtActualMoney;
    }
}
