/*
 * Builds a DevExpress report that prints one bordered block per ticket record, showing the car,
 * its times, the charges and the discount applied. GetReportData queries TicketRecordBLL by car
 * number and date range and returns the first result table, with an extra "fullname" column. It
 * also passes the row count to setMaxValue. InitReport then binds that table's columns to cells,
 * fills in localized captions and lays out the header, and PriviewReport renders the document. As
 * each row renders, EvaluateBinding handlers rewrite dates, money amounts and discount-type codes.
 */
using System;
using System.Data;
using Framework.Utility;
using Framework.Delegate;
using Framework.Language;
using ElsaFen.MC.BLL.ChargingStandard;
using ElsaFen.Common.Entities;

namespace ElsaFen.MC.UI.Report.AttendanceReport
{
    public class DiscountReport : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// GetReportData calls this with the row count and never checks it for null, so the caller
        /// must assign it first or a NullReferenceException is thrown.
        /// </summary>
        public OneParamHandler<int> setMaxValue;
        public NoParamsHandler increment;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        public DevExpress.XtraReports.UI.XRPageInfo PageInfo;
        public DevExpress.XtraReports.UI.XRLabel PageTitle;
        private DevExpress.XtraReports.UI.XRLine spLine;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
        private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter1;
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
        private DevExpress.XtraReports.UI.XRTable xrTable2;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow3;
        public DevExpress.XtraReports.UI.XRTableCell TipCarNumber;
        public DevExpress.XtraReports.UI.XRTableCell CarNumber;
        public DevExpress.XtraReports.UI.XRTableCell TipCarType;
        public DevExpress.XtraReports.UI.XRTableCell CarType;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow6;
        public DevExpress.XtraReports.UI.XRTableCell TipCarInTime;
        public DevExpress.XtraReports.UI.XRTableCell CarInTime;
        public DevExpress.XtraReports.UI.XRTableCell TipCarOutTime;
        public DevExpress.XtraReports.UI.XRTableCell CarOutTime;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
        private DevExpress.XtraReports.UI.XRTableCell TipCharge1;
        private DevExpress.XtraReports.UI.XRTableCell Charge1;
        private DevExpress.XtraReports.UI.XRTableCell TipUserName;
        private DevExpress.XtraReports.UI.XRTableCell UserName;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow4;
        private DevExpress.XtraReports.UI.XRTableCell TipCharge3;
        private DevExpress.XtraReports.UI.XRTableCell Charge3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell11;
        private DevExpress.XtraReports.UI.XRTable xrTable4;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow8;
        private DevExpress.XtraReports.UI.XRTableCell TipTicketNO;
        private DevExpress.XtraReports.UI.XRTableCell TipDiscountType;
        private DevExpress.XtraReports.UI.XRTableCell TipDiscountValue;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow5;
        private DevExpress.XtraReports.UI.XRTableCell TipCharge4;
        private DevExpress.XtraReports.UI.XRTableCell Charge4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell15;
        private DevExpress.XtraReports.UI.XRTable xrTable1;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow1;
        private DevExpress.XtraReports.UI.XRTableCell TicketNO;
        private DevExpress.XtraReports.UI.XRTableCell DiscountType;
        private DevExpress.XtraReports.UI.XRTableCell DiscountValue;
        private DevExpress.XtraReports.UI.XRTableCell DiscountValue2;
        private DevExpress.XtraReports.UI.XRTableCell DiscountValue1;
        private DevExpress.XtraReports.UI.XRTableCell TipShopName;
        private DevExpress.XtraReports.UI.XRTableCell ShopName;
        /// <summary>
        /// Every caption, the page-number format and the discount-type labels are looked up through
        /// this resource object.
        /// </summary>
        protected ResourcesManagement crm = Language.GetLanguageRes();
        private System.ComponentModel.IContainer components = null;

        public DiscountReport()
        {
            InitializeComponent();
        }



        /// <summary>
        /// Attached to CarInTime and CarOutTime; null or blank values are left as they are, and
        /// anything else is parsed and reformatted through ReportDateTimeFormat.
        /// </summary>
        private void DateTime_EvaluateBinding(object sender, DevExpress.XtraReports.UI.BindingEventArgs e)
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
        /// The template's FormDate and ToDate strings are converted to DateTime before the query,
        /// so they must be in a form convertToDateTime accepts.
        /// </summary>
        public object GetReportData(AttendanceReportTemplateEntity templateEntity)
        {
            TicketRecordBLL bll = new TicketRecordBLL();
            string subCriteria = GenerateSubCriteria.GetSubin(templateEntity);
            // Only the car number and the two dates filter the query; the first argument is passed
            // as an empty string.
            DataSet ds = bll.GetReportData("", templateEntity.CarNO, ReportDateTimeFormat.convertToDateTime(templateEntity.FormDate), ReportDateTimeFormat.convertToDateTime(templateEntity.ToDate));
            DataTable generalconsumption = new DataTable();
            // If the query returns no tables, the empty DataTable created above is kept, so a data
            // set with no tables yields a table with zero rows.
            if (ds.Tables.Count > 0)
            {
                generalconsumption = ds.Tables[0];
            }
            // DataColumnCollection.Add throws DuplicateNameException if the query result already
            // has a column named "fullname".
            generalconsumption.Columns.Add("fullname");
            // For a result of 120 rows, setMaxValue receives 120.
            setMaxValue(generalconsumption.Rows.Count);
            return generalconsumption;
        }

        /// <summary>
        /// The caller's parameter object is dynamic, so fromDate and toDate are resolved only at
        /// run time; if either member is missing, a RuntimeBinderException is raised here.
        /// </summary>
        public void InitReport(DataTable data, dynamic paramters)
        {
            // Builds one line: the TipFrom caption, the start date, the TipTo caption and the end
            // date, joined by single spaces and showing the date only, without the time.
            TimePeriod.Text = crm.GetString("TipFrom", "") + " " + ReportDateTimeFormat.GetReportDateString(ReportDateTimeFormat.convertToDateTime(paramters.fromDate)) +" "+ crm.GetString("TipTo", "")+ " " + ReportDateTimeFormat.GetReportDateString(ReportDateTimeFormat.convertToDateTime(paramters.toDate));

            // Each binding names a column of the data table, so these names must match the columns
            // the query returns.
            CarNumber.DataBindings.Add("Text", data, "car_number");
            CarType.DataBindings.Add("Text", data, "CarTypeName");
            UserName.DataBindings.Add("Text", data, "username");
            Charge1.DataBindings.Add("Text", data, "receivable_amount");
            Charge3.DataBindings.Add("Text", data, "discount_amount");
            Charge4.DataBindings.Add("Text", data, "receive_amount");
            CarInTime.DataBindings.Add("Text", data, "check_in_time");
            CarOutTime.DataBindings.Add("Text", data, "check_out_time");
            TicketNO.DataBindings.Add("Text", data, "ticket_number");
            ShopName.DataBindings.Add("Text", data, "shopName");
            DiscountType.DataBindings.Add("Text", data, "discount_type");
            // Three cells carry the discount amount, hours and percent side by side under the
            // single TipDiscountValue caption. Their weights (about 0.49 + 0.42 + 0.48) roughly
            // add up to that caption's 1.42.
            DiscountValue.DataBindings.Add("Text", data, "deductible_amount");
            DiscountValue1.DataBindings.Add("Text", data, "deductible_hours");
            DiscountValue2.DataBindings.Add("Text", data, "deductible_percent");
            #region Setting Language
            TipCarNumber.Text = crm.GetString("TipCarNumber", "");
            TipUserName.Text = crm.GetString("TipUserName", "");
            TipCarType.Text = crm.GetString("TipCarType", "");
            TipCharge1.Text = crm.GetString("TipCharge1", "");
            TipCharge3.Text = crm.GetString("TipCharge3", "");
            TipCharge4.Text = crm.GetString("TipCharge4", "");
            TipCarInTime.Text = crm.GetString("TipCarInTime", "");
            TipCarOutTime.Text = crm.GetString("TipCarOutTime", "");
            TipTicketNO.Text = crm.GetString("TipTicketNO", "");
            TipDiscountType.Text = crm.GetString("TipDiscountType", "");
            TipShopName.Text = crm.GetString("TipShopName", "");
            TipDiscountValue.Text = crm.GetString("TipDiscountValue", "");
            // Joins the print time, the TotalRecord caption and the row count without adding
            // separators; any spacing must come from the resource strings.
            PageDateTime.Text = crm.GetString("TipPageDateTime", "") + ReportDateTimeFormat.GetReportDateTimeString(DateTime.Now) + crm.GetString("TotalRecord", "")+data.Rows.Count;
            // The localized format replaces the designer's page-number format, so it needs the {0}
            // and {1} placeholders for the page number and page count.
            PageInfo.Format = crm.GetString("TipPageInfo", "");
            CheckedBy.Text = crm.GetString("CheckedBy", "Checked By");
            ApprovedBy.Text = crm.GetString("ApprovedBy", "Approved By");
            #endregion
            #region display Frim Logo and Name
            bool isExists = false;


            System.Drawing.Image _companyImage = null;
            CompanyName.Text = ElsaFen.Common.Entities.EnvironmentInfo.CurrentSystemInfo.CompanyName;
            PictureBoxCompanyLogo.Image = _companyImage;

            // Because isExists stays false and the logo image is null, this block runs on every
            // call. It stretches the company name, title and period labels to span the separator
            // line (left about 1, width 725), so they center across the page.
            if (!isExists)
            {
                CompanyName.LeftF = spLine.LeftF;
                CompanyName.WidthF = spLine.WidthF;
                PageTitle.LeftF = spLine.LeftF;
                PageTitle.WidthF = spLine.WidthF;
                TimePeriod.LeftF = spLine.LeftF;
                TimePeriod.WidthF = spLine.WidthF;
            }
            #endregion
        }

        /// <summary>
        /// 优惠方式转换为汉字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DiscountType_EvaluateBinding(object sender, DevExpress.XtraReports.UI.BindingEventArgs e)
        {
            if (e.Value != null)
            {
                string disType = e.Value.ToString();
                if (!string.IsNullOrEmpty(disType))
                {
                    // Codes "0" to "3" map to four resource captions; any other non-empty value is
                    // printed unchanged.
                    if (disType == "0")
                    {
                        e.Value = crm.GetString("AllFreeOfCharge", "");
                    }
                    else if (disType == "1")
                    {
                        e.Value = crm.GetString("FreeCashNumber", "");
                    }
                    else if (disType == "2")
                    {
                        e.Value = crm.GetString("FreeHoursNumber", "");
                    }
                    else if (disType == "3")
                    {
                        e.Value = crm.GetString("FreePercent", "");
                    }
                }
            }
        }

        /// <summary>
        /// Shared by Charge1, Charge3 and Charge4. A value such as 5 prints "5.00" and 12.345
        /// prints "12.35", since decimal formatting rounds midpoints away from zero. A non-numeric
        /// string makes Convert.ToDecimal throw FormatException.
        /// </summary>
        private void Charge1_EvaluateBinding(object sender, DevExpress.XtraReports.UI.BindingEventArgs e)
        {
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
            // Must run after InitReport, because the bindings and captions it sets are read when
            // the document is built.
            CreateDocument();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out an A4 page of 827 by 1169 hundredths of an inch with margins of 50, 50, 50 and
        /// 23. The Detail band holds xrTable2's five rows; its last two rows each nest a one-row
        /// table, xrTable4 for the ticket captions and xrTable1 for the bound ticket values. Odd
        /// and even detail rows take xrControlStyle2 and xrControlStyle1.
        /// </summary>
        private void InitializeComponent()
        {
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.xrTable2 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow3 = new DevExpress.XtraReports.UI.XRTableRow();
            this.TipCarNumber = new DevExpress.XtraReports.UI.XRTableCell();
            this.CarNumber = new DevExpress.XtraReports.UI.XRTableCell();
            this.TipCarType = new DevExpress.XtraReports.UI.XRTableCell();
            this.CarType = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow6 = new DevExpress.XtraReports.UI.XRTableRow();
            this.TipCarInTime = new DevExpress.XtraReports.UI.XRTableCell();
            this.CarInTime = new DevExpress.XtraReports.UI.XRTableCell();
            this.TipCarOutTime = new DevExpress.XtraReports.UI.XRTableCell();
            this.CarOutTime = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
            this.TipCharge1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.Charge1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.TipUserName = new DevExpress.XtraReports.UI.XRTableCell();
            this.UserName = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow4 = new DevExpress.XtraReports.UI.XRTableRow();
            this.TipCharge3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.Charge3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell11 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTable4 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow8 = new DevExpress.XtraReports.UI.XRTableRow();
            this.TipTicketNO = new DevExpress.XtraReports.UI.XRTableCell();
            this.TipShopName = new DevExpress.XtraReports.UI.XRTableCell();
            this.TipDiscountType = new DevExpress.XtraReports.UI.XRTableCell();
            this.TipDiscountValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow5 = new DevExpress.XtraReports.UI.XRTableRow();
            this.TipCharge4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.Charge4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell15 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTable1 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
            this.TicketNO = new DevExpress.XtraReports.UI.XRTableCell();
            this.ShopName = new DevExpress.XtraReports.UI.XRTableCell();
            this.DiscountType = new DevExpress.XtraReports.UI.XRTableCell();
            this.DiscountValue2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.DiscountValue1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.DiscountValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.PictureBoxCompanyLogo = new DevExpress.XtraReports.UI.XRPictureBox();
            this.CompanyName = new DevExpress.XtraReports.UI.XRLabel();
            this.TimePeriod = new DevExpress.XtraReports.UI.XRLabel();
            this.spLine = new DevExpress.XtraReports.UI.XRLine();
            this.PageTitle = new DevExpress.XtraReports.UI.XRLabel();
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
            ((System.ComponentModel.ISupportInitialize)(this.xrTable4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable2});
            this.Detail.EvenStyleName = "xrControlStyle1";
            this.Detail.HeightF = 202.1699F;
            this.Detail.MultiColumn.Layout = DevExpress.XtraPrinting.ColumnLayout.AcrossThenDown;
            this.Detail.Name = "Detail";
            this.Detail.OddStyleName = "xrControlStyle2";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrTable2
            // 
            this.xrTable2.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTable2.BorderWidth = 1F;
            this.xrTable2.LocationFloat = new DevExpress.Utils.PointFloat(0.999999F, 0F);
            this.xrTable2.Name = "xrTable2";
            this.xrTable2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrTable2.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow3,
            this.xrTableRow6,
            this.xrTableRow2,
            this.xrTableRow4,
            this.xrTableRow5});
            this.xrTable2.SizeF = new System.Drawing.SizeF(720.875F, 200F);
            this.xrTable2.StylePriority.UseBorders = false;
            this.xrTable2.StylePriority.UseBorderWidth = false;
            this.xrTable2.StylePriority.UsePadding = false;
            // 
            // xrTableRow3
            // 
            this.xrTableRow3.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.TipCarNumber,
            this.CarNumber,
            this.TipCarType,
            this.CarType});
            this.xrTableRow3.Name = "xrTableRow3";
            this.xrTableRow3.Weight = 0.5D;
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
            this.TipCarNumber.StylePriority.UseTextAlignment = false;
            this.TipCarNumber.Text = "TipCarNumber";
            this.TipCarNumber.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.TipCarNumber.Weight = 0.1337693418305496D;
            // 
            // CarNumber
            // 
            this.CarNumber.BackColor = System.Drawing.Color.Transparent;
            this.CarNumber.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.CarNumber.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.CarNumber.Name = "CarNumber";
            this.CarNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.CarNumber.StylePriority.UseBackColor = false;
            this.CarNumber.StylePriority.UseBorders = false;
            this.CarNumber.StylePriority.UseFont = false;
            this.CarNumber.StylePriority.UsePadding = false;
            this.CarNumber.StylePriority.UseTextAlignment = false;
            this.CarNumber.Text = "CarNumber";
            this.CarNumber.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.CarNumber.Weight = 0.14372413948182655D;
            // 
            // TipCarType
            // 
            this.TipCarType.BackColor = System.Drawing.Color.Transparent;
            this.TipCarType.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.TipCarType.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TipCarType.Name = "TipCarType";
            this.TipCarType.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.TipCarType.StylePriority.UseBackColor = false;
            this.TipCarType.StylePriority.UseBorders = false;
            this.TipCarType.StylePriority.UseFont = false;
            this.TipCarType.StylePriority.UseTextAlignment = false;
            this.TipCarType.Text = "TipCarType";
            this.TipCarType.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.TipCarType.Weight = 0.20239152003460661D;
            // 
            // CarType
            // 
            this.CarType.BackColor = System.Drawing.Color.Transparent;
            this.CarType.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.CarType.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.CarType.Name = "CarType";
            this.CarType.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.CarType.StylePriority.UseBackColor = false;
            this.CarType.StylePriority.UseBorders = false;
            this.CarType.StylePriority.UseFont = false;
            this.CarType.StylePriority.UsePadding = false;
            this.CarType.StylePriority.UseTextAlignment = false;
            this.CarType.Text = "CarType";
            this.CarType.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.CarType.Weight = 0.29741396147629307D;
            // 
            // xrTableRow6
            // 
            this.xrTableRow6.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.TipCarInTime,
            this.CarInTime,
            this.TipCarOutTime,
            this.CarOutTime});
            this.xrTableRow6.Name = "xrTableRow6";
            this.xrTableRow6.Weight = 0.5D;
            // 
            // TipCarInTime
            // 
            this.TipCarInTime.BackColor = System.Drawing.Color.Transparent;
            this.TipCarInTime.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.TipCarInTime.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TipCarInTime.Name = "TipCarInTime";
            this.TipCarInTime.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.TipCarInTime.StylePriority.UseBackColor = false;
            this.TipCarInTime.StylePriority.UseBorders = false;
            this.TipCarInTime.StylePriority.UseFont = false;
            this.TipCarInTime.StylePriority.UseTextAlignment = false;
            this.TipCarInTime.Text = "TipCarInTime";
            this.TipCarInTime.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.TipCarInTime.Weight = 0.1337693418305496D;
            // 
            // CarInTime
            // 
            this.CarInTime.BackColor = System.Drawing.Color.Transparent;
            this.CarInTime.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.CarInTime.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.CarInTime.Name = "CarInTime";
            this.CarInTime.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.CarInTime.StylePriority.UseBackColor = false;
            this.CarInTime.StylePriority.UseBorders = false;
            this.CarInTime.StylePriority.UseFont = false;
            this.CarInTime.StylePriority.UsePadding = false;
            this.CarInTime.StylePriority.UseTextAlignment = false;
            this.CarInTime.Text = "CarInTime";
            this.CarInTime.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.CarInTime.Weight = 0.1437240388422869D;
            this.CarInTime.EvaluateBinding += new DevExpress.XtraReports.UI.BindingEventHandler(this.DateTime_EvaluateBinding);
            // 
            // TipCarOutTime
            // 
            this.TipCarOutTime.BackColor = System.Drawing.Color.Transparent;
            this.TipCarOutTime.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.TipCarOutTime.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TipCarOutTime.Name = "TipCarOutTime";
            this.TipCarOutTime.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.TipCarOutTime.StylePriority.UseBackColor = false;
            this.TipCarOutTime.StylePriority.UseBorders = false;
            this.TipCarOutTime.StylePriority.UseFont = false;
            this.TipCarOutTime.StylePriority.UseTextAlignment = false;
            this.TipCarOutTime.Text = "TipCarOutTime";
            this.TipCarOutTime.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.TipCarOutTime.Weight = 0.2023916206741463D;
            // 
            // CarOutTime
            // 
            this.CarOutTime.BackColor = System.Drawing.Color.Transparent;
            this.CarOutTime.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.CarOutTime.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.CarOutTime.Name = "CarOutTime";
            this.CarOutTime.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.CarOutTime.StylePriority.UseBackColor = false;
            this.CarOutTime.StylePriority.UseBorders = false;
            this.CarOutTime.StylePriority.UseFont = false;
            this.CarOutTime.StylePriority.UsePadding = false;
            this.CarOutTime.StylePriority.UseTextAlignment = false;
            this.CarOutTime.Text = "CarOutTime";
            this.CarOutTime.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.CarOutTime.Weight = 0.29741396147629307D;
            this.CarOutTime.EvaluateBinding += new DevExpress.XtraReports.UI.BindingEventHandler(this.DateTime_EvaluateBinding);
            // 
            // xrTableRow2
            // 
            this.xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.TipCharge1,
            this.Charge1,
            this.TipUserName,
            this.UserName});
            this.xrTableRow2.Name = "xrTableRow2";
            this.xrTableRow2.Weight = 0.5D;
            // 
            // TipCharge1
            // 
            this.TipCharge1.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.TipCharge1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.TipCharge1.Name = "TipCharge1";
            this.TipCharge1.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.TipCharge1.StylePriority.UseBorders = false;
            this.TipCharge1.StylePriority.UseFont = false;
            this.TipCharge1.StylePriority.UsePadding = false;
            this.TipCharge1.StylePriority.UseTextAlignment = false;
            this.TipCharge1.Text = "TipCharge1";
            this.TipCharge1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.TipCharge1.Weight = 0.1337693418305496D;
            // 
            // Charge1
            // 
            this.Charge1.Name = "Charge1";
            this.Charge1.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.Charge1.StylePriority.UsePadding = false;
            this.Charge1.StylePriority.UseTextAlignment = false;
            this.Charge1.Text = "Charge1";
            this.Charge1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.Charge1.Weight = 0.1437240388422869D;
            this.Charge1.EvaluateBinding += new DevExpress.XtraReports.UI.BindingEventHandler(this.Charge1_EvaluateBinding);
            // 
            // TipUserName
            // 
            this.TipUserName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.TipUserName.Name = "TipUserName";
            this.TipUserName.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.TipUserName.StylePriority.UseFont = false;
            this.TipUserName.StylePriority.UsePadding = false;
            this.TipUserName.StylePriority.UseTextAlignment = false;
            this.TipUserName.Text = "TipUserName";
            this.TipUserName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.TipUserName.Weight = 0.2023916206741463D;
            // 
            // UserName
            // 
            this.UserName.Name = "UserName";
            this.UserName.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.UserName.StylePriority.UsePadding = false;
            this.UserName.StylePriority.UseTextAlignment = false;
            this.UserName.Text = "UserName";
            this.UserName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.UserName.Weight = 0.29741396147629307D;
            // 
            // xrTableRow4
            // 
            this.xrTableRow4.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.TipCharge3,
            this.Charge3,
            this.xrTableCell11});
            this.xrTableRow4.Name = "xrTableRow4";
            this.xrTableRow4.Weight = 0.5D;
            // 
            // TipCharge3
            // 
            this.TipCharge3.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.TipCharge3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.TipCharge3.Name = "TipCharge3";
            this.TipCharge3.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.TipCharge3.StylePriority.UseBorders = false;
            this.TipCharge3.StylePriority.UseFont = false;
            this.TipCharge3.StylePriority.UsePadding = false;
            this.TipCharge3.StylePriority.UseTextAlignment = false;
            this.TipCharge3.Text = "TipCharge3";
            this.TipCharge3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.TipCharge3.Weight = 0.1337693418305496D;
            // 
            // Charge3
            // 
            this.Charge3.Name = "Charge3";
            this.Charge3.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.Charge3.StylePriority.UsePadding = false;
            this.Charge3.StylePriority.UseTextAlignment = false;
            this.Charge3.Text = "Charge3";
            this.Charge3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.Charge3.Weight = 0.1437240388422869D;
            this.Charge3.EvaluateBinding += new DevExpress.XtraReports.UI.BindingEventHandler(this.Charge1_EvaluateBinding);
            // 
            // xrTableCell11
            // 
            this.xrTableCell11.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable4});
            this.xrTableCell11.Name = "xrTableCell11";
            this.xrTableCell11.Weight = 0.49980558215043935D;
            // 
            // xrTable4
            // 
            this.xrTable4.LocationFloat = new DevExpress.Utils.PointFloat(9.536743E-07F, 1.525879E-05F);
            this.xrTable4.Name = "xrTable4";
            this.xrTable4.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow8});
            this.xrTable4.SizeF = new System.Drawing.SizeF(463.5248F, 39.99995F);
            // 
            // xrTableRow8
            // 
            this.xrTableRow8.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.TipTicketNO,
            this.TipShopName,
            this.TipDiscountType,
            this.TipDiscountValue});
            this.xrTableRow8.Name = "xrTableRow8";
            this.xrTableRow8.Weight = 1D;
            // 
            // TipTicketNO
            // 
            this.TipTicketNO.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.TipTicketNO.Name = "TipTicketNO";
            this.TipTicketNO.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.TipTicketNO.StylePriority.UseFont = false;
            this.TipTicketNO.StylePriority.UsePadding = false;
            this.TipTicketNO.StylePriority.UseTextAlignment = false;
            this.TipTicketNO.Text = "TipTicketNO";
            this.TipTicketNO.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.TipTicketNO.Weight = 0.8121281286937008D;
            // 
            // TipShopName
            // 
            this.TipShopName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.TipShopName.Name = "TipShopName";
            this.TipShopName.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.TipShopName.StylePriority.UseFont = false;
            this.TipShopName.StylePriority.UsePadding = false;
            this.TipShopName.StylePriority.UseTextAlignment = false;
            this.TipShopName.Text = "TipShopName";
            this.TipShopName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.TipShopName.Weight = 0.6300002059352123D;
            // 
            // TipDiscountType
            // 
            this.TipDiscountType.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.TipDiscountType.Name = "TipDiscountType";
            this.TipDiscountType.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.TipDiscountType.StylePriority.UseFont = false;
            this.TipDiscountType.StylePriority.UsePadding = false;
            this.TipDiscountType.StylePriority.UseTextAlignment = false;
            this.TipDiscountType.Text = "TipDiscountType";
            this.TipDiscountType.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.TipDiscountType.Weight = 0.7019308287456366D;
            // 
            // TipDiscountValue
            // 
            this.TipDiscountValue.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.TipDiscountValue.Name = "TipDiscountValue";
            this.TipDiscountValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.TipDiscountValue.StylePriority.UseFont = false;
            this.TipDiscountValue.StylePriority.UsePadding = false;
            this.TipDiscountValue.StylePriority.UseTextAlignment = false;
            this.TipDiscountValue.Text = "TipDiscountValue";
            this.TipDiscountValue.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.TipDiscountValue.Weight = 1.4172739804067924D;
            // 
            // xrTableRow5
            // 
            this.xrTableRow5.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.TipCharge4,
            this.Charge4,
            this.xrTableCell15});
            this.xrTableRow5.Name = "xrTableRow5";
            this.xrTableRow5.Weight = 0.5D;
            // 
            // TipCharge4
            // 
            this.TipCharge4.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.TipCharge4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.TipCharge4.Name = "TipCharge4";
            this.TipCharge4.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.TipCharge4.StylePriority.UseBorders = false;
            this.TipCharge4.StylePriority.UseFont = false;
            this.TipCharge4.StylePriority.UsePadding = false;
            this.TipCharge4.StylePriority.UseTextAlignment = false;
            this.TipCharge4.Text = "TipCharge4";
            this.TipCharge4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.TipCharge4.Weight = 0.1337693418305496D;
            // 
            // Charge4
            // 
            this.Charge4.Name = "Charge4";
            this.Charge4.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.Charge4.StylePriority.UsePadding = false;
            this.Charge4.StylePriority.UseTextAlignment = false;
            this.Charge4.Text = "Charge4";
            this.Charge4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.Charge4.Weight = 0.1437240388422869D;
            this.Charge4.EvaluateBinding += new DevExpress.XtraReports.UI.BindingEventHandler(this.Charge1_EvaluateBinding);
            // 
            // xrTableCell15
            // 
            this.xrTableCell15.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable1});
            this.xrTableCell15.Name = "xrTableCell15";
            this.xrTableCell15.Weight = 0.49980558215043935D;
            // 
            // xrTable1
            // 
            this.xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(9.250641E-05F, 0F);
            this.xrTable1.Name = "xrTable1";
            this.xrTable1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow1});
            this.xrTable1.SizeF = new System.Drawing.SizeF(463.5247F, 40F);
            // 
            // xrTableRow1
            // 
            this.xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.TicketNO,
            this.ShopName,
            this.DiscountType,
            this.DiscountValue2,
            this.DiscountValue1,
            this.DiscountValue});
            this.xrTableRow1.Name = "xrTableRow1";
            this.xrTableRow1.Weight = 1D;
            // 
            // TicketNO
            // 
            this.TicketNO.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.TicketNO.Name = "TicketNO";
            this.TicketNO.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.TicketNO.StylePriority.UseFont = false;
            this.TicketNO.StylePriority.UsePadding = false;
            this.TicketNO.StylePriority.UseTextAlignment = false;
            this.TicketNO.Text = "TicketNO";
            this.TicketNO.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.TicketNO.Weight = 0.8032265373151426D;
            // 
            // ShopName
            // 
            this.ShopName.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.ShopName.Name = "ShopName";
            this.ShopName.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.ShopName.StylePriority.UseFont = false;
            this.ShopName.StylePriority.UsePadding = false;
            this.ShopName.StylePriority.UseTextAlignment = false;
            this.ShopName.Text = "ShopName";
            this.ShopName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.ShopName.Weight = 0.6230950167398045D;
            // 
            // DiscountType
            // 
            this.DiscountType.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.DiscountType.Name = "DiscountType";
            this.DiscountType.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.DiscountType.StylePriority.UseFont = false;
            this.DiscountType.StylePriority.UsePadding = false;
            this.DiscountType.StylePriority.UseTextAlignment = false;
            this.DiscountType.Text = "DiscountType";
            this.DiscountType.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.DiscountType.Weight = 0.6942375046293321D;
            this.DiscountType.EvaluateBinding += new DevExpress.XtraReports.UI.BindingEventHandler(this.DiscountType_EvaluateBinding);
            // 
            // DiscountValue2
            // 
            this.DiscountValue2.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.DiscountValue2.Name = "DiscountValue2";
            this.DiscountValue2.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.DiscountValue2.StylePriority.UseFont = false;
            this.DiscountValue2.StylePriority.UsePadding = false;
            this.DiscountValue2.StylePriority.UseTextAlignment = false;
            this.DiscountValue2.Text = "DiscountValue2";
            this.DiscountValue2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.DiscountValue2.Weight = 0.48499910833901294D;
            // 
            // DiscountValue1
            // 
            this.DiscountValue1.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.DiscountValue1.Name = "DiscountValue1";
            this.DiscountValue1.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.DiscountValue1.StylePriority.UseFont = false;
            this.DiscountValue1.StylePriority.UsePadding = false;
            this.DiscountValue1.StylePriority.UseTextAlignment = false;
            this.DiscountValue1.Text = "DiscountValue1";
            this.DiscountValue1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.DiscountValue1.Weight = 0.4237595070888788D;
            // 
            // DiscountValue
            // 
            this.DiscountValue.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.DiscountValue.Name = "DiscountValue";
            this.DiscountValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.DiscountValue.StylePriority.UseFont = false;
            this.DiscountValue.StylePriority.UsePadding = false;
            this.DiscountValue.StylePriority.UseTextAlignment = false;
            this.DiscountValue.Text = "DiscountValue";
            this.DiscountValue.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.DiscountValue.Weight = 0.4929816192609904D;
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.PictureBoxCompanyLogo,
            this.CompanyName,
            this.TimePeriod,
            this.spLine,
            this.PageTitle});
            this.PageHeader.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.PageHeader.HeightF = 215F;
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
            this.spLine.LineWidth = 2;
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
            this.bottomMarginBand1.HeightF = 22.75F;
            this.bottomMarginBand1.Name = "bottomMarginBand1";
            // 
            // DiscountReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.PageHeader,
            this.PageFooter,
            this.GroupHeader1,
            this.GroupFooter1,
            this.topMarginBand1,
            this.bottomMarginBand1});
            this.Margins = new System.Drawing.Printing.Margins(50, 50, 50, 23);
            this.PageHeight = 1169;
            this.PageWidth = 827;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.StyleSheet.AddRange(new DevExpress.XtraReports.UI.XRControlStyle[] {
            this.xrControlStyle1,
            this.xrControlStyle2});
            this.Version = "14.1";
            ((System.ComponentModel.ISupportInitialize)(this.xrTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
    }
}
