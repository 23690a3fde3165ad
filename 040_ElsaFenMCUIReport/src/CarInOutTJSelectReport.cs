/*
 * Shows a read-only grid of inflow and outflow counts per date between a start and end time picked
 * by the user, with localized labels and a row-count footer. The constructor reads the database
 * type from an ini file, and the Load handler sets captions and a default seven-day range. The
 * select handler checks the range, asks RecordOut for the report using that database type,
 * reformats the date column and hands the first table to DisposeDataGrid, which binds it and
 * updates the count. Reset, export and print act on the same grid view and date editors.
 */
#region using using
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ElsaFen.UI.ControlBase;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using ElsaFen.MC.BLL.DeviceRecord;
using Framework.Global.Utilities;
using ElsaFen.MC.BLL.IssueManage;
using ElsaFen.MC.BLL.ChargingStandard;
using ElsaFen.MC.BLL.HR;
using ElsaFen.MC.BLL.Report;
using Framework.Utility;
using Framework;
#endregion using using

namespace ElsaFen.MC.UI.Report
{
    /// <summary>
    /// 车场流量统计报表
    /// </summary>
    public partial class CarInOutTJSelectReport : System.Windows.Forms.UserControl
    {
        #region Variable declaration
        /// <summary>
        /// 多语言读取变量
        /// </summary>
        protected Framework.Language.ResourcesManagement crm = Framework.Language.Language.GetLanguageRes();
        /// <summary>
        /// 初始化清文本对象
        /// </summary>

        ClearTextEdit cte = new ClearTextEdit();
        /// <summary>
        /// 声明一个DataSet对象
        /// </summary>
        DataSet ds = new DataSet();
        /// <summary>
        /// 提示对象
        /// </summary>
        Hint dd = new Hint();
        #endregion Variable declaration

        #region 构造函数
        /// <summary>
        /// 记录出
        /// </summary>
        ElsaFen.MC.BLL.DeviceRecord.RecordOut bizIssue = new ElsaFen.MC.BLL.DeviceRecord.RecordOut();

        /// <summary>
        /// 构造方法
        /// </summary>
        public CarInOutTJSelectReport()
        {
            // The designer layout has to exist before SumLbl and the font can be set, so
            // InitializeComponent runs first.
            InitializeComponent();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            // The footer starts at zero rows until a query binds a table.
            this.SumLbl.Text = crm.GetString("SumReport") + "0";
            // The field initializer has already run, so the DAL value read from Common.ini in the
            // startup folder replaces the POSTGRES default.
            Framework.Global.Utilities.INIHelper helper = new Framework.Global.Utilities.INIHelper(Application.StartupPath + "/Common.ini");
            ServerType = helper.ReadValue("Net", "DAL");
        }
        #endregion 构造函数

        #region 当前类需要用到的变量

        /// <summary>
        /// 数据库类型
        /// </summary>
        public string ServerType = "POSTGRES";

        #endregion

        #region 事件
        /// <summary>
        /// 查询事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectBtn_Click(object sender, EventArgs e)
        {
            // An unparsable date or a failing query both end in the same ErrData message.
            try
            {
                // An equal start and end is accepted; only a start later than the end shows the
                // timeCompare prompt.
                if (DateTime.Parse(EndTimeDateEdit.Text) >= DateTime.Parse(StarttimeDateEdit.Text))
                {
                    // This local DataSet is replaced by the query result, so the class-level ds
                    // field is never filled here.
                    DataSet ds = new DataSet();
                    // Only the exact value "MSSQLDAL" from the ini file selects the MSSQL query.
                    // Any other value, including the "POSTGRES" default, queries PostgreSQL.
                    if (ServerType == "MSSQLDAL")
                    {
                        // Both branches pass the same two converted times and differ only in the
                        // ServerType value.
                        ds = bizIssue.GetReportInOut(ReportDateTimeFormat.convertToDateTime(StarttimeDateEdit.Text), ReportDateTimeFormat.convertToDateTime(EndTimeDateEdit.Text), Framework.ModelBase.ServerType.MSSQL);
                    }
                    else
                        ds = bizIssue.GetReportInOut(ReportDateTimeFormat.convertToDateTime(StarttimeDateEdit.Text), ReportDateTimeFormat.convertToDateTime(EndTimeDateEdit.Text), Framework.ModelBase.ServerType.Postgres);

                    // Reading Tables[0] assumes the query returns at least one table; if it
                    // doesn't, the exception reaches the ErrData handler.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            // A DBNull date gives an empty string from ToString, so such rows keep
                            // their value instead of failing the parse.
                            if (!string.IsNullOrEmpty(dr["tjdate"].ToString()))
                            {
                                // Every non-empty date is normalized to the same second-level
                                // format the date editors use.
                                dr["tjdate"] = DateTime.Parse(dr["tjdate"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                            }
                        }
                    }
                    // An empty table is still bound, so old rows are cleared and the footer shows
                    // 0.
                    this.DisposeDataGrid(ds.Tables[0]);
                }
                else
                {
                    ElsaFen.UI.ControlsHelp.XtraMessageBoxHelper.Information(crm.GetString("timeCompare"));
                }
            }
            catch (Exception)
            {
                ElsaFen.UI.ControlsHelp.XtraMessageBoxHelper.Information(crm.GetString("ErrData"));
            }
        }

        /// <summary>
        /// 重置事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ResetBtn_Click(object sender, EventArgs e)
        {
            // Reset recomputes the range from the current time, the same way Load does.
            this.EndTimeDateEdit.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // The start is parsed back from the end text, so both share second precision; an end
            // of 10:30:00 gives a start of 10:30:00 seven days earlier.
            this.StarttimeDateEdit.Text = DateTime.Parse(this.EndTimeDateEdit.Text.ToString()).AddDays(-7).ToString("yyyy-MM-dd HH:mm:ss");  
            // This pass over the child controls runs after both dates are written.
            this.cte.Process(this.Controls);//调用初始化按钮事件
        }
        /// <summary>
        /// 导出报表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExportBtn_Click(object sender, EventArgs e)
        {
            // Export hands over the grid view, while printing hands over the grid control.
            dd.HintDate(CarInOutTJGridView);
        }
        /// <summary>
        /// 打印事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrintBtn_Click(object sender, EventArgs e)
        {

            // Printing requires at least one selected row in the view.
            if (this.CarInOutTJGridView.SelectedRowsCount > 0)
            {
                try
                {
                    // Printing works on the whole grid control, not just the selected rows.
                    ExportPrintData.print(this.CarInOutTJGridControl);
                }
                catch (Exception)
                {
                    ElsaFen.UI.ControlsHelp.XtraMessageBoxHelper.Information(crm.GetString("printErr"));
                }

            }
            else
            {
                // With no row selected, the PromptNoData message is shown and nothing is printed.
                ElsaFen.UI.ControlsHelp.XtraMessageBoxHelper.Information(crm.GetString("PromptNoData"));
            }
        }


        #endregion

        #region 方法

        /// <summary>
        /// 给dataGridView添加数据并计算合计数
        /// </summary>
        /// <param name="dt"></param>
        private void DisposeDataGrid(DataTable dt)
        {
            this.CarInOutTJGridControl.DataSource = dt;
            // The count is the number of bound rows, so a three-row result shows the SumReport
            // text followed by 3.
            this.SumLbl.Text = crm.GetString("SumReport") + dt.Rows.Count;
        }

        #endregion

        /// <summary>
        /// Localized texts from crm replace the Chinese captions and the placeholder label texts
        /// set in the designer.
        /// </summary>
        private void CarInOutTJSelectReport_Load(object sender, EventArgs e)
        {
            // The grid is read-only, so the reformatted dates can't be edited in the view.
            this.CarInOutTJGridView.OptionsBehavior.Editable = false;
            CarInOutTJGridView.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            // Columns are looked up by their field names, which must match the column names in the
            // report table.
            this.CarInOutTJGridView.Columns["tjdate"].Caption = crm.GetString("TipDate");
            this.CarInOutTJGridView.Columns["inflow"].Caption = crm.GetString("TipInFlow");
            this.CarInOutTJGridView.Columns["outflow"].Caption = crm.GetString("TipOutFlow");
            // The default range covers the seven days ending at load time.
            this.EndTimeDateEdit.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            this.StarttimeDateEdit.Text = DateTime.Parse(this.EndTimeDateEdit.Text.ToString()).AddDays(-7).ToString("yyyy-MM-dd HH:mm:ss");
            CarInOutTJGridView.OptionsCustomization.AllowSort = true;

            StartTimeLabel.Text = crm.GetString("TipBeginDate");
            EndTimelabel.Text = crm.GetString("TipEndDate");
            SelectBtn.Text = crm.GetString("select");
            ResetBtn.Text = crm.GetString("PolicyReset");
            ExportBtn.Text = crm.GetString("export");
            PrintBtn.Text = crm.GetString("print");
        }

    }
}
