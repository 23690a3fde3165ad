/*
 * Fetches the car defer records, shapes them into a table and fills this report. The caller calls
 * GetReportData, then passes its table to InitReport, then calls PriviewReport. InitReport binds
 * each detail cell to a column and sets the header, footer and period texts from the language
 * resources. The three EvaluateBinding handlers then reformat cell values row by row as the
 * document is built: ReDateTime as a date and time, BeginDate and EndDate as dates only, and Dept
 * as a number with two decimals.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using ElsaFen.MC.BLL.IssueManage;
using Framework.Utility;
using ElsaFen.Common.Entities;
using Framework.Delegate;

namespace ElsaFen.MC.UI.Report.AttendanceReport
{
    public partial class CarDeferReport : DevExpress.XtraReports.UI.XtraReport
    {

        
        /// <summary>
        /// Progress callbacks that GetReportData calls: setMaxValue once with the row count, then
        /// increment once per row. Both must be assigned before GetReportData runs, because they
        /// are invoked without a null check.
        /// </summary>
        public OneParamHandler<int> setMaxValue;
        public NoParamsHandler increment;
        /// <summary>
        /// Resource lookup for header and footer texts; GetString takes a key and a fallback value.
        /// </summary>
        protected Framework.Language.ResourcesManagement crm = Framework.Language.Language.GetLanguageRes();
        private string PunchTypeNormal = string.Empty;
        private string PunchTypeManual = string.Empty;

        public CarDeferReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handles only ReDateTime. It leaves null and empty values as they are and replaces any
        /// other value with its date and time report string.
        /// </summary>
        private void DateTime_EvaluateBinding(object sender, BindingEventArgs e)
        {
            if (e.Value != null)
            {
                if (!string.IsNullOrEmpty(e.Value.ToString()))
                {
                    e.Value = ReportDateTimeFormat.GetReportDateTimeString(ReportDateTimeFormat.convertToDateTime(e.Value));
                }
            }
        }

        /// <summary>
        /// Returns an empty table if the data set has no tables, so the added column and the loop
        /// still work.
        /// </summary>
        public object GetReportData(AttendanceReportTemplateEntity templateEntity)
        {


            ElsaFen.MC.BLL.IssueManage.Issue manage = new Issue();
            string subStr = GenerateSubCriteria.GetSubin(templateEntity);
            DataSet ds = manage.GetReportDataDefer(subStr, templateEntity.CarNO, ReportDateTimeFormat.convertToDateTime(templateEntity.FormDate),
                ReportDateTimeFormat.convertToDateTime(templateEntity.ToDate));
            DataTable dt = new DataTable();
            if (ds.Tables.Count > 0)
            {
                dt = ds.Tables[0];
            }
            // The added "fullname" column is what InitReport binds to FullName.
            dt.Columns.Add("fullname");
            setMaxValue(dt.Rows.Count);

            foreach (DataRow dr in dt.Rows)
            {
                dr["fullname"] = dr["first_name"];
                // A DBNull last name gives an empty string here. For example, first "Ana" and last
                // "Lee" give "Ana.Lee", while an empty last name leaves just "Ana".
                if (!string.IsNullOrEmpty(dr["last_name"].ToString()))
                {
                    dr["fullname"] = dr["first_name"] + "." + dr["last_name"];
                }
                increment();
            }

            return dt;
        }

        /// <summary>
        /// Expects the table from GetReportData. The dynamic parameters object must expose fromDate
        /// and toDate, or the runtime binder throws when the period text is built.
        /// </summary>
        public void InitReport(DataTable data, object paramters)
        {
            TimePeriod.Text = string.Format("{0} {1} {2} {3}", crm.GetString("TipFrom", ""), ReportDateTimeFormat.GetReportDateString(ReportDateTimeFormat.convertToDateTime(((dynamic)paramters).fromDate)), crm.GetString("TipTo", ""), ReportDateTimeFormat.GetReportDateString(ReportDateTimeFormat.convertToDateTime(((dynamic)paramters).toDate)));

            this.CarNumber.DataBindings.Add("Text", data, "car_number");
            this.FullName.DataBindings.Add("Text", data, "fullname");
            this.Dept.DataBindings.Add("Text", data, "debt");
            this.BeginDate.DataBindings.Add("Text", data, "start_time");
            this.EndDate.DataBindings.Add("Text", data, "end_time");
            this.ReDateTime.DataBindings.Add("Text", data, "create_time");
            this.CarType.DataBindings.Add("Text", data, "cartypename");
            this.department.DataBindings.Add("Text", data, "deptname");
            this.UserName.DataBindings.Add("Text", data, "create_operator");

            TipCarNumber.Text = crm.GetString("TipCarNumber", "");
            TipCarType.Text = crm.GetString("TipCarType", "");
            TipDept.Text = crm.GetString("TipDept", "");
            TipBeginDate.Text = crm.GetString("TipBeginDate", "");
            this.TipFullName.Text = crm.GetString("TipFullName", "");
            this.TipUserName.Text = crm.GetString("TipUserName", "");
            this.TipReDateTime.Text = crm.GetString("TipOptTime", "");
            TipEndDate.Text = crm.GetString("TipEndDate", "");
            TipDepartment.Text = crm.GetString("TipDepartment", "");

            // The footer text joins the print time, the resource label and the total row count of
            // the bound table.
            this.PageDateTime.Text = crm.GetString("TipPageDateTime", "") +
                                     ReportDateTimeFormat.GetReportDateTimeString(DateTime.Now) +
                                     crm.GetString("TotalRecord", "") + data.Rows.Count;

            PageInfo.Format = crm.GetString("TipPageInfo", "");

            this.CheckedBy.Text = crm.GetString("CheckedBy", "Checked By");
            this.ApprovedBy.Text = crm.GetString("ApprovedBy", "Approved By");

            bool bLogo = false;
            Image image = null;

            this.CompanyName.Text = EnvironmentInfo.CurrentSystemInfo.CompanyName;
            PictureBoxCompanyLogo.Image = image;
            // Because bLogo is false here and the image is null, the title labels are widened to
            // the separator line's left edge and width, so they span the full page.
            if (bLogo == false)
            {
                CompanyName.LeftF = spLine.LeftF;
                CompanyName.WidthF = spLine.WidthF;
                PageTitle.LeftF = spLine.LeftF;
                PageTitle.WidthF = spLine.WidthF;

                TimePeriod.LeftF = spLine.LeftF;
                TimePeriod.WidthF = spLine.WidthF;
            }

        }

        /// <summary>
        /// Shared by BeginDate and EndDate, and formats their values as dates without the time.
        /// </summary>
        private void EndDate_EvaluateBinding(object sender, BindingEventArgs e)
        {
            if (e.Value != null)
            {
                if (!string.IsNullOrEmpty(e.Value.ToString()))
                {
                    e.Value = ReportDateTimeFormat.GetReportDateString(ReportDateTimeFormat.convertToDateTime(e.Value));
                }
            }
        }

        /// <summary>
        /// Lays the report out for its preview.
        /// </summary>
        public void PriviewReport()
        {
            CreateDocument();
        }

        private void Dept_EvaluateBinding(object sender, BindingEventArgs e)
        {
            if (e.Value != null)
            {
                if (!string.IsNullOrEmpty(e.Value.ToString()))
                {
                    // The value must be convertible to decimal. For example, 12.5 becomes "12.50"
                    // and 0.5 becomes "0.50", since "#0.00" keeps one integer digit and two
                    // decimals.
                    e.Value = Convert.ToDecimal(e.Value).ToString("#0.00");
                }
            }
        }
    }
}
