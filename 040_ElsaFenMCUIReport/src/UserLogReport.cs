/*
 * Shows user operation log entries, filtered by operator and a time range. On load it sets
 * localized captions and labels, fills the operator list from ReportCardList.userData and sets the
 * range to the seven days ending now; Reset restores that range and then runs cte.Process over the
 * control's children. Select checks the range, fetches rows through EventLogBLL, rewrites each
 * opt_time into one text format and passes the table to DisposeDataGrid, which binds it and
 * updates the total label. Export hands the grid view to dd.HintDate; Print hands the grid control
 * to ExportPrintData.print.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ElsaFen.MC.BLL.SystemSetting;
using Framework.Utility;
using DevExpress.XtraGrid;
using Framework.Language;
using ElsaFen.UI.ControlsHelp;

namespace ElsaFen.MC.UI.Report
{
    public partial class UserLogReport : UserControl
    {
        protected ResourcesManagement crm = Language.GetLanguageRes();
        ClearTextEdit cte = new ClearTextEdit();
        Hint dd = new Hint();
        public UserLogReport()
        {
            InitializeComponent();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            // The total reads zero until the first successful query.
            SumLbl.Text = crm.GetString("SumReport", "") + "0";
        }
        /// <summary>
        /// 刷新数据表
        /// </summary>
        /// <param name="dt"></param>
        private void DisposeDataGrid(DataTable dt)
        {
            this.UserLogGridControl.DataSource = dt;            
            // The count comes from the same table just bound, so the label matches the grid's row
            // source.
            this.SumLbl.Text = crm.GetString("SumReport", "") + dt.Rows.Count;
        }
        private void ResetBtn_Click(object sender, EventArgs e)
        {
            EndTimeDateEdit.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // Start is derived from the End text, not from a second DateTime.Now call, so both
            // share the same time of day: an end at 10:15:30 gives a start at 10:15:30 seven days
            // earlier.
            StarttimeDateEdit.Text = (DateTime.Parse(EndTimeDateEdit.Text.ToString())).AddDays(-7).ToString("yyyy-MM-dd HH:mm:ss");
            cte.Process(this.Controls);
        }
        private void ExportBtn_Click(object sender, EventArgs e)
        {
            dd.HintDate(UserLogGridView);
        }
        private void PrintBtn_Click(object sender, EventArgs e)
        {
            // Printing needs at least one selected row; any exception from the print call is shown
            // as the printErr message instead of propagating.
            if (UserLogGridView.SelectedRowsCount > 0)//已选择数据
            {
                try
                {
                    ExportPrintData.print(this.UserLogGridControl);
                }
                catch (Exception)
                {
                    XtraMessageBoxHelper.Information(crm.GetString("printErr", ""));
                }
            }
            else
            {
                XtraMessageBoxHelper.Information(crm.GetString("PromptNoData", ""));
            }
        }
        private void SelectBtn_Click(object sender, EventArgs e)
        {
            // If either date text cannot be parsed, such as an empty field, the catch below shows
            // ErrData and the grid keeps its old data; equal start and end times pass the check.
            try
            {
                //判断结束时间需要比开始时间大
                if (DateTime.Parse(EndTimeDateEdit.Text) >= DateTime.Parse(StarttimeDateEdit.Text))
                {
                    DataTable dt = EventLogBLL.GetlogsTableByDate(OperatorComboBoxEdit.Text, ReportDateTimeFormat.convertToDateTime(StarttimeDateEdit.Text),ReportDateTimeFormat.convertToDateTime(EndTimeDateEdit.Text));
                    if (dt.Rows.Count > 0)
                    {
                        foreach (DataRow row in dt.Rows)
                        {
                            if (!string.IsNullOrEmpty(row["opt_time"].ToString()))
                            {
                                // Empty opt_time values are left unchanged; a value that
                                // DateTime.Parse rejects ends the whole query in the catch, so
                                // nothing is bound.
                                row["opt_time"] = DateTime.Parse(row["opt_time"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                            }
                        }
                    }
                    DisposeDataGrid(dt);
                }
                else
                {
                    XtraMessageBoxHelper.Information(crm.GetString("timeCompare", "")); //开始时间不能大于结束时间！
                }
            }
            catch (Exception)
            {
                XtraMessageBoxHelper.Information(crm.GetString("ErrData", ""));
            }
        }
        private void UserLogReport_Load(object sender, EventArgs e)
        {         //审核日志表
            UserLogGridView.OptionsBehavior.Editable = false;
            UserLogGridView.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            UserLogGridView.Columns["user_name"].Caption = crm.GetString("TipUserName", "");
            UserLogGridView.Columns["remark"].Caption = crm.GetString("TipEventType", "");
            UserLogGridView.Columns["opt_time"].Caption = crm.GetString("TipOptTime", "");
            UserLogGridView.OptionsCustomization.AllowSort = true;
            // Fills the operator drop-down from the "username" values of ReportCardList.userData.
            ExportPrintData.LoadComboBoxEdit(ReportCardList.userData, "username", OperatorComboBoxEdit);

            operatorLable.Text = crm.GetString("TipUserName", "");
            StartTimeLabel.Text = crm.GetString("TipBeginDate", "");
            EndTimelabel.Text = crm.GetString("TipEndDate", "");
            SelectBtn.Text = crm.GetString("select", "");
            ResetBtn.Text = crm.GetString("PolicyReset", "");
            ExportBtn.Text = crm.GetString("export", "");
            PrintBtn.Text = crm.GetString("print", "");

            // Same default range as ResetBtn_Click, so the first query covers the last seven days.
            EndTimeDateEdit.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            StarttimeDateEdit.Text = (DateTime.Parse(EndTimeDateEdit.Text.ToString())).AddDays(-7).ToString("yyyy-MM-dd HH:mm:ss");
        }
    }
}
