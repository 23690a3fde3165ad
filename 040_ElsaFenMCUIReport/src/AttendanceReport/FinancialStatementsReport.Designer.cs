using System;
using System.Data;
using System.Drawing;

namespace ElsaFen.MC.UI.Report.AttendanceReport
{
    public class FinancialStatementsReport : DevExpress.XtraReports.UI.XtraReport
    {
        protected Framework.Language.ResourcesManagement crm = Framework.Language.Language.GetLanguageRes();
        
        public Framework.Delegate.OneParamHandler<int> setMaxValue;
        public Framework.Delegate.NoParamsHandler increment;
        string PunchTypeNormal = string.Empty;
        string PunchTypeManual = string.Empty;

        private System.ComponentModel.IContainer components = null;

        public FinancialStatementsReport()
        {
            InitializeComponent();
        }

        #region private
        private void DateTime_EvaluateBinding(object sender, DevExpress.XtraReports.UI.BindingEventArgs e)
        {
            if ((e.Value != null))
            {
                if (!string.IsNullOrEmpty(e.Value.ToString()))
                {
                    e.Value = Framework.Utility.ReportDateTimeFormat.GetReportDateTimeString(Framework.Utility.ReportDateTimeFormat.convertToDateTime(e.Value));
                }
            }
        }

        #endregion
        #region publiac
        public object GetReportData(ElsaFen.Common.Entities.AttendanceReportTemplateEntity templateEntity)
        {
            ElsaFen.MC.BLL.ChargingStandard.UserWork _bll = new ElsaFen.MC.BLL.ChargingStandard.UserWork();
            string sub = GenerateSubCriteria.GetSubin(templateEntity);
            DataSet dsTemp = _bll.GetReportData("", templateEntity.CarNO, Framework.Utility.ReportDateTimeFormat.convertToDateTime(templateEntity.FormDate), Framework.Utility.ReportDateTimeFormat.convertToDateTime(templateEntity.ToDate));
            DataTable dt = new DataTable();

            if (dsTemp.Tables.Count > 0)
            {
                dt = dsTemp.Tables[0];
            }

            //为进度条赋值
            setMaxValue(dt.Rows.Count);
            
            return dt;

        }

        public void InitReport(DataTable data, object paramters)
        {
            TimePeriod.Text = String.Format("{0} {1} {2} {3}",crm.GetString("TipFrom", ""),Framework.Utility.ReportDateTimeFormat.GetReportDateString(Framework.Utility.ReportDateTimeFormat.convertToDateTime(((dynamic)paramters).fromDate)),
                crm.GetString("TipTo", ""), Framework.Utility.ReportDateTimeFormat.GetReportDateString(Framework.Utility.ReportDateTimeFormat.convertToDateTime(((dynamic)paramters).toDate)));

            this.UserName.DataBindings.Add("Text", data, "duty_name");
            this.LastUserName.DataBindings.Add("Text", data, "last_duty_name");
            this.FreeOutCount.DataBindings.Add("Text", data, "freeout_car_num");
            this.TurnCharge.DataBindings.Add("Text", data, "turnover");
            this.TotalCharge.DataBindings.Add("Text", data, "total_amount");
            this.ActualCharge.DataBindings.Add("Text", data, "actual_amount");
            this.AdanceCharge.DataBindings.Add("Text", data, "advance_amount");
            this.OpenGateCount.DataBindings.Add("Text", data, "open_by_hand_num");
            this.ConfirmUser.DataBindings.Add("Text", data, "confirmUser");
            this.ConfirmMoney.DataBindings.Add("Text", data, "confirm_money");
            this.ConfirmDate.DataBindings.Add("Text", data, "opttime");
            this.Remark.DataBindings.Add("Text", data, "remark");
           
            TipUserName.Text = crm.GetString("TipUserName", "");
            TipFreeOutCount.Text = crm.GetString("TipFreeOutCount", "");
            TipLastUserName.Text = crm.GetString("TipLastUserName", "");
            TipTurnCharge.Text = crm.GetString("TipTurnCharge", "");
            TipTotalCharge.Text = crm.GetString("TipTotalCharge", "");
            TipActualCharge.Text = crm.GetString("TipActualCharge", "");
            TipAdanceCharge.Text = crm.GetString("TipAdanceCharge", "");
            TipOpenGateCount.Text = crm.GetString("TipOpenGateCount", "");
            TipConfirmUser.Text = crm.GetString("TipConfirmUser", "");
            TipConfirmDate.Text = crm.GetString("TipConfirmDate", "");
            TipConfirmMoney.Text = crm.GetString("TipConfirmMoney", "");
            TipRemark.Text = crm.GetString("TipRemark", "");
           
            PageDateTime.Text = crm.GetString("TipPageDateTime", "") + Framework.Utility.ReportDateTimeFormat.GetReportDateTimeString(DateTime.Now)
                + crm.GetString("TotalRecord", "") + data.Rows.Count;

            PageInfo.Format = crm.GetString("TipPageInfo", "");

            CheckedBy.Text = crm.GetString("CheckedBy", "Checked By");
            ApprovedBy.Text = crm.GetString("ApprovedBy", "Approved By");
            bool  isLoadLogo = false;
            Image companyLogo = null;
            this.CompanyName.Text = Common.Entities.EnvironmentInfo.CurrentSystemInfo.CompanyName;
            
            PictureBoxCompanyLogo.Image = companyLogo;
            if (!isLoadLogo)
            {
                this.CompanyName.LeftF = this.spLine.LeftF; ;
                this.CompanyName.WidthF = this.spLine.WidthF;
                this.PageTitle.LeftF = this.spLine.LeftF;
                this.PageTitle.WidthF = this.spLine.WidthF;
                this.TimePeriod.LeftF = this.spLine.LeftF;
                this.TimePeriod.WidthF = this.spLine.WidthF;
            }
        }

        private void RecordType_EvaluateBinding(object sender, DevExpress.XtraReports.UI.BindingEventArgs e)
        {
            if ((e.Value != null))
            {
                string punchState = e.Value.ToString();
                if (!string.IsNullOrEmpty(punchState))
                {
                    if (punchState == "0")
                    {
                        e.Value = PunchTypeNormal;
                    }
                    else if (punchState == "1")
                    {
                        e.Value = PunchTypeManual;
                    }
               
                }
            }
        }

        private void AdanceCharge_EvaluateBinding(object sender, DevExpress.XtraReports.UI.BindingEventArgs e)
        {
            if ((e.Value != null))
            {
                if (!string.IsNullOrEmpty(e.Value.ToString()))
                {
                    e.Value = Convert.ToDecimal( e.Value).ToString("#0.00");
                }
            }
        }

        #endregion


        /// <summary>
        /// 生成报表文档，供预览显示。
        /// </summary>
        public void PriviewReport()
        {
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.xrTable2 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow3 = new DevExpress.XtraReports.UI.XRTableRow();
            this.TipUserName = new DevExpress.XtraReports.UI.XRTableCell();
            this.UserName = new DevExpress.XtraReports.UI.XRTableCell();
            this.TipLastUserName = new DevExpress.XtraReports.UI.XRTableCell();
            this.LastUserName = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow6 = new DevExpress.XtraReports.UI.XRTableRow();
            this.TipAdanceCharge = new DevExpress.XtraReports.UI.XRTableCell();
            this.AdanceCharge = new DevExpress.XtraReports.UI.XRTableCell();
            this.TipOpenGateCount = new DevExpress.XtraReports.UI.XRTableCell();
            this.OpenGateCount = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
            this.TipTurnCharge = new DevExpress.XtraReports.UI.XRTableCell();
            this.TurnCharge = new DevExpress.XtraReports.UI.XRTableCell();
            this.TipFreeOutCount = new DevExpress.XtraReports.UI.XRTableCell();
            this.FreeOutCount = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow4 = new DevExpress.XtraReports.UI.XRTableRow();
            this.TipTotalCharge = new DevExpress.XtraReports.UI.XRTableCell();
            this.TotalCharge = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell11 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTable4 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow8 = new DevExpress.XtraReports.UI.XRTableRow();
            this.TipConfirmUser = new DevExpress.XtraReports.UI.XRTableCell();
            this.TipConfirmMoney = new DevExpress.XtraReports.UI.XRTableCell();
            this.TipConfirmDate = new DevExpress.XtraReports.UI.XRTableCell();
            this.TipRemark = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow5 = new DevExpress.XtraReports.UI.XRTableRow();
            this.TipActualCharge = new DevExpress.XtraReports.UI.XRTableCell();
            this.ActualCharge = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell15 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTable1 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
            this.ConfirmUser = new DevExpress.XtraReports.UI.XRTableCell();
            this.ConfirmMoney = new DevExpress.XtraReports.UI.XRTableCell();
            this.ConfirmDate = new DevExpress.XtraReports.UI.XRTableCell();
            this.Remark = new DevExpress.XtraReports.UI.XRTableCell();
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
            this.Detail.HeightF = 200F;
            this.Detail.MultiColumn.Layout = DevExpress.XtraPrinting.ColumnLayout.AcrossThenDown;
            this.Detail.Name = "Detail";
            this.Detail.OddStyleName = "xrControlStyle2";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrTable2
            // 
            this.xrTable2.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrTable2.BorderWidth = 1F;
            this.xrTable2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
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
            this.TipUserName,
            this.UserName,
            this.TipLastUserName,
            this.LastUserName});
            this.xrTableRow3.Name = "xrTableRow3";
            this.xrTableRow3.Weight = 0.5D;
            // 
            // TipUserName
            // 
            this.TipUserName.BackColor = System.Drawing.Color.Transparent;
            this.TipUserName.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.TipUserName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.TipUserName.Name = "TipUserName";
            this.TipUserName.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.TipUserName.StylePriority.UseBackColor = false;
            this.TipUserName.StylePriority.UseBorders = false;
            this.TipUserName.StylePriority.UseFont = false;
            this.TipUserName.StylePriority.UseTextAlignment = false;
            this.TipUserName.Text = "TipUserName";
            this.TipUserName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.TipUserName.Weight = 0.1337693418305496;
            // 
            // UserName
            // 
            this.UserName.BackColor = System.Drawing.Color.Transparent;
            this.UserName.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.UserName.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.UserName.Name = "UserName";
            this.UserName.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.UserName.StylePriority.UseBackColor = false;
            this.UserName.StylePriority.UseBorders = false;
            this.UserName.StylePriority.UseFont = false;
            this.UserName.StylePriority.UsePadding = false;
            this.UserName.StylePriority.UseTextAlignment = false;
            this.UserName.Text = "UserName";
            this.UserName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.UserName.Weight = 0.1639417135304418;
            // 
            // TipLastUserName
            // 
            this.TipLastUserName.BackColor = System.Drawing.Color.Transparent;
            this.TipLastUserName.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.TipLastUserName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.TipLastUserName.Name = "TipLastUserName";
            this.TipLastUserName.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.TipLastUserName.StylePriority.UseBackColor = false;
            this.TipLastUserName.StylePriority.UseBorders = false;
            this.TipLastUserName.StylePriority.UseFont = false;
            this.TipLastUserName.StylePriority.UseTextAlignment = false;
            this.TipLastUserName.Text = "TipLastUserName";
            this.TipLastUserName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.TipLastUserName.Weight = 0.18217394598599138;
            // 
            // LastUserName
            // 
            this.LastUserName.BackColor = System.Drawing.Color.Transparent;
            this.LastUserName.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.LastUserName.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.LastUserName.Name = "LastUserName";
            this.LastUserName.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.LastUserName.StylePriority.UseBackColor = false;
            this.LastUserName.StylePriority.UseBorders = false;
            this.LastUserName.StylePriority.UseFont = false;
            this.LastUserName.StylePriority.UsePadding = false;
            this.LastUserName.StylePriority.UseTextAlignment = false;
            this.LastUserName.Text = "LastUserName";
            this.LastUserName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.LastUserName.Weight = 0.29741396147629307;
            // 
            // xrTableRow6
            // 
            this.xrTableRow6.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.TipAdanceCharge,
            this.AdanceCharge,
            this.TipOpenGateCount,
            this.OpenGateCount});
            this.xrTableRow6.Name = "xrTableRow6";
            this.xrTableRow6.Weight = 0.5D;
            // 
            // TipAdanceCharge
            // 
            this.TipAdanceCharge.BackColor = System.Drawing.Color.Transparent;
            this.TipAdanceCharge.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.TipAdanceCharge.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.TipAdanceCharge.Name = "TipAdanceCharge";
            this.TipAdanceCharge.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.TipAdanceCharge.StylePriority.UseBackColor = false;
            this.TipAdanceCharge.StylePriority.UseBorders = false;
            this.TipAdanceCharge.StylePriority.UseFont = false;
            this.TipAdanceCharge.StylePriority.UseTextAlignment = false;
            this.TipAdanceCharge.Text = "TipAdanceCharge";
            this.TipAdanceCharge.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.TipAdanceCharge.Weight = 0.1337693418305496;
            // 
            // AdanceCharge
            // 
            this.AdanceCharge.BackColor = System.Drawing.Color.Transparent;
            this.AdanceCharge.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.AdanceCharge.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.AdanceCharge.Name = "AdanceCharge";
            this.AdanceCharge.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.AdanceCharge.StylePriority.UseBackColor = false;
            this.AdanceCharge.StylePriority.UseBorders = false;
            this.AdanceCharge.StylePriority.UseFont = false;
            this.AdanceCharge.StylePriority.UsePadding = false;
            this.AdanceCharge.StylePriority.UseTextAlignment = false;
            this.AdanceCharge.Text = "AdanceCharge";
            this.AdanceCharge.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.AdanceCharge.Weight = 0.1639416293440194;
            this.AdanceCharge.EvaluateBinding += new DevExpress.XtraReports.UI.BindingEventHandler(this.AdanceCharge_EvaluateBinding);
            // 
            // TipOpenGateCount
            // 
            this.TipOpenGateCount.BackColor = System.Drawing.Color.Transparent;
            this.TipOpenGateCount.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.TipOpenGateCount.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.TipOpenGateCount.Name = "TipOpenGateCount";
            this.TipOpenGateCount.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.TipOpenGateCount.StylePriority.UseBackColor = false;
            this.TipOpenGateCount.StylePriority.UseBorders = false;
            this.TipOpenGateCount.StylePriority.UseFont = false;
            this.TipOpenGateCount.StylePriority.UseTextAlignment = false;
            this.TipOpenGateCount.Text = "TipOpenGateCount";
            this.TipOpenGateCount.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.TipOpenGateCount.Weight = 0.1821740301724138;
            // 
            // OpenGateCount
            // 
            this.OpenGateCount.BackColor = System.Drawing.Color.Transparent;
            this.OpenGateCount.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.OpenGateCount.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.OpenGateCount.Name = "OpenGateCount";
            this.OpenGateCount.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.OpenGateCount.StylePriority.UseBackColor = false;
            this.OpenGateCount.StylePriority.UseBorders = false;
            this.OpenGateCount.StylePriority.UseFont = false;
            this.OpenGateCount.StylePriority.UsePadding = false;
            this.OpenGateCount.StylePriority.UseTextAlignment = false;
            this.OpenGateCount.Text = "OpenGateCount";
            this.OpenGateCount.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.OpenGateCount.Weight = 0.29741396147629307;
            // 
            // xrTableRow2
            // 
            this.xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.TipTurnCharge,
            this.TurnCharge,
            this.TipFreeOutCount,
            this.FreeOutCount});
            this.xrTableRow2.Name = "xrTableRow2";
            this.xrTableRow2.Weight = 0.5D;
            // 
            // TipTurnCharge
            // 
            this.TipTurnCharge.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.TipTurnCharge.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.TipTurnCharge.Name = "TipTurnCharge";
            this.TipTurnCharge.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.TipTurnCharge.StylePriority.UseBorders = false;
            this.TipTurnCharge.StylePriority.UseFont = false;
            this.TipTurnCharge.StylePriority.UsePadding = false;
            this.TipTurnCharge.StylePriority.UseTextAlignment = false;
            this.TipTurnCharge.Text = "TipTurnCharge";
            this.TipTurnCharge.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.TipTurnCharge.Weight = 0.1337693418305496;
            // 
            // TurnCharge
            // 
            this.TurnCharge.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.TurnCharge.Name = "TurnCharge";
            this.TurnCharge.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.TurnCharge.StylePriority.UseFont = false;
            this.TurnCharge.StylePriority.UsePadding = false;
            this.TurnCharge.StylePriority.UseTextAlignment = false;
            this.TurnCharge.Text = "TurnCharge";
            this.TurnCharge.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.TurnCharge.Weight = 0.1639416293440194;
            this.TurnCharge.EvaluateBinding += new DevExpress.XtraReports.UI.BindingEventHandler(this.AdanceCharge_EvaluateBinding);
            // 
            // TipFreeOutCount
            // 
            this.TipFreeOutCount.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.TipFreeOutCount.Name = "TipFreeOutCount";
            this.TipFreeOutCount.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.TipFreeOutCount.StylePriority.UseFont = false;
            this.TipFreeOutCount.StylePriority.UsePadding = false;
            this.TipFreeOutCount.StylePriority.UseTextAlignment = false;
            this.TipFreeOutCount.Text = "TipFreeOutCount";
            this.TipFreeOutCount.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.TipFreeOutCount.Weight = 0.1821740301724138;
            // 
            // FreeOutCount
            // 
            this.FreeOutCount.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.FreeOutCount.Name = "FreeOutCount";
            this.FreeOutCount.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.FreeOutCount.StylePriority.UseFont = false;
            this.FreeOutCount.StylePriority.UsePadding = false;
            this.FreeOutCount.StylePriority.UseTextAlignment = false;
            this.FreeOutCount.Text = "FreeOutCount";
            this.FreeOutCount.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.FreeOutCount.Weight = 0.29741396147629307;
            // 
            // xrTableRow4
            // 
            this.xrTableRow4.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.TipTotalCharge,
            this.TotalCharge,
            this.xrTableCell11});
            this.xrTableRow4.Name = "xrTableRow4";
            this.xrTableRow4.Weight = 0.5D;
            // 
            // TipTotalCharge
            // 
            this.TipTotalCharge.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.TipTotalCharge.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.TipTotalCharge.Name = "TipTotalCharge";
            this.TipTotalCharge.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.TipTotalCharge.StylePriority.UseBorders = false;
            this.TipTotalCharge.StylePriority.UseFont = false;
            this.TipTotalCharge.StylePriority.UsePadding = false;
            this.TipTotalCharge.StylePriority.UseTextAlignment = false;
            this.TipTotalCharge.Text = "TipTotalCharge";
            this.TipTotalCharge.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.TipTotalCharge.Weight = 0.1337693418305496;
            // 
            // TotalCharge
            // 
            this.TotalCharge.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.TotalCharge.Name = "TotalCharge";
            this.TotalCharge.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.TotalCharge.StylePriority.UseFont = false;
            this.TotalCharge.StylePriority.UsePadding = false;
            this.TotalCharge.StylePriority.UseTextAlignment = false;
            this.TotalCharge.Text = "TotalCharge";
            this.TotalCharge.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.TotalCharge.Weight = 0.1639416293440194;
            this.TotalCharge.EvaluateBinding += new DevExpress.XtraReports.UI.BindingEventHandler(this.AdanceCharge_EvaluateBinding);
            // 
            // xrTableCell11
            // 
            this.xrTableCell11.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable4});
            this.xrTableCell11.Name = "xrTableCell11";
            this.xrTableCell11.Weight = 0.47958799164870686;
            // 
            // xrTable4
            // 
            this.xrTable4.LocationFloat = new DevExpress.Utils.PointFloat(9.536743E-07F, 1.525879E-05F);
            this.xrTable4.Name = "xrTable4";
            this.xrTable4.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow8});
            this.xrTable4.SizeF = new System.Drawing.SizeF(444.7747F, 39.99995F);
            // 
            // xrTableRow8
            // 
            this.xrTableRow8.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.TipConfirmUser,
            this.TipConfirmMoney,
            this.TipConfirmDate,
            this.TipRemark});
            this.xrTableRow8.Name = "xrTableRow8";
            this.xrTableRow8.Weight = 1D;
            // 
            // TipConfirmUser
            // 
            this.TipConfirmUser.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.TipConfirmUser.Name = "TipConfirmUser";
            this.TipConfirmUser.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.TipConfirmUser.StylePriority.UseFont = false;
            this.TipConfirmUser.StylePriority.UsePadding = false;
            this.TipConfirmUser.StylePriority.UseTextAlignment = false;
            this.TipConfirmUser.Text = "TipConfirmUser";
            this.TipConfirmUser.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.TipConfirmUser.Weight = 0.6760722326340182;
            // 
            // TipConfirmMoney
            // 
            this.TipConfirmMoney.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.TipConfirmMoney.Name = "TipConfirmMoney";
            this.TipConfirmMoney.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.TipConfirmMoney.StylePriority.UseFont = false;
            this.TipConfirmMoney.StylePriority.UsePadding = false;
            this.TipConfirmMoney.StylePriority.UseTextAlignment = false;
            this.TipConfirmMoney.Text = "TipConfirmMoney";
            this.TipConfirmMoney.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.TipConfirmMoney.Weight = 0.6219972317094634;
            // 
            // TipConfirmDate
            // 
            this.TipConfirmDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.TipConfirmDate.Name = "TipConfirmDate";
            this.TipConfirmDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.TipConfirmDate.StylePriority.UseFont = false;
            this.TipConfirmDate.StylePriority.UsePadding = false;
            this.TipConfirmDate.StylePriority.UseTextAlignment = false;
            this.TipConfirmDate.Text = "TipConfirmDate";
            this.TipConfirmDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.TipConfirmDate.Weight = 1.0860883632731413;
            // 
            // TipRemark
            // 
            this.TipRemark.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.TipRemark.Name = "TipRemark";
            this.TipRemark.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.TipRemark.StylePriority.UseFont = false;
            this.TipRemark.StylePriority.UsePadding = false;
            this.TipRemark.StylePriority.UseTextAlignment = false;
            this.TipRemark.Text = "TipRemark";
            this.TipRemark.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.TipRemark.Weight = 1.0331152149049914;
            // 
            // xrTableRow5
            // 
            this.xrTableRow5.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.TipActualCharge,
            this.ActualCharge,
            this.xrTableCell15});
            this.xrTableRow5.Name = "xrTableRow5";
            this.xrTableRow5.Weight = 0.5D;
            // 
            // TipActualCharge
            // 
            this.TipActualCharge.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.TipActualCharge.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.TipActualCharge.Name = "TipActualCharge";
            this.TipActualCharge.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.TipActualCharge.StylePriority.UseBorders = false;
            this.TipActualCharge.StylePriority.UseFont = false;
            this.TipActualCharge.StylePriority.UsePadding = false;
            this.TipActualCharge.StylePriority.UseTextAlignment = false;
            this.TipActualCharge.Text = "TipActualCharge";
            this.TipActualCharge.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.TipActualCharge.Weight = 0.1337693418305496;
            // 
            // ActualCharge
            // 
            this.ActualCharge.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.ActualCharge.Name = "ActualCharge";
            this.ActualCharge.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.ActualCharge.StylePriority.UseFont = false;
            this.ActualCharge.StylePriority.UsePadding = false;
            this.ActualCharge.StylePriority.UseTextAlignment = false;
            this.ActualCharge.Text = "ActualCharge";
            this.ActualCharge.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.ActualCharge.Weight = 0.1639416293440194;
            this.ActualCharge.EvaluateBinding += new DevExpress.XtraReports.UI.BindingEventHandler(this.AdanceCharge_EvaluateBinding);
            // 
            // xrTableCell15
            // 
            this.xrTableCell15.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable1});
            this.xrTableCell15.Name = "xrTableCell15";
            this.xrTableCell15.Weight = 0.47958799164870686;
            // 
            // xrTable1
            // 
            this.xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(9.250641E-05F, 0F);
            this.xrTable1.Name = "xrTable1";
            this.xrTable1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow1});
            this.xrTable1.SizeF = new System.Drawing.SizeF(444.7746F, 40F);
            // 
            // xrTableRow1
            // 
            this.xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.ConfirmUser,
            this.ConfirmMoney,
            this.ConfirmDate,
            this.Remark});
            this.xrTableRow1.Name = "xrTableRow1";
            this.xrTableRow1.Weight = 1D;
            // 
            // ConfirmUser
            // 
            this.ConfirmUser.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.ConfirmUser.Name = "ConfirmUser";
            this.ConfirmUser.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.ConfirmUser.StylePriority.UseFont = false;
            this.ConfirmUser.StylePriority.UsePadding = false;
            this.ConfirmUser.StylePriority.UseTextAlignment = false;
            this.ConfirmUser.Text = "ConfirmUser";
            this.ConfirmUser.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.ConfirmUser.Weight = 0.6686613281412149;
            // 
            // ConfirmMoney
            // 
            this.ConfirmMoney.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.ConfirmMoney.Name = "ConfirmMoney";
            this.ConfirmMoney.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.ConfirmMoney.StylePriority.UseFont = false;
            this.ConfirmMoney.StylePriority.UsePadding = false;
            this.ConfirmMoney.StylePriority.UseTextAlignment = false;
            this.ConfirmMoney.Text = "ConfirmMoney";
            this.ConfirmMoney.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.ConfirmMoney.Weight = 0.6151805688866667;
            this.ConfirmMoney.EvaluateBinding += new DevExpress.XtraReports.UI.BindingEventHandler(this.AdanceCharge_EvaluateBinding);
            // 
            // ConfirmDate
            // 
            this.ConfirmDate.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.ConfirmDate.Name = "ConfirmDate";
            this.ConfirmDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.ConfirmDate.StylePriority.UseFont = false;
            this.ConfirmDate.StylePriority.UsePadding = false;
            this.ConfirmDate.StylePriority.UseTextAlignment = false;
            this.ConfirmDate.Text = "ConfirmDate";
            this.ConfirmDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.ConfirmDate.Weight = 1.074184107006739;
            this.ConfirmDate.EvaluateBinding += new DevExpress.XtraReports.UI.BindingEventHandler(this.DateTime_EvaluateBinding);
            // 
            // Remark
            // 
            this.Remark.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.Remark.Name = "Remark";
            this.Remark.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.Remark.StylePriority.UseFont = false;
            this.Remark.StylePriority.UsePadding = false;
            this.Remark.StylePriority.UseTextAlignment = false;
            this.Remark.Text = "Remark";
            this.Remark.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.Remark.Weight = 1.0217921249521993;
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
            this.PageHeader.HeightF = 154.8333F;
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
            this.PageInfo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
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
            // FinancialStatementsReport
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

        #endregion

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
        public DevExpress.XtraReports.UI.XRTableCell TipUserName;
        public DevExpress.XtraReports.UI.XRTableCell UserName;
        public DevExpress.XtraReports.UI.XRTableCell TipLastUserName;
        public DevExpress.XtraReports.UI.XRTableCell LastUserName;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow6;
        public DevExpress.XtraReports.UI.XRTableCell TipAdanceCharge;
        public DevExpress.XtraReports.UI.XRTableCell AdanceCharge;
        public DevExpress.XtraReports.UI.XRTableCell TipOpenGateCount;
        public DevExpress.XtraReports.UI.XRTableCell OpenGateCount;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
        private DevExpress.XtraReports.UI.XRTableCell TipTurnCharge;
        private DevExpress.XtraReports.UI.XRTableCell TurnCharge;
        private DevExpress.XtraReports.UI.XRTableCell TipFreeOutCount;
        private DevExpress.XtraReports.UI.XRTableCell FreeOutCount;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow4;
        private DevExpress.XtraReports.UI.XRTableCell TipTotalCharge;
        private DevExpress.XtraReports.UI.XRTableCell TotalCharge;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell11;
        private DevExpress.XtraReports.UI.XRTable xrTable4;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow8;
        private DevExpress.XtraReports.UI.XRTableCell TipConfirmUser;
        private DevExpress.XtraReports.UI.XRTableCell TipConfirmMoney;
        private DevExpress.XtraReports.UI.XRTableCell TipConfirmDate;
        private DevExpress.XtraReports.UI.XRTableCell TipRemark;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow5;
        private DevExpress.XtraReports.UI.XRTableCell TipActualCharge;
        private DevExpress.XtraReports.UI.XRTableCell ActualCharge;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell15;
        private DevExpress.XtraReports.UI.XRTable xrTable1;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow1;
        private DevExpress.XtraReports.UI.XRTableCell ConfirmUser;
        private DevExpress.XtraReports.UI.XRTableCell ConfirmMoney;
        private DevExpress.XtraReports.UI.XRTableCell ConfirmDate;
        private DevExpress.XtraReports.UI.XRTableCell Remark;
    }
}
