/*
 * Loads every park_car_type from CardTypeBLL into the grid on load. On save, it checks all rows
 * before writing any, then writes back only the rows whose trimmed name or enable flag differs
 * from the loaded entity. Grid row i is matched to listCarType[i] by index, and the grid's own add
 * and delete are switched off. A successful save resets EnviromentSetting and closes the dialog
 * with OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ElsaFen.Common.Entities;
using ElsaFen.MC.BLL.SystemSetting;
using Framework.Global.Enviroment;

namespace ElsaFen.MC.UI.SystemSetting
{
    /// <summary>
    /// 车类型设置：列出全部车类型（编码、名称、启用），改名称和启用后保存。改动后启用的车类型必须有名称。
    /// </summary>
    public class frmCardType : BelviFen.UI.Base.FrmBase
    {
        private DataGridView dgCarType;
        private ElsaFen.UI.ControlBase.SimpleButton2 btnSave;
        private ElsaFen.UI.ControlBase.SimpleButton2 btnCancel;
        private CardTypeBLL bll = new CardTypeBLL();
        private List<park_car_type> listCarType = new List<park_car_type>();

        public frmCardType()
        {
            InitializeComponent();
        }

        private void frmCardType_Load(object sender, EventArgs e)
        {
            this.Text = crm.GetString("frmCardType", "车类型");
            listCarType = bll.Get();
            foreach (park_car_type info in listCarType)
            {
                dgCarType.Rows.Add(info.code, info.name, info.enable_flag);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Commits any cell still being edited, so the loops below read the user's latest text
            // and checkbox state.
            dgCarType.EndEdit();
            for (int i = 0; i < listCarType.Count; i++)
            {
                string name = Convert.ToString(dgCarType.Rows[i].Cells[1].Value).Trim();
                // Only a boxed true counts as enabled; null or any other value reads as disabled.
                bool enable = true.Equals(dgCarType.Rows[i].Cells[2].Value);
                // A null stored name equals an empty trimmed cell, so leaving a blank name blank
                // is not a change.
                bool changed = (listCarType[i].name ?? "") != name || listCarType[i].enable_flag != enable;
                if (changed && enable && name == "")
                {
                    dgCarType.Rows[i].Cells[1].ErrorText = crm.GetString("MsgShouldInput", "必须输入");
                    dgCarType.CurrentCell = dgCarType.Rows[i].Cells[1];
                    return;
                }
                // Clears any error mark left on this row by an earlier failed attempt.
                dgCarType.Rows[i].Cells[1].ErrorText = "";
            }
            for (int i = 0; i < listCarType.Count; i++)
            {
                park_car_type info = listCarType[i];
                string name = Convert.ToString(dgCarType.Rows[i].Cells[1].Value).Trim();
                bool enable = true.Equals(dgCarType.Rows[i].Cells[2].Value);
                if ((info.name ?? "") == name && info.enable_flag == enable) continue;
                info.name = name;
                info.enable_flag = enable;
                // The first failed update stops the loop with the dialog still open; rows updated
                // before it stay written.
                if (bll.UpdateConfig(info) != ErrorCode.Success)
                {
                    ElsaFen.UI.ControlsHelp.XtraMessageBoxHelper.Error(crm.GetString("SaveFailed", "保存失败"));
                    return;
                }
            }
            // 其他界面读取的车类型随之更新。
            ElsaFen.Common.Model.EnviromentSetting.Reset();
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.dgCarType = new DataGridView();
            this.btnSave = new ElsaFen.UI.ControlBase.SimpleButton2();
            this.btnCancel = new ElsaFen.UI.ControlBase.SimpleButton2();
            ((System.ComponentModel.ISupportInitialize)(this.dgCarType)).BeginInit();
            this.SuspendLayout();
            this.dgCarType.AllowUserToAddRows = false;
            this.dgCarType.AllowUserToDeleteRows = false;
            this.dgCarType.Columns.Add(new DataGridViewTextBoxColumn { Name = "colCode", HeaderText = "编码", ReadOnly = true, Width = 60 });
            this.dgCarType.Columns.Add(new DataGridViewTextBoxColumn { Name = "colName", HeaderText = "名称", Width = 200 });
            this.dgCarType.Columns.Add(new DataGridViewCheckBoxColumn { Name = "colEnable", HeaderText = "启用", Width = 60 });
            this.dgCarType.Location = new System.Drawing.Point(12, 12);
            this.dgCarType.Name = "dgCarType";
            this.dgCarType.RowHeadersVisible = false;
            this.dgCarType.Size = new System.Drawing.Size(360, 300);
            this.btnSave.Location = new System.Drawing.Point(176, 322);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 28);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(282, 322);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 28);
            this.btnCancel.Text = "取消";
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 364);
            this.Controls.Add(this.dgCarType);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "frmCardType";
            this.Load += new EventHandler(this.frmCardType_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgCarType)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
