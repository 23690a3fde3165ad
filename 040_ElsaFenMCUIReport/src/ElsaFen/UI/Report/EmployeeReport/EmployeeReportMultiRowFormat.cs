/*
 * Prints employees as an A4 DevExpress report, one bordered block per record, with the photo on
 * the left and two tables of header/value cells on the right. After construction the caller must
 * call InitReport with the employee list. That call binds each value cell to a property path,
 * fills header and footer texts from the resource manager, and widens the header labels. While
 * rendering, the EvaluateBinding handlers rewrite the birthday, gender and photo values for each
 * record before they are drawn.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using ElsaFen.Common.Entities;
using Framework.Utility;

using DevExpress.XtraPrinting;

namespace ElsaFen.UI.Report.EmployeeReport
{
    /// <summary>
    /// 人员报表，  多行记录单行字段格式。 
    /// </summary>
    public class EmployeeReportMultiRowFormat : DevExpress.XtraReports.UI.XtraReport
    {
        #region 多语言声明
        /// <summary>
        /// 资源管理器
        /// </summary>
        protected Framework.Language.ResourcesManagement crm = Framework.Language.Language.GetLanguageRes();
        #endregion

        /// <summary>
        /// 人员报表，  多行记录单行字段格式
        /// </summary>
        public EmployeeReportMultiRowFormat()
        {
            // Creates every control that InitReport later writes to, so it must run before
            // InitReport.
            InitializeComponent();
        }
        /// <summary>
        /// 初始化报表
        /// </summary>
        /// <param name="data">要显示的数据</param>
        public void InitReport(List<Employee> data)
        {
            // 绑定显示数据。
            JobNumber.DataBindings.Add("Text", data, "pin");  // 工号。
            // The dotted path reads a nested property of each Employee.
            FirstName.DataBindings.Add("Text", data, "name.Fullname"); // 姓名                
            Gender.DataBindings.Add("Text", data, "gender");  // 性别。
            // BirthDay_EvaluateBinding also rewrites this value for each record.
            BirthDay.DataBindings.Add("Text", data, "birthday",ReportDateTimeFormat.GetReportDataFormat());  // 生日。
            Phone.DataBindings.Add("Text", data, "mobile_phone");  // 手机。
            Department.DataBindings.Add("Text", data, "department.name"); // 部门。
            CardNumber.DataBindings.Add("Text",data,"strCarNO"); //卡号
            // This cell shows the email property, and its header at TipEmpState uses the email
            // resource key.
            EmpState.DataBindings.Add("Text", data, "email"); // 邮箱            
            // The bound value is a file path; xrPictureBox1_EvaluateBinding turns it into an
            // Image.
            xrPictureBox1.DataBindings.Add("Image", data, "photo_path"); // 图片。

            // PageDateTime。 要从输入参数中获取信息 。
            PageDateTime.Text = crm.GetString("TipPageDateTime", "") + ReportDateTimeFormat.GetReportDateTimeString(DateTime.Now) + crm.GetString("TotalRecord", "") + data.Count;
            // Replaces the designer format "Page: {0} / {1}" with the localized one.
            PageInfo.Format = crm.GetString("TipPageInfo", "");

            #region ---- 做多语言处理------
            // 字段头说明 。
            TipJobNumber.Text = crm.GetString("TipJobNumber", "");// 工号          
            TipFirstName.Text = crm.GetString("TipName", "");  // 姓名            
            TipGender.Text = crm.GetString("UserInfoTipGender", "");// 性别       
            TipBirthDay.Text = crm.GetString("UserInfoTipBirthDay", "");// 生日          
            TipPhone.Text = crm.GetString("UserInfoTipPhone", "");// 手机           
            TipDepartment.Text = crm.GetString("TipDepartment", "");// 部门
            TipCardNumber.Text = crm.GetString("TipCarNO", "");//卡号
            TipEmpState.Text = crm.GetString("lblEmail.Text", "");

            // The second argument is the text used when the resource key yields nothing.
            CheckedBy.Text = crm.GetString("CheckedBy", "Checked By");  // 审核人签署
            ApprovedBy.Text = crm.GetString("ApprovedBy", "Approved By");   //  批准人签署
            #endregion ------



            //获取公司名称
            // 判断公司LOGO是否存在
            bool isLogoExist = false;

            CompanyName.Text = EnvironmentInfo.CurrentSystemInfo.CompanyName;

            // isLogoExist is set to false just above, so this branch runs on every call. Example:
            // spLine sits at x=2 with width 723, so CompanyName and PageTitle move from x=270,
            // width 386 to x=2, width 723 and centre over the full line.
            if (isLogoExist == false)  // 没有LOgo 图片则显示公司名称。
            {
                // 还原公司名称原来占有的区域。 

                // 公司名称区域。
                CompanyName.LeftF = spLine.LeftF;
                CompanyName.WidthF = spLine.WidthF;

                //报表标题。
                PageTitle.LeftF = spLine.LeftF;
                PageTitle.WidthF = spLine.WidthF;
            }

        }
        #region 多记录多列属性值格式转换
        /// <summary>
        /// 生日，采用短日期格式。
        /// </summary>
        private void BirthDay_EvaluateBinding(object sender, DevExpress.XtraReports.UI.BindingEventArgs e)
        {
            //采用默认日期格式
            if (e.Value != null)
            {
                // Whatever type the value has, it is converted to DateTime and then to a date
                // string; a null value is left as null.
                e.Value = ReportDateTimeFormat.GetReportDateString(ReportDateTimeFormat.convertToDateTime(e.Value));
            }
        }
        /// <summary>
        /// 性别显示，根据系统语言显示。
        /// </summary>
        private void Gender_EvaluateBinding(object sender, DevExpress.XtraReports.UI.BindingEventArgs e)
        {
            if (e.Value != null)
            {
                string str = e.Value.ToString();
                if (!string.IsNullOrEmpty(str))
                {
                    // The stored values are the two Chinese characters; each maps to its localized
                    // resource text.
                    if (str == "男")
                    {
                        e.Value = crm.GetString("GenderBoy", "");
                    }
                    else if (str == "女")
                    {
                        e.Value = crm.GetString("GenderGirl", "");
                    }
                    else
                    {
                        // Any other non-empty value is blanked, while an empty string is left as
                        // it is.
                        e.Value = null;
                    }
                }
            }
        }
        #endregion ------

        #region ---图片加载处理，不存在或者为空则不显示图片，用户图片----
        /// <summary>
        /// 图片显示。
        /// </summary>
        private void xrPictureBox1_EvaluateBinding(object sender, DevExpress.XtraReports.UI.BindingEventArgs e)
        {
            try
            {
                // A value equal to "openFileDialog1" is left unchanged rather than loaded as a
                // file.
                if (!string.IsNullOrEmpty(e.Value.ToString()) && e.Value.ToString() != "openFileDialog1")
                {
                    Image targetImage = Image.FromFile(e.Value.ToString());
                    e.Value = targetImage;
                }
            }
            catch (Exception ex)
            {
                // On any load failure the error is logged and the value cleared, so the cell shows
                // only its LightGray background.
                WriteException.Write(ex);
                e.Value = null;
            }
        }
        #endregion

        #region ------Designer generated code--------------------

        /// <summary>
        /// components is only disposed when non-null, then the base report releases its own
        /// resources.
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
        /// Lays out the bands. The Detail band is 160.5 tall, and its single cell holds the 140×160
        /// photo at x=10 with two 556.67-wide tables at x=158.33, stacked at y=0 (height 80) and
        /// y≈80 (height 78). The page is A4, 827×1169, with margins 50/50/38/50, which leaves a
        /// printable width of 727. This method also attaches the three EvaluateBinding handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.xrTable3 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow7 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrPictureBox1 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrTable2 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow3 = new DevExpress.XtraReports.UI.XRTableRow();
            this.TipJobNumber = new DevExpress.XtraReports.UI.XRTableCell();
            this.JobNumber = new DevExpress.XtraReports.UI.XRTableCell();
            this.TipFirstName = new DevExpress.XtraReports.UI.XRTableCell();
            this.FirstName = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow6 = new DevExpress.XtraReports.UI.XRTableRow();
            this.TipDepartment = new DevExpress.XtraReports.UI.XRTableCell();
            this.Department = new DevExpress.XtraReports.UI.XRTableCell();
            this.TipCardNumber = new DevExpress.XtraReports.UI.XRTableCell();
            this.CardNumber = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTable1 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow4 = new DevExpress.XtraReports.UI.XRTableRow();
            this.TipBirthDay = new DevExpress.XtraReports.UI.XRTableCell();
            this.BirthDay = new DevExpress.XtraReports.UI.XRTableCell();
            this.TipGender = new DevExpress.XtraReports.UI.XRTableCell();
            this.Gender = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow5 = new DevExpress.XtraReports.UI.XRTableRow();
            this.TipEmpState = new DevExpress.XtraReports.UI.XRTableCell();
            this.EmpState = new DevExpress.XtraReports.UI.XRTableCell();
            this.TipPhone = new DevExpress.XtraReports.UI.XRTableCell();
            this.Phone = new DevExpress.XtraReports.UI.XRTableCell();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.PictureBoxCompanyLogo = new DevExpress.XtraReports.UI.XRPictureBox();
            this.CompanyName = new DevExpress.XtraReports.UI.XRLabel();
            this.spLine = new DevExpress.XtraReports.UI.XRLine();
            this.PageTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.CheckedBy = new DevExpress.XtraReports.UI.XRLabel();
            this.ApprovedBy = new DevExpress.XtraReports.UI.XRLabel();
            this.PageDateTime = new DevExpress.XtraReports.UI.XRLabel();
            this.PageInfo = new DevExpress.XtraReports.UI.XRPageInfo();
            this.topMarginBand1 = new DevExpress.XtraReports.UI.TopMarginBand();
            this.bottomMarginBand1 = new DevExpress.XtraReports.UI.BottomMarginBand();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable3});
            this.Detail.HeightF = 160.5033F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrTable3
            // 
            this.xrTable3.LocationFloat = new DevExpress.Utils.PointFloat(10.00001F, 0F);
            this.xrTable3.Name = "xrTable3";
            this.xrTable3.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow7});
            this.xrTable3.SizeF = new System.Drawing.SizeF(714.9999F, 160.5033F);
            // 
            // xrTableRow7
            // 
            this.xrTableRow7.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell1});
            this.xrTableRow7.Name = "xrTableRow7";
            this.xrTableRow7.Weight = 1D;
            // 
            // xrTableCell1
            // 
            this.xrTableCell1.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrTableCell1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPictureBox1,
            this.xrTable2,
            this.xrTable1});
            this.xrTableCell1.Name = "xrTableCell1";
            this.xrTableCell1.StylePriority.UseBorders = false;
            this.xrTableCell1.Text = "xrTableCell1";
            this.xrTableCell1.Weight = 3D;
            // 
            // xrPictureBox1
            // 
            this.xrPictureBox1.BackColor = System.Drawing.Color.LightGray;
            this.xrPictureBox1.KeepTogether = false;
            this.xrPictureBox1.LocationFloat = new DevExpress.Utils.PointFloat(10.00001F, 0F);
            this.xrPictureBox1.Name = "xrPictureBox1";
            this.xrPictureBox1.SizeF = new System.Drawing.SizeF(140F, 160F);
            this.xrPictureBox1.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            this.xrPictureBox1.StylePriority.UseBackColor = false;
            this.xrPictureBox1.EvaluateBinding += new DevExpress.XtraReports.UI.BindingEventHandler(this.xrPictureBox1_EvaluateBinding);
            // 
            // xrTable2
            // 
            this.xrTable2.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrTable2.BorderWidth = 1F;
            this.xrTable2.LocationFloat = new DevExpress.Utils.PointFloat(158.3333F, 0F);
            this.xrTable2.Name = "xrTable2";
            this.xrTable2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrTable2.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow3,
            this.xrTableRow6});
            this.xrTable2.SizeF = new System.Drawing.SizeF(556.6667F, 80F);
            this.xrTable2.StylePriority.UseBorders = false;
            this.xrTable2.StylePriority.UseBorderWidth = false;
            this.xrTable2.StylePriority.UsePadding = false;
            // 
            // xrTableRow3
            // 
            this.xrTableRow3.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.TipJobNumber,
            this.JobNumber,
            this.TipFirstName,
            this.FirstName});
            this.xrTableRow3.Name = "xrTableRow3";
            this.xrTableRow3.Weight = 0.5D;
            // 
            // TipJobNumber
            // 
            this.TipJobNumber.BackColor = System.Drawing.Color.Transparent;
            this.TipJobNumber.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.TipJobNumber.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TipJobNumber.Name = "TipJobNumber";
            this.TipJobNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.TipJobNumber.StylePriority.UseBackColor = false;
            this.TipJobNumber.StylePriority.UseBorders = false;
            this.TipJobNumber.StylePriority.UseFont = false;
            this.TipJobNumber.StylePriority.UseTextAlignment = false;
            this.TipJobNumber.Text = "TipJobNumber";
            this.TipJobNumber.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.TipJobNumber.Weight = 0.1337693418305496D;
            // 
            // JobNumber
            // 
            this.JobNumber.BackColor = System.Drawing.Color.Transparent;
            this.JobNumber.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.JobNumber.Name = "JobNumber";
            this.JobNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.JobNumber.StylePriority.UseBackColor = false;
            this.JobNumber.StylePriority.UseFont = false;
            this.JobNumber.StylePriority.UseTextAlignment = false;
            this.JobNumber.Text = "JobNumber";
            this.JobNumber.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.JobNumber.Weight = 0.1639417135304418D;
            // 
            // TipFirstName
            // 
            this.TipFirstName.BackColor = System.Drawing.Color.Transparent;
            this.TipFirstName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TipFirstName.Name = "TipFirstName";
            this.TipFirstName.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.TipFirstName.StylePriority.UseBackColor = false;
            this.TipFirstName.StylePriority.UseFont = false;
            this.TipFirstName.StylePriority.UseTextAlignment = false;
            this.TipFirstName.Text = "TipFirstName";
            this.TipFirstName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.TipFirstName.Weight = 0.18217394598599138D;
            // 
            // FirstName
            // 
            this.FirstName.BackColor = System.Drawing.Color.Transparent;
            this.FirstName.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.FirstName.Name = "FirstName";
            this.FirstName.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.FirstName.StylePriority.UseBackColor = false;
            this.FirstName.StylePriority.UseFont = false;
            this.FirstName.StylePriority.UseTextAlignment = false;
            this.FirstName.Text = "FirstName";
            this.FirstName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.FirstName.Weight = 0.2879312018285602D;
            // 
            // xrTableRow6
            // 
            this.xrTableRow6.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.TipDepartment,
            this.Department,
            this.TipCardNumber,
            this.CardNumber});
            this.xrTableRow6.Name = "xrTableRow6";
            this.xrTableRow6.Weight = 0.5D;
            // 
            // TipDepartment
            // 
            this.TipDepartment.BackColor = System.Drawing.Color.Transparent;
            this.TipDepartment.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right;
            this.TipDepartment.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TipDepartment.Name = "TipDepartment";
            this.TipDepartment.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.TipDepartment.StylePriority.UseBackColor = false;
            this.TipDepartment.StylePriority.UseBorders = false;
            this.TipDepartment.StylePriority.UseFont = false;
            this.TipDepartment.StylePriority.UseTextAlignment = false;
            this.TipDepartment.Text = "TipDepartment";
            this.TipDepartment.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.TipDepartment.Weight = 0.1337693418305496D;
            // 
            // Department
            // 
            this.Department.BackColor = System.Drawing.Color.Transparent;
            this.Department.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            this.Department.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.Department.Name = "Department";
            this.Department.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.Department.StylePriority.UseBackColor = false;
            this.Department.StylePriority.UseBorders = false;
            this.Department.StylePriority.UseFont = false;
            this.Department.StylePriority.UseTextAlignment = false;
            this.Department.Text = "Department";
            this.Department.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.Department.Weight = 0.163941622774067D;
            // 
            // TipCardNumber
            // 
            this.TipCardNumber.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.TipCardNumber.Name = "TipCardNumber";
            this.TipCardNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.TipCardNumber.StylePriority.UseFont = false;
            this.TipCardNumber.StylePriority.UsePadding = false;
            this.TipCardNumber.StylePriority.UseTextAlignment = false;
            this.TipCardNumber.Text = "TipCardNumber";
            this.TipCardNumber.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.TipCardNumber.Weight = 0.18217405878669235D;
            // 
            // CardNumber
            // 
            this.CardNumber.Name = "CardNumber";
            this.CardNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.CardNumber.StylePriority.UsePadding = false;
            this.CardNumber.StylePriority.UseTextAlignment = false;
            this.CardNumber.Text = "CardNumber";
            this.CardNumber.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.CardNumber.Weight = 0.28793117978423405D;
            // 
            // xrTable1
            // 
            this.xrTable1.BackColor = System.Drawing.Color.Transparent;
            this.xrTable1.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(158.3333F, 79.99998F);
            this.xrTable1.Name = "xrTable1";
            this.xrTable1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow4,
            this.xrTableRow5});
            this.xrTable1.SizeF = new System.Drawing.SizeF(556.6666F, 78F);
            this.xrTable1.StylePriority.UseBackColor = false;
            this.xrTable1.StylePriority.UseBorders = false;
            // 
            // xrTableRow4
            // 
            this.xrTableRow4.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.TipBirthDay,
            this.BirthDay,
            this.TipGender,
            this.Gender});
            this.xrTableRow4.Name = "xrTableRow4";
            this.xrTableRow4.Weight = 0.15073529411764705D;
            // 
            // TipBirthDay
            // 
            this.TipBirthDay.BackColor = System.Drawing.Color.Transparent;
            this.TipBirthDay.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.TipBirthDay.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TipBirthDay.Name = "TipBirthDay";
            this.TipBirthDay.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.TipBirthDay.StylePriority.UseBackColor = false;
            this.TipBirthDay.StylePriority.UseBorders = false;
            this.TipBirthDay.StylePriority.UseFont = false;
            this.TipBirthDay.StylePriority.UseTextAlignment = false;
            this.TipBirthDay.Text = "TipBirthDay";
            this.TipBirthDay.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.TipBirthDay.Weight = 0.1720951167023901D;
            // 
            // BirthDay
            // 
            this.BirthDay.BackColor = System.Drawing.Color.Transparent;
            this.BirthDay.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.BirthDay.Name = "BirthDay";
            this.BirthDay.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.BirthDay.StylePriority.UseBackColor = false;
            this.BirthDay.StylePriority.UseFont = false;
            this.BirthDay.StylePriority.UseTextAlignment = false;
            this.BirthDay.Text = "BirthDay";
            this.BirthDay.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.BirthDay.Weight = 0.2109118198763818D;
            this.BirthDay.EvaluateBinding += new DevExpress.XtraReports.UI.BindingEventHandler(this.BirthDay_EvaluateBinding);
            // 
            // TipGender
            // 
            this.TipGender.BackColor = System.Drawing.Color.Transparent;
            this.TipGender.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TipGender.Name = "TipGender";
            this.TipGender.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.TipGender.StylePriority.UseBackColor = false;
            this.TipGender.StylePriority.UseFont = false;
            this.TipGender.StylePriority.UseTextAlignment = false;
            this.TipGender.Text = "TipGender";
            this.TipGender.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.TipGender.Weight = 0.23436804995899627D;
            // 
            // Gender
            // 
            this.Gender.BackColor = System.Drawing.Color.Transparent;
            this.Gender.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.Gender.Name = "Gender";
            this.Gender.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.Gender.StylePriority.UseBackColor = false;
            this.Gender.StylePriority.UseFont = false;
            this.Gender.StylePriority.UseTextAlignment = false;
            this.Gender.Text = "Gender";
            this.Gender.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.Gender.Weight = 0.37042516697568517D;
            this.Gender.EvaluateBinding += new DevExpress.XtraReports.UI.BindingEventHandler(this.Gender_EvaluateBinding);
            // 
            // xrTableRow5
            // 
            this.xrTableRow5.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.TipEmpState,
            this.EmpState,
            this.TipPhone,
            this.Phone});
            this.xrTableRow5.Name = "xrTableRow5";
            this.xrTableRow5.Weight = 0.13602941176470587D;
            // 
            // TipEmpState
            // 
            this.TipEmpState.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.TipEmpState.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.TipEmpState.Name = "TipEmpState";
            this.TipEmpState.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.TipEmpState.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 2, 0, 100F);
            this.TipEmpState.StylePriority.UseBorders = false;
            this.TipEmpState.StylePriority.UseFont = false;
            this.TipEmpState.StylePriority.UsePadding = false;
            this.TipEmpState.StylePriority.UseTextAlignment = false;
            this.TipEmpState.Text = "TipEmpState";
            this.TipEmpState.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.TipEmpState.Weight = 0.17209514927387506D;
            // 
            // EmpState
            // 
            this.EmpState.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
            this.EmpState.Name = "EmpState";
            this.EmpState.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.EmpState.StylePriority.UseBorders = false;
            this.EmpState.StylePriority.UsePadding = false;
            this.EmpState.StylePriority.UseTextAlignment = false;
            this.EmpState.Text = "EmpState";
            this.EmpState.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.EmpState.Weight = 0.21091177434547909D;
            // 
            // TipPhone
            // 
            this.TipPhone.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
            this.TipPhone.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.TipPhone.Name = "TipPhone";
            this.TipPhone.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.TipPhone.StylePriority.UseBorders = false;
            this.TipPhone.StylePriority.UseFont = false;
            this.TipPhone.StylePriority.UsePadding = false;
            this.TipPhone.StylePriority.UseTextAlignment = false;
            this.TipPhone.Text = "TipPhone";
            this.TipPhone.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.TipPhone.Weight = 0.23436812910177582D;
            // 
            // Phone
            // 
            this.Phone.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
            this.Phone.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.Phone.Name = "Phone";
            this.Phone.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.Phone.StylePriority.UseBorders = false;
            this.Phone.StylePriority.UseFont = false;
            this.Phone.StylePriority.UsePadding = false;
            this.Phone.StylePriority.UseTextAlignment = false;
            this.Phone.Text = "Phone";
            this.Phone.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.Phone.Weight = 0.3704251007923234D;
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.PictureBoxCompanyLogo,
            this.CompanyName,
            this.spLine,
            this.PageTitle});
            this.PageHeader.HeightF = 159.375F;
            this.PageHeader.Name = "PageHeader";
            this.PageHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.PageHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // PictureBoxCompanyLogo
            // 
            this.PictureBoxCompanyLogo.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.PictureBoxCompanyLogo.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.PictureBoxCompanyLogo.Name = "PictureBoxCompanyLogo";
            this.PictureBoxCompanyLogo.SizeF = new System.Drawing.SizeF(80F, 145F);
            this.PictureBoxCompanyLogo.Sizing = DevExpress.XtraPrinting.ImageSizeMode.Squeeze;
            this.PictureBoxCompanyLogo.StylePriority.UseBorders = false;
            // 
            // CompanyName
            // 
            this.CompanyName.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.CompanyName.LocationFloat = new DevExpress.Utils.PointFloat(270F, 21.45834F);
            this.CompanyName.Name = "CompanyName";
            this.CompanyName.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.CompanyName.SizeF = new System.Drawing.SizeF(386.0001F, 42F);
            this.CompanyName.StylePriority.UseFont = false;
            this.CompanyName.StylePriority.UseTextAlignment = false;
            this.CompanyName.Text = "CompanyName";
            this.CompanyName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // spLine
            // 
            this.spLine.BorderWidth = 1F;
            this.spLine.LocationFloat = new DevExpress.Utils.PointFloat(2.000006F, 150F);
            this.spLine.Name = "spLine";
            this.spLine.SizeF = new System.Drawing.SizeF(723F, 2F);
            this.spLine.StylePriority.UseBorderWidth = false;
            // 
            // PageTitle
            // 
            this.PageTitle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.PageTitle.LocationFloat = new DevExpress.Utils.PointFloat(270F, 74.29167F);
            this.PageTitle.Name = "PageTitle";
            this.PageTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.PageTitle.SizeF = new System.Drawing.SizeF(386.0001F, 34F);
            this.PageTitle.StylePriority.UseFont = false;
            this.PageTitle.StylePriority.UseTextAlignment = false;
            this.PageTitle.Text = "PageTitle";
            this.PageTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.CheckedBy,
            this.ApprovedBy,
            this.PageDateTime,
            this.PageInfo});
            this.PageFooter.HeightF = 57.83666F;
            this.PageFooter.Name = "PageFooter";
            this.PageFooter.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.PageFooter.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // CheckedBy
            // 
            this.CheckedBy.LocationFloat = new DevExpress.Utils.PointFloat(3.125064F, 0F);
            this.CheckedBy.Name = "CheckedBy";
            this.CheckedBy.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.CheckedBy.SizeF = new System.Drawing.SizeF(352.0833F, 23F);
            this.CheckedBy.StylePriority.UseTextAlignment = false;
            this.CheckedBy.Text = "CheckedBy";
            this.CheckedBy.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // ApprovedBy
            // 
            this.ApprovedBy.LocationFloat = new DevExpress.Utils.PointFloat(427.0832F, 0F);
            this.ApprovedBy.Name = "ApprovedBy";
            this.ApprovedBy.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 2, 0, 0, 100F);
            this.ApprovedBy.SizeF = new System.Drawing.SizeF(297.9167F, 23F);
            this.ApprovedBy.StylePriority.UseTextAlignment = false;
            this.ApprovedBy.Text = "ApprovedBy";
            this.ApprovedBy.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // PageDateTime
            // 
            this.PageDateTime.LocationFloat = new DevExpress.Utils.PointFloat(0F, 32.83666F);
            this.PageDateTime.Name = "PageDateTime";
            this.PageDateTime.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 2, 0, 100F);
            this.PageDateTime.SizeF = new System.Drawing.SizeF(355.7831F, 25F);
            this.PageDateTime.StylePriority.UsePadding = false;
            this.PageDateTime.Text = "PageDateTime";
            // 
            // PageInfo
            // 
            this.PageInfo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PageInfo.Format = "Page: {0} / {1}";
            this.PageInfo.LocationFloat = new DevExpress.Utils.PointFloat(429.7946F, 32.83666F);
            this.PageInfo.Name = "PageInfo";
            this.PageInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 2, 0, 100F);
            this.PageInfo.SizeF = new System.Drawing.SizeF(295.2054F, 25F);
            this.PageInfo.StylePriority.UseFont = false;
            this.PageInfo.StylePriority.UsePadding = false;
            this.PageInfo.StylePriority.UseTextAlignment = false;
            this.PageInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // topMarginBand1
            // 
            this.topMarginBand1.HeightF = 38F;
            this.topMarginBand1.Name = "topMarginBand1";
            // 
            // bottomMarginBand1
            // 
            this.bottomMarginBand1.HeightF = 50F;
            this.bottomMarginBand1.Name = "bottomMarginBand1";
            // 
            // EmployeeReportMultiRowFormat
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.PageHeader,
            this.PageFooter,
            this.topMarginBand1,
            this.bottomMarginBand1});
            this.Margins = new System.Drawing.Printing.Margins(50, 50, 38, 50);
            this.PageHeight = 1169;
            this.PageWidth = 827;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.Version = "14.1";
            ((System.ComponentModel.ISupportInitialize)(this.xrTable3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        /// <summary>
        /// Public, so callers can set the title text, which InitReport leaves unchanged.
        /// </summary>
        public DevExpress.XtraReports.UI.XRLabel PageTitle;
        public DevExpress.XtraReports.UI.XRPageInfo PageInfo;
        private DevExpress.XtraReports.UI.XRLine spLine;
        private DevExpress.XtraReports.UI.TopMarginBand topMarginBand1;
        private DevExpress.XtraReports.UI.BottomMarginBand bottomMarginBand1;
        public DevExpress.XtraReports.UI.XRLabel PageDateTime;
        private DevExpress.XtraReports.UI.XRLabel CheckedBy;
        private DevExpress.XtraReports.UI.XRLabel ApprovedBy;
        private DevExpress.XtraReports.UI.XRPictureBox PictureBoxCompanyLogo;
        public DevExpress.XtraReports.UI.XRLabel CompanyName;
        private DevExpress.XtraReports.UI.XRTable xrTable3;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow7;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell1;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox1;
        private DevExpress.XtraReports.UI.XRTable xrTable2;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow3;
        public DevExpress.XtraReports.UI.XRTableCell TipJobNumber;
        public DevExpress.XtraReports.UI.XRTableCell JobNumber;
        public DevExpress.XtraReports.UI.XRTableCell TipFirstName;
        public DevExpress.XtraReports.UI.XRTableCell FirstName;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow6;
        public DevExpress.XtraReports.UI.XRTableCell TipDepartment;
        public DevExpress.XtraReports.UI.XRTableCell Department;
        private DevExpress.XtraReports.UI.XRTableCell TipCardNumber;
        private DevExpress.XtraReports.UI.XRTableCell CardNumber;
        private DevExpress.XtraReports.UI.XRTable xrTable1;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow4;
        public DevExpress.XtraReports.UI.XRTableCell TipBirthDay;
        public DevExpress.XtraReports.UI.XRTableCell BirthDay;
        public DevExpress.XtraReports.UI.XRTableCell TipGender;
        public DevExpress.XtraReports.UI.XRTableCell Gender;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow5;
        public DevExpress.XtraReports.UI.XRTableCell TipPhone;
        public DevExpress.XtraReports.UI.XRTableCell Phone;
        private DevExpress.XtraReports.UI.XRTableCell TipEmpState;
        private DevExpress.XtraReports.UI.XRTableCell EmpState;
        /// <summary>
        /// Dispose checks this for null before disposing it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion
    }
}
