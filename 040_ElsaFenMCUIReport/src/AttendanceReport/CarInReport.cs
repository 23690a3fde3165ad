/*
 * Builds a printable DevExpress report of vehicle entry records. GetReportData fetches a DataTable
 * filtered by car number and date range, and passes its row count to setMaxValue, so that delegate
 * must be assigned first. InitReport then binds seven detail cells to that table's columns and
 * fills captions, header and footer text from the language resource crm. While rows print, the
 * EvaluateBinding handlers turn times and numeric event and entry codes into display text.
 * PriviewReport renders the document, so it should run after InitReport.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Framework.Language;
using Framework.Utility;
using ElsaFen.Common.Entities;


namespace ElsaFen.MC.UI.Report.AttendanceReport
{
    /// <summary>
    /// 进出记录 报表
    /// </summary>
    public class CarInReport : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Creates every band and control and wires the three binding handlers before any data is
        /// attached.
        /// </summary>
        public CarInReport()
        {
            InitializeComponent(); 
        }

        private string PunchTypeNormal=string.Empty;
        private string PunchTypeManual=string.Empty;

            /// <summary>
            /// Every caption and translated code in this report is looked up through this resource
            /// by key.
            /// </summary>
            protected   Framework.Language.ResourcesManagement crm = Framework.Language.Language.GetLanguageRes();
             /// <summary>
    /// 设置报表单位
    /// </summary>
    public Framework.Delegate.OneParamHandler<int> setMaxValue;
    /// <summary>
    /// 增加进度
    /// </summary>
    public Framework.Delegate.NoParamsHandler increment;
        
        #region 日期转换成刷卡记录报表的日期格式
        /// <summary>
        /// Attached to the CarInTime cell. A null or empty value is left as it is. Any other value
        /// is converted to a DateTime and reformatted with the report's date-time pattern.
        /// </summary>
        private void DateTime_EvaluateBinding(object sender, DevExpress.XtraReports.UI.BindingEventArgs e)
        {
            if (e.Value != null)
            {
                if (!String.IsNullOrEmpty(e.Value.ToString()))
                {
                    e.Value = ReportDateTimeFormat.GetReportDateTimeString(ReportDateTimeFormat.convertToDateTime(e.Value));
                }
            }
        }
        #endregion

        /// <summary>
        /// 获取报表数据
        /// </summary>
        /// <param name="templateEntity"></param>
        /// <returns></returns>
        public object GetReportData(AttendanceReportTemplateEntity templateEntity)
        {
            ElsaFen.MC.BLL.DeviceRecord.RecordIn bll = new ElsaFen.MC.BLL.DeviceRecord.RecordIn();
            // Only the car number and the two dates act as filters. The other three arguments are
            // passed as empty strings, and both dates are converted from the template's stored
            // values.
            DataTable dt = bll.NewGetReportData("", templateEntity.CarNO, "", "", ReportDateTimeFormat.convertToDateTime(templateEntity.FormDate), ReportDateTimeFormat.convertToDateTime(templateEntity.ToDate));
            // setMaxValue must be set before this is called; it receives the row count.
            setMaxValue(dt.Rows.Count);
            // Returned as object. Callers hand this same table to InitReport, whose bindings
            // expect its column names.
            return dt;
        }

        /// <summary>
        /// 初始化报表
        /// </summary>
        /// <param name="data">数据</param>
        /// <param name="paramters">参数</param>
        public void InitReport(System.Data.DataTable data, dynamic paramters)
        {
            //设置界面参数
            TimePeriod.Text = string.Format("{0} {1} {2} {3}", crm.GetString("TipFrom","") ,ReportDateTimeFormat.GetReportDateString(ReportDateTimeFormat.convertToDateTime(paramters.fromDate)), crm.GetString("TipTo",""), ReportDateTimeFormat.GetReportDateString(ReportDateTimeFormat.convertToDateTime(paramters.toDate)));
            //设置绑定列
            CarNumber.DataBindings.Add("Text", data, "car_number");
            // Each column name must exist in the passed table, or the cell cannot resolve its
            // value. Calling InitReport again on the same instance adds another binding to each
            // cell.
            CarType.DataBindings.Add("Text", data, "CarTypeName");
            EventType.DataBindings.Add("Text", data, "event_type");
            UserName.DataBindings.Add("Text", data, "username");
            EntryType.DataBindings.Add("Text", data, "channel_state");
            CarInTime.DataBindings.Add("Text", data, "check_in_time");
            ChannelName.DataBindings.Add("Text", data, "channel_in_name");
            // Header captions come only from the resource. Any design-time text such as
            // "TipCarNumber" is overwritten here.
            TipCarNumber.Text = crm.GetString("TipCarNumber","") ;
            TipEventType.Text =crm.GetString("TipEventType","") ;
            TipUserName.Text =crm.GetString("TipUserName","") ;
            TipCarType.Text = crm.GetString("TipCarType","") ;
            TipEntryType.Text = crm.GetString("TipEntryType","") ;
            TipCarInTime.Text = crm.GetString("TipCarInTime","");
            TipChannelName.Text = crm.GetString("TipChannelName","");
          
            // Joins the caption, the current time and the row count into one string. For example,
            // a 37-row table ends the text with "37".
            PageDateTime.Text = crm.GetString("TipPageDateTime","") + ReportDateTimeFormat.GetReportDateTimeString(DateTime.Now) + crm.GetString("TotalRecord","") + data.Rows.Count;
            // Replaces the design-time pattern "Page : {0 } / {1}" with the localized one, so the
            // resource string must contain the placeholders PageInfo expects.
            PageInfo.Format = crm.GetString("TipPageInfo","");
           CheckedBy.Text =crm.GetString("CheckedBy","Checked By") ;
            ApprovedBy.Text = crm.GetString("ApprovedBy","Approved By") ;
            //公司名称,logo
            string companyName = string.Empty;
            // Nothing in this method sets tag to true, so the centering block below runs on every
            // call.
            bool tag = false;
            System.Drawing.Image image = null;
           
                // The company name is read from the current system info each time InitReport runs.
                CompanyName.Text = EnvironmentInfo.CurrentSystemInfo.CompanyName;
                // image is still null at this point, so the logo box prints empty.
                PictureBoxCompanyLogo.Image = image;
           

            //如果没有标题,公司名称要靠中
            if (!tag)
            {
                // Copies the separator line's left edge (about 1) and width (725) to these labels.
                // Together with MiddleCenter alignment, this centers the text across the full page
                // width instead of the 386-wide column starting at 271.
                CompanyName.LeftF = spLine.LeftF;
                CompanyName.WidthF = spLine.WidthF;
                PageTitle.LeftF = spLine.LeftF;
                PageTitle.WidthF = spLine.WidthF;

                //公司名称和动态时间
                TimePeriod.LeftF = spLine.LeftF;
                TimePeriod.WidthF = spLine.WidthF;
            }
        }

        #region 事件类型
        /// <summary>
        /// Compares the value as a string, so "7" maps to the MonthlyCharge text. Any non-empty
        /// value outside "1" to "10", such as "07" or "11", falls to the Other text. Null or empty
        /// values print unchanged.
        /// </summary>
        private void EventType_EvaluateBinding(object sender, DevExpress.XtraReports.UI.BindingEventArgs e)
        {
            if (e.Value != null)
            {
                string eventType = e.Value.ToString();
                if (!String.IsNullOrEmpty(eventType))
                {
                    if (eventType == "1")//    1  正常刷卡
                    {
                        e.Value = crm.GetString("NormalPuchCard", "");
                    }
                    else if (eventType == "2")//   2  固件进出临时车（该出没出+该进没进）
                    {
                        e.Value = crm.GetString("FirmareCarTranferTempraryCar", "");
                    }

                    else if (eventType == "3")//   3  漏刷出场
                    {
                        e.Value = crm.GetString("MissCardOut", "");
                    }

                    else if (eventType == "4")//   4  超时记录（PC或软件服务器操作员代替操作员进行操作，以及掉线操作等离线操作产生）
                    {
                        e.Value = crm.GetString("BeyondTimeRecord", "");
                    }

                    else if (eventType == "5")//   5 人为开门（操作员登入后界面实时开门）
                    {
                        e.Value = crm.GetString("HumanOpenDoor", "");
                    }

                    else if (eventType == "6")// 取消强制开门(操作员登入后界面实时关闭强制开门通道）
                    {
                        e.Value = crm.GetString("CancelOpenDoor", "");
                    }

                    else if (eventType == "7")//   7  月票车
                    {
                        e.Value = crm.GetString("MonthlyCharge", "");
                    }

                    else if (eventType == "8")//   8  VIP车
                    {
                        e.Value = crm.GetString("CustomerVIPCar", "");
                    }

                    else if (eventType == "9")//9停车场车牌核对
                    {
                        e.Value = crm.GetString("ParkPlateCheack", "");
                    }

                    else if (eventType == "10")//   10  记录不完整
                    {
                        e.Value = crm.GetString("NoMatchRecord", "");
                    }

                    else//  其他
                    {
                        e.Value = crm.GetString("Other", "");
                    }

                }
            }
        }

        #endregion

        #region 状态
        /// <summary>
        /// Handles codes "1" to "6" only. There is no fallback branch, so any other non-empty
        /// value, such as "7", prints as the raw code.
        /// </summary>
        private void EntryType_EvaluateBinding(object sender, DevExpress.XtraReports.UI.BindingEventArgs e)
        {
            if (e.Value != null)
            {
                string entryType = e.Value.ToString();
                if (!String.IsNullOrEmpty(entryType))
                {
                    if (entryType == "1")//   1  固件进临时车
                    {
                        e.Value = crm.GetString("CartEntrance", "");
                    }

                    else if (entryType == "2")//   2  固件出临时车
                    {
                        e.Value = crm.GetString("CartExport", "");
                    }

                    else if (entryType == "3")//  3 固件进固定车
                    {
                        e.Value = crm.GetString("CarEntrance", "");
                    }

                    else if (entryType == "4")//   4  固件出固定车
                    {
                        e.Value = crm.GetString("CarExport", "");
                    }

                    else if (entryType == "5")//   5  固件中央收费点
                    {
                        e.Value = crm.GetString("CentralChargePoint", "");
                    }

                    else if (entryType == "6")//   6  固件中央取消
                    {
                        e.Value = crm.GetString("CentralExport", "");
                    }

                }
            }
        }
        #endregion

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        /// <summary>
        /// 生成报表文档，供预览显示。
        /// </summary>
        public void PriviewReport()
        {
            // Renders pages from the current bindings and captions, so InitReport must have run
            // first for data to appear.
            CreateDocument();
        }

        /// <summary>
        /// components is never assigned in this class, so only base.Dispose does any work here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 初始化控件
        /// <summary>
        /// The page is A4, 827 by 1169 in report units, with 50/50/50/23 margins. Detail rows are
        /// 25 high and alternate between the white and HighlightText styles. Cell widths are set by
        /// Weight in proportion to their row, and the header and detail cells use nearly equal
        /// weights so the columns line up.
        /// </summary>
        private void InitializeComponent()
        {
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.xrTable2 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
            this.CarNumber = new DevExpress.XtraReports.UI.XRTableCell();
            this.CarType = new DevExpress.XtraReports.UI.XRTableCell();
            this.CarInTime = new DevExpress.XtraReports.UI.XRTableCell();
            this.ChannelName = new DevExpress.XtraReports.UI.XRTableCell();
            this.EntryType = new DevExpress.XtraReports.UI.XRTableCell();
            this.EventType = new DevExpress.XtraReports.UI.XRTableCell();
            this.UserName = new DevExpress.XtraReports.UI.XRTableCell();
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
            this.xrTable1 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
            this.TipCarNumber = new DevExpress.XtraReports.UI.XRTableCell();
            this.TipCarType = new DevExpress.XtraReports.UI.XRTableCell();
            this.TipCarInTime = new DevExpress.XtraReports.UI.XRTableCell();
            this.TipChannelName = new DevExpress.XtraReports.UI.XRTableCell();
            this.TipEntryType = new DevExpress.XtraReports.UI.XRTableCell();
            this.TipEventType = new DevExpress.XtraReports.UI.XRTableCell();
            this.TipUserName = new DevExpress.XtraReports.UI.XRTableCell();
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
            this.xrTable2.LocationFloat = new DevExpress.Utils.PointFloat(0.999999F, 0F);
            this.xrTable2.Name = "xrTable2";
            this.xrTable2.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow2});
            this.xrTable2.SizeF = new System.Drawing.SizeF(725.0001F, 25F);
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
            this.ChannelName,
            this.EntryType,
            this.EventType,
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
            this.CarNumber.Text = "CarNumber";
            this.CarNumber.Weight = 0.088428669195482803;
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
            this.CarType.Weight = 0.08235013089168049;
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
            this.CarInTime.Text = "CarInTime";
            this.CarInTime.Weight = 0.1157441397789963;
            this.CarInTime.EvaluateBinding += new DevExpress.XtraReports.UI.BindingEventHandler(this.DateTime_EvaluateBinding);
            // 
            // ChannelName
            // 
            this.ChannelName.BackColor = System.Drawing.Color.Transparent;
            this.ChannelName.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.ChannelName.Multiline = true;
            this.ChannelName.Name = "ChannelName";
            this.ChannelName.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.ChannelName.StylePriority.UseBackColor = false;
            this.ChannelName.StylePriority.UseBorders = false;
            this.ChannelName.StylePriority.UsePadding = false;
            this.ChannelName.Text = "ChannelName";
            this.ChannelName.Weight = 0.095270253241831762;
            // 
            // EntryType
            // 
            this.EntryType.BackColor = System.Drawing.Color.Transparent;
            this.EntryType.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.EntryType.EvenStyleName = "xrControlStyle1";
            this.EntryType.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.EntryType.Multiline = true;
            this.EntryType.Name = "EntryType";
            this.EntryType.OddStyleName = "xrControlStyle2";
            this.EntryType.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.EntryType.StylePriority.UseBorders = false;
            this.EntryType.StylePriority.UseFont = false;
            this.EntryType.Text = "EntryType";
            this.EntryType.Weight = 0.073837679176965581;
            this.EntryType.EvaluateBinding += new DevExpress.XtraReports.UI.BindingEventHandler(this.EntryType_EvaluateBinding);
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
            this.EventType.Weight = 0.08729644847520273;
            this.EventType.EvaluateBinding += new DevExpress.XtraReports.UI.BindingEventHandler(this.EventType_EvaluateBinding);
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
            this.UserName.Weight = 0.065571542085479442;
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
            this.PageHeader.HeightF = 157.4583F;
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
            this.TimePeriod.SizeF = new System.Drawing.SizeF(385.998352F, 25F);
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
            // PageInfo
            // 
            this.PageInfo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PageInfo.Format = "Page : {0 } / {1}";
            this.PageInfo.LocationFloat = new DevExpress.Utils.PointFloat(427.0833F, 29F);
            this.PageInfo.Name = "PageInfo";
            this.PageInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.PageInfo.SizeF = new System.Drawing.SizeF(298.916656F, 25F);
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
            this.GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable1});
            this.GroupHeader1.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.GroupHeader1.HeightF = 25.20833F;
            this.GroupHeader1.Name = "GroupHeader1";
            this.GroupHeader1.StylePriority.UseFont = false;
            // 
            // xrTable1
            // 
            this.xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(0.9999974F, 0F);
            this.xrTable1.Name = "xrTable1";
            this.xrTable1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow1});
            this.xrTable1.SizeF = new System.Drawing.SizeF(724F, 25F);
            // 
            // xrTableRow1
            // 
            this.xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.TipCarNumber,
            this.TipCarType,
            this.TipCarInTime,
            this.TipChannelName,
            this.TipEntryType,
            this.TipEventType,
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
            this.TipCarNumber.Text = "TipCarNumber";
            this.TipCarNumber.Weight = 0.0886426344506153;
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
            this.TipCarType.Text = "TipCarType";
            this.TipCarType.Weight = 0.082549368355078672;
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
            this.TipCarInTime.Weight = 0.11602416139625698;
            // 
            // TipChannelName
            // 
            this.TipChannelName.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.TipChannelName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.TipChannelName.Name = "TipChannelName";
            this.TipChannelName.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.TipChannelName.StylePriority.UseBorders = false;
            this.TipChannelName.StylePriority.UseFont = false;
            this.TipChannelName.StylePriority.UsePadding = false;
            this.TipChannelName.Text = "TipChannelName";
            this.TipChannelName.Weight = 0.09550072908445911;
            // 
            // TipEntryType
            // 
            this.TipEntryType.BackColor = System.Drawing.Color.Transparent;
            this.TipEntryType.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.TipEntryType.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TipEntryType.Name = "TipEntryType";
            this.TipEntryType.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.TipEntryType.StylePriority.UseBackColor = false;
            this.TipEntryType.StylePriority.UseBorders = false;
            this.TipEntryType.StylePriority.UseFont = false;
            this.TipEntryType.Text = "TipEntryType";
            this.TipEntryType.Weight = 0.074016329463361814;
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
            this.TipEventType.Weight = 0.087507730610214184;
            // 
            // TipUserName
            // 
            this.TipUserName.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.TipUserName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.TipUserName.Name = "TipUserName";
            this.TipUserName.StylePriority.UseBorders = false;
            this.TipUserName.StylePriority.UseFont = false;
            this.TipUserName.Text = "TipUserName";
            this.TipUserName.Weight = 0.064888720244793498;
            // 
            // GroupFooter1
            // 
            this.GroupFooter1.HeightF = 1.041667F;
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
            // CarInReport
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
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion 

        #region 成员
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        /// <summary>
        /// The public controls can be changed by code outside this class. InitReport moves
        /// PageTitle but never sets its text, so it keeps the design-time value unless a caller
        /// sets it.
        /// </summary>
        public DevExpress.XtraReports.UI.XRPageInfo PageInfo;
        public DevExpress.XtraReports.UI.XRLabel PageTitle;
        private DevExpress.XtraReports.UI.XRLine spLine;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
        private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter1;



        /// <summary>
        /// Stays null because InitializeComponent never creates a container, so Dispose skips
        /// disposing it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
        /// <summary>
        /// This is the detail-row table. xrTable1 in GroupHeader1 holds the matching captions in
        /// the same column order.
        /// </summary>
        private DevExpress.XtraReports.UI.XRTable xrTable2;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
        /// <summary>
        /// The cell order here matches the header row. Reordering one row without the other would
        /// misalign captions and data.
        /// </summary>
        public DevExpress.XtraReports.UI.XRTableCell CarNumber;
        public DevExpress.XtraReports.UI.XRTableCell CarType;
        private DevExpress.XtraReports.UI.XRTableCell CarInTime;
        private DevExpress.XtraReports.UI.XRTableCell ChannelName;
        public DevExpress.XtraReports.UI.XRTableCell EntryType;
        public DevExpress.XtraReports.UI.XRTableCell EventType;
        private DevExpress.XtraReports.UI.XRTableCell UserName;
        private DevExpress.XtraReports.UI.XRTable xrTable1;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow1;
        public DevExpress.XtraReports.UI.XRTableCell TipCarNumber;
        public DevExpress.XtraReports.UI.XRTableCell TipCarType;
        private DevExpress.XtraReports.UI.XRTableCell TipCarInTime;
        private DevExpress.XtraReports.UI.XRTableCell TipChannelName;
        public DevExpress.XtraReports.UI.XRTableCell TipEntryType;
        private DevExpress.XtraReports.UI.XRTableCell TipEventType;
        public DevExpress.XtraReports.UI.XRTableCell TipUserName;
        #endregion
    }
}
