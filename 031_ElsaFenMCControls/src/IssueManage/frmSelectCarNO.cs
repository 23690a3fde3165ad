/*
 * Lets the user tick any number of registered plates. Load fetches them once, and BindGrid
 * rebuilds the grid from that list whenever the filter changes. Ticks are kept in checkedCarNO
 * rather than in the grid, so they survive rows being filtered out and rebuilt. OK collects the
 * ticked plates and passes them to OnDeviceSelected subscribers before closing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ElsaFen.Common.Entities;
using Framework.Delegate;

namespace ElsaFen.MC.UI.Issue
{
    /// <summary>
    /// 选择要签发的车牌：列出全部登记车牌（车牌、车主），按车牌或车主过滤，勾选后确定，
    /// 以 OnDeviceSelected 交回勾选的车牌。
    /// </summary>
    public class frmSelectCarNO : BelviFen.UI.Base.FrmBase
    {
        public event BindDataSourceHandler<park_car_number> OnDeviceSelected;

        private TextBox txtFilter;
        private DataGridView dgCarNO;
        private ElsaFen.UI.ControlBase.SimpleButton2 btnOK;
        private ElsaFen.UI.ControlBase.SimpleButton2 btnCancel;
        private List<park_car_number> listCarNO = new List<park_car_number>();
        private HashSet<park_car_number> checkedCarNO = new HashSet<park_car_number>();

        public frmSelectCarNO()
        {
            InitializeComponent();
        }

        private void frmSelectCarNO_Load(object sender, EventArgs e)
        {
            this.Text = crm.GetString("frmSelectCarNO", "选择车牌");
            listCarNO = new ElsaFen.MC.BLL.IssueManage.Issue().GetPersonCarNOALL();
            BindGrid();
        }

        private void BindGrid()
        {
            // Case-insensitive substring match on the plate or the owner. For example, "ab" keeps
            // plate "XAB1" or an owner whose name contains "Ab", and an empty filter shows every
            // plate.
            string filter = txtFilter.Text.Trim().ToUpper();
            dgCarNO.Rows.Clear();
            foreach (park_car_number car in listCarNO)
            {
                string owner = car.employee == null || car.employee.name == null ? "" : car.employee.name.Fullname;
                if (filter.Length > 0 && !(car.car_number ?? "").ToUpper().Contains(filter) && !owner.ToUpper().Contains(filter))
                    continue;
                // Each new row's tick is restored from checkedCarNO, and the row's Tag keeps the
                // entity so the change handler can find it.
                int index = dgCarNO.Rows.Add(checkedCarNO.Contains(car), car.car_number, owner);
                dgCarNO.Rows[index].Tag = car;
            }
        }

        private void txtFilter_TextChanged(object sender, EventArgs e)
        {
            // Commits a pending tick into checkedCarNO before the rows are cleared and rebuilt.
            dgCarNO.EndEdit();
            BindGrid();
        }

        private void dgCarNO_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Reacts only to the checkbox column of a data row, not to the header or the read-only
            // text columns.
            if (e.RowIndex < 0 || e.ColumnIndex != 0) return;
            park_car_number car = (park_car_number)dgCarNO.Rows[e.RowIndex].Tag;
            if (true.Equals(dgCarNO.Rows[e.RowIndex].Cells[0].Value)) checkedCarNO.Add(car);
            else checkedCarNO.Remove(car);
        }

        private void dgCarNO_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // 勾选立即提交，不必离开单元格。
            if (dgCarNO.IsCurrentCellDirty) dgCarNO.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            dgCarNO.EndEdit();
            // FindAll returns the ticked plates in the order of listCarNO, not the order in which
            // they were ticked.
            List<park_car_number> list = listCarNO.FindAll(v => checkedCarNO.Contains(v));
            if (list.Count == 0)
            {
                ElsaFen.UI.ControlsHelp.XtraMessageBoxHelper.Error(crm.GetString("PleaseSelectCarNO", "请选择车牌"));
                return;
            }
            if (OnDeviceSelected != null) OnDeviceSelected(list);
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.txtFilter = new TextBox();
            this.dgCarNO = new DataGridView();
            this.btnOK = new ElsaFen.UI.ControlBase.SimpleButton2();
            this.btnCancel = new ElsaFen.UI.ControlBase.SimpleButton2();
            ((System.ComponentModel.ISupportInitialize)(this.dgCarNO)).BeginInit();
            this.SuspendLayout();
            this.txtFilter.Location = new System.Drawing.Point(12, 12);
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new System.Drawing.Size(200, 22);
            this.txtFilter.TextChanged += new EventHandler(this.txtFilter_TextChanged);
            this.dgCarNO.AllowUserToAddRows = false;
            this.dgCarNO.AllowUserToDeleteRows = false;
            this.dgCarNO.Columns.Add(new DataGridViewCheckBoxColumn { Name = "colCheck", HeaderText = "", Width = 40 });
            this.dgCarNO.Columns.Add(new DataGridViewTextBoxColumn { Name = "colCarNO", HeaderText = "车牌号码", ReadOnly = true, Width = 160 });
            this.dgCarNO.Columns.Add(new DataGridViewTextBoxColumn { Name = "colPerson", HeaderText = "车主", ReadOnly = true, Width = 180 });
            this.dgCarNO.Location = new System.Drawing.Point(12, 42);
            this.dgCarNO.Name = "dgCarNO";
            this.dgCarNO.RowHeadersVisible = false;
            this.dgCarNO.Size = new System.Drawing.Size(420, 300);
            this.dgCarNO.CellValueChanged += new DataGridViewCellEventHandler(this.dgCarNO_CellValueChanged);
            this.dgCarNO.CurrentCellDirtyStateChanged += new EventHandler(this.dgCarNO_CurrentCellDirtyStateChanged);
            this.btnOK.Location = new System.Drawing.Point(236, 352);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 28);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(342, 352);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 28);
            this.btnCancel.Text = "取消";
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(444, 394);
            this.Controls.Add(this.txtFilter);
            this.Controls.Add(this.dgCarNO);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "frmSelectCarNO";
            this.Load += new EventHandler(this.frmSelectCarNO_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgCarNO)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
