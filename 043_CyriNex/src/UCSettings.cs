/*
 * Hosts a settings page with a top bar of tab buttons and a main panel that shows one sub-page at
 * a time, for WebSocket configuration, device search or password change. ChangeSetting_Click picks
 * the page from the clicked button's TabIndex and gives that button the selected background image
 * and the others the unselected one. It creates the page on first use and swaps it into pnlMain.
 * Pages stay in fields once created, so switching back reuses them with their state. Load enables
 * double buffering, localizes the buttons and opens the password page.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Model;

namespace CyriNex
{
    /// <summary>
    /// 系统设置
    /// 包括WebSocket配置、检索设备与密码修改
    /// </summary>
    public class UCSettings : UserControl
    {
        /// <summary>
        /// Sub-pages stay null until their button is first used; afterwards the same instance is
        /// reused, and Globalization skips the null ones.
        /// </summary>
        private UCSocketManage ucSocketManage;
        private UCSearchDevices ucSearchDevices;
        /// <summary>
        /// Public, unlike the other two pages; the Load handler creates it when it opens the
        /// password page.
        /// </summary>
        public UCPasswordEdit ucPasswordEdit;

        private Panel pnlTop;
     
        private IContainer components = null;
        /// <summary>
        /// Holds at most one sub-page at a time; ChangeSetting_Click compares Controls[0] with the
        /// requested page to tell whether it is already shown.
        /// </summary>
        private Panel pnlMain;
        /// <summary>
        /// Hidden in the designer and mapped to case 0, which changes nothing.
        /// </summary>
        private Button btnWinSetting;
        private Button btnEditPassword;
        private Button btnSearchDevicesSetting;
        private Button btnWebSocketSetting;

        /// <summary>
        /// 系统设置
        /// 构造函数
        /// </summary>
        public UCSettings()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 系统设置加载时
        /// 双缓冲、国际化，并显示密码修改界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UCSettings_Load(object sender, EventArgs e)
        {
            try
            {
                NoteOperation.WriteNote("操作", "加载界面", System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "加载界面:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name),System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
                DoubleRefresh();
                Globalization();
                // Passes the password button as sender with null event args, so the page opens as
                // if clicked. This runs after Globalization, when no sub-page exists yet, so on
                // first load only the button texts were localized.
                ChangeSetting_Click(btnEditPassword, null);
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "加载界面：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("加载界面:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }
        /// <summary>
        /// 双缓冲
        /// </summary>
        private void DoubleRefresh()
        {
            // Has no try block of its own; a failure is handled by the caller's catch.
            this.SetStyle(ControlStyles.UserPaint
            | ControlStyles.AllPaintingInWmPaint
            | ControlStyles.DoubleBuffer
            , true);
        }
        /// <summary>
        /// 界面国际化
        /// </summary>
        public void Globalization()
        {
            try
            {
                btnWinSetting.Text = LangeHelper.GetText("tbpWinSetting");
                btnWebSocketSetting.Text = LangeHelper.GetText("btnWebSocketSetting");
                
                btnSearchDevicesSetting.Text = LangeHelper.GetText("tbpSearchDevice");
                btnEditPassword.Text = LangeHelper.GetText("tbpEditPassword");
                // Pages not yet created are skipped and keep no stale reference to update.
                if (ucSocketManage != null)
                    ucSocketManage.Globalization();
                if (ucSearchDevices != null)
                    ucSearchDevices.Globalization();
                if (ucPasswordEdit != null)
                    ucPasswordEdit.Globalization();
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        /// 修改系统界面设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChangeSetting_Click(object sender, EventArgs e)
        {
            try
            {
                btnWebSocketSetting.Focus();
                // The sender must be a Button; anything else throws InvalidCastException, which
                // the catch below logs.
                Button btn = (Button)sender;

                // The page is chosen by TabIndex, not by which field the sender is: 0 system, 1
                // WebSocket, 2 device search, 3 password. Changing a button's TabIndex in the
                // designer changes the page it opens.
                switch (btn.TabIndex)
                {
                    //系统设置
                    case 0:
                        break;
                    //WebSocket配置
                    case 1:
                        // Highlighting is set before the already-shown check, so clicking the
                        // current tab again still refreshes the button images.
                        btnWinSetting.BackgroundImage = Properties.Resources.btnBackPngUnSelected;
                        btnWebSocketSetting.BackgroundImage = Properties.Resources.btnBackPngSelected;
                        btnSearchDevicesSetting.BackgroundImage = Properties.Resources.btnBackPngUnSelected;
                        btnEditPassword.BackgroundImage = Properties.Resources.btnBackPngUnSelected;
                        // If the WebSocket page is already the panel's first control, nothing is
                        // cleared or added again.
                        if (pnlMain.Controls.Count > 0)
                        {
                            if (pnlMain.Controls[0] == ucSocketManage)
                            {
                                return;
                            }
                        }
                        if (ucSocketManage == null)
                        {
                            ucSocketManage = new UCSocketManage();
                        }
                        // Controls.Clear removes the previous page without disposing it, so that
                        // page keeps its state in its field for the next switch back.
                        pnlMain.Controls.Clear();
                        // Sized to the panel first, then docked to fill so it follows later
                        // resizes.
                        ucSocketManage.Size = pnlMain.Size;
                        pnlMain.Controls.Add(ucSocketManage);
                        ucSocketManage.Dock = DockStyle.Fill;
                        break;
                    //检索设备
                    case 2:
                        btnWinSetting.BackgroundImage = Properties.Resources.btnBackPngUnSelected;
                        btnWebSocketSetting.BackgroundImage = Properties.Resources.btnBackPngUnSelected;
                        btnSearchDevicesSetting.BackgroundImage = Properties.Resources.btnBackPngSelected;
                        btnEditPassword.BackgroundImage = Properties.Resources.btnBackPngUnSelected;
                        
                        // Same already-shown check as the WebSocket case.
                        if (pnlMain.Controls.Count > 0)
                        {
                            if (pnlMain.Controls[0] == ucSearchDevices)
                            {
                                return;
                            }
                        }
                        if (ucSearchDevices == null)
                        {
                            ucSearchDevices = new UCSearchDevices();
                        }
                        pnlMain.Controls.Clear();
                        ucSearchDevices.Size = pnlMain.Size;
                        pnlMain.Controls.Add(ucSearchDevices);
                        ucSearchDevices.Dock = DockStyle.Fill;
                        break;
                    case 3:
                        btnWinSetting.BackgroundImage = Properties.Resources.btnBackPngUnSelected;
                        btnWebSocketSetting.BackgroundImage = Properties.Resources.btnBackPngUnSelected;
                        btnSearchDevicesSetting.BackgroundImage = Properties.Resources.btnBackPngUnSelected;
                        btnEditPassword.BackgroundImage = Properties.Resources.btnBackPngSelected;

                        // Here the early return also skips InitPage, so clicking the tab while the
                        // page is shown does not reset it; InitPage runs each time the page is
                        // switched in from another one.
                        if (pnlMain.Controls.Count > 0)
                        {
                            if (pnlMain.Controls[0] == ucPasswordEdit)
                            {
                                return;
                            }
                        }
                        if (ucPasswordEdit == null)
                        {
                            ucPasswordEdit = new UCPasswordEdit();
                        }
                        ucPasswordEdit.InitPage();
                        pnlMain.Controls.Clear();
                        ucPasswordEdit.Size = pnlMain.Size;
                        pnlMain.Controls.Add(ucPasswordEdit);
                        ucPasswordEdit.Dock = DockStyle.Fill;
                        break;
                }
            }
            catch (Exception ex)
            {
                // A failure leaves the button images and panel content as far as they got before
                // the exception.
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }
        /// <summary>
        /// 类销毁方法
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose also disposes the buttons, both panels and the sub-page currently
            // inside pnlMain; pages removed earlier by Clear are no longer children at that point.
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            pnlTop = new Panel();
            btnWinSetting = new Button();
            btnSearchDevicesSetting = new Button();
            btnEditPassword = new Button();
            btnWebSocketSetting = new Button();
            pnlMain = new Panel();
            pnlTop.SuspendLayout();
            SuspendLayout();
            // 
            // pnlTop
            // 
            pnlTop.BackColor = Color.White;
            pnlTop.Controls.Add(btnWinSetting);
            pnlTop.Controls.Add(btnSearchDevicesSetting);
            pnlTop.Controls.Add(btnWebSocketSetting);
            pnlTop.Controls.Add(btnEditPassword);
            pnlTop.Dock = DockStyle.Top;
            pnlTop.Location = new Point(0, 0);
            pnlTop.Margin = new Padding(0);
            pnlTop.Name = "pnlTop";
            pnlTop.Size = new Size(1353, 50);
            pnlTop.TabIndex = 1;
            // 
            // btnWinSetting
            // 
            btnWinSetting.BackgroundImage = Properties.Resources.btnBackPngUnSelected;
            btnWinSetting.BackgroundImageLayout = ImageLayout.Stretch;
            btnWinSetting.Dock = DockStyle.Left;
            btnWinSetting.FlatAppearance.BorderSize = 0;
            btnWinSetting.FlatStyle = FlatStyle.Flat;
            btnWinSetting.Font = new Font("宋体", 18F);
            btnWinSetting.Location = new Point(600, 0);
            btnWinSetting.Name = "btnWinSetting";
            btnWinSetting.Size = new Size(200, 50);
            btnWinSetting.TabIndex = 0;
            btnWinSetting.Text = "系统设置";
            btnWinSetting.UseVisualStyleBackColor = true;
            btnWinSetting.Visible = false;
            btnWinSetting.Click += ChangeSetting_Click;
            // 
            // btnSearchDevicesSetting
            // 
            btnSearchDevicesSetting.BackgroundImage = Properties.Resources.btnBackPngUnSelected;
            btnSearchDevicesSetting.BackgroundImageLayout = ImageLayout.Stretch;
            btnSearchDevicesSetting.Dock = DockStyle.Left;
            btnSearchDevicesSetting.FlatAppearance.BorderSize = 0;
            btnSearchDevicesSetting.FlatStyle = FlatStyle.Flat;
            btnSearchDevicesSetting.Font = new Font("宋体", 18F);
            btnSearchDevicesSetting.Location = new Point(400, 0);
            btnSearchDevicesSetting.Name = "btnSearchDevicesSetting";
            btnSearchDevicesSetting.Size = new Size(200, 50);
            btnSearchDevicesSetting.TabIndex = 2;
            btnSearchDevicesSetting.Text = "检索设备";
            btnSearchDevicesSetting.UseVisualStyleBackColor = true;
            btnSearchDevicesSetting.Visible = true;
            btnSearchDevicesSetting.Click += ChangeSetting_Click;
            // 
            // btnEditPassword
            // 
            btnEditPassword.BackgroundImage = Properties.Resources.btnBackPngSelected;
            btnEditPassword.BackgroundImageLayout = ImageLayout.Stretch;
            btnEditPassword.Dock = DockStyle.Left;
            btnEditPassword.FlatAppearance.BorderSize = 0;
            btnEditPassword.FlatStyle = FlatStyle.Flat;
            btnEditPassword.Font = new Font("宋体", 18F);
            btnEditPassword.Location = new Point(0, 0);
            btnEditPassword.Name = "btnEditPassword";
            btnEditPassword.Size = new Size(200, 50);
            btnEditPassword.TabIndex = 3;
            btnEditPassword.Text = "密码修改";
            btnEditPassword.UseVisualStyleBackColor = true;
            btnEditPassword.Click += ChangeSetting_Click;
            // 
            // btnWebSocketSetting
            // 
            btnWebSocketSetting.BackgroundImage = Properties.Resources.btnBackPngUnSelected;
            btnWebSocketSetting.BackgroundImageLayout = ImageLayout.Stretch;
            btnWebSocketSetting.Dock = DockStyle.Left;
            btnWebSocketSetting.FlatAppearance.BorderSize = 0;
            btnWebSocketSetting.FlatStyle = FlatStyle.Flat;
            btnWebSocketSetting.Font = new Font("宋体", 18F);
            btnWebSocketSetting.Location = new Point(200, 0);
            btnWebSocketSetting.Name = "btnWebSocketSetting";
            btnWebSocketSetting.Size = new Size(200, 50);
            btnWebSocketSetting.TabIndex = 1;
            btnWebSocketSetting.Text = "WebSocked配置";
            btnWebSocketSetting.UseVisualStyleBackColor = true;
            btnWebSocketSetting.Click += ChangeSetting_Click;
            // 
            // pnlMain
            // 
            pnlMain.Dock = DockStyle.Fill;
            pnlMain.Location = new Point(0, 50);
            pnlMain.Margin = new Padding(0);
            pnlMain.Name = "pnlMain";
            pnlMain.Size = new Size(1353, 618);
            pnlMain.TabIndex = 2;
            // 
            // UCSettings
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Transparent;
            Controls.Add(pnlMain);
            Controls.Add(pnlTop);
            Margin = new Padding(0);
            Name = "UCSettings";
            Size = new Size(1353, 668);
            Load += UCSettings_Load;
            pnlTop.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}
