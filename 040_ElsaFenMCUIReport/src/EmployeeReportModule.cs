/*
 * Lists employee report types as root nodes of a tree, with the saved templates of each type as
 * child nodes. The ReportBaseModule overrides handle node focus, add, save, delete and view. A
 * template's settings (title, all or chosen employees, chosen employee ids, chosen columns) are
 * serialized to bytes and stored through ReportTemplateBLL, and LoadData restores them into the
 * controls. Viewing loads the employees and then either builds a column-based report from the
 * chosen fields for "EmployeeReport_02" or passes them to the type's own report object for
 * "EmployeeReport_01". The fields currentTemplate and _dispalyField are set by LoadData,
 * ProcessAddReport and the column picker, and are read by save and view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;

using Framework.Global.Enviroment;
using Framework.Global.Utilities;
using Framework.Language;
using Framework.Utility;

using ElsaFen.Common.Entities;
using ElsaFen.MC.BLL.Report;
using ElsaFen.MC.BLL.HR;
using ElsaFen.BLL.Report;
using ElsaFen.UI.ControlsHelp;
using ElsaFen.UI.Report.EmployeeReport;

namespace ElsaFen.MC.UI.Report
{
    /// <summary>
    /// The controls labelControl1, groupBox1, btnUpdateReport, treeView1 and pnlTreelistM are used
    /// but not declared in this class, so they come from ReportBaseModule.
    /// </summary>
    public class EmployeeReportModule : ReportBaseModule
    {

        /// <summary>
        /// Columns chosen for the "EmployeeReport_02" layout. When this is null or empty, viewing
        /// that report stops with an error, and saving stores whatever list it holds.
        /// </summary>
        private List<SelectedColumnInfo> _dispalyField = new List<SelectedColumnInfo>();
        /// <summary>
        /// Template being shown or edited. ProcessUpdateReport treats an ID equal to 0 as not yet
        /// stored and creates it; any other ID is updated.
        /// </summary>
        ReportTemplate currentTemplate;
        /// <summary>
        /// A single instance is reused: LoadSelectModel docks it into gbFilter, and its checked
        /// employees stay checked until ResetData unchecks them.
        /// </summary>
        SelectEmployeeModel selectEmployeeModel;

        private string errorSaveHingMsg = string.Empty;
        private string errorNotExistHingMsg = string.Empty;

        private System.ComponentModel.IContainer components = null;

        public EmployeeReportModule()
            : base()
        {
            InitializeComponent();

            selectEmployeeModel = new SelectEmployeeModel();
        }

        private void EmployeeReportModel2_Load(object sender, EventArgs e)
        {
            // The message texts are read once here, so the save and delete handlers can show them
            // later without looking them up again.
            this.labelControl1.Text = crm.GetString("EmployeeReport", "");
            errorSaveHingMsg = crm.GetString("ReportSaveFailed", "Report save failed");
            errorNotExistHingMsg = crm.GetString("DataNotExist", "Data not existed");
            // The report types are the first level of the tree, each with its saved templates below.
            ReportTemplateBLL reportBLL = new ReportTemplateBLL();
            foreach (ReportTypes reportType in ReportTypes.GetEmployeeReportType(crm))
            {
                // Root nodes are at level 0 and carry a ReportTypes in Tag. The focus and save
                // overrides rely on that Tag type.
                TreeNode typeNode = AddTreeNode(null, reportType.ActualValue, reportType.DispalyName, false, reportType, 0);
                // Child nodes are at level 1 and carry a ReportTemplate in Tag. Their ReportID
                // equals the parent type's ActualValue, because ProcessUpdateReport sets it that
                // way on create.
                reportBLL.GetMainFields(reportType.ActualValue).ForEach(t => AddTreeNode(typeNode, t.ReportID, t.Title, false, t, 1));
            }
        }

        /// <summary>
        /// Focusing a type node puts the form back to "all employees", shows the type's name as the
        /// title and locks the filter group until Add is used.
        /// </summary>
        protected override void FocusedRootNodeExtension(TreeNode node)
        {
           
            rbAllFilter.Checked = true;
            ReportTypes reportTypes = node.Tag as ReportTypes;
            this.txtTitle.Text = reportTypes.DispalyName;
            this.groupBox1.Enabled = false;
            if (reportTypes.ActualValue.Equals("EmployeeReport_02"))
            {
                this.btnSelectColumn.Visible = true;
            }
            else
            {
                this.btnSelectColumn.Visible = false;
            } 
           

        }

        /// <summary>
        /// Only "EmployeeReport_02" templates use a chosen column list, so the column button
        /// appears only for them.
        /// </summary>
        protected override void FocusedSencondLevelNodeExtension(TreeNode node)
        {
            ReportTemplate template = node.Tag as ReportTemplate;
            if (template.ReportID.Equals("EmployeeReport_02"))
            {
                this.btnSelectColumn.Visible = true;
            }
            else
            {
                this.btnSelectColumn.Visible = false;  
            } 

        }

        /// <summary>
        /// A null template leaves every control as it was. A byte payload that does not deserialize
        /// to EmployeeReportTemplateEntity updates only the title.
        /// </summary>
        protected override void LoadData(ReportTemplate template)
        {
            currentTemplate = template;
            if (currentTemplate != null)
            {
                txtTitle.Text = currentTemplate.Title;
                EmployeeReportTemplateEntity entity
                    = SerializationHelper.DeserializeFromBytes(currentTemplate.Template) as
                       EmployeeReportTemplateEntity;
                if (entity != null)
                {
                    if (_dispalyField != null)
                    {
                        _dispalyField.Clear();
                    }
                    ReportTemplate selectedTemp = currentTemplate;
                    if (selectedTemp != null)
                    {
                        object tempType = SerializationHelper.DeserializeFromBytes(selectedTemp.Template);
                        EmployeeReportTemplateEntity selectedEntity = tempType as EmployeeReportTemplateEntity;
                        // The column list stored in the template becomes the current one, so a
                        // later view or save uses the template's columns.
                        _dispalyField = selectedEntity.DispalyField;
                    }

                    // Both flags are checked separately. If neither is set, the radio buttons keep
                    // their previous state.
                    if (entity.SelectAllEmployeeChecked)
                    {
                        rbAllFilter.Checked = true;
                    }
                    if (entity.SelectEmployeeListChecked)
                    {
                        rbSelectFrom.Checked = true;
                        List<int> empIds = entity.SelectedEmployeesList;
                        // The employee tree is pre-checked only when there is at least one saved
                        // id, so an empty list never produces an empty "in ()" clause.
                        if (empIds != null && empIds.Count > 0)
                        {
                            // Example: ids [3, 7, 12] become "3,7,12", and the query text becomes
                            // "Where id in (3,7,12)".
                            string ids = string.Join(",", empIds.ToArray());
                            var employeeBLL = new EmployeeBLL();
                            List<Employee> emps = employeeBLL.GetEmployeeForTree(string.Format("Where id in ({0})", ids));
                            selectEmployeeModel.treelistModel1.SetCheckedEmployees(emps);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Removes the selector from gbFilter, hides it and gives back to groupBox1 the height that
        /// LoadSelectModel added.
        /// </summary>
        private void rbAllFilter_CheckedChanged(object sender, EventArgs e)
        {
            if (rbAllFilter.Checked)
            {
                gbFilter.Controls.Clear();
                gbFilter.Visible = false;
                groupBox1.Height -= gbFilter.Height;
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
        /// groupBox1 grows by gbFilter's height (267 in the designer) only when gbFilter is hidden,
        /// so selecting the list option again while it is shown does not grow the group a second
        /// time.
        /// </summary>
        private void LoadSelectModel(XtraUserControl module)
        {
            module.Dock = DockStyle.Fill;
            gbFilter.Controls.Clear();
            gbFilter.Controls.Add(module);
            if (!gbFilter.Visible)
            {
                groupBox1.Height += gbFilter.Height;
            }
            gbFilter.Visible = true;
        }

        private void ResetData()
        {
           
            // Checking rbAllFilter runs rbAllFilter_CheckedChanged, which collapses the selector
            // panel as well.
            this.rbAllFilter.Checked = true;
            selectEmployeeModel.treelistModel1.UnCheckAll();
        }

        /// <summary>
        /// Prepares a blank template. Its ID is then checked in ProcessUpdateReport to choose
        /// between create and update.
        /// </summary>
        protected override void ProcessAddReport()
        {
            base.ProcessAddReport();
            ResetData();
            currentTemplate = new ReportTemplate();
            // The list is emptied in place, so the new template starts with no chosen columns.
            if (_dispalyField != null && _dispalyField.Count > 0) _dispalyField.RemoveRange(0, _dispalyField.Count);
            this.txtTitle.Focus();
            this.btnUpdateReport.Enabled = updateEnabledProperty;
            this.groupBox1.Enabled = true;
        }


        /// <summary>
        /// Reads the form into a new entity. SelectedEmployeesList is filled only when "Select From
        /// List" is checked, and DispalyField refers to the same list object as _dispalyField.
        /// </summary>
        private EmployeeReportTemplateEntity GetTemplateValue()
        {
            EmployeeReportTemplateEntity empEntity = new EmployeeReportTemplateEntity();
            empEntity.Title = this.txtTitle.Text;
            if (rbAllFilter.Checked)
            {
                empEntity.SelectAllEmployeeChecked = true;
            }
            if (rbSelectFrom.Checked)
            {
                empEntity.SelectEmployeeListChecked = true;
                empEntity.SelectedEmployeesList = selectEmployeeModel.GetSelectedEmployeeID();
            }
            empEntity.DispalyField = _dispalyField;
            return empEntity;
        }

        protected override void ProcessUpdateReport()
        {
            EmployeeReportTemplateEntity temp = GetTemplateValue();

            byte[] bytes = SerializationHelper.
                SerializeToBytes(temp);
            ReportTemplateBLL repTemBll = new ReportTemplateBLL();
            // The selected node becomes the parent of a newly created template, and its Tag is
            // read as ReportTypes. So creating a template depends on its type node still being
            // selected after Add.
            TreeNode parentNode = treeView1.SelectedNode;
            ReportTypes reportTypes = parentNode.Tag as ReportTypes;
            if (currentTemplate.ID.Equals(0))
            {
                ReportTemplate reportTemplate = new ReportTemplate();
                reportTemplate.Template = bytes;
                reportTemplate.ReportID = reportTypes.ActualValue;
                reportTemplate.Title = txtTitle.Text;
                if (repTemBll.CreateReport(reportTemplate))
                {
                    // The new child node is selected once it is added, which moves focus onto the
                    // stored template.
                    TreeNode node = AddTreeNode(parentNode, reportTemplate.ReportID, reportTemplate.Title,
                                        false, reportTemplate, 1);
                    if (node != null)
                    {
                        treeView1.SelectedNode = node;
                    }
                }
                else
                {
                    XtraMessageBoxHelper.Error(errorSaveHingMsg);
                }

            }
            else
            {
                // An existing template is changed in place, so the tree node's Tag, which is the
                // same object, reflects the new title and bytes as well.
                currentTemplate.Title = this.txtTitle.Text;
                currentTemplate.Template = bytes;
                ErrorCode errorcode = repTemBll.UpdateReport(currentTemplate);
                // UpdateFailed and DataNotExist get their own messages; any other result shows
                // nothing.
                if (errorcode == ErrorCode.UpdateFailed)
                {
                    XtraMessageBoxHelper.Error(errorSaveHingMsg);
                }
                else if (errorcode == ErrorCode.DataNotExist)
                {
                    XtraMessageBoxHelper.Error(errorNotExistHingMsg);
                }
            }
            parentNode.ExpandAll();
        }

        protected override void ProcessDeleteReport()
        {
            base.ProcessAddReport();
            ReportTemplateBLL repTemBll = new ReportTemplateBLL();
            // Nothing is deleted when no template has been loaded or added. The selected node is
            // removed only after the delete returns Success.
            if (currentTemplate != null)
            {
                ErrorCode errorcode = repTemBll.DeleteReport(currentTemplate);
                if (errorcode == ErrorCode.Success)
                {
                    ResetData();
                    treeView1.Nodes.Remove(treeView1.SelectedNode);
                }
            }
        }
        protected override void ProcessViewReport()
        {
            EmployeeReportTemplateEntity temp = GetTemplateValue();
            // Stops before any lookup when the list option is checked but no employee is selected.
            if ((temp.SelectEmployeeListChecked && temp.SelectedEmployeesList.Count.Equals(0)) ||
                (temp.SelectGroupChecked && temp.SelectedGroupList.Count.Equals(0)))
            {
                XtraMessageBoxHelper.Error(
                    Language.GetLanguageRes().GetString("PromptNoData", ""));
            }
            else
            {
                List<ReportTypes> reportTypeList = ReportTypes.GetEmployeeReportType(crm);
                TreeNode parentNode = treeView1.SelectedNode;
                ReportTemplate currentTemplete = parentNode.Tag as ReportTemplate;
                // The selected node's Tag is read as the ReportTemplate. It must be one, and its
                // ReportID must match one of the employee report types, or nothing is shown.
                bool isAnyMatch = currentTemplete != null && reportTypeList.Any(P => P.ActualValue == currentTemplete.ReportID);
                if (isAnyMatch)
                {
                    // The type with a matching ActualValue is known to exist here, because
                    // isAnyMatch is true, so First cannot throw.
                    ReportTypes dispalyEntity = reportTypeList.First(P => P.ActualValue == currentTemplete.ReportID);
                    EmployeeBLL bll = new EmployeeBLL();
                    // With "All Employees" checked, an empty id list is passed to
                    // GetSelectedEmployees.
                    List<int> selectedEmployees = new List<int>();
                    if (temp.SelectEmployeeListChecked)
                    {
                        selectedEmployees = temp.SelectedEmployeesList; 
                    }
                    List<Employee> employees = bll.GetSelectedEmployees(selectedEmployees);

                    if (employees.Count <= 0)
                    {
                        XtraMessageBoxHelper.Error(
                            Language.GetLanguageRes().GetString("PromptNoData", ""));
                        return;
                    }

                    if (dispalyEntity.ActualValue == "EmployeeReport_02")
                    {
                        EmployeeReportFormat report = new EmployeeReportFormat();
                        report.DataSource = employees;
                        ReportBuilderHelper helper = new ReportBuilderHelper();
                        // This check runs after the report object is created, so a missing column
                        // choice ends the view without showing a preview.
                        if (_dispalyField == null || _dispalyField.Count == 0)
                        {
                            XtraMessageBoxHelper.Error(crm.GetString("PromptNoSelectColumn", ""));
                            return;
                        }

                        report.PageDateTime.Text = crm.GetString("TipPageDateTime", "") + ReportDateTimeFormat.GetReportDateTimeString(DateTime.Now);
                        report.PageTitle.Text = temp.Title;
                        report.PageInfo.Format = crm.GetString("TipPageInfo", "");
 
                        // Maps field names to formatting handlers. The three date columns share
                        // one handler, and gender values are turned into text.
                        Dictionary<string, BindingEventHandler> additionEvenHandler = new Dictionary<string, BindingEventHandler>();
                        additionEvenHandler.Add("emp_birthday", dateCell_EvaluateBinding);
                        additionEvenHandler.Add("emp_hiredate", dateCell_EvaluateBinding);
                        additionEvenHandler.Add("emp_firedate", dateCell_EvaluateBinding);
                        additionEvenHandler.Add("emp_gender", genderCell_EvaluateBinding);                        
                        helper.GenerateReportDetail(report, _dispalyField, crm,additionEvenHandler);
                        ReportPrintTool tool11 = new ReportPrintTool(report);
                        tool11.ShowPreviewDialog();
                        return;

                    }
                    if (dispalyEntity.ActualValue == "EmployeeReport_01")
                    {
                        // Typed as dynamic, so DataSource, PageTitle and InitReport are resolved
                        // at run time. A report object that lacks one of them throws when the line
                        // runs.
                        dynamic reportSouce = dispalyEntity.DispalyReport;
                        reportSouce.DataSource = employees;
                        reportSouce.PageTitle.Text = temp.Title;
                        reportSouce.InitReport(employees);
                        ReportPrintTool tool11 = new ReportPrintTool(reportSouce);
                        tool11.ShowPreviewDialog();
                    }
                }
            }     
        }

        /// <summary>
        /// Null and empty values are left as they are. Any other value is parsed with
        /// Convert.ToDateTime, which throws on text it cannot read, and is then formatted as a
        /// date.
        /// </summary>
        private void dateCell_EvaluateBinding(object sender, BindingEventArgs e)
        {
            if (e.Value != null)
            {
                string tmpValue = e.Value.ToString();
                if (!string.IsNullOrEmpty(tmpValue))
                {
                    e.Value = ReportDateTimeFormat.GetReportDateString(Convert.ToDateTime(tmpValue));
                }
            }
        }
        private void genderCell_EvaluateBinding(object sender, BindingEventArgs e)
        {
            if (e.Value != null)
            {
                // int.Parse throws when the value is not an integer. Example: 0 gives the
                // "GenderGirl" text, 1 gives "GenderBoy", and 2 gives null, which leaves the cell
                // blank.
                int intGenderVal = int.Parse(e.Value.ToString());
                if (intGenderVal == 0)
                {
                    e.Value = crm.GetString("GenderGirl", "");
                }
                else if (intGenderVal == 1)
                {
                    e.Value = crm.GetString("GenderBoy", "");
                }
                else
                {
                    e.Value = null;
                }
            }
        }
        private void btnSelectColumn_Click(object sender, EventArgs e)
        {
            FrmSelectColumn frm = new FrmSelectColumn();
            SelectColumnEventArgs args =
                new SelectColumnEventArgs(new Employee().GetType(), currentTemplate);
            // The message carries the Employee type and the current template and is sent before
            // the dialog opens. The chosen columns replace _dispalyField only when the dialog
            // returns OK.
            ObserverMidModule.SendMessage(null, args);

            DialogResult result = frm.ShowDialog();
            if (result == DialogResult.OK)
            {
                _dispalyField = frm.DispalyField;
            }
        }
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            gbFilter = new System.Windows.Forms.GroupBox();
            lblFilter = new DevExpress.XtraEditors.LabelControl();
            lblTitle = new DevExpress.XtraEditors.LabelControl();
            rbSelectFrom = new System.Windows.Forms.RadioButton();
            btnSelectColumn = new DevExpress.XtraEditors.SimpleButton();
            txtTitle = new DevExpress.XtraEditors.TextEdit();
            rbAllFilter = new System.Windows.Forms.RadioButton();
            pnlTreelistM.SuspendLayout();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitle.Properties)).BeginInit();
            SuspendLayout();
            //
            // pnlTreelistM
            //
            pnlTreelistM.Font = new System.Drawing.Font("Verdana", 9F);
            //
            // labelControl1
            //
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelControl1.Size = new System.Drawing.Size(84, 14);
            //
            // groupBox1
            //
            this.groupBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.groupBox1.Controls.Add(this.gbFilter);
            this.groupBox1.Controls.Add(this.lblFilter);
            this.groupBox1.Controls.Add(this.lblTitle);
            this.groupBox1.Controls.Add(this.rbSelectFrom);
            this.groupBox1.Controls.Add(this.btnSelectColumn);
            this.groupBox1.Controls.Add(this.txtTitle);
            this.groupBox1.Controls.Add(this.rbAllFilter);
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
            // gbFilter
            //
            this.gbFilter.Location = new System.Drawing.Point(107, 91);
            this.gbFilter.Name = "gbFilter";
            this.gbFilter.Size = new System.Drawing.Size(394, 267);
            this.gbFilter.TabIndex = 74;
            this.gbFilter.TabStop = false;
            //
            // lblFilter
            //
            this.lblFilter.Location = new System.Drawing.Point(20, 62);
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Size = new System.Drawing.Size(26, 14);
            this.lblFilter.TabIndex = 71;
            this.lblFilter.Text = "Filter";
            //
            // lblTitle
            //
            this.lblTitle.Location = new System.Drawing.Point(20, 19);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(24, 14);
            this.lblTitle.TabIndex = 68;
            this.lblTitle.Text = "Title";
            //
            // rbSelectFrom
            //
            this.rbSelectFrom.AutoSize = true;
            this.rbSelectFrom.Location = new System.Drawing.Point(105, 67);
            this.rbSelectFrom.Name = "rbSelectFrom";
            this.rbSelectFrom.Size = new System.Drawing.Size(124, 18);
            this.rbSelectFrom.TabIndex = 75;
            this.rbSelectFrom.TabStop = true;
            this.rbSelectFrom.Text = "Select From List";
            this.rbSelectFrom.UseVisualStyleBackColor = true;
            this.rbSelectFrom.CheckedChanged += new System.EventHandler(this.rbSelectFrom_CheckedChanged);
            //
            // btnSelectColumn
            //
            this.btnSelectColumn.Location = new System.Drawing.Point(380, 14);
            this.btnSelectColumn.Name = "btnSelectColumn";
            this.btnSelectColumn.Size = new System.Drawing.Size(123, 23);
            this.btnSelectColumn.TabIndex = 76;
            this.btnSelectColumn.Text = "Select column";
            this.btnSelectColumn.Click += new System.EventHandler(this.btnSelectColumn_Click);
            //
            // txtTitle
            //
            this.txtTitle.Location = new System.Drawing.Point(106, 16);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(268, 20);
            this.txtTitle.TabIndex = 67;
            //
            // rbAllFilter
            //
            this.rbAllFilter.AutoSize = true;
            this.rbAllFilter.Location = new System.Drawing.Point(107, 43);
            this.rbAllFilter.Name = "rbAllFilter";
            this.rbAllFilter.Size = new System.Drawing.Size(111, 18);
            this.rbAllFilter.TabIndex = 72;
            this.rbAllFilter.TabStop = true;
            this.rbAllFilter.Text = "All Employees";
            this.rbAllFilter.UseVisualStyleBackColor = true;
            this.rbAllFilter.CheckedChanged += new System.EventHandler(this.rbAllFilter_CheckedChanged);
            //
            // EmployeeReportModule
            //
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "EmployeeReportModule";
            this.Load += new System.EventHandler(this.EmployeeReportModel2_Load);
            pnlTreelistM.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitle.Properties)).EndInit();
            ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Controls created in InitializeComponent. gbFilter hosts selectEmployeeModel when the
        /// list option is checked.
        /// </summary>
        private System.Windows.Forms.GroupBox gbFilter;
        private DevExpress.XtraEditors.LabelControl lblFilter;
        private DevExpress.XtraEditors.LabelControl lblTitle;
        private System.Windows.Forms.RadioButton rbSelectFrom;
        private DevExpress.XtraEditors.SimpleButton btnSelectColumn;
        private DevExpress.XtraEditors.TextEdit txtTitle;
        private System.Windows.Forms.RadioButton rbAllFilter;
    }
}
