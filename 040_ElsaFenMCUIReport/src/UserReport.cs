/*
 * Shows a read-only grid of employees filtered by department, name, car number and job number,
 * with reset, export and print actions. The constructor builds the layout and shows a zero total.
 * Load then localizes every caption and fills the department list. Select queries the employee
 * business layer, rewrites birthdays as yyyy-MM-dd text and binds the table through
 * DisposeDataGrid, which also refreshes the row total. Gender is translated only when a cell is
 * drawn, so the bound table keeps its stored values.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.Win32;
using BelviFen.UI.Base;
using ElsaFen.MC.BLL.Report;
using ElsaFen.UI.ControlsHelp;
using ElsaFen.MC.BLL.HR;

namespace ElsaFen.MC.UI.Report
{
    public partial class UserReport : UserControl
    {
        protected Framework.Language.ResourcesManagement crm = Framework.Language.Language.GetLanguageRes();

        ClearTextEdit cte = new ClearTextEdit();
        Hint dd = new Hint();
        ElsaFen.MC.BLL.HR.EmployeeBLL employeeBll = new EmployeeBLL();

        public UserReport()
        {
            InitializeComponent();
            AutoScaleMode = AutoScaleMode.Font;
            Font = new Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular,GraphicsUnit.Pixel, ((byte)(134)));
            // The total reads the "SumReport" text plus 0 until the first query replaces it.
            SumLbl.Text = crm.GetString("SumReport") + "0";
        }
        /// <summary>
        /// 重新查询，初始化DATAGRID
        /// </summary>
        /// <param name="dt">要显示的数据源</param>
        private void DisposeDataGrid(DataTable dt)
        {
            // Binding and total are updated together so the label always matches the grid; dt must
            // not be null because Rows.Count is read directly.
            UserGridControl.DataSource = dt;
            SumLbl.Text = crm.GetString("SumReport") + dt.Rows.Count;
        }

        private void UserReport_Load(object sender, EventArgs e)
        {
            //设置单元格编辑状态
            this.UserGridView.OptionsBehavior.Editable = false;
            UserGridView.Appearance.HeaderPanel.TextOptions.HAlignment = HorzAlignment.Center;
            //字段数据
            this.UserGridView.Columns["pin"].Caption = crm.GetString("TipJobNumber");
            this.UserGridView.Columns["name"].Caption = crm.GetString("TipName");
            this.UserGridView.Columns["department"].Caption = crm.GetString("TipDepartmentHours");
            this.UserGridView.Columns["car_number"].Caption = crm.GetString("TipCarNO");
            this.UserGridView.Columns["birthday"].Caption = crm.GetString("UserInfoTipBirthDay");
            this.UserGridView.Columns["gender"].Caption = crm.GetString("UserInfoTipGender");
            this.UserGridView.Columns["email"].Caption = crm.GetString("lblEmpEmail.Text");
            this.UserGridView.Columns["mobile_phone"].Caption = crm.GetString("UserInfoTipPhone");
            this.UserGridView.OptionsCustomization.AllowSort = true;
            
            ExportPrintData.LoadComboBoxEdit(ReportCardList.department, "name", DepartmentComboBox);
            Namelabel.Text = crm.GetString("TipName");
            DepartmentLabel.Text = crm.GetString("TipDepartmentHours");
            CarNumberLabel.Text = crm.GetString("TipCarNO");
            userNumberlbl.Text = crm.GetString("TipJobNumber");
            SelectBtn.Text = crm.GetString("select");
            ResetBtn.Text = crm.GetString("PolicyReset");
            ExportBtn.Text = crm.GetString("export");
            PrintBtn.Text = crm.GetString("print");
        }

        private void SelectBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // The four filter texts go to the query exactly as typed, with empty fields passed
                // as empty strings. Any exception from the query or from date parsing is caught
                // below and shows the ErrData message, leaving the previous grid contents in
                // place.
                DataTable  dt = employeeBll.GetSelectedEmploye(DepartmentComboBox.Text, NameTextEdit.Text, CarNumberTextEdit.Text, userNumberTxt.Text, ReportCardList.symbol); //查询符合条件的信息
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow rt in dt.Rows)
                    {
                        // DBNull converts to an empty string and is skipped. Other values are
                        // parsed with the current culture, so "1990/3/5 0:00:00" becomes
                        // "1990-03-05". One value that cannot be parsed abandons the whole result.
                        if (!string.IsNullOrEmpty(rt["birthday"].ToString()))  ///生日
                        {
                            rt["birthday"] = DateTime.Parse(rt["birthday"].ToString()).ToString("yyyy-MM-dd");
                        }
                    }
                }
                DisposeDataGrid(dt);
            }
            catch (Exception)
            {
                XtraMessageBoxHelper.Information(crm.GetString("ErrData"));
            }
        }

        private void ResetBtn_Click(object sender, EventArgs e)
        {
            // Process is given the control's top-level Controls collection; what gets cleared is
            // up to ClearTextEdit.
            cte.Process(Controls);
        }

        private void ExportBtn_Click(object sender, EventArgs e)
        {
            dd.HintDate(UserGridView);
        }

        private void PrintBtn_Click(object sender, EventArgs e)
        {
            // Printing needs at least one selected row; an empty grid has none, so it shows
            // PromptNoData instead.
            if (UserGridView.SelectedRowsCount > 0)
            {
                try
                {
                    ExportPrintData.print(UserGridControl);
                }
                catch
                {
                    XtraMessageBoxHelper.Information(crm.GetString("printErr"));
                }
            }
            else
            {
                XtraMessageBoxHelper.Information(crm.GetString("PromptNoData"));
            }
        }

        private void UserGridView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName.Equals("gender"))
            {
                // Only the exact trimmed values "男" and "女" are replaced; any other value keeps
                // its default display text.
                switch (e.Value.ToString().Trim())
                {
                    case "男":
                        e.DisplayText = crm.GetString("Male");
                        break;
                    case "女":
                        e.DisplayText = crm.GetString("Female");
                        break;
                }
            }

        }
    }
}
