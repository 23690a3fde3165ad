/*
 * Lays out a blank A4 portrait report with empty header and detail bands, a bold centred title,
 * and a footer that holds a date label and a "Page: n / total" counter. The 727 title width equals
 * the 827 page width less both 50 margins, and the footer pair also ends at that edge.
 */
using System.Drawing;
using DevExpress.XtraReports.UI;

namespace ElsaFen.UI.Report.EmployeeReport
{
    /// <summary>
    /// 人员信息报表，按选择的列排版：ReportBuilderHelper.GenerateReportDetail 把表头放进
    /// ReportHeader、把数据行放进 Detail，交替行用 EvenStyle/OddStyle。
    /// </summary>
    public class EmployeeReportFormat : XtraReport
    {
        private TopMarginBand topMarginBand1;
        private PageHeaderBand PageHeader;
        private ReportHeaderBand ReportHeader;
        private DetailBand Detail;
        private PageFooterBand PageFooter;
        private BottomMarginBand bottomMarginBand1;
        private XRControlStyle EvenStyle;
        private XRControlStyle OddStyle;
        public XRLabel PageTitle;
        public XRLabel PageDateTime;
        public XRPageInfo PageInfo;

        public EmployeeReportFormat()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            topMarginBand1 = new TopMarginBand();
            PageHeader = new PageHeaderBand();
            ReportHeader = new ReportHeaderBand();
            Detail = new DetailBand();
            PageFooter = new PageFooterBand();
            bottomMarginBand1 = new BottomMarginBand();
            EvenStyle = new XRControlStyle();
            OddStyle = new XRControlStyle();
            PageTitle = new XRLabel();
            PageDateTime = new XRLabel();
            PageInfo = new XRPageInfo();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // PageTitle
            // 
            PageTitle.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            PageTitle.LocationFloat = new DevExpress.Utils.PointFloat(0F, 10F);
            PageTitle.Name = "PageTitle";
            PageTitle.SizeF = new SizeF(727F, 34F);
            PageTitle.Text = "PageTitle";
            PageTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            PageHeader.Controls.Add(PageTitle);
            PageHeader.HeightF = 50F;
            PageHeader.Name = "PageHeader";
            ReportHeader.HeightF = 20F;
            ReportHeader.Name = "ReportHeader";
            Detail.HeightF = 20F;
            Detail.Name = "Detail";
            // 
            // PageDateTime / PageInfo
            // 
            PageDateTime.LocationFloat = new DevExpress.Utils.PointFloat(0F, 10F);
            PageDateTime.Name = "PageDateTime";
            PageDateTime.SizeF = new SizeF(355F, 25F);
            PageDateTime.Text = "PageDateTime";
            PageInfo.Format = "Page: {0} / {1}";
            PageInfo.LocationFloat = new DevExpress.Utils.PointFloat(430F, 10F);
            PageInfo.Name = "PageInfo";
            PageInfo.SizeF = new SizeF(297F, 25F);
            PageInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            PageFooter.Controls.AddRange(new XRControl[] { PageDateTime, PageInfo });
            PageFooter.HeightF = 40F;
            PageFooter.Name = "PageFooter";
            topMarginBand1.HeightF = 50F;
            topMarginBand1.Name = "topMarginBand1";
            bottomMarginBand1.HeightF = 23F;
            bottomMarginBand1.Name = "bottomMarginBand1";
            EvenStyle.BackColor = Color.White;
            EvenStyle.Name = "EvenStyle";
            OddStyle.BackColor = Color.FromArgb(243, 245, 240);
            OddStyle.Name = "OddStyle";
            // 
            // EmployeeReportFormat
            // 
            Bands.AddRange(new Band[] { topMarginBand1, PageHeader, ReportHeader, Detail, PageFooter, bottomMarginBand1 });
            Margins = new System.Drawing.Printing.Margins(50, 50, 50, 23);
            PageHeight = 1169;
            PageWidth = 827;
            PaperKind = System.Drawing.Printing.PaperKind.A4;
            StyleSheet.AddRange(new XRControlStyle[] { EvenStyle, OddStyle });
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
