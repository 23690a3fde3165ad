/*
 * Filters car records by plate number, owner name, car type and a start/end time window. It
 * fetches the matching rows through an Issue business object and shows them in a grid with a total
 * count. On load it localizes every caption and label through the shared resource manager, fills
 * the car-type combo and sets the window to the last seven days. Select checks the window,
 * rewrites date and deposit cells as display strings, then passes the table to DisposeDataGrid.
 * Reset restores the default window, and Export and Print hand the grid to helper classes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ElsaFen.UI.ControlBase;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using ElsaFen.MC.BLL.IssueManage;
using ElsaFen.MC.BLL.SystemSetting;
using ElsaFen.UI.ControlsHelp;
using Framework.Utility;

namespace ElsaFen.MC.UI.Report
{
    public partial class CarSharewareSelectReport : UserControl
    {
        public CarSharewareSelectReport()
        {
            InitializeComponent();
            // These run after InitializeComponent, so they replace the scaling mode and font set
            // by the designer.
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            // Field initializers run before the constructor body, so crm is already set here; the
            // total reads zero until a query runs.
            SumLbl.Text = crm.GetString("SumReport") + "0";
        }

        /// <summary>
        /// 刷新表
        /// </summary>
        /// <param name="dt"></param>
        private void DisposeDataGrid(DataTable dt)
        {
            // Binds the table and shows its row count in the footer; dt must not be null, since
            // Rows.Count is read.
            this.SharewareGridControl.DataSource = dt;
            this.SumLbl.Text = crm.GetString("SumReport") + dt.Rows.Count;
        }
        protected Framework.Language.ResourcesManagement crm = Framework.Language.Language.GetLanguageRes();
        private ClearTextEdit cte = new ClearTextEdit();
        private Hint dd = new Hint();
        private Issue bizIssue = new Issue();
        private void CarSharewareSelectReport_Load(object sender, EventArgs e)
        {
            SharewareGridView.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            SharewareGridView.OptionsBehavior.Editable = false;
            SharewareGridView.Columns["car_number"].Caption = crm.GetString("TipCarNumber");
            SharewareGridView.Columns["name"].Caption = crm.GetString("TipFullName");
            SharewareGridView.Columns["register_time"].Caption = crm.GetString("TipReDateTime");
            SharewareGridView.Columns["cartypename"].Caption = crm.GetString("TipCarType");
            SharewareGridView.Columns["parking_lot"].Caption = crm.GetString("parkarea_dg_lot");
            SharewareGridView.Columns["debt"].Caption = crm.GetString("TipDept");
            SharewareGridView.Columns["strat_time"].Caption = crm.GetString("ValidBeginDate");
            SharewareGridView.Columns["end_time"].Caption = crm.GetString("ValidEndDate");
            // Fills the car-type combo from ReportCardList.carType, using its name field as the
            // item text.
            ExportPrintData.LoadComboBoxEdit(ReportCardList.carType, "name", CarTypecomboBox);
            SharewareGridView.OptionsCustomization.AllowSort = true;
            EndTimeDateEdit.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // The start time is parsed back from the end text, so it is exactly seven days before
            // the end at the same time of day.
            StarttimeDateEdit.Text = DateTime.Parse(EndTimeDateEdit.Text.ToString()).AddDays(-7).ToString("yyyy-MM-dd HH:mm:ss");
            CarNameLabel.Text = crm.GetString("TipFullName");
            CarTypeLabel.Text = crm.GetString("TipCarType");
            Numberlabel.Text = crm.GetString("TipCarNumber");
            StartTimeLabel.Text = crm.GetString("TipBeginDate");
            EndTimelabel.Text = crm.GetString("TipEndDate");
            SelectBtn.Text = crm.GetString("select");
            ResetBtn.Text = crm.GetString("PolicyReset");
            ExportBtn.Text = crm.GetString("export");
            PrintBtn.Text = crm.GetString("print");
        }

        private void SelectBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // The check is inclusive: equal start and end times pass. Empty or unparseable
                // text throws and lands in the catch below.
                if (Convert.ToDateTime(this.EndTimeDateEdit.Text) >= Convert.ToDateTime(this.StarttimeDateEdit.Text))
                {
                    // The typed filters go straight to the query; only the plate number is
                    // trimmed. An empty combo text is passed through unchanged.
                    DataTable dt = bizIssue.NewGetReportData("", NumberTextEdit.Text.Trim(), ReportDateTimeFormat.convertToDateTime(StarttimeDateEdit.Text), ReportDateTimeFormat.convertToDateTime(EndTimeDateEdit.Text), CarNameTextEdit.Text, CarTypecomboBox.Text, ReportCardList.symbol);
                    if (dt.Rows.Count > 0)
                    {
                        foreach (DataRow row in dt.Rows)
                        {
                            // DBNull prints as an empty string, so null cells are skipped, and
                            // only non-empty values are reformatted in place as strings.
                            if (!string.IsNullOrEmpty(row["strat_time"].ToString()))
                                row["strat_time"] = Convert.ToDateTime(row["strat_time"]).ToString("yyyy-MM-dd");
                            if (!string.IsNullOrEmpty(row["end_time"].ToString()))
                                row["end_time"] = Convert.ToDateTime(row["end_time"]).ToString("yyyy-MM-dd");
                            if (!string.IsNullOrEmpty(row["register_time"].ToString()))
                                row["register_time"] = Convert.ToDateTime(row["register_time"]).ToString("yyyy-MM-dd HH:mm:ss");
                            // A DBNull deposit is left as it is. A value of 50 is shown as "50.00".
                            if (!string.IsNullOrEmpty(row["debt"].ToString()))
                                row["debt"] = String.Format("{0:F2}", Convert.ToDecimal(row["debt"]));
                        }
                    }
                    DisposeDataGrid(dt);
                }
                else
                {
                    // When the end is earlier than the start, no query runs and the grid keeps its
                    // previous rows.
                    ElsaFen.UI.ControlsHelp.XtraMessageBoxHelper.Information(crm.GetString("timeCompare"));
                }
            }
            catch (Exception)
            {
                // Any failure in parsing, querying or formatting shows one generic message and
                // leaves the grid as it was.
                ElsaFen.UI.ControlsHelp.XtraMessageBoxHelper.Information(crm.GetString("ErrData"));
            }
        }

        //刷新和重置按钮
        private void ResetBtn_Click(object sender, EventArgs e)
        {
            // Resets the time window to the same seven-day default used on load.
            this.EndTimeDateEdit.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            this.StarttimeDateEdit.Text= DateTime.Parse(EndTimeDateEdit.Text.ToString()).AddDays(-7).ToString("yyyy-MM-dd HH:mm:ss");
            // The control tree is passed to the ClearTextEdit helper only after the two dates are
            // set.
            cte.Process(this.Controls);
        }

        private void ExportBtn_Click(object sender, EventArgs e)
        {
            // Export is delegated entirely to the Hint helper, which receives the grid view.
            dd.HintDate(SharewareGridView);
        }

        //打印
        private void PrintBtn_Click(object sender, EventArgs e)
        {
            // Printing goes ahead only when at least one grid row is selected; otherwise a no-data
            // prompt is shown.
            if (SharewareGridView.SelectedRowsCount > 0)
            {
                try
                {
                    ExportPrintData.print(SharewareGridControl);
                }
                catch (Exception)
                {
                    ElsaFen.UI.ControlsHelp.XtraMessageBoxHelper.Information(crm.GetString("printErr"));
                }
            }
            else
            {
                ElsaFen.UI.ControlsHelp.XtraMessageBoxHelper.Information(crm.GetString("PromptNoData"));
            }
        }

    }
}
