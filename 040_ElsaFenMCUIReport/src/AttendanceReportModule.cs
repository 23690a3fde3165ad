/*
 * Lets a user keep named attendance report templates (title, date range and employee filter) and
 * preview the matching report. On load, a tree is filled with attendance report types as roots and
 * their saved templates as children. LoadData fills the controls from a template's deserialized
 * AttendanceReportTemplateEntity, and GetTemplateValue reads them back into a new entity.
 * ProcessUpdateReport serializes that entity to create or update a stored template, and
 * ProcessViewReport hands it to the report of the matching type for data and a preview. The
 * currentTemplate field links these steps, and the employee list shows or hides with the radio
 * buttons, moving the order-by controls with it.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Framework.Language;
using ElsaFen.Common.Entities;
using ElsaFen.MC.BLL.HR;
using ElsaFen.UI.ControlsHelp;
using ElsaFen.MC.BLL.Report;
using Framework.Global.Enviroment;
using Framework.Global.Utilities;
using Framework.Utility;
using ElsaFen.MC.BLL.SystemSetting;

namespace ElsaFen.MC.UI.Report
{
    /// <summary>
    /// Fills in ReportBaseModule's overridable hooks (load, add, update, delete, view and root-node
    /// focus) for attendance reports. It uses the base's tree, buttons and resource manager crm.
    /// </summary>
    public class AttendanceReportModule : ReportBaseModule
    {
        /// <summary>
        /// Template being edited: null until LoadData or ProcessAddReport sets it.
        /// ProcessUpdateReport treats an ID of 0 as not yet stored and creates a new record for it.
        /// </summary>
        private ReportTemplate currentTemplate;
        protected DevExpress.XtraEditors.LabelControl lblFromDate;
        protected DevExpress.XtraEditors.DateEdit deToDate;
        protected DevExpress.XtraEditors.DateEdit deFromDate;
        private System.Windows.Forms.GroupBox gbFilter;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.RadioButton rbSelectFrom;
        private System.Windows.Forms.RadioButton rbAllFilter;
        private DevExpress.XtraEditors.LabelControl lblFilter;
        private DevExpress.XtraEditors.LabelControl lblTitle;
        private DevExpress.XtraEditors.ComboBoxEdit cbbOrderBy;
        private DevExpress.XtraEditors.TextEdit txtTitle;
        private DevExpress.XtraEditors.LabelControl lblOrderby;
        protected DevExpress.XtraEditors.LabelControl lblToDate;
        private List<string> _dispalyField = new List<string>();
        /// <summary>
        /// One instance is kept for the module's life and is re-hosted in gbFilter whenever "select
        /// from list" is chosen. Its checked employees therefore survive switching to "all" until
        /// ResetData unchecks them.
        /// </summary>
        private SelectEmployeeModel selectEmployeeModel = new SelectEmployeeModel();
        /// <summary>
        /// Both messages are loaded from language resources in InitLanguage and shown when saving
        /// fails or the record no longer exists.
        /// </summary>
        private string errorSaveHingMsg = string.Empty;
        private string errorNotExistHingMsg = string.Empty;
        private System.ComponentModel.IContainer components = null;

        public AttendanceReportModule()
        {
            InitializeComponent();
        }

        private void AttendanceReportModel2_Load(object sender, EventArgs e)
        {
            labelControl1.Text = crm.GetString("AttReport", "");
            SetDTControlDateFormat();
            // Both dates start as today, passed through the report date conversion.
            deFromDate.DateTime = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
            deToDate.DateTime = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
            // The report types are the first level of the tree, each with its saved templates below.
            ReportTemplateBLL reportBLL = new ReportTemplateBLL();
            foreach (ReportTypes reportType in ReportTypes.GetAttendanceeReportType(crm))
            {
                // Root nodes (level 0) carry a ReportTypes tag and children (level 1) a
                // ReportTemplate tag. FocusedRootNodeExtension, ProcessUpdateReport and
                // ProcessViewReport cast node.Tag based on this split.
                TreeNode typeNode = AddTreeNode(null, reportType.ActualValue, reportType.DispalyName, false, reportType, 0);
                reportBLL.GetMainFields(reportType.ActualValue).ForEach(t => AddTreeNode(typeNode, t.ReportID, t.Title, false, t, 1));
            }
        }

        protected override void InitLanguage()
        {
            base.InitLanguage();
            errorSaveHingMsg = crm.GetString("ReportSaveFailed", "Report save failed");
            errorNotExistHingMsg = crm.GetString("DataNotExist", "Data not existed");
        }

        void SetDTControlDateFormat()
        {
            // Display format, edit format and edit mask all use the same global pattern, so typed
            // and shown dates agree.
            deFromDate.Properties.DisplayFormat.FormatString = GlobaVaribles.DateFormatStr;
            deFromDate.Properties.EditFormat.FormatString = GlobaVaribles.DateFormatStr;
            deFromDate.Properties.EditMask = GlobaVaribles.DateFormatStr;

            deToDate.Properties.DisplayFormat.FormatString = GlobaVaribles.DateFormatStr;
            deToDate.Properties.EditFormat.FormatString = GlobaVaribles.DateFormatStr;
            deToDate.Properties.EditMask = GlobaVaribles.DateFormatStr;
        }

        /// <summary>
        /// On a report-type node, the filter falls back to all employees and the title shows the
        /// type name. The edit group is disabled so only a saved template or a new one can be
        /// edited.
        /// </summary>
        protected override void FocusedRootNodeExtension(TreeNode node)
        {
            rbAllFilter.Checked = true;
            ReportTypes reporttype = node.Tag as ReportTypes;
            txtTitle.Text = reporttype.DispalyName;
            groupBox1.Enabled = false;
        }

        /// <summary>
        /// Dates are taken in order of precedence: the application's calculate dates, then the
        /// template's stored dates, then today. For example, if GetCalculateDate leaves fromDate
        /// empty, the template's FormDate is used; if that is empty too, today's date is used.
        /// </summary>
        protected override void LoadData(ReportTemplate template)
        {
            currentTemplate = template;
            if (currentTemplate != null)
            {
                txtTitle.Text = currentTemplate.Title;
                AttendanceReportTemplateEntity templateValue = SerializationHelper.DeserializeFromBytes(currentTemplate.Template) as AttendanceReportTemplateEntity;

                // When the bytes are not an attendance template, the title is shown but the dates
                // and filter keep their previous values.
                if (templateValue == null) return;

                string fromDate = string.Empty;
                string toDate = string.Empty;

                AppSettingHelper.GetCalculateDate(ref fromDate, ref toDate);

                if (string.IsNullOrEmpty(fromDate))
                {
                    fromDate = templateValue.FormDate;
                }
                if (string.IsNullOrEmpty(fromDate))
                {
                    fromDate = DateTime.Now.Date.ToString();
                }
                if (string.IsNullOrEmpty(toDate))
                {
                    toDate = templateValue.ToDate;
                }
                if (string.IsNullOrEmpty(toDate))
                {
                    toDate = DateTime.Now.Date.ToString();
                }

                // After the fallbacks both strings are non-empty. Convert.ToDateTime parses them
                // with the current culture, the same culture DateTime.ToString() uses when
                // GetTemplateValue stores them.
                if (!fromDate.ToString().Equals(string.Empty))
                {
                    deFromDate.DateTime = Convert.ToDateTime(fromDate);
                }

                if (!toDate.ToString().Equals(string.Empty))
                {
                    deToDate.DateTime = Convert.ToDateTime(toDate);
                }

                // If neither flag is set, the radio buttons keep whatever state they already had.
                if (templateValue.SelectAllEmployeeChecked)
                {
                    rbAllFilter.Checked = true;
                }

                if (templateValue.SelectEmployeeListChecked)
                {
                    rbSelectFrom.Checked = true;
                    List<int> intlist = templateValue.SelectedEmployeesList;

                    if (intlist != null && intlist.Count > 0)
                    {
                        // The stored IDs become a SQL IN list: for example, [3, 7] gives "Where id
                        // in (3,7)". Those employees are then checked in the tree list.
                        string strList = string.Join(",", intlist.ToArray());
                        EmployeeBLL empBLL = new EmployeeBLL();
                        List<Employee> empList = empBLL.GetEmployeeForTree(string.Format("Where id in ({0})", strList));

                        selectEmployeeModel.treelistModel1.SetCheckedEmployees(empList);
                    }
                }
            }
        }

        /// <summary>
        /// CheckedChanged also fires when the button is unchecked, and that case is ignored.
        /// Collapsing empties gbFilter, shrinks groupBox1 by gbFilter's height (220 in the
        /// designer) and moves the order-by label and combo up by the same amount.
        /// </summary>
        private void rbAllFilter_CheckedChanged(object sender, EventArgs e)
        {
            if (rbAllFilter.Checked)
            {
                gbFilter.Controls.Clear();
                gbFilter.Visible = false;
                groupBox1.Height -= gbFilter.Height;

                lblOrderby.Location = new Point(lblOrderby.Location.X, lblOrderby.Location.Y - gbFilter.Height);
                cbbOrderBy.Location = new Point(cbbOrderBy.Location.X, cbbOrderBy.Location.Y - gbFilter.Height);
            }
        }

        private void rbSelectFrom_CheckedChanged(object sender, EventArgs e)
        {
            if (rbSelectFrom.Checked)
            {
                LoadSelectModel(selectEmployeeModel);
            }
        }

        /// <summary>
        /// groupBox1 grows and the order-by controls move down only when gbFilter was hidden. This
        /// keeps the layout matched with rbAllFilter_CheckedChanged, which shrinks by the same
        /// height.
        /// </summary>
        private void LoadSelectModel(DevExpress.XtraEditors.XtraUserControl module)
        {
            module.Dock = DockStyle.Fill;
            gbFilter.Controls.Clear();
            gbFilter.Controls.Add(module);
            if (!gbFilter.Visible)
            {
                groupBox1.Height += gbFilter.Height;

                lblOrderby.Location = new Point(lblOrderby.Location.X, lblOrderby.Location.Y + gbFilter.Height);
                cbbOrderBy.Location = new Point(cbbOrderBy.Location.X, cbbOrderBy.Location.Y + gbFilter.Height);
            }
            gbFilter.Visible = true;
        }

        /// <summary>
        /// Returns the filter to all employees and unchecks every employee in the select list.
        /// </summary>
        void ResetData()
        {
            rbAllFilter.Checked = true;
            selectEmployeeModel.treelistModel1.UnCheckAll();
        }

        /// <summary>
        /// An empty in-memory template makes the next save take the create branch of
        /// ProcessUpdateReport. Save is enabled according to the base's updateEnabledProperty.
        /// </summary>
        protected override void ProcessAddReport()
        {
            ResetData();
            currentTemplate = new ReportTemplate();
            txtTitle.Focus();
            btnUpdateReport.Enabled = updateEnabledProperty;
            groupBox1.Enabled = true;
        }

        /// <summary>
        /// Builds a new entity from the controls each time. Dates are stored as midnight of the
        /// chosen day, and the selected IDs are filled in only for "select from list".
        /// </summary>
        AttendanceReportTemplateEntity GetTemplateValue()
        {
            AttendanceReportTemplateEntity templateValue = new AttendanceReportTemplateEntity();
            templateValue.Title = txtTitle.Text;
            if (rbAllFilter.Checked)
            {
                templateValue.SelectAllEmployeeChecked = true;
            }
            if (rbSelectFrom.Checked)
            {
                templateValue.SelectEmployeeListChecked = true;
                templateValue.SelectedEmployeesList = selectEmployeeModel.GetSelectedEmployeeID();
            }
            templateValue.FormDate = deFromDate.DateTime.Date.ToString();
            templateValue.ToDate = deToDate.DateTime.Date.ToString();
            return templateValue;
        }

        /// <summary>
        /// With no stored ID, a new record is created under the selected node and that node's Tag
        /// must be a ReportTypes. On success the new child node is added and selected, which in
        /// turn drives the base's selection handling. With an existing ID, the current template is
        /// updated in place, and its tree node's text is not changed here.
        /// </summary>
        protected override void ProcessUpdateReport()
        {
            if (!ValidData()) return;
            AttendanceReportTemplateEntity templateValue = GetTemplateValue();
            byte[] data = SerializationHelper.SerializeToBytes(templateValue);
            ReportTemplateBLL reportBLL = new ReportTemplateBLL();
            TreeNode node = treeView1.SelectedNode;
            // Null when a template node is selected; only the create branch reads it.
            ReportTypes repType = node.Tag as ReportTypes;
            ErrorCode errorcode = ErrorCode.Success;
            if (currentTemplate.ID.Equals(0))
            {
                ReportTemplate repTemplate = new ReportTemplate();
                repTemplate.Template = data;
                repTemplate.ReportID = repType.ActualValue;
                repTemplate.Title = txtTitle.Text;
                if (reportBLL.CreateReport(repTemplate))
                {
                    TreeNode newnode = AddTreeNode(node, repTemplate.ReportID, repTemplate.Title, false, repTemplate, 1);
                    if (newnode != null)
                    {
                        treeView1.SelectedNode = newnode;
                    }
                }
                else
                {
                    // A failed create leaves the tree unchanged and shows the save-failed message.
                    XtraMessageBoxHelper.ConfirmYesNo(errorSaveHingMsg);
                }
            }
            else
            {
                currentTemplate.Title = txtTitle.Text;
                currentTemplate.Template = data;
                errorcode = reportBLL.UpdateReport(currentTemplate);
                if (errorcode == ErrorCode.Failure)
                {
                    XtraMessageBoxHelper.ConfirmYesNo(errorSaveHingMsg);
                }
                else if (errorcode == ErrorCode.NoExist)
                {
                    XtraMessageBoxHelper.ConfirmYesNo(errorNotExistHingMsg);
                }
            }
            // Expands the node that was selected before any new child was selected.
            node.ExpandAll();
        }

        /// <summary>
        /// The tree node is removed only after the delete reports Success. Otherwise the tree and
        /// currentTemplate stay as they are.
        /// </summary>
        protected override void ProcessDeleteReport()
        {
            ReportTemplateBLL reportBLL = new ReportTemplateBLL();
            if (currentTemplate != null)
            {
                ErrorCode errorcode = reportBLL.DeleteReport(currentTemplate);
                if (errorcode == ErrorCode.Success)
                {
                    ResetData();
                    treeView1.Nodes.Remove(treeView1.SelectedNode);
                }
            }
        }

        protected override void ProcessViewReport()
        {
            if (!ValidData()) return;
            if (currentTemplate == null) return;
            AttendanceReportTemplateEntity templateValue = GetTemplateValue();

            // A list filter with nothing checked is rejected before any report query runs.
            if ((templateValue.SelectEmployeeListChecked && templateValue.SelectedEmployeesList.Count.Equals(0)) || (templateValue.SelectGroupChecked && templateValue.SelectedGroupList.Count.Equals(0)))
            {
                XtraMessageBoxHelper.Error(Language.GetLanguageRes().GetString("PromptNoData", ""));
                return;
            }

            List<ReportTypes> templist = ReportTypes.GetAttendanceeReportType(crm);

            TreeNode node = treeView1.SelectedNode;
            ReportTemplate currentTemplete = node.Tag as ReportTemplate;
            // Only a selected template node whose ReportID matches one of the attendance report
            // types is previewed. A selected root node produces no preview.
            bool isExist = currentTemplete != null && templist.Any(P => P.ActualValue == currentTemplete.ReportID);

            if (isExist)
            {
                ReportTypes currentType = templist.First(P => P.ActualValue == currentTemplete.ReportID);
                // The to-date is pushed to the last second of its day: midnight of the chosen day
                // plus one day minus one second gives 23:59:59 of that same day. FormDate stays at
                // midnight.
                templateValue.ToDate = deToDate.DateTime.AddDays(1).AddSeconds(-1).ToString();
                // This module has no plate filter and no progress bar, which the reports' queries and
                // GetReportData need: the plate is empty and the progress handlers do nothing.
                templateValue.CarNO = string.Empty;
                currentType.DispalyReport.setMaxValue = new Framework.Delegate.OneParamHandler<int>(max => { });
                currentType.DispalyReport.increment = new Framework.Delegate.NoParamsHandler(() => { });
                // The result is dynamic and may be a DataTable, which is checked by Rows.Count, or
                // another object checked by Count. A null result or zero rows shows the no-data
                // message.
                dynamic dataSource = currentType.DispalyReport.GetReportData(templateValue);
                if (dataSource == null)
                {
                    XtraMessageBoxHelper.Error(Language.GetLanguageRes().GetString("PromptNoData", ""));
                    return;
                }
                if (!dataSource.GetType().Name.Equals("DataTable"))
                {
                    if (dataSource.Count <= 0)
                    {
                        XtraMessageBoxHelper.Error(Language.GetLanguageRes().GetString("PromptNoData", ""));
                        return;
                    }
                }
                else
                {
                    if (dataSource.Rows.Count <= 0)
                    {
                        XtraMessageBoxHelper.Error(Language.GetLanguageRes().GetString("PromptNoData", ""));
                        return;
                    }
                }

                string reportName = currentType.DispalyReport.GetType().Name;

                switch (reportName)
                {
                    // This report receives only the date range in InitReport. Like every other
                    // report, its data still arrives through the DataSource assignment below.
                    case "InOutVerticalReport":
                        currentType.DispalyReport.InitReport(new { formDate = templateValue.FormDate, toDate = templateValue.ToDate });
                        break;
                    default:
                        currentType.DispalyReport.InitReport(dataSource, new { fromDate = templateValue.FormDate, toDate = templateValue.ToDate });
                        break;
                }

                currentType.DispalyReport.PageTitle.Text = templateValue.Title;
                currentType.DispalyReport.DataSource = dataSource;

                // Text export mode writes cells to Excel as their displayed text for both xls and
                // xlsx.
                currentType.DispalyReport.ExportOptions.Xls.TextExportMode = DevExpress.XtraPrinting.TextExportMode.Text;
                currentType.DispalyReport.ExportOptions.Xlsx.TextExportMode = DevExpress.XtraPrinting.TextExportMode.Text;

                currentType.DispalyReport.PriviewReport();
                // After the report's own PriviewReport call, a print tool shows it in a modal
                // preview dialog.
                DevExpress.XtraReports.UI.ReportPrintTool printTool = new DevExpress.XtraReports.UI.ReportPrintTool(currentType.DispalyReport);
                printTool.ShowPreviewDialog();
            }
        }

        /// <summary>
        /// Checks run in order, and the first failure shows one message, focuses the offending
        /// editor and returns false. The span check allows the to-date up to 31 days after the
        /// from-date: starting on day 1, a to-date of day 32 passes and day 33 fails. A from-date
        /// later than the to-date also fails.
        /// </summary>
        bool ValidData()
        {
            bool flag = true;
            if (deFromDate.Text == string.Empty)
            {
                flag = false;
                XtraMessageBoxHelper.Error(crm.GetString("DateIsEmpty", ""));
                deFromDate.Focus();
            }
            else if (deToDate.Text == string.Empty)
            {
                flag = false;
                XtraMessageBoxHelper.Error(crm.GetString("DateIsEmpty", ""));
                deToDate.Focus();
            }
            else if (deFromDate.DateTime.Date.AddDays(31) < deToDate.DateTime.Date)
            {
                flag = false;
                XtraMessageBoxHelper.Error(crm.GetString("DateSpanToLong", ""));
                deToDate.Focus();
            }
            else if (deFromDate.DateTime.Date > deToDate.DateTime.Date)
            {
                flag = false;
                XtraMessageBoxHelper.Error(crm.GetString("FromDateBefroeToDate", ""));
                deToDate.Focus();
            }
            return flag;
        }

        /// <summary>
        /// Disposes the designer container's components before the base control is disposed.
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
        /// The designer places gbFilter 220 pixels high below the radio panel. That height is the
        /// amount groupBox1 and the hidden order-by controls shift when the filter is shown or
        /// hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFromDate = new DevExpress.XtraEditors.LabelControl();
            this.deToDate = new DevExpress.XtraEditors.DateEdit();
            this.deFromDate = new DevExpress.XtraEditors.DateEdit();
            this.gbFilter = new System.Windows.Forms.GroupBox();
            this.panel9 = new System.Windows.Forms.Panel();
            this.rbSelectFrom = new System.Windows.Forms.RadioButton();
            this.rbAllFilter = new System.Windows.Forms.RadioButton();
            this.lblFilter = new DevExpress.XtraEditors.LabelControl();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.cbbOrderBy = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtTitle = new DevExpress.XtraEditors.TextEdit();
            this.lblOrderby = new DevExpress.XtraEditors.LabelControl();
            this.lblToDate = new DevExpress.XtraEditors.LabelControl();
            this.pnlTreelistM.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deToDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deToDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deFromDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deFromDate.Properties)).BeginInit();
            this.panel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbbOrderBy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitle.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTreelistM
            // 
            this.pnlTreelistM.Font = new System.Drawing.Font("Verdana", 9F);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelControl1.Size = new System.Drawing.Size(84, 14);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
            this.groupBox1.Controls.Add(this.lblToDate);
            this.groupBox1.Controls.Add(this.lblFromDate);
            this.groupBox1.Controls.Add(this.deToDate);
            this.groupBox1.Controls.Add(this.deFromDate);
            this.groupBox1.Controls.Add(this.gbFilter);
            this.groupBox1.Controls.Add(this.panel9);
            this.groupBox1.Controls.Add(this.lblFilter);
            this.groupBox1.Controls.Add(this.lblTitle);
            this.groupBox1.Controls.Add(this.cbbOrderBy);
            this.groupBox1.Controls.Add(this.txtTitle);
            this.groupBox1.Controls.Add(this.lblOrderby);
            this.groupBox1.Font = new System.Drawing.Font("Verdana", 9F);
            // 
            // btnUpdateReport
            // 
            this.btnUpdateReport.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnUpdateReport.Appearance.Font = new System.Drawing.Font("Verdana", 9F);
            this.btnUpdateReport.Appearance.Options.UseBackColor = true;
            this.btnUpdateReport.Appearance.Options.UseFont = true;
            this.btnUpdateReport.Appearance.Options.UseTextOptions = true;
            this.btnUpdateReport.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnUpdateReport.Text = "&Save";
            // 
            // treeView1
            // 
            this.treeView1.LineColor = System.Drawing.Color.Black;
            // 
            // lblFromDate
            // 
            this.lblFromDate.Location = new System.Drawing.Point(21, 42);
            this.lblFromDate.Name = "lblFromDate";
            this.lblFromDate.Size = new System.Drawing.Size(27, 14);
            this.lblFromDate.TabIndex = 79;
            this.lblFromDate.Text = "From";
            // 
            // deToDate
            // 
            this.deToDate.EditValue = null;
            this.deToDate.Location = new System.Drawing.Point(378, 41);
            this.deToDate.Name = "deToDate";
            this.deToDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deToDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.deToDate.Size = new System.Drawing.Size(114, 20);
            this.deToDate.TabIndex = 78;
            // 
            // deFromDate
            // 
            this.deFromDate.EditValue = null;
            this.deFromDate.Location = new System.Drawing.Point(131, 41);
            this.deFromDate.Name = "deFromDate";
            this.deFromDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deFromDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.deFromDate.Size = new System.Drawing.Size(114, 20);
            this.deFromDate.TabIndex = 77;
            // 
            // gbFilter
            // 
            this.gbFilter.Location = new System.Drawing.Point(130, 138);
            this.gbFilter.Name = "gbFilter";
            this.gbFilter.Size = new System.Drawing.Size(381, 220);
            this.gbFilter.TabIndex = 76;
            this.gbFilter.TabStop = false;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.rbSelectFrom);
            this.panel9.Controls.Add(this.rbAllFilter);
            this.panel9.Location = new System.Drawing.Point(107, 75);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(385, 57);
            this.panel9.TabIndex = 75;
            // 
            // rbSelectFrom
            // 
            this.rbSelectFrom.AutoSize = true;
            this.rbSelectFrom.Location = new System.Drawing.Point(23, 27);
            this.rbSelectFrom.Name = "rbSelectFrom";
            this.rbSelectFrom.Size = new System.Drawing.Size(124, 18);
            this.rbSelectFrom.TabIndex = 62;
            this.rbSelectFrom.TabStop = true;
            this.rbSelectFrom.Text = "Select From List";
            this.rbSelectFrom.UseVisualStyleBackColor = true;
            this.rbSelectFrom.CheckedChanged += new System.EventHandler(this.rbSelectFrom_CheckedChanged);
            // 
            // rbAllFilter
            // 
            this.rbAllFilter.AutoSize = true;
            this.rbAllFilter.Location = new System.Drawing.Point(23, 3);
            this.rbAllFilter.Name = "rbAllFilter";
            this.rbAllFilter.Size = new System.Drawing.Size(111, 18);
            this.rbAllFilter.TabIndex = 60;
            this.rbAllFilter.TabStop = true;
            this.rbAllFilter.Text = "All Employees";
            this.rbAllFilter.UseVisualStyleBackColor = true;
            this.rbAllFilter.CheckedChanged += new System.EventHandler(this.rbAllFilter_CheckedChanged);
            // 
            // lblFilter
            // 
            this.lblFilter.Location = new System.Drawing.Point(21, 95);
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Size = new System.Drawing.Size(26, 14);
            this.lblFilter.TabIndex = 74;
            this.lblFilter.Text = "Filter";
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(21, 17);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(24, 14);
            this.lblTitle.TabIndex = 71;
            this.lblTitle.Text = "Title";
            // 
            // cbbOrderBy
            // 
            this.cbbOrderBy.Location = new System.Drawing.Point(110, 375);
            this.cbbOrderBy.Name = "cbbOrderBy";
            this.cbbOrderBy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbOrderBy.Size = new System.Drawing.Size(133, 20);
            this.cbbOrderBy.TabIndex = 73;
            this.cbbOrderBy.Visible = false;
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(131, 14);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(361, 20);
            this.txtTitle.TabIndex = 70;
            // 
            // lblOrderby
            // 
            this.lblOrderby.Location = new System.Drawing.Point(21, 378);
            this.lblOrderby.Name = "lblOrderby";
            this.lblOrderby.Size = new System.Drawing.Size(48, 14);
            this.lblOrderby.TabIndex = 72;
            this.lblOrderby.Text = "Order by";
            this.lblOrderby.Visible = false;
            // 
            // lblToDate
            // 
            this.lblToDate.Location = new System.Drawing.Point(285, 42);
            this.lblToDate.Name = "lblToDate";
            this.lblToDate.Size = new System.Drawing.Size(15, 14);
            this.lblToDate.TabIndex = 80;
            this.lblToDate.Text = "To";
            // 
            // AttendanceReportModule
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "AttendanceReportModule";
            this.Load += new System.EventHandler(this.AttendanceReportModel2_Load);
            this.pnlTreelistM.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deToDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deToDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deFromDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deFromDate.Properties)).EndInit();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbbOrderBy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitle.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
