/*
 * Dialog that fills in a Department object supplied by the caller, which must be set before the
 * form loads because Load reads its code and name. Load also builds the parent list, where item 0
 * is the company and item i+1 is departments[i]. GetParentCode and btnOK_Click both rely on that
 * offset of one. OK validates the input, writes it back into the same object and creates the
 * department through DepartmentBLL. DialogResult becomes OK only after a successful save, and any
 * validation or save error leaves the dialog open with the message shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using ElsaFen.Common.Entities;
using ElsaFen.MC.BLL.HR;
using Framework.Global.Enviroment;

namespace ElsaFen.MC.UI.HR
{
    /// <summary>
    /// 新增部门：编码、名称和上级部门（公司或某个部门）。确定时校验并保存，
    /// 保存的就是调用方传入的 Department，GetParentCode 返回所选上级部门的编码（公司为空）。
    /// </summary>
    public class frmDepartmentEdit : BelviFen.UI.Base.FrmBase
    {
        private LabelControl lblCode;
        private LabelControl lblName;
        private LabelControl lblParent;
        private TextEdit txtCode;
        private TextEdit txtName;
        private ComboBoxEdit cmbParent;
        private ElsaFen.UI.ControlBase.SimpleButton2 btnOK;
        private ElsaFen.UI.ControlBase.SimpleButton2 btnCancel;
        private DXErrorProvider errorProvider1;
        private DepartmentBLL bll = new DepartmentBLL();
        private List<Department> departments = new List<Department>();

        public frmDepartmentEdit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 要新增的部门，确定后写入界面上的值。
        /// </summary>
        public Department Department { get; set; }

        /// <summary>
        /// 所选上级部门的编码；上级为公司时为空。
        /// </summary>
        public string GetParentCode()
        {
            // Example: SelectedIndex 0 (the company) gives -1 and returns "", SelectedIndex 3
            // returns departments[2].code, and no selection (-1) gives -2 and returns "".
            int index = cmbParent.SelectedIndex - 1;
            return index >= 0 && index < departments.Count ? departments[index].code : "";
        }

        private void frmDepartmentEdit_Load(object sender, EventArgs e)
        {
            this.Text = crm.GetString("frmDepartmentEdit", "部门");
            txtCode.Text = Department.code;
            txtName.Text = Department.name;
            // 第一项是公司，其后是全部部门。
            departments = bll.GetAllDepartment();
            // When CurrentSystemInfo is null, the company item is an empty string but still takes
            // index 0, which keeps the offset intact.
            cmbParent.Properties.Items.Add(EnvironmentInfo.CurrentSystemInfo == null ? "" : EnvironmentInfo.CurrentSystemInfo.CompanyName);
            cmbParent.SelectedIndex = 0;
            for (int i = 0; i < departments.Count; i++)
            {
                cmbParent.Properties.Items.Add(departments[i].name);
                // If no department id matches parent_id, the company stays selected. If several
                // match, the last one wins.
                if (departments[i].id == Department.parent_id) cmbParent.SelectedIndex = i + 1;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            errorProvider1.ClearErrors();
            string shouldInput = crm.GetString("MsgShouldInput", "必须输入");
            if (txtCode.Text.Trim() == "")
            {
                errorProvider1.SetError(txtCode, shouldInput);
                return;
            }
            if (txtName.Text.Trim() == "")
            {
                errorProvider1.SetError(txtName, shouldInput);
                return;
            }
            // The name is checked here against the trimmed text. The code is checked only through
            // the result of CreateDepartment below.
            if (bll.GetDepartmentByName(txtName.Text.Trim()) != null)
            {
                errorProvider1.SetError(txtName, crm.GetString("MsgNameRepeat", "名称重复"));
                return;
            }
            int index = cmbParent.SelectedIndex - 1;
            Department.code = txtCode.Text.Trim();
            Department.name = txtName.Text.Trim();
            // Uses the same offset as GetParentCode, so choosing the company writes parent_id 0.
            Department.parent_id = index >= 0 && index < departments.Count ? departments[index].id : 0;
            Department.status = 1;
            Department.create_time = Department.update_time = DateTime.Now;
            // The caller's Department already holds the entered values at this point, even if the
            // save then fails.
            ErrorCode result = bll.CreateDepartment(Department, true);
            if (result == ErrorCode.HR_ADD_DUMPLICATE_DEPARTMENT)
            {
                errorProvider1.SetError(txtCode, crm.GetString("MsgCodeRepeat", "编码重复"));
                return;
            }
            if (result != ErrorCode.SUCCESS)
            {
                ElsaFen.UI.ControlsHelp.XtraMessageBoxHelper.Error(crm.GetString("SaveFailed", "保存失败"));
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblCode = new LabelControl();
            this.lblName = new LabelControl();
            this.lblParent = new LabelControl();
            this.txtCode = new TextEdit();
            this.txtName = new TextEdit();
            this.cmbParent = new ComboBoxEdit();
            this.btnOK = new ElsaFen.UI.ControlBase.SimpleButton2();
            this.btnCancel = new ElsaFen.UI.ControlBase.SimpleButton2();
            this.errorProvider1 = new DXErrorProvider(this.components);
            this.SuspendLayout();
            this.lblCode.Location = new System.Drawing.Point(24, 27);
            this.lblCode.Name = "lblCode";
            this.lblCode.Text = "部门编码";
            this.txtCode.Location = new System.Drawing.Point(120, 24);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(200, 22);
            this.txtCode.TabIndex = 0;
            this.lblName.Location = new System.Drawing.Point(24, 63);
            this.lblName.Name = "lblName";
            this.lblName.Text = "部门名称";
            this.txtName.Location = new System.Drawing.Point(120, 60);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(200, 22);
            this.txtName.TabIndex = 1;
            this.lblParent.Location = new System.Drawing.Point(24, 99);
            this.lblParent.Name = "lblParent";
            this.lblParent.Text = "上级部门";
            this.cmbParent.Location = new System.Drawing.Point(120, 96);
            this.cmbParent.Name = "cmbParent";
            this.cmbParent.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cmbParent.Size = new System.Drawing.Size(200, 22);
            this.cmbParent.TabIndex = 2;
            this.btnOK.Location = new System.Drawing.Point(120, 140);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 28);
            this.btnOK.Text = "确定";
            this.btnOK.TabIndex = 3;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(230, 140);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 28);
            this.btnCancel.Text = "取消";
            this.btnCancel.TabIndex = 4;
            this.errorProvider1.ContainerControl = this;
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(360, 190);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblParent);
            this.Controls.Add(this.cmbParent);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "frmDepartmentEdit";
            this.Load += new EventHandler(this.frmDepartmentEdit_Load);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
