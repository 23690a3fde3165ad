namespace CyriNex
{
    partial class FrmLogin
    {
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 登录界面：上方为岗亭信息与设置、关于、关闭按钮，中间为登录面板（注册通过前不可用），下方为语言与注册状态
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.btnLogin = new Controls_ZHW.CustomeButton();
            this.picSetting = new System.Windows.Forms.PictureBox();
            this.cmbLoginName = new System.Windows.Forms.ComboBox();
            this.txtLoginPassword = new System.Windows.Forms.TextBox();
            this.lblLoginPassword = new System.Windows.Forms.Label();
            this.lblLoginUser = new System.Windows.Forms.Label();
            this.chkRememberInfo = new System.Windows.Forms.CheckBox();
            this.lblPasswordVerity = new System.Windows.Forms.Label();
            this.lblUserVerity = new System.Windows.Forms.Label();
            this.lblLoginTime = new System.Windows.Forms.Label();
            this.lblWatchhouse = new System.Windows.Forms.Label();
            this.lblWatchhouseInfo = new System.Windows.Forms.Label();
            this.cmbLanguage = new System.Windows.Forms.ComboBox();
            this.lblRegister = new System.Windows.Forms.Label();
            this.lblRememberInfo = new System.Windows.Forms.Label();
            this.picAbout = new System.Windows.Forms.PictureBox();
            this.picPasswordView = new System.Windows.Forms.PictureBox();
            this.button1 = new System.Windows.Forms.Button();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            System.Drawing.Font font12 = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            System.Drawing.Color inputBack = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(53)))), ((int)(((byte)(53)))));
            // 
            // picClose
            // 
            this.picClose.BackColor = System.Drawing.Color.Transparent;
            this.picClose.BackgroundImage = global::CyriNex.Properties.Resources.CloseWhite;
            this.picClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picClose.Location = new System.Drawing.Point(397, 7);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(12, 12);
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // picSetting
            // 
            this.picSetting.BackColor = System.Drawing.Color.Transparent;
            this.picSetting.BackgroundImage = global::CyriNex.Properties.Resources.setting24;
            this.picSetting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picSetting.Location = new System.Drawing.Point(377, 7);
            this.picSetting.Name = "picSetting";
            this.picSetting.Size = new System.Drawing.Size(12, 12);
            this.picSetting.TabStop = false;
            this.picSetting.Click += new System.EventHandler(this.picSetting_Click);
            // 
            // picAbout
            // 
            this.picAbout.BackColor = System.Drawing.Color.Transparent;
            this.picAbout.BackgroundImage = global::CyriNex.Properties.Resources.about_small;
            this.picAbout.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picAbout.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picAbout.Location = new System.Drawing.Point(357, 7);
            this.picAbout.Name = "picAbout";
            this.picAbout.Size = new System.Drawing.Size(12, 12);
            this.picAbout.TabStop = false;
            this.picAbout.Click += new System.EventHandler(this.picAbout_Click);
            // 
            // lblWatchhouse
            // 
            this.lblWatchhouse.BackColor = System.Drawing.Color.Transparent;
            this.lblWatchhouse.Font = font12;
            this.lblWatchhouse.ForeColor = System.Drawing.Color.White;
            this.lblWatchhouse.Location = new System.Drawing.Point(66, 30);
            this.lblWatchhouse.Name = "lblWatchhouse";
            this.lblWatchhouse.Size = new System.Drawing.Size(99, 24);
            this.lblWatchhouse.Text = "岗亭信息：";
            this.lblWatchhouse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblWatchhouseInfo
            // 
            this.lblWatchhouseInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblWatchhouseInfo.Font = font12;
            this.lblWatchhouseInfo.ForeColor = System.Drawing.Color.White;
            this.lblWatchhouseInfo.Location = new System.Drawing.Point(171, 30);
            this.lblWatchhouseInfo.Name = "lblWatchhouseInfo";
            this.lblWatchhouseInfo.Size = new System.Drawing.Size(200, 24);
            this.lblWatchhouseInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLoginUser
            // 
            this.lblLoginUser.BackColor = System.Drawing.Color.Transparent;
            this.lblLoginUser.Font = font12;
            this.lblLoginUser.ForeColor = System.Drawing.Color.White;
            this.lblLoginUser.Location = new System.Drawing.Point(66, 6);
            this.lblLoginUser.Name = "lblLoginUser";
            this.lblLoginUser.Size = new System.Drawing.Size(99, 24);
            this.lblLoginUser.Text = "登录账户：";
            this.lblLoginUser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbLoginName
            // 
            this.cmbLoginName.BackColor = inputBack;
            this.cmbLoginName.Font = font12;
            this.cmbLoginName.ForeColor = System.Drawing.Color.White;
            this.cmbLoginName.Location = new System.Drawing.Point(171, 4);
            this.cmbLoginName.Name = "cmbLoginName";
            this.cmbLoginName.Size = new System.Drawing.Size(182, 24);
            this.cmbLoginName.TabIndex = 0;
            this.cmbLoginName.Click += new System.EventHandler(this.cmbLoginName_Click);
            this.cmbLoginName.TextChanged += new System.EventHandler(this.cmbLoginName_TextChanged);
            this.cmbLoginName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbLoginName_KeyPress);
            // 
            // lblUserVerity
            // 
            this.lblUserVerity.AutoSize = true;
            this.lblUserVerity.BackColor = System.Drawing.Color.Transparent;
            this.lblUserVerity.Font = font12;
            this.lblUserVerity.ForeColor = System.Drawing.Color.Red;
            this.lblUserVerity.Location = new System.Drawing.Point(359, 8);
            this.lblUserVerity.Name = "lblUserVerity";
            this.lblUserVerity.Text = "*";
            // 
            // lblLoginPassword
            // 
            this.lblLoginPassword.BackColor = System.Drawing.Color.Transparent;
            this.lblLoginPassword.Font = font12;
            this.lblLoginPassword.ForeColor = System.Drawing.Color.White;
            this.lblLoginPassword.Location = new System.Drawing.Point(66, 42);
            this.lblLoginPassword.Name = "lblLoginPassword";
            this.lblLoginPassword.Size = new System.Drawing.Size(99, 24);
            this.lblLoginPassword.Text = "登录密码：";
            this.lblLoginPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtLoginPassword
            // 
            this.txtLoginPassword.BackColor = inputBack;
            this.txtLoginPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLoginPassword.Font = font12;
            this.txtLoginPassword.ForeColor = System.Drawing.Color.White;
            this.txtLoginPassword.Location = new System.Drawing.Point(171, 40);
            this.txtLoginPassword.Name = "txtLoginPassword";
            this.txtLoginPassword.PasswordChar = '*';
            this.txtLoginPassword.Size = new System.Drawing.Size(162, 26);
            this.txtLoginPassword.TabIndex = 1;
            this.txtLoginPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbLoginName_KeyPress);
            // 
            // picPasswordView
            // 
            this.picPasswordView.BackColor = inputBack;
            this.picPasswordView.BackgroundImage = global::CyriNex.Properties.Resources.EyeClose;
            this.picPasswordView.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picPasswordView.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picPasswordView.Location = new System.Drawing.Point(333, 40);
            this.picPasswordView.Name = "picPasswordView";
            this.picPasswordView.Size = new System.Drawing.Size(20, 26);
            this.picPasswordView.TabStop = false;
            this.picPasswordView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picPasswordView_MouseDown);
            this.picPasswordView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picPasswordView_MouseUp);
            // 
            // lblPasswordVerity
            // 
            this.lblPasswordVerity.AutoSize = true;
            this.lblPasswordVerity.BackColor = System.Drawing.Color.Transparent;
            this.lblPasswordVerity.Font = font12;
            this.lblPasswordVerity.ForeColor = System.Drawing.Color.Red;
            this.lblPasswordVerity.Location = new System.Drawing.Point(359, 44);
            this.lblPasswordVerity.Name = "lblPasswordVerity";
            this.lblPasswordVerity.Text = "*";
            // 
            // chkRememberInfo
            // 
            this.chkRememberInfo.BackColor = System.Drawing.Color.Transparent;
            this.chkRememberInfo.Location = new System.Drawing.Point(171, 76);
            this.chkRememberInfo.Name = "chkRememberInfo";
            this.chkRememberInfo.Size = new System.Drawing.Size(16, 16);
            this.chkRememberInfo.TabIndex = 2;
            // 
            // lblRememberInfo
            // 
            this.lblRememberInfo.AutoSize = true;
            this.lblRememberInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblRememberInfo.ForeColor = System.Drawing.Color.White;
            this.lblRememberInfo.Location = new System.Drawing.Point(191, 77);
            this.lblRememberInfo.Name = "lblRememberInfo";
            this.lblRememberInfo.Text = "记住密码";
            // 
            // lblLoginTime
            // 
            this.lblLoginTime.BackColor = System.Drawing.Color.Transparent;
            this.lblLoginTime.ForeColor = System.Drawing.Color.White;
            this.lblLoginTime.Location = new System.Drawing.Point(66, 98);
            this.lblLoginTime.Name = "lblLoginTime";
            this.lblLoginTime.Size = new System.Drawing.Size(300, 16);
            this.lblLoginTime.Visible = false;
            // 
            // btnLogin
            // 
            this.btnLogin.BackColor = System.Drawing.Color.White;
            this.btnLogin.FlatAppearance.BorderSize = 0;
            this.btnLogin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLogin.Font = new System.Drawing.Font("宋体", 14F);
            this.btnLogin.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.btnLogin.Location = new System.Drawing.Point(149, 118);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.r = 5;
            this.btnLogin.Size = new System.Drawing.Size(122, 32);
            this.btnLogin.TabIndex = 3;
            this.btnLogin.Text = "登录";
            this.btnLogin.UseVisualStyleBackColor = false;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            this.btnLogin.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.btnLogin.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.Transparent;
            this.pnlMain.Controls.Add(this.lblLoginUser);
            this.pnlMain.Controls.Add(this.cmbLoginName);
            this.pnlMain.Controls.Add(this.lblUserVerity);
            this.pnlMain.Controls.Add(this.lblLoginPassword);
            this.pnlMain.Controls.Add(this.picPasswordView);
            this.pnlMain.Controls.Add(this.txtLoginPassword);
            this.pnlMain.Controls.Add(this.lblPasswordVerity);
            this.pnlMain.Controls.Add(this.chkRememberInfo);
            this.pnlMain.Controls.Add(this.lblRememberInfo);
            this.pnlMain.Controls.Add(this.lblLoginTime);
            this.pnlMain.Controls.Add(this.btnLogin);
            this.pnlMain.Enabled = false;
            this.pnlMain.Location = new System.Drawing.Point(0, 58);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(420, 154);
            // 
            // cmbLanguage
            // 
            this.cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLanguage.Items.AddRange(new object[] { "简体中文", "English", "Português", "Русский", "日本語" });
            this.cmbLanguage.Location = new System.Drawing.Point(12, 218);
            this.cmbLanguage.Name = "cmbLanguage";
            this.cmbLanguage.Size = new System.Drawing.Size(100, 20);
            this.cmbLanguage.TabStop = false;
            this.cmbLanguage.SelectedIndexChanged += new System.EventHandler(this.cmbLanguage_SelectedIndexChanged);
            // 
            // lblRegister
            // 
            this.lblRegister.BackColor = System.Drawing.Color.Transparent;
            this.lblRegister.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRegister.ForeColor = System.Drawing.Color.White;
            this.lblRegister.Location = new System.Drawing.Point(250, 220);
            this.lblRegister.Name = "lblRegister";
            this.lblRegister.Size = new System.Drawing.Size(160, 18);
            this.lblRegister.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRegister.Click += new System.EventHandler(this.lblRegister_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(0, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(0, 0);
            this.button1.TabStop = false;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmLogin
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::CyriNex.Properties.Resources.BackImg;
            this.CancelButton = this.button1;
            this.ClientSize = new System.Drawing.Size(420, 250);
            this.Controls.Add(this.picClose);
            this.Controls.Add(this.picSetting);
            this.Controls.Add(this.picAbout);
            this.Controls.Add(this.lblWatchhouse);
            this.Controls.Add(this.lblWatchhouseInfo);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.cmbLanguage);
            this.Controls.Add(this.lblRegister);
            this.Controls.Add(this.button1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "登录";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmLogin_FormClosing);
            this.Load += new System.EventHandler(this.FrmLogin_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlHead_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlHead_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlHead_MouseUp);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
