/*
 * A settings page that finds devices on demand and uploads a chosen subset of them. Clicking
 * search clears the shared DeviceOperation.LisDevices, calls DeviceOperation.SearchDevices, and
 * locks the buttons and list while a one-second timer counts down from 3. When the countdown
 * reaches zero, the tick handler moves the devices then held in LisDevices into the list view as
 * checked rows and unlocks the controls. Clicking upload sends the device objects stored in the
 * Tag of each checked row. The event handlers write an operation or exception note locally, upload
 * it too, and do not rethrow after logging.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Controls_ZHW;
using Model;

namespace CyriNex
{
    /// <summary>
    ///系统设置_设备检索部分
    /// </summary>
    public class UCSearchDevices : UserControl
    {
        #region 公共变量

        /// <summary>
        ///检索提示语
        /// </summary>
        string str_SearchWaiting = "设备检索中，且稍后（{0}）";

        /// <summary>
        ///检索等待时间
        /// </summary>
        int num_SearchWaiting = 3;

        #endregion


        #region 构造方法

        /// <summary>
        ///构造方法
        /// </summary>
        public UCSearchDevices()
        {
            // Must run first, because every control field used by the handlers is null until the
            // designer code creates it.
            InitializeComponent();
        }

        #endregion


        #region 控件事件

        /// <summary>
        ///检索
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // An exception at any step below leaves the later steps undone, so the timer may not
            // start and the controls stay enabled.
            try
            {
                //操作日志
                NoteOperation.WriteNote("操作", "设备检索", MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                // Each logged action is recorded twice: once locally through NoteOperation and
                // once uploaded through AllWebSocketFunctions.
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "设备检索:" + MethodBase.GetCurrentMethod().DeclaringType.Name), MethodBase.GetCurrentMethod().DeclaringType.Name);

                // Old results are discarded before a new search, so rows from an earlier search
                // cannot reappear when the tick handler drains this list.
                if (DeviceOperation.LisDevices != null)
                {
                    DeviceOperation.LisDevices.Clear();
                }
                // Nothing is read back here; the tick handler reads whatever LisDevices holds once
                // the countdown ends.
                DeviceOperation.SearchDevices();

                // Reset is needed because the previous countdown left the value at 0; the tick
                // handler decrements it once per 1000 ms tick.
                num_SearchWaiting = 3;
                lblSearchWaiting.Text = string.Format(str_SearchWaiting, num_SearchWaiting);
                lblSearchWaiting.Visible = true;
                // The list view is emptied at the start of a search, so it shows only this
                // search's results.
                lvSearchDevices.Items.Clear();
                tmSearch.Start();
                // Search, upload and the list stay disabled during the countdown, so a second
                // search cannot overlap and stale rows cannot be uploaded; the tick handler
                // re-enables them.
                btnSearch.Enabled = false;
                btnUpload.Enabled = false;
                lvSearchDevices.Enabled = false;
            }
            catch(Exception ex)
            {
                //异常日志
                NoteOperation.WriteNote("异常", "设备检索：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("设备检索:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        ///上传
        /// </summary>
        private void btnUpload_Click(object sender, EventArgs e)
        {
            try
            {
                //操作日志
                NoteOperation.WriteNote("操作", "上传设备", MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "上传设备:" + MethodBase.GetCurrentMethod().DeclaringType.Name), MethodBase.GetCurrentMethod().DeclaringType.Name);

                List<CallBack_DeviceInfoVO> lisUpLoad = new List<CallBack_DeviceInfoVO>();

                // Only ticked rows are sent; rows are added ticked, so all results go unless the
                // user unticks some.
                if (lvSearchDevices.CheckedItems != null)
                {
                    foreach (ListViewItem item in lvSearchDevices.CheckedItems)
                    {
                        // The tick handler stores a CallBack_DeviceInfoVO in each row's Tag, which
                        // makes this cast hold for rows it created.
                        lisUpLoad.Add((CallBack_DeviceInfoVO)item.Tag);
                    }
                }

                // Called even when no row is checked, in which case an empty list is sent.
                AllWebSocketFunctions.SearchDevUpload_JSon(lisUpLoad, MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
            catch (Exception ex)
            {
                //异常日志
                NoteOperation.WriteNote("异常", "上传设备：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("上传设备:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        ///检索定时器
        /// </summary>
        private void tmSearch_Tick(object sender, EventArgs e)
        {
            try
            {
                // Trace: the countdown starts at 3, the ticks show 2, then 1, then 0; at 0 the
                // label is hidden in the same tick, so the results appear after about three
                // seconds.
                num_SearchWaiting--;
                lblSearchWaiting.Text = string.Format(str_SearchWaiting, num_SearchWaiting);
                if (num_SearchWaiting == 0)//检索时间结束停止定时器与界面阻塞
                {
                    tmSearch.Stop();
                    lblSearchWaiting.Visible = false;
                    if (DeviceOperation.LisDevices != null)
                    {
                        // The count is read once, so the loop consumes exactly the entries present
                        // at this moment.
                        int count = DeviceOperation.LisDevices.Count;
                        if (DeviceOperation.LisDevices != null)
                        {
                            for (int index = 0; index < count; index++)
                            {
                                // Always takes the head and then removes it, so the list is
                                // drained front to back while the row number comes from index. For
                                // example, with 3 devices the rows are numbered 1, 2, 3 in list
                                // order and LisDevices ends empty.
                                CallBack_DeviceInfoVO device = DeviceOperation.LisDevices[0];
                                ListViewItem item = new ListViewItem(new string[] { (index + 1).ToString(), 
                                                device.pDeviceName, device.pIP, device.wPortListen.ToString() });
                                // New rows start ticked, and the Tag keeps the device object for
                                // the upload handler.
                                item.Checked = true;
                                item.Tag = device;

                                DeviceOperation.LisDevices.RemoveAt(0);
                                lvSearchDevices.Items.Add(item);
                            }
                        }
                        // These re-enables sit inside the LisDevices null check, so the controls
                        // are restored in this branch only.
                        btnSearch.Enabled = true;
                        btnUpload.Enabled = true;
                        lvSearchDevices.Enabled = true;
                    }

                }
            }
            catch (Exception ex)
            {
                //异常日志
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        #endregion


        #region 自定义方法

        /// <summary>
        ///国际化
        /// </summary>
        public void Globalization()
        {
            try
            {
                // Text is looked up by the control's name as key.
                btnSearch.Text = LangeHelper.GetText("btnSearch");
                btnUpload.Text = LangeHelper.GetText("btnUpload");

                clhNum.Text = LangeHelper.GetText("clhNum");
                clhDeviceName.Text = LangeHelper.GetText("clhDeviceName");
                clhDeviceIP.Text = LangeHelper.GetText("clhDeviceIP");
                clhDevicePort.Text = LangeHelper.GetText("clhDevicePort");

                // The localized text is later passed to string.Format with a single argument, so
                // it may contain {0} but no higher placeholder.
                str_SearchWaiting = LangeHelper.GetText("str_SearchWaiting");
            }
            catch (Exception ex)
            {
                //异常日志
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        ///加载界面
        /// </summary>
        private void UCSearchDevices_Load(object sender, EventArgs e)
        {
            try
            {

                //操作日志
                NoteOperation.WriteNote("操作", "加载界面", MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "加载界面:" + MethodBase.GetCurrentMethod().DeclaringType.Name), MethodBase.GetCurrentMethod().DeclaringType.Name);
                //双缓冲
                DoubleRefresh();
                //国际化
                Globalization();


                // Runs after Globalization, once the button texts are set, and gives both buttons
                // the same green background with white.
                BntSetting();
            }
            catch (Exception ex)
            {
                //异常日志
                NoteOperation.WriteNote("异常", "加载界面：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("加载界面:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }


        /// <summary>
        ///自定义ListView
        /// </summary>
        public void SetListView()
        {
            // Public so the owner can apply the shared list view styling; the styling itself lives
            // in StaticHelper.
            StaticHelper.SetListView(lvSearchDevices);
        }

        /// <summary>
        ///按钮设置
        /// </summary>
        private void BntSetting()
        {
            try
            {
                btnSearch.SettingBackColor(Color.FromArgb(122, 193, 67), Color.White);
                btnUpload.SettingBackColor(Color.FromArgb(122, 193, 67), Color.White);
            }
            catch (Exception ex)
            {
                //异常日志
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        /// <summary>
        ///开启双缓冲
        /// </summary>
        private void DoubleRefresh()
        {
            // Combined with DoubleBuffered = true set in InitializeComponent, painting goes
            // through an off-screen buffer to reduce flicker.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }

        /// <summary>
        ///控件自适应
        /// </summary>
        private void Control_AutoFontSize()
        {
            try
            {
                // Fonts scale linearly with the main form's width relative to
                // StaticHelper.primevalWidth. For example, with a width of 1920 and a
                // primevalWidth of 1280, the scale is 1.5, so the buttons get 18 pt and the list
                // gets 15 pt.
                float scale = StaticHelper.m_FrmMain.Width * 1.0f / StaticHelper.primevalWidth;
                //按钮
                btnSearch.Font = new Font("宋体", 12.0f * scale, FontStyle.Bold);
                btnUpload.Font = new Font("宋体", 12.0f * scale, FontStyle.Bold);
                //列表
                lvSearchDevices.Font = new Font("宋体", 10.0f * scale, FontStyle.Regular, GraphicsUnit.Point, 134);
            }
            catch (Exception ex)
            {
                //异常日志
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + MethodBase.GetCurrentMethod().DeclaringType.Name + ex.Message), MethodBase.GetCurrentMethod().DeclaringType.Name);
            }
        }

        #endregion

        /// <summary>
        /// Disposing components also disposes tmSearch, because the timer was created with that
        /// container.
        /// </summary>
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
        /// Controls created in InitializeComponent; the handlers above rely on these names.
        /// </summary>
        private System.Windows.Forms.Label lblSearchWaiting;
        private CustomeButton btnSearch;
        private CustomeButton btnUpload;
        private System.Windows.Forms.ListView lvSearchDevices;
        private System.Windows.Forms.ColumnHeader clhNum;
        private System.Windows.Forms.ColumnHeader clhDeviceName;
        private System.Windows.Forms.ColumnHeader clhDeviceIP;
        private System.Windows.Forms.ColumnHeader clhDevicePort;
        private System.Windows.Forms.Timer tmSearch;
        private System.Windows.Forms.TableLayoutPanel tplBack;

        /// <summary>
        /// Nine panels fill a 3-by-3 table: the corners carry background images, the 8-pixel edges
        /// are white, and the centre cell pnl2_2 hosts the list, label and buttons.
        /// </summary>
        private Panel pnl3_3;
        private Panel pnl3_2;
        private Panel pnl3_1;
        private Panel pnl2_2;
        private Panel pnl2_1;
        private Panel pnl1_3;
        private Panel pnl1_2;
        private Panel pnl1_1;
        private Panel pnl2_3;

        /// <summary>
        /// Owns the timer, so it is released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Besides layout, this sets the timer interval to 1000 ms and wires the Tick, Click and
        /// Load handlers; the countdown length in seconds therefore equals num_SearchWaiting.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tmSearch = new System.Windows.Forms.Timer(this.components);
            this.tplBack = new System.Windows.Forms.TableLayoutPanel();
            this.pnl3_3 = new System.Windows.Forms.Panel();
            this.pnl3_2 = new System.Windows.Forms.Panel();
            this.pnl3_1 = new System.Windows.Forms.Panel();
            this.pnl2_2 = new System.Windows.Forms.Panel();
            this.lblSearchWaiting = new System.Windows.Forms.Label();
            this.lvSearchDevices = new System.Windows.Forms.ListView();
            this.clhNum = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.clhDeviceName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.clhDeviceIP = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.clhDevicePort = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.btnUpload = new Controls_ZHW.CustomeButton();
            this.btnSearch = new Controls_ZHW.CustomeButton();
            this.pnl2_1 = new System.Windows.Forms.Panel();
            this.pnl1_3 = new System.Windows.Forms.Panel();
            this.pnl1_2 = new System.Windows.Forms.Panel();
            this.pnl1_1 = new System.Windows.Forms.Panel();
            this.pnl2_3 = new System.Windows.Forms.Panel();
            this.tplBack.SuspendLayout();
            this.pnl2_2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tmSearch
            // 
            this.tmSearch.Interval = 1000;
            this.tmSearch.Tick += new System.EventHandler(this.tmSearch_Tick);
            // 
            // tplBack
            // 
            this.tplBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.tplBack.ColumnCount = 3;
            this.tplBack.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tplBack.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tplBack.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tplBack.Controls.Add(this.pnl3_3, 2, 2);
            this.tplBack.Controls.Add(this.pnl3_2, 1, 2);
            this.tplBack.Controls.Add(this.pnl3_1, 0, 2);
            this.tplBack.Controls.Add(this.pnl2_3, 2, 1);
            this.tplBack.Controls.Add(this.pnl2_2, 1, 1);
            this.tplBack.Controls.Add(this.pnl2_1, 0, 1);
            this.tplBack.Controls.Add(this.pnl1_3, 2, 0);
            this.tplBack.Controls.Add(this.pnl1_2, 1, 0);
            this.tplBack.Controls.Add(this.pnl1_1, 0, 0);
            this.tplBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tplBack.Location = new System.Drawing.Point(50, 50);
            this.tplBack.Margin = new System.Windows.Forms.Padding(50, 50, 50, 80);
            this.tplBack.Name = "tplBack";
            this.tplBack.RowCount = 3;
            this.tplBack.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tplBack.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tplBack.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tplBack.Size = new System.Drawing.Size(1216, 597);
            this.tplBack.TabIndex = 25;
            // 
            // pnl3_3
            // 
            this.pnl3_3.BackgroundImage = global::CyriNex.Properties.Resources._3_3;
            this.pnl3_3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnl3_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl3_3.Location = new System.Drawing.Point(1208, 589);
            this.pnl3_3.Margin = new System.Windows.Forms.Padding(0);
            this.pnl3_3.Name = "pnl3_3";
            this.pnl3_3.Size = new System.Drawing.Size(8, 8);
            this.pnl3_3.TabIndex = 8;
            // 
            // pnl3_2
            // 
            this.pnl3_2.BackColor = System.Drawing.Color.White;
            this.pnl3_2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnl3_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl3_2.Location = new System.Drawing.Point(8, 589);
            this.pnl3_2.Margin = new System.Windows.Forms.Padding(0);
            this.pnl3_2.Name = "pnl3_2";
            this.pnl3_2.Size = new System.Drawing.Size(1200, 8);
            this.pnl3_2.TabIndex = 7;
            // 
            // pnl3_1
            // 
            this.pnl3_1.BackgroundImage = global::CyriNex.Properties.Resources._3_1;
            this.pnl3_1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnl3_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl3_1.Location = new System.Drawing.Point(0, 589);
            this.pnl3_1.Margin = new System.Windows.Forms.Padding(0);
            this.pnl3_1.Name = "pnl3_1";
            this.pnl3_1.Size = new System.Drawing.Size(8, 8);
            this.pnl3_1.TabIndex = 6;
            // 
            // pnl2_2
            // 
            this.pnl2_2.BackColor = System.Drawing.Color.White;
            this.pnl2_2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnl2_2.Controls.Add(this.lblSearchWaiting);
            this.pnl2_2.Controls.Add(this.lvSearchDevices);
            this.pnl2_2.Controls.Add(this.btnUpload);
            this.pnl2_2.Controls.Add(this.btnSearch);
            this.pnl2_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl2_2.Location = new System.Drawing.Point(8, 8);
            this.pnl2_2.Margin = new System.Windows.Forms.Padding(0);
            this.pnl2_2.Name = "pnl2_2";
            this.pnl2_2.Size = new System.Drawing.Size(1200, 581);
            this.pnl2_2.TabIndex = 4;
            // 
            // lblSearchWaiting
            // 
            this.lblSearchWaiting.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblSearchWaiting.BackColor = System.Drawing.Color.Transparent;
            this.lblSearchWaiting.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSearchWaiting.Location = new System.Drawing.Point(225, 547);
            this.lblSearchWaiting.Name = "lblSearchWaiting";
            this.lblSearchWaiting.Size = new System.Drawing.Size(235, 19);
            this.lblSearchWaiting.TabIndex = 9;
            this.lblSearchWaiting.Text = "设备检索中，且稍后（3）";
            this.lblSearchWaiting.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSearchWaiting.Visible = false;
            // 
            // lvSearchDevices
            // 
            this.lvSearchDevices.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvSearchDevices.CheckBoxes = true;
            this.lvSearchDevices.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clhNum,
            this.clhDeviceName,
            this.clhDeviceIP,
            this.clhDevicePort});
            this.lvSearchDevices.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lvSearchDevices.FullRowSelect = true;
            this.lvSearchDevices.GridLines = true;
            this.lvSearchDevices.Location = new System.Drawing.Point(14, 15);
            this.lvSearchDevices.Name = "lvSearchDevices";
            this.lvSearchDevices.Size = new System.Drawing.Size(1173, 511);
            this.lvSearchDevices.TabIndex = 0;
            this.lvSearchDevices.UseCompatibleStateImageBehavior = false;
            this.lvSearchDevices.View = System.Windows.Forms.View.Details;
            // 
            // clhNum
            // 
            this.clhNum.Text = "序号";
            this.clhNum.Width = 40;
            // 
            // clhDeviceName
            // 
            this.clhDeviceName.Text = "设备名称";
            this.clhDeviceName.Width = 300;
            // 
            // clhDeviceIP
            // 
            this.clhDeviceIP.Text = "IP地址";
            this.clhDeviceIP.Width = 200;
            // 
            // clhDevicePort
            // 
            this.clhDevicePort.Text = "设备监听端口";
            this.clhDevicePort.Width = 100;
            // 
            // btnUpload
            // 
            this.btnUpload.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnUpload.FlatAppearance.BorderSize = 0;
            this.btnUpload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpload.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.btnUpload.Location = new System.Drawing.Point(603, 543);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(131, 26);
            this.btnUpload.TabIndex = 8;
            this.btnUpload.Text = "上传";
            this.btnUpload.UseVisualStyleBackColor = false;
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSearch.FlatAppearance.BorderSize = 0;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.btnSearch.Location = new System.Drawing.Point(466, 543);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(131, 26);
            this.btnSearch.TabIndex = 6;
            this.btnSearch.Text = "检索";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // pnl2_1
            // 
            this.pnl2_1.BackColor = System.Drawing.Color.White;
            this.pnl2_1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnl2_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl2_1.Location = new System.Drawing.Point(0, 8);
            this.pnl2_1.Margin = new System.Windows.Forms.Padding(0);
            this.pnl2_1.Name = "pnl2_1";
            this.pnl2_1.Size = new System.Drawing.Size(8, 581);
            this.pnl2_1.TabIndex = 3;
            // 
            // pnl1_3
            // 
            this.pnl1_3.BackgroundImage = global::CyriNex.Properties.Resources._1_3;
            this.pnl1_3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnl1_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl1_3.Location = new System.Drawing.Point(1208, 0);
            this.pnl1_3.Margin = new System.Windows.Forms.Padding(0);
            this.pnl1_3.Name = "pnl1_3";
            this.pnl1_3.Size = new System.Drawing.Size(8, 8);
            this.pnl1_3.TabIndex = 2;
            // 
            // pnl1_2
            // 
            this.pnl1_2.BackColor = System.Drawing.Color.White;
            this.pnl1_2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnl1_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl1_2.Location = new System.Drawing.Point(8, 0);
            this.pnl1_2.Margin = new System.Windows.Forms.Padding(0);
            this.pnl1_2.Name = "pnl1_2";
            this.pnl1_2.Size = new System.Drawing.Size(1200, 8);
            this.pnl1_2.TabIndex = 1;
            // 
            // pnl1_1
            // 
            this.pnl1_1.BackgroundImage = global::CyriNex.Properties.Resources._1_1;
            this.pnl1_1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnl1_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl1_1.Location = new System.Drawing.Point(0, 0);
            this.pnl1_1.Margin = new System.Windows.Forms.Padding(0);
            this.pnl1_1.Name = "pnl1_1";
            this.pnl1_1.Size = new System.Drawing.Size(8, 8);
            this.pnl1_1.TabIndex = 0;
            // 
            // pnl2_3
            // 
            this.pnl2_3.BackColor = System.Drawing.Color.White;
            this.pnl2_3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnl2_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl2_3.Location = new System.Drawing.Point(1208, 8);
            this.pnl2_3.Margin = new System.Windows.Forms.Padding(0);
            this.pnl2_3.Name = "pnl2_3";
            this.pnl2_3.Size = new System.Drawing.Size(8, 581);
            this.pnl2_3.TabIndex = 5;
            // 
            // UCSearchDevices
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.tplBack);
            this.DoubleBuffered = true;
            this.Name = "UCSearchDevices";
            this.Padding = new System.Windows.Forms.Padding(50, 50, 50, 80);
            this.Size = new System.Drawing.Size(1316, 727);
            this.Load += new System.EventHandler(this.UCSearchDevices_Load);
            this.tplBack.ResumeLayout(false);
            this.pnl2_2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
