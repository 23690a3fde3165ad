/*
 * Builds a DevExpress report with one row per record, showing park name, user name, date and four
 * charge amounts. GetReportData loads the rows from the business layer for the template's date
 * range, choosing the database type from Common.ini, and reports the row count through
 * setMaxValue. InitReport then binds that table to the detail cells, fills the localized header,
 * footer and period texts, and stretches the title labels to the separator line. PriviewReport
 * renders the document, and the EvaluateBinding handlers reformat dates and amounts as each row is
 * printed.
 */
#region

using System;
using System.Data;
using System.Drawing;
using DevExpress.XtraReports.UI;
using Framework.Language;
using Framework.Utility;
using Convert = System.Convert;

#endregion

namespace ElsaFen.MC.UI.Report.AttendanceReport
{
    public class CarChargeTJReport : XtraReport
    {
        /// <summary>
        /// 设置最大值
        /// </summary>
        public Framework.Delegate.OneParamHandler<int> setMaxValue;

        /// <summary>
        /// 累加值
        /// </summary>
        public Framework.Delegate.NoParamsHandler increment;

        private DetailBand Detail;
        private PageHeaderBand PageHeader;
        private PageFooterBand PageFooter;
        public XRPageInfo PageInfo;
        public XRLabel PageTitle;
        private XRLine spLine;
        private XRTable xrTable2;
        private XRTableRow xrTableRow2;
        public XRTableCell ParkName;
        private GroupHeaderBand GroupHeader1;
        private XRTable xrTable1;
        private XRTableRow xrTableRow1;
        private GroupFooterBand GroupFooter1;
        public XRTableCell UserName;
        public XRTableCell DateTime;
        public XRTableCell Charge1;
        public XRTableCell TipParkName;
        public XRTableCell TipUserName;
        public XRTableCell TipOptTime;
        public XRTableCell TipCharge1;
        private XRControlStyle xrControlStyle1;
        private XRControlStyle xrControlStyle2;
        private TopMarginBand topMarginBand1;
        private BottomMarginBand bottomMarginBand1;
        public XRLabel PageDateTime;
        private XRLabel CheckedBy;
        private XRLabel ApprovedBy;
        private XRPictureBox PictureBoxCompanyLogo;
        public XRLabel CompanyName;
        public XRLabel TimePeriod;
        private XRTableCell TipCharge2;
        private XRTableCell TipCharge3;
        private XRTableCell TipCharge4;
        private XRTableCell Charge2;
        private XRTableCell Charge3;
        private XRTableCell Charge4;

        /// <summary>
        /// Resource lookup behind every localized caption set in InitReport; each text is fetched
        /// by key.
        /// </summary>
        protected Framework.Language.ResourcesManagement crm = Language.GetLanguageRes();

        private string PunchTypeNormal = string.Empty;
        private string PunchTypeManual = string.Empty;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="CarChargeTJReport" /> class.
        /// </summary>
        public CarChargeTJReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs per row for the date cell. Null values and values whose string form is empty, which
        /// includes DBNull, are left untouched, so blank dates print blank instead of reaching
        /// convertToDateTime.
        /// </summary>
        private void DateTime_EvaluateBinding(object sender, BindingEventArgs e)
        {
            if (e.Value != null)
            {
                if (!string.IsNullOrEmpty(e.Value.ToString()))
                {
                    e.Value = ReportDateTimeFormat.GetReportDateString(ReportDateTimeFormat.convertToDateTime(e.Value));
                }
            }
        }


        #region 数据绑定

		public object GetReportData(ElsaFen.Common.Entities.AttendanceReportTemplateEntity templateEntity)
		{
			// Like the query screen, only "MSSQLDAL" under [Net] DAL in Common.ini selects the SQL Server query.
			Framework.Global.Utilities.INIHelper helper = new Framework.Global.Utilities.INIHelper(System.Windows.Forms.Application.StartupPath + "/Common.ini");
			// The comparison is an exact, case-sensitive string match, so a missing key or
			// "mssqldal" falls through to Postgres.
			Framework.ModelBase.ServerType serverType = helper.ReadValue("Net", "DAL") == "MSSQLDAL" ? Framework.ModelBase.ServerType.MSSQL : Framework.ModelBase.ServerType.Postgres;
			DataTable dt = new ElsaFen.MC.BLL.DeviceRecord.RecordOut().GetReportChargeTJ("", ReportDateTimeFormat.convertToDateTime(templateEntity.FormDate), ReportDateTimeFormat.convertToDateTime(templateEntity.ToDate), serverType);
			// setMaxValue must be set before this is called; it receives the row count.
			setMaxValue(dt.Rows.Count);
			return dt;
		}

		/// <summary>
		/// Expects the table returned by GetReportData and a dynamic object with fromDate and
		/// toDate members. These members are resolved only at run time, so a missing one fails here
		/// rather than at compile time. Call this before PriviewReport so the bindings and texts
		/// exist when the document is built.
		/// </summary>
		public void InitReport(DataTable data, dynamic paramters)
		{
			//bind data
            TimePeriod.Text = string.Format("{0} {1} {2} {3}", crm.GetString("TipFrom", ""), ReportDateTimeFormat.GetReportDateString(ReportDateTimeFormat.convertToDateTime(paramters.fromDate)), crm.GetString("TipTo", ""), ReportDateTimeFormat.GetReportDateString(ReportDateTimeFormat.convertToDateTime(paramters.toDate)));
			// Each data member must match a column name in the query result, or the cell has
			// nothing to show.
			ParkName.DataBindings.Add("Text", data, "parkName");
			UserName.DataBindings.Add("Text", data, "userName");
			DateTime.DataBindings.Add("Text", data, "TJDate");
			Charge1.DataBindings.Add("Text", data, "Charge1");
            Charge2.DataBindings.Add("Text", data, "Charge2");
            Charge3.DataBindings.Add("Text", data, "Charge3");
            Charge4.DataBindings.Add("Text", data, "Charge4");

			//set title value
			TipParkName.Text = crm.GetString("TipParkName", "");
			TipUserName.Text = crm.GetString("TipUserName", "");
			TipOptTime.Text = crm.GetString("TipOptTime", "");
			TipCharge1.Text = crm.GetString("TipCharge1", "");
            TipCharge2.Text = crm.GetString("TipCharge2", "");
            TipCharge3.Text = crm.GetString("TipCharge3", "");
            TipCharge4.Text = crm.GetString("TipCharge4", "");
			//set pagefooter value
            PageDateTime.Text = crm.GetString("TipPageDateTime", "") + ReportDateTimeFormat.GetReportDateTimeString(System.DateTime.Now) + crm.GetString("TotalRecord","") + data.Rows.Count;
			PageInfo.Format = crm.GetString("TipPageInfo", "");
			CheckedBy.Text = crm.GetString("CheckedBy", "Checked By");
			ApprovedBy.Text = crm.GetString("ApprovedBy", "Approved By");


			bool customSetBounds = false;
			Image image = null;

			CompanyName.Text = ElsaFen.Common.Entities.EnvironmentInfo.CurrentSystemInfo.CompanyName;

			PictureBoxCompanyLogo.Image = image;

			//重新设置公司名称，报表标题，报表时间范围 Location&Leftf属性
			if (customSetBounds == false)
			{
				// The header labels start at x=271 with a width of about 386. Copying the line's
				// bounds (x=1, width 725) makes their centered text center across the full table
				// width.
				CompanyName.LeftF = spLine.LeftF;
				CompanyName.WidthF = spLine.WidthF;

				PageTitle.LeftF = spLine.LeftF;
				PageTitle.WidthF = spLine.WidthF;

				TimePeriod.LeftF = spLine.LeftF;
				TimePeriod.WidthF = spLine.WidthF;
			}
		}
        #endregion

        private void RecordType_EvaluateBinding(object sender, BindingEventArgs e)
        {

        }

        /// <summary>
        /// 金额格式化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Charge1_EvaluateBinding(object sender, BindingEventArgs e)
        {
            // Shared by all four charge cells. Null and empty values, including DBNull, are
            // skipped. Others are parsed as decimal and given two fixed decimals: 5 becomes "5.00"
            // and 1234.5 becomes "1234.50". A non-numeric string throws here.
            if (e.Value != null)
            {
                if (!string.IsNullOrEmpty(e.Value.ToString()))
                {
                    e.Value = Convert.ToDecimal(e.Value).ToString("#0.00");
                }
            }
        }

        /// <summary>
        /// 生成报表文档，供预览显示。
        /// </summary>
        public void PriviewReport()
        {
            // Builds the pages from the current bindings; changes made after this call need
            // another CreateDocument to appear.
            CreateDocument();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The header row and the detail row use near-equal cell weights, such as about 0.200 for
        /// the date column, so captions line up over their data. The even and odd styles alternate
        /// the detail row backgrounds.
        /// </summary>
        private void InitializeComponent()
        {
            Detail = new DetailBand();
            xrTable2 = new XRTable();
            xrTableRow2 = new XRTableRow();
            ParkName = new XRTableCell();
            UserName = new XRTableCell();
            DateTime = new XRTableCell();
            Charge1 = new XRTableCell();
            Charge2 = new XRTableCell();
            Charge3 = new XRTableCell();
            Charge4 = new XRTableCell();
            PageHeader = new PageHeaderBand();
            PictureBoxCompanyLogo = new XRPictureBox();
            CompanyName = new XRLabel();
            TimePeriod = new XRLabel();
            spLine = new XRLine();
            PageTitle = new XRLabel();
            xrTable1 = new XRTable();
            xrTableRow1 = new XRTableRow();
            TipParkName = new XRTableCell();
            TipUserName = new XRTableCell();
            TipOptTime = new XRTableCell();
            TipCharge1 = new XRTableCell();
            TipCharge2 = new XRTableCell();
            TipCharge3 = new XRTableCell();
            TipCharge4 = new XRTableCell();
            PageInfo = new XRPageInfo();
            PageFooter = new PageFooterBand();
            CheckedBy = new XRLabel();
            ApprovedBy = new XRLabel();
            PageDateTime = new XRLabel();
            GroupHeader1 = new GroupHeaderBand();
            GroupFooter1 = new GroupFooterBand();
            xrControlStyle1 = new XRControlStyle();
            xrControlStyle2 = new XRControlStyle();
            topMarginBand1 = new TopMarginBand();
            bottomMarginBand1 = new BottomMarginBand();
            ((System.ComponentModel.ISupportInitialize)(xrTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xrTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            Detail.Controls.AddRange(new XRControl[] {
            xrTable2});
            Detail.EvenStyleName = "xrControlStyle1";
            Detail.HeightF = 25F;
            Detail.MultiColumn.Layout = DevExpress.XtraPrinting.ColumnLayout.AcrossThenDown;
            Detail.Name = "Detail";
            Detail.OddStyleName = "xrControlStyle2";
            Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrTable2
            // 
            xrTable2.BackColor = SystemColors.ActiveCaptionText;
            xrTable2.Font = new Font("Tahoma", 9.75F);
            xrTable2.LocationFloat = new DevExpress.Utils.PointFloat(1F, 0F);
            xrTable2.Name = "xrTable2";
            xrTable2.Rows.AddRange(new XRTableRow[] {
            xrTableRow2});
            xrTable2.SizeF = new SizeF(725F, 25F);
            xrTable2.StylePriority.UseBackColor = false;
            xrTable2.StylePriority.UseFont = false;
            xrTable2.StylePriority.UseTextAlignment = false;
            xrTable2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrTableRow2
            // 
            xrTableRow2.Cells.AddRange(new XRTableCell[] {
            ParkName,
            UserName,
            DateTime,
            Charge1,
            Charge2,
            Charge3,
            Charge4});
            xrTableRow2.Name = "xrTableRow2";
            xrTableRow2.StylePriority.UseTextAlignment = false;
            xrTableRow2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableRow2.Weight = 1D;
            // 
            // ParkName
            // 
            ParkName.BackColor = Color.Transparent;
            ParkName.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            ParkName.EvenStyleName = "xrControlStyle1";
            ParkName.Font = new Font("Tahoma", 9.75F);
            ParkName.Multiline = true;
            ParkName.Name = "ParkName";
            ParkName.OddStyleName = "xrControlStyle2";
            ParkName.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            ParkName.StylePriority.UseBorders = false;
            ParkName.StylePriority.UseFont = false;
            ParkName.StylePriority.UsePadding = false;
            ParkName.Text = "ParkName";
            ParkName.Weight = 0.11176572981935336D;
            // 
            // UserName
            // 
            UserName.BackColor = Color.Transparent;
            UserName.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            UserName.EvenStyleName = "xrControlStyle1";
            UserName.Font = new Font("Tahoma", 9.75F);
            UserName.Multiline = true;
            UserName.Name = "UserName";
            UserName.OddStyleName = "xrControlStyle2";
            UserName.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            UserName.StylePriority.UseBorders = false;
            UserName.StylePriority.UseFont = false;
            UserName.StylePriority.UsePadding = false;
            UserName.Text = "UserName";
            UserName.Weight = 0.10896342980274834D;
            // 
            // DateTime
            // 
            DateTime.BackColor = Color.Transparent;
            DateTime.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            DateTime.EvenStyleName = "xrControlStyle1";
            DateTime.Font = new Font("Tahoma", 9.75F);
            DateTime.Multiline = true;
            DateTime.Name = "DateTime";
            DateTime.OddStyleName = "xrControlStyle2";
            DateTime.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            DateTime.StylePriority.UseBorders = false;
            DateTime.StylePriority.UseFont = false;
            DateTime.StylePriority.UsePadding = false;
            DateTime.Text = "DateTime";
            DateTime.Weight = 0.2003747178013061D;
            DateTime.EvaluateBinding += new BindingEventHandler(DateTime_EvaluateBinding);
            // 
            // Charge1
            // 
            Charge1.BackColor = Color.Transparent;
            Charge1.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            Charge1.EvenStyleName = "xrControlStyle1";
            Charge1.Font = new Font("Tahoma", 9.75F);
            Charge1.Multiline = true;
            Charge1.Name = "Charge1";
            Charge1.OddStyleName = "xrControlStyle2";
            Charge1.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            Charge1.StylePriority.UseBorders = false;
            Charge1.StylePriority.UseFont = false;
            Charge1.StylePriority.UsePadding = false;
            Charge1.Text = "Charge1";
            Charge1.Weight = 0.09471753726555532D;
            Charge1.EvaluateBinding += new BindingEventHandler(Charge1_EvaluateBinding);
            // 
            // Charge2
            // 
            Charge2.BackColor = Color.Transparent;
            Charge2.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            Charge2.Name = "Charge2";
            Charge2.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            Charge2.StylePriority.UseBackColor = false;
            Charge2.StylePriority.UseBorders = false;
            Charge2.StylePriority.UsePadding = false;
            Charge2.Text = "Charge2";
            Charge2.Weight = 0.09121322234127664D;
            Charge2.EvaluateBinding += new BindingEventHandler(Charge1_EvaluateBinding);
            // 
            // Charge3
            // 
            Charge3.BackColor = Color.Transparent;
            Charge3.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            Charge3.Name = "Charge3";
            Charge3.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            Charge3.StylePriority.UseBackColor = false;
            Charge3.StylePriority.UseBorders = false;
            Charge3.StylePriority.UsePadding = false;
            Charge3.Text = "Charge3";
            Charge3.Weight = 0.09613785389867321D;
            Charge3.EvaluateBinding += new BindingEventHandler(Charge1_EvaluateBinding);
            // 
            // Charge4
            // 
            Charge4.BackColor = Color.Transparent;
            Charge4.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            Charge4.Name = "Charge4";
            Charge4.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            Charge4.StylePriority.UseBackColor = false;
            Charge4.StylePriority.UseBorders = false;
            Charge4.StylePriority.UsePadding = false;
            Charge4.Text = "Charge4";
            Charge4.Weight = 0.09613785389867321D;
            Charge4.EvaluateBinding += new BindingEventHandler(Charge1_EvaluateBinding);
            // 
            // PageHeader
            // 
            PageHeader.Controls.AddRange(new XRControl[] {
            PictureBoxCompanyLogo,
            CompanyName,
            TimePeriod,
            spLine,
            PageTitle,
            xrTable1});
            PageHeader.Font = new Font("Tahoma", 9.75F);
            PageHeader.HeightF = 198.0833F;
            PageHeader.Name = "PageHeader";
            PageHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            PageHeader.StylePriority.UseFont = false;
            PageHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // PictureBoxCompanyLogo
            // 
            PictureBoxCompanyLogo.LocationFloat = new DevExpress.Utils.PointFloat(0.999999F, 0F);
            PictureBoxCompanyLogo.Name = "PictureBoxCompanyLogo";
            PictureBoxCompanyLogo.SizeF = new SizeF(80F, 145F);
            PictureBoxCompanyLogo.Sizing = DevExpress.XtraPrinting.ImageSizeMode.Squeeze;
            // 
            // CompanyName
            // 
            CompanyName.Font = new Font("Tahoma", 20F, FontStyle.Bold);
            CompanyName.LocationFloat = new DevExpress.Utils.PointFloat(271F, 15F);
            CompanyName.Name = "CompanyName";
            CompanyName.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            CompanyName.SizeF = new SizeF(386.0001F, 42F);
            CompanyName.StylePriority.UseFont = false;
            CompanyName.StylePriority.UseTextAlignment = false;
            CompanyName.Text = "CompanyName";
            CompanyName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // TimePeriod
            // 
            TimePeriod.Font = new Font("Tahoma", 9.75F, FontStyle.Bold);
            TimePeriod.LocationFloat = new DevExpress.Utils.PointFloat(271.0017F, 99.00002F);
            TimePeriod.Name = "TimePeriod";
            TimePeriod.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            TimePeriod.SizeF = new SizeF(385.9984F, 25F);
            TimePeriod.StylePriority.UseFont = false;
            TimePeriod.StylePriority.UseTextAlignment = false;
            TimePeriod.Text = "TimePeriod";
            TimePeriod.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // spLine
            // 
            spLine.BorderWidth = 1F;
            spLine.LineWidth = 2;
            spLine.LocationFloat = new DevExpress.Utils.PointFloat(0.999999F, 149.8333F);
            spLine.Name = "spLine";
            spLine.SizeF = new SizeF(725F, 5F);
            spLine.StylePriority.UseBorderWidth = false;
            // 
            // PageTitle
            // 
            PageTitle.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            PageTitle.LocationFloat = new DevExpress.Utils.PointFloat(271F, 57.00001F);
            PageTitle.Name = "PageTitle";
            PageTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            PageTitle.SizeF = new SizeF(386F, 42F);
            PageTitle.StylePriority.UseFont = false;
            PageTitle.StylePriority.UseTextAlignment = false;
            PageTitle.Text = "PageTitle";
            PageTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrTable1
            // 
            xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(1F, 173.0833F);
            xrTable1.Name = "xrTable1";
            xrTable1.Rows.AddRange(new XRTableRow[] {
            xrTableRow1});
            xrTable1.SizeF = new SizeF(725F, 25F);
            // 
            // xrTableRow1
            // 
            xrTableRow1.Cells.AddRange(new XRTableCell[] {
            TipParkName,
            TipUserName,
            TipOptTime,
            TipCharge1,
            TipCharge2,
            TipCharge3,
            TipCharge4});
            xrTableRow1.Name = "xrTableRow1";
            xrTableRow1.StylePriority.UseTextAlignment = false;
            xrTableRow1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableRow1.Weight = 1D;
            // 
            // TipParkName
            // 
            TipParkName.BackColor = Color.Transparent;
            TipParkName.Borders = DevExpress.XtraPrinting.BorderSide.All;
            TipParkName.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            TipParkName.Name = "TipParkName";
            TipParkName.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            TipParkName.StylePriority.UseBackColor = false;
            TipParkName.StylePriority.UseBorders = false;
            TipParkName.StylePriority.UseFont = false;
            TipParkName.StylePriority.UsePadding = false;
            TipParkName.Text = "TipParkName";
            TipParkName.Weight = 0.11176574664212294D;
            // 
            // TipUserName
            // 
            TipUserName.BackColor = Color.Transparent;
            TipUserName.Borders = DevExpress.XtraPrinting.BorderSide.All;
            TipUserName.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            TipUserName.Name = "TipUserName";
            TipUserName.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            TipUserName.StylePriority.UseBackColor = false;
            TipUserName.StylePriority.UseBorders = false;
            TipUserName.StylePriority.UseFont = false;
            TipUserName.StylePriority.UsePadding = false;
            TipUserName.Text = "TipUserName";
            TipUserName.Weight = 0.10896340449601949D;
            // 
            // TipOptTime
            // 
            TipOptTime.BackColor = Color.Transparent;
            TipOptTime.Borders = DevExpress.XtraPrinting.BorderSide.All;
            TipOptTime.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            TipOptTime.Name = "TipOptTime";
            TipOptTime.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            TipOptTime.StylePriority.UseBackColor = false;
            TipOptTime.StylePriority.UseBorders = false;
            TipOptTime.StylePriority.UseFont = false;
            TipOptTime.StylePriority.UsePadding = false;
            TipOptTime.Text = "TipOptTime";
            TipOptTime.Weight = 0.20037474310803496D;
            // 
            // TipCharge1
            // 
            TipCharge1.BackColor = Color.Transparent;
            TipCharge1.Borders = DevExpress.XtraPrinting.BorderSide.All;
            TipCharge1.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            TipCharge1.Name = "TipCharge1";
            TipCharge1.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            TipCharge1.StylePriority.UseBackColor = false;
            TipCharge1.StylePriority.UseBorders = false;
            TipCharge1.StylePriority.UseFont = false;
            TipCharge1.StylePriority.UsePadding = false;
            TipCharge1.Text = "TipCharge1";
            TipCharge1.Weight = 0.094717512031401D;
            // 
            // TipCharge2
            // 
            TipCharge2.Borders = DevExpress.XtraPrinting.BorderSide.All;
            TipCharge2.Font = new Font("Tahoma", 9.75F, FontStyle.Bold);
            TipCharge2.Name = "TipCharge2";
            TipCharge2.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            TipCharge2.StylePriority.UseBorders = false;
            TipCharge2.StylePriority.UseFont = false;
            TipCharge2.StylePriority.UsePadding = false;
            TipCharge2.Text = "TipCharge2";
            TipCharge2.Weight = 0.09121326439820063D;
            // 
            // TipCharge3
            // 
            TipCharge3.Borders = DevExpress.XtraPrinting.BorderSide.All;
            TipCharge3.Font = new Font("Tahoma", 9.75F, FontStyle.Bold);
            TipCharge3.Name = "TipCharge3";
            TipCharge3.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            TipCharge3.StylePriority.UseBorders = false;
            TipCharge3.StylePriority.UseFont = false;
            TipCharge3.StylePriority.UsePadding = false;
            TipCharge3.Text = "TipCharge3";
            TipCharge3.Weight = 0.09613789174990478D;
            // 
            // TipCharge4
            // 
            TipCharge4.Borders = DevExpress.XtraPrinting.BorderSide.All;
            TipCharge4.Font = new Font("Tahoma", 9.75F, FontStyle.Bold);
            TipCharge4.Name = "TipCharge4";
            TipCharge4.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            TipCharge4.StylePriority.UseBorders = false;
            TipCharge4.StylePriority.UseFont = false;
            TipCharge4.StylePriority.UsePadding = false;
            TipCharge4.Text = "TipCharge4";
            TipCharge4.Weight = 0.09613778240190249D;
            // 
            // PageInfo
            // 
            PageInfo.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            PageInfo.Format = "Page : {0 } / {1}";
            PageInfo.LocationFloat = new DevExpress.Utils.PointFloat(427.0833F, 29F);
            PageInfo.Name = "PageInfo";
            PageInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            PageInfo.SizeF = new SizeF(298.9166F, 25F);
            PageInfo.StylePriority.UseFont = false;
            PageInfo.StylePriority.UseTextAlignment = false;
            PageInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // PageFooter
            // 
            PageFooter.Controls.AddRange(new XRControl[] {
            CheckedBy,
            ApprovedBy,
            PageDateTime,
            PageInfo});
            PageFooter.Font = new Font("Tahoma", 9.75F);
            PageFooter.HeightF = 59.54167F;
            PageFooter.Name = "PageFooter";
            PageFooter.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            PageFooter.StylePriority.UseFont = false;
            PageFooter.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // CheckedBy
            // 
            CheckedBy.LocationFloat = new DevExpress.Utils.PointFloat(0.999999F, 0F);
            CheckedBy.Name = "CheckedBy";
            CheckedBy.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            CheckedBy.SizeF = new SizeF(352.0833F, 23F);
            CheckedBy.StylePriority.UseTextAlignment = false;
            CheckedBy.Text = "CheckedBy";
            CheckedBy.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // ApprovedBy
            // 
            ApprovedBy.LocationFloat = new DevExpress.Utils.PointFloat(427.0833F, 0F);
            ApprovedBy.Name = "ApprovedBy";
            ApprovedBy.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            ApprovedBy.SizeF = new SizeF(297.9167F, 23F);
            ApprovedBy.StylePriority.UseTextAlignment = false;
            ApprovedBy.Text = "ApprovedBy";
            ApprovedBy.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // PageDateTime
            // 
            PageDateTime.LocationFloat = new DevExpress.Utils.PointFloat(0F, 29F);
            PageDateTime.Name = "PageDateTime";
            PageDateTime.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            PageDateTime.SizeF = new SizeF(353.0833F, 25F);
            PageDateTime.Text = "PageDateTime";
            // 
            // GroupHeader1
            // 
            GroupHeader1.Font = new Font("Tahoma", 9.75F);
            GroupHeader1.HeightF = 0F;
            GroupHeader1.Name = "GroupHeader1";
            GroupHeader1.StylePriority.UseFont = false;
            // 
            // GroupFooter1
            // 
            GroupFooter1.HeightF = 0F;
            GroupFooter1.Name = "GroupFooter1";
            // 
            // xrControlStyle1
            // 
            xrControlStyle1.BackColor = Color.White;
            xrControlStyle1.Name = "xrControlStyle1";
            // 
            // xrControlStyle2
            // 
            xrControlStyle2.BackColor = SystemColors.HighlightText;
            xrControlStyle2.Name = "xrControlStyle2";
            // 
            // topMarginBand1
            // 
            topMarginBand1.HeightF = 50F;
            topMarginBand1.Name = "topMarginBand1";
            // 
            // bottomMarginBand1
            // 
            bottomMarginBand1.HeightF = 22.75F;
            bottomMarginBand1.Name = "bottomMarginBand1";
            // 
            // CarChargeTJReport
            // 
            Bands.AddRange(new Band[] {
            Detail,
            PageHeader,
            PageFooter,
            GroupHeader1,
            GroupFooter1,
            topMarginBand1,
            bottomMarginBand1});
            Margins = new System.Drawing.Printing.Margins(50, 50, 50, 23);
            PageHeight = 1169;
            PageWidth = 827;
            PaperKind = System.Drawing.Printing.PaperKind.A4;
            StyleSheet.AddRange(new XRControlStyle[] {
            xrControlStyle1,
            xrControlStyle2});
            Version = "14.1";
            ((System.ComponentModel.ISupportInitialize)(xrTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xrTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }



}
