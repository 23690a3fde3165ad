/*
 * A WinForms user control for querying financial shift records over a date range, optionally
 * narrowed by operator and shift. On load it localizes the labels and grid captions, fills the two
 * combo boxes and sets the range to the last seven days. The Select button validates the range,
 * fetches a DataTable from the UserWork instance, normalizes the opttime column and hands the
 * table to DisposeDataGrid, which binds the grid and refreshes the row count. Every user-visible
 * string is looked up through the shared crm resource manager.
 */
using System;
using System.Data;
using ElsaFen.MC.BLL.ChargingStandard;
using ElsaFen.MC.BLL.HR;
using System.Windows.Forms;
using ElsaFen.UI.ControlsHelp;
using System.Drawing.Printing;
using Framework.Utility;
using Framework.Language;

namespace ElsaFen.MC.UI.Report
{
    public partial class FinancialSelectReport : UserControl
    {
        /// <summary>
        /// Shared by all handlers to look up localized captions and messages by key.
        /// </summary>
        protected ResourcesManagement crm = Language.GetLanguageRes();
        ClearTextEdit cte = new ClearTextEdit();
        Hint dd = new Hint();
        UserWork bizIssue = new UserWork();
        public FinancialSelectReport()
        {
            InitializeComponent();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            // Shows the count label as zero until the first query runs; DisposeDataGrid rewrites
            // it later.
            SumLbl.Text = crm.GetString("SumReport") + "0";
        }

        private void SelectBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Both texts go through DateTime.Parse, so an empty or unparsable date throws and
                // ends in the ErrData message below. An equal start and end passes this check.
                if (DateTime.Parse(EndTimeDateEdit.Text) >= DateTime.Parse(StarttimeDateEdit.Text))
                {
                    // Operator and shift are passed as trimmed combo text, so a blank selection is
                    // sent as an empty string.
                    DataTable dt = bizIssue.NewGetReportData(OperatorComboBoxEdit.Text.Trim(), BCmboBox.Text.Trim(), ReportDateTimeFormat.convertToDateTime(StarttimeDateEdit.Text), ReportDateTimeFormat.convertToDateTime(EndTimeDateEdit.Text));
                    if (dt.Rows.Count > 0)
                    {
                        foreach (DataRow row in dt.Rows)
                        {
                            // Empty opttime cells are skipped, because DateTime.Parse would throw
                            // on them and abort the whole query.
                            if (!string.IsNullOrEmpty(row["opttime"].ToString()))
                            {
                                // Rewrites each time as a string to whole seconds, e.g. a value
                                // with milliseconds loses them in the grid.
                                row["opttime"] = DateTime.Parse(row["opttime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                            }
                        }
                    }
                    // Runs for an empty result too, so the grid clears and the count becomes 0.
                    DisposeDataGrid(dt);
                }
                else
                {
                    XtraMessageBoxHelper.Information(crm.GetString("timeCompare"));
                }
            }
            catch (Exception)
            {
                XtraMessageBoxHelper.Information(crm.GetString("ErrData"));
            }
        }

        private void ResetBtn_Click(object sender, EventArgs e)
        {
            EndTimeDateEdit.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // Start is derived from the end text, so both share the same time of day: an end at
            // 10:00:00 gives a start seven days earlier at 10:00:00.
            StarttimeDateEdit.Text = DateTime.Parse(EndTimeDateEdit.Text.ToString()).AddDays(-7).ToString("yyyy-MM-dd HH:mm:ss");
            // Runs after the dates are set, over the control's top-level controls.
            cte.Process(this.Controls);
        }

        private void ExportBtn_Click(object sender, EventArgs e)
        {
            dd.HintDate(FinancialGridView);
        }
        private void PrintBtn_Click(object sender, EventArgs e)
        {
            // Printing needs at least one selected row; otherwise the no-data prompt is shown.
            if (FinancialGridView.SelectedRowsCount > 0)
            {
                try
                {
                    ExportPrintData.print(FinancialGridControl);
                }
                catch (Exception)
                {
                    XtraMessageBoxHelper.Information(crm.GetString("printErr"));
                }
            }
            else
                XtraMessageBoxHelper.Information(crm.GetString("PromptNoData"));
        }

        private void FinancialSelectReport_Load(object sender, EventArgs e)
        {
       
            FinancialGridView.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            FinancialGridView.OptionsBehavior.Editable = false;
            // Columns are looked up by field name, so renaming a designer column without updating
            // these keys would make the lookup fail.
            FinancialGridView.Columns["duty_name"].Caption = crm.GetString("TipUserName");
            FinancialGridView.Columns["shift_definition_name"].Caption = crm.GetString("Shifts");
            FinancialGridView.Columns["advance_amount"].Caption = crm.GetString("TipAdanceCharge");
            FinancialGridView.Columns["turnover"].Caption = crm.GetString("TipTurnCharge");
            FinancialGridView.Columns["total_amount"].Caption = crm.GetString("TipTotalCharge");
            FinancialGridView.Columns["actual_amount"].Caption = crm.GetString("TipActualCharge");
            FinancialGridView.Columns["open_by_hand_num"].Caption = crm.GetString("TipOpenGateCount");
            FinancialGridView.Columns["freeout_car_num"].Caption = crm.GetString("TipFreeOutCount");
            FinancialGridView.Columns["confirmuser"].Caption = crm.GetString("TipConfirmUser");
            FinancialGridView.Columns["confirm_money"].Caption = crm.GetString("TipConfirmMoney");
            FinancialGridView.Columns["opttime"].Caption = crm.GetString("TipConfirmDate");
            FinancialGridView.Columns["remark"].Caption = crm.GetString("TipRemark");
            FinancialGridView.OptionsCustomization.AllowSort = true;
            EndTimeDateEdit.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            StarttimeDateEdit.Text = DateTime.Parse(EndTimeDateEdit.Text.ToString()).AddDays(-7).ToString("yyyy-MM-dd HH:mm:ss");
            ShiftLabel.Text = crm.GetString("Shifts");
            StartTimeLabel.Text = crm.GetString("TipBeginDate");
            EndTimelabel.Text = crm.GetString("TipEndDate");
            operatorLable.Text = crm.GetString("TipUserName");
            SelectBtn.Text = crm.GetString("select");
            ResetBtn.Text = crm.GetString("PolicyReset");
            ExportBtn.Text = crm.GetString("export");
            PrintBtn.Text = crm.GetString("print");
            // Fills the shift and operator combos from the name and username fields of the listed
            // data.
            ExportPrintData.LoadComboBoxEdit(ReportCardList.squad, "name", BCmboBox);
            ExportPrintData.LoadComboBoxEdit(ReportCardList.userData, "username", OperatorComboBoxEdit);
        }
        private void DisposeDataGrid(DataTable dt)
        {
            // Binding replaces any earlier result set, and the label becomes the SumReport text
            // followed by the row count, e.g. 12 rows appends "12".
            this.FinancialGridControl.DataSource = dt;
            SumLbl.Text = crm.GetString("SumReport") + dt.Rows.Count;
        }


    }
}
