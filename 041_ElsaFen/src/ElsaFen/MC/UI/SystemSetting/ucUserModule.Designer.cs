namespace ElsaFen.MC.UI.SystemSetting
{
    partial class ucUserModule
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dxValidationProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.txt_Password = new DevExpress.XtraEditors.TextEdit();
            this.txt_UserName = new DevExpress.XtraEditors.TextEdit();
            this.txtConfirmPwd = new DevExpress.XtraEditors.TextEdit();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.mEdit_Remark = new DevExpress.XtraEditors.MemoEdit();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblRemark = new System.Windows.Forms.Label();
            this.chkList_Role = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.lblRole = new System.Windows.Forms.Label();
            this.lblUserName = new System.Windows.Forms.Label();
            this.edtEmail = new DevExpress.XtraEditors.TextEdit();
            this.lblEmail = new System.Windows.Forms.Label();
            this.lblStar1 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.tsGeneral = new DevExpress.XtraTab.XtraTabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.ConfirmPwd = new System.Windows.Forms.Label();
            this.tabEnrollPage = new DevExpress.XtraTab.XtraTabPage();
            this.grpEnrollFinger = new System.Windows.Forms.GroupBox();
            this.picEdtLeft = new DevExpress.XtraEditors.PictureEdit();
            this.picEdtFinger4 = new DevExpress.XtraEditors.LabelControl();
            this.picEdtFinger2 = new DevExpress.XtraEditors.LabelControl();
            this.picEdtFinger1 = new DevExpress.XtraEditors.LabelControl();
            this.picEdtFinger0 = new DevExpress.XtraEditors.LabelControl();
            this.picEdtFinger3 = new DevExpress.XtraEditors.LabelControl();
            this.picEdtRigth = new DevExpress.XtraEditors.PictureEdit();
            this.picEdtFinger8 = new DevExpress.XtraEditors.LabelControl();
            this.picEdtFinger7 = new DevExpress.XtraEditors.LabelControl();
            this.picEdtFinger6 = new DevExpress.XtraEditors.LabelControl();
            this.picEdtFinger5 = new DevExpress.XtraEditors.LabelControl();
            this.picEdtFinger9 = new DevExpress.XtraEditors.LabelControl();
            this.EmployeeModelCancelEnroll = new ElsaFen.UI.ControlBase.SimpleButton();
            this.lblFPMessage = new DevExpress.XtraEditors.LabelControl();
            this.progressBarControl1 = new DevExpress.XtraEditors.ProgressBarControl();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Password.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_UserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConfirmPwd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mEdit_Remark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkList_Role)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.tsGeneral.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabEnrollPage.SuspendLayout();
            this.grpEnrollFinger.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEdtLeft.Properties)).BeginInit();
            this.picEdtLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEdtRigth.Properties)).BeginInit();
            this.picEdtRigth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // txt_Password
            // 
            this.dxValidationProvider1.SetIconAlignment(this.txt_Password, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider1.SetIconAlignment(this.txt_Password, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.txt_Password.Location = new System.Drawing.Point(246, 75);
            this.txt_Password.Name = "txt_Password";
            this.txt_Password.Properties.MaxLength = 32;
            this.txt_Password.Properties.PasswordChar = '*';
            this.txt_Password.Size = new System.Drawing.Size(290, 20);
            this.txt_Password.TabIndex = 31;
            // 
            // txt_UserName
            // 
            this.dxValidationProvider1.SetIconAlignment(this.txt_UserName, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider1.SetIconAlignment(this.txt_UserName, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.txt_UserName.Location = new System.Drawing.Point(246, 46);
            this.txt_UserName.Name = "txt_UserName";
            this.txt_UserName.Properties.MaxLength = 64;
            this.txt_UserName.Size = new System.Drawing.Size(290, 20);
            this.txt_UserName.TabIndex = 29;
            this.txt_UserName.EditValueChanged += new System.EventHandler(this.txt_UserName_EditValueChanged);
            // 
            // txtConfirmPwd
            // 
            this.dxValidationProvider1.SetIconAlignment(this.txtConfirmPwd, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider1.SetIconAlignment(this.txtConfirmPwd, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.txtConfirmPwd.Location = new System.Drawing.Point(246, 105);
            this.txtConfirmPwd.Name = "txtConfirmPwd";
            this.txtConfirmPwd.Properties.MaxLength = 32;
            this.txtConfirmPwd.Properties.PasswordChar = '*';
            this.txtConfirmPwd.Size = new System.Drawing.Size(290, 20);
            this.txtConfirmPwd.TabIndex = 31;
            this.txtConfirmPwd.EditValueChanged += new System.EventHandler(this.txtConfirmPwd_EditValueChanged);
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // mEdit_Remark
            // 
            this.mEdit_Remark.Location = new System.Drawing.Point(246, 306);
            this.mEdit_Remark.Name = "mEdit_Remark";
            this.mEdit_Remark.Properties.MaxLength = 64;
            this.mEdit_Remark.Size = new System.Drawing.Size(422, 96);
            this.mEdit_Remark.TabIndex = 37;
            this.mEdit_Remark.UseOptimizedRendering = true;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(98, 78);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(58, 14);
            this.lblPassword.TabIndex = 30;
            this.lblPassword.Text = "Password";
            // 
            // lblRemark
            // 
            this.lblRemark.AutoSize = true;
            this.lblRemark.Location = new System.Drawing.Point(98, 309);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(47, 14);
            this.lblRemark.TabIndex = 36;
            this.lblRemark.Text = "Remark";
            // 
            // chkList_Role
            // 
            this.chkList_Role.CheckOnClick = true;
            this.chkList_Role.HighlightedItemStyle = DevExpress.XtraEditors.HighlightStyle.Skinned;
            this.chkList_Role.Location = new System.Drawing.Point(246, 167);
            this.chkList_Role.LookAndFeel.SkinName = "Visual Studio 2013 Light";
            this.chkList_Role.LookAndFeel.UseDefaultLookAndFeel = false;
            this.chkList_Role.Name = "chkList_Role";
            this.chkList_Role.Size = new System.Drawing.Size(290, 130);
            this.chkList_Role.TabIndex = 35;
            this.chkList_Role.ItemChecking += new DevExpress.XtraEditors.Controls.ItemCheckingEventHandler(this.chkList_Role_ItemChecking);
            // 
            // lblRole
            // 
            this.lblRole.AutoSize = true;
            this.lblRole.Location = new System.Drawing.Point(98, 169);
            this.lblRole.Name = "lblRole";
            this.lblRole.Size = new System.Drawing.Size(30, 14);
            this.lblRole.TabIndex = 34;
            this.lblRole.Text = "Role";
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new System.Drawing.Point(98, 49);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(65, 14);
            this.lblUserName.TabIndex = 28;
            this.lblUserName.Text = "User name";
            // 
            // edtEmail
            // 
            this.edtEmail.Location = new System.Drawing.Point(246, 138);
            this.edtEmail.Name = "edtEmail";
            this.edtEmail.Properties.MaxLength = 64;
            this.edtEmail.Size = new System.Drawing.Size(290, 20);
            this.edtEmail.TabIndex = 33;
            this.edtEmail.EditValueChanged += new System.EventHandler(this.edtEmail_EditValueChanged);
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(98, 141);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(34, 14);
            this.lblEmail.TabIndex = 32;
            this.lblEmail.Text = "Email";
            // 
            // lblStar1
            // 
            this.lblStar1.AutoSize = true;
            this.lblStar1.ForeColor = System.Drawing.Color.Red;
            this.lblStar1.Location = new System.Drawing.Point(557, 49);
            this.lblStar1.Name = "lblStar1";
            this.lblStar1.Size = new System.Drawing.Size(14, 14);
            this.lblStar1.TabIndex = 38;
            this.lblStar1.Text = "*";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(557, 78);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(14, 14);
            this.label1.TabIndex = 39;
            this.label1.Text = "*";
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(245)))), ((int)(((byte)(240)))));
            this.xtraTabControl1.Appearance.Options.UseBackColor = true;
            this.xtraTabControl1.AppearancePage.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(245)))), ((int)(((byte)(240)))));
            this.xtraTabControl1.AppearancePage.PageClient.Options.UseBackColor = true;
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.LookAndFeel.SkinMaskColor = System.Drawing.Color.Lime;
            this.xtraTabControl1.LookAndFeel.SkinName = "Visual Studio 2013 Light";
            this.xtraTabControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.tsGeneral;
            this.xtraTabControl1.Size = new System.Drawing.Size(919, 542);
            this.xtraTabControl1.TabIndex = 41;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tsGeneral});
            // 
            // tsGeneral
            // 
            this.tsGeneral.Controls.Add(this.panel1);
            this.tsGeneral.Name = "tsGeneral";
            this.tsGeneral.Size = new System.Drawing.Size(917, 514);
            this.tsGeneral.Text = "General";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(245)))), ((int)(((byte)(240)))));
            this.panel1.Controls.Add(this.chkList_Role);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lblUserName);
            this.panel1.Controls.Add(this.lblStar1);
            this.panel1.Controls.Add(this.lblRole);
            this.panel1.Controls.Add(this.txt_UserName);
            this.panel1.Controls.Add(this.edtEmail);
            this.panel1.Controls.Add(this.lblRemark);
            this.panel1.Controls.Add(this.lblEmail);
            this.panel1.Controls.Add(this.ConfirmPwd);
            this.panel1.Controls.Add(this.lblPassword);
            this.panel1.Controls.Add(this.txtConfirmPwd);
            this.panel1.Controls.Add(this.txt_Password);
            this.panel1.Controls.Add(this.mEdit_Remark);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(917, 514);
            this.panel1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(557, 169);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(14, 14);
            this.label2.TabIndex = 39;
            this.label2.Text = "*";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(557, 108);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(14, 14);
            this.label4.TabIndex = 39;
            this.label4.Text = "*";
            // 
            // ConfirmPwd
            // 
            this.ConfirmPwd.AutoSize = true;
            this.ConfirmPwd.Location = new System.Drawing.Point(98, 108);
            this.ConfirmPwd.Name = "ConfirmPwd";
            this.ConfirmPwd.Size = new System.Drawing.Size(58, 14);
            this.ConfirmPwd.TabIndex = 30;
            this.ConfirmPwd.Text = "Password";
            // 
            // tabEnrollPage
            // 
            this.tabEnrollPage.Controls.Add(this.grpEnrollFinger);
            this.tabEnrollPage.Name = "tabEnrollPage";
            this.tabEnrollPage.Size = new System.Drawing.Size(917, 514);
            this.tabEnrollPage.Text = "Enroll FP";
            // 
            // grpEnrollFinger
            // 
            this.grpEnrollFinger.Controls.Add(this.picEdtLeft);
            this.grpEnrollFinger.Controls.Add(this.picEdtRigth);
            this.grpEnrollFinger.Controls.Add(this.EmployeeModelCancelEnroll);
            this.grpEnrollFinger.Controls.Add(this.lblFPMessage);
            this.grpEnrollFinger.Controls.Add(this.progressBarControl1);
            this.grpEnrollFinger.Location = new System.Drawing.Point(88, 92);
            this.grpEnrollFinger.Margin = new System.Windows.Forms.Padding(0);
            this.grpEnrollFinger.Name = "grpEnrollFinger";
            this.grpEnrollFinger.Padding = new System.Windows.Forms.Padding(0);
            this.grpEnrollFinger.Size = new System.Drawing.Size(740, 330);
            this.grpEnrollFinger.TabIndex = 4;
            this.grpEnrollFinger.TabStop = false;
            this.grpEnrollFinger.Text = "Enroll Fingerprint";
            // 
            // picEdtLeft
            // 
            this.picEdtLeft.Controls.Add(this.picEdtFinger4);
            this.picEdtLeft.Controls.Add(this.picEdtFinger2);
            this.picEdtLeft.Controls.Add(this.picEdtFinger1);
            this.picEdtLeft.Controls.Add(this.picEdtFinger0);
            this.picEdtLeft.Controls.Add(this.picEdtFinger3);
            this.picEdtLeft.EditValue = global::ElsaFen.MC.UI.SystemSetting.Properties.Resources.FingerLeft;
            this.picEdtLeft.Location = new System.Drawing.Point(167, 86);
            this.picEdtLeft.Name = "picEdtLeft";
            this.picEdtLeft.Properties.AllowFocused = false;
            this.picEdtLeft.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picEdtLeft.Properties.Appearance.Options.UseBackColor = true;
            this.picEdtLeft.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picEdtLeft.Properties.ShowMenu = false;
            this.picEdtLeft.Size = new System.Drawing.Size(174, 199);
            this.picEdtLeft.TabIndex = 6;
            // 
            // picEdtFinger4
            // 
            this.picEdtFinger4.Appearance.Image = global::ElsaFen.MC.UI.SystemSetting.Properties.Resources.Finger04;
            this.picEdtFinger4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.picEdtFinger4.Location = new System.Drawing.Point(124, 1);
            this.picEdtFinger4.Name = "picEdtFinger4";
            this.picEdtFinger4.Size = new System.Drawing.Size(50, 134);
            this.picEdtFinger4.TabIndex = 16;
            this.picEdtFinger4.Tag = "4";
            this.picEdtFinger4.Click += new System.EventHandler(this.picEdtFinger0_Click);
            // 
            // picEdtFinger2
            // 
            this.picEdtFinger2.Appearance.Image = global::ElsaFen.MC.UI.SystemSetting.Properties.Resources.Finger02;
            this.picEdtFinger2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.picEdtFinger2.Location = new System.Drawing.Point(60, 1);
            this.picEdtFinger2.Name = "picEdtFinger2";
            this.picEdtFinger2.Size = new System.Drawing.Size(27, 134);
            this.picEdtFinger2.TabIndex = 14;
            this.picEdtFinger2.Tag = "2";
            this.picEdtFinger2.Click += new System.EventHandler(this.picEdtFinger0_Click);
            // 
            // picEdtFinger1
            // 
            this.picEdtFinger1.Appearance.Image = global::ElsaFen.MC.UI.SystemSetting.Properties.Resources.Finger01;
            this.picEdtFinger1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.picEdtFinger1.Location = new System.Drawing.Point(30, 1);
            this.picEdtFinger1.Name = "picEdtFinger1";
            this.picEdtFinger1.Size = new System.Drawing.Size(30, 134);
            this.picEdtFinger1.TabIndex = 1;
            this.picEdtFinger1.Tag = "1";
            this.picEdtFinger1.Click += new System.EventHandler(this.picEdtFinger0_Click);
            // 
            // picEdtFinger0
            // 
            this.picEdtFinger0.Appearance.Image = global::ElsaFen.MC.UI.SystemSetting.Properties.Resources.Finger00;
            this.picEdtFinger0.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.picEdtFinger0.Location = new System.Drawing.Point(-1, 1);
            this.picEdtFinger0.Name = "picEdtFinger0";
            this.picEdtFinger0.Size = new System.Drawing.Size(31, 134);
            this.picEdtFinger0.TabIndex = 0;
            this.picEdtFinger0.Tag = "0";
            this.picEdtFinger0.Click += new System.EventHandler(this.picEdtFinger0_Click);
            // 
            // picEdtFinger3
            // 
            this.picEdtFinger3.Appearance.Image = global::ElsaFen.MC.UI.SystemSetting.Properties.Resources.Finger03;
            this.picEdtFinger3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.picEdtFinger3.Location = new System.Drawing.Point(87, 1);
            this.picEdtFinger3.Name = "picEdtFinger3";
            this.picEdtFinger3.Size = new System.Drawing.Size(36, 134);
            this.picEdtFinger3.TabIndex = 15;
            this.picEdtFinger3.Tag = "3";
            this.picEdtFinger3.Click += new System.EventHandler(this.picEdtFinger0_Click);
            // 
            // picEdtRigth
            // 
            this.picEdtRigth.Controls.Add(this.picEdtFinger8);
            this.picEdtRigth.Controls.Add(this.picEdtFinger7);
            this.picEdtRigth.Controls.Add(this.picEdtFinger6);
            this.picEdtRigth.Controls.Add(this.picEdtFinger5);
            this.picEdtRigth.Controls.Add(this.picEdtFinger9);
            this.picEdtRigth.EditValue = global::ElsaFen.MC.UI.SystemSetting.Properties.Resources.FingerRight;
            this.picEdtRigth.Location = new System.Drawing.Point(407, 86);
            this.picEdtRigth.Name = "picEdtRigth";
            this.picEdtRigth.Properties.AllowFocused = false;
            this.picEdtRigth.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picEdtRigth.Properties.Appearance.Options.UseBackColor = true;
            this.picEdtRigth.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picEdtRigth.Properties.ShowMenu = false;
            this.picEdtRigth.Size = new System.Drawing.Size(178, 199);
            this.picEdtRigth.TabIndex = 12;
            // 
            // picEdtFinger8
            // 
            this.picEdtFinger8.Appearance.Image = global::ElsaFen.MC.UI.SystemSetting.Properties.Resources.Finger08;
            this.picEdtFinger8.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.picEdtFinger8.Location = new System.Drawing.Point(114, 1);
            this.picEdtFinger8.Name = "picEdtFinger8";
            this.picEdtFinger8.Size = new System.Drawing.Size(30, 134);
            this.picEdtFinger8.TabIndex = 20;
            this.picEdtFinger8.Tag = "8";
            this.picEdtFinger8.Click += new System.EventHandler(this.picEdtFinger0_Click);
            // 
            // picEdtFinger7
            // 
            this.picEdtFinger7.Appearance.Image = global::ElsaFen.MC.UI.SystemSetting.Properties.Resources.Finger07;
            this.picEdtFinger7.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.picEdtFinger7.Location = new System.Drawing.Point(87, 1);
            this.picEdtFinger7.Name = "picEdtFinger7";
            this.picEdtFinger7.Size = new System.Drawing.Size(27, 134);
            this.picEdtFinger7.TabIndex = 19;
            this.picEdtFinger7.Tag = "7";
            this.picEdtFinger7.Click += new System.EventHandler(this.picEdtFinger0_Click);
            // 
            // picEdtFinger6
            // 
            this.picEdtFinger6.Appearance.Image = global::ElsaFen.MC.UI.SystemSetting.Properties.Resources.Finger06;
            this.picEdtFinger6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.picEdtFinger6.Location = new System.Drawing.Point(51, 1);
            this.picEdtFinger6.Name = "picEdtFinger6";
            this.picEdtFinger6.Size = new System.Drawing.Size(36, 134);
            this.picEdtFinger6.TabIndex = 18;
            this.picEdtFinger6.Tag = "6";
            this.picEdtFinger6.Click += new System.EventHandler(this.picEdtFinger0_Click);
            // 
            // picEdtFinger5
            // 
            this.picEdtFinger5.Appearance.Image = global::ElsaFen.MC.UI.SystemSetting.Properties.Resources.Finger05;
            this.picEdtFinger5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.picEdtFinger5.Location = new System.Drawing.Point(1, 1);
            this.picEdtFinger5.Name = "picEdtFinger5";
            this.picEdtFinger5.Size = new System.Drawing.Size(50, 134);
            this.picEdtFinger5.TabIndex = 17;
            this.picEdtFinger5.Tag = "5";
            this.picEdtFinger5.Click += new System.EventHandler(this.picEdtFinger0_Click);
            // 
            // picEdtFinger9
            // 
            this.picEdtFinger9.Appearance.Image = global::ElsaFen.MC.UI.SystemSetting.Properties.Resources.Finger09;
            this.picEdtFinger9.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.picEdtFinger9.Location = new System.Drawing.Point(145, 1);
            this.picEdtFinger9.Name = "picEdtFinger9";
            this.picEdtFinger9.Size = new System.Drawing.Size(31, 134);
            this.picEdtFinger9.TabIndex = 21;
            this.picEdtFinger9.Tag = "9";
            this.picEdtFinger9.Click += new System.EventHandler(this.picEdtFinger0_Click);
            // 
            // EmployeeModelCancelEnroll
            // 
            this.EmployeeModelCancelEnroll.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.EmployeeModelCancelEnroll.Appearance.Options.UseBackColor = true;
            this.EmployeeModelCancelEnroll.DialogResult = System.Windows.Forms.DialogResult.None;
            this.EmployeeModelCancelEnroll.Location = new System.Drawing.Point(287, 291);
            this.EmployeeModelCancelEnroll.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.EmployeeModelCancelEnroll.Name = "EmployeeModelCancelEnroll";
            this.EmployeeModelCancelEnroll.Size = new System.Drawing.Size(125, 25);
            this.EmployeeModelCancelEnroll.TabIndex = 13;
            this.EmployeeModelCancelEnroll.Click += new System.EventHandler(this.EmployeeModelCancelEnroll_Click);
            // 
            // lblFPMessage
            // 
            this.lblFPMessage.Location = new System.Drawing.Point(215, 32);
            this.lblFPMessage.Name = "lblFPMessage";
            this.lblFPMessage.Size = new System.Drawing.Size(0, 14);
            this.lblFPMessage.TabIndex = 3;
            // 
            // progressBarControl1
            // 
            this.progressBarControl1.Location = new System.Drawing.Point(215, 52);
            this.progressBarControl1.Name = "progressBarControl1";
            this.progressBarControl1.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(245)))), ((int)(((byte)(240)))));
            this.progressBarControl1.Size = new System.Drawing.Size(295, 18);
            this.progressBarControl1.TabIndex = 0;
            // 
            // ucUserModule
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.xtraTabControl1);
            this.DoubleBuffered = true;
            this.Name = "ucUserModule";
            this.Size = new System.Drawing.Size(919, 542);
            this.Load += new System.EventHandler(this.UserModel_Load);
            this.ParentChanged += new System.EventHandler(this.EmployeeModule_ParentChanged);
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Password.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_UserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConfirmPwd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mEdit_Remark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkList_Role)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.tsGeneral.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabEnrollPage.ResumeLayout(false);
            this.grpEnrollFinger.ResumeLayout(false);
            this.grpEnrollFinger.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEdtLeft.Properties)).EndInit();
            this.picEdtLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picEdtRigth.Properties)).EndInit();
            this.picEdtRigth.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider1;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.XtraEditors.TextEdit txt_Password;
        private DevExpress.XtraEditors.MemoEdit mEdit_Remark;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblRemark;
        private DevExpress.XtraEditors.TextEdit txt_UserName;
        private DevExpress.XtraEditors.CheckedListBoxControl chkList_Role;
        private System.Windows.Forms.Label lblRole;
        private System.Windows.Forms.Label lblUserName;
        private DevExpress.XtraEditors.TextEdit edtEmail;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblStar1; 
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage tsGeneral;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraTab.XtraTabPage tabEnrollPage;
        private System.Windows.Forms.GroupBox grpEnrollFinger;
        private DevExpress.XtraEditors.LabelControl picEdtFinger0;
        private DevExpress.XtraEditors.PictureEdit picEdtLeft;
        private DevExpress.XtraEditors.PictureEdit picEdtRigth;
        private ElsaFen.UI.ControlBase.SimpleButton EmployeeModelCancelEnroll;
        private DevExpress.XtraEditors.LabelControl picEdtFinger5;
        private DevExpress.XtraEditors.LabelControl picEdtFinger6;
        private DevExpress.XtraEditors.LabelControl picEdtFinger7;
        private DevExpress.XtraEditors.LabelControl picEdtFinger8;
        private DevExpress.XtraEditors.LabelControl picEdtFinger9;
        private DevExpress.XtraEditors.LabelControl picEdtFinger1;
        private DevExpress.XtraEditors.LabelControl picEdtFinger2;
        private DevExpress.XtraEditors.LabelControl picEdtFinger3;
        private DevExpress.XtraEditors.LabelControl lblFPMessage;
        private DevExpress.XtraEditors.LabelControl picEdtFinger4;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label ConfirmPwd;
        private DevExpress.XtraEditors.TextEdit txtConfirmPwd;
   }
}
