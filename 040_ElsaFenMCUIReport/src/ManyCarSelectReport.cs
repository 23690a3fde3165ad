/*
 * Hosts a report screen with department, name and car-number filters, a date range and a read-only
 * grid of seven columns. The Load handler sets up the grid, fills in the default dates and
 * replaces the placeholder label and button text with strings from crm. Reset, export and print
 * each act on the editors or the grid already on screen, and DisposeDataGrid fills the grid's rows
 * from a DataTable.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using ElsaFen.MC.BLL.IssueManage;
using ElsaFen.MC.BLL.Report;
using ElsaFen.UI.ControlsHelp;

namespace ElsaFen.MC.UI.Report
{
    /// <summary>
    /// 一车多牌表
    /// </summary>
    public partial class ManyCarSelectReport : UserControl
    {
        /// <summary>
        /// 国际化资源管理
        /// </summary>
        protected Framework.Language.ResourcesManagement crm = Framework.Language.Language.GetLanguageRes();
        /// <summary>
        /// Reused on every reset; ResetBtn_Click hands it this control's top-level Controls
        /// collection.
        /// </summary>
        ClearTextEdit cte = new ClearTextEdit();
        Hint dd = new Hint();

        public ManyCarSelectReport()
        {
            InitializeComponent();
            // Set after InitializeComponent so this font replaces the designer's; the size is in
            // pixels and 134 is passed as the GDI character set.
            AutoScaleMode = AutoScaleMode.Font;
            Font = new System.Drawing.Font("Microsoft Sans Serif", 10, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 134);
        }

        private void ManyCarSelectReport_Load(object sender, EventArgs e)
        {
            ManyCarGridView.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center; //标题头文本居中
            ManyCarGridView.OptionsBehavior.Editable = false; //表格的值不可编辑
            ManyCarGridView.OptionsCustomization.AllowSort = true;//允许排序
            // Defaults the range to the seven days ending today; the start uses the current
            // culture's short date format while the end uses a fixed yyyy-MM-dd pattern.
            StarttimeDateEdit.Text = DateTime.Now.AddDays(-7).ToShortDateString();
            EndTimeDateEdit.Text = DateTime.Now.ToString("yyyy-MM-dd");
            // These texts replace the designer's "labelControl1" placeholders, so they depend on
            // Load having run.
            DepartmentLabel.Text = crm.GetString("TipDepartment", "");
            CarNumberLabel.Text = crm.GetString("TipCarNumber", "");
            Namelabel.Text = crm.GetString("TipFullName", "");
            StartTimeLabel.Text = crm.GetString("TipBeginDate", "");
            EndTimelabel.Text = crm.GetString("TipEndDate", "");
            SelectBtn.Text = crm.GetString("select", "");
            ResetBtn.Text = crm.GetString("PolicyReset", "");
            ExportBtn.Text = crm.GetString("export", "");
            PrintBtn.Text = crm.GetString("print", "");
        }

        void DisposeDataGrid(DataTable dt)
        {
            // Replaces whatever rows the grid showed before with the given table.
            ManyCarGridControl.DataSource = dt;
        }

        private void SelectBtn_Click(object sender, EventArgs e)
        {
        }

        private void ResetBtn_Click(object sender, EventArgs e)
        {
            // The top-level collection holds only the two panels; the filter editors sit inside
            // panelControl2.
            cte.Process(Controls);
        }

        //导出
        private void ExportBtn_Click(object sender, EventArgs e)
        {
            dd.HintDate(ManyCarGridView);
        }

        //打印
        private void PrintBtn_Click(object sender, EventArgs e)
        {
            // Printing needs at least one selected grid row; otherwise only the no-data prompt
            // appears.
            if (ManyCarGridView.SelectedRowsCount > 0)
            {
                // Any exception from printing is caught and shown as the localized print-error
                // message instead of propagating.
                try
                {
                    ExportPrintData.print(ManyCarGridControl);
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
    }
}
