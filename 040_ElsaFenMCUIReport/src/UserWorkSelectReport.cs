/*
 * Lets the user pick a shift, an operator and a time range, queries work records through
 * UserWorkRecord, reformats the time columns and shows the rows in the grid with a total count.
 * The Load handler localizes every caption, fills both combo boxes and sets a default window of
 * the seven days ending now. Reset restores that window. The Select handler runs the query only
 * when the end time is not earlier than the start time, and turns any exception into a single
 * message. Export and Print act on whatever the grid currently holds.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ElsaFen.UI.ControlsHelp;
using Language = Framework.Language;
using System.Drawing;
using ElsaFen.UI.ControlBase;
using Framework.Utility;
using ElsaFen.MC.BLL.ChargingStandard;

namespace ElsaFen.MC.UI.Report
{
    /// <summary>
    /// 操作员工作记录报表
    /// </summary>
    public partial class UserWorkSelectReport : UserControl
    {
        #region 变量声明
        // 资源文件
        protected Language.ResourcesManagement crm = Language.Language.GetLanguageRes();
        ClearTextEdit cte = new ClearTextEdit();
        Hint dd = new Hint();
        /// <summary>
        /// Supplies the report rows; it is created once with the control and reused for every
        /// query.
        /// </summary>
        private UserWorkRecord bizIssue = new UserWorkRecord();
        #endregion
        #region 加载
        public UserWorkSelectReport()
        {
            InitializeComponent();
            AutoScaleMode = AutoScaleMode.Font;
            // Set after InitializeComponent so it replaces whatever font the designer assigned.
            Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            // The count label reads zero until the first query binds data.
            SumLbl.Text = crm.GetString("SumReport") + "0";
        }
        #endregion
        /// <summary>
        /// 点击查询按钮
        /// </summary>
        private void SelectBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Both editors are parsed from their text, so equal times are accepted. Text that
                // cannot be parsed throws and reaches the catch below, which shows the ErrData
                // message.
                if (DateTime.Parse(EndTimeDateEdit.Text) >= DateTime.Parse(StarttimeDateEdit.Text))
                {
                    DataTable dt = this.bizIssue.NewGetReportData(this.BCmboBox.Text, this.OperatorComboBoxEdit.Text, ReportDateTimeFormat.convertToDateTime(this.StarttimeDateEdit.Text), ReportDateTimeFormat.convertToDateTime(this.EndTimeDateEdit.Text));
                    dt = ExportPrintData.TextColumns(dt, "end_time");
                    if (dt.Rows.Count > 0)
                    {
                        foreach (DataRow row in dt.Rows)
                        {
                            // Empty cells, including DBNull whose ToString is empty, are left
                            // untouched.
                            if (!string.IsNullOrEmpty(row["start_time"].ToString()))
                            {
                                row["start_time"] = DateTime.Parse(row["start_time"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                            }
                            if (!string.IsNullOrEmpty(row["end_time"].ToString()))
                            {
                                // A time from before 2000 is shown as blank; for example,
                                // DateTime.MinValue (year 1) becomes "". Any later time is
                                // rewritten as yyyy-MM-dd HH:mm:ss.
                                if (DateTime.Parse(row["end_time"].ToString()).Year < 2000)
                                {
                                    row["end_time"] = "";
                                }
                                else
                                {
                                    row["end_time"] = DateTime.Parse(row["end_time"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                                }
                            }
                        }
                    }
                    // Runs even when no rows came back, so the grid is emptied and the count shows
                    // 0.
                    DisposeDataGrid(dt);
                }
                else
                {
                    XtraMessageBoxHelper.Information(crm.GetString("timeCompare"));
                }
            }
            catch (Exception)
            {
                // Every failure in this handler, from bad date text to a failing query, ends in
                // this one generic message.
                XtraMessageBoxHelper.Information(crm.GetString("ErrData"));
            }
        }
        /// <summary>
        /// 重置按钮
        /// </summary>
        private void ResetBtn_Click(object sender, EventArgs e)
        {
            EndTimeDateEdit.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // The start time is derived from the end text rather than from a second DateTime.Now
            // call, so the two times are exactly seven days apart.
            StarttimeDateEdit.Text = DateTime.Parse(EndTimeDateEdit.Text.ToString()).AddDays(-7).ToString("yyyy-MM-dd HH:mm:ss");
            this.cte.Process(this.Controls);
        }
        /// <summary>
        /// 导出按钮
        /// </summary>
        private void ExportBtn_Click(object sender, EventArgs e)
        {
            // Export is passed the grid view, so it works from whatever the last query bound.
            dd.HintDate(UserWorkGridView);
        }
        /// <summary>
        /// 打印按钮
        /// </summary>
        private void PrintBtn_Click(object sender, EventArgs e)
        {
            // Printing needs at least one selected row, but it then prints the whole grid control.
            // The button is hidden in the designer.
            if (this.UserWorkGridView.SelectedRowsCount > 0)
            {
                try
                {
                    ExportPrintData.print(UserWorkGridControl);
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
        /// <summary>
        /// 加载
        /// </summary>
        private void UserWorkSelectReport_Load(object sender, EventArgs e)
        {
            // Makes the grid read-only and replaces the designer's column captions with localized
            // ones, looked up by field name.
            UserWorkGridView.OptionsBehavior.Editable = false;
            UserWorkGridView.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            UserWorkGridView.Columns["auth_user_name"].Caption = crm.GetString("TipUserName");
            UserWorkGridView.Columns["pavilio_name"].Caption = crm.GetString("TipWorkStationIP");
            UserWorkGridView.Columns["shift_definition_name"].Caption = crm.GetString("TipBC");
            this.UserWorkGridView.Columns["start_time"].Caption = crm.GetString("TipBeginDate");
            this.UserWorkGridView.Columns["end_time"].Caption = crm.GetString("TipEndDate");
            // Uses the same default range as Reset: the seven days ending at the current time.
            this.EndTimeDateEdit.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            this.StarttimeDateEdit.Text = DateTime.Parse(EndTimeDateEdit.Text.ToString()).AddDays(-7).ToString("yyyy-MM-dd HH:mm:ss");
            this.UserWorkGridView.OptionsCustomization.AllowSort = true;
            // Fills the operator list from the username field and the shift list from the name
            // field.
            ExportPrintData.LoadComboBoxEdit(ReportCardList.userData, "username", OperatorComboBoxEdit);
            ExportPrintData.LoadComboBoxEdit(ReportCardList.squad, "name", BCmboBox);
            ShiftLabel.Text = crm.GetString("TipBC");
            operatorLable.Text = crm.GetString("TipUserName");
            StartTimeLabel.Text = crm.GetString("TipBeginDate");
            EndTimelabel.Text = crm.GetString("TipEndDate");
            SelectBtn.Text = crm.GetString("select");
            ResetBtn.Text = crm.GetString("PolicyReset");
            ExportBtn.Text = crm.GetString("export");
            PrintBtn.Text = crm.GetString("print");
        }
        /// <summary>
        /// 将数据填充到表格
        /// </summary>
        private void DisposeDataGrid(DataTable dt)
        {
            UserWorkGridControl.DataSource = dt;
            SumLbl.Text = crm.GetString("SumReport") + dt.Rows.Count;
        }
    }
}
