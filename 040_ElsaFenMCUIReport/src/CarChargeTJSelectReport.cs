/*
 * A Windows Forms user control that queries a charge report for one operator and a time range and
 * shows the result in a DevExpress grid. The constructor reads the database type from Common.ini.
 * The Load handler localizes captions and labels, fills the operator list and sets a default
 * seven-day range. SelectBtn_Click validates the range, asks RecordOut.GetReportChargeTJ for a
 * table using the matching server type, reformats its tjdate column, and passes it to
 * DisposeDataGrid, which binds it and updates the row count. Reset, export and print act on the
 * same date editors and grid.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Framework.Language;
using Framework.Global.Utilities;
using Framework.Utility;
using ElsaFen.MC.BLL.DeviceRecord;
using ElsaFen.UI.ControlsHelp;
using DbServerType = Framework.ModelBase.ServerType;

namespace ElsaFen.MC.UI.Report
{
    public partial class CarChargeTJSelectReport : System.Windows.Forms.UserControl
    {
        protected ResourcesManagement crm = Language.GetLanguageRes();

        ClearTextEdit cte = new ClearTextEdit();
        Hint dd = new Hint();

        //记录查询业务
        private RecordOut bizIssue = new RecordOut();

        //数据库类型
        public string ServerType = "POSTGRES";

        #region 构造函数
        public CarChargeTJSelectReport()
        {
            InitializeComponent();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));

            // The count label reads zero until the first query replaces it through
            // DisposeDataGrid.
            SumLbl.Text = crm.GetString("SumReport") + "0";

            INIHelper iniHelper = new INIHelper(Application.StartupPath + "/Common.ini");
            // The value read here replaces the "POSTGRES" default. SelectBtn_Click tests it
            // against "MSSQLDAL" only, so any other value sends queries down the Postgres branch.
            ServerType = iniHelper.ReadValue("Net", "DAL");
        }
        #endregion

        #region 报表加载
        private void CarChargeTJSelectReport_Load(object sender, EventArgs e)
        {
            CarChargeTJGridView.OptionsBehavior.Editable = false;
            CarChargeTJGridView.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            
      
            CarChargeTJGridView.Columns["parkname"].Caption=crm.GetString("TipParkName");
            CarChargeTJGridView.Columns["username"].Caption = crm.GetString("TipUserName");//操作者
            // The column indexer looks up columns by field name. That is why this line uses
            // "tjdate", while the designer's column object is named thdate.
            CarChargeTJGridView.Columns["tjdate"].Caption = crm.GetString("TipOptTime");//操作时间
            CarChargeTJGridView.Columns["charge1"].Caption = crm.GetString("TipCharge1");//应收
            CarChargeTJGridView.Columns["charge2"].Caption = crm.GetString("TipCharge2");//滚动减免
            CarChargeTJGridView.Columns["charge3"].Caption = crm.GetString("TipCharge3");//优惠
            CarChargeTJGridView.Columns["charge4"].Caption = crm.GetString("TipCharge4");//实收

            this.CarChargeTJGridView.OptionsCustomization.AllowSort = true;

            //加载可选择的操作者
            ExportPrintData.LoadComboBoxEdit(ReportCardList.userData, "username", OperatorComboBoxEdit);
            operatorLable.Text = crm.GetString("TipUserName"); //操作员
            StartTimeLabel.Text = crm.GetString("TipBeginDate");   //开始时间
            EndTimelabel.Text = crm.GetString("TipEndDate");  //结束时间
            SelectBtn.Text = crm.GetString("select"); //查询
            ResetBtn.Text = crm.GetString("PolicyReset");   //重设
            ExportBtn.Text = crm.GetString("export");  //  导出
            PrintBtn.Text = crm.GetString("print"); //打印

            this.EndTimeDateEdit.Text = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // The start is derived by parsing the end text back and subtracting seven days. An end
            // of 10:00 on a given day gives a start of 10:00 exactly one week earlier.
            this.StarttimeDateEdit.Text = System.DateTime.Parse(this.EndTimeDateEdit.Text.ToString()).AddDays(-7).ToString("yyyy-MM-dd HH:mm:ss");
  

        }
        #endregion

        #region DisposeDataGrid  数据集赋值
        /// <summary>
		/// 数据集赋值
		/// </summary>
		/// <param name="dt"></param>
		private void DisposeDataGrid(DataTable dt)
		{

            // Binding replaces any previous result, and the label then shows that table's row
            // count.
            CarChargeTJGridControl.DataSource = dt;
			SumLbl.Text = crm.GetString("SumReport") + dt.Rows.Count;
		}
        #endregion


        #region 查询
        private void SelectBtn_Click(object sender, EventArgs e)
        {
            try{
                //判断时间      
                if (Convert.ToDateTime(this.EndTimeDateEdit.Text) >= Convert.ToDateTime(this.StarttimeDateEdit.Text))
                {
                    DataTable dt = new DataTable();
                    // Only the exact string "MSSQLDAL" selects the SQL Server path.
                    if (ServerType == "MSSQLDAL")
                    {
                        dt = bizIssue.GetReportChargeTJ(OperatorComboBoxEdit.Text, ReportDateTimeFormat.convertToDateTime(StarttimeDateEdit.Text), ReportDateTimeFormat.convertToDateTime(EndTimeDateEdit.Text), DbServerType.MSSQL);
                    }
                    else
                    {
                        dt = bizIssue.GetReportChargeTJ(OperatorComboBoxEdit.Text, ReportDateTimeFormat.convertToDateTime(StarttimeDateEdit.Text), ReportDateTimeFormat.convertToDateTime(EndTimeDateEdit.Text), DbServerType.Postgres);
                    }
                    if(dt != null && dt.Rows != null && dt.Rows.Count > 0)
                    {
                        // Each non-empty tjdate is rewritten as yyyy-MM-dd HH:mm:ss so the grid
                        // shows one fixed format. Empty values, including database nulls that
                        // print as empty, are left as they are.
                        foreach (DataRow dr in dt.Rows)
                        {
                            if (!string.IsNullOrEmpty(dr["tjdate"].ToString()))
                                dr["tjdate"] = DateTime.Parse(dr["tjdate"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                        }
                    }

                    DisposeDataGrid(dt);
                }
                else
                {
                    // A start time later than the end time gives this message, and the grid keeps
                    // its previous contents.
                    XtraMessageBoxHelper.Information(crm.GetString("timeCompare"));
                }

            }
            catch(Exception ex)
            {
                XtraMessageBoxHelper.Information(crm.GetString("ErrData"));
            }
        }
        #endregion

        #region 重置
        private void ResetBtn_Click(object sender, EventArgs e)
        {
            this.EndTimeDateEdit.Text = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // The same seven-day default as the Load handler is restored before the other editors
            // are processed.
            this.StarttimeDateEdit.Text = System.DateTime.Parse(this.EndTimeDateEdit.Text.ToString()).AddDays(-7).ToString("yyyy-MM-dd HH:mm:ss");
            cte.Process(this.Controls);
        }
        #endregion

        #region 导出

        private void ExportBtn_Click(object sender, EventArgs e)
        {
            dd.HintDate(CarChargeTJGridView);
        }
        #endregion

        #region 打印

        private void PrintBtn_Click(object sender, EventArgs e)
        {
            // Printing needs at least one selected row in the view. The designer hides this
            // button, so the handler runs only if code makes it visible.
            if (this.CarChargeTJGridView.SelectedRowsCount > 0)
            {
                try
                {
                    ExportPrintData.print(this.CarChargeTJGridControl);
                }
                catch (Exception ex)
                {
                    XtraMessageBoxHelper.Information(crm.GetString("printErr"));
                }
            }
            else
            {
                XtraMessageBoxHelper.Information(crm.GetString("PromptNoData"));
            }
        }
        #endregion

        #region 重写Dispose

        /// <summary>
        /// 重写Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose, and the base class
            // runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

    }
}
