/*
 * A WinForms user control that queries vehicle charge records for a time window, filtered by plate
 * number, car type and operator, and shows them in a DevExpress grid. On load it localizes the
 * column captions, labels and buttons through crm, fills the car type and operator combo boxes,
 * and sets the window to the last seven days. The Select handler checks the window and fetches a
 * DataTable from bizIssue. It then rewrites the two time columns to a fixed pattern and replaces
 * the numeric codes in the event, charging and payment columns with localized text.
 * DisposeDataGrid then binds the table and updates the row-count label, and the Reset, Export and
 * Print buttons act on the same filter controls and grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ElsaFen.UI.ControlBase;
using ElsaFen.UI.ControlsHelp;
using ElsaFen.MC.BLL.DeviceRecord;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using ElsaFen.MC.BLL.SystemSetting;
using Framework.Utility;

namespace ElsaFen.MC.UI.Report
{
    /// <summary>
    /// 停车场汇总表
    /// </summary>
    public class CarChargeSelectReport : UserControl
    {
        private DevExpress.XtraGrid.Columns.GridColumn carnumber;
        private DevExpress.XtraEditors.ComboBoxEdit OperatorComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl operatorLable;
        private DevExpress.XtraEditors.ComboBoxEdit CarTypecomboBox;
        private DevExpress.XtraEditors.LabelControl CarTypeLabel;
        private DevExpress.XtraGrid.Columns.GridColumn CarTypeName;
        private DevExpress.XtraGrid.GridControl CarChargeGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView CarChargeGridView;
        private DevExpress.XtraEditors.TextEdit NumberTextEdit;
        private DevExpress.XtraEditors.LabelControl Numberlabel;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraGrid.Columns.GridColumn check_in_time;
        private DevExpress.XtraGrid.Columns.GridColumn channel_in_name;
        private DevExpress.XtraGrid.Columns.GridColumn charge_time;
        private DevExpress.XtraGrid.Columns.GridColumn channel_out_name;
        private DevExpress.XtraGrid.Columns.GridColumn receivable_amount;
        private DevExpress.XtraGrid.Columns.GridColumn relief_amount;
        private DevExpress.XtraGrid.Columns.GridColumn discount_amount;
        private DevExpress.XtraGrid.Columns.GridColumn receive_amount;
        private DevExpress.XtraGrid.Columns.GridColumn event_type;
        private DevExpress.XtraGrid.Columns.GridColumn charging_type;
        private DevExpress.XtraGrid.Columns.GridColumn payment_method;
        private DevExpress.XtraGrid.Columns.GridColumn username;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private ElsaFen.UI.ControlBase.SimpleButton PrintBtn;
        private ElsaFen.UI.ControlBase.SimpleButton ExportBtn;
        private ElsaFen.UI.ControlBase.SimpleButton ResetBtn;
        private ElsaFen.UI.ControlBase.SimpleButton SelectBtn;
        /// <summary>
        /// The start and end editors display and mask their values as yyyy-MM-dd HH:mm:ss;
        /// SelectBtn_Click reads their Text rather than EditValue, so the query window is whatever
        /// that text parses to.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit StarttimeDateEdit;
        private DevExpress.XtraEditors.DateEdit EndTimeDateEdit;
        private DevExpress.XtraEditors.LabelControl EndTimelabel;
        private DevExpress.XtraEditors.LabelControl StartTimeLabel;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        /// <summary>
        /// Shows the localized "SumReport" text followed by a row count; the constructor writes it
        /// first and DisposeDataGrid updates it.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl SumLbl;
        /// <summary>
        /// Resource lookup behind every caption, label, message box text and code translation in
        /// this control; each GetString call passes an empty second argument.
        /// </summary>
        protected Framework.Language.ResourcesManagement crm = Framework.Language.Language.GetLanguageRes();
        ClearTextEdit cte = new ClearTextEdit();
        Hint dd = new Hint();
        /// <summary>
        /// Query source for the report; SelectBtn_Click is its only caller in this control.
        /// </summary>
        RecordOut bizIssue = new RecordOut();
        private System.ComponentModel.IContainer components = null;

        public CarChargeSelectReport()
        {
            // The font and scale mode below come after InitializeComponent so they replace the
            // designer's values.
            this.InitializeComponent();
            //重新设定字体大小
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Font = new Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            // Until the first query, the count label reads as the localized prefix plus zero.
            SumLbl.Text = crm.GetString("SumReport", "") +"0";// "报表总数：0";
           
            
        }

        /// <summary>
        /// Runs the query, shapes the result for display, and binds it; every failure inside ends
        /// in the same generic message.
        /// </summary>
        private void SelectBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // DateTime.Parse uses the current culture on both editors' text, and an empty
                // editor throws FormatException, which the catch below turns into the ErrData
                // message. Equal start and end times pass this check. When they pass,
                // NewGetReportData gets an empty first argument, the plate text, the selected car
                // type and operator texts, and both times converted through ReportDateTimeFormat.
                if (DateTime.Parse(EndTimeDateEdit.Text) >= DateTime.Parse(StarttimeDateEdit.Text))
                {
                    //加载不同 车型的停车场报表
                    DataTable tableData = bizIssue.NewGetReportData("", NumberTextEdit.Text, CarTypecomboBox.Text, OperatorComboBoxEdit.Text,
                        Framework.Utility.ReportDateTimeFormat.convertToDateTime(StarttimeDateEdit.Text), Framework.Utility.ReportDateTimeFormat.convertToDateTime(EndTimeDateEdit.Text));
                    // Runs on the returned table before the loop below writes display strings into
                    // these same three columns.
                    tableData = ExportPrintData.TextColumns(tableData, "event_type", "charging_type", "payment_method");
                    if (tableData.Rows.Count > 0)
                    {
                        // Mutates the fetched rows in place, so the grid is bound to already
                        // formatted text and not to the raw values.
                        foreach (DataRow item in tableData.Rows)
                        {
                            // An empty or DBNull cell gives an empty string here and is left as
                            // is, so rows without a time do not throw.
                            if (!string.IsNullOrEmpty(item["check_in_time"].ToString()))
                            {
                                // Round-trips the value through DateTime and writes it back as a
                                // string in a fixed 24-hour pattern, whatever form the source
                                // returned.
                                item["check_in_time"] = DateTime.Parse(item["check_in_time"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                            }
                            if (!string.IsNullOrEmpty(item["charge_time"].ToString()))
                            {
                                item["charge_time"] = DateTime.Parse(item["charge_time"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                            }
                            // The type codes differ from the column order: 1 is event type, 3 is
                            // charging type and 2 is payment method; passing the wrong code would
                            // look the value up in the wrong table.
                            item["event_type"] = CarInGridView_CustomColumnDisplayText(item["event_type"].ToString(), 1);
                            item["charging_type"] = CarInGridView_CustomColumnDisplayText(item["charging_type"].ToString(), 3);
                            item["payment_method"] = CarInGridView_CustomColumnDisplayText(item["payment_method"].ToString(), 2);
                        }
                    }                  

                     // Runs even when no rows came back, so an empty result clears the grid and
                     // the count label shows zero.
                     DisposeDataGrid(tableData);
                }
                else
                {
                    XtraMessageBoxHelper.Information(crm.GetString("timeCompare",""));
                }
            }
            catch (Exception)
            {
                // Any exception from parsing, the query or the row loop lands here before
                // DisposeDataGrid, so the grid keeps whatever it showed before.
                XtraMessageBoxHelper.Information(crm.GetString("ErrData", ""));//数据有误，无法获取数据！
            }
            
        }

        /// <summary>
        /// 重置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ResetBtn_Click(object sender, EventArgs e)
        {
            //查询时间改为：结束时间为系统的当前时间，开始时间为当前时间向前7天
            EndTimeDateEdit.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // The start time is derived from the end text just written, so both share the same
            // seconds-level time; for example, an end time of 14:30:00 gives a start seven days
            // earlier at 14:30:00. After that, the ClearTextEdit helper processes this control's
            // Controls collection.
            StarttimeDateEdit.Text = DateTime.Parse(EndTimeDateEdit.Text.ToString()).AddDays(-7).ToString("yyyy-MM-dd HH:mm:ss");
            cte.Process(Controls);
        }

        private void ExportBtn_Click(object sender, EventArgs e)
        {
            // Hands the grid view to the Hint helper; what is exported is the view's current
            // content and not a fresh query.
            dd.HintDate(CarChargeGridView);
        }

        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrintBtn_Click(object sender, EventArgs e)
        {
            // Printing needs at least one selected row in the view; otherwise the PromptNoData
            // message is shown. PrintBtn starts with Visible = false in InitializeComponent.
            if (this.CarChargeGridView.SelectedRowsCount > 0)
            {
                try
                {
                    // Prints the grid control itself, so the output matches the formatted strings
                    // currently bound.
                    ExportPrintData.print(CarChargeGridControl);
                }
                catch (Exception)
                {
                    XtraMessageBoxHelper.Information(crm.GetString("printErr", ""));// "打印报表错误,无法打印！");
                }
            }
            else
            {
                XtraMessageBoxHelper.Information(crm.GetString("PromptNoData", ""));//没有可打印的数据！
            }
        }

        //报表加载
        private void CarChargeSelectReport_Load(object sender, EventArgs e)
        {
            //gridview列名
            this.CarChargeGridView.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            //禁止编辑
            CarChargeGridView.OptionsBehavior.Editable = false;
            //列标题
            this.CarChargeGridView.Columns["car_number"].Caption = crm.GetString("TipCarNumber", "");//车牌号码
            // Columns are looked up by the FieldName set in InitializeComponent (for example
            // "cartypename" for the CarTypeName column). Renaming a field there would make the
            // lookup return null and the caption assignment throw on load.
            this.CarChargeGridView.Columns["cartypename"].Caption = crm.GetString("TipCarType", "");//车型
            this.CarChargeGridView.Columns["check_in_time"].Caption = crm.GetString("TipCarInTime", ""); //入场时间
            // The widened time columns fit the full yyyy-MM-dd HH:mm:ss text that SelectBtn_Click
            // writes into them.
            this.CarChargeGridView.Columns["check_in_time"].Width = 120; 
            this.CarChargeGridView.Columns["channel_in_name"].Caption = crm.GetString("lblChannelNameIn.Text", "");//"入场出口";
            this.CarChargeGridView.Columns["charge_time"].Caption = crm.GetString("TipCarOutTime", ""); //出场时间
            this.CarChargeGridView.Columns["charge_time"].Width = 120;
            this.CarChargeGridView.Columns["channel_out_name"].Caption = crm.GetString("lblChannelNameOut.Text", "");// "出场入口";
            this.CarChargeGridView.Columns["receivable_amount"].Caption = crm.GetString("TipCharge1", ""); //应收
            this.CarChargeGridView.Columns["relief_amount"].Caption = crm.GetString("TipCharge2", ""); //滚动减免
            this.CarChargeGridView.Columns["discount_amount"].Caption = crm.GetString("TipCharge3", ""); //优惠
            this.CarChargeGridView.Columns["receive_amount"].Caption = crm.GetString("TipCharge4", ""); //实收
            this.CarChargeGridView.Columns["event_type"].Caption = crm.GetString("TipEventType", ""); //事件类型
            this.CarChargeGridView.Columns["charging_type"].Caption = crm.GetString("ChargeType", ""); //收费类型
            this.CarChargeGridView.Columns["payment_method"].Caption = crm.GetString("PayType", ""); //付款方式
            this.CarChargeGridView.Columns["username"].Caption = crm.GetString("TipUserName", "");// "操作员";
            //可附加排序字段
            CarChargeGridView.OptionsCustomization.AllowSort = true;

            //调整查询时间默认值
            EndTimeDateEdit.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // This is the same seven-day default that ResetBtn_Click applies, derived by parsing
            // the end text back.
            StarttimeDateEdit.Text = DateTime.Parse(EndTimeDateEdit.Text.ToString()).AddDays(-7).ToString("yyyy-MM-dd HH:mm:ss");
            //调整查询控件标题
            CarTypeLabel.Text = crm.GetString("TipCarType", ""); //车型
            // Some captions share a resource key with the grid headers, for example "TipCarNumber"
            // and "TipUserName".
            Numberlabel.Text = crm.GetString("TipCarNumber", ""); //车牌
            StartTimeLabel.Text = crm.GetString("TipBeginDate", ""); //开始时间
            EndTimelabel.Text = crm.GetString("TipEndDate", ""); //结束时间
            operatorLable.Text = crm.GetString("TipUserName", "");// "操作人";
            SelectBtn.Text = crm.GetString("select", "");//查询
            ResetBtn.Text = crm.GetString("PolicyReset", "");//重置
            ExportBtn.Text = crm.GetString("export", ""); //导出
            PrintBtn.Text = crm.GetString("print", "");//打印



            //加载下拉框选项
            ExportPrintData.LoadComboBoxEdit(ReportCardList.carType, "name", CarTypecomboBox); //车型
            // The combos' selected Text is passed straight to NewGetReportData. Whatever text
            // these loaded items carry, taken from the "name" and "username" fields, therefore
            // becomes the filter value.
            ExportPrintData.LoadComboBoxEdit(ReportCardList.userData, "username", OperatorComboBoxEdit);
        }

        /// <summary>
        /// 数据小计
        /// </summary>
        private void DisposeDataGrid(DataTable dt)
        {
            // Replaces the grid's data source with the given table, so each query shows only its
            // own result and not an append to earlier ones.
            CarChargeGridControl.DataSource = dt;
            // The count is the table's row count, which includes rows that later sorting or
            // filtering in the view may hide.
            SumLbl.Text = crm.GetString("SumReport", "") + dt.Rows.Count;// "报表总数：" + dt.Rows.Count;
        }

        /// <summary>
        /// 报表数据重新赋值
        /// </summary>
        /// <param name="eventtype"></param>
        /// <param name="type"></param>
        private string  CarInGridView_CustomColumnDisplayText(string  eventtype,int type)
        {
            // The input is returned unchanged unless a branch below replaces it; a type outside 0
            // to 3 always comes back as passed. For example, ("7", 1) returns the "MonthlyCharge"
            // resource, and ("9", 2) returns "9".
            string resutl = eventtype;
            if (type == 1)//事件类型
            {
                // The input is trimmed before matching, so " 3" matches case "3"; any code other
                // than 1 to 10 falls to the "Other" resource.
                switch (eventtype.Trim())
                {
                    case "1":
                        resutl = crm.GetString("NormalPuchCard", "");// "正常刷卡";
                        break;

                    case "2":
                        resutl = crm.GetString("FirmareCarTranferTempraryCar", "");// "固定转临时";
                        break;

                    case "3":
                        resutl = crm.GetString("MissCardOut", "");// "遗失放行";
                        break;

                    case "4":
                        resutl = crm.GetString("BeyondTimeRecord", "");// "超时车记录";
                        break;

                    case "5":
                        resutl = crm.GetString("HumanOpenDoor", "");// "人工开门";
                        break;

                    case "6":
                        resutl = crm.GetString("CancelOpenDoor", "");// "取消开门";
                        break;

                    case "7":
                        resutl = crm.GetString("MonthlyCharge", "");// "月租车";
                        break;

                    case "8":
                        resutl = crm.GetString("CustomerVIPCar", "");// "客户VIP车";
                        break;

                    case "9":
                        resutl = crm.GetString("ParkPlateCheack", "");// "停车牌检测";
                        break;

                    case "10":
                        resutl = crm.GetString("NoMatchRecord", "");// "无匹配入场记录";
                        break;

                    default:
                        resutl = crm.GetString("Other", "");// "其他";
                        break;
                }
            }
            else if (type == 0)//车道事件
            {
                // Codes 1 to 6 are translated here, and with no default any other value comes back
                // as given; SelectBtn_Click never passes type 0.
                switch (eventtype.Trim())
                {
                    case "1":
                        resutl = crm.GetString("CartEntrance", "");// "车入场";
                        break;

                    case "2":
                        resutl = crm.GetString("CartExport", "");// "车出场";
                        break;
                    case "3":
                        resutl = crm.GetString("CarEntrance", "");// "车入场";
                        break;

                    case "4":
                        resutl = crm.GetString("CarExport", "");// "车出场";
                        break;

                    case "5":
                        resutl = crm.GetString("CentralChargePoint", "");// "中心收费处";
                        break;

                    case "6":
                        resutl = crm.GetString("CentralExport", "");// "中心出场";
                        break;
                }
            }

            else if (type == 2)//付款方式
            {
                // Codes 1 to 5 are translated here, and with no default an unknown payment code
                // stays as its raw text.
                switch (eventtype.Trim())
                {
                    case "1":
                        resutl = crm.GetString("Cash", "");// "现金";
                        break;

                    case "2":
                        resutl = crm.GetString("UnionCardBank", "");// "银联卡";
                        break;

                    case "3":
                        resutl = crm.GetString("WeChat", "");// "微信";
                        break;

                    case "4":
                        resutl = crm.GetString("AliPay", "");// "支付宝";
                        break;

                    case "5":
                        resutl = crm.GetString("Other", "");// "其他";
                        break;
                }
            }

            else if (type == 3)//收费类型
            {
                // Codes 1 to 5 are translated here, and anything else becomes the "Other"
                // resource, unlike the payment branch above.
                switch (eventtype.Trim())
                {
                    case "1":
                        resutl = crm.GetString("NormalChargeMoney", "");// "正常收费";
                        break;

                    case "2":
                        resutl = crm.GetString("InFreeTime", "");// "园区内免费";
                        break;

                    case "3":
                        resutl = crm.GetString("FreeOfCharge", "");// "免费";
                        break;

                    case "4":
                        resutl = crm.GetString("FullTopChargeNumber", "");// "固定金额收费次数已到上限";
                        break;
                    case "5":
                        resutl = crm.GetString("FixCard", "");
                        break;
                    default:
                        resutl = crm.GetString("Other", "");// "其他";
                        break;
                }
            }

            // The result is written back into the DataRow by SelectBtn_Click, so it replaces the
            // stored code rather than only its display.
            return resutl;

        }

        /// <summary>
        /// This grid display handler uses the same code tables as
        /// CarInGridView_CustomColumnDisplayText, keyed by the column's FieldName. It changes only
        /// DisplayText and never the underlying cell value.
        /// </summary>
        private void CarChargeGridView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName == "payment_method")
            {
                // An unmatched payment value leaves DisplayText at the grid's own text.
                switch (((object)e.Value).ToString().Trim())
                {
                    case "1":
                        e.DisplayText = crm.GetString("Cash", "");// "现金";
                        break;

                    case "2":
                        e.DisplayText = crm.GetString("UnionCardBank", "");// "银联卡";
                        break;

                    case "3":
                        e.DisplayText = crm.GetString("WeChat", "");// "微信";
                        break;

                    case "4":
                        e.DisplayText = crm.GetString("AliPay", "");// "支付宝";
                        break;

                    case "5":
                        e.DisplayText = crm.GetString("Other", "");// "其他";
                        break;
                }
            }

            else if (e.Column.FieldName == "charging_type")
            {
                // An unmatched charging value is shown as the "Other" resource.
                switch (((object)e.Value).ToString().Trim())
                {
                    case "1":
                        e.DisplayText = crm.GetString("NormalChargeMoney", "");// "正常收费";
                        break;

                    case "2":
                        e.DisplayText = crm.GetString("InFreeTime", "");// "园区内免费";
                        break;

                    case "3":
                        e.DisplayText = crm.GetString("FreeOfCharge", "");// "免费";
                        break;

                    case "4":
                        e.DisplayText = crm.GetString("FullTopChargeNumber", "");// "固定金额收费次数已到上限";
                        break;
                    case "5":
                        e.DisplayText = crm.GetString("FixCard", "");
                        break;
                    default:
                        e.DisplayText = crm.GetString("Other", "");// "其他";
                        break;
                }
            }

            else if (e.Column.FieldName == "event_type")
            {
                // The value is trimmed first, so padded codes still match; codes outside 1 to 10
                // display as "Other".
                string asa = ((object)e.Value).ToString().Trim();
                switch (asa)
                {
                    case "1":
                        e.DisplayText = crm.GetString("NormalPuchCard", "");// "正常刷卡";
                        break;

                    case "2":
                        e.DisplayText = crm.GetString("FirmareCarTranferTempraryCar", "");// "固定转临时";
                        break;

                    case "3":
                        e.DisplayText = crm.GetString("MissCardOut", "");// "遗失放行";
                        break;

                    case "4":
                        e.DisplayText = crm.GetString("BeyondTimeRecord", "");// "超时车记录";
                        break;

                    case "5":
                        e.DisplayText = crm.GetString("HumanOpenDoor", "");// "人工开门";
                        break;

                    case "6":
                        e.DisplayText = crm.GetString("CancelOpenDoor", "");// "取消开门";
                        break;

                    case "7":
                        e.DisplayText = crm.GetString("MonthlyCharge", "");// "月租车";
                        break;

                    case "8":
                        e.DisplayText = crm.GetString("CustomerVIPCar", "");// "客户VIP车";
                        break;

                    case "9":
                        e.DisplayText = crm.GetString("ParkPlateCheack", "");// "停车牌检测";
                        break;

                    case "10":
                        e.DisplayText = crm.GetString("NoMatchRecord", "");// "无匹配入场记录";
                        break;

                    default:
                        e.DisplayText = crm.GetString("Other", "");// "其他";
                        break;
                }
            }
        }


        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer's components container is disposed only on an explicit Dispose and not
            // from a finalizer, which follows the standard dispose pattern.
            if (disposing && (components != null))
            {
                this.components.Dispose();
            }
            // The base call always runs, so child controls are released even when components is
            // null.
            base.Dispose(disposing);
        }

       
        #region 组件设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.carnumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.OperatorComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.operatorLable = new DevExpress.XtraEditors.LabelControl();
            this.CarTypecomboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.CarTypeLabel = new DevExpress.XtraEditors.LabelControl();
            this.CarTypeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CarChargeGridControl = new DevExpress.XtraGrid.GridControl();
            this.CarChargeGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.check_in_time = new DevExpress.XtraGrid.Columns.GridColumn();
            this.channel_in_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.charge_time = new DevExpress.XtraGrid.Columns.GridColumn();
            this.channel_out_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.receivable_amount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.relief_amount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.discount_amount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.receive_amount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.event_type = new DevExpress.XtraGrid.Columns.GridColumn();
            this.charging_type = new DevExpress.XtraGrid.Columns.GridColumn();
            this.payment_method = new DevExpress.XtraGrid.Columns.GridColumn();
            this.username = new DevExpress.XtraGrid.Columns.GridColumn();
            this.NumberTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.Numberlabel = new DevExpress.XtraEditors.LabelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.StarttimeDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.EndTimeDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.EndTimelabel = new DevExpress.XtraEditors.LabelControl();
            this.StartTimeLabel = new DevExpress.XtraEditors.LabelControl();
            this.PrintBtn = new ElsaFen.UI.ControlBase.SimpleButton();
            this.ExportBtn = new ElsaFen.UI.ControlBase.SimpleButton();
            this.ResetBtn = new ElsaFen.UI.ControlBase.SimpleButton();
            this.SelectBtn = new ElsaFen.UI.ControlBase.SimpleButton();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.SumLbl = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.OperatorComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CarTypecomboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CarChargeGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CarChargeGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumberTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StarttimeDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StarttimeDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndTimeDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndTimeDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // carnumber
            // 
            this.carnumber.Caption = "车牌号码";
            this.carnumber.FieldName = "car_number";
            this.carnumber.Name = "carnumber";
            this.carnumber.Visible = true;
            this.carnumber.VisibleIndex = 0;
            // 
            // OperatorComboBoxEdit
            // 
            this.OperatorComboBoxEdit.Location = new System.Drawing.Point(671, 20);
            this.OperatorComboBoxEdit.Name = "OperatorComboBoxEdit";
            this.OperatorComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.OperatorComboBoxEdit.Properties.Items.AddRange(new object[] {
            " "});
            this.OperatorComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.OperatorComboBoxEdit.Size = new System.Drawing.Size(140, 20);
            this.OperatorComboBoxEdit.TabIndex = 34;
            // 
            // operatorLable
            // 
            this.operatorLable.Location = new System.Drawing.Point(572, 23);
            this.operatorLable.Name = "operatorLable";
            this.operatorLable.Size = new System.Drawing.Size(70, 14);
            this.operatorLable.TabIndex = 33;
            this.operatorLable.Text = "labelControl1";
            // 
            // CarTypecomboBox
            // 
            this.CarTypecomboBox.Location = new System.Drawing.Point(406, 20);
            this.CarTypecomboBox.Name = "CarTypecomboBox";
            this.CarTypecomboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CarTypecomboBox.Properties.Items.AddRange(new object[] {
            " "});
            this.CarTypecomboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.CarTypecomboBox.Size = new System.Drawing.Size(140, 20);
            this.CarTypecomboBox.TabIndex = 30;
            // 
            // CarTypeLabel
            // 
            this.CarTypeLabel.Location = new System.Drawing.Point(307, 23);
            this.CarTypeLabel.Name = "CarTypeLabel";
            this.CarTypeLabel.Size = new System.Drawing.Size(70, 14);
            this.CarTypeLabel.TabIndex = 23;
            this.CarTypeLabel.Text = "labelControl1";
            // 
            // CarTypeName
            // 
            this.CarTypeName.Caption = "车型";
            this.CarTypeName.FieldName = "cartypename";
            this.CarTypeName.Name = "CarTypeName";
            this.CarTypeName.Visible = true;
            this.CarTypeName.VisibleIndex = 1;
            // 
            // CarChargeGridControl
            // 
            this.CarChargeGridControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.CarChargeGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CarChargeGridControl.Location = new System.Drawing.Point(2, 2);
            this.CarChargeGridControl.MainView = this.CarChargeGridView;
            this.CarChargeGridControl.Name = "CarChargeGridControl";
            this.CarChargeGridControl.Size = new System.Drawing.Size(1129, 691);
            this.CarChargeGridControl.TabIndex = 1;
            this.CarChargeGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.CarChargeGridView});
            // 
            // CarChargeGridView
            // 
            this.CarChargeGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.carnumber,
            this.CarTypeName,
            this.check_in_time,
            this.channel_in_name,
            this.charge_time,
            this.channel_out_name,
            this.receivable_amount,
            this.relief_amount,
            this.discount_amount,
            this.receive_amount,
            this.event_type,
            this.charging_type,
            this.payment_method,
            this.username});
            this.CarChargeGridView.GridControl = this.CarChargeGridControl;
            this.CarChargeGridView.GroupPanelText = " ";
            this.CarChargeGridView.Name = "CarChargeGridView";
            // 
            // check_in_time
            // 
            this.check_in_time.Caption = "入场时间";
            this.check_in_time.FieldName = "check_in_time";
            this.check_in_time.Name = "check_in_time";
            this.check_in_time.Visible = true;
            this.check_in_time.VisibleIndex = 2;
            // 
            // channel_in_name
            // 
            this.channel_in_name.Caption = "入场地点";
            this.channel_in_name.FieldName = "channel_in_name";
            this.channel_in_name.Name = "channel_in_name";
            this.channel_in_name.Visible = true;
            this.channel_in_name.VisibleIndex = 3;
            // 
            // charge_time
            // 
            this.charge_time.Caption = "出场时间";
            this.charge_time.FieldName = "charge_time";
            this.charge_time.Name = "charge_time";
            this.charge_time.Visible = true;
            this.charge_time.VisibleIndex = 4;
            // 
            // channel_out_name
            // 
            this.channel_out_name.Caption = "出场地点";
            this.channel_out_name.FieldName = "channel_out_name";
            this.channel_out_name.Name = "channel_out_name";
            this.channel_out_name.Visible = true;
            this.channel_out_name.VisibleIndex = 5;
            // 
            // receivable_amount
            // 
            this.receivable_amount.Caption = "应收";
            this.receivable_amount.FieldName = "receivable_amount";
            this.receivable_amount.Name = "receivable_amount";
            this.receivable_amount.Visible = true;
            this.receivable_amount.VisibleIndex = 6;
            // 
            // relief_amount
            // 
            this.relief_amount.Caption = "滚动减免";
            this.relief_amount.FieldName = "relief_amount";
            this.relief_amount.Name = "relief_amount";
            this.relief_amount.Visible = true;
            this.relief_amount.VisibleIndex = 7;
            // 
            // discount_amount
            // 
            this.discount_amount.Caption = "优惠";
            this.discount_amount.FieldName = "discount_amount";
            this.discount_amount.Name = "discount_amount";
            this.discount_amount.Visible = true;
            this.discount_amount.VisibleIndex = 8;
            // 
            // receive_amount
            // 
            this.receive_amount.Caption = "实收";
            this.receive_amount.FieldName = "receive_amount";
            this.receive_amount.Name = "receive_amount";
            this.receive_amount.Visible = true;
            this.receive_amount.VisibleIndex = 9;
            // 
            // event_type
            // 
            this.event_type.AppearanceHeader.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.event_type.AppearanceHeader.Options.UseFont = true;
            this.event_type.Caption = "事件类型";
            this.event_type.FieldName = "event_type";
            this.event_type.Name = "event_type";
            this.event_type.Visible = true;
            this.event_type.VisibleIndex = 10;
            // 
            // charging_type
            // 
            this.charging_type.Caption = " 收费类型";
            this.charging_type.FieldName = "charging_type";
            this.charging_type.Name = "charging_type";
            this.charging_type.Visible = true;
            this.charging_type.VisibleIndex = 11;
            // 
            // payment_method
            // 
            this.payment_method.Caption = "付款方式";
            this.payment_method.FieldName = "payment_method";
            this.payment_method.Name = "payment_method";
            this.payment_method.Visible = true;
            this.payment_method.VisibleIndex = 12;
            // 
            // username
            // 
            this.username.Caption = "操作员";
            this.username.FieldName = "username";
            this.username.Name = "username";
            this.username.Visible = true;
            this.username.VisibleIndex = 13;
            // 
            // NumberTextEdit
            // 
            this.NumberTextEdit.Location = new System.Drawing.Point(140, 20);
            this.NumberTextEdit.Name = "NumberTextEdit";
            this.NumberTextEdit.Size = new System.Drawing.Size(137, 20);
            this.NumberTextEdit.TabIndex = 19;
            // 
            // Numberlabel
            // 
            this.Numberlabel.Location = new System.Drawing.Point(39, 23);
            this.Numberlabel.Name = "Numberlabel";
            this.Numberlabel.Size = new System.Drawing.Size(70, 14);
            this.Numberlabel.TabIndex = 17;
            this.Numberlabel.Text = "labelControl1";
            // 
            // panelControl2
            // 
            this.panelControl2.Appearance.BackColor = System.Drawing.Color.White;
            this.panelControl2.Appearance.Options.UseBackColor = true;
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.StarttimeDateEdit);
            this.panelControl2.Controls.Add(this.EndTimeDateEdit);
            this.panelControl2.Controls.Add(this.EndTimelabel);
            this.panelControl2.Controls.Add(this.StartTimeLabel);
            this.panelControl2.Controls.Add(this.PrintBtn);
            this.panelControl2.Controls.Add(this.ExportBtn);
            this.panelControl2.Controls.Add(this.ResetBtn);
            this.panelControl2.Controls.Add(this.SelectBtn);
            this.panelControl2.Controls.Add(this.OperatorComboBoxEdit);
            this.panelControl2.Controls.Add(this.operatorLable);
            this.panelControl2.Controls.Add(this.CarTypecomboBox);
            this.panelControl2.Controls.Add(this.CarTypeLabel);
            this.panelControl2.Controls.Add(this.NumberTextEdit);
            this.panelControl2.Controls.Add(this.Numberlabel);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(1133, 100);
            this.panelControl2.TabIndex = 10;
            // 
            // StarttimeDateEdit
            // 
            this.StarttimeDateEdit.EditValue = null;
            this.StarttimeDateEdit.Location = new System.Drawing.Point(138, 66);
            this.StarttimeDateEdit.Name = "StarttimeDateEdit";
            this.StarttimeDateEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.StarttimeDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.StarttimeDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.StarttimeDateEdit.Properties.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.StarttimeDateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.StarttimeDateEdit.Properties.Mask.EditMask = "yyyy-MM-dd HH:mm:ss";
            this.StarttimeDateEdit.Size = new System.Drawing.Size(140, 20);
            this.StarttimeDateEdit.TabIndex = 81;
            // 
            // EndTimeDateEdit
            // 
            this.EndTimeDateEdit.EditValue = null;
            this.EndTimeDateEdit.Location = new System.Drawing.Point(406, 66);
            this.EndTimeDateEdit.Name = "EndTimeDateEdit";
            this.EndTimeDateEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.EndTimeDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.EndTimeDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.EndTimeDateEdit.Properties.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.EndTimeDateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.EndTimeDateEdit.Properties.Mask.EditMask = "yyyy-MM-dd HH:mm:ss";
            this.EndTimeDateEdit.Size = new System.Drawing.Size(140, 20);
            this.EndTimeDateEdit.TabIndex = 80;
            // 
            // EndTimelabel
            // 
            this.EndTimelabel.Location = new System.Drawing.Point(307, 69);
            this.EndTimelabel.Name = "EndTimelabel";
            this.EndTimelabel.Size = new System.Drawing.Size(70, 14);
            this.EndTimelabel.TabIndex = 79;
            this.EndTimelabel.Text = "labelControl1";
            // 
            // StartTimeLabel
            // 
            this.StartTimeLabel.Location = new System.Drawing.Point(39, 69);
            this.StartTimeLabel.Name = "StartTimeLabel";
            this.StartTimeLabel.Size = new System.Drawing.Size(70, 14);
            this.StartTimeLabel.TabIndex = 78;
            this.StartTimeLabel.Text = "labelControl1";
            // 
            // PrintBtn
            // 
            this.PrintBtn.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.PrintBtn.Appearance.ForeColor = System.Drawing.Color.White;
            this.PrintBtn.Appearance.Options.UseBackColor = true;
            this.PrintBtn.Appearance.Options.UseForeColor = true;
            this.PrintBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.PrintBtn.Location = new System.Drawing.Point(1028, 69);
            this.PrintBtn.Name = "PrintBtn";
            this.PrintBtn.Size = new System.Drawing.Size(90, 19);
            this.PrintBtn.TabIndex = 35;
            this.PrintBtn.Visible = false;
            this.PrintBtn.Click += new System.EventHandler(this.PrintBtn_Click);
            // 
            // ExportBtn
            // 
            this.ExportBtn.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.ExportBtn.Appearance.ForeColor = System.Drawing.Color.White;
            this.ExportBtn.Appearance.Options.UseBackColor = true;
            this.ExportBtn.Appearance.Options.UseForeColor = true;
            this.ExportBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ExportBtn.Location = new System.Drawing.Point(904, 69);
            this.ExportBtn.Name = "ExportBtn";
            this.ExportBtn.Size = new System.Drawing.Size(90, 19);
            this.ExportBtn.TabIndex = 36;
            this.ExportBtn.Click += new System.EventHandler(this.ExportBtn_Click);
            // 
            // ResetBtn
            // 
            this.ResetBtn.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.ResetBtn.Appearance.ForeColor = System.Drawing.Color.White;
            this.ResetBtn.Appearance.Options.UseBackColor = true;
            this.ResetBtn.Appearance.Options.UseForeColor = true;
            this.ResetBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ResetBtn.Location = new System.Drawing.Point(780, 69);
            this.ResetBtn.Name = "ResetBtn";
            this.ResetBtn.Size = new System.Drawing.Size(90, 19);
            this.ResetBtn.TabIndex = 37;
            this.ResetBtn.Click += new System.EventHandler(this.ResetBtn_Click);
            // 
            // SelectBtn
            // 
            this.SelectBtn.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.SelectBtn.Appearance.ForeColor = System.Drawing.Color.White;
            this.SelectBtn.Appearance.Options.UseBackColor = true;
            this.SelectBtn.Appearance.Options.UseForeColor = true;
            this.SelectBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.SelectBtn.Location = new System.Drawing.Point(656, 69);
            this.SelectBtn.Name = "SelectBtn";
            this.SelectBtn.Size = new System.Drawing.Size(90, 19);
            this.SelectBtn.TabIndex = 38;
            this.SelectBtn.Click += new System.EventHandler(this.SelectBtn_Click);
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.CarChargeGridControl);
            this.panelControl3.Controls.Add(this.groupControl2);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Location = new System.Drawing.Point(0, 100);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(1133, 730);
            this.panelControl3.TabIndex = 13;
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.SumLbl);
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupControl2.Location = new System.Drawing.Point(2, 693);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(1129, 35);
            this.groupControl2.TabIndex = 4;
            // 
            // SumLbl
            // 
            this.SumLbl.Location = new System.Drawing.Point(5, 18);
            this.SumLbl.Name = "SumLbl";
            this.SumLbl.Size = new System.Drawing.Size(60, 14);
            this.SumLbl.TabIndex = 0;
            this.SumLbl.Text = "报表总数：";
            // 
            // CarChargeSelectReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl3);
            this.Controls.Add(this.panelControl2);
            this.Name = "CarChargeSelectReport";
            this.Size = new System.Drawing.Size(1133, 830);
            this.Load += new System.EventHandler(this.CarChargeSelectReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.OperatorComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CarTypecomboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CarChargeGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CarChargeGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumberTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StarttimeDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StarttimeDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndTimeDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndTimeDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
