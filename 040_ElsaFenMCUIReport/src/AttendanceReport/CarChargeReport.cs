/*
 * Builds a paged report of charge records from a date range and a car number. GetReportData
 * fetches the rows through RecordOut and reports the row count through setMaxValue. InitReport
 * binds fourteen detail cells to that table's columns, fills the header captions from the language
 * resource and stretches the title labels. While the document is generated, EvaluateBinding
 * handlers rewrite raw values: timestamps go through ReportDateTimeFormat, amounts get two
 * decimals, and event, charging and payment codes become localized text. InitReport must run
 * before PriviewReport, because CreateDocument evaluates the bindings that InitReport adds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using Framework.Language;
using ElsaFen.Common.Entities;
using Framework.Utility;
using System.Data;
using System.Text;
using Framework.Delegate;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using ElsaFen.MC.BLL.ChargingStandard;
using ElsaFen.MC.BLL.DeviceRecord;
using ElsaFen.MC.BLL.Report;

namespace ElsaFen.MC.UI.Report.AttendanceReport
{
    public class CarChargeReport : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Receives the row count from GetReportData. It is invoked there without a null check, so
        /// it must be assigned before that call or a NullReferenceException is thrown.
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
        private DevExpress.XtraReports.UI.XRTable xrTable1;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow1;
        public DevExpress.XtraReports.UI.XRTableCell TipCarNumber;
        public DevExpress.XtraReports.UI.XRTableCell TipCarType;
        private DevExpress.XtraReports.UI.XRTableCell TipCarInTime;
        private DevExpress.XtraReports.UI.XRTableCell TipCarOutTime;
        public DevExpress.XtraReports.UI.XRTableCell TipCharge1;
        public DevExpress.XtraReports.UI.XRTableCell TipCharge2;
        private DevExpress.XtraReports.UI.XRTableCell TipEventType;
        public DevExpress.XtraReports.UI.XRTableCell TipUserName;
        private DevExpress.XtraReports.UI.XRTable xrTable2;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
        public DevExpress.XtraReports.UI.XRTableCell CarNumber;
        public DevExpress.XtraReports.UI.XRTableCell CarType;
        private DevExpress.XtraReports.UI.XRTableCell CarInTime;
        private DevExpress.XtraReports.UI.XRTableCell CarOutTime;
        public DevExpress.XtraReports.UI.XRTableCell Charge1;
        public DevExpress.XtraReports.UI.XRTableCell Charge2;
        public DevExpress.XtraReports.UI.XRTableCell EventType;
        private DevExpress.XtraReports.UI.XRTableCell UserName;
        private DevExpress.XtraReports.UI.XRTableCell TipCharge3;
        private DevExpress.XtraReports.UI.XRTableCell TipCharge4;
        private DevExpress.XtraReports.UI.XRTableCell Charge3;
        private DevExpress.XtraReports.UI.XRTableCell Charge4;
        private DevExpress.XtraReports.UI.XRTableCell CarInChannelName;
        private DevExpress.XtraReports.UI.XRTableCell TipCarInChannelName;
        private DevExpress.XtraReports.UI.XRTableCell CarOutChannelName;
        private DevExpress.XtraReports.UI.XRTableCell TipCarOutChannelName;
        private DevExpress.XtraReports.UI.XRTableCell CharingType;
        private DevExpress.XtraReports.UI.XRTableCell PayType;
        private DevExpress.XtraReports.UI.XRTableCell TipChargingType;
        private DevExpress.XtraReports.UI.XRTableCell TipPayType;

        /// <summary>
        /// One resource lookup is shared by every caption and every code-to-text handler. The field
        /// initializer runs before the constructor body, so it is ready when InitializeComponent
        /// runs.
        /// </summary>
        protected ResourcesManagement crm = Language.GetLanguageRes();

        private System.ComponentModel.IContainer components = null;

        public CarChargeReport()
        {
            // InitializeComponent attaches the EvaluateBinding handlers to their cells, so they
            // are in place before InitReport adds the data bindings.
            InitializeComponent();
        }
        // Dispaly local time
        private void DateTime_EvaluateBinding(object sender, BindingEventArgs e)
        {
            // Null and empty values are left as they are, so a missing check-in or charge time
            // prints blank instead of being converted. This handler serves both CarInTime and
            // CarOutTime.
            if (e.Value != null)
            {
                if (!string.IsNullOrEmpty(e.Value.ToString()))
                {
                    e.Value = ReportDateTimeFormat.GetReportDateTimeString(ReportDateTimeFormat.convertToDateTime(e.Value));
                }
            }
        }
        
        
        /// <summary>
        /// The query uses only CarNO, FormDate and ToDate from the template. Both dates pass
        /// through ReportDateTimeFormat.convertToDateTime before they reach
        /// RecordOut.GetReportData.
        /// </summary>
        public object GetReportData(AttendanceReportTemplateEntity templateEntity)
        {
            RecordOut bll = new RecordOut();
            string querySqlStr = GenerateSubCriteria.GetSubin(templateEntity);
            DataSet dataSource = bll.GetReportData("", templateEntity.CarNO, ReportDateTimeFormat.convertToDateTime(templateEntity.FormDate), ReportDateTimeFormat.convertToDateTime(templateEntity.ToDate));
            DataTable dataTable = new DataTable();
            // If the DataSet has no tables, the fresh empty DataTable is returned. setMaxValue
            // then receives 0 and the report renders no detail rows.
            if (dataSource.Tables.Count > 0)
            {
                dataTable = dataSource.Tables[0];
            }
            setMaxValue(dataTable.Rows.Count);
            return dataTable;
        }

        /// <summary>
        /// paramters is dynamic, so fromDate and toDate are resolved at run time; if either member
        /// is missing, a RuntimeBinderException is thrown. data must contain every column name
        /// bound below, or rendering those cells fails.
        /// </summary>
        public void InitReport(System.Data.DataTable data, dynamic paramters)
        {
            // Joins four space-separated parts: the TipFrom text, the start date, the TipTo text
            // and the end date, with each date formatted by GetReportDateString.
            TimePeriod.Text = string.Format("{0} {1} {2} {3}", crm.GetString("TipFrom", ""), ReportDateTimeFormat.GetReportDateString(ReportDateTimeFormat.convertToDateTime(paramters.fromDate)), crm.GetString("TipTo", ""), ReportDateTimeFormat.GetReportDateString(ReportDateTimeFormat.convertToDateTime(paramters.toDate)));
            //Dataset
            CarNumber.DataBindings.Add("Text", data, "car_number");
            // Each binding feeds the cell's Text. For CarInTime, CarOutTime, Charge1–4, EventType,
            // CharingType and PayType, the raw column value first passes through the handler wired
            // to that cell in InitializeComponent.
            CarType.DataBindings.Add("Text", data, "CarTypeName");
            EventType.DataBindings.Add("Text", data, "event_type");
            UserName.DataBindings.Add("Text", data, "username");
            Charge1.DataBindings.Add("Text", data, "receivable_amount");
            Charge2.DataBindings.Add("Text", data, "relief_amount");
            Charge3.DataBindings.Add("Text", data, "discount_amount");
            Charge4.DataBindings.Add("Text", data, "receive_amount");
            CarInTime.DataBindings.Add("Text", data, "check_in_time");
            CarOutTime.DataBindings.Add("Text", data, "charge_time");
            CarInChannelName.DataBindings.Add("Text", data, "channel_in_name");
            CarOutChannelName.DataBindings.Add("Text", data, "channel_out_name");
            PayType.DataBindings.Add("Text", data, "payment_method");
            CharingType.DataBindings.Add("Text", data, "charging_type");
            //Title
            TipChargingType.Text = crm.GetString("ChargeType", "");
            TipPayType.Text = crm.GetString("PayType", "");
            TipCarNumber.Text = crm.GetString("TipCarNumber", "");
            TipEventType.Text = crm.GetString("TipEventType", "");
            TipUserName.Text = crm.GetString("TipUserName", "");
            TipCarType.Text = crm.GetString("TipCarType", "");
            TipCharge1.Text = crm.GetString("TipCharge1", "");
            TipCharge2.Text = crm.GetString("TipCharge2", "");
            TipCharge3.Text = crm.GetString("TipCharge3", "");
            TipCharge4.Text = crm.GetString("TipCharge4", "");
            TipCarInTime.Text = crm.GetString("TipCarInTime", "");
            TipCarOutTime.Text = crm.GetString("TipCarOutTime", "");
            TipCarInChannelName.Text = crm.GetString("lblChannelNameIn.Text", "");
            TipCarOutChannelName.Text = crm.GetString("lblChannelNameOut.Text", "");
            // Concatenated with no separators and built once from DateTime.Now. Every page footer
            // therefore shows the same timestamp and the same total row count.
            PageDateTime.Text = crm.GetString("TipPageDateTime", "") + ReportDateTimeFormat.GetReportDateTimeString(DateTime.Now) + crm.GetString("TotalRecord", "") + data.Rows.Count;
            // Replaces the designer's page-number format string with the localized one from the
            // resource.
            PageInfo.Format = crm.GetString("TipPageInfo", "");
            CheckedBy.Text = crm.GetString("CheckedBy", "Checked By");
            ApprovedBy.Text = crm.GetString("ApprovedBy", "Approved By");
            #region CompanyLog
            // res stays false and img stays null, so the logo box is left empty and the block
            // below runs. It moves the three centered title labels from their designer span (x
            // 271, width 386) to the separator line's span (x about 1, width 825), so they center
            // across the full table width.
            bool res = false;
            Image img = null;
            CompanyName.Text = EnvironmentInfo.CurrentSystemInfo.CompanyName;
            PictureBoxCompanyLogo.Image = img;
            if (!res)//没有设置公司LOGO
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
        /// Compares the value's string form, so an integer 7 and the string "7" both match. Codes
        /// "1" to "10" map to their own resource keys. Any other non-empty value, such as 12,
        /// becomes the Other text.
        /// </summary>
        private void EventType_EvaluateBinding(object sender, BindingEventArgs e)
        {
            if (e.Value != null)
            {
                string eventType = e.Value.ToString();
                if (!string.IsNullOrEmpty(eventType))
                {
                    if (eventType == "1")
                    {
                        e.Value = crm.GetString("NormalPuchCard", "");// "正常刷卡";
                    }
                    else if (eventType == "2")
                    {
                        e.Value = crm.GetString("FirmareCarTranferTempraryCar", "");
                    }
                    else if (eventType == "3")
                    {
                        e.Value = crm.GetString("MissCardOut", "");// "丢失卡出场";
                    }
                    else if (eventType == "4")
                    {
                        e.Value = crm.GetString("BeyondTimeRecord", "");// "超出时段记录";
                    }
                    else if (eventType == "5")
                    {
                        e.Value = crm.GetString("HumanOpenDoor", "");// "人工开门";
                    }
                    else if (eventType == "6")
                    {
                        e.Value = crm.GetString("CancelOpenDoor", "");// "取消开门";
                    }
                    else if (eventType == "7")
                    {
                        e.Value = crm.GetString("MonthlyCharge", "");// "月票";
                    }
                    else if (eventType == "8")
                    {
                        e.Value = crm.GetString("CustomerVIPCar", "");// "贵宾车";
                    }
                    else if (eventType == "9")
                    {
                        e.Value = crm.GetString("ParkPlateCheack", "");
                    }
                    else if (eventType == "10")
                    {
                        e.Value = crm.GetString("NoMatchRecord", "");// "无匹配记录";
                    }
                    else
                    {
                        e.Value = crm.GetString("Other", "");// "其他";
                    }
                }
            }
        }
        /// <summary>
        /// Codes "1" to "5" map to their own resource keys. Any other non-empty value, such as "0"
        /// or "6", becomes the Other text.
        /// </summary>
        private void CharingType_EvaluateBinding(object sender, BindingEventArgs e)
        {
            if (e.Value != null)
            {
                string charingType = e.Value.ToString();
                if (!string.IsNullOrEmpty(charingType))
                {
                    if (charingType == "1")
                    {
                        e.Value = crm.GetString("NormalChargeMoney", "");
                    }
                    else if (charingType == "2")
                    {
                        e.Value = crm.GetString("InFreeTime", "");
                    }
                    else if (charingType == "3")
                    {
                        e.Value = crm.GetString("FreeOfCharge", "");
                    }
                    else if (charingType == "4")
                    {
                        e.Value = crm.GetString("FullTopChargeNumber", "");
                    }
                    else if (charingType == "5")
                    {
                        e.Value = crm.GetString("FixCard", "");
                    }
                    else
                    {
                        e.Value = crm.GetString("Other", "");
                    }
                }
            }
        }
        /// <summary>
        /// Code "5" maps to the Other text. This chain has no final else, so a value outside "1" to
        /// "5", such as "9", is printed unchanged.
        /// </summary>
        private void PayType_EvaluateBinding(object sender, BindingEventArgs e)
        {
            if (e.Value != null)
            {
                string payType = e.Value.ToString();
                if (!string.IsNullOrEmpty(payType))
                {
                    if (payType == "1")
                    {
                        e.Value = crm.GetString("Cash", "");
                    }
                    else if (payType == "2")
                    {
                        e.Value = crm.GetString("UnionCardBank", "");
                    }
                    else if (payType == "3")
                    {
                        e.Value = crm.GetString("WeChat", "");
                    }
                    else if (payType == "4")
                    {
                        e.Value = crm.GetString("AliPay", "");
                    }
                    else if (payType == "5")
                    {
                        e.Value = crm.GetString("Other", "");
                    }
                }
            }
        }
        /// <summary>
        /// Shared by Charge1 through Charge4. Null and empty values pass through untouched.
        /// </summary>
        private void Charge1_EvaluateBinding(object sender, BindingEventArgs e)
        {
            if (e.Value != null)
            {
                if (!string.IsNullOrEmpty(e.Value.ToString()))
                {
                    // The "#0.00" format keeps at least one integer digit and exactly two
                    // decimals, so 0.5 becomes "0.50" and 12.3 becomes "12.30". Text that
                    // Convert.ToDecimal cannot parse throws a FormatException.
                    e.Value = Convert.ToDecimal(e.Value).ToString("#0.00");
                }
            }
        }

        /// <summary>
        /// 生成报表文档，供预览显示。
        /// </summary>
        public void PriviewReport()
        {
            // Building the document is the point where the bindings added by InitReport are
            // evaluated and the EvaluateBinding handlers run for each row.
            CreateDocument();
        }

        /// <summary>
        /// Disposes the designer component container when it exists, then hands off to the base
        /// report's disposal of its bands and controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The header row and the detail row hold the same fourteen cells in the same order with
        /// nearly equal weights, so the columns line up; reordering one row without the other
        /// misaligns them. The detail table width of 826 equals PageWidth 827 minus the left and
        /// right margins of 0 and 1. The header table sits at y 173.0833 with height 25, ending at
        /// 198.0833, the PageHeader height. The odd and even styles alternate the detail row back
        /// colors, and the margin bands of 50 and 23 match the top and bottom Margins.
        /// </summary>
        private void InitializeComponent()
        {
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.xrTable2 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
            this.CarNumber = new DevExpress.XtraReports.UI.XRTableCell();
            this.CarType = new DevExpress.XtraReports.UI.XRTableCell();
            this.CarInTime = new DevExpress.XtraReports.UI.XRTableCell();
            this.CarInChannelName = new DevExpress.XtraReports.UI.XRTableCell();
            this.CarOutTime = new DevExpress.XtraReports.UI.XRTableCell();
            this.CarOutChannelName = new DevExpress.XtraReports.UI.XRTableCell();
            this.Charge1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.Charge2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.Charge3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.Charge4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.EventType = new DevExpress.XtraReports.UI.XRTableCell();
            this.CharingType = new DevExpress.XtraReports.UI.XRTableCell();
            this.PayType = new DevExpress.XtraReports.UI.XRTableCell();
            this.UserName = new DevExpress.XtraReports.UI.XRTableCell();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.xrTable1 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
            this.TipCarNumber = new DevExpress.XtraReports.UI.XRTableCell();
            this.TipCarType = new DevExpress.XtraReports.UI.XRTableCell();
            this.TipCarInTime = new DevExpress.XtraReports.UI.XRTableCell();
            this.TipCarInChannelName = new DevExpress.XtraReports.UI.XRTableCell();
            this.TipCarOutTime = new DevExpress.XtraReports.UI.XRTableCell();
            this.TipCarOutChannelName = new DevExpress.XtraReports.UI.XRTableCell();
            this.TipCharge1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.TipCharge2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.TipCharge3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.TipCharge4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.TipEventType = new DevExpress.XtraReports.UI.XRTableCell();
            this.TipChargingType = new DevExpress.XtraReports.UI.XRTableCell();
            this.TipPayType = new DevExpress.XtraReports.UI.XRTableCell();
            this.TipUserName = new DevExpress.XtraReports.UI.XRTableCell();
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
            this.xrTable2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrTable2.Name = "xrTable2";
            this.xrTable2.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow2});
            this.xrTable2.SizeF = new System.Drawing.SizeF(826F, 25F);
            this.xrTable2.StylePriority.UseBackColor = false;
            this.xrTable2.StylePriority.UseFont = false;
            this.xrTable2.StylePriority.UseTextAlignment = false;
            this.xrTable2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrTableRow2
            // 
            this.xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.CarNumber,
            this.CarType,
            this.CarInTime,
            this.CarInChannelName,
            this.CarOutTime,
            this.CarOutChannelName,
            this.Charge1,
            this.Charge2,
            this.Charge3,
            this.Charge4,
            this.EventType,
            this.CharingType,
            this.PayType,
            this.UserName});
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
            this.CarNumber.StylePriority.UsePadding = false;
            this.CarNumber.Text = "京A12345";
            this.CarNumber.Weight = 0.07463842324577072D;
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
            this.CarType.StylePriority.UsePadding = false;
            this.CarType.Text = "临时车A";
            this.CarType.Weight = 0.06008354471701913D;
            // 
            // CarInTime
            // 
            this.CarInTime.BackColor = System.Drawing.Color.Transparent;
            this.CarInTime.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.CarInTime.Multiline = true;
            this.CarInTime.Name = "CarInTime";
            this.CarInTime.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.CarInTime.StylePriority.UseBackColor = false;
            this.CarInTime.StylePriority.UseBorders = false;
            this.CarInTime.StylePriority.UsePadding = false;
            this.CarInTime.Text = "2016-01-01";
            this.CarInTime.Weight = 0.05781091383571921D;
            this.CarInTime.EvaluateBinding += new DevExpress.XtraReports.UI.BindingEventHandler(this.DateTime_EvaluateBinding);
            // 
            // CarInChannelName
            // 
            this.CarInChannelName.BackColor = System.Drawing.Color.Transparent;
            this.CarInChannelName.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.CarInChannelName.Multiline = true;
            this.CarInChannelName.Name = "CarInChannelName";
            this.CarInChannelName.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.CarInChannelName.StylePriority.UseBackColor = false;
            this.CarInChannelName.StylePriority.UseBorders = false;
            this.CarInChannelName.StylePriority.UsePadding = false;
            this.CarInChannelName.Text = "CarInChannelName";
            this.CarInChannelName.Weight = 0.07625064706694268D;
            // 
            // CarOutTime
            // 
            this.CarOutTime.BackColor = System.Drawing.Color.Transparent;
            this.CarOutTime.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.CarOutTime.Multiline = true;
            this.CarOutTime.Name = "CarOutTime";
            this.CarOutTime.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.CarOutTime.StylePriority.UseBackColor = false;
            this.CarOutTime.StylePriority.UseBorders = false;
            this.CarOutTime.StylePriority.UsePadding = false;
            this.CarOutTime.Text = "CarOutTime";
            this.CarOutTime.Weight = 0.07148498023042824D;
            this.CarOutTime.EvaluateBinding += new DevExpress.XtraReports.UI.BindingEventHandler(this.DateTime_EvaluateBinding);
            // 
            // CarOutChannelName
            // 
            this.CarOutChannelName.BackColor = System.Drawing.Color.Transparent;
            this.CarOutChannelName.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.CarOutChannelName.Multiline = true;
            this.CarOutChannelName.Name = "CarOutChannelName";
            this.CarOutChannelName.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.CarOutChannelName.StylePriority.UseBackColor = false;
            this.CarOutChannelName.StylePriority.UseBorders = false;
            this.CarOutChannelName.StylePriority.UsePadding = false;
            this.CarOutChannelName.Text = "CarOutChannelName";
            this.CarOutChannelName.Weight = 0.06534436145414756D;
            // 
            // Charge1
            // 
            this.Charge1.BackColor = System.Drawing.Color.Transparent;
            this.Charge1.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.Charge1.EvenStyleName = "xrControlStyle1";
            this.Charge1.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.Charge1.Multiline = true;
            this.Charge1.Name = "Charge1";
            this.Charge1.OddStyleName = "xrControlStyle2";
            this.Charge1.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.Charge1.StylePriority.UseBorders = false;
            this.Charge1.StylePriority.UseFont = false;
            this.Charge1.StylePriority.UsePadding = false;
            this.Charge1.Text = "Charge1";
            this.Charge1.Weight = 0.04426594270647012D;
            this.Charge1.EvaluateBinding += new DevExpress.XtraReports.UI.BindingEventHandler(this.Charge1_EvaluateBinding);
            // 
            // Charge2
            // 
            this.Charge2.BackColor = System.Drawing.Color.Transparent;
            this.Charge2.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.Charge2.EvenStyleName = "xrControlStyle1";
            this.Charge2.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.Charge2.Multiline = true;
            this.Charge2.Name = "Charge2";
            this.Charge2.OddStyleName = "xrControlStyle2";
            this.Charge2.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.Charge2.StylePriority.UseBorders = false;
            this.Charge2.StylePriority.UseFont = false;
            this.Charge2.StylePriority.UsePadding = false;
            this.Charge2.Text = "Charge2";
            this.Charge2.Weight = 0.0476566544327413D;
            this.Charge2.EvaluateBinding += new DevExpress.XtraReports.UI.BindingEventHandler(this.Charge1_EvaluateBinding);
            // 
            // Charge3
            // 
            this.Charge3.BackColor = System.Drawing.Color.Transparent;
            this.Charge3.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.Charge3.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.Charge3.Name = "Charge3";
            this.Charge3.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.Charge3.StylePriority.UseBackColor = false;
            this.Charge3.StylePriority.UseBorders = false;
            this.Charge3.StylePriority.UseFont = false;
            this.Charge3.StylePriority.UsePadding = false;
            this.Charge3.Text = "Charge3";
            this.Charge3.Weight = 0.03950046486043986D;
            this.Charge3.EvaluateBinding += new DevExpress.XtraReports.UI.BindingEventHandler(this.Charge1_EvaluateBinding);
            // 
            // Charge4
            // 
            this.Charge4.BackColor = System.Drawing.Color.Transparent;
            this.Charge4.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.Charge4.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.Charge4.Name = "Charge4";
            this.Charge4.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.Charge4.StylePriority.UseBackColor = false;
            this.Charge4.StylePriority.UseBorders = false;
            this.Charge4.StylePriority.UseFont = false;
            this.Charge4.StylePriority.UsePadding = false;
            this.Charge4.Text = "Charge4";
            this.Charge4.Weight = 0.0414830519745311D;
            this.Charge4.EvaluateBinding += new DevExpress.XtraReports.UI.BindingEventHandler(this.Charge1_EvaluateBinding);
            // 
            // EventType
            // 
            this.EventType.BackColor = System.Drawing.Color.Transparent;
            this.EventType.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.EventType.ForeColor = System.Drawing.Color.Black;
            this.EventType.Multiline = true;
            this.EventType.Name = "EventType";
            this.EventType.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.EventType.StylePriority.UseBackColor = false;
            this.EventType.StylePriority.UseBorders = false;
            this.EventType.StylePriority.UseForeColor = false;
            this.EventType.StylePriority.UsePadding = false;
            this.EventType.Text = "EventType";
            this.EventType.Weight = 0.06244787134531469D;
            this.EventType.EvaluateBinding += new DevExpress.XtraReports.UI.BindingEventHandler(this.EventType_EvaluateBinding);
            // 
            // CharingType
            // 
            this.CharingType.BackColor = System.Drawing.Color.Transparent;
            this.CharingType.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.CharingType.Name = "CharingType";
            this.CharingType.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.CharingType.StylePriority.UseBackColor = false;
            this.CharingType.StylePriority.UseBorders = false;
            this.CharingType.StylePriority.UsePadding = false;
            this.CharingType.Text = "CharingType";
            this.CharingType.Weight = 0.04721499444978421D;
            this.CharingType.EvaluateBinding += new DevExpress.XtraReports.UI.BindingEventHandler(this.CharingType_EvaluateBinding);
            // 
            // PayType
            // 
            this.PayType.BackColor = System.Drawing.Color.Transparent;
            this.PayType.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.PayType.Name = "PayType";
            this.PayType.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.PayType.StylePriority.UseBackColor = false;
            this.PayType.StylePriority.UseBorders = false;
            this.PayType.StylePriority.UsePadding = false;
            this.PayType.Text = "PayType";
            this.PayType.Weight = 0.05118086581059978D;
            this.PayType.EvaluateBinding += new DevExpress.XtraReports.UI.BindingEventHandler(this.PayType_EvaluateBinding);
            // 
            // UserName
            // 
            this.UserName.BackColor = System.Drawing.Color.Transparent;
            this.UserName.BorderColor = System.Drawing.Color.Black;
            this.UserName.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.UserName.Multiline = true;
            this.UserName.Name = "UserName";
            this.UserName.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.UserName.StylePriority.UseBackColor = false;
            this.UserName.StylePriority.UseBorderColor = false;
            this.UserName.StylePriority.UseBorders = false;
            this.UserName.StylePriority.UsePadding = false;
            this.UserName.Text = "UserName";
            this.UserName.Weight = 0.04683930019223714D;
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable1,
            this.PictureBoxCompanyLogo,
            this.CompanyName,
            this.TimePeriod,
            this.spLine,
            this.PageTitle});
            this.PageHeader.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.PageHeader.HeightF = 198.0833F;
            this.PageHeader.Name = "PageHeader";
            this.PageHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.PageHeader.StylePriority.UseFont = false;
            this.PageHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrTable1
            // 
            this.xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(0.9999911F, 173.0833F);
            this.xrTable1.Name = "xrTable1";
            this.xrTable1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow1});
            this.xrTable1.SizeF = new System.Drawing.SizeF(825F, 25F);
            // 
            // xrTableRow1
            // 
            this.xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.TipCarNumber,
            this.TipCarType,
            this.TipCarInTime,
            this.TipCarInChannelName,
            this.TipCarOutTime,
            this.TipCarOutChannelName,
            this.TipCharge1,
            this.TipCharge2,
            this.TipCharge3,
            this.TipCharge4,
            this.TipEventType,
            this.TipChargingType,
            this.TipPayType,
            this.TipUserName});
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
            this.TipCarNumber.StylePriority.UsePadding = false;
            this.TipCarNumber.Text = "TipCarNumber";
            this.TipCarNumber.Weight = 0.07408706538909295D;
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
            this.TipCarType.StylePriority.UsePadding = false;
            this.TipCarType.Text = "TipCarType";
            this.TipCarType.Weight = 0.06041007092877119D;
            // 
            // TipCarInTime
            // 
            this.TipCarInTime.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.TipCarInTime.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.TipCarInTime.Name = "TipCarInTime";
            this.TipCarInTime.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.TipCarInTime.StylePriority.UseBorders = false;
            this.TipCarInTime.StylePriority.UseFont = false;
            this.TipCarInTime.StylePriority.UsePadding = false;
            this.TipCarInTime.Text = "TipCarInTime";
            this.TipCarInTime.Weight = 0.058815072811274786D;
            // 
            // TipCarInChannelName
            // 
            this.TipCarInChannelName.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.TipCarInChannelName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.TipCarInChannelName.Name = "TipCarInChannelName";
            this.TipCarInChannelName.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.TipCarInChannelName.StylePriority.UseBorders = false;
            this.TipCarInChannelName.StylePriority.UseFont = false;
            this.TipCarInChannelName.StylePriority.UsePadding = false;
            this.TipCarInChannelName.Text = "TipCarInChannelName";
            this.TipCarInChannelName.Weight = 0.07597504784590735D;
            // 
            // TipCarOutTime
            // 
            this.TipCarOutTime.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.TipCarOutTime.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.TipCarOutTime.Name = "TipCarOutTime";
            this.TipCarOutTime.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.TipCarOutTime.StylePriority.UseBorders = false;
            this.TipCarOutTime.StylePriority.UseFont = false;
            this.TipCarOutTime.StylePriority.UsePadding = false;
            this.TipCarOutTime.Text = "TipCarOutTime";
            this.TipCarOutTime.Weight = 0.07187351263981764D;
            // 
            // TipCarOutChannelName
            // 
            this.TipCarOutChannelName.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.TipCarOutChannelName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.TipCarOutChannelName.Name = "TipCarOutChannelName";
            this.TipCarOutChannelName.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.TipCarOutChannelName.StylePriority.UseBorders = false;
            this.TipCarOutChannelName.StylePriority.UseFont = false;
            this.TipCarOutChannelName.StylePriority.UsePadding = false;
            this.TipCarOutChannelName.Text = "TipCarOutChannelName";
            this.TipCarOutChannelName.Weight = 0.06569944631188596D;
            // 
            // TipCharge1
            // 
            this.TipCharge1.BackColor = System.Drawing.Color.Transparent;
            this.TipCharge1.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.TipCharge1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TipCharge1.Name = "TipCharge1";
            this.TipCharge1.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.TipCharge1.StylePriority.UseBackColor = false;
            this.TipCharge1.StylePriority.UseBorders = false;
            this.TipCharge1.StylePriority.UseFont = false;
            this.TipCharge1.StylePriority.UsePadding = false;
            this.TipCharge1.Text = "TipCharge1";
            this.TipCharge1.Weight = 0.044506547121070536D;
            // 
            // TipCharge2
            // 
            this.TipCharge2.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.TipCharge2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.TipCharge2.Name = "TipCharge2";
            this.TipCharge2.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.TipCharge2.StylePriority.UseBorders = false;
            this.TipCharge2.StylePriority.UseFont = false;
            this.TipCharge2.StylePriority.UsePadding = false;
            this.TipCharge2.Text = "TipCharge2";
            this.TipCharge2.Weight = 0.04791561666567294D;
            // 
            // TipCharge3
            // 
            this.TipCharge3.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.TipCharge3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.TipCharge3.Name = "TipCharge3";
            this.TipCharge3.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.TipCharge3.StylePriority.UseBorders = false;
            this.TipCharge3.StylePriority.UseFont = false;
            this.TipCharge3.StylePriority.UsePadding = false;
            this.TipCharge3.Text = "TipCharge3";
            this.TipCharge3.Weight = 0.03971501293616288D;
            // 
            // TipCharge4
            // 
            this.TipCharge4.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.TipCharge4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.TipCharge4.Name = "TipCharge4";
            this.TipCharge4.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.TipCharge4.StylePriority.UseBorders = false;
            this.TipCharge4.StylePriority.UseFont = false;
            this.TipCharge4.StylePriority.UsePadding = false;
            this.TipCharge4.Text = "TipCharge4";
            this.TipCharge4.Weight = 0.04170857958898287D;
            // 
            // TipEventType
            // 
            this.TipEventType.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.TipEventType.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.TipEventType.Name = "TipEventType";
            this.TipEventType.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.TipEventType.StylePriority.UseBorders = false;
            this.TipEventType.StylePriority.UseFont = false;
            this.TipEventType.StylePriority.UsePadding = false;
            this.TipEventType.Text = "TipEventType";
            this.TipEventType.Weight = 0.06278729225730412D;
            // 
            // TipChargingType
            // 
            this.TipChargingType.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.TipChargingType.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.TipChargingType.Name = "TipChargingType";
            this.TipChargingType.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.TipChargingType.StylePriority.UseBorders = false;
            this.TipChargingType.StylePriority.UseFont = false;
            this.TipChargingType.StylePriority.UsePadding = false;
            this.TipChargingType.Text = "TipChargingType";
            this.TipChargingType.Weight = 0.04747160089281284D;
            // 
            // TipPayType
            // 
            this.TipPayType.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.TipPayType.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.TipPayType.Name = "TipPayType";
            this.TipPayType.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.TipPayType.StylePriority.UseBorders = false;
            this.TipPayType.StylePriority.UseFont = false;
            this.TipPayType.StylePriority.UsePadding = false;
            this.TipPayType.Text = "TipPayType";
            this.TipPayType.Weight = 0.051459065008959456D;
            // 
            // TipUserName
            // 
            this.TipUserName.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.TipUserName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.TipUserName.Name = "TipUserName";
            this.TipUserName.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.TipUserName.StylePriority.UseBorders = false;
            this.TipUserName.StylePriority.UseFont = false;
            this.TipUserName.StylePriority.UsePadding = false;
            this.TipUserName.Text = "TipUserName";
            this.TipUserName.Weight = 0.047093723657649106D;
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
            this.spLine.LocationFloat = new DevExpress.Utils.PointFloat(0.9999974F, 149.8333F);
            this.spLine.Name = "spLine";
            this.spLine.SizeF = new System.Drawing.SizeF(825F, 5F);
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
            this.bottomMarginBand1.HeightF = 23F;
            this.bottomMarginBand1.Name = "bottomMarginBand1";
            // 
            // CarChargeReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.PageHeader,
            this.PageFooter,
            this.GroupHeader1,
            this.GroupFooter1,
            this.topMarginBand1,
            this.bottomMarginBand1});
            this.Margins = new System.Drawing.Printing.Margins(0, 1, 50, 23);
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
