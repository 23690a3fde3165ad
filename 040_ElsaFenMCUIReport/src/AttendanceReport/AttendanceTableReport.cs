/*
 * Column captions and data cells live in two parallel table rows, both filled in the same order by
 * AddColumn. Matching lists of resource keys and field names let InitReport localize caption i and
 * bind data cell i to field i by index. InitReport must run after every AddColumn call and before
 * PriviewReport, because CreateDocument renders whatever texts and bindings exist at that moment.
 * Until then, captions show their raw resource keys and the footer labels stay empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using ElsaFen.Common.Entities;
using Framework.Delegate;
using Framework.Language;
using Framework.Utility;

namespace ElsaFen.MC.UI.Report.AttendanceReport
{
    /// <summary>
    /// 表格式考勤报表的公共版面：页眉是公司名称、标题、时间段、分隔线和列标题，每条数据一行，
    /// 页脚是打印时间、记录数、页码和审核/批准签名。子类在构造时用 AddColumn 加列，
    /// 在 GetReportData 中取数。
    /// </summary>
    public abstract class AttendanceTableReport : XtraReport
    {
        /// <summary>
        /// 设置最大值
        /// </summary>
        public OneParamHandler<int> setMaxValue;

        /// <summary>
        /// 累加值
        /// </summary>
        public NoParamsHandler increment;

        public XRPageInfo PageInfo = new XRPageInfo();
        /// <summary>
        /// PageTitle's text is not set anywhere in this class.
        /// </summary>
        public XRLabel PageTitle = new XRLabel();
        public XRLabel PageDateTime = new XRLabel();
        public XRLabel CompanyName = new XRLabel();
        public XRLabel TimePeriod = new XRLabel();
        private XRLabel CheckedBy = new XRLabel();
        private XRLabel ApprovedBy = new XRLabel();
        private XRLine spLine = new XRLine();
        private XRTableRow xrTableRow1 = new XRTableRow();
        private XRTableRow xrTableRow2 = new XRTableRow();
        /// <summary>
        /// tipKeys[i] and fields[i] describe column i, matching cell i of xrTableRow1 and
        /// xrTableRow2.
        /// </summary>
        private List<string> tipKeys = new List<string>();
        private List<string> fields = new List<string>();

        protected ResourcesManagement crm = Language.GetLanguageRes();

        protected AttendanceTableReport()
        {
            InitializeComponent();
        }

        public abstract object GetReportData(AttendanceReportTemplateEntity templateEntity);

        /// <summary>
        /// 加一列：列标题取资源 tipKey，数据取 field 字段，evaluate 可格式化显示值。
        /// </summary>
        protected void AddColumn(string tipKey, string field, double weight, BindingEventHandler evaluate)
        {
            // Weight is a relative share of the table's 725-unit width, so two columns weighted 1
            // and 3 get 181.25 and 543.75. The caption shows its raw key until InitReport
            // localizes it.
            XRTableCell tip = new XRTableCell { Name = "Tip" + field, Text = tipKey, Weight = weight, Borders = BorderSide.All };
            tip.Font = new Font("Tahoma", 9.75F, FontStyle.Bold);
            tip.Padding = new PaddingInfo(3, 2, 0, 0, 100F);
            // Only the first data cell draws its left edge, so neighbouring cells share one line.
            XRTableCell cell = new XRTableCell { Name = field, Text = field, Weight = weight };
            // With three columns the data borders are Left|Right|Bottom, then Right|Bottom twice.
            cell.Borders = (fields.Count == 0 ? BorderSide.Left : BorderSide.None) | BorderSide.Right | BorderSide.Bottom;
            cell.Padding = new PaddingInfo(3, 2, 0, 0, 100F);
            if (evaluate != null) cell.EvaluateBinding += evaluate;
            xrTableRow1.Cells.Add(tip);
            xrTableRow2.Cells.Add(cell);
            tipKeys.Add(tipKey);
            fields.Add(field);
        }

        /// <summary>
        /// paramters must expose fromDate and toDate; data must hold every column added.
        /// </summary>
        public void InitReport(DataTable data, dynamic paramters)
        {
            // Because paramters is dynamic, a missing fromDate or toDate fails only at run time,
            // when this line executes.
            TimePeriod.Text = string.Format("{0} {1} {2} {3}", crm.GetString("TipFrom", ""), ReportDateTimeFormat.GetReportDateString(ReportDateTimeFormat.convertToDateTime(paramters.fromDate)), crm.GetString("TipTo", ""), ReportDateTimeFormat.GetReportDateString(ReportDateTimeFormat.convertToDateTime(paramters.toDate)));
            for (int i = 0; i < fields.Count; i++)
            {
                xrTableRow2.Cells[i].DataBindings.Add("Text", data, fields[i]);
                xrTableRow1.Cells[i].Text = crm.GetString(tipKeys[i], "");
            }
            // The record count is every row of data, so 42 rows print as the TotalRecord text
            // followed by 42.
            PageDateTime.Text = crm.GetString("TipPageDateTime", "") + ReportDateTimeFormat.GetReportDateTimeString(DateTime.Now) + crm.GetString("TotalRecord", "") + data.Rows.Count;
            // Replaces the default page format set in InitializeComponent.
            PageInfo.Format = crm.GetString("TipPageInfo", "");
            CheckedBy.Text = crm.GetString("CheckedBy", "Checked By");
            ApprovedBy.Text = crm.GetString("ApprovedBy", "Approved By");
            CompanyName.Text = EnvironmentInfo.CurrentSystemInfo.CompanyName;
        }

        /// <summary>
        /// 生成报表文档，供预览显示。
        /// </summary>
        public void PriviewReport()
        {
            // Renders with whatever texts and bindings exist now, so InitReport must have run
            // first.
            CreateDocument();
        }

        /// <summary>
        /// 日期时间列，空值保持为空。
        /// </summary>
        protected void DateTime_EvaluateBinding(object sender, BindingEventArgs e)
        {
            // DBNull.Value.ToString() is empty, so database nulls fall through unchanged.
            if (e.Value != null && !string.IsNullOrEmpty(e.Value.ToString()))
            {
                e.Value = ReportDateTimeFormat.GetReportDateTimeString(ReportDateTimeFormat.convertToDateTime(e.Value));
            }
        }

        /// <summary>
        /// 日期列，空值保持为空。
        /// </summary>
        protected void Date_EvaluateBinding(object sender, BindingEventArgs e)
        {
            if (e.Value != null && !string.IsNullOrEmpty(e.Value.ToString()))
            {
                e.Value = ReportDateTimeFormat.GetReportDateString(ReportDateTimeFormat.convertToDateTime(e.Value));
            }
        }

        /// <summary>
        /// 金额保留两位小数，如 5 为 "5.00"。
        /// </summary>
        protected void Money_EvaluateBinding(object sender, BindingEventArgs e)
        {
            if (e.Value != null && !string.IsNullOrEmpty(e.Value.ToString()))
            {
                // No group separator is used, so 1234.5 shows as 1234.50. A value that is not
                // numeric makes Convert.ToDecimal throw.
                e.Value = Convert.ToDecimal(e.Value).ToString("#0.00");
            }
        }

        /// <summary>
        /// The caption table sits at y 173 with height 25, ending exactly at the bottom of the
        /// 198-high page header. Page width 827 less the 50 and 50 margins leaves 727, which holds
        /// every 725-wide item placed at x 1.
        /// </summary>
        private void InitializeComponent()
        {
            DetailBand Detail = new DetailBand { Name = "Detail", HeightF = 25F };
            PageHeaderBand PageHeader = new PageHeaderBand { Name = "PageHeader", HeightF = 198F };
            PageFooterBand PageFooter = new PageFooterBand { Name = "PageFooter", HeightF = 60F };
            XRTable xrTable1 = new XRTable { Name = "xrTable1", LocationFloat = new DevExpress.Utils.PointFloat(1F, 173F), SizeF = new SizeF(725F, 25F) };
            XRTable xrTable2 = new XRTable { Name = "xrTable2", LocationFloat = new DevExpress.Utils.PointFloat(1F, 0F), SizeF = new SizeF(725F, 25F) };
            xrTable2.Font = new Font("Tahoma", 9.75F);
            xrTable1.Rows.Add(xrTableRow1);
            xrTable2.Rows.Add(xrTableRow2);
            // The labels span the separator line's width, so their centred text is centred on the page.
            CompanyName.Font = new Font("Tahoma", 20F, FontStyle.Bold);
            CompanyName.LocationFloat = new DevExpress.Utils.PointFloat(1F, 15F);
            CompanyName.SizeF = new SizeF(725F, 42F);
            PageTitle.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            PageTitle.LocationFloat = new DevExpress.Utils.PointFloat(1F, 57F);
            PageTitle.SizeF = new SizeF(725F, 42F);
            TimePeriod.Font = new Font("Tahoma", 9.75F, FontStyle.Bold);
            TimePeriod.LocationFloat = new DevExpress.Utils.PointFloat(1F, 99F);
            TimePeriod.SizeF = new SizeF(725F, 25F);
            foreach (XRLabel label in new[] { CompanyName, PageTitle, TimePeriod }) label.TextAlignment = TextAlignment.MiddleCenter;
            CompanyName.Name = "CompanyName";
            PageTitle.Name = "PageTitle";
            TimePeriod.Name = "TimePeriod";
            spLine.Name = "spLine";
            spLine.LineWidth = 2;
            spLine.LocationFloat = new DevExpress.Utils.PointFloat(1F, 150F);
            spLine.SizeF = new SizeF(725F, 5F);
            PageHeader.Controls.AddRange(new XRControl[] { CompanyName, PageTitle, TimePeriod, spLine, xrTable1 });
            Detail.Controls.Add(xrTable2);
            CheckedBy.Name = "CheckedBy";
            CheckedBy.SizeF = new SizeF(352F, 23F);
            ApprovedBy.Name = "ApprovedBy";
            ApprovedBy.LocationFloat = new DevExpress.Utils.PointFloat(427F, 0F);
            ApprovedBy.SizeF = new SizeF(298F, 23F);
            PageDateTime.Name = "PageDateTime";
            PageDateTime.LocationFloat = new DevExpress.Utils.PointFloat(0F, 29F);
            PageDateTime.SizeF = new SizeF(353F, 25F);
            PageInfo.Name = "PageInfo";
            PageInfo.Format = "Page : {0 } / {1}";
            PageInfo.LocationFloat = new DevExpress.Utils.PointFloat(427F, 29F);
            PageInfo.SizeF = new SizeF(299F, 25F);
            PageInfo.TextAlignment = TextAlignment.TopRight;
            PageFooter.Controls.AddRange(new XRControl[] { CheckedBy, ApprovedBy, PageDateTime, PageInfo });
            Bands.AddRange(new Band[] { new TopMarginBand { Name = "topMarginBand1", HeightF = 50F }, PageHeader, Detail, PageFooter, new BottomMarginBand { Name = "bottomMarginBand1", HeightF = 23F } });
            Margins = new System.Drawing.Printing.Margins(50, 50, 50, 23);
            PageHeight = 1169;
            PageWidth = 827;
            PaperKind = System.Drawing.Printing.PaperKind.A4;
        }
    }
}
