/*
 * Provides a report screen with filter inputs above a read-only grid. The constructor builds the
 * designer layout and then replaces its font. Load sets default dates and fills every label and
 * button caption from language resources. The button handlers pass the controls or the grid to
 * helper classes that reset, export or print.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Framework.Language;
using DevExpress.Utils;
using ElsaFen.UI.ControlsHelp;

namespace ElsaFen.MC.UI.Report
{
    public partial class CarCancelReport : UserControl
    {
        /// <summary>
        /// Source of every caption and message text, looked up by key.
        /// </summary>
        protected Framework.Language.ResourcesManagement crm = Framework.Language.Language.GetLanguageRes();
        ClearTextEdit cte = new ClearTextEdit();
        System.Data.DataSet ds = new System.Data.DataSet();
        Hint dd = new Hint();
        public CarCancelReport()
        {
            InitializeComponent();
            // Set after InitializeComponent, so these replace the designer's scaling mode and
            // font.
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        }
        private void CarCancelReport_Load(object sender, EventArgs e)
        {
            this.ManyCarChargeGridView.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ManyCarChargeGridView.OptionsBehavior.Editable = false;
            this.ManyCarChargeGridView.OptionsCustomization.AllowSort = true;
            // The default range runs from seven days ago to today. For example, opened on the
            // 10th, the start shows the 3rd. The start date uses the culture's short date format,
            // while the end date uses yyyy-MM-dd.
            this.StarttimeDateEdit.Text = System.DateTime.Now.AddDays(-7).ToShortDateString();
            this.EndTimeDateEdit.Text = System.DateTime.Now.ToString("yyyy-MM-dd");
            this.DepartmentLabel.Text = crm.GetString("TipDepartment");//部门
            this.CarNumberLabel.Text = crm.GetString("TipCarNumber");//车牌号
            this.Namelabel.Text = crm.GetString("TipFullName");//姓名
            this.StartTimeLabel.Text = crm.GetString("TipBeginDate");//起始日期
            this.EndTimelabel.Text = crm.GetString("TipEndDate");//至
            this.SelectBtn.Text = crm.GetString("select");//查询
            this.ResetBtn.Text = crm.GetString("PolicyReset");//重置
            this.ExportBtn.Text = crm.GetString("export");//导出
            this.PrintBtn.Text = crm.GetString("print");//打印

        }
        //绑定
        private void DisposeDataGrid(System.Data.DataTable dt)
        {
            // Assigning a new table rebinds the grid's main view to it.
            this.ManyCarChargeGridControl.DataSource = dt;
        }

        private void SelectBtn_Click(object sender, EventArgs e)
        {
        }
        //重置
        private void ResetBtn_Click(object sender, EventArgs e)
        {
            // Passes this control's own child collection, the two panels, to cte.
            cte.Process(this.Controls);
        }
        //导出
        private void ExportBtn_Click(object sender, EventArgs e)
        {
            dd.HintDate(ManyCarChargeGridView);
        }
        //打印
        private void PrintBtn_Click(object sender, EventArgs e)
        {
            // Printing needs at least one selected row; otherwise the no-data prompt is shown. Any
            // exception from printing becomes a printErr message rather than propagating.
            if(this.ManyCarChargeGridView.SelectedRowsCount >0)
            {
                try
                {
                    ExportPrintData.print(this.ManyCarChargeGridControl);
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

    }
}
