/*
 * Shows vehicle entry records in a filterable grid. On load, the captions, labels and button texts
 * come from the language resource manager `crm`, the two combo boxes are filled, and the time
 * range defaults to the last seven days. The query button checks the time range and passes the
 * plate, car type, operator and time range to `RecordIn.NewGetReportData`. It then rewrites the
 * time and code columns of the returned table into display text before binding it and updating the
 * row-count label. Reset, export and print each hand work to shared helpers, and every message or
 * label text goes through `crm.GetString` keys.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ElsaFen.MC.BLL.HR;
using ElsaFen.MC.BLL.IssueManage;
using ElsaFen.MC.BLL.SystemSetting;
using ElsaFen.UI.ControlsHelp;
using ElsaFen.MC.BLL.DeviceRecord;
using ElsaFen.Common.Entities;
using Framework.Utility;
using ElsaFen.MC.BLL.Report;   

namespace ElsaFen.MC.UI.Report
{ 
    /// <summary>
    /// 这个用来显示过车信息
    /// </summary>
    public partial class CarInSelectReport : UserControl
    {

        #region 属性
        /// <summary>
        /// Source of every localized string in this control; each caption, label and message is
        /// looked up by key here, with an empty default.
        /// </summary>
        protected Framework.Language.ResourcesManagement crm = Framework.Language.Language.GetLanguageRes(); 
        /// <summary>
        /// Helper used by the reset button on the control's top-level controls collection.
        /// </summary>
        ClearTextEdit cte = new ClearTextEdit(); //自带的清空方法
        /// <summary>
        /// Helper the export button hands the grid view to.
        /// </summary>
        Hint dd = new Hint(); //提示悬浮框 
        /// <summary>
        /// Data-access object whose `NewGetReportData` supplies the table for each query.
        /// </summary>
        RecordIn bizIssue = new RecordIn();   //表api
        #endregion


        #region 构造方法
        /// <summary>
        /// 构造方法
        /// </summary>
        public CarInSelectReport()
        {
            // Designer setup must run first, since the lines below touch `SumLbl`, which it
            // creates.
            InitializeComponent();

            //设置字体
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            // Starts the total label at the resource prefix followed by 0 before any query has
            // run.
            this.SumLbl.Text = crm.GetString("SumReport","") + "0";
        }

        #endregion



        #region 填充表格数据
        /// <summary>
        /// 填充表格数据
        /// </summary>
        /// <param name="dt"></param>
        private void DisposeDataGrid(DataTable dt)
        {
            // Binding replaces whatever table was shown before, so a query with no rows clears the
            // grid.
            this.CarInGridControl.DataSource = dt;
            // The count is the bound table's row count, e.g. 25 returned rows give the "SumReport"
            // text followed by 25.
            this.SumLbl.Text = crm.GetString("SumReport", "") + dt.Rows.Count;
        }
        #endregion

        #region 按键注册方法
        /// <summary>
        /// 查询
        /// </summary>

        private void SelectBtn_Click(object sender, EventArgs e)
        {
            // Any exception from date parsing, the query or row conversion ends up in the catch
            // below as one generic data-error message.
            try
            {
                // `DateTime.Parse` on the editor text throws if a box is empty or unparsable. An
                // equal start and end is accepted, and only an end earlier than the start is
                // refused.
                if (DateTime.Parse(EndTimeDateEdit.Text) >= DateTime.Parse(StarttimeDateEdit.Text))
                {
                    // The plate text is trimmed but the combo texts are passed as shown, and the
                    // first argument is always an empty string. Both times go through
                    // `ReportDateTimeFormat.convertToDateTime` rather than the parsed values
                    // compared above.
                    DataTable dt = bizIssue.NewGetReportData("",this.NumberTextEdit.Text.Trim(), this.CarTypecomboBox.Text, this.OperatorComboBoxEdit.Text, ReportDateTimeFormat.convertToDateTime(StarttimeDateEdit.Text), ReportDateTimeFormat.convertToDateTime(EndTimeDateEdit.Text));
                    // Passes the table through `ExportPrintData.TextColumns`, naming the two code
                    // columns the loop below overwrites with text labels.
                    dt = ExportPrintData.TextColumns(dt, "event_type", "channel_state");
                    if (dt.Rows.Count > 0)
                    {

                        foreach (DataRow dr in dt.Rows)
                        {
                            // Empty times are left as they are; any other value is reparsed and
                            // written back in the same second-precision pattern the date editors
                            // use.
                            if (!string.IsNullOrEmpty(dr["check_in_time"].ToString()))
                            {
                                dr["check_in_time"] = DateTime.Parse(dr["check_in_time"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                            }
                            // Flag 1 selects the event-type mapping, so the code "4" is replaced
                            // by the "BeyondTimeRecord" text.
                            dr["event_type"] = CarInGridView_CustomColumnDisplayText((dr["event_type"].ToString()), 1);
                            // Flag 0 selects the channel mapping, so "2" becomes the "CartExport"
                            // text.
                            dr["channel_state"] = CarInGridView_CustomColumnDisplayText(dr["channel_state"].ToString(), 0);
                        }
                    }
                    DisposeDataGrid(dt);
                }
                else
                {
                    // Reached only when the end time is earlier than the start time.
                    XtraMessageBoxHelper.Information(crm.GetString("timeCompare", ""));
                }
            }
            catch (Exception)
            {
                XtraMessageBoxHelper.Information(crm.GetString("ErrData", ""));
            }
            
        }

        /// <summary>
        /// Restores the default seven-day window ending now, then passes the control's top-level
        /// controls to the clearing helper.
        /// </summary>
        private void ResetBtn_Click(object sender, EventArgs e)
        {
            EndTimeDateEdit.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // The start is derived from the end text just written, so both share one clock
            // reading, e.g. an end of 08:30:00 gives a start at 08:30:00 seven days earlier.
            StarttimeDateEdit.Text = DateTime.Parse(EndTimeDateEdit.Text.ToString()).AddDays(-7).ToString("yyyy-MM-dd HH:mm:ss");
            cte.Process(this.Controls);
        }

        private void ExportBtn_Click(object sender, EventArgs e)
        {
            // Export is delegated entirely to the hint helper, which receives the grid view rather
            // than the table.
            dd.HintDate(CarInGridView);
        }

        private void PrintBtn_Click(object sender, EventArgs e)
        {
            // Printing needs at least one selected grid row, not just loaded data; otherwise the
            // no-data prompt is shown.
            if (CarInGridView.SelectedRowsCount > 0)
            {
                try
                {
                    // Prints the whole grid control; a failure is reported with the "printErr"
                    // message instead of propagating.
                    ExportPrintData.print(CarInGridControl);
                }
                catch (Exception)
                {
                    XtraMessageBoxHelper.Information(crm.GetString("printErr", ""));
                }
            }
            else
            {
                XtraMessageBoxHelper.Information(crm.GetString("PromptNoData", ""));
            }
        }



        #endregion




        #region 自定义方法
        /// <summary>
        /// 窗体加载
        /// </summary>
        private void CarInSelectReport_Load(object sender, EventArgs e) {

            #region 显示顺序和代码说明

            //第一层
            CarInGridView.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            // The grid is read-only, so the values converted during a query cannot be edited in
            // place.
            this.CarInGridView.OptionsBehavior.Editable = false;

            //停车场列表
            this.CarInGridView.Columns["car_number"].Caption =  crm.GetString("TipCarNumber", "");      //"车牌号码"; 
            this.CarInGridView.Columns["cartypename"].Caption = crm.GetString("TipCarType", "");         //"车型";
            this.CarInGridView.Columns["check_in_time"].Caption =  crm.GetString("TipCarInTime", "");   //"入场时间";
            this.CarInGridView.Columns["channel_in_name"].Caption = crm.GetString("TipChannelName", "");//"入场地点";
            this.CarInGridView.Columns["channel_state"].Caption = crm.GetString("TipEntryType", "");    //"通道类型";
            this.CarInGridView.Columns["event_type"].Caption =  crm.GetString("TipEventType", "");      //"事件类型";
            this.CarInGridView.Columns["username"].Caption =  crm.GetString("TipUserName", "");          //"操作员";

            // Sorting stays enabled. `check_in_time` is sorted as the formatted text written
            // during the query.
            this.CarInGridView.OptionsCustomization.AllowSort = true;


            #endregion

            //标签赋值
            CarTypeLabel.Text = crm.GetString("TipCarType","");            //车类型 
            Numberlabel.Text =  crm.GetString("TipCarNumber","");          //车号码
            operatorLable.Text = crm.GetString("TipUserName","");          //操作员
            // Both time labels use the same "TipCarInTime" key.
            StartTimeLabel.Text = crm.GetString("TipCarInTime","");       //开始时间
            EndTimelabel.Text = crm.GetString("TipCarInTime","");         //结束时间

            // Sets the same default seven-day window as the reset button, built the same way.
            EndTimeDateEdit.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            StarttimeDateEdit.Text = DateTime.Parse(EndTimeDateEdit.Text.ToString()).AddDays(-7).ToString("yyyy-MM-dd HH:mm:ss");
            SelectBtn.Text = crm.GetString("select","");                 //查询    
            ResetBtn.Text = crm.GetString("PolicyReset", "");             //"重置";
            ExportBtn.Text = crm.GetString("export", "");                 //"导出";
            PrintBtn.Text = crm.GetString("print", "");                   //"打印";

            // Fills the car-type combo from `ReportCardList.carType` using its "name" field; the
            // selected text later becomes a query argument.
            ExportPrintData.LoadComboBoxEdit(ReportCardList.carType, "name", this.CarTypecomboBox);
            // Fills the operator combo from `ReportCardList.userData` using its "username" field.
            ExportPrintData.LoadComboBoxEdit(ReportCardList.userData, "username", this.OperatorComboBoxEdit);
        }
        /// <summary>
        /// Maps a trimmed code string to localized text: a nonzero-free flag of 1 uses the
        /// event-type table, any other value the channel table.
        /// </summary>
        string CarInGridView_CustomColumnDisplayText( string eventtype, int type)
        {
            string showText = eventtype;
            if (type == 1)
            {
                // Codes "1" to "10" get their own keys and any other code, including empty, gets
                // the "Other" text. Trimming lets " 7 " match "7".
                switch (eventtype.Trim())
                {
                    case "1":           //正常刷卡
                        showText = crm.GetString("NormalPuchCard", "");             //"正常刷卡";
                        break;
                    case "2": //固件车转临时车
                        showText = crm.GetString("FirmareCarTranferTempraryCar", "");//"固件车转临时车";
                        break;
                    case "3":
                        showText =  crm.GetString("MissCardOut", "");               // "丢卡出场";
                        break;
                    case "4":
                        showText =  crm.GetString("BeyondTimeRecord", "");          // "超时记录";
                        break;
                    case "5":  
                        showText = crm.GetString("HumanOpenDoor", "");               //"人工开门";
                        break;
                    case "6":
                        showText =  crm.GetString("CancelOpenDoor", "");             //"取消开门";
                        break;
                    case "7":
                        showText = crm.GetString("MonthlyCharge", "");               //"月租收费";
                        break;
                    case "8":
                        showText = crm.GetString("CustomerVIPCar", "");              // "贵宾车";
                        break;
                    case "9":
                        showText = crm.GetString("ParkPlateCheack", "");             //"停车车位核查";
                        break;
                    case "10":
                        showText = crm.GetString("NoMatchRecord", "");              //"不符合时段";
                        break;
                    default:
                        showText = crm.GetString("Other","");
                        break;
                }
                return showText;
            }
            else
            {
                // This table has no default branch, so a code outside "1" to "6" is returned
                // unchanged as the raw string.
                switch (eventtype.Trim())
                {
                    case "1":
                        showText = crm.GetString("CartEntrance", "");                 //车辆入口
                        break;
                    case "2":
                        showText = crm.GetString("CartExport", "");                   //车辆出口
                        break;
                    case "3":
                        showText = crm.GetString("CarEntrance", "");                  //机动车入口
                        break;
                    case "4":
                        showText = crm.GetString("CarExport", "");                    //机动车出口
                        break;
                    case "5":
                        showText = crm.GetString("CentralChargePoint", "");           //中央收费点
                        break;
                    case "6":
                        showText = crm.GetString("CentralExport", "");                //中央出口
                        break;
                }
                return showText;
            }
        }
        /// <summary>
        /// Display-time form of the same two mappings. It sets only `e.DisplayText` for the
        /// `event_type` and `channel_state` columns and leaves the bound data unchanged.
        /// </summary>
        private void CarInGridView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName == "event_type")
            {
                switch (e.Value.ToString().Trim())
                {
                    case "1":           //正常刷卡
                        e.DisplayText = crm.GetString("NormalPuchCard", "");             //"正常刷卡";
                        break;
                    case "2": //固件车转临时车
                        e.DisplayText = crm.GetString("FirmareCarTranferTempraryCar", "");//"固件车转临时车";
                        break;
                    case "3":
                        e.DisplayText = crm.GetString("MissCardOut", "");               // "丢卡出场";
                        break;
                    case "4":
                        e.DisplayText = crm.GetString("BeyondTimeRecord", "");          // "超时记录";
                        break;
                    case "5":
                        e.DisplayText = crm.GetString("HumanOpenDoor", "");               //"人工开门";
                        break;
                    case "6":
                        e.DisplayText = crm.GetString("CancelOpenDoor", "");             //"取消开门";
                        break;
                    case "7":
                        e.DisplayText = crm.GetString("MonthlyCharge", "");               //"月租收费";
                        break;
                    case "8":
                        e.DisplayText = crm.GetString("CustomerVIPCar", "");              // "贵宾车";
                        break;
                    case "9":
                        e.DisplayText = crm.GetString("ParkPlateCheack", "");            //"停车车位核查";
                        break;
                    case "10":
                        e.DisplayText = crm.GetString("NoMatchRecord", "");              //"不符合时段";
                        break;
                    default:
                        e.DisplayText = crm.GetString("Other", "");
                        break;
                }
            }
            // As in the string version, a channel code without a matching case keeps the grid's
            // own display text.
            if (e.Column.FieldName == "channel_state")
            {
                switch (e.Value.ToString().Trim())
                {
                    case "1":
                        e.DisplayText = crm.GetString("CartEntrance", "");                 //车辆入口
                        break;
                    case "2":
                        e.DisplayText = crm.GetString("CartExport", "");                  //车辆出口
                        break;
                    case "3":
                        e.DisplayText = crm.GetString("CarEntrance", "");                 //机动车入口
                        break;
                    case "4":
                        e.DisplayText = crm.GetString("CarExport", "");                   //机动车出口
                        break;
                    case "5":
                        e.DisplayText = crm.GetString("CentralChargePoint", "");          //中央收费点
                        break;
                    case "6":
                        e.DisplayText = crm.GetString("CentralExport", "");               //中央出口
                        break;
                }
            }
        }
        #endregion

    }
}
