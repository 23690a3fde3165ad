/*
 * Lets an operator search the current duty's on-site and exit vehicle records and open one
 * record's details, images included. A search click validates the time range, clears the detail
 * area, builds a DutyPagingJSon filter and sends it through AllWebSocketFunctions; the replies
 * come back through the public Part*Data methods, which pass them to the two pagination controls
 * that fill the list views. Clicking a row sends a details request, and the reply arrives in
 * ViewCarInfo and PhotoLoad. The isInPart field links that click to how the reply is shown. The
 * Load handler must run first, because it creates the child controls that the later methods use
 * without null checks.
 */
using Controls_ZHW;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using Model;
namespace CyriNex
{
    public partial class UCInOutNoteManage :  UserControl
    {
        #region ******************零时数据******************
        /// <summary>
        /// The four child panels stay null until InitControls runs in the Load handler. PhotoLoad
        /// and ViewCarInfo use them without null checks, so those two must not be called before
        /// Load.
        /// </summary>
        private UCOutCarImage ucOutCarImage;
        private UCInCarImage ucInCarImage;
        private UCMonthCarMessage ucMonthCarMessage;
        private UCTempCarMessage ucTempCarMessage;
        /// <summary>
        /// These fields, down to the two pagination controls, are created, laid out and wired to
        /// events by InitializeComponent in the designer part of this class.
        /// </summary>
        private TableLayoutPanel tlpMessageInfo;
        private TableLayoutPanel tlpBack;
        private Panel pnlOutImage;
        private Panel pnlInImage;
        private Panel pnlMessageInfo;
        private Panel pnlListMessage;
        private TableLayoutPanel tlpSearch;
        private Label lblCarType;
        private Label lblCarNum;
        private CustomeButton btnSearch;
        private ListView lvCarInOutMessage;
        private ColumnHeader clhCarNum;
        private ColumnHeader clhCarType;
        private ColumnHeader clhInTime;
        private ColumnHeader clhOutTime;
        private ColumnHeader clhReceivable;
        private ColumnHeader clhRemission;
        private ColumnHeader clhPreferential;
        private ColumnHeader clhProceeds;
        private ColumnHeader clhEventType;
        private ColumnHeader clhPaymentType;
        private Panel pnlData;
        private Label lblInOutNote;
        private TableLayoutPanel tlpData;
        private Panel pnlOnCarNote;
        private Panel pnlInOutNote;
        private Label lblTop2;
        private ListView lvOnCarMessage;
        private ColumnHeader clhCarNum1;
        private ColumnHeader clhCarType1;
        private ColumnHeader clhInTime1;
        private Label lblTop1;
        /// <summary>
        /// Set true just before in-site rows are handed to the pagination control and false
        /// afterwards. If binding throws, the catch block does not reset it, so it stays true.
        /// </summary>
        bool isLoadInNote = false;//是否加载入场记录
        bool isLoadOutNote = false;//是否加载出场记录

        /// <summary>
        /// True after a row in the on-site list was clicked and false after a row in the exit list
        /// was clicked. ViewCarInfo reads it when the details reply arrives, to decide whether a
        /// temporary car's charge is shown. It starts as true.
        /// </summary>
        bool isInPart = true;//单条信息是否是出场

        private ComboBox cmbInOutNote;
        private ComboBox cmbCarType;
        private TextBox txtCarNum;
        private Label lblTime;
        private Label lblBeginTo;
        private DateTimePicker dtpEndTime;
        private DateTimePicker dtpStartTime;
        private Panel pnlTop;
        /// <summary>
        /// Each pagination control holds its own page size (EveryNum, set by SetEveryPageCount) and
        /// its own copy of the search filter (set by btnSearch_Click), so it can ask for further
        /// pages by itself.
        /// </summary>
        private UCPaginationPaging ucPaginationOut;
        private UCPaginationPaging ucPaginationIn;
        #endregion
        /// <summary>
        /// Only the designer controls exist after construction. The image and message panels are
        /// added later, in the Load handler.
        /// </summary>
        public UCInOutNoteManage()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Order matters here. InitControls runs before Globalization so that the new child panels
        /// are translated too, and the selector is set to index 0 so a first search fills both
        /// lists. An exception logs an error and skips every step after the one that failed.
        /// </summary>
        private void UCInOutNoteManage_Load(object sender, EventArgs e)
        {
            try
            {
                // Writes a local operation note and also uploads the same action as an
                // OperationNoteVO for the current manager.
                NoteOperation.WriteNote("操作", "加载界面", GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "加载界面:" + GetType().Name), GetType().Name);
                DoubleRefresh();
                InitControls();
                Globalization();
                cmbInOutNote.SelectedIndex = 0;
                BntSetting();
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "加载界面：" + ex.Message, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("加载界面:" + GetType().Name + ex.Message), GetType().Name);
            }

        }
        /// <summary>
        /// 设置每页条数
        /// </summary>
        private void SetEveryPageCount()
        {
            // Page size comes from the list's current pixel height, minus two item heights for the
            // header and scrollbar, and is rounded down to a multiple of 5. With an item height of
            // 25, a 300-pixel list gives 250/25 = 10 rows and a page of 10, and a 280-pixel list
            // gives 9 rows, which rounds down to 5.
            int height = lvOnCarMessage.Height - StaticHelper.itemHeigth * 2;//减去表头和滚动条高度

            int itemCount = height / StaticHelper.itemHeigth;//算出每页最大数量
            int perpageCount = itemCount / 5 * 5;//算出每页5的倍数 向下取整
            // A list shorter than three item heights yields 0, so it is raised to 5 rather than
            // leaving a zero page size.
            if (perpageCount == 0)
            {//容器最小也显示一行
                perpageCount = 5;
            }
            // The on-site list's size goes to the in-pagination control. btnSearch_Click reads
            // EveryNum right after calling this method.
            ucPaginationIn.EveryNum = perpageCount;

            // The same calculation, done for the exit list and its pagination control.
            int height1 = lvCarInOutMessage.Height - StaticHelper.itemHeigth * 2;//减去表头和滚动条高度
            int itemCount1 = height1 / StaticHelper.itemHeigth;//算出每页最大数量
            int perpageCount1 = itemCount1 / 5 * 5;//算出每页5的倍数 向下取整
            if (perpageCount1 == 0)
            {//容器最小也显示一行
                perpageCount1 = 5;
            }
            ucPaginationOut.EveryNum = perpageCount1;
        }
        /// <summary>
        /// 设置listview
        /// </summary>
        public void SetListView()
        {
            // The shared list styling is applied to both lists. After that, the on-site list's
            // third column is narrowed by 5 pixels; each call narrows it another 5 pixels.
            StaticHelper.SetListView(lvOnCarMessage);
            StaticHelper.SetListView(lvCarInOutMessage);
            lvOnCarMessage.Columns[2].Width = lvOnCarMessage.Columns[2].Width - 5;
        }
        #region  ******************界面加载******************
        /// <summary>
        /// 按钮样式
        /// </summary>
        private void BntSetting()
        {
            try
            {
                // Gives the search button a green background with white text.
                btnSearch.SettingBackColor(System.Drawing.Color.FromArgb(122, 193, 67), System.Drawing.Color.White);
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + GetType().Name + ex.Message), GetType().Name);
            }
        }
        /// <summary>
        /// 控制字体大小自动缩放
        /// </summary>
        private void Control_AutoFontSize()
        {
            try
            {
                // The scale factor is the main window's width divided by the reference width, so a
                // window 1.5 times as wide as the reference turns the 10-point list font into 15
                // points and the 14-point inputs into 21 points.
                float curZoomScale = StaticHelper.m_FrmMain.Width * 1.0f / StaticHelper.primevalWidth;
                lvOnCarMessage.Font = new System.Drawing.Font("宋体", (10f * curZoomScale), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                lvCarInOutMessage.Font = new System.Drawing.Font("宋体", (10f * curZoomScale), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                btnSearch.Font = new System.Drawing.Font("宋体", (12F * curZoomScale));
                txtCarNum.Font = new System.Drawing.Font("宋体", (14F * curZoomScale));
                lblCarNum.Font = new System.Drawing.Font("宋体", (14F * curZoomScale));
                cmbCarType.Font = new System.Drawing.Font("宋体", (14F * curZoomScale));
                lblCarType.Font = new System.Drawing.Font("宋体", (14F * curZoomScale));

                // Centres the car-number box vertically in its parent. A 35-pixel row with a
                // 26-pixel box gives y = 9/2 = 4 by integer division.
                int panelHight = txtCarNum.Parent.Height;
                txtCarNum.Location = new System.Drawing.Point(txtCarNum.Location.X, (panelHight - txtCarNum.Height) / 2);
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + GetType().Name + ex.Message), GetType().Name);
            }
        }
        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitControls()
        {
            try
            {
                // Creates the entry and exit image panels and the two vehicle-information panels.
                // They are kept in fields so that ViewCarInfo and PhotoLoad can update them.
                ucInCarImage = new UCInCarImage();//进场图片
                ucOutCarImage = new UCOutCarImage();//出场图片
                ucMonthCarMessage = new UCMonthCarMessage();//月租车车辆信息
                ucTempCarMessage = new UCTempCarMessage();//临时车车辆信息

                pnlInImage.Controls.Add(ucInCarImage);
                ucInCarImage.Dock = DockStyle.Fill;
                pnlOutImage.Controls.Add(ucOutCarImage);
                ucOutCarImage.Dock = DockStyle.Fill;
                // Both information panels share pnlMessageInfo and fill it, so only one may be
                // visible at a time. The monthly panel is shown at first, and ViewCarInfo switches
                // between them according to the record type.
                pnlMessageInfo.Controls.Add(ucMonthCarMessage);
                pnlMessageInfo.Controls.Add(ucTempCarMessage);
                ucMonthCarMessage.Visible = true;
                ucTempCarMessage.Visible = false;
                ucMonthCarMessage.Dock = DockStyle.Fill;
                ucTempCarMessage.Dock = DockStyle.Fill;

            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + GetType().Name + ex.Message), GetType().Name);
            }
        }
        /// <summary>
        /// 车辆类型加载
        /// </summary>
        public void CarTypeLoad()
        {
            try
            {
                // The list is rebuilt with the translated "All" entry at index 0 and then the car
                // types in the order of StaticHelper.m_AllCarTypes.
                // cmbCarType_SelectedIndexChanged depends on this order when it maps index i to
                // m_AllCarTypes[i - 1]. A null type list leaves only "All".
                cmbCarType.Items.Clear();
                cmbCarType.Items.Add(LangeHelper.GetText("All"));
                if (StaticHelper.m_AllCarTypes != null)
                {
                    foreach (CarTypeVO carTypeVO in StaticHelper.m_AllCarTypes)
                    {
                        cmbCarType.Items.Add(carTypeVO.m_Name);
                    }
                }
                // Clearing the items leaves no selection. Selecting index 0 here raises
                // SelectedIndexChanged, which sets the Tag back to null, so a later search sends
                // an empty car type id.
                cmbCarType.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + GetType().Name + ex.Message), GetType().Name);
            }
        }
        /// <summary>
        /// 重置查询条件
        /// </summary>
        public void ResetSearchData()
        {
            // Sets the filters back to their defaults: all car types, an empty plate, both record
            // kinds, and a time range from the manager's clock-in time to the current time. This
            // method has no try block, so exceptions reach the caller.
            CarTypeLoad();
            txtCarNum.Text = "";
            cmbInOutNote.SelectedIndex = 0;
            dtpStartTime.Value = StaticHelper.m_Manager.m_WorkMessage.m_ClockInTime;
            dtpEndTime.Value = StaticHelper.getCurTime();
        }
        /// <summary>
        /// 双缓冲
        /// </summary>
        private void DoubleRefresh()
        {
            // Turns on user painting with double buffering for this control, which reduces flicker
            // when the lists and panels redraw.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }
        /// <summary>
        /// 界面字体全球化
        /// </summary>
        public void Globalization()
        {
            try
            {
                // Every label and column header text is looked up by key in LangeHelper, so
                // calling this method again after a language change retranslates the whole screen.
                lblCarType.Text = LangeHelper.GetText("lblCarType");
                lblCarNum.Text = LangeHelper.GetText("lblCarNum");
                btnSearch.Text = LangeHelper.GetText("btnSearch");
                clhCarNum.Text = LangeHelper.GetText("clhCarNum");
                clhCarType.Text = LangeHelper.GetText("clhCarType");
                clhInTime.Text = LangeHelper.GetText("clhInTime");
                clhOutTime.Text = LangeHelper.GetText("clhOutTime");
                lblTime.Text = LangeHelper.GetText("lblTime");
                lblBeginTo.Text = LangeHelper.GetText("lblBeginTo");

                // The money unit is added in parentheses to the four amount headers: a unit X
                // turns a header H into "H(X)", and an empty unit adds nothing. A null unit is not
                // equal to "", so the headers get "()" appended.
                string unit = StaticHelper.m_Watchhouse.m_MoneyUnit;
                if (!"".Equals(unit))
                {
                    unit = "(" + unit + ")";
                }
                clhReceivable.Text = LangeHelper.GetText("clhReceivable") + unit;
                clhRemission.Text = LangeHelper.GetText("clhRemission") + unit;
                clhPreferential.Text = LangeHelper.GetText("clhPreferential") + unit;
                clhProceeds.Text = LangeHelper.GetText("clhProceeds") + unit;
                clhEventType.Text = LangeHelper.GetText("clhEventType");
                clhPaymentType.Text = LangeHelper.GetText("clhPaymentType");
                lblInOutNote.Text = LangeHelper.GetText("lblInOutNote");
                lblTop1.Text = LangeHelper.GetText("lblTop1");
                lblTop2.Text = LangeHelper.GetText("lblTop2");
                clhCarNum1.Text = LangeHelper.GetText("clhCarNum");
                clhCarType1.Text = LangeHelper.GetText("clhCarType");
                clhInTime1.Text = LangeHelper.GetText("clhInTime");

                // The fixed combo box entries are replaced by position rather than rebuilt. This
                // needs at least three items in cmbInOutNote and one in cmbCarType; otherwise it
                // throws, and the error is logged inside bufferInOutNote.
                bufferInOutNote();

                // The child panels are translated only if they already exist. They do during Load,
                // because InitControls has run by then.
                if (ucInCarImage != null) ucInCarImage.Globalization();
                if (ucOutCarImage != null) ucOutCarImage.Globalization();
                if (ucMonthCarMessage != null) ucMonthCarMessage.Globalization();
                if (ucTempCarMessage != null) ucTempCarMessage.Globalization();
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + GetType().Name + ex.Message), GetType().Name);
            }
        }
        /// <summary>
        /// 字典加载
        /// </summary>
        private void bufferInOutNote()
        {
            try
            {
                //刷新下拉框列表内容
                cmbInOutNote.Items[0] = LangeHelper.GetText("All");
                // Positions 1 and 2 stay in-site and exit records. btnSearch_Click switches on
                // these same indexes.
                cmbInOutNote.Items[1] = LangeHelper.GetText("InNote");
                cmbInOutNote.Items[2] = LangeHelper.GetText("OutNote");
                cmbCarType.Items[0] = LangeHelper.GetText("All");
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + GetType().Name + ex.Message), GetType().Name);
            }
        }
        #endregion
        #region  ******************界面操作******************
        /// <summary>
        /// 查询点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Every search is logged locally and uploaded as an operation note before any
                // validation.
                NoteOperation.WriteNote("操作", "查询出入场记录", GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "查询出入场记录:" + GetType().Name), GetType().Name);
                // Error markers left on both date pickers by an earlier failed check are hidden
                // before the range is checked again.
                StaticHelper.ConcealExceptionByConExc(this, dtpStartTime);
                StaticHelper.ConcealExceptionByConExc(this, dtpEndTime);
                //验证
                if (!VerifyMessage())
                {
                    // An invalid range returns before anything is cleared, so the previous results
                    // stay on screen.
                    return;
                }
                // The detail panels and both images are cleared so that the previous record's
                // details are not shown next to the new results.
                if (ucMonthCarMessage != null)
                {
                    ucMonthCarMessage.ClearMessage();
                }
                if (ucTempCarMessage != null)
                {
                    ucTempCarMessage.ClearMessage();
                }
                if (ucInCarImage != null)
                {
                    ucInCarImage.ClearImage();
                }
                if (ucOutCarImage != null)
                {
                    ucOutCarImage.ClearImage();
                }
                lblCarType.Focus();
                // Both lists are emptied even when the selector will refill only one of them.
                lvOnCarMessage.Items.Clear();
                lvCarInOutMessage.Items.Clear();

                DutyPagingJSon dutyPaging = new DutyPagingJSon();
                //出入场记录
                dutyPaging.dutyId = StaticHelper.m_Manager.m_ID;
                // The plate text is trimmed before it is sent. The car type id comes from the Tag
                // that cmbCarType_SelectedIndexChanged keeps in step with the selection.
                dutyPaging.carNumber = txtCarNum.Text.Trim();
                if (cmbCarType.Tag == null)
                {
                    dutyPaging.carTypeId = "";
                }
                else
                {
                    CarTypeVO carTypeVO = (CarTypeVO)cmbCarType.Tag;
                    dutyPaging.carTypeId = carTypeVO.m_ID;
                }
                // Seconds and milliseconds are removed so the start is sent at whole-minute
                // precision; 08:15:42.300 is sent as "... 08:15:00".
                DateTime dtpStart = dtpStartTime.Value;
                dtpStart = new DateTime(dtpStart.Ticks);
                dtpStart = dtpStart.AddMilliseconds(-dtpStart.Millisecond);
                dtpStart = dtpStart.AddSeconds(-dtpStart.Second);
                dutyPaging.sTime = dtpStart.ToString("yyyy-MM-dd HH:mm:ss");

                DateTime dtpEnd = dtpEndTime.Value;
                dtpEnd = new DateTime(dtpEnd.Ticks);
                dtpEnd = dtpEnd.AddMilliseconds(-dtpEnd.Millisecond);
                dtpEnd = dtpEnd.AddSeconds(-dtpEnd.Second);
                // The end is cut to the minute and then moved one minute later so the range covers
                // the whole selected end minute; 17:30 is sent as "... 17:31:00". VerifyMessage
                // repeats exactly these steps.
                dtpEnd = dtpEnd.AddMinutes(1);
                dutyPaging.eTime = dtpEnd.ToString("yyyy-MM-dd HH:mm:ss");


                // Index 1 searches only on-site vehicles, and index 2 searches only exit records.
                // Index 0, or any other value such as -1, searches both.
                switch (cmbInOutNote.SelectedIndex)
                {
                    case 1://0 全部  1 入场 2 出场
                        // Row percentages of 100 and 0 give the on-site list the full height, and
                        // the page size is recomputed afterwards because it depends on the list
                        // height.
                        tlpData.RowStyles[0].Height = 100;
                        tlpData.RowStyles[1].Height = 0;
                        SetEveryPageCount();
                        // Every new search starts from page 0. The pagination control keeps a
                        // clone so that its later page requests reuse this filter and are not
                        // affected by changes to the dutyPaging object.
                        dutyPaging.page = 0;
                        dutyPaging.size = ucPaginationIn.EveryNum;
                        ucPaginationIn.dutyPaging = dutyPaging.Clone();
                        //查询在场记录
                        AllWebSocketFunctions.getOnSiteVehiclePaging_JSon(dutyPaging, GetType().Name);
                        break;
                    case 2://0 全部  1 入场 2 出场
                        tlpData.RowStyles[0].Height = 0;
                        tlpData.RowStyles[1].Height = 100;
                        SetEveryPageCount();
                        dutyPaging.page = 0;
                        // Exit-only searches use the exit list's page size.
                        dutyPaging.size = ucPaginationOut.EveryNum;
                        dutyPaging.dutyId = StaticHelper.m_Manager.m_ID;
                        ucPaginationOut.dutyPaging = dutyPaging.Clone();
                        //查询出场记录集合
                        AllWebSocketFunctions.getCheckoutDataPaging_JSon(dutyPaging, GetType().Name);
                        break;
                    default:
                        // With two equal rows, both lists get half the height. The size from the
                        // on-site list is used for both requests, and both clones carry it. The
                        // same dutyPaging object is then sent in both requests.
                        tlpData.RowStyles[0].Height = 50;
                        tlpData.RowStyles[1].Height = 50;
                        SetEveryPageCount();
                        dutyPaging.page = 0;
                        dutyPaging.size = ucPaginationIn.EveryNum;
                        ucPaginationIn.dutyPaging = dutyPaging.Clone();
                        ucPaginationOut.dutyPaging = dutyPaging.Clone();
                        //查询在场记录
                        AllWebSocketFunctions.getOnSiteVehiclePaging_JSon(dutyPaging, GetType().Name);
                        //查询出场记录集合
                        AllWebSocketFunctions.getCheckoutDataPaging_JSon(dutyPaging, GetType().Name);
                        break;
                }

            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "查询出入场记录：" + ex.Message, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("查询出入场记录:" + GetType().Name + ex.Message), GetType().Name);
            }
        }
        /// <summary>
        /// 验证
        /// </summary>
        /// <returns></returns>
        bool VerifyMessage()
        {
            // Uses the same minute rounding as btnSearch_Click, so the check applies to exactly
            // the values that are sent.
            bool isValid = true;

            try
            {
                DateTime dtpStart = dtpStartTime.Value;
                dtpStart = new DateTime(dtpStart.Ticks);
                dtpStart = dtpStart.AddMilliseconds(-dtpStart.Millisecond);
                dtpStart = dtpStart.AddSeconds(-dtpStart.Second);

                DateTime dtpEnd = dtpEndTime.Value;
                dtpEnd = new DateTime(dtpEnd.Ticks);
                dtpEnd = dtpEnd.AddMilliseconds(-dtpEnd.Millisecond);
                dtpEnd = dtpEnd.AddSeconds(-dtpEnd.Second);
                dtpEnd = dtpEnd.AddMinutes(1);

                // The start must come strictly before the end plus one minute, which means the
                // start minute may equal the end minute. For example, 09:00 to 09:00 passes
                // because 09:00 is before 09:01, while 09:01 to 09:00 fails.
                if (!(dtpStart.Ticks < dtpEnd.Ticks))
                {
                    // Both pickers get an error marker. btnSearch_Click and the pickers' MouseDown
                    // handlers hide these markers again.
                    StaticHelper.ShowException(this, dtpStartTime, LangeHelper.GetText("startEndTimeErr"));
                    StaticHelper.ShowException(this, dtpEndTime, LangeHelper.GetText("endStartTimeErr"));
                    // This range test is the only check, so isValid is still true here, and focus
                    // moves to the start picker.
                    if (isValid)
                    {
                        dtpStartTime.Focus();
                    }
                    isValid = false;
                }
                // The validation is logged whether it passes or fails.
                NoteOperation.WriteNote("操作", "验证", GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "验证:" + GetType().Name), GetType().Name);
                return isValid;
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "验证:" + ex.Message, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("验证:" + GetType().Name + ex.Message), GetType().Name);
                // Any exception during the check counts as invalid, so the search is not sent.
                return false;
            }
        }
        /// <summary>
        /// 加载在场数据
        /// </summary>
        /// <param name="lstPartInNote"></param>
        public void PartInNoteData(List<PartInNoteJSon> lstPartInNote)
        {
            try
            {
                isLoadInNote = true;
                // Blocks the calling thread for 200 ms before the rows are bound.
                Thread.Sleep(200);
                // The typed list is copied into a List<object> to pass to DataSource. A null list
                // makes AddRange throw, and the error is only logged.
                List<object> lstListShow = new List<object>();
                lstListShow.AddRange(lstPartInNote);
                // The in-pagination control fills lvOnCarMessage with the rows.
                ucPaginationIn.DataSource(lvOnCarMessage, lstListShow);
                isLoadInNote = false;
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + GetType().Name + ex.Message), GetType().Name);
            }
        }
        /// <summary>
        /// 加载出场数据
        /// </summary>
        /// <param name="lstPartOutNote"></param>
        public void PartOutNoteData(List<PartOutNoteJSon> lstPartOutNote)
        {
            try
            {
                // Works the same way as PartInNoteData, but for exit rows, the out-pagination
                // control and lvCarInOutMessage.
                isLoadOutNote = true;
                Thread.Sleep(200);
                List<object> lstListShow = new List<object>();
                lstListShow.AddRange(lstPartOutNote);
                ucPaginationOut.DataSource(lvCarInOutMessage, lstListShow);
                isLoadOutNote = false;
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + GetType().Name + ex.Message), GetType().Name);
            }
        }
        /// <summary>
        /// 加载在场分页数据
        /// </summary>
        /// <param name="partInNote"></param>
        public void PartInPagingNoteData(PartInHeadNoteJSon partInNote)
        {
            try
            {
                isLoadInNote = true;
                Thread.Sleep(200);
                // Passes a whole server page to the in-pagination control, tagged E_InOrOut.In,
                // which fills lvOnCarMessage and keeps the paging information.
                ucPaginationIn.DataSourcePaging(lvOnCarMessage, partInNote, GetType().Name, E_InOrOut.In);
                isLoadInNote = false;
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + GetType().Name + ex.Message), GetType().Name);
            }
        }
        /// <summary>
        /// 加载出场分页数据
        /// </summary>
        /// <param name="partOutNote"></param>
        public void PartOutPagingNoteData(PartOutHeadNoteJSon partOutNote)
        {
            try
            {
                isLoadOutNote = true;
                Thread.Sleep(200);
                // The exit counterpart: the page goes to the out-pagination control with
                // E_InOrOut.Out and fills lvCarInOutMessage.
                ucPaginationOut.DataSourcePaging(lvCarInOutMessage, partOutNote, GetType().Name, E_InOrOut.Out);
                isLoadOutNote = false;
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + GetType().Name + ex.Message), GetType().Name);
            }
        }
        #region  ******************界面触发******************
        /// <summary>
        /// 车辆类型选择框改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbCarType_SelectedIndexChanged(object sender, EventArgs e)
        {

            try
            {
                // Index 0 ("All") clears the Tag. Index n stores m_AllCarTypes[n - 1], so index 3
                // stores the third car type. This is correct only while the list still matches the
                // order used by CarTypeLoad.
                if(cmbCarType.SelectedIndex == 0){
                    cmbCarType.Tag = null;
                }else{
                    cmbCarType.Tag = StaticHelper.m_AllCarTypes[cmbCarType.SelectedIndex - 1];
                }
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + GetType().Name + ex.Message), GetType().Name);
            }
        }
        /// <summary>
        /// 查看在场详细车辆信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"> </param>
        private void lvOnCarMessage_Click(object sender, EventArgs e)
        {
            try
            {
                // The click is logged before the selection is checked, so clicks that select
                // nothing are logged too.
                NoteOperation.WriteNote("操作", "查看在场单条详细信息", GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "查看在场单条详细信息:" + GetType().Name), GetType().Name);
                if (lvOnCarMessage.SelectedItems == null || lvOnCarMessage.SelectedItems.Count == 0)
                {
                    return;
                }
                ListViewItem item = lvOnCarMessage.SelectedItems[0];
                // Only rows tagged with a PartInNoteJSon send a request. A row whose Tag is null
                // throws, and the error is logged by the catch block.
                if (item.Tag.GetType().Equals(typeof(PartInNoteJSon)))
                {
                    // Set before the request so that ViewCarInfo, which receives the reply, treats
                    // the record as on-site.
                    isInPart = true;
                    PartInNoteJSon partInNote = (PartInNoteJSon)item.Tag;
                    GetEntryAndExitDetailsJSon getEntryAndExit = new GetEntryAndExitDetailsJSon();
                    // On-site details are requested with state "in" and the row's recordinId.
                    getEntryAndExit.state = "in";
                    getEntryAndExit.recordId = partInNote.recordinId;
                    AllWebSocketFunctions.getEntryAndExitDetails_JSon(getEntryAndExit, GetType().Name);
                }
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "查看在场单条详细信息：" + ex.Message, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("查看在场单条详细信息:" + GetType().Name + ex.Message), GetType().Name);
            }
        }
        /// <summary>
        /// 查看出场详细车辆信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"> </param>
        private void lvCarInOutMessage_Click(object sender, EventArgs e)
        {
            try
            {
                NoteOperation.WriteNote("操作", "查看出场单条详细信息", GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, NoteOperation.LineNum);
                AllWebSocketFunctions.OperNoteUpLoad_JSon(new OperationNoteVO(StaticHelper.m_Manager, "查看出场单条详细信息:" + GetType().Name), GetType().Name);
                if (lvCarInOutMessage.SelectedItems == null || lvCarInOutMessage.SelectedItems.Count == 0)
                {
                    return;
                }
                ListViewItem item = lvCarInOutMessage.SelectedItems[0];
                if (item.Tag.GetType().Equals(typeof(PartOutNoteJSon)))
                {
                    // Exit details use state "out" and the row's metterId, and isInPart becomes
                    // false so the reply shows the charge.
                    isInPart = false;
                    PartOutNoteJSon partOutNote = (PartOutNoteJSon)item.Tag;
                    GetEntryAndExitDetailsJSon getEntryAndExit = new GetEntryAndExitDetailsJSon();
                    getEntryAndExit.state = "out";
                    getEntryAndExit.recordId = partOutNote.metterId;
                    AllWebSocketFunctions.getEntryAndExitDetails_JSon(getEntryAndExit, GetType().Name);
                }
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "查看出场单条详细信息：" + ex.Message, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("查看出场单条详细信息:" + GetType().Name + ex.Message), GetType().Name);
            }
        }
        /// <summary>
        /// 加载车辆图片
        /// </summary>
        /// <param name="uuid"></param>
        /// <param name="imgBase64"></param>
        /// <param name="msg"></param>
        public void PhotoLoad(string uuid, string imgBase64, string msg)
        {
            try
            {
                // Each image panel's Tag is compared with uuid. The matching panel shows the
                // image, and the other panel is set to an empty image with the same message. A
                // null uuid matches neither, so both are blanked.
                if (ucInCarImage.Tag != null && ucInCarImage.Tag.ToString().Equals(uuid))
                {
                    ucInCarImage.SetImage(imgBase64, msg);
                }
                else
                {
                    ucInCarImage.SetImage(string.Empty, msg);
                }
                if (ucOutCarImage.Tag != null && ucOutCarImage.Tag.ToString().Equals(uuid))
                {
                    ucOutCarImage.SetImage(imgBase64, msg);
                }
                else
                {
                    ucOutCarImage.SetImage(string.Empty, msg);
                }
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + GetType().Name + ex.Message), GetType().Name);
            }
        }
        /// <summary>
        /// 查看车辆信息
        /// </summary>
        /// <param name="data"></param>
        public void ViewCarInfo(EntryAndExitDetailsJSon data)
        {
            try
            {
                //刷新车辆信息部分
                if (data.isAuth)//月租卡
                {
                    // Authorised (monthly) cars use the monthly panel, showing the name, plate,
                    // converted validity period and space name. The last two fields are left
                    // empty.
                    ucMonthCarMessage.Visible = true;
                    ucTempCarMessage.Visible = false;
                    if (isInPart)
                    {
                        ucMonthCarMessage.SetMessage(data.authName, data.carNumber,
                            StaticHelper.JavaToCSharpTime(data.validityPeriod), data.spaceName, "", "");
                    }
                    else
                    {
                        ucMonthCarMessage.SetMessage(data.authName, data.carNumber,
                            StaticHelper.JavaToCSharpTime(data.validityPeriod), data.spaceName, "", "");
                    }
                }
                else
                {
                    // Temporary cars use the other panel. Each time or gate field stays blank when
                    // its Java timestamp is 0.
                    ucMonthCarMessage.Visible = false;
                    ucTempCarMessage.Visible = true;
                    string sInTime = "";
                    string sInBarrier = "";
                    if (data.checkinTime != 0)
                    {
                        sInTime = StaticHelper.JavaToCSharpTime(data.checkinTime).ToString("yyyy-MM-dd HH:mm:ss");
                        sInBarrier = data.pavilioIn;
                    }

                    string sOutTime = "";
                    string sOutBarrier = "";
                    if (data.checkouTime != 0)
                    {
                        sOutTime = StaticHelper.JavaToCSharpTime(data.checkouTime).ToString("yyyy-MM-dd HH:mm:ss");
                        sOutBarrier = data.pavilioOut;

                    }

                    string sParkingTime = "";
                    // Parking duration is shown only when both entry and exit times are non-zero.
                    if (data.checkouTime != 0 && data.checkinTime != 0)
                    {
                        sParkingTime = StaticHelper.TimeStr(StaticHelper.JavaToCSharpTime(data.checkinTime), StaticHelper.JavaToCSharpTime(data.checkouTime));
                    }


                    // A record opened from the on-site list shows no charge. A record opened from
                    // the exit list shows it to two decimals, so 12.5 becomes "12.50".
                    if (isInPart)
                    {
                        ucTempCarMessage.SetMessage(data.carNumber, sInTime, sInBarrier, sOutTime, sOutBarrier, sParkingTime,
                            "");
                    }
                    else
                    {
                        ucTempCarMessage.SetMessage(data.carNumber, sInTime, sInBarrier, sOutTime, sOutBarrier, sParkingTime,
                            data.charge.ToString("0.00"));
                    }
                }


                //刷新图片部分
                if (data.photoDataIn == null || "".Equals(data.photoDataIn))
                {
                    // A null or empty entry photo is passed as an empty image, but its message is
                    // still shown. The exit photo is handled the same way.
                    ucInCarImage.SetImage(string.Empty, data.photoDataInMsg);
                }
                else
                {
                    ucInCarImage.SetImage(data.photoDataIn, data.photoDataInMsg);
                }

                if (data.photoDataOut == null || "".Equals(data.photoDataOut))
                {
                    ucOutCarImage.SetImage(string.Empty, data.photoDataOutMsg);
                }
                else
                {
                    ucOutCarImage.SetImage(data.photoDataOut, data.photoDataOutMsg);
                }
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + GetType().Name + ex.Message), GetType().Name);
            }
        }
        #endregion
        #region  ******************输入限制******************
        private void txtCarNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                //限制车牌输入车牌格式
                if (" ".IndexOf(e.KeyChar) != -1)
                {
                    // Spaces are blocked.
                    e.Handled = true;
                    return;
                }
                // Codes 97 to 122 are the ASCII lowercase letters. The letter is added to the end
                // as an uppercase letter whatever the caret position or selection, so typing "b"
                // with the caret at the start of "AB" gives "ABB". The caret then moves to the
                // end. All other keys keep their default handling.
                if (e.KeyChar >= 97 && e.KeyChar <= 122)
                {
                    txtCarNum.Text += e.KeyChar.ToString().ToUpper();
                    e.Handled = true;
                    txtCarNum.SelectionStart = txtCarNum.Text.Length;
                }
            }
            catch (Exception ex)
            {
                NoteOperation.WriteNote("异常", "问题说明：" + ex.Message, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.StackTrace);
                AllWebSocketFunctions.ExceNoteUpLoad_JSon(new ExceptionNoteVO("问题说明:" + GetType().Name + ex.Message), GetType().Name);
            }
        }

        private void dtpStartTime_MouseDown(object sender, MouseEventArgs e)
        {
            // Clicking either picker hides the range error markers on both pickers.
            StaticHelper.ConcealExceptionByConExc(this, dtpStartTime);
            StaticHelper.ConcealExceptionByConExc(this, dtpEndTime);
        }

        private void dtpEndTime_MouseDown(object sender, MouseEventArgs e)
        {
            StaticHelper.ConcealExceptionByConExc(this, dtpStartTime);
            StaticHelper.ConcealExceptionByConExc(this, dtpEndTime);
        }
        #endregion
        #endregion
    }
}
