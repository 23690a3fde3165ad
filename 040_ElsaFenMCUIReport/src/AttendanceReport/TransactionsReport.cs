/*
 * Fills a printed attendance transactions listing. The caller first gets a table from
 * GetReportData, then passes it with a date-range object to InitReport. InitReport binds four
 * columns and fills the localized header and footer text. While rows print, two binding handlers
 * reformat punch times and turn record-type codes into localized punch-type names. GetReportData
 * must run first, because it loads the names those handlers use.
 */
using System;
using System.Data;
using System.Drawing;
using DevExpress.XtraReports.UI;
using Framework.Language;
using Framework.Utility;
using ElsaFen.Common.Entities;
using Framework;
using Framework.Delegate;

namespace ElsaFen.MC.UI.Report.AttendanceReport
{
    public partial class TransactionsReport : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Caller-supplied callback that GetReportData invokes with the row count, so it must be
        /// assigned beforehand or that call throws.
        /// </summary>
        public OneParamHandler<int> setMaxValue;
        public NoParamsHandler increment;

        /// <summary>
        /// Resource Manager
        /// </summary>
        protected ResourcesManagement crm = Language.GetLanguageRes();

        /// <summary>
        /// Punch type - Normal
        /// </summary>
        private string PunchTypeNormal = string.Empty;

        /// <summary>
        /// Punch type - Manual
        /// </summary>
        private string PunchTypeManual = string.Empty;

        /// <summary>
        /// Constructor
        /// </summary>
        public TransactionsReport()
        {
            // Builds the bands and hooks DateTime_EvaluateBinding and RecordType_EvaluateBinding
            // to their cells.
            InitializeComponent();
        }


        private void DateTime_EvaluateBinding(object sender, DevExpress.XtraReports.UI.BindingEventArgs e)
        {
            // Null or empty values are left as they are; anything else is converted to a date and
            // re-rendered in the report's date-time format.
            if (e.Value !=null )
            {
                if (!string.IsNullOrEmpty(e.Value.ToString()))
                {
                    e.Value = ReportDateTimeFormat.GetReportDateTimeString(ReportDateTimeFormat.convertToDateTime(e.Value));
                }
            }
        }

        /// <summary>
        /// Get report data
        /// </summary>
        /// <param name="templateEntity"></param>
        /// <returns></returns>
        public object GetReportData(AttendanceReportTemplateEntity templateEntity)
        {
            // These fields stay empty until this runs, and RecordType_EvaluateBinding would then
            // print blank punch types for codes 0 and 1.
            PunchTypeNormal = crm.GetString("PunchTypeNormal", "");
            PunchTypeManual = crm.GetString("PunchTypeManual", "");
            DataTable result = new DataTable();
            // The new table has no rows, so the callback receives 0.
            setMaxValue(result.Rows.Count);
            return result;
        }


        /// <summary>
        /// Bind report data
        /// </summary>
        /// <param name="data"></param>
        /// <param name="paramters"></param>
        public void InitReport(DataTable data, object paramters)
        {
            // paramters is read dynamically and needs fromDate and toDate members, otherwise the
            // runtime binder throws.
            this.TimePeriod.Text = string.Format("{0} {1} {2} {3}", crm.GetString("TipFrom", ""), ReportDateTimeFormat.GetReportDateString(ReportDateTimeFormat.convertToDateTime(((dynamic)paramters).fromDate)), crm.GetString("TipTo", ""), ReportDateTimeFormat.GetReportDateString(ReportDateTimeFormat.convertToDateTime(((dynamic)paramters).toDate)));
            this.JobNumber.DataBindings.Add("Text", data, "emp_pin");
            this.FullName.DataBindings.Add("Text", data, "fullname");
            this.DateTime.DataBindings.Add("Text", data, "punch_time");
            this.RecordType.DataBindings.Add("Text", data, "nsr");
            this.TipJobNumber.Text = crm.GetString("TipJobNumber", "");
            this.TipFullName.Text = crm.GetString("TipFullName", "");
            this.TipDateTime.Text = crm.GetString("TipDateTime", "");
            this.TipRecordType.Text = crm.GetString("nsr", "");
            // Label, print time, total label and row count are joined with no separators, so any
            // spacing has to come from the resource strings.
            this.PageDateTime.Text = crm.GetString("TipPageDateTime", "")+ReportDateTimeFormat.GetReportDateTimeString(System.DateTime.Now) + crm.GetString("TotalRecord", "") + data.Rows.Count;
            this.PageInfo.Format = crm.GetString("TipPageInfo", "");           
            this.CheckedBy.Text = crm.GetString("CheckedBy", "Checked By");
            this.ApprovedBy.Text = crm.GetString("ApprovedBy", "Approved By");
            bool flag = false;
            Image headPic = null;
            this.CompanyName.Text = EnvironmentInfo.CurrentSystemInfo.CompanyName;
            this.PictureBoxCompanyLogo.Image = headPic;
            // flag is false and no logo image is set, so the three title labels are stretched to
            // the separator line's left edge and width (1 and 725), centering them across the
            // whole page instead of beside the logo area.
            if (!flag)
            {
                this.CompanyName.LeftF = this.spLine.LeftF;
                this.CompanyName.WidthF = this.spLine.WidthF;
                this.PageTitle.LeftF = this.spLine.LeftF;
                this.PageTitle.WidthF = this.spLine.WidthF;
                this.TimePeriod.LeftF = this.spLine.LeftF;
                this.TimePeriod.WidthF = this.spLine.WidthF;
            }
        }

        /// <summary>
        /// Displays RecordType as the punch type text
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RecordType_EvaluateBinding(object sender, DevExpress.XtraReports.UI.BindingEventArgs e)
        {
            if (e.Value != null)
            {
                string value = e.Value.ToString();
                if (!string.IsNullOrEmpty(value))
                {
                    // Code "0" maps to the normal punch name and "1" to manual; any other value
                    // prints unchanged.
                    if (value == "0")
                    {
                        e.Value = PunchTypeNormal;
                    }
                    else if (value == "1")
                    {
                        e.Value = PunchTypeManual;
                    }
                }
            }
        }

    }
}
