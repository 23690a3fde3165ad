/*
 * Runs a car-record report on screen. On load it sets localized captions, a default seven-day date
 * range and the contents of the filter combo boxes. Querying checks the range, fetches a table
 * through bizIssue for every employee id, rewrites the date and deposit fields, adds a day-count
 * column and binds the result to the grid with a total. Reset restores the default range and
 * passes the controls to a text-clearing helper. Print sends the grid to a print helper, but only
 * while rows are selected.
 */
#region
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraGrid.Views.Grid;
using ElsaFen.MC.BLL.IssueManage;
using ElsaFen.Common.Entities;
using ElsaFen.MC.BLL.HR;
using ElsaFen.UI.ControlsHelp;
#endregion
namespace ElsaFen.MC.UI.Report
{
    public partial class CarDelaySelectReport : UserControl
    {
        /// <summary>
        /// Every caption and message string on this control is looked up through this resource
        /// manager by key.
        /// </summary>
        protected Framework.Language.ResourcesManagement crm = Framework.Language.Language.GetLanguageRes();
        ClearTextEdit cte = new ClearTextEdit();
        DataSet ds = new DataSet();
        Hint dd = new Hint();
        /// <summary>
        /// Supplies the report table that the query fills the grid with.
        /// </summary>
        Issue bizIssue = new Issue();
        public CarDelaySelectReport()
        {
            InitializeComponent();
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            // The total label reads zero until the first successful query replaces it.
            SumLbl.Text = crm.GetString("SumReport") + "0";
        }
        /// <summary>
        /// Binds the table to the grid and shows its row count after the localized prefix; dt must
        /// not be null.
        /// </summary>
        private void DisposeDataGrid(DataTable dt)
        {
            CarDelayGridControl.DataSource = dt;
            SumLbl.Text = crm.GetString("SumReport") + dt.Rows.Count;
        }

        /// <summary>
        /// Collects the id of every employee that GetEmployeeForTree returns for an empty string,
        /// in list order.
        /// </summary>
        private List<int> GetAllEmployeeID()
        {
            List<Employee> empList=new List<Employee>(); 
            empList = new EmployeeBLL().GetEmployeeForTree("");
            List<int> emp = new List<int>();
            empList.ForEach(e => emp.Add(e.id));
            return emp;
        }

        private void SelectBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Both editors are parsed with DateTime.Parse, so unparsable text throws into the
                // catch below and shows ErrData; an equal start and end passes the check.
                if (DateTime.Parse(EndTimeDateEdit.Text) >= DateTime.Parse(StarttimeDateEdit.Text))
                {
                    AttendanceReportTemplateEntity attendanceReportTemplateEntity = new AttendanceReportTemplateEntity();
                    attendanceReportTemplateEntity.SelectedEmployeesList = GetAllEmployeeID();
                    // The employee ids are turned into one criteria string, which is then handed
                    // to the query as its first argument.
                    string empPin = GenerateSubCriteria.NewGetSubin(attendanceReportTemplateEntity);
                    // Only the number text is trimmed; the name and the three combo texts are
                    // passed exactly as shown.
                    DataTable dt = bizIssue.NewGetReportDataDefer(empPin, NumberTextEdit.Text.Trim(), Framework.Utility.ReportDateTimeFormat.convertToDateTime(StarttimeDateEdit.Text), Framework.Utility.ReportDateTimeFormat.convertToDateTime(EndTimeDateEdit.Text), CarNameTextEdit.Text, CarTypecomboBox.Text, DepartmentComboBox.Text, OperatorComboBoxEdit.Text, ReportCardList.symbol);
                    // Adds the column that the grid's timespan column binds to by FieldName; if
                    // the returned table already has one, Add throws and the user sees ErrData.
                    DataColumn column = dt.Columns.Add("timespan", typeof(string));
                    if (dt.Rows.Count > 0)
                    {
                        string ddd;
                        foreach (DataRow dr in dt.Rows)
                        {
                            if (!string.IsNullOrEmpty(dr["create_time"].ToString()))
                            {
                                // Keeps only the day part, so a time of day in the stored value is
                                // not shown in the grid.
                                dr["create_time"] = DateTime.Parse(dr["create_time"].ToString()).ToString("yyyy-MM-dd");
                            }
                            if (!string.IsNullOrEmpty(dr["start_time"].ToString()))
                            {
                                dr["start_time"] = DateTime.Parse(dr["start_time"].ToString()).ToString("yyyy-MM-dd");
                            }
                            if (!string.IsNullOrEmpty(dr["end_time"].ToString()))
                            {
                                dr["end_time"] = DateTime.Parse(dr["end_time"].ToString()).ToString("yyyy-MM-dd");
                            }
                            // A null deposit is left null. A value of 12.5 is shown
                            // as "12.50".
                            if (dr["debt"] != DBNull.Value)
                                dr["debt"] =String.Format("{0:F2}",Convert.ToDecimal(dr["debt"]));
                            // Runs after both dates were cut to whole days, so the difference is a
                            // count of calendar days: day 1 to day 31 of a month gives 30, and
                            // Duration turns a reversed pair into the same positive count.
                            if (!string.IsNullOrEmpty(dr["end_time"].ToString()) && !string.IsNullOrEmpty(dr["start_time"].ToString()))
                            {
                                TimeSpan ret = System.Convert.ToDateTime(dr["end_time"]).Subtract(System.Convert.ToDateTime(dr["start_time"]));
                                ret = ret.Duration(); 
                               
                                ddd = ret.Days.ToString();
                                dr["timespan"] = ddd;
                            }
                        }
                    }
                    DisposeDataGrid(dt);
                }
                else
                {
                    // The end time is earlier than the start time, so nothing is queried and the
                    // grid keeps its old rows.
                    XtraMessageBoxHelper.Information(crm.GetString("timeCompare"));
                }
            }
            catch (System.Exception)
            {
                XtraMessageBoxHelper.Information(crm.GetString("ErrData"));
            }
        }

        private void ResetBtn_Click(object sender, EventArgs e)
        {
            // End is set to now and start to seven days earlier, both to the second; the start is
            // parsed back from the end text so the two stay exactly seven days apart.
            EndTimeDateEdit.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            StarttimeDateEdit.Text = DateTime.Parse(EndTimeDateEdit.Text.ToString()).AddDays(-7).ToString("yyyy-MM-dd HH:mm:ss");
            cte.Process(Controls);
        }

        private void ExportBtn_Click(object sender, EventArgs e)
        {
            dd.HintDate(CarDelayGridView);
        }

        private void PrintBtn_Click(object sender, EventArgs e)
        {
            // A grid that has rows but no selected row shows PromptNoData instead of printing.
            if (CarDelayGridView.SelectedRowsCount > 0)
            {
                try
                {
                    ExportPrintData.print(CarDelayGridControl);
                }
                catch (Exception)
                {
                    XtraMessageBoxHelper.Information(crm.GetString("printErr"));
                }
            }
            else
            {
                XtraMessageBoxHelper.Information(crm.GetString("PromptNoData"));
            }
        }

        private void CarDelaySelectReport_Load(object sender, EventArgs e)
        {
            CarDelayGridView.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            CarDelayGridView.OptionsBehavior.Editable = false;
            // Columns are found by FieldName; the timespan column is not relabeled here, so it
            // keeps its designer caption.
            CarDelayGridView.Columns["car_number"].Caption = crm.GetString("TipCarNumber");
            CarDelayGridView.Columns["fullname"].Caption = crm.GetString("TipFullName");
            CarDelayGridView.Columns["deptname"].Caption = crm.GetString("TipDepartment");
            CarDelayGridView.Columns["create_operator"].Caption = crm.GetString("TipUserName");
            CarDelayGridView.Columns["create_time"].Caption = crm.GetString("TipOptTime");
            CarDelayGridView.Columns["cartypename"].Caption = crm.GetString("TipCarType");
            CarDelayGridView.Columns["debt"].Caption = crm.GetString("TipDept");
            CarDelayGridView.Columns["start_time"].Caption = crm.GetString("ValidBeginDate");
            CarDelayGridView.Columns["end_time"].Caption = crm.GetString("ValidEndDate");
            CarDelayGridView.OptionsCustomization.AllowSort = true;
            // Gives the same default seven-day range as the reset button.
            EndTimeDateEdit.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            StarttimeDateEdit.Text = DateTime.Parse(EndTimeDateEdit.Text.ToString()).AddDays(-7).ToString("yyyy-MM-dd HH:mm:ss");
            CarNameLabel.Text = crm.GetString("TipFullName");
            CarTypeLabel.Text = crm.GetString("TipCarType");
            Numberlabel.Text = crm.GetString("TipCarNumber");
            StartTimeLabel.Text = crm.GetString("TipBeginDate");
            EndTimelabel.Text = crm.GetString("TipEndDate");
            DepartmentLabel.Text = crm.GetString("TipDepartment"); ;
            operatorLable.Text = crm.GetString("TipUserName");
            SelectBtn.Text = crm.GetString("select");
            ResetBtn.Text = crm.GetString("PolicyReset");
            ExportBtn.Text = crm.GetString("export");
            PrintBtn.Text = crm.GetString("print");
            // Each combo is filled from a ReportCardList source using the named field, for
            // department, car type and user.
            ExportPrintData.LoadComboBoxEdit(ReportCardList.department, "name", DepartmentComboBox);
            ExportPrintData.LoadComboBoxEdit(ReportCardList.carType, "name", CarTypecomboBox);
            ExportPrintData.LoadComboBoxEdit(ReportCardList.userData, "username", OperatorComboBoxEdit);
        }
    }
}
