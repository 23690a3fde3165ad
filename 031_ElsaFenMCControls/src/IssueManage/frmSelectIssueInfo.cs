/*
 * Picks one issued card. Load fetches the issue records and keeps only those with a plate.
 * BindGrid redraws the read-only, single-row grid from that list on every filter change and stores
 * each record in its row's Tag. OK, or a double-click on a data row, passes the current row's
 * record to OnDeviceSelected as a one-element list and closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ElsaFen.Common.Entities;
using Framework.Delegate;

namespace ElsaFen.MC.UI.Issue
{
    using IssueManage = ElsaFen.Common.Entities.IssueManage;

    /// <summary>
    /// 选择一张已签发的月卡：列出签发记录（车牌、车主、有效期），按车牌或车主过滤，
    /// 选中一行确定（或双击），以 OnDeviceSelected 交回这一条。
    /// </summary>
    public class frmSelectIssueInfo : BelviFen.UI.Base.FrmBase
    {
        public event BindDataSourceHandler<IssueManage> OnDeviceSelected;

        private TextBox txtFilter;
        private DataGridView dgIssue;
        private ElsaFen.UI.ControlBase.SimpleButton2 btnOK;
        private ElsaFen.UI.ControlBase.SimpleButton2 btnCancel;
        private List<IssueManage> listIssue = new List<IssueManage>();

        public frmSelectIssueInfo()
        {
            InitializeComponent();
        }

        private void frmSelectIssueInfo_Load(object sender, EventArgs e)
        {
            this.Text = crm.GetString("frmSelectIssueInfo", "选择月卡");
            // Dropping records without ParkCarNO here lets BindGrid read its fields without a null
            // check.
            listIssue = new ElsaFen.MC.BLL.IssueManage.Issue().GetAll("").FindAll(v => v.ParkCarNO != null);
            BindGrid();
        }

        private void BindGrid()
        {
            string filter = txtFilter.Text.Trim().ToUpper();
            dgIssue.Rows.Clear();
            foreach (IssueManage info in listIssue)
            {
                string owner = info.ParkCarNO.employee == null || info.ParkCarNO.employee.name == null ? "" : info.ParkCarNO.employee.name.Fullname;
                // Same case-insensitive substring match on plate or owner as the plate picker. An
                // empty filter lists every record.
                if (filter.Length > 0 && !(info.ParkCarNO.car_number ?? "").ToUpper().Contains(filter) && !owner.ToUpper().Contains(filter))
                    continue;
                // Dates are shown in the current culture's short date format.
                int index = dgIssue.Rows.Add(info.ParkCarNO.car_number, owner, info.strat_time.ToShortDateString(), info.end_time.ToShortDateString());
                dgIssue.Rows[index].Tag = info;
            }
        }

        private void txtFilter_TextChanged(object sender, EventArgs e)
        {
            BindGrid();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // CurrentRow is null when the grid is empty, for example when the filter matches
            // nothing.
            if (dgIssue.CurrentRow == null)
            {
                ElsaFen.UI.ControlsHelp.XtraMessageBoxHelper.Error(crm.GetString("PleaseSelectCarNO", "请选择车牌"));
                return;
            }
            if (OnDeviceSelected != null) OnDeviceSelected(new List<IssueManage> { (IssueManage)dgIssue.CurrentRow.Tag });
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.txtFilter = new TextBox();
            this.dgIssue = new DataGridView();
            this.btnOK = new ElsaFen.UI.ControlBase.SimpleButton2();
            this.btnCancel = new ElsaFen.UI.ControlBase.SimpleButton2();
            ((System.ComponentModel.ISupportInitialize)(this.dgIssue)).BeginInit();
            this.SuspendLayout();
            this.txtFilter.Location = new System.Drawing.Point(12, 12);
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new System.Drawing.Size(200, 22);
            this.txtFilter.TextChanged += new EventHandler(this.txtFilter_TextChanged);
            this.dgIssue.AllowUserToAddRows = false;
            this.dgIssue.AllowUserToDeleteRows = false;
            this.dgIssue.Columns.Add(new DataGridViewTextBoxColumn { Name = "colCarNO", HeaderText = "车牌号码", Width = 130 });
            this.dgIssue.Columns.Add(new DataGridViewTextBoxColumn { Name = "colPerson", HeaderText = "车主", Width = 130 });
            this.dgIssue.Columns.Add(new DataGridViewTextBoxColumn { Name = "colBegin", HeaderText = "开始日期", Width = 100 });
            this.dgIssue.Columns.Add(new DataGridViewTextBoxColumn { Name = "colEnd", HeaderText = "结束日期", Width = 100 });
            this.dgIssue.Location = new System.Drawing.Point(12, 42);
            this.dgIssue.MultiSelect = false;
            this.dgIssue.Name = "dgIssue";
            this.dgIssue.ReadOnly = true;
            this.dgIssue.RowHeadersVisible = false;
            this.dgIssue.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgIssue.Size = new System.Drawing.Size(480, 300);
            this.dgIssue.CellDoubleClick += new DataGridViewCellEventHandler((s, e) => { if (e.RowIndex >= 0) this.btnOK_Click(s, e); });
            this.btnOK.Location = new System.Drawing.Point(296, 352);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 28);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(402, 352);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 28);
            this.btnCancel.Text = "取消";
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(504, 394);
            this.Controls.Add(this.txtFilter);
            this.Controls.Add(this.dgIssue);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "frmSelectIssueInfo";
            this.Load += new EventHandler(this.frmSelectIssueInfo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgIssue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
