/*
 * Lays out clickable report cards built from stored report templates and opens a preview of the
 * report a card stands for. On load it reads every template and sorts those whose ReportID
 * contains "EmployeeReport" or "AttendanceReport" into two lists. It places those cards in two
 * panels and fills the date range from app settings, falling back to the last seven days. A card's
 * ViewReport event goes to an employee or attendance preview, and its PopForm event opens either a
 * punch export dialog or a column picker that saves the chosen display fields back into the
 * template. The employee-group combo, selectedEmps and the date and card-number editors are shared
 * state, read each time a template entity is built.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Text;
using ElsaFen.Common.Entities;
using ElsaFen.BLL;
using ElsaFen.BLL.Report;
using DevExpress.XtraGrid.Columns;
using Framework.Language;
using ElsaFen.MC.BLL.HR;
using Framework.Global.Utilities;
using DevExpress.XtraGrid;
using ElsaFen.MC.BLL.Report;
using System.Collections.Concurrent;
using ElsaFen.MC.BLL.SystemSetting;
using ElsaFen.MC.BLL.ChargingStandard;
using Framework.Utility;
using ElsaFen.UI.ControlsHelp;
using Framework.Global.Enviroment;
using System.Globalization;
using DevExpress.XtraPrinting;
using ElsaFen.UI.Report.EmployeeReport;
using DevExpress.XtraReports.UI;
using Framework.Delegate;
namespace ElsaFen.MC.UI.Report
{
    /// <summary>
    /// Host module for the report cards; all report building is started from the card events wired
    /// in ShowCard.
    /// </summary>
    public class ReportCardList1 : ElsaFen.UI.ControlBase.ModuleBase
    {
        /// <summary>
        /// Shared by the load step, which reads all templates, and PopForm, which writes an edited
        /// template back.
        /// </summary>
        ReportTemplateBLL reportTemplateBLL = new ReportTemplateBLL();
        List<ReportCard> empCardList = new List<ReportCard>(); //员工报表的报表卡片集合
        List<ReportCard> attCardList = new List<ReportCard>(); //考勤报表的报表卡片集合
        #region 控件变量定义
        private DevExpress.XtraEditors.LabelControl lblTimeFrom;
        private DevExpress.XtraEditors.LabelControl lblTimeTo;
        #endregion
        private Panel panel1;
        private DevExpress.XtraEditors.DateEdit dtReportDateTo;
        private DevExpress.XtraEditors.DateEdit dtReportDateFrom;
        private Panel panel2;
        private DevExpress.XtraEditors.ComboBoxEdit cmbEmployeeGroup;
        private ElsaFen.UI.ControlBase.SimpleButton2 btnSelectReportEmp;
        /// <summary>
        /// IDs picked in the employee selector; the template builders read it only when the combo
        /// is at index 1, and it starts empty.
        /// </summary>
        List<int> selectedEmps = new List<int>();
        private Panel panel3;
        private Panel panel5;
        private Panel panel6;
        private Panel panel4;
        private DevExpress.XtraEditors.ProgressBarControl progressBarReport;
        private ElsaFen.UI.ControlBase.txtCarNO txtCarNO1;
        private System.ComponentModel.IContainer components = null;
        public ReportCardList1()
        {
            InitializeComponent();
            // With the combo and its button hidden, the selection stays at index 0 (all employees)
            // as set by ReloadLanguage, unless code changes it.
            cmbEmployeeGroup.Visible = false;
            btnSelectReportEmp.Visible = false;
        }
        /// <summary>
        /// 根据给定的内容计算label的宽度
        /// </summary>
        /// <param name="caption"></param>
        /// <returns></returns>
        private int CountLabelWidth(string caption)
        {
            // Measures the text with a throwaway Label's Graphics in 9pt Verdana, floors the width
            // and adds 10 pixels, e.g. a measured 31.7 gives 31 + 10 = 41.
            Label l = new Label();
            Graphics g = l.CreateGraphics();
            SizeF lableSize = g.MeasureString(caption, new Font("Verdana", 9));
            int labelWidth = (int)(Math.Floor(lableSize.Width)) + 10;
            return labelWidth;
        }

        /// <summary>
        /// 根据不同的语言重新加载文本
        /// </summary>
        public void ReloadLanguage()
        {
            // Items are rebuilt in a fixed order, index 0 meaning all and index 1 custom; the
            // click handler and both template builders test these exact indexes.
            cmbEmployeeGroup.Properties.Items.Clear();
            cmbEmployeeGroup.Properties.Items.Add(crm.GetString("cmbItemAll"));
            cmbEmployeeGroup.Properties.Items.Add(crm.GetString("Custom"));
            lblTimeFrom.Width = CountLabelWidth(lblTimeFrom.Text);
            lblTimeTo.Width = CountLabelWidth(lblTimeTo.Text);
            // Resets the view to all employees; selectedEmps is not cleared, so a later switch to
            // custom reuses the earlier list.
            cmbEmployeeGroup.SelectedIndex = 0;//默认为全部
        }

        /// <summary>
        /// 设置报表日期
        /// </summary>
        private void SetReportDate()
        {
            string startDate = string.Empty;
            string endDate = string.Empty;
            // Either date can come back empty through the ref parameters, so each gets its own
            // fallback below.
            AppSettingHelper.GetCalculateDate(ref startDate, ref endDate);

            if (string.IsNullOrEmpty(startDate))
            {
                // Empty start falls back to today minus seven days, written as yyyy-MM-dd with the
                // invariant culture so ToDateTime can read it back.
                startDate = DateTime.Now.Date.AddDays(-7).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            }
            if (string.IsNullOrEmpty(endDate))
            {
                endDate = DateTime.Now.Date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            }

            if (!string.IsNullOrEmpty(startDate))
            {
                dtReportDateFrom.DateTime = startDate.ToDateTime();
            }

            if (!string.IsNullOrEmpty(endDate))
            {
                dtReportDateTo.DateTime = endDate.ToDateTime();
            }
        }

        private void ReportCardList_Load(object sender, EventArgs e)
        {
            // Runs first so the combo has its items and a selected index before anything reads
            // SelectedIndex.
            this.ReloadLanguage();
            List<ReportTemplate> templateList = reportTemplateBLL.GetAll();
            // A template whose ID contains neither substring gets no card; the employee test runs
            // first, so an ID containing both lands in the employee list.
            foreach (ReportTemplate template in templateList)
            {
                //所有员工报表类型的报表ID都包含"EmployeeReport"字段
                if (template.ReportID.IndexOf("EmployeeReport") >= 0)
                {
                    empCardList.Add(new ReportCard(template));
                }
                //所有考勤报表类型的报表ID都包含"AttendanceReport"字段
                else if (template.ReportID.IndexOf("AttendanceReport") >= 0)
                {
                    attCardList.Add(new ReportCard(template));
                }
            }
            // Applies the global date format string to the display format, edit format and edit
            // mask of both date editors.
            this.dtReportDateFrom.Properties.DisplayFormat.FormatString = GlobaVaribles.DateFormatStr;
            this.dtReportDateFrom.Properties.EditFormat.FormatString = GlobaVaribles.DateFormatStr;
            this.dtReportDateFrom.Properties.EditMask = GlobaVaribles.DateFormatStr;
            this.dtReportDateTo.Properties.DisplayFormat.FormatString = GlobaVaribles.DateFormatStr;
            this.dtReportDateTo.Properties.EditFormat.FormatString = GlobaVaribles.DateFormatStr;
            this.dtReportDateTo.Properties.EditMask = GlobaVaribles.DateFormatStr;
            // Cards are placed before the dates are set; neither step depends on the other.
            ShowCard();
            SetReportDate();
        }

        private void ShowCard()
        {
            double x = 0;	//报表卡片 位置 原点
            double y = 0;

            // Employee cards go in one row with no wrapping: each starts at the previous card's x
            // plus its width plus 10.
            for (int i = 0; i < empCardList.Count; i++)
            {
                empCardList[i].Parent = this.panel4;
                empCardList[i].Location = new Point((int)x, (int)y);
                // Each card raises these events with its own template, so one pair of handlers
                // serves every card.
                empCardList[i].ViewReport += ViewReport;
                empCardList[i].PopForm += PopForm;
                x += empCardList[i].Width + 10;
            }

            x = 0;
            y = 0;
            // Attendance cards wrap after every seventh card; with cards 100 wide, card 6 sits at
            // x 642, then card 7 restarts at x 0, one card height plus 6 lower.
            for (int i = 0; i < attCardList.Count; i++)
            {
                attCardList[i].Parent = this.panel6;
                attCardList[i].Location = new Point((int)x, (int)y);
                attCardList[i].ViewReport += ViewReport;
                attCardList[i].PopForm += PopForm;
                x += attCardList[i].Width + 7;
                if ((i + 1) % 7 == 0)
                {
                    x = 0;
                    y += attCardList[i].Height + 6;
                }
            }
        }

        private void BeginToExportPunches()
        {
            // The export form gets an attendance entity built from the current controls and is
            // shown modally.
            AttendanceReportTemplateEntity template = GetTemplateValue();
            ExportLogsInCustomFormatForm form = new ExportLogsInCustomFormatForm { TemplateEntity = template };

            form.ShowDialog();
        }

        private void PopForm(ReportTemplate reportTemplate)
        {
            // Only this one ID opens the punch export; every other template, attendance ones
            // included, goes to the column picker.
            if (reportTemplate.ReportID == "AttendanceReport_04")
            {
                BeginToExportPunches();
            }
            else
            {
                FrmSelectColumn frmSelectColumn = new FrmSelectColumn();
                SelectColumnEventArgs args = new SelectColumnEventArgs(new Employee().GetType(), reportTemplate);
                // The Employee type and the template are broadcast through ObserverMidModule
                // before the dialog is shown.
                ObserverMidModule.SendMessage(null, args);
                // The stored bytes are cast to EmployeeReportTemplateEntity; bytes holding another
                // type make the cast throw InvalidCastException here.
                EmployeeReportTemplateEntity entity = (EmployeeReportTemplateEntity)SerializationHelper.DeserializeFromBytes(reportTemplate.Template);
                if (frmSelectColumn.ShowDialog() == DialogResult.OK)
                {
                    // Only on OK is the field list replaced, reserialized and saved; cancelling
                    // leaves the stored template as it was.
                    entity.DispalyField = frmSelectColumn.DispalyField;
                    reportTemplate.Template = SerializationHelper.SerializeToBytes(entity);
                    reportTemplateBLL.UpdateReport(reportTemplate);
                }
            }
        }

        #region 查询选择人员

        private void btnSelectReportEmp_Click(object sender, EventArgs e)
        {
            // Index 0 opens an empty selector and index 1 preloads it with selectedEmps; on OK the
            // list is replaced and the combo switches to custom.
            SelectedEmployeeForm selectEmpForm = new SelectedEmployeeForm();
            if (cmbEmployeeGroup.SelectedIndex == 0)//全部
            {
                selectEmpForm = new SelectedEmployeeForm();
            }
            else if (cmbEmployeeGroup.SelectedIndex == 1)//自定义
            {
                selectEmpForm = new SelectedEmployeeForm(selectedEmps);
            }
            if (selectEmpForm.ShowDialog() == DialogResult.OK)
            {
                selectedEmps = selectEmpForm.GetSelectedEmployeeID();
                cmbEmployeeGroup.SelectedIndex = 1;
            }
        }

        #endregion

        private void dateCell_EvaluateBinding(object sender, BindingEventArgs e)
        {
            // Null values are left as they are; anything else is converted to DateTime and
            // rewritten as the report date string.
            if (e.Value != null)
            {
                e.Value = ReportDateTimeFormat.GetReportDateString(ReportDateTimeFormat.convertToDateTime(e.Value));
            }
        }
        private void genderCell_EvaluateBinding(object sender, BindingEventArgs e)
        {
            if (e.Value != null)
            {
                // Parsed from its string form: 0 gives the girl text, 1 the boy text, any other
                // number blanks the cell, and non-numeric text makes int.Parse throw
                // FormatException.
                int gender = int.Parse(e.Value.ToString());
                if (gender == 0)
                {
                    e.Value = this.crm.GetString("GenderGirl");
                }
                else if (gender == 1)
                {
                    e.Value = this.crm.GetString("GenderBoy");
                }
                else
                {
                    e.Value = null;
                }
            }

        }
        #region 预览报表

        private void ViewEmpReport(ReportTemplate reportTemplate)
        {
            // Employee scope comes from the combo; only the display fields are read from the
            // template bytes.
            EmployeeReportTemplateEntity emRTE = this.GetTemplateValue1(reportTemplate.Template);

            List<ReportTypes> reportTypes = ReportTypes.GetEmployeeReportType(crm);
            // Goes on only if the ID matches a known employee report type; an unknown ID returns
            // with no message.
            bool isHave = reportTypes.Any<ReportTypes>(P => P.ActualValue == reportTemplate.ReportID);
            if (isHave)
            {
                ReportTypes reportType = reportTypes.First<ReportTypes>(P => P.ActualValue == reportTemplate.ReportID);
                ElsaFen.MC.BLL.HR.EmployeeBLL employeeBLL = new ElsaFen.MC.BLL.HR.EmployeeBLL();
                List<int> intOEmpl = new List<int>();
                // With all employees chosen the list flag is false, so an empty ID list is passed
                // on and GetSelectedEmployees decides what that returns.
                if (emRTE.SelectEmployeeListChecked)
                {
                    intOEmpl = emRTE.SelectedEmployeesList;
                }
                List<Employee> emps = employeeBLL.GetSelectedEmployees(intOEmpl);
                // No employees means an error message and no preview.
                if (emps.Count <= 0)
                {
                    ElsaFen.UI.ControlsHelp.XtraMessageBoxHelper.Error(Language.GetLanguageRes().GetString("PromptNoData"));
                    return;
                }
                // _02 builds its columns from the saved display fields, _01 uses the report object
                // held by its report type, and any other matched ID does nothing.
                if (reportType.ActualValue == "EmployeeReport_02")
                {
                    EmployeeReportFormat employeeReportFormat = new EmployeeReportFormat();

                    employeeReportFormat.DataSource = emps;

                    ReportBuilderHelper br = new ElsaFen.BLL.Report.ReportBuilderHelper();

                    //传入dpmDispalyReport 是否为 空，或数目为0
                    if (emRTE.DispalyField == null || emRTE.DispalyField.Count == 0)
                    {
                        ElsaFen.UI.ControlsHelp.XtraMessageBoxHelper.Error(crm.GetString("PromptNoSelectColumn"));
                        return;
                    }

                    employeeReportFormat.PageDateTime.Text = this.crm.GetString("TipPageDateTime") + ReportDateTimeFormat.GetReportDateTimeString(DateTime.Now);
                    employeeReportFormat.PageTitle.Text = this.crm.GetString(reportTemplate.ReportID);
                    employeeReportFormat.PageInfo.Format = this.crm.GetString("TipPageInfo");

                    // Handlers keyed by field name, so the birthday, hire and fire dates are
                    // formatted and gender codes become text as each cell is bound.
                    Dictionary<string, BindingEventHandler> specialCellEvent = new Dictionary<string, BindingEventHandler>();
                    specialCellEvent.Add("emp_birthday", this.dateCell_EvaluateBinding);
                    specialCellEvent.Add("emp_hiredate", this.dateCell_EvaluateBinding);
                    specialCellEvent.Add("emp_firedate", this.dateCell_EvaluateBinding);
                    specialCellEvent.Add("emp_gender", this.genderCell_EvaluateBinding);
                    br.GenerateReportDetail(employeeReportFormat, emRTE.DispalyField, crm, specialCellEvent);

                    // The preview is modal, so this method returns only after the dialog closes.
                    ReportPrintTool printTool = new ReportPrintTool(employeeReportFormat);
                    printTool.ShowPreviewDialog();
                }
                else if (reportType.ActualValue == "EmployeeReport_01")
                {
                    // The same employee list is set as the data source and passed to InitReport.
                    reportType.DispalyReport.DataSource = emps;
                    reportType.DispalyReport.PageTitle.Text = this.crm.GetString(reportTemplate.ReportID);
                    reportType.DispalyReport.InitReport(emps);
                    ReportPrintTool printTool = new ReportPrintTool(reportType.DispalyReport);
                    printTool.ShowPreviewDialog();
                }
            }
        }

        private void ViewAttReport(ReportTemplate reportTemplate)
        {
            // The attendance scope comes only from the controls; the template bytes are not read
            // here.
            AttendanceReportTemplateEntity emRTE = this.GetTemplateValue();
            List<ReportTypes> reportTypes = ReportTypes.GetAttendanceeReportType(crm);
            bool isHave = reportTypes.Any<ReportTypes>(P => P.ActualValue == reportTemplate.ReportID);
            if (isHave)
            {
                ReportTypes reportType = reportTypes.First<ReportTypes>(P => P.ActualValue == reportTemplate.ReportID);
                //计算报表
                reportType.DispalyReport.setMaxValue = new OneParamHandler<int>(SetProgressBarMax);
                reportType.DispalyReport.increment = new NoParamsHandler(this.Increment);
                // A null result, a DataTable with no rows, or any other result whose Count is 0
                // hides the progress bar and shows the no-data message.
                var report = reportType.DispalyReport.GetReportData(emRTE);
                if (report == null)
                {
                    this.progressBarReport.Visible = false;
                    ElsaFen.UI.ControlsHelp.XtraMessageBoxHelper.Error(Language.GetLanguageRes().GetString("PromptNoData"));
                    return;
                }
                if (report.GetType().Name == "DataTable")
                {
                    if (report.Rows.Count == 0)
                    {
                        this.progressBarReport.Visible = false;
                        ElsaFen.UI.ControlsHelp.XtraMessageBoxHelper.Error(Language.GetLanguageRes().GetString("PromptNoData"));
                        return;
                    }
                }
                else
                {
                    if (report.Count == 0)
                    {
                        this.progressBarReport.Visible = false;
                        ElsaFen.UI.ControlsHelp.XtraMessageBoxHelper.Error(Language.GetLanguageRes().GetString("PromptNoData"));
                        return;
                    }
                }
                // Chosen by the report class name: InOutVerticalReport is initialized with only
                // the date range, and every other class gets the data plus an object with fromDate
                // and toDate.
                string reportTypeString = reportType.DispalyReport.GetType().Name;
                switch (reportTypeString)
                {
                    case "InOutVerticalReport":
                        reportType.DispalyReport.InitReport(new { emRTE.FormDate, emRTE.ToDate });

                        break;
                    default:    //其他的都是DataTable（DataSet）
                        //表格形式
                        reportType.DispalyReport.InitReport(report, new { fromDate = emRTE.FormDate, toDate = emRTE.ToDate });
                        break;
                }
                reportType.DispalyReport.PageTitle.Text = this.crm.GetString(reportTemplate.ReportID);
                reportType.DispalyReport.DataSource = report;//数据刷新
                // Xls and Xlsx exports write cell values as text.
                reportType.DispalyReport.ExportOptions.Xls.TextExportMode = TextExportMode.Text;
                reportType.DispalyReport.ExportOptions.Xlsx.TextExportMode = TextExportMode.Text;

                ReportPrintTool printTool = new ReportPrintTool(reportType.DispalyReport);
                printTool.ShowPreviewDialog();
                // Runs after the modal preview closes.
                this.progressBarReport.Visible = false;
            }
        }

        /// <summary>
        /// 根据资源中的名称，检索对应的报表并预览报表
        /// </summary>
        /// <param name="resourceName"></param>
        private void ViewReport(ReportTemplate reportTemplate)
        {
            //判断是否是员工报表
            //所有员工报表类型的报表ID都包含"EmployeeReport"字段
            if (reportTemplate.ReportID.IndexOf("EmployeeReport") >= 0)
            {
                // The same substring test as the load sort, so each card is routed to the group it
                // was placed in.
                this.ViewEmpReport(reportTemplate);
            }
            //判断是否是考勤报表类型
            //所有考勤报表类型的报表ID都包含"AttendanceReport"字段
            else if (reportTemplate.ReportID.IndexOf("AttendanceReport") >= 0)
            {
                this.ViewAttReport(reportTemplate);
            }
        }

        private void SetProgressBarMax(int max)
        {
            // Sets a new maximum and puts the position back to 0; Refresh repaints at once because
            // the report is computed in this same call chain.
            this.progressBarReport.Properties.Maximum = max;
            this.progressBarReport.Position = 0;
            this.progressBarReport.Refresh();
        }

        private void Increment()
        {
            // One step per callback, so with a maximum of 50, fifty calls fill the bar.
            this.progressBarReport.Increment(1);
            this.progressBarReport.Refresh();
        }
        #endregion


        #region 预览图表
        private List<int> GetAllEmployeeID()
        {
            List<int> empList = new List<int>();
            EmployeeBLL ebll = new EmployeeBLL();
            List<Employee> emps = ebll.GetEmployeeForTree("");
            // Every employee from GetEmployeeForTree with an empty filter, each id cast to int.
            emps.ForEach(e => empList.Add((int)e.id));
            return empList;
        }
        private AttendanceReportTemplateEntity GetTemplateValue()
        {
            AttendanceReportTemplateEntity arte = new AttendanceReportTemplateEntity();
            // Index 0 loads every employee ID, index 1 uses selectedEmps, and any other index
            // leaves the entity's defaults.
            if (cmbEmployeeGroup.SelectedIndex == 0)
            {
                arte.SelectEmployeeListChecked = true;
                arte.SelectedEmployeesList = this.GetAllEmployeeID();
            }
            else if (cmbEmployeeGroup.SelectedIndex == 1)
            {
                arte.SelectEmployeeListChecked = true;
                arte.SelectedEmployeesList = this.selectedEmps;
            }

            // The card number is used only when the text is longer than 4 characters; shorter text
            // is sent as an empty string.
            arte.CarNO = this.txtCarNO1.Text.Length > 4 ? this.txtCarNO1.Text : "";
            // The range runs from midnight of the start day to one second before the day after the
            // end day, i.e. 23:59:59 on the end day; both values use the invariant culture.
            arte.FormDate = this.dtReportDateFrom.DateTime.Date.ToString(CultureInfo.InvariantCulture);
            arte.ToDate = this.dtReportDateTo.DateTime.Date.AddDays(1).AddSeconds(-1).ToString(CultureInfo.InvariantCulture);

            return arte;
        }
        private EmployeeReportTemplateEntity GetTemplateValue1(byte[] template)
        {
            EmployeeReportTemplateEntity emRRM = new EmployeeReportTemplateEntity();
            //如果选择的是全部的人员
            if (cmbEmployeeGroup.SelectedIndex == 0)
            {
                // Index 0 sets the all flag and clears the list flag, which is why ViewEmpReport
                // then passes an empty ID list.
                emRRM.SelectAllEmployeeChecked = true;
                emRRM.SelectEmployeeListChecked = false;
            }
            else if (cmbEmployeeGroup.SelectedIndex == 1)
            {
                emRRM.SelectEmployeeListChecked = true;
                emRRM.SelectedEmployeesList = this.selectedEmps;

            }
            try
            {
                // A null result leaves DispalyField at its default; a throw is logged and replaced
                // by an empty list, which the _02 preview rejects as no columns chosen.
                object entity = SerializationHelper.DeserializeFromBytes(template);
                if (entity != null)
                {
                    emRRM.DispalyField = ((EmployeeReportTemplateEntity)entity).DispalyField;
                }
            }
            catch (Exception e)
            {
                //反序列化失败
                emRRM.DispalyField = new List<Framework.Global.Enviroment.SelectedColumnInfo>();
                WriteException.Write(e);
            }
            return emRRM;
        }
        #endregion

        private void panel6_Click(object sender, EventArgs e)
        {
            // Clicking empty panel space moves focus to the panel and away from the editors.
            panel6.Focus();
        }

        private void panel4_Click(object sender, EventArgs e)
        {
            panel4.Focus();
        }

        private void panel3_Click(object sender, EventArgs e)
        {
            panel3.Focus();
        }

        private void panel2_Click(object sender, EventArgs e)
        {
            panel2.Focus();
        }

        private void panel3_Paint(object sender, PaintEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer container's components before the base class disposes.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region 组件初始化
        /// <summary>
        /// Designer layout: panel2 is docked on top and holds panel1 with the date editors, the
        /// card-number box and the hidden combo and button. panel3 fills the rest and holds panel4
        /// for employee cards and the progress bar, panel5 as a one-pixel separator line, and
        /// panel6 for attendance cards.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTimeFrom = new DevExpress.XtraEditors.LabelControl();
            this.lblTimeTo = new DevExpress.XtraEditors.LabelControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSelectReportEmp = new ElsaFen.UI.ControlBase.SimpleButton2();
            this.cmbEmployeeGroup = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtCarNO1 = new ElsaFen.UI.ControlBase.txtCarNO();
            this.dtReportDateTo = new DevExpress.XtraEditors.DateEdit();
            this.dtReportDateFrom = new DevExpress.XtraEditors.DateEdit();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.progressBarReport = new DevExpress.XtraEditors.ProgressBarControl();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEmployeeGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtReportDateTo.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtReportDateTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtReportDateFrom.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtReportDateFrom.Properties)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarReport.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTimeFrom
            // 
            this.lblTimeFrom.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblTimeFrom.Location = new System.Drawing.Point(0, 0);
            this.lblTimeFrom.Name = "lblTimeFrom";
            this.lblTimeFrom.Padding = new System.Windows.Forms.Padding(0, 8, 10, 0);
            this.lblTimeFrom.Size = new System.Drawing.Size(37, 22);
            this.lblTimeFrom.TabIndex = 1;
            this.lblTimeFrom.Text = "From";
            // 
            // lblTimeTo
            // 
            this.lblTimeTo.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblTimeTo.Location = new System.Drawing.Point(160, 0);
            this.lblTimeTo.Name = "lblTimeTo";
            this.lblTimeTo.Padding = new System.Windows.Forms.Padding(10, 8, 10, 0);
            this.lblTimeTo.Size = new System.Drawing.Size(35, 22);
            this.lblTimeTo.TabIndex = 1;
            this.lblTimeTo.Text = "To";
            // 
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panel1.Controls.Add(this.btnSelectReportEmp);
            this.panel1.Controls.Add(this.cmbEmployeeGroup);
            this.panel1.Controls.Add(this.txtCarNO1);
            this.panel1.Controls.Add(this.dtReportDateTo);
            this.panel1.Controls.Add(this.lblTimeTo);
            this.panel1.Controls.Add(this.dtReportDateFrom);
            this.panel1.Controls.Add(this.lblTimeFrom);
            this.panel1.Location = new System.Drawing.Point(112, 15);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(769, 35);
            this.panel1.TabIndex = 3;
            // 
            // btnSelectReportEmp
            // 
            this.btnSelectReportEmp.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectReportEmp.Appearance.Options.UseBackColor = true;
            this.btnSelectReportEmp.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSelectReportEmp.Location = new System.Drawing.Point(630, 0);
            this.btnSelectReportEmp.Name = "btnSelectReportEmp";
            this.btnSelectReportEmp.Size = new System.Drawing.Size(105, 30);
            this.btnSelectReportEmp.TabIndex = 3;
            this.btnSelectReportEmp.Visible = false;
            this.btnSelectReportEmp.Click += new System.EventHandler(this.btnSelectReportEmp_Click);
            // 
            // cmbEmployeeGroup
            // 
            this.cmbEmployeeGroup.EditValue = "   All";
            this.cmbEmployeeGroup.Location = new System.Drawing.Point(510, 0);
            this.cmbEmployeeGroup.Name = "cmbEmployeeGroup";
            this.cmbEmployeeGroup.Properties.AllowFocused = false;
            this.cmbEmployeeGroup.Properties.AllowMouseWheel = false;
            this.cmbEmployeeGroup.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(234)))), ((int)(((byte)(235)))));
            this.cmbEmployeeGroup.Properties.Appearance.BorderColor = System.Drawing.Color.Silver;
            this.cmbEmployeeGroup.Properties.Appearance.Options.UseBackColor = true;
            this.cmbEmployeeGroup.Properties.Appearance.Options.UseBorderColor = true;
            this.cmbEmployeeGroup.Properties.AutoHeight = false;
            this.cmbEmployeeGroup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.cmbEmployeeGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbEmployeeGroup.Properties.DropDownItemHeight = 25;
            this.cmbEmployeeGroup.Properties.Items.AddRange(new object[] {
            "   All",
            "   Custom"});
            this.cmbEmployeeGroup.Properties.PopupFormSize = new System.Drawing.Size(150, 0);
            this.cmbEmployeeGroup.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbEmployeeGroup.Size = new System.Drawing.Size(120, 30);
            this.cmbEmployeeGroup.TabIndex = 2;
            this.cmbEmployeeGroup.Visible = false;
            // 
            // txtCarNO1
            // 
            this.txtCarNO1.Location = new System.Drawing.Point(344, 2);
            this.txtCarNO1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCarNO1.Name = "txtCarNO1";
            this.txtCarNO1.Size = new System.Drawing.Size(160, 32);
            this.txtCarNO1.TabIndex = 3;
            // 
            // dtReportDateTo
            // 
            this.dtReportDateTo.Dock = System.Windows.Forms.DockStyle.Left;
            this.dtReportDateTo.EditValue = null;
            this.dtReportDateTo.Location = new System.Drawing.Point(195, 0);
            this.dtReportDateTo.Name = "dtReportDateTo";
            this.dtReportDateTo.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(245)))), ((int)(((byte)(240)))));
            this.dtReportDateTo.Properties.Appearance.BorderColor = System.Drawing.Color.Silver;
            this.dtReportDateTo.Properties.Appearance.Options.UseBackColor = true;
            this.dtReportDateTo.Properties.Appearance.Options.UseBorderColor = true;
            this.dtReportDateTo.Properties.AutoHeight = false;
            this.dtReportDateTo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.dtReportDateTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtReportDateTo.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtReportDateTo.Size = new System.Drawing.Size(123, 35);
            this.dtReportDateTo.TabIndex = 2;
            // 
            // dtReportDateFrom
            // 
            this.dtReportDateFrom.Dock = System.Windows.Forms.DockStyle.Left;
            this.dtReportDateFrom.EditValue = null;
            this.dtReportDateFrom.Location = new System.Drawing.Point(37, 0);
            this.dtReportDateFrom.Name = "dtReportDateFrom";
            this.dtReportDateFrom.Properties.AllowFocused = false;
            this.dtReportDateFrom.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(245)))), ((int)(((byte)(240)))));
            this.dtReportDateFrom.Properties.Appearance.BorderColor = System.Drawing.Color.Silver;
            this.dtReportDateFrom.Properties.Appearance.Options.UseBackColor = true;
            this.dtReportDateFrom.Properties.Appearance.Options.UseBorderColor = true;
            this.dtReportDateFrom.Properties.AutoHeight = false;
            this.dtReportDateFrom.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.dtReportDateFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtReportDateFrom.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtReportDateFrom.Size = new System.Drawing.Size(123, 35);
            this.dtReportDateFrom.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(956, 55);
            this.panel2.TabIndex = 5;
            this.panel2.Click += new System.EventHandler(this.panel2_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Controls.Add(this.panel6);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 55);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(956, 591);
            this.panel3.TabIndex = 0;
            this.panel3.Click += new System.EventHandler(this.panel3_Click);
            this.panel3.Paint += new System.Windows.Forms.PaintEventHandler(this.panel3_Paint);
            // 
            // panel5
            // 
            this.panel5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(218)))), ((int)(((byte)(224)))));
            this.panel5.Location = new System.Drawing.Point(36, 130);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(904, 1);
            this.panel5.TabIndex = 1;
            // 
            // panel6
            // 
            this.panel6.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panel6.Location = new System.Drawing.Point(23, 136);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(904, 406);
            this.panel6.TabIndex = 0;
            this.panel6.Click += new System.EventHandler(this.panel6_Click);
            // 
            // panel4
            // 
            this.panel4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panel4.Controls.Add(this.progressBarReport);
            this.panel4.Location = new System.Drawing.Point(23, 2);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(904, 125);
            this.panel4.TabIndex = 0;
            this.panel4.Click += new System.EventHandler(this.panel4_Click);
            // 
            // progressBarReport
            // 
            this.progressBarReport.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.progressBarReport.EditValue = "0";
            this.progressBarReport.Location = new System.Drawing.Point(465, 99);
            this.progressBarReport.Name = "progressBarReport";
            this.progressBarReport.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.progressBarReport.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.progressBarReport.Properties.LookAndFeel.SkinName = "VS2010";
            this.progressBarReport.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.progressBarReport.Properties.ShowTitle = true;
            this.progressBarReport.ShowProgressInTaskBar = true;
            this.progressBarReport.Size = new System.Drawing.Size(436, 23);
            this.progressBarReport.TabIndex = 3;
            this.progressBarReport.Visible = false;
            // 
            // ReportCardList
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(245)))), ((int)(((byte)(240)))));
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Name = "ReportCardList";
            this.Size = new System.Drawing.Size(956, 646);
            this.Load += new System.EventHandler(this.ReportCardList_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEmployeeGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtReportDateTo.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtReportDateTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtReportDateFrom.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtReportDateFrom.Properties)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.progressBarReport.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
