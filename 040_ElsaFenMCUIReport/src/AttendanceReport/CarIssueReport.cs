/*
 * Builds and lays out an A4 list of car issue records: GetReportData asks the Issue business layer
 * for rows filtered by the template's criteria, car number and date range, then adds a combined
 * "fullname" column. InitReport binds that table's columns to the detail-row cells, fills the
 * localized header and footer texts, and widens the title labels to the separator line.
 * PriviewReport then renders the document. Callers must assign setMaxValue and increment before
 * GetReportData, because it invokes both without checking for null. InitReport must also run
 * before PriviewReport, or the cells have no bindings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Framework.Delegate;
using Framework.Language;
using Framework.Utility;
using ElsaFen.Common.Entities;
using ElsaFen.MC.BLL.IssueManage;
namespace ElsaFen.MC.UI.Report.AttendanceReport
{
    /// <summary>
    /// 车辆发放记录
    /// </summary>
    public class CarIssueReport : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary> 解决正在处理中的数
        /// 
        /// </summary>
        public OneParamHandler<int> setMaxValue;

        /// <summary> 委托，解决行增加的问题
        /// 
        /// </summary>
        public NoParamsHandler increment;

        /// <summary>
        /// The Detail band repeats once per data row. Its cells in xrTable2 use the same weights as
        /// the header cells in xrTable1, so the columns line up.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        public DevExpress.XtraReports.UI.XRPageInfo PageInfo;
        public DevExpress.XtraReports.UI.XRLabel PageTitle;
        private DevExpress.XtraReports.UI.XRLine spLine;
        private DevExpress.XtraReports.UI.XRTable xrTable2;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
        public DevExpress.XtraReports.UI.XRTableCell CarNumber;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
        private DevExpress.XtraReports.UI.XRTable xrTable1;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow1;
        private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter1;
        public DevExpress.XtraReports.UI.XRTableCell FullName;
        public DevExpress.XtraReports.UI.XRTableCell ReDateTime;
        public DevExpress.XtraReports.UI.XRTableCell CarType;
        public DevExpress.XtraReports.UI.XRTableCell TipCarNumber;
        public DevExpress.XtraReports.UI.XRTableCell TipFullName;
        public DevExpress.XtraReports.UI.XRTableCell TipReDateTime;
        public DevExpress.XtraReports.UI.XRTableCell TipEndDate;
        private DevExpress.XtraReports.UI.XRControlStyle xrControlStyle1;
        private DevExpress.XtraReports.UI.XRControlStyle xrControlStyle2;
        private DevExpress.XtraReports.UI.TopMarginBand topMarginBand1;
        private DevExpress.XtraReports.UI.BottomMarginBand bottomMarginBand1;
        public DevExpress.XtraReports.UI.XRLabel PageDateTime;
        private DevExpress.XtraReports.UI.XRLabel CheckedBy;
        private DevExpress.XtraReports.UI.XRLabel ApprovedBy;
        private DevExpress.XtraReports.UI.XRPictureBox PictureBoxCompanyLogo;
        public DevExpress.XtraReports.UI.XRLabel CompanyName;
        public DevExpress.XtraReports.UI.XRLabel TimePeriod;
        private DevExpress.XtraReports.UI.XRTableCell TipDept;
        public DevExpress.XtraReports.UI.XRTableCell TipCarType;
        public DevExpress.XtraReports.UI.XRTableCell TipBeginDate;
        public DevExpress.XtraReports.UI.XRTableCell Dept;
        private DevExpress.XtraReports.UI.XRTableCell BeginDate;
        private DevExpress.XtraReports.UI.XRTableCell EndDate;

        /// <summary>
        /// Resource lookup for every localized caption. Most GetString calls pass an empty default,
        /// so a missing key gives blank text.
        /// </summary>
        protected ResourcesManagement crm = Language.GetLanguageRes();

        private System.ComponentModel.IContainer components = null;

        public CarIssueReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shared by ReDateTime. Blank or null values pass through unchanged, so empty cells stay
        /// empty instead of failing the date conversion.
        /// </summary>
        private void DateTime_EvaluateBinding(object sender, BindingEventArgs e)
        {
            if (e.Value != null && !string.IsNullOrEmpty(e.Value.ToString()))
            {
                e.Value = ReportDateTimeFormat.GetReportDateTimeString(ReportDateTimeFormat.convertToDateTime(e.Value));
            }
        }
        public object GetReportData(AttendanceReportTemplateEntity templateEntity)
        {
            Issue serviceIssueApply = new Issue();
            // The sub-criteria string built from the template becomes the first filter argument.
            // The car number and the converted from/to dates follow it.
            string searchCondition = GenerateSubCriteria.GetSubin(templateEntity);
            DataSet datasetservice = serviceIssueApply.GetReportData(searchCondition, templateEntity.CarNO, ReportDateTimeFormat.convertToDateTime(templateEntity.FormDate), ReportDateTimeFormat.convertToDateTime(templateEntity.ToDate));

            DataTable dt = new DataTable();
            // If no table comes back, dt stays a new empty table. The method then still returns a
            // table holding only the "fullname" column, and setMaxValue receives 0.
            if (datasetservice.Tables.Count > 0)
            {
                dt = datasetservice.Tables[0];
            }

            // The column is added before the progress maximum is set, so the loop can write to it
            // for each row.
            dt.Columns.Add("fullname");
            setMaxValue(dt.Rows.Count);
            foreach (DataRow row in dt.Rows)
            {
                // Only rows that pass this check get a name and advance the progress count through
                // increment.
                if (row["first_name"] != null)
                {
                    row["fullname"] = row["first_name"];
                    // A DBNull last_name turns into an empty string here, so the first name is
                    // used alone. For example, "A" and "B" become "A.B", while "A" with an empty
                    // last name stays "A".
                    if (!string.IsNullOrEmpty(row["last_name"].ToString()))
                    {
                        row["fullname"] = row["first_name"] + "." + row["last_name"];
                    }
                    increment();
                }
            }

            return dt;
        }
        /// <summary>
        /// paramters must expose fromDate and toDate; they are read dynamically and formatted as
        /// dates only. data must be the table from GetReportData, because "fullname" exists only
        /// there.
        /// </summary>
        public void InitReport(DataTable data, dynamic paramters)
        {
            TimePeriod.Text = string.Format("{0} {1} {2} {3}", crm.GetString("TipFrom", ""), ReportDateTimeFormat.GetReportDateString(ReportDateTimeFormat.convertToDateTime(paramters.fromDate)), crm.GetString("TipTo", ""), ReportDateTimeFormat.GetReportDateString(ReportDateTimeFormat.convertToDateTime(paramters.toDate)));

            // Each binding maps a cell's Text to a column name exactly as spelled in the data set.
            // A changed spelling leaves that cell unbound.
            this.CarNumber.DataBindings.Add("Text", data, "car_number");
            this.FullName.DataBindings.Add("Text", data, "fullname");
            this.Dept.DataBindings.Add("Text", data, "debt");
            this.BeginDate.DataBindings.Add("Text", data, "strat_time");
            this.EndDate.DataBindings.Add("Text", data, "end_time");
            this.ReDateTime.DataBindings.Add("Text", data, "register_time");
            this.CarType.DataBindings.Add("Text", data, "cartypename");


            this.TipCarNumber.Text = crm.GetString("TipCarNumber", "");
            this.TipCarType.Text = crm.GetString("TipCarType", "");
            this.TipDept.Text = crm.GetString("TipDept", "");
            this.TipBeginDate.Text = crm.GetString("TipBeginDate", "");
            this.TipFullName.Text = crm.GetString("TipFullName", "");
            this.TipReDateTime.Text = crm.GetString("TipReDateTime", "");
            this.TipEndDate.Text = crm.GetString("TipEndDate", "");

            // Joins the print label, the current date-time, the total label and the row count into
            // one string. For example, 12 rows end the text with "12".
            this.PageDateTime.Text = crm.GetString("TipPageDateTime", "") + ReportDateTimeFormat.GetReportDateTimeString(System.DateTime.Now) + crm.GetString("TotalRecord", "") + data.Rows.Count;
            PageInfo.Format = crm.GetString("TipPageInfo", "");

            this.CheckedBy.Text = crm.GetString("CheckedBy", "Checked By");

            this.ApprovedBy.Text = crm.GetString("ApprovedBy", "Approved By");

            //报表公司名称与横线表格的自适应

            string filePath = string.Empty;
            bool existLogo = false;
            Image logoImage = null;

            this.CompanyName.Text = EnvironmentInfo.CurrentSystemInfo.CompanyName;
            PictureBoxCompanyLogo.Image = logoImage;
            // existLogo is false and logoImage is null at this point. So the company name, title
            // and period labels take the separator line's left edge and its 725-unit width,
            // spanning the whole page.
            if (!existLogo)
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
        /// Used by both BeginDate and EndDate. It keeps blank values and otherwise shows only the
        /// date part.
        /// </summary>
        private void EndDate_EvaluateBinding(object sender, BindingEventArgs e)
        {
            if (e.Value != null && !string.IsNullOrEmpty(e.Value.ToString()))
            {
                e.Value = ReportDateTimeFormat.GetReportDateString(ReportDateTimeFormat.convertToDateTime(e.Value));
            }
        }

        private void Dept_EvaluateBinding(object sender, BindingEventArgs e)
        {
            if (e.Value != null && !string.IsNullOrEmpty(e.Value.ToString()))
            {
                // The value is parsed as a decimal and shown with two decimals. For example, 12.5
                // becomes "12.50" and 3 becomes "3.00".
                e.Value = Convert.ToDecimal(e.Value).ToString("#0.00");
            }
        }

        /// <summary>
        /// 生成报表文档，供预览显示。
        /// </summary>
        public void PriviewReport()
        {
            // Runs the bindings and EvaluateBinding handlers to produce the pages. InitReport must
            // have been called first.
            CreateDocument();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes designer-created components only when called from Dispose(), not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: 725-unit-wide tables and line inside an A4 page of width 827 with
        /// margins of 50 and 48. The GroupHeader1 and GroupFooter1 bands have zero height, and the
        /// even and odd styles alternate row backgrounds.
        /// </summary>
        private void InitializeComponent()
        {
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.xrTable2 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
            this.CarNumber = new DevExpress.XtraReports.UI.XRTableCell();
            this.FullName = new DevExpress.XtraReports.UI.XRTableCell();
            this.ReDateTime = new DevExpress.XtraReports.UI.XRTableCell();
            this.CarType = new DevExpress.XtraReports.UI.XRTableCell();
            this.Dept = new DevExpress.XtraReports.UI.XRTableCell();
            this.BeginDate = new DevExpress.XtraReports.UI.XRTableCell();
            this.EndDate = new DevExpress.XtraReports.UI.XRTableCell();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.PictureBoxCompanyLogo = new DevExpress.XtraReports.UI.XRPictureBox();
            this.CompanyName = new DevExpress.XtraReports.UI.XRLabel();
            this.TimePeriod = new DevExpress.XtraReports.UI.XRLabel();
            this.spLine = new DevExpress.XtraReports.UI.XRLine();
            this.PageTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.xrTable1 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
            this.TipCarNumber = new DevExpress.XtraReports.UI.XRTableCell();
            this.TipFullName = new DevExpress.XtraReports.UI.XRTableCell();
            this.TipReDateTime = new DevExpress.XtraReports.UI.XRTableCell();
            this.TipCarType = new DevExpress.XtraReports.UI.XRTableCell();
            this.TipDept = new DevExpress.XtraReports.UI.XRTableCell();
            this.TipBeginDate = new DevExpress.XtraReports.UI.XRTableCell();
            this.TipEndDate = new DevExpress.XtraReports.UI.XRTableCell();
            this.PageInfo = new DevExpress.XtraReports.UI.XRPageInfo();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.CheckedBy = new DevExpress.XtraReports.UI.XRLabel();
            this.ApprovedBy = new DevExpress.XtraReports.UI.XRLabel();
            this.PageDateTime = new DevExpress.XtraReports.UI.XRLabel();
            this.GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.GroupFooter1 = new DevExpress.XtraReports.UI.GroupFooterBand();
            this.xrControlStyle1 = new DevExpress.XtraReports.UI.XRControlStyle();
            this.xrControlStyle2 = new DevExpress.XtraReports.UI.XRControlStyle();
            this.topMarginBand1 = new DevExpress.XtraReports.UI.TopMarginBand();
            this.bottomMarginBand1 = new DevExpress.XtraReports.UI.BottomMarginBand();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable2});
            this.Detail.EvenStyleName = "xrControlStyle1";
            this.Detail.HeightF = 25F;
            this.Detail.MultiColumn.Layout = DevExpress.XtraPrinting.ColumnLayout.AcrossThenDown;
            this.Detail.Name = "Detail";
            this.Detail.OddStyleName = "xrControlStyle2";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrTable2
            // 
            this.xrTable2.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.xrTable2.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.xrTable2.LocationFloat = new DevExpress.Utils.PointFloat(1F, 0F);
            this.xrTable2.Name = "xrTable2";
            this.xrTable2.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow2});
            this.xrTable2.SizeF = new System.Drawing.SizeF(725F, 25F);
            this.xrTable2.StylePriority.UseBackColor = false;
            this.xrTable2.StylePriority.UseFont = false;
            this.xrTable2.StylePriority.UseTextAlignment = false;
            this.xrTable2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrTableRow2
            // 
            this.xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.CarNumber,
            this.FullName,
            this.ReDateTime,
            this.CarType,
            this.Dept,
            this.BeginDate,
            this.EndDate});
            this.xrTableRow2.Name = "xrTableRow2";
            this.xrTableRow2.StylePriority.UseTextAlignment = false;
            this.xrTableRow2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableRow2.Weight = 1D;
            // 
            // CarNumber
            // 
            this.CarNumber.BackColor = System.Drawing.Color.Transparent;
            this.CarNumber.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.CarNumber.EvenStyleName = "xrControlStyle1";
            this.CarNumber.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.CarNumber.Multiline = true;
            this.CarNumber.Name = "CarNumber";
            this.CarNumber.OddStyleName = "xrControlStyle2";
            this.CarNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.CarNumber.StylePriority.UseBorders = false;
            this.CarNumber.StylePriority.UseFont = false;
            this.CarNumber.Text = "CarNumber";
            this.CarNumber.Weight = 0.11750792146335742D;
            // 
            // FullName
            // 
            this.FullName.BackColor = System.Drawing.Color.Transparent;
            this.FullName.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.FullName.EvenStyleName = "xrControlStyle1";
            this.FullName.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.FullName.Multiline = true;
            this.FullName.Name = "FullName";
            this.FullName.OddStyleName = "xrControlStyle2";
            this.FullName.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.FullName.StylePriority.UseBorders = false;
            this.FullName.StylePriority.UseFont = false;
            this.FullName.Text = "FullName";
            this.FullName.Weight = 0.10207275609074257D;
            // 
            // ReDateTime
            // 
            this.ReDateTime.BackColor = System.Drawing.Color.Transparent;
            this.ReDateTime.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.ReDateTime.EvenStyleName = "xrControlStyle1";
            this.ReDateTime.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.ReDateTime.Multiline = true;
            this.ReDateTime.Name = "ReDateTime";
            this.ReDateTime.OddStyleName = "xrControlStyle2";
            this.ReDateTime.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.ReDateTime.StylePriority.UseBorders = false;
            this.ReDateTime.StylePriority.UseFont = false;
            this.ReDateTime.Text = "ReDateTime";
            this.ReDateTime.Weight = 0.14533662986800727D;
            this.ReDateTime.EvaluateBinding += new DevExpress.XtraReports.UI.BindingEventHandler(this.DateTime_EvaluateBinding);
            // 
            // CarType
            // 
            this.CarType.BackColor = System.Drawing.Color.Transparent;
            this.CarType.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.CarType.EvenStyleName = "xrControlStyle1";
            this.CarType.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.CarType.Multiline = true;
            this.CarType.Name = "CarType";
            this.CarType.OddStyleName = "xrControlStyle2";
            this.CarType.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.CarType.StylePriority.UseBorders = false;
            this.CarType.StylePriority.UseFont = false;
            this.CarType.Text = "CarType";
            this.CarType.Weight = 0.1140117761346588D;
            // 
            // Dept
            // 
            this.Dept.BackColor = System.Drawing.Color.Transparent;
            this.Dept.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.Dept.ForeColor = System.Drawing.Color.Black;
            this.Dept.Multiline = true;
            this.Dept.Name = "Dept";
            this.Dept.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.Dept.StylePriority.UseBackColor = false;
            this.Dept.StylePriority.UseBorders = false;
            this.Dept.StylePriority.UseForeColor = false;
            this.Dept.StylePriority.UsePadding = false;
            this.Dept.Text = "Dept";
            this.Dept.Weight = 0.09547855145503167D;
            this.Dept.EvaluateBinding += new DevExpress.XtraReports.UI.BindingEventHandler(this.Dept_EvaluateBinding);
            // 
            // BeginDate
            // 
            this.BeginDate.BackColor = System.Drawing.Color.Transparent;
            this.BeginDate.BorderColor = System.Drawing.Color.Black;
            this.BeginDate.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.BeginDate.Name = "BeginDate";
            this.BeginDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.BeginDate.StylePriority.UseBackColor = false;
            this.BeginDate.StylePriority.UseBorderColor = false;
            this.BeginDate.StylePriority.UseBorders = false;
            this.BeginDate.StylePriority.UsePadding = false;
            this.BeginDate.Text = "BeginDate";
            this.BeginDate.Weight = 0.11155656020519425D;
            this.BeginDate.EvaluateBinding += new DevExpress.XtraReports.UI.BindingEventHandler(this.EndDate_EvaluateBinding);
            // 
            // EndDate
            // 
            this.EndDate.BackColor = System.Drawing.Color.Transparent;
            this.EndDate.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.EndDate.Name = "EndDate";
            this.EndDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.EndDate.StylePriority.UseBackColor = false;
            this.EndDate.StylePriority.UseBorders = false;
            this.EndDate.StylePriority.UsePadding = false;
            this.EndDate.Text = "EndDate";
            this.EndDate.Weight = 0.11334614961059424D;
            this.EndDate.EvaluateBinding += new DevExpress.XtraReports.UI.BindingEventHandler(this.EndDate_EvaluateBinding);
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.PictureBoxCompanyLogo,
            this.CompanyName,
            this.TimePeriod,
            this.spLine,
            this.PageTitle,
            this.xrTable1});
            this.PageHeader.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.PageHeader.HeightF = 198.0833F;
            this.PageHeader.Name = "PageHeader";
            this.PageHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.PageHeader.StylePriority.UseFont = false;
            this.PageHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // PictureBoxCompanyLogo
            // 
            this.PictureBoxCompanyLogo.LocationFloat = new DevExpress.Utils.PointFloat(0.999999F, 0F);
            this.PictureBoxCompanyLogo.Name = "PictureBoxCompanyLogo";
            this.PictureBoxCompanyLogo.SizeF = new System.Drawing.SizeF(80F, 145F);
            this.PictureBoxCompanyLogo.Sizing = DevExpress.XtraPrinting.ImageSizeMode.Squeeze;
            // 
            // CompanyName
            // 
            this.CompanyName.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.CompanyName.LocationFloat = new DevExpress.Utils.PointFloat(271F, 15F);
            this.CompanyName.Name = "CompanyName";
            this.CompanyName.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.CompanyName.SizeF = new System.Drawing.SizeF(386.0001F, 42F);
            this.CompanyName.StylePriority.UseFont = false;
            this.CompanyName.StylePriority.UseTextAlignment = false;
            this.CompanyName.Text = "CompanyName";
            this.CompanyName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // TimePeriod
            // 
            this.TimePeriod.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.TimePeriod.LocationFloat = new DevExpress.Utils.PointFloat(271.0017F, 99.00002F);
            this.TimePeriod.Name = "TimePeriod";
            this.TimePeriod.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.TimePeriod.SizeF = new System.Drawing.SizeF(385.9984F, 25F);
            this.TimePeriod.StylePriority.UseFont = false;
            this.TimePeriod.StylePriority.UseTextAlignment = false;
            this.TimePeriod.Text = "TimePeriod";
            this.TimePeriod.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // spLine
            // 
            this.spLine.BorderWidth = 1F;
            this.spLine.LocationFloat = new DevExpress.Utils.PointFloat(0.999999F, 149.8333F);
            this.spLine.Name = "spLine";
            this.spLine.SizeF = new System.Drawing.SizeF(725F, 5F);
            this.spLine.StylePriority.UseBorderWidth = false;
            // 
            // PageTitle
            // 
            this.PageTitle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.PageTitle.LocationFloat = new DevExpress.Utils.PointFloat(271F, 57.00001F);
            this.PageTitle.Name = "PageTitle";
            this.PageTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.PageTitle.SizeF = new System.Drawing.SizeF(386F, 42F);
            this.PageTitle.StylePriority.UseFont = false;
            this.PageTitle.StylePriority.UseTextAlignment = false;
            this.PageTitle.Text = "PageTitle";
            this.PageTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrTable1
            // 
            this.xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(1F, 173.0833F);
            this.xrTable1.Name = "xrTable1";
            this.xrTable1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow1});
            this.xrTable1.SizeF = new System.Drawing.SizeF(725F, 25F);
            // 
            // xrTableRow1
            // 
            this.xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.TipCarNumber,
            this.TipFullName,
            this.TipReDateTime,
            this.TipCarType,
            this.TipDept,
            this.TipBeginDate,
            this.TipEndDate});
            this.xrTableRow1.Name = "xrTableRow1";
            this.xrTableRow1.StylePriority.UseTextAlignment = false;
            this.xrTableRow1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableRow1.Weight = 1D;
            // 
            // TipCarNumber
            // 
            this.TipCarNumber.BackColor = System.Drawing.Color.Transparent;
            this.TipCarNumber.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.TipCarNumber.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TipCarNumber.Name = "TipCarNumber";
            this.TipCarNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.TipCarNumber.StylePriority.UseBackColor = false;
            this.TipCarNumber.StylePriority.UseBorders = false;
            this.TipCarNumber.StylePriority.UseFont = false;
            this.TipCarNumber.Text = "TipCarNumber";
            this.TipCarNumber.Weight = 0.11750792146335742D;
            // 
            // TipFullName
            // 
            this.TipFullName.BackColor = System.Drawing.Color.Transparent;
            this.TipFullName.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.TipFullName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TipFullName.Name = "TipFullName";
            this.TipFullName.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.TipFullName.StylePriority.UseBackColor = false;
            this.TipFullName.StylePriority.UseBorders = false;
            this.TipFullName.StylePriority.UseFont = false;
            this.TipFullName.Text = "TipFullName";
            this.TipFullName.Weight = 0.10207275601816808D;
            // 
            // TipReDateTime
            // 
            this.TipReDateTime.BackColor = System.Drawing.Color.Transparent;
            this.TipReDateTime.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.TipReDateTime.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TipReDateTime.Name = "TipReDateTime";
            this.TipReDateTime.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.TipReDateTime.StylePriority.UseBackColor = false;
            this.TipReDateTime.StylePriority.UseBorders = false;
            this.TipReDateTime.StylePriority.UseFont = false;
            this.TipReDateTime.Text = "TipReDateTime";
            this.TipReDateTime.Weight = 0.1453365308437279D;
            // 
            // TipCarType
            // 
            this.TipCarType.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.TipCarType.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.TipCarType.Name = "TipCarType";
            this.TipCarType.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.TipCarType.StylePriority.UseBorders = false;
            this.TipCarType.StylePriority.UseFont = false;
            this.TipCarType.StylePriority.UsePadding = false;
            this.TipCarType.Text = "TipCarType";
            this.TipCarType.Weight = 0.11401184927342764D;
            // 
            // TipDept
            // 
            this.TipDept.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.TipDept.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.TipDept.Name = "TipDept";
            this.TipDept.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.TipDept.StylePriority.UseBorders = false;
            this.TipDept.StylePriority.UseFont = false;
            this.TipDept.StylePriority.UsePadding = false;
            this.TipDept.Text = "TipDept";
            this.TipDept.Weight = 0.09547853463135492D;
            // 
            // TipBeginDate
            // 
            this.TipBeginDate.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.TipBeginDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.TipBeginDate.Name = "TipBeginDate";
            this.TipBeginDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.TipBeginDate.StylePriority.UseBorders = false;
            this.TipBeginDate.StylePriority.UseFont = false;
            this.TipBeginDate.StylePriority.UsePadding = false;
            this.TipBeginDate.Text = "TipBeginDate";
            this.TipBeginDate.Weight = 0.11155656020428703D;
            // 
            // TipEndDate
            // 
            this.TipEndDate.BackColor = System.Drawing.Color.Transparent;
            this.TipEndDate.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.TipEndDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TipEndDate.Name = "TipEndDate";
            this.TipEndDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.TipEndDate.StylePriority.UseBackColor = false;
            this.TipEndDate.StylePriority.UseBorders = false;
            this.TipEndDate.StylePriority.UseFont = false;
            this.TipEndDate.Text = "TipEndDate";
            this.TipEndDate.Weight = 0.11334619239326323D;
            // 
            // PageInfo
            // 
            this.PageInfo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PageInfo.Format = "Page : {0 } / {1}";
            this.PageInfo.LocationFloat = new DevExpress.Utils.PointFloat(427.0833F, 29F);
            this.PageInfo.Name = "PageInfo";
            this.PageInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.PageInfo.SizeF = new System.Drawing.SizeF(298.9166F, 25F);
            this.PageInfo.StylePriority.UseFont = false;
            this.PageInfo.StylePriority.UseTextAlignment = false;
            this.PageInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.CheckedBy,
            this.ApprovedBy,
            this.PageDateTime,
            this.PageInfo});
            this.PageFooter.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.PageFooter.HeightF = 59.54167F;
            this.PageFooter.Name = "PageFooter";
            this.PageFooter.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.PageFooter.StylePriority.UseFont = false;
            this.PageFooter.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // CheckedBy
            // 
            this.CheckedBy.LocationFloat = new DevExpress.Utils.PointFloat(0.999999F, 0F);
            this.CheckedBy.Name = "CheckedBy";
            this.CheckedBy.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.CheckedBy.SizeF = new System.Drawing.SizeF(352.0833F, 23F);
            this.CheckedBy.StylePriority.UseTextAlignment = false;
            this.CheckedBy.Text = "CheckedBy";
            this.CheckedBy.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // ApprovedBy
            // 
            this.ApprovedBy.LocationFloat = new DevExpress.Utils.PointFloat(427.0833F, 0F);
            this.ApprovedBy.Name = "ApprovedBy";
            this.ApprovedBy.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.ApprovedBy.SizeF = new System.Drawing.SizeF(297.9167F, 23F);
            this.ApprovedBy.StylePriority.UseTextAlignment = false;
            this.ApprovedBy.Text = "ApprovedBy";
            this.ApprovedBy.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // PageDateTime
            // 
            this.PageDateTime.LocationFloat = new DevExpress.Utils.PointFloat(0F, 29F);
            this.PageDateTime.Name = "PageDateTime";
            this.PageDateTime.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.PageDateTime.SizeF = new System.Drawing.SizeF(353.0833F, 25F);
            this.PageDateTime.Text = "PageDateTime";
            // 
            // GroupHeader1
            // 
            this.GroupHeader1.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.GroupHeader1.HeightF = 0F;
            this.GroupHeader1.Name = "GroupHeader1";
            this.GroupHeader1.StylePriority.UseFont = false;
            // 
            // GroupFooter1
            // 
            this.GroupFooter1.HeightF = 0F;
            this.GroupFooter1.Name = "GroupFooter1";
            // 
            // xrControlStyle1
            // 
            this.xrControlStyle1.BackColor = System.Drawing.Color.White;
            this.xrControlStyle1.Name = "xrControlStyle1";
            // 
            // xrControlStyle2
            // 
            this.xrControlStyle2.BackColor = System.Drawing.SystemColors.HighlightText;
            this.xrControlStyle2.Name = "xrControlStyle2";
            // 
            // topMarginBand1
            // 
            this.topMarginBand1.HeightF = 50F;
            this.topMarginBand1.Name = "topMarginBand1";
            // 
            // bottomMarginBand1
            // 
            this.bottomMarginBand1.HeightF = 23F;
            this.bottomMarginBand1.Name = "bottomMarginBand1";
            // 
            // CarIssueReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.PageHeader,
            this.PageFooter,
            this.GroupHeader1,
            this.GroupFooter1,
            this.topMarginBand1,
            this.bottomMarginBand1});
            this.Margins = new System.Drawing.Printing.Margins(50, 48, 50, 23);
            this.PageHeight = 1169;
            this.PageWidth = 827;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.StyleSheet.AddRange(new DevExpress.XtraReports.UI.XRControlStyle[] {
            this.xrControlStyle1,
            this.xrControlStyle2});
            this.Version = "14.1";
            ((System.ComponentModel.ISupportInitialize)(this.xrTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
