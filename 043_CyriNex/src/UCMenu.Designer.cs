namespace CyriNex
{
    partial class UCMenu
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
            this.components = new System.ComponentModel.Container();
            this.btnView = new Controls_ZHW.Button_ZHW();
            this.btnFeeChargeManage = new Controls_ZHW.Button_ZHW();
            this.btnChangeManager = new Controls_ZHW.Button_ZHW();
            this.btnInOutNote = new Controls_ZHW.Button_ZHW();
            this.btnWatchhouseSetting = new Controls_ZHW.Button_ZHW();
            this.btnCloseMenu = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.pnlLine2 = new System.Windows.Forms.Panel();
            this.pnlLine1 = new System.Windows.Forms.Panel();
            this.pnlLine3 = new System.Windows.Forms.Panel();
            this.pnlLine5 = new System.Windows.Forms.Panel();
            this.pnlLine4 = new System.Windows.Forms.Panel();
            this.pnlLine6 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // btnView
            // 
            this.btnView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.btnView.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnView.CannelSelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(158)))), ((int)(((byte)(65)))));
            this.btnView.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnView.FlatAppearance.BorderSize = 0;
            this.btnView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnView.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold);
            this.btnView.ForeColor = System.Drawing.Color.White;
            this.btnView.Image = global::CyriNex.Properties.Resources.WatchhouseCharge_1;
            this.btnView.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnView.InBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(193)))), ((int)(((byte)(67)))));
            this.btnView.Location = new System.Drawing.Point(0, 0);
            this.btnView.Margin = new System.Windows.Forms.Padding(0);
            this.btnView.Name = "btnView";
            this.btnView.OutBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(158)))), ((int)(((byte)(65)))));
            this.btnView.r = 5;
            this.btnView.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.btnView.Size = new System.Drawing.Size(190, 80);
            this.btnView.TabIndex = 0;
            this.btnView.Text = "     岗亭收费";
            this.btnView.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnView.UseVisualStyleBackColor = false;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // btnFeeChargeManage
            // 
            this.btnFeeChargeManage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(158)))), ((int)(((byte)(65)))));
            this.btnFeeChargeManage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFeeChargeManage.CannelSelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(158)))), ((int)(((byte)(65)))));
            this.btnFeeChargeManage.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnFeeChargeManage.FlatAppearance.BorderSize = 0;
            this.btnFeeChargeManage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFeeChargeManage.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold);
            this.btnFeeChargeManage.ForeColor = System.Drawing.Color.White;
            this.btnFeeChargeManage.Image = global::CyriNex.Properties.Resources.DutyInfo_1;
            this.btnFeeChargeManage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFeeChargeManage.InBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(193)))), ((int)(((byte)(67)))));
            this.btnFeeChargeManage.Location = new System.Drawing.Point(0, 85);
            this.btnFeeChargeManage.Margin = new System.Windows.Forms.Padding(0);
            this.btnFeeChargeManage.Name = "btnFeeChargeManage";
            this.btnFeeChargeManage.OutBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(158)))), ((int)(((byte)(65)))));
            this.btnFeeChargeManage.r = 5;
            this.btnFeeChargeManage.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.btnFeeChargeManage.Size = new System.Drawing.Size(190, 80);
            this.btnFeeChargeManage.TabIndex = 2;
            this.btnFeeChargeManage.Text = "     值班详情";
            this.btnFeeChargeManage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFeeChargeManage.UseVisualStyleBackColor = false;
            this.btnFeeChargeManage.Click += new System.EventHandler(this.btnFeeChargeManage_Click);
            // 
            // btnChangeManager
            // 
            this.btnChangeManager.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(158)))), ((int)(((byte)(65)))));
            this.btnChangeManager.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChangeManager.CannelSelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(158)))), ((int)(((byte)(65)))));
            this.btnChangeManager.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnChangeManager.FlatAppearance.BorderSize = 0;
            this.btnChangeManager.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChangeManager.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold);
            this.btnChangeManager.ForeColor = System.Drawing.Color.White;
            this.btnChangeManager.Image = global::CyriNex.Properties.Resources.ChangeWork_1;
            this.btnChangeManager.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnChangeManager.InBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(193)))), ((int)(((byte)(67)))));
            this.btnChangeManager.Location = new System.Drawing.Point(0, 170);
            this.btnChangeManager.Margin = new System.Windows.Forms.Padding(0);
            this.btnChangeManager.Name = "btnChangeManager";
            this.btnChangeManager.OutBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(158)))), ((int)(((byte)(65)))));
            this.btnChangeManager.r = 5;
            this.btnChangeManager.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.btnChangeManager.Size = new System.Drawing.Size(190, 80);
            this.btnChangeManager.TabIndex = 4;
            this.btnChangeManager.Text = "     岗亭换班";
            this.btnChangeManager.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnChangeManager.UseVisualStyleBackColor = false;
            this.btnChangeManager.Click += new System.EventHandler(this.btnChangeManager_Click);
            // 
            // btnInOutNote
            // 
            this.btnInOutNote.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(158)))), ((int)(((byte)(65)))));
            this.btnInOutNote.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnInOutNote.CannelSelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(158)))), ((int)(((byte)(65)))));
            this.btnInOutNote.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnInOutNote.FlatAppearance.BorderSize = 0;
            this.btnInOutNote.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInOutNote.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold);
            this.btnInOutNote.ForeColor = System.Drawing.Color.White;
            this.btnInOutNote.Image = global::CyriNex.Properties.Resources.InOutNote_1;
            this.btnInOutNote.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnInOutNote.InBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(193)))), ((int)(((byte)(67)))));
            this.btnInOutNote.Location = new System.Drawing.Point(0, 255);
            this.btnInOutNote.Margin = new System.Windows.Forms.Padding(0);
            this.btnInOutNote.Name = "btnInOutNote";
            this.btnInOutNote.OutBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(158)))), ((int)(((byte)(65)))));
            this.btnInOutNote.r = 5;
            this.btnInOutNote.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.btnInOutNote.Size = new System.Drawing.Size(190, 80);
            this.btnInOutNote.TabIndex = 6;
            this.btnInOutNote.Text = "     进出记录";
            this.btnInOutNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnInOutNote.UseVisualStyleBackColor = false;
            this.btnInOutNote.Click += new System.EventHandler(this.btnInOutNote_Click);
            // 
            // btnWatchhouseSetting
            // 
            this.btnWatchhouseSetting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(158)))), ((int)(((byte)(65)))));
            this.btnWatchhouseSetting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnWatchhouseSetting.CannelSelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(158)))), ((int)(((byte)(65)))));
            this.btnWatchhouseSetting.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnWatchhouseSetting.FlatAppearance.BorderSize = 0;
            this.btnWatchhouseSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWatchhouseSetting.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold);
            this.btnWatchhouseSetting.ForeColor = System.Drawing.Color.White;
            this.btnWatchhouseSetting.Image = global::CyriNex.Properties.Resources.WatchhouseSetting_1;
            this.btnWatchhouseSetting.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnWatchhouseSetting.InBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(193)))), ((int)(((byte)(67)))));
            this.btnWatchhouseSetting.Location = new System.Drawing.Point(0, 340);
            this.btnWatchhouseSetting.Margin = new System.Windows.Forms.Padding(0);
            this.btnWatchhouseSetting.Name = "btnWatchhouseSetting";
            this.btnWatchhouseSetting.OutBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(158)))), ((int)(((byte)(65)))));
            this.btnWatchhouseSetting.r = 5;
            this.btnWatchhouseSetting.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.btnWatchhouseSetting.Size = new System.Drawing.Size(190, 80);
            this.btnWatchhouseSetting.TabIndex = 8;
            this.btnWatchhouseSetting.Text = "     岗亭设置";
            this.btnWatchhouseSetting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnWatchhouseSetting.UseVisualStyleBackColor = false;
            this.btnWatchhouseSetting.Visible = true;
            this.btnWatchhouseSetting.Click += new System.EventHandler(this.btnWatchhouseSetting_Click);
            // 
            // btnCloseMenu
            // 
            this.btnCloseMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(158)))), ((int)(((byte)(65)))));
            this.btnCloseMenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCloseMenu.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnCloseMenu.FlatAppearance.BorderSize = 0;
            this.btnCloseMenu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCloseMenu.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold);
            this.btnCloseMenu.ForeColor = System.Drawing.Color.White;
            this.btnCloseMenu.Image = global::CyriNex.Properties.Resources.CloseMenu_1;
            this.btnCloseMenu.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCloseMenu.Location = new System.Drawing.Point(0, 720);
            this.btnCloseMenu.Margin = new System.Windows.Forms.Padding(0);
            this.btnCloseMenu.Name = "btnCloseMenu";
            this.btnCloseMenu.Size = new System.Drawing.Size(190, 80);
            this.btnCloseMenu.TabIndex = 10;
            this.btnCloseMenu.Text = "     关闭菜单";
            this.btnCloseMenu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCloseMenu.UseVisualStyleBackColor = false;
            this.btnCloseMenu.Visible = false;
            this.btnCloseMenu.Click += new System.EventHandler(this.btnCloseMenu_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 10;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // pnlLine2
            // 
            this.pnlLine2.BackgroundImage = global::CyriNex.Properties.Resources.muneLine;
            this.pnlLine2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlLine2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLine2.Location = new System.Drawing.Point(0, 165);
            this.pnlLine2.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLine2.Name = "pnlLine2";
            this.pnlLine2.Size = new System.Drawing.Size(190, 5);
            this.pnlLine2.TabIndex = 11;
            // 
            // pnlLine1
            // 
            this.pnlLine1.BackgroundImage = global::CyriNex.Properties.Resources.muneLine;
            this.pnlLine1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlLine1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLine1.Location = new System.Drawing.Point(0, 80);
            this.pnlLine1.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLine1.Name = "pnlLine1";
            this.pnlLine1.Size = new System.Drawing.Size(190, 5);
            this.pnlLine1.TabIndex = 12;
            // 
            // pnlLine3
            // 
            this.pnlLine3.BackgroundImage = global::CyriNex.Properties.Resources.muneLine;
            this.pnlLine3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlLine3.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLine3.Location = new System.Drawing.Point(0, 250);
            this.pnlLine3.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLine3.Name = "pnlLine3";
            this.pnlLine3.Size = new System.Drawing.Size(190, 5);
            this.pnlLine3.TabIndex = 13;
            // 
            // pnlLine5
            // 
            this.pnlLine5.BackgroundImage = global::CyriNex.Properties.Resources.muneLine;
            this.pnlLine5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlLine5.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLine5.Location = new System.Drawing.Point(0, 420);
            this.pnlLine5.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLine5.Name = "pnlLine5";
            this.pnlLine5.Size = new System.Drawing.Size(190, 5);
            this.pnlLine5.TabIndex = 14;
            this.pnlLine5.Visible = false;
            // 
            // pnlLine4
            // 
            this.pnlLine4.BackgroundImage = global::CyriNex.Properties.Resources.muneLine;
            this.pnlLine4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlLine4.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLine4.Location = new System.Drawing.Point(0, 335);
            this.pnlLine4.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLine4.Name = "pnlLine4";
            this.pnlLine4.Size = new System.Drawing.Size(190, 5);
            this.pnlLine4.TabIndex = 15;
            // 
            // pnlLine6
            // 
            this.pnlLine6.BackgroundImage = global::CyriNex.Properties.Resources.muneLine;
            this.pnlLine6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlLine6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlLine6.Location = new System.Drawing.Point(0, 715);
            this.pnlLine6.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLine6.Name = "pnlLine6";
            this.pnlLine6.Size = new System.Drawing.Size(190, 5);
            this.pnlLine6.TabIndex = 16;
            this.pnlLine6.Visible = false;
            // 
            // UCMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(158)))), ((int)(((byte)(65)))));
            this.Controls.Add(this.pnlLine5);
            this.Controls.Add(this.btnWatchhouseSetting);
            this.Controls.Add(this.pnlLine4);
            this.Controls.Add(this.btnInOutNote);
            this.Controls.Add(this.pnlLine3);
            this.Controls.Add(this.btnChangeManager);
            this.Controls.Add(this.pnlLine2);
            this.Controls.Add(this.btnFeeChargeManage);
            this.Controls.Add(this.pnlLine1);
            this.Controls.Add(this.pnlLine6);
            this.Controls.Add(this.btnCloseMenu);
            this.Controls.Add(this.btnView);
            this.Name = "UCMenu";
            this.Size = new System.Drawing.Size(190, 800);
            this.Load += new System.EventHandler(this.UCMenu_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private Controls_ZHW.Button_ZHW btnView;
        private Controls_ZHW.Button_ZHW btnFeeChargeManage;
        private Controls_ZHW.Button_ZHW btnChangeManager;
        private Controls_ZHW.Button_ZHW btnInOutNote;
        private Controls_ZHW.Button_ZHW btnWatchhouseSetting;
        private System.Windows.Forms.Button btnCloseMenu;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel pnlLine2;
        private System.Windows.Forms.Panel pnlLine1;
        private System.Windows.Forms.Panel pnlLine3;
        private System.Windows.Forms.Panel pnlLine5;
        private System.Windows.Forms.Panel pnlLine4;
        private System.Windows.Forms.Panel pnlLine6;
    }
}
