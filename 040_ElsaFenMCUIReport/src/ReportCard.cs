/*
 * Builds one fixed-size tile per report template and raises events instead of opening anything
 * itself. Clicking the picture or the View button raises ViewReport, and the settings button
 * raises PopForm, both with the card's template. The picture comes from a resource looked up by
 * report ID and swaps to a hover variant while the mouse is over it. Only two report IDs show the
 * settings button, and one of them gets an export icon and caption.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ElsaFen.Common.Entities;
using Framework.Delegate;

namespace ElsaFen.MC.UI.Report
{
    /// <summary>
    /// 报表卡片：显示一个报表模板的图片和标题。点击图片预览报表，
    /// 列选择（EmployeeReport_02）和打卡导出（AttendanceReport_04）的卡片另有一个设置按钮。
    /// </summary>
    public class ReportCard : XtraUserControl
    {
        /// <summary>
        /// 报表ID对应的图片资源名（Properties.Resources），加 "_b" 是鼠标停留时的图片。
        /// </summary>
        private static readonly Dictionary<string, string> images = new Dictionary<string, string>
        {
            { ReportID.EmployeeReport, "Employee_Report" },
            { ReportID.EmployeeInformationReport, "Employee_Information_Report" },
            { ReportID.CarIssueReport, "Car_Issue_Report" },
            { ReportID.CarDeferReport, "Car_Defer_Report" },
            { ReportID.CarInReport, "Car_In_Report" },
            { ReportID.CarChargeReport, "Car_Charge_Report" },
            { ReportID.FinancialStatementsReport, "Financial_Statements_Report" },
            { ReportID.UserWorkReport, "User_Work_Report" },
            { ReportID.DiscountReport, "Discount_Report" },
            { ReportID.CarChargeTJReport, "Car_Charge_TJ_Report" },
            { ReportID.DiscountTJReport, "Discount_TJ_Report" },
            { ReportID.CarInOutTJReport, "Car_InOut_TJ_Report" },
        };

        private readonly ReportTemplate template;
        private readonly PictureBox picReport = new PictureBox();
        private readonly LabelControl lblTitle = new LabelControl();
        private readonly SimpleButton btnView = new SimpleButton();
        private readonly SimpleButton btnSetting = new SimpleButton();
        private string imageName = string.Empty;
        protected Framework.Language.ResourcesManagement crm = Framework.Language.Language.GetLanguageRes();

        /// <summary>
        /// 预览报表
        /// </summary>
        public event OneParamHandler<ReportTemplate> ViewReport;

        /// <summary>
        /// 弹出设置窗口（列选择或导出）
        /// </summary>
        public event OneParamHandler<ReportTemplate> PopForm;

        public ReportCard(ReportTemplate template)
        {
            this.template = template;
            // TryGetValue overwrites imageName, leaving it null for an ID missing from the table.
            images.TryGetValue(template.ReportID, out imageName);

            picReport.SetBounds(21, 4, 80, 64);
            picReport.SizeMode = PictureBoxSizeMode.Zoom;
            picReport.Cursor = Cursors.Hand;
            // For an unmapped ID the image is looked up under an empty name.
            picReport.Image = ResourceExtend.GetImage(imageName ?? string.Empty);
            picReport.Click += (s, e) => OnViewReport();
            // Entering shows the resource named with "_b" appended and leaving restores the plain
            // one; for example Car_In_Report becomes Car_In_Report_b.
            picReport.MouseEnter += (s, e) => SetImage("_b");
            picReport.MouseLeave += (s, e) => SetImage(string.Empty);

            lblTitle.AutoSizeMode = LabelAutoSizeMode.None;
            lblTitle.SetBounds(2, 70, 118, 20);
            lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            lblTitle.Text = template.Title;

            btnView.SetBounds(2, 92, 58, 24);
            btnView.Image = ResourceExtend.GetImage("btnPicTool");
            btnView.Text = crm.GetString("btnViewReport.Text", "View");
            btnView.Click += (s, e) => OnViewReport();

            // The column chooser only suits the column-layout employee report, and
            // AttendanceReport_04 opens the punch export instead; other cards have no settings.
            btnSetting.SetBounds(62, 92, 58, 24);
            // CarChargeReport gets the export icon and text key; the other visible case,
            // EmployeeInformationReport, gets the column-selection ones.
            btnSetting.Image = ResourceExtend.GetImage(template.ReportID == ReportID.CarChargeReport ? "btnExport" : "btnConventModel");
            btnSetting.Text = crm.GetString(template.ReportID == ReportID.CarChargeReport ? "export" : "btnSelectColumn.Text", "Set");
            // Every other report keeps the button hidden, although its icon and text are still
            // set.
            btnSetting.Visible = template.ReportID == ReportID.EmployeeInformationReport || template.ReportID == ReportID.CarChargeReport;
            // Uses the field captured at construction; with no PopForm subscriber the click does
            // nothing.
            btnSetting.Click += (s, e) => { if (PopForm != null) PopForm(this.template); };

            this.Controls.AddRange(new Control[] { picReport, lblTitle, btnView, btnSetting });
            // A width of 122 fits the two 58-wide buttons at x 2 and 62, which end at 120, below
            // the 20-high title.
            this.Size = new Size(122, 120);
        }

        private void SetImage(string suffix)
        {
            Bitmap image = ResourceExtend.GetImage(imageName + suffix);
            // A missing resource leaves the current picture, so a card without a hover image keeps
            // its normal one.
            if (image != null) picReport.Image = image;
        }

        private void OnViewReport()
        {
            // With no subscriber, both view triggers do nothing.
            if (ViewReport != null) ViewReport(template);
        }
    }
}
